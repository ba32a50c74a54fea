/*
 * Stores continents through the shared base repository and checks each one before it is added or
 * changed: first for null, then against the entity's own rules, then with a database query that
 * keeps names unique regardless of case. Listing returns only Id and Nome, sorted by name.
 */
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Enum;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class ContinenteRepository : RepositoryBase<Continente>, IContinenteRepository
    {
        public ContinenteRepository(IUnitOfWork Db) : base(Db) { }
        private void Validar(Continente obj, bool inclusao)
        {
            AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            obj.Validar();
            ValidarBanco(obj, inclusao);
        }

        private void ValidarBanco(Continente obj, bool inclusao)
        {
            // A new record clashes with any existing name. An update skips its own row, so
            // renaming Id 3 to "EUROPA" fails only if another Id already holds "Europa".
            if (dbSet.Where(u => (u.Nome.ToUpper() == obj.Nome.ToUpper())
                && (u.Id != obj.Id || inclusao)).Count() > 0)
            {
                throw new Exception(Mensagens.NomeJaCadastrado);
            }
        }
        public override Continente Adicionar(Continente obj)
        {
            Validar(obj, true);
            return base.Adicionar(obj);
        }

        public override void Alterar(Continente obj)
        {
            Validar(obj, false);
            base.Alterar(obj);
        }

        public override System.Collections.IEnumerable Listar()
        {
            // Returns untracked anonymous Id/Nome pairs rather than entities.
            return dbSet.AsNoTracking().OrderBy(c => c.Nome).Select(d => new { d.Id, d.Nome });
        }
    }
}
