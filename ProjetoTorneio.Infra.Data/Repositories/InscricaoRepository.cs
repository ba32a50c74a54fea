/*
 * Overrides the base repository's Listar so registrations come back as flat anonymous rows, with
 * athlete, category and tournament names pulled through navigation properties in place of the
 * related entities.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System.Linq;
using System.Data.Entity;
using System.Collections;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class InscricaoRepository : RepositoryBase<Inscricao>, IInscricaoRepository
    {
        public InscricaoRepository(IUnitOfWork Db) : base(Db)
        {
        }

        public override IEnumerable Listar()
        {
            // Execution is deferred: the query reaches the database only when the caller
            // enumerates the returned sequence, yielding one anonymous row per registration.
            return dbSet.AsNoTracking().Select(d => new
            {
                d.Id,
                d.Data,
                Atleta = d.AtletaAcademia.Atleta.Nome,
                d.Status,
                d.AtletaPagou,
                d.ResponsavelPagou,
                Categoria = d.CategoriaTorneio.Descricao,
                Torneio = d.Torneio.Descricao
            });
        }
    }
}
