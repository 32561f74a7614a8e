/*
 * Reads and writes rows of TFREPOL_NEG_VLMO_PESS_VINC, each holding a DESC_CARG_FCAO_PESS_VINC
 * description. Rows are tied to a document number and a NUM_IDT_POL_NEG_VLMO value, and
 * NUM_CARG_FCAO_PESS_VINC tells them apart. Each method builds a literal SQL string, creates it on
 * the inherited Database object, adds @parameters whose names must match that text, and executes
 * it. Rows are mapped by NegociacaoValoresImobiliariosPessoasVinculadasHelper. Listar, Salvar and
 * Atualizar finish with FecharConexao in a finally block.
 */
namespace Torvazo.Formularios.Dados
{
	using System;
	using System.Text;
	using System.Collections.Generic;
	using System.Data;

	using Torvazo.Formularios.FerramentasSQL;
	using Torvazo.Formularios.Entidades;
	using Torvazo.Formularios.Utilidades;

	using Torvazo.Formularios.Dados.Helper;

	public class NegociacaoValoresImobiliariosPessoasVinculadasDados : DadosBase
	{
		private IDbConnection _conexao;
		/// <summary>
		/// Value the assinatura constructor argument must equal, compared ordinally and
		/// case-sensitively.
		/// </summary>
		private const string ASSINATURA = "1D0041EA-7566-4c23-9AA4-E25D1BC94825";
		
		public NegociacaoValoresImobiliariosPessoasVinculadasDados(Database database, string assinatura)
			: base(database, assinatura)
		{
			// Any other value, including null, throws before the instance can be used.
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}

		/// <summary>
		/// Returns every row for the given document and NUM_IDT_POL_NEG_VLMO pair, or an empty list
		/// when none exist.
		/// </summary>
		public IList<NegociacaoValoresImobiliariosPessoasVinculadas> Listar(Documento documento, int numeroIdentificadorNegociacaoValoresImobiliarios)
		{
			IList<NegociacaoValoresImobiliariosPessoasVinculadas> negociacaoValoresImobiliariosPessoasVinculadas_IList = new List<NegociacaoValoresImobiliariosPessoasVinculadas>();

			try
			{
				StringBuilder select = new StringBuilder();
				select.Append("SELECT ");
				select.Append("NUM_SEQ_DOCM, ");
				select.Append("NUM_CARG_FCAO_PESS_VINC, ");
				select.Append("NUM_IDT_POL_NEG_VLMO, ");
				select.Append("DESC_CARG_FCAO_PESS_VINC ");
				select.Append("FROM ");
				select.Append("TFREPOL_NEG_VLMO_PESS_VINC ");
				select.Append("WHERE ");
				select.Append("NUM_SEQ_DOCM = @Documento AND ");
				select.Append("NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios ");

				Database.CreateSqlStringCommand(select.ToString());

				Database.AddInParameter("@Documento", documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", numeroIdentificadorNegociacaoValoresImobiliarios);

				using (IDataReader dr = Database.ExecuteReader())
				{
					while (dr.Read())
					{
						// One call per row; unlike the parent table's mapper there is no flag,
						// because the column set here is fixed.
						NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas = NegociacaoValoresImobiliariosPessoasVinculadasHelper.PopularTipoNegociacaoValoresImobiliarios(dr);
						negociacaoValoresImobiliariosPessoasVinculadas_IList.Add(negociacaoValoresImobiliariosPessoasVinculadas);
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

			return negociacaoValoresImobiliariosPessoasVinculadas_IList;
		}
		
		/// <summary>
		/// Inserts one row from the document number, NUM_IDT_POL_NEG_VLMO and description.
		/// NUM_CARG_FCAO_PESS_VINC is not supplied and nothing is read back, so the caller does not
		/// learn that number from this method.
		/// </summary>
		public void Salvar(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
		{
			// A null entity is rejected; Documento must be non-null too, since its
			// NumeroSequencialDocumento is read.
			if (negociacaoValoresImobiliariosPessoasVinculadas == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder insert = new StringBuilder();
				insert.Append("INSERT INTO TFREPOL_NEG_VLMO_PESS_VINC ");
				insert.Append("(NUM_SEQ_DOCM, ");
				insert.Append("NUM_IDT_POL_NEG_VLMO, ");
				insert.Append("DESC_CARG_FCAO_PESS_VINC) ");
				insert.Append("VALUES ");
				insert.Append("(@Documento, ");
				insert.Append("@NumeroIdentificadorNegociacaoValoresImobiliarios, ");
				insert.Append("@CargoFuncaoPessoaVinculada)");

				Database.CreateSqlStringCommand(insert.ToString());

				Database.AddInParameter("@Documento", negociacaoValoresImobiliariosPessoasVinculadas.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", negociacaoValoresImobiliariosPessoasVinculadas.NumeroIdentificadorNegociacaoValoresImobiliarios);
				Database.AddInParameter("@CargoFuncaoPessoaVinculada", negociacaoValoresImobiliariosPessoasVinculadas.CargoFuncaoPessoaVinculada);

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
		/// Changes only the description; the three keys in the WHERE clause pick the row. When none
		/// matches, zero rows are affected without an error here.
		/// </summary>
		public void Atualizar(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
		{
			try
			{
				StringBuilder update = new StringBuilder();
				update.Append("UPDATE TFREPOL_NEG_VLMO_PESS_VINC ");
				update.Append("SET ");
				update.Append("DESC_CARG_FCAO_PESS_VINC = @CargoFuncaoPessoaVinculada ");
				update.Append("WHERE ");
				update.Append("NUM_SEQ_DOCM = @Documento AND ");
				update.Append("NUM_CARG_FCAO_PESS_VINC = @NumeroCargoFuncaoPessoaVinculada AND ");
				update.Append("NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios ");

				Database.CreateSqlStringCommand(update.ToString());

				// Supplies all four parameters: the three keys and the new description.
				PopulaParametrosDataBase(Database, negociacaoValoresImobiliariosPessoasVinculadas);

				Database.ExecuteNonQuery();
			}
			catch (Exception )
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}
		}	

		/// <summary>
		/// Deletes the rows matching all three keys, leaving the other linked-person rows of the
		/// document in place.
		/// </summary>
		public void Excluir(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
		{
			try
			{
				StringBuilder delete = new StringBuilder();
				delete.Append("DELETE FROM TFREPOL_NEG_VLMO_PESS_VINC ");
				delete.Append("WHERE ");
				delete.Append("NUM_SEQ_DOCM = @Documento AND ");
				delete.Append("NUM_CARG_FCAO_PESS_VINC = @NumeroCargoFuncaoPessoaVinculada AND ");
				delete.Append("NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios");

				Database.CreateSqlStringCommand(delete.ToString());

				// Each of the three @names in the WHERE clause needs its own parameter here; a
				// missing one would leave the statement unbound.
				Database.AddInParameter("@Documento", negociacaoValoresImobiliariosPessoasVinculadas.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroCargoFuncaoPessoaVinculada", negociacaoValoresImobiliariosPessoasVinculadas.NumeroCargoFuncaoPessoaVinculada);
				Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", negociacaoValoresImobiliariosPessoasVinculadas.NumeroIdentificadorNegociacaoValoresImobiliarios);
				
				Database.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// Removes all linked-person rows of the document, across every NUM_IDT_POL_NEG_VLMO.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder delete = new StringBuilder();
                delete.Append("DELETE FROM TFREPOL_NEG_VLMO_PESS_VINC ");
                delete.Append(" WHERE ");
                delete.Append("   NUM_SEQ_DOCM = @Documento ");

                Database.CreateSqlStringCommand(delete.ToString());

                Database.AddInParameter("@Documento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {

                throw;
            }
        }

		public NegociacaoValoresImobiliariosPessoasVinculadas Selecionar(Documento documento, int numeroIdentificadorNegociacaoValoresImobiliarios, int numeroCargoFuncaoPessoaVinculada)
		{
			NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas = null;

			try
			{
				StringBuilder select = new StringBuilder();
				select.Append("SELECT ");
				select.Append("NUM_SEQ_DOCM, ");
				select.Append("NUM_CARG_FCAO_PESS_VINC, ");
				select.Append("NUM_IDT_POL_NEG_VLMO, ");
				select.Append("DESC_CARG_FCAO_PESS_VINC ");
				select.Append("FROM TFREPOL_NEG_VLMO_PESS_VINC ");
				select.Append("WHERE ");
				select.Append("NUM_SEQ_DOCM = @Documento AND ");
				select.Append("NUM_CARG_FCAO_PESS_VINC = @NumeroCargoFuncaoPessoaVinculada AND ");
				select.Append("NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios ");

				Database.CreateSqlStringCommand(select.ToString());

				Database.AddInParameter("@Documento", documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroCargoFuncaoPessoaVinculada", numeroCargoFuncaoPessoaVinculada);
				Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", numeroIdentificadorNegociacaoValoresImobiliarios);

				using (IDataReader dr = Database.ExecuteReader())
				{
					if (dr.Read())
					{
						// Only the first row read is mapped.
						negociacaoValoresImobiliariosPessoasVinculadas = NegociacaoValoresImobiliariosPessoasVinculadasHelper.PopularTipoNegociacaoValoresImobiliarios(dr);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}

			return negociacaoValoresImobiliariosPessoasVinculadas;
		}

		/// <summary>
		/// Adds the four parameters Atualizar's statement uses; the local Database parameter
		/// shadows the inherited property.
		/// </summary>
		internal void PopulaParametrosDataBase(Database Database, Entidades.NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
		{
			Database.AddInParameter("@Documento", negociacaoValoresImobiliariosPessoasVinculadas.Documento.NumeroSequencialDocumento);
			Database.AddInParameter("@NumeroCargoFuncaoPessoaVinculada", negociacaoValoresImobiliariosPessoasVinculadas.NumeroCargoFuncaoPessoaVinculada);
			Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", negociacaoValoresImobiliariosPessoasVinculadas.NumeroIdentificadorNegociacaoValoresImobiliarios);
			Database.AddInParameter("@CargoFuncaoPessoaVinculada", negociacaoValoresImobiliariosPessoasVinculadas.CargoFuncaoPessoaVinculada);
		}

		/// <summary>
		/// Closes _conexao only when it is set and not already Closed, so repeated calls skip the
		/// Close.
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
