/*
 * Turns a Basic Authorization header into a claims principal for both Web API and the current
 * thread. The header's parameter is base64-decoded as UTF-8 and split at the first colon. The user
 * application service, taken from the request's dependency scope, checks the pair and then
 * supplies the gym code stored as a claim. Bad or unknown credentials set a 401 error result,
 * while other schemes are passed over untouched.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Filters;
using System.Web.Http.Results;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Infra.Data.Helpers;

namespace ProjetoTorneio.WebApi.Filters
{
    /// <summary>
    /// HTTP Basic sign-in: the e-mail and password are checked with IUsuarioAppService.Autenticar,
    /// and the principal carries the user's gym code (-1 when the user has none). Without
    /// credentials no principal is set, so [Authorize] answers 401.
    /// </summary>
    public class BasicAuthenticationFilter : IAuthenticationFilter
    {
        public bool AllowMultiple
        {
            get { return false; }
        }

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            var authorization = context.Request.Headers.Authorization;
            if (authorization == null || authorization.Scheme != "Basic")
                return Task.FromResult(0);

            string[] credenciais;
            try
            {
                credenciais = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Parameter ?? "")).Split(new[] { ':' }, 2);
            }
            catch (FormatException)
            {
                // Invalid base64 is treated like a header without a colon: the user lookup is
                // skipped and a 401 follows.
                credenciais = new string[0];
            }

            var usuarioApp = (IUsuarioAppService)context.Request.GetDependencyScope().GetService(typeof(IUsuarioAppService));
            var usuario = credenciais.Length == 2 ? usuarioApp.Autenticar(credenciais[0], credenciais[1]) : null;
            if (usuario == null)
            {
                context.ErrorResult = new UnauthorizedResult(new AuthenticationHeaderValue[0], context.Request);
                return Task.FromResult(0);
            }

            int codigoAcademia = usuarioApp.RetornaCodigoAcademia(usuario) ?? -1;
            var identidade = new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, usuario.Email),
                new Claim(UsuarioHelper.ClaimCodigoAcademia, codigoAcademia.ToString())
            }, "Basic");
            context.Principal = new ClaimsPrincipal(identidade);
            // The repositories read the gym code from the thread's principal.
            Thread.CurrentPrincipal = context.Principal;
            return Task.FromResult(0);
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.FromResult(0);
        }
    }
}
