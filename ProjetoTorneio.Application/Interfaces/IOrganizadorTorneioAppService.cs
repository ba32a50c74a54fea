/*
 * Application service contract for OrganizadorTorneio, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IOrganizadorTorneioAppService : IAppServiceBase<OrganizadorTorneio>
    {
    }
}
