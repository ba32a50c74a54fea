/*
 * Describes to Entity Framework's fluent API how CategoriaTorneio is stored: its key, string
 * lengths, decimal precision, table and column names, and its links to Categoria and Torneio.
 * Everything runs in the constructor, and a property can be configured across several Property
 * calls, which add up.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class CategoriaTorneioConfig : EntityTypeConfiguration<CategoriaTorneio>
  {
    public CategoriaTorneioConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      // Caps each of these strings at 200 characters, which also sets the column size when the
      // schema is generated from this model.
      Property(t => t.Classe).HasMaxLength(200);
      Property(t => t.Divisao).HasMaxLength(200);
      Property(t => t.Descricao).HasMaxLength(200);
      // A precision of 15 with scale 2 allows 13 digits before the decimal point and 2 after, so a
      // weight of 72.5 is kept as 72.50.
      Property(a => a.PesoInicial).HasPrecision(15, 2);
      Property(a => a.PesoFinal).HasPrecision(15, 2);

      ToTable("CategoriasTorneio");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.PesoInicial).HasColumnName("PesoInicial");
      Property(t => t.PesoFinal).HasColumnName("PesoFinal");
      Property(t => t.TorneioId).HasColumnName("TorneioId");
      Property(t => t.IdadeInicial).HasColumnName("IdadeInicial");
      Property(t => t.IdadeFinal).HasColumnName("IdadeFinal");
      Property(t => t.Classe).HasColumnName("Classe");
      Property(t => t.Divisao).HasColumnName("Divisao");
      Property(t => t.Descricao).HasColumnName("Descricao");
      Property(t => t.CategoriaId).HasColumnName("CategoriaId");

      // Relationships
      HasOptional(t => t.Categoria)
          .WithMany(t => t.CategoriasTorneio)
          .HasForeignKey(d => d.CategoriaId);
      // Required, so every row must carry a TorneioId that points to an existing Torneio, while
      // the Categoria link above may be left empty.
      HasRequired(t => t.Torneio)
          .WithMany(t => t.CategoriasTorneio)
          .HasForeignKey(d => d.TorneioId);
    }
  }
}
