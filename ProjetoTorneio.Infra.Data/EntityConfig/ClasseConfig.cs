/*
 * Maps Classe to the Classes table, with a required name of up to 200 characters and an age range.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class ClasseConfig : EntityTypeConfiguration<Classe>
  {
    public ClasseConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(200);

      ToTable("Classes");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
      // The age bounds have no length or precision rules and no relationships tie them to other
      // tables.
      Property(t => t.IdadeInicial).HasColumnName("IdadeInicial");
      Property(t => t.IdadeFinal).HasColumnName("IdadeFinal");
    }
  }
}
