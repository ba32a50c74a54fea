using System;
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class EstadoRepository : RepositoryBase<Estado>, IEstadoRepository
    {
        public EstadoRepository(IUnitOfWork Db) : base(Db)
        {

        }

        /// <summary>
        /// A null PaisId matches no state, and the list is materialized, sorted by abbreviation.
        /// </summary>
        public IEnumerable<Estado> PesquisarPorPais(int? PaisId)
        {
            return dbSet
                .Where(e => e.PaisId == PaisId)
                .OrderBy(e => e.Sigla)
                .ToList();
        }

        private void Validar(Estado obj, bool inclusao)
        {
            AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            ValidarBanco(obj, inclusao);
        }

        private void ValidarBanco(Estado obj, bool inclusao)
        {
            // The abbreviation is the state's name: it is compared ignoring case inside the same
            // country, and on update the state's own row is skipped by Id.
            if (dbSet.Where(u => u.Sigla.ToUpper() == obj.Sigla.ToUpper()
                           && u.PaisId == obj.PaisId
                           && (u.Id != obj.Id || inclusao)).Count() > 0)
                throw new Exception(Mensagens.NomeJaCadastrado);
        }

        public override Estado Adicionar(Estado obj)
        {
            Validar(obj, true);
            return base.Adicionar(obj);
        }

        public override void Alterar(Estado obj)
        {
            Validar(obj, false);
            base.Alterar(obj);
        }
    }
}
