/*
 * Application service contract for Configuracao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IConfiguracaoAppService : IAppServiceBase<Configuracao>
    {
    }
}
