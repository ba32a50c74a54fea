/*
 * Serves OrganizadorTorneio entities through IOrganizadorTorneioAppService. The inherited
 * AppServiceBase operations are each forwarded to the IOrganizadorTorneioService that the
 * constructor also passes to the base class.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class OrganizadorTorneioAppService : AppServiceBase<OrganizadorTorneio>, IOrganizadorTorneioAppService
    {
        private readonly IOrganizadorTorneioService _organizadortorneioService;
        public OrganizadorTorneioAppService(IOrganizadorTorneioService organizadortorneioService)
            : base(organizadortorneioService)
        {
            _organizadortorneioService = organizadortorneioService;
        }
    }
}
