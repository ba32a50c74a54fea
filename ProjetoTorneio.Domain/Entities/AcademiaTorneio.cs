/*
 * Link row joining one Academia to one Torneio by their ids, with navigation to both.
 */
namespace ProjetoTorneio.Domain.Entities
{
    public class AcademiaTorneio
    {
        public int Id { get; set; }
        public int TorneioId { get; set; }
        public int AcademiaId { get; set; }
        public virtual Academia Academia { get; set; }
        public virtual Torneio Torneio { get; set; }
    }
}
