/*
 * Exercises the location services (continent, country, state, city) against a BancoDeTeste that
 * xUnit creates and disposes for each test. Entities are added parent first, so each child can
 * take its parent's generated Id, and deleted child first. Results are compared as JSON lines
 * built by Linhas, so the expected strings pin down casing, property order and which fields each
 * list carries. The second test checks the messages for duplicate, empty and null input and for a
 * missing Id. The third checks that reading a row and then saving another leaves the read row as
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using Xunit;

namespace ProjetoTorneio.Tests
{
    /// <summary>
    /// Continents, countries, states and cities through their application services.
    /// </summary>
    public class LocalidadesTest : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// database; the expected Ids of 1 rely on that.
        /// </summary>
        private readonly BancoDeTeste _banco = new BancoDeTeste();

        /// <summary>
        /// xUnit calls this after each test, releasing that test's database.
        /// </summary>
        public void Dispose()
        {
            _banco.Dispose();
        }

        /// <summary>
        /// Serializes each item with Json.NET's default settings, one string per item, so
        /// assertions compare whole rows, property order and null fields included. It takes any
        /// non-generic IEnumerable, so TorneiosTest reuses it for every service. Example: a listed
        /// continent with Id 1 and Nome "AMÉRICA DO SUL" becomes {"Id":1,"Nome":"AMÉRICA DO SUL"}.
        /// </summary>
        internal static List<string> Linhas(System.Collections.IEnumerable lista)
        {
            return lista.Cast<object>().Select(o => Newtonsoft.Json.JsonConvert.SerializeObject(o)).ToList();
        }

        [Fact]
        public void Continente_pais_estado_e_cidade_sao_cadastrados_pesquisados_alterados_e_excluidos()
        {
            var continente = new Continente { Nome = "América do Sul" };
            // Adicionar fills continente.Id, which the country uses on the next line as its
            // foreign key; the same holds for each following add, so this order of adds is
            // required.
            _banco.Servico<IContinenteAppService>().Adicionar(continente);
            var pais = new Pais { Nome = "Brasil", ContinenteId = continente.Id, CodigoArea = 55 };
            // Adicionar returns the very instance it was given.
            Assert.Same(pais, _banco.Servico<IPaisAppService>().Adicionar(pais));
            var estado = new Estado { Sigla = "sp", PaisId = pais.Id };
            _banco.Servico<IEstadoAppService>().Adicionar(estado);
            var cidade = new Cidade { Nome = "São Paulo", EstadoId = estado.Id };
            _banco.Servico<ICidadeAppService>().Adicionar(cidade);

            // Names are stored in upper case: "América do Sul" lists as "AMÉRICA DO SUL", and the
            // state's "sp" shows as "SP" in the city row. Country rows carry the continent's name
            // instead of its Id.
            Assert.Equal(new[] { "{\"Id\":1,\"Nome\":\"AMÉRICA DO SUL\"}" }, Linhas(_banco.Servico<IContinenteAppService>().Listar()));
            Assert.Equal(new[] { "{\"Id\":1,\"Nome\":\"BRASIL\",\"CodigoArea\":55,\"ContinenteNome\":\"AMÉRICA DO SUL\"}" }, Linhas(_banco.Servico<IPaisAppService>().Listar()));
            Assert.Equal(new[] { "{\"Id\":1,\"Nome\":\"SÃO PAULO\",\"Sigla\":\"SP\",\"EstadoId\":1}" }, Linhas(_banco.Servico<ICidadeAppService>().Listar()));

            Assert.Equal("BRASIL", _banco.Servico<IPaisAppService>().PesquisarPorContinente(continente.Id).Single().Nome);
            // A null continent Id matches no country at all, not every country.
            Assert.Empty(_banco.Servico<IPaisAppService>().PesquisarPorContinente(null));
            Assert.Equal("SP", _banco.Servico<IEstadoAppService>().PesquisarPorPais(pais.Id).Single().Sigla);
            Assert.Equal("SÃO PAULO", _banco.Servico<ICidadeAppService>().PesquisarPorEstado(estado.Id).Single().Nome);
            // The name search matches part of the name and ignores case, accents included: "são"
            // finds "SÃO PAULO", while "rio" finds nothing.
            Assert.Equal("SÃO PAULO", _banco.Servico<ICidadeAppService>().PesquisarPorNome("são").Single().Nome);
            Assert.Empty(_banco.Servico<ICidadeAppService>().PesquisarPorNome("rio"));

            // Alterar gets a new object that carries only the existing Id and the new values, not
            // the instance that was added.
            _banco.Servico<IPaisAppService>().Alterar(new Pais { Id = pais.Id, Nome = "Brasil", ContinenteId = continente.Id, CodigoArea = 21 });
            Assert.Equal(21, _banco.Servico<IPaisAppService>().Selecionar(pais.Id).CodigoArea);
            _banco.Servico<ICidadeAppService>().Alterar(new Cidade { Id = cidade.Id, Nome = "Campinas", EstadoId = estado.Id });
            Assert.Equal("CAMPINAS", _banco.Servico<ICidadeAppService>().Selecionar(cidade.Id).Nome);
            // The state change is not read back; it only has to go through while the city still
            // refers to the state.
            _banco.Servico<IEstadoAppService>().Alterar(new Estado { Id = estado.Id, Sigla = "RJ", PaisId = pais.Id });
            _banco.Servico<IContinenteAppService>().Alterar(new Continente { Id = continente.Id, Nome = "América" });
            Assert.Equal("AMÉRICA", _banco.Servico<IContinenteAppService>().Selecionar(continente.Id).Nome);

            var cidades = _banco.Servico<ICidadeAppService>();
            // Each row is selected again and passed to Excluir, children before parents, ending
            // with four empty lists.
            cidades.Excluir(cidades.Selecionar(cidade.Id));
            var estados = _banco.Servico<IEstadoAppService>();
            estados.Excluir(estados.Selecionar(estado.Id));
            var paises = _banco.Servico<IPaisAppService>();
            paises.Excluir(paises.Selecionar(pais.Id));
            var continentes = _banco.Servico<IContinenteAppService>();
            continentes.Excluir(continentes.Selecionar(continente.Id));
            Assert.Empty(Linhas(_banco.Servico<ICidadeAppService>().Listar()));
            Assert.Empty(Linhas(_banco.Servico<IEstadoAppService>().Listar()));
            Assert.Empty(Linhas(_banco.Servico<IPaisAppService>().Listar()));
            Assert.Empty(Linhas(_banco.Servico<IContinenteAppService>().Listar()));
        }

        [Fact]
        public void Nome_repetido_e_recusado_ignorando_maiusculas_mas_a_propria_linha_passa_na_alteracao()
        {
            var continente = new Continente { Nome = "Europa" };
            _banco.Servico<IContinenteAppService>().Adicionar(continente);
            var pais = new Pais { Nome = "Itália", ContinenteId = continente.Id };
            _banco.Servico<IPaisAppService>().Adicionar(pais);
            var estado = new Estado { Sigla = "RM", PaisId = pais.Id };
            _banco.Servico<IEstadoAppService>().Adicionar(estado);
            var cidade = new Cidade { Nome = "Óstia", EstadoId = estado.Id };
            _banco.Servico<ICidadeAppService>().Adicionar(cidade);

            // Duplicates are refused ignoring case, accented letters included: "europa", "ITÁLIA"
            // and "óstia" each clash with a row already stored.
            Assert.Equal(Mensagens.NomeJaCadastrado, Assert.ThrowsAny<Exception>(() => _banco.Servico<IContinenteAppService>().Adicionar(new Continente { Nome = "europa" })).Message);
            Assert.Equal(Mensagens.NomeJaCadastrado, Assert.ThrowsAny<Exception>(() => _banco.Servico<IPaisAppService>().Adicionar(new Pais { Nome = "ITÁLIA", ContinenteId = continente.Id })).Message);
            Assert.Equal(Mensagens.NomeJaCadastrado, Assert.ThrowsAny<Exception>(() => _banco.Servico<ICidadeAppService>().Adicionar(new Cidade { Nome = "óstia", EstadoId = estado.Id })).Message);

            var outro = new Pais { Nome = "França", ContinenteId = continente.Id };
            _banco.Servico<IPaisAppService>().Adicionar(outro);
            // Renaming a row to its own name in another case passes, but renaming it to another
            // row's name fails on the next line.
            _banco.Servico<IPaisAppService>().Alterar(new Pais { Id = outro.Id, Nome = "frança", ContinenteId = continente.Id });
            Assert.Equal(Mensagens.NomeJaCadastrado, Assert.ThrowsAny<Exception>(() => _banco.Servico<IPaisAppService>().Alterar(new Pais { Id = outro.Id, Nome = "Itália", ContinenteId = continente.Id })).Message);

            // An empty name gives NomeInvalido, and a null entity gives ObjetoNulo.
            Assert.Equal(Mensagens.NomeInvalido, Assert.ThrowsAny<Exception>(() => _banco.Servico<IPaisAppService>().Adicionar(new Pais { Nome = "", ContinenteId = continente.Id })).Message);
            Assert.Equal(Mensagens.ObjetoNulo, Assert.ThrowsAny<Exception>(() => _banco.Servico<ICidadeAppService>().Adicionar(null)).Message);

            // Selecting a missing Id returns null instead of throwing. Updating or deleting Id 999
            // throws with the fixed texts below, and the delete reports the linked-records
            // message.
            Assert.Null(_banco.Servico<IPaisAppService>().Selecionar(999));
            Assert.Equal("Alteração não realizada !", Assert.ThrowsAny<Exception>(() => _banco.Servico<IPaisAppService>().Alterar(new Pais { Id = 999, Nome = "Japão", ContinenteId = continente.Id })).Message);
            Assert.Equal("Exclusão não realizada ! Existem registros vinculados !", Assert.ThrowsAny<Exception>(() => _banco.Servico<IContinenteAppService>().Excluir(new Continente { Id = 999 })).Message);
        }

        [Fact]
        public void Gravar_nao_altera_linhas_apenas_lidas()
        {
            // The row is inserted with raw SQL, so its name stays in mixed case and would only
            // turn upper case if the service saved it again.
            _banco.Executar("INSERT INTO Continentes (Nome) VALUES ('Europa');");
            var app = _banco.Servico<IContinenteAppService>();
            // The same service object reads row 1 and then adds another row. The read through
            // another Servico call still finds "Europa", so only the new row was written.
            app.Selecionar(1);
            app.Adicionar(new Continente { Nome = "Ásia" });
            Assert.Equal("Europa", _banco.Servico<IContinenteAppService>().Selecionar(1).Nome);
        }
    }
}
