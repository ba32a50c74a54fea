/*
 * Wraps IAtletaService as the Atleta app service, getting add, select, list, change, delete and
 * dispose from AppServiceBase, all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class AtletaAppService : AppServiceBase<Atleta>, IAtletaAppService
    {
        private readonly IAtletaService _atletaService;
        public AtletaAppService(IAtletaService atletaService)
            : base(atletaService)
        {
            _atletaService = atletaService;
        }
    }
}
