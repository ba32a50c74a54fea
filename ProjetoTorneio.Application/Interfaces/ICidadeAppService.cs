/*
 * Extends the generic app-service contract for Cidade with a query taking a nullable state id and
 * a query by name.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface ICidadeAppService : IAppServiceBase<Cidade>
    {
        IEnumerable<Cidade> PesquisarPorEstado(int? estadoId);
        IEnumerable<Cidade> PesquisarPorNome(string nome);
    }
}
