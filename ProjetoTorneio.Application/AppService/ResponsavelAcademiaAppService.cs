/*
 * Adds a lookup by academy code to the inherited AppServiceBase operations for
 * ResponsavelAcademia. Every call reaches the single IResponsavelAcademiaService given to the
 * constructor.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class ResponsavelAcademiaAppService : AppServiceBase<ResponsavelAcademia>, IResponsavelAcademiaAppService
    {
        private readonly IResponsavelAcademiaService _responsavelacademiaService;
        public ResponsavelAcademiaAppService(IResponsavelAcademiaService responsavelacademiaService)
            : base(responsavelacademiaService)
        {
            _responsavelacademiaService = responsavelacademiaService;
        }

        /// <summary>
        /// codigoAcademia is not checked here, so zero or negative codes reach the service, and its
        /// result is returned unchanged.
        /// </summary>
        public IEnumerable<ResponsavelAcademia> PesquisarPorAcademia(int codigoAcademia)
        {
            return _responsavelacademiaService.PesquisarPorAcademia(codigoAcademia);
        }
    }
}
