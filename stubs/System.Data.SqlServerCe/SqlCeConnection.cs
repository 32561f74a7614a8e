// Stand-in for SQL Server Compact (System.Data.SqlServerCe), the embedded database engine the program
// keeps its data in: the data live in a SQLite file opened through Mono.Data.Sqlite. The connection
// string is the SQL Compact one ("Data Source=...sdf; Max Database Size=...; ..."): only the Data
// Source is used, |DataDirectory| stands for the program's folder and backslashes become '/'.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection _sqlite = new SqliteConnection();
        private string _connectionString;
        // The commands run on this connection since it opened: Close frees their SQLite statements
        // first. Left to the garbage collector, they were freed on its thread after the file had
        // closed, and Mono aborted there (double free in sqlite3_finalize).
        private readonly HashSet<SqlCeCommand> _comandos = new HashSet<SqlCeCommand>();

        static SqlCeConnection()
        {
            FuncoesTSql.Registrar();
        }

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        internal SqliteConnection Sqlite
        {
            get { return _sqlite; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// The database file, or null when the connection string names none.
        /// </summary>
        public override string Database
        {
            get { return CaminhoArquivo(_connectionString); }
        }

        public override string DataSource
        {
            get { return CaminhoArquivo(_connectionString); }
        }

        public override string ServerVersion
        {
            get { return _sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _sqlite.State; }
        }

        /// <summary>
        /// Like SQL Compact, a missing database file is an error; SqlCeEngine.CreateDatabase makes it.
        /// </summary>
        public override void Open()
        {
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = DataSource;
            sqlite.FailIfMissing = true;
            _sqlite.ConnectionString = sqlite.ToString();
            _sqlite.Open();
        }

        public override void Close()
        {
            foreach (SqlCeCommand comando in _comandos)
            {
                comando.LiberarInstrucoes();
            }
            _comandos.Clear();
            _sqlite.Close();
        }

        internal void Registrar(SqlCeCommand comando)
        {
            _comandos.Add(comando);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, _sqlite.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                _sqlite.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static string CaminhoArquivo(string connectionString)
        {
            Match dataSource = Regex.Match(connectionString ?? string.Empty, @"(?:^|;)\s*Data\s+Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            if (!dataSource.Success || dataSource.Groups[1].Value.Trim().Length == 0)
            {
                return null;
            }
            string caminho = dataSource.Groups[1].Value.Trim();
            caminho = Regex.Replace(caminho, @"\|DataDirectory\|", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'), RegexOptions.IgnoreCase);
            return caminho.Replace('\\', '/');
        }
    }
}
