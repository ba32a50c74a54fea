/*
 * Wraps IConfiguracaoService as the Configuracao app service. The add, select, list, change,
 * delete and dispose operations are inherited from AppServiceBase and forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class ConfiguracaoAppService : AppServiceBase<Configuracao>, IConfiguracaoAppService
    {
        private readonly IConfiguracaoService _configuracaoService;
        public ConfiguracaoAppService(IConfiguracaoService configuracaoService)
            : base(configuracaoService)
        {
            _configuracaoService = configuracaoService;
        }
    }
}
