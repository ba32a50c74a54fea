using System.Linq;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    /// <summary>
    /// E-mails are compared ignoring case. The context saves the password and the key
    /// upper-cased, so those are compared upper-cased as well.
    /// </summary>
    public class UsuarioRepository : RepositoryBase<Usuario>, IUsuarioRepository
    {
        public UsuarioRepository(IUnitOfWork Db) : base(Db)
        {

        }

        /// <summary>
        /// Gives null when no user has this e-mail and password.
        /// </summary>
        public Usuario Autenticar(string email, string senha)
        {
            return dbSet.AsNoTracking()
                .FirstOrDefault(u => u.Email.ToUpper() == email.ToUpper() && u.Senha.ToUpper() == senha.ToUpper());
        }

        /// <summary>
        /// Gives null when the key is not the one saved for this e-mail.
        /// </summary>
        public Usuario VerificaUsuarioChave(string email, string chave)
        {
            return dbSet.AsNoTracking()
                .FirstOrDefault(u => u.Email.ToUpper() == email.ToUpper() && u.Chave.ToUpper() == chave.ToUpper());
        }

        /// <summary>
        /// The gym of the athlete that owns this account, or null when the user has none.
        /// </summary>
        public int? RetornaCodigoAcademia(Usuario user)
        {
            return _Db.Db.Set<AtletaAcademia>()
                .Where(a => a.Atleta.UsuarioId == user.Id)
                .Select(a => (int?)a.AcademiaId)
                .FirstOrDefault();
        }

        /// <summary>
        /// The user's own row is excluded by id, so an update keeps its e-mail without a conflict.
        /// </summary>
        public bool EmailExiste(string email, int id)
        {
            return dbSet.Where(u => u.Email.ToUpper() == email.ToUpper() && u.Id != id).Count() > 0;
        }
    }
}
