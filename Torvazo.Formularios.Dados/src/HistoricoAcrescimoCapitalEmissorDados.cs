/*
 * Reads and writes rows of the HFREHIST_ACRE_CAPI table, mapping each row to a
 * HistoricoAcrescimoCapitalEmissor and back. Every operation follows the same sequence on the
 * inherited Database object: build the SQL text, pass it to CreateSqlStringCommand, add named
 * values with AddInParameter, then run ExecuteNonQuery, ExecuteScalar or ExecuteReader. Rows are
 * addressed by the pair NUM_SEQ_DOCM and NUM_IDT_ACRE_CAPI, and the insert leaves
 * NUM_IDT_ACRE_CAPI out, reading the generated identity back with a second query. An instance can
 * only be built when the caller passes the string held in ASSINATURA. Salvar,
 * BuscarQuantidadeRegistros and Dispose close the _conexao field through FecharConexao.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for HistoricoAcrescimoCapitalEmissor records; it derives from DadosBase,
    /// which supplies the Database property used by every method and the Dispose(bool) that this
    /// class overrides.
    /// </summary>
    public class HistoricoAcrescimoCapitalEmissorDados : DadosBase
    {
        /// <summary>
        /// Value the constructor compares with its assinatura argument; the comparison is ordinal
        /// and case-sensitive, so every character must match exactly.
        /// </summary>
        private const string ASSINATURA = "3A6EE8F1-ED80-4fba-97B1-459203FCDADC";
        /// <summary>
        /// Connection handled by FecharConexao, which closes it only when it is non-null and not
        /// already in the Closed state.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose(bool): the connection is closed there only while this flag is
        /// false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Both arguments go to the DadosBase constructor first; only afterwards is assinatura
        /// checked, so whatever the base constructor does has already happened when a mismatch
        /// throws.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A null or differing assinatura fails this check and stops construction with a plain
            // Exception.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one row built from the entity and returns the identity value the database
        /// reports for that insert; a null argument throws before any SQL is built.
        /// </summary>
        public long Salvar(HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissor)
        {
            long retorno = 0;

            if (historicoAcrescimoCapitalEmissor == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // NUM_IDT_ACRE_CAPI is not in the column list, so its value comes from the table
                // definition; the fourteen listed columns pair with the fourteen placeholders in
                // the same order.
                StringBuilder query = new StringBuilder();
                query.Append(" INSERT INTO HFREHIST_ACRE_CAPI ( ");
                query.Append(" NUM_SEQ_DOCM, ");
                query.Append(" DATA_DELI, ");
                query.Append(" NOME_ORGO_DELI_ACRE, ");
                query.Append(" DATA_EMIS, ");
                query.Append(" VAL_TOT_EMIS, ");
                query.Append(" COD_TIPO_SUBS, ");
                query.Append(" QTE_AORD, ");
                query.Append(" QTE_APRF, ");
                query.Append(" QTE_TOT_ACAO, ");
                query.Append(" PERC_SUBS_RELC_CAPI_ANTE, ");
                query.Append(" COD_ESCA_COD, ");
                query.Append(" VAL_PREC_EMIS, ");
                query.Append(" DESC_CRIT_DEFN_PREC_EMIS, ");
                query.Append(" DESC_FORM_ITGZ ");
                query.Append(" ) VALUES ( ");
                query.Append(" @NumeroSequencialDocumento, ");
                query.Append(" @DataDeliberacao, ");
                query.Append(" @NomeOrgaoDeliberacaoAcrescimo, ");
                query.Append(" @DataEmissao, ");
                query.Append(" @ValorTotalEmissao, ");
                query.Append(" @CodigoTipoSubscricao, ");
                query.Append(" @QuantidadeAcaoOrdinaria, ");
                query.Append(" @QuantidadeAcaoPreferencial, ");
                query.Append(" @QuantidadeTotalAcao, ");
                query.Append(" @PercentualSubscricaoRelacaoCapitalAnterior, ");
                query.Append(" @CodigoEscalaCotacao, ");
                query.Append(" @ValorPrecoEmissao, ");
                query.Append(" @DescricaoCriterioDefinicaoPrecoEmissao, ");
                query.Append(" @FormaIntegralizacao ");
                query.Append(" ) ");

				// The statement text goes to Database first; the AddInParameter calls that follow
				// supply values for its named placeholders, so they must come after this call and
				// each name must match a placeholder in the text.
				Database.CreateSqlStringCommand(query.ToString());

				// The document number is read through FormularioReferencia.Documento, so that
				// chain must be non-null on the argument or a NullReferenceException is raised
				// before anything runs.
				Database.AddInParameter("@NumeroSequencialDocumento", historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@DataDeliberacao", historicoAcrescimoCapitalEmissor.DataDeliberacao);
				Database.AddInParameter("@NomeOrgaoDeliberacaoAcrescimo", historicoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo);
				Database.AddInParameter("@DataEmissao", historicoAcrescimoCapitalEmissor.DataEmissao);
				Database.AddInParameter("@ValorTotalEmissao", historicoAcrescimoCapitalEmissor.ValorTotalEmissao);
				Database.AddInParameter("@CodigoTipoSubscricao", historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao);
				Database.AddInParameter("@QuantidadeAcaoOrdinaria", historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria);
				Database.AddInParameter("@QuantidadeAcaoPreferencial", historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial);
				Database.AddInParameter("@QuantidadeTotalAcao", historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao);
				Database.AddInParameter("@PercentualSubscricaoRelacaoCapitalAnterior", historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior);
				Database.AddInParameter("@CodigoEscalaCotacao", historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao);
				Database.AddInParameter("@ValorPrecoEmissao", historicoAcrescimoCapitalEmissor.ValorPrecoEmissao);
				Database.AddInParameter("@DescricaoCriterioDefinicaoPrecoEmissao", historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao);
				Database.AddInParameter("@FormaIntegralizacao", historicoAcrescimoCapitalEmissor.FormaIntegralizacao);

                // The affected-row count is discarded; a failed insert shows up only as an
                // exception from this call.
                Database.ExecuteNonQuery();

                // @@Identity reports the last identity value generated in the current session,
                // including one produced by a trigger fired by the insert, so this query has to
                // run right after ExecuteNonQuery on the same connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and parsed: a null result throws
                // NullReferenceException and empty or non-numeric text throws FormatException, in
                // both cases after the row is already inserted.
                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace; nothing is
                // wrapped or swallowed.
                throw;
            }
            finally
            {
                // Runs whether the insert succeeded or threw, so the connection is closed on both
                // paths.
                FecharConexao();
            }

            // Reached only after both commands and the parse succeeded, so the initial 0 has
            // always been replaced by then.
            return retorno;
        }

		/// <summary>
		/// Overwrites all fourteen data columns of an existing row with the values from
		/// historicoAcrescimoCapitalEmissor, finding the row through the document number and
		/// NumeroIdentificacao of historicoAcrescimoCapitalEmissorAnterior.
		/// </summary>
		public void Atualizar(HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissor, HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissorAnterior)
		{
			// Only the two top-level references are checked; a null FormularioReferencia or
			// Documento on either object still fails later with NullReferenceException.
			if (historicoAcrescimoCapitalEmissor == null || historicoAcrescimoCapitalEmissorAnterior == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				StringBuilder query = new StringBuilder();
				query.Append(" UPDATE HFREHIST_ACRE_CAPI SET ");
				query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
				query.Append(" DATA_DELI = @DataDeliberacao, ");
				query.Append(" NOME_ORGO_DELI_ACRE = @NomeOrgaoDeliberacaoAcrescimo, ");
				query.Append(" DATA_EMIS = @DataEmissao, ");
				query.Append(" VAL_TOT_EMIS = @ValorTotalEmissao, ");
				query.Append(" COD_TIPO_SUBS = @CodigoTipoSubscricao, ");
				query.Append(" QTE_AORD = @QuantidadeAcaoOrdinaria, ");
				query.Append(" QTE_APRF = @QuantidadeAcaoPreferencial, ");
				query.Append(" QTE_TOT_ACAO = @QuantidadeTotalAcao, ");
				query.Append(" PERC_SUBS_RELC_CAPI_ANTE = @PercentualSubscricaoRelacaoCapitalAnterior, ");
				query.Append(" COD_ESCA_COD = @CodigoEscalaCotacao, ");
				query.Append(" VAL_PREC_EMIS = @ValorPrecoEmissao, ");
				query.Append(" DESC_CRIT_DEFN_PREC_EMIS = @DescricaoCriterioDefinicaoPrecoEmissao, ");
				query.Append(" DESC_FORM_ITGZ = @FormaIntegralizacao ");
				// The key comes from the previous snapshot, so NUM_SEQ_DOCM itself can change:
				// with the previous object at document 10 and identification 3 and a new document
				// number of 12, row (10, 3) becomes (12, 3). NUM_IDT_ACRE_CAPI is not in the SET
				// list and the new object's NumeroIdentificacao is not read.
				query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
				query.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacaoAnterior ");

				Database.CreateSqlStringCommand(query.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
				Database.AddInParameter("@DataDeliberacao", historicoAcrescimoCapitalEmissor.DataDeliberacao);
				Database.AddInParameter("@NomeOrgaoDeliberacaoAcrescimo", historicoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo);
				Database.AddInParameter("@DataEmissao", historicoAcrescimoCapitalEmissor.DataEmissao);
				Database.AddInParameter("@ValorTotalEmissao", historicoAcrescimoCapitalEmissor.ValorTotalEmissao);
				Database.AddInParameter("@CodigoTipoSubscricao", historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao);
				Database.AddInParameter("@QuantidadeAcaoOrdinaria", historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria);
				Database.AddInParameter("@QuantidadeAcaoPreferencial", historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial);
				Database.AddInParameter("@QuantidadeTotalAcao", historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao);
				Database.AddInParameter("@PercentualSubscricaoRelacaoCapitalAnterior", historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior);
				Database.AddInParameter("@CodigoEscalaCotacao", historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao);
				Database.AddInParameter("@ValorPrecoEmissao", historicoAcrescimoCapitalEmissor.ValorPrecoEmissao);
				Database.AddInParameter("@DescricaoCriterioDefinicaoPrecoEmissao", historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao);
				Database.AddInParameter("@FormaIntegralizacao", historicoAcrescimoCapitalEmissor.FormaIntegralizacao);

				Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoAcrescimoCapitalEmissorAnterior.FormularioReferencia.Documento.NumeroSequencialDocumento);
				// Only these two values from the previous object are used; its other properties
				// have no effect on the update.
				Database.AddInParameter("@NumeroIdentificacaoAnterior", historicoAcrescimoCapitalEmissorAnterior.NumeroIdentificacao);

				// When no row matches the previous key the UPDATE affects zero rows and returns
				// normally, since the affected-row count is not inspected.
				Database.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes the rows matching both key columns; an unmatched pair deletes nothing and
		/// returns without error.
		/// </summary>
		public void Excluir(long numeroSequencialDocumento, long numeroIdentificacao)
		{
			try
			{
				StringBuilder query = new StringBuilder();
				query.Append(" DELETE FROM HFREHIST_ACRE_CAPI ");
				query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
				query.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacao ");

				Database.CreateSqlStringCommand(query.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

				Database.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes every row of the document regardless of NumeroIdentificacao; a document with no
		/// rows leads to no change and no exception.
		/// </summary>
		public void Excluir(long numeroSequencialDocumento)
		{
			try
			{
				StringBuilder query = new StringBuilder();
				query.Append(" DELETE FROM HFREHIST_ACRE_CAPI ");
				query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

				Database.CreateSqlStringCommand(query.ToString());

				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				Database.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Loads the row matching the key pair, or returns null when none matches.
		/// </summary>
		public HistoricoAcrescimoCapitalEmissor Selecionar(long numeroSequencialDocumento, long numeroIdentificacao)
		{
			HistoricoAcrescimoCapitalEmissor retorno = null;

			try
			{
				StringBuilder query = new StringBuilder();
				query.Append(" SELECT ");
				query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
				query.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
				query.Append(" DATA_DELI DataDeliberacao, ");
				query.Append(" NOME_ORGO_DELI_ACRE NomeOrgaoDeliberacaoAcrescimo, ");
				query.Append(" DATA_EMIS DataEmissao, ");
				query.Append(" VAL_TOT_EMIS ValorTotalEmissao, ");
				query.Append(" COD_TIPO_SUBS CodigoTipoSubscricao, ");
				query.Append(" QTE_AORD QuantidadeAcaoOrdinaria, ");
				query.Append(" QTE_APRF QuantidadeAcaoPreferencial, ");
				query.Append(" QTE_TOT_ACAO QuantidadeTotalAcao, ");
				query.Append(" PERC_SUBS_RELC_CAPI_ANTE PercentualSubscricaoRelacaoCapitalAnterior, ");
				query.Append(" COD_ESCA_COD CodigoEscalaCotacao, ");
				query.Append(" VAL_PREC_EMIS ValorPrecoEmissao, ");
				query.Append(" DESC_CRIT_DEFN_PREC_EMIS DescricaoCriterioDefinicaoPrecoEmissao, ");
				query.Append(" DESC_FORM_ITGZ FormaIntegralizacao ");
				query.Append(" FROM HFREHIST_ACRE_CAPI ");
				query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
				query.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacao ");

				// Both key values are passed as parameters, never concatenated into the SQL text.
				Database.CreateSqlStringCommand(query.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
				Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

				// The using block disposes the reader even when one of the parses below throws.
				using (IDataReader retornoBanco = Database.ExecuteReader())
				{
					// Only the first row is read; any further rows the reader holds are ignored.
					if (retornoBanco.Read())
					{
						// Columns that are NULL in the database are skipped below, leaving
						// whatever value the new entity already has for those properties.
						retorno = new HistoricoAcrescimoCapitalEmissor();

						// Each value is formatted with ToString and parsed back using
						// Idioma.Cultura. The document number is parsed as int although the key
						// parameter is long, so a stored value above 2147483647 throws
						// OverflowException here. The two key columns are read without a DBNull
						// check.
						retorno.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(retornoBanco["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
						retorno.NumeroIdentificacao = long.Parse(retornoBanco["NumeroIdentificacao"].ToString(), Idioma.Cultura);
						if (retornoBanco["DataDeliberacao"] != DBNull.Value) { retorno.DataDeliberacao = DateTime.Parse(retornoBanco["DataDeliberacao"].ToString(), Idioma.Cultura); }
						if (retornoBanco["NomeOrgaoDeliberacaoAcrescimo"] != DBNull.Value) { retorno.NomeOrgaoDeliberacaoAcrescimo = retornoBanco["NomeOrgaoDeliberacaoAcrescimo"].ToString(); }
						if (retornoBanco["DataEmissao"] != DBNull.Value) { retorno.DataEmissao = DateTime.Parse(retornoBanco["DataEmissao"].ToString(), Idioma.Cultura); }
						// Amounts, quantities and the percentage are all parsed as decimal, while
						// the two code columns are parsed as int.
						if (retornoBanco["ValorTotalEmissao"] != DBNull.Value) { retorno.ValorTotalEmissao = Decimal.Parse(retornoBanco["ValorTotalEmissao"].ToString(), Idioma.Cultura); }
						if (retornoBanco["CodigoTipoSubscricao"] != DBNull.Value) { retorno.CodigoTipoSubscricao = int.Parse(retornoBanco["CodigoTipoSubscricao"].ToString(), Idioma.Cultura); }
						if (retornoBanco["QuantidadeAcaoOrdinaria"] != DBNull.Value) { retorno.QuantidadeAcaoOrdinaria = Decimal.Parse(retornoBanco["QuantidadeAcaoOrdinaria"].ToString(), Idioma.Cultura); }
						if (retornoBanco["QuantidadeAcaoPreferencial"] != DBNull.Value) { retorno.QuantidadeAcaoPreferencial = Decimal.Parse(retornoBanco["QuantidadeAcaoPreferencial"].ToString(), Idioma.Cultura); }
						if (retornoBanco["QuantidadeTotalAcao"] != DBNull.Value) { retorno.QuantidadeTotalAcao = Decimal.Parse(retornoBanco["QuantidadeTotalAcao"].ToString(), Idioma.Cultura); }
						if (retornoBanco["PercentualSubscricaoRelacaoCapitalAnterior"] != DBNull.Value) { retorno.PercentualSubscricaoRelacaoCapitalAnterior = Decimal.Parse(retornoBanco["PercentualSubscricaoRelacaoCapitalAnterior"].ToString(), Idioma.Cultura); }
						if (retornoBanco["CodigoEscalaCotacao"] != DBNull.Value) { retorno.CodigoEscalaCotacao = int.Parse(retornoBanco["CodigoEscalaCotacao"].ToString(), Idioma.Cultura); }
						if (retornoBanco["ValorPrecoEmissao"] != DBNull.Value) { retorno.ValorPrecoEmissao = Decimal.Parse(retornoBanco["ValorPrecoEmissao"].ToString(), Idioma.Cultura); }
						if (retornoBanco["DescricaoCriterioDefinicaoPrecoEmissao"] != DBNull.Value) { retorno.DescricaoCriterioDefinicaoPrecoEmissao = retornoBanco["DescricaoCriterioDefinicaoPrecoEmissao"].ToString(); }
						if (retornoBanco["FormaIntegralizacao"] != DBNull.Value) { retorno.FormaIntegralizacao = retornoBanco["FormaIntegralizacao"].ToString(); }

					}
				}
			}
			catch (Exception)
			{
				throw;
			}

			// Null here means no row matched the key pair, so callers need to check before using
			// the result.
			return retorno;
		}

        /// <summary>
        /// Returns every row in the table, ordered by document number and then deliberation date;
        /// an empty table gives an empty list, never null.
        /// </summary>
        public IList<HistoricoAcrescimoCapitalEmissor> Listar()
        {
            IList<HistoricoAcrescimoCapitalEmissor> retorno = new List<HistoricoAcrescimoCapitalEmissor>();

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
                query.Append(" DATA_DELI DataDeliberacao, ");
                query.Append(" NOME_ORGO_DELI_ACRE NomeOrgaoDeliberacaoAcrescimo, ");
                query.Append(" DATA_EMIS DataEmissao, ");
                query.Append(" VAL_TOT_EMIS ValorTotalEmissao, ");
                query.Append(" COD_TIPO_SUBS CodigoTipoSubscricao, ");
                query.Append(" QTE_AORD QuantidadeAcaoOrdinaria, ");
                query.Append(" QTE_APRF QuantidadeAcaoPreferencial, ");
                query.Append(" QTE_TOT_ACAO QuantidadeTotalAcao, ");
                query.Append(" PERC_SUBS_RELC_CAPI_ANTE PercentualSubscricaoRelacaoCapitalAnterior, ");
                query.Append(" COD_ESCA_COD CodigoEscalaCotacao, ");
                query.Append(" VAL_PREC_EMIS ValorPrecoEmissao, ");
                query.Append(" DESC_CRIT_DEFN_PREC_EMIS DescricaoCriterioDefinicaoPrecoEmissao, ");
                query.Append(" DESC_FORM_ITGZ FormaIntegralizacao ");
                query.Append(" FROM HFREHIST_ACRE_CAPI ");
                // There is no tie-breaker column, so rows sharing a document and a DATA_DELI may
                // come back in any order.
                query.Append(" ORDER BY NUM_SEQ_DOCM, DATA_DELI ");

                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader retornoBanco = Database.ExecuteReader())
                {
                    // Each row becomes a new entity appended in reader order, so the list keeps
                    // the ORDER BY sequence.
                    while (retornoBanco.Read())
                    {
                        // The mapping matches Selecionar line for line; a change to the column
                        // list has to be made in every SELECT text and in all three mapping
                        // blocks.
                        HistoricoAcrescimoCapitalEmissor item = new HistoricoAcrescimoCapitalEmissor();

                        // Same int parse of the document number as in Selecionar, with the same
                        // overflow limit.
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(retornoBanco["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        item.NumeroIdentificacao = long.Parse(retornoBanco["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        if (retornoBanco["DataDeliberacao"] != DBNull.Value) { item.DataDeliberacao = DateTime.Parse(retornoBanco["DataDeliberacao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["NomeOrgaoDeliberacaoAcrescimo"] != DBNull.Value) { item.NomeOrgaoDeliberacaoAcrescimo = retornoBanco["NomeOrgaoDeliberacaoAcrescimo"].ToString(); }
                        if (retornoBanco["DataEmissao"] != DBNull.Value) { item.DataEmissao = DateTime.Parse(retornoBanco["DataEmissao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["ValorTotalEmissao"] != DBNull.Value) { item.ValorTotalEmissao = Decimal.Parse(retornoBanco["ValorTotalEmissao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["CodigoTipoSubscricao"] != DBNull.Value) { item.CodigoTipoSubscricao = int.Parse(retornoBanco["CodigoTipoSubscricao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["QuantidadeAcaoOrdinaria"] != DBNull.Value) { item.QuantidadeAcaoOrdinaria = Decimal.Parse(retornoBanco["QuantidadeAcaoOrdinaria"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["QuantidadeAcaoPreferencial"] != DBNull.Value) { item.QuantidadeAcaoPreferencial = Decimal.Parse(retornoBanco["QuantidadeAcaoPreferencial"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["QuantidadeTotalAcao"] != DBNull.Value) { item.QuantidadeTotalAcao = Decimal.Parse(retornoBanco["QuantidadeTotalAcao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["PercentualSubscricaoRelacaoCapitalAnterior"] != DBNull.Value) { item.PercentualSubscricaoRelacaoCapitalAnterior = Decimal.Parse(retornoBanco["PercentualSubscricaoRelacaoCapitalAnterior"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["CodigoEscalaCotacao"] != DBNull.Value) { item.CodigoEscalaCotacao = int.Parse(retornoBanco["CodigoEscalaCotacao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["ValorPrecoEmissao"] != DBNull.Value) { item.ValorPrecoEmissao = Decimal.Parse(retornoBanco["ValorPrecoEmissao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["DescricaoCriterioDefinicaoPrecoEmissao"] != DBNull.Value) { item.DescricaoCriterioDefinicaoPrecoEmissao = retornoBanco["DescricaoCriterioDefinicaoPrecoEmissao"].ToString(); }
                        if (retornoBanco["FormaIntegralizacao"] != DBNull.Value) { item.FormaIntegralizacao = retornoBanco["FormaIntegralizacao"].ToString(); }
                        retorno.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Counts the rows of one document; COUNT(*) yields 0 when the document has none.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // -1 is never returned: a successful query overwrites it and any failure propagates as
            // an exception.
            long retorno = -1;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT COUNT(*) ");
                query.Append(" FROM HFREHIST_ACRE_CAPI ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The count is parsed from its text, so it works whichever integer type the
                // provider returns for COUNT(*).
                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection on success and on failure, in the same way as Salvar.
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Same as Listar() but limited to one document; since the filter fixes NUM_SEQ_DOCM, the
        /// rows come back ordered by DATA_DELI alone, and a document with no rows gives an empty
        /// list.
        /// </summary>
        public IList<HistoricoAcrescimoCapitalEmissor> Listar(long numeroSequencialDocumento)
        {
            IList<HistoricoAcrescimoCapitalEmissor> retorno = new List<HistoricoAcrescimoCapitalEmissor>();

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
                query.Append(" DATA_DELI DataDeliberacao, ");
                query.Append(" NOME_ORGO_DELI_ACRE NomeOrgaoDeliberacaoAcrescimo, ");
                query.Append(" DATA_EMIS DataEmissao, ");
                query.Append(" VAL_TOT_EMIS ValorTotalEmissao, ");
                query.Append(" COD_TIPO_SUBS CodigoTipoSubscricao, ");
                query.Append(" QTE_AORD QuantidadeAcaoOrdinaria, ");
                query.Append(" QTE_APRF QuantidadeAcaoPreferencial, ");
                query.Append(" QTE_TOT_ACAO QuantidadeTotalAcao, ");
                query.Append(" PERC_SUBS_RELC_CAPI_ANTE PercentualSubscricaoRelacaoCapitalAnterior, ");
                query.Append(" COD_ESCA_COD CodigoEscalaCotacao, ");
                query.Append(" VAL_PREC_EMIS ValorPrecoEmissao, ");
                query.Append(" DESC_CRIT_DEFN_PREC_EMIS DescricaoCriterioDefinicaoPrecoEmissao, ");
                query.Append(" DESC_FORM_ITGZ FormaIntegralizacao ");
                query.Append(" FROM HFREHIST_ACRE_CAPI ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" ORDER BY NUM_SEQ_DOCM, DATA_DELI ");

                Database.CreateSqlStringCommand(query.ToString());
                // The parameter is added after CreateSqlStringCommand so it binds to the
                // placeholder in the WHERE clause.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader retornoBanco = Database.ExecuteReader())
                {
                    while (retornoBanco.Read())
                    {
                        // Builds each entity exactly as Listar() does, including the int parse of
                        // the document number.
                        HistoricoAcrescimoCapitalEmissor item = new HistoricoAcrescimoCapitalEmissor();

                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(retornoBanco["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        item.NumeroIdentificacao = long.Parse(retornoBanco["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        if (retornoBanco["DataDeliberacao"] != DBNull.Value) { item.DataDeliberacao = DateTime.Parse(retornoBanco["DataDeliberacao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["NomeOrgaoDeliberacaoAcrescimo"] != DBNull.Value) { item.NomeOrgaoDeliberacaoAcrescimo = retornoBanco["NomeOrgaoDeliberacaoAcrescimo"].ToString(); }
                        if (retornoBanco["DataEmissao"] != DBNull.Value) { item.DataEmissao = DateTime.Parse(retornoBanco["DataEmissao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["ValorTotalEmissao"] != DBNull.Value) { item.ValorTotalEmissao = Decimal.Parse(retornoBanco["ValorTotalEmissao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["CodigoTipoSubscricao"] != DBNull.Value) { item.CodigoTipoSubscricao = int.Parse(retornoBanco["CodigoTipoSubscricao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["QuantidadeAcaoOrdinaria"] != DBNull.Value) { item.QuantidadeAcaoOrdinaria = Decimal.Parse(retornoBanco["QuantidadeAcaoOrdinaria"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["QuantidadeAcaoPreferencial"] != DBNull.Value) { item.QuantidadeAcaoPreferencial = Decimal.Parse(retornoBanco["QuantidadeAcaoPreferencial"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["QuantidadeTotalAcao"] != DBNull.Value) { item.QuantidadeTotalAcao = Decimal.Parse(retornoBanco["QuantidadeTotalAcao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["PercentualSubscricaoRelacaoCapitalAnterior"] != DBNull.Value) { item.PercentualSubscricaoRelacaoCapitalAnterior = Decimal.Parse(retornoBanco["PercentualSubscricaoRelacaoCapitalAnterior"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["CodigoEscalaCotacao"] != DBNull.Value) { item.CodigoEscalaCotacao = int.Parse(retornoBanco["CodigoEscalaCotacao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["ValorPrecoEmissao"] != DBNull.Value) { item.ValorPrecoEmissao = Decimal.Parse(retornoBanco["ValorPrecoEmissao"].ToString(), Idioma.Cultura); }
                        if (retornoBanco["DescricaoCriterioDefinicaoPrecoEmissao"] != DBNull.Value) { item.DescricaoCriterioDefinicaoPrecoEmissao = retornoBanco["DescricaoCriterioDefinicaoPrecoEmissao"].ToString(); }
                        if (retornoBanco["FormaIntegralizacao"] != DBNull.Value) { item.FormaIntegralizacao = retornoBanco["FormaIntegralizacao"].ToString(); }
                        retorno.Add(item);
                    }
                }
            }
            catch 
            {
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Standard Dispose(bool) pattern: the connection is closed only for an explicit dispose
        /// (disposing true) and while _isDisposed is false, and base.Dispose runs in the finally
        /// block so the base class is disposed even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Managed resources such as the connection are touched only when disposing
                        // is true, never from a finalizer path.
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // The rethrown exception still passes through the finally block, so base.Dispose
                // runs before it leaves this method.
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao when it exists and is not already closed; a null field is skipped, and
        /// once closed, further calls do nothing.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Any state other than Closed, such as Open or Broken, leads to Close being
                // called.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
