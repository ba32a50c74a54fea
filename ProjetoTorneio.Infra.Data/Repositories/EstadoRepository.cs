using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class EstadoRepository : RepositoryBase<Estado>, IEstadoRepository
    {
        public EstadoRepository(IUnitOfWork Db) : base(Db)
        {

        }

        /// <summary>
        /// A null PaisId matches no state, and the list is materialized, sorted by abbreviation.
        /// </summary>
        public IEnumerable<Estado> PesquisarPorPais(int? PaisId)
        {
            return dbSet
                .Where(e => e.PaisId == PaisId)
                .OrderBy(e => e.Sigla)
                .ToList();
        }
    }
}
