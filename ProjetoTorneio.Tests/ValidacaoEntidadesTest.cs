/*
 * Calls each entity's Validar directly, without a database, and checks the message of the
 * exception it throws for each broken rule. Each test first validates a good instance and then
 * breaks one field at a time on a fresh one from a factory, so only one rule can fail per
 * assertion. Mensagem turns a failing call into its message. Some expected messages come from
 * Mensagens, and others are compared as literal text.
 */
using System;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Domain.Entities;
using Xunit;

namespace ProjetoTorneio.Tests
{
    /// <summary>
    /// The entities' Validar rules, reaching AssertionConcern and EmailAssertion as the program does.
    /// </summary>
    public class ValidacaoEntidadesTest
    {
        private static string Mensagem(Action validar)
        {
            // ThrowsAny accepts any exception type, so only the message text is checked; it fails
            // if Validar throws nothing.
            return Assert.ThrowsAny<Exception>(validar).Message;
        }

        private static Atleta NovoAtleta()
        {
            // A valid athlete with an e-mail and no Identidade, so clearing the e-mail later
            // leaves no means of identification.
            return new Atleta { Nome = "Ana", NomeIdent = "Aninha", DataNasc = new DateTime(2000, 1, 1), CidadeId = 1, GraduacaoId = 1, Usuario = new Usuario { Email = "ana@exemplo.com" } };
        }

        [Fact]
        public void Academia_exige_nome_cidade_e_email_valido()
        {
            Func<Academia> nova = () => new Academia { Nome = "Dojo Central", CidadeId = 1, Email = "dojo@exemplo.com" };
            // Must not throw; every case below changes just one field of this baseline.
            nova().Validar();

            var a = nova(); a.Nome = "";
            Assert.Equal(Mensagens.NomeInvalido, Mensagem(a.Validar));
            // 201 characters is one past the limit; 200 passes in the last test.
            a = nova(); a.Nome = new string('x', 201);
            Assert.Equal(Mensagens.NomeInvalido, Mensagem(a.Validar));
            a = nova(); a.CidadeId = 0;
            Assert.Equal("Cidade inválida !", Mensagem(a.Validar));
            a = nova(); a.Email = "dojo.exemplo.com";
            Assert.Equal("E-mail inválido !", Mensagem(a.Validar));
            // A null e-mail fails with the same message as a malformed one.
            a = nova(); a.Email = null;
            Assert.Equal("E-mail inválido !", Mensagem(a.Validar));
        }

        [Fact]
        public void Atleta_exige_nomes_cidade_graduacao_peso_e_um_meio_de_identificacao()
        {
            NovoAtleta().Validar();

            var a = NovoAtleta(); a.Nome = null;
            Assert.Equal(Mensagens.NomeInvalido, Mensagem(a.Validar));
            a = NovoAtleta(); a.NomeIdent = "";
            Assert.Equal("Nome de Identificação inválido !", Mensagem(a.Validar));
            a = NovoAtleta(); a.CidadeId = 0;
            Assert.Equal("Cidade inválida !", Mensagem(a.Validar));
            // A non-zero GraduacaoId can still be out of range: 1000000 fails.
            a = NovoAtleta(); a.GraduacaoId = 1000000;
            Assert.Equal("Graduação inválida !", Mensagem(a.Validar));

            // NovoAtleta leaves Peso unset and passes. Once Peso is set it must be above 0 and at
            // most 300: 300 passes, while 300.1 and 0 fail.
            a = NovoAtleta(); a.Peso = 300m;
            a.Validar();
            a.Peso = 300.1m;
            Assert.Equal("Peso inválido !", Mensagem(a.Validar));
            a.Peso = 0m;
            Assert.Equal("Peso inválido !", Mensagem(a.Validar));

            // With neither an e-mail nor an Identidade validation fails; setting Identidade alone,
            // with the e-mail still empty, is enough.
            a = NovoAtleta(); a.Usuario.Email = "";
            Assert.Equal("É necessário informar no mínimo o e-mail ou Nº de identidade do atleta !", Mensagem(a.Validar));
            a.Identidade = 123456;
            a.Validar();
        }

        [Fact]
        public void AtletaAcademia_exige_academia_e_um_atleta_valido()
        {
            // AtletaAcademia also validates its Atleta. A null Atleta gives "Atleta inválido !",
            // and a bad city inside the athlete surfaces with the athlete's own message.
            new AtletaAcademia { AcademiaId = 1, Atleta = NovoAtleta() }.Validar();

            Assert.Equal("Academia inválida !", Mensagem(new AtletaAcademia { AcademiaId = 0, Atleta = NovoAtleta() }.Validar));
            Assert.Equal("Atleta inválido !", Mensagem(new AtletaAcademia { AcademiaId = 1 }.Validar));
            var atleta = NovoAtleta(); atleta.CidadeId = 0;
            Assert.Equal("Cidade inválida !", Mensagem(new AtletaAcademia { AcademiaId = 1, Atleta = atleta }.Validar));
        }

        [Fact]
        public void Categoria_exige_faixas_de_idade_e_peso_descricao_classe_e_divisao()
        {
            Func<Categoria> nova = () => new Categoria { Descricao = "Adulto leve", IdadeInicial = 18, IdadeFinal = 0, PesoInicial = 0, PesoFinal = 70, ClasseId = 1, DivisaoId = 1 };
            nova().Validar();

            // Neither age is set here; the assertion after it shows that the failed Validar leaves
            // IdadeInicial at 0.
            var c = new Categoria { Descricao = "Sem faixas", ClasseId = 1, DivisaoId = 1, PesoFinal = 70 };
            Assert.Equal("Nenhuma idade foi informada !", Mensagem(c.Validar));
            Assert.Equal(0, c.IdadeInicial);
            // The baseline passes with IdadeFinal and PesoInicial at 0, so 0 leaves that bound
            // open. Age 18 with no upper bound does not trip the "final below initial" rule.
            c = nova(); c.PesoInicial = 0; c.PesoFinal = 0;
            Assert.Equal("Nenhum peso foi informado !", Mensagem(c.Validar));
            c = nova(); c.IdadeInicial = 30; c.IdadeFinal = 20;
            Assert.Equal("A idade final não pode ser menor que a idade inicial !", Mensagem(c.Validar));
            c = nova(); c.PesoInicial = 60; c.PesoFinal = 50;
            Assert.Equal("O Peso final não pode ser menor que o peso inicial !", Mensagem(c.Validar));
            // Ages above 200 fail on either bound, a negative initial weight fails, and a final
            // weight of 300.5 fails.
            c = nova(); c.IdadeInicial = 201;
            Assert.Equal("Idade inicial inválida !", Mensagem(c.Validar));
            c = nova(); c.IdadeFinal = 201;
            Assert.Equal("Idade final inválida !", Mensagem(c.Validar));
            c = nova(); c.PesoInicial = -1; c.PesoFinal = 0;
            Assert.Equal("Peso inicial inválido !", Mensagem(c.Validar));
            c = nova(); c.PesoFinal = 300.5m;
            Assert.Equal("Peso final inválido !", Mensagem(c.Validar));
            c = nova(); c.Descricao = "";
            Assert.Equal(Mensagens.DescricaoInvalida, Mensagem(c.Validar));
            c = nova(); c.ClasseId = 0;
            Assert.Equal("Classe inválida !", Mensagem(c.Validar));
            c = nova(); c.DivisaoId = 0;
            Assert.Equal("Divisão inválida !", Mensagem(c.Validar));
        }

        [Fact]
        public void Pais_Cidade_e_Continente_exigem_nome_de_1_a_200_caracteres()
        {
            new Pais { Nome = "Brasil" }.Validar();
            new Cidade { Nome = new string('x', 200) }.Validar();
            new Continente { Nome = "Europa" }.Validar();

            Assert.Equal(Mensagens.NomeInvalido, Mensagem(new Pais { Nome = "" }.Validar));
            Assert.Equal(Mensagens.NomeInvalido, Mensagem(new Cidade { Nome = new string('x', 201) }.Validar));
            // A Continente whose Nome was never set fails like an empty name.
            Assert.Equal(Mensagens.NomeInvalido, Mensagem(new Continente().Validar));
        }
    }
}
