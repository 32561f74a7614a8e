/*
 * Stores, changes, deletes and reads judicial case rows of table TFREPROS_JUDI that belong to a
 * document, keyed by the document sequence number together with the case identification number.
 * Every public method builds a SQL string, hands it to the inherited Database object, adds named
 * parameters, executes, and then calls FecharConexao in a finally block, so that step runs whether
 * the call succeeds or throws. The read methods take the loss-chance description from a LEFT JOIN
 * in SQL and fetch the descriptions of three other coded fields one at a time through a
 * DetalheDominioDados built on the same Database. Salvar reads the database-assigned identity back
 * into the entity, and Excluir, Atualizar and Selecionar address a single row by that number
 * together with the document number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FSQL = Torvazo.Formularios.FerramentasSQL;
using System.Data.Common;
using Torvazo.Formularios.Entidades;
using System.Data;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Construction is gated by a signature string compared in the constructor; the read methods
    /// build their DetalheDominioDados helper with a second signature constant, and every SQL
    /// statement goes through the Database object handed to the base class.
    /// </summary>
    public class ProcessoJudicialDados : DadosBase
    {
        /// <summary>
        /// Compared with the assinatura argument in the constructor; the comparison is an exact,
        /// case-sensitive string equality, so a value that differs only in letter case is rejected.
        /// </summary>
        private const string ASSINATURA = "58FF0736-475F-4fed-B841-B06DD1C0A224";
        /// <summary>
        /// Passed to the DetalheDominioDados constructor inside Selecionar and Listar, which use
        /// that object to look up the descriptions of the species, party type and process type
        /// codes.
        /// </summary>
        private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        /// <summary>
        /// Read only by FecharConexao, which closes it when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao = null;
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs before the check below, so the base object is already built
        /// with the given database by the time a wrong signature makes this constructor throw.
        /// </summary>
        public ProcessoJudicialDados(FSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // Example: passing the constant text with different letter case fails, because != on
            // strings compares ordinally; the failure surfaces as a plain Exception, so callers
            // catching a more specific type will not see it.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método para salvar em repositório persistente
        /// </summary>
        /// <param name="processoJudicial">Processo Judicial</param>
        public void Salvar(ProcessoJudicial processoJudicial)
        {
            // A null entity is rejected before any SQL is built; a non-null entity whose Documento
            // were null would instead fail when the first parameter value is read below.
            if (processoJudicial == null) throw new Exception("Parâmetro não pode ser nulo!");

            // The catch rethrows unchanged with throw;, which keeps the original stack trace, and
            // the finally block still runs afterwards.
            try
            {
                // The column list and the VALUES list are positional: the n-th column receives the
                // n-th placeholder, so adding a column means adding a placeholder at the same
                // position in both lists plus a matching AddInParameter call.
                StringBuilder sbComando = new StringBuilder();

                // NUM_IDT_PRCN_JUDI is not in the column list. Its value is left to the database,
                // and is read back into the entity after the insert.
                sbComando.Append(" INSERT INTO TFREPROS_JUDI ( ");
                sbComando.Append(" NUM_SEQ_DOCM, ");
                sbComando.Append(" COD_ESPE_PROS, ");
                sbComando.Append(" COD_TIPO_PATE_PROS_JUDI, ");
                sbComando.Append(" COD_TIPO_PROS, ");
                sbComando.Append(" TXT_IDT_JUZO_ISTA, ");
                sbComando.Append(" DATA_INTA_PROS_JUDI, ");
                sbComando.Append(" TXT_PATE_PROS, ");
                sbComando.Append(" VAL_BEM_DIR_ENVLDO, ");
                sbComando.Append(" DESC_PRIN_FATO, ");
                sbComando.Append(" COD_CHAN_PERD, ");
                sbComando.Append(" DESC_ANLT_IPAC_PERD, ");
                sbComando.Append(" VAL_PRVS ");
                sbComando.Append(" ) VALUES ( ");
                sbComando.Append(" @NumeroSequencialDocumento, ");
                sbComando.Append(" @CodigoEspecieProcesso, ");
                sbComando.Append(" @CodigoTipoParteProcessoJudicial, ");
                sbComando.Append(" @CodigoTipoProcesso, ");
                sbComando.Append(" @TextoIdentificacaoJuizoInstancia, ");
                sbComando.Append(" @DataInstauracaoProcesso, ");
                sbComando.Append(" @TextoParteProcesso, ");
                sbComando.Append(" @ValorBemDireitoEnvolvido, ");
                sbComando.Append(" @DescricaoPrincipalFato, ");
                sbComando.Append(" @CodigoChancePerda, ");
                sbComando.Append(" @DescricaoAnaliseImpactoPerda, ");
                sbComando.Append(" @ValorProvisionado ");
                sbComando.Append(" ) ");

                // The steps here run in the order create command, add parameters, execute; each
                // AddInParameter name must match a placeholder in the text, including the @
                // prefix.
                Database.CreateSqlStringCommand(sbComando.ToString());

                // The document number comes from the nested Documento object; the other eleven
                // values come straight from the entity's properties with no conversion here.
                Database.AddInParameter("@NumeroSequencialDocumento", processoJudicial.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoEspecieProcesso", processoJudicial.CodigoEspecieProcesso);
                Database.AddInParameter("@CodigoTipoParteProcessoJudicial", processoJudicial.CodigoTipoParteProcessoJudicial);
                Database.AddInParameter("@CodigoTipoProcesso", processoJudicial.CodigoTipoProcesso);
                Database.AddInParameter("@TextoIdentificacaoJuizoInstancia", processoJudicial.TextoIdentificacaoJuizoInstancia);
                Database.AddInParameter("@DataInstauracaoProcesso", processoJudicial.DataInstauracaoProcesso);
                Database.AddInParameter("@TextoParteProcesso", processoJudicial.TextoParteProcesso);
                Database.AddInParameter("@ValorBemDireitoEnvolvido", processoJudicial.ValorBemDireitoEnvolvido);
                Database.AddInParameter("@DescricaoPrincipalFato", processoJudicial.DescricaoPrincipalFato);
                Database.AddInParameter("@CodigoChancePerda", processoJudicial.CodigoChancePerda);
                Database.AddInParameter("@DescricaoAnaliseImpactoPerda", processoJudicial.DescricaoAnaliseImpactoPerda);
                Database.AddInParameter("@ValorProvisionado", processoJudicial.ValorProvisionado);

                // @@Identity returns the last identity value generated in the current session, so
                // the read below depends on running in the same session as this insert.
                Database.ExecuteNonQuery();

                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and parsed as int; for example a returned
                // identity of 42 becomes the string "42" and then the number 42 stored as the
                // case's identification number, while a database NULL becomes an empty string,
                // which int.Parse rejects with a FormatException.
                processoJudicial.NumeroIdentificacaoProcedimentoJudicial = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch
            {
                throw;
            }
            finally
            {
                // FecharConexao runs on success and failure alike and only acts when the
                // connection field is set and not already closed.
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para excluir em repositório persistente
        /// </summary>
        /// <param name="processoJudicial">Processo Judicial</param>
        public void Excluir(ProcessoJudicial processoJudicial)
        {
            // Both keys come from the entity, so it must carry the identification number that
            // Salvar or a read method filled in; if no row matches, the delete affects nothing and
            // raises no error.
            if (processoJudicial == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sbComando = new StringBuilder();

                // The two WHERE conditions together pick one case within one document; without the
                // second, every case of the document would be deleted, which is what the other
                // Excluir overload does.
                sbComando.Append(" DELETE FROM TFREPROS_JUDI ");
                sbComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sbComando.Append(" AND NUM_IDT_PRCN_JUDI = @NumeroIdentificacaoProcedimentoJudicial ");

                Database.CreateSqlStringCommand(sbComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", processoJudicial.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoProcedimentoJudicial", processoJudicial.NumeroIdentificacaoProcedimentoJudicial);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para excluir os processos judiciais por número de sequência de documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial Documento</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // No null check is needed because the parameter is a value type; a document with no
            // cases simply deletes zero rows.
            try
            {
                StringBuilder sbComando = new StringBuilder();

                sbComando.Append(" DELETE FROM TFREPROS_JUDI ");
                // Only the document number filters, so every case row of that document is removed
                // in one statement; for example a document with three cases loses all three.
                sbComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sbComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para atualizar em repositório persistente
        /// </summary>
        /// <param name="processoJudicial">Processo Judicial</param>
        /// <param name="processoJudicialAnterior">Processo judicial anterior</param>
        public void Atualizar(ProcessoJudicial processoJudicial, ProcessoJudicial processoJudicialAnterior)
        {
            // Both entities are required: the new one supplies the column values and the previous
            // one supplies the keys that locate the row.
            if (processoJudicial == null || processoJudicialAnterior == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sbComando = new StringBuilder();

                // NUM_SEQ_DOCM and NUM_IDT_PRCN_JUDI are not in the SET list, so this method never
                // changes a row's keys; only the eleven data columns are rewritten.
                sbComando.Append(" UPDATE TFREPROS_JUDI SET ");
                sbComando.Append(" COD_ESPE_PROS = @CodigoEspecieProcesso, ");
                sbComando.Append(" COD_TIPO_PATE_PROS_JUDI = @CodigoTipoParteProcessoJudicial, ");
                sbComando.Append(" COD_TIPO_PROS = @CodigoTipoProcesso, ");
                sbComando.Append(" TXT_IDT_JUZO_ISTA = @TextoIdentificacaoJuizoInstancia, ");
                sbComando.Append(" DATA_INTA_PROS_JUDI = @DataInstauracaoProcesso, ");
                sbComando.Append(" TXT_PATE_PROS = @TextoParteProcesso, ");
                sbComando.Append(" VAL_BEM_DIR_ENVLDO = @ValorBemDireitoEnvolvido, ");
                sbComando.Append(" DESC_PRIN_FATO = @DescricaoPrincipalFato, ");
                sbComando.Append(" COD_CHAN_PERD = @CodigoChancePerda, ");
                sbComando.Append(" DESC_ANLT_IPAC_PERD = @DescricaoAnaliseImpactoPerda, ");
                sbComando.Append(" VAL_PRVS = @ValorProvisionado ");
                // The row is located with the previous entity's keys. Example: if
                // processoJudicialAnterior has document 10 and case 5, row (10, 5) receives every
                // value from processoJudicial, whatever key numbers processoJudicial itself
                // carries.
                sbComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sbComando.Append(" AND NUM_IDT_PRCN_JUDI = @NumeroIdentificacaoProcedimentoJudicialAnterior ");

                Database.CreateSqlStringCommand(sbComando.ToString());

                // All eleven value parameters are read from the new entity, so a property left
                // unset on it overwrites the stored column with whatever that property currently
                // holds.
                Database.AddInParameter("@CodigoEspecieProcesso", processoJudicial.CodigoEspecieProcesso);
                Database.AddInParameter("@CodigoTipoParteProcessoJudicial", processoJudicial.CodigoTipoParteProcessoJudicial);
                Database.AddInParameter("@CodigoTipoProcesso", processoJudicial.CodigoTipoProcesso);
                Database.AddInParameter("@TextoIdentificacaoJuizoInstancia", processoJudicial.TextoIdentificacaoJuizoInstancia);
                Database.AddInParameter("@DataInstauracaoProcesso", processoJudicial.DataInstauracaoProcesso);
                Database.AddInParameter("@TextoParteProcesso", processoJudicial.TextoParteProcesso);
                Database.AddInParameter("@ValorBemDireitoEnvolvido", processoJudicial.ValorBemDireitoEnvolvido);
                Database.AddInParameter("@DescricaoPrincipalFato", processoJudicial.DescricaoPrincipalFato);
                Database.AddInParameter("@CodigoChancePerda", processoJudicial.CodigoChancePerda);
                Database.AddInParameter("@DescricaoAnaliseImpactoPerda", processoJudicial.DescricaoAnaliseImpactoPerda);
                Database.AddInParameter("@ValorProvisionado", processoJudicial.ValorProvisionado);

                // The key parameters carry the Anterior suffix so their names stay distinct from
                // the value parameters in the same command.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", processoJudicialAnterior.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoProcedimentoJudicialAnterior", processoJudicialAnterior.NumeroIdentificacaoProcedimentoJudicial);

                // If no row has the previous keys, the update changes nothing and raises no error.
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
        /// Método para selecionar em repositório persistente
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial documento</param>
        /// <param name="numeroIdentificacaoProcedimentoJudicial">número identificação procedimento judicial</param>
        /// <param name="numeroVersaoDominio">número versão domínio</param>
        public ProcessoJudicial Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoProcedimentoJudicial, int numeroVersaoDominio)
        {
            // Stays null when no row matches, so callers get null rather than an empty entity for
            // an unknown pair of keys.
            ProcessoJudicial processoJudicial = null;

            try
            {
                StringBuilder sbComando = new StringBuilder();

                // The column aliases equal the entity property names, and the reader below looks
                // fields up by these aliases, so renaming an alias means changing the matching
                // reader[...] key as well.
                sbComando.Append(" SELECT ");
                sbComando.Append(" Processo.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sbComando.Append(" Processo.NUM_IDT_PRCN_JUDI NumeroIdentificacaoProcedimentoJudicial, ");
                sbComando.Append(" Processo.COD_ESPE_PROS  CodigoEspecieProcesso, ");
                sbComando.Append(" Processo.COD_TIPO_PATE_PROS_JUDI  CodigoTipoParteProcessoJudicial, ");
                sbComando.Append(" Processo.COD_TIPO_PROS  CodigoTipoProcesso, ");
                sbComando.Append(" Processo.TXT_IDT_JUZO_ISTA TextoIdentificacaoJuizoInstancia, ");
                sbComando.Append(" Processo.DATA_INTA_PROS_JUDI DataInstauracaoProcesso, ");
                sbComando.Append(" Processo.TXT_PATE_PROS TextoParteProcesso, ");
                sbComando.Append(" Processo.VAL_BEM_DIR_ENVLDO ValorBemDireitoEnvolvido, ");
                sbComando.Append(" Processo.DESC_PRIN_FATO DescricaoPrincipalFato, ");
                sbComando.Append(" Processo.COD_CHAN_PERD CodigoChancePerda, ");
                sbComando.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoChancePerda, ");
                sbComando.Append(" Processo.DESC_ANLT_IPAC_PERD DescricaoAnaliseImpactoPerda, ");
                sbComando.Append(" Processo.VAL_PRVS ValorProvisionado ");
                sbComando.Append(" FROM TFREPROS_JUDI Processo ");
                // The language condition maps the configured language code to COD_IDIO through a
                // subquery; if that subquery returns no row, no detail row joins and the
                // loss-chance description comes back NULL.
                sbComando.Append(" LEFT JOIN TFREDET_DOMI DetalheDominio ON ");
                sbComando.Append(" Processo.COD_CHAN_PERD = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                // The domain filters sit in the join. A case whose loss-chance code has no row in
                // this domain table and version still comes back, with DescricaoChancePerda left
                // null.
                sbComando.Append(" AND DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio ");
                sbComando.Append(" AND DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio ");
                sbComando.Append(" WHERE Processo.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sbComando.Append(" Processo.NUM_IDT_PRCN_JUDI = @NumeroIdentificacaoProcedimentoJudicial ");
                // Only the first row returned is read below; when several rows share both keys,
                // this ordering makes that the one with the latest instauration date.
                sbComando.Append(" ORDER BY Processo.DATA_INTA_PROS_JUDI DESC ");

                Database.CreateSqlStringCommand(sbComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoProcedimentoJudicial", numeroIdentificacaoProcedimentoJudicial);
                // The TipoDominio value is cast to int for the numeric domain-table column; other
                // members of the same enum select the domains for the per-code lookups below.
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.PROCESSO_JUDICIAL);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                // Idioma.IdiomaConfigurado feeds both this SQL subquery and the
                // DetalheDominioDados lookups, so the joined loss-chance text and the looked-up
                // descriptions are requested in the same language.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                // The using block disposes the reader even when a conversion below throws; the
                // finally further down then runs FecharConexao.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    DetalheDominio detalheDominio = null;
                    // Built once per call and reused for every code lookup; the shared
                    // detalheDominio variable is overwritten by each lookup, so each description
                    // is copied right after its own lookup and before the next one.
                    DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);

                    // If no row came back, this block is skipped and null is returned.
                    if (reader.Read())
                    {
                        processoJudicial = new ProcessoJudicial();
                        // The document number is read without a DBNull check because the WHERE
                        // equality already excludes NULL; it is converted through its string form
                        // and parsed as Int32 with Idioma.Cultura.
                        processoJudicial.Documento.NumeroSequencialDocumento = Convert.ToInt32(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        if (!reader["NumeroIdentificacaoProcedimentoJudicial"].Equals(DBNull.Value))
                        {
                            processoJudicial.NumeroIdentificacaoProcedimentoJudicial = Convert.ToInt32(reader["NumeroIdentificacaoProcedimentoJudicial"].ToString(), Idioma.Cultura);
                        }

                        if (!reader["CodigoEspecieProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoEspecieProcesso = Convert.ToInt64(reader["CodigoEspecieProcesso"].ToString(), Idioma.Cultura);

                            // A code of zero counts as no selection and skips the lookup. Example:
                            // CodigoEspecieProcesso 7 triggers a lookup of option 7 in the
                            // ESPECIE_PROCESSO domain for the given version; if the lookup returns
                            // null the description stays unset while the code is still kept.
                            if (processoJudicial.CodigoEspecieProcesso != 0)
                            {
                                // The version is passed as text, and the long code is narrowed to
                                // int by formatting and reparsing it, so a code above
                                // Int32.MaxValue would throw OverflowException here.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ESPECIE_PROCESSO, Convert.ToInt32(processoJudicial.CodigoEspecieProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicial.DescricaoEspecieProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (!reader["CodigoTipoParteProcessoJudicial"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoTipoParteProcessoJudicial = Convert.ToInt64(reader["CodigoTipoParteProcessoJudicial"].ToString(), Idioma.Cultura);

                            // Same pattern as the species code, against the
                            // TIPO_PARTE_PROCESSO_JUDICIAL domain.
                            if (processoJudicial.CodigoTipoParteProcessoJudicial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.TIPO_PARTE_PROCESSO_JUDICIAL, Convert.ToInt32(processoJudicial.CodigoTipoParteProcessoJudicial.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicial.DescricaoTipoParteProcessoJudicial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (!reader["CodigoTipoProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoTipoProcesso = Convert.ToInt64(reader["CodigoTipoProcesso"].ToString(), Idioma.Cultura);

                            // Same pattern again, against the TIPO_PROCESSO domain.
                            if (processoJudicial.CodigoTipoProcesso != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.TIPO_PROCESSO, Convert.ToInt32(processoJudicial.CodigoTipoProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicial.DescricaoTipoProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        // Text columns are copied with ToString and skipped when NULL, so on the
                        // entity a NULL column and a property that was never set cannot be told
                        // apart.
                        if (!reader["TextoIdentificacaoJuizoInstancia"].Equals(DBNull.Value))
                        {
                            processoJudicial.TextoIdentificacaoJuizoInstancia = reader["TextoIdentificacaoJuizoInstancia"].ToString();
                        }

                        if (!reader["DataInstauracaoProcesso"].Equals(DBNull.Value))
                        {
                            // The date goes through its string form and is parsed back with
                            // Idioma.Cultura.
                            processoJudicial.DataInstauracaoProcesso = Convert.ToDateTime(reader["DataInstauracaoProcesso"].ToString(), Idioma.Cultura);
                        }

                        if (!reader["TextoParteProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.TextoParteProcesso = reader["TextoParteProcesso"].ToString();
                        }

                        if (!reader["ValorBemDireitoEnvolvido"].Equals(DBNull.Value))
                        {
                            // ValorBemDireitoEnvolvido is kept as text, unlike ValorProvisionado
                            // below, which is parsed to decimal.
                            processoJudicial.ValorBemDireitoEnvolvido = reader["ValorBemDireitoEnvolvido"].ToString();
                        }

                        if (!reader["DescricaoPrincipalFato"].Equals(DBNull.Value))
                        {
                            processoJudicial.DescricaoPrincipalFato = reader["DescricaoPrincipalFato"].ToString();
                        }

                        // Only the code is read here; its description needs no separate lookup
                        // because the LEFT JOIN already supplied it as DescricaoChancePerda.
                        if (!reader["CodigoChancePerda"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoChancePerda = Convert.ToInt64(reader["CodigoChancePerda"].ToString(), Idioma.Cultura);
                        }

                        // This column is also NULL when CodigoChancePerda itself is NULL, since
                        // the join equality cannot match a NULL code.
                        if (!reader["DescricaoChancePerda"].Equals(DBNull.Value))
                        {
                            processoJudicial.DescricaoChancePerda = reader["DescricaoChancePerda"].ToString();
                        }

                        if (!reader["DescricaoAnaliseImpactoPerda"].Equals(DBNull.Value))
                        {
                            processoJudicial.DescricaoAnaliseImpactoPerda = reader["DescricaoAnaliseImpactoPerda"].ToString();
                        }

                        if (!reader["ValorProvisionado"].Equals(DBNull.Value))
                        {
                            // Parsed with Idioma.Cultura; for example, under a culture that uses a
                            // comma as decimal separator the text "1500,75" parses to 1500.75.
                            processoJudicial.ValorProvisionado = Convert.ToDecimal(reader["ValorProvisionado"].ToString(), Idioma.Cultura);
                        }

                        // Every entity returned by this read carries TipoAcaoRealizada.Nula, set
                        // after all fields are filled.
                        processoJudicial.TipoAcaoRealizada = TipoAcaoRealizada.Nula;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return processoJudicial;
        }

        /// <summary>
        /// Método para listar em repositório persistente
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial documento</param>
        /// <param name="numeroVersaoDominio">número versão domínio</param>
        /// <value>número sequencial documento</value>
        public IList<ProcessoJudicial> Listar(long numeroSequencialDocumento, int numeroVersaoDominio)
        {
            // Remains null only when an exception is thrown, and then the exception propagates
            // instead of a return; after a successful query the result is a list, empty when the
            // document has no cases.
            IList<ProcessoJudicial> processosJudiciais = null;

            try
            {
                StringBuilder sbComando = new StringBuilder();

                // Same column list and LEFT JOIN as Selecionar, but filtered only by document
                // number, so every case row of the document comes back, newest instauration date
                // first.
                sbComando.Append(" SELECT ");
                sbComando.Append(" Processo.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sbComando.Append(" Processo.NUM_IDT_PRCN_JUDI NumeroIdentificacaoProcedimentoJudicial, ");
                sbComando.Append(" Processo.COD_ESPE_PROS  CodigoEspecieProcesso, ");
                sbComando.Append(" Processo.COD_TIPO_PATE_PROS_JUDI  CodigoTipoParteProcessoJudicial, ");
                sbComando.Append(" Processo.COD_TIPO_PROS  CodigoTipoProcesso, ");
                sbComando.Append(" Processo.TXT_IDT_JUZO_ISTA TextoIdentificacaoJuizoInstancia, ");
                sbComando.Append(" Processo.DATA_INTA_PROS_JUDI DataInstauracaoProcesso, ");
                sbComando.Append(" Processo.TXT_PATE_PROS TextoParteProcesso, ");
                sbComando.Append(" Processo.VAL_BEM_DIR_ENVLDO ValorBemDireitoEnvolvido, ");
                sbComando.Append(" Processo.DESC_PRIN_FATO DescricaoPrincipalFato, ");
                sbComando.Append(" Processo.COD_CHAN_PERD CodigoChancePerda, ");
                sbComando.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoChancePerda, ");
                sbComando.Append(" Processo.DESC_ANLT_IPAC_PERD DescricaoAnaliseImpactoPerda, ");
                sbComando.Append(" Processo.VAL_PRVS ValorProvisionado ");
                sbComando.Append(" FROM TFREPROS_JUDI Processo ");
                sbComando.Append(" LEFT JOIN TFREDET_DOMI DetalheDominio ON ");
                sbComando.Append(" Processo.COD_CHAN_PERD = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sbComando.Append(" AND DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio ");
                sbComando.Append(" AND DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio ");
                sbComando.Append(" WHERE Processo.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sbComando.Append(" ORDER BY Processo.DATA_INTA_PROS_JUDI DESC ");

                Database.CreateSqlStringCommand(sbComando.ToString());

                // The document number is the only row filter; the other three parameters only
                // narrow which loss-chance description joins.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.PROCESSO_JUDICIAL);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created inside the using block once the query has run, so an empty result
                    // yields an empty list rather than null.
                    processosJudiciais = new List<ProcessoJudicial>();

                    DetalheDominio detalheDominio = null;
                    // One helper serves every row; each row with nonzero species, party type and
                    // process type codes costs up to three extra lookups, so a document with 4
                    // such cases makes 12 lookups besides the main query.
                    DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);

                    while (reader.Read())
                    {
                        // A new entity per row, so no value carries over from one case into the
                        // next; fields whose column is NULL keep the entity's defaults.
                        ProcessoJudicial processoJudicial = new ProcessoJudicial();
                        processoJudicial.Documento.NumeroSequencialDocumento = Convert.ToInt32(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        if (!reader["NumeroIdentificacaoProcedimentoJudicial"].Equals(DBNull.Value))
                        {
                            processoJudicial.NumeroIdentificacaoProcedimentoJudicial = Convert.ToInt32(reader["NumeroIdentificacaoProcedimentoJudicial"].ToString(), Idioma.Cultura);
                        }

                        if (!reader["CodigoEspecieProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoEspecieProcesso = Convert.ToInt64(reader["CodigoEspecieProcesso"].ToString(), Idioma.Cultura);

                            if (processoJudicial.CodigoEspecieProcesso != 0)
                            {
                                // Mirrors Selecionar: a zero code skips the lookup and a null
                                // result leaves the description unset.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ESPECIE_PROCESSO, Convert.ToInt32(processoJudicial.CodigoEspecieProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicial.DescricaoEspecieProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (!reader["CodigoTipoParteProcessoJudicial"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoTipoParteProcessoJudicial = Convert.ToInt64(reader["CodigoTipoParteProcessoJudicial"].ToString(), Idioma.Cultura);

                            if (processoJudicial.CodigoTipoParteProcessoJudicial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.TIPO_PARTE_PROCESSO_JUDICIAL, Convert.ToInt32(processoJudicial.CodigoTipoParteProcessoJudicial.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicial.DescricaoTipoParteProcessoJudicial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (!reader["CodigoTipoProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoTipoProcesso = Convert.ToInt64(reader["CodigoTipoProcesso"].ToString(), Idioma.Cultura);

                            if (processoJudicial.CodigoTipoProcesso != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.TIPO_PROCESSO, Convert.ToInt32(processoJudicial.CodigoTipoProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicial.DescricaoTipoProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (!reader["TextoIdentificacaoJuizoInstancia"].Equals(DBNull.Value))
                        {
                            processoJudicial.TextoIdentificacaoJuizoInstancia = reader["TextoIdentificacaoJuizoInstancia"].ToString();
                        }

                        if (!reader["DataInstauracaoProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.DataInstauracaoProcesso = Convert.ToDateTime(reader["DataInstauracaoProcesso"].ToString(), Idioma.Cultura);
                        }

                        if (!reader["TextoParteProcesso"].Equals(DBNull.Value))
                        {
                            processoJudicial.TextoParteProcesso = reader["TextoParteProcesso"].ToString();
                        }

                        if (!reader["ValorBemDireitoEnvolvido"].Equals(DBNull.Value))
                        {
                            processoJudicial.ValorBemDireitoEnvolvido = reader["ValorBemDireitoEnvolvido"].ToString();
                        }

                        if (!reader["DescricaoPrincipalFato"].Equals(DBNull.Value))
                        {
                            processoJudicial.DescricaoPrincipalFato = reader["DescricaoPrincipalFato"].ToString();
                        }

                        if (!reader["CodigoChancePerda"].Equals(DBNull.Value))
                        {
                            processoJudicial.CodigoChancePerda = Convert.ToInt64(reader["CodigoChancePerda"].ToString(), Idioma.Cultura);
                        }

                        if (!reader["DescricaoChancePerda"].Equals(DBNull.Value))
                        {
                            processoJudicial.DescricaoChancePerda = reader["DescricaoChancePerda"].ToString();
                        }

                        if (!reader["DescricaoAnaliseImpactoPerda"].Equals(DBNull.Value))
                        {
                            processoJudicial.DescricaoAnaliseImpactoPerda = reader["DescricaoAnaliseImpactoPerda"].ToString();
                        }

                        if (!reader["ValorProvisionado"].Equals(DBNull.Value))
                        {
                            processoJudicial.ValorProvisionado = Convert.ToDecimal(reader["ValorProvisionado"].ToString(), Idioma.Cultura);
                        }

                        processoJudicial.TipoAcaoRealizada = TipoAcaoRealizada.Nula;

                        // Entities are appended in reader order, so the list keeps the SQL
                        // ordering, latest instauration date first.
                        processosJudiciais.Add(processoJudicial);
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

            return processosJudiciais;
        }

        /// <summary>
        /// Método para buscar quantidade de registros
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial documento</param>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The initial -1 is overwritten on success; on failure the exception propagates, so -1
            // is not returned by any path here.
            long quantidade = -1;

            try
            {
                StringBuilder sbComando = new StringBuilder();

                // COUNT(*) counts every case row of the document, including rows whose other
                // columns are NULL; a document with no cases gives 0.
                sbComando.Append(" SELECT COUNT(*) ");
                sbComando.Append(" FROM TFREPROS_JUDI ");
                sbComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sbComando.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar is converted through its string form to Int64; for example a count of
                // 3 becomes "3" and then 3.
                quantidade = Convert.ToInt64(Database.ExecuteScalar().ToString());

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

        #region IDisposable Members

        /// <summary>
        /// Only a call with disposing true reaches FecharConexao here; base.Dispose runs in the
        /// finally in every case, even if FecharConexao throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Libera os recursos gerenciados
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

        /// <summary>
        /// Closes the held connection only when there is one and it is not already closed, so
        /// calling it twice, or from both a method's finally and Dispose, does nothing the second
        /// time.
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
