/*
 * Extends the generic app-service contract for Estado with a query taking a nullable country id.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IEstadoAppService : IAppServiceBase<Estado>
    {
        IEnumerable<Estado> PesquisarPorPais(int? PaisId);

    }
}
