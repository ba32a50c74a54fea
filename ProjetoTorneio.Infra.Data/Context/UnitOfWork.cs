/*
 * Owns one tournament context per instance and exposes its save, an optional ReadCommitted
 * transaction and disposal of both.
 */
using System;
using System.Data;
using System.Data.Entity;

namespace ProjetoTorneio.Infra.Data.Context
{
    public class UnitOfWork : IDisposable, IUnitOfWork
    {
        private readonly ProjetoTorneioContext _db;
        /// <summary>
        /// Null until IniciarTransacao runs; SalvarTransacao and DesfazerTransacao need it set
        /// first.
        /// </summary>
        private DbContextTransaction _transacao;

        public UnitOfWork()
        {
            _db = new ProjetoTorneioContext();
        }

        public int Salvar()
        {
            try
            {
                // A save failure is written to the console and thrown on to the caller.
                return _db.SaveChanges();
            }
            catch (Exception e)
            {
                // The inner exception's message, when present, is printed instead of the outer
                // one.
                Console.WriteLine((e.InnerException ?? e).Message);
                throw;
            }
        }

        public void Dispose()
        {
            if (_transacao != null)
                _transacao.Dispose();

            // The transaction is disposed first because it runs on this context's connection.
            _db.Dispose();
        }

        public void IniciarTransacao()
        {
            _transacao = _db.Database.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public void SalvarTransacao()
        {
            _transacao.Commit();
        }

        public DbContext Db
        {
            get { return _db; }
        }

        public void DesfazerTransacao()
        {
            _transacao.Rollback();
        }
    }
}
