/*
 * Service for Continente entities with only the inherited ServiceBase CRUD. The constructor's
 * repository serves the base calls and is also kept under its own interface.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class ContinenteService : ServiceBase<Continente>, IContinenteService
    {
        private readonly IContinenteRepository _continenteRepository;
    
        public ContinenteService(IContinenteRepository continenteRepository)
            : base(continenteRepository)
        {
            _continenteRepository = continenteRepository;
      }
    }
}
