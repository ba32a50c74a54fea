/*
 * Service for Graduacao entities with only the CRUD inherited from ServiceBase; each call goes to
 * the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class GraduacaoService : ServiceBase<Graduacao>, IGraduacaoService
    {
        private readonly IGraduacaoRepository _graduacaoRepository;
    
        public GraduacaoService(IGraduacaoRepository graduacaoRepository)
            : base(graduacaoRepository)
        {
            _graduacaoRepository = graduacaoRepository;
      }
    }
}
