/*
 * Repository for Premiacao; adds nothing to the IRepositoryBase members.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IPremiacaoRepository : IRepositoryBase<Premiacao>
    {
    }
}
