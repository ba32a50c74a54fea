using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    /// <summary>
    /// Prize amounts use only the generic operations of the base repository.
    /// </summary>
    public class ValorPremiacaoRepository : RepositoryBase<ValorPremiacao>, IValorPremiacaoRepository
    {
        public ValorPremiacaoRepository(IUnitOfWork Db) : base(Db)
        {

        }
    }
}
