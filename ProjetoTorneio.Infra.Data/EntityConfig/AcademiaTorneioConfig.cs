using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps AcademiaTorneio to table AcademiasTorneio, a join between an Academia and a Torneio.
  /// </summary>
  public class AcademiaTorneioConfig : EntityTypeConfiguration<AcademiaTorneio>
  {
    public AcademiaTorneioConfig()
    {
      //Primary Key
      HasKey(t => t.Id);

      ToTable("AcademiasTorneio");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.TorneioId).HasColumnName("TorneioId");
      Property(t => t.AcademiaId).HasColumnName("AcademiaId");

      // Relationships
      HasRequired(t => t.Academia)
          .WithMany(t => t.AcademiasTorneio)
          .HasForeignKey(d => d.AcademiaId);
      HasRequired(t => t.Torneio)
          .WithMany()
          .HasForeignKey(d => d.TorneioId);
    }
  }
}
