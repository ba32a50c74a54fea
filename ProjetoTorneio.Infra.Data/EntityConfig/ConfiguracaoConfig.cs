/*
 * Maps the single Configuracao entity to the Configuracoes table, holding e-mail sending settings
 * such as the switch, address, server, port, password, domain and key, with lengths capped on the
 * text fields.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  public class ConfiguracaoConfig : EntityTypeConfiguration<Configuracao>
  {
    public ConfiguracaoConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      // None of these text fields is marked required, so each of them may be left empty.
      Property(t => t.Email).HasMaxLength(100);
      Property(t => t.Smtp).HasMaxLength(100);
      // This field allows only 50 characters, fewer than the 100 or 200 used for the fields around
      // it.
      Property(t => t.SenhaEmail).HasMaxLength(50);
      Property(t => t.Dominio).HasMaxLength(100);
      Property(t => t.EmailChave).HasMaxLength(200);

      ToTable("Configuracoes");
      Property(t => t.Id).HasColumnName("Id");
      // HabEnvioEmail and Porta get only a column name, so their types come straight from the
      // entity.
      Property(t => t.HabEnvioEmail).HasColumnName("HabEnvioEmail");
      Property(t => t.Email).HasColumnName("Email");
      Property(t => t.Smtp).HasColumnName("Smtp");
      Property(t => t.Porta).HasColumnName("Porta");
      Property(t => t.SenhaEmail).HasColumnName("SenhaEmail");
      Property(t => t.Dominio).HasColumnName("Dominio");
      Property(t => t.EmailChave).HasColumnName("EmailChave");
    }
  }
}
