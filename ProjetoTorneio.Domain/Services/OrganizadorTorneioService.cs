/*
 * Service for OrganizadorTorneio entities that offers only the CRUD inherited from ServiceBase.
 * One repository instance is given to the base, kept in a typed field, and serves each call.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class OrganizadorTorneioService : ServiceBase<OrganizadorTorneio>, IOrganizadorTorneioService
    {
        private readonly IOrganizadorTorneioRepository _organizadortorneioRepository;
    
        public OrganizadorTorneioService(IOrganizadorTorneioRepository organizadortorneioRepository)
            : base(organizadortorneioRepository)
        {
            _organizadortorneioRepository = organizadortorneioRepository;
      }
    }
}
