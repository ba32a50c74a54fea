/*
 * Application service contract for Divisao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IDivisaoAppService : IAppServiceBase<Divisao>
    {
    }
}
