/*
 * Application service contract for CategoriaTorneio, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface ICategoriaTorneioAppService : IAppServiceBase<CategoriaTorneio>
    {
    }
}
