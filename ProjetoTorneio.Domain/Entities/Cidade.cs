using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A city, always inside one state.
    /// </summary>
    public class Cidade
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// Nullable so that a delete can clear it; the mapping still makes the column required.
        /// </summary>
        public int? EstadoId { get; set; }
        public virtual Estado Estado { get; set; }

        /// <summary>
        /// Throws when the name is empty or longer than 200 characters.
        /// </summary>
        public void Validar()
        {
            AssertionConcern.AssertArgumentLength(Nome, 1, 200, Mensagens.NomeInvalido);
        }
    }
}
