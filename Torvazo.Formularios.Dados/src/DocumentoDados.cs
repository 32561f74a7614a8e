/*
 * Saves, deletes and updates document records in the TFREDOCM table and its dependent tables
 * through Database. Most methods follow one cycle: build SQL text, create a command on Database,
 * attach named parameters, execute it, then call FecharConexao in a finally block so that step
 * runs on success and on error. Salvar and SalvarDocumentoBdOld insert a Documento and return a
 * sequential number, and the two Excluir overloads remove dependent rows before the TFREDOCM row.
 * The Atualizar methods rewrite selected columns of one row. AtualizaQuantidadeDocumentos keeps a
 * short history of document counts in TFRECONT_DOCM and decides when the database is shrunk.
 */
using System;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using System.Data;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;


namespace Torvazo.Formularios.Dados {
    public partial class DocumentoDados : DadosBase {
        #region Constantes

        /// <summary>
        /// The constructors compare the caller's signature with this value using string equality,
        /// so null or any other text makes construction throw.
        /// </summary>
        private const string ASSINATURA = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        #endregion

        #region Atributos

        private IDbConnection _conexao;
        /// <summary>
        /// Static, so one value is shared by all DocumentoDados instances instead of being held per
        /// object.
        /// </summary>
        public static DateTime DataGeracaoArquivo;
        private bool _isDisposed = false;

        #endregion

        #region Construtores

        /// <summary>
        /// C# runs the base constructor with the same arguments before this body, so the signature
        /// check happens after the base part is built. On a mismatch a plain Exception is thrown
        /// and the caller never receives the instance.
        /// </summary>
        public DocumentoDados(Database database, string assinatura)
            : base(database, assinatura) {
            if (ASSINATURA != assinatura) {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Applies the same signature check as the two-argument constructor; bancoWeb is only
        /// passed on to the base constructor.
        /// </summary>
        public DocumentoDados(Database database, string assinatura, bool bancoWeb)
            : base(database, assinatura, bancoWeb) {
            if (ASSINATURA != assinatura) {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Runs any SQL text without parameters and reports the outcome as a boolean. Any exception
        /// from creating or executing the command is caught and becomes false, so the caller gets
        /// no error detail. True means ExecuteNonQuery completed, whatever number of rows it
        /// touched.
        /// </summary>
        public bool RodarScript(string script) {
            try {
                Database.CreateSqlStringCommand(script);
                Database.ExecuteNonQuery();
            } catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts one Documento into TFREDOCM and returns the number the database assigned to the
        /// new row. A null document throws before the database is touched. The column list and the
        /// VALUES list pair up by position, so both lists must keep the same order. The parameter
        /// names only need to match the AddInParameter calls below.
        /// </summary>
        public int Salvar(Documento documento) {
            // If any step below throws, the exception leaves the method, so this initial 0 is
            // replaced before any normal return.
            int numeroSequencialDocumento = 0;
            if (documento == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try {

                //Comando para salvar os dados
                StringBuilder comandoSql = new StringBuilder();
                comandoSql.Append("INSERT INTO TFREDOCM (");
                comandoSql.Append(" NUM_SEQ_REG_NORROVIO ");
                comandoSql.Append(",COD_TIPO_DOCM ");
                comandoSql.Append(",DATA_REF_DOCM ");
                comandoSql.Append(",NUM_VERS_DOCM ");
                comandoSql.Append(",IND_PEND_DOCM ");
                comandoSql.Append(",COD_ESCA_MOED ");
                comandoSql.Append(",COD_ESCA_QTE ");
                comandoSql.Append(",NUM_VERS_EXEC_SIST ");
                comandoSql.Append(",DATA_GERA_ARQ ");
                comandoSql.Append(",TXT_CAM_GERA_ARQ ");
                comandoSql.Append(",IND_ARQ_VLID ");
                comandoSql.Append(",COD_TIPO_APRE ");
                comandoSql.Append(",NUM_EXIG_RAPR_NORROVIO ");
                comandoSql.Append(",COD_TIPO_ENTR_DOCM ");
                comandoSql.Append(",NUM_PROT_ENTR ");
                comandoSql.Append(",DATA_ENTR ");
                comandoSql.Append(",NOME_LOGN_RESP_ENTR ");
                comandoSql.Append(",NUM_VERS_BD_SIST ");
                comandoSql.Append(",COD_MOED ");
                comandoSql.Append(",NUM_VERS_LITE ");
                comandoSql.Append(",NUM_DOCM_RELC ");
                comandoSql.Append(",NUM_VERS_GRUP_QDRO_CAMP ");
                comandoSql.Append(",COD_CATG ");
                comandoSql.Append(",COD_TIPO ");
                comandoSql.Append(",COD_ESPE ");
                comandoSql.Append(",IMAG_OBJT_ARQ_ORIG ");
                comandoSql.Append(",DATA_CONTROLE ");
                comandoSql.Append(") VALUES (");
                comandoSql.Append(" @NumeroSequencialRegistroNorrovio");
                comandoSql.Append(",@CodigoTipoDocumento");
                comandoSql.Append(",@DataReferenciaDocumento");
                comandoSql.Append(",@NumeroVersaoDocumento");
                comandoSql.Append(",@IndicadorPendenciaDocumento");
                comandoSql.Append(",@CodigoEscalaMoeda");
                comandoSql.Append(",@CodigoEscalaQuantidade");
                comandoSql.Append(",@NumeroVersaoExecutavelSistema");
                comandoSql.Append(",@DataGeracaoArquivo");
                comandoSql.Append(",@TextoCaminhoGeracaoArquivo");
                comandoSql.Append(",@IndicadorArquivoValido");
                comandoSql.Append(",@CodigoTipoApresentacao");
                comandoSql.Append(",@NumeroExigenciaReapresentacaoNorrovio");
                comandoSql.Append(",@CodigoTipoEntregaDocumento");
                comandoSql.Append(",@NumeroProtocoloEntrega");
                comandoSql.Append(",@DataEntrega");
                comandoSql.Append(",@NomeLoginResponsavelEntrega");
                comandoSql.Append(",@NumeroVersaoBancoDadosSistema");
                comandoSql.Append(",@CodigoMoeda");
                comandoSql.Append(",@NumeroVersaoLiteral");
                comandoSql.Append(",@NumeroDocumentoRelacionado");
                comandoSql.Append(",@NumeroVersaoGrupoQuadroCampo");
                comandoSql.Append(",@CodigoCategoria");
                comandoSql.Append(",@CodigoTipo");
                comandoSql.Append(",@CodigoEspecie");
                comandoSql.Append(",@ImagemObjetoArquivoPdf");
                comandoSql.Append(",@DataControle");
                comandoSql.Append(")");

                // The AddInParameter calls that follow attach to the command created here. This
                // line must stay before them, and ExecuteNonQuery must come after the last one.
                Database.CreateSqlStringCommand(comandoSql.ToString());

                // CompanhiaAberta must be a RegistroNorrovio. Any other type throws
                // InvalidCastException before the insert runs.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", ((RegistroNorrovio)documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@CodigoTipoDocumento", documento.CodigoTipoDocumento);
                Database.AddInParameter("@DataReferenciaDocumento", documento.DataReferenciaDocumento);
                Database.AddInParameter("@NumeroVersaoDocumento", documento.NumeroVersaoDocumento);
                Database.AddInParameter("@IndicadorPendenciaDocumento", documento.IndicadorPendenciaDocumento);
                Database.AddInParameter("@CodigoEscalaMoeda", documento.CodigoEscalaMoeda);
                Database.AddInParameter("@CodigoEscalaQuantidade", documento.CodigoEscalaQuantidade);
                // VersaoExecutavelSistema, and VersaoLiteral further down, are dereferenced while
                // parameters are built. Both must be set on the document, because a null one
                // throws NullReferenceException and the insert never runs.
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", documento.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@DataGeracaoArquivo", documento.DataGeracaoArquivo);
                Database.AddInParameter("@TextoCaminhoGeracaoArquivo", documento.TextoCaminhoGeracaoArquivo);
                Database.AddInParameter("@IndicadorArquivoValido", documento.IndicadorArquivoValido);
                Database.AddInParameter("@CodigoTipoApresentacao", documento.CodigoTipoApresentacao);
                Database.AddInParameter("@NumeroExigenciaReapresentacaoNorrovio", documento.NumeroExigenciaReapresentacaoNorrovio);
                Database.AddInParameter("@CodigoTipoEntregaDocumento", documento.CodigoTipoEntregaDocumento);
                Database.AddInParameter("@NumeroProtocoloEntrega", documento.ProtocoloEntrega);
                // DateTime.MinValue, the value of an unset DateTime, is treated as having no
                // delivery date and is passed as null. Any real delivery timestamp is passed
                // unchanged. SalvarDocumentoBdOld does not make this distinction.
                if (documento.DataEntrega == DateTime.MinValue)
                    Database.AddInParameter("@DataEntrega", null);
                else
                    Database.AddInParameter("@DataEntrega", documento.DataEntrega);
                Database.AddInParameter("@NomeLoginResponsavelEntrega", documento.NomeLoginResponsavelEntrega);
                Database.AddInParameter("@NumeroVersaoBancoDadosSistema", documento.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@CodigoMoeda", documento.CodigoMoeda);
                Database.AddInParameter("@NumeroVersaoLiteral", documento.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@NumeroDocumentoRelacionado", documento.DocumentoRelacionado);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", documento.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoCategoria", documento.CodigoCategoria);
                Database.AddInParameter("@CodigoTipo", documento.CodigoTipo);
                Database.AddInParameter("@CodigoEspecie", documento.CodigoEspecie);
                Database.AddInParameter("@ImagemObjetoArquivoPdf", documento.ImagemArquivoOriginal);
                Database.AddInParameter("@DataControle", documento.DataControle);

                // If the insert throws, the identity query below is skipped and the finally block
                // still runs FecharConexao.
                Database.ExecuteNonQuery();

                // The returned number is the identity value produced by this insert, read right
                // after it on the same connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and parsed with Idioma.Cultura. A value that is
                // not integer text makes int.Parse throw, and that exception reaches the caller
                // after FecharConexao runs.
                numeroSequencialDocumento = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            } catch (Exception) {
                // Rethrows the original exception unchanged; the finally block below still runs
                // before the method exits.
                throw;
            } finally {
                FecharConexao();
            }

            return numeroSequencialDocumento;
        }

        /// <summary>
        /// Writes the current document count to TFRECONT_DOCM when it has changed since the newest
        /// recorded entry. Shrinks the database when the count dropped or when the caller asks for
        /// it. Returns true only when ShrinkDatabase was called. With manual true, all count
        /// bookkeeping is skipped and the shrink always runs.
        /// </summary>
        public bool AtualizaQuantidadeDocumentos(bool manual) {
            bool compact = false;
            // qtdDocumentosDBAtual holds the count stored in the newest history row,
            // qtdDocumentosDB the live count, and qtdCountDB the number of history rows. All three
            // stay 0 when manual is true.
            int qtdDocumentosDBAtual = 0;
            int qtdDocumentosDB = 0;
            int qtdCountDB = 0;

            try {
                if (manual == false) {
                    #region Consultando versão atual com a quantidade de documentos do banco
                    StringBuilder comandoSql = new StringBuilder();
                    // TOP(1) with ORDER BY DT_ATUALIZACAO DESC selects the newest history row, and
                    // the CROSS APPLY attaches the table's total row count to it, so one query
                    // yields both values. An empty table returns no row, the loop never runs, and
                    // both values stay 0.
                    comandoSql.Append(
                     @"SELECT TOP(1) T.QTD_DOCM, QI.QTD_ITENS
                                FROM TFRECONT_DOCM T
                            CROSS APPLY(SELECT COUNT(*) as QTD_ITENS FROM TFRECONT_DOCM) as QI
                                ORDER BY DT_ATUALIZACAO DESC; ");

                    Database.CreateSqlStringCommand(comandoSql.ToString());

                    using (IDataReader dr = Database.ExecuteReader()) {
                        while (dr.Read()) {
                            // The DBNull checks keep a NULL column from reaching int.Parse, which
                            // leaves the variable at 0. TOP(1) means the loop body runs at most
                            // once.
                            if (dr["QTD_DOCM"] != DBNull.Value) { // Quantidade de Documentos
                                qtdDocumentosDBAtual = int.Parse(dr["QTD_DOCM"].ToString());
                            }
                            if (dr["QTD_ITENS"] != DBNull.Value) { // Quantidade de Itens nela
                                qtdCountDB = int.Parse(dr["QTD_ITENS"].ToString());
                            }
                        }
                    }
                    #endregion

                    // NumeroDocumentosDB supplies the live count, which is used both for the
                    // change test and for the shrink test below.
                    qtdDocumentosDB = NumeroDocumentosDB();

                    // History is written only when the count changed. Example: newest row says 10
                    // and the live count is 10, so nothing is written. A live count of 12 or 8
                    // adds a row holding that value. With an empty history the recorded value is
                    // 0, so any non-zero live count is written.
                    if (qtdDocumentosDB != qtdDocumentosDBAtual) {
                        // The wipe needs 51 or more history rows. It deletes every row, not just
                        // the oldest ones, so after the insert below exactly one row remains.
                        if (qtdCountDB > 50) { // Verificação para que o banco não fique muito grande
                            comandoSql = new StringBuilder();
                            comandoSql.Append("DELETE FROM TFRECONT_DOCM");
                            Database.CreateSqlStringCommand(comandoSql.ToString());
                            Database.ExecuteNonQuery();
                        }

                        comandoSql = new StringBuilder();
                        // GETDATE() stamps the row with the server time. The ORDER BY
                        // DT_ATUALIZACAO DESC query above depends on that stamp to find this entry
                        // as the newest on the next call.
                        comandoSql.Append(
                            @"INSERT INTO TFRECONT_DOCM (QTD_DOCM, DT_ATUALIZACAO)
                               VALUES (@Qtd_Documentos, GETDATE()) ");

                        Database.CreateSqlStringCommand(comandoSql.ToString());
                        Database.AddInParameter("@Qtd_Documentos", qtdDocumentosDB);
                        Database.ExecuteNonQuery();
                    }
                }
                // A shrink follows a drop in the count or a manual request. Example: recorded 10
                // and live 8 gives 8 < 10, so the database shrinks and the method returns true.
                // Recorded 10 and live 12 only writes history and returns false. With manual true
                // both counts are 0, so only the flag can trigger the shrink.
                if (qtdDocumentosDB < qtdDocumentosDBAtual || manual == true) {
                    // The shrink goes through a separately constructed Database, not the Database
                    // used by the statements above.
                    var instanceDatabase = new Database(false, false);
                    instanceDatabase.ShrinkDatabase(); //Compactando banco de dados
                    compact = true;
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return compact;
        }

        /// <summary>
        /// Salva o documento no banco
        /// </summary>
        /// <returns>Número Sequencia Documento</returns>
        public int SalvarDocumentoBdOld(Documento documento) {
            // Inserts a smaller column set than Salvar, leaving out the original file image, the
            // control date, and the category, type and species codes. DataEntrega is passed as is,
            // without Salvar's mapping of DateTime.MinValue to null. A null document throws before
            // any statement runs.
            int numeroSequencialDocumento = 0;
            if (documento == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try {

                //Comando para salvar os dados
                StringBuilder comandoSql = new StringBuilder();
                comandoSql.Append("INSERT INTO TFREDOCM (");
                comandoSql.Append("COD_TIPO_DOCM,");
                comandoSql.Append("DATA_REF_DOCM,");
                comandoSql.Append("NUM_VERS_DOCM,");
                comandoSql.Append("IND_PEND_DOCM,");
                comandoSql.Append("IND_ARQ_VLID,");
                comandoSql.Append("COD_MOED,");
                comandoSql.Append("COD_ESCA_MOED,");
                comandoSql.Append("COD_ESCA_QTE,");
                comandoSql.Append("DATA_GERA_ARQ,");
                comandoSql.Append("TXT_CAM_GERA_ARQ,");
                comandoSql.Append("COD_TIPO_APRE,");
                comandoSql.Append("NUM_EXIG_RAPR_NORROVIO,");
                comandoSql.Append("COD_TIPO_ENTR_DOCM,");
                comandoSql.Append("NUM_PROT_ENTR,");
                comandoSql.Append("DATA_ENTR,");
                comandoSql.Append("NOME_LOGN_RESP_ENTR,");
                comandoSql.Append("NUM_VERS_EXEC_SIST,");
                comandoSql.Append("NUM_VERS_BD_SIST,");
                comandoSql.Append("NUM_DOCM_RELC,");
                comandoSql.Append("NUM_VERS_LITE,");
                comandoSql.Append("NUM_VERS_GRUP_QDRO_CAMP,");
                comandoSql.Append("NUM_SEQ_REG_NORROVIO");
                comandoSql.Append(") VALUES (");
                comandoSql.Append("@CodigoTipoDocumento,");
                comandoSql.Append("@DataReferenciaDocumento,");
                comandoSql.Append("@NumeroVersaoDocumento,");
                comandoSql.Append("@IndicadorPendenciaDocumento,");
                comandoSql.Append("@IndicadorArquivoValido,");
                comandoSql.Append("@CodigoMoeda,");
                comandoSql.Append("@CodigoEscalaMoeda,");
                comandoSql.Append("@CodigoEscalaQuantidade,");
                comandoSql.Append("@DataGeracaoArquivo,");
                comandoSql.Append("@TextoCaminhoGeracaoArquivo,");
                comandoSql.Append("@CodigoTipoApresentacao,");
                comandoSql.Append("@NumeroExigenciaReapresentacaoNorrovio,");
                comandoSql.Append("@CodigoTipoEntregaDocumento,");
                comandoSql.Append("@NumeroProtocoloEntrega,");
                comandoSql.Append("@DataEntrega,");
                comandoSql.Append("@NomeLoginResponsavelEntrega,");
                comandoSql.Append("@NumeroVersaoExecutavelSistema,");
                comandoSql.Append("@NumeroVersaoBancoDadosSistema,");
                comandoSql.Append("@NumeroDocumentoRelacionado,");
                comandoSql.Append("@NumeroVersaoLiteral,");
                comandoSql.Append("@NumeroVersaoGrupoQuadroCampo,");
                comandoSql.Append("@NumeroSequencialRegistroNorrovio");
                comandoSql.Append(")");

                Database.CreateSqlStringCommand(comandoSql.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", documento.CodigoTipoDocumento);
                Database.AddInParameter("@DataReferenciaDocumento", documento.DataReferenciaDocumento);
                Database.AddInParameter("@NumeroVersaoDocumento", documento.NumeroVersaoDocumento);
                Database.AddInParameter("@IndicadorPendenciaDocumento", documento.IndicadorPendenciaDocumento);
                Database.AddInParameter("@IndicadorArquivoValido", documento.IndicadorArquivoValido);
                Database.AddInParameter("@CodigoMoeda", documento.CodigoMoeda);
                Database.AddInParameter("@CodigoEscalaMoeda", documento.CodigoEscalaMoeda);
                Database.AddInParameter("@CodigoEscalaQuantidade", documento.CodigoEscalaQuantidade);
                Database.AddInParameter("@DataGeracaoArquivo", documento.DataGeracaoArquivo);
                Database.AddInParameter("@TextoCaminhoGeracaoArquivo", documento.TextoCaminhoGeracaoArquivo);
                Database.AddInParameter("@CodigoTipoApresentacao", documento.CodigoTipoApresentacao);
                Database.AddInParameter("@NumeroExigenciaReapresentacaoNorrovio", documento.NumeroExigenciaReapresentacaoNorrovio);
                Database.AddInParameter("@CodigoTipoEntregaDocumento", documento.CodigoTipoEntregaDocumento);
                Database.AddInParameter("@NumeroProtocoloEntrega", documento.ProtocoloEntrega);
                Database.AddInParameter("@DataEntrega", documento.DataEntrega);
                Database.AddInParameter("@NomeLoginResponsavelEntrega", documento.NomeLoginResponsavelEntrega);
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", documento.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDadosSistema", documento.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@NumeroDocumentoRelacionado", documento.DocumentoRelacionado);
                Database.AddInParameter("@NumeroVersaoLiteral", documento.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", documento.NumeroVersaoGrupoQuadroCampo);
                // As in Salvar, CompanhiaAberta is cast to RegistroNorrovio, so any other type
                // throws InvalidCastException and the insert never runs.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", ((RegistroNorrovio)documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);

                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                // This query fetches the largest num_seq_docm in the table at the moment it runs,
                // rather than the identity value of the insert.
                comandoSql.Append("Select max(num_seq_docm) as num_seq_docm from tfredocm");

                Database.CreateSqlStringCommand(comandoSql.ToString());

                using (IDataReader dr = Database.ExecuteReader()) {

                    while (dr.Read()) {
                        if (dr["num_seq_docm"] != DBNull.Value) {
                            // Returning from inside the using and try blocks still disposes the
                            // reader and runs FecharConexao in finally. A NULL maximum skips this
                            // return, and the method falls through to return 0.
                            return int.Parse(dr["num_seq_docm"].ToString());
                        }
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return numeroSequencialDocumento;
        }

        /// <summary>
        /// Exclui do banco o documento informado
        /// </summary>
        public void Excluir(Documento documento) {
            // Deletes rows that refer to the document's NUM_SEQ_DOCM in the dependent tables
            // first. It then clears NUM_DOCM_RELC on any document pointing to it and deletes the
            // TFREDOCM row last, so no row in these tables still refers to a removed document. A
            // null document throws before any statement runs.
            if (documento == null)
                throw new Exception("Parâmetro não pode ser nulo!");
            try {
                // Each statement gets its own command, and every CreateSqlStringCommand is
                // followed by its own binding of @NumeroSequencialDocumento before
                // ExecuteNonQuery.
                var comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREVLMO_MERC_NEG WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREVLMO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREAUD_FRML_CAD WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFRECTRL_VERS_TAB_DOMI WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREJUST_FALT_INFO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                // Other documents that reference this one have the reference set to NULL instead
                // of being deleted, so they survive the removal of the document they pointed to.
                comandoSql = new StringBuilder();
                comandoSql.Append("UPDATE TFREDOCM SET NUM_DOCM_RELC = NULL ");
                comandoSql.Append("WHERE NUM_DOCM_RELC = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                // For an int-based enum, GetHashCode returns the underlying integer value, so this
                // compares the stored type code with the two cadastral form types. Only these two
                // types get the extra tables cleared by ExcluirTabelasFRE.
                if (documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastral.GetHashCode() ||
                    documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastralVarejo.GetHashCode()) {
                    ExcluirTabelasFRE(documento);
                }

                // Runs after every dependent delete, so the TFREDOCM row is the last thing
                // removed.
                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREDOCM WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes one document's rows from seven extra cadastral-form tables. FecharConexao is not
        /// called here; the calling Excluir's finally block handles it, and any exception goes back
        /// to that caller.
        /// </summary>
        private void ExcluirTabelasFRE(Documento documento) {
            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFRETITU_EMIS_EXTE WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();

            comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFREOUTR_VLMO_EMIS_EXTS WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();

            comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFREMEMB_CMTE_CONDENACAO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();

            comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFRENEG_MERC_ESTR WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();

            comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFREADM_MEMB_CNS_FISCAL_CONDENACAO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();

            comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFREADM_MEMB_CNS_FISCAL_EXTS WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();

            comandoSql = new StringBuilder();
            comandoSql.Append("DELETE FROM TFREPART_SCTR_SCOL WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

            Database.CreateSqlStringCommand(comandoSql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
            Database.ExecuteNonQuery();
        }

        /// <summary>
        /// Exclui do banco utilizando apenas o número sequencial do documento
        /// </summary>
        public void Excluir(long numeroSequencialDocumento) {
            // Deletes by number alone, so the document type is unknown and the seven extra
            // cadastral-form tables are always cleared. For a document with no rows there, those
            // deletes match nothing. Zero or a negative number throws before any statement runs.
            int resultadoExclusao = 0;

            if (numeroSequencialDocumento <= 0) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try {
                StringBuilder comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREVLMO_MERC_NEG WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREAUD_FRML_CAD WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREVLMO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM tfrectrl_vers_tab_domi WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREJUST_FALT_INFO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                comandoSql = new StringBuilder();
                comandoSql.Append("UPDATE TFREDOCM SET NUM_DOCM_RELC = NULL ");
                comandoSql.Append("WHERE NUM_DOCM_RELC = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                // Table names come from this fixed array and are concatenated into the SQL text
                // because a table name cannot be bound as a parameter. The document number is
                // still passed as @NumeroSequencialDocumento.
                foreach (string tabela in new[] { "TFRETITU_EMIS_EXTE", "TFREOUTR_VLMO_EMIS_EXTS", "TFREMEMB_CMTE_CONDENACAO", "TFRENEG_MERC_ESTR", "TFREADM_MEMB_CNS_FISCAL_CONDENACAO", "TFREADM_MEMB_CNS_FISCAL_EXTS", "TFREPART_SCTR_SCOL" }) {
                    comandoSql = new StringBuilder();
                    comandoSql.Append("DELETE FROM " + tabela + " WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                    Database.CreateSqlStringCommand(comandoSql.ToString());
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                    Database.ExecuteNonQuery();
                }

                // Runs last, as in the other overload, once no dependent row or NUM_DOCM_RELC
                // reference to this number remains.
                comandoSql = new StringBuilder();
                comandoSql.Append("DELETE FROM TFREDOCM WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza as informações de entrega
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="protocoloEntrega"></param>
        /// <param name="dataEntrega"></param>
        /// <param name="nomeResponsavelEntrega"></param>
        public void Atualizar(long numeroSequencialDocumento, string protocoloEntrega, DateTime dataEntrega, string nomeResponsavelEntrega) {
            // Overwrites the three delivery columns of one TFREDOCM row. A number that matches no
            // row changes nothing and raises no error. dataEntrega is passed as is, so
            // DateTime.MinValue is not turned into null here.
            try {
                //Comando para editar os dados no banco
                StringBuilder comandoSql = new StringBuilder();
                comandoSql.Append("UPDATE TFREDOCM SET ");
                comandoSql.Append("NUM_PROT_ENTR = @NumeroProtocoloEntrega, ");
                comandoSql.Append("DATA_ENTR = @DataEntrega, ");
                // The parameter name @nomeResponsavel must be spelled the same in the
                // AddInParameter call below, or the statement has no value for it.
                comandoSql.Append("NOME_LOGN_RESP_ENTR = @nomeResponsavel ");
                comandoSql.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega);
                Database.AddInParameter("@nomeResponsavel", nomeResponsavelEntrega);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza o FCA relacionado a um DFP/ITR ou de base externa
        /// </summary>
        /// <param name="numeroSequencialDocumentoRelacionado">FCA Relacionado</param>
        /// <param name="numeroSequencialDocumento">DFP/ITR</param>
        public void AtualizarFCARelacionado(long numeroSequencialDocumentoRelacionado, long numeroSequencialDocumento) {
            // Sets the related FCA number on a DFP/ITR row only if that row exists: a COUNT query
            // checks first, and the UPDATE runs only for a count above zero. Example: if document
            // 42 exists, Linhas is 1 and num_docm_relc of row 42 becomes the FCA number. An
            // unknown number gives 0, and the method returns without changing anything.
            bool fcaAoFormActiveX = false;
            int quantidadeLinhas = 0;
            try {
                StringBuilder comandoSql = new StringBuilder();
                comandoSql.Append(" SELECT COUNT(*) AS Linhas ");
                comandoSql.Append(" FROM TFREDOCM");
                comandoSql.Append(" WHERE NUM_SEQ_DOCM = @numeroSequencialDocumento");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader()) {
                    while (dr.Read()) {
                        // COUNT(*) returns exactly one row even when nothing matches, so this body
                        // runs once and quantidadeLinhas ends at 0 or more.
                        if (dr["Linhas"] != null) {
                            quantidadeLinhas = int.Parse(dr["Linhas"].ToString());
                        }
                        if (quantidadeLinhas > 0) {
                            fcaAoFormActiveX = true;
                        }
                    }
                }
                // Runs after the reader is disposed and before the update is built. The finally
                // block calls FecharConexao again on every exit path.
                FecharConexao();

                if (fcaAoFormActiveX) {
                    comandoSql = new StringBuilder();
                    comandoSql.Append("UPDATE TFREDOCM SET ");
                    comandoSql.Append("num_docm_relc = @numeroSequencialDocumentoRelacionado ");
                    comandoSql.Append("WHERE num_seq_docm = @numeroSequencialDocumento ");
                    Database.CreateSqlStringCommand(comandoSql.ToString());
                    Database.AddInParameter("@numeroSequencialDocumentoRelacionado", numeroSequencialDocumentoRelacionado);
                    Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);
                    Database.ExecuteNonQuery();
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza a imagem do arquivo original do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Documento</param>
        /// <param name="imagemObjetoArquivoOriginal">Imagem do arquivo original</param>
        public void Atualizar(long numeroSequencialDocumento, byte[] imagemObjetoArquivoOriginal) {
            // Replaces IMAG_OBJT_ARQ_ORIG of one row with the given bytes; Salvar fills this same
            // column from ImagemArquivoOriginal. A number that matches no row leaves the table
            // unchanged.
            try {
                //Comando para editar os dados no banco
                StringBuilder comandoSql = new StringBuilder();
                comandoSql.Append("UPDATE TFREDOCM SET ");
                comandoSql.Append("IMAG_OBJT_ARQ_ORIG = @ImagemObjetoArquivoOriginal ");
                comandoSql.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(comandoSql.ToString());
                Database.AddInParameter("@ImagemObjetoArquivoOriginal", imagemObjetoArquivoOriginal);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
        }

        #endregion   
    }
}
