/*
 * Application service contract for Inscricao, adding no members to IAppServiceBase.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IInscricaoAppService : IAppServiceBase<Inscricao>
    {
    }
}
