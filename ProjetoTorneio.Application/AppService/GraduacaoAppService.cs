/*
 * Wraps IGraduacaoService as the Graduacao app service. Add, select, list, change, delete and
 * dispose come from AppServiceBase and are all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class GraduacaoAppService : AppServiceBase<Graduacao>, IGraduacaoAppService
    {
        private readonly IGraduacaoService _graduacaoService;
        public GraduacaoAppService(IGraduacaoService graduacaoService)
            : base(graduacaoService)
        {
            _graduacaoService = graduacaoService;
        }
    }
}
