/*
 * Service for ValorPremiacao entities with only the inherited ServiceBase CRUD; every call is
 * forwarded to the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class ValorPremiacaoService : ServiceBase<ValorPremiacao>, IValorPremiacaoService
    {
        private readonly IValorPremiacaoRepository _valpremiacaoRepository;
    
        public ValorPremiacaoService(IValorPremiacaoRepository valpremiacaoRepository)
            : base(valpremiacaoRepository)
        {
            _valpremiacaoRepository = valpremiacaoRepository;
      }
    }
}
