/*
 * Application service contract for Atleta, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IAtletaAppService : IAppServiceBase<Atleta>
    {
    }
}
