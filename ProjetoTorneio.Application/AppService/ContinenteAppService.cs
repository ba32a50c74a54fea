/*
 * Wraps IContinenteService as the Continente app service. Add, select, list, change, delete and
 * dispose come from AppServiceBase and are all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class ContinenteAppService : AppServiceBase<Continente>, IContinenteAppService
    {
        private readonly IContinenteService _continenteService;
        public ContinenteAppService(IContinenteService continenteService)
            : base(continenteService)
        {
            _continenteService = continenteService;
        }
    }
}
