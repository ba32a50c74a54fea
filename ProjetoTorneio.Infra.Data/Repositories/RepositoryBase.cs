/*
 * Generic EF6 repository over one DbSet taken from the shared unit of work. Adicionar, Alterar and
 * the single Excluir each attach the entity, set its state and save at once through Salvar. A
 * failed save becomes an InvalidOperationException with a fixed message. Subclasses override these
 * members to add validation or cascading steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System.Data.Entity;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class RepositoryBase<TEntity> : IDisposable, IRepositoryBase<TEntity> where TEntity : class
    {
        protected readonly IUnitOfWork _Db;

        protected internal DbSet<TEntity> dbSet;

        public RepositoryBase(IUnitOfWork Db)
        {
            _Db = Db;
            // The set is fetched once per repository instance, and every operation works on the
            // context owned by the unit of work.
            dbSet = _Db.Db.Set<TEntity>();
        }

        public virtual TEntity Adicionar(TEntity obj)
        {

            dbSet.Attach(obj);
            // Attach followed by the Added state makes EF insert the object even when it arrives
            // detached.
            _Db.Db.Entry(obj).State = System.Data.Entity.EntityState.Added;
            if (!Salvar())
            {
                throw new InvalidOperationException("Cadastro não realizado !");
            }
            return obj;
        }

        /// <summary>
        /// Returns true only when at least one row was written. Zero rows, or any exception, gives
        /// false, and the original exception is not passed on to callers.
        /// </summary>
        private bool Salvar()
        {
            try
            {
                if (_Db.Salvar() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public virtual TEntity Selecionar(int id)
        {
            // Find checks entities the context already tracks before it queries the database.
            return dbSet.Find(id);
        }

        public virtual IEnumerable Listar()
        {
            // Untracked query, so changes to the results are not saved.
            return dbSet.AsNoTracking();
        }

        public virtual void Alterar(TEntity obj)
        {
            dbSet.Attach(obj);
            _Db.Db.Entry(obj).State = System.Data.Entity.EntityState.Modified;
            if (!Salvar())
            {
                throw new InvalidOperationException("Alteração não realizada !");
            }
        }

        public virtual void Excluir(TEntity obj)
        {
            dbSet.Attach(obj);
            // The entity is attached first so that Remove also works on a detached instance.
            dbSet.Remove(obj);
            if (!Salvar())
            {
                throw new InvalidOperationException("Exclusão não realizada ! Existem registros vinculados !");
            }
        }

        /// <summary>
        /// Disposes the unit of work, which any other repository using the same instance also
        /// depends on.
        /// </summary>
        public void Dispose()
        {
            _Db.Dispose();
        }

        public virtual void Excluir(IEnumerable<TEntity> objs)
        {
            // Only marks the entities for removal. Nothing is saved until a later save on the same
            // unit of work.
            dbSet.RemoveRange(objs);
        }
    }
}
