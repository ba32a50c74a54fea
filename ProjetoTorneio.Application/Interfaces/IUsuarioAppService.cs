/*
 * Extends the generic app-service contract for Usuario with two email-based checks and a lookup
 * returning a nullable academy code.
 */
using ProjetoTorneio.Domain.Entities;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IUsuarioAppService : IAppServiceBase<Usuario>
    {
        Usuario Autenticar(string email, string senha);

        Usuario VerificaUsuarioChave(string email,string chave);

        int? RetornaCodigoAcademia(Usuario user);

    }
}
