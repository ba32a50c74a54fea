/*
 * Generic contract implemented by AppServiceBase and limited to reference-type entities. Dispose
 * is declared here directly, so code holding only this interface can still dispose the service.
 */
using System.Collections;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.Interfaces
{
    public interface IAppServiceBase<TEntity> where TEntity : class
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
