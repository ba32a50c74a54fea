/*
 * Exercises academies, their athletes and managers, and user login end to end: each test gets a
 * fresh BancoDeTeste database seeded with one city and one graduation, resolves application
 * services from it, and checks what they save, list, refuse and take with them on deletion.
 * Services are resolved anew for most steps, so reads go back to the database rather than to an
 * object already in memory. Listings limited to one academy depend on the claim set by Entrar,
 * which stays on the thread until replaced, so the tests that set it end with -1.
 */
using System;
using System.Linq;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using Xunit;

namespace ProjetoTorneio.Tests
{
    /// <summary>
    /// Academies, the athletes and managers in them, and their users, through the application
    /// services.
    /// </summary>
    public class AcademiasTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the test class for each test, and so a new database
        /// folder, so no test sees another's rows.
        /// </summary>
        private readonly BancoDeTeste _banco = new BancoDeTeste();

        /// <summary>
        /// Seeds the city and graduation that get Id 1; every CidadeId = 1 and GraduacaoId = 1
        /// here, and the "SANTOS / SP" and "FAIXA PRETA" texts expected below, rest on it.
        /// </summary>
        public AcademiasTest()
        {
            _banco.CadastrarCidadeEGraduacao();
        }

        /// <summary>
        /// Disposes the container, clears the pooled SQLite connections and deletes the database
        /// folder after each test.
        /// </summary>
        public void Dispose()
        {
            _banco.Dispose();
        }

        [Fact]
        public void Academia_e_cadastrada_ativa_com_a_data_de_hoje_pesquisada_alterada_e_excluida()
        {
            // Ativo 0 and a date in 2001 are sent on purpose: the asserts below show Adicionar
            // saves the academy as active with today's date whatever was sent.
            var academia = new Academia { Nome = "Dojo Central", CidadeId = 1, Email = "dojo@exemplo.com", Ativo = 0, DataCad = new DateTime(2001, 1, 1) };
            _banco.Servico<IAcademiaAppService>().Adicionar(academia);
            var inativa = _banco.CadastrarAcademia("Dojo Antigo", "antigo@exemplo.com");
            // Loaded and altered through the same service, so the entity being changed is the one
            // that service loaded; this makes the second academy inactive for the searches below.
            var desativar = _banco.Servico<IAcademiaAppService>();
            var desativada = desativar.Selecionar(inativa.Id);
            desativada.Ativo = 0;
            desativar.Alterar(desativada);

            var salva = _banco.Servico<IAcademiaAppService>().Selecionar(academia.Id);
            Assert.Equal(1, salva.Ativo);
            Assert.Equal(DateTime.Today, salva.DataCad.Date);
            // Listar gives only the active academy, with the name upper-cased and the city written
            // as city / state abbreviation; Linhas turns each row into the JSON text compared
            // here, and Id 1 is expected because this is the first academy added to the fresh
            // database.
            Assert.Equal(new[] { "{\"Id\":1,\"Nome\":\"DOJO CENTRAL\",\"Telefone\":null,\"Celular\":null,\"Email\":\"dojo@exemplo.com\",\"Cidade\":\"SANTOS / SP\"}" },
                LocalidadesTest.Linhas(_banco.Servico<IAcademiaAppService>().Listar()));

            var app = _banco.Servico<IAcademiaAppService>();
            // When the flag is true only active academies come back: "central" matches ignoring
            // case, an empty name with false gives both sorted by name, and a null name with true
            // still gives the single active one, loaded with its city's state.
            Assert.Equal(new[] { "DOJO CENTRAL" }, app.PesquisarPorNome("central", true).Select(a => a.Nome));
            Assert.Equal(new[] { "DOJO ANTIGO", "DOJO CENTRAL" }, app.PesquisarPorNome("", false).Select(a => a.Nome));
            Assert.Equal("SP", app.PesquisarPorNome(null, true).Single().Cidade.Estado.Sigla);
            // In the overload that also takes an id, and in PesquisarPorCodigo, the inactive
            // academy is returned only when the flag is false; SelecionarAtiva gives null for it.
            Assert.Empty(app.PesquisarPorNome("antigo", inativa.Id, true));
            Assert.Single(app.PesquisarPorNome("antigo", inativa.Id, false));
            Assert.Empty(app.PesquisarPorCodigo(inativa.Id, true));
            Assert.Equal("DOJO ANTIGO", app.PesquisarPorCodigo(inativa.Id, false).Single().Nome);
            Assert.Null(app.SelecionarAtiva(inativa.Id));
            // SelecionarAtiva gives a shape whose JSON carries the state id and that state's
            // country id as flat EstadoId and EstadoPaisId fields, both 1 from the seeded data.
            var ativa = Newtonsoft.Json.Linq.JObject.FromObject(app.SelecionarAtiva(academia.Id));
            Assert.Equal("DOJO CENTRAL", (string)ativa["Nome"]);
            Assert.Equal(1, (int)ativa["EstadoId"]);
            Assert.Equal(1, (int)ativa["EstadoPaisId"]);

            var alterar = _banco.Servico<IAcademiaAppService>();
            var academiaAlterada = alterar.Selecionar(academia.Id);
            academiaAlterada.Telefone = "1234-5678";
            // The e-mail differs from the saved one only in case and the update still passes, so
            // the repeated e-mail check does not count the academy's own row.
            academiaAlterada.Email = "DOJO@exemplo.com";
            alterar.Alterar(academiaAlterada);
            Assert.Equal("1234-5678", _banco.Servico<IAcademiaAppService>().Selecionar(academia.Id).Telefone);

            // An athlete is added so the deletion below can be seen to take the athlete, its user
            // account and its academy link with it.
            var atleta = _banco.CadastrarAtleta(academia.Id, "Rui", "rui@exemplo.com");
            var excluir = _banco.Servico<IAcademiaAppService>();
            excluir.Excluir(excluir.Selecionar(academia.Id));
            Assert.Null(_banco.Servico<IAcademiaAppService>().Selecionar(academia.Id));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(atleta.AtletaId));
            Assert.Null(_banco.Servico<IUsuarioAppService>().Selecionar(atleta.Atleta.UsuarioId));
            Assert.Empty(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(academia.Id));

            var semAtletas = _banco.Servico<IAcademiaAppService>();
            // The inactive academy has no athletes and is deleted; deleting the same object again
            // fails with the message for linked records, which the test pins.
            semAtletas.Excluir(semAtletas.Selecionar(inativa.Id));
            Assert.Null(_banco.Servico<IAcademiaAppService>().Selecionar(inativa.Id));
            Assert.Equal("Exclusão não realizada ! Existem registros vinculados !", Assert.ThrowsAny<Exception>(() => _banco.Servico<IAcademiaAppService>().Excluir(inativa)).Message);
        }

        [Fact]
        public void Academia_recusa_dados_invalidos_nome_e_email_repetidos()
        {
            var academia = _banco.CadastrarAcademia("Dojo Central", "dojo@exemplo.com");
            // Runs Adicionar and gives the message of the exception it throws; the assert fails if
            // nothing is thrown.
            Func<Academia, string> erro = a => Assert.ThrowsAny<Exception>(() => _banco.Servico<IAcademiaAppService>().Adicionar(a)).Message;

            // Names and e-mails are compared ignoring case; a CidadeId left at 0 gives the
            // invalid-city message and a null academy the null-object message.
            Assert.Equal(Mensagens.NomeJaCadastrado, erro(new Academia { Nome = "dojo central", CidadeId = 1, Email = "outro@exemplo.com" }));
            Assert.Equal(Mensagens.EmailJaCadastrado, erro(new Academia { Nome = "Outro Dojo", CidadeId = 1, Email = "DOJO@EXEMPLO.COM" }));
            Assert.Equal("Cidade inválida !", erro(new Academia { Nome = "Outro Dojo", Email = "outro@exemplo.com" }));
            Assert.Equal(Mensagens.ObjetoNulo, erro(null));

            // On Alterar the name check still runs against the other academies, so renaming a
            // second academy to the first one's name is refused.
            var segunda = _banco.CadastrarAcademia("Dojo Norte", "norte@exemplo.com");
            segunda.Nome = "Dojo Central";
            Assert.Equal(Mensagens.NomeJaCadastrado, Assert.ThrowsAny<Exception>(() => _banco.Servico<IAcademiaAppService>().Alterar(segunda)).Message);
        }

        /// <summary>
        /// Puts on the current thread a principal carrying only the academy-code claim;
        /// UsuarioHelper.ObterCodigoAcademia reads it through ClaimsPrincipal.Current, and -1 makes
        /// the listings show every academy.
        /// </summary>
        private static void Entrar(int codigoAcademia)
        {
            System.Threading.Thread.CurrentPrincipal = new System.Security.Claims.ClaimsPrincipal(new System.Security.Claims.ClaimsIdentity(
                new[] { new System.Security.Claims.Claim(ProjetoTorneio.Infra.Data.Helpers.UsuarioHelper.ClaimCodigoAcademia, codigoAcademia.ToString()) }, "Basic"));
        }

        [Fact]
        public void Atleta_e_cadastrado_com_usuario_inativo_e_vinculo_pesquisado_listado_alterado_e_excluido()
        {
            var academia = _banco.CadastrarAcademia("Dojo Central", "dojo@exemplo.com");
            var outra = _banco.CadastrarAcademia("Dojo Norte", "norte@exemplo.com");
            // Ana is a manager with identity 111; Bia, in the other academy, has an empty e-mail
            // and identity 222.
            var ana = _banco.CadastrarAtleta(academia.Id, "Ana", "ana@exemplo.com", 111, responsavel: true);
            var bia = _banco.CadastrarAtleta(outra.Id, "Bia", "", 222);

            var links = _banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(academia.Id).ToList();
            var link = Assert.Single(links);
            // Adding the link saves it active and the user account inactive, though
            // CadastrarAtleta sends Ativo = 1; the user's Tipo comes out 1 for a manager and 2 for
            // a plain athlete.
            Assert.Equal(1, link.Ativo);
            Assert.Equal(new DateTime(1990, 5, 17), link.Atleta.DataNasc);
            Assert.Equal(0, link.Atleta.Usuario.Ativo);
            Assert.Equal(1, link.Atleta.Usuario.Tipo);
            Assert.Equal(2, _banco.Servico<IUsuarioAppService>().Selecionar(bia.Atleta.UsuarioId).Tipo);

            // Signed in to the first academy, Listar shows only its athlete, with the graduation
            // name and RESPONSÁVEL as the type text for a manager; signed in with -1 it shows
            // both.
            Entrar(academia.Id);
            Assert.Equal(new[] { "{\"Id\":" + ana.AtletaId + ",\"Nome\":\"ANA\",\"Academia\":\"DOJO CENTRAL\",\"GraduacaoNome\":\"FAIXA PRETA\",\"Tipo\":\"RESPONSÁVEL\"}" },
                LocalidadesTest.Linhas(_banco.Servico<IAtletaAcademiaAppService>().Listar()));
            Entrar(-1);
            Assert.Equal(2, LocalidadesTest.Linhas(_banco.Servico<IAtletaAcademiaAppService>().Listar()).Count);

            // Copia gives a detached copy, as a client sends it back, so Alterar must save an
            // entity the context did not load.
            var alterado = BancoDeTeste.Copia(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(outra.Id).Single());
            alterado.DataInativacao = new DateTime(2026, 1, 31);
            _banco.Servico<IAtletaAcademiaAppService>().Alterar(alterado);
            Assert.Equal(new DateTime(2026, 1, 31), _banco.Servico<IAtletaAcademiaAppService>().Selecionar(alterado.Id).DataInativacao);

            // Deleting the link also deletes the athlete and its user account.
            _banco.Servico<IAtletaAcademiaAppService>().Excluir(BancoDeTeste.Copia(alterado));
            Assert.Empty(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(outra.Id));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(bia.AtletaId));
            Assert.Null(_banco.Servico<IUsuarioAppService>().Selecionar(bia.Atleta.UsuarioId));
        }

        [Fact]
        public void Atleta_com_email_ou_identidade_repetidos_e_recusado()
        {
            var academia = _banco.CadastrarAcademia("Dojo Central", "dojo@exemplo.com");
            _banco.CadastrarAtleta(academia.Id, "Ana", "ana@exemplo.com", 111);

            // An e-mail differing only in case and a repeated identity number are each refused,
            // and academy id 0 is refused as invalid; Assert.Single then shows none of the refused
            // athletes stayed.
            Assert.Equal("Email já existe !", Assert.ThrowsAny<Exception>(() => _banco.CadastrarAtleta(academia.Id, "Outra", "ANA@exemplo.com")).Message);
            Assert.Equal("Identidade já existe !", Assert.ThrowsAny<Exception>(() => _banco.CadastrarAtleta(academia.Id, "Outra", "", 111)).Message);
            Assert.Equal("Academia inválida !", Assert.ThrowsAny<Exception>(() => _banco.CadastrarAtleta(0, "Outra", "outra@exemplo.com")).Message);
            Assert.Single(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(academia.Id));

            // The academy sent as an object is added as a new, nameless one, which the database
            // refuses: the user and athlete saved before it are undone and the failure reaches
            // the caller.
            var comAcademia = new AtletaAcademia
            {
                AcademiaId = academia.Id, Academia = new Academia { Id = academia.Id },
                Atleta = new Atleta { Nome = "Outra", NomeIdent = "Outra", DataNasc = new DateTime(1990, 5, 17), CidadeId = 1, GraduacaoId = 1, Usuario = new Usuario { Email = "outra@exemplo.com" } }
            };
            Assert.ThrowsAny<Exception>(() => _banco.Servico<IAtletaAcademiaAppService>().Adicionar(comAcademia));
            // Registering with the same e-mail after the failed attempt succeeds, which shows no
            // user from that attempt remained.
            _banco.CadastrarAtleta(academia.Id, "Outra", "outra@exemplo.com");
        }

        [Fact]
        public void Responsavel_e_cadastrado_pesquisado_listado_alterado_e_excluido_com_o_atleta()
        {
            var academia = _banco.CadastrarAcademia("Dojo Central", "dojo@exemplo.com");
            var outra = _banco.CadastrarAcademia("Dojo Norte", "norte@exemplo.com");
            var ana = _banco.CadastrarAtleta(academia.Id, "Ana", "ana@exemplo.com", responsavel: true);
            var rui = _banco.CadastrarAtleta(outra.Id, "Rui", "rui@exemplo.com", responsavel: true);
            // Each academy gets its own manager link, so the per-academy listing below has one row
            // to show.
            var responsavel = new ResponsavelAcademia { AcademiaId = academia.Id, ResponsavelId = ana.AtletaId, Ativo = 1 };
            _banco.Servico<IResponsavelAcademiaAppService>().Adicionar(responsavel);
            _banco.Servico<IResponsavelAcademiaAppService>().Adicionar(new ResponsavelAcademia { AcademiaId = outra.Id, ResponsavelId = rui.AtletaId, Ativo = 1 });

            Assert.Equal(ana.AtletaId, _banco.Servico<IResponsavelAcademiaAppService>().PesquisarPorAcademia(academia.Id).Single().ResponsavelId);
            // Signed in to the second academy, Listar shows only Rui's row; with -1 it shows both.
            Entrar(outra.Id);
            Assert.Equal(new[] { "{\"Id\":" + rui.AtletaId + ",\"Nome\":\"RUI\",\"Academia\":\"DOJO NORTE\"}" },
                LocalidadesTest.Linhas(_banco.Servico<IResponsavelAcademiaAppService>().Listar()));
            Entrar(-1);
            Assert.Equal(2, LocalidadesTest.Linhas(_banco.Servico<IResponsavelAcademiaAppService>().Listar()).Count);

            // A new object carrying the existing Id, not one loaded from the database, is enough
            // for Alterar to change Ativo.
            _banco.Servico<IResponsavelAcademiaAppService>().Alterar(new ResponsavelAcademia { Id = responsavel.Id, AcademiaId = academia.Id, ResponsavelId = ana.AtletaId, Ativo = 0 });
            Assert.Equal(0, _banco.Servico<IResponsavelAcademiaAppService>().Selecionar(responsavel.Id).Ativo);

            // The detached copy gets a manager holding only the athlete's Id; deleting it removes
            // the link and, as the last assert shows, the athlete too.
            var excluido = BancoDeTeste.Copia(_banco.Servico<IResponsavelAcademiaAppService>().Selecionar(responsavel.Id));
            excluido.Responsavel = new Atleta { Id = ana.AtletaId };
            _banco.Servico<IResponsavelAcademiaAppService>().Excluir(excluido);
            Assert.Null(_banco.Servico<IResponsavelAcademiaAppService>().Selecionar(responsavel.Id));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(ana.AtletaId));
        }

        [Fact]
        public void Usuario_autentica_por_email_e_senha_confere_a_chave_e_da_o_codigo_da_academia()
        {
            var academia = _banco.CadastrarAcademia("Dojo Central", "dojo@exemplo.com");
            var ana = _banco.CadastrarAtleta(academia.Id, "Ana", "ana@exemplo.com");
            var chave = _banco.Servico<IUsuarioAppService>();
            var comChave = chave.Selecionar(ana.Atleta.UsuarioId);
            comChave.Chave = "abc123";
            chave.Alterar(comChave);
            // An account with no athlete, used below to show RetornaCodigoAcademia giving null.
            _banco.Servico<IUsuarioAppService>().Adicionar(new Usuario { Email = "admin@exemplo.com", Senha = "senha", Ativo = 1, Tipo = 1 });
            var app = _banco.Servico<IUsuarioAppService>();

            // The e-mail matches though its case differs, and the password "ana" matches the saved
            // "Ana" because both sides are compared upper-cased; a wrong password or an unknown
            // e-mail gives null.
            var usuario = app.Autenticar("Ana@Exemplo.com", "ana");
            Assert.Equal(ana.Atleta.UsuarioId, usuario.Id);
            Assert.Null(app.Autenticar("ana@exemplo.com", "errada"));
            Assert.Null(app.Autenticar("ninguem@exemplo.com", "ana"));
            // The key saved through Alterar is matched together with the e-mail; any other key
            // gives null.
            Assert.Equal(usuario.Id, app.VerificaUsuarioChave("ana@exemplo.com", "abc123").Id);
            Assert.Null(app.VerificaUsuarioChave("ana@exemplo.com", "outra"));
            // The code comes from the athlete linked to the user, so it is the academy that
            // athlete was registered in.
            Assert.Equal(academia.Id, app.RetornaCodigoAcademia(usuario));
            Assert.Null(app.RetornaCodigoAcademia(app.Autenticar("admin@exemplo.com", "senha")));
        }
    }
}
