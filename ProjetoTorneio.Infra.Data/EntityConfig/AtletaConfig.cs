/*
 * Tells Entity Framework how Atleta is stored: the key, a required name of up to 200 characters,
 * the sizes of sex and weight, a column name for each property, and three required links to city,
 * user account and graduation, all set in the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps Atleta to table Atletas; each athlete has one user account, city and graduation.
  /// </summary>
  public class AtletaConfig : EntityTypeConfiguration<Atleta>
  {
    public AtletaConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(200);
      Property(t => t.Sexo).HasMaxLength(1);
      // Weight keeps 2 decimals in at most 15 digits, so 72.35 fits and the largest value has 13
      // digits before the point.
      Property(t => t.Peso).HasPrecision(15, 2);

      ToTable("Atletas");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
      Property(t => t.DataNasc).HasColumnName("DataNasc");
      Property(t => t.Sexo).HasColumnName("Sexo");
      Property(t => t.Endereco).HasColumnName("Endereco");
      Property(t => t.Bairro).HasColumnName("Bairro");
      Property(t => t.Numero).HasColumnName("Numero");
      Property(t => t.CidadeId).HasColumnName("CidadeId");
      Property(t => t.UsuarioId).HasColumnName("UsuarioId");
      Property(t => t.Ativo).HasColumnName("Ativo");
      Property(t => t.NomeImg).HasColumnName("NomeImg");
      Property(t => t.NomeIdent).HasColumnName("NomeIdent");
      Property(t => t.DataCad).HasColumnName("DataCad");
      Property(t => t.Facebook).HasColumnName("Facebook");
      Property(t => t.Twitter).HasColumnName("Twitter");
      Property(t => t.Complemento).HasColumnName("Complemento");
      Property(t => t.Peso).HasColumnName("Peso");
      Property(t => t.Identidade).HasColumnName("Identidade");
      Property(t => t.GraduacaoId).HasColumnName("GraduacaoId");
      Property(t => t.EResponsavel).HasColumnName("EResponsavel");

      // Relationships
      HasRequired(t => t.Cidade)
          .WithMany()
          .HasForeignKey(d => d.CidadeId);
      // Each link is required and WithMany() gives no collection back, so a city, user or
      // graduation does not list its athletes, and CidadeId, UsuarioId and GraduacaoId cannot be
      // null.
      HasRequired(t => t.Usuario)
          .WithMany()
          .HasForeignKey(d => d.UsuarioId);
      HasRequired(t => t.Graduacao)
          .WithMany()
          .HasForeignKey(d => d.GraduacaoId);
    }
  }
}
