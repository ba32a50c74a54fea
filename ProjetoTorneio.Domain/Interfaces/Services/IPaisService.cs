/*
 * Country domain service with a search for the countries of one continent; the id is nullable.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IPaisService : IServiceBase<Pais>
    {
        IEnumerable<Pais> PesquisarPorContinente(int? ContinenteId);
    }
}
