/*
 * Names a graduation and lists the registrations made with it; the constructor starts that list
 * empty, so a new instance can take registrations at once.
 */
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A graduation (belt) of an athlete.
    /// </summary>
    public class Graduacao
    {
        public Graduacao()
        {
            this.Inscricoes = new List<Inscricao>();
        }
        public int Id { get; set; }
        public string Nome { get; set; }
        public virtual ICollection<Inscricao> Inscricoes { get; set; }
    }
}
