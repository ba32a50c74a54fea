/*
 * Entity Framework repository for Academia records. Read queries optionally keep only rows with
 * Ativo above zero, eager-load Cidade.Estado and each ResponsaveisAcademia entry with its
 * Responsavel, and sort by Nome. Adicionar and Alterar run the entity's own validation and then
 * database uniqueness checks on Nome and Email before handing off to the base class. Excluir
 * deletes the linked AtletaAcademia rows and then the academy inside one transaction of the shared
 * unit of work, which is rolled back on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System.Data.Entity;
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class AcademiaRepository : RepositoryBase<Academia>, IAcademiaRepository
    {
        /// <summary>
        /// Used only by Excluir, to remove the athlete links before the academy itself is deleted.
        /// </summary>
        private readonly IAtletaAcademiaRepository _atletaAcademiaRepository;

        public AcademiaRepository(IUnitOfWork Db, IAtletaAcademiaRepository atletaAcademiaRepository)
            : base(Db)
        {
            _atletaAcademiaRepository = atletaAcademiaRepository;
        }

        /// <summary>
        /// Projects active academies into anonymous rows whose Cidade joins city name and state
        /// abbreviation, e.g. "Campinas / SP".
        /// </summary>
        public override System.Collections.IEnumerable Listar()
        {
            return dbSet.AsNoTracking().Where(a => a.Ativo > 0).Select(d => new { d.Id, d.Nome, d.Telefone, d.Celular, d.Email, Cidade = d.Cidade.Nome + " / " + d.Cidade.Estado.Sigla });
        }

        /// <summary>
        /// Name matching is a case-insensitive substring test, done by upper-casing both sides. A
        /// null or empty nome drops the name filter, and somenteAtivas false drops the Ativo
        /// filter. ToList runs the query before the method returns.
        /// </summary>
        public IEnumerable<Academia> PesquisarPorNome(string nome, bool somenteAtivas)
        {
            IEnumerable<Academia> list;
            if (somenteAtivas)
                if (String.IsNullOrEmpty(nome))
                    list = dbSet.Where(a => a.Ativo > 0)
                        .OrderBy(a => a.Nome)
                        .Include(c => c.Cidade.Estado)
                        .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                        .AsNoTracking()
                        .ToList();
                else
                    list = dbSet.Where(a => a.Ativo > 0 && a.Nome.ToUpper().Contains(nome.ToUpper()))
                        .Include(c => c.Cidade.Estado)
                        .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                        .OrderBy(a => a.Nome)
                        .AsNoTracking()
                        .ToList();
            else
                if (String.IsNullOrEmpty(nome))
                    list = dbSet.Include(c => c.Cidade.Estado)
                        .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                        .OrderBy(a => a.Nome)
                        .AsNoTracking()
                        .ToList();
                else
                    list = dbSet.Where(a => a.Nome.ToUpper().Contains(nome.ToUpper()))
                        .Include(c => c.Cidade.Estado)
                        .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                        .OrderBy(a => a.Nome)
                        .AsNoTracking()
                        .ToList();
            return list;
        }

        /// <summary>
        /// Same four cases as the overload above, but always limited to the given Id. A nonblank
        /// nome that the academy's name does not contain therefore yields an empty list.
        /// </summary>
        public IEnumerable<Academia> PesquisarPorNome(string nome, int codigoAcademia, bool somenteAtivas)
        {
            IEnumerable<Academia> list;
            if (somenteAtivas)
                if (String.IsNullOrEmpty(nome))
                    list = dbSet.Where(a => a.Id == codigoAcademia && a.Ativo > 0)
                    .Include(c => c.Cidade.Estado)
                    .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                    .OrderBy(a => a.Nome)
                    .ToList();
                else
                    list = dbSet.Where(a => a.Id == codigoAcademia && a.Ativo > 0 && a.Nome.ToUpper().Contains(nome.ToUpper()))
                    .Include(c => c.Cidade.Estado)
                    .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                    .OrderBy(a => a.Nome)
                    .AsNoTracking().ToList();
            else
                if (String.IsNullOrEmpty(nome))
                    list = dbSet.Where(a => a.Id == codigoAcademia)
                    .Include(c => c.Cidade.Estado)
                    .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                    .OrderBy(a => a.Nome)
                    .ToList();
                else
                    list = dbSet.Where(a => a.Id == codigoAcademia && a.Nome.ToUpper().Contains(nome.ToUpper()))
                    .Include(c => c.Cidade.Estado)
                    .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                    .OrderBy(a => a.Nome)
                    .ToList();
            return list;
        }

        /// <summary>
        /// Null Ativo is coalesced to 0, so an academy with no Ativo value counts as inactive when
        /// somenteAtivas is true.
        /// </summary>
        public IEnumerable<Academia> PesquisarPorCodigo(int codigoAcademia, bool somenteAtivas)
        {
            IEnumerable<Academia> list;
            if (somenteAtivas)
                list = dbSet.Where(a => a.Id == codigoAcademia && (a.Ativo ?? 0) > 0)
                .Include(c => c.Cidade.Estado)
                .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                .OrderBy(a => a.Nome)
                .ToList();
            else
                list = dbSet.Where(a => a.Id == codigoAcademia)
                .Include(c => c.Cidade.Estado)
                .Include(a => a.ResponsaveisAcademia.Select(r => r.Responsavel))
                .OrderBy(a => a.Nome)
                .ToList();
            return list;
        }

        /// <summary>
        /// Returns null when the id is missing or the academy is inactive. The projection adds
        /// EstadoId and the country id from the city chain, so the caller gets them without loading
        /// the navigation objects.
        /// </summary>
        public object SelecionarAtiva(int id)
        {
            return dbSet.AsNoTracking().Where(a => a.Ativo > 0)
            .Select(d => new
                             {
                                 d.Id,
                                 d.Nome,
                                 d.Telefone,
                                 d.Endereco,
                                 d.CidadeId,
                                 d.Bairro,
                                 d.Numero,
                                 d.Celular,
                                 d.Email,
                                 d.Site,
                                 d.Ativo,
                                 d.NomeImg,
                                 d.DataCad,
                                 d.Complemento,
                                 d.Facebook,
                                 d.Twitter,
                                 d.Cidade.EstadoId,
                                 EstadoPaisId = d.Cidade.Estado.PaisId
                             }).FirstOrDefault(d => d.Id == id);
        }

        public override void Excluir(Academia obj)
        {
            try
            {
                // Both the link deletion and the academy deletion share this transaction, so a
                // failure in either leaves both in place.
                _Db.IniciarTransacao();
                //Excluir AtletasxAcademia
                IEnumerable<AtletaAcademia> atletaAcademiaList = _atletaAcademiaRepository.PesquisarPorAcademia(obj.Id);
                // Skips the repository call when the academy has no athlete links.
                if (atletaAcademiaList.Count() > 0)
                    _atletaAcademiaRepository.Excluir(atletaAcademiaList);
                // Persists the link removals before the academy row is deleted.
                _Db.Salvar();

                // Clears the Cidade navigation, so the object handed to base.Excluir carries only
                // its CidadeId reference.
                obj.Cidade = null;
                base.Excluir(obj);

                _Db.SalvarTransacao();
            }
            catch
            {
                // Rolls back and then rethrows with the original stack, so callers still see the
                // failure.
                _Db.DesfazerTransacao();
                throw;
            }
        }

        /// <summary>
        /// Order matters: null check first, then the entity's own rules, then the queries that read
        /// obj.Nome and obj.Email.
        /// </summary>
        private void Validar(Academia obj, bool inclusao)
        {
            AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            obj.Validar();
            ValidarBanco(obj, inclusao);
        }

        private void ValidarBanco(Academia obj, bool inclusao)
        {

            // On insert, inclusao makes any row with the same name a conflict. On update, the row
            // with the same Id is excluded, so keeping one's own name passes. Example: editing Id
            // 5 to "Alpha" while Id 7 is named "ALPHA" throws NomeJaCadastrado.
            if (dbSet.Where(u => u.Nome.ToUpper() == obj.Nome.ToUpper() && (u.Id != obj.Id || inclusao)).Count() > 0)
                throw new Exception(Mensagens.NomeJaCadastrado);

            // Same rule as the name check, applied to Email, with a case-insensitive comparison.
            if (dbSet.Where(u => u.Email.ToUpper() == obj.Email.ToUpper() && (u.Id != obj.Id || inclusao)).Count() > 0)
                throw new Exception(Mensagens.EmailJaCadastrado);
        }

        public override Academia Adicionar(Academia obj)
        {
            Validar(obj, true);
            // Set only after validation succeeds. Ativo = 1 makes the new academy visible to the
            // active-only queries.
            obj.DataCad = DateTime.Now;
            obj.Ativo = 1;
            return base.Adicionar(obj);
        }

        public override void Alterar(Academia obj)
        {
            // Passes false, so the academy's own row is not treated as a duplicate of itself.
            Validar(obj, false);
            base.Alterar(obj);
        }
    }
}
