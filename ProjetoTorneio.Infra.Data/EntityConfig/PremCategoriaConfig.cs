/*
 * Maps PremiacaoCategoria to the PremCategoria table as a join row that ties a Premiacao to a
 * CategoriaTorneio. Both foreign keys are required.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class PremCategoriaConfig : EntityTypeConfiguration<PremiacaoCategoria>
  {
    public PremCategoriaConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      // The table name is short and differs from the entity name, so queries written directly
      // against the database must use PremCategoria.
      ToTable("PremCategoria");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.PremiacaoId).HasColumnName("PremiacaoId");
      Property(t => t.CatTorneioId).HasColumnName("CatTorneioId");

      // Relationships
      HasRequired(t => t.CategoriaTorneio)
          .WithMany(t => t.PremiacoesCategoria)
          .HasForeignKey(d => d.CatTorneioId);
      // Together with the link above, this lets one premiacao cover many tournament categories and
      // one category hold many premiacoes.
      HasRequired(t => t.Premiacao)
          .WithMany(t => t.PremiacoesCategoria)
          .HasForeignKey(d => d.PremiacaoId);
    }
  }
}
