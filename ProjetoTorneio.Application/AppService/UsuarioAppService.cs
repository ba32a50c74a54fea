/*
 * Adds credential and key checks and an academy-code lookup to the inherited AppServiceBase
 * operations for Usuario. All of them are forwarded to the injected IUsuarioService.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class UsuarioAppService : AppServiceBase<Usuario>, IUsuarioAppService
    {
        private readonly IUsuarioService _usuarioService;
        public UsuarioAppService(IUsuarioService usuarioService)
            : base(usuarioService)
        {
            _usuarioService = usuarioService;
        }

        /// <summary>
        /// The email and senha values go straight to the service, and whatever it returns for a
        /// non-match is returned here unchanged.
        /// </summary>
        public Usuario Autenticar(string email, string senha)
        {
            return _usuarioService.Autenticar(email, senha);
        }

        public Usuario VerificaUsuarioChave(string email, string chave)
        {
            return _usuarioService.VerificaUsuarioChave(email, chave);
        }
        /// <summary>
        /// The return type is int?, so callers must handle a null result rather than assume a code
        /// exists.
        /// </summary>
        public int? RetornaCodigoAcademia(Usuario user)
        {
            return _usuarioService.RetornaCodigoAcademia(user);
        }

    }
}
