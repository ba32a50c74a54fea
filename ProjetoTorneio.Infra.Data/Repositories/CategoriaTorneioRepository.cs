/*
 * Exposes tournament categories through the generic base repository, adding nothing beyond passing
 * the unit of work down.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
	public class CategoriaTorneioRepository : RepositoryBase<CategoriaTorneio>, ICategoriaTorneioRepository
	{
		public CategoriaTorneioRepository(IUnitOfWork Db)
			: base(Db)
		{ }
	}
}
