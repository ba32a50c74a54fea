/*
 * Serves CategoriaTorneio entities through ICategoriaTorneioAppService. The AppServiceBase
 * operations are inherited, and each one is forwarded to the ICategoriaTorneioService that the
 * constructor passes to the base class.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class CategoriaTorneioAppService : AppServiceBase<CategoriaTorneio>, ICategoriaTorneioAppService
    {
        private readonly ICategoriaTorneioService _categoriatorneioService;
        public CategoriaTorneioAppService(ICategoriaTorneioService categoriatorneioService)
            : base(categoriatorneioService)
        {
            _categoriatorneioService = categoriatorneioService;
        }
    }
}
