/*
 * Repository for the links between academies and their responsible people. Deleting a link also
 * deletes the linked Responsavel through the athlete repository, and that step runs before the
 * base deletion. Listar limits results to the current user's academy, taken from UsuarioHelper,
 * and keeps only active records.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Infra.Data.Context;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Infra.Data.Helpers;
using System.Data.Entity;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class ResponsavelAcademiaRepository : RepositoryBase<ResponsavelAcademia>, IResponsavelAcademiaRepository
    {
        /// <summary>
        /// The athlete repository, used to delete the linked Responsavel record.
        /// </summary>
        private readonly IAtletaRepository _atletaRepository;

        public ResponsavelAcademiaRepository(IUnitOfWork Db, IAtletaRepository atletaRepository) : base(Db)
        {
            _atletaRepository = atletaRepository;
        }

        public IEnumerable<ResponsavelAcademia> PesquisarPorAcademia(int codigoAcademia)
        {
            // Results are sorted by the responsible person's name and materialized immediately.
            return dbSet.Where(r => r.AcademiaId == codigoAcademia).OrderBy(r => r.Responsavel.Nome).ToList();
        }

        public override void Excluir(ResponsavelAcademia obj)
        {
            // The Responsavel is removed through the athlete repository before the link row
            // itself.
            _atletaRepository.Excluir(obj.Responsavel);
            base.Excluir(obj);
        }

        public override void Excluir(IEnumerable<ResponsavelAcademia> objs)
        {
            // Each Responsavel is deleted one by one, then the links are only marked for removal
            // by the base method, without a save.
            foreach (ResponsavelAcademia r in objs)
            {
                _atletaRepository.Excluir(r.Responsavel);
            }
            base.Excluir(objs);
        }

        public override IEnumerable Listar()
        {
            int academiaId = UsuarioHelper.ObterCodigoAcademia();
            // An academiaId of -1 disables the academy filter. Both the academy and the link must
            // have Ativo above zero. The returned Id is ResponsavelId, not the link's own key.
            return dbSet.AsNoTracking().Where(a => a.Academia.Ativo > 0 && a.Ativo > 0 && (a.AcademiaId == academiaId || academiaId == -1)).Select(d => new
            {
                Id = d.ResponsavelId,
                Nome = d.Responsavel.Nome,
                Academia = d.Academia.Nome,
            });
        }
    }
}
