/*
 * Application service contract for AcademiaTorneio, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IAcademiaTorneioAppService : IAppServiceBase<AcademiaTorneio>
    {
    }
}
