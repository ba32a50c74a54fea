using System.Collections;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Common contract for every repository; writes save at once through the shared unit of work.
    /// </summary>
    public interface IRepositoryBase<TEntity> where TEntity : class
    {
        TEntity Adicionar(TEntity obj);

        TEntity Selecionar(int id);

        IEnumerable Listar();

        void Alterar(TEntity obj);

        void Excluir(TEntity obj);

        void Excluir(IEnumerable<TEntity> objs);

        void Dispose();
    }
}
