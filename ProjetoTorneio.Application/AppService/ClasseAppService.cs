/*
 * Adds a PesquisarNome query to the inherited AppServiceBase operations for Classe. All calls go
 * to the injected IClasseService.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class ClasseAppService : AppServiceBase<Classe>, IClasseAppService
    {
        private readonly IClasseService _classeService;
        public ClasseAppService(IClasseService classeService)
            : base(classeService)
        {
            _classeService = classeService;
        }

        /// <summary>
        /// nome goes to the service untouched, including a null or empty value.
        /// </summary>
        public IEnumerable<Classe> PesquisarNome(string nome)
        {
            return _classeService.PesquisarNome(nome);
        }
    }
}
