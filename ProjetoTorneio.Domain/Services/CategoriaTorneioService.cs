/*
 * Service for CategoriaTorneio links with only the CRUD inherited from ServiceBase. One repository
 * instance is passed to the base, kept in a typed field, and handles every call.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class CategoriaTorneioService : ServiceBase<CategoriaTorneio>, ICategoriaTorneioService
    {
        private readonly ICategoriaTorneioRepository _categoriatorneioRepository;
    
        public CategoriaTorneioService(ICategoriaTorneioRepository categoriatorneioRepository)
            : base(categoriatorneioRepository)
        {
            _categoriatorneioRepository = categoriatorneioRepository;
      }
    }
}
