using System.Data.Entity;

namespace ProjetoTorneio.Infra.Data.Context
{
    /// <summary>
    /// Saving, transaction control and access to the shared context for repositories.
    /// </summary>
    public interface IUnitOfWork
    {
        /// <summary>
        /// Returns the number of rows written; a failure is thrown on to the caller.
        /// </summary>
        int Salvar();
        DbContext Db { get; }
        void IniciarTransacao();
        void SalvarTransacao();
        void DesfazerTransacao();
        void Dispose();
    }
}
