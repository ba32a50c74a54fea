using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    /// <summary>
    /// Registration fees use only the generic operations of the base repository.
    /// </summary>
    public class ValorInscricaoRepository : RepositoryBase<ValorInscricao>, IValorInscricaoRepository
    {
        public ValorInscricaoRepository(IUnitOfWork Db) : base(Db)
        {

        }
    }
}
