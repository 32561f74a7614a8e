/*
 * Manages technical-responsible links between a document, an auditor person code and a responsible
 * person code. Salvar inserts one link into TFRERESP_TECNCO_AUD, and Excluir(long) removes all of
 * a document's links from that same table. The three-argument Excluir and
 * SelecionarCodigoResponsavel work on TFRERESP_TECNCO_AUD_FRML_REF. Each method creates its SQL
 * command on the shared Database, adds named parameters and executes. The delete and select
 * methods then call FecharConexao in a finally block.
 */
using System;
using System.Data;
using System.Text;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Unlike ResponsavelConteudoFormularioDados, no document number is held here; each method
    /// receives it as an argument.
    /// </summary>
    public class ResponsavelTecnicoDados : DadosBase
    {
        /// <summary>
        /// Expected signature for the constructor's check. ResponsavelTecnicoFCADados holds the
        /// same value, so one signature string builds either class.
        /// </summary>
        private const string ASSINATURA = "FF89876E-592A-483b-BB5E-2DA56B7F9FB0";
        private IDbConnection _conexao;

        #region Construtor/Destrutor

        public ResponsavelTecnicoDados(Database database, string assinatura) : base(database, assinatura)
        {
            // Database is assigned again after the base constructor received the same object. The
            // signature check then follows, so a mismatch throws after both steps.
            this.Database = database;

            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Inserts one link row. The document number is a long while both person codes are ints. A
        /// failed insert surfaces as the exception the catch rethrows unchanged.
        /// </summary>
        public void Salvar(long numeroSequencialDocumento,
                           int codigoPessoaAuditor,
                           int codigoPessoaResponsavelTecnico)
        {
            try
            {
                StringBuilder comando = new StringBuilder();

                comando.AppendLine(" INSERT TFRERESP_TECNCO_AUD");
                comando.AppendLine(" (      COD_IDT_RESP_TECNCO_CAD_PESS");
                comando.AppendLine(" ,      NUM_SEQ_DOCM");
                comando.AppendLine(" ,      COD_IDT_AUD_CAD_PESS)");
                comando.AppendLine(" VALUES");
                comando.AppendLine(" (      @CodigoPessoaResponsavelTecnico");
                comando.AppendLine(" ,      @NumeroSequencialDocumento");
                comando.AppendLine(" ,      @CodigoPessoaAuditor)");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@CodigoPessoaResponsavelTecnico", codigoPessoaResponsavelTecnico);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditor", codigoPessoaAuditor);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui os registros de Responsável Técnico da tabela
        /// TFRERESP_TECNCO_AUD.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Código do Número Sequencial do Documento (Chave Primária)</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Removes every link of the document in TFRERESP_TECNCO_AUD, whatever the auditor or
            // responsible person.
            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" DELETE FROM TFRERESP_TECNCO_AUD");
                comando.Append(" WHERE");
                comando.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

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
        /// Exclui um registro de TFRERESP_TECNCO_AUD_FRML_REF da tabela
        /// TFRERESP_TECNCO_AUD_FRML_REF.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Código do Número Sequencial do Documento (Chave Primária)</param>
        public void Excluir(long numeroSequencialDocumento,
                            int codigoPessoaAuditor,
                            int codigoPessoaResponsavelTecnico)
        {
            // All three values must match for a row to be deleted. When none match, nothing is
            // deleted and no error is raised.
            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append("DELETE FROM TFRERESP_TECNCO_AUD_FRML_REF ");
                comando.Append(" WHERE ");
                comando.Append(" COD_IDT_RESP_TECNCO_CAD_PESS = @CodigoPessoaResponsavelTecnico ");
                comando.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                comando.Append(" AND COD_IDT_AUD_CAD_PESS = @CodigoPessoaAuditor ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@CodigoPessoaResponsavelTecnico", codigoPessoaResponsavelTecnico);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditor", codigoPessoaAuditor);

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
        /// Returns the responsible person's code for a document and auditor pair, or -1 when no row
        /// matches. The query has no ORDER BY, so if several rows match, the one read first is not
        /// fixed.
        /// </summary>
        public int SelecionarCodigoResponsavel(long numeroSequencialDocumento,
                                        int codigoPessoaAuditor)
        {
            int resultado = -1;

            try
            {
                StringBuilder comando = new StringBuilder();


                comando.Append(" SELECT COD_IDT_RESP_TECNCO_CAD_PESS ");
                comando.Append(" FROM TFRERESP_TECNCO_AUD_FRML_REF ");
                comando.Append(" WHERE ");
                comando.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                comando.Append(" AND COD_IDT_AUD_CAD_PESS = @COD_IDT_AUD_CAD_PESS ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@COD_IDT_AUD_CAD_PESS", codigoPessoaAuditor);

                using (IDataReader leitor = Database.ExecuteReader())
                {
                    // Convert.ToInt32 throws InvalidCastException when the column holds NULL,
                    // because it receives DBNull.Value.
                    if (leitor.Read())
                        resultado = Convert.ToInt32(leitor["COD_IDT_RESP_TECNCO_CAD_PESS"]);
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


            return resultado;
        }

        #endregion

        #region Dispose

        private bool _isDisposed = false;

        /// <summary>
        /// When disposing is true, the connection is closed first. base.Dispose sits in finally, so
        /// it runs even if closing throws.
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
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Calls Close only when _conexao is set and not already Closed.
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

        #endregion
    }
}
