/*
 * Maps Inscricao to the Inscricoes table and links each entry to five other entities. Three of
 * these links are required: the athlete link, the responsible link and the tournament. Two are
 * optional: the tournament category and the graduation. The payment flags, weight and date columns
 * get only their names.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class InscricaoConfig : EntityTypeConfiguration<Inscricao>
  {
    public InscricaoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      // Numero is not marked required, so an entry may be saved without a number.
      Property(t => t.Numero)
          .HasMaxLength(200);

      ToTable("Inscricoes");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.AtletaAcaId).HasColumnName("AtletaAcaId");
      Property(t => t.Data).HasColumnName("Data");
      Property(t => t.CategoriaId).HasColumnName("CategoriaId");
      Property(t => t.Status).HasColumnName("Status");
      Property(t => t.ResponsavelAcaId).HasColumnName("ResponsavelAcaId");
      Property(t => t.TorneioId).HasColumnName("TorneioId");
      Property(t => t.AtletaPagou).HasColumnName("AtletaPagou");
      Property(t => t.ResponsavelPagou).HasColumnName("ResponsavelPagou");
      Property(t => t.PesoAtleta).HasColumnName("PesoAtleta");
      Property(t => t.GraduacaoId).HasColumnName("GraduacaoId");
      Property(t => t.Numero).HasColumnName("Numero");

      // Relationships
      HasRequired(t => t.AtletaAcademia)
          .WithMany(t => t.Inscricoes)
          .HasForeignKey(d => d.AtletaAcaId);
      // CategoriaId here points at CategoriaTorneio rather than Categoria, so the column name
      // alone does not tell which table it references.
      HasOptional(t => t.CategoriaTorneio)
          .WithMany(t => t.Inscricoes)
          .HasForeignKey(d => d.CategoriaId);
      // Optional, so an entry can exist before a graduation is assigned.
      HasOptional(t => t.Graduacao)
          .WithMany(t => t.Inscricoes)
          .HasForeignKey(d => d.GraduacaoId);
      // The responsible link is required in the same way as the athlete link, so both foreign keys
      // must be set before an entry can be saved.
      HasRequired(t => t.ResponsavelAcademia)
          .WithMany(t => t.Inscricoes)
          .HasForeignKey(d => d.ResponsavelAcaId);
      // Required, so each entry belongs to exactly one Torneio through TorneioId.
      HasRequired(t => t.Torneio)
          .WithMany(t => t.Inscricoes)
          .HasForeignKey(d => d.TorneioId);
    }
  }
}
