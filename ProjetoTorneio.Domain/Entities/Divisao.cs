namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A division of the categories.
    /// </summary>
    public class Divisao
    {
        public int Id { get; set; }
        public string Nome { get; set; }
    }
}
