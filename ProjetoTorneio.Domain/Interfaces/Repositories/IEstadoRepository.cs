/*
 * State repository with a search for the states of one country; the id is nullable.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IEstadoRepository : IRepositoryBase<Estado>
    {
        IEnumerable<Estado> PesquisarPorPais(int? PaisId);
    }
}
