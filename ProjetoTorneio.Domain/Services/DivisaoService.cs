/*
 * Service for Divisao entities that exposes only the CRUD from ServiceBase, which forwards each
 * call to the repository handed to this constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services                                        
{
    public class DivisaoService : ServiceBase<Divisao>, IDivisaoService
    {
        private readonly IDivisaoRepository _divisaoRepository;
    
        public DivisaoService(IDivisaoRepository divisaoRepository)
            : base(divisaoRepository)
        {
            _divisaoRepository = divisaoRepository;
      }
    }
}
