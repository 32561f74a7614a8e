// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the engine creates the database file and
// shrinks it (SQLite VACUUM).
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Creates the empty database file named by the Data Source.
        /// </summary>
        public void CreateDatabase()
        {
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = SqlCeConnection.CaminhoArquivo(_connectionString);
            using (SqliteConnection conexao = new SqliteConnection(sqlite.ToString()))
            {
                conexao.Open();
            }
        }

        public void Shrink()
        {
            using (SqlCeConnection conexao = new SqlCeConnection(_connectionString))
            {
                conexao.Open();
                using (SqliteCommand comando = new SqliteCommand("VACUUM", conexao.Sqlite))
                {
                    comando.ExecuteNonQuery();
                }
            }
        }
    }
}
