/*
 * Repository of classes that adds a search by name to the generic operations of the base
 * repository.
 */
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class ClasseRepository : RepositoryBase<Classe>, IClasseRepository
    {
        public ClasseRepository(IUnitOfWork Db) : base(Db)
        {

        }

        /// <summary>
        /// Matches any part of the name, ignoring case, ordered by name.
        /// </summary>
        public IEnumerable<Classe> PesquisarNome(string nome)
        {
            // ToList runs the query at once, so the caller gets a filled list rather than a query
            // still tied to the context.
            return dbSet
                .Where(c => c.Nome.ToUpper().Contains(nome.ToUpper()))
                .OrderBy(c => c.Nome)
                .ToList();
        }
    }
}
