/*
 * Extends the generic app-service contract for Classe with a single query taking a name.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IClasseAppService : IAppServiceBase<Classe>
    {

        IEnumerable<Classe> PesquisarNome(string nome);

    }
}
