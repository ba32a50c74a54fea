/*
 * Maps Categoria for Entity Framework: a required description of up to 200 characters, weight
 * bounds with two decimals, a column per property, and optional links to class and division.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps Categoria to table Categorias; class and division are optional links.
  /// </summary>
  public class CategoriaConfig : EntityTypeConfiguration<Categoria>
  {
    public CategoriaConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Descricao)
          .IsRequired()
          .HasMaxLength(200);
      // Both weight bounds use precision 15 and scale 2, so a range such as 57.50 to 66.00 is kept
      // exactly.
      Property(a => a.PesoInicial).HasPrecision(15, 2);
      Property(a => a.PesoFinal).HasPrecision(15, 2);

      ToTable("Categorias");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Descricao).HasColumnName("Descricao");
      Property(t => t.IdadeInicial).HasColumnName("IdadeInicial");
      Property(t => t.IdadeFinal).HasColumnName("IdadeFinal");
      Property(t => t.ClasseId).HasColumnName("ClasseId");
      Property(t => t.DivisaoId).HasColumnName("DivisaoId");
      Property(t => t.PesoInicial).HasColumnName("PesoInicial");
      Property(t => t.PesoFinal).HasColumnName("PesoFinal");

      // Relationships
      HasOptional(t => t.Classe)
          .WithMany()
          .HasForeignKey(d => d.ClasseId);
      // Optional links with no collection back, so ClasseId and DivisaoId may be null and a
      // category can exist with neither.
      HasOptional(t => t.Divisao)
          .WithMany()
          .HasForeignKey(d => d.DivisaoId);
    }
  }
}
