/*
 * Maps Continente to the Continentes table with a required name of up to 200 characters.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class ContinenteConfig : EntityTypeConfiguration<Continente>
  {
    public ContinenteConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(200);

      ToTable("Continentes");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
    }
  }
}
