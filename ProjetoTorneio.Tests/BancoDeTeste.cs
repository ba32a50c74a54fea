using System;
using System.Data.SQLite;
using System.IO;
using ProjetoTorneio.Application.Interfaces;
using ProjetoTorneio.DependencyResolver;
using ProjetoTorneio.Domain.Entities;
using Unity;

namespace ProjetoTorneio.Tests
{
    /// <summary>
    /// A database file made from the shipped schema in a folder of its own, which the connection
    /// string conProjetoTorneio reaches through |DataDirectory|, and a Unity container filled by
    /// DependencyR.Resolve, as the program fills it.
    /// </summary>
    public sealed class BancoDeTeste : IDisposable
    {
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), "torneio-" + Guid.NewGuid().ToString("N"));
        public readonly IUnityContainer Container = new UnityContainer();

        public BancoDeTeste()
        {
            Directory.CreateDirectory(Pasta);
            Executar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjetoTorneio.sql")));
            DependencyR.Resolve(Container);
        }

        /// <summary>
        /// Points the program at this database; the test classes run one at a time.
        /// </summary>
        public void Usar()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Pasta);
        }

        /// <summary>
        /// A service from a child container of its own, as the web host gives each request.
        /// </summary>
        public T Servico<T>()
        {
            Usar();
            return Container.CreateChildContainer().Resolve<T>();
        }

        /// <summary>
        /// A city (with its state, country and continent) and a graduation, which academies and
        /// athletes point at; both get Id 1.
        /// </summary>
        public void CadastrarCidadeEGraduacao()
        {
            Servico<IContinenteAppService>().Adicionar(new Continente { Nome = "América do Sul" });
            Servico<IPaisAppService>().Adicionar(new Pais { Nome = "Brasil", ContinenteId = 1 });
            Servico<IEstadoAppService>().Adicionar(new Estado { Sigla = "SP", PaisId = 1 });
            Servico<ICidadeAppService>().Adicionar(new Cidade { Nome = "Santos", EstadoId = 1 });
            Servico<IGraduacaoAppService>().Adicionar(new Graduacao { Nome = "Faixa preta" });
        }

        /// <summary>
        /// An academy and, in it, an athlete with a user account, added as the program adds them.
        /// </summary>
        public Academia CadastrarAcademia(string nome, string email)
        {
            var academia = new Academia { Nome = nome, CidadeId = 1, Email = email };
            Servico<IAcademiaAppService>().Adicionar(academia);
            return academia;
        }

        public AtletaAcademia CadastrarAtleta(int academiaId, string nome, string email, int? identidade = null, bool responsavel = false)
        {
            var link = new AtletaAcademia
            {
                AcademiaId = academiaId,
                Atleta = new Atleta
                {
                    Nome = nome, NomeIdent = nome, DataNasc = new DateTime(1990, 5, 17), CidadeId = 1, GraduacaoId = 1,
                    Identidade = identidade, EResponsavel = responsavel,
                    Usuario = new Usuario { Email = email, Senha = nome, Ativo = 1 }
                }
            };
            Servico<IAtletaAcademiaAppService>().Adicionar(link);
            return link;
        }

        /// <summary>
        /// The entity as a client sends it back: written to JSON and read again, detached from
        /// the context that loaded it.
        /// </summary>
        public static T Copia<T>(T entidade)
        {
            var ajustes = new Newtonsoft.Json.JsonSerializerSettings { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore };
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(entidade, ajustes));
        }

        internal void Executar(string sql)
        {
            using (var conexao = new SQLiteConnection("data source=" + Path.Combine(Pasta, "torneio.db")))
            using (var comando = conexao.CreateCommand())
            {
                conexao.Open();
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Container.Dispose();
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Pasta, true); } catch (IOException) { }
        }
    }
}
