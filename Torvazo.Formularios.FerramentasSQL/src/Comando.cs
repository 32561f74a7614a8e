/*
 * Wraps either a SQL Server command or a SQL Server Compact command behind the IDbCommand
 * interface, choosing one when constructed from the Database's SqlServer flag. Every member then
 * branches on that choice and forwards to the single inner command that was built, while the other
 * field stays null. Connections and transactions assigned later are cast to the chosen provider's
 * concrete types, so they must come from the same provider. The execute methods call Open on the
 * shared Database first, so callers need not open the connection themselves.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace Torvazo.Formularios.FerramentasSQL
{

    public class Comando : IDbCommand
    {

        /// <summary>
        /// Kept so every execute method can call Open on it before running the inner command.
        /// </summary>
        Database _database;
        /// <summary>
        /// Assigned only on the SQL Server Compact path; null when the Database is SQL Server.
        /// </summary>
        SqlCeCommand _command;
        /// <summary>
        /// Assigned only on the SQL Server path; null otherwise.
        /// </summary>
        SqlCommand _commandSqlServer;

        // Teste para verificar se é SqlServer ou SqlCe
        private Boolean _sqlServer = false;

        //Construtor Generico

        public Comando(Database database)
        {
            // The flag is read once here and copied into _sqlServer, so changing
            // Database.SqlServer afterwards does not switch an existing command to the other
            // provider.
            if (database.SqlServer)
            {
                _sqlServer = true;
                _commandSqlServer = new SqlCommand();
                _database = database;
                // The cast throws InvalidCastException if the Database reports SqlServer but holds
                // a connection of another type.
                _commandSqlServer.Connection = (SqlConnection)database.Connection;
            }
            else
            {
                _command = new SqlCeCommand();
                _database = database;
                _command.Connection = (SqlCeConnection)database.Connection;
            }
        }

        //Construtor

        public Comando(CommandType commandType, string commandText, Database database)
        {
            if (database.SqlServer)
            {
                _sqlServer = true;
                _database = database;
                _commandSqlServer = new SqlCommand(commandText, (SqlConnection)database.Connection);
                _commandSqlServer .CommandType = commandType;
            }
            else
            {
                _database = database;
                // Only this constructor does this: when the connection's Database property is
                // null, a new SqlCeConnection is built from the SqlCeConnectionString app setting,
                // opened, and stored back on the shared Database, so later users of that Database
                // get the replacement connection.
                if (_database.Connection.Database == null)
                {
                    // AppSettings returns null when the key is missing from the application
                    // configuration.
                    database.Connection = new SqlCeConnection(ConfigurationManager.AppSettings["SqlCeConnectionString"]);
                    database.Connection.Open();
                }
                // Created after any replacement above so the command is bound to the connection
                // now held by the Database.
                _command = new SqlCeCommand(commandText, (SqlCeConnection)database.Connection);
                _command.CommandType = commandType;
            }
        }

        //Implementation

        public void Cancel()
        {
            // Like every member below, this forwards to whichever inner command the constructor
            // created.
            if (_sqlServer)
            {
                _commandSqlServer.Cancel();
            }
            else
            {
                _command.Cancel();
            }
        }

        public string CommandText
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.CommandText;
                }
                else
                {
                    return _command.CommandText;
                }
            }
            set
            {
                if (_sqlServer)
                {
                    _commandSqlServer.CommandText = value;
                }
                else
                {
                    _command.CommandText = value;
                }
            }
        }

        public int CommandTimeout
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.CommandTimeout;
                }
                else
                {
                    return _command.CommandTimeout;
                }
            }
            set
            {
                if (_sqlServer)
                {
                    _commandSqlServer.CommandTimeout = value;
                }
                else
                {
                    _command.CommandTimeout = value;
                }
            }
        }

        public CommandType CommandType
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.CommandType;
                }
                else
                {
                    return _command.CommandType;
                }
            }
            set
            {
                if (_sqlServer)
                {
                    _commandSqlServer.CommandType = value;
                }
                else
                {
                    _command.CommandType = value;
                }
            }
        }

        public IDbConnection Connection
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.Connection;
                }
                else
                {
                    return _command.Connection;
                }
            }
            // The value must be the matching provider's connection type; a connection of the other
            // provider makes the cast throw.
            set
            {
                if (_sqlServer)
                {
                    _commandSqlServer.Connection = (SqlConnection)value;
                }
                else
                {
                    _command.Connection = (SqlCeConnection)value;
                }
            }
        }

        /// <summary>
        /// The parameter comes from the inner command's provider and is not added to Parameters;
        /// add it there yourself.
        /// </summary>
        public IDbDataParameter CreateParameter()
        {
            if (_sqlServer)
            {
                return _commandSqlServer.CreateParameter();
            }
            else
            {
                return _command.CreateParameter();
            }
        }

        public int ExecuteNonQuery()
        {
            // Open runs before every execution; whether reopening an already open connection is
            // harmless depends on Database.Open.
            _database.Open();
            if (_sqlServer)
            {
                return _commandSqlServer.ExecuteNonQuery();
            }
            else
            {
                return _command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// behavior, for example CloseConnection, is passed unchanged to the provider's reader.
        /// </summary>
        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            _database.Open();
            if (_sqlServer)
            {
                return _commandSqlServer.ExecuteReader(behavior);
            }
            else
            {
                return _command.ExecuteReader(behavior);
            }
        }

        public IDataReader ExecuteReader()
        {
            _database.Open();
            if (_sqlServer)
            {
                return _commandSqlServer.ExecuteReader();
            }
            else
            {
                return _command.ExecuteReader();
            }
        }

        public object ExecuteScalar()
        {
            _database.Open();
            if (_sqlServer)
            {
                return _commandSqlServer.ExecuteScalar();
            }
            // Reached only on the SQL Server Compact path, because the SQL Server branch returns
            // first.
            return _command.ExecuteScalar();
        }

        /// <summary>
        /// Returns the provider's own collection, so parameters added to it should be made with
        /// CreateParameter to match the provider type.
        /// </summary>
        public IDataParameterCollection Parameters
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.Parameters;
                }
                return _command.Parameters;
            }
        }

        /// <summary>
        /// The early return matters: without it execution would fall through to _command, which is
        /// null on the SQL Server path.
        /// </summary>
        public void Prepare()
        {
            if (_sqlServer)
            {
                _commandSqlServer.Prepare();
                return;
            }
            _command.Prepare();
        }

        public IDbTransaction Transaction
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.Transaction;
                }
                return _command.Transaction;
            }
            // A transaction from the other provider makes the cast throw; null passes through the
            // cast.
            set
            {
                if (_sqlServer)
                {
                    _commandSqlServer.Transaction = (SqlTransaction)value;
                    return;
                }
                _command.Transaction = (SqlCeTransaction)value;
            }
        }

        public UpdateRowSource UpdatedRowSource
        {
            get
            {
                if (_sqlServer)
                {
                    return _commandSqlServer.UpdatedRowSource;
                }
                return _command.UpdatedRowSource;
            }
            set
            {
                if (_sqlServer)
                {
                    _commandSqlServer.UpdatedRowSource = value;
                    return;
                }
                _command.UpdatedRowSource = value;
            }
        }

        // Dispose
        public void Dispose()
        {
            // Disposes only the inner command; the Database and its connection are not closed
            // here.
            if (_sqlServer)
            {
                _commandSqlServer.Dispose();
                return;
            }
            _command.Dispose();
        }
    }
}
