/*
 * Wraps IValorInscricaoService as the ValorInscricao app service. Add, select, list, change,
 * delete and dispose are inherited from AppServiceBase and forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class ValorInscricaoAppService : AppServiceBase<ValorInscricao>, IValorInscricaoAppService
    {
        private readonly IValorInscricaoService _valorinscricaoService;
        public ValorInscricaoAppService(IValorInscricaoService valorinscricaoService)
            : base(valorinscricaoService)
        {
            _valorinscricaoService = valorinscricaoService;
        }
    }
}
