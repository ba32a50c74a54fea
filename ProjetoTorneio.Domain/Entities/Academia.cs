/*
 * Holds an Academia's registration data, its Cidade and its links to tournaments, athletes and
 * responsible people, and checks that data in Validar. Validar runs three checks in order: Nome
 * length between 1 and 200, CidadeId between 1 and 999999, then Email through EmailAssertion.
 */
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using ProjetoTorneio.Common.Validation;
using System;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    public class Academia
    {
        /// <summary>
        /// The three link collections start empty rather than null, so a new instance can take Add
        /// calls on them at once.
        /// </summary>
        public Academia()
        {
            this.AcademiasTorneio = new List<AcademiaTorneio>();
            this.AtletasAcademia = new List<AtletaAcademia>();
            this.ResponsaveisAcademia = new List<ResponsavelAcademia>();
        }
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string Endereco { get; set; }
        public int CidadeId { get; set; }
        public string Bairro { get; set; }
        public string Numero { get; set; }
        public string Celular { get; set; }
        public string Email { get; set; }
        public string Site { get; set; }
        public Nullable<int> Ativo { get; set; }
        public string NomeImg { get; set; }
        public System.DateTime DataCad { get; set; }
        public string Complemento { get; set; }
        public string Facebook { get; set; }
        public string Twitter { get; set; }
        public virtual Cidade Cidade { get; set; }
        public virtual ICollection<AcademiaTorneio> AcademiasTorneio { get; set; }
        public virtual ICollection<AtletaAcademia> AtletasAcademia { get; set; }
        public virtual ICollection<ResponsavelAcademia> ResponsaveisAcademia { get; set; }

        public void Validar()
        {
            AssertionConcern.AssertArgumentLength(Nome, 1, 200, Mensagens.NomeInvalido);
            // A CidadeId that was never set keeps its default of 0, which falls below the lower
            // bound of 1.
            AssertionConcern.AssertArgumentRange(CidadeId, 1, 999999, "Cidade inválida !");
            EmailAssertion.AssertIsValid(Email);
        }
    }
}
