/*
 * Maps Estado to the Estados table, keyed by Id, with a two-letter code and a required parent
 * Pais.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class EstadoConfig : EntityTypeConfiguration<Estado>
  {
    public EstadoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      // With a length of two, a value like "SP" fits, while a three-letter value fails Entity
      // Framework validation on save.
      Property(t => t.Sigla)
          .IsRequired()
          .HasMaxLength(2);

      ToTable("Estados");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Sigla).HasColumnName("Sigla");
      Property(t => t.PaisId).HasColumnName("PaisId");

      // Relationships
      HasRequired(t => t.Pais)
          .WithMany(t => t.Estados)
          .HasForeignKey(d => d.PaisId);
    }
  }
}
