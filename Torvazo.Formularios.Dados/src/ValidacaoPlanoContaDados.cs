/*
 * Reads and writes rows of the TFREVALD_PCON table, each holding a validation formula text keyed
 * by plan-version codes plus an identification number, and maps them to ValidacaoPlanoConta
 * entities. Every public method follows the same sequence on the inherited Database helper: build
 * the SQL text, create the command, add named parameters, execute, then call FecharConexao in a
 * finally block so the close runs whether the statement succeeds or throws. Selecionar and
 * Atualizar address one row by all six key columns, while Listar filters on five codes and also
 * accepts rows carrying certain fixed codes. Dispose reuses the same close routine.
 */
#region Importação de bibliotecas
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
#endregion

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Construction fails unless the caller passes the exact signature string held in ASSINATURA,
    /// so every instance must be created with that value.
    /// </summary>
    public class ValidacaoPlanoContaDados : DadosBase
    {
        #region Declaração de constantes

        /// <summary>
        /// Compared by ordinal string equality in the constructor, so case and hyphens must match
        /// exactly.
        /// </summary>
        private const string ASSINATURA = "DFCA3EBC-7F0B-4c0e-B3A4-994D3D1F2391";

        #endregion

        #region Declaração de variáveis membro

        /// <summary>
        /// Checked by FecharConexao, which does nothing while this field is null.
        /// </summary>
        IDbConnection _conexao;

        /// <summary>
        /// Dispose closes the connection only while this is false.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Construtor

        public ValidacaoPlanoContaDados( Database database, string assinatura )
            : base( database, assinatura )
        {
            // The check runs after the base constructor, so base initialization with the given
            // database has already happened when a wrong signature throws.
            if ( ASSINATURA != assinatura )
            {
                throw new Exception( "Assinatura de assembly inválida!" );
            }   
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Inserts one row, taking the five plan-version codes from the nested VersaoPlanoConta
        /// object and the identification number and formula from the entity itself.
        /// </summary>
        public void Salvar( ValidacaoPlanoConta validacaoPlanoConta )
        {
            // A null entity is rejected before any SQL is built, so no command is created and the
            // finally block below is never entered.
            if ( validacaoPlanoConta == null )
            {
                throw new Exception( "Parâmetro não pode ser nulo!" );
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append( "INSERT INTO TFREVALD_PCON (" );
                sql.Append( "COD_TIPO_EMP, COD_TIPO_DOCM, NUM_VERS_PCON, COD_TIPO_INFO_FINA, COD_TIPO_DFIN, NUM_IDT_VALD_PCON, TXT_FOML_VALD_PCON" );
                sql.Append( ") VALUES (" );
                sql.Append( "@CodigoTipoEmpresa, @CodigoTipoDocumento, @NumeroVersaoPlanoConta, @CodigoTipoInformacaoFinanceira, @CodigoTipoDemonstracaoFinanceira, @NumeroIdentificacaoValidacaoPlanoConta, @TextoFormulaValidacao" );
                sql.Append( ")" );

                // The command text must be set before the parameters are added; each parameter
                // name matches a placeholder in the VALUES list.
                Database.CreateSqlStringCommand( sql.ToString() );
                Database.AddInParameter( "@CodigoTipoEmpresa", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoEmpresa );
                Database.AddInParameter( "@CodigoTipoDocumento", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDocumento );
                Database.AddInParameter( "@NumeroVersaoPlanoConta", validacaoPlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta );
                Database.AddInParameter( "@CodigoTipoInformacaoFinanceira", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira );
                Database.AddInParameter( "@CodigoTipoDemonstracaoFinanceira", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira );
                Database.AddInParameter( "@NumeroIdentificacaoValidacaoPlanoConta", validacaoPlanoConta.NumeroIdentificacaoValidacaoPlanoConta );
                Database.AddInParameter( "@TextoFormulaValidacao", validacaoPlanoConta.TextoFormulaValidacao );
                Database.ExecuteNonQuery();
            }
            catch ( Exception )
            {
                // Rethrowing with a bare throw keeps the original stack trace, and the finally
                // block still closes the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites a row found by the six key values of validacaoPlanoContaAnterior, so key
        /// columns can change too. For example, moving identification number 1 to 2 means passing
        /// an entity with 2 as the new value and one with 1 as the previous value.
        /// </summary>
        public void Atualizar( ValidacaoPlanoConta validacaoPlanoConta, ValidacaoPlanoConta validacaoPlanoContaAnterior)
        {
            // Both entities are required because one supplies the new values and the other
            // supplies the WHERE values.
            if ( validacaoPlanoConta == null || validacaoPlanoContaAnterior == null )
            {
                throw new Exception( "Parâmetro não pode ser nulo!" );
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append( "UPDATE TFREVALD_PCON SET " );
                sql.Append( "COD_TIPO_EMP = @CodigoTipoEmpresa, " );
                sql.Append( "COD_TIPO_DOCM = @CodigoTipoDocumento, " );
                sql.Append( "NUM_VERS_PCON = @NumeroVersaoPlanoConta, " );
                sql.Append( "COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira, " );
                sql.Append( "COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira, " );
                sql.Append( "NUM_IDT_VALD_PCON = @NumeroIdentificacaoValidacaoPlanoConta, " );
                sql.Append( "TXT_FOML_VALD_PCON = @TextoFormulaValidacao " );
                // The WHERE clause uses the six key columns and leaves out the formula text, so
                // the previous entity's TextoFormulaValidacao plays no part in finding the row.
                sql.Append( "WHERE COD_TIPO_EMP = @CodigoTipoEmpresaAnterior " );
                sql.Append( "AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior " );
                sql.Append( "AND NUM_VERS_PCON = @NumeroVersaoPlanoContaAnterior " );
                sql.Append( "AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceiraAnterior " );
                sql.Append( "AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceiraAnterior " );
                sql.Append( "AND NUM_IDT_VALD_PCON = @NumeroIdentificacaoValidacaoPlanoContaAnterior " );

                Database.CreateSqlStringCommand( sql.ToString() );
                Database.AddInParameter( "@CodigoTipoEmpresa", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoEmpresa );
                Database.AddInParameter( "@CodigoTipoDocumento", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDocumento );
                Database.AddInParameter( "@NumeroVersaoPlanoConta", validacaoPlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta );
                Database.AddInParameter( "@CodigoTipoInformacaoFinanceira", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira );
                Database.AddInParameter( "@CodigoTipoDemonstracaoFinanceira", validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira );
                Database.AddInParameter( "@NumeroIdentificacaoValidacaoPlanoConta", validacaoPlanoConta.NumeroIdentificacaoValidacaoPlanoConta );
                Database.AddInParameter( "@TextoFormulaValidacao", validacaoPlanoConta.TextoFormulaValidacao );
                // The "Anterior" parameters come from the previous entity. If no row matches them,
                // the statement changes nothing, and this method ignores the affected-row count
                // and raises no error.
                Database.AddInParameter( "@CodigoTipoEmpresaAnterior", validacaoPlanoContaAnterior.VersaoPlanoConta.CodigoTipoEmpresa );
                Database.AddInParameter( "@CodigoTipoDocumentoAnterior", validacaoPlanoContaAnterior.VersaoPlanoConta.CodigoTipoDocumento );
                Database.AddInParameter( "@NumeroVersaoPlanoContaAnterior", validacaoPlanoContaAnterior.VersaoPlanoConta.NumeroVersaoPlanoConta );
                Database.AddInParameter( "@CodigoTipoInformacaoFinanceiraAnterior", validacaoPlanoContaAnterior.VersaoPlanoConta.CodigoTipoInformacaoFinanceira );
                Database.AddInParameter( "@CodigoTipoDemonstracaoFinanceiraAnterior", validacaoPlanoContaAnterior.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira );
                Database.AddInParameter( "@NumeroIdentificacaoValidacaoPlanoContaAnterior", validacaoPlanoContaAnterior.NumeroIdentificacaoValidacaoPlanoConta );
                // Runs the update once all thirteen parameters are in place: seven SET values and
                // six WHERE values.
                Database.ExecuteNonQuery();
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Looks up a single row by all six key values passed as strings and returns null when no
        /// row matches.
        /// </summary>
        public ValidacaoPlanoConta Selecionar( string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroIdentificacaoValidacaoPlanoConta )
        {
            ValidacaoPlanoConta validacaoPlanoConta = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append( "SELECT " );
                sql.Append( "COD_TIPO_EMP CodigoTipoEmpresa, " );
                sql.Append( "COD_TIPO_DOCM CodigoTipoDocumento, " );
                sql.Append( "NUM_VERS_PCON NumeroVersaoPlanoConta, " );
                sql.Append( "COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, " );
                sql.Append( "COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, " );
                sql.Append( "NUM_IDT_VALD_PCON NumeroIdentificacaoValidacaoPlanoConta, " );
                sql.Append( "TXT_FOML_VALD_PCON TextoFormulaValidacao " );
                sql.Append( "FROM TFREVALD_PCON " );
                sql.Append( "WHERE COD_TIPO_EMP = @CodigoTipoEmpresa " );
                sql.Append( "AND COD_TIPO_DOCM = @CodigoTipoDocumento " );
                sql.Append( "AND NUM_VERS_PCON = @NumeroVersaoPlanoConta " );
                sql.Append( "AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira " );
                sql.Append( "AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira " );
                sql.Append( "AND NUM_IDT_VALD_PCON = @NumeroIdentificacaoValidacaoPlanoConta " );

                // Each argument is bound as a parameter instead of being concatenated into the SQL
                // text.
                Database.CreateSqlStringCommand( sql.ToString() );
                Database.AddInParameter( "@CodigoTipoEmpresa", codigoTipoEmpresa );
                Database.AddInParameter( "@CodigoTipoDocumento", codigoTipoDocumento );
                Database.AddInParameter( "@NumeroVersaoPlanoConta", numeroVersaoPlanoConta );
                Database.AddInParameter( "@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira );
                Database.AddInParameter( "@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira );
                Database.AddInParameter( "@NumeroIdentificacaoValidacaoPlanoConta", numeroIdentificacaoValidacaoPlanoConta );

                using ( IDataReader reader = Database.ExecuteReader() )
                {
                    // Only the first row is read. Any further matching rows are ignored.
                    if ( reader.Read() )
                    {
                        // The entity is created only when a row exists, so the null assigned at
                        // the start becomes the result for an empty reader.
                        validacaoPlanoConta = new ValidacaoPlanoConta();
                        // Column aliases from the SELECT let the reader index fields by entity
                        // property names instead of table column names.
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        // The identification number is parsed from its text form using the
                        // Idioma.Cultura culture. Text that is not an integer, including the empty
                        // string a NULL value produces, makes Convert.ToInt32 throw a
                        // FormatException, which is rethrown below.
                        validacaoPlanoConta.NumeroIdentificacaoValidacaoPlanoConta = Convert.ToInt32( reader["NumeroIdentificacaoValidacaoPlanoConta"].ToString(), Idioma.Cultura );
                        validacaoPlanoConta.TextoFormulaValidacao = reader["TextoFormulaValidacao"].ToString();
                    }
                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return validacaoPlanoConta;
        }

        /// <summary>
        /// Returns every formula applicable to a plan version and always returns a list, which is
        /// empty when nothing matches. The codes are integers here, whereas Selecionar takes
        /// strings.
        /// </summary>
        public IList<ValidacaoPlanoConta> Listar( int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira )
        {
            // Created before the query so that an empty result still yields an empty list.
            IList<ValidacaoPlanoConta> validacaoPlanoContaColecao = new List<ValidacaoPlanoConta>();

            try
            {
                StringBuilder sql = new StringBuilder();
                // DISTINCT works over the selected columns, which leave out NUM_IDT_VALD_PCON.
                // Rows that differ only in identification number therefore collapse into one
                // result.
                sql.Append( "SELECT DISTINCT " );
                sql.Append( "COD_TIPO_EMP CodigoTipoEmpresa, " );
                sql.Append( "COD_TIPO_DOCM CodigoTipoDocumento, " );
                sql.Append( "NUM_VERS_PCON NumeroVersaoPlanoConta, " );
                sql.Append( "COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, " );
                sql.Append( "COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, " );
                sql.Append( "TXT_FOML_VALD_PCON TextoFormulaValidacao " );
                sql.Append( "FROM TFREVALD_PCON " );
                sql.Append( "WHERE " );
                // Empresa, documento and informação financeira each match either the requested
                // code or one fixed code, so rows holding 4, 5 or 3 in those columns are returned
                // alongside the exact matches. Demonstração and versão must match exactly.
                sql.Append( "(COD_TIPO_EMP = @CodigoTipoEmpresa OR COD_TIPO_EMP = 4) AND " );
                sql.Append( "(COD_TIPO_DOCM = @CodigoTipoDocumento OR COD_TIPO_DOCM = 5) AND " );
                sql.Append( "COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND " );
                sql.Append( "NUM_VERS_PCON = @NumeroVersaoPlanoConta AND " );
                sql.Append( "(COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira OR COD_TIPO_INFO_FINA = 3) " );

                // Parameters are added in a different order from their placeholders in the SQL, so
                // binding depends on the names.
                Database.CreateSqlStringCommand( sql.ToString() );
                Database.AddInParameter( "@CodigoTipoEmpresa", codigoTipoEmpresa );
                Database.AddInParameter( "@CodigoTipoDocumento", codigoTipoDocumento );
                Database.AddInParameter( "@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira );
                Database.AddInParameter( "@NumeroVersaoPlanoConta", numeroVersaoPlanoConta );
                Database.AddInParameter( "@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira );

                using ( IDataReader reader = Database.ExecuteReader() )
                {
                    while ( reader.Read() )
                    {
                        // A new entity is created for each row.
                        // NumeroIdentificacaoValidacaoPlanoConta is never assigned because that
                        // column is not selected.
                        ValidacaoPlanoConta validacaoPlanoConta = new ValidacaoPlanoConta();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        validacaoPlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        validacaoPlanoConta.TextoFormulaValidacao = reader["TextoFormulaValidacao"].ToString();
                        validacaoPlanoContaColecao.Add(validacaoPlanoConta);
                    }
                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                // Runs after the reader's using block has already disposed the reader, so the
                // connection is closed only once reading is finished.
                FecharConexao();
            }

            return validacaoPlanoContaColecao;
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Closes the connection only on an explicit Dispose, when disposing is true, and skips
        /// that step once _isDisposed is set.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if ( !_isDisposed )
                {
                    if ( disposing )
                    {
                        FecharConexao();
                    }
                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                // Placed in finally so the base class always disposes its own resources, even if
                // closing the connection throws.
                base.Dispose( disposing );
            }
        }

        /// <summary>
        /// Shared by every public method and by Dispose. It calls Close only when a connection
        /// object exists and its state is anything other than Closed, so repeated calls are
        /// harmless.
        /// </summary>
        private void FecharConexao()
        {
            if ( _conexao != null )
            {
                // Skipping Close on an already closed connection lets the finally blocks call this
                // method unconditionally after every operation.
                if ( ConnectionState.Closed != _conexao.State )
                {
                    _conexao.Close();
                }   
            }

        }

        #endregion
    }
}
