/*
 * Maps Graduacao to the Graduacoes table with a required name of up to 100 characters.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class GraduacaoConfig : EntityTypeConfiguration<Graduacao>
  {
    public GraduacaoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(100);

      ToTable("Graduacoes");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
    }
  }
}
