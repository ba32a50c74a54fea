/*
 * Adds a lookup by country to the inherited AppServiceBase operations for Estado, forwarding
 * everything to the injected IEstadoService.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class EstadoAppService : AppServiceBase<Estado>, IEstadoAppService
    {
        private readonly IEstadoService _estadoService;
        public EstadoAppService(IEstadoService estadoService)
            : base(estadoService)
        {
            _estadoService = estadoService;
        }

        /// <summary>
        /// A null PaisId is forwarded unchanged, and this layer does not treat it specially.
        /// </summary>
        public IEnumerable<Estado> PesquisarPorPais(int? PaisId)
        {
            return _estadoService.PesquisarPorPais(PaisId);
        }
    }
}
