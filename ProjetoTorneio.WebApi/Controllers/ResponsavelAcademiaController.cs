/*
 * Web API controller under api/responsavelacademia that forwards list, add, fetch-by-id, update
 * and delete requests for ResponsavelAcademia to IResponsavelAcademiaAppService. Every action uses
 * the same try/catch. It returns 200 with the service output or a Mensagens confirmation when the
 * call completes. It returns 400 with the exception message when anything throws. Responses are
 * wrapped in completed Tasks, and no state is kept between requests beyond the injected service.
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
    /// AuthorizeAttribute on the class applies to all five actions; the prefix is combined with
    /// each Route value.
    /// </summary>
    [RoutePrefix("api/responsavelacademia")]
    [AuthorizeAttribute]
    public class ResponsavelAcademiaController : ApiController
    {
        /// <summary>
        /// This is set once by the constructor; every action calls through it, and the controller
        /// keeps no other state.
        /// </summary>
        private readonly IResponsavelAcademiaAppService _responsavelacademiaApp;

        public ResponsavelAcademiaController(IResponsavelAcademiaAppService responsavelacademiaApp)
        {
            _responsavelacademiaApp = responsavelacademiaApp;
        }

        [HttpGet]
        [Route("")]
        [DeflateCompression]
        public Task<HttpResponseMessage> Listar()
        {
            // This placeholder is always overwritten before it is returned.
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                var responsavelacademias = _responsavelacademiaApp.Listar();
                response = Request.CreateResponse(HttpStatusCode.OK, responsavelacademias);
            }
            catch (Exception ex)
            {
                // Any failure, including one in data access, maps to 400 with the exception text
                // as the body.
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            // SetResult completes the task at once; the method does not yield the thread at any
            // point.
            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        [HttpPost]
        [Route("cadastro")]
        public Task<HttpResponseMessage> Adicionar(ResponsavelAcademia obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                // The service receives the deserialized body as-is; InclusaoOk is returned only if
                // Adicionar does not throw.
                _responsavelacademiaApp.Adicionar(obj);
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
                // Calling info without an id makes the cast of a null int? throw
                // InvalidOperationException, which the catch returns as a 400.
                var responsavelacademia = _responsavelacademiaApp.Selecionar((int)id);
                response = Request.CreateResponse(HttpStatusCode.OK, responsavelacademia);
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
        /// Shares the "cadastro" route with Adicionar; PUT routes here and POST routes to
        /// Adicionar.
        /// </summary>
        [HttpPut]
        [Route("cadastro")]
        public Task<HttpResponseMessage> Alterar(ResponsavelAcademia obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _responsavelacademiaApp.Alterar(obj);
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

        [HttpDelete]
        [Route("exclusao")]
        public Task<HttpResponseMessage> Excluir(ResponsavelAcademia obj)
        {
            // The object to remove comes from the DELETE request body, not from the URL.
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _responsavelacademiaApp.Excluir(obj);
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
