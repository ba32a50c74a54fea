/*
 * Manages AtletaAcademia links together with the athletes and users behind them, using the
 * injected athlete and user repositories. Adding checks entity rules, then email and identity
 * uniqueness in the database, then inserts the user, athlete and link in one transaction. Deleting
 * one link also deletes its athlete and user in a transaction. Deleting many removes the links,
 * then hands their athletes to the athlete repository's bulk delete. Listing is narrowed to the
 * current user's academia unless the helper returns -1.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ProjetoTorneio.Common.Resources;
using System.Data.Entity;
using ProjetoTorneio.Infra.Data.Helpers;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class AtletaAcademiaRepository : RepositoryBase<AtletaAcademia>, IAtletaAcademiaRepository
    {
        /// <summary>
        /// Used for the cascading deletes and for the email and identity checks in ValidarBanco.
        /// </summary>
        private readonly IAtletaRepository _atletaRepository;
        private readonly IUsuarioRepository _usuarioRepository;


        public AtletaAcademiaRepository(IUnitOfWork Db,
              IAtletaRepository atletaRepository,
              IUsuarioRepository usuarioRepository
            )
            : base(Db)
        {
            _atletaRepository = atletaRepository;
            _usuarioRepository = usuarioRepository;
        }

        /// <summary>
        /// Eager-loads each athlete's user and materializes the list, so callers can read
        /// Atleta.Usuario after the query ends.
        /// </summary>
        public IEnumerable<AtletaAcademia> PesquisarPorAcademia(int codigoAcademia)
        {
            return dbSet.Where(r => r.AcademiaId == codigoAcademia)
                .Include(d => d.Atleta.Usuario)
                .OrderBy(r => r.Atleta.Nome)
                .ToList();
        }

        public override void Excluir(AtletaAcademia obj)
        {
            // The athlete, its gym link and its user are removed inside one transaction so none
            // is left without the others. The user is read first, as deleting detaches the athlete.
            var usuario = obj.Atleta.Usuario;
            // The transaction opens only after the user reference is read.
            _Db.IniciarTransacao();
            try
            {
                _atletaRepository.Excluir(obj.Atleta);
                _usuarioRepository.Excluir(usuario);
                base.Excluir(obj);
                _Db.SalvarTransacao();
            }
            catch
            {
                // Rolls back every deletion made so far, then rethrows the original exception
                // unchanged.
                _Db.DesfazerTransacao();
                throw;
            }

        }

        /// <summary>
        /// Unlike the single-item overload, this opens no transaction; athletes are gathered while
        /// the links are still in hand, the links go first, then the athletes.
        /// </summary>
        public override void Excluir(IEnumerable<AtletaAcademia> objs)
        {
            List<Atleta> atletas = new List<Atleta>();
            foreach (var item in objs)
            {
                atletas.Add(item.Atleta);
            }

            base.Excluir(objs);

            _atletaRepository.Excluir(atletas);

        }

        public override System.Collections.IEnumerable Listar()
        {
            // A value of -1 turns the academia filter off: with 5 only links whose AcademiaId is 5
            // appear, with -1 every qualifying link does.
            var academiaId = UsuarioHelper.ObterCodigoAcademia();

            // Both the academia and the link need Ativo above zero; Tipo is a label picked from
            // EResponsavel.
            return dbSet.AsNoTracking()
                        .Where(a => a.Academia.Ativo > 0 && a.Ativo > 0 &&
                         (a.AcademiaId == academiaId || academiaId == -1))
                        .Select(d => new
                        {
                            Id = d.AtletaId,
                            d.Atleta.Nome,
                            Academia = d.Academia.Nome,
                            GraduacaoNome = d.Atleta.Graduacao.Nome,
                            Tipo = d.Atleta.EResponsavel ? "RESPONSÁVEL" : "ATLETA"
                        });
        }

        /// <summary>
        /// Stops at the first failure: null object, then the entity's own rules, then the database
        /// checks.
        /// </summary>
        private void Validar(AtletaAcademia obj, bool inclusao)
        {
            ProjetoTattoo.Common.Validation.AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            obj.Validar();

            ValidarBanco(obj, inclusao);
        }


        public void ValidarBanco(AtletaAcademia obj, bool inclusao)
        {
            // An empty email skips the check; the user's own id is excluded, so saving an
            // unchanged email on edit passes.
            if (!string.IsNullOrEmpty(obj.Atleta.Usuario.Email))
                if (_usuarioRepository.EmailExiste(obj.Atleta.Usuario.Email, obj.Atleta.Usuario.Id))
                    throw new Exception("Email já existe !");

            // A null or zero identity skips the check; the athlete's own id is excluded as with
            // email.
            if (obj.Atleta.Identidade.GetValueOrDefault(0) > 0)
            {
                if (_atletaRepository.IdentidadeExiste(obj.Atleta.Identidade.GetValueOrDefault(0), obj.Atleta.Id))
                    throw new Exception("Identidade já existe !");
            }

        }

        public override AtletaAcademia Adicionar(AtletaAcademia obj)
        {
            // Validation runs before the transaction opens, so a rejected record starts none.
            Validar(obj, true);

            try
            {
                _Db.IniciarTransacao();


                // The user is added first because the athlete needs its id, which the insert sets.
                _usuarioRepository.Adicionar(obj.Atleta.Usuario);
                obj.Atleta.UsuarioId = obj.Atleta.Usuario.Id;

                // The new link starts active with no activation or inactivation dates, while its
                // user starts inactive.
                obj.Ativo = 1;
                obj.Atleta.DataCad = DateTime.Now;
                obj.DataAtivacao = null;
                obj.DataInativacao = null;
                obj.Atleta.Usuario.Ativo = 0;

                // The user's Tipo is 1 for a responsável and 2 for an athlete.
                if (obj.Atleta.EResponsavel)
                {
                    obj.Atleta.Usuario.Tipo = 1;
                }
                else
                {
                    obj.Atleta.Usuario.Tipo = 2;
                }

                _atletaRepository.Adicionar(obj.Atleta);
                dbSet.Add(obj);
                // Writes the pending inserts before the transaction is committed.
                _Db.Salvar();

                _Db.SalvarTransacao();
                return obj;
            }
            catch
            {
                // Any failure rolls back the user, athlete and link together and is thrown on.
                _Db.DesfazerTransacao();
                throw;
            }
        }

        public override void Alterar(AtletaAcademia obj)
        {
            // Runs the same checks as insertion, then updates without a transaction of its own.
            Validar(obj, false);

            base.Alterar(obj);
        }
    }
}
