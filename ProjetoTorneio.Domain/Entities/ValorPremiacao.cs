using System;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// The amount a prize pays for one placing.
    /// </summary>
    public class ValorPremiacao
    {
        public int Id { get; set; }
        public int PremiacaoId { get; set; }
        public int Colocacao { get; set; }
        public Nullable<decimal> ValorPremio { get; set; }
    }
}
