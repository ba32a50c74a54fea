/*
 * Wraps IValorPremiacaoService as the ValorPremiacao app service. Add, select, list, change,
 * delete and dispose are inherited from AppServiceBase and forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class ValorPremiacaoAppService : AppServiceBase<ValorPremiacao>, IValorPremiacaoAppService
    {
        private readonly IValorPremiacaoService _valorpremiacaoService;
        public ValorPremiacaoAppService(IValorPremiacaoService valorpremiacaoService)
            : base(valorpremiacaoService)
        {
            _valorpremiacaoService = valorpremiacaoService;
        }
    }
}
