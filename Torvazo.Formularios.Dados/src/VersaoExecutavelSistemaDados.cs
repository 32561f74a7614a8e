/*
 * Reads and writes rows of the TFRECTRL_VERS_SIST table, which holds version numbers (executable,
 * database, fix, script), a validity period, notes and an update type. Every method follows the
 * same sequence on the inherited Database object. It builds the SQL text, calls
 * CreateSqlStringCommand, adds each placeholder with AddInParameter, then calls ExecuteNonQuery or
 * ExecuteReader. Reader columns are mapped by their SQL aliases onto VersaoExecutavelSistema. Each
 * call ends in a finally block that runs FecharConexao, and its effect on the shared Database
 * connection depends on the executaFecharConexao field, which SelecionarUltimaVersao(Boolean)
 * sets. The constructor accepts no signature other than the class constant.
 */
#region Using

using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Relies on DadosBase for the Database property used by every query and for the Dispose chain
    /// that this class extends.
    /// </summary>
    public class VersaoExecutavelSistemaDados : DadosBase
    {
        #region Fields

        /// <summary>
        /// Compared with the constructor's signature argument using C# ordinal, case-sensitive
        /// string equality, so a value that differs only in letter case is still rejected.
        /// </summary>
        private const string ASSINATURA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";

        /// <summary>
        /// Checked by Dispose before closing connections; while it is false, a disposing call runs
        /// FecharConexao.
        /// </summary>
        private bool _isDisposed = false;
        /// <summary>
        /// FecharConexao closes this connection when it is not null and its State is anything other
        /// than Closed.
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// When true, FecharConexao also closes the Database connection unless a transaction is
        /// active. Only SelecionarUltimaVersao(Boolean) assigns it, and the value stays in effect
        /// for every later call on the same instance, including Salvar and Atualizar.
        /// </summary>
        private Boolean executaFecharConexao = false;

        #endregion

        #region Constructors

        public VersaoExecutavelSistemaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same signature by the time this check
            // throws, so a mismatch surfaces as a plain Exception from the constructor call.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Inserts one row from the entity's nine properties. The null check sits outside the try
        /// block, so a null argument throws before any command is created and FecharConexao is not
        /// reached.
        /// </summary>
        public void Salvar(VersaoExecutavelSistema versaoExecutavelSistema)
        {
            if (null == versaoExecutavelSistema)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO TFRECTRL_VERS_SIST (");
                sql.Append("NUM_VERS_SIST, NUM_VERS_BANC_DADO, DATA_INIC_VIG_ATLZ_SIST, DATA_FIM_VIG_ATLZ_SIST,");
                sql.Append("NUM_VERS_COR, NUM_VERS_SCRP, DESC_NOTA_ATLZ_SIST, TXT_OBS_ATLZ_SIST, COD_TIPO_MANT_VERS_SIST");
                sql.Append(") VALUES (");
                // Each placeholder here needs an AddInParameter call below with the identical
                // name; the column list and the VALUES list pair up by position.
                sql.Append("@NumeroVersaoExecutavelSistema, @NumeroVersaoBancoDados, @DataInicioValidadeVersao, @DataFimValidadeVersao,");
                sql.Append("@NumeroVersaoFixSistema, @NumeroVersaoScriptSistema, @NotaUsuario, @Observacao, @CodigoTipoAtualizacao");
                sql.Append(")");

                Database.CreateSqlStringCommand(sql.ToString());

                // Parameters are added only after CreateSqlStringCommand has set the text, the
                // same create, add, execute order that every method in this class uses.
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", versaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDados", versaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@DataInicioValidadeVersao", versaoExecutavelSistema.DataInicioValidadeVersao);
                Database.AddInParameter("@DataFimValidadeVersao", versaoExecutavelSistema.DataFimValidadeVersao);

                Database.AddInParameter("@NumeroVersaoFixSistema", versaoExecutavelSistema.NumeroVersaoFixSistema);
                Database.AddInParameter("@NumeroVersaoScriptSistema", versaoExecutavelSistema.NumeroVersaoScriptSistema);
                Database.AddInParameter("@NotaUsuario", versaoExecutavelSistema.NotaUsuario);
                Database.AddInParameter("@Observacao", versaoExecutavelSistema.Observacao);
                Database.AddInParameter("@CodigoTipoAtualizacao", versaoExecutavelSistema.CodigoTipoAtualizacao);

                // The affected-row count is not read. Any database error passes through the bare
                // rethrow with its stack intact, and the finally block still runs FecharConexao.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Overwrites all nine columns of the row whose executable, database, script and fix
        /// numbers equal those of versaoExecutavelSistemaAnterior, so the four version numbers
        /// themselves can change. Both arguments must be non-null, and the check throws before the
        /// try block.
        /// </summary>
        public void Atualizar(VersaoExecutavelSistema versaoExecutavelSistema, VersaoExecutavelSistema versaoExecutavelSistemaAnterior)
        {
            if (null == versaoExecutavelSistema || null == versaoExecutavelSistemaAnterior)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE TFRECTRL_VERS_SIST SET ");
                sql.Append("NUM_VERS_SIST = @NumeroVersaoExecutavelSistema, ");
                sql.Append("NUM_VERS_BANC_DADO = @NumeroVersaoBancoDados, ");
                // These placeholder names (@NumeroVersaoFix, @NumeroVersaoScript) differ from the
                // ones in Salvar; they only have to agree with the AddInParameter calls in this
                // method.
                sql.Append("NUM_VERS_COR = @NumeroVersaoFix, ");
                sql.Append("NUM_VERS_SCRP = @NumeroVersaoScript, ");
                sql.Append("DATA_INIC_VIG_ATLZ_SIST = @DataInicioValidadeVersao, ");
                sql.Append("DATA_FIM_VIG_ATLZ_SIST = @DataFimValidadeVersao, ");
                sql.Append("DESC_NOTA_ATLZ_SIST = @NotaUsuario, ");
                sql.Append("TXT_OBS_ATLZ_SIST = @Observacao, ");
                sql.Append("COD_TIPO_MANT_VERS_SIST = @CodigoTipoAtualizacao ");
                // Example: to move a row from script 3 to script 4, the previous entity carries 3
                // for the WHERE match and the new entity carries 4 for the SET. If the previous
                // values match no row, nothing changes and no error is raised.
                sql.Append("WHERE NUM_VERS_SIST = @NumeroVersaoExecutavelSistemaAnterior ");
                sql.Append("AND NUM_VERS_BANC_DADO = @NumeroVersaoBancoDadosAnterior ");
                sql.Append("AND NUM_VERS_SCRP = @NumeroVersaoScriptAnterior ");
                sql.Append("AND NUM_VERS_COR = @NumeroVersaoFixAnterior");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroVersaoExecutavelSistema", versaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDados", versaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@NumeroVersaoFix", versaoExecutavelSistema.NumeroVersaoFixSistema);
                Database.AddInParameter("@NumeroVersaoScript", versaoExecutavelSistema.NumeroVersaoScriptSistema);
                Database.AddInParameter("@DataInicioValidadeVersao", versaoExecutavelSistema.DataInicioValidadeVersao);
                Database.AddInParameter("@DataFimValidadeVersao", versaoExecutavelSistema.DataFimValidadeVersao);
                Database.AddInParameter("@NotaUsuario", versaoExecutavelSistema.NotaUsuario);
                Database.AddInParameter("@Observacao", versaoExecutavelSistema.Observacao);
                Database.AddInParameter("@CodigoTipoAtualizacao", versaoExecutavelSistema.CodigoTipoAtualizacao);

                Database.AddInParameter("@NumeroVersaoExecutavelSistemaAnterior", versaoExecutavelSistemaAnterior.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDadosAnterior", versaoExecutavelSistemaAnterior.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@NumeroVersaoScriptAnterior", versaoExecutavelSistemaAnterior.NumeroVersaoScriptSistema);
                Database.AddInParameter("@NumeroVersaoFixAnterior", versaoExecutavelSistemaAnterior.NumeroVersaoFixSistema);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns the version whose validity window contains the current time, or null when no row
        /// qualifies.
        /// </summary>
        public VersaoExecutavelSistema Selecionar()
        {
            VersaoExecutavelSistema versaoExecutavelSistema = null;
            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append("SELECT ");
                SQL.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
                SQL.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
                SQL.Append("NUM_VERS_COR NumeroVersaoFix, ");
                SQL.Append("NUM_VERS_SCRP NumeroVersaoScript, ");
                SQL.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
                SQL.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
                SQL.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
                SQL.Append("TXT_OBS_ATLZ_SIST Observacao, ");
                SQL.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");


                SQL.Append("FROM TFRECTRL_VERS_SIST ");

                // A row qualifies when its start is at or before now and its end is at or after
                // now or is null. Example: a row that started yesterday with a null end matches; a
                // row whose end was an hour ago does not. There is no ORDER BY, so when several
                // rows qualify, the database decides which one comes first.
                SQL.Append("WHERE DATA_INIC_VIG_ATLZ_SIST <= @DataAtualInicio AND (DATA_FIM_VIG_ATLZ_SIST >= @DataAtualFim or DATA_FIM_VIG_ATLZ_SIST is null)");

                Database.CreateSqlStringCommand(SQL.ToString());

                // Each parameter receives the local DateTime.Now, read once for each.
                Database.AddInParameter("@DataAtualInicio", DateTime.Now);
                Database.AddInParameter("@DataAtualFim", DateTime.Now);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. The entity is created only when a row exists, so
                    // callers get the initial null for an empty result.
                    if (reader.Read())
                    {
                        versaoExecutavelSistema = new VersaoExecutavelSistema();
                        // ToString on a DBNull value yields an empty string, so null text columns
                        // arrive as "" rather than null.
                        versaoExecutavelSistema.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoDados"].ToString();
                        versaoExecutavelSistema.NumeroVersaoFixSistema = reader["NumeroVersaoFix"].ToString();
                        versaoExecutavelSistema.NumeroVersaoScriptSistema = reader["NumeroVersaoScript"].ToString();
                        versaoExecutavelSistema.NotaUsuario = reader["NotaUsuario"].ToString();
                        versaoExecutavelSistema.Observacao = reader["Observacao"].ToString();
                        versaoExecutavelSistema.CodigoTipoAtualizacao = reader["CodigoTipoAtualizacao"].ToString();
                        // A date is assigned only when it is not DBNull, and otherwise the entity
                        // keeps its default. The value is converted to text and parsed back using
                        // Idioma.Cultura.
                        if (reader["DataInicioValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataInicioValidadeVersao = Convert.ToDateTime(reader["DataInicioValidadeVersao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["DataFimValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataFimValidadeVersao = Convert.ToDateTime(reader["DataFimValidadeVersao"].ToString(), Idioma.Cultura);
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

            return versaoExecutavelSistema;

        }

        /// <summary>
        /// Looks up the first row that matches both the executable and the database version
        /// numbers, and returns null when none matches. The aliases in this query end in Sistema,
        /// and the reader lookups below use those same names.
        /// </summary>
        public VersaoExecutavelSistema Selecionar(string numeroVersaoExecutavelSistema, string numeroVersaoBancoDadosSistema, bool x)
        {
            VersaoExecutavelSistema versaoExecutavelSistema = null;
            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append("SELECT ");
                SQL.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
                SQL.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDadosSistema, ");
                SQL.Append("NUM_VERS_COR NumeroVersaoFixSistema, ");
                SQL.Append("NUM_VERS_SCRP NumeroVersaoScriptSistema, ");
                SQL.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
                SQL.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
                SQL.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
                SQL.Append("TXT_OBS_ATLZ_SIST Observacao, ");
                SQL.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");

                SQL.Append("FROM TFRECTRL_VERS_SIST ");

                SQL.Append("WHERE NUM_VERS_SIST = @NumeroVersaoExecutavelSistema ");
                SQL.Append("AND NUM_VERS_BANC_DADO = @NumeroVersaoBancoDadosSistema ");

                Database.CreateSqlStringCommand(SQL.ToString());

                Database.AddInParameter("@NumeroVersaoExecutavelSistema", numeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDadosSistema", numeroVersaoBancoDadosSistema);

                // Only the first matching row is mapped; any further rows for the same pair are
                // ignored.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        versaoExecutavelSistema = new VersaoExecutavelSistema();
                        versaoExecutavelSistema.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoDadosSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoFixSistema = reader["NumeroVersaoFixSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoScriptSistema = reader["NumeroVersaoScriptSistema"].ToString();
                        versaoExecutavelSistema.NotaUsuario = reader["NotaUsuario"].ToString();
                        versaoExecutavelSistema.Observacao = reader["Observacao"].ToString();
                        versaoExecutavelSistema.CodigoTipoAtualizacao = reader["CodigoTipoAtualizacao"].ToString();
                        if (reader["DataInicioValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataInicioValidadeVersao = Convert.ToDateTime(reader["DataInicioValidadeVersao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["DataFimValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataFimValidadeVersao = Convert.ToDateTime(reader["DataFimValidadeVersao"].ToString(), Idioma.Cultura);
                        }
                    }
                }


            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return versaoExecutavelSistema;

        }

        /// <summary>
        /// Exact lookup on all four version numbers; returns null when no row matches.
        /// </summary>
        public VersaoExecutavelSistema Selecionar(string numeroVersaoExecutavelSistema, string numeroVersaoBancoDadosSistema, string numeroVersaoFixsistema, string NumeroVersaoScriptSistema)
        {
            VersaoExecutavelSistema versaoExecutavelSistema = null;
            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append("SELECT ");
                SQL.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
                SQL.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDadosSistema, ");
                SQL.Append("NUM_VERS_COR NumeroVersaoFixSistema, ");
                SQL.Append("NUM_VERS_SCRP NumeroVersaoScriptSistema, ");
                SQL.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
                SQL.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
                SQL.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
                SQL.Append("TXT_OBS_ATLZ_SIST Observacao, ");
                SQL.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");

                SQL.Append("FROM TFRECTRL_VERS_SIST ");

                SQL.Append("WHERE NUM_VERS_SIST = @NumeroVersaoExecutavelSistema ");
                SQL.Append("AND NUM_VERS_BANC_DADO = @NumeroVersaoBancoDadosSistema ");
                SQL.Append("AND NUM_VERS_COR = @NumeroVersaoFixSistema ");
                SQL.Append("AND NUM_VERS_SCRP = @NumeroVersaoScriptSistema");


                Database.CreateSqlStringCommand(SQL.ToString());

                // Parameter names are tied to the placeholders in the WHERE clause above, not to
                // the C# argument names, whose casing differs.
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", numeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDadosSistema", numeroVersaoBancoDadosSistema);

                Database.AddInParameter("@NumeroVersaoFixSistema", numeroVersaoFixsistema);

                Database.AddInParameter("@NumeroVersaoScriptSistema", NumeroVersaoScriptSistema);



                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        versaoExecutavelSistema = new VersaoExecutavelSistema();
                        versaoExecutavelSistema.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoDadosSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoFixSistema = reader["NumeroVersaoFixSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoScriptSistema = reader["NumeroVersaoScriptSistema"].ToString();
                        versaoExecutavelSistema.NotaUsuario = reader["NotaUsuario"].ToString();
                        versaoExecutavelSistema.Observacao = reader["Observacao"].ToString();
                        versaoExecutavelSistema.CodigoTipoAtualizacao = reader["CodigoTipoAtualizacao"].ToString();

                        if (reader["DataInicioValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataInicioValidadeVersao = Convert.ToDateTime(reader["DataInicioValidadeVersao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["DataFimValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataFimValidadeVersao = Convert.ToDateTime(reader["DataFimValidadeVersao"].ToString(), Idioma.Cultura);
                        }
                    }
                }


            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return versaoExecutavelSistema;

        }

        /// <summary>
        /// Returns every row of the table, in whatever order the database yields since there is no
        /// ORDER BY. An empty table gives an empty list, never null.
        /// </summary>
        public IList<VersaoExecutavelSistema> Listar()
        {
            IList<VersaoExecutavelSistema> listaVersaoExecutavelSistema = new List<VersaoExecutavelSistema>();
            try
            {
                StringBuilder SQL = new StringBuilder();
                SQL.Append("SELECT ");
                SQL.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
                SQL.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
                SQL.Append("NUM_VERS_COR NumeroVersaoFixSistema, ");
                SQL.Append("NUM_VERS_SCRP NumeroVersaoScriptSistema, ");
                SQL.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
                SQL.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
                SQL.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
                SQL.Append("TXT_OBS_ATLZ_SIST Observacao, ");
                SQL.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");
                SQL.Append("FROM TFRECTRL_VERS_SIST ");

                Database.CreateSqlStringCommand(SQL.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        VersaoExecutavelSistema versaoExecutavelSistema = new VersaoExecutavelSistema();
                        versaoExecutavelSistema.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();
                        // This query aliases the database version as NumeroVersaoBancoDados but
                        // the fix and script numbers with the Sistema suffix, so the lookups here
                        // follow that mix.
                        versaoExecutavelSistema.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoDados"].ToString();
                        versaoExecutavelSistema.NumeroVersaoFixSistema = reader["NumeroVersaoFixSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoScriptSistema = reader["NumeroVersaoScriptSistema"].ToString();
                        versaoExecutavelSistema.NotaUsuario = reader["NotaUsuario"].ToString();
                        versaoExecutavelSistema.Observacao = reader["Observacao"].ToString();
                        versaoExecutavelSistema.CodigoTipoAtualizacao = reader["CodigoTipoAtualizacao"].ToString();
                        if (reader["DataInicioValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataInicioValidadeVersao = Convert.ToDateTime(reader["DataInicioValidadeVersao"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DataFimValidadeVersao"] != DBNull.Value)
                        {
                            versaoExecutavelSistema.DataFimValidadeVersao = Convert.ToDateTime(reader["DataFimValidadeVersao"].ToString(), Idioma.Cultura);
                        }
                        // A new entity is created for each row before it is added, so no two list
                        // items share an instance.
                        listaVersaoExecutavelSistema.Add(versaoExecutavelSistema);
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

            return listaVersaoExecutavelSistema;
        }

        /// <summary>
        /// Returns the row with the highest version numbers. Unlike the other lookups, an empty
        /// table yields a new entity with default property values rather than null.
        /// </summary>
        public VersaoExecutavelSistema SelecionarUltimaVersao()
        {
            VersaoExecutavelSistema versaoExecutavelSistema = new VersaoExecutavelSistema();
           
            StringBuilder sql = new StringBuilder();
            try
            {
                sql.Append("SELECT TOP (1) ");
                sql.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
                sql.Append("NUM_VERS_COR NumeroVersaoFix, ");
                sql.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
                sql.Append("NUM_VERS_SCRP NumeroVersaoScript, ");
                sql.Append("QTE_DIA_VIG_VERS_ANTE QuantidadesDiasVigencia, ");
                sql.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
                sql.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
                sql.Append("IND_VERS_SIST_ATVA IndicadorVersaoAtiva, ");
                sql.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
                sql.Append("TXT_OBS_ATLZ_SIST Observacao, ");
                sql.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");

                sql.Append("FROM TFRECTRL_VERS_SIST ");
                // Rows are sorted by executable number, then fix, then database, then script, each
                // descending, and TOP (1) keeps the first. Example: a row with executable 2 and
                // fix 0 beats a row with executable 1 and fix 5, because fix only breaks ties in
                // the executable number.
                sql.Append("ORDER BY ");
                sql.Append("NUM_VERS_SIST DESC, ");
                sql.Append("NUM_VERS_COR DESC, ");
                sql.Append("NUM_VERS_BANC_DADO DESC, ");
                sql.Append("NUM_VERS_SCRP DESC ");

                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        versaoExecutavelSistema.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();
                        versaoExecutavelSistema.NumeroVersaoFixSistema = reader["NumeroVersaoFix"].ToString();
                        versaoExecutavelSistema.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoDados"].ToString();
                        versaoExecutavelSistema.NumeroVersaoScriptSistema = reader["NumeroVersaoScript"].ToString();
                        versaoExecutavelSistema.NotaUsuario = reader["NotaUsuario"].ToString();
                        versaoExecutavelSistema.Observacao = reader["Observacao"].ToString();
                        versaoExecutavelSistema.CodigoTipoAtualizacao = reader["CodigoTipoAtualizacao"].ToString();


                        // These two parses use the current thread culture rather than
                        // Idioma.Cultura, which the other methods pass.
                        if (reader["DataInicioValidadeVersao"] != DBNull.Value) versaoExecutavelSistema.DataInicioValidadeVersao = Convert.ToDateTime(reader["DataInicioValidadeVersao"].ToString());
                        if (reader["DataFimValidadeVersao"] != DBNull.Value) versaoExecutavelSistema.DataFimValidadeVersao = Convert.ToDateTime(reader["DataFimValidadeVersao"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
            return versaoExecutavelSistema;
        }

        /// <summary>
        /// Seleciona a última versão, indicando se a conexão deve ser sempre fechada ao final.
        /// </summary>
        public VersaoExecutavelSistema SelecionarUltimaVersao(Boolean executa)
        {
            // The flag is stored before the query so that the finally block of the parameterless
            // overload sees it when it calls FecharConexao. The field keeps this value afterwards.
            executaFecharConexao = executa;
            return SelecionarUltimaVersao();
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// On a first call with disposing true it closes connections through FecharConexao. The
        /// finally block makes sure base.Dispose runs even if closing throws.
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
        /// Runs two independent steps. First, the shared Database connection is closed only when
        /// executaFecharConexao is true and Database.UsandoTransacao is false, so an open
        /// transaction keeps its connection. Second, _conexao is closed if it exists and is not
        /// already closed.
        /// </summary>
        private void FecharConexao()
        {
            if (executaFecharConexao == true)
            {
                if (!Database.UsandoTransacao)
                    Database.Close();
            }
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }

        }

        #endregion

    }
}
