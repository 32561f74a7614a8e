/*
 * Reads and writes rows of TFREPOL_NEG_VLMO, each identified by the document number NUM_SEQ_DOCM
 * together with NUM_IDT_POL_NEG_VLMO, through the Database object inherited from DadosBase. Every
 * method follows the same sequence on that shared object. It calls CreateSqlStringCommand with a
 * literal statement, then AddInParameter for each @name the statement uses, then ExecuteNonQuery,
 * ExecuteScalar or ExecuteReader, so parameter names must match the SQL text exactly. Reader rows
 * become entities through NegociacaoValoresImobiliariosHelper. Salvar, Atualizar, Listar and
 * BuscarQuantidadeRegistros end with FecharConexao in a finally block.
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

	public class NegociacaoValoresImobiliariosDados : DadosBase
	{
		private IDbConnection _conexao;
		/// <summary>
		/// Value the assinatura constructor argument must equal; C# string != is an ordinal,
		/// case-sensitive comparison.
		/// </summary>
		private const string ASSINATURA = "935E4B8F-EEC8-4c88-9F0A-0B10E6EFE0F1";

		public NegociacaoValoresImobiliariosDados(Database database, string assinatura)
			: base(database, assinatura)
		{
			// A mismatching or null signature throws here, after the base constructor has already
			// run but before any query can be issued.
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}

		public int Salvar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
		{
			int retorno = 0;

			if (negociacaoValoresImobiliarios == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder insert = new StringBuilder();
				// NUM_IDT_POL_NEG_VLMO is left out of the column list; the identity read after the
				// insert is what Salvar hands back.
				insert.Append("INSERT INTO TFREPOL_NEG_VLMO      ");
				insert.Append("  ( NUM_SEQ_DOCM,                 ");
				insert.Append("    DATA_ACEI_POL,                ");
				insert.Append("    DESC_PRIN_CRAC,               ");
				insert.Append("    DESC_PERI_VEDA_PRCN_ADOC,     ");
				insert.Append("    DESC_ORGO_RESP_APRO )         ");
				insert.Append("VALUES ");
				insert.Append("  ( @Documento, ");
				insert.Append("    @DataAceitacaoPolitica, ");
				insert.Append("    @PrincipaisCaracteristicas, ");
				insert.Append("    @PeriodoVedacaoDescricaoProcedimentos,   ");
				insert.Append("    @OrgaoResponsavelAprovacao )  ");

				Database.CreateSqlStringCommand(insert.ToString());

				Database.AddInParameter("@Documento", negociacaoValoresImobiliarios.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@DataAceitacaoPolitica", negociacaoValoresImobiliarios.DataAceitacaoPolitica);
				Database.AddInParameter("@PrincipaisCaracteristicas", negociacaoValoresImobiliarios.PrincipaisCaracteristicas);
				Database.AddInParameter("@PeriodoVedacaoDescricaoProcedimentos", negociacaoValoresImobiliarios.PeriodoVedacaoDescricaoProcedimentos);
				Database.AddInParameter("@OrgaoResponsavelAprovacao", negociacaoValoresImobiliarios.OrgaoResponsavelPelaAprovacao);


				Database.ExecuteNonQuery();

				// A second command on the same Database object; @@Identity reports the last
				// identity generated in the session, so it must follow ExecuteNonQuery with no
				// other insert in between.
				Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar passes through its string form, e.g. 42 becomes "42" and then the int
                // 42 returned below.
                retorno = Convert.ToInt32(Database.ExecuteScalar().ToString());

			}
			catch (Exception)
			{
				// Rethrows with the original stack trace; the finally block still runs.
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return retorno;
		}

		/// <summary>
		/// Overwrites the four descriptive columns of the row matched by both the document number
		/// and NUM_IDT_POL_NEG_VLMO. When nothing matches, zero rows are affected and no error is
		/// raised here.
		/// </summary>
		public void Atualizar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
		{
			try
			{
				StringBuilder update = new StringBuilder();
				update.Append("UPDATE TFREPOL_NEG_VLMO ");
				update.Append("SET ");
				update.Append("  DATA_ACEI_POL = @DataAceitacaoPolitica, ");
				update.Append("  DESC_PRIN_CRAC = @PrincipaisCaracteristicas, ");
				update.Append("  DESC_PERI_VEDA_PRCN_ADOC = @PeriodoVedacaoDescricaoProcedimentos,");
				update.Append("  DESC_ORGO_RESP_APRO = @OrgaoResponsavelAprovacao           ");
				update.Append("WHERE ");
				update.Append("  NUM_SEQ_DOCM = @Documento AND ");
				update.Append("  NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios ");


				Database.CreateSqlStringCommand(update.ToString());

				// Adds all six parameters, including the two WHERE keys; any new @name in this SQL
				// needs a matching entry in PopulaParametrosDataBase.
				PopulaParametrosDataBase(Database, negociacaoValoresImobiliarios); 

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
		/// Deletes by both keys, so other rows of the same document are kept, unlike Excluir(long).
		/// </summary>
		public void Excluir(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
		{
			try
			{
				StringBuilder delete = new StringBuilder();
				delete.Append("DELETE FROM TFREPOL_NEG_VLMO ");
				delete.Append(" WHERE NUM_SEQ_DOCM = @Documento ");
				delete.Append("   AND NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios ");

				Database.CreateSqlStringCommand(delete.ToString());

				Database.AddInParameter("@Documento", negociacaoValoresImobiliarios.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", negociacaoValoresImobiliarios.NumeroIdentificadorNegociacaoValoresImobiliarios);

				Database.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// Removes every row of the document, whatever its NUM_IDT_POL_NEG_VLMO.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder delete = new StringBuilder();
                delete.Append("DELETE FROM TFREPOL_NEG_VLMO ");
                delete.Append(" WHERE NUM_SEQ_DOCM = @Documento ");

                Database.CreateSqlStringCommand(delete.ToString());

                Database.AddInParameter("@Documento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }



		/// <summary>
		/// Returns null when no row matches both keys; only the first row read is mapped.
		/// </summary>
		public NegociacaoValoresImobiliarios Selecionar(Documento documento, int NumeroIdentificadorNegociacaoValoresImobiliarios)
		{
			NegociacaoValoresImobiliarios negociacaoValoresImobiliarios = null;

			try
			{
				StringBuilder select = new StringBuilder();
				select.Append("SELECT ");
				select.Append("  NUM_SEQ_DOCM, ");
				select.Append("  NUM_IDT_POL_NEG_VLMO, ");
				select.Append("  DATA_ACEI_POL, ");
				select.Append("  DESC_PRIN_CRAC, ");
				select.Append("  DESC_PERI_VEDA_PRCN_ADOC, ");
				select.Append("  DESC_ORGO_RESP_APRO ");
				select.Append("FROM ");
				select.Append("  TFREPOL_NEG_VLMO ");
				select.Append("WHERE ");
				select.Append("  NUM_SEQ_DOCM = @Documento AND ");
				select.Append("  NUM_IDT_POL_NEG_VLMO = @NumeroIdentificadorNegociacaoValoresImobiliarios");

				Database.CreateSqlStringCommand(select.ToString());

				Database.AddInParameter("@Documento", documento.NumeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", NumeroIdentificadorNegociacaoValoresImobiliarios);
				
				using (IDataReader dr = Database.ExecuteReader())
				{
					if (dr.Read())
					{
						// Passes true because this query always selects DESC_ORGO_RESP_APRO.
						negociacaoValoresImobiliarios =  NegociacaoValoresImobiliariosHelper.PopularTipoNegociacaoValoresImobiliarios(dr, true);
					}
				}

			}
			catch (Exception)
			{
				throw;
			}

			return negociacaoValoresImobiliarios;
		}
		
		/// <summary>
		/// Returns an empty list, not null, when the document has no rows.
		/// </summary>
		public IList<NegociacaoValoresImobiliarios> Listar(Documento documento, bool visualizarCampoNovo)
		{
			IList<NegociacaoValoresImobiliarios> negociacaoValoresImobiliarios_IList = new List<NegociacaoValoresImobiliarios>();
						
			try
			{
				StringBuilder select = new StringBuilder();
				select.Append("SELECT ");
				select.Append("  NUM_SEQ_DOCM, ");
				select.Append("  NUM_IDT_POL_NEG_VLMO, ");
				select.Append("  DATA_ACEI_POL, ");
				select.Append("  DESC_PRIN_CRAC, ");
				select.Append("  DESC_PERI_VEDA_PRCN_ADOC ");
				// The column carries its own leading comma, so the list stays valid either way.
				// For example, false yields "...DESC_PERI_VEDA_PRCN_ADOC FROM...".
				if ( visualizarCampoNovo )
					select.Append("  , DESC_ORGO_RESP_APRO ");
				select.Append("FROM ");
				select.Append("  TFREPOL_NEG_VLMO ");
				select.Append("WHERE ");
				select.Append("  NUM_SEQ_DOCM = @Documento");

				Database.CreateSqlStringCommand(select.ToString());

				Database.AddInParameter("@Documento", documento.NumeroSequencialDocumento);

				using (IDataReader dr = Database.ExecuteReader())
				{
					while (dr.Read())
					{
						// The same flag as the SELECT, so the column list and the helper's mapping
						// are chosen together.
						NegociacaoValoresImobiliarios negociacaoValoresImobiliarios = NegociacaoValoresImobiliariosHelper.PopularTipoNegociacaoValoresImobiliarios(dr, visualizarCampoNovo);
						negociacaoValoresImobiliarios_IList.Add(negociacaoValoresImobiliarios);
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

			return negociacaoValoresImobiliarios_IList;
		}

		/// <summary>
		/// Counts the rows of one document; COUNT(*) gives 0 when there are none.
		/// </summary>
		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
		{
			// Any failure is rethrown, so on a normal return this -1 has been replaced by the
			// count.
			long retorno = -1;
			try
			{
				StringBuilder select = new StringBuilder();
				select.Append(" SELECT COUNT(*) ");
				select.Append(" FROM TFREPOL_NEG_VLMO ");
				select.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(select.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                retorno = Convert.ToInt64(Database.ExecuteScalar().ToString());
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
		/// Used by Atualizar to add six named parameters to whatever command Database currently
		/// holds; inside this method the parameter named Database shadows the inherited property.
		/// </summary>
		internal void PopulaParametrosDataBase(Database Database, Entidades.NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
		{
			Database.AddInParameter("@Documento", negociacaoValoresImobiliarios.Documento.NumeroSequencialDocumento);
			Database.AddInParameter("@NumeroIdentificadorNegociacaoValoresImobiliarios", negociacaoValoresImobiliarios.NumeroIdentificadorNegociacaoValoresImobiliarios);
			Database.AddInParameter("@DataAceitacaoPolitica", negociacaoValoresImobiliarios.DataAceitacaoPolitica);
			Database.AddInParameter("@PrincipaisCaracteristicas", negociacaoValoresImobiliarios.PrincipaisCaracteristicas);
			Database.AddInParameter("@PeriodoVedacaoDescricaoProcedimentos", negociacaoValoresImobiliarios.PeriodoVedacaoDescricaoProcedimentos);
			Database.AddInParameter("@OrgaoResponsavelAprovacao", negociacaoValoresImobiliarios.OrgaoResponsavelPelaAprovacao);
		}

		/// <summary>
		/// Closes _conexao only when it is set and not already Closed, so a second call does
		/// nothing.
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
