/*
 * Repository for athlete-gym links, adding a search for the links of one gym, given its code.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IAtletaAcademiaRepository : IRepositoryBase<AtletaAcademia>
    {
        IEnumerable<AtletaAcademia> PesquisarPorAcademia(int codigoAcademia);
    }
}
