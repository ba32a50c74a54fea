/*
 * Adds a lookup by academy code to the inherited AppServiceBase operations for AtletaAcademia.
 * Every call, inherited or not, goes to the one IAtletaAcademiaService given to the constructor.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class AtletaAcademiaAppService : AppServiceBase<AtletaAcademia>, IAtletaAcademiaAppService
    {
        private readonly IAtletaAcademiaService _atletaacademiaService;
        public AtletaAcademiaAppService(IAtletaAcademiaService atletaacademiaService)
            : base(atletaacademiaService)
        {
            _atletaacademiaService = atletaacademiaService;
        }

        /// <summary>
        /// No filtering or validation is done here, and the service's result is returned as is.
        /// </summary>
        public IEnumerable<AtletaAcademia> PesquisarPorAcademia(int codigoAcademia)
        {
            return _atletaacademiaService.PesquisarPorAcademia(codigoAcademia);
        }
    }
}
