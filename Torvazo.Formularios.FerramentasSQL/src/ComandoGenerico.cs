/*
 * Holds one provider command as an untyped Object, storing and returning the SQL Server or SQL
 * Server Compact command according to the Database's SqlServer flag read at construction. Nothing
 * is created here, so Command returns null until it is set.
 */
using System;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace Torvazo.Formularios.FerramentasSQL
{
    public class ComandoGenerico
    {
        private SqlCeCommand sqlcecommand;
        private SqlCommand sqlcommand;
        private Boolean sqlServer = false;

        public ComandoGenerico(Database database)
        {
            sqlServer = database.SqlServer;
        }

        public Object Command
        {
            get
            {
                if (sqlServer)
                {
                    return sqlcommand;
                }

                else
                {
                    return sqlcecommand;
                }
            }
            set
            {
                if (sqlServer)
                {
                    // Assigning a command of the other provider throws InvalidCastException.
                    sqlcommand = (SqlCommand)value;
                }

                else
                {
                    sqlcecommand = (SqlCeCommand)value;
                }
            }
        }


    }
}
