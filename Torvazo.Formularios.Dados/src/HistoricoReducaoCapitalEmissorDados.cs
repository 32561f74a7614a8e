/*
 * Reads and writes rows of the HFREHIST_REDC_CAPI table, which holds capital reduction history,
 * and maps them to and from HistoricoReducaoCapitalEmissor objects. Every method builds its SQL
 * text with a StringBuilder and then uses the inherited Database object in the same order:
 * CreateSqlStringCommand, then AddInParameter for each placeholder, then ExecuteNonQuery,
 * ExecuteScalar or ExecuteReader. Rows are keyed by the pair NUM_SEQ_DOCM plus NUM_IDT_REDC_CAPI.
 * Salvar lets the database produce NUM_IDT_REDC_CAPI and reads it back afterwards. The reading
 * methods alias each column to the entity's property name and copy only the columns that are not
 * NULL.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe que implementa as operações da entidade Hitorico Reducao Capital Emissor do banco de dados.
    /// </summary>
    public class HistoricoReducaoCapitalEmissorDados : DadosBase
    {
        /// <summary>
        /// Constant that the constructor compares with the signature argument. Only a caller that
        /// passes exactly this text can build an instance.
        /// </summary>
        private const String ASSINATURA = @"E23D4DC4-DFD8-4250-BB09-7893D9D39A42";

        /// <summary>
        /// Connection that FecharConexao checks and closes. Salvar's finally block and Dispose both
        /// reach it only through that method, so every close goes through the same null and state
        /// checks.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Flag read by Dispose. While it is false, a call to Dispose(true) closes the connection
        /// before the base class disposes.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first and receives the same database and signature. The
        /// signature check below then runs, so a wrong signature throws only after the base has
        /// been built.
        /// </summary>
        public HistoricoReducaoCapitalEmissorDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            // Uses ordinal string inequality, so any difference in case, spacing or braces makes
            // the constructor throw a plain Exception.
            if (ASSINATURA != assinatura)
                throw (new Exception("Assinatura de assembly inválida!"));
        }

        /// <summary>
        /// Inclui um Historico Reducao Capital Emissor na base de dados
        /// </summary>
        /// <param name="historicoReducaoCapitalEmissor">Historico Reducao Capital Emissor a ser incluído</param>
        /// <returns>identificador do registro incluído</returns>
        public Int64 Salvar(HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor)
        {
            // Stays 0 only until the identity is parsed. Any failure after this point throws, so
            // the caller never receives this initial 0.
            Int64 retorno = 0;
            // Only the entity itself is checked here. FormularioReferencia and its Documento are
            // dereferenced further down, so a null at either level throws when the first parameter
            // is added, inside the try, and the finally still runs.
            if (historicoReducaoCapitalEmissor == null)
                throw (new Exception("Parâmetro não pode ser nulo!"));

            try
            {
                StringBuilder textoSQL = new StringBuilder();

                // NUM_IDT_REDC_CAPI is left out of the column list, so the database supplies the
                // key for the new row. The eleven columns here must match the eleven placeholders
                // below, one for one and in the same order.
                textoSQL.Append(" INSERT INTO HFREHIST_REDC_CAPI ( ");
                textoSQL.Append(" NUM_SEQ_DOCM, ");
                textoSQL.Append(" DATA_DELI, ");
                textoSQL.Append(" DATA_REDC_CAPI, ");
                textoSQL.Append(" VAL_TOT_REDC_CAPI, ");
                textoSQL.Append(" QTE_AORD, ");
                textoSQL.Append(" QTE_APRF, ");
                textoSQL.Append(" QTE_TOT_ACAO, ");
                textoSQL.Append(" VAL_RETT_ACAO, ");
                textoSQL.Append(" PERC_REDC_RELC_CPSC_ANTE, ");
                textoSQL.Append(" DESC_FORM_RETT, ");
                textoSQL.Append(" DESC_RAZ_REDC ");
                textoSQL.Append(" ) VALUES ( ");
                // These placeholder names must match, character for character, the names passed to
                // AddInParameter further down. The values are sent as parameters and are never
                // concatenated into the SQL text.
                textoSQL.Append(" @NumeroSequencialDocumento, ");
                textoSQL.Append(" @DataDeliberacao, ");
                textoSQL.Append(" @DataReducaoCapital, ");
                textoSQL.Append(" @ValorTotalReducaoCapital, ");
                textoSQL.Append(" @QuantidadeAcaoOrdinaria, ");
                textoSQL.Append(" @QuantidadeAcaoPreferencial, ");
                textoSQL.Append(" @QuantidadeTotalAcao, ");
                textoSQL.Append(" @ValorRestituidoPorAcao, ");
                textoSQL.Append(" @PercentualSubscricaoRelacaoCapitalAnterior, ");
                textoSQL.Append(" @DescricaoFormaRestituicao, ");
                textoSQL.Append(" @RazaoParaReducao ");
                textoSQL.Append(" ) ");

                // Creates the command that the AddInParameter calls below attach to. A later
                // CreateSqlStringCommand replaces it, so every parameter must be added before the
                // next command is created.
                this.Database.CreateSqlStringCommand(textoSQL.ToString());

                // The foreign key comes from the referenced form's document, not from the history
                // entity's own fields. That ties each row to one document.
                this.Database.AddInParameter("@NumeroSequencialDocumento", historicoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@DataDeliberacao", historicoReducaoCapitalEmissor.DataDeliberacao);
                this.Database.AddInParameter("@DataReducaoCapital", historicoReducaoCapitalEmissor.DataReducaoCapital);
                this.Database.AddInParameter("@ValorTotalReducaoCapital", historicoReducaoCapitalEmissor.ValorTotalReducaoCapital);
                this.Database.AddInParameter("@QuantidadeAcaoOrdinaria", historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria);
                this.Database.AddInParameter("@QuantidadeAcaoPreferencial", historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial);
                this.Database.AddInParameter("@QuantidadeTotalAcao", historicoReducaoCapitalEmissor.QuantidadeTotalAcao);
                this.Database.AddInParameter("@ValorRestituidoPorAcao", historicoReducaoCapitalEmissor.ValorRestituidoPorAcao);
                this.Database.AddInParameter("@PercentualSubscricaoRelacaoCapitalAnterior", historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior);
                this.Database.AddInParameter("@DescricaoFormaRestituicao", historicoReducaoCapitalEmissor.DescricaoFormaRestituicao);
                this.Database.AddInParameter("@RazaoParaReducao", historicoReducaoCapitalEmissor.RazaoParaReducao);
                
                // The insert must run before the identity query. Otherwise @@Identity would not
                // report the key generated for this row.
                this.Database.ExecuteNonQuery();

                // A second command is built after the insert. In SQL Server, @@Identity returns
                // the last identity value generated in the current session, so it must see the
                // same session as the insert.
                this.Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted through its text form. For example, a generated key of
                // 57 becomes "57" and then 57L. A null scalar throws here, and the finally block
                // still closes the connection.
                retorno = Int64.Parse(this.Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace unchanged. The only extra
                // behaviour around the operation is the finally block.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed after the identity
                // has been read or after any exception.
                this.FecharConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Atualiza o Historico Reducao Capital Emissor na base de dados
        /// </summary>
        /// <param name="historicoReducaoCapitalEmissor">Historico Reducao Capital Emissor a ser atualizado</param>
        /// <param name="historicoReducaoCapitalEmissorAnterior">Historico Reducao Capital Emissor a ser atualizado</param>
        public void Atualizar(HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor, HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissorAnterior)
        {
            // Both objects are required. The first supplies the new values and the second supplies
            // the key of the row to change.
            if (historicoReducaoCapitalEmissor == null || historicoReducaoCapitalEmissorAnterior == null)
                throw (new Exception("Parâmetro não pode ser nulo!"));

            try
            {
                StringBuilder textoSQL = new StringBuilder();

                textoSQL.Append(" UPDATE HFREHIST_REDC_CAPI SET ");
                textoSQL.Append(" DATA_DELI = @DataDeliberacao, ");
                textoSQL.Append(" DATA_REDC_CAPI = @DataReducaoCapital, ");
                textoSQL.Append(" VAL_TOT_REDC_CAPI = @ValorTotalReducaoCapital, ");
                textoSQL.Append(" QTE_AORD = @QuantidadeAcaoOrdinaria, ");
                textoSQL.Append(" QTE_APRF = @QuantidadeAcaoPreferencial, ");
                textoSQL.Append(" QTE_TOT_ACAO = @QuantidadeTotalAcao, ");
                textoSQL.Append(" VAL_RETT_ACAO = @ValorRestituidoPorAcao, ");
                textoSQL.Append(" PERC_REDC_RELC_CPSC_ANTE = @PercentualSubscricaoRelacaoCapitalAnterior, ");
                textoSQL.Append(" DESC_FORM_RETT = @DescricaoFormaRestituicao, ");
                textoSQL.Append(" DESC_RAZ_REDC = @RazaoParaReducao ");
                // The row is found by the previous key. NUM_SEQ_DOCM is not in the SET list, so an
                // update never moves a row to another document. If no row matches, zero rows
                // change and no error is raised here, because the affected-row count is not read.
                textoSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                textoSQL.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacaoAnterior ");

                this.Database.CreateSqlStringCommand(textoSQL.ToString());

                this.Database.AddInParameter("@DataDeliberacao", historicoReducaoCapitalEmissor.DataDeliberacao);
                this.Database.AddInParameter("@DataReducaoCapital", historicoReducaoCapitalEmissor.DataReducaoCapital);
                this.Database.AddInParameter("@ValorTotalReducaoCapital", historicoReducaoCapitalEmissor.ValorTotalReducaoCapital);
                this.Database.AddInParameter("@QuantidadeAcaoOrdinaria", historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria);
                this.Database.AddInParameter("@QuantidadeAcaoPreferencial", historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial);
                this.Database.AddInParameter("@QuantidadeTotalAcao", historicoReducaoCapitalEmissor.QuantidadeTotalAcao);
                this.Database.AddInParameter("@ValorRestituidoPorAcao", historicoReducaoCapitalEmissor.ValorRestituidoPorAcao);
                this.Database.AddInParameter("@PercentualSubscricaoRelacaoCapitalAnterior", historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior);
                this.Database.AddInParameter("@DescricaoFormaRestituicao", historicoReducaoCapitalEmissor.DescricaoFormaRestituicao);
                this.Database.AddInParameter("@RazaoParaReducao", historicoReducaoCapitalEmissor.RazaoParaReducao);
                // Key values come from the "Anterior" object, while all other values come from the
                // first argument. Swapping the two arguments would update the wrong row or no row.
                this.Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoReducaoCapitalEmissorAnterior.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoAnterior", historicoReducaoCapitalEmissorAnterior.NumeroIdentificacao);

                // The rows-affected result is discarded. Unlike Salvar, this method has no finally
                // block that calls FecharConexao.
                this.Database.ExecuteNonQuery();

            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Exclui o Historico Reducao Capital Emissor da base de dados
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        /// <param name="numeroIdentificacao">Numero de identificacao do Historico Reducao Capital Emissor</param>
        public void Excluir(Int64 numeroSequencialDocumento, Int64 numeroIdentificacao)
        {
            try
            {
                StringBuilder textoSQL = new StringBuilder();

                // Deletes at most the single row that matches the composite key. Keys that don't
                // exist simply affect zero rows, and no exception is raised by this method.
                textoSQL.Append(" DELETE FROM HFREHIST_REDC_CAPI ");
                textoSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                textoSQL.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacao ");

                this.Database.CreateSqlStringCommand(textoSQL.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);
                
                this.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui os Historicos Reducao Capital Emissor de um documento da base de dados
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        public void Excluir(Int64 numeroSequencialDocumento)
        {
            try
            {
                StringBuilder textoSQL = new StringBuilder();

                // Removes every history row of the document at once, whatever its
                // NUM_IDT_REDC_CAPI. A document with no rows is not an error.
                textoSQL.Append(" DELETE FROM HFREHIST_REDC_CAPI ");
                textoSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                this.Database.CreateSqlStringCommand(textoSQL.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                this.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona um historico de reducao de capital emissor de um formulario
        /// </summary>
        /// <param name="numeroSequencialDocumento">número do documento</param>
        /// <param name="numeroIdentificacao">número de identificação do Historico Reducao Capital Emissor</param>
        /// <returns>Historico Reducao Capital Emissor selecionado</returns>
        public HistoricoReducaoCapitalEmissor Selecionar(Int64 numeroSequencialDocumento, Int64 numeroIdentificacao)
        {
            // Stays null when no row matches, so callers must check for null rather than expect an
            // exception for a missing record.
            HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor = null;

            try
            {
                StringBuilder textoSQL = new StringBuilder();

                textoSQL.Append(" SELECT ");
                textoSQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                textoSQL.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                textoSQL.Append(" DATA_DELI DataDeliberacao, ");
                textoSQL.Append(" DATA_REDC_CAPI DataReducaoCapital, ");
                textoSQL.Append(" VAL_TOT_REDC_CAPI ValorTotalReducaoCapital, ");
                textoSQL.Append(" QTE_AORD QuantidadeAcaoOrdinaria, ");
                textoSQL.Append(" QTE_APRF QuantidadeAcaoPreferencial, ");
                textoSQL.Append(" QTE_TOT_ACAO QuantidadeTotalAcao, ");
                textoSQL.Append(" VAL_RETT_ACAO ValorRestituidoPorAcao, ");
                textoSQL.Append(" PERC_REDC_RELC_CPSC_ANTE PercentualSubscricaoRelacaoCapitalAnterior, ");
                textoSQL.Append(" DESC_FORM_RETT DescricaoFormaRestituicao, ");
                textoSQL.Append(" DESC_RAZ_REDC RazaoParaReducao ");
                textoSQL.Append(" FROM HFREHIST_REDC_CAPI ");
                textoSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                textoSQL.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacao ");

                this.Database.CreateSqlStringCommand(textoSQL.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

                // The using block disposes the reader even when a parse below throws, before the
                // catch rethrows.
                using (IDataReader dr = this.Database.ExecuteReader())
                {
                    // Reads only the first row. The composite key is expected to identify one row,
                    // and any other rows are ignored.
                    if (dr.Read())
                    {
                        historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
                        // The document number is parsed as Int32, although the method receives an
                        // Int64. A stored value beyond Int32 range throws OverflowException here.
                        // Column aliases let the reader be indexed by property names.
                        historicoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);

                        // A NULL column leaves the property at whatever value a new
                        // HistoricoReducaoCapitalEmissor gives it. Non-null dates and decimals go
                        // through ToString and are parsed back with Idioma.Cultura, so their text
                        // form must be readable in that culture.
                        if (dr["DataDeliberacao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DataDeliberacao = DateTime.Parse(dr["DataDeliberacao"].ToString(), Idioma.Cultura);

                        if (dr["DataReducaoCapital"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DataReducaoCapital = DateTime.Parse(dr["DataReducaoCapital"].ToString(), Idioma.Cultura);

                        if (dr["ValorTotalReducaoCapital"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.ValorTotalReducaoCapital = decimal.Parse(dr["ValorTotalReducaoCapital"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeAcaoOrdinaria"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria = decimal.Parse(dr["QuantidadeAcaoOrdinaria"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeAcaoPreferencial"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial = decimal.Parse(dr["QuantidadeAcaoPreferencial"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeTotalAcao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeTotalAcao = decimal.Parse(dr["QuantidadeTotalAcao"].ToString(), Idioma.Cultura);

                        if (dr["ValorRestituidoPorAcao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.ValorRestituidoPorAcao = decimal.Parse(dr["ValorRestituidoPorAcao"].ToString(), Idioma.Cultura);

                        if (dr["PercentualSubscricaoRelacaoCapitalAnterior"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = decimal.Parse(dr["PercentualSubscricaoRelacaoCapitalAnterior"].ToString(), Idioma.Cultura);

                        // Text columns are copied through ToString with no culture, and a NULL
                        // column keeps the entity's default value.
                        if (dr["DescricaoFormaRestituicao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DescricaoFormaRestituicao = dr["DescricaoFormaRestituicao"].ToString();

                        if (dr["RazaoParaReducao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.RazaoParaReducao = dr["RazaoParaReducao"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Returns either the single mapped row or null.
            return historicoReducaoCapitalEmissor;
        }

        /// <summary>
        /// Seleciona todos os historicos de reducao de capital emissor
        /// </summary>
        /// <returns>Lista com os Historico Reducao Capital Emissor selecionados</returns>
        public IList<HistoricoReducaoCapitalEmissor> Listar()
        {
            // Starts as an empty list, so a table with no rows yields an empty list rather than
            // null.
            IList<HistoricoReducaoCapitalEmissor> historicosReducaoCapitalEmissor = new List<HistoricoReducaoCapitalEmissor>();

            try
            {
                StringBuilder textoSQL = new StringBuilder();

                textoSQL.Append(" SELECT ");
                textoSQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                textoSQL.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                textoSQL.Append(" DATA_DELI DataDeliberacao, ");
                textoSQL.Append(" DATA_REDC_CAPI DataReducaoCapital, ");
                textoSQL.Append(" VAL_TOT_REDC_CAPI ValorTotalReducaoCapital, ");
                textoSQL.Append(" QTE_AORD QuantidadeAcaoOrdinaria, ");
                textoSQL.Append(" QTE_APRF QuantidadeAcaoPreferencial, ");
                textoSQL.Append(" QTE_TOT_ACAO QuantidadeTotalAcao, ");
                textoSQL.Append(" VAL_RETT_ACAO ValorRestituidoPorAcao, ");
                textoSQL.Append(" PERC_REDC_RELC_CPSC_ANTE PercentualSubscricaoRelacaoCapitalAnterior, ");
                textoSQL.Append(" DESC_FORM_RETT DescricaoFormaRestituicao, ");
                textoSQL.Append(" DESC_RAZ_REDC RazaoParaReducao ");
                textoSQL.Append(" FROM HFREHIST_REDC_CAPI ");
                // Rows come grouped by document and then in deliberation date order within each
                // document. Rows with the same date keep whatever order the database returns.
                textoSQL.Append(" ORDER BY NUM_SEQ_DOCM, DATA_DELI ");

                this.Database.CreateSqlStringCommand(textoSQL.ToString());

                using (IDataReader dr = this.Database.ExecuteReader())
                {
                    // Builds a fresh entity for each row, so the list items never share state. The
                    // mapping is the same as in Selecionar, including the NULL checks and the
                    // culture-based parsing.
                    while (dr.Read())
                    {
                        HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
                        historicoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);

                        if (dr["DataDeliberacao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DataDeliberacao = DateTime.Parse(dr["DataDeliberacao"].ToString(), Idioma.Cultura);

                        if (dr["DataReducaoCapital"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DataReducaoCapital = DateTime.Parse(dr["DataReducaoCapital"].ToString(), Idioma.Cultura);

                        if (dr["ValorTotalReducaoCapital"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.ValorTotalReducaoCapital = decimal.Parse(dr["ValorTotalReducaoCapital"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeAcaoOrdinaria"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria = decimal.Parse(dr["QuantidadeAcaoOrdinaria"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeAcaoPreferencial"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial = decimal.Parse(dr["QuantidadeAcaoPreferencial"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeTotalAcao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeTotalAcao = decimal.Parse(dr["QuantidadeTotalAcao"].ToString(), Idioma.Cultura);

                        if (dr["ValorRestituidoPorAcao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.ValorRestituidoPorAcao = decimal.Parse(dr["ValorRestituidoPorAcao"].ToString(), Idioma.Cultura);

                        if (dr["PercentualSubscricaoRelacaoCapitalAnterior"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = decimal.Parse(dr["PercentualSubscricaoRelacaoCapitalAnterior"].ToString(), Idioma.Cultura);

                        if (dr["DescricaoFormaRestituicao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DescricaoFormaRestituicao = dr["DescricaoFormaRestituicao"].ToString();

                        if (dr["RazaoParaReducao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.RazaoParaReducao = dr["RazaoParaReducao"].ToString();
                        // The item is added only after all of its columns are mapped. A parse
                        // failure stops the loop and throws, so a partial list is never returned.
                        historicosReducaoCapitalEmissor.Add(historicoReducaoCapitalEmissor);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Returns one entry per table row, in the ORDER BY sequence.
            return historicosReducaoCapitalEmissor;
        }

        /// <summary>
        /// Seleciona os historicos de reducao de capital emissor de um formulario
        /// </summary>
        /// <param name="numeroSequencialDocumento">número do documento</param>
        /// <returns>Lista com os Historico Reducao Capital Emissor selecionados</returns>
        public IList<HistoricoReducaoCapitalEmissor> Listar(Int64 numeroSequencialDocumento)
        {
            // An empty list, not null, is returned when the document has no history rows.
            IList<HistoricoReducaoCapitalEmissor> historicosReducaoCapitalEmissor = new List<HistoricoReducaoCapitalEmissor>();

            try
            {
                StringBuilder textoSQL = new StringBuilder();

                textoSQL.Append(" SELECT ");
                textoSQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                textoSQL.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                textoSQL.Append(" DATA_DELI DataDeliberacao, ");
                textoSQL.Append(" DATA_REDC_CAPI DataReducaoCapital, ");
                textoSQL.Append(" VAL_TOT_REDC_CAPI ValorTotalReducaoCapital, ");
                textoSQL.Append(" QTE_AORD QuantidadeAcaoOrdinaria, ");
                textoSQL.Append(" QTE_APRF QuantidadeAcaoPreferencial, ");
                textoSQL.Append(" QTE_TOT_ACAO QuantidadeTotalAcao, ");
                textoSQL.Append(" VAL_RETT_ACAO ValorRestituidoPorAcao, ");
                textoSQL.Append(" PERC_REDC_RELC_CPSC_ANTE PercentualSubscricaoRelacaoCapitalAnterior, ");
                textoSQL.Append(" DESC_FORM_RETT DescricaoFormaRestituicao, ");
                textoSQL.Append(" DESC_RAZ_REDC RazaoParaReducao ");
                textoSQL.Append(" FROM HFREHIST_REDC_CAPI ");
                textoSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Within a single document only DATA_DELI decides the order, because NUM_SEQ_DOCM
                // is the same on every row. For example, deliberations dated in March and January
                // come back January first.
                textoSQL.Append(" ORDER BY NUM_SEQ_DOCM, DATA_DELI ");

                this.Database.CreateSqlStringCommand(textoSQL.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The reader is disposed when the loop ends or when a parse throws, before the
                // exception leaves the method.
                using (IDataReader dr = this.Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
                        historicoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);

                        if (dr["DataDeliberacao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DataDeliberacao = DateTime.Parse(dr["DataDeliberacao"].ToString(), Idioma.Cultura);

                        if (dr["DataReducaoCapital"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DataReducaoCapital = DateTime.Parse(dr["DataReducaoCapital"].ToString(), Idioma.Cultura);

                        if (dr["ValorTotalReducaoCapital"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.ValorTotalReducaoCapital = decimal.Parse(dr["ValorTotalReducaoCapital"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeAcaoOrdinaria"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria = decimal.Parse(dr["QuantidadeAcaoOrdinaria"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeAcaoPreferencial"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial = decimal.Parse(dr["QuantidadeAcaoPreferencial"].ToString(), Idioma.Cultura);

                        if (dr["QuantidadeTotalAcao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.QuantidadeTotalAcao = decimal.Parse(dr["QuantidadeTotalAcao"].ToString(), Idioma.Cultura);

                        if (dr["ValorRestituidoPorAcao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.ValorRestituidoPorAcao = decimal.Parse(dr["ValorRestituidoPorAcao"].ToString(), Idioma.Cultura);

                        if (dr["PercentualSubscricaoRelacaoCapitalAnterior"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = decimal.Parse(dr["PercentualSubscricaoRelacaoCapitalAnterior"].ToString(), Idioma.Cultura);

                        if (dr["DescricaoFormaRestituicao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.DescricaoFormaRestituicao = dr["DescricaoFormaRestituicao"].ToString();

                        if (dr["RazaoParaReducao"] != DBNull.Value)
                            historicoReducaoCapitalEmissor.RazaoParaReducao = dr["RazaoParaReducao"].ToString();
                        historicosReducaoCapitalEmissor.Add(historicoReducaoCapitalEmissor);
                    }
                }
            }
            catch
            {
                // Rethrows without wrapping, so callers see the original data-access or parse
                // exception.
                throw;
            }

            return historicosReducaoCapitalEmissor;
        }

        /// <summary>
        /// Overrides the base disposal to close this class's connection first. The base disposal
        /// still runs last in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    // The connection is closed only on an explicit Dispose(true) call, not on the
                    // finalizer path where disposing is false.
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
                // Placed in finally so the base class always gets its Dispose call, even when
                // closing the connection throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection only when one is set and its state is anything other than Closed.
        /// Calling it again, or with no connection, does nothing.
        /// </summary>
        private void FecharConexao()
        {
            // The null check comes first so that State is never read on a missing connection.
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
        }
    }
}
