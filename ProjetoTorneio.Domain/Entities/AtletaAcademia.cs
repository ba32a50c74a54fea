/*
 * Links an Atleta to an Academia with an active flag and activation dates, and holds the Inscricao
 * rows made through that link.
 */
using ProjetoTattoo.Common.Validation;
using System;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Entities
{
   
    public class AtletaAcademia
    {
        public AtletaAcademia()
        {
            this.Inscricoes = new List<Inscricao>();
        }
        public int Id { get; set; }
        public int AcademiaId { get; set; }
        public int AtletaId { get; set; }
        public int Ativo { get; set; }
        public Nullable<System.DateTime> DataAtivacao { get; set; }
        public Nullable<System.DateTime> DataInativacao { get; set; }
        public virtual Academia Academia { get; set; }
        public virtual Atleta Atleta { get; set; }
        public virtual ICollection<Inscricao> Inscricoes { get; set; }

        public void Validar()
        {
            AssertionConcern.AssertArgumentRange(AcademiaId, 1, 999999, "Academia inválida !");
            // The null check has to come before Atleta.Validar is called. That call also reads
            // Atleta.Usuario.Email, so Usuario must be loaded too.
            AssertionConcern.AssertArgumentNotNull(Atleta, "Atleta inválido !");
            Atleta.Validar();
        
        }

    }
}
