using System.Collections;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Interfaces.Services
{
    /// <summary>
    /// Common contract for every domain service; each member forwards to the entity's repository.
    /// </summary>
    public interface IServiceBase<TEntity> where TEntity : class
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
