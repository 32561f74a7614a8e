/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Data.SqlServerCe;

namespace Torvazo.Formularios.FerramentasSQL
{
    public class DatabaseBase
    {
        public DatabaseBase()
        {
        }
    }
}
