/*
 * Maps ProcessoJudicialParteContrariaAdministrador entities to rows of
 * TFREPROS_JUDI_PATE_CNTR_ADM, where a single row is addressed by NUM_SEQ_DOCM together with
 * NUM_IDT_PROS_PATE_CNTR. Each data method drives the inherited Database object in the same order:
 * build the SQL text, call CreateSqlStringCommand, add named parameters, execute, then call
 * FecharConexao in a finally block. Salvar writes the identifier produced by the insert back onto
 * the entity, and Selecionar, Excluir and Atualizar later use that value to reach one row.
 * Selecionar and Listar rebuild entities from a reader, taking one description from a LEFT JOIN
 * and four others from DetalheDominioDados lookups.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Database is inherited from DadosBase. Every method below uses it as a single current
    /// command, so a new CreateSqlStringCommand call has to come before the AddInParameter calls
    /// that belong to it.
    /// </summary>
    public class ProcessoJudicialParteContrariaAdministradorDados : DadosBase
    {
        /// <summary>
        /// The expected value of the constructor's assinatura argument. Any other value makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "A92C87FA-E831-40b6-9064-1CD1F4B13CA4";
        /// <summary>
        /// The signature passed when Selecionar and Listar build a DetalheDominioDados to look up
        /// code descriptions.
        /// </summary>
        private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";

        private IDbConnection _conexao;
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first with the same database and signature, and the check
        /// comes afterwards. A wrong signature therefore still reaches DadosBase before the
        /// exception stops the caller from getting an instance.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // C# string != compares ordinally and with case. A signature that differs from
            // ASSINATURA only in letter case is rejected as well.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Realiza a inclusão de um objeto ProcessoJudicialParteContrariaAdministrador no banco de dados.
        /// </summary>
        /// <param name="processoJudicialParteContrariaAdministrador">Entidade a ser incluída no banco.</param>
        public void Salvar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {
            // Only the entity itself is checked here. If its Documento is null, the method fails
            // later with a NullReferenceException, when NumeroSequencialDocumento is read for the
            // first parameter.
            if (processoJudicialParteContrariaAdministrador == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder texto = new StringBuilder();

                // NUM_IDT_PROS_PATE_CNTR is not in the column list. The database gives the case
                // identifier, read back below, which Excluir and Atualizar need later to address one row.
                texto.Append(" INSERT INTO TFREPROS_JUDI_PATE_CNTR_ADM ( ");
                // The thirteen columns listed here pair up by position with the thirteen
                // placeholders after VALUES. Adding a column means adding a placeholder at the
                // same position and a matching AddInParameter call below.
                texto.Append(" NUM_SEQ_DOCM, ");
                texto.Append(" COD_ESPE_PROS, ");
                texto.Append(" COD_TIPO_PATE_PROS_JUDI, ");
                texto.Append(" COD_TIPO_PATE_CNTR_PROS_JUDI, ");
                texto.Append(" COD_TIPO_PROS, ");
                texto.Append(" TXT_IDT_JUZO_ISTA, ");
                texto.Append(" DATA_INTA_PROS_PATE_CNTR, ");
                texto.Append(" TXT_PATE_PROS, ");
                texto.Append(" VAL_BEM_DIR_ENVLDO, ");
                texto.Append(" DESC_PRIN_FATO, ");
                texto.Append(" COD_CHAN_PERD, ");
                texto.Append(" DESC_ANLT_IPAC_PERD, ");
                texto.Append(" VAL_PRVS ");
                texto.Append(" ) VALUES ( ");
                texto.Append(" @NumeroSequencialDocumento, ");
                texto.Append(" @CodigoEspecieProcesso, ");
                texto.Append(" @CodigoTipoParteProcessoJudicial, ");
                texto.Append(" @CodigoTipoParteContrariaProcessoJudicial, ");
                texto.Append(" @CodigoTipoProcesso, ");
                texto.Append(" @TextoIdentificacaoJuizoInstancia, ");
                texto.Append(" @DataInstauracaoProcessoParteContraria, ");
                texto.Append(" @TextoParteProcesso, ");
                texto.Append(" @ValorBemDireitoEnvolvido, ");
                texto.Append(" @DescricaoPrincipalFato, ");
                texto.Append(" @CodigoChancePerda, ");
                texto.Append(" @DescricaoAnaliseImpactoPerda, ");
                texto.Append(" @ValorProvisionado ");
                texto.Append(" ) ");

                // The parameters are added only after the command text is set up, the same order
                // every method here keeps. Each parameter name must match a placeholder in the
                // text above.
                Database.CreateSqlStringCommand(texto.ToString());

                // The document number comes from the nested Documento object, not from a property
                // of the entity itself.
                Database.AddInParameter("@NumeroSequencialDocumento", processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoEspecieProcesso", processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso);
                // The property is CodigoParteProcessoJudicial, while the parameter and the column
                // carry Tipo in their names. Atualizar and both readers use this same pairing, and
                // the next parameter follows the same pattern for the contrary party.
                Database.AddInParameter("@CodigoTipoParteProcessoJudicial", processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial);
                Database.AddInParameter("@CodigoTipoParteContrariaProcessoJudicial", processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial);
                Database.AddInParameter("@CodigoTipoProcesso", processoJudicialParteContrariaAdministrador.CodigoTipoProcesso);
                Database.AddInParameter("@TextoIdentificacaoJuizoInstancia", processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia);
                Database.AddInParameter("@DataInstauracaoProcessoParteContraria", processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria);
                Database.AddInParameter("@TextoParteProcesso", processoJudicialParteContrariaAdministrador.TextoParteProcesso);
                // ValorBemDireitoEnvolvido is held as text on the entity, and the readers fill it
                // with ToString. ValorProvisionado, by contrast, is parsed to decimal when read
                // back.
                Database.AddInParameter("@ValorBemDireitoEnvolvido", processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido);
                Database.AddInParameter("@DescricaoPrincipalFato", processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato);
                Database.AddInParameter("@CodigoChancePerda", processoJudicialParteContrariaAdministrador.CodigoChancePerda);
                Database.AddInParameter("@DescricaoAnaliseImpactoPerda", processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda);
                Database.AddInParameter("@ValorProvisionado", processoJudicialParteContrariaAdministrador.ValorProvisionado);

                // The insert runs as its own command. The affected row count that ExecuteNonQuery
                // returns is not used.
                Database.ExecuteNonQuery();

                // SELECT @@Identity returns the last identity value that SQL Server generated in
                // the current session. That is why it follows the insert directly, as a new
                // command with no parameters, and nothing else is inserted between the two.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar goes through ToString and int.Parse. For example, a returned 42
                // becomes NumeroIdentificacaoProcessoParteContraria 42 on the caller's entity. A
                // value beyond the int range, or text that is not an integer, throws instead, and
                // then the entity keeps its previous identifier even though the row was already
                // inserted.
                processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch
            {
                // A bare throw rethrows the same exception with its stack trace intact. The
                // finally block below runs in both outcomes, and every method in the class handles
                // errors the same way.
                throw;
            }
            finally
            {
                // This runs after success and after a rethrown failure alike, so each data method
                // ends by calling FecharConexao.
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui o registro passado como parâmetro, identificado pelo seu numero.
        /// </summary>
        /// <param name="processoJudicialParteContrariaAdministrador">Entidade que corresponde ao item a ser excluído.</param>
        public void Excluir(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {
            // Only the entity is checked for null. Its Documento and its identifier are read as
            // they are, so the identifier must be the one Salvar assigned or a reader loaded.
            if (processoJudicialParteContrariaAdministrador == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder texto = new StringBuilder();

                // If no row matches both keys, nothing is removed and no error follows, because
                // the affected count is not checked.
                texto.Append(" DELETE FROM TFREPROS_JUDI_PATE_CNTR_ADM ");
                // Both conditions are needed. NUM_SEQ_DOCM alone would delete every case of the
                // document, which is exactly what the long overload below does.
                texto.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                texto.Append(" AND NUM_IDT_PROS_PATE_CNTR = @NumeroIdentificacaoProcessoParteContraria ");

                Database.CreateSqlStringCommand(texto.ToString());

                // Example: for document 1001 with rows identified 1, 2 and 3, an entity carrying
                // 1001 and 2 removes only row 2 and leaves rows 1 and 3.
                Database.AddInParameter("@NumeroSequencialDocumento", processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoProcessoParteContraria", processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria);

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
        /// Exclui os registros passados como parâmetro, identificado pelo numero sequencial do documento.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            // A long cannot be null, so there is no guard here. Every row of the document is
            // deleted, and a document with no rows leaves the table unchanged without raising an
            // error.
            try
            {
                StringBuilder texto = new StringBuilder();

                texto.Append(" DELETE FROM TFREPROS_JUDI_PATE_CNTR_ADM ");
                texto.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // This uses the same parameter name as the single-row delete but has no second
                // condition. The result covers the whole document, for example three rows for a
                // document with three cases.
                Database.CreateSqlStringCommand(texto.ToString());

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
        /// Atualiza o objeto passado como parâmetro, no banco de dados.
        /// </summary>
        /// <param name="processoJudicialParteContrariaAdministrador">Entidade que corresponde a nova versão do objeto a ser atualizado.</param>
        /// <param name="processoJudicialParteContrariaAdministradorAnterior">Entidade que corresponde a versão do objeto anterior a ser atualizado.</param>
        public void Atualizar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador, ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministradorAnterior)
        {
            // Both entities are required. The new one supplies every column value written, and the
            // previous one supplies only the keys of the row to change.
            if (processoJudicialParteContrariaAdministrador == null || processoJudicialParteContrariaAdministradorAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder texto = new StringBuilder();

                // NUM_SEQ_DOCM and NUM_IDT_PROS_PATE_CNTR are not in the SET list, so an update
                // never moves a row to other keys. Any key values held by the new entity are
                // ignored.
                texto.Append(" UPDATE TFREPROS_JUDI_PATE_CNTR_ADM SET ");
                texto.Append(" COD_ESPE_PROS = @CodigoEspecieProcesso, ");
                texto.Append(" COD_TIPO_PATE_PROS_JUDI = @CodigoTipoParteProcessoJudicial, ");
                texto.Append(" COD_TIPO_PATE_CNTR_PROS_JUDI = @CodigoTipoParteContrariaProcessoJudicial, ");
                texto.Append(" COD_TIPO_PROS = @CodigoTipoProcesso, ");
                texto.Append(" TXT_IDT_JUZO_ISTA = @TextoIdentificacaoJuizoInstancia, ");
                texto.Append(" DATA_INTA_PROS_PATE_CNTR = @DataInstauracaoProcessoParteContraria, ");
                texto.Append(" TXT_PATE_PROS = @TextoParteProcesso, ");
                texto.Append(" VAL_BEM_DIR_ENVLDO = @ValorBemDireitoEnvolvido, ");
                texto.Append(" DESC_PRIN_FATO = @DescricaoPrincipalFato, ");
                texto.Append(" COD_CHAN_PERD = @CodigoChancePerda, ");
                texto.Append(" DESC_ANLT_IPAC_PERD = @DescricaoAnaliseImpactoPerda, ");
                texto.Append(" VAL_PRVS = @ValorProvisionado ");
                // The WHERE clause uses the Anterior parameters. Example: with a previous entity
                // for document 1001 and identifier 3, and a new entity with CodigoChancePerda 2,
                // row (1001, 3) gets COD_CHAN_PERD 2 and keeps both keys. If the previous keys
                // match no row, nothing changes and no error follows.
                texto.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                texto.Append(" AND NUM_IDT_PROS_PATE_CNTR = @NumeroIdentificacaoProcessoParteContrariaAnterior ");

                Database.CreateSqlStringCommand(texto.ToString());

                Database.AddInParameter("@CodigoEspecieProcesso", processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso);
                Database.AddInParameter("@CodigoTipoParteProcessoJudicial", processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial);
                Database.AddInParameter("@CodigoTipoParteContrariaProcessoJudicial", processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial);
                Database.AddInParameter("@CodigoTipoProcesso", processoJudicialParteContrariaAdministrador.CodigoTipoProcesso);
                Database.AddInParameter("@TextoIdentificacaoJuizoInstancia", processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia);
                Database.AddInParameter("@DataInstauracaoProcessoParteContraria", processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria);
                Database.AddInParameter("@TextoParteProcesso", processoJudicialParteContrariaAdministrador.TextoParteProcesso);
                Database.AddInParameter("@ValorBemDireitoEnvolvido", processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido);
                Database.AddInParameter("@DescricaoPrincipalFato", processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato);
                Database.AddInParameter("@CodigoChancePerda", processoJudicialParteContrariaAdministrador.CodigoChancePerda);
                Database.AddInParameter("@DescricaoAnaliseImpactoPerda", processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda);
                Database.AddInParameter("@ValorProvisionado", processoJudicialParteContrariaAdministrador.ValorProvisionado);
                // Both WHERE values come from the previous entity, including its nested Documento,
                // so that entity must carry a non-null Documento.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", processoJudicialParteContrariaAdministradorAnterior.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoProcessoParteContrariaAnterior", processoJudicialParteContrariaAdministradorAnterior.NumeroIdentificacaoProcessoParteContraria);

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
        /// Realiza uma consulta no banco de dados para a entidade ProcessoJudicialParteContrariaAdministrador especificado.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador da entidade.</param>
        /// <param name="numeroIdentificacaoProcessoParteContraria">Identificador da entidade.</param>
        /// <param name="numeroVersaoDominio">Identificador da entidade.</param>
        /// <returns>Uma instância da entidade ProcessoJudicialParteContrariaAdministrador.</returns>
        public ProcessoJudicialParteContrariaAdministrador Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoProcessoParteContraria, int numeroVersaoDominio)
        {
            // This stays null, and is returned as null, when no row matches the two keys.
            ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador = null;
            
            try
            {
                StringBuilder texto = new StringBuilder();

                texto.Append(" SELECT ");
                texto.Append(" Processo.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                texto.Append(" Processo.NUM_IDT_PROS_PATE_CNTR NumeroIdentificacaoProcessoParteContraria, ");
                texto.Append(" Processo.COD_ESPE_PROS  CodigoEspecieProcesso, ");
                texto.Append(" Processo.COD_TIPO_PATE_PROS_JUDI  CodigoTipoParteProcessoJudicial, ");
                texto.Append(" Processo.COD_TIPO_PATE_CNTR_PROS_JUDI  CodigoTipoParteContrariaProcessoJudicial, ");
                texto.Append(" Processo.COD_TIPO_PROS  CodigoTipoProcesso, ");
                texto.Append(" Processo.TXT_IDT_JUZO_ISTA TextoIdentificacaoJuizoInstancia, ");
                texto.Append(" Processo.DATA_INTA_PROS_PATE_CNTR DataInstauracaoProcessoParteContraria, ");
                texto.Append(" Processo.TXT_PATE_PROS TextoParteProcesso, ");
                texto.Append(" Processo.VAL_BEM_DIR_ENVLDO ValorBemDireitoEnvolvido, ");
                texto.Append(" Processo.DESC_PRIN_FATO DescricaoPrincipalFato, ");
                texto.Append(" Processo.COD_CHAN_PERD CodigoChancePerda, ");
                texto.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoChancePerda, ");
                texto.Append(" Processo.DESC_ANLT_IPAC_PERD DescricaoAnaliseImpactoPerda, ");
                texto.Append(" Processo.VAL_PRVS ValorProvisionado ");
                texto.Append(" FROM TFREPROS_JUDI_PATE_CNTR_ADM Processo ");
                // The join matches on the option code, domain table and version, so a case row
                // with no matching domain row is still returned. Its DescricaoChancePerda then
                // comes back as DBNull.
                texto.Append(" LEFT JOIN TFREDET_DOMI DetalheDominio ON ");
                // The subquery maps Idioma.IdiomaConfigurado through TFREIDIO.COD_IDIO_SO to
                // COD_IDIO. When no language row matches, the subquery yields NULL, so no domain
                // row joins and only the description is lost, not the case row.
                texto.Append(" Processo.COD_CHAN_PERD = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                // This limits the join to the domain table given by
                // TipoDominio.ProcessoJudicialParteContrariaAdministrador, so an equal
                // COD_OPC_DOMI from another domain table does not match COD_CHAN_PERD.
                texto.Append(" AND DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio ");
                // The version comes from the caller and is the same one passed to the four
                // DetalheDominioDados lookups below. All descriptions of one entity are therefore
                // read from a single domain version.
                texto.Append(" AND DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio ");
                texto.Append(" WHERE Processo.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                texto.Append(" Processo.NUM_IDT_PROS_PATE_CNTR = @NumeroIdentificacaoProcessoParteContraria ");
                // Only the first row is read below. If more than one row came back, the one with
                // the latest DATA_INTA_PROS_PATE_CNTR would be the one returned.
                texto.Append(" ORDER BY Processo.DATA_INTA_PROS_PATE_CNTR DESC ");

                Database.CreateSqlStringCommand(texto.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoProcessoParteContraria", numeroIdentificacaoProcessoParteContraria);
                // The enum goes in as its int value, which the join compares with COD_TAB_DOMI.
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.ProcessoJudicialParteContrariaAdministrador);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                // The same configured language is also passed to every DetalheDominioDados lookup
                // below, so the joined description and the looked-up ones share one language.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    DetalheDominio detalheDominio = null;
                    // One DetalheDominioDados is built per call, on this class's Database and with
                    // ASSINATURA_DETALHE_DOMINIO, and it serves all four lookups. detalheDominio
                    // is overwritten by each lookup and is only read right after it.
                    DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);

                    // At most one row becomes an entity, and any further rows are left unread.
                    // With no row, the method skips straight to the finally block and returns
                    // null.
                    if (reader.Read())
                    {
                        processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();

                        // This column is read without a DBNull check, so it is expected to hold a
                        // value. int.Parse throws OverflowException for a document number above
                        // 2147483647, even though the method's own parameter is a long.
                        processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        if (reader["NumeroIdentificacaoProcessoParteContraria"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria = int.Parse(reader["NumeroIdentificacaoProcessoParteContraria"].ToString(), Idioma.Cultura);
                        }

                        if (reader["CodigoEspecieProcesso"] != DBNull.Value)
                        {
                            // The code is parsed through its text with Idioma.Cultura. A stored 0
                            // is treated as no selection and skips the description lookup, leaving
                            // DescricaoEspecieProcesso unset.
                            processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso = long.Parse(reader["CodigoEspecieProcesso"].ToString(), Idioma.Cultura);

                            if (processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso != 0)
                            {
                                // The long code is turned into the lookup's int through ToString
                                // and int.Parse, so a code of 7 becomes the text 7 and then 7. A
                                // code outside the int range throws OverflowException here.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.EspecieProcessoAdministrativo, int.Parse(processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                // A code with no domain entry leaves the description at the new
                                // entity's default. The code itself is still kept on the entity.
                                if (detalheDominio != null)
                                {
                                    processoJudicialParteContrariaAdministrador.DescricaoEspecieProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        // This follows the same steps as the block above, looked up in
                        // TipoDominio.ParteProcessoJudicial: parse the code, skip when it is 0,
                        // look it up, and copy the description only if an entry was found.
                        if (reader["CodigoTipoParteProcessoJudicial"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial = long.Parse(reader["CodigoTipoParteProcessoJudicial"].ToString(), Idioma.Cultura);

                            if (processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ParteProcessoJudicial, int.Parse(processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicialParteContrariaAdministrador.DescricaoParteProcessoJudicial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        // The same steps again, this time against
                        // TipoDominio.ParteContrariaProcessoJudicial. The column
                        // COD_TIPO_PATE_CNTR_PROS_JUDI fills CodigoParteContrariaProcessoJudicial.
                        if (reader["CodigoTipoParteContrariaProcessoJudicial"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial = long.Parse(reader["CodigoTipoParteContrariaProcessoJudicial"].ToString(), Idioma.Cultura);

                            if (processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ParteContrariaProcessoJudicial, int.Parse(processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicialParteContrariaAdministrador.DescricaoParteContrariaProcessoJudicial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (reader["CodigoTipoProcesso"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.CodigoTipoProcesso = long.Parse(reader["CodigoTipoProcesso"].ToString(), Idioma.Cultura);

                            if (processoJudicialParteContrariaAdministrador.CodigoTipoProcesso != 0)
                            {
                                // COD_TIPO_PROS is looked up in
                                // TipoDominio.TipoProcessoAdministrativo, while COD_ESPE_PROS
                                // above goes to EspecieProcessoAdministrativo. Each TipoDominio
                                // decides which option list a code's description comes from.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.TipoProcessoAdministrativo, int.Parse(processoJudicialParteContrariaAdministrador.CodigoTipoProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    processoJudicialParteContrariaAdministrador.DescricaoTipoProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        // Text columns are copied as they are when not DBNull. A DBNull leaves the
                        // property at the default of a new entity.
                        if (reader["TextoIdentificacaoJuizoInstancia"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia = reader["TextoIdentificacaoJuizoInstancia"].ToString();
                        }

                        if (reader["DataInstauracaoProcessoParteContraria"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria = DateTime.Parse(reader["DataInstauracaoProcessoParteContraria"].ToString(), Idioma.Cultura);
                        }

                        if (reader["TextoParteProcesso"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.TextoParteProcesso = reader["TextoParteProcesso"].ToString();
                        }

                        if (reader["ValorBemDireitoEnvolvido"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido = reader["ValorBemDireitoEnvolvido"].ToString();
                        }

                        if (reader["DescricaoPrincipalFato"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato = reader["DescricaoPrincipalFato"].ToString();
                        }

                        if (reader["CodigoChancePerda"] != DBNull.Value)
                        {
                            // Only the code is parsed here. Its description comes from the joined
                            // DescricaoChancePerda column, not from a DetalheDominioDados lookup
                            // like the four codes above.
                            processoJudicialParteContrariaAdministrador.CodigoChancePerda = long.Parse(reader["CodigoChancePerda"].ToString(), Idioma.Cultura);
                        }

                        // This column is DBNull when the join found no domain row. In that case
                        // DescricaoChancePerda keeps its default while CodigoChancePerda is still
                        // set.
                        if (reader["DescricaoChancePerda"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.DescricaoChancePerda = reader["DescricaoChancePerda"].ToString();
                        }

                        if (reader["DescricaoAnaliseImpactoPerda"] != DBNull.Value)
                        {
                            processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda = reader["DescricaoAnaliseImpactoPerda"].ToString();
                        }

                        if (reader["ValorProvisionado"] != DBNull.Value)
                        {
                            // decimal.Parse reads the text with the separators of Idioma.Cultura.
                            // Under a culture whose decimal separator is a comma, for example, the
                            // text 1500,75 is read as 1500.75.
                            processoJudicialParteContrariaAdministrador.ValorProvisionado = decimal.Parse(reader["ValorProvisionado"].ToString(), Idioma.Cultura);
                        }

                        // Marks the entity as read from the database. It is set only after all
                        // fields are filled.
                        processoJudicialParteContrariaAdministrador.TipoAcaoRealizada = TipoAcaoRealizada.Consultado;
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

            // This returns null when no row matched. Failures never reach this line, because they
            // are rethrown.
            return processoJudicialParteContrariaAdministrador;
        }

        /// <summary>
        /// Realiza uma consulta no banco de dados para lista de ProcessoJudicialParteContrariaAdministrador.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador da entidade.</param>
        /// <param name="numeroVersaoDominio">Identificador da entidade.</param>
        /// <returns>Uma coleção de instâncias da entidade ProcessoJudicialParteContrariaAdministrador.</returns>
        public IList<ProcessoJudicialParteContrariaAdministrador> Listar(long numeroSequencialDocumento, int numeroVersaoDominio)
        {
            // A new empty list is assigned once the reader opens, so a document with no rows
            // yields an empty list. The null starting value is never returned, because any failure
            // before that point is rethrown.
            IList<ProcessoJudicialParteContrariaAdministrador> lista = null;

            try
            {
                StringBuilder texto = new StringBuilder();

                texto.Append(" SELECT ");
                texto.Append(" Processo.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                texto.Append(" Processo.NUM_IDT_PROS_PATE_CNTR NumeroIdentificacaoProcessoParteContraria, ");
                texto.Append(" Processo.COD_ESPE_PROS  CodigoEspecieProcesso, ");
                texto.Append(" Processo.COD_TIPO_PATE_PROS_JUDI  CodigoTipoParteProcessoJudicial, ");
                texto.Append(" Processo.COD_TIPO_PATE_CNTR_PROS_JUDI  CodigoTipoParteContrariaProcessoJudicial, ");
                texto.Append(" Processo.COD_TIPO_PROS  CodigoTipoProcesso, ");
                texto.Append(" Processo.TXT_IDT_JUZO_ISTA TextoIdentificacaoJuizoInstancia, ");
                texto.Append(" Processo.DATA_INTA_PROS_PATE_CNTR DataInstauracaoProcessoParteContraria, ");
                texto.Append(" Processo.TXT_PATE_PROS TextoParteProcesso, ");
                texto.Append(" Processo.VAL_BEM_DIR_ENVLDO ValorBemDireitoEnvolvido, ");
                texto.Append(" Processo.DESC_PRIN_FATO DescricaoPrincipalFato, ");
                texto.Append(" Processo.COD_CHAN_PERD CodigoChancePerda, ");
                texto.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoChancePerda, ");
                texto.Append(" Processo.DESC_ANLT_IPAC_PERD DescricaoAnaliseImpactoPerda, ");
                texto.Append(" Processo.VAL_PRVS ValorProvisionado ");
                texto.Append(" FROM TFREPROS_JUDI_PATE_CNTR_ADM Processo ");
                // The join matches on the option code, table and version, so case rows that
                // joined no domain row at all are kept. Those rows come back with
                // DescricaoChancePerda as DBNull.
                texto.Append(" LEFT JOIN TFREDET_DOMI DetalheDominio ON ");
                texto.Append(" Processo.COD_CHAN_PERD = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                texto.Append(" AND DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio ");
                texto.Append(" AND DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio ");
                // Unlike Selecionar, only the document number filters the rows, so no identifier
                // parameter is added below.
                texto.Append(" WHERE Processo.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Rows arrive with the latest DATA_INTA_PROS_PATE_CNTR first. The list keeps that
                // order, because items are appended as they are read.
                texto.Append(" ORDER BY Processo.DATA_INTA_PROS_PATE_CNTR DESC ");

                Database.CreateSqlStringCommand(texto.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.ProcessoJudicialParteContrariaAdministrador);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<ProcessoJudicialParteContrariaAdministrador>();

                    DetalheDominio detalheDominio = null;
                    // As in Selecionar, one DetalheDominioDados serves every row. Each row can
                    // trigger up to four lookups, so a document with 5 rows can cause up to 20
                    // lookup calls besides the main query.
                    DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);

                    // Each row becomes a new entity, filled by the same field rules as Selecionar,
                    // including skipping a lookup when a code is 0.
                    while (reader.Read())
                    {
                        ProcessoJudicialParteContrariaAdministrador itemLista = new ProcessoJudicialParteContrariaAdministrador();

                        // The document number gets the same int.Parse with the same int range
                        // limit as in Selecionar, and it is read without a DBNull check.
                        itemLista.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        if (reader["NumeroIdentificacaoProcessoParteContraria"] != DBNull.Value)
                        {
                            itemLista.NumeroIdentificacaoProcessoParteContraria = int.Parse(reader["NumeroIdentificacaoProcessoParteContraria"].ToString(), Idioma.Cultura);
                        }

                        if (reader["CodigoEspecieProcesso"] != DBNull.Value)
                        {
                            itemLista.CodigoEspecieProcesso = long.Parse(reader["CodigoEspecieProcesso"].ToString(), Idioma.Cultura);

                            if (itemLista.CodigoEspecieProcesso != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.EspecieProcessoAdministrativo, int.Parse(itemLista.CodigoEspecieProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    itemLista.DescricaoEspecieProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (reader["CodigoTipoParteProcessoJudicial"] != DBNull.Value)
                        {
                            itemLista.CodigoParteProcessoJudicial = long.Parse(reader["CodigoTipoParteProcessoJudicial"].ToString(), Idioma.Cultura);

                            if (itemLista.CodigoParteProcessoJudicial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ParteProcessoJudicial, int.Parse(itemLista.CodigoParteProcessoJudicial.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    itemLista.DescricaoParteProcessoJudicial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (reader["CodigoTipoParteContrariaProcessoJudicial"] != DBNull.Value)
                        {
                            itemLista.CodigoParteContrariaProcessoJudicial = long.Parse(reader["CodigoTipoParteContrariaProcessoJudicial"].ToString(), Idioma.Cultura);

                            if (itemLista.CodigoParteContrariaProcessoJudicial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ParteContrariaProcessoJudicial, int.Parse(itemLista.CodigoParteContrariaProcessoJudicial.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    itemLista.DescricaoParteContrariaProcessoJudicial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (reader["CodigoTipoProcesso"] != DBNull.Value)
                        {
                            itemLista.CodigoTipoProcesso = long.Parse(reader["CodigoTipoProcesso"].ToString(), Idioma.Cultura);

                            if (itemLista.CodigoTipoProcesso != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.TipoProcessoAdministrativo, int.Parse(itemLista.CodigoTipoProcesso.ToString(), Idioma.Cultura), string.Empty, string.Empty);

                                if (detalheDominio != null)
                                {
                                    itemLista.DescricaoTipoProcesso = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }

                        if (reader["TextoIdentificacaoJuizoInstancia"] != DBNull.Value)
                        {
                            itemLista.TextoIdentificacaoJuizoInstancia = reader["TextoIdentificacaoJuizoInstancia"].ToString();
                        }

                        if (reader["DataInstauracaoProcessoParteContraria"] != DBNull.Value)
                        {
                            itemLista.DataInstauracaoProcessoParteContraria = DateTime.Parse(reader["DataInstauracaoProcessoParteContraria"].ToString(), Idioma.Cultura);
                        }

                        if (reader["TextoParteProcesso"] != DBNull.Value)
                        {
                            itemLista.TextoParteProcesso = reader["TextoParteProcesso"].ToString();
                        }

                        if (reader["ValorBemDireitoEnvolvido"] != DBNull.Value)
                        {
                            itemLista.ValorBemDireitoEnvolvido = reader["ValorBemDireitoEnvolvido"].ToString();
                        }

                        if (reader["DescricaoPrincipalFato"] != DBNull.Value)
                        {
                            itemLista.DescricaoPrincipalFato = reader["DescricaoPrincipalFato"].ToString();
                        }

                        if (reader["CodigoChancePerda"] != DBNull.Value)
                        {
                            itemLista.CodigoChancePerda = long.Parse(reader["CodigoChancePerda"].ToString(), Idioma.Cultura);
                        }

                        // This is DBNull when this row's COD_CHAN_PERD found no domain row in the
                        // join. The item then keeps its default description.
                        if (reader["DescricaoChancePerda"] != DBNull.Value)
                        {
                            itemLista.DescricaoChancePerda = reader["DescricaoChancePerda"].ToString();
                        }

                        if (reader["DescricaoAnaliseImpactoPerda"] != DBNull.Value)
                        {
                            itemLista.DescricaoAnaliseImpactoPerda = reader["DescricaoAnaliseImpactoPerda"].ToString();
                        }

                        if (reader["ValorProvisionado"] != DBNull.Value)
                        {
                            itemLista.ValorProvisionado = decimal.Parse(reader["ValorProvisionado"].ToString(), Idioma.Cultura);
                        }

                        // Set on each item before it is added, so every entity in the returned
                        // list is marked Consultado.
                        itemLista.TipoAcaoRealizada = TipoAcaoRealizada.Consultado;

                        lista.Add(itemLista);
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

            return lista;
        }

        /// <summary>
        /// Realiza uma consulta no banco de dados e retorna a quantidade de registros existentes.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento completo.</param>
        /// <returns>Quantidade de registros existentes.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The -1 starting value is never returned. A failure is rethrown, and on success the
            // count replaces it.
            long retorno = -1;

            try
            {
                StringBuilder texto = new StringBuilder();

                // COUNT(*) counts every row of the document. The result is 0 when the document has
                // none and, for example, 3 for a document with three cases.
                texto.Append(" SELECT COUNT(*) ");
                texto.Append(" FROM TFREPROS_JUDI_PATE_CNTR_ADM ");
                texto.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(texto.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar is read as text and parsed into a long, so the count comes back as a
                // plain number.
                retorno = long.Parse(Database.ExecuteScalar().ToString());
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
        /// Efetua a liberação dos recursos alocados pelos objetos utilizados na camada de dados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Cleanup here runs only when disposing is true. When disposing is false, only the
            // base class's Dispose runs.
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        //Liberando recursos.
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
                // base.Dispose runs in the finally block, so the base class still releases its
                // resources even if FecharConexao throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// It checks for null and for an already closed state before calling Close. The repeated
        /// calls from each finally block and from Dispose therefore do nothing more when the
        /// connection is absent or already closed.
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
