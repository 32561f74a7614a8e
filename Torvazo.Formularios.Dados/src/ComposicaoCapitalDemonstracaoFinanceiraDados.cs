/*
 * Reads and writes the capital composition rows of table TFRECOMS_CPSC_DFIN, one row per
 * composition entry of a financial statement document. Every public method follows one sequence on
 * the shared Database object: build the SQL text, call CreateSqlStringCommand, add named
 * parameters, then execute. AddInParameter and the Execute calls take no command argument, so the
 * parameters attach to whatever command was created last, and that order must be kept. Rows are
 * keyed by the document sequence number together with the composition identifier. Every method
 * closes the connection in a finally block, so it is closed whether the statement succeeds or
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data;

namespace Torvazo.Formularios.Dados {
	/// <summary>
	/// Classe de manipulações de persistências de dados da TFRECOMS_CPSC_DFIN
	/// </summary>
	public class ComposicaoCapitalDemonstracaoFinanceiraDados : DadosBase {
		#region varaveis

		/// <summary>
		/// Compared with the string passed to the constructor; any caller that does not pass
		/// exactly this text cannot build an instance.
		/// </summary>
		private const string ASSINATURA = "733411D5-E457-4c25-8508-6477449AB9CA";
		/// <summary>
		/// Connection that FecharConexao checks and closes; it stays untouched while it is null.
		/// </summary>
		private IDbConnection _conexao;
		/// <summary>
		/// Read by Dispose(bool) to skip closing the connection when the flag is already true.
		/// </summary>
		private bool _isDisposed = false;
		#endregion

		#region METODOS DE MANIPULACAO DE PERSISTENCIA DE DADOS

		/// <summary>
		/// The signature is checked only after the base constructor has run with the same database
		/// and signature, so base setup happens even when the check then throws.
		/// </summary>
		public ComposicaoCapitalDemonstracaoFinanceiraDados(FerramentasSQL.Database database, string assinatura)
			: base(database, assinatura) {
			if (ASSINATURA != assinatura) {
				throw new System.Exception("Assinatura de assembly inválida!");
			}
		}

		/// <summary>
		/// Deletes a single row, matched on both the owning document and the composition
		/// identifier. The entity's FormularioDemonstracaoFinanceira and Documento must be
		/// non-null, or reading the document number throws before any SQL runs.
		/// </summary>
		public void Excluir(ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocial) {
			if (composicaoCapitalSocial == null) {
				throw new System.Exception("Parâmetro não pode ser nulo!");
			}

			try {
					///Retornar query
                    StringBuilder oQueryString = new StringBuilder();

					// The two conditions are joined with "and", so a row that matches only the
					// document number is kept.
					oQueryString.Append("DELETE FROM TFRECOMS_CPSC_DFIN where ");
					oQueryString.Append(" NUM_SEQ_DOCM = ");
					oQueryString.Append(" @NumeroSequencialDocumento and ");
					oQueryString.Append(" NUM_IDT_COMS_CPSC  = ");
					oQueryString.Append(" @NumeroIdentificacaoCapitalSocial ");

					//Cria o comando e atribui parametros
					Database.CreateSqlStringCommand(oQueryString.ToString());
					Database.AddInParameter("@NumeroSequencialDocumento", composicaoCapitalSocial.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
					Database.AddInParameter("@NumeroIdentificacaoCapitalSocial", composicaoCapitalSocial.NumeroIdentificacaoComposicaoCapitalSocial);

					// The number of affected rows returned by ExecuteNonQuery is discarded, so a
					// call that matches no row completes quietly.
					Database.ExecuteNonQuery();
			} catch (Exception) {
				throw;
			} finally {
				// Runs after success or after the rethrow above, so a failed delete still closes
				// the connection.
				FecharConexao();
			}

		}

		/// <summary>
		/// Removes every composition row of the document in one statement, for example all three
		/// rows of document 500. A document with no rows finishes without error.
		/// </summary>
		public void Excluir(long numeroSequencialDocto) {
			try {

					StringBuilder oQueryString = new StringBuilder();

					oQueryString.Append("DELETE FROM TFRECOMS_CPSC_DFIN ");
					oQueryString.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

					//Cria o comando e atribui parametros
					Database.CreateSqlStringCommand(oQueryString.ToString());
					Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

					Database.ExecuteNonQuery();
			} catch (Exception) {
				throw;
			} finally {
				FecharConexao();
			}

		}

		/// <summary>
		/// Adiciona um registro
		/// </summary>
		/// <param name="composicaoCapitalSocial">Objeto contendo as informações do registro a ser salvo no BD</param>
		/// <returns>Codigo do registro criado</returns>
		public int Salvar(ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocial) {
			// Keeps 0 only until the read-back succeeds; on any exception the method throws and
			// never returns this value.
			int numeroIdentificacao = 0;
			if (composicaoCapitalSocial == null) {
				throw new System.Exception("Parâmetro não pode ser nulo!");
			}

			try {
					StringBuilder oQueryString = new StringBuilder();

					// NUM_IDT_COMS_CPSC is not in the column list, so the identifier is not
					// supplied here and has to be read back after the insert.
					oQueryString.Append(" INSERT INTO TFRECOMS_CPSC_DFIN ( ");
					oQueryString.Append(" NUM_SEQ_DOCM, ");
					oQueryString.Append(" NUM_IDT_PERI_DFIN, ");
					oQueryString.Append(" QTE_AORD_CAPI_ITGZ, ");
					oQueryString.Append(" QTE_APRF_CAPI_ITGZ, ");
					oQueryString.Append(" QTE_TOT_ACAO_CAPI_ITGZ, ");
					oQueryString.Append(" QTE_AORD_TESO, ");
					oQueryString.Append(" QTE_APRF_TESO, ");
					oQueryString.Append(" QTE_TOT_ACAO_TESO ");
					oQueryString.Append(" ) VALUES ( ");
					oQueryString.Append(" @NumeroSequencialDocumento, ");
					oQueryString.Append(" @NumeroIdentificacaoPeriodo, ");
					oQueryString.Append(" @QuantidadeAcaoOrdinariaCapitalIntegralizado, ");
					oQueryString.Append(" @QuantidadeAcaoPreferencialCapitalIntegralizado, ");
					oQueryString.Append(" @QuantidadeTotalAcaoCapitalIntegralizado, ");
					oQueryString.Append(" @QuantidadeAcaoOrdinariaTesouraria, ");
					oQueryString.Append(" @QuantidadeAcaoPreferencialTesouraria, ");
					oQueryString.Append(" @QuantidadeTotalAcaoTesouraria ");
					oQueryString.Append(" ) ");

                    //Cria o comando e atribui parametros
					Database.CreateSqlStringCommand(oQueryString.ToString());
					// The entity must already hold its form, document and period objects, because
					// the nested properties are dereferenced while the parameters are built.
					Database.AddInParameter("@NumeroSequencialDocumento", composicaoCapitalSocial.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
					Database.AddInParameter("@NumeroIdentificacaoPeriodo", composicaoCapitalSocial.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
					Database.AddInParameter("@QuantidadeAcaoOrdinariaCapitalIntegralizado", composicaoCapitalSocial.QuantidadeAcaoOrdinariaCapitalIntegralizado);
					Database.AddInParameter("@QuantidadeAcaoPreferencialCapitalIntegralizado", composicaoCapitalSocial.QuantidadeAcaoPreferencialCapitalIntegralizado);
					Database.AddInParameter("@QuantidadeTotalAcaoCapitalIntegralizado", composicaoCapitalSocial.QuantidadeTotalAcaoCapitalIntegralizado);
					Database.AddInParameter("@QuantidadeAcaoOrdinariaTesouraria", composicaoCapitalSocial.QuantidadeAcaoOrdinariaTesouraria);
					Database.AddInParameter("@QuantidadeAcaoPreferencialTesouraria", composicaoCapitalSocial.QuantidadeAcaoPreferencialTesouraria);
					Database.AddInParameter("@QuantidadeTotalAcaoTesouraria", composicaoCapitalSocial.QuantidadeTotalAcaoTesouraria);

					// The insert has to run before the MAX query below, which should see the new
					// row.
					Database.ExecuteNonQuery();

					//Recupera o ultimo codigo criado
					Database.CreateSqlStringCommand("SELECT MAX(NUM_IDT_COMS_CPSC) NumeroCadastrado FROM TFRECOMS_CPSC_DFIN WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoMax");
					Database.AddInParameter("@NumeroSequencialDocumentoMax", composicaoCapitalSocial.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

					// ExecuteScalar's result is turned into text and parsed with Idioma.Cultura;
					// if the document has ids 3 and 7 after the insert, the method returns 7. A
					// null result throws on ToString, and a DBNull result gives empty text, which
					// int.Parse rejects with a FormatException.
					numeroIdentificacao = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
			} catch (Exception) {
				throw;
			} finally {
				FecharConexao();
			}

			// Reached only when both statements and the parse succeeded.
			return numeroIdentificacao;
		}

		/// <summary>
		/// Atualiza um registro
		/// </summary>
		/// <param name="composicaoCapitalSocial">Objeto contendo as informacoes a serem atualizadas no BD</param>
		public void Atualizar(ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocial) {
			// Throws before any SQL is built, so a null argument never touches the connection.
			if (composicaoCapitalSocial == null) {
				throw new System.Exception("Parâmetro não pode ser nulo!");
			}

			try {
					StringBuilder oQueryString = new StringBuilder();

					// Only the period and the six share quantities are rewritten. NUM_SEQ_DOCM and
					// NUM_IDT_COMS_CPSC appear only in the WHERE clause, so an update cannot move
					// a row to another document.
					oQueryString.Append(" UPDATE TFRECOMS_CPSC_DFIN SET ");
					oQueryString.Append(" NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo, ");
					oQueryString.Append(" QTE_AORD_CAPI_ITGZ = @QuantidadeAcaoOrdinariaCapitalIntegralizado, ");
					oQueryString.Append(" QTE_APRF_CAPI_ITGZ   = @QuantidadeAcaoPreferencialCapitalIntegralizado, ");
					oQueryString.Append(" QTE_TOT_ACAO_CAPI_ITGZ = @QuantidadeTotalAcaoCapitalIntegralizado, ");
					oQueryString.Append(" QTE_AORD_TESO = @QuantidadeAcaoOrdinariaTesouraria, ");
					oQueryString.Append(" QTE_APRF_TESO = @QuantidadeAcaoPreferencialTesouraria, ");
					oQueryString.Append(" QTE_TOT_ACAO_TESO = @QuantidadeTotalAcaoTesouraria ");
					oQueryString.Append(" WHERE ");
					// Both keys must match, so an identifier that belongs to a different document
					// updates nothing, without an error.
					oQueryString.Append(" NUM_IDT_COMS_CPSC = @NumeroIdentificacaoCapitalSocial and ");
					oQueryString.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

					//Cria o comando e atrobui parametros
					Database.CreateSqlStringCommand(oQueryString.ToString());
					
					// Parameters are matched by name in the SQL text, so they may be added in a
					// different order from the SET list.
					Database.AddInParameter("@NumeroIdentificacaoPeriodo", composicaoCapitalSocial.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
					Database.AddInParameter("@QuantidadeAcaoOrdinariaCapitalIntegralizado", composicaoCapitalSocial.QuantidadeAcaoOrdinariaCapitalIntegralizado);
					Database.AddInParameter("@QuantidadeAcaoPreferencialCapitalIntegralizado", composicaoCapitalSocial.QuantidadeAcaoPreferencialCapitalIntegralizado);
					Database.AddInParameter("@QuantidadeTotalAcaoCapitalIntegralizado", composicaoCapitalSocial.QuantidadeTotalAcaoCapitalIntegralizado);
					Database.AddInParameter("@QuantidadeAcaoOrdinariaTesouraria", composicaoCapitalSocial.QuantidadeAcaoOrdinariaTesouraria);
					Database.AddInParameter("@QuantidadeAcaoPreferencialTesouraria", composicaoCapitalSocial.QuantidadeAcaoPreferencialTesouraria);
					Database.AddInParameter("@QuantidadeTotalAcaoTesouraria", composicaoCapitalSocial.QuantidadeTotalAcaoTesouraria);
					Database.AddInParameter("@NumeroIdentificacaoCapitalSocial", composicaoCapitalSocial.NumeroIdentificacaoComposicaoCapitalSocial);
					Database.AddInParameter("@NumeroSequencialDocumento", composicaoCapitalSocial.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

					// The affected-row count is ignored, so an update that matches no row is not
					// reported to the caller.
					Database.ExecuteNonQuery();
			} catch (Exception) {
				throw;
			} finally {
				FecharConexao();
			}

		}

		/// <summary>
		/// Seleciona um registro
		/// </summary>
		/// <param name="numeroSequencialDocumento">Numero do documento</param>
		/// <param name="numeroIdentificacaoCapitalSocial">Identificacao do capital social</param>
		/// <returns>Informacoes do registro</returns>
		public ComposicaoCapitalSocialDemonstracaoFinanceira Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoCapitalSocial) {
			// Replaced in both branches of the read below, so the method does not return null
			// after a successful query.
			ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocial = null;
			StringBuilder oQueryString;
			try {
					oQueryString = new StringBuilder();

					oQueryString.Append(" SELECT ");
					oQueryString.Append(" NUM_IDT_COMS_CPSC NumeroIdentificacaoCapitalSocial,");
					oQueryString.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento,");
					oQueryString.Append(" NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo,");
					oQueryString.Append(" QTE_AORD_CAPI_ITGZ QuantidadeAcaoOrdinariaCapitalIntegralizado,");
					oQueryString.Append(" QTE_APRF_CAPI_ITGZ   QuantidadeAcaoPreferencialCapitalIntegralizado,");
					oQueryString.Append(" QTE_TOT_ACAO_CAPI_ITGZ QuantidadeTotalAcaoCapitalIntegralizado,");
					oQueryString.Append(" QTE_AORD_TESO QuantidadeAcaoOrdinariaTesouraria,");
					oQueryString.Append(" QTE_APRF_TESO QuantidadeAcaoPreferencialTesouraria,");
					oQueryString.Append(" QTE_TOT_ACAO_TESO QuantidadeTotalAcaoTesouraria");
					oQueryString.Append(" FROM TFRECOMS_CPSC_DFIN ");
					oQueryString.Append(" WHERE ");
					oQueryString.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
					oQueryString.Append(" NUM_IDT_COMS_CPSC = @NumeroIdentificacaoCapitalSocial ");

					//Cria o comando e atrobui parametros
					Database.CreateSqlStringCommand(oQueryString.ToString());
					Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
					Database.AddInParameter("@numeroIdentificacaoCapitalSocial", numeroIdentificacaoCapitalSocial);

					using(IDataReader dr = Database.ExecuteReader()) {
						// Only the first row is read. The key pair should identify a single row,
						// and any further rows are ignored.
						if (dr.Read()) {
							composicaoCapitalSocial = new ComposicaoCapitalSocialDemonstracaoFinanceira();
							// Each property's current value is passed to RetornarCampo as its
							// second argument, next to the reader column with the matching alias.
							composicaoCapitalSocial.NumeroIdentificacaoComposicaoCapitalSocial = RetornarCampo(dr["NumeroIdentificacaoCapitalSocial"], composicaoCapitalSocial.NumeroIdentificacaoComposicaoCapitalSocial);
							// The document number is copied from the argument rather than read
							// from the NumeroSequencialDocumento column, which makes that selected
							// column unused here.
							composicaoCapitalSocial.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
							composicaoCapitalSocial.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = RetornarCampo(dr["NumeroIdentificacaoPeriodo"], composicaoCapitalSocial.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
							composicaoCapitalSocial.QuantidadeAcaoOrdinariaCapitalIntegralizado = RetornarCampo(dr["QuantidadeAcaoOrdinariaCapitalIntegralizado"], composicaoCapitalSocial.QuantidadeAcaoOrdinariaCapitalIntegralizado);
							composicaoCapitalSocial.QuantidadeAcaoPreferencialCapitalIntegralizado = RetornarCampo(dr["QuantidadeAcaoPreferencialCapitalIntegralizado"], composicaoCapitalSocial.QuantidadeAcaoPreferencialCapitalIntegralizado);
							composicaoCapitalSocial.QuantidadeTotalAcaoCapitalIntegralizado = RetornarCampo(dr["QuantidadeTotalAcaoCapitalIntegralizado"], composicaoCapitalSocial.QuantidadeTotalAcaoCapitalIntegralizado);
							composicaoCapitalSocial.QuantidadeAcaoOrdinariaTesouraria = RetornarCampo(dr["QuantidadeAcaoOrdinariaTesouraria"], composicaoCapitalSocial.QuantidadeAcaoOrdinariaTesouraria);
							composicaoCapitalSocial.QuantidadeAcaoPreferencialTesouraria = RetornarCampo(dr["QuantidadeAcaoPreferencialTesouraria"], composicaoCapitalSocial.QuantidadeAcaoPreferencialTesouraria);
							composicaoCapitalSocial.QuantidadeTotalAcaoTesouraria = RetornarCampo(dr["QuantidadeTotalAcaoTesouraria"], composicaoCapitalSocial.QuantidadeTotalAcaoTesouraria);
						} else {
							// When no row matches, the caller receives a newly constructed entity
							// instead of null, so "not found" has to be detected from its property
							// values.
							composicaoCapitalSocial = new ComposicaoCapitalSocialDemonstracaoFinanceira();
						}
					}
			} catch (Exception) {
				throw;
			} finally {
				FecharConexao();
			}

			return composicaoCapitalSocial;
		}

		/// <summary>
		/// Lista os registros
		/// </summary>
		/// <param name="numeroSequencialDocumento">Numero do documento</param>
		/// <returns>Informacoes dos registros</returns>
		public List<ComposicaoCapitalSocialDemonstracaoFinanceira> Listar(long numeroSequencialDocumento) {
			// Assigned a new list only once the reader is open, so an exception before that point
			// propagates and the method never returns this null.
			List<ComposicaoCapitalSocialDemonstracaoFinanceira> listaComposicaoCapitalSocial = null;
			StringBuilder oQueryString;

			try {
					oQueryString = new StringBuilder();

					oQueryString.Append(" SELECT ");
					oQueryString.Append(" NUM_IDT_COMS_CPSC NumeroIdentificacaoCapitalSocial,");
					oQueryString.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento,");
					oQueryString.Append(" NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo,");
					oQueryString.Append(" QTE_AORD_CAPI_ITGZ QuantidadeAcaoOrdinariaCapitalIntegralizado,");
					oQueryString.Append(" QTE_APRF_CAPI_ITGZ   QuantidadeAcaoPreferencialCapitalIntegralizado,");
					oQueryString.Append(" QTE_TOT_ACAO_CAPI_ITGZ QuantidadeTotalAcaoCapitalIntegralizado,");
					oQueryString.Append(" QTE_AORD_TESO QuantidadeAcaoOrdinariaTesouraria,");
					oQueryString.Append(" QTE_APRF_TESO QuantidadeAcaoPreferencialTesouraria,");
					oQueryString.Append(" QTE_TOT_ACAO_TESO QuantidadeTotalAcaoTesouraria");
					oQueryString.Append(" FROM TFRECOMS_CPSC_DFIN ");
					oQueryString.Append(" WHERE ");
					oQueryString.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

					//Cria o comando e atrobui parametros
					Database.CreateSqlStringCommand(oQueryString.ToString());
					Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

					using(IDataReader dr = Database.ExecuteReader()) {
						// Created before the first Read, so a document without rows yields an
						// empty list, not null.
						listaComposicaoCapitalSocial = new List<ComposicaoCapitalSocialDemonstracaoFinanceira>();

						// Rows come back in whatever order the database returns them, since the
						// query has no ORDER BY.
						while (dr.Read()) {
							ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocial = new ComposicaoCapitalSocialDemonstracaoFinanceira();
							
							composicaoCapitalSocial = new ComposicaoCapitalSocialDemonstracaoFinanceira();
							composicaoCapitalSocial.NumeroIdentificacaoComposicaoCapitalSocial = RetornarCampo(dr["NumeroIdentificacaoCapitalSocial"], composicaoCapitalSocial.NumeroIdentificacaoComposicaoCapitalSocial);
							composicaoCapitalSocial.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = RetornarCampo(dr["NumeroIdentificacaoPeriodo"], composicaoCapitalSocial.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
							composicaoCapitalSocial.QuantidadeAcaoOrdinariaCapitalIntegralizado = RetornarCampo(dr["QuantidadeAcaoOrdinariaCapitalIntegralizado"], composicaoCapitalSocial.QuantidadeAcaoOrdinariaCapitalIntegralizado);
							composicaoCapitalSocial.QuantidadeAcaoPreferencialCapitalIntegralizado = RetornarCampo(dr["QuantidadeAcaoPreferencialCapitalIntegralizado"], composicaoCapitalSocial.QuantidadeAcaoPreferencialCapitalIntegralizado);
							composicaoCapitalSocial.QuantidadeTotalAcaoCapitalIntegralizado = RetornarCampo(dr["QuantidadeTotalAcaoCapitalIntegralizado"], composicaoCapitalSocial.QuantidadeTotalAcaoCapitalIntegralizado);
							composicaoCapitalSocial.QuantidadeAcaoOrdinariaTesouraria = RetornarCampo(dr["QuantidadeAcaoOrdinariaTesouraria"], composicaoCapitalSocial.QuantidadeAcaoOrdinariaTesouraria);
							composicaoCapitalSocial.QuantidadeAcaoPreferencialTesouraria = RetornarCampo(dr["QuantidadeAcaoPreferencialTesouraria"], composicaoCapitalSocial.QuantidadeAcaoPreferencialTesouraria);
							composicaoCapitalSocial.QuantidadeTotalAcaoTesouraria = RetornarCampo(dr["QuantidadeTotalAcaoTesouraria"], composicaoCapitalSocial.QuantidadeTotalAcaoTesouraria);
							// As in Selecionar, the document number comes from the argument, so
							// every entity in the list carries the same number the caller passed.
							composicaoCapitalSocial.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
							listaComposicaoCapitalSocial.Add(composicaoCapitalSocial);
						}
					}
			} catch (Exception) {
				throw;
			} finally {
				FecharConexao();
			}

			// Holds one entity per row read, in reader order.
			return listaComposicaoCapitalSocial;
		}
		#endregion METODOS DE MANIPULACAO DE PERSISTENCIA DE DADOS

		#region METODOS PRIVATE


		/// <summary>
		/// Método que implementa o Dispose e finalização do objeto
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The rethrow lets a failure while closing reach the caller, and the finally block
			// still passes disposal on to the base class.
			try {
				// Closing happens only on explicit disposal (disposing true) and only while the
				// flag is false; a finalizer call skips it.
				if (!this._isDisposed) {
					if (disposing) {
						FecharConexao();
					}
				}
			} catch (Exception) {
				throw;
			} finally {
				// In the finally block, so base disposal runs even when FecharConexao throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Called from every data method's finally block and from Dispose, so it must tolerate a
		/// connection that is null or already closed.
		/// </summary>
		private void FecharConexao() {
			if (_conexao != null) {
				// Close is called only when the state is something other than Closed, so repeated
				// calls are harmless.
				if (_conexao.State != ConnectionState.Closed) {
					_conexao.Close();
				}
			}
		}
		#endregion

	}
}
