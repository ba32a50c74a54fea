/*
 * Entity Framework Code First mapping for Academia, applied when the model is built. It sets the
 * key Id, the table Academias, an explicit column for each property, a required Nome of at most
 * 200 characters, and a required link to Cidade.
 */
using ProjetoTorneio.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace ProjetoTorneio.Infra.Data.EntityConfig
{
  /// <summary>
  /// Maps Academia to table Academias; every gym lies in one Cidade.
  /// </summary>
  public class AcademiaConfig : EntityTypeConfiguration<Academia>
  {
    public AcademiaConfig()
    {
      //Primary Key
      HasKey(t => t.Id);
      // Nome is the only property given a requiredness and length rule here; the other properties
      // keep the Entity Framework conventions for their CLR types.
      Property(t => t.Nome)
          .IsRequired()
          .HasMaxLength(200);

      // Each property is pinned to a named column, so renaming a property in Academia leaves its
      // database column unchanged.
      ToTable("Academias");
      Property(t => t.Id).HasColumnName("Id");
      Property(t => t.Nome).HasColumnName("Nome");
      Property(t => t.Telefone).HasColumnName("Telefone");
      Property(t => t.Endereco).HasColumnName("Endereco");
      Property(t => t.CidadeId).HasColumnName("CidadeId");
      Property(t => t.Bairro).HasColumnName("Bairro");
      Property(t => t.Numero).HasColumnName("Numero");
      Property(t => t.Celular).HasColumnName("Celular");
      Property(t => t.Email).HasColumnName("Email");
      Property(t => t.Site).HasColumnName("Site");
      Property(t => t.Ativo).HasColumnName("Ativo");
      Property(t => t.NomeImg).HasColumnName("NomeImg");
      Property(t => t.DataCad).HasColumnName("DataCad");
      Property(t => t.Complemento).HasColumnName("Complemento");
      Property(t => t.Facebook).HasColumnName("Facebook");
      Property(t => t.Twitter).HasColumnName("Twitter");

      // Relationships
      HasRequired(t => t.Cidade)
          .WithMany()
          .HasForeignKey(d => d.CidadeId);
    }
  }
}
