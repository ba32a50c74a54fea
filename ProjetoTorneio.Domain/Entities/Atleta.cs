/*
 * Holds an Atleta's registration data and checks it in Validar. The checks run in this order:
 * names, birth date, city and graduation ids, weight, and last a contact rule. The contact rule
 * reads the linked Usuario, so that property must be loaded before Validar is called.
 */
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using System;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    public class Atleta
    {
        public Atleta()
        {
            // DataCad is stamped with the local clock at construction and keeps that value unless
            // a caller sets it.
            this.DataCad = DateTime.Now;
            this.AtletasAcademia = new List<AtletaAcademia>();
        }
        public int Id { get; set; }
        public string Nome { get; set; }
        public System.DateTime DataNasc { get; set; }
        public string Sexo { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Numero { get; set; }
        public int CidadeId { get; set; }
        public int UsuarioId { get; set; }
        public int Ativo { get; set; }
        public string NomeImg { get; set; }
        public string NomeIdent { get; set; }
        public System.DateTime DataCad { get; set; }
        public string Facebook { get; set; }
        public string Twitter { get; set; }
        public string Complemento { get; set; }
        public decimal? Peso { get; set; }
        public int? Identidade { get; set; }
        public int GraduacaoId { get; set; }
        public bool EResponsavel{get; set;}
        public virtual Cidade Cidade { get; set; }
        public virtual Usuario Usuario { get; set; }
        public virtual Graduacao Graduacao { get; set; }
        public virtual ICollection<AtletaAcademia> AtletasAcademia { get; set; }
        public virtual ICollection<ResponsavelAcademia> ResponsaveisAcademia { get; set; }

        public void Validar()
        {
            var peso = 300;
            AssertionConcern.AssertArgumentLength(Nome, 1, 200, Mensagens.NomeInvalido);
            AssertionConcern.AssertArgumentLength(NomeIdent, 1, 200,"Nome de Identificação inválido !");
            // An unset DataNasc holds DateTime.MinValue, so that value is passed as null for the
            // not-null assertion to catch.
            AssertionConcern.AssertArgumentNotNull(DataNasc == DateTime.MinValue ? (DateTime?)null : DataNasc, "Data de nascimento inválida !");
            AssertionConcern.AssertArgumentRange(CidadeId, 1, 999999, "Cidade inválida !");
            AssertionConcern.AssertArgumentRange(GraduacaoId, 1, 999999, "Graduação inválida !");

            // Peso is nullable, and lifted comparisons with null are false, so a missing weight
            // passes. A given weight must be above 0 and at most 300: 0 and 300.5 fail, while 300
            // passes.
            if (Peso <= 0 || Peso > peso)
                throw new Exception("Peso inválido !");

            // An Atleta needs either an e-mail on Usuario or a non-zero Identidade. For example,
            // an empty e-mail with Identidade null or 0 throws, while Identidade 1234 passes.
            if (string.IsNullOrEmpty(Usuario.Email))
            {
                if ((Identidade ?? 0) == 0)
                {
                    throw new Exception("É necessário informar no mínimo o e-mail ou Nº de identidade do atleta !");
                }
            }
        }
    }
}
