/*
 * Service for Categoria entities with only the inherited ServiceBase CRUD. Nothing here calls
 * Categoria.Validar; each call goes straight to the repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;

namespace ProjetoTorneio.Domain.Services
{
    public class CategoriaService : ServiceBase<Categoria>, ICategoriaService
    {
        private readonly ICategoriaRepository _categoriaRepository;
    
        public CategoriaService(ICategoriaRepository categoriaRepository)
            : base(categoriaRepository)
        {
            _categoriaRepository = categoriaRepository;
      }
    
        }
}
