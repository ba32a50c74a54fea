using System.Security.Claims;

namespace ProjetoTorneio.Infra.Data.Helpers
{
    /// <summary>
    /// Reads the signed-in user's gym code from the current principal (the thread's), where the
    /// sign-in puts it as a claim.
    /// </summary>
    public static class UsuarioHelper
    {
        public const string ClaimCodigoAcademia = "CodigoAcademia";

        /// <summary>
        /// Gives -1, read by the repositories as every gym, when nobody is signed in or the user
        /// has no gym.
        /// </summary>
        public static int ObterCodigoAcademia()
        {
            var claim = ClaimsPrincipal.Current.FindFirst(ClaimCodigoAcademia);
            int codigo;
            return claim != null && int.TryParse(claim.Value, out codigo) ? codigo : -1;
        }
    }
}
