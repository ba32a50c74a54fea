using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// The prize of a tournament, split into category prizes.
    /// </summary>
    public class Premiacao
    {
        public Premiacao()
        {
            this.PremiacoesCategoria = new List<PremiacaoCategoria>();
        }
        public int Id { get; set; }
        public int TorneioId { get; set; }
        public virtual ICollection<PremiacaoCategoria> PremiacoesCategoria { get; set; }
    }
}
