/*
 * Web API controller under api/premiacaocategoria that forwards list, add, fetch-by-id, update and
 * delete requests for PremiacaoCategoria to IPremCategoriaAppService. Each action follows the same
 * pattern. A successful call yields 200 carrying the data or a Mensagens confirmation. A thrown
 * exception yields 400 carrying its message. The result is returned as a Task that is already
 * completed.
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
    /// With this prefix, GET api/premiacaocategoria lists all records, and POST or PUT to
    /// api/premiacaocategoria/cadastro adds or updates one.
    /// </summary>
    [RoutePrefix("api/premiacaocategoria")]
    [AuthorizeAttribute]
    public class PremiacaoCategoriaController : ApiController
    {
        /// <summary>
        /// The controller holds only this service, supplied through the constructor and used
        /// unchanged by every action.
        /// </summary>
        private readonly IPremCategoriaAppService _premiacaocategoriaApp;

        public PremiacaoCategoriaController(IPremCategoriaAppService premiacaocategoriaApp)
        {
            _premiacaocategoriaApp = premiacaocategoriaApp;
        }

        [HttpGet]
        [Route("")]
        [DeflateCompression]
        public Task<HttpResponseMessage> Listar()
        {
            // This initial instance is discarded, since both branches assign a new response from
            // Request.CreateResponse.
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                var premiacaocategorias = _premiacaocategoriaApp.Listar();
                response = Request.CreateResponse(HttpStatusCode.OK, premiacaocategorias);
            }
            catch (Exception ex)
            {
                // Catching the base Exception means validation errors and infrastructure errors
                // alike come back as 400 with the raw message.
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            // No asynchronous work happens; the task is completed here before it is returned.
            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The body is deserialized into PremiacaoCategoria before the method runs, and it is
        /// passed to the service without checks in this controller.
        /// </summary>
        [HttpPost]
        [Route("cadastro")]
        public Task<HttpResponseMessage> Adicionar(PremiacaoCategoria obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _premiacaocategoriaApp.Adicionar(obj);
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
                // A request without id leaves the nullable parameter null, and the cast throws;
                // the result is a 400 rather than a 404 or a model-binding error.
                var premiacaocategoria = _premiacaocategoriaApp.Selecionar((int)id);
                response = Request.CreateResponse(HttpStatusCode.OK, premiacaocategoria);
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
        public Task<HttpResponseMessage> Alterar(PremiacaoCategoria obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _premiacaocategoriaApp.Alterar(obj);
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
        /// The entity to delete arrives in the DELETE body, bound as a complex type, not as a route
        /// or query id.
        /// </summary>
        [HttpDelete]
        [Route("exclusao")]
        public Task<HttpResponseMessage> Excluir(PremiacaoCategoria obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _premiacaocategoriaApp.Excluir(obj);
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
    }
}
