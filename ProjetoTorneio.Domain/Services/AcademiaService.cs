/*
 * Serves Academia searches and CRUD. The one academiaRepository instance is handed to the base
 * class for the generic operations and is also kept under its Academia interface for the searches.
 * Both routes therefore reach the same repository, and ServiceBase.Dispose ends it for both.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    /// <summary>
    /// Service for gyms. It adds name and code searches and SelecionarAtiva to the CRUD calls
    /// inherited from ServiceBase, and passes every call straight to the repository.
    /// </summary>
    public class AcademiaService : ServiceBase<Academia>, IAcademiaService
    {
        private readonly IAcademiaRepository _academiaRepository;
        private readonly IResponsavelAcademiaRepository _responsavelAcademiaRepository;
        private readonly IAtletaAcademiaRepository _atletaAcademiaRepository;

        /// <summary>
        /// Three repositories are injected, but only the Academia one is passed to the base class.
        /// </summary>
        public AcademiaService(IAcademiaRepository academiaRepository,
                              IResponsavelAcademiaRepository responsavelAcademiaRepository,
                              IAtletaAcademiaRepository atletaAcademiaRepository)
            : base(academiaRepository)
        {
            _academiaRepository = academiaRepository;
            _responsavelAcademiaRepository = responsavelAcademiaRepository;
            _atletaAcademiaRepository = atletaAcademiaRepository;
        }


        public IEnumerable<Academia> PesquisarPorNome(string nome, bool somenteAtivas)
        {
            return _academiaRepository.PesquisarPorNome(nome, somenteAtivas);
        }

        /// <summary>
        /// This overload adds an Academia code to the name filter; the repository decides how the
        /// two filters combine.
        /// </summary>
        public IEnumerable<Academia> PesquisarPorNome(string nome, int codigoAcademia, bool somenteAtivas)
        {
            return _academiaRepository.PesquisarPorNome(nome, codigoAcademia, somenteAtivas);
        }

        public IEnumerable<Academia> PesquisarPorCodigo(int codigoAcademia, bool somenteAtivas)
        {
            return _academiaRepository.PesquisarPorCodigo(codigoAcademia, somenteAtivas);
        }


        /// <summary>
        /// The result is returned as object, so callers must cast it to whatever the repository
        /// hands back.
        /// </summary>
        public object SelecionarAtiva(int id)
        {
            return _academiaRepository.SelecionarAtiva(id);
        }
    }
}
