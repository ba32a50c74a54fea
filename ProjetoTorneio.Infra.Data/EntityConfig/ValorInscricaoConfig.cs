/*
 * Maps ValorInscricao for Entity Framework: a one-character value type, an amount of money, a
 * start and end date, and the ids of the tournament and its category, each on a same-named column.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps ValorInscricao to table ValorInscricoes, the fee of a tournament category.
  /// </summary>
  public class ValorInscricaoConfig : EntityTypeConfiguration<ValorInscricao>
  {
    public ValorInscricaoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.TipoValor).HasMaxLength(1);
      // 18 digits with 2 after the point, so an amount such as 150.00 is stored exactly.
      Property(a => a.Valor).HasPrecision(18, 2);

      ToTable("ValorInscricoes");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.CatTorneioId).HasColumnName("CatTorneioId");
      Property(t => t.TorneioId).HasColumnName("TorneioId");
      Property(t => t.TipoValor).HasColumnName("TipoValor");
      Property(t => t.DataInicio).HasColumnName("DataInicio");
      Property(t => t.DataFim).HasColumnName("DataFim");
      Property(t => t.Valor).HasColumnName("Valor");
      Property(t => t.Class).HasColumnName("Class");
    }
  }
}
