/*
 * Application service contract for ValorPremiacao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IValorPremiacaoAppService : IAppServiceBase<ValorPremiacao>
    {
    }
}
