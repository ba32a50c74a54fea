/*
 * Domain service for PremiacaoCategoria; adds nothing to the IServiceBase members.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IPremCategoriaService : IServiceBase<PremiacaoCategoria>
    {
    }
}
