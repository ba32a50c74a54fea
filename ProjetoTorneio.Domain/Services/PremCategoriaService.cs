/*
 * Service for PremiacaoCategoria entities that offers only the ServiceBase CRUD; the
 * IPremCategoriaRepository given to the constructor answers every call.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class PremCategoriaService : ServiceBase<PremiacaoCategoria>, IPremCategoriaService
    {
        private readonly IPremCategoriaRepository _premcategoriaRepository;
    
        public PremCategoriaService(IPremCategoriaRepository premcategoriaRepository)
            : base(premcategoriaRepository)
        {
            _premcategoriaRepository = premcategoriaRepository;
      }
    }
}
