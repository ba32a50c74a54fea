/*
 * Exposes Academia operations through IAcademiaAppService. The inherited AppServiceBase members
 * handle the generic operations. The extra query and select methods pass their arguments unchanged
 * to the injected IAcademiaService and return its result as is.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class AcademiaAppService : AppServiceBase<Academia>, IAcademiaAppService
    {
        private readonly IAcademiaService _academiaService;
        /// <summary>
        /// One service instance goes both to the base class and to the typed field, so inherited
        /// calls and Academia-specific calls reach the same object.
        /// </summary>
        public AcademiaAppService(IAcademiaService academiaService)
            : base(academiaService)
        {
            _academiaService = academiaService;
        }

        public IEnumerable<Academia> PesquisarPorNome(string nome, bool somenteAtivas)
        {
            return _academiaService.PesquisarPorNome(nome, somenteAtivas);
        }

        public IEnumerable<Academia> PesquisarPorNome(string nome, int codigoAcademia, bool somenteAtivas)
        {
            return _academiaService.PesquisarPorNome(nome, codigoAcademia, somenteAtivas);
        }

        public IEnumerable<Academia> PesquisarPorCodigo(int codigoAcademia, bool somenteAtivas)
        {
            return _academiaService.PesquisarPorCodigo(codigoAcademia, somenteAtivas);
        }

        /// <summary>
        /// The result comes back typed as object, so callers must cast it before using it as an
        /// Academia.
        /// </summary>
        public object SelecionarAtiva(int id)
        {
            return _academiaService.SelecionarAtiva(id);
        }
    }
}
