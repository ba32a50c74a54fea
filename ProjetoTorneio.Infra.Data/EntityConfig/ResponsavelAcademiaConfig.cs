using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps ResponsavelAcademia to table ResponsaveisAcademia, a join between an Academia and the
  /// Atleta in charge of it.
  /// </summary>
  public class ResponsavelAcademiaConfig : EntityTypeConfiguration<ResponsavelAcademia>
  {
    public ResponsavelAcademiaConfig()
    {
      //Primary Key
      HasKey(t => t.Id);

      ToTable("ResponsaveisAcademia");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.AcademiaId).HasColumnName("AcademiaId");
      Property(t => t.ResponsavelId).HasColumnName("ResponsavelId");
      Property(t => t.Ativo).HasColumnName("Ativo");

      // Relationships
      HasRequired(t => t.Academia)
          .WithMany(t => t.ResponsaveisAcademia)
          .HasForeignKey(d => d.AcademiaId);
      HasRequired(t => t.Responsavel)
          .WithMany(t => t.ResponsaveisAcademia)
          .HasForeignKey(d => d.ResponsavelId);
    }
  }
}
