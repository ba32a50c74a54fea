/*
 * Athlete repository with an extra check on whether an identity number exists.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IAtletaRepository : IRepositoryBase<Atleta>
    {
        bool IdentidadeExiste(int identidade, int idatleta);
    }
}
