/*
 * Ties an athlete, acting as manager, to one gym, with an int Ativo flag. It also collects the
 * registrations that manager made and the tournaments the manager organises. The constructor
 * starts both collections as empty lists.
 */
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A gym manager: an athlete who answers for one gym.
    /// </summary>
    public class ResponsavelAcademia
    {
        public ResponsavelAcademia()
        {
            this.Inscricoes = new List<Inscricao>();
            this.OrganizadoresTorneio = new List<OrganizadorTorneio>();
        }
        public int Id { get; set; }
        public int AcademiaId { get; set; }
        public int ResponsavelId { get; set; }
        public int Ativo { get; set; }
        public virtual Academia Academia { get; set; }
        public virtual Atleta Responsavel { get; set; }
        public virtual ICollection<Inscricao> Inscricoes { get; set; }
        public virtual ICollection<OrganizadorTorneio> OrganizadoresTorneio { get; set; }
    }
}
