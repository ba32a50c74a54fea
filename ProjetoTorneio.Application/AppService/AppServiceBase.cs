/*
 * Generic pass-through layer in which each public member forwards its argument to the injected
 * IServiceBase and returns that service's result unchanged, adding no checks or conversion of its
 * own. Entity-specific app services derive from it to inherit these operations.
 */
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.Domain.Interfaces.Services;
using System;
using System.Collections;
using System.Collections.Generic;

namespace ProjetoTorneio.Application.AppService
{
    public class AppServiceBase<TEntity> : IDisposable, IAppServiceBase<TEntity> where TEntity : class
    {
        private readonly IServiceBase<TEntity> _servicebase;

        public AppServiceBase(IServiceBase<TEntity> servicebase)
        {
            _servicebase = servicebase;
        }

        public TEntity Adicionar(TEntity obj)
        {
            return _servicebase.Adicionar(obj);
        }

        public TEntity Selecionar(int id)
        {
            return _servicebase.Selecionar(id);
        }

        /// <summary>
        /// Returns the non-generic IEnumerable, so callers receive object items and must cast them
        /// to TEntity.
        /// </summary>
        public IEnumerable Listar()
        {
            return _servicebase.Listar();
        }

        public void Alterar(TEntity obj)
        {
            _servicebase.Alterar(obj);
        }

        public void Excluir(TEntity obj)
        {
            _servicebase.Excluir(obj);
        }

        /// <summary>
        /// Disposal is passed on to the wrapped service, so that service's lifetime ends along with
        /// this object's.
        /// </summary>
        public void Dispose()
        {
            _servicebase.Dispose();
        }

        public void Excluir(IEnumerable<TEntity> objs)
        {
            _servicebase.Excluir(objs);
        }
    }
}
