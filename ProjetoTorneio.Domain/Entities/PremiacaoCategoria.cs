namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// Links a prize to a tournament category.
    /// </summary>
    public class PremiacaoCategoria
    {
        public int Id { get; set; }
        public int PremiacaoId { get; set; }
        public int CatTorneioId { get; set; }
        public virtual CategoriaTorneio CategoriaTorneio { get; set; }
        public virtual Premiacao Premiacao { get; set; }
    }
}
