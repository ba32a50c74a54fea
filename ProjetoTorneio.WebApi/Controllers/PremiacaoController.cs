/*
 * Web API controller under api/premiacao that exposes list, add, fetch-by-id, update and delete
 * for Premiacao by calling IPremiacaoAppService. Each action runs the service call in a try/catch.
 * It answers 200 with the result or a Mensagens text, or 400 with the exception message. Each
 * response is handed back through a TaskCompletionSource that is already completed, so the
 * signature is asynchronous while the body is not.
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
    /// Routes resolve as api/premiacao, api/premiacao/cadastro, api/premiacao/info and
    /// api/premiacao/exclusao.
    /// </summary>
    [RoutePrefix("api/premiacao")]
    [AuthorizeAttribute]
    public class PremiacaoController : ApiController
    {
        /// <summary>
        /// This is assigned once in the constructor and never reassigned; it is the only
        /// dependency.
        /// </summary>
        private readonly IPremiacaoAppService _premiacaoApp;

        public PremiacaoController(IPremiacaoAppService premiacaoApp)
        {
            _premiacaoApp = premiacaoApp;
        }

        [HttpGet]
        [Route("")]
        [DeflateCompression]
        public Task<HttpResponseMessage> Listar()
        {
            // The response is assigned again in either branch, so this value never reaches the
            // client.
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                var premiacaos = _premiacaoApp.Listar();
                response = Request.CreateResponse(HttpStatusCode.OK, premiacaos);
            }
            catch (Exception ex)
            {
                // The client sees only ex.Message with status 400, whatever the exception type;
                // the stack trace is not returned.
                response = Request.CreateResponse(HttpStatusCode.BadRequest, ex.Message);
            }

            // The task is finished before it is returned, so any awaiting caller continues
            // immediately with the response.
            var taskCompletionSource = new TaskCompletionSource<HttpResponseMessage>();
            taskCompletionSource.SetResult(response);
            return taskCompletionSource.Task;
        }

        [HttpPost]
        [Route("cadastro")]
        public Task<HttpResponseMessage> Adicionar(Premiacao obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                // On success the body is the InclusaoOk resource text, not the stored entity, so
                // the client does not get back any values assigned during the add.
                _premiacaoApp.Adicionar(obj);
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
                // id is read from the query string; when it is absent, the nullable-to-int cast
                // throws and the catch returns 400.
                var premiacao = _premiacaoApp.Selecionar((int)id);
                response = Request.CreateResponse(HttpStatusCode.OK, premiacao);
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
        public Task<HttpResponseMessage> Alterar(Premiacao obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _premiacaoApp.Alterar(obj);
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
        /// DELETE expects a Premiacao object in the body; Web API binds complex types from the body
        /// regardless of verb.
        /// </summary>
        [HttpDelete]
        [Route("exclusao")]
        public Task<HttpResponseMessage> Excluir(Premiacao obj)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                _premiacaoApp.Excluir(obj);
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
