/*
 * Application service contract for Torneio, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface ITorneioAppService : IAppServiceBase<Torneio>
    {
    }
}
