/*
 * City domain service plus two searches: one by state, whose id may be null, and one by name.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface ICidadeService : IServiceBase<Cidade>
    {
        IEnumerable<Cidade> PesquisarPorEstado(int? estadoId);

        IEnumerable<Cidade> PesquisarPorNome(string nome);
    }
}
