/*
 * Repository for Configuracao entities that adds nothing of its own, handing the injected unit of
 * work to the shared base repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class ConfiguracaoRepository : RepositoryBase<Configuracao>, IConfiguracaoRepository
    {
        public ConfiguracaoRepository(IUnitOfWork Db) : base(Db) { }
    }
}
