/*
 * Service for Estado entities: it offers the inherited CRUD plus a lookup by country, both going
 * to the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    public class EstadoService : ServiceBase<Estado>, IEstadoService
    {
        private readonly IEstadoRepository _estadoRepository;
    
        public EstadoService(IEstadoRepository estadoRepository)
            : base(estadoRepository)
        {
            _estadoRepository = estadoRepository;
      }

        /// <summary>
        /// PaisId may be null and is forwarded unchanged to the repository.
        /// </summary>
        public IEnumerable<Estado> PesquisarPorPais(int? PaisId)
        {
            return _estadoRepository.PesquisarPorPais(PaisId);
        }
    }
}
