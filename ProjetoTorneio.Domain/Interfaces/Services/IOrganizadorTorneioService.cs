/*
 * Domain service for OrganizadorTorneio; adds nothing to the IServiceBase members.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IOrganizadorTorneioService : IServiceBase<OrganizadorTorneio>
    {
    }
}
