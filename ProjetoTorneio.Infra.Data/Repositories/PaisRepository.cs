/*
 * Repository for Pais that blocks duplicate country names before saving. Adicionar and Alterar
 * first run Validar, which checks the argument is not null, runs the entity's own Validar and then
 * queries the table for a clashing name. Only if all three pass do they call the base add or
 * update, which saves at once. Listar returns a flat projection that includes the continent name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using ProjetoTorneio.Infra.Data.Context;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Entities;
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using System.Data.Entity.Infrastructure;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class PaisRepository : RepositoryBase<Pais>, IPaisRepository
    {
        public PaisRepository(IUnitOfWork Db) : base(Db)
        {

        }

        public IEnumerable<Pais> PesquisarPorContinente(int? ContinenteId)
        {
            // Eagerly loads Continente for each result and materializes the list at once, sorted
            // by Nome.
            return dbSet
                .Include(c => c.Continente)
                .Where(p => p.ContinenteId == ContinenteId)
                .OrderBy(p => p.Nome)
                .ToList();
        }

        public override IEnumerable Listar()
        {
            // Returns an untracked, not yet executed query; the continent name is read through the
            // Continente navigation.
            return dbSet.AsNoTracking()
                .Select(d => new
                {
                    d.Id,
                    d.Nome,
                    d.CodigoArea,
                    ContinenteNome = d.Continente.Nome
                });
        }

        private void Validar(Pais obj, bool inclusao)
        {
            AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            obj.Validar();

            ValidarBanco(obj, inclusao);
        }

        private void ValidarBanco(Pais obj, bool inclusao)
        {
            // The name check ignores case. On insert (inclusao true), any row with the same name
            // conflicts. On update, only other Ids conflict. For example, renaming Id 5 to
            // "Brasil" passes if only Id 5 holds "BRASIL", but throws if Id 7 holds "brasil".
            if (dbSet.Where(u => u.Nome.ToUpper() == obj.Nome.ToUpper() && (u.Id != obj.Id || inclusao)).Count() > 0)
                throw new Exception(Mensagens.NomeJaCadastrado);
        }

        public override Pais Adicionar(Pais obj)
        {
            Validar(obj, true);
            return base.Adicionar(obj);
        }

        public override void Alterar(Pais obj)
        {
            Validar(obj, false);
            base.Alterar(obj);
        }

    }
}
