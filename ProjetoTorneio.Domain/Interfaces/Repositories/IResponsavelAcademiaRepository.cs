/*
 * Gym manager repository with an extra search that lists the managers of one gym, given its code.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IResponsavelAcademiaRepository : IRepositoryBase<ResponsavelAcademia>
    {
        IEnumerable<ResponsavelAcademia> PesquisarPorAcademia(int codigoAcademia);
    }
}
