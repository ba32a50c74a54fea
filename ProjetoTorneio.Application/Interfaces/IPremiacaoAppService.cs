/*
 * Application service contract for Premiacao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IPremiacaoAppService : IAppServiceBase<Premiacao>
    {
    }
}
