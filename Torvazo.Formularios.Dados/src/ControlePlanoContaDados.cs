/*
 * Reads and writes rows of TFRECTRL_PCON, converting them to and from ControlePlanoConta objects
 * through the inherited Database helper. Each public method builds its SQL text with a
 * StringBuilder and passes it to Database.CreateSqlStringCommand. It then attaches named
 * parameters and executes, so within a method those three steps must come in that order. Every
 * public method calls FecharConexao in a finally block, whether the statement succeeds or throws,
 * and Dispose calls it as well. Construction is allowed only when the caller passes the expected
 * signature string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Stores and lists the chart-of-accounts control records of TFRECTRL_PCON. Each record is
    /// keyed by company type, financial statement type, document, financial information type and
    /// document type.
    /// </summary>
    public class ControlePlanoContaDados : DadosBase
    {
        /// <summary>
        /// This signature must match the value passed to the constructor.
        /// </summary>
        private const string ASSINATURA = "2A2F0729-F484-42e0-8E95-90EBE6281C6C";

		/// <summary>
		/// FecharConexao closes this connection after each public method and on Dispose. A null
		/// value means there is nothing to close.
		/// </summary>
		private IDbConnection _conexao;
		/// <summary>
		/// Dispose checks this flag first. When it is true, Dispose skips the close and goes
		/// straight to the base Dispose.
		/// </summary>
		private bool _isDisposed = false;

		#region Construtores
		/// <summary>
		/// In C#, the base constructor runs before this body, so the base class has already
		/// received the signature before the check here throws. On a mismatch, no instance reaches
		/// the caller.
		/// </summary>
		public ControlePlanoContaDados(Database database, string assinatura)
			: base(database, assinatura)
		{
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}
		#endregion

		#region Métodos Públicos
        /// <summary>
        /// Inserts one record with all six columns. Documento must be set on controlePlanoConta,
        /// because the document number is read from it.
        /// </summary>
        public void Salvar(ControlePlanoConta controlePlanoConta)
        {
            if (controlePlanoConta == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("INSERT INTO");
                query.Append(" TFRECTRL_PCON");
                query.Append("( COD_TIPO_EMP");
                query.Append(", COD_TIPO_DFIN");
                query.Append(", NUM_SEQ_DOCM");
                query.Append(", COD_TIPO_INFO_FINA");
                query.Append(", COD_TIPO_DOCM");
                query.Append(", NUM_VERS_PCON)");
                query.Append(" VALUES");
                query.Append("( @CodigoTipoEmpresa");
                query.Append(", @CodigoTipoDemonstracaoFinanceira");
                query.Append(", @NumeroSequencialDocumento");
                query.Append(", @CodigoTipoInformacaoFinanceira");
                query.Append(", @CodigoTipoDocumento");
                query.Append(", @NumeroVersaoPlanoConta)");

                // AddInParameter takes no command argument, so Database must hold the command
                // created here as its current command. Parameters therefore have to be added after
                // this call and before ExecuteNonQuery.
                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@CodigoTipoEmpresa", controlePlanoConta.CodigoTipoEmpresa);
                this.Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", controlePlanoConta.CodigoTipoDemonstracaoFinanceira);
                // If Documento is null, this line throws a NullReferenceException inside the try,
                // so the finally block still closes the connection.
                this.Database.AddInParameter("@NumeroSequencialDocumento", controlePlanoConta.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoInformacaoFinanceira", controlePlanoConta.CodigoTipoInformacaoFinanceira);
                this.Database.AddInParameter("@CodigoTipoDocumento", controlePlanoConta.CodigoTipoDocumento);
                this.Database.AddInParameter("@NumeroVersaoPlanoConta", controlePlanoConta.NumeroVersaoPlanoConta);
                // The affected-row count is discarded. Any error raised by the database leaves
                // through the catch below unchanged.
                this.Database.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // A bare throw rethrows the same exception with its original stack trace. The
                // finally block still runs before it leaves the method.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Takes the new values and the previous values of the record. Both arguments are required,
        /// and either one being null throws before any SQL runs.
        /// </summary>
        public void Atualizar(ControlePlanoConta controlePlanoConta, ControlePlanoConta controlePlanoContaAnterior)
        {
            if (controlePlanoConta == null || controlePlanoContaAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("UPDATE");
                query.Append(" TFRECTRL_PCON");
                query.Append(" SET");
                // COALESCE keeps the stored value when a parameter is NULL. For example, if the
                // new CodigoTipoEmpresa is null, COD_TIPO_EMP keeps its current value while the
                // other columns still change.
                query.Append(" COD_TIPO_EMP = COALESCE(@CodigoTipoEmpresa, COD_TIPO_EMP)");
                query.Append(", COD_TIPO_DFIN = COALESCE(@CodigoTipoDemonstracaoFinanceira, COD_TIPO_DFIN)");
                query.Append(", NUM_SEQ_DOCM = COALESCE(@NumeroSequencialDocumento, NUM_SEQ_DOCM)");
                query.Append(", COD_TIPO_INFO_FINA = COALESCE(@CodigoTipoInformacaoFinanceira, COD_TIPO_INFO_FINA)");
                query.Append(", COD_TIPO_DOCM = COALESCE(@CodigoTipoDocumento, COD_TIPO_DOCM)");
                // NUM_VERS_PCON is updated but is not part of the WHERE clause. The previous
                // object's version is therefore never read.
                query.Append(", NUM_VERS_PCON = COALESCE(@NumeroVersaoPlanoConta, NUM_VERS_PCON)");
                // The row is located by the five previous key values. If no row matches them,
                // nothing changes and, because the row count is ignored, no error is raised.
                query.Append(" WHERE");
                query.Append(" COD_TIPO_EMP = @CodigoTipoEmpresaAnterior");
                query.Append(" AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceiraAnterior");
                query.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior");
                query.Append(" AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceiraAnterior");
                query.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@CodigoTipoEmpresa" , controlePlanoConta.CodigoTipoEmpresa);
                this.Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira" , controlePlanoConta.CodigoTipoDemonstracaoFinanceira);
                // Both the new object's Documento and the previous object's Documento are
                // dereferenced. Either being null throws inside the try, after the SQL text has
                // been built but before execution.
                this.Database.AddInParameter("@NumeroSequencialDocumento" , controlePlanoConta.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoInformacaoFinanceira" , controlePlanoConta.CodigoTipoInformacaoFinanceira);
                this.Database.AddInParameter("@CodigoTipoDocumento" , controlePlanoConta.CodigoTipoDocumento);
                this.Database.AddInParameter("@NumeroVersaoPlanoConta" , controlePlanoConta.NumeroVersaoPlanoConta);
                this.Database.AddInParameter("@CodigoTipoEmpresaAnterior" , controlePlanoContaAnterior.CodigoTipoEmpresa);
                this.Database.AddInParameter("@CodigoTipoDemonstracaoFinanceiraAnterior" , controlePlanoContaAnterior.CodigoTipoDemonstracaoFinanceira);
                this.Database.AddInParameter("@NumeroSequencialDocumentoAnterior" , controlePlanoContaAnterior.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoInformacaoFinanceiraAnterior" , controlePlanoContaAnterior.CodigoTipoInformacaoFinanceira);
                this.Database.AddInParameter("@CodigoTipoDocumentoAnterior" , controlePlanoContaAnterior.CodigoTipoDocumento);
                this.Database.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Returns the record matching all five keys, or null when none matches.
        /// </summary>
        public ControlePlanoConta Selecionar(long numeroSequencialDocumento, string codigoTipoDocumento, string codigoTipoEmpresa, string codigoTipoDemonstracaoFinanceira, string codigoTipoInformacaoFinanceira)
        {
            // This stays null when the reader returns no row, and that null is what the method
            // returns.
            ControlePlanoConta controlePlanoConta = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                // Each column is aliased to the matching property name, so the reader below looks
                // values up by these aliases rather than by the table's column names.
                query.Append(" ControlePlanoConta.COD_TIPO_EMP CodigoTipoEmpresa");
                query.Append(", ControlePlanoConta.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                query.Append(", ControlePlanoConta.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", ControlePlanoConta.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                query.Append(", ControlePlanoConta.COD_TIPO_DOCM CodigoTipoDocumento");
                query.Append(", ControlePlanoConta.NUM_VERS_PCON NumeroVersaoPlanoConta");
                query.Append(" FROM");
                query.Append(" TFRECTRL_PCON ControlePlanoConta");
                query.Append(" WHERE");
                query.Append(" ControlePlanoConta.COD_TIPO_EMP = @CodigoTipoEmpresa");
                query.Append(" AND ControlePlanoConta.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira");
                query.Append(" AND ControlePlanoConta.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                query.Append(" AND ControlePlanoConta.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira");
                query.Append(" AND ControlePlanoConta.COD_TIPO_DOCM = @CodigoTipoDocumento");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@CodigoTipoEmpresa" , codigoTipoEmpresa);
                this.Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira" , codigoTipoDemonstracaoFinanceira);
                // Parameters are matched to placeholders by name. The method's arguments can
                // therefore come in a different order from the WHERE clause without mixing up
                // values.
                this.Database.AddInParameter("@NumeroSequencialDocumento" , numeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoInformacaoFinanceira" , codigoTipoInformacaoFinanceira);
                this.Database.AddInParameter("@CodigoTipoDocumento" , codigoTipoDocumento);
                using (IDataReader result = this.Database.ExecuteReader())
                {
                    // Only the first row is read. If the five keys matched more than one row, the
                    // remaining rows are ignored.
                    if (result.Read())
                    {
                        controlePlanoConta = new ControlePlanoConta();
                        // A NULL column reads back as DBNull, whose ToString gives an empty
                        // string, so these text properties receive "" rather than null.
                        controlePlanoConta.CodigoTipoDemonstracaoFinanceira = result["CodigoTipoDemonstracaoFinanceira"].ToString();
                        controlePlanoConta.CodigoTipoDocumento = result["CodigoTipoDocumento"].ToString();
                        controlePlanoConta.CodigoTipoEmpresa = result["CodigoTipoEmpresa"].ToString();
                        controlePlanoConta.CodigoTipoInformacaoFinanceira = result["CodigoTipoInformacaoFinanceira"].ToString();
                        // The same CodigoTipoDocumento column is stored twice: as text on the
                        // record and parsed as an int on Documento. A non-numeric code throws
                        // here.
                        controlePlanoConta.Documento.CodigoTipoDocumento = int.Parse(result["CodigoTipoDocumento"].ToString());
                        controlePlanoConta.NumeroVersaoPlanoConta = result["NumeroVersaoPlanoConta"].ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
            return controlePlanoConta;
        }

        /// <summary>
        /// Lists every record in the table without a filter. Returns an empty list when the table
        /// is empty.
        /// </summary>
        public IList<ControlePlanoConta> Listar()
        {
            // The list is created before the query runs, so a table with no rows yields an empty
            // list rather than null.
            IList<ControlePlanoConta> controlePlanoConta = new List<ControlePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();
                // There is no WHERE or ORDER BY clause, so the rows come back in whatever order
                // the database returns them.
                query.Append("SELECT");
                query.Append(" ControlePlanoConta.COD_TIPO_EMP CodigoTipoEmpresa");
                query.Append(", ControlePlanoConta.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                query.Append(", ControlePlanoConta.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", ControlePlanoConta.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                query.Append(", ControlePlanoConta.COD_TIPO_DOCM CodigoTipoDocumento");
                query.Append(", ControlePlanoConta.NUM_VERS_PCON NumeroVersaoPlanoConta");
                query.Append(" FROM");
                query.Append(" TFRECTRL_PCON ControlePlanoConta");

                this.Database.CreateSqlStringCommand(query.ToString());
                using (IDataReader result = this.Database.ExecuteReader())
                {
                    while (result.Read())
                    {
                        ControlePlanoConta controlePlanoContaConsulta = new ControlePlanoConta();
                        // A NULL in any of these text columns becomes an empty string through
                        // DBNull.ToString. A NULL document number, however, reaches int.Parse as
                        // "" and throws a FormatException.
                        controlePlanoContaConsulta.CodigoTipoEmpresa = result["CodigoTipoEmpresa"].ToString();
                        controlePlanoContaConsulta.CodigoTipoDemonstracaoFinanceira = result["CodigoTipoDemonstracaoFinanceira"].ToString();
                        // Parses the document number with the application's culture,
                        // Idioma.Cultura, and assigns it as an int. A value above int.MaxValue
                        // throws.
                        controlePlanoContaConsulta.Documento.NumeroSequencialDocumento = int.Parse(result["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        controlePlanoContaConsulta.CodigoTipoInformacaoFinanceira = result["CodigoTipoInformacaoFinanceira"].ToString();
                        // Unlike Selecionar, this method fills only the text CodigoTipoDocumento
                        // and does not parse it into Documento.
                        controlePlanoContaConsulta.CodigoTipoDocumento = result["CodigoTipoDocumento"].ToString();
                        // The indexer returns DBNull rather than null for a NULL column. In that
                        // case the version becomes the empty string, because DBNull.ToString
                        // returns "".
                        if (result["NumeroVersaoPlanoConta"] != null)
                        {
                            controlePlanoContaConsulta.NumeroVersaoPlanoConta = result["NumeroVersaoPlanoConta"].ToString();
                        }
                        // Each row gets its own new object, so the entries in the list never share
                        // an instance.
                        controlePlanoConta.Add(controlePlanoContaConsulta);
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
            return controlePlanoConta;
        }
		#endregion

		#region Métodos Protegidos
		/// <summary>
		/// Closes the connection only when disposing is true. The base Dispose always runs
		/// afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The close happens only when Dispose was called with disposing set to true and
				// the flag is still false. When disposing is false, the connection is left
				// untouched.
				if (!_isDisposed)
				{
					if (disposing)
					{
						this.FecharConexao();
					}
				}
			}
			catch (Exception exc)
			{
				// Rethrowing here still lets the finally block run base.Dispose, even if closing
				// the connection failed.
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
		/// Closes the connection only when it exists and is still open, so calling this again does
		/// nothing.
		/// </summary>
		private void FecharConexao()
		{
			if (_conexao != null)
			{
				// Close is called for any state other than Closed, including Open and Broken. A
				// second call finds the connection Closed and does nothing.
				if (_conexao.State != ConnectionState.Closed)
				{
					_conexao.Close();
				}
			}
		}
		#endregion
	}
}
