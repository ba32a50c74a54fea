/*
 * Wraps IPremiacaoService as the Premiacao app service. Add, select, list, change, delete and
 * dispose come from AppServiceBase and are all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class PremiacaoAppService : AppServiceBase<Premiacao>, IPremiacaoAppService
    {
        private readonly IPremiacaoService _premiacaoService;
        public PremiacaoAppService(IPremiacaoService premiacaoService)
            : base(premiacaoService)
        {
            _premiacaoService = premiacaoService;
        }
    }
}
