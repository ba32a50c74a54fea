/*
 * Wraps ITorneioService as the Torneio app service. Add, select, list, change, delete and dispose
 * come from AppServiceBase and are all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class TorneioAppService : AppServiceBase<Torneio>, ITorneioAppService
    {
        private readonly ITorneioService _torneioService;
        public TorneioAppService(ITorneioService torneioService)
            : base(torneioService)
        {
            _torneioService = torneioService;
        }
    }
}
