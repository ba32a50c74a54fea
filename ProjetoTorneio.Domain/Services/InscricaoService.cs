/*
 * Service for Inscricao entities with only the inherited ServiceBase CRUD. Every call is forwarded
 * to the constructor's repository, and no rule is checked here.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class InscricaoService : ServiceBase<Inscricao>, IInscricaoService
    {
        private readonly IInscricaoRepository _inscricaoRepository;
    
        public InscricaoService(IInscricaoRepository inscricaoRepository)
            : base(inscricaoRepository)
        {
            _inscricaoRepository = inscricaoRepository;
      }
    }
}
