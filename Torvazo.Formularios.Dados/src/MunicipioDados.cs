/*
 * Reads and writes city rows in AFREOUTR_CID. Each row holds a database-generated code, a name, a
 * state code and a flag about using the auxiliary table. Each public method builds its SQL with a
 * StringBuilder, sets it as the current command on the inherited Database, binds parameters by
 * name, runs it and calls FecharConexao in finally. The two Listar overloads map rows the same
 * way, one filtered by state code and one over the whole table. Salvar reads the generated code
 * back with a second command right after the insert, and SelecionarTabelaAuxiliar fetches one city
 * by name or by code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class MunicipioDados : DadosBase
    {
        /// <summary>
        /// Compared with != in the constructor, which for strings is an ordinal, case-sensitive
        /// test.
        /// </summary>
        private const string ASSINATURA = "D78993C9-97E9-4d00-809F-6984E8162D07";
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose closes the connection only while this is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first. A wrong or null assinatura then throws here.
        /// </summary>
        public MunicipioDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método responsável em listar Municípios por UF
        /// </summary>
        /// <param name="opcao">codigo Uf</param>
        /// <returns>IList&lt;Municipio&gt;</returns>
        public IList<Municipio> Listar(short opcao)
        {
            IList<Municipio> lista = null;
            Municipio municipio = null;
            try
            {
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.Append("SELECT");
                sqlQuery.Append(" NOME_OUTR_CID, COD_OUTR_CID, COD_UF, IND_UTIL_TAB_OUTR_UF ");
                sqlQuery.Append(" FROM AFREOUTR_CID");
                sqlQuery.Append(" WHERE COD_UF = @CodUF");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                // opcao is bound to @CodUF, so only cities whose COD_UF equals it are returned. An
                // unknown state code gives an empty list, not null.
                Database.AddInParameter("@CodUF", opcao);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<Municipio>();

                    while (reader.Read())
                    {
                        municipio = new Municipio();
                        // Parsed with the current culture and no null guard. A value whose text is
                        // not an integer throws FormatException, which aborts the whole listing
                        // after closing in finally.
                        municipio.CodigoMunicipio = int.Parse(reader["COD_OUTR_CID"].ToString());

                        if (reader["NOME_OUTR_CID"] != null)
                        {
                            municipio.NomeMunicipio = reader["NOME_OUTR_CID"].ToString();
                        }

                        if (reader["COD_UF"] != null)
                        {
                            // Writes into municipio.Estado, so it expects new Municipio() to
                            // supply a non-null Estado. Otherwise NullReferenceException ends the
                            // listing.
                            municipio.Estado.CodigoEstado = int.Parse(reader["COD_UF"].ToString());
                        }

                        if (reader["IND_UTIL_TAB_OUTR_UF"] != null)
                        {
                            // bool.Parse accepts only the text True or False (case-insensitive,
                            // surrounding spaces allowed). The same stored flag is copied to both
                            // the city and its state.
                            municipio.IndicadorUtilizacaoTabelaAuxiliarUf = bool.Parse(reader["IND_UTIL_TAB_OUTR_UF"].ToString());
                            municipio.Estado.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IND_UTIL_TAB_OUTR_UF"].ToString());
                        }

                        // Every city read from this table is marked as coming from the auxiliary
                        // table, independent of the stored flag.
                        municipio.IndicadorUtilizacaoTabelaAuxiliar = true;

                        lista.Add(municipio);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return lista;
        }

        /// <summary>
        /// Método responsável em listar Municípios
        /// </summary>
        /// <returns>IList&lt;Municipio&gt;</returns>
        public IList<Municipio> Listar()
        {
            // Uses the same row mapping and parsing rules as Listar(short), but without a WHERE
            // clause, so every row of AFREOUTR_CID is returned.
            IList<Municipio> lista = null;
            Municipio municipio = null;
            try
            {

                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.Append("SELECT");
                sqlQuery.Append(" NOME_OUTR_CID, COD_OUTR_CID, COD_UF, IND_UTIL_TAB_OUTR_UF ");
                sqlQuery.Append(" FROM");
                sqlQuery.Append(" AFREOUTR_CID ");

                Database.CreateSqlStringCommand(sqlQuery.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<Municipio>();

                    while (reader.Read())
                    {
                        municipio = new Municipio();
                        municipio.CodigoMunicipio = int.Parse(reader["COD_OUTR_CID"].ToString());

                        if (reader["NOME_OUTR_CID"] != null)
                        {
                            municipio.NomeMunicipio = reader["NOME_OUTR_CID"].ToString();
                        }

                        if (reader["COD_UF"] != null)
                        {
                            municipio.Estado.CodigoEstado = int.Parse(reader["COD_UF"].ToString());
                        }

                        if (reader["IND_UTIL_TAB_OUTR_UF"] != null)
                        {
                            municipio.IndicadorUtilizacaoTabelaAuxiliarUf = bool.Parse(reader["IND_UTIL_TAB_OUTR_UF"].ToString());
                            municipio.Estado.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IND_UTIL_TAB_OUTR_UF"].ToString());
                        }

                        municipio.IndicadorUtilizacaoTabelaAuxiliar = true;
                        lista.Add(municipio);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return lista;
        }

        /// <summary>
        /// Método responsável em salvar Municípios
        /// </summary>
        /// <param name="municipio"> Instância do tipo Municipio</param>
        /// <returns>Municipio</returns>
        public Municipio Salvar(Municipio municipio)
        {
            if (municipio == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                // COD_OUTR_CID is left out so the database generates it. The stored flag comes
                // from municipio.Estado, not from the city's own
                // IndicadorUtilizacaoTabelaAuxiliarUf.
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.Append("INSERT INTO");
                sqlQuery.Append(" AFREOUTR_CID ");
                sqlQuery.Append("( NOME_OUTR_CID, COD_UF, IND_UTIL_TAB_OUTR_UF )");
                sqlQuery.Append(" VALUES");
                sqlQuery.Append("( @NomeCid, @CodigoUf, @IndicadorAutilizacaoAuxiliarUf ) ");

                Database.CreateSqlStringCommand(sqlQuery.ToString());

                Database.AddInParameter("@NomeCid", municipio.NomeMunicipio);
                Database.AddInParameter("@CodigoUf", municipio.Estado.CodigoEstado);
                Database.AddInParameter("@IndicadorAutilizacaoAuxiliarUf", municipio.Estado.IndicadorUtilizacaoTabelaAuxiliar);

                Database.ExecuteNonQuery();

                // @@Identity gives the last identity value generated in the current SQL Server
                // session. It is the new COD_OUTR_CID only if this command shares the session of
                // the INSERT. The same instance is returned with that code set.
                Database.CreateSqlStringCommand("Select @@Identity");
                municipio.CodigoMunicipio = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return municipio;
        }

        /// <summary>
        /// Método responsável em Selecionar dados na tabela auxiliar
        /// </summary>
        /// <param name="codigoMunicipio">Código do Município</param>
        /// <param name="nomeMunicipio">Nome do Município</param>
        /// <returns>Municipio</returns>
        public Municipio SelecionarTabelaAuxiliar(int codigoMunicipio, string nomeMunicipio)
        {
            Municipio municipio = null;
            try
            {
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.Append("SELECT");
                sqlQuery.Append(" NOME_OUTR_CID NomeMunicipio,");
                sqlQuery.Append(" COD_OUTR_CID CodigoMunicipio,");
                sqlQuery.Append(" COD_UF CodigoUF,");
                sqlQuery.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizadorAuxiliarUf");
                sqlQuery.Append(" FROM");
                sqlQuery.Append(" AFREOUTR_CID ");
                sqlQuery.Append(" WHERE");

                // A non-empty name wins. For example, (12, "X") searches by name X and ignores 12,
                // while (12, null) or (12, "") searches by code 12. The same test below picks the
                // matching parameter, so the two checks must stay identical.
                if (string.IsNullOrEmpty(nomeMunicipio))
                {
                    sqlQuery.Append(" COD_OUTR_CID = @CodigoMunicipio");
                }
                else
                {
                    sqlQuery.Append(" NOME_OUTR_CID = @NomeMunicipio");
                }

                Database.CreateSqlStringCommand(sqlQuery.ToString());

                if (string.IsNullOrEmpty(nomeMunicipio))
                {
                    Database.AddInParameter("@CodigoMunicipio", codigoMunicipio);
                }
                else
                {
                    Database.AddInParameter("@NomeMunicipio", nomeMunicipio);
                }

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first matching row is read. With no match, municipio stays null and
                    // null is returned.
                    if (reader.Read())
                    {
                        municipio = new Municipio();
                        if (reader["CodigoMunicipio"] != null)
                        {
                            municipio.CodigoMunicipio = int.Parse(reader["CodigoMunicipio"].ToString(), Idioma.Cultura);
                        }
                        municipio.NomeMunicipio = reader["NomeMunicipio"].ToString();
                        municipio.IndicadorUtilizacaoTabelaAuxiliar = true;

                        // An exact, case-sensitive text comparison: only a value whose text is
                        // True sets the flag. Anything else, including DBNull whose text is empty,
                        // gives false.
                        if (reader["IndicadorUtilizadorAuxiliarUf"].ToString() == "True")
                        {
                            municipio.IndicadorUtilizacaoTabelaAuxiliarUf = true;
                        }
                        else
                        {
                            municipio.IndicadorUtilizacaoTabelaAuxiliarUf = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return municipio;
        }

        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true) while _isDisposed is
        /// false. base.Dispose runs in finally, so it is reached even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Does nothing when _conexao is null or already Closed, so each finally block and Dispose
        /// can call it without further checks.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
        }
    }
}
