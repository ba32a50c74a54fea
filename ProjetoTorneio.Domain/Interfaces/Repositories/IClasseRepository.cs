/*
 * Age class repository with one extra search that filters classes by name.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IClasseRepository : IRepositoryBase<Classe>
    {
        IEnumerable<Classe> PesquisarNome(string nome);
    }
}
