/*
 * Application service contract for Categoria, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface ICategoriaAppService : IAppServiceBase<Categoria>
    {
    }
}
