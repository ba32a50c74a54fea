/*
 * Maps OrganizadorTorneio to the OrganizadoresTorneio table as a join row between a Torneio and a
 * ResponsavelAcademia. Both links are required, so each row pairs one of each.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class OrganizadorTorneioConfig : EntityTypeConfiguration<OrganizadorTorneio>
  {
    public OrganizadorTorneioConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      ToTable("OrganizadoresTorneio");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.TorneioId).HasColumnName("TorneioId");
      // The foreign key to ResponsavelAcademia uses the short name ResAcaId, and the relationship
      // below must refer to it by that name.
      Property(t => t.ResAcaId).HasColumnName("ResAcaId");

      // Relationships
      HasRequired(t => t.ResponsavelAcademia)
          .WithMany(t => t.OrganizadoresTorneio)
          .HasForeignKey(d => d.ResAcaId);
      // Many organizer rows may point at the same tournament, one for each responsible linked to
      // it.
      HasRequired(t => t.Torneio)
          .WithMany(t => t.OrganizadoresTorneio)
          .HasForeignKey(d => d.TorneioId);
    }
  }
}
