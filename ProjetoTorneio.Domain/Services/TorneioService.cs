/*
 * Service for Torneio entities that offers only the CRUD inherited from ServiceBase, each call
 * forwarded to the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services 
{
    public class TorneioService : ServiceBase<Torneio>, ITorneioService
    {
        private readonly ITorneioRepository _torneioRepository;
    
        public TorneioService(ITorneioRepository torneioRepository)
            : base(torneioRepository)
        {
            _torneioRepository = torneioRepository;
      }
    }
}
