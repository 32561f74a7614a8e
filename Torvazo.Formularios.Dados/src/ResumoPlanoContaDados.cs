/*
 * Lists plan-of-accounts summaries from TFRERESU_PCON for one company type and one document type.
 * Rows of document type 5 are included as well. Listar builds the query, creates the command on
 * the shared Database, binds both parameters, maps each row into a ResumoPlanoConta and always
 * closes through FecharConexao in finally. Company and document type on each result come from the
 * arguments, not from the row. Construction requires a matching signature string, as in the other
 * data classes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados, que possui os métodos para listar a tabela TFRERESU_PCON.
    /// </summary>
    public class ResumoPlanoContaDados : DadosBase
    {
        #region Construtor

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="database">Conexões com o banco.</param>
        /// <param name="assinatura">Assinatura.</param>
        public ResumoPlanoContaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Any other signature throws here, after the base constructor has run, so no usable
            // instance reaches the caller.
            if (ASSINATURA != assinatura) throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region Constantes
        
        private const string ASSINATURA = "CC28E0F6-DB11-4c4f-9A2F-779A9E48DE6F";

        #endregion

        #region Variáveis

        /// <summary>
        /// FecharConexao closes this only when it is set and not already Closed.
        /// </summary>
        private IDbConnection _conexao = null;

        #endregion
        
        #region Variáveis Auxiliares

        private bool _isDisposed = false;

        #endregion

        #region Métodos

        /// <summary>
        /// Lista os resumos do plano de contas.
        /// </summary>
        /// <param name="codigoTipoEmpresa">Código do tipo da empresa.</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento.</param>
        /// <returns>Resumos do plano de contas.</returns>
        /// <remarks>DIFM59</remarks>
        public IList<ResumoPlanoConta> Listar(int codigoTipoEmpresa, int codigoTipoDocumento)
        {
            // An empty list is returned when no row matches.
            IList<ResumoPlanoConta> resumosPlanoConta = new List<ResumoPlanoConta>();
            try
            {
                #region Query

                StringBuilder instrucoes = new StringBuilder();
                instrucoes.Append("SELECT ");
                instrucoes.Append("NUM_IDT_RESU_PCON NumeroIdentificacaoResumoPlanoConta, ");
                instrucoes.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                instrucoes.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                instrucoes.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                instrucoes.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                instrucoes.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                instrucoes.Append("TXT_FOML_RESU_PCON TextoFormulaResumo ");
                instrucoes.Append("FROM TFRERESU_PCON ");
                instrucoes.Append("WHERE COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                // Document type 5 rows are always returned together with the requested type. For
                // example, codigoTipoDocumento 3 returns rows of type 3 or 5, and passing 5
                // returns only type 5 rows.
                instrucoes.Append("(COD_TIPO_DOCM = 5 OR COD_TIPO_DOCM = @CodigoTipoDocumento) ");
                // Results come in ascending summary id order.
                instrucoes.Append("ORDER BY NUM_IDT_RESU_PCON ");

                #endregion

                // The parameter and execute calls pass no command, so they rely on this call
                // having run first.
                Database.CreateSqlStringCommand(instrucoes.ToString());
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ResumoPlanoConta resumoPlanoConta = new ResumoPlanoConta();
                        // The id is parsed with Idioma.Cultura from its string form, and a DBNull
                        // would fail as an empty string.
                        resumoPlanoConta.NumeroIdentificacaoResumoPlanoConta = Convert.ToInt32(dr["NumeroIdentificacaoResumoPlanoConta"].ToString(), Idioma.Cultura);
                        resumoPlanoConta.TextoFormulaResumo = dr["TextoFormulaResumo"].ToString();
                        // The company and document type are copied from the arguments. A row
                        // selected because its type is 5 is therefore tagged with the requested
                        // type, for example "3". The selected CodigoTipoEmpresa and
                        // CodigoTipoDocumento columns are never read.
                        resumoPlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = codigoTipoEmpresa.ToString();
                        resumoPlanoConta.VersaoPlanoConta.CodigoTipoDocumento = codigoTipoDocumento.ToString();
                        // Version, information type and demonstration type stay as strings, and a
                        // DBNull column becomes an empty string.
                        resumoPlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        resumoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        resumoPlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        resumosPlanoConta.Add(resumoPlanoConta);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // This runs on both success and failure, after the reader has been disposed.
                FecharConexao();
            }

            return resumosPlanoConta;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Destructor. Dispose these resources before the class is destroyed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only for an explicit dispose while the flag is unset,
                // and the base Dispose always follows in finally.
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
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Métodos Internos

        /// <summary>
        /// Fecha a conexão.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // A connection that is already closed is left as is, so repeated calls from Listar
                // and Dispose do nothing further.
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }
        #endregion
    }
}
