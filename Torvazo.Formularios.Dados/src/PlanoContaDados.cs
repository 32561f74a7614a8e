/*
 * Reads and writes rows of the TFREPCON table as PlanoConta objects, using the Database object
 * inherited from DadosBase. Each data method builds a parameterized SQL string, creates the
 * command, binds values by name with AddInParameter, then runs it. Each one calls FecharConexao in
 * a finally block, so cleanup runs whether the call succeeds or throws. A row is identified by six
 * columns: the five codes held in the nested VersaoPlanoConta plus NUM_CON. Writes copy entity
 * properties into parameters. Reads copy aliased columns back and skip optional columns that are
 * NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados da tabela TFREPCON (PLANOCONTA)
    /// </summary>
    public class PlanoContaDados : DadosBase
    {
        #region ASSINATURA

        /// <summary>
        /// The constructor compares its assinatura argument against this value and throws on any
        /// mismatch, so callers must pass exactly this string to get an instance.
        /// </summary>
        private const string ASSINATURA = "392E9D1D-11F5-4cfd-B876-6D46D711AB7D";

        #endregion ASSINATURA

        #region VARIAVEL
        
        /// <summary>
        /// Connection that FecharConexao closes when it is non-null and not already closed; the
        /// data methods and Dispose all reach it through FecharConexao.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose so the extra cleanup only runs while this flag is false.
        /// </summary>
        private bool _isDisposed = false;
        
        #endregion VARIAVEL

        #region CONSTRUTOR

        /// <summary>
        /// Construtor do PlanoContaDados
        /// </summary>
        /// <param name="database">Conexão com o banco de dados (tipo Database)</param>
        /// <param name="assinatura">Assinatura (tipo string)</param>
        /// <param name="teste">Parâmetro de teste (tipo int)</param>
        public PlanoContaDados(Database database, string assinatura, int teste) : base(database, assinatura)
        {
            // The base constructor has already run with the same database and signature before
            // this check. The string comparison is ordinal and case-sensitive, so the same text
            // with different letter casing still throws.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception is thrown here, so callers cannot catch a more specific type
                // for a bad signature.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion CONSTRUTOR

        #region METODO

        /// <summary>
        /// Método para incluir registro na tabela PLANO DE CONTAS
        /// </summary>
        /// <param name="planoConta">PlanoConta</param>
        public void Salvar(PlanoConta planoConta)
        {
            // The check sits before the try block, so a null argument throws without reaching the
            // finally block and FecharConexao.
            if (planoConta == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlStringBuilder = new StringBuilder();

                // Columns and VALUES placeholders are paired by position: eleven columns and
                // eleven parameters. Adding a column means adding it to both lists and binding one
                // more AddInParameter below, keeping the last entry of each list without a
                // trailing comma.
                sqlStringBuilder.Append("INSERT INTO TFREPCON (");
                sqlStringBuilder.Append("COD_TIPO_DOCM, ");
                sqlStringBuilder.Append("COD_TIPO_EMP, ");
                sqlStringBuilder.Append("COD_TIPO_DFIN, ");
                sqlStringBuilder.Append("COD_TIPO_INFO_FINA, ");
                sqlStringBuilder.Append("NUM_VERS_PCON, ");
                sqlStringBuilder.Append("NUM_CON, ");
                sqlStringBuilder.Append("IND_CON_FIX, ");
                sqlStringBuilder.Append("NUM_ORDE_CON, ");
                sqlStringBuilder.Append("IND_QTE, ");
                sqlStringBuilder.Append("IND_DECI, ");
                sqlStringBuilder.Append("IND_VALD_NIV");
                sqlStringBuilder.Append(") VALUES (");
                sqlStringBuilder.Append("@CodigoTipoDocumento, ");
                sqlStringBuilder.Append("@CodigoTipoEmpresa, ");
                sqlStringBuilder.Append("@CodigoTipoDemonstracaoFinanceira, ");
                sqlStringBuilder.Append("@CodigoTipoInformacaoFinanceira, ");
                sqlStringBuilder.Append("@NumeroVersaoPlanoConta, ");
                sqlStringBuilder.Append("@NumeroConta, ");
                sqlStringBuilder.Append("@IndicadorContaFixa, ");
                sqlStringBuilder.Append("@NumeroOrdemConta, ");
                sqlStringBuilder.Append("@IndicadorQuantidade, ");
                sqlStringBuilder.Append("@IndicadorDecimal, ");
                sqlStringBuilder.Append("@IndicadorValidacaoNivel");
                sqlStringBuilder.Append(")");

                // The command text carries named placeholders only; the values are bound by name
                // in the calls that follow.
                Database.CreateSqlStringCommand(sqlStringBuilder.ToString());

                // The first five values come from the nested VersaoPlanoConta. If that property is
                // null, a NullReferenceException is raised here and rethrown, and the finally
                // block still runs.
                Database.AddInParameter("@CodigoTipoDocumento", planoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", planoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", planoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", planoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", planoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", planoConta.NumeroConta);
                Database.AddInParameter("@IndicadorContaFixa", planoConta.IndicadorContaFixa);
                Database.AddInParameter("@NumeroOrdemConta", planoConta.NumeroOrdemConta);
                Database.AddInParameter("@IndicadorQuantidade", planoConta.IndicadorQuantidade);
                Database.AddInParameter("@IndicadorDecimal", planoConta.IndicadorDecimal);
                Database.AddInParameter("@IndicadorValidacaoNivel", planoConta.IndicadorValidacaoNivel);

                // The affected-row count is discarded. Errors raised by the database, such as a
                // rejected duplicate key, surface as exceptions from this call.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the real failure point.
                throw;
            }
            finally
            {
                // This runs after success and after failure alike, so cleanup does not depend on
                // the insert succeeding.
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para alterar registro na tabela PLANO DE CONTAS
        /// </summary>
        /// <param name="planoConta">PlanoConta</param>
        /// <param name="planoContaAnterior">PlanoConta anterior</param>		
        public void Atualizar(PlanoConta planoConta, PlanoConta planoContaAnterior)
        {
            // Both objects are required because one supplies the new values and the other supplies
            // the WHERE key. The check runs before the try block, so FecharConexao is not called
            // on this path.
            if (planoConta == null || planoContaAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlStringBuilder = new StringBuilder();
                // SET rewrites all eleven columns, including the six key columns, so the key
                // itself can change. Example: planoContaAnterior.NumeroConta "1.01" selects the
                // row and planoConta.NumeroConta "1.02" becomes its new NUM_CON.
                sqlStringBuilder.Append("UPDATE TFREPCON SET ");
                sqlStringBuilder.Append("COD_TIPO_DOCM = @CodigoTipoDocumento,  ");
                sqlStringBuilder.Append("COD_TIPO_EMP = @CodigoTipoEmpresa,  ");
                sqlStringBuilder.Append("COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira,  ");
                sqlStringBuilder.Append("COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira,  "); 
                sqlStringBuilder.Append("NUM_VERS_PCON = @NumeroVersaoPlanoConta, ");
                sqlStringBuilder.Append("NUM_CON = @NumeroConta, ");
                sqlStringBuilder.Append("IND_CON_FIX = @IndicadorContaFixa, ");
                sqlStringBuilder.Append("NUM_ORDE_CON = @NumeroOrdemConta, ");
                sqlStringBuilder.Append("IND_QTE = @IndicadorQuantidade, ");
                sqlStringBuilder.Append("IND_DECI = @IndicadorDecimal, ");
                sqlStringBuilder.Append("IND_VALD_NIV = @IndicadorValidacaoNivel ");
                // The row is found by the six key values of the previous object, never by the new
                // ones. This is what lets the update change key columns.
                sqlStringBuilder.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                sqlStringBuilder.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresaAnterior ");
                sqlStringBuilder.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceiraAnterior ");
                sqlStringBuilder.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceiraAnterior ");
                sqlStringBuilder.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoContaAnterior ");
                sqlStringBuilder.Append("AND NUM_CON = @NumeroContaAnterior");
                                
                Database.CreateSqlStringCommand(sqlStringBuilder.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", planoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", planoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", planoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", planoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", planoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", planoConta.NumeroConta);
                Database.AddInParameter("@IndicadorContaFixa", planoConta.IndicadorContaFixa);
                Database.AddInParameter("@NumeroOrdemConta", planoConta.NumeroOrdemConta);
                Database.AddInParameter("@IndicadorQuantidade", planoConta.IndicadorQuantidade);
                Database.AddInParameter("@IndicadorDecimal", planoConta.IndicadorDecimal);
                Database.AddInParameter("@IndicadorValidacaoNivel", planoConta.IndicadorValidacaoNivel);

                // The "Anterior" parameters bind the old key. If no row matches it, the update
                // affects zero rows and no error is raised, because the result of ExecuteNonQuery
                // is ignored.
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", planoContaAnterior.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresaAnterior", planoContaAnterior.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceiraAnterior", planoContaAnterior.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceiraAnterior", planoContaAnterior.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoContaAnterior", planoContaAnterior.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroContaAnterior", planoContaAnterior.NumeroConta);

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
        /// Método para selecionar um registro do PLANO DE CONTAS
        /// </summary>
        /// <param name="codigoTipoDocumento">Código do tipo de documento</param>
        /// <param name="codigoTipoEmpresa">Código do tipo de empresa</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código do tipo de demonstração financeira</param>
        /// <param name="codigoTipoInformacaoFinanceira">Código do tipo de informação financeira</param>
        /// <param name="numeroVersaoPlanoConta">Número da versão do plano de conta</param>
        /// <param name="numeroConta">Número da conta</param>
        /// <returns>PlanoConta</returns>				
        public PlanoConta Selecionar(string codigoTipoDocumento, string codigoTipoEmpresa, string codigoTipoDemonstracaoFinanceira, string codigoTipoInformacaoFinanceira, string numeroVersaoPlanoConta, string numeroConta)
        {
            // Stays null unless a row is read, so callers get null for a key that does not exist.
            PlanoConta planoConta = null;

            try
            {
                StringBuilder sqlStringBuilder = new StringBuilder();

                sqlStringBuilder.Append("SELECT ");
                // Each column is aliased to a property-like name, and the reader below looks
                // values up by these aliases. Renaming an alias means changing the matching
                // dataReader index as well.
                sqlStringBuilder.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sqlStringBuilder.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sqlStringBuilder.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sqlStringBuilder.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sqlStringBuilder.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sqlStringBuilder.Append("NUM_CON NumeroConta, ");
                sqlStringBuilder.Append("IND_CON_FIX IndicadorContaFixa, ");
                sqlStringBuilder.Append("NUM_ORDE_CON NumeroOrdemConta, ");
                sqlStringBuilder.Append("IND_QTE IndicadorQuantidade, ");
                sqlStringBuilder.Append("IND_DECI IndicadorDecimal, ");
                sqlStringBuilder.Append("IND_VALD_NIV IndicadorValidacaoNivel ");
                sqlStringBuilder.Append("FROM TFREPCON ");
                sqlStringBuilder.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sqlStringBuilder.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresa ");
                sqlStringBuilder.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                sqlStringBuilder.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                sqlStringBuilder.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                sqlStringBuilder.Append("AND NUM_CON = @NumeroConta");
                
                Database.CreateSqlStringCommand(sqlStringBuilder.ToString());

                // All six key parts are passed as strings, in the same order as the WHERE clause.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", numeroConta);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is read. The six-column key is expected to match at most
                    // one row, and any further rows are ignored.
                    if (dataReader.Read())
                    {
                        planoConta = new PlanoConta();
                        // Key columns are copied with ToString and no NULL check, so a NULL key
                        // column becomes an empty string rather than throwing.
                        planoConta.VersaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        planoConta.VersaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        planoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        planoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        planoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        planoConta.NumeroConta = dataReader["NumeroConta"].ToString();
                        // Optional columns are checked for DBNull first. When a column is NULL,
                        // its property keeps whatever value the new PlanoConta already had.
                        if (dataReader["IndicadorContaFixa"] != DBNull.Value)
                        {
                            // Convert.ToBoolean on a string accepts "True" or "False" in any
                            // casing, and the culture argument does not affect boolean parsing.
                            // Text such as "1" throws FormatException, which propagates to the
                            // caller.
                            planoConta.IndicadorContaFixa = Convert.ToBoolean(dataReader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }
                        if (dataReader["NumeroOrdemConta"] != DBNull.Value)
                        {
                            // The value is turned into text and then parsed, so "15" becomes 15.
                            // Text like "15.5" throws FormatException, and a value beyond the
                            // Int32 range throws OverflowException.
                            planoConta.NumeroOrdemConta = Convert.ToInt32(dataReader["NumeroOrdemConta"].ToString(), Idioma.Cultura);
                        }
                        if (dataReader["IndicadorQuantidade"] != DBNull.Value)
                        {
                            planoConta.IndicadorQuantidade = Convert.ToBoolean(dataReader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                        }
                        if (dataReader["IndicadorDecimal"] != DBNull.Value)
                        {
                            planoConta.IndicadorDecimal = Convert.ToBoolean(dataReader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                        }
                        if (dataReader["IndicadorValidacaoNivel"] != DBNull.Value)
                        {
                            planoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dataReader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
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

            // Returned after the finally block has run, so cleanup happens before the caller
            // receives the object or null.
            return planoConta;
        }

        /// <summary>
        /// Método para retornar IList do PLANO DE CONTAS
        /// </summary>
        /// <returns>IList de PlanoConta</returns>
        public IList<PlanoConta> Listar()
        {
            // The list is created before the query, so an empty table yields an empty list, never
            // null.
            IList<PlanoConta> planoConta = new List<PlanoConta>();

            try
            {
                StringBuilder sqlStringBuilder = new StringBuilder();

                sqlStringBuilder.Append("SELECT ");
                sqlStringBuilder.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sqlStringBuilder.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sqlStringBuilder.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sqlStringBuilder.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sqlStringBuilder.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sqlStringBuilder.Append("NUM_CON NumeroConta, ");
                sqlStringBuilder.Append("IND_CON_FIX IndicadorContaFixa, ");
                sqlStringBuilder.Append("NUM_ORDE_CON NumeroOrdemConta, ");
                sqlStringBuilder.Append("IND_QTE IndicadorQuantidade, ");
                sqlStringBuilder.Append("IND_DECI IndicadorDecimal, ");
                sqlStringBuilder.Append("IND_VALD_NIV IndicadorValidacaoNivel ");
                // There is no WHERE or ORDER BY, so every row is returned in whatever order the
                // database supplies.
                sqlStringBuilder.Append("FROM TFREPCON ");
                
                Database.CreateSqlStringCommand(sqlStringBuilder.ToString());

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // A new instance is made for each row, so list entries never share a
                        // PlanoConta or its VersaoPlanoConta.
                        PlanoConta pconte = new PlanoConta();
                            pconte.VersaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                            pconte.VersaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                            pconte.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                            pconte.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                            pconte.VersaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                            pconte.NumeroConta = dataReader["NumeroConta"].ToString();
                            // The mapping mirrors Selecionar field by field, including the DBNull
                            // checks and parsing. A change to one method's mapping has to be
                            // repeated in the other.
                            if (dataReader["IndicadorContaFixa"] != DBNull.Value)
                            {
                                pconte.IndicadorContaFixa = Convert.ToBoolean(dataReader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                            }
                            if (dataReader["NumeroOrdemConta"] != DBNull.Value)
                            {
                                pconte.NumeroOrdemConta = Convert.ToInt32(dataReader["NumeroOrdemConta"].ToString(), Idioma.Cultura);
                            }
                            if (dataReader["IndicadorQuantidade"] != DBNull.Value)
                            {
                                pconte.IndicadorQuantidade = Convert.ToBoolean(dataReader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                            }
                            if (dataReader["IndicadorDecimal"] != DBNull.Value)
                            {
                                pconte.IndicadorDecimal = Convert.ToBoolean(dataReader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                            }
                            if (dataReader["IndicadorValidacaoNivel"] != DBNull.Value)
                            {
                                pconte.IndicadorValidacaoNivel = Convert.ToBoolean(dataReader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
                            }

                            // A row is added only after all its fields are mapped. A parse failure
                            // therefore throws before a partially filled entry is added, and the
                            // partial list is never returned.
                            planoConta.Add(pconte);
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

            return planoConta;
        }

        #region DISPOSE

        /// <summary>
        /// Método que libera os recursos do objeto criado
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The cleanup below is skipped once the flag is true.
                if (!this._isDisposed)
                {
                    // Libero os recursos gerenciados extra
                    if (disposing)
                    {
                        // The connection is closed only when disposing is true, the path where
                        // other managed objects may still be used.
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, and the finally block below still runs
                // first.
                throw;
            }
            finally
            {
                // Placing this call in finally lets the base class release its resources even when
                // FecharConexao throws.
                base.Dispose(disposing);
            }
        }

        #endregion DISPOSE

        #region PRIVADO

        /// <summary>
        /// Shared cleanup used by every data method and by Dispose. Calling it repeatedly is
        /// harmless, since a missing or already closed connection is skipped. For example, Salvar
        /// followed by Dispose calls it twice with no error.
        /// </summary>
        private void FecharConexao()
        {
            if (this._conexao != null)
            {
                // Any state other than Closed, such as Open or Broken, leads to Close, while an
                // already closed connection is left alone.
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }

        #endregion PRIVADO

        #endregion METODO
    }
}
