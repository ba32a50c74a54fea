/*
 * City repository plus two searches: one by state, whose id may be null, and one by name.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface ICidadeRepository : IRepositoryBase<Cidade>
    {
        IEnumerable<Cidade> PesquisarPorEstado(int? estadoId);

        IEnumerable<Cidade> PesquisarPorNome(string nome);
    }
}
