using System;
using System.Data.SQLite;
using System.IO;
using ProjetoTorneio.DependencyResolver;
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
            Executar("INSERT INTO Continentes (Nome) VALUES ('AMÉRICA DO SUL');" +
                     "INSERT INTO Paises (Nome, ContinenteId) VALUES ('BRASIL', 1);" +
                     "INSERT INTO Estados (Sigla, PaisId) VALUES ('SP', 1);" +
                     "INSERT INTO Cidades (Nome, EstadoId) VALUES ('SANTOS', 1);" +
                     "INSERT INTO Graduacoes (Nome) VALUES ('FAIXA PRETA');");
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

        public void Executar(string sql, params object[] valores)
        {
            using (var conexao = new SQLiteConnection("data source=" + Path.Combine(Pasta, "torneio.db")))
            using (var comando = conexao.CreateCommand())
            {
                conexao.Open();
                comando.CommandText = sql;
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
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
