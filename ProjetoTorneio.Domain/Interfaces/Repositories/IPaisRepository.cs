/*
 * Country repository with a search for the countries of one continent; the id is nullable.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IPaisRepository : IRepositoryBase<Pais>
    {
        IEnumerable<Pais> PesquisarPorContinente(int? ContinenteId);
    }
}
