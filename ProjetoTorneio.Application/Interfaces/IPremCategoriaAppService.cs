/*
 * Application service contract for PremiacaoCategoria, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IPremCategoriaAppService : IAppServiceBase<PremiacaoCategoria>
    {
    }
}
