/*
 * Application service contract for Graduacao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IGraduacaoAppService : IAppServiceBase<Graduacao>
    {
    }
}
