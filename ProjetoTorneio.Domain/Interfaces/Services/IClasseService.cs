/*
 * Age class domain service with one extra search that filters classes by name.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IClasseService : IServiceBase<Classe>
    {
        IEnumerable<Classe> PesquisarNome(string nome);
    }
}
