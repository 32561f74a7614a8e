/*
 * Reads and writes rows of the TFREVERS_PCON table, each keyed by document type, company type,
 * financial-statement type, financial-information type and version number, with an active flag
 * alongside. Every public method follows the same sequence on the inherited Database object: build
 * the SQL text, call CreateSqlStringCommand, attach named parameters with AddInParameter, then
 * execute. The parameter calls therefore act on the command created just before them. Each method
 * rethrows any failure unchanged and closes the connection in its finally block. Construction
 * requires the matching signature string, and Dispose also closes the connection.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class VersaoPlanoContaDados : DadosBase
    {
        #region VARIAVEIS INTERNAS

        /// <summary>
        /// The constructor's assinatura argument must equal this value exactly, under C#'s ordinal,
        /// case-sensitive string comparison; the value is compared, never parsed.
        /// </summary>
        private const string ASSINATURA = "72003437-BF12-4f43-90BD-C355DAC90513";
        /// <summary>
        /// Connection that FecharConexao closes, but only when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose checks this flag and closes the connection only while it is false.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// The base constructor runs before the signature check. With a wrong signature, the
        /// DadosBase part is therefore already built when the exception is thrown, and the object
        /// is never returned to the caller.
        /// </summary>
        public VersaoPlanoContaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Inserts one row whose six columns all come from versaoPlanoConta. A null argument throws
        /// before any command is created, and any database error from the insert propagates to the
        /// caller.
        /// </summary>
        public void Salvar(VersaoPlanoConta versaoPlanoConta)
        {
            if (versaoPlanoConta == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO TFREVERS_PCON (");
                sql.Append("COD_TIPO_DOCM, COD_TIPO_EMP, COD_TIPO_DFIN, COD_TIPO_INFO_FINA, NUM_VERS_PCON, IND_VERS_ATVA");
                sql.Append(") VALUES (");
                sql.Append("@CodigoTipoDocumento, @CodigoTipoEmpresa, @CodigoTipoDemonstracaoFinanceira, @CodigoTipoInformacaoFinanceira, @NumeroVersaoPlanoConta, @IndicadorVersaoAtiva");
                sql.Append(")");

                // The command must exist before the AddInParameter calls, which take no command
                // argument and so attach to the command just created.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", versaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", versaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", versaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", versaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", versaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@IndicadorVersaoAtiva", versaoPlanoConta.IndicadorVersaoAtiva);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace, and the finally block below closes
                // the connection whether or not an exception occurs.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites all six columns of a row with the values of versaoPlanoConta, locating the row
        /// by the five key columns of versaoPlanoContaAnterior; the active flag is not part of the
        /// match. To move version "1" to "2", for example, pass an old object with
        /// NumeroVersaoPlanoConta "1" and a new one with "2".
        /// </summary>
        public void Atualizar(VersaoPlanoConta versaoPlanoConta, VersaoPlanoConta versaoPlanoContaAnterior)
        {
            if (versaoPlanoConta == null || versaoPlanoContaAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE TFREVERS_PCON SET ");
                sql.Append("COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP = @CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_VERS_PCON = @NumeroVersaoPlanoConta, ");
                sql.Append("IND_VERS_ATVA = @IndicadorVersaoAtiva ");
                // Because the WHERE clause uses the previous values, any key column can change in
                // the same statement; when nothing matches, zero rows are updated.
                sql.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                sql.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresaAnterior ");
                sql.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceiraAnterior ");
                sql.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceiraAnterior ");
                sql.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoContaAnterior");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", versaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", versaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", versaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", versaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", versaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@IndicadorVersaoAtiva", versaoPlanoConta.IndicadorVersaoAtiva);
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", versaoPlanoContaAnterior.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresaAnterior", versaoPlanoContaAnterior.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceiraAnterior", versaoPlanoContaAnterior.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceiraAnterior", versaoPlanoContaAnterior.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoContaAnterior", versaoPlanoContaAnterior.NumeroVersaoPlanoConta);
                // Nothing here checks how many rows changed, so an update that matches no row
                // returns normally.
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
        /// Looks up one row by all five key parts, passed as strings, and returns null when no row
        /// matches. If several rows match, only the first one read is mapped.
        /// </summary>
        public VersaoPlanoConta Selecionar(string codigoTipoDocumento, string codigoTipoEmpresa, string codigoTipoDemonstracaoFinanceira, string codigoTipoInformacaoFinanceira, string numeroVersaoPlanoConta)
        {
            VersaoPlanoConta versaoPlanoConta = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sql.Append("IND_VERS_ATVA IndicadorVersaoAtiva ");
                sql.Append("FROM TFREVERS_PCON ");
                sql.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sql.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresa ");
                sql.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                sql.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                sql.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoConta");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        versaoPlanoConta = new VersaoPlanoConta();
                        versaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        versaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        versaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        versaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        versaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        // The flag is turned into text and parsed by Convert.ToBoolean, so that
                        // text must read as True or False, ignoring case; Idioma.Cultura is passed
                        // as the format provider.
                        if (dataReader["IndicadorVersaoAtiva"] != null) versaoPlanoConta.IndicadorVersaoAtiva = Convert.ToBoolean(dataReader["IndicadorVersaoAtiva"].ToString(), Idioma.Cultura);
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

            return versaoPlanoConta;
        }

        /// <summary>
        /// Returns every row of the table, with no filter and no ORDER BY, so row order is whatever
        /// the database yields; an empty table gives an empty list, never null.
        /// </summary>
        public IList<VersaoPlanoConta> Listar()
        {
            IList<VersaoPlanoConta> versaoPlanoContaList = new List<VersaoPlanoConta>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sql.Append("IND_VERS_ATVA IndicadorVersaoAtiva ");
                sql.Append("FROM TFREVERS_PCON ");

                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        VersaoPlanoConta versaoPlanoConta = new VersaoPlanoConta();
                        versaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        versaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        versaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        versaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        versaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        if (dataReader["IndicadorVersaoAtiva"] != null) versaoPlanoConta.IndicadorVersaoAtiva = Convert.ToBoolean(dataReader["IndicadorVersaoAtiva"].ToString(), Idioma.Cultura);
                        versaoPlanoContaList.Add(versaoPlanoConta);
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

            return versaoPlanoContaList;
        }

        /// <summary>
        /// Returns active versions (IND_VERS_ATVA = 1) for an exact financial-statement type. The
        /// document, company and information types each also accept one fixed extra code:
        /// codigoTipoDocumento 2 matches COD_TIPO_DOCM 2 or 5, codigoTipoEmpresa 1 matches 1 or 4,
        /// and codigoTipoInfoFinanceira 1 matches 1 or 3. The signature starts with company type,
        /// not document type, so callers must follow this parameter order.
        /// </summary>
        public IList<VersaoPlanoConta> ListarAtivos(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoInfoFinanceira, int codigoTipoDemFinanceira)
        {
            IList<VersaoPlanoConta> versaoPlanoContaList = new List<VersaoPlanoConta>();
            
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sql.Append("IND_VERS_ATVA IndicadorVersaoAtiva ");
                sql.Append("FROM TFREVERS_PCON ");
                sql.Append("WHERE IND_VERS_ATVA = 1 AND ");
                sql.Append("COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5)  AND ");
                sql.Append("COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                // The placeholders @CodigoDemFinanceira and @CodigoInfoFinanceira are named
                // differently from those in Salvar and Selecionar, and the AddInParameter names
                // below must match them exactly.
                sql.Append("COD_TIPO_DFIN = @CodigoDemFinanceira AND ");
                sql.Append("COD_TIPO_INFO_FINA IN (@CodigoInfoFinanceira, 3) ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoDemFinanceira", codigoTipoDemFinanceira);
                Database.AddInParameter("@CodigoInfoFinanceira", codigoTipoInfoFinanceira);
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        VersaoPlanoConta versaoPlanoConta = new VersaoPlanoConta();
                        versaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        versaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        versaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        versaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        versaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        if (dataReader["IndicadorVersaoAtiva"] != null) versaoPlanoConta.IndicadorVersaoAtiva = Convert.ToBoolean(dataReader["IndicadorVersaoAtiva"].ToString(), Idioma.Cultura);
                        versaoPlanoContaList.Add(versaoPlanoConta);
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

            return versaoPlanoContaList;

        }

        /// <summary>
        /// Works like ListarAtivos but matches all four codes exactly, with no extra fixed codes.
        /// The object is created before the query runs, so a miss returns a blank instance with
        /// default values rather than null.
        /// </summary>
        public VersaoPlanoConta ListarAtiva(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoInfoFinanceira, int codigoTipoDemFinanceira)
        {
            VersaoPlanoConta versaoPlanoConta = new VersaoPlanoConta();

            try
            {
                var sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sql.Append("IND_VERS_ATVA IndicadorVersaoAtiva ");
                sql.Append("FROM TFREVERS_PCON ");
                sql.Append("WHERE IND_VERS_ATVA = 1 AND ");
                sql.Append("COD_TIPO_DOCM = @CodigoTipoDocumento  AND ");
                sql.Append("COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                sql.Append("COD_TIPO_DFIN = @CodigoDemFinanceira AND ");
                sql.Append("COD_TIPO_INFO_FINA  = @CodigoInfoFinanceira ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoDemFinanceira", codigoTipoDemFinanceira);
                Database.AddInParameter("@CodigoInfoFinanceira", codigoTipoInfoFinanceira);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Every matching row overwrites the same object, so with several active rows
                    // the last one read wins: rows with versions "1" then "2" return version "2".
                    while (dataReader.Read())
                    {
                        versaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        versaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        versaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        versaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        versaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        if (dataReader["IndicadorVersaoAtiva"] != null) versaoPlanoConta.IndicadorVersaoAtiva = Convert.ToBoolean(dataReader["IndicadorVersaoAtiva"].ToString(), Idioma.Cultura);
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

            return versaoPlanoConta;

        }

        #endregion

        #region

        /// <summary>
        /// When disposing is true and the flag is still false, this closes the connection. The
        /// finally block calls base.Dispose even if closing throws, and that exception is then
        /// rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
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
            finally { base.Dispose(disposing); }
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>
        /// Closes only a connection that exists and is not already Closed, so repeated calls from
        /// each method's finally block and from Dispose simply skip Close.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
            {
                _conexao.Close();
            }
        }

        #endregion
    }
}
