/*
 * Maps the tournament domain entities to an existing database through Entity Framework and
 * upper-cases text before it is stored. The constructor turns off schema initialization, lazy
 * loading and save validation. OnModelCreating sets naming, delete and column rules for the whole
 * model, then registers one configuration class per entity. SaveChanges rewrites the string values
 * of pending entries and then hands off to the base save, so the upper-casing applies to every
 * save that goes through this context.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Infra.Data.EntityConfig;
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Reflection;

namespace ProjetoTorneio.Infra.Data.Context
{
    public class ProjetoTorneioContext : DbContext
    {
        public ProjetoTorneioContext()
            : base("conProjetoTorneio")
        {
            // A null initializer stops Entity Framework from creating or changing the schema, so
            // the database and its tables must already exist.
            Database.SetInitializer<ProjetoTorneioContext>(null);
            // With lazy loading off, navigation properties stay unloaded unless a query includes
            // them explicitly.
            Configuration.LazyLoadingEnabled = false;
            // Entity validation is skipped on save, so bad values surface only as database errors.
            Configuration.ValidateOnSaveEnabled = false;
        }

        public DbSet<Academia> Academias { get; set; }
        public DbSet<AcademiaTorneio> AcademiasTorneio { get; set; }
        public DbSet<Atleta> Atletas { get; set; }
        public DbSet<AtletaAcademia> AtletasAcademia { get; set; }
        public DbSet<Categoria> Categorias { get; set; }
        public DbSet<CategoriaTorneio> CategoriasTorneio { get; set; }
        public DbSet<Cidade> Cidades { get; set; }
        public DbSet<Classe> Classes { get; set; }
        public DbSet<Configuracao> Configuracoes { get; set; }
        public DbSet<Continente> Continentes { get; set; }
        public DbSet<Divisao> Divisoes { get; set; }
        public DbSet<Estado> Estados { get; set; }
        public DbSet<Graduacao> Graduacoes { get; set; }
        public DbSet<Inscricao> Inscricoes { get; set; }
        public DbSet<OrganizadorTorneio> OrganizadoresTorneio { get; set; }
        public DbSet<Pais> Paises { get; set; }
        public DbSet<PremiacaoCategoria> PremiacoesCategoria { get; set; }
        public DbSet<Premiacao> Premiacoes { get; set; }
        public DbSet<ResponsavelAcademia> ResponsaveisAcademia { get; set; }
        public DbSet<Torneio> Torneios { get; set; }
        public DbSet<Usuario> Usuarios { get; set; }
        public DbSet<ValorInscricao> ValorInscricoes { get; set; }
        public DbSet<ValorPremiacao> ValoresPremiacao { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without pluralizing, a table keeps its class name, for example Atleta maps to table
            // Atleta rather than Atletas.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // With both cascade-delete conventions removed, deleting a principal row does not
            // remove its dependents by convention.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
            modelBuilder.Conventions.Remove<ManyToManyCascadeDeleteConvention>();
            // String properties become varchar columns, and the next line gives them a maximum
            // length of 200.
            modelBuilder.Properties<string>().Configure(p => p.HasColumnType("varchar"));
            modelBuilder.Properties<string>().Configure(p => p.HasMaxLength(200));

            modelBuilder.Configurations.Add(new AcademiaConfig());
            modelBuilder.Configurations.Add(new AcademiaTorneioConfig());
            modelBuilder.Configurations.Add(new AtletaConfig());
            // Each mapped property's column takes its CLR name in upper case, so a property Nome
            // maps to column NOME.
            modelBuilder.Properties().Configure(c => c.HasColumnName(c.ClrPropertyInfo.Name.ToUpper()));
            modelBuilder.Configurations.Add(new AtletaAcademiaConfig());
            modelBuilder.Configurations.Add(new CategoriaConfig());
            modelBuilder.Configurations.Add(new CategoriaTorneioConfig());
            modelBuilder.Configurations.Add(new CidadeConfig());
            modelBuilder.Configurations.Add(new ClasseConfig());
            modelBuilder.Configurations.Add(new ConfiguracaoConfig());
            modelBuilder.Configurations.Add(new ContinenteConfig());
            modelBuilder.Configurations.Add(new DivisaoConfig());
            modelBuilder.Configurations.Add(new EstadoConfig());
            modelBuilder.Configurations.Add(new GraduacaoConfig());
            modelBuilder.Configurations.Add(new InscricaoConfig());
            modelBuilder.Configurations.Add(new OrganizadorTorneioConfig());
            modelBuilder.Configurations.Add(new PaisConfig());
            modelBuilder.Configurations.Add(new PremCategoriaConfig());
            modelBuilder.Configurations.Add(new PremiacaoConfig());
            modelBuilder.Configurations.Add(new ResponsavelAcademiaConfig());
            modelBuilder.Configurations.Add(new TorneioConfig());
            modelBuilder.Configurations.Add(new UsuarioConfig());
            modelBuilder.Configurations.Add(new ValorInscricaoConfig());
            modelBuilder.Configurations.Add(new ValorPremiacaoConfig());
        }

        /// <summary>
        /// Upper-cases every string property on every added or modified entry before saving.
        /// </summary>
        public override int SaveChanges()
        {            
            // For every added or modified entry, the query pairs each public property whose type
            // is exactly string with that entry, skipping Email, Facebook, Twitter and Site, whose
            // case is kept.
            var properties = from p in ChangeTracker.Entries() from prop in p.Entity.GetType().GetProperties()             
                             where (p.State == EntityState.Added || p.State == EntityState.Modified)
                             && Type.GetTypeCode(prop.PropertyType) == TypeCode.String 
                             && prop.Name != "Email" && prop.Name != "Facebook" && prop.Name != "Twitter" && prop.Name != "Site"
                             select new
                             {
                                 Property = prop,
                                 Entry = p
                             };
            // The deferred query runs here; on a modified entry every string property is
            // rewritten, not only the changed ones, so Nome "joão" becomes "JOÃO" while Email
            // keeps its mixed case. ToUpper follows the current culture.
            foreach (var prop in properties)
            {
                // A null string stays null.
                prop.Property.SetValue(prop.Entry.Entity, ((string)prop.Property.GetValue(prop.Entry.Entity, null))?.ToUpper(), null); 
            }

            // The base save detects the rewritten values before writing and returns the number of
            // rows written.
            return base.SaveChanges();
        }
    }
}
