/*
 * Gym manager domain service with an extra search that lists the managers of one gym, given its
 * code.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IResponsavelAcademiaService : IServiceBase<ResponsavelAcademia>
    {
        IEnumerable<ResponsavelAcademia> PesquisarPorAcademia(int codigoAcademia);
    }
}
