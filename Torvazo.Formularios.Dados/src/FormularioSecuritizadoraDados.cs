/*
 * Maintains TFREFRML_SCRD, which holds a period-type code (COD_TIPO_PERI_FRML) for a document
 * number (NUM_SEQ_DOCM). Insert, update and delete find rows through the document number carried
 * in the entity's Documento, while Selecionar and BuscarQuantidadeRegistros take that number
 * directly. As in the other data classes shown, each method creates a command on the shared
 * Database object, binds named parameters, runs the command and closes the connection in a finally
 * block. The constructor rejects a wrong assembly signature.
 */
using System;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    public class FormularioSecuritizadoraDados : DadosBase
    {
        #region Constantes
        /// <summary>
        /// Must equal the constructor's assinatura argument exactly, or construction throws.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        #endregion
	
        #region Atributos
        private IDbConnection _conexao = null;

        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// The base constructor gets the database and signature first; the signature check in the
        /// body then throws on a mismatch.
        /// </summary>
        public FormularioSecuritizadoraDados(Database database, string assinatura) : base(database, assinatura)
        {
            this.Database = database;

            if (FormularioSecuritizadoraDados.ASSINATURA != assinatura) { throw new Exception("Assinatura de assembly inválida!"); }
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Inserts a row for the entity's document. Only the entity itself is null-checked, so
        /// Documento must also be non-null. Nothing is read back, because the key is the document
        /// number the caller supplies.
        /// </summary>
        public void Salvar(FormularioSecuritizadora formularioSecuritizadora)
        {
            if (formularioSecuritizadora == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" INSERT INTO TFREFRML_SCRD ( ");
                sql.Append(" COD_TIPO_PERI_FRML, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @CodigoTipoPeriodoFormulario, ");
                sql.Append(" @NumeroSequencialDocumento ");
                sql.Append(" ) ");

                // The command must exist on Database before the parameters below are added to it.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", formularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoPeriodoFormulario", formularioSecuritizadora.CodigoTipoPeriodoFormulario);

                Database.ExecuteNonQuery();
            }
            catch
            {
                // The bare throw passes the original exception on unchanged, and the finally block
                // closes the connection either way.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Removes every row with the document's number, whatever its period-type code; no matching
        /// row is not an error.
        /// </summary>
        public void Excluir(FormularioSecuritizadora formularioSecuritizadora)
        {
            if (formularioSecuritizadora == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREFRML_SCRD ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", formularioSecuritizadora.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites the period-type code of every row for the document; the document number itself
        /// is never changed.
        /// </summary>
        public void Atualizar(FormularioSecuritizadora formularioSecuritizadora)
        {
            if (formularioSecuritizadora == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" UPDATE TFREFRML_SCRD SET ");
                sql.Append(" COD_TIPO_PERI_FRML = @CodigoTipoPeriodoFormulario ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoTipoPeriodoFormulario", formularioSecuritizadora.CodigoTipoPeriodoFormulario);
                Database.AddInParameter("@NumeroSequencialDocumento", formularioSecuritizadora.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Returns null when the document has no row; otherwise it maps only the first row read.
        /// </summary>
        public FormularioSecuritizadora Selecionar(Int64 numeroSequencialDocumento)
        {
            FormularioSecuritizadora formularioSecuritizadora = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" COD_TIPO_PERI_FRML CodigoTipoPeriodoFormulario ");
                sql.Append(" FROM TFREFRML_SCRD ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader before FecharConexao runs in the finally
                // block.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        formularioSecuritizadora = new FormularioSecuritizadora();

                        formularioSecuritizadora.Documento.NumeroSequencialDocumento = Int32.Parse(dataReader["NumeroSequencialDocumento"].ToString());

                        // A NULL period code is skipped, so the entity keeps its default code.
                        if (dataReader["CodigoTipoPeriodoFormulario"] != System.DBNull.Value)
                        {
                            formularioSecuritizadora.CodigoTipoPeriodoFormulario = Int32.Parse(dataReader["CodigoTipoPeriodoFormulario"].ToString());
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
                this.FecharConexao();
            }

            return formularioSecuritizadora;
        }

        /// <summary>
        /// Counts the document's rows with COUNT(*). COUNT(*) gives 0 rather than NULL when nothing
        /// matches, so ExecuteScalar always returns a number to parse.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            Int64 quantidade = -1;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREFRML_SCRD ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The count arrives as an object, and its text is parsed to Int64; for example, a
                // document that already has one row gives 1.
                quantidade = Int64.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return quantidade;
        }
        #endregion

        #region Finalização

        /// <summary>
        /// With disposing true and the flag false, closes the connection. base.Dispose in finally
        /// runs even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        this.FecharConexao();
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
        /// Acts only on a non-null connection that is not already Closed, so the many calls from
        /// the public methods and Dispose have no further effect once it is closed.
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
