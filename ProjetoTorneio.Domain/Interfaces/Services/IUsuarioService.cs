/*
 * User domain service that repeats the extra queries of IUsuarioRepository, except the e-mail
 * existence check.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    public interface IUsuarioService : IServiceBase<Usuario>
    {
        Usuario Autenticar(string email, string senha);

        Usuario VerificaUsuarioChave(string email, string chave);

        int? RetornaCodigoAcademia(Usuario user);
    }
}
