/*
 * Service for ResponsavelAcademia links: it offers the inherited CRUD plus a lookup of the links
 * for one Academia, both running on the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
   
    public class ResponsavelAcademiaService : ServiceBase<ResponsavelAcademia>, IResponsavelAcademiaService
    {
        private readonly IResponsavelAcademiaRepository _responsavelacademiaRepository;
    
        public ResponsavelAcademiaService(IResponsavelAcademiaRepository responsavelacademiaRepository)
            : base(responsavelacademiaRepository)
        {
            _responsavelacademiaRepository = responsavelacademiaRepository;
      }

        /// <summary>
        /// codigoAcademia is forwarded unchanged, and the repository decides which rows match and
        /// in what order they come back.
        /// </summary>
        public IEnumerable<ResponsavelAcademia> PesquisarPorAcademia(int codigoAcademia)
        {
            return _responsavelacademiaRepository.PesquisarPorAcademia(codigoAcademia);
    }

    }
}
