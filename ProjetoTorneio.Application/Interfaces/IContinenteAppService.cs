/*
 * Application service contract for Continente, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IContinenteAppService : IAppServiceBase<Continente>
    {
    }
}
