/*
 * Gym data access: the base repository members plus searches by name, by code, and by name within
 * a code, each able to keep only active gyms.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IAcademiaRepository : IRepositoryBase<Academia>
    {
        IEnumerable<Academia> PesquisarPorNome(string nome, bool somenteAtivas);

        IEnumerable<Academia> PesquisarPorNome(string nome, int codigoAcademia, bool somenteAtivas);

        IEnumerable<Academia> PesquisarPorCodigo(int codigoAcademia, bool somenteAtivas);

        object SelecionarAtiva(int id);
    }
}
