/*
 * Extends the generic app-service contract for Pais with a query taking a nullable continent id.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IPaisAppService : IAppServiceBase<Pais>
    {
        IEnumerable<Pais> PesquisarPorContinente(int? ContinenteId);

    }

}
