/*
 * Application service contract for ValorInscricao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IValorInscricaoAppService : IAppServiceBase<ValorInscricao>
    {
    }
}
