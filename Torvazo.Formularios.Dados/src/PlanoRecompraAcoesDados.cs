/*
 * Reads and writes rows of the HFREHIST_PLA_REPR table, mapping them to and from
 * HistoricoPlanoRecompra entities. Each public data method follows the same sequence on the
 * Database object inherited from DadosBase: build a SQL string, create a command from it, attach
 * named parameters, execute, then call FecharConexao in a finally block so the close step runs
 * whether the statement succeeds or throws. A row is identified by the document number
 * NUM_SEQ_DOCM together with the plan number NUM_IDT_PLA_REPR, while the document number alone
 * selects every plan of a document for listing, counting and bulk deletion. The constructor
 * refuses to build the object unless it is given the expected signature string. Two static
 * RetornarCampo overloads convert raw reader values, turning null or DBNull into a default or
 * fallback value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
	public class PlanoRecompraAcoesDados : DadosBase
	{
		#region Constantes

		/// <summary>
		/// Value the constructor's assinatura argument must equal exactly (ordinal string
		/// comparison); construction fails with any other string, including null.
		/// </summary>
		private const string ASSINATURA = "334E1A17-5A94-48db-9148-96DD96E8F4E3";

		#endregion

		#region Atributos

		/// <summary>
		/// Connection that FecharConexao closes when it is not already closed; a null reference
		/// makes the close step do nothing.
		/// </summary>
		private IDbConnection _conexao;
		/// <summary>
		/// Checked by Dispose so that the close step is skipped once the instance is marked
		/// disposed.
		/// </summary>
		private bool _isDisposed = false;

		#endregion

		#region Construtores

		/// <summary>
		/// Construtor padrăo.
		/// </summary>
		/// <param name="database">Acesso ao banco de dados.</param>
		/// <param name="assinatura">Assinatura para execuçăo.</param>
		public PlanoRecompraAcoesDados(Database database, string assinatura)
			: base(database, assinatura)
		{
			// The base constructor has already run with the same arguments before this check, but
			// a mismatch still throws, so no usable instance is handed back to the caller.
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Salvar os dados do Plano de Recompra de Açőes.
		/// </summary>
		/// <param name="entidade">Entidade com os dados do Plano de Recompra de Açőes.</param>
		public int Salvar(HistoricoPlanoRecompra entidade)
		{
			// Declared outside the try so it can be returned after the finally block; it is only
			// reached when both statements succeed, because any failure propagates.
			int numeroIdentificacaoPlanoAprovado;
			try
			{
				StringBuilder sql = new StringBuilder();
				// NUM_IDT_PLA_REPR is left out of the column list, so the database supplies the
				// plan number that is read back afterwards.
				sql.Append(" INSERT INTO HFREHIST_PLA_REPR");
				sql.Append(" (");
				sql.Append(" \t NUM_SEQ_DOCM");
				sql.Append(" \t,DATA_DELI");
				sql.Append(" \t,DATA_INIC_REPR");
				sql.Append(" \t,DATA_FIM_REPR");
				sql.Append(" \t,VAL_RESE_DISP_REPR");
				sql.Append(" \t,DESC_OUTR_CRAC_IMPTNC");
				sql.Append(" )");
				sql.Append(" VALUES");
				sql.Append(" (");
				sql.Append(" \t @NumeroSequencialDocumento");
				sql.Append(" \t,@DataDeliberacao");
				sql.Append(" \t,@DataInicialPeriodoRecompraAprovado");
				sql.Append(" \t,@DataFinalPeriodoRecompraAprovado");
				sql.Append(" \t,@ReservaLucrosParaRecompraAprovado");
				sql.Append(" \t,@CaracteristicasImportantesAprovado");
				sql.Append(" )");

				// Parameters are attached to the command created here, so every AddInParameter
				// call must come after CreateSqlStringCommand and before execution.
				Database.CreateSqlStringCommand(sql.ToString());

				// Each parameter name matches a placeholder in the VALUES list, and
				// entidade.Documento must be non-null because its number is read here.
				Database.AddInParameter("@NumeroSequencialDocumento", entidade.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@DataDeliberacao", entidade.DataDeliberacao);
				Database.AddInParameter("@DataInicialPeriodoRecompraAprovado", entidade.DataInicialPeriodoRecompraAprovado);
				Database.AddInParameter("@DataFinalPeriodoRecompraAprovado", entidade.DataFinalPeriodoRecompraAprovado);
				Database.AddInParameter("@ReservaLucrosParaRecompraAprovado", entidade.ReservaLucrosParaRecompraAprovado);
				Database.AddInParameter("@CaracteristicasImportantesAprovado", entidade.CaracteristicasImportantesAprovado);

				Database.ExecuteNonQuery();

				// Run as a second command after the insert so that @@Identity reports the identity
				// value just generated; calling it before ExecuteNonQuery would not return this
				// row's number.
				Database.CreateSqlStringCommand("Select @@Identity");
				// The scalar is converted through its string form, so an identity of 57 comes back
				// as "57" and parses to 57, while a null result throws here.
				numeroIdentificacaoPlanoAprovado = int.Parse(Database.ExecuteScalar().ToString());
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs on both success and failure, so every call ends with the connection close
				// step.
				FecharConexao();
			}

			return numeroIdentificacaoPlanoAprovado;
		}

		/// <summary>
		/// Excluir os dados do Plano de Recompra de Açőes.
		/// </summary>
		public void Excluir(long numeroSequencialDocumento)
		{
			try
			{
				StringBuilder sql = new StringBuilder();
				sql.Append(" DELETE ");
				sql.Append(" FROM  HFREHIST_PLA_REPR ");
				sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

				Database.CreateSqlStringCommand(sql.ToString());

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
		/// Excluir os dados do Plano de Recompra de Açőes.
		/// </summary>
		public void Excluir(HistoricoPlanoRecompra entidade)
		{
			try
			{
				StringBuilder sql = new StringBuilder();
				sql.Append(" DELETE ");
				sql.Append(" FROM HFREHIST_PLA_REPR ");
				sql.Append(" WHERE ");
				sql.Append("        NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
				sql.Append("        AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlano");

				Database.CreateSqlStringCommand(sql.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", entidade.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificacaoPlano", entidade.NumeroIdentificacaoPlanoRecompra);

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
		/// Atualizar os dados do Plano de Recompra de Açőes.
		/// </summary>
		/// <param name="entidade">Entidade com os dados do Plano de Recompra de Açőes.</param>
		public void Atualizar(HistoricoPlanoRecompra entidade)
		{
			try
			{
				StringBuilder sql = new StringBuilder();
				// NUM_SEQ_DOCM and NUM_IDT_PLA_REPR appear only in the WHERE clause, so an update
				// can change the dates, reserve amount and description but never move a row to
				// another document or plan number.
				sql.Append(" UPDATE HFREHIST_PLA_REPR SET");
				sql.Append("  DATA_DELI=@DataDeliberacao");
				sql.Append(" ,DATA_INIC_REPR=@DataInicialPeriodoRecompraAprovado");
				sql.Append(" ,DATA_FIM_REPR=@DataFinalPeriodoRecompraAprovado");
				sql.Append(" ,VAL_RESE_DISP_REPR=@ReservaLucrosParaRecompraAprovado");
				sql.Append(" ,DESC_OUTR_CRAC_IMPTNC=@CaracteristicasImportantesAprovado");
				sql.Append(" WHERE NUM_SEQ_DOCM=@NumeroSequencialDocumento");
				sql.Append("       AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlano");

				Database.CreateSqlStringCommand(sql.ToString());

				Database.AddInParameter("@DataDeliberacao", entidade.DataDeliberacao);
				Database.AddInParameter("@DataInicialPeriodoRecompraAprovado", entidade.DataInicialPeriodoRecompraAprovado);
				Database.AddInParameter("@DataFinalPeriodoRecompraAprovado", entidade.DataFinalPeriodoRecompraAprovado);
				Database.AddInParameter("@ReservaLucrosParaRecompraAprovado", entidade.ReservaLucrosParaRecompraAprovado);
				Database.AddInParameter("@CaracteristicasImportantesAprovado", entidade.CaracteristicasImportantesAprovado);
				Database.AddInParameter("@NumeroSequencialDocumento", entidade.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificacaoPlano", entidade.NumeroIdentificacaoPlanoRecompra);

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
		/// Listar os registros salvos conforme o parametro.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
		public List<HistoricoPlanoRecompra> ListarTodos(long numeroSequencialDocumento)
		{
			List<HistoricoPlanoRecompra> entidades = new List<HistoricoPlanoRecompra>();

			try
			{
				StringBuilder sql = new StringBuilder();
				sql.Append("  SELECT");
				sql.Append("   NUM_SEQ_DOCM\t\t\t\t\t\t\tAS NumeroSequencialDocumento");
				sql.Append("  ,NUM_IDT_PLA_REPR\t\t\t\t\tAS NumeroIdentificacaoPlano");
				sql.Append("  ,DATA_DELI\t\t\t\t\t\t\t\tAS DataDeliberacao");
				sql.Append("  ,DATA_INIC_REPR\t\t\t\t\t\t\tAS DataInicialPeriodoRecompraAprovado");
				sql.Append("  ,DATA_FIM_REPR\t\t\t\t\t\t\tAS DataFinalPeriodoRecompraAprovado");
				sql.Append("  ,VAL_RESE_DISP_REPR\t\t\t\t\t\tAS ReservaLucrosParaRecompraAprovado");
				sql.Append("  ,DESC_OUTR_CRAC_IMPTNC\t\t\t\t\tAS CaracteristicasImportantesAprovado");
				sql.Append("  FROM HFREHIST_PLA_REPR");
				sql.Append(" WHERE NUM_SEQ_DOCM=@NumeroSequencialDocumento");
				// Sorts by the DataDeliberacao alias, so plans come back newest deliberation
				// first.
				sql.Append(" ORDER BY DataDeliberacao DESC");

				Database.CreateSqlStringCommand(sql.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				using (IDataReader reader = Database.ExecuteReader())
				{
					while (reader.Read())
					{
						// A fresh entity is created per row; reusing one instance would make every
						// list entry point to the last row's values.
						HistoricoPlanoRecompra entidade = new HistoricoPlanoRecompra();

						// The column is read as int and then widened to long, so a DBNull value
						// becomes 0 through RetornarCampo's default.
						entidade.Documento.NumeroSequencialDocumento = Convert.ToInt64(RetornarCampo<int>(reader["NumeroSequencialDocumento"]));
						// Converted directly instead of through RetornarCampo, so this column must
						// be non-null; Convert.ToInt32 throws on DBNull.
						entidade.NumeroIdentificacaoPlanoRecompra = Convert.ToInt32(reader["NumeroIdentificacaoPlano"]);
						entidade.DataDeliberacao = RetornarCampo<DateTime>(reader["DataDeliberacao"]);
						entidade.DataInicialPeriodoRecompraAprovado = RetornarCampo<DateTime>(reader["DataInicialPeriodoRecompraAprovado"]);
						entidade.DataFinalPeriodoRecompraAprovado = RetornarCampo<DateTime>(reader["DataFinalPeriodoRecompraAprovado"]);
						// Also converted directly, so a DBNull reserve amount throws instead of
						// becoming 0.
						entidade.ReservaLucrosParaRecompraAprovado = Convert.ToDecimal(reader["ReservaLucrosParaRecompraAprovado"]);
						// A null description is stored as string.Empty, so callers never see a
						// null here.
						entidade.CaracteristicasImportantesAprovado = (reader["CaracteristicasImportantesAprovado"] == DBNull.Value) ? string.Empty : reader["CaracteristicasImportantesAprovado"].ToString();

						entidades.Add(entidade);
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

			return entidades;
		}

		/// <summary>
		/// Selecionar os dados de um Plano de Recompra de Açőes de um Documento.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
		/// <param name="numeroIdentificacaoPlano">Número de identificaçăo do plano</param>
		public HistoricoPlanoRecompra Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoPlano)
		{
			HistoricoPlanoRecompra entidade = new HistoricoPlanoRecompra();

			try
			{
				StringBuilder sql = new StringBuilder();
				sql.Append("  SELECT");
				sql.Append("   NUM_SEQ_DOCM\t\t\t\t\t\t\tAS NumeroSequencialDocumento");
				sql.Append("  ,NUM_IDT_PLA_REPR\t\t\t\t\tAS NumeroIdentificacaoPlano");
				sql.Append("  ,DATA_DELI\t\t\t\t\t\t\t\tAS DataDeliberacao");
				sql.Append("  ,DATA_INIC_REPR\t\t\t\t\t\t\tAS DataInicialPeriodoRecompraAprovado");
				sql.Append("  ,DATA_FIM_REPR\t\t\t\t\t\t\tAS DataFinalPeriodoRecompraAprovado");
				sql.Append("  ,VAL_RESE_DISP_REPR\t\t\t\t\t\tAS ReservaLucrosParaRecompraAprovado");
				sql.Append("  ,DESC_OUTR_CRAC_IMPTNC\t\t\t\t\tAS CaracteristicasImportantesAprovado");
				sql.Append("  FROM HFREHIST_PLA_REPR");
				sql.Append(" WHERE NUM_SEQ_DOCM=@NumeroSequencialDocumento");
				sql.Append("       AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlano");

				Database.CreateSqlStringCommand(sql.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificacaoPlano", numeroIdentificacaoPlano);

				using (IDataReader reader = Database.ExecuteReader())
				{
					// Uses if instead of while: the two-part key is expected to match one row, and
					// any further rows are ignored.
					if (reader.Read())
					{
						entidade = new HistoricoPlanoRecompra();

						entidade.Documento.NumeroSequencialDocumento = Convert.ToInt64(RetornarCampo<int>(reader["NumeroSequencialDocumento"]));
						entidade.NumeroIdentificacaoPlanoRecompra = Convert.ToInt32(reader["NumeroIdentificacaoPlano"]);
						entidade.DataDeliberacao = RetornarCampo<DateTime>(reader["DataDeliberacao"]);
						entidade.DataInicialPeriodoRecompraAprovado = RetornarCampo<DateTime>(reader["DataInicialPeriodoRecompraAprovado"]);
						entidade.DataFinalPeriodoRecompraAprovado = RetornarCampo<DateTime>(reader["DataFinalPeriodoRecompraAprovado"]);
						entidade.ReservaLucrosParaRecompraAprovado = Convert.ToDecimal(reader["ReservaLucrosParaRecompraAprovado"]);
						entidade.CaracteristicasImportantesAprovado = (reader["CaracteristicasImportantesAprovado"] == DBNull.Value) ? string.Empty : reader["CaracteristicasImportantesAprovado"].ToString();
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

			return entidade;
		}

		/// <summary>
		/// Recupera a quantidade de registros existentes para o documento.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número sequêncial do documento.</param>
		/// <returns>Quantidade de itens.</returns>
		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
		{
			// Overwritten on success; any failure throws, so this starting value is not what a
			// failed query returns.
			long quantidade = -1;
			try
			{
				StringBuilder sql = new StringBuilder();
				sql.Append(" SELECT COUNT(*) ");
				sql.Append(" FROM HFREHIST_PLA_REPR ");
				sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(sql.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				// COUNT(*) is parsed from its string form, so five matching rows yield 5 and a
				// document with no rows yields 0.
				quantidade = long.Parse(Database.ExecuteScalar().ToString());
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return quantidade;
		}

		/// <summary>
		/// Limpa as variáveis da classe.
		/// </summary>
		/// <param name="disposing">Identificador de destrutor.</param>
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

		#region Métodos internos

		/// <summary>
		/// Checks for null first, then closes only a connection that is not already closed, so
		/// calling it repeatedly from each method and from Dispose does not fail.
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

		#endregion Métodos internos

		#region Métodos protegidos

		/// <summary>
		/// Null or DBNull yields default(T), such as 0 for int and DateTime.MinValue for DateTime;
		/// otherwise Convert.ChangeType converts the value, so a stored long 42 read as int gives
		/// 42, and a value that cannot be converted throws.
		/// </summary>
		protected static T RetornarCampo<T>(object valor)
		{
			if (valor != null && valor != DBNull.Value)
			{
				try
				{
					return (T)Convert.ChangeType(valor, typeof(T));
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			return default(T);
		}

		/// <summary>
		/// Parses the value's text as an integer using Idioma.Cultura and casts it to TipoPessoa,
		/// so "2" becomes (TipoPessoa)2; null, DBNull or text that does not parse, such as "x",
		/// returns the campo argument unchanged.
		/// </summary>
		protected static TipoPessoa RetornarCampo(object valor, TipoPessoa campo)
		{
			TipoPessoa result = campo;

			try
			{
				if (valor != null && valor != DBNull.Value)
				{
					// A cast from int to an enum succeeds for any integer, so numbers that match
					// no named TipoPessoa member pass through as they are.
					result = (TipoPessoa)int.Parse(valor.ToString(), Idioma.Cultura);
				}
			}
			catch
			{
				result = campo;
			}

			return result;
		}

		#endregion Métodos protegidos
	}
}
