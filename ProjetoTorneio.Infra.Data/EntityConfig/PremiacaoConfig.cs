using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps Premiacao to table Premiacoes; each prize belongs to one tournament.
  /// </summary>
  public class PremiacaoConfig : EntityTypeConfiguration<Premiacao>
  {
    public PremiacaoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);

      ToTable("Premiacoes");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.TorneioId).HasColumnName("TorneioId");
    }
  }
}
