/*
 * Drives the Web API controllers through an in-memory HttpServer built by WebApiConfig.Register,
 * with an HttpClient that sends HTTP Basic credentials for a user the constructor adds. Enviar
 * builds each request, serializes the body as JSON and signs the thread out first. Texto reads the
 * body and inflates it when it is deflate-encoded, and Ok and Erro assert status 200 or 400 before
 * returning that text. The tests check the JSON each route returns, the quoted messages for
 * success and failure, the per-user filtering of academy managers, and the 401 for missing or
 * wrong credentials.
 */
using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Enum;
using ProjetoTorneio.WebApi;
using Xunit;

namespace ProjetoTorneio.Tests
{
    /// <summary>
    /// The four controllers through an in-memory server set up by WebApiConfig.Register, signed in
    /// with HTTP Basic as a user of the database.
    /// </summary>
    public class WebApiTest : IDisposable
    {
        /// <summary>
        /// Rows added through its services are seen by the HTTP routes, and rows the routes delete
        /// are gone when read back through it.
        /// </summary>
        private readonly BancoDeTeste _banco = new BancoDeTeste();
        private readonly HttpServer _servidor;
        private readonly HttpClient _cliente;

        public WebApiTest()
        {
            _banco.CadastrarCidadeEGraduacao();
            // The admin e-mail and password become the default Basic credentials. "Europa" is
            // added after the seeded continent and becomes Id 2, the ContinenteId the Portugal
            // requests use.
            _banco.Servico<IUsuarioAppService>().Adicionar(new Usuario { Email = "admin@exemplo.com", Senha = "senha", Ativo = 1, Tipo = 1 });
            _banco.Servico<IContinenteAppService>().Adicionar(new Continente { Nome = "Europa" });
            // Usar is called after the seed rows and before the server is built.
            _banco.Usar();
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            _servidor = new HttpServer(config);
            // The trailing slash in BaseAddress lets relative routes such as "pais/info" resolve
            // under /api/.
            _cliente = new HttpClient(_servidor) { BaseAddress = new Uri("http://localhost/api/") };
            Entrar("admin@exemplo.com", "senha");
        }

        public void Dispose()
        {
            // The client is disposed before the server it sends through, and the database last.
            _cliente.Dispose();
            _servidor.Dispose();
            _banco.Dispose();
        }

        private void Entrar(string email, string senha)
        {
            // Basic scheme: the Base64 of "email:senha" in UTF-8. The header is set on the client,
            // so every later request uses it until Entrar is called again.
            _cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(email + ":" + senha)));
        }

        private HttpResponseMessage Enviar(HttpMethod metodo, string rota, object corpo = null)
        {
            // The in-memory server takes the thread's principal as the request's default one, where
            // the web host takes that of the request; each request starts signed out, as there.
            System.Threading.Thread.CurrentPrincipal = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(""), null);
            var pedido = new HttpRequestMessage(metodo, rota);
            if (corpo != null)
                pedido.Content = new StringContent(JObject.FromObject(corpo).ToString(), Encoding.UTF8, "application/json");
            // Blocks on the response, so each test runs its requests one after another.
            return _cliente.SendAsync(pedido).Result;
        }

        /// <summary>
        /// The body as text, inflated when it comes deflate-compressed.
        /// </summary>
        private static string Texto(HttpResponseMessage resposta)
        {
            var bytes = resposta.Content.ReadAsByteArrayAsync().Result;
            // Without a deflate encoding the bytes are read as UTF-8 as they are.
            if (!resposta.Content.Headers.ContentEncoding.Contains("deflate"))
                return Encoding.UTF8.GetString(bytes);
            using (var leitor = new StreamReader(new DeflateStream(new MemoryStream(bytes), CompressionMode.Decompress)))
                return leitor.ReadToEnd();
        }

        private string Ok(HttpMethod metodo, string rota, object corpo = null)
        {
            var resposta = Enviar(metodo, rota, corpo);
            var texto = Texto(resposta);
            // The body is the assertion message, so a wrong status shows the server's error text.
            Assert.True(resposta.StatusCode == HttpStatusCode.OK, texto);
            return texto;
        }

        private string Erro(HttpMethod metodo, string rota, object corpo = null)
        {
            var resposta = Enviar(metodo, rota, corpo);
            Assert.Equal(HttpStatusCode.BadRequest, resposta.StatusCode);
            return Texto(resposta);
        }

        [Fact]
        public void Pais_e_listado_cadastrado_consultado_alterado_pesquisado_por_continente_e_excluido()
        {
            // A success returns its message as a JSON string, hence the quotes around
            // Mensagens.InclusaoOk.
            Assert.Equal("\"" + Mensagens.InclusaoOk + "\"", Ok(HttpMethod.Post, "pais/cadastro", new { Nome = "Portugal", ContinenteId = 2, CodigoArea = 351 }));

            var resposta = Enviar(HttpMethod.Get, "pais");
            // The list comes deflate-compressed as application/json. BRASIL, with a null
            // CodigoArea, comes from the constructor's seed.
            Assert.Equal("deflate", string.Join(",", resposta.Content.Headers.ContentEncoding));
            Assert.Equal("application/json", resposta.Content.Headers.ContentType.MediaType);
            Assert.Equal("[{\"Id\":1,\"Nome\":\"BRASIL\",\"CodigoArea\":null,\"ContinenteNome\":\"AMÉRICA DO SUL\"},{\"Id\":2,\"Nome\":\"PORTUGAL\",\"CodigoArea\":351,\"ContinenteNome\":\"EUROPA\"}]", Texto(resposta));

            var pais = JObject.Parse(Ok(HttpMethod.Get, "pais/info?id=2"));
            Assert.Equal("PORTUGAL", (string)pais["Nome"]);
            // The fetched object is edited and PUT back whole, so every other field is sent as it
            // was read.
            pais["CodigoArea"] = 3510;
            Assert.Equal("\"" + Mensagens.AlteracaoOk + "\"", Ok(HttpMethod.Put, "pais/cadastro", pais));

            // This route returns a nested Continente object, where the plain list gives only
            // ContinenteNome.
            var porContinente = (JObject)JArray.Parse(Ok(HttpMethod.Get, "pais/continente?id=2")).Single();
            Assert.Equal(3510, (int)porContinente["CodigoArea"]);
            Assert.Equal("EUROPA", (string)porContinente["Continente"]["Nome"]);

            // Deletion takes the entity in the request body, even on DELETE.
            Assert.Equal("\"" + Mensagens.ExclusaoOk + "\"", Ok(HttpMethod.Delete, "pais/exclusao", pais));
            Assert.Equal("[]", Ok(HttpMethod.Get, "pais/continente?id=2"));
        }

        [Fact]
        public void Premiacao_e_premiacao_por_categoria_sao_listadas_cadastradas_consultadas_alteradas_e_excluidas()
        {
            _banco.Servico<ITorneioAppService>().Adicionar(new Torneio { Descricao = "Copa Verão", Data = new DateTime(2027, 2, 6), Status = StatusTorneio.Aberto });
            _banco.Servico<ICategoriaTorneioAppService>().Adicionar(new CategoriaTorneio { TorneioId = 1, Descricao = "Adulto" });
            // The prize and prize category are created over HTTP on top of a tournament and a
            // tournament category added through _banco.
            Ok(HttpMethod.Post, "premiacao/cadastro", new { TorneioId = 1 });
            Assert.Equal(1, (int)JArray.Parse(Ok(HttpMethod.Get, "premiacao")).Single()["TorneioId"]);
            Ok(HttpMethod.Post, "premiacaocategoria/cadastro", new { PremiacaoId = 1, CatTorneioId = 1 });
            Assert.Equal(1, (int)JArray.Parse(Ok(HttpMethod.Get, "premiacaocategoria")).Single()["CatTorneioId"]);

            var premiacao = JObject.Parse(Ok(HttpMethod.Get, "premiacao/info?id=1"));
            premiacao["TorneioId"] = 2;
            Ok(HttpMethod.Put, "premiacao/cadastro", premiacao);
            Assert.Equal(2, (int)JObject.Parse(Ok(HttpMethod.Get, "premiacao/info?id=1"))["TorneioId"]);
            var categoria = JObject.Parse(Ok(HttpMethod.Get, "premiacaocategoria/info?id=1"));
            categoria["CatTorneioId"] = 5;
            Ok(HttpMethod.Put, "premiacaocategoria/cadastro", categoria);
            Assert.Equal(5, (int)JObject.Parse(Ok(HttpMethod.Get, "premiacaocategoria/info?id=1"))["CatTorneioId"]);

            // The prize category is deleted before the prize it refers to.
            Ok(HttpMethod.Delete, "premiacaocategoria/exclusao", categoria);
            Ok(HttpMethod.Delete, "premiacao/exclusao", premiacao);
            Assert.Equal("[]", Ok(HttpMethod.Get, "premiacaocategoria"));
            Assert.Equal("[]", Ok(HttpMethod.Get, "premiacao"));
        }

        [Fact]
        public void Responsavel_ve_so_a_sua_academia_e_quem_nao_tem_academia_ve_todas()
        {
            // Two academies, each with its own responsible athlete. The admin has no academy and
            // sees both managers.
            _banco.CadastrarAtleta(_banco.CadastrarAcademia("Dojo Central", "central@exemplo.com").Id, "Ana", "ana@exemplo.com", responsavel: true);
            _banco.CadastrarAtleta(_banco.CadastrarAcademia("Dojo Norte", "norte@exemplo.com").Id, "Rui", "rui@exemplo.com", responsavel: true);
            Ok(HttpMethod.Post, "responsavelacademia/cadastro", new { AcademiaId = 1, ResponsavelId = 1, Ativo = 1 });
            Ok(HttpMethod.Post, "responsavelacademia/cadastro", new { AcademiaId = 2, ResponsavelId = 2, Ativo = 1 });

            Assert.Equal(2, JArray.Parse(Ok(HttpMethod.Get, "responsavelacademia")).Count);
            // Signed in as Ana, the list holds only her own academy's manager.
            Entrar("ana@exemplo.com", "ana");
            Assert.Equal("[{\"Id\":1,\"Nome\":\"ANA\",\"Academia\":\"DOJO CENTRAL\"}]", Ok(HttpMethod.Get, "responsavelacademia"));

            // The info route returns manager 2 by Id even though Ana's list does not show it.
            var responsavel = JObject.Parse(Ok(HttpMethod.Get, "responsavelacademia/info?id=2"));
            // Rui's manager row is set inactive, so once Rui signs in the list is empty.
            responsavel["Ativo"] = 0;
            Ok(HttpMethod.Put, "responsavelacademia/cadastro", responsavel);
            Entrar("rui@exemplo.com", "rui");
            Assert.Equal("[]", Ok(HttpMethod.Get, "responsavelacademia"));

            // The delete body needs a Responsavel object holding Id 2. Besides the manager row,
            // the delete also removes athlete 2, as the last line shows.
            responsavel["Responsavel"] = new JObject { ["Id"] = 2 };
            Ok(HttpMethod.Delete, "responsavelacademia/exclusao", responsavel);
            // A missing Id comes back with status 200 and the JSON literal null.
            Assert.Equal("null", Ok(HttpMethod.Get, "responsavelacademia/info?id=2"));
            Assert.Null(_banco.Servico<IAtletaAppService>().Selecionar(2));
        }

        [Fact]
        public void Sem_credenciais_ou_com_senha_errada_toda_rota_responde_401()
        {
            foreach (var rota in new[] { "pais", "premiacao", "premiacaocategoria", "responsavelacademia/info?id=1" })
            {
                // The header is cleared and then set to a wrong password each time round, so every
                // route is tried both ways.
                _cliente.DefaultRequestHeaders.Authorization = null;
                Assert.Equal(HttpStatusCode.Unauthorized, Enviar(HttpMethod.Get, rota).StatusCode);
                Entrar("admin@exemplo.com", "errada");
                Assert.Equal(HttpStatusCode.Unauthorized, Enviar(HttpMethod.Get, rota).StatusCode);
            }
            Entrar("ninguem@exemplo.com", "senha");
            // An unknown e-mail is refused even on a POST; after signing in as admin again there
            // is still a single country, so Espanha was not added.
            Assert.Equal(HttpStatusCode.Unauthorized, Enviar(HttpMethod.Post, "pais/cadastro", new { Nome = "Espanha", ContinenteId = 1 }).StatusCode);
            Entrar("admin@exemplo.com", "senha");
            Assert.Single(JArray.Parse(Ok(HttpMethod.Get, "pais")));
        }

        [Fact]
        public void Controladores_respondem_400_com_a_mensagem_do_erro()
        {
            // The empty id binds as null, and reading its value throws. The controller returns
            // that exception's message as a 400 body, which is the pattern for all four routes.
            Assert.Equal("\"Nullable object must have a value.\"", Erro(HttpMethod.Get, "pais/info?id="));
            Erro(HttpMethod.Get, "premiacao/info?id=");
            Erro(HttpMethod.Get, "premiacaocategoria/info?id=");
            Erro(HttpMethod.Get, "responsavelacademia/info?id=");
            // Errors from the services reach the client unchanged as quoted strings: a duplicate
            // name in another case, an empty name, and a delete or update of the missing Id 99.
            Assert.Equal("\"" + Mensagens.NomeJaCadastrado + "\"", Erro(HttpMethod.Post, "pais/cadastro", new { Nome = "brasil", ContinenteId = 1 }));
            Assert.Equal("\"" + Mensagens.NomeInvalido + "\"", Erro(HttpMethod.Put, "pais/cadastro", new { Id = 1, Nome = "", ContinenteId = 1 }));
            Assert.Equal("\"Exclusão não realizada ! Existem registros vinculados !\"", Erro(HttpMethod.Delete, "premiacao/exclusao", new { Id = 99 }));
            Assert.Equal("\"Alteração não realizada !\"", Erro(HttpMethod.Put, "premiacaocategoria/cadastro", new { Id = 99, PremiacaoId = 1, CatTorneioId = 1 }));
        }
    }
}
