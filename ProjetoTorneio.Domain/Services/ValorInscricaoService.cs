/*
 * Service for ValorInscricao entities with only the CRUD inherited from ServiceBase; the
 * repository given to the constructor serves every call and is kept in a typed field.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class ValorInscricaoService : ServiceBase<ValorInscricao>, IValorInscricaoService
    {
        private readonly IValorInscricaoRepository _valorinscricaoRepository;
    
        public ValorInscricaoService(IValorInscricaoRepository valorinscricaoRepository)
            : base(valorinscricaoRepository)
        {
            _valorinscricaoRepository = valorinscricaoRepository;
      }
    }
}
