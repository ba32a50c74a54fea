using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps Torneio to table Torneios; the status is stored as its number.
  /// </summary>
  public class TorneioConfig : EntityTypeConfiguration<Torneio>
  {
    public TorneioConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Descricao)
          .IsRequired()
          .HasMaxLength(200);

      ToTable("Torneios");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Data).HasColumnName("Data");
      Property(t => t.Descricao).HasColumnName("Descricao");
      Property(t => t.InscInicial).HasColumnName("InscInicial");
      Property(t => t.InscFinal).HasColumnName("InscFinal");
      Property(t => t.Status).HasColumnName("Status");
    }
  }
}
