/*
 * Writes account descriptions of a financial statement's financial information to table
 * TFREDESC_CON_INFO_FINA_DFIN, one row per document number, financial-information identifier and
 * language code. Salvar inserts a row and Atualizar rewrites only its description text. Both build
 * SQL text, create a command on the inherited Database object, bind parameters and execute it.
 * They then call FecharConexao in a finally block, which Dispose also calls.
 */
using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class built on DadosBase; every statement goes through the Database object
    /// passed to the base constructor.
    /// </summary>
    public class DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados : DadosBase
	{
		/// <summary>
		/// Expected value of the signature argument; the constructor accepts only this exact
		/// string.
		/// </summary>
		private const string ASSINATURA = "D7BF6C99-AFAA-43a2-BF8B-C82461B7EFDB";
		/// <summary>
		/// Connection that FecharConexao closes when it is set and not already closed.
		/// </summary>
		private IDbConnection _conexao = null;
		/// <summary>
		/// Checked by Dispose, which closes the connection only while this is false.
		/// </summary>
		private bool _isDisposed = false;

        public DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados(Database database, string assinatura) : base(database, assinatura)
		{
			// The base constructor has already run with the same arguments when this comparison
			// fails and throws.
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}

		/// <summary>
		/// Salva a descrição das contas informação financeira da demosntração financeira
		/// </summary>
		/// <param name="descricaoConta">Descrição da conta</param>
		public void Salvar(DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira descricaoConta)
		{
			// Only the argument itself is checked for null; its nested members
			// (InformacaoFinanceiraDemonstracaoFinanceira, its form and Documento, and Idioma) are
			// read below without checks.
			if (descricaoConta == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder consulta = new StringBuilder();

				consulta.Append("INSERT INTO TFREDESC_CON_INFO_FINA_DFIN (");
				consulta.Append("NUM_SEQ_DOCM, NUM_IDT_INFO_FINA_DFIN, COD_IDIO, DESC_CON");
				consulta.Append(") VALUES (");
                consulta.Append("@NumeroSequencialDocumento, @NumeroIdentificadorInfoFinaDFin, @CodigoIdioma, @DescricaoConta");
				consulta.Append(")");

				// The command is created before the parameters because AddInParameter takes no
				// command argument and binds to the one Database holds at that moment.
				Database.CreateSqlStringCommand(consulta.ToString());

				// The document number is reached through the parent financial information's form;
				// together with the financial-information identifier and the language code it
				// forms the row's key.
				Database.AddInParameter("@NumeroSequencialDocumento", descricaoConta.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin", descricaoConta.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);
				Database.AddInParameter("@CodigoIdioma", descricaoConta.Idioma.CodigoIdioma);
				Database.AddInParameter("@DescricaoConta", descricaoConta.DescricaoConta);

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
		/// Atualiza a descrição das contas informação financeira da demosntração financeira
		/// </summary>
		/// <param name="descricaoConta">Descrição da conta</param>
		public void Atualizar(DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira descricaoConta)
		{
			if (descricaoConta == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder consulta = new StringBuilder();
				consulta.Append("UPDATE TFREDESC_CON_INFO_FINA_DFIN SET ");
				// Only DESC_CON changes; the WHERE clause uses the same three key columns that
				// Salvar inserts, so a row that was never saved matches nothing and zero rows are
				// affected.
				consulta.Append("DESC_CON = @DescricaoConta ");
				consulta.Append("WHERE ");
				consulta.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
				consulta.Append("NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDFin AND ");
				consulta.Append("COD_IDIO = @CodigoIdioma ");

				Database.CreateSqlStringCommand(consulta.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", descricaoConta.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin", descricaoConta.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);
				Database.AddInParameter("@CodigoIdioma", descricaoConta.Idioma.CodigoIdioma);
				Database.AddInParameter("@DescricaoConta", descricaoConta.DescricaoConta);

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
		/// Libera os objetos invocados nas camadas desta classe
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (!_isDisposed)
				{
					// The connection is closed only on an explicit Dispose call (disposing true);
					// base.Dispose in the finally block runs in every case, even if closing
					// throws.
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
				// Close is skipped on a connection that is already closed.
				if (_conexao.State != ConnectionState.Closed)
				{
					_conexao.Close();
				}
			}
		}
	}
}
