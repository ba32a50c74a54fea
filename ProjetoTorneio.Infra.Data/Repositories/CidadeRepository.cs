/*
 * Provides data access for cities: searches by state and by name, a listing projected with the
 * state's abbreviation, and inserts and updates that validate first. Adicionar and Alterar run the
 * entity's own checks, then a uniqueness query on the same set, then load the state through the
 * injected state repository before handing off to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Infra.Data.Context;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTattoo.Common.Validation;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class CidadeRepository : RepositoryBase<Cidade>, ICidadeRepository
    {
        private readonly IEstadoRepository _estadoRep;
        public CidadeRepository(IUnitOfWork Db, IEstadoRepository estadoRep)
            : base(Db)
        {
            _estadoRep = estadoRep;
        }

        public IEnumerable<Cidade> PesquisarPorEstado(int? estadoId)
        {
            return dbSet
                .Where(c => c.EstadoId == estadoId)
                .OrderBy(c => c.Nome)
                .ToList();
        }

        public IEnumerable<Cidade> PesquisarPorNome(string nome)
        {
            // Both sides are uppercased, so the match ignores case: "paulo" finds "São Paulo".
            return dbSet
                .Where(c => c.Nome.ToUpper().Contains(nome.ToUpper()))
                .OrderBy(c => c.Nome)
                .ToList();
        }

        public override IEnumerable Listar()
        {
            // Returns a deferred, untracked query of anonymous objects that runs only when
            // enumerated.
            return dbSet.AsNoTracking()
                        .Select(d => new
                        {
                            Id = d.Id,
                            Nome = d.Nome,
                            Sigla = d.Estado.Sigla,
                            EstadoId = d.EstadoId
                        });
        }

        private void Validar(Cidade obj, bool inclusao)
        {
            AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            obj.Validar();
            ValidarBanco(obj, inclusao);
        }

        private void ValidarBanco(Cidade obj, bool inclusao)
        {
            // On insert the Id test is always true, so any same-named city in the same state
            // blocks it. On update the row with the object's own Id is left out, so resaving an
            // unchanged name passes.
            if (dbSet.Where(u => u.Nome.ToUpper() == obj.Nome.ToUpper()
                           && u.EstadoId == obj.EstadoId
                           && (u.Id != obj.Id || inclusao)
                           ).Count() > 0)
                throw new System.Exception(Mensagens.NomeJaCadastrado);
        }

        public override void Excluir(Cidade obj)
        {
            obj.EstadoId = null;
            obj.Estado = null;
            base.Excluir(obj);
        }

        public override Cidade Adicionar(Cidade obj)
        {
            Validar(obj, true);
            // This runs only after validation passes. EstadoId.Value throws if EstadoId is null.
            obj.Estado = _estadoRep.Selecionar(obj.EstadoId.Value);
            return base.Adicionar(obj);
        }

        public override void Alterar(Cidade obj)
        {
            Validar(obj, false);
            obj.Estado = _estadoRep.Selecionar(obj.EstadoId.Value);
            base.Alterar(obj);
        }
    }
}
