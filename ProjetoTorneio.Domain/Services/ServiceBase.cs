/*
 * Generic base for the domain services: each CRUD method forwards to the repository given at
 * construction and adds no checks of its own. Dispose disposes that repository, so if one instance
 * is handed to two services, disposing either one ends it for both.
 */
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    public class ServiceBase<TEntity> : IDisposable, IServiceBase<TEntity>
        where TEntity : class
    {
        private readonly IRepositoryBase<TEntity> _repository;

        public ServiceBase(IRepositoryBase<TEntity> repository)
        {
            _repository = repository;
        }

        public TEntity Adicionar(TEntity obj)
        {
            return _repository.Adicionar(obj);
        }

        public TEntity Selecionar(int id)
        {
            return _repository.Selecionar(id);
        }

        /// <summary>
        /// This returns the non-generic IEnumerable, so callers must cast its elements to TEntity.
        /// </summary>
        public System.Collections.IEnumerable Listar()
        {
            return _repository.Listar();
        }

        public void Alterar(TEntity obj)
        {
            _repository.Alterar(obj);
        }

        public virtual void Excluir(TEntity obj)
        {
            _repository.Excluir(obj);
        }

        public void Dispose()
        {
            _repository.Dispose();
        }

        public void Excluir(IEnumerable<TEntity> objs)
        {
            _repository.Excluir(objs);
        }
    }
}
