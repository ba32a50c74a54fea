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
        private readonly BancoDeTeste _banco = new BancoDeTeste();

        public AcademiasTest()
        {
            _banco.CadastrarCidadeEGraduacao();
        }

        public void Dispose()
        {
            _banco.Dispose();
        }

        private Academia NovaAcademia(string nome, string email)
        {
            var academia = new Academia { Nome = nome, CidadeId = 1, Email = email, Ativo = 0, DataCad = new DateTime(2001, 1, 1) };
            _banco.Servico<IAcademiaAppService>().Adicionar(academia);
            return academia;
        }

        private AtletaAcademia NovoAtleta(int academiaId, string nome, string email, int? identidade = null, bool responsavel = false)
        {
            var link = new AtletaAcademia
            {
                AcademiaId = academiaId,
                Atleta = new Atleta
                {
                    Nome = nome, NomeIdent = nome, DataNasc = new DateTime(1990, 5, 17), CidadeId = 1, GraduacaoId = 1,
                    Identidade = identidade, EResponsavel = responsavel,
                    Usuario = new Usuario { Email = email, Senha = "segredo", Ativo = 1 }
                }
            };
            _banco.Servico<IAtletaAcademiaAppService>().Adicionar(link);
            return link;
        }

        [Fact]
        public void Academia_e_cadastrada_ativa_com_a_data_de_hoje_pesquisada_alterada_e_excluida()
        {
            var academia = NovaAcademia("Dojo Central", "dojo@exemplo.com");
            var inativa = NovaAcademia("Dojo Antigo", "antigo@exemplo.com");
            _banco.Executar("UPDATE Academias SET Ativo = 0 WHERE Id = @p0", inativa.Id);

            var salva = _banco.Servico<IAcademiaAppService>().Selecionar(academia.Id);
            Assert.Equal(1, salva.Ativo);
            Assert.Equal(DateTime.Today, salva.DataCad.Date);
            Assert.Equal(new[] { "{\"Id\":1,\"Nome\":\"DOJO CENTRAL\",\"Telefone\":\"\",\"Celular\":\"\",\"Email\":\"dojo@exemplo.com\",\"Cidade\":\"SANTOS / SP\"}" },
                LocalidadesTest.Linhas(_banco.Servico<IAcademiaAppService>().Listar()));

            var app = _banco.Servico<IAcademiaAppService>();
            Assert.Equal(new[] { "DOJO CENTRAL" }, app.PesquisarPorNome("central", true).Select(a => a.Nome));
            Assert.Equal(new[] { "DOJO ANTIGO", "DOJO CENTRAL" }, app.PesquisarPorNome("", false).Select(a => a.Nome));
            Assert.Equal("SP", app.PesquisarPorNome(null, true).Single().Cidade.Estado.Sigla);
            Assert.Empty(app.PesquisarPorNome("antigo", inativa.Id, true));
            Assert.Single(app.PesquisarPorNome("antigo", inativa.Id, false));
            Assert.Empty(app.PesquisarPorCodigo(inativa.Id, true));
            Assert.Equal("DOJO ANTIGO", app.PesquisarPorCodigo(inativa.Id, false).Single().Nome);
            Assert.Null(app.SelecionarB(inativa.Id));
            var b = Newtonsoft.Json.Linq.JObject.FromObject(app.SelecionarB(academia.Id));
            Assert.Equal("DOJO CENTRAL", (string)b["Nome"]);
            Assert.Equal(1, (int)b["EstadoId"]);
            Assert.Equal(1, (int)b["EstadoPaisId"]);

            var alterar = _banco.Servico<IAcademiaAppService>();
            var academiaAlterada = alterar.Selecionar(academia.Id);
            academiaAlterada.Telefone = "1234-5678";
            academiaAlterada.Email = "DOJO@exemplo.com";
            alterar.Alterar(academiaAlterada);
            Assert.Equal("1234-5678", _banco.Servico<IAcademiaAppService>().Selecionar(academia.Id).Telefone);

            var atleta = NovoAtleta(academia.Id, "Rui", "rui@exemplo.com");
            var excluir = _banco.Servico<IAcademiaAppService>();
            excluir.Excluir(excluir.Selecionar(academia.Id));
            Assert.Null(_banco.Servico<IAcademiaAppService>().Selecionar(academia.Id));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(atleta.AtletaId));
            Assert.Null(_banco.Servico<IUsuarioAppService>().Selecionar(atleta.Atleta.UsuarioId));
            Assert.Empty(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(academia.Id));

            var semAtletas = _banco.Servico<IAcademiaAppService>();
            semAtletas.Excluir(semAtletas.Selecionar(inativa.Id));
            Assert.Null(_banco.Servico<IAcademiaAppService>().Selecionar(inativa.Id));
        }

        [Fact]
        public void Academia_recusa_dados_invalidos_nome_e_email_repetidos()
        {
            var academia = NovaAcademia("Dojo Central", "dojo@exemplo.com");
            Func<Academia, string> erro = a => Assert.ThrowsAny<Exception>(() => _banco.Servico<IAcademiaAppService>().Adicionar(a)).Message;

            Assert.Equal(Mensagens.NomeJaCadastrado, erro(new Academia { Nome = "dojo central", CidadeId = 1, Email = "outro@exemplo.com" }));
            Assert.Equal(Mensagens.EmailJaCadastrado, erro(new Academia { Nome = "Outro Dojo", CidadeId = 1, Email = "DOJO@EXEMPLO.COM" }));
            Assert.Equal("Cidade inválida !", erro(new Academia { Nome = "Outro Dojo", Email = "outro@exemplo.com" }));
            Assert.Equal(Mensagens.ObjetoNulo, erro(null));

            var segunda = NovaAcademia("Dojo Norte", "norte@exemplo.com");
            segunda.Nome = "Dojo Central";
            Assert.Equal(Mensagens.NomeJaCadastrado, Assert.ThrowsAny<Exception>(() => _banco.Servico<IAcademiaAppService>().Alterar(segunda)).Message);
        }

        private static void Entrar(int codigoAcademia)
        {
            System.Threading.Thread.CurrentPrincipal = new System.Security.Claims.ClaimsPrincipal(new System.Security.Claims.ClaimsIdentity(
                new[] { new System.Security.Claims.Claim(ProjetoTorneio.Infra.Data.Helpers.UsuarioHelper.ClaimCodigoAcademia, codigoAcademia.ToString()) }, "Basic"));
        }

        [Fact]
        public void Atleta_e_cadastrado_com_usuario_inativo_e_vinculo_pesquisado_listado_alterado_e_excluido()
        {
            var academia = NovaAcademia("Dojo Central", "dojo@exemplo.com");
            var outra = NovaAcademia("Dojo Norte", "norte@exemplo.com");
            var ana = NovoAtleta(academia.Id, "Ana", "ana@exemplo.com", 111, responsavel: true);
            var bia = NovoAtleta(outra.Id, "Bia", "", 222);

            var links = _banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(academia.Id).ToList();
            var link = Assert.Single(links);
            Assert.Equal(1, link.Ativo);
            Assert.Equal(new DateTime(1990, 5, 17), link.Atleta.DataNasc);
            Assert.Equal(0, link.Atleta.Usuario.Ativo);
            Assert.Equal(1, link.Atleta.Usuario.Tipo);
            Assert.Equal(2, _banco.Servico<IUsuarioAppService>().Selecionar(bia.Atleta.UsuarioId).Tipo);

            Entrar(academia.Id);
            Assert.Equal(new[] { "{\"Id\":" + ana.AtletaId + ",\"Nome\":\"ANA\",\"Academia\":\"DOJO CENTRAL\",\"GraduacaoNome\":\"FAIXA PRETA\",\"Tipo\":\"RESPONSÁVEL\"}" },
                LocalidadesTest.Linhas(_banco.Servico<IAtletaAcademiaAppService>().Listar()));
            Entrar(-1);
            Assert.Equal(2, LocalidadesTest.Linhas(_banco.Servico<IAtletaAcademiaAppService>().Listar()).Count);

            var alterado = BancoDeTeste.Copia(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(outra.Id).Single());
            alterado.DataInativacao = new DateTime(2026, 1, 31);
            _banco.Servico<IAtletaAcademiaAppService>().Alterar(alterado);
            Assert.Equal(new DateTime(2026, 1, 31), _banco.Servico<IAtletaAcademiaAppService>().Selecionar(alterado.Id).DataInativacao);

            _banco.Servico<IAtletaAcademiaAppService>().Excluir(BancoDeTeste.Copia(alterado));
            Assert.Empty(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(outra.Id));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(bia.AtletaId));
        }

        [Fact]
        public void Atleta_com_email_ou_identidade_repetidos_e_recusado()
        {
            var academia = NovaAcademia("Dojo Central", "dojo@exemplo.com");
            NovoAtleta(academia.Id, "Ana", "ana@exemplo.com", 111);

            Assert.Equal("Email já existe !", Assert.ThrowsAny<Exception>(() => NovoAtleta(academia.Id, "Outra", "ANA@exemplo.com")).Message);
            Assert.Equal("Identidade já existe !", Assert.ThrowsAny<Exception>(() => NovoAtleta(academia.Id, "Outra", "", 111)).Message);
            Assert.Equal("Academia inválida !", Assert.ThrowsAny<Exception>(() => NovoAtleta(0, "Outra", "outra@exemplo.com")).Message);
            Assert.Single(_banco.Servico<IAtletaAcademiaAppService>().PesquisarPorAcademia(academia.Id));
        }

        [Fact]
        public void Responsavel_e_cadastrado_pesquisado_listado_alterado_e_excluido_com_o_atleta()
        {
            var academia = NovaAcademia("Dojo Central", "dojo@exemplo.com");
            var outra = NovaAcademia("Dojo Norte", "norte@exemplo.com");
            var ana = NovoAtleta(academia.Id, "Ana", "ana@exemplo.com", responsavel: true);
            var rui = NovoAtleta(outra.Id, "Rui", "rui@exemplo.com", responsavel: true);
            var responsavel = new ResponsavelAcademia { AcademiaId = academia.Id, ResponsavelId = ana.AtletaId, Ativo = 1 };
            _banco.Servico<IResponsavelAcademiaAppService>().Adicionar(responsavel);
            _banco.Servico<IResponsavelAcademiaAppService>().Adicionar(new ResponsavelAcademia { AcademiaId = outra.Id, ResponsavelId = rui.AtletaId, Ativo = 1 });

            Assert.Equal(ana.AtletaId, _banco.Servico<IResponsavelAcademiaAppService>().PesquisarPorAcademia(academia.Id).Single().ResponsavelId);
            Entrar(outra.Id);
            Assert.Equal(new[] { "{\"Id\":" + rui.AtletaId + ",\"Nome\":\"RUI\",\"Academia\":\"DOJO NORTE\"}" },
                LocalidadesTest.Linhas(_banco.Servico<IResponsavelAcademiaAppService>().Listar()));
            Entrar(-1);
            Assert.Equal(2, LocalidadesTest.Linhas(_banco.Servico<IResponsavelAcademiaAppService>().Listar()).Count);

            _banco.Servico<IResponsavelAcademiaAppService>().Alterar(new ResponsavelAcademia { Id = responsavel.Id, AcademiaId = academia.Id, ResponsavelId = ana.AtletaId, Ativo = 0 });
            Assert.Equal(0, _banco.Servico<IResponsavelAcademiaAppService>().Selecionar(responsavel.Id).Ativo);

            var excluido = BancoDeTeste.Copia(_banco.Servico<IResponsavelAcademiaAppService>().Selecionar(responsavel.Id));
            excluido.Responsavel = new Atleta { Id = ana.AtletaId };
            _banco.Servico<IResponsavelAcademiaAppService>().Excluir(excluido);
            Assert.Null(_banco.Servico<IResponsavelAcademiaAppService>().Selecionar(responsavel.Id));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(ana.AtletaId));
        }

        [Fact]
        public void Usuario_autentica_por_email_e_senha_confere_a_chave_e_da_o_codigo_da_academia()
        {
            var academia = NovaAcademia("Dojo Central", "dojo@exemplo.com");
            var ana = NovoAtleta(academia.Id, "Ana", "ana@exemplo.com");
            _banco.Executar("UPDATE Usuarios SET Chave = 'ABC123' WHERE Id = @p0", ana.Atleta.UsuarioId);
            _banco.Executar("INSERT INTO Usuarios (Email, Senha, Ativo, Tipo) VALUES ('admin@exemplo.com', 'SENHA', 1, 1)");
            var app = _banco.Servico<IUsuarioAppService>();

            var usuario = app.Autenticar("Ana@Exemplo.com", "segredo");
            Assert.Equal(ana.Atleta.UsuarioId, usuario.Id);
            Assert.Null(app.Autenticar("ana@exemplo.com", "errada"));
            Assert.Null(app.Autenticar("ninguem@exemplo.com", "segredo"));
            Assert.Equal(usuario.Id, app.VerificaUsuarioChave("ana@exemplo.com", "abc123").Id);
            Assert.Null(app.VerificaUsuarioChave("ana@exemplo.com", "outra"));
            Assert.Equal(academia.Id, app.RetornaCodigoAcademia(usuario));
            Assert.Null(app.RetornaCodigoAcademia(app.Autenticar("admin@exemplo.com", "senha")));
        }
    }
}
