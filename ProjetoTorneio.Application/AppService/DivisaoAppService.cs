/*
 * Wraps IDivisaoService as the Divisao app service. Add, select, list, change, delete and dispose
 * come from AppServiceBase, each forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class DivisaoAppService : AppServiceBase<Divisao>, IDivisaoAppService
    {
        private readonly IDivisaoService _divisaoService;
        public DivisaoAppService(IDivisaoService divisaoService)
            : base(divisaoService)
        {
            _divisaoService = divisaoService;
        }
    }
}
