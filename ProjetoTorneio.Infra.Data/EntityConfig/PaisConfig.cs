/*
 * Maps Pais to the Paises table with a required name of up to 200 characters, an area code and a
 * required parent Continente.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class PaisConfig : EntityTypeConfiguration<Pais>
  {
    public PaisConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(200);

      ToTable("Paises");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
      Property(t => t.ContinenteId).HasColumnName("ContinenteId");
      // CodigoArea gets only a column name, with no length or required rule, so its type comes
      // from the entity.
      Property(t => t.CodigoArea).HasColumnName("CodigoArea");

      // Relationships
      HasRequired(t => t.Continente)
          .WithMany(t => t.Paises)
          .HasForeignKey(d => d.ContinenteId);
    }
  }
}
