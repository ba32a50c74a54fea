using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A state, identified by its abbreviation inside one country.
    /// </summary>
    public class Estado
    {
        public Estado()
        {
            this.Cidades = new List<Cidade>();
        }
        public int Id { get; set; }
        public string Sigla { get; set; }
        public int PaisId { get; set; }
        public virtual Pais Pais { get; set; }
        public virtual ICollection<Cidade> Cidades { get; set; }
    }
}
