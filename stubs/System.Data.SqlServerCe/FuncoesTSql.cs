// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the T-SQL functions the program's SQL
// calls that SQLite lacks, added to SQLite as functions of the same names (CONVERT and DATEPART get
// their first argument as a string, see TraducaoTSql), plus TSQL_ADD for the T-SQL "+".
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class FuncoesTSql
    {
        public static void Registrar()
        {
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(Len));
            SqliteFunction.RegisterFunction(typeof(CharIndex));
            SqliteFunction.RegisterFunction(typeof(DatePart));
            SqliteFunction.RegisterFunction(typeof(Convert));
            SqliteFunction.RegisterFunction(typeof(Soma));
        }

        /// <summary>
        /// The text of a value as SQL Server shows it (numbers without the current culture).
        /// </summary>
        private static string Texto(object valor)
        {
            return System.Convert.ToString(valor, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dates are kept as text, written by Mono.Data.Sqlite ("yyyy-MM-dd HH:mm:ss.FFFFFFF"); an
        /// empty text is 1900-01-01, the date SQL Server makes of it.
        /// </summary>
        private static DateTime Data(object valor)
        {
            string texto = Texto(valor);
            return texto.Length == 0 ? new DateTime(1900, 1, 1) : DateTime.Parse(texto, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Mono.Data.Sqlite writes the returned date as it writes date parameters.
        /// </summary>
        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Length without trailing spaces.
        /// </summary>
        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull)
                {
                    return DBNull.Value;
                }
                return (long)Texto(args[0]).TrimEnd(' ').Length;
            }
        }

        /// <summary>
        /// CHARINDEX(find, text): 1-based position of find in text, 0 when absent; case-insensitive like
        /// SQL Compact's collation.
        /// </summary>
        [SqliteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                {
                    return DBNull.Value;
                }
                return (long)(Texto(args[1]).IndexOf(Texto(args[0]), StringComparison.OrdinalIgnoreCase) + 1);
            }
        }

        /// <summary>
        /// DATEPART(part, date) for the year, month and day.
        /// </summary>
        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class DatePart : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[1] is DBNull)
                {
                    return DBNull.Value;
                }
                DateTime data = Data(args[1]);
                switch (Texto(args[0]).ToLowerInvariant())
                {
                    case "year":
                    case "yy":
                    case "yyyy":
                        return (long)data.Year;
                    case "month":
                    case "mm":
                    case "m":
                        return (long)data.Month;
                    case "day":
                    case "dd":
                    case "d":
                        return (long)data.Day;
                }
                throw new NotSupportedException("DATEPART " + args[0]);
            }
        }

        /// <summary>
        /// CONVERT(type, value[, style]) to a character type; style 120 writes a date as
        /// "yyyy-MM-dd HH:mm:ss". Other types keep the value.
        /// </summary>
        [SqliteFunction(Name = "CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class Convert : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[1] is DBNull || !Texto(args[0]).ToLowerInvariant().EndsWith("char"))
                {
                    return args[1];
                }
                if (args.Length > 2 && Texto(args[2]) == "120")
                {
                    return Data(args[1]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                return Texto(args[1]);
            }
        }

        /// <summary>
        /// T-SQL "+": NULL when either side is NULL, the two joined when either is a string, else their sum.
        /// </summary>
        [SqliteFunction(Name = "TSQL_ADD", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Soma : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                {
                    return DBNull.Value;
                }
                if (args[0] is string || args[1] is string)
                {
                    return Texto(args[0]) + Texto(args[1]);
                }
                if (args[0] is long && args[1] is long)
                {
                    return (long)args[0] + (long)args[1];
                }
                return System.Convert.ToDouble(args[0], CultureInfo.InvariantCulture) + System.Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
            }
        }
    }
}
