/*
 * Runs after the action has produced its response. It reads the whole body into memory, compresses
 * it into a memory buffer and swaps in the compressed content, keeping the original content type.
 * It then hands on to the base filter.
 */
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Filters;

namespace ProjetoTorneio.WebApi.Attributes
{
    /// <summary>
    /// Deflate-compresses the body of the action's response and marks it with
    /// Content-Encoding: deflate; a response without a body is left alone.
    /// </summary>
    public class DeflateCompression : ActionFilterAttribute
    {
        public override async Task OnActionExecutedAsync(HttpActionExecutedContext actionExecutedContext, CancellationToken cancellationToken)
        {
            var conteudo = actionExecutedContext.Response == null ? null : actionExecutedContext.Response.Content;
            if (conteudo != null)
            {
                var bytes = await conteudo.ReadAsByteArrayAsync();
                using (var saida = new MemoryStream())
                {
                    // leaveOpen is true, so disposing the deflate stream flushes its final block
                    // into saida without closing it, and saida.ToArray is read only after that
                    // dispose.
                    using (var deflate = new DeflateStream(saida, CompressionMode.Compress, true))
                        deflate.Write(bytes, 0, bytes.Length);

                    var comprimido = new ByteArrayContent(saida.ToArray());
                    // The new content starts with no headers of its own, so the content type is
                    // copied over from the original.
                    comprimido.Headers.ContentType = conteudo.Headers.ContentType;
                    comprimido.Headers.ContentEncoding.Add("deflate");
                    actionExecutedContext.Response.Content = comprimido;
                }
            }
            await base.OnActionExecutedAsync(actionExecutedContext, cancellationToken);
        }
    }
}
