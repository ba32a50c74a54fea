namespace ProjetoTorneio.Infra.Data.Migrations {

    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Initial : DbMigration {
        /// <summary>
        /// Builds the whole schema. No foreign key here sets cascadeDelete, which defaults to
        /// false, so deleting a parent row fails while child rows still reference it. Children must
        /// be removed first, as the gym delete does with athlete links.
        /// </summary>
        public override void Up() {
            // CPFCNPJ is required and holds at most 14 characters, so a 14-digit number fits only
            // without separators. Every gym must point at a city.
            CreateTable("dbo.Academias", c => new {Id = c.Int(nullable: false, identity: true), Nome = c.String(nullable: false, maxLength: 200), Apelido = c.String(maxLength: 50), Endereco = c.String(maxLength: 200), Numero = c.Int(nullable: false), Bairro = c.String(maxLength: 100), Site = c.String(maxLength: 50), EmailPrincipal = c.String(maxLength: 50), EmailPag = c.String(maxLength: 50), FonePrincipal = c.String(maxLength: 200), FonePag = c.String(maxLength: 100), CPFCNPJ = c.String(nullable: false, maxLength: 14), TreinadorPrinc = c.String(maxLength: 200), DataCriacao = c.DateTime(nullable: false), UsuarioModificacao = c.String(maxLength: 200), CidadeId = c.Int(nullable: false)}).PrimaryKey(t => t.Id).ForeignKey("dbo.Cidades", t => t.CidadeId)
                .Index(t => t.CidadeId);
            
            // Join table between gyms and tournaments. It has its own identity key and no unique
            // constraint on the pair, so the database accepts the same gym linked to the same
            // tournament more than once.
            CreateTable("dbo.AcademiasTorneio", c => new {Id = c.Int(nullable: false, identity: true), AcademiaId = c.Int(nullable: false), TorneioId = c.Int(nullable: false)}).PrimaryKey(t => t.Id).ForeignKey("dbo.Academias", t => t.AcademiaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.TorneioId).Index(t => t.AcademiaId);
            
            // A tournament stores its city twice: the required free-text Cidade and the required
            // CidadeId foreign key. Nothing in the schema keeps the two in agreement. Lock and
            // Ativo are nullable, so readers must handle a missing value.
            CreateTable("dbo.Torneios", c => new {Id = c.Int(nullable: false, identity: true), InicioInscsWeb = c.DateTime(nullable: false), InicioPreencAss = c.DateTime(), FimPreencAss = c.DateTime(), Local = c.String(maxLength: 300), Cidade = c.String(nullable: false, maxLength: 100), Organizador = c.String(maxLength: 200), Patrocinador = c.String(maxLength: 50), Reservado = c.Int(nullable: false), Contatos = c.String(maxLength: 100), FotosLink = c.String(nullable: false, maxLength: 200), DataCriacao = c.DateTime(nullable: false), UsuarioModificacao = c.String(maxLength: 100), LimiteInscsWeb = c.Int(nullable: false), Observacoes = c.String(maxLength: 200), CidadeId = c.Int(nullable: false), Lock = c.Boolean(), Ativo = c.Boolean()}).PrimaryKey(t => t.Id).ForeignKey("dbo.Cidades", t => t.CidadeId).Index(t => t.CidadeId);
            
            // Class, division, age range and weight range are all optional. Weights use
            // numeric(15,2), with two decimal places and up to 13 integer digits, so 72.456 is
            // stored as 72.46.
            CreateTable("dbo.Categorias", c => new {Id = c.Int(nullable: false, identity: true), Descricao = c.String(nullable: false, maxLength: 200), ClasseId = c.Int(), DivisaoId = c.Int(), IdadeMin = c.Int(), IdadeMax = c.Int(), PesoMin = c.Decimal(storeType: "numeric", precision: 15, scale: 2), PesoMax = c.Decimal(storeType: "numeric", precision: 15, scale: 2)}).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Classes", t => t.ClasseId)
                .ForeignKey("dbo.Divisoes", t => t.DivisaoId)
                .Index(t => t.ClasseId).Index(t => t.DivisaoId);
            
            // A category as used in one tournament. It carries a weight range separate from the
            // base category's, with the same numeric(15,2) precision.
            CreateTable("dbo.CategoriasTorneio", c => new {Id = c.Int(nullable: false, identity: true), CategoriaId = c.Int(nullable: false), TorneioId = c.Int(nullable: false), PesoMin = c.Decimal(storeType: "numeric", precision: 15, scale: 2), PesoMax = c.Decimal(storeType: "numeric", precision: 15, scale: 2)}).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Categorias", t => t.CategoriaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.TorneioId).Index(t => t.CategoriaId);
            
            CreateTable("dbo.Classes", c => new {Id = c.Int(nullable: false, identity: true), Descricao = c.String(nullable: false, maxLength: 200), IdadeMin = c.Int(), IdadeMax = c.Int()}).PrimaryKey(t => t.Id);
            
            CreateTable("dbo.Divisoes", c => new {Id = c.Int(nullable: false, identity: true), Descricao = c.String(nullable: false, maxLength: 200)}).PrimaryKey(t => t.Id);
            
            // CategoriaId points at CategoriasTorneio, not Categorias, so a registration names a
            // tournament category row. AcademiaId and ResponsavelId get no foreign key or index;
            // only ResponsavelAcaId is enforced. CodigoImpressao has no length limit.
            CreateTable("dbo.Inscricoes", c => new { 
                Id = c.Int(nullable: false, identity: true), 
                AcademiaId = c.Int(nullable: false), 
                TorneioId = c.Int(nullable: false), 
                DataInscricao = c.DateTime(nullable: false), 
                ResponsavelAcaId = c.Int(), 
                ResponsavelId = c.Int(), 
                AtletaAcaId = c.Int(nullable: false), 
                CategoriaId = c.Int(nullable: false), 
                Foi = c.Boolean(), 
                Treinador = c.Boolean(), 
                PesoReal = c.Decimal(storeType :"numeric",precision: 18, scale: 2) , 
                GraduacaoId = c.Int(), 
                CodigoImpressao = c.String()
            }).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.AtletasAcademia", t => t.AtletaAcaId)
                .ForeignKey("dbo.CategoriasTorneio", t => t.CategoriaId)
                .ForeignKey("dbo.Graduacoes", t => t.GraduacaoId)
                .ForeignKey("dbo.ResponsaveisAcademia", t => t.ResponsavelAcaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.AtletaAcaId).Index(t => t.CategoriaId).Index(t => t.ResponsavelAcaId).Index(t => t.TorneioId).Index(t => t.GraduacaoId);
            
            // Graduacao is a plain required int with no foreign key, unlike GraduacaoId on Atletas
            // and Inscricoes.
            CreateTable("dbo.AtletasAcademia", c => new {Id = c.Int(nullable: false, identity: true), AcademiaId = c.Int(nullable: false), AtletaId = c.Int(nullable: false), Graduacao = c.Int(nullable: false), IdadeOficial = c.Boolean(), IdadePersonalizada = c.Boolean()}).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Academias", t => t.AcademiaId)
                .ForeignKey("dbo.Atletas", t => t.AtletaId)
                .Index(t => t.AcademiaId).Index(t => t.AtletaId);
            
            // Like Torneios, this table keeps both a free-text Cidade and a CidadeId foreign key.
            // GraduacaoId is required, so a graduation row must exist before an athlete can be
            // saved.
            CreateTable("dbo.Atletas", c => new { 
                Id = c.Int(nullable: false, identity: true), 
                Nome = c.String(nullable: false, maxLength: 200), 
                DataNascimento = c.DateTime(nullable: false), 
                Telefone = c.String(), 
                Endereco = c.String(maxLength: 200), 
                Cidade = c.String(maxLength: 200), 
                Bairro = c.String(maxLength: 200), 
                UsuarioModificacao = c.String(maxLength: 200), 
                CidadeId = c.Int(nullable: false), 
                GraduacaoId = c.Int(nullable: false), 
                RenderaInscricoes = c.Boolean(nullable: false), 
                PesoOficial = c.Decimal(storeType : "numeric", precision: 18, scale: 2) 
            }).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Cidades", t => t.CidadeId)
                .ForeignKey("dbo.Graduacoes", t => t.GraduacaoId)
                .Index(t => t.CidadeId).Index(t => t.GraduacaoId);
            
            CreateTable("dbo.Cidades", c => new {Id = c.Int(nullable: false, identity: true), Nome = c.String(nullable: false, maxLength: 200), EstadoId = c.Int(nullable: false)}).PrimaryKey(t => t.Id).ForeignKey("dbo.Estados", t => t.EstadoId).Index(t => t.EstadoId);
            
            // Sigla is limited to two characters, the part shown after the slash in "City / UF".
            CreateTable("dbo.Estados", c => new {Id = c.Int(nullable: false, identity: true), Sigla = c.String(nullable: false, maxLength: 2), PaisId = c.Int(nullable: false)}).PrimaryKey(t => t.Id).ForeignKey("dbo.Paises", t => t.PaisId).Index(t => t.PaisId);
            
            CreateTable("dbo.Paises", c => new {Id = c.Int(nullable: false, identity: true), Nome = c.String(nullable: false, maxLength: 200), ContinenteId = c.Int(nullable: false), Ddi = c.Int()}).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Continentes", t => t.ContinenteId)
                .Index(t => t.ContinenteId);
            
            CreateTable("dbo.Continentes", c => new {Id = c.Int(nullable: false, identity: true), Nome = c.String(nullable: false, maxLength: 200)}).PrimaryKey(t => t.Id);
            
            CreateTable("dbo.Graduacoes", c => new {Id = c.Int(nullable: false, identity: true), Descricao = c.String(nullable: false, maxLength: 100)}).PrimaryKey(t => t.Id);
            
            // ResponsavelId references Atletas, so a person responsible for a gym must exist as an
            // athlete. The audit user columns are plain ints with no foreign key.
            CreateTable("dbo.ResponsaveisAcademia", c => new { 
                Id = c.Int(nullable: false, identity: true), 
                AcademiaId = c.Int(nullable: false), 
                ResponsavelId = c.Int(nullable: false), 
                Tipo = c.Int(nullable: false), 
                UsuarioCriacao = c.Int(), 
                UsuarioModificacao = c.Int(), 
                DataCriacao = c.DateTime(), 
                DataModificacao = c.DateTime() 
                }).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Academias", t => t.AcademiaId)
                .ForeignKey("dbo.Atletas", t => t.ResponsavelId)
                .Index(t => t.AcademiaId).Index(t => t.ResponsavelId);

            // ResAcaId links an organizer to a gym responsibility row, not directly to a person.
            CreateTable("dbo.OrganizadoresTorneio", c => new {Id = c.Int(nullable: false, identity: true), ResAcaId = c.Int(nullable: false), TorneioId = c.Int(nullable: false), Tipo = c.Int(nullable: false)}).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ResponsaveisAcademia", t => t.ResAcaId)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.TorneioId).Index(t => t.ResAcaId);           

            // This table has no foreign keys or indexes. AtletaId, AcademiaId, UsuarioPerfilId and
            // DisciplinaLutaId are unchecked ints, and the schema does not make Login unique.
            CreateTable("dbo.Usuarios", c => new { 
                    Id = c.Int(nullable: false, identity: true), 
                    Login = c.String(nullable: false, maxLength: 100), 
                    Nome = c.String(maxLength: 50), 
                    Senha = c.String(maxLength: 100), 
                    AtletaId = c.Int(), UsuarioPerfilId = c.Int(), 
                    PrimeiroNome = c.String(maxLength: 100), 
                    DisciplinaLutaId = c.Int(), 
                    AcademiaId = c.Int()
                }).PrimaryKey(t => t.Id);

            CreateTable("dbo.PremCategoria", c => new { 
                Id = c.Int(nullable: false, identity: true), 
                CatTorneioId = c.Int(nullable: false), 
                PremiacaoId = c.Int(nullable: false), 
                QtdAtletas = c.Int(nullable: false), 
                Colocacao = c.Int(), 
                UsuarioCriacao = c.Int(), 
                UsuarioModificacao = c.Int(), 
                DataCriacao = c.DateTime(), 
                DataModificacao = c.DateTime() 
            }).PrimaryKey(t => t.Id)
            .ForeignKey("dbo.CategoriasTorneio", t => t.CatTorneioId)
            .ForeignKey("dbo.Premiacoes", t => t.PremiacaoId)
            .Index(t => t.CatTorneioId).Index(t => t.PremiacaoId);

            CreateTable("dbo.Premiacoes", c => new { 
                    Id = c.Int(nullable: false, identity: true), 
                    TorneioId = c.Int(nullable: false), 
                    UsuarioCriacao = c.Int(), 
                    UsuarioModificacao = c.Int(), 
                    DataCriacao = c.DateTime(), 
                    DataModificacao = c.DateTime() 
                }).PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Torneios", t => t.TorneioId)
                .Index(t => t.TorneioId);

            CreateTable("dbo.ValPremios", c => new { 
                Id = c.Int(nullable: false, identity: true), 
                PremiacaoId = c.Int(nullable: false), 
                Colocacao = c.Int(nullable: false), 
                UsuarioCriacao = c.Int(), 
                UsuarioModificacao = c.Int(), 
                ValorPremio = c.Decimal(storeType : "numeric", precision: 18, scale: 2), 
                DataCriacao = c.DateTime(), 
                DataModificacao = c.DateTime() 
            }).PrimaryKey(t => t.Id)
            .ForeignKey("dbo.Premiacoes", t => t.PremiacaoId)
            .Index(t => t.PremiacaoId);
            
            // Both CatTorneioId and TorneioId are stored, and the schema does not check that the
            // category row belongs to the same tournament. TipoValor holds at most one character.
            CreateTable("dbo.ValorInscricoes", c => new { 
                Id = c.Int(nullable: false, identity: true), 
                CatTorneioId = c.Int(nullable: false), 
                TorneioId = c.Int(nullable: false), 
                TipoValor = c.String(maxLength: 1), 
                DataInicio = c.DateTime(), 
                DataFim = c.DateTime(), 
                Valor = c.Decimal(storeType : "numeric", precision: 18, scale: 2), 
                Class = c.Int(nullable: false) 
            }).PrimaryKey(t => t.Id)
            .ForeignKey("dbo.CategoriasTorneio", t => t.CatTorneioId)
            .ForeignKey("dbo.Torneios", t => t.TorneioId)
            .Index(t => t.CatTorneioId).Index(t => t.TorneioId);
            
            // No foreign keys here. AtletaId is a plain nullable int.
            CreateTable("dbo.Configuracoes", c => new {
                Id = c.Int(nullable: false, identity: true),
                PerfilPadrao = c.Int(),
                EmailCoordenador = c.String(maxLength: 100),
                PerfilAdm = c.String(maxLength: 100),
                AtletaId = c.Int(),
                EhAcademia = c.String(maxLength: 50),
                PerfilCoordenador = c.String(maxLength: 100),
                PerfilOrganizador = c.String(maxLength: 100),
                FonePadrao = c.String(maxLength: 200),
                EmailAcademia = c.String(maxLength: 50),
                PerfilAcademia = c.String(maxLength: 100),
                EmailPadrao = c.String(maxLength: 200),
                ObsLivre1 = c.String(maxLength: 200),
                ObsLivre2 = c.String(maxLength: 200),
                ObsLivre3 = c.String(maxLength: 200),
                ObsLivre4 = c.String(maxLength: 200),
                EmailResponsavel = c.String(maxLength: 50),
            }).PrimaryKey(t => t.Id);
        }        
    }
}
