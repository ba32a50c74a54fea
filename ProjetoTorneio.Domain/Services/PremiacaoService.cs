/*
 * Service for Premiacao entities with only the CRUD inherited from ServiceBase; every call goes to
 * the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class PremiacaoService : ServiceBase<Premiacao>, IPremiacaoService
    {
        private readonly IPremiacaoRepository _premiacaoRepository;
    
        public PremiacaoService(IPremiacaoRepository premiacaoRepository)
            : base(premiacaoRepository)
        {
            _premiacaoRepository = premiacaoRepository;
      }

    }
}
