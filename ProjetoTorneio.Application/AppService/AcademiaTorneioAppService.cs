/*
 * Gives AcademiaTorneio entities the add, select, list, change and delete operations of
 * AppServiceBase, each forwarded to the injected IAcademiaTorneioService that the constructor also
 * hands to the base class.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class AcademiaTorneioAppService : AppServiceBase<AcademiaTorneio>, IAcademiaTorneioAppService
    {
        private readonly IAcademiaTorneioService _academiatorneioService;
        public AcademiaTorneioAppService(IAcademiaTorneioService academiatorneioService)
            : base(academiatorneioService)
        {
            _academiatorneioService = academiatorneioService;
        }
    }
}
