/*
 * Maps Cidade to the Cidades table, with a required name and a required link from each city to its
 * Estado.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class CidadeConfig : EntityTypeConfiguration<Cidade>
  {
    public CidadeConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(200);

      ToTable("Cidades");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
      // IsRequired here and the HasRequired relationship below both make EstadoId mandatory, so a
      // city cannot be saved without a state.
      Property(t => t.EstadoId).HasColumnName("EstadoId").IsRequired();

      // Relationships
      HasRequired(t => t.Estado)
          .WithMany(t => t.Cidades)
          .HasForeignKey(d => d.EstadoId);
    }
  }
}
