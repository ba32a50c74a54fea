/*
 * Contract fulfilled by AcademiaAppService: the generic IAppServiceBase operations plus three
 * name- or code-keyed queries, and SelecionarAtiva, which returns object rather than Academia.
 */
using ProjetoTorneio.Domain.Entities;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IAcademiaAppService : IAppServiceBase<Academia>
    {
        IEnumerable<Academia> PesquisarPorNome(string nome, bool somenteAtivas);

        IEnumerable<Academia> PesquisarPorNome(string nome, int codigoAcademia, bool somenteAtivas);

        IEnumerable<Academia> PesquisarPorCodigo(int codigoAcademia, bool somenteAtivas);

        object SelecionarAtiva(int id);

    }
}
