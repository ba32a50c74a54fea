/*
 * Service for Atleta entities that exposes only the CRUD inherited from ServiceBase; the
 * constructor's repository backs every call.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class AtletaService : ServiceBase<Atleta>, IAtletaService
    {
        private readonly IAtletaRepository _atletaRepository;
    
        public AtletaService(IAtletaRepository atletaRepository)
            : base(atletaRepository)
        {
            _atletaRepository = atletaRepository;
      }

        }
}
