/*
 * ASP.NET Web API controller that exposes list, add, fetch-by-id, update, delete and
 * list-by-continent operations for Pais entities, each forwarding to the injected IPaisAppService.
 * Every action runs its service call inside a try/catch. On success it returns 200 with either the
 * service result or a text from the Mensagens resources. Any exception becomes a 400 whose body is
 * the exception message. The response is wrapped in an already-completed Task, so all work runs
 * synchronously on the request thread.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.WebApi.Attributes;
using ProjetoTorneio.Common.Resources;

namespace ProjetoTorneio.WebApi.Controllers
{
    /// <summary>
    /// Action routes append to this prefix, so a lookup is GET api/pais/info?id=5. The class-level
    /// AuthorizeAttribute covers every action below.
    /// </summary>
    [RoutePrefix("api/pais")]
    [AuthorizeAttribute]
    public class PaisController : ApiController
    {
        /// <summary>
        /// This is the only state the controller holds; it is assigned once, by whatever constructs
        /// the controller, and every action goes through it.
        /// </summary>
        private readonly IPaisAppService _paisApp;

        public PaisController(IPaisAppService paisApp)
        {
            _paisApp = paisApp;
        }

        [HttpGet]
        [Route("")]
        [DeflateCompression]
        public Task<HttpResponseMessage> Listar()
        {
            // This placeholder is always replaced, by either the try branch or the catch branch,
            // before it is returned.
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                var paises = _paisApp.Listar();
                response = Request.CreateResponse(HttpStatusCode.OK, paises);
            }
            catch (Exception ex)
            {
                // Every exception, including failures inside the service, reaches the client as
                // 400 with only its message text; no status code is derived from the exception
                // type.
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            // A TaskCompletionSource that has already been given its result produces a finished
            // Task, so callers awaiting it continue at once.
            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// POST here and PUT on Alterar share the "cadastro" route; only the HTTP verb selects the
        /// action.
        /// </summary>
        [HttpPost]
        [Route("cadastro")]
        public Task<HttpResponseMessage> Adicionar(Pais obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _paisApp.Adicionar(obj);
                response = Request.CreateResponse(HttpStatusCode.OK, Mensagens.InclusaoOk);
            }
            catch (Exception ex)
            {
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        [HttpGet]
        [Route("info")]
        [DeflateCompression]
        public Task<HttpResponseMessage> Selecionar(int? id)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                // The id is not in the route template, so it is bound from the query string. If it
                // is missing, id is null and the (int) cast throws InvalidOperationException,
                // which the catch turns into a 400.
                var pais = _paisApp.Selecionar((int)id);
                response = Request.CreateResponse(HttpStatusCode.OK, pais);
            }
            catch (Exception ex)
            {
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        [HttpPut]
        [Route("cadastro")]
        public Task<HttpResponseMessage> Alterar(Pais obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _paisApp.Alterar(obj);
                response = Request.CreateResponse(HttpStatusCode.OK, Mensagens.AlteracaoOk);
            }
            catch (Exception ex)
            {
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Pais is a complex type, so Web API binds it from the request body even on DELETE; the
        /// client must send the whole object, not just an id.
        /// </summary>
        [HttpDelete]
        [Route("exclusao")]
        public Task<HttpResponseMessage> Excluir(Pais obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _paisApp.Excluir(obj);
                response = Request.CreateResponse(HttpStatusCode.OK, Mensagens.ExclusaoOk);
            }
            catch (Exception ex)
            {
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        [HttpGet]
        [Route("continente")]
        [DeflateCompression]
        public Task<HttpResponseMessage> ListarPorContinente(int? id)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                // Unlike Selecionar, the nullable id is passed on unconverted, so a missing id
                // does not fail here and the service decides what null means.
                var paises = _paisApp.PesquisarPorContinente(id);
                response = Request.CreateResponse(HttpStatusCode.OK, paises);
            }
            catch (Exception ex)
            {
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }
    }
}
