/*
 * Checks the Database wrapper on a database file created empty for each test, holding one table.
 * It uses the identity insert, parameter, reader and scalar patterns that the Dados classes use.
 * Database works on one current command: CreateSqlStringCommand starts it, AddInParameter adds to
 * it and an Execute call runs it. Every statement here follows that order and adds its parameters
 * again.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Torvazo.Formularios.FerramentasSQL;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    public class FerramentasSQLTests : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "FerramentasSQLTests_" + Guid.NewGuid().ToString("N"));
        private readonly Database _database;

        public FerramentasSQLTests()
        {
            Directory.CreateDirectory(_pasta);
            string connectionString = "Data Source=" + Path.Combine(_pasta, "Formularios.sdf") + "; Max Database Size = 2048; Max Buffer Size = 4096;Mode=Read Write;";
            // The file is created empty before Database opens it, and the table below is its only
            // schema.
            new SqlCeEngine(connectionString).CreateDatabase();
            _database = new Database(connectionString);
            _database.CreateSqlStringCommand(
                "CREATE TABLE TFREJORN_DIVU (NUM_SEQ_JORN INT IDENTITY(1,1) NOT NULL PRIMARY KEY, NUM_SEQ_DOCM BIGINT, " +
                "COD_JORN INT, IND_UTIL_TAB_OUTR_JORN BIT, SIGL_UF NVARCHAR(2), DATA_PUBL DATETIME)");
            _database.ExecuteNonQuery();
        }

        public void Dispose()
        {
            _database.Close();
            Directory.Delete(_pasta, true);
        }

        /// <summary>
        /// Inserts one row with fixed document, journal and date values and returns its identity
        /// number.
        /// </summary>
        private int Inserir(string uf, bool outroJornal)
        {
            _database.CreateSqlStringCommand(" INSERT INTO TFREJORN_DIVU ( NUM_SEQ_DOCM, COD_JORN, IND_UTIL_TAB_OUTR_JORN, SIGL_UF, DATA_PUBL ) " +
                "VALUES ( @NumeroSequencialDocumento, @CodigoJornal, @IndicadorUtilizaTabelaAuxiliarJornal, @CodigoUnidadeFederativa, @DataPublicacao ) ");
            _database.AddInParameter("@NumeroSequencialDocumento", 7L);
            _database.AddInParameter("@CodigoJornal", 3);
            _database.AddInParameter("@IndicadorUtilizaTabelaAuxiliarJornal", outroJornal);
            _database.AddInParameter("@CodigoUnidadeFederativa", uf);
            _database.AddInParameter("@DataPublicacao", new DateTime(2020, 3, 31, 10, 30, 0));
            _database.ExecuteNonQuery();

            _database.CreateSqlStringCommand("Select @@Identity");
            // @@Identity gives the identity of the insert just run; going through ToString first
            // lets any numeric type the scalar returns be parsed.
            return int.Parse(_database.ExecuteScalar().ToString());
        }

        [Fact]
        public void Database_InsereLeIdentidadeELinhaComBitComoBool()
        {
            Inserir("RJ", false);
            // The identity starts at 1 and steps by 1, so the second insert gets 2.
            int id = Inserir("SP", true);

            _database.CreateSqlStringCommand("SELECT NUM_SEQ_JORN, IND_UTIL_TAB_OUTR_JORN IndicadorUtilizaTabelaAuxiliarJornal, SIGL_UF, DATA_PUBL " +
                "FROM TFREJORN_DIVU WHERE NUM_SEQ_JORN = @NumeroSequencialJornal");
            _database.AddInParameter("@NumeroSequencialJornal", id);
            using (IDataReader reader = _database.ExecuteReader())
            {
                Assert.True(reader.Read());
                Assert.Equal(2, id);
                // Read by its alias; the BIT column must come back as a boxed bool, not as a
                // number.
                Assert.Equal(true, reader["IndicadorUtilizaTabelaAuxiliarJornal"]);
                Assert.Equal("SP", reader["SIGL_UF"]);
                Assert.Equal(new DateTime(2020, 3, 31, 10, 30, 0), reader["DATA_PUBL"]);
            }
        }

        [Fact]
        public void Database_RodaFormasTSqlDoPrograma()
        {
            Inserir("RJ", false);
            Inserir("SP", true);

            // TOP (1) with ORDER BY, string "+" and COUNT(*) unboxed as int, as the Dados classes do.
            _database.CreateSqlStringCommand("SELECT TOP (1) '0' + SIGL_UF Codigo FROM TFREJORN_DIVU ORDER BY NUM_SEQ_JORN DESC");
            // Ordered by identity descending, TOP (1) keeps the SP row (identity 2), and '0' +
            // 'SP' concatenates to "0SP".
            Assert.Equal("0SP", _database.ExecuteScalar());

            _database.CreateSqlStringCommand(" DELETE TFREJORN_DIVU WHERE SIGL_UF = @CodigoUnidadeFederativa");
            _database.AddInParameter("@CodigoUnidadeFederativa", "RJ");
            _database.ExecuteNonQuery();

            _database.CreateSqlStringCommand("SELECT COUNT(*) FROM TFREJORN_DIVU WITH (NOLOCK)");
            // Two rows minus the deleted RJ row leaves 1. The direct cast needs the scalar boxed
            // as int; a long would throw InvalidCastException.
            Assert.Equal(1, (int)_database.ExecuteScalar());
        }
    }
}
