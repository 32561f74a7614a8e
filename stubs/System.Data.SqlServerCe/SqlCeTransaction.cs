// Stand-in for SQL Server Compact (System.Data.SqlServerCe): a transaction on the SQLite file.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Wraps the SqliteTransaction begun by SqlCeConnection.BeginDbTransaction: Commit, Rollback,
    /// IsolationLevel and Dispose pass to it; Connection returns the SqlCeConnection.
    /// </summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;
        private readonly SqliteTransaction _sqlite;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction sqlite)
        {
            _connection = connection;
            _sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite
        {
            get { return _sqlite; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return _sqlite.IsolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override void Commit()
        {
            _sqlite.Commit();
        }

        public override void Rollback()
        {
            _sqlite.Rollback();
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
