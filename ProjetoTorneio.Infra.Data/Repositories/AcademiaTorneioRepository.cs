/*
 * Provides the repository for AcademiaTorneio links on the shared base repository. Its listing
 * replaces whole entities with untracked projections that carry only the link id, the academia's
 * name and the torneio's description.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class AcademiaTorneioRepository : RepositoryBase<AcademiaTorneio>, IAcademiaTorneioRepository
    {
        public AcademiaTorneioRepository(IUnitOfWork Db)
            : base(Db)
        {
        }

        public override System.Collections.IEnumerable Listar()
        {
            return dbSet.AsNoTracking().Select(d => new
            {
                d.Id,
                Academia = d.Academia.Nome,
                Torneio = d.Torneio.Descricao
            });
        }
    }
}
