/*
 * Service for Usuario entities. It offers the inherited CRUD plus sign-in by e-mail and password,
 * a check of an e-mail against a key, and a lookup of the user's Academia code, all done by the
 * repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class UsuarioService : ServiceBase<Usuario>, IUsuarioService
    {
        private readonly IUsuarioRepository _usuarioRepository;
    
        public UsuarioService(IUsuarioRepository usuarioRepository)
            : base(usuarioRepository)
        {
            _usuarioRepository = usuarioRepository;
        }

        public Usuario Autenticar(string email, string senha)
        {
            return _usuarioRepository.Autenticar(email, senha);
        }

        public Usuario VerificaUsuarioChave(string email, string chave)
        {
            return _usuarioRepository.VerificaUsuarioChave(email, chave);
        }

        /// <summary>
        /// The return type is int?, so callers must handle a null code.
        /// </summary>
        public int? RetornaCodigoAcademia(Usuario user)
        {
            return _usuarioRepository.RetornaCodigoAcademia(user);
        }
    }
}
