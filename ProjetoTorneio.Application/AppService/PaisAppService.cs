/*
 * Adds a lookup by continent to the inherited AppServiceBase operations for Pais, forwarding every
 * call to the injected IPaisService.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class PaisAppService : AppServiceBase<Pais>, IPaisAppService
    {
        private readonly IPaisService _paisService;
        public PaisAppService(IPaisService paisService)
            : base(paisService)
        {
            _paisService = paisService;
        }

        /// <summary>
        /// A null ContinenteId is passed through unchanged, and any meaning given to it is left to
        /// the service.
        /// </summary>
        public IEnumerable<Pais> PesquisarPorContinente(int? ContinenteId)
        {
            return _paisService.PesquisarPorContinente(ContinenteId);
        }
    }
}
