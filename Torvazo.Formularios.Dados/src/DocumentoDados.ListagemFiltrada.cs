/*
 * Reads document rows from TFREDOCM, joining the register, company, file-situation and, in some
 * queries, domain tables, and turns each row into a Documento through CarregarDocumento before
 * copying joined columns onto its CompanhiaAberta and SituacaoArquivo parts. Each method builds
 * its SQL text in a StringBuilder and appends optional conditions only when an argument differs
 * from its "no filter" sentinel. It then calls Database.CreateSqlStringCommand, adds the
 * parameters the text refers to, and runs Database.ExecuteReader, in that order. The parameter
 * checks mirror the text checks, so a placeholder never lacks its value. Exceptions are rethrown
 * unchanged, and FecharConexao is called in every finally block, so it runs whether the query
 * succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;


namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {
        /// <summary>
        /// Método responsável pela seleção  da última versão disponivel do documento anterior ao documento a ser visualizado.
        /// </summary> 
        /// <param name="codigoTipoDocumento">Código do tipo do documento a ser pesquisado.</param>
        /// <param name="numeroSequencialRegistroNorrovio">Número sequencial do Registro, para localização das pastas físicas correspondentes aos documentos.</param>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento a ser desconsiderado.</param>
        /// <returns>Retorna uma instância da classe Documento.</returns>
        public Documento SelecionarUltimaVersao(int codigoTipoDocumento, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        {
            // Stays null when no earlier version exists, so the caller gets null; Selecionar below
            // returns an empty Documento instead.
            Documento documento = null;

            try
            {
                // Each alias becomes the column name the data reader exposes to CarregarDocumento,
                // so renaming an alias changes the name the row is read under.
                StringBuilder query = new StringBuilder();
                query.Append("SELECT ");
                query.Append("NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append("DATA_REF_DOCM DataReferenciaDocumento, ");
                query.Append("NUM_VERS_DOCM NumeroVersaoDocumento, ");
                query.Append("IND_PEND_DOCM IndicadorPendenciaDocumento, ");
                query.Append("IND_ARQ_VLID IndicadorArquivoValido, ");
                query.Append("COD_MOED CodigoMoeda, ");
                query.Append("COD_ESCA_MOED CodigoEscalaMoeda, ");
                query.Append("COD_ESCA_QTE CodigoEscalaQuantidade, ");
                query.Append("DATA_GERA_ARQ DataGeracaoArquivo, ");
                query.Append("TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo, ");
                // This lookup selects the stored original file image, whereas the listings and
                // Selecionar select NULL under the same alias, so only this query brings that
                // column's data back.
                query.Append("IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal, ");
                query.Append("COD_TIPO_APRE CodigoTipoApresentacao, ");
                query.Append("NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio, ");
                query.Append("COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento, ");
                query.Append("NUM_PROT_ENTR ProtocoloEntrega, ");
                query.Append("DATA_ENTR DataEntrega, ");
                query.Append("NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega, ");
                query.Append("NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema, ");
                query.Append("NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema, ");
                query.Append("NUM_DOCM_RELC NumeroDocumentoRelacionado, ");
                query.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                query.Append("NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                query.Append("NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio ");
                query.Append("FROM TFREDOCM ");

                // For the ITR_DFP type the filter uses the fixed codes 2 and 8 instead of the
                // caller's code, so an earlier version may be of either of those two types; for
                // any other type only the same type code matches.
                if (codigoTipoDocumento != (int)TipoDocumento.ITR_DFP)
                {
                    query.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                }
                else
                {
                    query.Append("WHERE COD_TIPO_DOCM IN (2, 8) ");
                }

                // Candidates must belong to the same register and can never be the target document
                // itself.
                query.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                query.Append("AND NUM_SEQ_DOCM <> @NumeroSequencialDocumento ");
                // A row counts as earlier when its reference date is before the target's, or when
                // the dates match and its version number is lower. Example: target at reference
                // date D with version 3; rows dated before D qualify with any version, rows at D
                // qualify with versions 1 and 2, and a row at D with version 4 does not. If no
                // document has the given number, each subquery yields NULL, every comparison is
                // unknown, and no row is returned.
                query.Append("AND (DATA_REF_DOCM < (SELECT D.DATA_REF_DOCM FROM TFREDOCM D WHERE D.NUM_SEQ_DOCM = @NumeroSequencialDocumento) ");
                query.Append("OR (DATA_REF_DOCM = (SELECT D.DATA_REF_DOCM FROM TFREDOCM D WHERE D.NUM_SEQ_DOCM = @NumeroSequencialDocumento) ");
                query.Append("AND NUM_VERS_DOCM < (SELECT D.NUM_VERS_DOCM FROM TFREDOCM D WHERE D.NUM_SEQ_DOCM = @NumeroSequencialDocumento))) ");
                // Sorting newest date first and then highest version first, together with reading
                // only the first row, picks the closest earlier version; in the example above that
                // is the row at D with version 2 when it exists.
                query.Append("ORDER BY DATA_REF_DOCM DESC,NUM_VERS_DOCM  DESC  ");

                /* Cria parametros do DataBase */
                Database.CreateSqlStringCommand(query.ToString());
                /* Adiciona parametros ao DataBase */
                if (codigoTipoDocumento != (int)TipoDocumento.ITR_DFP)
                {
                    // Bound only in the branch whose text contains the @CodigoTipoDocumento
                    // placeholder, so the parameter list matches the query text.
                    Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                }
                
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                // This one parameter feeds the exclusion condition and all three subqueries.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is read; any later rows are older versions and are
                    // ignored.
                    if (dataReader.Read())
                    {
                        documento = this.CarregarDocumento(dataReader);
                    }
                }
            }
            catch
            {
                // Rethrows the same exception with its stack intact; the finally block still runs.
                throw;
            }
            finally
            {
                // Runs after the using block has disposed the reader, whether the query returned a
                // row, returned none, or threw.
                FecharConexao();
            }

            return documento;
        }

        
        /// <summary>
        /// Lists documents with their type description in the configured language, company data and
        /// file situation. A filter is applied only when its argument differs from its sentinel:
        /// DateTime.MinValue for either date, "-1" for empresa, -1 for tipoDocumento, status and
        /// visualizacao, and 0 for codigoInstituicao and situacaoAdministrativa.
        /// numeroVersaoDominio is always applied and selects which domain version supplies the
        /// description.
        /// </summary>
        public List<Documento> Listar(DateTime dataDe, DateTime dataAte, string empresa, int tipoDocumento, int status, int visualizacao, int codigoInstituicao, short numeroVersaoDominio, int situacaoAdministrativa)
        {
            // Returned empty, not null, when no row matches.
            List<Documento> documentos = new List<Documento>();

            try
            {
                StringBuilder query = new StringBuilder();
                // DISTINCT merges rows that differ only in joined rows whose columns are not
                // selected, such as several matching history entries for one document when the
                // history join is added.
                query.Append("SELECT DISTINCT");
                query.Append(" Documento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", Documento.COD_TIPO_DOCM CodigoTipoDocumento");
                query.Append(", DetalheDominio.DESC_OPC_DOMI DescricaoTipoDocumento ");
                query.Append(", Documento.DATA_REF_DOCM DataReferenciaDocumento");
                query.Append(", Documento.NUM_VERS_DOCM NumeroVersaoDocumento");
                query.Append(", Documento.IND_PEND_DOCM IndicadorPendenciaDocumento");
                query.Append(", Documento.IND_ARQ_VLID IndicadorArquivoValido");
                query.Append(", Documento.COD_MOED CodigoMoeda");
                query.Append(", Documento.COD_ESCA_MOED CodigoEscalaMoeda");
                query.Append(", Documento.COD_ESCA_QTE CodigoEscalaQuantidade");
                query.Append(", Documento.DATA_GERA_ARQ DataGeracaoArquivo");
                query.Append(", Documento.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                // The image column is selected as NULL under the same alias, so CarregarDocumento
                // still finds the column but no file content is fetched for the list.
                query.Append(", NULL ImagemObjetoArquivoOriginal");
                query.Append(", Documento.COD_TIPO_APRE CodigoTipoApresentacao");
                query.Append(", Documento.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio");
                query.Append(", Documento.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                query.Append(", Documento.NUM_PROT_ENTR ProtocoloEntrega");
                query.Append(", Documento.DATA_ENTR DataEntrega");
                query.Append(", Documento.NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega");
                query.Append(", Documento.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema");
                query.Append(", Documento.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema");
                query.Append(", Documento.NUM_DOCM_RELC NumeroDocumentoRelacionado");
                query.Append(", Documento.NUM_VERS_LITE NumeroVersaoLiteral");
                query.Append(", Documento.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo");
                query.Append(", Documento.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                query.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                query.Append(", RegistroNorrovio.COD_TIPO_PAR CodigoTipoParticipante");
                query.Append(", SituacaoArquivo.COD_SITU_ARQ Status");
                query.Append(", SituacaoArquivo.IND_EXIB_ARQ_SITE Visualizacao");
                query.Append(", CompanhiaAberta.NOME_RSOC_COAB RazaoSocial");
                query.Append(" FROM");
                query.Append(" TFREDOCM Documento");
                query.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON");
                query.Append(" Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                query.Append(" INNER JOIN TFRECOAB CompanhiaAberta ON");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO = CompanhiaAberta.NUM_SEQ_REG_NORROVIO");
                query.Append(" INNER JOIN TFRESITU_ARQ SituacaoArquivo ON");
                query.Append(" Documento.NUM_SEQ_DOCM = SituacaoArquivo.NUM_SEQ_DOCM");
                query.Append(" INNER JOIN TFREDOMI Dominio ON");
                query.Append(" Documento.COD_TIPO_DOCM = Dominio.COD_OPC_DOMI");
                query.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON");
                query.Append(" Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI AND ");
                query.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI AND ");
                // The description is chosen for the language whose system code equals
                // Idioma.IdiomaConfigurado. If that code has no row in TFREIDIO, the subquery
                // yields NULL, the equality is never true, and the inner join drops every
                // document, so the list comes back empty.
                query.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");

                // As an inner join, this keeps only documents that have at least one history row
                // for the same register. Any nonzero situacaoAdministrativa, even one the switch
                // below does not handle, therefore narrows the result to documents with history.
                if (situacaoAdministrativa != 0)
                {
                    query.Append(" INNER JOIN TFREHIST_ACAO HistoricoAcao ON");
                    query.Append(" Documento.NUM_SEQ_DOCM = HistoricoAcao.NUM_SEQ_DOCM AND ");
                    query.Append(" Documento.NUM_SEQ_REG_NORROVIO = HistoricoAcao.NUM_SEQ_REG_NORROVIO ");
                }


                // Every fragment appended to this builder ends with "AND ", so the last four
                // characters can be cut off once all conditions are in.
                StringBuilder clausulaWhere = new StringBuilder();

                clausulaWhere.Append(" WHERE");

                // These two domain conditions are always present. They pin the type description to
                // the document-type domain table and to the requested domain version.
                clausulaWhere.Append(" Dominio.COD_TAB_DOMI = @CodigoTabelaDominio AND ");
                clausulaWhere.Append(" Dominio.NUM_VERS_DOMI = @NumeroVersaoDominio AND ");

                // When both dates are given, BETWEEN includes both ends. When only one is given,
                // the comparison is strict, so a document dated exactly on that bound is left out.
                if (dataDe != DateTime.MinValue || dataAte != DateTime.MinValue)
                {
                    if (dataDe != DateTime.MinValue && dataAte != DateTime.MinValue)
                    {
                        //Faz a pesquisa entre duas datas.
                        clausulaWhere.Append(" (Documento.DATA_REF_DOCM BETWEEN @DataDe AND @DataAte) AND ");
                    }
                    else if (dataDe != DateTime.MinValue && dataAte == DateTime.MinValue)
                    {
                        // Although no space precedes AND here, the fragment still ends with "AND
                        // ", which the trimming step relies on.
                        clausulaWhere.Append(" (Documento.DATA_REF_DOCM > @DataDe)AND ");
                    }
                    else if (dataDe == DateTime.MinValue && dataAte != DateTime.MinValue)
                    {
                        clausulaWhere.Append(" (Documento.DATA_REF_DOCM < @DataAte) AND ");
                    }
                }

                // A status of -1 skips both this condition and the @SituacaoArquivo parameter
                // further down; the two checks must stay identical.
                if (status != -1)
                {
                    clausulaWhere.Append(" (SituacaoArquivo.COD_SITU_ARQ = @SituacaoArquivo) AND ");
                }

                if (visualizacao != -1)
                {
                    clausulaWhere.Append(" (SituacaoArquivo.IND_EXIB_ARQ_SITE = @ExibeSite) AND ");
                }

                // Compared by value with "-1"; a null empresa is not equal to it, so the condition
                // and its parameter are still added.
                if (empresa != "-1")
                {
                    clausulaWhere.Append(" (RegistroNorrovio.COD_NORROVIO = @CodigoNORROVIO) AND ");
                }

                if (tipoDocumento != -1)
                {
                    clausulaWhere.Append(" (Documento.COD_TIPO_DOCM = @TipoDocumento) AND ");
                }

                // A codigoInstituicao of 0 drops this filter, but when situacaoAdministrativa is
                // nonzero the same value is still used for the history filter below.
                if (codigoInstituicao != 0)
                {
                    clausulaWhere.Append(" (SituacaoArquivo.COD_INST = @CodigoInstituicao) AND ");
                }

                // The history row must belong to the given institution. @CodigoInstituicaoDiv is
                // bound to codigoInstituicao, so with codigoInstituicao 0 this asks for history
                // rows with institution 0.
                if (situacaoAdministrativa != 0)
                {
                    clausulaWhere.Append(" (HistoricoAcao.COD_INST = @CodigoInstituicaoDiv) AND ");

                    // Each case pins the joined history row to fixed action-type codes. Cases 3
                    // and 4 share code 15 and split it by comparing the action date with today's
                    // date: case 3 keeps today and later, case 4 keeps earlier dates.
                    switch (situacaoAdministrativa)
                    {
                        case 1:
                            clausulaWhere.Append(" (HistoricoAcao.COD_TIPO_ACAO_DOCM = 16) AND ");
                            break;
                        case 2:
                            clausulaWhere.Append(" (HistoricoAcao.COD_TIPO_ACAO_DOCM = 17) AND ");
                            break;
                        case 3:
                            clausulaWhere.Append(" (HistoricoAcao.COD_TIPO_ACAO_DOCM = 15) AND ");
                            // @DataAtual is bound as eight-character yyyyMMdd text, so this
                            // comparison is made against that string.
                            clausulaWhere.Append(" (HistoricoAcao.DATA_ACAO_DOCM >= @DataAtual) AND ");
                            break;
                        case 4:
                            clausulaWhere.Append(" (HistoricoAcao.COD_TIPO_ACAO_DOCM = 15) AND ");
                            clausulaWhere.Append(" (HistoricoAcao.DATA_ACAO_DOCM < @DataAtual) AND ");
                            break;
                        case 5:
                            // Case 5 puts no action-type condition on the joined row. It removes
                            // any document that has a history row with code 5, 7 or 9 anywhere in
                            // the history table, whatever the institution, while the join still
                            // requires some history row for this institution.
                            clausulaWhere.Append(" Documento.NUM_SEQ_DOCM NOT IN (SELECT DISTINCT NUM_SEQ_DOCM FROM TFREHIST_ACAO WHERE (COD_TIPO_ACAO_DOCM IN (5, 7, 9))) AND ");
                            break;
                        // Any other nonzero value adds no action condition, leaving only the join
                        // and the institution filter.
                        default:
                            break;
                    }
                }

                // Cuts the trailing "AND " by dropping the last four characters. Example: " WHERE
                // a = @x AND  b = @y AND " becomes " WHERE a = @x AND  b = @y ".
                if (clausulaWhere.ToString().Trim() != "")
                {
                    query.Append(clausulaWhere.ToString().Substring(0, clausulaWhere.ToString().Length - 4));
                }

                // Most recently delivered documents come first.
                query.Append(" ORDER BY ");
                query.Append(" Documento.DATA_ENTR DESC ");

                /* Cria parametros do DataBase */
                Database.CreateSqlStringCommand(query.ToString());

                /* Adiciona parametros ao DataBase */
                if (dataDe != DateTime.MinValue)
                {
                    // Parameters are added under the same conditions that added their
                    // placeholders, so each exists exactly when the text uses it; changing one
                    // check needs the matching change in the other.
                    Database.AddInParameter("@DataDe", dataDe);
                }

                if (dataAte != DateTime.MinValue)
                {
                    Database.AddInParameter("@DataAte", dataAte);
                }

                if (status != -1)
                {
                    Database.AddInParameter("@SituacaoArquivo", status);
                }

                if (visualizacao != -1)
                {
                    // Convert.ToBoolean on an int gives false for 0 and true for any other value.
                    // So visualizacao 0 matches rows whose flag is false, and any value other than
                    // 0 and -1 matches rows whose flag is true.
                    Database.AddInParameter("@ExibeSite", Convert.ToBoolean(visualizacao));
                }

                if (empresa != "-1")
                {
                    // Bound as a string, the same type empresa arrives in.
                    Database.AddInParameter("@CodigoNORROVIO", empresa);
                }

                if (tipoDocumento != -1)
                {
                    Database.AddInParameter("@TipoDocumento", tipoDocumento);
                }

                if (codigoInstituicao != 0)
                {
                    Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                }

                // These three are bound on every call because the domain conditions and the
                // language subquery are always part of the text.
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.TipoDocumento);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                if (situacaoAdministrativa != 0)
                {
                    // The history filter reuses codigoInstituicao under a second name, since
                    // @CodigoInstituicao is bound only when codigoInstituicao is nonzero.
                    Database.AddInParameter("@CodigoInstituicaoDiv", codigoInstituicao);

                    if (situacaoAdministrativa == 3 || situacaoAdministrativa == 4)
                    {
                        // Only cases 3 and 4 reference @DataAtual, so it is bound just for them;
                        // the value is the local clock's current date as yyyyMMdd text.
                        Database.AddInParameter("@DataAtual", DateTime.Now.ToString("yyyyMMdd"));
                    }
                }

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Each row becomes one Documento, appended in the query's order.
                    while (dataReader.Read())
                    {
                        Documento documento = this.CarregarDocumento(dataReader);

                        // The extra columns are written onto CompanhiaAberta and SituacaoArquivo
                        // without creating them, so this relies on CarregarDocumento returning a
                        // Documento with both already set. A DBNull column leaves the property as
                        // that object set it.
                        if (dataReader["CodigoNorrovio"] != DBNull.Value)
                        {
                            documento.CompanhiaAberta.CodigoNorrovio = dataReader["CodigoNorrovio"].ToString();
                        }

                        if (dataReader["CodigoTipoParticipante"] != DBNull.Value)
                        {
                            // The value is turned into text and parsed back as an int, so any
                            // column type whose text form is an integer works.
                            documento.CompanhiaAberta.CodigoTipoParticipante = Convert.ToInt32(dataReader["CodigoTipoParticipante"].ToString());
                        }

                        if (dataReader["DescricaoTipoDocumento"] != DBNull.Value)
                        {
                            documento.DescricaoTipoDocumento = dataReader["DescricaoTipoDocumento"].ToString();
                        }

                        if (dataReader["RazaoSocial"] != DBNull.Value)
                        {
                            documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = dataReader["RazaoSocial"].ToString();
                        }

                        if (dataReader["Status"] != DBNull.Value)
                        {
                            documento.SituacaoArquivo.CodigoSituacaoArquivo = Convert.ToInt32(dataReader["Status"].ToString(), Idioma.Cultura);
                        }

                        if (dataReader["Visualizacao"] != DBNull.Value)
                        {
                            // Convert.ToBoolean on a string accepts only "True" or "False"
                            // (ignoring case and surrounding spaces), so the flag's text form must
                            // be one of those.
                            documento.SituacaoArquivo.IndicadorExibicaoArquivoSite = Convert.ToBoolean(dataReader["Visualizacao"].ToString(), Idioma.Cultura);
                        }

                        documentos.Add(documento);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged, with the original stack.
                throw;
            }
            finally
            {
                // Runs on success and on failure, after the reader is disposed.
                FecharConexao();
            }

            return documentos;
        }


        /// <summary>
        /// Método responsável pela listagem de documentos.
        /// </summary>
        /// <param name="tipoDocumento">Tipo do Documento.</param>
        /// <param name="dataReferencia">Data de referência.</param>
        /// <param name="status">Status da situação do arquivo.</param>
        /// <param name="codigoInstituicao">Código da instituição responsável pelo acesso.</param>
        /// <param name="codigoNorrovio">Código NORROVIO do registro.</param>
        /// <returns>Lista de documentos.</returns>
        public List<Documento> Listar(int tipoDocumento, DateTime dataReferencia, int status, int codigoInstituicao, string codigoNorrovio)
        {
            // Returned empty when nothing matches. No domain or history tables are joined in this
            // overload.
            List<Documento> documentos = new List<Documento>();

            try
            {
                StringBuilder query = new StringBuilder();
                // With no domain join there is no type description, and with no DISTINCT a
                // document with several matching SituacaoArquivo rows appears once per row.
                query.Append("SELECT");
                query.Append(" Documento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", Documento.COD_TIPO_DOCM CodigoTipoDocumento");
                query.Append(", Documento.DATA_REF_DOCM DataReferenciaDocumento");
                query.Append(", Documento.NUM_VERS_DOCM NumeroVersaoDocumento");
                query.Append(", Documento.IND_PEND_DOCM IndicadorPendenciaDocumento");
                query.Append(", Documento.IND_ARQ_VLID IndicadorArquivoValido");
                query.Append(", Documento.COD_MOED CodigoMoeda");
                query.Append(", Documento.COD_ESCA_MOED CodigoEscalaMoeda");
                query.Append(", Documento.COD_ESCA_QTE CodigoEscalaQuantidade");
                query.Append(", Documento.DATA_GERA_ARQ DataGeracaoArquivo");
                query.Append(", Documento.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                // The file image column is selected as NULL, so the list holds no file content.
                query.Append(", NULL ImagemObjetoArquivoOriginal");
                query.Append(", Documento.COD_TIPO_APRE CodigoTipoApresentacao");
                query.Append(", Documento.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio");
                query.Append(", Documento.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                query.Append(", Documento.NUM_PROT_ENTR ProtocoloEntrega");
                query.Append(", Documento.DATA_ENTR DataEntrega");
                query.Append(", Documento.NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega");
                query.Append(", Documento.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema");
                query.Append(", Documento.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema");
                query.Append(", Documento.NUM_DOCM_RELC NumeroDocumentoRelacionado");
                query.Append(", Documento.NUM_VERS_LITE NumeroVersaoLiteral");
                query.Append(", Documento.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo");
                query.Append(", Documento.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                query.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                query.Append(", SituacaoArquivo.COD_SITU_ARQ Status");
                query.Append(", SituacaoArquivo.IND_EXIB_ARQ_SITE Visualizacao");
                query.Append(", CompanhiaAberta.NOME_RSOC_COAB RazaoSocial");
                query.Append(" FROM");
                query.Append(" TFREDOCM Documento");
                query.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON");
                query.Append(" Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                query.Append(" INNER JOIN TFRECOAB CompanhiaAberta ON");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO = CompanhiaAberta.NUM_SEQ_REG_NORROVIO");
                query.Append(" INNER JOIN TFRESITU_ARQ SituacaoArquivo ON");
                query.Append(" Documento.NUM_SEQ_DOCM = SituacaoArquivo.NUM_SEQ_DOCM");

                StringBuilder clausulaWhere = new StringBuilder();
                // Unlike the other builders, this clause starts with a bare WHERE and no fixed
                // condition, so it may end up holding no condition at all.
                clausulaWhere.Append(" WHERE");

                // The value -1 in tipoDocumento, status and codigoNorrovio, and 0 in codigoInstituicao,
                // each mean "no filter".
                if (tipoDocumento != -1)
                {
                    clausulaWhere.Append(" Documento.COD_TIPO_DOCM = @TipoDocumento AND ");
                }

                // DateTime.MinValue means no date filter. Otherwise only documents whose reference
                // date equals dataReferencia exactly are listed; there is no range.
                if (dataReferencia != DateTime.MinValue)
                {
                    clausulaWhere.Append(" Documento.DATA_REF_DOCM = @DataReferencia AND ");
                }

                if (status != -1)
                {
                    clausulaWhere.Append(" SituacaoArquivo.COD_SITU_ARQ = @SituacaoArquivo AND ");
                }

                if (codigoInstituicao != 0)
                {
                    clausulaWhere.Append(" SituacaoArquivo.COD_INST = @CodigoInstituicao AND ");
                }

                // A null codigoNorrovio is not "-1", so it still adds the filter and its
                // parameter.
                if (codigoNorrovio != "-1")
                {
                    clausulaWhere.Append(" RegistroNorrovio.COD_NORROVIO = @CodigoNORROVIO AND ");
                }

                // When every argument is at its sentinel, the clause is just " WHERE" and is
                // dropped, so every joined row is listed. Otherwise the last four characters, "AND
                // ", are cut: " WHERE X = @TipoDocumento AND " becomes " WHERE X = @TipoDocumento
                // ".
                if (clausulaWhere.ToString().Trim() != "WHERE")
                {
                    query.Append(clausulaWhere.ToString().Substring(0, clausulaWhere.ToString().Length - 4));
                }

                // Most recently delivered documents come first.
                query.Append(" ORDER BY ");
                query.Append(" Documento.DATA_ENTR DESC ");

                /* Cria parametros do DataBase */
                Database.CreateSqlStringCommand(query.ToString());

                /* Adiciona parametros ao DataBase */
                if (tipoDocumento != -1)
                {
                    // Each parameter is bound under the same test that added its placeholder.
                    Database.AddInParameter("@TipoDocumento", tipoDocumento);
                }

                if (dataReferencia != DateTime.MinValue)
                {
                    Database.AddInParameter("@DataReferencia", dataReferencia);
                }

                if (status != -1)
                {
                    Database.AddInParameter("@SituacaoArquivo", status);
                }

                if (codigoInstituicao != 0)
                {
                    Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                }

                if (codigoNorrovio != "-1")
                {
                    Database.AddInParameter("@CodigoNORROVIO", codigoNorrovio);
                }


                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Documento documento = this.CarregarDocumento(dataReader);

                        // This query selects no type description or participant type, so only
                        // company code, company name, status and the display flag are copied here.
                        if (dataReader["CodigoNorrovio"] != DBNull.Value)
                        {
                            documento.CompanhiaAberta.CodigoNorrovio = dataReader["CodigoNorrovio"].ToString();
                        }

                        if (dataReader["RazaoSocial"] != DBNull.Value)
                        {
                            documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = dataReader["RazaoSocial"].ToString();
                        }

                        if (dataReader["Status"] != DBNull.Value)
                        {
                            documento.SituacaoArquivo.CodigoSituacaoArquivo = Convert.ToInt32(dataReader["Status"].ToString(), Idioma.Cultura);
                        }

                        if (dataReader["Visualizacao"] != DBNull.Value)
                        {
                            // Parsed from text as in the other listing, so only "True" or "False"
                            // text is accepted.
                            documento.SituacaoArquivo.IndicadorExibicaoArquivoSite = Convert.ToBoolean(dataReader["Visualizacao"].ToString(), Idioma.Cultura);
                        }

                        documentos.Add(documento);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged.
                throw;
            }
            finally
            {
                // Runs whether the query succeeded or threw.
                FecharConexao();
            }

            return documentos;
        }


        /// <summary>
        /// Método responsável pela seleção de documentos.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento a ser pesquisado.</param>
        /// <param name="codigoInstituicao">Código da instituição.</param>
        /// <returns>Retorna uma instância da classe Documento.</returns>
        public Documento Selecionar(long numeroSequencialDocumento, int codigoInstituicao, short numeroVersaoDominio)
        {
            // Starts as an empty Documento, so a search with no match returns this instance rather
            // than null, unlike SelecionarUltimaVersao.
            Documento documento = new Documento();

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                query.Append(" Documento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", Documento.COD_TIPO_DOCM CodigoTipoDocumento");
                query.Append(", DetalheDominio.DESC_OPC_DOMI DescricaoTipoDocumento ");
                query.Append(", Documento.DATA_REF_DOCM DataReferenciaDocumento");
                query.Append(", Documento.NUM_VERS_DOCM NumeroVersaoDocumento");
                query.Append(", Documento.IND_PEND_DOCM IndicadorPendenciaDocumento");
                query.Append(", Documento.IND_ARQ_VLID IndicadorArquivoValido");
                query.Append(", Documento.COD_MOED CodigoMoeda");
                query.Append(", Documento.COD_ESCA_MOED CodigoEscalaMoeda");
                query.Append(", Documento.COD_ESCA_QTE CodigoEscalaQuantidade");
                query.Append(", Documento.DATA_GERA_ARQ DataGeracaoArquivo");
                query.Append(", Documento.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                // No file image is fetched; the alias keeps the column present for
                // CarregarDocumento.
                query.Append(", NULL ImagemObjetoArquivoOriginal");
                query.Append(", Documento.COD_TIPO_APRE CodigoTipoApresentacao");
                query.Append(", Documento.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio");
                query.Append(", Documento.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                query.Append(", Documento.NUM_PROT_ENTR ProtocoloEntrega");
                query.Append(", Documento.DATA_ENTR DataEntrega");
                query.Append(", Documento.NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega");
                query.Append(", Documento.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema");
                query.Append(", Documento.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema");
                query.Append(", Documento.NUM_DOCM_RELC NumeroDocumentoRelacionado");
                query.Append(", Documento.NUM_VERS_LITE NumeroVersaoLiteral");
                query.Append(", Documento.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo");
                query.Append(", Documento.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                query.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                query.Append(", SituacaoArquivo.COD_SITU_ARQ Status");
                query.Append(", SituacaoArquivo.IND_EXIB_ARQ_SITE Visualizacao");
                query.Append(", CompanhiaAberta.NOME_RSOC_COAB RazaoSocial");
                query.Append(" FROM");
                query.Append(" TFREDOCM Documento");
                query.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON");
                query.Append(" Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                query.Append(" INNER JOIN TFRECOAB CompanhiaAberta ON");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO = CompanhiaAberta.NUM_SEQ_REG_NORROVIO");
                query.Append(" INNER JOIN TFRESITU_ARQ SituacaoArquivo ON");
                query.Append(" Documento.NUM_SEQ_DOCM = SituacaoArquivo.NUM_SEQ_DOCM");
                query.Append(" INNER JOIN TFREDOMI Dominio ON");
                query.Append(" Documento.COD_TIPO_DOCM = Dominio.COD_OPC_DOMI");
                query.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON");
                query.Append(" Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI AND ");
                query.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI AND ");
                // As in the filtered listing, the description is taken in the configured language.
                // Without a matching language row nothing is found and the empty instance is
                // returned.
                query.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");

                StringBuilder clausulaWhere = new StringBuilder();
                clausulaWhere.Append(" WHERE");

                // These two conditions are always present, so the trimming below always has a
                // trailing "AND " to remove.
                clausulaWhere.Append(" Dominio.COD_TAB_DOMI = @CodigoTabelaDominio AND ");
                clausulaWhere.Append(" Dominio.NUM_VERS_DOMI = @NumeroVersaoDominio AND ");


                // A value of 0 leaves out the document condition. The query may then match many
                // documents, and with no ORDER BY, SQL does not define which one is read first.
                if (numeroSequencialDocumento != 0)
                {
                    clausulaWhere.Append(" (Documento.NUM_SEQ_DOCM = @NumeroSequencialDocumento) AND ");
                }

                // A value of 0 means any institution; otherwise the document's file situation must
                // belong to codigoInstituicao.
                if (codigoInstituicao != 0)
                {
                    clausulaWhere.Append(" (SituacaoArquivo.COD_INST = @CodigoInstituicao) AND ");
                }

                // Removes the final "AND ": "... = @NumeroSequencialDocumento) AND " ends as "...
                // = @NumeroSequencialDocumento) ".
                if (clausulaWhere.ToString().Trim() != "")
                {
                    query.Append(clausulaWhere.ToString().Substring(0, clausulaWhere.ToString().Length - 4));
                }

                /* Cria parametros do DataBase */
                Database.CreateSqlStringCommand(query.ToString());

                /* Adiciona parametros ao DataBase */
                if (numeroSequencialDocumento != 0)
                {
                    // Bound only when its condition was added to the text.
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                }

                if (codigoInstituicao != 0)
                {
                    Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                }

                // Bound on every call because the domain conditions and the language subquery are
                // always in the text.
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.TipoDocumento);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is used; if several file-situation rows match, the rest
                    // are ignored.
                    if (dataReader.Read())
                    {
                        // Replaces the empty instance with the mapped one before the joined
                        // columns are copied onto it.
                        documento = this.CarregarDocumento(dataReader);

                        if (dataReader["CodigoNorrovio"] != DBNull.Value)
                        {
                            documento.CompanhiaAberta.CodigoNorrovio = dataReader["CodigoNorrovio"].ToString();
                        }

                        if (dataReader["DescricaoTipoDocumento"] != DBNull.Value)
                        {
                            documento.DescricaoTipoDocumento = dataReader["DescricaoTipoDocumento"].ToString();
                        }

                        if (dataReader["RazaoSocial"] != DBNull.Value)
                        {
                            documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = dataReader["RazaoSocial"].ToString();
                        }

                        if (dataReader["Status"] != DBNull.Value)
                        {
                            documento.SituacaoArquivo.CodigoSituacaoArquivo = Convert.ToInt32(dataReader["Status"].ToString(), Idioma.Cultura);
                        }

                        if (dataReader["Visualizacao"] != DBNull.Value)
                        {
                            documento.SituacaoArquivo.IndicadorExibicaoArquivoSite = Convert.ToBoolean(dataReader["Visualizacao"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged.
                throw;
            }
            finally
            {
                // Runs after the reader is disposed, on success or failure.
                FecharConexao();
            }

            return documento;
        }
    }
}
