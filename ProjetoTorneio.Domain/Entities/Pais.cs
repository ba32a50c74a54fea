using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using System;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A country, inside one continent.
    /// </summary>
    public class Pais
    {
        public Pais()
        {
            this.Estados = new List<Estado>();
        }
        public int Id { get; set; }
        public string Nome { get; set; }
        public int ContinenteId { get; set; }
        public Nullable<int> CodigoArea { get; set; }
        public virtual Continente Continente { get; set; }
        public virtual ICollection<Estado> Estados { get; set; }

        /// <summary>
        /// Throws when the name is empty or longer than 200 characters.
        /// </summary>
        public void Validar()
        {
            AssertionConcern.AssertArgumentLength(Nome, 1, 200, Mensagens.NomeInvalido);
        }
    }
}
