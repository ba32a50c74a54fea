/*
 * Wraps ICategoriaService as the Categoria app service. Add, select, list, change, delete and
 * dispose come from AppServiceBase and are all forwarded to that service.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Application.AppService
{
    public class CategoriaAppService : AppServiceBase<Categoria>, ICategoriaAppService
    {
        private readonly ICategoriaService _categoriaService;
        public CategoriaAppService(ICategoriaService categoriaService)
            : base(categoriaService)
        {
            _categoriaService = categoriaService;
        }
    }
}
