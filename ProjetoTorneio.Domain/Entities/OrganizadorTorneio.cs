namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// Links a gym manager to a tournament as one of its organisers.
    /// </summary>
    public class OrganizadorTorneio
    {
        public int Id { get; set; }
        public int TorneioId { get; set; }
        public int ResAcaId { get; set; }
        public virtual ResponsavelAcademia ResponsavelAcademia { get; set; }
        public virtual Torneio Torneio { get; set; }
    }
}
