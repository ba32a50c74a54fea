/*
 * Builds the tournament database schema from nothing as an Entity Framework 6 migration: Up
 * creates nineteen tables and Down drops the same nineteen. Every table gets one integer identity
 * primary key, and every other Id column is a plain integer, because no foreign keys or indexes
 * are declared. The migration's identifier and target model come from the IMigrationMetadata
 * members of the same partial class Initial, which the migrations runner reads. Up and Down must
 * stay in step, so any table added to one needs a matching call in the other.
 */
namespace ProjetoTorneio.Infra.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Initial : DbMigration
    {
        /// <summary>
        /// Runs the CreateTable calls in sequence. No call declares a foreign key, so no table
        /// depends on another being created first, and the calls can be reordered without breaking
        /// creation.
        /// </summary>
        public override void Up()
        {
            // In EF6 a column is nullable unless it is given nullable: false, so estado, capital,
            // golsPro and the other columns left open accept NULL. The counters classificacao,
            // vitorias, derrotas and pontos are required and have no default here, so every row
            // must carry a value, such as 0 for a new team. capital as decimal(18,2) keeps 16
            // integer digits and 2 decimals, which gives a maximum of 9999999999999999.99.
            CreateTable(
                "tblEquipe",
                c => new
                    {
                        IdEquipe = c.Int(nullable: false, identity: true),
                        nomeEquipe = c.String(nullable: false, maxLength: 200),
                        dataCriacao = c.DateTime(nullable: false),
                        estado = c.String(maxLength: 10),
                        cidade = c.String(maxLength: 200),
                        bairro = c.String(maxLength: 100),
                        numero = c.String(maxLength: 50),
                        classificacao = c.Int(nullable: false),
                        vitorias = c.Int(nullable: false),
                        derrotas = c.Int(nullable: false),
                        telefone = c.String(maxLength: 200),
                        celular = c.String(maxLength: 200),
                        dataRegistro = c.DateTime(nullable: false),
                        logradouro = c.String(maxLength: 200),
                        observacao = c.String(maxLength: 200),
                        complemento = c.String(maxLength: 200),
                        capital = c.Decimal(precision: 18, scale: 2),
                        golsPro = c.Int(),
                        pontos = c.Int(nullable: false),
                        ativo = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.IdEquipe);
            
            // IdEstado is a required integer only. The database does not check that it matches a
            // row in tblEstado, so the code that writes it has to keep it consistent.
            CreateTable(
                "tblCidade",
                c => new
                    {
                        IdCidade = c.Int(nullable: false, identity: true),
                        nomeCidade = c.String(nullable: false, maxLength: 200),
                        IdEstado = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdCidade);
            
            // sigla is required and capped at 2 characters. IdPais, like the other Id columns, is
            // not tied to tblPais by any constraint.
            CreateTable(
                "tblEstado",
                c => new
                    {
                        IdEstado = c.Int(nullable: false, identity: true),
                        sigla = c.String(nullable: false, maxLength: 2),
                        IdPais = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdEstado);
            
            // IdModalidade is required while IdJogador is nullable, so a position row can exist
            // with no player attached.
            CreateTable(
                "tblPosicao",
                c => new
                    {
                        IdPosicao = c.Int(nullable: false, identity: true),
                        nomePosicao = c.String(nullable: false, maxLength: 200),
                        IdModalidade = c.Int(nullable: false),
                        IdJogador = c.Int(),
                    })
                .PrimaryKey(t => t.IdPosicao);
            
            CreateTable(
                "tblPais",
                c => new
                    {
                        IdPais = c.Int(nullable: false, identity: true),
                        nomePais = c.String(nullable: false, maxLength: 200),
                    })
                .PrimaryKey(t => t.IdPais);
            
            CreateTable(
                "tblPerfil",
                c => new
                    {
                        IdPerfil = c.Int(nullable: false, identity: true),
                        nomePerfil = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.IdPerfil);
            
            // Links a team to a championship through two required ids. IdUsuario and both dates
            // may be NULL, and no unique constraint covers the IdEquipe and IdCampeonato pair.
            CreateTable(
                "tblInscricao",
                c => new
                    {
                        IdInscricao = c.Int(nullable: false, identity: true),
                        IdEquipe = c.Int(nullable: false),
                        IdCampeonato = c.Int(nullable: false),
                        IdUsuario = c.Int(),
                        dataCriacao = c.DateTime(),
                        dataRegistro = c.DateTime(),
                    })
                .PrimaryKey(t => t.IdInscricao);
            
            // Join table between players and teams that uses its own identity key rather than a
            // composite key. The schema therefore does not stop the same IdJogador and IdEquipe
            // pair from appearing more than once.
            CreateTable(
                "tblJogadorEquipe",
                c => new
                    {
                        IdJogadorEquipe = c.Int(nullable: false, identity: true),
                        IdJogador = c.Int(nullable: false),
                        IdEquipe = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdJogadorEquipe);
            
            // Only nomeOrganizador is required. Contact, location and user columns are all
            // optional, and nomeOrganizador is capped at 100 characters, compared with 200 for
            // most other names.
            CreateTable(
                "tblOrganizador",
                c => new
                    {
                        IdOrganizador = c.Int(nullable: false, identity: true),
                        nomeOrganizador = c.String(nullable: false, maxLength: 100),
                        telefone = c.String(maxLength: 50),
                        email = c.String(maxLength: 100),
                        IdCidade = c.Int(),
                        IdEstado = c.Int(),
                        logradouro = c.String(maxLength: 100),
                        IdUsuario = c.Int(),
                    })
                .PrimaryKey(t => t.IdOrganizador);
            
            // Join table between championships and modalities, built the same way as
            // tblJogadorEquipe with its own identity key and no uniqueness on the pair.
            CreateTable(
                "tblCampeonatoModalidade",
                c => new
                    {
                        IdCampeonatoModalidade = c.Int(nullable: false, identity: true),
                        IdCampeonato = c.Int(nullable: false),
                        IdModalidade = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdCampeonatoModalidade);
            
            // Each goal row must name its IdPartida. The scoring player and team are both
            // optional, so a goal can be recorded with only its match.
            CreateTable(
                "tblGol",
                c => new
                    {
                        IdGol = c.Int(nullable: false, identity: true),
                        IdPartida = c.Int(nullable: false),
                        IdJogador = c.Int(),
                        IdEquipe = c.Int(),
                    })
                .PrimaryKey(t => t.IdGol);
            
            // Every column apart from the key is nullable, so a prize row can be saved before its
            // championship, team, amount or placing is known.
            CreateTable(
                "tblPremiacao",
                c => new
                    {
                        IdPremiacao = c.Int(nullable: false, identity: true),
                        IdCampeonato = c.Int(),
                        IdEquipe = c.Int(),
                        valor = c.Decimal(precision: 18, scale: 2),
                        colocacao = c.Int(),
                    })
                .PrimaryKey(t => t.IdPremiacao);
            
            // tipo holds at most one character. multa uses the same decimal(18,2) range as the
            // other money columns, and only IdPartida is required besides the key.
            CreateTable(
                "tblCartao",
                c => new
                    {
                        IdCartao = c.Int(nullable: false, identity: true),
                        IdJogador = c.Int(),
                        tipo = c.String(maxLength: 1),
                        dataCriacao = c.DateTime(),
                        dataRegistro = c.DateTime(),
                        multa = c.Decimal(precision: 18, scale: 2),
                        IdPartida = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdCartao);
            
            CreateTable(
                "tblEndereco",
                c => new
                    {
                        IdEndereco = c.Int(nullable: false, identity: true),
                        IdUsuario = c.Int(),
                        logradouro = c.String(maxLength: 100),
                        bairro = c.String(maxLength: 100),
                        IdCidade = c.Int(),
                        cep = c.String(maxLength: 50),
                        complemento = c.String(maxLength: 100),
                        observacao = c.String(maxLength: 200),
                    })
                .PrimaryKey(t => t.IdEndereco);
            
            // A player row must carry IdEquipe and IdUsuario, while IdModalidade is optional. All
            // text columns, including estado and pcd, are capped at 200 characters.
            CreateTable(
                "tblJogador",
                c => new
                    {
                        IdJogador = c.Int(nullable: false, identity: true),
                        nomeJogador = c.String(nullable: false, maxLength: 200),
                        statusJogador = c.Boolean(nullable: false),
                        celular = c.String(maxLength: 200),
                        telefone = c.String(maxLength: 200),
                        email = c.String(maxLength: 200),
                        estado = c.String(maxLength: 200),
                        cidade = c.String(maxLength: 200),
                        dataCriacao = c.DateTime(nullable: false),
                        bairro = c.String(maxLength: 200),
                        logradouro = c.String(maxLength: 200),
                        numero = c.String(maxLength: 200),
                        dataRegistro = c.DateTime(nullable: false),
                        observacao = c.String(maxLength: 200),
                        complemento = c.String(maxLength: 200),
                        pcd = c.String(maxLength: 200),
                        salario = c.Decimal(precision: 18, scale: 2),
                        IdEquipe = c.Int(nullable: false),
                        IdModalidade = c.Int(),
                        IdUsuario = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdJogador);

            // The DateTime columns here use precision: 0, which asks the provider for no
            // fractional seconds, so the sub-second part of a value such as 20:15:30.750 is not
            // kept. HoraInicio and HoraFim are plain integers rather than time columns. Valor is
            // the only decimal in the schema declared not null.
            CreateTable(
                "tblPartida",
                c => new
                    {
                        IdPartida = c.Int(nullable: false, identity: true),
                        HoraInicio = c.Int(nullable: false),
                        HoraFim = c.Int(nullable: false),
                        DataPartida = c.DateTime(nullable: false, precision: 0),
                        Placar = c.String(nullable: false, maxLength: 1),
                        dataCriacao = c.DateTime(nullable: false, precision: 0),
                        dataRegistro = c.DateTime(nullable: false, precision: 0),
                        Valor = c.Decimal(nullable: false, precision: 18, scale: 2),
                        IdCompeticao = c.Int(nullable: false),
                        IdEquipe = c.Int(nullable: false),
                        IdEquipeVersus = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdPartida);
            
            // Both IdEquipe and IdJogador are required, so a disciplinary row always names a team
            // and a player.
            CreateTable(
                "tblDisciplina",
                c => new
                    {
                        IdDisciplina = c.Int(nullable: false, identity: true),
                        nomeDisciplina = c.String(nullable: false, maxLength: 200),
                        dataCriacao = c.DateTime(nullable: false, precision: 0),
                        dataRegistro = c.DateTime(nullable: false, precision: 0),
                        IdEquipe = c.Int(nullable: false),
                        IdJogador = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdDisciplina);

            // nomeOrganizador and nomeModalidade are stored as text next to IdOrganizador and
            // IdModalidade. Nothing in the schema keeps these copies in step with tblOrganizador
            // or tblModalidade. The user column is named IdUser here, not IdUsuario as in the
            // other tables.
            CreateTable(
                "tblCampeonato",
                c => new
                    {
                        IdCampeonato = c.Int(nullable: false, identity: true),
                        nomeCampeonato = c.String(nullable: false, maxLength: 100),
                        inicio = c.DateTime(nullable: false, precision: 0),
                        fim = c.DateTime(nullable: false, precision: 0),
                        ritmo = c.String(maxLength: 50),
                        descricao = c.String(maxLength: 100),
                        numeroEquipe = c.Int(nullable: false),
                        nomeEquipe = c.String(maxLength: 100),
                        dataCriacao = c.DateTime(nullable: false, precision: 0),
                        dataRegistro = c.DateTime(nullable: false, precision: 0),
                        nomeOrganizador = c.String(nullable: false, maxLength: 100),
                        nomeModalidade = c.String(maxLength: 100),
                        IdModalidade = c.Int(nullable: false),
                        IdOrganizador = c.Int(nullable: false),
                        IdUser = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IdCampeonato);
            
            // genero is capped at one character, and ativo is required. Its date columns also use
            // precision 0, like those of tblPartida.
            CreateTable(
                "tblModalidade",
                c => new
                    {
                        IdModalidade = c.Int(nullable: false, identity: true),
                        nomeModalidade = c.String(nullable: false, maxLength: 100),
                        genero = c.String(maxLength: 1),
                        dataCriacao = c.DateTime(nullable: false, precision: 0),
                        dataRegistro = c.DateTime(nullable: false, precision: 0),
                        observacao = c.String(maxLength: 50),
                        ativo = c.Boolean(nullable: false), 
                    })
                .PrimaryKey(t => t.IdModalidade);
        }

        /// <summary>
        /// Reverses Up by dropping every table, which also deletes all the data in them. With no
        /// foreign keys in place, the drop order has no constraint to satisfy.
        /// </summary>
        public override void Down()
        {
            DropTable("tblModalidade");
            DropTable("tblCampeonato");
            DropTable("tblDisciplina");
            DropTable("tblJogador");
            DropTable("tblEndereco");
            DropTable("tblCartao");
            DropTable("tblPremiacao");
            DropTable("tblGol");
            DropTable("tblCampeonatoModalidade");
            DropTable("tblOrganizador");
            DropTable("tblJogadorEquipe");
            DropTable("tblInscricao");
            DropTable("tblPerfil");
            DropTable("tblPais");
            DropTable("tblPosicao");
            DropTable("tblEstado");
            DropTable("tblCidade");
            DropTable("tblEquipe");
            // tblPartida is created after tblJogador in Up but dropped last here. This works only
            // because no constraint references it.
            DropTable("tblPartida");
        }
    }
}
