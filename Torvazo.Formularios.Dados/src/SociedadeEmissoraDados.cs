/*
 * Loads one issuing-company row from TFRESOEM by its registration sequence number and maps it into
 * a SociedadeEmissora. As in SituacaoArquivoDados, the constructor rejects any signature string
 * other than its own constant. The query follows the same CreateSqlStringCommand, AddInParameter,
 * ExecuteReader order on the shared Database object. Text columns are copied with ToString, and
 * the two integer codes are parsed only when they are not DBNull. Dispose closes the held
 * connection when disposing, then always calls the base Dispose.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;
using System.Text;
using Torvazo.Formularios.Excecoes;
using System.Data.Common;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados na relacao entre Sociedade Emissora.
    /// </summary>
    public class SociedadeEmissoraDados : DadosBase
    {
        /// <summary>
        /// Checked against the constructor's assinatura argument; any other value, null included,
        /// makes construction throw.
        /// </summary>
        private const string ASSINATURA = "B38BCEEE-144D-454c-A812-DDEB299AD585";
        /// <summary>
        /// Closed by FecharConexao only when non-null and not already Closed.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor
        /// </summary>
        public SociedadeEmissoraDados(Database database, string assinatura) : base(database, assinatura)
        {         
            // The comparison is ordinal and case-sensitive and runs after the base constructor has
            // completed.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
           
        /// <summary>
        /// Seleciona uma Sociedade Emissora
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Número seqüencial Registro na NORROVIO</param>
        /// <returns>A entidade SociedadeEmissora preenchida, ou Null caso nenhum registros tenham sido encontrados.</returns>
        public SociedadeEmissora Selecionar(long numeroSequencialRegistroNorrovio)
        {
            // Stays null when the query returns no row, which is the documented result for no
            // match.
            SociedadeEmissora sociedadeEmissora = null;            

            try
            {                
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                sql.Append(" NOME_RSOC_SOEM NomeRazaoSocialsociedadeEmissora, ");
                sql.Append(" NOME_DENO_COML_SOEM NomeDenominacaoComercialsociedadeEmissora, ");
                sql.Append(" NUM_CNPJ_SOEM NumeroCnpjsociedadeEmissora, ");
                sql.Append(" COD_SOEM CodigoSociedadeEmissora, ");
                sql.Append(" NOME_PREG NomePregao, ");
                sql.Append(" COD_CLAS_SOEM CodigoClassificacaoSociedadeEmissora, ");
                sql.Append(" TXT_DIA_ENCE_EXER_SOCI TextoDiaEncerramentoExercicioSocial, ");
                sql.Append(" TXT_MES_ENCE_EXER_SOCI TextoMesEncerramentoExercicioSocial, ");
                sql.Append(" COD_SITU_REG_BOLS CodigoSituacaoRegistroBolsa ");
                sql.Append(" FROM TFRESOEM ");
                sql.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                
                Database.CreateSqlStringCommand(sql.ToString());
                // The filter value is passed as a long, matching the method's parameter type.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is mapped; any further rows are ignored.
                    if (reader.Read())
                    {
                        sociedadeEmissora = new SociedadeEmissora();
                        // The stored number is parsed as an int with Idioma.Cultura. A value
                        // outside the Int32 range throws OverflowException, and a NULL becomes an
                        // empty string that throws FormatException.
                        sociedadeEmissora.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(),Idioma.Cultura);

                        if (reader["NomeRazaoSocialsociedadeEmissora"] != null)
                        {
                            // When the column holds NULL, DBNull.ToString() gives an empty string,
                            // so a NULL text column ends up as "" rather than null on the entity.
                            sociedadeEmissora.NomeRazaoSocialSociedadeEmissora = reader["NomeRazaoSocialsociedadeEmissora"].ToString();
                        }
                        if (reader["NomeDenominacaoComercialsociedadeEmissora"] != null)
                        {
                            sociedadeEmissora.NomeDenominacaoComercialSociedadeEmissora = reader["NomeDenominacaoComercialsociedadeEmissora"].ToString();
                        }
                        if (reader["NumeroCnpjsociedadeEmissora"] != null)
                        {
                            sociedadeEmissora.NumeroCnpjSociedadeEmissora = reader["NumeroCnpjsociedadeEmissora"].ToString();
                        }
                        if (reader["CodigoSociedadeEmissora"] != null)
                        {
                            sociedadeEmissora.CodigoSociedadeEmissora = reader["CodigoSociedadeEmissora"].ToString();
                        }
                        if (reader["NomePregao"] != null)
                        {
                            sociedadeEmissora.NomePregao = reader["NomePregao"].ToString();
                        }
                        // Also tested against DBNull.Value, so a NULL code leaves the entity's
                        // default instead of passing an empty string to int.Parse.
                        if (reader["CodigoClassificacaoSociedadeEmissora"] != null && reader["CodigoClassificacaoSociedadeEmissora"] != DBNull.Value)
                        {
                            sociedadeEmissora.CodigoClassificacaoSociedadeEmissora = int.Parse(reader["CodigoClassificacaoSociedadeEmissora"].ToString());
                        }
                        if (reader["TextoDiaEncerramentoExercicioSocial"] != null)
                        {
                            sociedadeEmissora.TextoDiaEncerramentoExercicioSocial = reader["TextoDiaEncerramentoExercicioSocial"].ToString();
                        }
                        if (reader["TextoMesEncerramentoExercicioSocial"] != null)
                        {
                            sociedadeEmissora.TextoMesEncerramentoExercicioSocial = reader["TextoMesEncerramentoExercicioSocial"].ToString();
                        }
                        // Same DBNull guard as the classification code, for the same reason.
                        if (reader["CodigoSituacaoRegistroBolsa"] != null && reader["CodigoSituacaoRegistroBolsa"] != DBNull.Value)
                        {
                            sociedadeEmissora.CodigoSituacaoRegistroBolsa = int.Parse(reader["CodigoSituacaoRegistroBolsa"].ToString());
                        }
                    }
                }
            }
            catch 
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            
            // Returns the mapped entity, or null when no row matched.
            return sociedadeEmissora;
        }

        /// <summary>
        /// Destructor Dispose
        /// </summary>
        /// <param name="disposing">Indica se está disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Closes the connection only when disposing is true and _isDisposed is false.
            // base.Dispose runs in the finally, so it runs even if closing throws.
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
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Called from Dispose; it does nothing when the connection is null or already Closed.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
