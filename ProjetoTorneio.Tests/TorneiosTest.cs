/*
 * Runs each tournament-related entity through add, select, list, update and delete with the
 * generic Cadastro helper, on a database the constructor seeds through CadastrarCidadeEGraduacao.
 * Cadastro works through IAppServiceBase<T>, so one helper covers every service; each call
 * supplies how to read the Id, what to change and which field to check. The list is captured as
 * JSON before the update, so the expected strings show each row as first stored. Some rows are
 * added outside Cadastro so that later calls have Ids to refer to, and the category test also
 * checks validation messages.
 */
using System;
using System.Linq;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Enum;
using Xunit;

namespace ProjetoTorneio.Tests
{
    /// <summary>
    /// Tournaments and what hangs on them, classes, categories, divisions, graduations and
    /// settings, through the application services: add, select, list, update, delete.
    /// </summary>
    public class TorneiosTest : IDisposable
    {
        private readonly BancoDeTeste _banco = new BancoDeTeste();

        public TorneiosTest()
        {
            // Runs before every test, because xUnit builds a new instance per test.
            _banco.CadastrarCidadeEGraduacao();
        }

        public void Dispose()
        {
            _banco.Dispose();
        }

        /// <summary>
        /// Adds the entity, reads it back, lists it, changes it as a client would and deletes it;
        /// gives the list's rows as JSON.
        /// </summary>
        private string[] Cadastro<TApp, T>(T novo, Func<T, int> id, Action<T> alterar, Func<T, object> campo, object esperado)
            where TApp : IAppServiceBase<T> where T : class
        {
            _banco.Servico<TApp>().Adicionar(novo);
            // Adicionar must fill the Id on the instance it is given; every later step keys on
            // id(novo).
            Assert.True(id(novo) > 0);
            // The change is made on what Copia returns, not on the selected instance, and then
            // sent through Alterar, as a client would do.
            var lido = BancoDeTeste.Copia(_banco.Servico<TApp>().Selecionar(id(novo)));
            // The list is read before the update, so the JSON returned by this helper shows the
            // row as added.
            var linhas = LocalidadesTest.Linhas(_banco.Servico<TApp>().Listar()).ToArray();

            alterar(lido);
            _banco.Servico<TApp>().Alterar(lido);
            // The field is read back through a fresh Selecionar, so it reflects the stored value,
            // not the local object.
            Assert.Equal(esperado, campo(_banco.Servico<TApp>().Selecionar(id(novo))));

            // Deletes with another Copia of the changed row; the null select afterwards shows the
            // row is gone.
            _banco.Servico<TApp>().Excluir(BancoDeTeste.Copia(lido));
            Assert.Null(_banco.Servico<TApp>().Selecionar(id(novo)));
            return linhas;
        }

        [Fact]
        public void Torneio_e_listado_com_o_status_pelo_nome()
        {
            var linhas = Cadastro<ITorneioAppService, Torneio>(
                new Torneio { Descricao = "Copa Verão", Data = new DateTime(2027, 2, 6), InscInicial = new DateTime(2027, 1, 1), Status = StatusTorneio.Aberto },
                t => t.Id, t => t.Status = StatusTorneio.Encerrado, t => t.Status, StatusTorneio.Encerrado);
            // Status is serialized by name ("Aberto"), Descricao is in upper case, dates are in
            // ISO form, and InscFinal, never set, appears as null. This is the row before its
            // status became Encerrado.
            Assert.Equal(new[] { "{\"Id\":1,\"Data\":\"2027-02-06T00:00:00\",\"Descricao\":\"COPA VERÃO\",\"InscInicial\":\"2027-01-01T00:00:00\",\"InscFinal\":null,\"Status\":\"Aberto\"}" }, linhas);
        }

        [Fact]
        public void Classe_e_pesquisada_pelo_nome_e_categoria_so_e_gravada_valida()
        {
            // Juvenil is deleted at the end of its cycle, so the search below runs over Adulto and
            // Master only.
            Cadastro<IClasseAppService, Classe>(new Classe { Nome = "Juvenil", IdadeInicial = 16, IdadeFinal = 17 },
                c => c.Id, c => c.IdadeFinal = 18, c => c.IdadeFinal, 18);
            _banco.Servico<IClasseAppService>().Adicionar(new Classe { Nome = "Adulto" });
            _banco.Servico<IClasseAppService>().Adicionar(new Classe { Nome = "Master" });
            // PesquisarNome matches part of the name: "dul" finds ADULTO and not MASTER.
            Assert.Equal(new[] { "ADULTO" }, _banco.Servico<IClasseAppService>().PesquisarNome("dul").Select(c => c.Nome));
            // Division names are also stored in upper case, so "Médio" reads back as "MÉDIO".
            Cadastro<IDivisaoAppService, Divisao>(new Divisao { Nome = "Leve" }, d => d.Id, d => d.Nome = "Médio", d => d.Nome, "MÉDIO");
            _banco.Servico<IDivisaoAppService>().Adicionar(new Divisao { Nome = "Pesado" });

            Cadastro<ICategoriaAppService, Categoria>(
                new Categoria { Descricao = "Adulto pesado", IdadeInicial = 18, PesoInicial = 90, ClasseId = 2, DivisaoId = 2 },
                c => c.Id, c => c.PesoFinal = 120.5m, c => c.PesoFinal, 120.5m);

            Assert.Equal("Nenhum peso foi informado !", Assert.ThrowsAny<Exception>(() => _banco.Servico<ICategoriaAppService>().Adicionar(
                new Categoria { Descricao = "Sem peso", IdadeInicial = 18, ClasseId = 2, DivisaoId = 2 })).Message);
            var categoria = new Categoria { Descricao = "Master", IdadeInicial = 30, PesoFinal = 80, ClasseId = 3, DivisaoId = 2 };
            _banco.Servico<ICategoriaAppService>().Adicionar(categoria);
            // The description is emptied locally and sent as a Copia, so the refusal comes from
            // validation on update, not on add.
            categoria.Descricao = "";
            Assert.Equal(Mensagens.DescricaoInvalida, Assert.ThrowsAny<Exception>(() => _banco.Servico<ICategoriaAppService>().Alterar(BancoDeTeste.Copia(categoria))).Message);
            Assert.Equal(Mensagens.ObjetoNulo, Assert.ThrowsAny<Exception>(() => _banco.Servico<ICategoriaAppService>().Adicionar(null)).Message);
        }

        [Fact]
        public void Torneio_recebe_academias_categorias_inscricoes_organizadores_premios_e_valores()
        {
            // The academy and athlete come from BancoDeTeste helpers. Ana is also added as the
            // academy's manager; the inscription and organizer rows below use Id 1, and their
            // lists show ANA.
            var academia = _banco.CadastrarAcademia("Dojo Central", "dojo@exemplo.com");
            var ana = _banco.CadastrarAtleta(academia.Id, "Ana", "ana@exemplo.com", responsavel: true);
            _banco.Servico<IResponsavelAcademiaAppService>().Adicionar(new ResponsavelAcademia { AcademiaId = academia.Id, ResponsavelId = ana.AtletaId, Ativo = 1 });
            _banco.Servico<ITorneioAppService>().Adicionar(new Torneio { Descricao = "Copa Verão", Data = new DateTime(2027, 2, 6), Status = StatusTorneio.Aberto });
            // This prize stays in place, so the prize category and prize value below can refer to
            // PremiacaoId 1 while the prize added through Cadastro goes through its own cycle.
            _banco.Servico<IPremiacaoAppService>().Adicionar(new Premiacao { TorneioId = 1 });

            // The academy-tournament list shows the academy and tournament names instead of their
            // Ids.
            Assert.Equal(new[] { "{\"Id\":1,\"Academia\":\"DOJO CENTRAL\",\"Torneio\":\"COPA VERÃO\"}" },
                Cadastro<IAcademiaTorneioAppService, AcademiaTorneio>(new AcademiaTorneio { AcademiaId = 1, TorneioId = 1 },
                    a => a.Id, a => a.TorneioId = 2, a => a.TorneioId, 2));

            // This category is kept, so the inscription, prize category and inscription value
            // below can use its Id; the second category goes through the full cycle.
            var categoria = new CategoriaTorneio { TorneioId = 1, Descricao = "Adulto leve", Classe = "Adulto", Divisao = "Leve", IdadeInicial = 18, PesoFinal = 70.5m };
            _banco.Servico<ICategoriaTorneioAppService>().Adicionar(categoria);
            Cadastro<ICategoriaTorneioAppService, CategoriaTorneio>(new CategoriaTorneio { TorneioId = 1, Descricao = "Outra" },
                c => c.Id, c => c.IdadeFinal = 40, c => c.IdadeFinal, 40);

            // The inscription row shows the athlete, category and tournament by name and Status as
            // the number 1; PesoAtleta is not part of the list.
            Assert.Equal(new[] { "{\"Id\":1,\"Data\":\"2027-01-10T00:00:00\",\"Atleta\":\"ANA\",\"Status\":1,\"AtletaPagou\":true,\"ResponsavelPagou\":false,\"Categoria\":\"ADULTO LEVE\",\"Torneio\":\"COPA VERÃO\"}" },
                Cadastro<IInscricaoAppService, Inscricao>(
                    new Inscricao { AtletaAcaId = 1, ResponsavelAcaId = 1, TorneioId = 1, CategoriaId = categoria.Id, Data = new DateTime(2027, 1, 10), Status = 1, AtletaPagou = true, PesoAtleta = 69.8m },
                    i => i.Id, i => i.ResponsavelPagou = true, i => i.ResponsavelPagou, true));

            Assert.Equal(new[] { "{\"Id\":1,\"Responsavel\":\"ANA\",\"Torneio\":\"COPA VERÃO\"}" },
                Cadastro<IOrganizadorTorneioAppService, OrganizadorTorneio>(new OrganizadorTorneio { TorneioId = 1, ResAcaId = 1 },
                    o => o.Id, o => o.TorneioId = 3, o => o.TorneioId, 3));

            Cadastro<IPremiacaoAppService, Premiacao>(new Premiacao { TorneioId = 1 }, p => p.Id, p => p.TorneioId = 4, p => p.TorneioId, 4);
            Cadastro<IPremCategoriaAppService, PremiacaoCategoria>(new PremiacaoCategoria { PremiacaoId = 1, CatTorneioId = categoria.Id },
                p => p.Id, p => p.CatTorneioId = 9, p => p.CatTorneioId, 9);
            Cadastro<IValorPremiacaoAppService, ValorPremiacao>(new ValorPremiacao { PremiacaoId = 1, Colocacao = 1, ValorPremio = 500m },
                v => v.Id, v => v.ValorPremio = 750.25m, v => v.ValorPremio, 750.25m);
            Cadastro<IValorInscricaoAppService, ValorInscricao>(new ValorInscricao { CatTorneioId = categoria.Id, TorneioId = 1, TipoValor = "n", Valor = 80m, DataInicio = new DateTime(2027, 1, 1), Class = 1 },
                v => v.Id, v => v.Valor = 95.5m, v => v.Valor, 95.5m);
            // Graduation names are stored in upper case, so "Faixa roxa" reads back as "FAIXA
            // ROXA".
            Cadastro<IGraduacaoAppService, Graduacao>(new Graduacao { Nome = "Faixa marrom" }, g => g.Id, g => g.Nome = "Faixa roxa", g => g.Nome, "FAIXA ROXA");
            Cadastro<IConfiguracaoAppService, Configuracao>(new Configuracao { HabEnvioEmail = true, Email = "torneio@exemplo.com", Smtp = "smtp.exemplo.com", Porta = 587 },
                c => c.Id, c => c.Porta = 465, c => c.Porta, 465);
        }
    }
}
