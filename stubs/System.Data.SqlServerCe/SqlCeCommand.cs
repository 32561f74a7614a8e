// Stand-in for SQL Server Compact (System.Data.SqlServerCe): a command runs its T-SQL text, turned into
// SQLite by TraducaoTSql, on the connection's SQLite file. Parameters are Mono.Data.Sqlite ones.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand _sqlite = new SqliteCommand();
        private SqlCeConnection _connection;
        private SqlCeTransaction _transaction;
        private string _commandText;
        private CommandType _commandType = CommandType.Text;
        private SqliteDataReader _leitor;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            _commandText = commandText;
            _connection = connection;
        }

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value; }
        }

        public override int CommandTimeout
        {
            get { return _sqlite.CommandTimeout; }
            set { _sqlite.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _sqlite.UpdatedRowSource; }
            set { _sqlite.UpdatedRowSource = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public new SqlCeConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (SqlCeConnection)value; }
        }

        public new SqlCeTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set { _transaction = (SqlCeTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _sqlite.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return _sqlite.CreateParameter();
        }

        public override void Cancel()
        {
            _sqlite.Cancel();
        }

        public override void Prepare()
        {
            Preparar().Prepare();
        }

        public override int ExecuteNonQuery()
        {
            return Preparar().ExecuteNonQuery();
        }

        /// <summary>
        /// An integer that comes from no table column (COUNT(*), @@IDENTITY...) is an int, as in SQL
        /// Compact, when it fits one.
        /// </summary>
        public override object ExecuteScalar()
        {
            using (SqliteDataReader leitor = Preparar().ExecuteReader())
            {
                if (!leitor.Read())
                {
                    return null;
                }
                object valor = leitor.GetValue(0);
                if (valor is long && string.IsNullOrEmpty(leitor.GetDataTypeName(0))
                    && (long)valor >= int.MinValue && (long)valor <= int.MaxValue)
                {
                    return (int)(long)valor;
                }
                return valor;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            _leitor = Preparar().ExecuteReader(behavior);
            return _leitor;
        }

        private static readonly string[] FormatosData = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd" };

        private SqliteCommand Preparar()
        {
            _sqlite.Connection = _connection.Sqlite;
            _connection.Registrar(this);
            _sqlite.Transaction = _transaction == null ? null : _transaction.Sqlite;
            _sqlite.CommandText = TraducaoTSql.Traduzir(_commandText);
            // SQL Server reads a date written as text as a date where it meets a DATETIME column, in
            // the program's culture too; the program passes some dates as "yyyy-MM-dd[ HH:mm[:ss]]" text
            // and the IPE control date in its culture's form ("dd/MM/yyyy HH:mm:ss"), so these go to
            // SQLite as dates.
            foreach (SqliteParameter parametro in _sqlite.Parameters)
            {
                DateTime data;
                if (parametro.Value is string && (DateTime.TryParseExact((string)parametro.Value, FormatosData,
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out data) || DateTime.TryParseExact((string)parametro.Value,
                    "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out data)))
                {
                    // The parameter took DbType String from its first value; left so, the date would be
                    // bound as text in the current culture.
                    parametro.DbType = DbType.DateTime;
                    parametro.Value = data;
                }
            }
            return _sqlite;
        }

        /// <summary>
        /// Closes the reader of the last run, when still open, and frees the SQLite statements;
        /// the text and parameters stay for the next run.
        /// </summary>
        internal void LiberarInstrucoes()
        {
            if (_leitor != null)
            {
                _leitor.Close();
                _leitor = null;
            }
            _sqlite.Connection = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _sqlite.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
