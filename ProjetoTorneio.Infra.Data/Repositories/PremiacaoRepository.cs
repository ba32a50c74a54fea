/*
 * Repository for Premiacao with no members of its own, so it relies entirely on RepositoryBase.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
public class PremiacaoRepository : RepositoryBase<Premiacao>, IPremiacaoRepository
    {
        public PremiacaoRepository(IUnitOfWork Db) : base(Db)
        {

        }      
    }
}
