using System;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// An age class, bounded by an initial and a final age.
    /// </summary>
    public class Classe
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public Nullable<int> IdadeInicial { get; set; }
        public Nullable<int> IdadeFinal { get; set; }
    }
}
