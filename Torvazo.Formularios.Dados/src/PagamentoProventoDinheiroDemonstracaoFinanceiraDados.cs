/*
 * Manages payment rows of table TFREPGTO_PROV_DINH_DFIN and maps them to
 * PagamentoProventoDinheiroDemonstracaoFinanceira objects. Each row is keyed by document number
 * NUM_SEQ_DOCM plus identifier NUM_IDT_PGTO_PROV_DINH_DFIN. Salvar inserts without the identifier,
 * then reads and returns the document's largest identifier. Atualizar and Excluir(entity) address
 * one row by both keys, while Excluir(long) removes every row of a document. Selecionar returns
 * one payment and Listar all of a document's payments, both reading the same column list. Each
 * public method builds SQL, creates a command on the inherited Database, binds named parameters
 * and executes it, then calls FecharConexao in a finally block.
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
    /// Data-access class for the payment rows; all SQL runs through the Database object passed to
    /// DadosBase.
    /// </summary>
    public class PagamentoProventoDinheiroDemonstracaoFinanceiraDados : DadosBase
	{
        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "733411D5-E457-4c25-8508-6477449AB9CA";
		/// <summary>
		/// Conexão de banco de dados
		/// </summary>
		private IDbConnection _conexao = null;
		/// <summary>
		/// Confirma se o objeto já foi disposed
		/// </summary>
		private bool _isDisposed = false;

        public PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database database, string assinatura) : base(database, assinatura)
		{
			// The comparison runs after base(database, assinatura) has completed; any string other
			// than ASSINATURA throws.
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}

		/// <summary>
		/// Exclui um registro de pagamento de proventos em dinheiro da demonstração financeira
		/// </summary>
		/// <param name="proventoDinheiro">Pagamento de proventos em dinheiro da demonstração financeira</param>
		public void Excluir(PagamentoProventoDinheiroDemonstracaoFinanceira proventoDinheiro)
		{
			// Only the argument itself is checked for null; its nested members are read below
			// without checks.
			if (proventoDinheiro == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder consulta = new StringBuilder();

				// Both key columns are in the WHERE clause, so only rows that match both the
				// document number and the payment identifier are deleted; an identifier that
				// matches no row deletes nothing.
				consulta.Append("DELETE FROM TFREPGTO_PROV_DINH_DFIN where ");
				consulta.Append(" NUM_SEQ_DOCM = ");
                consulta.Append(" @NumeroSequencialDocumento and ");
				consulta.Append(" NUM_IDT_PGTO_PROV_DINH_DFIN = ");
                consulta.Append(" @NumeroIdenfiticacaoProventoDinheiro ");

				Database.CreateSqlStringCommand(consulta.ToString());

                // The document number is reached through
                // FormularioDemonstracaoFinanceira.Documento, so that chain must be non-null.
                Database.AddInParameter("@NumeroSequencialDocumento", proventoDinheiro.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                // The placeholder name @NumeroIdenfiticacaoProventoDinheiro must stay spelled
                // identically here and in the SQL text above.
                Database.AddInParameter("@NumeroIdenfiticacaoProventoDinheiro", proventoDinheiro.NumeroIdentificacaoPagamento);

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
        /// Exclui registros de pagamento de proventos em dinheiro do document ode demonstração financeira
        /// </summary>
        /// <param name="numeroSequencialDocto">Número sequencial do documento de demonstração financeira</param>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder consulta = new StringBuilder();

                // Filters on the document number alone, so every payment row of the document is
                // deleted, however many there are; a long argument cannot be null, so there is no
                // null check.
                consulta.Append("DELETE FROM TFREPGTO_PROV_DINH_DFIN  ");
                consulta.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(consulta.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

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
		/// Salva o pagamento proventos em dinehiro da demonstração financeira
		/// </summary>
		/// <param name="proventoDinheiro">Pagamento de proventos em dinheiro da demonstarção financeira</param>
		/// <returns>Retorna o sequêncial do registro do pagamento de proventos</returns>
		public int Salvar(PagamentoProventoDinheiroDemonstracaoFinanceira proventoDinheiro)
		{
			// Stays 0 unless both the insert and the follow-up query succeed; on failure the
			// exception is rethrown and nothing is returned.
			int identificador = 0;

			if (proventoDinheiro == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder consulta = new StringBuilder();

				// NUM_IDT_PGTO_PROV_DINH_DFIN is not in the column list, so the new row's
				// identifier comes from the database and not from
				// proventoDinheiro.NumeroIdentificacaoPagamento.
				consulta.Append(" INSERT INTO TFREPGTO_PROV_DINH_DFIN ( ");
				consulta.Append(" NUM_SEQ_DOCM, ");
				consulta.Append(" COD_TIPO_EVEN_ORIG_PROV, ");
				consulta.Append(" DATA_APRO_PROV, ");
				consulta.Append(" COD_TIPO_PROV, ");
				consulta.Append(" DATA_INIC_PGTO, ");
				consulta.Append(" COD_ESPE_ACAO, ");
				consulta.Append(" COD_CLAS_APRF, ");
				consulta.Append(" VAL_PROV_ACAO ");

				consulta.Append(" ) VALUES ( ");

                consulta.Append(" @NumeroSequencialDocumento, ");
                consulta.Append(" @CodigoEventoOrigemProvento, ");
                consulta.Append(" @DataAprovacaoProvento, ");
                consulta.Append(" @CodigoTipoProvento, ");
                consulta.Append(" @DataInicioPagamento, ");
                consulta.Append(" @CodigoEspecieAcao, ");
                consulta.Append(" @CodigoClasseAcao, ");
                consulta.Append(" @ValorProventoPorAcao ");

				consulta.Append(" ) ");

				Database.CreateSqlStringCommand(consulta.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", proventoDinheiro.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                // Fields backed by a domain are stored as their Dominio.CodigoOpcao codes; the two
                // dates and the per-share value are passed as they are.
                Database.AddInParameter("@CodigoEventoOrigemProvento", proventoDinheiro.EventoOrigemProvento.Dominio.CodigoOpcao);
                Database.AddInParameter("@DataAprovacaoProvento", proventoDinheiro.DataAprovacaoProvento);
                Database.AddInParameter("@CodigoTipoProvento", proventoDinheiro.TipoProvento.Dominio.CodigoOpcao);
                Database.AddInParameter("@DataInicioPagamento", proventoDinheiro.DataInicioPagamento);
                Database.AddInParameter("@CodigoEspecieAcao", proventoDinheiro.CodigoEspecieAcao.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoClasseAcao", proventoDinheiro.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao);
                Database.AddInParameter("@ValorProventoPorAcao", proventoDinheiro.ValorProventoPorAcao);

				// The insert must finish before the MAX query below so that the new row is counted
				// by it.
				Database.ExecuteNonQuery();
				
				// A new command looks up the largest identifier of the same document; for example,
				// with identifiers 4 and 7 already present and 9 given to the new row, it returns
				// 9.
				Database.CreateSqlStringCommand("SELECT MAX(NUM_IDT_PGTO_PROV_DINH_DFIN) NumeroCadastrado FROM TFREPGTO_PROV_DINH_DFIN WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoMax");
				Database.AddInParameter("@NumeroSequencialDocumentoMax", proventoDinheiro.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
				// The scalar is converted to text and parsed as int with the culture
				// Idioma.Cultura.
				identificador = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Runs after both commands, whether they succeeded or threw.
				FecharConexao();
			}

			return identificador;
		}

		/// <summary>
		/// Atualiza o pagamento proventos em dinehiro da demonstração financeira
		/// </summary>
		/// <param name="proventoDinheiro">Pagamento de proventos em dinheiro da demonstarção financeira</param>
		public void Atualizar(PagamentoProventoDinheiroDemonstracaoFinanceira proventoDinheiro)
		{
			if (proventoDinheiro == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder consulta = new StringBuilder();
				// Rewrites every data column; the two key columns appear only in the WHERE clause
				// and are never changed.
				consulta.Append(" UPDATE TFREPGTO_PROV_DINH_DFIN SET ");
				consulta.Append(" COD_TIPO_EVEN_ORIG_PROV = @CodigoEventoOrigemProvento, ");
				consulta.Append(" DATA_APRO_PROV = @DataAprovacaoProvento, ");
				consulta.Append(" COD_TIPO_PROV = @CodigoTipoProvento, ");
				consulta.Append(" DATA_INIC_PGTO = @DataInicioPagamento, ");
				consulta.Append(" COD_ESPE_ACAO = @CodigoEspecieAcao, ");
				consulta.Append(" COD_CLAS_APRF = @CodigoClasseAcao, ");
				consulta.Append(" VAL_PROV_ACAO = @ValorProventoPorAcao ");
				consulta.Append(" WHERE ");
                consulta.Append(" NUM_IDT_PGTO_PROV_DINH_DFIN = @NumeroIdentificacaoPagamentoProventoDinheiro and ");
                consulta.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

				Database.CreateSqlStringCommand(consulta.ToString());

                // Parameters are added in the same order as their placeholders appear, with the
                // two key values last.
                Database.AddInParameter("@CodigoEventoOrigemProvento", proventoDinheiro.EventoOrigemProvento.Dominio.CodigoOpcao);
                Database.AddInParameter("@DataAprovacaoProvento", proventoDinheiro.DataAprovacaoProvento);
                Database.AddInParameter("@CodigoTipoProvento", proventoDinheiro.TipoProvento.Dominio.CodigoOpcao);
                Database.AddInParameter("@DataInicioPagamento", proventoDinheiro.DataInicioPagamento);
                Database.AddInParameter("@CodigoEspecieAcao", proventoDinheiro.CodigoEspecieAcao.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoClasseAcao", proventoDinheiro.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao);
                Database.AddInParameter("@ValorProventoPorAcao", proventoDinheiro.ValorProventoPorAcao);
                // The identifier and the document number bind the WHERE placeholders; if they
                // match no row, the UPDATE affects zero rows.
                Database.AddInParameter("@NumeroIdentificacaoPagamentoProventoDinheiro", proventoDinheiro.NumeroIdentificacaoPagamento);
                Database.AddInParameter("@NumeroSequencialDocumento", proventoDinheiro.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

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
		/// Seleciona o pagamento proventos em dinehiro da demonstração financeira
		/// </summary>
		/// <param name="numeroSequencialDocumento">número sequencial do documento</param>
		public PagamentoProventoDinheiroDemonstracaoFinanceira Selecionar(long numeroSequencialDocumento)
		{
			PagamentoProventoDinheiroDemonstracaoFinanceira pagamentoProvento = null;

			try
			{
				StringBuilder consulta = new StringBuilder();
				consulta.Append(" SELECT ");
				consulta.Append(" NUM_IDT_PGTO_PROV_DINH_DFIN NumeroIdentificacaoPagamentoProventoDinheiro,");
				consulta.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento,");
				consulta.Append(" COD_TIPO_EVEN_ORIG_PROV CodigoEventoOrigemProvento,");
				consulta.Append(" DATA_APRO_PROV DataAprovacaoProvento,");
				consulta.Append(" COD_TIPO_PROV CodigoTipoProvento,");
				consulta.Append(" DATA_INIC_PGTO DataInicioPagamento,");
				consulta.Append(" COD_ESPE_ACAO CodigoEspecieAcao,");
				consulta.Append(" COD_CLAS_APRF CodigoClasseAcao,");
				consulta.Append(" VAL_PROV_ACAO ValorProventoPorAcao");
				consulta.Append(" FROM TFREPGTO_PROV_DINH_DFIN ");
				consulta.Append(" WHERE ");
				// There is no ORDER BY, so when a document has several payments the database
				// decides which row comes first.
				consulta.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(consulta.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				// The using block disposes the reader before FecharConexao runs in the finally
				// block.
				using (IDataReader reader = Database.ExecuteReader())
				{
					// Only the first row is read; any further rows of the document are ignored.
					if (reader.Read())
					{
						pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceira();
						// Each RetornarCampo call gets the column value plus, as its second
						// argument, the matching property of the newly created object.
						pagamentoProvento.NumeroIdentificacaoPagamento = RetornarCampo(reader["NumeroIdentificacaoPagamentoProventoDinheiro"], pagamentoProvento.NumeroIdentificacaoPagamento);
						pagamentoProvento.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], pagamentoProvento.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
						pagamentoProvento.EventoOrigemProvento.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoEventoOrigemProvento"], pagamentoProvento.EventoOrigemProvento.Dominio.CodigoOpcao);
						pagamentoProvento.DataAprovacaoProvento = RetornarCampo(reader["DataAprovacaoProvento"], pagamentoProvento.DataAprovacaoProvento);
						pagamentoProvento.TipoProvento.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoTipoProvento"], pagamentoProvento.TipoProvento.Dominio.CodigoOpcao);
						pagamentoProvento.DataInicioPagamento = RetornarCampo(reader["DataInicioPagamento"], pagamentoProvento.DataInicioPagamento);
						pagamentoProvento.CodigoEspecieAcao.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoEspecieAcao"], pagamentoProvento.CodigoEspecieAcao.Dominio.CodigoOpcao);
						pagamentoProvento.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoClasseAcao"], pagamentoProvento.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao);
						pagamentoProvento.ValorProventoPorAcao = RetornarCampo(reader["ValorProventoPorAcao"], pagamentoProvento.ValorProventoPorAcao);
					}
					else
					{
						// With no matching row an empty new object is returned, so a successful
						// call never returns null.
						pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceira();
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

			return pagamentoProvento;
		}

		/// <summary>
		/// Lista os registros do pagamento proventos em dinehiro da demonstração financeira
		/// </summary>
		/// <param name="numeroSequencialDocumento">número sequencial do documento</param>
		/// <returns>Uma lista de pagamentos proventos em dinheiro da demonstarção financeira</returns>
		public List<PagamentoProventoDinheiroDemonstracaoFinanceira> Listar(long numeroSequencialDocumento)
		{
			List<PagamentoProventoDinheiroDemonstracaoFinanceira> retorno = null;

			try
			{
				StringBuilder consulta = new StringBuilder();
				consulta.Append(" SELECT ");
				consulta.Append(" NUM_IDT_PGTO_PROV_DINH_DFIN NumeroIdentificacaoPagamentoProventoDinheiro,");
				consulta.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento,");
				consulta.Append(" COD_TIPO_EVEN_ORIG_PROV CodigoEventoOrigemProvento,");
				consulta.Append(" DATA_APRO_PROV DataAprovacaoProvento,");
				consulta.Append(" COD_TIPO_PROV CodigoTipoProvento,");
				consulta.Append(" DATA_INIC_PGTO DataInicioPagamento,");
				consulta.Append(" COD_ESPE_ACAO CodigoEspecieAcao,");
				consulta.Append(" COD_CLAS_APRF CodigoClasseAcao,");
				consulta.Append(" VAL_PROV_ACAO ValorProventoPorAcao");
				consulta.Append(" FROM TFREPGTO_PROV_DINH_DFIN ");
				consulta.Append(" WHERE ");
				consulta.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(consulta.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				using (IDataReader reader = Database.ExecuteReader())
				{
					// The list is created as soon as the reader is open, so a document without
					// payments returns an empty list, not null.
					retorno = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();

					while (reader.Read())
					{
						// One new object per row; the rows keep the order the database returns,
						// since the query has no ORDER BY.
						PagamentoProventoDinheiroDemonstracaoFinanceira pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceira();

						pagamentoProvento.NumeroIdentificacaoPagamento = RetornarCampo(reader["NumeroIdentificacaoPagamentoProventoDinheiro"], pagamentoProvento.NumeroIdentificacaoPagamento);
						pagamentoProvento.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], pagamentoProvento.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
						pagamentoProvento.EventoOrigemProvento.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoEventoOrigemProvento"], pagamentoProvento.EventoOrigemProvento.Dominio.CodigoOpcao);
						pagamentoProvento.DataAprovacaoProvento = RetornarCampo(reader["DataAprovacaoProvento"], pagamentoProvento.DataAprovacaoProvento);
						pagamentoProvento.TipoProvento.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoTipoProvento"], pagamentoProvento.TipoProvento.Dominio.CodigoOpcao);
						pagamentoProvento.DataInicioPagamento = RetornarCampo(reader["DataInicioPagamento"], pagamentoProvento.DataInicioPagamento);
						pagamentoProvento.CodigoEspecieAcao.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoEspecieAcao"], pagamentoProvento.CodigoEspecieAcao.Dominio.CodigoOpcao);
						pagamentoProvento.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoClasseAcao"], pagamentoProvento.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao);
						pagamentoProvento.ValorProventoPorAcao = RetornarCampo(reader["ValorProventoPorAcao"], pagamentoProvento.ValorProventoPorAcao);

						retorno.Add(pagamentoProvento);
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

			return retorno;
		}

		/// <summary>
		/// Libera os objetos invocados nas camadas desta classe
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The connection is closed only while _isDisposed is false and disposing is true;
				// base.Dispose in the finally block runs in every case, even if closing throws.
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
		/// Fecha o banco de dados
		/// </summary>
		private void FecharConexao()
		{
			if (_conexao != null)
			{
				// Close is called only on a connection that is set and not already closed.
				if (_conexao.State != ConnectionState.Closed)
				{
					_conexao.Close();
				}
			}
		}
	}
}
