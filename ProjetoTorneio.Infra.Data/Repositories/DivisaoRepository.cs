using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    /// <summary>
    /// Divisions use only the generic operations of the base repository.
    /// </summary>
    public class DivisaoRepository : RepositoryBase<Divisao>, IDivisaoRepository
    {
        public DivisaoRepository(IUnitOfWork Db) : base(Db)
        {

        }
    }
}
