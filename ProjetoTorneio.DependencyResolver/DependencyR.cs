/*
 * Maps every repository, domain-service and application-service interface, plus the unit of work,
 * to a concrete class inside a Unity container, so later Resolve calls can build them. All
 * mappings use HierarchicalLifetimeManager. Each container, and each child container made from it,
 * keeps one instance per mapping and disposes it when that container is disposed. Registering only
 * records a mapping and builds no object, so the order of these calls does not change which
 * constructors run. The caller must run this on its container before any of these interfaces is
 * resolved.
 */
using Unity;
using Unity.Lifetime;
using ProjetoTorneio.Application.AppService;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using ProjetoTorneio.Domain.Services;
using ProjetoTorneio.Infra.Data.Context;
using ProjetoTorneio.Infra.Data.Repositories;

namespace ProjetoTorneio.DependencyResolver {
    /// <summary>
    /// Holds no state of its own: everything is written into the container passed in, so calling it
    /// for several containers sets each one up independently.
    /// </summary>
    public static class DependencyR {

        /// <summary>
        /// Unity keeps the latest default registration per interface. Calling this twice on the
        /// same container just replaces each mapping with an identical one, and any earlier mapping
        /// for one of these interfaces is overridden. The unit of work is registered with the same
        /// lifetime, so within one container every resolved object that asks for IUnitOfWork gets
        /// the same instance.
        /// </summary>
        public static void Resolve(IUnityContainer container) {

            //Dependency Injection

            //Unit Of Work
            container.RegisterType<IUnitOfWork, UnitOfWork>(new HierarchicalLifetimeManager());


            //Repository
            container.RegisterType<IUsuarioRepository, UsuarioRepository>(new HierarchicalLifetimeManager());
            // Repository mappings. If the host creates a child container per request, two services
            // resolved in the same request receive the same repository instance, while another
            // request gets fresh ones.
            container.RegisterType<IAcademiaRepository, AcademiaRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IAcademiaTorneioRepository, AcademiaTorneioRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IAtletaRepository, AtletaRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IAtletaAcademiaRepository, AtletaAcademiaRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICategoriaRepository, CategoriaRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICategoriaTorneioRepository, CategoriaTorneioRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICidadeRepository, CidadeRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IClasseRepository, ClasseRepository>(new HierarchicalLifetimeManager());
            // Worked case of the lifetime rule: resolving IConfiguracaoRepository twice from the
            // root container yields one object. Resolving it once from each of two child
            // containers yields two objects, each disposed along with its own child.
            container.RegisterType<IConfiguracaoRepository, ConfiguracaoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IContinenteRepository, ContinenteRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IDivisaoRepository, DivisaoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IEstadoRepository, EstadoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IGraduacaoRepository, GraduacaoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IInscricaoRepository, InscricaoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IOrganizadorTorneioRepository, OrganizadorTorneioRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPaisRepository, PaisRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPremCategoriaRepository, PremCategoriaRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPremiacaoRepository, PremiacaoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IResponsavelAcademiaRepository, ResponsavelAcademiaRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ITorneioRepository, TorneioRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IValorInscricaoRepository, ValorInscricaoRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IValorPremiacaoRepository, ValorPremiacaoRepository>(new HierarchicalLifetimeManager());

            //Domain
            container.RegisterType<IUsuarioService, UsuarioService>(new HierarchicalLifetimeManager());
            // Domain service mappings. Unity builds each concrete service by constructor
            // injection, so every interface its constructor takes must be registered here or be
            // otherwise resolvable. If one is missing, resolving the service throws
            // ResolutionFailedException.
            container.RegisterType<IAcademiaService, AcademiaService>(new HierarchicalLifetimeManager());
            container.RegisterType<IAcademiaTorneioService, AcademiaTorneioService>(new HierarchicalLifetimeManager());
            container.RegisterType<IAtletaService, AtletaService>(new HierarchicalLifetimeManager());
            container.RegisterType<IAtletaAcademiaService, AtletaAcademiaService>(new HierarchicalLifetimeManager());
            container.RegisterType<ICategoriaService, CategoriaService>(new HierarchicalLifetimeManager());
            container.RegisterType<ICategoriaTorneioService, CategoriaTorneioService>(new HierarchicalLifetimeManager());
            container.RegisterType<ICidadeService, CidadeService>(new HierarchicalLifetimeManager());
            container.RegisterType<IClasseService, ClasseService>(new HierarchicalLifetimeManager());
            container.RegisterType<IConfiguracaoService, ConfiguracaoService>(new HierarchicalLifetimeManager());
            container.RegisterType<IContinenteService, ContinenteService>(new HierarchicalLifetimeManager());
            container.RegisterType<IDivisaoService, DivisaoService>(new HierarchicalLifetimeManager());
            container.RegisterType<IEstadoService, EstadoService>(new HierarchicalLifetimeManager());
            container.RegisterType<IGraduacaoService, GraduacaoService>(new HierarchicalLifetimeManager());
            container.RegisterType<IInscricaoService, InscricaoService>(new HierarchicalLifetimeManager());
            container.RegisterType<IOrganizadorTorneioService, OrganizadorTorneioService>(new HierarchicalLifetimeManager());
            container.RegisterType<IPaisService, PaisService>(new HierarchicalLifetimeManager());
            container.RegisterType<IPremCategoriaService, PremCategoriaService>(new HierarchicalLifetimeManager());
            container.RegisterType<IPremiacaoService, PremiacaoService>(new HierarchicalLifetimeManager());
            container.RegisterType<IResponsavelAcademiaService, ResponsavelAcademiaService>(new HierarchicalLifetimeManager());
            container.RegisterType<ITorneioService, TorneioService>(new HierarchicalLifetimeManager());
            container.RegisterType<IValorInscricaoService, ValorInscricaoService>(new HierarchicalLifetimeManager());
            // Adding a new entity means adding a line in each of the three groups. If the domain
            // line is left out, any application service whose constructor takes that service can
            // no longer be resolved.
            container.RegisterType<IValorPremiacaoService, ValorPremiacaoService>(new HierarchicalLifetimeManager());

            //Application
            container.RegisterType<IUsuarioAppService, UsuarioAppService>(new HierarchicalLifetimeManager());
            // Application service mappings. Resolving one of these also builds the domain services
            // and repositories its constructor asks for, and all of them share the lifetime scope
            // of the container it was resolved from.
            container.RegisterType<IAcademiaAppService, AcademiaAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IAcademiaTorneioAppService, AcademiaTorneioAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IAtletaAppService, AtletaAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IAtletaAcademiaAppService, AtletaAcademiaAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<ICategoriaAppService, CategoriaAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<ICategoriaTorneioAppService, CategoriaTorneioAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<ICidadeAppService, CidadeAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IClasseAppService, ClasseAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IConfiguracaoAppService, ConfiguracaoAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IContinenteAppService, ContinenteAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IDivisaoAppService, DivisaoAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IEstadoAppService, EstadoAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IGraduacaoAppService, GraduacaoAppService>(new HierarchicalLifetimeManager());
            // Every mapping in this group pairs an interface with the class of the same name minus
            // the leading I. A mismatch here would only surface at resolve time, not when this
            // method runs.
            container.RegisterType<IInscricaoAppService, InscricaoAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IOrganizadorTorneioAppService, OrganizadorTorneioAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IPaisAppService, PaisAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IPremCategoriaAppService, PremCategoriaAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IPremiacaoAppService, PremiacaoAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IResponsavelAcademiaAppService, ResponsavelAcademiaAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<ITorneioAppService, TorneioAppService>(new HierarchicalLifetimeManager());
            container.RegisterType<IValorInscricaoAppService, ValorInscricaoAppService>(new HierarchicalLifetimeManager());
            // Last mapping. Once the method returns, the container holds all the registrations and
            // is ready to resolve from.
            container.RegisterType<IValorPremiacaoAppService, ValorPremiacaoAppService>(new HierarchicalLifetimeManager());

        }
    }
}
