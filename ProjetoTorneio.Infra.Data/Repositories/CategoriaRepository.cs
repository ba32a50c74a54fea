/*
 * Repository of categories that checks a category before adding or changing it and otherwise
 * relies on the base repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class CategoriaRepository : RepositoryBase<Categoria>, ICategoriaRepository
    {
        public CategoriaRepository(IUnitOfWork Db) : base(Db)
        {

        }

        /// <summary>
        /// The null check comes first, because Categoria.Validar dereferences the object.
        /// </summary>
        private void Validar(Categoria obj)
        {
            AssertionConcern.AssertArgumentNotNull(obj, Mensagens.ObjetoNulo);
            obj.Validar();
        }

        /// <summary>
        /// Validation runs before base.Adicionar, so a null or invalid category throws and is never
        /// handed to the base repository; Alterar below follows the same order.
        /// </summary>
        public override Categoria Adicionar(Categoria obj)
        {
            Validar(obj);
            return base.Adicionar(obj);
        }

        public override void Alterar(Categoria obj)
        {
            Validar(obj);
            base.Alterar(obj);
        }
    }
}
