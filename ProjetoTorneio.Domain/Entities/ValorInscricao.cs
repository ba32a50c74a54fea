using System;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// The registration fee of a tournament category over a period.
    /// </summary>
    public class ValorInscricao
    {
        public int Id { get; set; }
        public int CatTorneioId { get; set; }
        public int TorneioId { get; set; }
        public string TipoValor { get; set; }
        public Nullable<System.DateTime> DataInicio { get; set; }
        public Nullable<System.DateTime> DataFim { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public int Class { get; set; }
    }
}
