/*
 * Reads and updates rows of the TFREDOCM document table, building each SQL statement in a
 * StringBuilder and running it through the inherited Database object. Each method that runs SQL
 * follows the same order: CreateSqlStringCommand sets the current command, AddInParameter binds
 * the @names that text uses, then ExecuteNonQuery or ExecuteReader runs it, and FecharConexao runs
 * in finally whether the call succeeds or throws. The Documento lookups map the first reader row
 * through CarregarDocumento and return null when nothing matches. TravarDocumento and
 * DestravarDocumento set and clear NUM_PROT_ENTR, and AtualizarPendenciaDocumento only changes
 * rows where that column is NULL.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;

namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {
        #region Atualizar(Documento documento)
        /// <summary>
        /// Atualiza um documento no banco de dados
        /// </summary>
        /// <param name="documento">Objeto do tipo documento</param>
        public void Atualizar(Documento documento, Documento documentoAnterior)
        {
            // Both objects are needed because documento supplies every new value while
            // documentoAnterior only supplies the key in the WHERE clause, so a null in either
            // throws a plain Exception before any SQL is built.
            if (documento == null || documentoAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            // The catch below only rethrows the same exception with its stack trace, so this try
            // exists to pair the command with the finally that calls FecharConexao on success and
            // on failure alike.
            try
            {
                // The SET list built here and the AddInParameter calls further down must name the
                // same @ placeholders, so adding a column means changing both places; NUM_SEQ_DOCM
                // is never in SET, so the stored key does not change.
                StringBuilder parametros = new StringBuilder();
                parametros.Append("UPDATE");
                parametros.Append(" TFREDOCM SET");
                parametros.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento");
                parametros.Append(", DATA_REF_DOCM = @DataReferenciaDocumento");
                parametros.Append(", NUM_VERS_DOCM = @NumeroVersaoDocumento");
                parametros.Append(", IND_PEND_DOCM = @IndicadorPendenciaDocumento");
                parametros.Append(", IND_ARQ_VLID = @IndicadorArquivoValido");
                parametros.Append(", COD_MOED = @CodigoMoeda");
                parametros.Append(", COD_ESCA_MOED = @CodigoEscalaMoeda");
                parametros.Append(", COD_ESCA_QTE = @CodigoEscalaQuantidade");
                parametros.Append(", DATA_GERA_ARQ = @DataGeracaoArquivo");
                parametros.Append(", TXT_CAM_GERA_ARQ = @TextoCaminhoGeracaoArquivo");
                parametros.Append(", COD_TIPO_APRE = @CodigoTipoApresentacao");
                parametros.Append(", NUM_EXIG_RAPR_NORROVIO = @NumeroExigenciaReapresentacaoNorrovio");
                parametros.Append(", COD_TIPO_ENTR_DOCM = @CodigoTipoEntregaDocumento");
                parametros.Append(", NUM_PROT_ENTR = @NumeroProtocoloEntrega");
                parametros.Append(", DATA_ENTR = @DataEntrega");
                parametros.Append(", NOME_LOGN_RESP_ENTR = @NomeLoginResponsavelEntrega");
                parametros.Append(", NUM_VERS_EXEC_SIST = @NumeroVersaoExecutavelSistema");
                parametros.Append(", NUM_VERS_BD_SIST = @NumeroVersaoBancoDadosSistema");

                // NUM_DOCM_RELC is written only for a positive DocumentoRelacionado; with 0 or a
                // negative value the column keeps what is stored. The same test guards the
                // matching AddInParameter below, and both must stay identical or the SQL text and
                // the parameter list disagree.
                if (documento.DocumentoRelacionado > 0) 
                    parametros.Append(", NUM_DOCM_RELC = @NumeroDocumentoRelacionado");

                parametros.Append(", NUM_VERS_LITE = @NumeroVersaoLiteral");
                parametros.Append(", NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo");
                parametros.Append(", NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio");
                parametros.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // The command has to be created first, because the AddInParameter calls that
                // follow attach to whatever command Database currently holds.
                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@CodigoTipoDocumento", documento.CodigoTipoDocumento);
                base.Database.AddInParameter("@DataReferenciaDocumento", documento.DataReferenciaDocumento);
                base.Database.AddInParameter("@NumeroVersaoDocumento", documento.NumeroVersaoDocumento);
                base.Database.AddInParameter("@IndicadorPendenciaDocumento", documento.IndicadorPendenciaDocumento);
                base.Database.AddInParameter("@IndicadorArquivoValido", documento.IndicadorArquivoValido);
                base.Database.AddInParameter("@CodigoMoeda", documento.CodigoMoeda);
                base.Database.AddInParameter("@CodigoEscalaMoeda", documento.CodigoEscalaMoeda);
                base.Database.AddInParameter("@CodigoEscalaQuantidade", documento.CodigoEscalaQuantidade);
                base.Database.AddInParameter("@DataGeracaoArquivo", documento.DataGeracaoArquivo);
                base.Database.AddInParameter("@TextoCaminhoGeracaoArquivo", documento.TextoCaminhoGeracaoArquivo);
                base.Database.AddInParameter("@CodigoTipoApresentacao", documento.CodigoTipoApresentacao);
                base.Database.AddInParameter("@NumeroExigenciaReapresentacaoNorrovio", documento.NumeroExigenciaReapresentacaoNorrovio);
                base.Database.AddInParameter("@CodigoTipoEntregaDocumento", documento.CodigoTipoEntregaDocumento);
                base.Database.AddInParameter("@NumeroProtocoloEntrega", documento.ProtocoloEntrega);
                base.Database.AddInParameter("@DataEntrega", documento.DataEntrega);
                base.Database.AddInParameter("@NomeLoginResponsavelEntrega", documento.NomeLoginResponsavelEntrega);
                // VersaoExecutavelSistema must be non-null, since both version numbers are read
                // from it; a null object throws NullReferenceException here, before the update
                // runs.
                base.Database.AddInParameter("@NumeroVersaoExecutavelSistema", documento.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                base.Database.AddInParameter("@NumeroVersaoBancoDadosSistema", documento.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);

                if (documento.DocumentoRelacionado > 0)
                    base.Database.AddInParameter("@NumeroDocumentoRelacionado", documento.DocumentoRelacionado);

                // VersaoLiteral is dereferenced the same way and must also be non-null.
                base.Database.AddInParameter("@NumeroVersaoLiteral", documento.VersaoLiteral.NumeroVersaoLiteral);
                base.Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", documento.NumeroVersaoGrupoQuadroCampo);
                // CompanhiaAberta must actually be a RegistroNorrovio here. Any other runtime type
                // throws InvalidCastException before the update runs.
                base.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", ((RegistroNorrovio)documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                // The row is located by documentoAnterior's sequence number, not documento's, so
                // the caller picks which stored row receives documento's values. When no row has
                // that number the update affects nothing and no error is raised, because the
                // affected-row count is not checked.
                base.Database.AddInParameter("@NumeroSequencialDocumento", documentoAnterior.NumeroSequencialDocumento);
                base.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether ExecuteNonQuery returned or threw, so the connection is released on
                // both paths.
                FecharConexao();
            }
        }

        #endregion

        #region AtualizarDataGeracaoArquivo(Documento documento)
        /// <summary>
        /// Atualiza a data de geração do arquivo de um documento no banco de dados
        /// </summary>
        /// <param name="documento">Objeto do tipo documento</param>
        public void AtualizarDataGeracaoArquivo(Documento documento)
        {
            // Only the null check guards the input; no other field of documento is validated
            // before its date is written.
            if (documento == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("UPDATE");
                parametros.Append(" TFREDOCM SET");
                // Only DATA_GERA_ARQ changes and every other column keeps its stored value; unlike
                // Atualizar, the key here comes from documento itself.
                parametros.Append("   DATA_GERA_ARQ = @DataGeracaoArquivo");
                parametros.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@DataGeracaoArquivo", documento.DataGeracaoArquivo);
                base.Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);
                base.Database.ExecuteNonQuery();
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

        #endregion

        #region AtualizarPendenciaDocumento(bool pendente, bool arquivoValido, long numeroSequencialDocumento)
        /// <summary>
        /// Atualiza o status de pendência do documento ainda não protocolado
        /// </summary>
        /// <param name="pendente">True se estiver em pendência</param>
        /// <param name="arquivoValido">True se o arquivo for válido</param>
        /// <param name="numeroSequencialDocumento">Seqüencial único do documento</param>
        public void AtualizarPendenciaDocumento(bool pendente, bool arquivoValido, long numeroSequencialDocumento)
        {
            try
            {
                // The generation date defaults to the local clock at call time. The
                // DataGeracaoArquivo member of this class replaces it whenever it holds anything
                // other than DateTime.MinValue, which serves here as the mark for "not set".
                DateTime dataArquivo = DateTime.Now;

                if (DataGeracaoArquivo != DateTime.MinValue)
                    dataArquivo = DataGeracaoArquivo;

                StringBuilder parametros = new StringBuilder();
                parametros.Append("UPDATE");
                parametros.Append(" TFREDOCM");
                parametros.Append(" SET");
                parametros.Append(" IND_PEND_DOCM = @Pendente");
                parametros.Append(", IND_ARQ_VLID = @IndicadorArquivoValido");
                parametros.Append(", DATA_GERA_ARQ = @DataGeracaoArquivo ");
                parametros.Append(" WHERE");
                parametros.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Rows that already carry a delivery protocol are excluded, so after
                // TravarDocumento fills NUM_PROT_ENTR this update changes nothing for that
                // document until DestravarDocumento clears it; zero affected rows is not reported.
                parametros.Append(" AND NUM_PROT_ENTR IS NULL");

                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@Pendente", pendente);
                base.Database.AddInParameter("@IndicadorArquivoValido", arquivoValido);

                // A date is stored only for a document that is both not pending and valid, and
                // every other combination writes NULL. Example: pendente false, arquivoValido true
                // and DataGeracaoArquivo unset writes DateTime.Now; pendente true with
                // arquivoValido true writes NULL.
                if (pendente == false && arquivoValido == true)
                {
                    base.Database.AddInParameter("@DataGeracaoArquivo", dataArquivo);
                }
                else
                {
                    base.Database.AddInParameter("@DataGeracaoArquivo", DBNull.Value);
                }

                // numeroSequencialDocumento is not checked; a value with no matching row simply
                // updates nothing.
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.ExecuteNonQuery();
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
        /// O numero de documentos na base de dados
        /// </summary>
        /// <returns></returns>
        public int NumeroDocumentosDB()
        {
            // Stays 0 if the reader yields no row.
            int numeroDocumentos = 0;

            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("SELECT");
                parametros.Append(" COUNT(*) NroDocumentos");
                // WITH (NOLOCK) is the SQL Server hint that reads without taking shared locks, so
                // the count is not blocked by open transactions and can include their uncommitted
                // rows.
                parametros.Append(" FROM TFREDOCM WITH (NOLOCK)");

                base.Database.CreateSqlStringCommand(parametros.ToString());

                using (IDataReader dr = base.Database.ExecuteReader())
                {
                    // COUNT(*) without GROUP BY returns exactly one row even for an empty table,
                    // where the value is 0.
                    if (dr.Read())
                    {
                        // The column is read by its alias NroDocumentos, which must match the
                        // alias in the SELECT text, and is converted through its string form.
                        numeroDocumentos = Convert.ToInt32(dr["NroDocumentos"].ToString());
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


            return numeroDocumentos;
        }

        #endregion

        #region Selecionar(long numeroSequencialDocumento)
        /// <summary>
        /// Seleciona um documento através do sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seqüencial único do documento</param>
        /// <returns>Objeto do tipo documento</returns>
        public Documento Selecionar(long numeroSequencialDocumento)
        {
            // Passing false requests the full load, so SelecionarIpe runs and
            // VersaoExecutavelSistema is replaced with SelecionarUltimaVersao's result.
            return Selecionar(numeroSequencialDocumento, false);
        }
        #endregion

        #region Selecionar(long numeroSequencialDocumento, bool onlyEnet)
        /// <summary>
        /// Loads one document by sequence number joined with its registration row. With onlyEnet
        /// true it stops after the document and registration fields: SelecionarIpe is skipped and
        /// VersaoExecutavelSistema stays as CarregarDocumento set it.
        /// </summary>
        public Documento Selecionar(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Stays null when no row matches, including when the registration join finds no row.
            Documento documento = null;

            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("SELECT");
                parametros.Append(" Documento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                parametros.Append(", Documento.COD_TIPO_DOCM CodigoTipoDocumento");
                parametros.Append(", Documento.DATA_REF_DOCM DataReferenciaDocumento");
                parametros.Append(", Documento.NUM_VERS_DOCM NumeroVersaoDocumento");
                parametros.Append(", Documento.IND_PEND_DOCM IndicadorPendenciaDocumento");
                parametros.Append(", Documento.IND_ARQ_VLID IndicadorArquivoValido");
                parametros.Append(", Documento.COD_MOED CodigoMoeda");
                parametros.Append(", Documento.COD_ESCA_MOED CodigoEscalaMoeda");
                parametros.Append(", Documento.COD_ESCA_QTE CodigoEscalaQuantidade");
                parametros.Append(", Documento.DATA_GERA_ARQ DataGeracaoArquivo");
                parametros.Append(", Documento.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                parametros.Append(", Documento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
                parametros.Append(", Documento.COD_TIPO_APRE CodigoTipoApresentacao");
                parametros.Append(", Documento.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio");
                parametros.Append(", Documento.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                parametros.Append(", Documento.NUM_PROT_ENTR ProtocoloEntrega");
                parametros.Append(", Documento.DATA_ENTR DataEntrega");
                parametros.Append(", Documento.NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega");
                parametros.Append(", Documento.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema");
                parametros.Append(", Documento.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema");
                parametros.Append(", Documento.NUM_DOCM_RELC NumeroDocumentoRelacionado");
                parametros.Append(", Documento.NUM_VERS_LITE NumeroVersaoLiteral");
                parametros.Append(", Documento.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo");
                parametros.Append(", Documento.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                // These two columns come from the joined registration table and are read
                // explicitly below, outside CarregarDocumento.
                parametros.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                parametros.Append(", RegistroNorrovio.COD_TIPO_PAR CodigoTipoParticipante");
                parametros.Append(" FROM");
                parametros.Append(" TFREDOCM Documento");
                // Because of the INNER JOIN, a document whose NUM_SEQ_REG_NORROVIO has no TFREREG_NORROVIO
                // row is not found and null is returned.
                parametros.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON");
                parametros.Append(" Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                parametros.Append(" WHERE");
                parametros.Append(" Documento.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                using (IDataReader dr = base.Database.ExecuteReader())
                {
                    // Only the first row is used.
                    if (dr.Read())
                    {
                            documento = CarregarDocumento(dr);
                            // CodigoNorrovio comes from the joined registration row and may be NULL.
                            // Only non-null values are copied onto the RegistroNorrovio.
                            if (dr["CodigoNorrovio"] != DBNull.Value)
                            {
                                ((RegistroNorrovio)documento.CompanhiaAberta).CodigoNorrovio = dr["CodigoNorrovio"].ToString();
                            }
                            
                            // Same null guard for CodigoTipoParticipante, converted through
                            // ToString and Convert.ToInt32. Both casts assume CarregarDocumento
                            // left a RegistroNorrovio in CompanhiaAberta; any other runtime type
                            // throws InvalidCastException.
                            if (dr["CodigoTipoParticipante"] != DBNull.Value)
                            {
                                ((RegistroNorrovio)documento.CompanhiaAberta).CodigoTipoParticipante= Convert.ToInt32(dr["CodigoTipoParticipante"].ToString());
                            }

                            // Both extra loads run while dr is still open inside the using block
                            // and work on the already built documento. SelecionarUltimaVersao's
                            // result overwrites whatever VersaoExecutavelSistema CarregarDocumento
                            // had set.
                            if (!onlyEnet)
                            {
                                SelecionarIpe(numeroSequencialDocumento, documento);
                                documento.VersaoExecutavelSistema = SelecionarUltimaVersao();
                            }
                            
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

            // Null here means no row matched the sequence number and the join.
            return documento;
        }

        #endregion

        #region TravarDocumento(long numeroSequencialDocumento)
        /// <summary>
        /// Trava um documento 
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seqüencial único do documento</param>
        public void TravarDocumento(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder parametros = new StringBuilder();
                // Writes a fixed literal into num_prot_entr and changes no other column,
                // overwriting any protocol number already stored. Because
                // AtualizarPendenciaDocumento only updates rows where NUM_PROT_ENTR IS NULL, a
                // document marked this way is skipped by it until DestravarDocumento runs.
                parametros.Append("Update tfredocm set num_prot_entr = '12345678' where num_seq_docm = @NumeroSequencialDocumento");
                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.ExecuteNonQuery();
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
        #endregion

        #region DestravarDocumento(long numeroSequencialDocumento)
        /// <summary>
        /// Destrava um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seqüencial único do documento</param>
        public void DestravarDocumento(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder parametros = new StringBuilder();
                // Setting num_prot_entr to NULL undoes TravarDocumento and lets
                // AtualizarPendenciaDocumento match the row again. The column is cleared
                // unconditionally, so any protocol number stored there is erased, whether
                // TravarDocumento wrote it or not.
                parametros.Append("Update tfredocm set num_prot_entr = null where num_seq_docm = @NumeroSequencialDocumento");

                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.ExecuteNonQuery();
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
        #endregion
        #region SelecionarUltimoDocumento()
        /// <summary>
        /// Seleciona o ultimo documento da Database
        /// </summary>
        /// <returns>Objeto do tipo documento</returns>
        public Documento SelecionarUltimoDocumento()
        {
            // Returned as null when the table is empty or the nested lookup finds nothing.
            Documento documento = null;
            // 0 is only a placeholder; Selecionar is called only when MAX yields a non-NULL value.
            long numSeqDocm = 0;
            try
            {
                StringBuilder parametros = new StringBuilder();
                // MAX over an empty table still returns one row whose value is NULL, which the
                // DBNull check below turns into a null result.
                parametros.Append("SELECT max(num_seq_docm) as num_seq_docm from  ");
                parametros.Append(" TFREDOCM Documento");
                base.Database.CreateSqlStringCommand(parametros.ToString());
                using (IDataReader dr = base.Database.ExecuteReader())
                {

                    if (dr.Read())
                    {
                        if (dr["num_seq_docm"] != DBNull.Value)
                        {
                            // The highest sequence number is taken as the latest document and
                            // fully loaded through Selecionar(long), including SelecionarIpe and
                            // SelecionarUltimaVersao. That call happens while this reader is still
                            // open, and the nested Selecionar runs FecharConexao in its own
                            // finally before this method's finally calls it again.
                            numSeqDocm = Convert.ToInt64(dr["num_seq_docm"].ToString());
                            documento = Selecionar(numSeqDocm);

                        }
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

            return documento;
        }

        #endregion

        #region Selecionar(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroVersaoDocumento, int numeroSequencialRegistroNorrovio)
        /// <summary>
        /// Seleciona um documento através do tipo, data de referência e versão do documento
        /// </summary>
        /// <param name="codigoTipoDocumento">Código referente sistema EstéticaDeFormulários.Aplicacao (EstéticaDeFormulários.Aplicacao/InternalConfigurer/TipoDocumento.xml)</param>
        /// <param name="dataReferenciaDocumento">Data da referência do documento</param>
        /// <param name="numeroVersaoDocumento">Versão do documento</param>
        /// <param name="numeroSequencialRegistroNorrovio">Seqüencial de registro na NORROVIO</param>
        /// <returns>Objeto do tipo documento</returns>
        public Documento Selecionar(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroVersaoDocumento, int numeroSequencialRegistroNorrovio)
        {
            // Stays null when no row matches all four filters.
            Documento documento = null;

            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("SELECT ");
                parametros.Append("NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                parametros.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                parametros.Append("DATA_REF_DOCM DataReferenciaDocumento, ");
                parametros.Append("NUM_VERS_DOCM NumeroVersaoDocumento, ");
                parametros.Append("IND_PEND_DOCM IndicadorPendenciaDocumento, ");
                parametros.Append("IND_ARQ_VLID IndicadorArquivoValido, ");
                parametros.Append("COD_MOED CodigoMoeda, ");
                parametros.Append("COD_ESCA_MOED CodigoEscalaMoeda, ");
                parametros.Append("COD_ESCA_QTE CodigoEscalaQuantidade, ");
                parametros.Append("DATA_GERA_ARQ DataGeracaoArquivo, ");
                parametros.Append("TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo, ");
                parametros.Append("IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal, ");
                parametros.Append("COD_TIPO_APRE CodigoTipoApresentacao, ");
                parametros.Append("NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio, ");
                parametros.Append("COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento, ");
                parametros.Append("NUM_PROT_ENTR ProtocoloEntrega, ");
                parametros.Append("DATA_ENTR DataEntrega, ");
                parametros.Append("NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega, ");
                parametros.Append("NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema, ");
                parametros.Append("NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema, ");
                parametros.Append("NUM_DOCM_RELC NumeroDocumentoRelacionado, ");
                parametros.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                parametros.Append("NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                parametros.Append("NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio ");
                parametros.Append("FROM TFREDOCM ");
                // All four conditions must hold. The query has no ORDER BY, so when several rows
                // match, the one returned is whichever the server yields first.
                parametros.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                parametros.Append("AND DATA_REF_DOCM = @DataReferenciaDocumento ");
                parametros.Append("AND NUM_VERS_DOCM = @NumeroVersaoDocumento ");
                parametros.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                
                //Converte a data de refência para string no formato 'yyyy-MM-dd HH:mm' pois no SQL quando passamos 
                //como DateTime ele junta informações erradas na pesquisa e chega na conversão de DateTime para TIMESTAMP 
                //deve-se passar como string e na pesquisa feita no TFREDOCM o SQL cria a conversão necessária
                base.Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento.ToString("yyyy-MM-dd HH:mm")); 
                
                // Version and registration numbers are bound as plain integers, unlike the date
                // above.
                base.Database.AddInParameter("@NumeroVersaoDocumento", numeroVersaoDocumento);
                base.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                using (IDataReader dr = base.Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // CarregarDocumento here receives a reader without CodigoNorrovio or
                        // CodigoTipoParticipante columns, so those registration fields are not
                        // filled.
                        documento = CarregarDocumento(dr);
                    }
                }
            }
            catch
            {
                // The untyped catch also only rethrows, leaving the finally to close the
                // connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return documento;
        }
        #endregion


        #region SelecionarITRDFP( int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroVersaoDocumento, int numeroSequencialRegistroNorrovio, int codigoConsolidado, long codigoIndividual)
        /// <summary>
        /// Seleciona um documento de ITR e DFP através do tipo, data de referência e versão do documento
        /// </summary>
        /// <param name="codigoTipoDocumento">Código referente sistema EstéticaDeFormulários.Aplicacao (EstéticaDeFormulários.Aplicacao/InternalConfigurer/TipoDocumento.xml)</param>
        /// <param name="dataReferenciaDocumento">Data da referência do documento</param>
        /// <param name="numeroVersaoDocumento">Versão do documento</param>
        /// <param name="numeroSequencialRegistroNorrovio">Seqüencial de registro na NORROVIO</param>
        /// <param name="codigoConsolidado">Consolidado</param>
        /// <param name="codigoIndividual">Individual</param>
        /// <returns>Objeto do tipo documento</returns>
        public Documento SelecionarITRDFP(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroVersaoDocumento, int numeroSequencialRegistroNorrovio, int codigoConsolidado, long codigoIndividual)
        {
            // Stays null when no document and TFREFRML_DFIN pair passes every filter.
            Documento documento = null;

            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("SELECT ");
                parametros.Append("Doc.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                parametros.Append("Doc.COD_TIPO_DOCM CodigoTipoDocumento, ");
                parametros.Append("Doc.DATA_REF_DOCM DataReferenciaDocumento, ");
                parametros.Append("Doc.NUM_VERS_DOCM NumeroVersaoDocumento, ");
                parametros.Append("Doc.IND_PEND_DOCM IndicadorPendenciaDocumento, ");
                parametros.Append("Doc.IND_ARQ_VLID IndicadorArquivoValido, ");
                parametros.Append("Doc.COD_MOED CodigoMoeda, ");
                parametros.Append("Doc.COD_ESCA_MOED CodigoEscalaMoeda, ");
                parametros.Append("Doc.COD_ESCA_QTE CodigoEscalaQuantidade, ");
                parametros.Append("Doc.DATA_GERA_ARQ DataGeracaoArquivo, ");
                parametros.Append("Doc.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo, ");
                parametros.Append("Doc.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal, ");
                parametros.Append("Doc.COD_TIPO_APRE CodigoTipoApresentacao, ");
                parametros.Append("Doc.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio, ");
                parametros.Append("Doc.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento, ");
                parametros.Append("Doc.NUM_PROT_ENTR ProtocoloEntrega, ");
                parametros.Append("Doc.DATA_ENTR DataEntrega, ");
                parametros.Append("Doc.NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega, ");
                parametros.Append("Doc.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema, ");
                parametros.Append("Doc.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema, ");
                parametros.Append("Doc.NUM_DOCM_RELC NumeroDocumentoRelacionado, ");
                parametros.Append("Doc.NUM_VERS_LITE NumeroVersaoLiteral, ");
                parametros.Append("Doc.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                parametros.Append("Doc.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                // These three columns come from TFREFRML_DFIN. The INNER JOIN means a document
                // with no row there is never returned, whatever its other fields hold.
                parametros.Append("DFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                parametros.Append("DFin.COD_TIPO_DMON CodigoConsolidado, ");
                parametros.Append("DFin.COD_TIPO_CRIT_ELAB CodigoIndividual ");
                parametros.Append("FROM TFREDOCM Doc INNER JOIN TFREFRML_DFIN DFin ON ( ");
                parametros.Append("Doc.NUM_SEQ_DOCM = DFin.NUM_SEQ_DOCM )");
                parametros.Append("WHERE Doc.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                parametros.Append("AND Doc.DATA_REF_DOCM = @DataReferenciaDocumento ");
                parametros.Append("AND Doc.NUM_VERS_DOCM = @NumeroVersaoDocumento ");
                parametros.Append("AND Doc.NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                
                // A zero code widens the filter to rows where COD_TIPO_DMON is NULL as well, and
                // any other value needs an exact match. Example: codigoConsolidado 0 accepts 0 or
                // NULL, while 2 accepts only 2.
                if ( codigoConsolidado == 0 )
                {
                    parametros.Append("AND (DFin.COD_TIPO_DMON = @CodigoConsolidado OR DFin.COD_TIPO_DMON IS NULL) ");                    
                }              
                else
                {                
                    parametros.Append("AND DFin.COD_TIPO_DMON = @CodigoConsolidado ");
                }

                // Same rule for COD_TIPO_CRIT_ELAB with codigoIndividual, which is a long: 0
                // accepts 0 or NULL, and any other value requires equality.
                if ( codigoIndividual == 0 )
                {
                    parametros.Append("AND (DFin.COD_TIPO_CRIT_ELAB = @CodigoIndividual OR DFin.COD_TIPO_CRIT_ELAB IS NULL) ");
                }                
                else
                {
                    parametros.Append("AND DFin.COD_TIPO_CRIT_ELAB = @CodigoIndividual ");
                }  
                
                // The command is created only after both optional branches have been appended, so
                // the text already holds its final filters.
                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                // Unlike the four-argument Selecionar, the date is bound as a DateTime value
                // rather than a minute-precision string, so the comparison uses its full value.
                base.Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento);
                base.Database.AddInParameter("@NumeroVersaoDocumento", numeroVersaoDocumento);
                base.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);                
                // Both codes are bound even when zero, because either branch above references
                // @CodigoConsolidado and @CodigoIndividual.
                base.Database.AddInParameter("@CodigoConsolidado", codigoConsolidado);
                base.Database.AddInParameter("@CodigoIndividual", codigoIndividual);

                using (IDataReader dr = base.Database.ExecuteReader())
                {
                    // If several rows match, for example more than one TFREFRML_DFIN row for the
                    // same document, only the first is mapped.
                    if (dr.Read())
                    {
                        documento = CarregarDocumento(dr);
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

            return documento;
        }
        #endregion

        #region Selecionar(int codigoTipoDocumento, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        /// <summary>
        /// Seleciona um documento ignorando o atual que está sendo selecionado, imprescindível para validar retificações de documentos.
        /// </summary>
        /// <param name="codigoTipoDocumento">Código referente sistema EstéticaDeFormulários.Aplicacao (EstéticaDeFormulários.Aplicacao/InternalConfigurer/TipoDocumento.xml)</param>
        /// <param name="numeroSequencialRegistroNorrovio">Seqüencial de registro na NORROVIO</param>
        /// <param name="numeroSequencialDocumento">Número sequencial do atual documento que está sendo tratado</param>
        /// <returns>Objeto do tipo documento</returns>
        public Documento Selecionar(int codigoTipoDocumento, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        {
            // Stays null when the registration has no other document of this type.
            Documento documento = null;

            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("SELECT ");
                parametros.Append("NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                parametros.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                parametros.Append("DATA_REF_DOCM DataReferenciaDocumento, ");
                parametros.Append("NUM_VERS_DOCM NumeroVersaoDocumento, ");
                parametros.Append("IND_PEND_DOCM IndicadorPendenciaDocumento, ");
                parametros.Append("IND_ARQ_VLID IndicadorArquivoValido, ");
                parametros.Append("COD_MOED CodigoMoeda, ");
                parametros.Append("COD_ESCA_MOED CodigoEscalaMoeda, ");
                parametros.Append("COD_ESCA_QTE CodigoEscalaQuantidade, ");
                parametros.Append("DATA_GERA_ARQ DataGeracaoArquivo, ");
                parametros.Append("TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo, ");
                parametros.Append("IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal, ");
                parametros.Append("COD_TIPO_APRE CodigoTipoApresentacao, ");
                parametros.Append("NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio, ");
                parametros.Append("COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento, ");
                parametros.Append("NUM_PROT_ENTR ProtocoloEntrega, ");
                parametros.Append("DATA_ENTR DataEntrega, ");
                parametros.Append("NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega, ");
                parametros.Append("NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema, ");
                parametros.Append("NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema, ");
                parametros.Append("NUM_DOCM_RELC NumeroDocumentoRelacionado, ");
                parametros.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                parametros.Append("NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                parametros.Append("NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio ");
                parametros.Append("FROM TFREDOCM ");
                parametros.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                parametros.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                // Excludes the document currently being handled, so any result is a different
                // document of the same type and registration.
                parametros.Append("AND NUM_SEQ_DOCM <> @NumeroSequencialDocumento ");
                // Sorting by descending reference date makes the first row read the one with the
                // latest DATA_REF_DOCM; rows with equal dates come in server order.
                parametros.Append("ORDER BY DATA_REF_DOCM DESC ");

                base.Database.CreateSqlStringCommand(parametros.ToString());
                base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                base.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = base.Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // Only that first, most recent row is mapped and the remaining rows are
                        // ignored.
                        documento = CarregarDocumento(dr);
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

            // Null means no other document exists for this type and registration.
            return documento;
        }
        #endregion
    }
}
