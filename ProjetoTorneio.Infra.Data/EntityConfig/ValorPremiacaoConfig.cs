using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps ValorPremiacao to table ValPremios, the amount paid for a placing.
  /// </summary>
  public class ValorPremiacaoConfig : EntityTypeConfiguration<ValorPremiacao>
  {
    public ValorPremiacaoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(a => a.ValorPremio).HasPrecision(18, 2);

      ToTable("ValPremios");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.PremiacaoId).HasColumnName("PremiacaoId");
      Property(t => t.Colocacao).HasColumnName("Colocacao");
      Property(t => t.ValorPremio).HasColumnName("ValorPremio");
    }
  }
}
