/*
 * User repository adding login by e-mail and password, a lookup by e-mail and key, the user's gym
 * code and an e-mail existence check.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    public interface IUsuarioRepository : IRepositoryBase<Usuario>
    {
        Usuario Autenticar(string email, string senha);

        Usuario VerificaUsuarioChave(string email, string chave);

        int? RetornaCodigoAcademia(Usuario user);

        bool EmailExiste(string email, int id);
    }
}
