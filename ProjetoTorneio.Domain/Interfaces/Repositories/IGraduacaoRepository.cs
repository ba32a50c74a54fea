/*
 * Repository for Graduacao; adds nothing to the IRepositoryBase members.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IGraduacaoRepository : IRepositoryBase<Graduacao>
    {
    }
}
