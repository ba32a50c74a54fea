/*
 * Extends the generic app-service contract for AtletaAcademia with a query keyed by an integer
 * academy code.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IAtletaAcademiaAppService : IAppServiceBase<AtletaAcademia>
    {
        IEnumerable<AtletaAcademia> PesquisarPorAcademia(int codigoAcademia);
    }
}
