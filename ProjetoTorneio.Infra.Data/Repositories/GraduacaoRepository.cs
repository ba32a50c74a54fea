using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    /// <summary>
    /// Graduations use only the generic operations of the base repository.
    /// </summary>
    public class GraduacaoRepository : RepositoryBase<Graduacao>, IGraduacaoRepository
    {
        public GraduacaoRepository(IUnitOfWork Db) : base(Db)
        {

        }
    }
}
