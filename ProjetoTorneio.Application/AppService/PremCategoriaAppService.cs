/*
 * Serves PremiacaoCategoria entities through IPremCategoriaAppService. Add, select, list, change,
 * delete and dispose are inherited from AppServiceBase and forwarded to the injected
 * IPremCategoriaService.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class PremCategoriaAppService : AppServiceBase<PremiacaoCategoria>, IPremCategoriaAppService
    {
        private readonly IPremCategoriaService _premcategoriaService;
        public PremCategoriaAppService(IPremCategoriaService premcategoriaService)
            : base(premcategoriaService)
        {
            _premcategoriaService = premcategoriaService;
        }
    }
}
