/*
 * Service for Configuracao entities that offers only the CRUD inherited from ServiceBase, with
 * every call forwarded to the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class ConfiguracaoService : ServiceBase<Configuracao>, IConfiguracaoService
    {
        private readonly IConfiguracaoRepository _configuracaoRepository;
    
        public ConfiguracaoService(IConfiguracaoRepository configuracaoRepository)
            : base(configuracaoRepository)
        {
            _configuracaoRepository = configuracaoRepository;
      }
    }
}
