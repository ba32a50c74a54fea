/*
 * Maps the athlete-gym link to the table AtletasAcademia, with key Id and explicit column names.
 * It also sets two required many-to-one links, whose inverse collections are AtletasAcademia on
 * both Academia and Atleta.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps AtletaAcademia to table AtletasAcademia, a join between an Academia and an Atleta.
  /// </summary>
  public class AtletaAcademiaConfig : EntityTypeConfiguration<AtletaAcademia>
  {
    public AtletaAcademiaConfig()
    {
      //Primary Key
      HasKey(t => t.Id);

      ToTable("AtletasAcademia");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.AcademiaId).HasColumnName("AcademiaId");
      Property(t => t.AtletaId).HasColumnName("AtletaId");
      Property(t => t.Ativo).HasColumnName("Ativo");
      Property(t => t.DataAtivacao).HasColumnName("DataAtivacao");
      Property(t => t.DataInativacao).HasColumnName("DataInativacao");

      // Relationships
      HasRequired(t => t.Academia)
          .WithMany(t => t.AtletasAcademia)
          .HasForeignKey(d => d.AcademiaId);
      // Required like the Academia link above, so neither foreign key may be null and each must
      // match an existing row.
      HasRequired(t => t.Atleta)
          .WithMany(t => t.AtletasAcademia)
          .HasForeignKey(d => d.AtletaId);
    }
  }
}
