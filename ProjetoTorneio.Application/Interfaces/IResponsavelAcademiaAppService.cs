/*
 * Extends the generic app-service contract for ResponsavelAcademia with a query keyed by an
 * integer academy code.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IResponsavelAcademiaAppService : IAppServiceBase<ResponsavelAcademia>
    {
        IEnumerable<ResponsavelAcademia> PesquisarPorAcademia(int codigoAcademia);
    }
}
