/*
 * Service for Pais entities: it offers the inherited CRUD plus a lookup by continent, all
 * forwarded to the repository given to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    public class PaisService : ServiceBase<Pais>, IPaisService
    {
        private readonly IPaisRepository _paisRepository;
    
        public PaisService(IPaisRepository paisRepository)
            : base(paisRepository)
        {
            _paisRepository = paisRepository;
        }

        /// <summary>
        /// ContinenteId may be null and is passed on unchanged, so the repository decides what a
        /// null value returns.
        /// </summary>
        public IEnumerable<Pais> PesquisarPorContinente(int? ContinenteId)
        {
            return _paisRepository.PesquisarPorContinente(ContinenteId);
        }
    }
}
