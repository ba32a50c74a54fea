/*
 * Describes a tournament: its date, its description, an optional registration window and its
 * StatusTorneio stage. It also holds the tournament's categories, registrations and organisers.
 * The constructor sets all three collections to empty lists.
 */
using System;
using System.Collections.Generic;
using ProjetoTorneio.Domain.Enum;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A tournament, with its registration period and status.
    /// </summary>
    public class Torneio
    {
        public Torneio()
        {
            this.CategoriasTorneio = new List<CategoriaTorneio>();
            this.Inscricoes = new List<Inscricao>();
            this.OrganizadoresTorneio = new List<OrganizadorTorneio>();
        }
        public int Id { get; set; }
        public System.DateTime Data { get; set; }
        public string Descricao { get; set; }
        public Nullable<System.DateTime> InscInicial { get; set; }
        public Nullable<System.DateTime> InscFinal { get; set; }
        /// <summary>
        /// The enum values run from 1 to 3, so a Torneio whose status was never set holds 0, which
        /// names none of them.
        /// </summary>
        public StatusTorneio Status { get; set; }
        public virtual ICollection<CategoriaTorneio> CategoriasTorneio { get; set; }
        public virtual ICollection<Inscricao> Inscricoes { get; set; }
        public virtual ICollection<OrganizadorTorneio> OrganizadoresTorneio { get; set; }
    }
}
