/*
 * Wraps IInscricaoService as the Inscricao app service. Add, select, list, change, delete and
 * dispose come from AppServiceBase and are all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class InscricaoAppService : AppServiceBase<Inscricao>, IInscricaoAppService
    {
        private readonly IInscricaoService _inscricaoService;
        public InscricaoAppService(IInscricaoService inscricaoService)
            : base(inscricaoService)
        {
            _inscricaoService = inscricaoService;
        }
    }
}
