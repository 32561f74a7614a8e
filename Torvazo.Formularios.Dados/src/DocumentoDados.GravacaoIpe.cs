/*
 * Writes a Documento into several tables through parameterized SQL text and reads back one lookup
 * value. SalvarIpe inserts the main TFREDOCM row and returns the number produced by @@Identity.
 * SalvarAssunto, SalvarDocumento, AtualizarDocumento and Atualizar take a document number as an
 * object and either write it to NUM_SEQ_DOCM in TIPASSU_ARQ or TIPARQ, or use it to find rows in
 * TIPARQ or TFREDOCM. Every method uses the inherited Database helper in the same order: build the
 * SQL, create the command, add one parameter per placeholder, execute, and call FecharConexao in
 * finally. A DateTime.MinValue date is treated as "no date" and sent as null in some places.
 */
using System;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {
        /// <summary>
        /// Inserts one TFREDOCM row built from the document and returns the identity number read
        /// after the insert. The null check and the DateTime.Parse of DataControle both run before
        /// the try, so a null document or unreadable control date throws before any command is
        /// created and FecharConexao is not reached. CompanhiaAberta, VersaoExecutavelSistema and
        /// VersaoLiteral are dereferenced inside the try, so if any is null the
        /// NullReferenceException passes through finally first.
        /// </summary>
        public int SalvarIpe(Documento ipe)
        {
            // The value is only returned on the normal path, where it has been overwritten by the
            // parsed identity, so the initial 0 never reaches a caller.
            int lNumeroSequencialDocumento = 0;
            if (ipe == null)
                throw new Exception("Parâmetro não pode ser nulo!");
            // DateTime.Parse without a provider uses the current culture, so the entity's text
            // must be in a form that culture reads; the parsed value is re-emitted below in one
            // fixed format.
            DateTime DataControle = System.DateTime.Parse(ipe.DataControle);

            try
            {
                StringBuilder lSqlBuilder = new StringBuilder();

                // Columns and VALUES placeholders pair by position, so a new column needs a
                // placeholder at the same position and its own AddInParameter call. NUM_SEQ_DOCM
                // is not supplied in this insert.
                lSqlBuilder.Append("INSERT INTO TFREDOCM (");
                lSqlBuilder.Append(" NUM_SEQ_REG_NORROVIO ");
                lSqlBuilder.Append(",COD_TIPO_DOCM ");
                lSqlBuilder.Append(",DATA_REF_DOCM ");
                lSqlBuilder.Append(",NUM_VERS_DOCM ");
                lSqlBuilder.Append(",IND_PEND_DOCM ");
                lSqlBuilder.Append(",COD_ESCA_MOED ");
                lSqlBuilder.Append(",COD_ESCA_QTE ");
                lSqlBuilder.Append(",NUM_VERS_EXEC_SIST ");
                lSqlBuilder.Append(",DATA_GERA_ARQ ");
                lSqlBuilder.Append(",TXT_CAM_GERA_ARQ ");
                lSqlBuilder.Append(",IND_ARQ_VLID ");
                lSqlBuilder.Append(",COD_TIPO_APRE ");
                lSqlBuilder.Append(",NUM_EXIG_RAPR_NORROVIO ");
                lSqlBuilder.Append(",COD_TIPO_ENTR_DOCM ");
                lSqlBuilder.Append(",NUM_PROT_ENTR ");
                lSqlBuilder.Append(",DATA_ENTR ");
                lSqlBuilder.Append(",NOME_LOGN_RESP_ENTR ");
                lSqlBuilder.Append(",NUM_VERS_BD_SIST ");
                lSqlBuilder.Append(",COD_MOED ");
                lSqlBuilder.Append(",NUM_VERS_LITE ");
                lSqlBuilder.Append(",NUM_DOCM_RELC ");
                lSqlBuilder.Append(",NUM_VERS_GRUP_QDRO_CAMP ");
                lSqlBuilder.Append(",COD_CATG ");
                lSqlBuilder.Append(",COD_TIPO ");
                lSqlBuilder.Append(",COD_ESPE ");
                lSqlBuilder.Append(",IMAG_OBJT_ARQ_ORIG ");
                lSqlBuilder.Append(",DATA_CONTROLE ");
                lSqlBuilder.Append(") VALUES (");
                lSqlBuilder.Append(" @NumeroSequencialRegistroNorrovio");
                lSqlBuilder.Append(",@CodigoTipoDocumento");                
                lSqlBuilder.Append(",@DataReferenciaDocumento");
                lSqlBuilder.Append(",@NumeroVersaoDocumento");
                lSqlBuilder.Append(",@IndicadorPendenciaDocumento");
                lSqlBuilder.Append(",@CodigoEscalaMoeda");
                lSqlBuilder.Append(",@CodigoEscalaQuantidade");
                lSqlBuilder.Append(",@NumeroVersaoExecutavelSistema");
                lSqlBuilder.Append(",@DataGeracaoArquivo");
                lSqlBuilder.Append(",@TextoCaminhoGeracaoArquivo");
                lSqlBuilder.Append(",@IndicadorArquivoValido");
                lSqlBuilder.Append(",@CodigoTipoApresentacao");
                lSqlBuilder.Append(",@NumeroExigenciaReapresentacaoNorrovio");
                lSqlBuilder.Append(",@CodigoTipoEntregaDocumento");
                lSqlBuilder.Append(",@NumeroProtocoloEntrega");
                lSqlBuilder.Append(",@DataEntrega");
                lSqlBuilder.Append(",@NomeLoginResponsavelEntrega");
                lSqlBuilder.Append(",@NumeroVersaoBancoDadosSistema");
                lSqlBuilder.Append(",@CodigoMoeda");
                lSqlBuilder.Append(",@NumeroVersaoLiteral");                
                lSqlBuilder.Append(",@NumeroDocumentoRelacionado");
                lSqlBuilder.Append(",@NumeroVersaoGrupoQuadroCampo");
                lSqlBuilder.Append(",@CodigoCategoria");
                lSqlBuilder.Append(",@CodigoTipo");
                lSqlBuilder.Append(",@CodigoEspecie");
                lSqlBuilder.Append(",@ImagemObjetoArquivoPdf");
                lSqlBuilder.Append(",@DataControle");
                lSqlBuilder.Append(")"); 

                // The command is created before any parameter is added, and every AddInParameter
                // name below must match a placeholder in this text.
                Database.CreateSqlStringCommand(lSqlBuilder.ToString());

                // CodigoTipoDocumento is filled from CodigoClassificacao, not from a property of
                // the same name; Atualizar maps it the same way.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", ipe.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@CodigoTipoDocumento", ipe.CodigoClassificacao);
                // "yyyy-MM-dd HH:mm:ss" uses a 24-hour clock and has no fractional part, so a time
                // of 14:05:09.750 is sent as the text 14:05:09.
                Database.AddInParameter("@DataReferenciaDocumento", ipe.DataReferenciaDocumento.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroVersaoDocumento", ipe.NumeroVersaoDocumento);
                Database.AddInParameter("@IndicadorPendenciaDocumento", ipe.IndicadorPendenciaDocumento);
                Database.AddInParameter("@CodigoEscalaMoeda", ipe.CodigoEscalaMoeda);
                Database.AddInParameter("@CodigoEscalaQuantidade", ipe.CodigoEscalaQuantidade);
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", ipe.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                // DateTime.MinValue, the default of an unassigned DateTime, means the file has no
                // generation date and is sent as a null parameter; any other value is sent as
                // formatted text.
                if (ipe.DataGeracaoArquivo != DateTime.MinValue)
                    Database.AddInParameter("@DataGeracaoArquivo", ipe.DataGeracaoArquivo.ToString("yyyy-MM-dd HH:mm:ss"));
                else 
                    Database.AddInParameter("@DataGeracaoArquivo", null);

                Database.AddInParameter("@TextoCaminhoGeracaoArquivo", ipe.TextoCaminhoGeracaoArquivo);
                Database.AddInParameter("@IndicadorArquivoValido", ipe.IndicadorArquivoValido);
                Database.AddInParameter("@CodigoTipoApresentacao", ipe.CodigoTipoApresentacao);
                Database.AddInParameter("@NumeroExigenciaReapresentacaoNorrovio", ipe.NumeroExigenciaReapresentacaoNorrovio);
                Database.AddInParameter("@CodigoTipoEntregaDocumento", ipe.CodigoTipoEntregaDocumento);
                Database.AddInParameter("@NumeroProtocoloEntrega", ipe.ProtocoloEntrega);
                // Same MinValue-to-null rule, but a real delivery date is passed as a DateTime
                // value rather than as formatted text.
                if (ipe.DataEntrega != DateTime.MinValue)
                    Database.AddInParameter("@DataEntrega", ipe.DataEntrega);
                else
                    Database.AddInParameter("@DataEntrega", null);
                Database.AddInParameter("@NomeLoginResponsavelEntrega", ipe.NomeLoginResponsavelEntrega);
                // Both version numbers come from the same VersaoExecutavelSistema object, which
                // must therefore be set on the document.
                Database.AddInParameter("@NumeroVersaoBancoDadosSistema", ipe.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@CodigoMoeda", ipe.CodigoMoeda);
                Database.AddInParameter("@NumeroVersaoLiteral", ipe.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@NumeroDocumentoRelacionado", ipe.DocumentoRelacionado);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", ipe.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                // Despite the placeholder name, this slot carries ImagemArquivoOriginal; the
                // TIPARQ methods below write ImagemArquivoPdf to their content column instead.
                Database.AddInParameter("@ImagemObjetoArquivoPdf", ipe.ImagemArquivoOriginal);
                // Uses the parsed local, not the entity's text, so the stored control date always
                // has this one format whatever form DataControle arrived in.
                Database.AddInParameter("@DataControle", DataControle.ToString("yyyy-MM-dd HH:mm:ss"));

                // The affected-row count is discarded; an insert failure shows up only as an
                // exception.
                Database.ExecuteNonQuery();

                // The number returned is the identity value produced by this insert, read with a
                // second command right after it on the same connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                   
                // The scalar is converted to text and parsed as an int using Idioma.Cultura; a
                // DBNull result turns into an empty string and makes int.Parse throw
                // FormatException, and a value beyond int range throws OverflowException.
                lNumeroSequencialDocumento = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura); 
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack unchanged; the
                // cleanup itself is done by finally.
                throw;
            }
            finally
            {
                 // Runs on success and on every exception, so the connection used by both commands
                 // is released either way.
                 FecharConexao();
            }

            return lNumeroSequencialDocumento;
        }

        /// <summary>
        /// Returns the highest COD_OUTR_lOC_PUBL in TIPOUTR_LOC_PUBL, or 0. Every exception is
        /// swallowed by the empty catch, so a query error, a connection error and an empty table
        /// all look the same to the caller: a result of 0.
        /// </summary>
        public int SelecionarCodigoPublicacao()
        {
            int lCodigoPublicacao = 0;
            try
            {
                StringBuilder lSqlBuilder = new StringBuilder();

                lSqlBuilder.Append(" SELECT ");
                // MAX over an empty table still yields one row whose value is NULL; below, that
                // DBNull becomes "", int.Parse throws FormatException, the catch absorbs it, and 0
                // is returned.
                lSqlBuilder.Append(" MAX(COD_OUTR_lOC_PUBL) CodigoPublicacao ");
                lSqlBuilder.Append(" FROM TIPOUTR_LOC_PUBL");

                Database.CreateSqlStringCommand(lSqlBuilder.ToString());
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // An aggregate with no GROUP BY returns exactly one row, so Read normally
                    // succeeds and the value is decided by the parse.
                    if (dataReader.Read())
                    {
                        // This parse uses the current culture, unlike the identity parse in
                        // SalvarIpe, which passes Idioma.Cultura.
                        lCodigoPublicacao = int.Parse(dataReader["CodigoPublicacao"].ToString());
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The reader is disposed by its using block before this runs, so the connection is
                // closed after the reader is finished.
                FecharConexao();
            }
            return lCodigoPublicacao;
        }

        /// <summary>
        /// Inserts one TIPASSU_ARQ row that ties subject code codigoAssunto to the document number
        /// idDocumento, taking the other codes from the document. idDocumento is typed object and
        /// handed to the parameter unchanged. A null document throws before the try.
        /// </summary>
        public void SalvarAssunto(Documento ipe, object idDocumento, int codigoAssunto)
        {
            if (ipe == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder lSqlBuilder = new StringBuilder();

                // Columns and placeholders again pair by position.
                lSqlBuilder.Append("INSERT INTO TIPASSU_ARQ (");
                lSqlBuilder.Append(" DATA_REF_ARQ ");
                lSqlBuilder.Append(",COD_NORROVIO ");
                lSqlBuilder.Append(",TIPO_APRE_ARQ ");
                lSqlBuilder.Append(",DATA_RECM_ARQ ");
                lSqlBuilder.Append(",TIPO_ARQ ");
                lSqlBuilder.Append(",COD_TIPO ");
                lSqlBuilder.Append(",COD_CLAS ");
                lSqlBuilder.Append(",COD_CATG ");
                lSqlBuilder.Append(",COD_ESPE ");
                lSqlBuilder.Append(",COD_FORT_ARQ ");
                lSqlBuilder.Append(",COD_ASSU ");
                lSqlBuilder.Append(",COD_DRI ");
                lSqlBuilder.Append(",COD_TIPO_SOC_EMSS ");
                lSqlBuilder.Append(",NUM_PROT_ARQ ");
                lSqlBuilder.Append(",NUM_SEQ_DOCM ");
                lSqlBuilder.Append(") VALUES (");
                lSqlBuilder.Append(" @DataReferenciaArquivo ");
                lSqlBuilder.Append(",@CodigoNorrovio ");
                lSqlBuilder.Append(",@TipoApresentacaoArquivo ");
                lSqlBuilder.Append(",@DataRecebimentoArquivo ");
                lSqlBuilder.Append(",@TipoArquivo ");
                lSqlBuilder.Append(",@CodigoTipo ");
                lSqlBuilder.Append(",@CodigoClassificacao ");
                lSqlBuilder.Append(",@CodigoCategoria ");
                lSqlBuilder.Append(",@CodigoEspecie ");
                lSqlBuilder.Append(",@CodigoFormatoArquivo ");
                lSqlBuilder.Append(",@CodigoAssunto ");
                lSqlBuilder.Append(",@CodigoDri ");
                lSqlBuilder.Append(",@CodigoTipoSociedadeEmissora");
                lSqlBuilder.Append(",@NumeroProtocoloArquivo ");
                lSqlBuilder.Append(",@NumeroSequencialDocumento ");
                lSqlBuilder.Append(")");

                Database.CreateSqlStringCommand(lSqlBuilder.ToString());

                // Dates here are passed as DateTime values, not as the formatted text SalvarIpe
                // uses, and with no MinValue-to-null conversion.
                Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);
                Database.AddInParameter("@CodigoNorrovio", ipe.CompanhiaAberta.CodigoNorrovio);
                Database.AddInParameter("@TipoApresentacaoArquivo", ipe.CodigoTipoApresentacao);
                Database.AddInParameter("@DataRecebimentoArquivo", ipe.DataRecebimentoArquivo);
                // The file type is always TipoArquivo.IPE, whatever the document holds;
                // SalvarDocumento writes the same constant.
                Database.AddInParameter("@TipoArquivo", TipoArquivo.IPE);                
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                Database.AddInParameter("@CodigoFormatoArquivo", ipe.CodigoFormatoArquivo);
                Database.AddInParameter("@CodigoAssunto", codigoAssunto);
                // COD_DRI is fixed at 0 for every row this method writes.
                Database.AddInParameter("@CodigoDri", 0);
                // The issuing-company type column takes the company's CodigoTipoParticipante.
                Database.AddInParameter("@CodigoTipoSociedadeEmissora", ipe.CompanhiaAberta.CodigoTipoParticipante);
                Database.AddInParameter("NumeroProtocoloArquivo", ipe.ProtocoloEntrega);
                Database.AddInParameter("NumeroSequencialDocumento", idDocumento);

                // One row is inserted per call; calling again with the same arguments inserts
                // another row unless the table rejects it.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows unchanged; finally still closes the connection.
                throw;
            }
            finally
            {
                // Closes the connection whether the insert succeeded or threw.
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualizar informações do documento
        /// </summary>
        /// <param name="ipe"></param>
        /// <param name="documentoId"></param>
        public void AtualizarDocumento(Documento ipe, object documentoId)
        {
            string sequenciaArquivo = string.Empty;

            if (ipe == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder lSqlBuilder = new StringBuilder();

                // Updates the TIPARQ rows that match all three of document number, classification
                // and reference date, the same values SalvarDocumento writes to NUM_SEQ_DOCM,
                // COD_CLAS and DATA_REF_ARQ, so a document whose classification and reference date
                // have not changed finds the row that call inserted. If nothing matches, no row
                // changes and no error is raised, because the affected-row count is ignored.
                lSqlBuilder.Append(" UPDATE TIPARQ ");
                lSqlBuilder.Append(" SET ");
                lSqlBuilder.Append(" NOME_ARQ = @NomeArquivo");
                lSqlBuilder.Append(",TAM_ARQ = @Tamanhoarquivo");
                lSqlBuilder.Append(",NOME_EXTS_ARQ = @NomeExtensaoArquivo");
                lSqlBuilder.Append(",DATA_INIC_COMP_ARQ = @DataInicioCompetenciaArquivo");
                lSqlBuilder.Append(",DATA_FIM_COMP_ARQ = @DataFimCompetenciaArquivo");
                // CNTD_ARQ receives ImagemArquivoPdf, the same property SalvarDocumento inserts
                // into this column.
                lSqlBuilder.Append(",CNTD_ARQ = @ImagemObjetoArquivoOriginal");                

                lSqlBuilder.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                lSqlBuilder.Append(" AND COD_CLAS = @CodigoClassificacao");
                lSqlBuilder.Append(" AND DATA_REF_ARQ = @DataReferenciaArquivo");


                Database.CreateSqlStringCommand(lSqlBuilder.ToString());

                Database.AddInParameter("@NomeArquivo", ipe.NomeArquivoAnexo);
                Database.AddInParameter("@TamanhoArquivo", ipe.TamanhoArquivo);
                Database.AddInParameter("@NomeExtensaoArquivo", ipe.ExtensaoArquivo);
                Database.AddInParameter("@DataInicioCompetenciaArquivo", ipe.DataInicioCompetenciaArquivo);
                Database.AddInParameter("@DataFimCompetenciaArquivo", ipe.DataFimCompetenciaArquivo);
                Database.AddInParameter("@ImagemObjetoArquivoOriginal", ipe.ImagemArquivoPdf);                
                // The number is passed through unchanged; it must equal the NUM_SEQ_DOCM written
                // when the row was inserted.
                Database.AddInParameter("@NumeroSequencialDocumento", documentoId);

                Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
                // Passed as a DateTime, it must equal the stored DATA_REF_ARQ exactly; if
                // DataReferenciaDocumento has changed since the insert, the WHERE clause matches
                // nothing.
                Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);

                // Executes the update; the number of rows changed is not checked.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows unchanged; finally closes the connection.
                throw;
            }
            finally
            {
                // Closes the connection on every path out of the try.
                FecharConexao();
            }
        }


        /// <summary>
        /// Rewrites the TFREDOCM row whose NUM_SEQ_DOCM equals the given number with the document's
        /// current values. Columns missing from the SET list, such as the company sequence number,
        /// document version, scales, currency, related document and control date, keep the values
        /// SalvarIpe inserted. A null document throws before the try.
        /// </summary>
        public void Atualizar(Documento ipe, object lNumeroSequencialDocumento)
        {
            if (ipe == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder lSqlBuilder = new StringBuilder();

                // Without a second condition in the WHERE clause, every row carrying this document
                // number receives the new values.
                lSqlBuilder.Append("UPDATE");
                lSqlBuilder.Append(" TFREDOCM SET");
                lSqlBuilder.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento");
                lSqlBuilder.Append(",DATA_REF_DOCM = @DataReferenciaDocumento");
                lSqlBuilder.Append(",IND_PEND_DOCM = @IndicadorPendenciaDocumento");
                lSqlBuilder.Append(",IND_ARQ_VLID = @IndicadorArquivoValido");
                lSqlBuilder.Append(",DATA_GERA_ARQ = @DataGeracaoArquivo");
                lSqlBuilder.Append(",TXT_CAM_GERA_ARQ = @TextoCaminhoGeracaoArquivo");
                lSqlBuilder.Append(",COD_TIPO_APRE = @CodigoTipoApresentacao");
                lSqlBuilder.Append(",NUM_EXIG_RAPR_NORROVIO = @NumeroExigenciaReapresentacaoNorrovio");
                lSqlBuilder.Append(",COD_TIPO_ENTR_DOCM = @CodigoTipoEntregaDocumento");
                lSqlBuilder.Append(",NUM_PROT_ENTR = @NumeroProtocoloEntrega");
                lSqlBuilder.Append(",DATA_ENTR = @DataEntrega");
                lSqlBuilder.Append(",NUM_VERS_EXEC_SIST = @NumeroVersaoExecutavelSistema");
                lSqlBuilder.Append(",NUM_VERS_BD_SIST = @NumeroVersaoBancoDadosSistema");
                lSqlBuilder.Append(",NUM_VERS_LITE = @NumeroVersaoLiteral");
                lSqlBuilder.Append(",COD_CATG = @CodigoCategoria");
                lSqlBuilder.Append(",COD_TIPO = @CodigoTipo");
                lSqlBuilder.Append(",COD_ESPE = @CodigoEspecie");
                lSqlBuilder.Append(",IMAG_OBJT_ARQ_ORIG = @ImagemObjetoArquivoPdf");

                lSqlBuilder.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(lSqlBuilder.ToString());

                // Maps CodigoClassificacao into the document-type column, as SalvarIpe does.
                Database.AddInParameter("@CodigoTipoDocumento", ipe.CodigoClassificacao);
                Database.AddInParameter("@DataReferenciaDocumento", ipe.DataReferenciaDocumento);
                Database.AddInParameter("@IndicadorPendenciaDocumento", ipe.IndicadorPendenciaDocumento);
                Database.AddInParameter("@IndicadorArquivoValido", ipe.IndicadorArquivoValido);
                // The generation date is sent as "yyyy-MM-dd HH:mm:ss" text, the same fixed format
                // SalvarIpe uses.
                Database.AddInParameter("@DataGeracaoArquivo", ipe.DataGeracaoArquivo.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@TextoCaminhoGeracaoArquivo", ipe.TextoCaminhoGeracaoArquivo);
                Database.AddInParameter("@CodigoTipoApresentacao", ipe.CodigoTipoApresentacao);
                Database.AddInParameter("@NumeroExigenciaReapresentacaoNorrovio", ipe.NumeroExigenciaReapresentacaoNorrovio);
                Database.AddInParameter("@CodigoTipoEntregaDocumento", ipe.CodigoTipoEntregaDocumento);
                Database.AddInParameter("@NumeroProtocoloEntrega", ipe.ProtocoloEntrega);
                // The delivery date follows the same MinValue-as-null rule as in SalvarIpe.
                if (ipe.DataEntrega != DateTime.MinValue)
                    Database.AddInParameter("@DataEntrega", ipe.DataEntrega);
                else
                    Database.AddInParameter("@DataEntrega", null);
                // Both version numbers again come from VersaoExecutavelSistema, which must not be
                // null.
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", ipe.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDadosSistema", ipe.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@NumeroVersaoLiteral", ipe.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                // As in SalvarIpe, this placeholder carries ImagemArquivoOriginal despite its
                // name.
                Database.AddInParameter("@ImagemObjetoArquivoPdf", ipe.ImagemArquivoOriginal);
                // The key is added last, but parameters are matched by name, so their order does
                // not decide which row is found.
                Database.AddInParameter("@NumeroSequencialDocumento", lNumeroSequencialDocumento);
                
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows unchanged after finally has run.
                throw;
            }
            finally
            {
                // Closes the connection whether the update succeeded or not.
                FecharConexao();
            }
        }

        /// <summary>
        /// Inclui o documento no cadastro geral de arquivos(tiparq)
        /// </summary>
        /// <param name="ipe"></param>
        /// <param name="documentoId"></param>
        /// <param name="ImportarIpe"></param>
        public void SalvarDocumento(Documento ipe, object documentoId, bool ImportarIpe)
        {
            string sequenciaArquivo = string.Empty;

            if (ipe == null)
                throw new Exception("Parâmetro não pode ser nulo!");
          
            // Inserts the TIPARQ row for the document, setting NUM_SEQ_DOCM from documentoId so
            // that AtualizarDocumento can find it later. Columns and placeholders pair by
            // position, so the two lists must stay aligned.
            try
            {
                StringBuilder lSqlBuilder = new StringBuilder();

                lSqlBuilder.Append("INSERT INTO TIPARQ (");
                lSqlBuilder.Append(" COD_NORROVIO ");
                lSqlBuilder.Append(",TIPO_APRE_ARQ ");
                lSqlBuilder.Append(",TIPO_ARQ ");
                lSqlBuilder.Append(",DATA_RECM_ARQ ");
                lSqlBuilder.Append(",COD_TIPO ");
                lSqlBuilder.Append(",COD_CLAS ");
                lSqlBuilder.Append(",COD_CATG ");
                lSqlBuilder.Append(",COD_ESPE ");
                lSqlBuilder.Append(",COD_FORT_ARQ ");
                lSqlBuilder.Append(",NUM_PROT_ARQ ");
                lSqlBuilder.Append(",COD_DRI ");
                lSqlBuilder.Append(",COD_TIPO_SOC_EMSS ");
                lSqlBuilder.Append(",DATA_REF_ARQ ");
                lSqlBuilder.Append(",NOME_ARQ ");
                lSqlBuilder.Append(",NUM_DDD_RESP_EMP ");
                lSqlBuilder.Append(",NUM_TEL_RESP_EMP ");
                lSqlBuilder.Append(",DESC_RSOC_EMP ");
                lSqlBuilder.Append(",MAIL_RESP_EMP ");
                lSqlBuilder.Append(",LOGN_EMP ");
                lSqlBuilder.Append(",SITU_DOC_BOV ");
                lSqlBuilder.Append(",SITU_DOC_NORROVIO ");
                lSqlBuilder.Append(",TAM_ARQ ");
                lSqlBuilder.Append(",IDT_GER_BOV ");
                lSqlBuilder.Append(",IDT_GER_NORROVIO ");
                lSqlBuilder.Append(",NOME_RESP_EMP ");
                lSqlBuilder.Append(",NOME_EXTS_ARQ ");
                lSqlBuilder.Append(",DATA_INIC_COMP_ARQ ");
                lSqlBuilder.Append(",DATA_FIM_COMP_ARQ ");
                lSqlBuilder.Append(",COD_RI_ARQ ");
                lSqlBuilder.Append(",IND_DOC_SITE_NORROVIO ");
                lSqlBuilder.Append(",IND_DOC_SITE_BOV ");
                lSqlBuilder.Append(",IND_DOC_SITE_SOMA ");
                lSqlBuilder.Append(",COD_SITU_DOC_SOMA ");
                lSqlBuilder.Append(",IND_GER_SOMA ");
                lSqlBuilder.Append(",NUM_SEQ_DOCM ");
                lSqlBuilder.Append(",CNTD_ARQ ");
                lSqlBuilder.Append(") VALUES (");
                lSqlBuilder.Append(" @CodigoNorrovio");
                lSqlBuilder.Append(",@TipoApresentacaoArquivo");
                lSqlBuilder.Append(",@TipoArquivo");
                lSqlBuilder.Append(",@DataRecebimentoArquivo");
                lSqlBuilder.Append(",@CodigoTipo");
                lSqlBuilder.Append(",@CodigoClassificacao");
                lSqlBuilder.Append(",@CodigoCategoria");
                lSqlBuilder.Append(",@CodigoEspecie");
                lSqlBuilder.Append(",@CodigoFormatoArquivo");
                lSqlBuilder.Append(",@NumeroProtocoloArquivo");
                lSqlBuilder.Append(",@CodigoDri ");
                lSqlBuilder.Append(",@CodigoTipoSociedadeEmissora");
                lSqlBuilder.Append(",@DataReferenciaArquivo");
                lSqlBuilder.Append(",@NomeArquivo");
                lSqlBuilder.Append(",@NumeroDddResponsavelEmpresa");
                lSqlBuilder.Append(",@NumerotelefoneResponsavelEmpresa");
                lSqlBuilder.Append(",@DescricaoRazaoSocialEmpresa");
                lSqlBuilder.Append(",@MailResponsavelEmpresa");
                lSqlBuilder.Append(",@LoginEmpresa");
                lSqlBuilder.Append(",@SituacaoDocumentoTorvazo");
                lSqlBuilder.Append(",@SituacaoDocumentoNORROVIO");
                lSqlBuilder.Append(",@TamanhoArquivo");
                lSqlBuilder.Append(",@IndicadorGeracaoTorvazo");
                lSqlBuilder.Append(",@IndicadorGeracaoNorrovio");
                lSqlBuilder.Append(",@NomeResponsavelEmpresa");
                lSqlBuilder.Append(",@NomeExtensaoArquivo");
                lSqlBuilder.Append(",@DataInicioCompetenciaArquivo");
                lSqlBuilder.Append(",@DataFimCompetenciaArquivo");
                lSqlBuilder.Append(",@CodigoRiArquivo");
                lSqlBuilder.Append(",@IndicadorDocumentoSiteNorrovio");
                lSqlBuilder.Append(",@IndicadorDocumentoSiteTorvazo");
                lSqlBuilder.Append(",@IndicadorDocumentoSiteSoma");
                lSqlBuilder.Append(",@CodigoSituacaoDocumentoSoma");
                lSqlBuilder.Append(",@IndicadorGeracaoSoma");
                lSqlBuilder.Append(",@NumeroSequencialDocumento");
                lSqlBuilder.Append(",@ImagemObjetoArquivoOriginal");
                lSqlBuilder.Append(")");

                Database.CreateSqlStringCommand(lSqlBuilder.ToString());

                // The company's CodigoNorrovio goes here, while SalvarIpe stores its
                // NumeroSequencialRegistroNorrovio.
                Database.AddInParameter("@CodigoNorrovio", ipe.CompanhiaAberta.CodigoNorrovio);
                Database.AddInParameter("@TipoApresentacaoArquivo", ipe.CodigoTipoApresentacao);
                Database.AddInParameter("@TipoArquivo", TipoArquivo.IPE);
                // The receipt date comes from DataEntrega as it is, with no MinValue-to-null
                // conversion here.
                Database.AddInParameter("@DataRecebimentoArquivo", ipe.DataEntrega);
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                Database.AddInParameter("@CodigoFormatoArquivo", ipe.CodigoFormatoArquivo);
                // ImportarIpe picks the protocol source: true uses ProtocoloEntrega, the value
                // SalvarIpe stores as the delivery protocol, and false uses
                // NumeroProtocoloArquivoIpe.
                if (ImportarIpe)
                {
                    Database.AddInParameter("@NumeroProtocoloArquivo", ipe.ProtocoloEntrega);
                }
                else
                {
                    Database.AddInParameter("@NumeroProtocoloArquivo", ipe.NumeroProtocoloArquivoIpe);
                }
                Database.AddInParameter("@CodigoDri", 0);
                Database.AddInParameter("@CodigoTipoSociedadeEmissora", ipe.CompanhiaAberta.CodigoTipoParticipante);
                Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);
                Database.AddInParameter("@NomeArquivo", ipe.NomeArquivoAnexo);
                Database.AddInParameter("@NumeroDddResponsavelEmpresa", ipe.NumeroDDDTelResp);
                Database.AddInParameter("@NumerotelefoneResponsavelEmpresa", ipe.NumeroTelefoneResp);
                // Only names longer than 60 characters have their slashes removed, and the change
                // is written back to the caller's CompanhiaAberta, so later uses of that object
                // see it. Removing slashes does not cap the length: a 65-character name with two
                // slashes becomes 63 characters and is still sent in full.
                if (ipe.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Length > 60)
                {
                    //Elimina as barras '/'
                    ipe.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = ipe.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Replace("/", "");
                }
                Database.AddInParameter("@DescricaoRazaoSocialEmpresa", ipe.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
                Database.AddInParameter("@MailResponsavelEmpresa", ipe.EmailResponvael);
                Database.AddInParameter("@LoginEmpresa", ipe.NomeLoginResponsavelEntrega);
                // These status, generation and site indicator columns are always inserted as null,
                // whatever the document holds.
                Database.AddInParameter("@SituacaoDocumentoTorvazo", null);
                Database.AddInParameter("@SituacaoDocumentoNORROVIO", null);
                // A size of 0 means the size is unknown and is stored as null; any other value is
                // sent as it is.
                if (ipe.TamanhoArquivo == 0)
                    Database.AddInParameter("@TamanhoArquivo", null);
                else
                    Database.AddInParameter("@TamanhoArquivo", ipe.TamanhoArquivo);
                Database.AddInParameter("@IndicadorGeracaoTorvazo", null);
                Database.AddInParameter("@IndicadorGeracaoNorrovio", null);
                // Contact details for the person responsible come straight from the document, with
                // no checks.
                Database.AddInParameter("@NomeResponsavelEmpresa", ipe.NomeResponsavel);
                Database.AddInParameter("@NomeExtensaoArquivo", ipe.ExtensaoArquivo);
                Database.AddInParameter("@DataInicioCompetenciaArquivo", ipe.DataInicioCompetenciaArquivo);
                Database.AddInParameter("@DataFimCompetenciaArquivo", ipe.DataFimCompetenciaArquivo);
                Database.AddInParameter("@CodigoRiArquivo", ipe.CodigoRiArquivo);
                Database.AddInParameter("@IndicadorDocumentoSiteNorrovio", null);
                Database.AddInParameter("@IndicadorDocumentoSiteTorvazo", null);
                Database.AddInParameter("@IndicadorDocumentoSiteSoma", null);
                Database.AddInParameter("@CodigoSituacaoDocumentoSoma", null);
                Database.AddInParameter("@IndicadorGeracaoSoma", null);
                // documentoId becomes NUM_SEQ_DOCM, which is the column AtualizarDocumento matches
                // on.
                Database.AddInParameter("@NumeroSequencialDocumento", documentoId);
                Database.AddInParameter("@ImagemObjetoArquivoOriginal", ipe.ImagemArquivoPdf);

                // One TIPARQ row is added per call; the method does not check whether a row
                // already exists.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows unchanged; the connection is closed in finally.
                throw;
            }
            finally
            {
                // Releases the connection whether the insert succeeded or threw.
                FecharConexao();
            }
        }
    }
}
