using System;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace Torvazo.Formularios.FerramentasSQL
{

    /// <summary>
    /// The database access the Dados classes share: one connection (SQL Compact, or SQL Server when
    /// sqlServer is set) and the current command. CreateSqlStringCommand starts a new command, the
    /// AddInParameter calls after it fill its parameters and one Execute call runs it. With
    /// UsarTransacao the work runs in one transaction, begun when the connection opens and ended by
    /// CommitTransaction or RollbackTransaction.
    /// </summary>
    public class Database : DatabaseBase
    {

        IDbConnection _connection;
        IDbTransaction _transacao;
        Comando _comando;
        private Boolean _sqlServer = false;
        private Boolean _usarTransacao = false;
        private Guid _guidConnect = Guid.NewGuid();

        //Construtores

        /// <summary>
        /// Connects to the database of the SqlCeConnectionString setting.
        /// </summary>
        public Database() : this(false, false)
        {
        }

        /// <summary>
        /// bdAntigo takes the SqlCeConnectionString_bdOld setting, the old database kept by the
        /// updater, instead of SqlCeConnectionString.
        /// </summary>
        public Database(bool bdAntigo, bool sqlServer)
            : this(ConfigurationManager.AppSettings[bdAntigo ? "SqlCeConnectionString_bdOld" : "SqlCeConnectionString"], sqlServer)
        {
        }

        public Database(string connectionString) : this(connectionString, false)
        {
        }

        public Database(string connectionString, bool sqlServer)
        {
            _sqlServer = sqlServer;
            if (sqlServer)
            {
                _connection = new SqlConnection(connectionString);
            }
            else
            {
                _connection = new SqlCeConnection(connectionString);
            }
        }

        //Propriedades

        public IDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public string ConnectionString
        {
            get { return _connection.ConnectionString; }
        }

        public Boolean SqlServer
        {
            get { return _sqlServer; }
        }

        public Boolean UsarTransacao
        {
            get { return _usarTransacao; }
            set { _usarTransacao = value; }
        }

        /// <summary>
        /// True while a transaction is open and not yet committed or rolled back.
        /// </summary>
        public Boolean UsandoTransacao
        {
            get { return _transacao != null; }
        }

        /// <summary>
        /// Identifies this instance; Close(Guid) closes only when given it.
        /// </summary>
        public Guid GuidConnect
        {
            get { return _guidConnect; }
        }

        //Conexão

        /// <summary>
        /// Opens the connection when it is not open and, with UsarTransacao, begins a transaction when
        /// none is open. Every Execute call runs it first.
        /// </summary>
        public void Open()
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
            if (_usarTransacao && _transacao == null)
            {
                _transacao = _connection.BeginTransaction();
            }
        }

        /// <summary>
        /// Closes the connection; a transaction still open is rolled back with it.
        /// </summary>
        public void Close()
        {
            if (_transacao != null)
            {
                _transacao.Dispose();
                _transacao = null;
            }
            _connection.Close();
        }

        public void Close(Guid guidConnect)
        {
            if (guidConnect == _guidConnect)
            {
                Close();
            }
        }

        /// <summary>
        /// Returns an empty string when the database opens, otherwise the error message.
        /// </summary>
        public string TestarConexao()
        {
            try
            {
                Open();
                Close();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        //Transação

        /// <summary>
        /// Does nothing when no transaction is open.
        /// </summary>
        public void CommitTransaction()
        {
            if (_transacao != null)
            {
                _transacao.Commit();
                _transacao = null;
            }
        }

        public void RollbackTransaction()
        {
            if (_transacao != null)
            {
                _transacao.Rollback();
                _transacao = null;
            }
        }

        //Comandos

        public void CreateSqlStringCommand(string commandText)
        {
            _comando = new Comando(CommandType.Text, commandText, this);
        }

        public void AddInParameter(string nome, object valor)
        {
            IDbDataParameter parametro = _comando.CreateParameter();
            parametro.ParameterName = nome;
            parametro.Value = valor;
            _comando.Parameters.Add(parametro);
        }

        public int ExecuteNonQuery()
        {
            Preparar();
            return _comando.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            Preparar();
            return _comando.ExecuteScalar();
        }

        public IDataReader ExecuteReader()
        {
            Preparar();
            return _comando.ExecuteReader();
        }

        /// <summary>
        /// Compacts the SQL Compact database file.
        /// </summary>
        public void ShrinkDatabase()
        {
            new SqlCeEngine(ConnectionString).Shrink();
        }

        /// <summary>
        /// Opens the connection (and the transaction) and puts the command in the transaction.
        /// </summary>
        private void Preparar()
        {
            Open();
            _comando.Transaction = _transacao;
        }
    }
}
