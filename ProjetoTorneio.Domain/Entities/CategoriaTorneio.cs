/*
 * Holds one tournament's own copy of a category, with its class and division kept as plain strings
 * and its age and weight ranges. A link back to the Categoria it came from is optional. The
 * constructor fills both collections with empty lists, so a new instance can take registrations
 * and prize links at once.
 */
using System;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A category as used in one tournament: a copy of its ranges, class and division.
    /// </summary>
    public class CategoriaTorneio
    {
        public CategoriaTorneio()
        {
            this.Inscricoes = new List<Inscricao>();
            this.PremiacoesCategoria = new List<PremiacaoCategoria>();
        }
        public int Id { get; set; }
        public int TorneioId { get; set; }
        /// <summary>
        /// Nullable, so a tournament category can exist with no source Categoria behind it.
        /// </summary>
        public Nullable<int> CategoriaId { get; set; }
        public string Descricao { get; set; }
        public string Classe { get; set; }
        public string Divisao { get; set; }
        /// <summary>
        /// Each end of the age and weight ranges may be null on its own.
        /// </summary>
        public Nullable<int> IdadeInicial { get; set; }
        public Nullable<int> IdadeFinal { get; set; }
        public Nullable<decimal> PesoInicial { get; set; }
        public Nullable<decimal> PesoFinal { get; set; }
        public virtual Categoria Categoria { get; set; }
        public virtual Torneio Torneio { get; set; }
        public virtual ICollection<Inscricao> Inscricoes { get; set; }
        public virtual ICollection<PremiacaoCategoria> PremiacoesCategoria { get; set; }
    }
}
