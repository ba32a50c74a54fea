/*
 * Adds lookups by state and by name to the inherited AppServiceBase operations for Cidade. Each
 * call is forwarded to the injected ICidadeService with its argument unchanged.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class CidadeAppService : AppServiceBase<Cidade>, ICidadeAppService
    {
        private readonly ICidadeService _cidadeService;
        public CidadeAppService(ICidadeService cidadeService)
            : base(cidadeService)
        {
            _cidadeService = cidadeService;
        }

        /// <summary>
        /// estadoId is nullable, and a null value is handed on as is, leaving its handling to the
        /// service.
        /// </summary>
        public IEnumerable<Cidade> PesquisarPorEstado(int? estadoId)
        {
            return _cidadeService.PesquisarPorEstado(estadoId);
        }

        public IEnumerable<Cidade> PesquisarPorNome(string nome)
        {
            return _cidadeService.PesquisarPorNome(nome);
        }
    }
}
