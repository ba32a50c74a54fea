/*
 * Builds the first database schema for a tournament registration system as an Entity Framework 6
 * code-first migration. Up declares 23 tables, each with a primary key and with the foreign keys
 * and indexes that tie the tables together. Down takes everything apart in the opposite direction:
 * first the 31 foreign keys, then the 31 indexes, then the 23 tables, so that no table is still
 * referenced when it is dropped. The three IMigrationMetadata properties give the migrator this
 * migration's identifier and its stored model snapshot. EF runs Up when it applies the migration
 * and Down when it rolls back past it.
 */
namespace ProjetoTorneio.Infra.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Initial : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Uses the type to find the embedded resource set whose base name is this class's full
        /// name, in this class's assembly. Resources are only loaded on the first GetString call,
        /// so a missing resource file shows up in Target, not at construction.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(Initial));
        
        /// <summary>
        /// Implemented explicitly, so these three properties can only be reached through the
        /// IMigrationMetadata interface, which is how the migrator reads them.
        /// </summary>
        string IMigrationMetadata.Id
        {
            // This identifier is what the migrator records in its history table once the migration
            // is applied. Migrations are ordered by this string, so changing it makes EF treat the
            // migration as new or out of sequence.
            get { return "201509021139454_Initial"; }
        }
        
        /// <summary>
        /// Holds no source model snapshot. The migrator uses Target alone for this migration.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // Reads the serialized model snapshot stored under the key "Target". GetString returns
            // null if that key is absent, and throws MissingManifestResourceException if the
            // resource set itself cannot be found.
            get { return Resources.GetString("Target"); }
        }
        
        /// <summary>
        /// Each CreateTable call, together with its chained PrimaryKey, ForeignKey and Index calls,
        /// only queues operations. The migrator turns them into SQL and runs them after Up returns,
        /// so nothing reaches the database while this method is running.
        /// </summary>
        public override void Up()
        {
            // The key is an identity column, so the database assigns it on insert. CidadeId is
            // non-nullable and has a foreign key, so every row must point at an existing Cidades
            // row. DataCadastro is also required and has no default, so inserts must supply it.
            // String columns are length-limited, and a longer value is rejected by SQL Server with
            // a truncation error.
            CreateTable(
                "dbo.Academias",
                c => new
                    {
                        AcademiaID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        CNPJ = c.String(maxLength: 50),
                        RazaoSocial = c.String(maxLength: 200),
                        CidadeId = c.Int(nullable: false),
                        NomeContato = c.String(maxLength: 100),
                        Telefone = c.String(maxLength: 50),
                        Celular = c.String(maxLength: 50),
                        Email = c.String(maxLength: 200),
                        Responsavel = c.String(maxLength: 100),
                        Legado_AcademiaID = c.Int(),
                        Endereco = c.String(maxLength: 200),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        Logo = c.String(maxLength: 200),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.AcademiaID)
                .ForeignKey("dbo.Cidades", t => t.CidadeId)
                .Index(t => t.CidadeId);
            
            // The key is the pair (AcademiaId, TorneioId), not the identity column.
            // AcademiaTorneioID is still generated on each insert, but uniqueness is enforced on
            // the pair. For example, inserting (3, 7) twice fails on the second insert even though
            // each attempt would get a new identity value.
            CreateTable(
                "dbo.AcademiasTorneio",
                c => new
                    {
                        AcademiaTorneioID = c.Int(nullable: false, identity: true),
                        AcademiaId = c.Int(nullable: false),
                        TorneioId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.AcademiaId, t.TorneioId })
                .ForeignKey("dbo.Academias", t => t.AcademiaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.AcademiaId)
                .Index(t => t.TorneioId);
            
            // TorneioID is neither identity nor nullable, so the database generates nothing here
            // and every insert must supply its own unique value. CidadeId is nullable: a null city
            // skips the foreign key check, while a non-null value must exist in Cidades.
            CreateTable(
                "dbo.Torneios",
                c => new
                    {
                        TorneioID = c.Int(nullable: false),
                        Nome = c.String(nullable: false, maxLength: 200),
                        DataRealizacao = c.DateTime(nullable: false),
                        IncioInscricao = c.DateTime(nullable: false),
                        FimInscricao = c.DateTime(nullable: false),
                        CidadeId = c.Int(),
                        TaxaInscricao = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Status = c.Int(nullable: false),
                        Modalidade_Id = c.Int(),
                        LuteEmpateOrdemChave = c.Int(),
                        DataHoraCompetic = c.DateTime(),
                        NumeroInscritos = c.Int(),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.TorneioID)
                .ForeignKey("dbo.Cidades", t => t.CidadeId)
                .Index(t => t.CidadeId);
            
            // Links categories to tournaments with the composite key (CategoriaId, TorneioId).
            // Both columns are also foreign keys on their own, so the pair (4, 9) can exist only
            // once, and only if category 4 and tournament 9 both exist. Other tables point at this
            // pair, so a row here must exist before they can reference it.
            CreateTable(
                "dbo.CategoriasTorneio",
                c => new
                    {
                        CategoriaId = c.Int(nullable: false),
                        TorneioId = c.Int(nullable: false),
                        TotalAtletasInscritos = c.Int(),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => new { t.CategoriaId, t.TorneioId })
                .ForeignKey("dbo.Categorias", t => t.CategoriaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.CategoriaId)
                .Index(t => t.TorneioId);
            
            // Every int and boolean column declared non-nullable has no default value, so inserts
            // must give all of them. DivisaoId and ClasseId are nullable foreign keys: null leaves
            // the category unlinked, and any other value must match an existing Divisoes or
            // Classes row.
            CreateTable(
                "dbo.Categorias",
                c => new
                    {
                        CategoriaID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        Sigla = c.String(nullable: false, maxLength: 10),
                        MaxAtletasGrupo = c.Int(nullable: false),
                        TempoRourdMat = c.Int(nullable: false),
                        TempoFinalMat = c.Int(nullable: false),
                        DescansoLutas = c.Int(nullable: false),
                        DescansoRodMatAtleta = c.Int(nullable: false),
                        IntervaloChaves = c.Int(nullable: false),
                        IntervaloAtletas = c.Int(nullable: false),
                        AcademiaOrbigatoria = c.Boolean(nullable: false),
                        Chave = c.Boolean(nullable: false),
                        Equipe = c.Boolean(nullable: false),
                        QtdMinimaInscritos = c.Int(),
                        DivisaoId = c.Int(),
                        MaxComputa = c.Int(),
                        ClasseId = c.Int(),
                        DescansoFinalPen = c.Int(),
                        ByeChaves = c.Boolean(),
                        DescansoFinalMat = c.Int(),
                        PermiteRepescagem = c.Boolean(),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.CategoriaID)
                .ForeignKey("dbo.Classes", t => t.ClasseId)
                .ForeignKey("dbo.Divisoes", t => t.DivisaoId)
                .Index(t => t.DivisaoId)
                .Index(t => t.ClasseId);
            
            // A lookup table with an identity key. No foreign keys point out of it, but
            // Categorias.ClasseId refers to it, so a class cannot be dropped while a category
            // still uses it.
            CreateTable(
                "dbo.Classes",
                c => new
                    {
                        ClasseID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        Sigla = c.String(nullable: false, maxLength: 10),
                        AnoInicial = c.Int(nullable: false),
                        AnoFinal = c.Int(nullable: false),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ClasseID);
            
            // A lookup table with an identity key, referenced by Categorias.DivisaoId. Nome is
            // limited to 50 characters, tighter than the 200 used by most names in this schema.
            CreateTable(
                "dbo.Divisoes",
                c => new
                    {
                        DivisaoID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 50),
                        Valor = c.Int(nullable: false),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.DivisaoID);
            
            // InscricaoID is the identity key, so one registration is one row. The foreign keys
            // pin each registration to existing rows in five other tables, and only GraduacaoId
            // among them is nullable.
            CreateTable(
                "dbo.Inscricoes",
                c => new
                    {
                        InscricaoID = c.Int(nullable: false, identity: true),
                        AtletaAcaId = c.Int(nullable: false),
                        TorneioId = c.Int(nullable: false),
                        CategoriaId = c.Int(nullable: false),
                        ResponsavelAcaId = c.Int(nullable: false),
                        Valor = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Situacao = c.Int(nullable: false),
                        TipoPagamento = c.Int(),
                        DataPagamento = c.DateTime(),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                        GraduacaoId = c.Int(),
                        TempoRouboMat = c.Int(),
                        TempoFinalMat = c.Int(),
                        ParticipacaoEquipe = c.Boolean(),
                        DescansoLutas = c.Int(),
                        DescansoRodadaMat = c.Int(),
                        IntervaloChaves = c.Int(),
                        IntervaloAtletas = c.Int(),
                        DescansoFinalPen = c.Int(),
                        DescansoFinalMat = c.Int(),
                        TotalVitorias = c.Int(),
                        AtletaKata2 = c.Boolean(),
                        CodigoAcesso = c.String(maxLength: 10),
                        Status = c.Int(nullable: false),
                        IsBiometriaOK = c.Boolean(),
                        DataBiometria = c.DateTime(),
                        AtletaBiometriaRecusa = c.Boolean(),
                        ObsBiometria = c.String(maxLength: 1000),
                        NroIntegracao = c.Long(),
                        StatusIntegracao = c.Int(),
                        FaturaID = c.Int(),
                    })
                .PrimaryKey(t => t.InscricaoID)
                .ForeignKey("dbo.CategoriasTorneio", t => new { t.CategoriaId, t.TorneioId })
                .ForeignKey("dbo.Graduacoes", t => t.GraduacaoId)
                .ForeignKey("dbo.ResponsaveisAcademia", t => t.ResponsavelAcaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .ForeignKey("dbo.AtletasAcademia", t => t.AtletaAcaId)
                .Index(t => t.AtletaAcaId)
                .Index(t => t.CategoriaId)
                .Index(t => t.ResponsavelAcaId)
                .Index(t => t.TorneioId)
                .Index(t => t.GraduacaoId);
            
            // The key is the pair (AcademiaId, AtletaId), so an athlete can be tied to many
            // academies and an academy to many athletes, but each pairing is stored once. Both
            // sides are required foreign keys.
            CreateTable(
                "dbo.AtletasAcademia",
                c => new
                    {
                        AcademiaId = c.Int(nullable: false),
                        AtletaId = c.Int(nullable: false),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => new { t.AcademiaId, t.AtletaId })
                .ForeignKey("dbo.Academias", t => t.AcademiaId)
                .ForeignKey("dbo.Atletas", t => t.AtletaId)
                .Index(t => t.AcademiaId)
                .Index(t => t.AtletaId);
            
            // The identity key AtletaID is referenced from several places: AtletasAcademia,
            // ResponsaveisAcademia and, through those, Inscricoes. Nome, Sexo, CPF and
            // DataNascimento are the only required values besides the key. CidadeId, GraduacaoId
            // and UsuarioId are optional foreign keys, so null leaves the link empty, while a
            // non-null value must match an existing row.
            CreateTable(
                "dbo.Atletas",
                c => new
                    {
                        AtletaID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        Apelido = c.String(maxLength: 100),
                        Sexo = c.String(nullable: false, maxLength: 1),
                        CPF = c.String(nullable: false, maxLength: 50),
                        DataNascimento = c.DateTime(nullable: false),
                        Nacionalidade = c.String(maxLength: 100),
                        Endereco = c.String(maxLength: 50),
                        Complemento = c.String(maxLength: 200),
                        CEP = c.String(maxLength: 200),
                        RG = c.String(maxLength: 200),
                        UF = c.String(maxLength: 200),
                        CidadeId = c.Int(),
                        Email = c.String(maxLength: 200),
                        Cor1 = c.String(maxLength: 6),
                        Cor2 = c.String(maxLength: 6),
                        UsuarioId = c.Int(),
                        GraduacaoId = c.Int(),
                        AberturaFax = c.Int(),
                        ElosFax = c.Int(),
                        ClasseId = c.Int(),
                        DivisaoId = c.Int(),
                        Active = c.Boolean(),
                        Legado_AtletaID = c.Int(),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.AtletaID)
                .ForeignKey("dbo.Cidades", t => t.CidadeId)
                .ForeignKey("dbo.Graduacoes", t => t.GraduacaoId)
                .ForeignKey("dbo.Usuarios", t => t.UsuarioId)
                .Index(t => t.CidadeId)
                .Index(t => t.UsuarioId)
                .Index(t => t.GraduacaoId);
            
            // Each city must belong to an existing state, because EstadoId is non-nullable. This
            // is the first step of the required chain Cidades to Estados to Paises, while the last
            // link, to Continentes, is optional.
            CreateTable(
                "dbo.Cidades",
                c => new
                    {
                        CidadeID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 100),
                        EstadoId = c.Int(nullable: false),
                        Active = c.Boolean(nullable: false),
                        Legado_CidadeID = c.Int(),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.CidadeID)
                .ForeignKey("dbo.Estados", t => t.EstadoId)
                .Index(t => t.EstadoId);
            
            // PaisId is required, so a state cannot be inserted before its country exists. The
            // active flag here is named Ativo, while the other tables use Active, so queries must
            // use this table's own column name.
            CreateTable(
                "dbo.Estados",
                c => new
                    {
                        EstadoID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 100),
                        Sigla = c.String(maxLength: 20),
                        Ativo = c.Boolean(nullable: false),
                        PaisId = c.Int(nullable: false),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.EstadoID)
                .ForeignKey("dbo.Paises", t => t.PaisId)
                .Index(t => t.PaisId);
            
            // ContinenteId is nullable, so a country may exist without a continent. That makes
            // Paises the point where the required location chain ends.
            CreateTable(
                "dbo.Paises",
                c => new
                    {
                        PaisID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        ContinenteId = c.Int(),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.PaisID)
                .ForeignKey("dbo.Continentes", t => t.ContinenteId)
                .Index(t => t.ContinenteId);
            
            // The root of the location hierarchy. It has no outgoing foreign keys, so it can be
            // filled before any other location table.
            CreateTable(
                "dbo.Continentes",
                c => new
                    {
                        ContinenteID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.ContinenteID);
            
            // The key column is spelled GraduacaoId rather than with the ID suffix the other
            // tables use. Atletas and Inscricoes both reference it through their nullable
            // GraduacaoId columns.
            CreateTable(
                "dbo.Graduacoes",
                c => new
                    {
                        GraduacaoId = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        Ordem = c.Int(nullable: false),
                        Infantil = c.Boolean(nullable: false),
                        Active = c.Boolean(nullable: false),
                        KataComputa = c.Boolean(),
                        KumiteComputa = c.Boolean(),
                        FaixaPonta = c.Boolean(),
                        PesoKata = c.Int(),
                        PesoKumite = c.Int(),
                        PesoKataGrupo = c.Int(),
                    })
                .PrimaryKey(t => t.GraduacaoId);
            
            // Pairs an academy with a person stored in Atletas. ResponsavelId points at Atletas,
            // not at Usuarios, so the responsible person must already exist as an athlete row. The
            // pair (AcademiaId, ResponsavelId) is unique.
            CreateTable(
                "dbo.ResponsaveisAcademia",
                c => new
                    {
                        AcademiaId = c.Int(nullable: false),
                        ResponsavelId = c.Int(nullable: false),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => new { t.AcademiaId, t.ResponsavelId })
                .ForeignKey("dbo.Academias", t => t.AcademiaId)
                .ForeignKey("dbo.Atletas", t => t.ResponsavelId)
                .Index(t => t.AcademiaId)
                .Index(t => t.ResponsavelId);
            
            // The key is (ResAcaId, TorneioId), so each such pairing appears once per tournament.
            // TorneioId must match an existing Torneios row.
            CreateTable(
                "dbo.OrganizadoresTorneio",
                c => new
                    {
                        ResAcaId = c.Int(nullable: false),
                        TorneioId = c.Int(nullable: false),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => new { t.ResAcaId, t.TorneioId })
                .ForeignKey("dbo.ResponsaveisAcademia", t => t.ResAcaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.ResAcaId)
                .Index(t => t.TorneioId);
            
            // Usuarios has no outgoing foreign keys. Atletas.UsuarioId points here, so a user row
            // has to exist before an athlete can be linked to it. Token and TokenExpiration are
            // both nullable and nothing in the schema ties them together.
            CreateTable(
                "dbo.Usuarios",
                c => new
                    {
                        UsuarioID = c.Int(nullable: false, identity: true),
                        Nome = c.String(nullable: false, maxLength: 200),
                        UserName = c.String(nullable: false, maxLength: 50),
                        Password = c.String(nullable: false, maxLength: 50),
                        Token = c.String(maxLength: 200),
                        TokenExpiration = c.DateTime(),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.UsuarioID);
            
            // The key is (PremiacaoId, CatTorneioId), so each award has at most one Valor per
            // CatTorneioId. PremiacaoId must exist in Premiacoes.
            CreateTable(
                "dbo.PremCategoria",
                c => new
                    {
                        PremiacaoId = c.Int(nullable: false),
                        CatTorneioId = c.Int(nullable: false),
                        Valor = c.Decimal(nullable: false, precision: 18, scale: 2),
                        DataCadastro = c.DateTime(),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => new { t.PremiacaoId, t.CatTorneioId })
                .ForeignKey("dbo.CategoriasTorneio", t => t.CatTorneioId)
                .ForeignKey("dbo.Premiacoes", t => t.PremiacaoId)
                .Index(t => t.PremiacaoId)
                .Index(t => t.CatTorneioId);
            
            // Every award belongs to one tournament through the required TorneioId. ValPremios and
            // PremCategoria both depend on this table, so it must be filled before either of them.
            CreateTable(
                "dbo.Premiacoes",
                c => new
                    {
                        PremiacaoID = c.Int(nullable: false, identity: true),
                        TorneioId = c.Int(nullable: false),
                        Nome = c.String(nullable: false, maxLength: 50),
                        Valor = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => t.PremiacaoID)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.TorneioId);
            
            // The key (PremiacaoId, Posicao) gives one row per position per award. For example,
            // award 2 can have positions 1, 2 and 3 once each. Both amounts are required
            // decimal(18,2) values, and the schema enforces no relation between them.
            CreateTable(
                "dbo.ValPremios",
                c => new
                    {
                        PremiacaoId = c.Int(nullable: false),
                        Posicao = c.Int(nullable: false),
                        ValorLiquido = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Valor = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => new { t.PremiacaoId, t.Posicao })
                .ForeignKey("dbo.Premiacoes", t => t.PremiacaoId)
                .Index(t => t.PremiacaoId);
            
            // The key is (TorneioId, CatTorneioId). All six decimal columns are non-nullable with
            // no default, so every insert must give all of them, while the six short string
            // columns may stay null.
            CreateTable(
                "dbo.ValorInscricoes",
                c => new
                    {
                        TorneioId = c.Int(nullable: false),
                        CatTorneioId = c.Int(nullable: false),
                        PPValor1 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PP1 = c.String(maxLength: 20),
                        GPValor1 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        GP1 = c.String(maxLength: 20),
                        PCValor1 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PC1 = c.String(maxLength: 20),
                        PPValor2 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PP2 = c.String(maxLength: 20),
                        GPValor2 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        GP2 = c.String(maxLength: 20),
                        PCValor2 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PC2 = c.String(maxLength: 20),
                        DataCadastro = c.DateTime(nullable: false),
                        UsuarioCriacao = c.String(maxLength: 200),
                        DataAlteracao = c.DateTime(),
                        UsuarioAlteracao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => new { t.TorneioId, t.CatTorneioId })
                .ForeignKey("dbo.CategoriasTorneio", t => new { t.CatTorneioId, t.TorneioId })
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.TorneioId)
                .Index(t => t.CatTorneioId);
            
            // A standalone table with an identity key and one required string. Nothing references
            // it and it references nothing, so it can be created or dropped in any order.
            CreateTable(
                "dbo.Configuracoes",
                c => new
                    {
                        ConfiguracaoID = c.Int(nullable: false, identity: true),
                        URLUploadArquivos = c.String(nullable: false, maxLength: 200),
                    })
                .PrimaryKey(t => t.ConfiguracaoID);
        }
        
        /// <summary>
        /// Reverses Up completely. The counts match Up one for one: 31 foreign keys, 31 indexes and
        /// 23 tables.
        /// </summary>
        public override void Down()
        {
            // All foreign keys are dropped first because SQL Server refuses to drop a table that
            // another table's constraint still references. Removing every constraint up front
            // frees the table drops below from any ordering rule.
            DropForeignKey("dbo.Academias", "CidadeId", "dbo.Cidades");
            DropForeignKey("dbo.AcademiasTorneio", "TorneioId", "dbo.Torneios");
            DropForeignKey("dbo.Torneios", "CidadeId", "dbo.Cidades");
            DropForeignKey("dbo.ValorInscricoes", "TorneioId", "dbo.Torneios");
            // EF builds the constraint name from the dependent table, the principal table and
            // these column names. The array must therefore list the columns exactly as the
            // matching ForeignKey call in Up did, or the drop will look for a constraint name that
            // does not exist.
            DropForeignKey("dbo.ValorInscricoes", new[] { "CatTorneioId", "TorneioId" }, "dbo.CategoriasTorneio");
            DropForeignKey("dbo.CategoriasTorneio", "TorneioId", "dbo.Torneios");
            DropForeignKey("dbo.PremCategoria", "PremiacaoId", "dbo.Premiacoes");
            DropForeignKey("dbo.ValPremios", "PremiacaoId", "dbo.Premiacoes");
            DropForeignKey("dbo.Premiacoes", "TorneioId", "dbo.Torneios");
            DropForeignKey("dbo.PremCategoria", "CatTorneioId", "dbo.CategoriasTorneio");
            DropForeignKey("dbo.Inscricoes", "TorneioId", "dbo.Torneios");
            DropForeignKey("dbo.Inscricoes", "ResponsavelAcaId", "dbo.ResponsaveisAcademia");
            DropForeignKey("dbo.Inscricoes", "GraduacaoId", "dbo.Graduacoes");
            // This is the same naming rule for the composite link from registrations to tournament
            // categories. It must list CategoriaId before TorneioId, as in Up.
            DropForeignKey("dbo.Inscricoes", new[] { "CategoriaId", "TorneioId" }, "dbo.CategoriasTorneio");
            DropForeignKey("dbo.Inscricoes", "AtletaAcaId", "dbo.AtletasAcademia");
            DropForeignKey("dbo.AtletasAcademia", "AtletaId", "dbo.Atletas");
            DropForeignKey("dbo.Atletas", "UsuarioId", "dbo.Usuarios");
            DropForeignKey("dbo.ResponsaveisAcademia", "ResponsavelId", "dbo.Atletas");
            DropForeignKey("dbo.OrganizadoresTorneio", "TorneioId", "dbo.Torneios");
            DropForeignKey("dbo.OrganizadoresTorneio", "ResAcaId", "dbo.ResponsaveisAcademia");
            DropForeignKey("dbo.ResponsaveisAcademia", "AcademiaId", "dbo.Academias");
            DropForeignKey("dbo.Atletas", "GraduacaoId", "dbo.Graduacoes");
            DropForeignKey("dbo.Atletas", "CidadeId", "dbo.Cidades");
            DropForeignKey("dbo.Cidades", "EstadoId", "dbo.Estados");
            DropForeignKey("dbo.Estados", "PaisId", "dbo.Paises");
            DropForeignKey("dbo.Paises", "ContinenteId", "dbo.Continentes");
            DropForeignKey("dbo.AtletasAcademia", "AcademiaId", "dbo.Academias");
            DropForeignKey("dbo.CategoriasTorneio", "CategoriaId", "dbo.Categorias");
            DropForeignKey("dbo.Categorias", "DivisaoId", "dbo.Divisoes");
            DropForeignKey("dbo.Categorias", "ClasseId", "dbo.Classes");
            DropForeignKey("dbo.AcademiasTorneio", "AcademiaId", "dbo.Academias");
            // Indexes are dropped by name, and EF derives the name from the listed columns. Each
            // entry must name the same single column the matching Index call in Up used.
            DropIndex("dbo.ValorInscricoes", new[] { "TorneioId" });
            DropIndex("dbo.ValorInscricoes", new[] { "CatTorneioId" });
            DropIndex("dbo.ValPremios", new[] { "PremiacaoId" });
            DropIndex("dbo.Premiacoes", new[] { "TorneioId" });
            DropIndex("dbo.PremCategoria", new[] { "CatTorneioId" });
            DropIndex("dbo.PremCategoria", new[] { "PremiacaoId" });
            DropIndex("dbo.OrganizadoresTorneio", new[] { "ResAcaId" });
            DropIndex("dbo.OrganizadoresTorneio", new[] { "TorneioId" });
            DropIndex("dbo.ResponsaveisAcademia", new[] { "ResponsavelId" });
            DropIndex("dbo.ResponsaveisAcademia", new[] { "AcademiaId" });
            DropIndex("dbo.Paises", new[] { "ContinenteId" });
            DropIndex("dbo.Estados", new[] { "PaisId" });
            DropIndex("dbo.Cidades", new[] { "EstadoId" });
            DropIndex("dbo.Atletas", new[] { "GraduacaoId" });
            DropIndex("dbo.Atletas", new[] { "UsuarioId" });
            DropIndex("dbo.Atletas", new[] { "CidadeId" });
            DropIndex("dbo.AtletasAcademia", new[] { "AtletaId" });
            DropIndex("dbo.AtletasAcademia", new[] { "AcademiaId" });
            DropIndex("dbo.Inscricoes", new[] { "GraduacaoId" });
            DropIndex("dbo.Inscricoes", new[] { "TorneioId" });
            DropIndex("dbo.Inscricoes", new[] { "ResponsavelAcaId" });
            DropIndex("dbo.Inscricoes", new[] { "CategoriaId" });
            DropIndex("dbo.Inscricoes", new[] { "AtletaAcaId" });
            DropIndex("dbo.Categorias", new[] { "DivisaoId" });
            DropIndex("dbo.Categorias", new[] { "ClasseId" });
            DropIndex("dbo.CategoriasTorneio", new[] { "CategoriaId" });
            DropIndex("dbo.CategoriasTorneio", new[] { "TorneioId" });
            DropIndex("dbo.Torneios", new[] { "CidadeId" });
            DropIndex("dbo.AcademiasTorneio", new[] { "AcademiaId" });
            DropIndex("dbo.AcademiasTorneio", new[] { "TorneioId" });
            DropIndex("dbo.Academias", new[] { "CidadeId" });
            // With every constraint and index already removed, tables can be dropped in any order.
            // This sequence simply reverses the order Up created them in.
            DropTable("dbo.Configuracoes");
            DropTable("dbo.ValorInscricoes");
            DropTable("dbo.ValPremios");
            DropTable("dbo.Premiacoes");
            DropTable("dbo.PremCategoria");
            DropTable("dbo.Usuarios");
            DropTable("dbo.OrganizadoresTorneio");
            DropTable("dbo.ResponsaveisAcademia");
            DropTable("dbo.Graduacoes");
            DropTable("dbo.Continentes");
            DropTable("dbo.Paises");
            DropTable("dbo.Estados");
            DropTable("dbo.Cidades");
            DropTable("dbo.Atletas");
            DropTable("dbo.AtletasAcademia");
            DropTable("dbo.Inscricoes");
            DropTable("dbo.Divisoes");
            DropTable("dbo.Classes");
            DropTable("dbo.Categorias");
            DropTable("dbo.CategoriasTorneio");
            DropTable("dbo.Torneios");
            DropTable("dbo.AcademiasTorneio");
            // Academias is dropped last, mirroring its creation first in Up. After this call, the
            // schema objects created by Up are all gone.
            DropTable("dbo.Academias");
        }
    }
}
