/*
 * Lists tournament-organizer links as flat anonymous rows, pairing each link's id with the
 * responsible person's name and the tournament description, by overriding the base repository's
 * Listar.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System.Linq;
using System.Data.Entity;
using System.Collections;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class OrganizadorTorneioRepository : RepositoryBase<OrganizadorTorneio>, IOrganizadorTorneioRepository
    {
        public OrganizadorTorneioRepository(IUnitOfWork Db) : base(Db)
        {
        }

        public override IEnumerable Listar()
        {
            // The responsible person's name is reached through two navigation hops, which Entity
            // Framework turns into joins within a single SQL query.
            return dbSet.AsNoTracking().Select(d => new
            {
                d.Id,
                Responsavel = d.ResponsavelAcademia.Responsavel.Nome,
                Torneio = d.Torneio.Descricao,
            });
        }
    }
}
