/*
 * Maps Usuario for Entity Framework: the e-mail is limited to 200 characters and the password to
 * 100, each property sits on a same-named column, and no relationships are declared here.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps Usuario to table Usuarios; the e-mail is the login.
  /// </summary>
  public class UsuarioConfig : EntityTypeConfiguration<Usuario>
  {
    public UsuarioConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Email).HasMaxLength(200);
      Property(t => t.Senha).HasMaxLength(100);

      ToTable("Usuarios");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Email).HasColumnName("Email");
      Property(t => t.Senha).HasColumnName("Senha");
      Property(t => t.Chave).HasColumnName("Chave");
      Property(t => t.Ativo).HasColumnName("Ativo");
      Property(t => t.Tipo).HasColumnName("Tipo");
    }
  }
}
