/*
 * State domain service with a search for the states of one country; the id is nullable.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IEstadoService : IServiceBase<Estado>
    {
        IEnumerable<Estado> PesquisarPorPais(int? PaisId);
    }
}
