/*
 * Records one athlete's registration in a tournament: its date, the registering gym manager, the
 * category, the graduation, the weighed-in weight and a number. Two separate flags record whether
 * the athlete and the manager have paid. Category, weight and graduation are nullable, so a
 * registration can be stored without them.
 */
using System;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// An athlete's registration in a tournament, made by a gym manager.
    /// </summary>
    public class Inscricao
    {
        public int Id { get; set; }
        public int AtletaAcaId { get; set; }
        public System.DateTime Data { get; set; }
        public Nullable<int> CategoriaId { get; set; }
        /// <summary>
        /// A plain int; this type gives its values no names and no range.
        /// </summary>
        public int Status { get; set; }
        public int ResponsavelAcaId { get; set; }
        public int TorneioId { get; set; }
        public bool AtletaPagou { get; set; }
        public bool ResponsavelPagou { get; set; }
        public Nullable<decimal> PesoAtleta { get; set; }
        public Nullable<int> GraduacaoId { get; set; }
        public string Numero { get; set; }
        public virtual AtletaAcademia AtletaAcademia { get; set; }
        public virtual CategoriaTorneio CategoriaTorneio { get; set; }
        public virtual Graduacao Graduacao { get; set; }
        public virtual ResponsavelAcademia ResponsavelAcademia { get; set; }
        public virtual Torneio Torneio { get; set; }
    }
}
