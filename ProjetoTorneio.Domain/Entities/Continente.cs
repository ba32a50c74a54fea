using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A continent, the top of the country, state and city chain.
    /// </summary>
    public class Continente
    {
        public Continente()
        {
            this.Paises = new List<Pais>();
        }
        public int Id { get; set; }
        public string Nome { get; set; }
        public virtual ICollection<Pais> Paises { get; set; }

        /// <summary>
        /// Throws when the name is empty or longer than 200 characters.
        /// </summary>
        public void Validar()
        {
            AssertionConcern.AssertArgumentLength(Nome, 1, 200, Mensagens.NomeInvalido);
        }
    }
}
