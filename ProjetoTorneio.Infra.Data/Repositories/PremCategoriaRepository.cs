/*
 * Repository for PremiacaoCategoria that adds no members, so all its behaviour comes from
 * RepositoryBase.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class PremCategoriaRepository : RepositoryBase<PremiacaoCategoria>, IPremCategoriaRepository
    {
        public PremCategoriaRepository(IUnitOfWork Db) : base(Db)
        {

        }
    }
}
