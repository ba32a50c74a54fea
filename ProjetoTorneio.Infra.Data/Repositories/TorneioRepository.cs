/*
 * Repository for Torneio whose Listar override returns an untracked projection of the tournament
 * date, description and registration window. Status is sent as text instead of its raw value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System.Data.Entity;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class TorneioRepository : RepositoryBase<Torneio>, ITorneioRepository
    {
        public TorneioRepository(IUnitOfWork Db) : base(Db)
        {

        }

        public override IEnumerable Listar()
        {
            return dbSet.AsNoTracking()
                .Select(d => new
                {
                    d.Id,
                    d.Data,
                    d.Descricao,
                    d.InscInicial,
                    d.InscFinal,
                    Status = d.Status.ToString()
                });
        }
    }
}
