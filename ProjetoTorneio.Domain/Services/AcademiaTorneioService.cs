/*
 * Service for AcademiaTorneio links that offers only the CRUD inherited from ServiceBase, each
 * call going to the constructor's repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class AcademiaTorneioService : ServiceBase<AcademiaTorneio>, IAcademiaTorneioService
    {
        /// <summary>
        /// Holds the same repository under its specific interface.
        /// </summary>
        private readonly IAcademiaTorneioRepository _academiatorneioRepository;

        public AcademiaTorneioService(IAcademiaTorneioRepository academiatorneioRepository)
            : base(academiatorneioRepository)
        {
            _academiatorneioRepository = academiatorneioRepository;
    }
    }
}
