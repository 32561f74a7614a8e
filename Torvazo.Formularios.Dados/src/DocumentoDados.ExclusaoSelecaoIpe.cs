/*
 * Reads and deletes document records through the shared Database helper. Each method builds SQL
 * text, creates a command, adds its parameters and then executes it, in that order. The query
 * methods except SelecionarUltimaVersao wrap this in try/finally, so FecharConexao runs after
 * success or failure and exceptions are rethrown unchanged. ExcluirIpe removes every row tied to
 * one NUM_SEQ_DOCM across eight tables. The Selecionar methods load a Documento, a version number,
 * a type code or the newest system version row. SelecionarIpe changes the Documento it is given
 * rather than creating one.
 */
using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {
        /// <summary>
        /// Exclui todos os arquivos referetes ao ipe
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero senquecial do documento (IPE)</param>
        public void ExcluirIpe(long numeroSequencialDocumento)
        {
            // Zero and negative sequence numbers are rejected before any SQL runs, so no DELETE is
            // issued for them.
            if (numeroSequencialDocumento <= 0)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // Each table is cleared by its own command. CreateSqlStringCommand is called again
                // for every statement, and the parameter is added afresh after it and before
                // ExecuteNonQuery.
                StringBuilder sbSql = new StringBuilder();
                // The statements run one after another. If one throws, the later ones are not run
                // and the exception reaches the caller after FecharConexao.
                sbSql.Append("DELETE FROM TIPASSU_ARQ WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                sbSql.Append("DELETE FROM TIPOUTR_ASSU WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                sbSql.Append("DELETE FROM TIPPUBL_ARQ WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                sbSql.Append("DELETE FROM TIPOUTR_LOC_PUBL WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                sbSql.Append("DELETE FROM TFRECTRL_VERS_TAB_DOMI WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                sbSql.Append("DELETE FROM TIPARQ WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                sbSql.Append("DELETE FROM TIPDADO_RAPR WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sbSql = new StringBuilder();
                // TFREDOCM, which the select methods join as DOCM, is cleared last, after every
                // other table keyed by the same NUM_SEQ_DOCM.
                sbSql.Append("DELETE FROM TFREDOCM WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento; ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the finally block still runs.
                throw;
            }
            finally
            {
                // The connection is closed whether the deletes succeed or throw.
                FecharConexao();
            }
        }

        /// <summary>
        /// Seleciona um documento com com todas suas propriedades apartir de seus códigos de identificação.
        /// </summary>
        /// <param name="codigoTipoDocumento">Codigo do tipo do documento que será pesquisado.</param>
        /// <param name="dataReferenciaDocumento">Data de referencia do documento que será pesquisado.</param>
        /// <param name="numeroVersaoDocumento">Número de versão do documento que será pesquisado.</param>
        /// <param name="codigoNorrovio">Codigo NORROVIO da empresa que será pesquisado.</param>
        /// <param name="dataControle">Data de controle do documento</param>
        /// <returns>Retorna o objeto preenchido com os valores passados</returns>
        public Documento Selecionar(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroVersaoDocumento, string codigoNorrovio, string dataControle)
        {
            // Stays null when no row matches, and null is then what the caller receives.
            Documento documento = null;

            try
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append(" SELECT ");
                sbSql.Append(" DOCM.NUM_SEQ_DOCM NumeroSequencialDocumento ");
                sbSql.Append(",DOCM.COD_TIPO_DOCM CodigoTipoDocumento ");
                sbSql.Append(",DOCM.DATA_REF_DOCM DataReferenciaDocumento ");
                sbSql.Append(",DOCM.NUM_VERS_DOCM NumeroVersaoDocumento ");
                sbSql.Append(",DOCM.IND_PEND_DOCM IndicadorPendenciaDocumento ");
                sbSql.Append(",DOCM.IND_ARQ_VLID IndicadorArquivoValido ");
                sbSql.Append(",DOCM.DATA_GERA_ARQ DataGeracaoArquivo ");
                sbSql.Append(",DOCM.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo ");
                sbSql.Append(",DOCM.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoPdf ");
                sbSql.Append(",DOCM.COD_TIPO_APRE CodigoTipoApresentacao ");
                sbSql.Append(",DOCM.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio ");
                sbSql.Append(",DOCM.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema ");
                sbSql.Append(",DOCM.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema ");
                sbSql.Append(",DOCM.NUM_VERS_LITE NumeroVersaoLiteral ");
                sbSql.Append(",DOCM.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo ");
                sbSql.Append(",DOCM.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio ");
                sbSql.Append(",DOCM.NOME_LOGN_RESP_ENTR NomeResponsavelEntrega ");
                sbSql.Append(",DOCM.DATA_ENTR DataEntrega ");
                sbSql.Append(",ARQ.TAM_ARQ AS TamanhoArquivo ");
                sbSql.Append(",ARQ.NOME_ARQ AS NomeArquivo ");
                sbSql.Append(",ARQ.NOME_EXTS_ARQ AS NomeExtensaoArquivo ");
                sbSql.Append(",ARQ.CNTD_ARQ AS ImagemObjetoArquivoOriginal ");
                sbSql.Append(",ARQ.COD_TIPO CodigoTipo ");
                sbSql.Append(",ARQ.COD_CLAS CodigoClassificacao ");
                sbSql.Append(",ARQ.COD_CATG CodigoCategoria");
                sbSql.Append(",ARQ.COD_ESPE CodigoEspecie ");
                sbSql.Append(",DOCM.NUM_PROT_ENTR ProtocoloEntrega ");
                sbSql.Append(",ARQ.DATA_INIC_COMP_ARQ DataInicioCompetencia ");
                sbSql.Append(",ARQ.DATA_FIM_COMP_ARQ DataFimCompetencia ");
                sbSql.Append(",TIPDADO.DESC_MOTV_RAPR MotivoReapresentacao");
                sbSql.Append(",DOCM.DATA_CONTROLE DataControle");
                sbSql.Append(",TIPDADO.NUM_PROT_ANTE ProtocoloEntregaAnterior");
                sbSql.Append(",DOCM.COD_MOED CodigoMoeda");
                sbSql.Append(",DOCM.COD_ESCA_MOED CodigoEscalaMoeda");
                sbSql.Append(",DOCM.COD_ESCA_QTE CodigoEscalaQuantidade");
                sbSql.Append(",DOCM.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                sbSql.Append(",DOCM.NOME_LOGN_RESP_ENTR\tNomeLoginResponsavelEntrega ");
                sbSql.Append(",DOCM.NUM_DOCM_RELC NumeroDocumentoRelacionado");
                sbSql.Append(",CLAS.FLAG_MUTI_APRE MultiApresentacao");
                sbSql.Append(" FROM TFREDOCM DOCM ");
                // A document can have several TIPARQ or TIPDADO_RAPR rows, so these joins may
                // yield several rows per document, and only the first one read below is used.
                sbSql.Append(" LEFT JOIN TIPARQ ARQ ");
                sbSql.Append(" ON DOCM.NUM_SEQ_DOCM = ARQ.NUM_SEQ_DOCM ");
                sbSql.Append(" LEFT JOIN TIPDADO_RAPR TIPDADO ");
                sbSql.Append(" ON DOCM.NUM_SEQ_DOCM = TIPDADO.NUM_SEQ_DOCM ");
                // The inner join requires the document type code to exist as a COD_CLAS in
                // TIPCLAS_ARQ. A document whose type has no classification row is not returned.
                sbSql.Append(" INNER JOIN TIPCLAS_ARQ CLAS ON DOCM.COD_TIPO_DOCM = CLAS.COD_CLAS ");
                sbSql.Append(" WHERE ");
                // A type code of 0 drops the type filter. The clause carries its own trailing AND,
                // so the date condition follows it directly. With 0, the WHERE begins with the
                // reference date comparison.
                if (codigoTipoDocumento != 0 ) sbSql.Append(" DOCM.COD_TIPO_DOCM = @CodigoTipoDocumento AND"); 
                sbSql.Append("  DOCM.DATA_REF_DOCM = @DataReferenciaDocumento ");
                sbSql.Append(" AND DOCM.NUM_VERS_DOCM = @NumeroVersaoDocumento ");
                // This compares a column from the left-joined TIPARQ. A document with no TIPARQ
                // row has NULL here and never matches, so a file row with the given NORROVIO code
                // is needed.
                sbSql.Append(" AND ARQ.COD_NORROVIO = @CodigoNorrovio ");
                // The control date filter is added only when a value is passed; null matches any
                // control date.
                if (dataControle != null)
                {
                    sbSql.Append(" AND DOCM.DATA_CONTROLE = @DataControle");
                }

                Database.CreateSqlStringCommand(sbSql.ToString());
                
                // The parameter is added under the same condition as the filter, so @DataControle
                // is supplied only when the SQL contains it.
                if (dataControle != null)
                {
                    DateTime dataControleDado = new DateTime();
                    dataControleDado.ToString("MM/dd/yyyy HH:mm:ss");
                    // DateTime.Parse reads the text under the current culture and throws
                    // FormatException when it cannot. That exception is rethrown after the
                    // connection is closed.
                    dataControleDado = DateTime.Parse(dataControle);
                    // Sent as text in year-month-day order with 24-hour time, the same layout used
                    // below for the reference date.
                    Database.AddInParameter("@DataControle", dataControleDado.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroVersaoDocumento", numeroVersaoDocumento);
                Database.AddInParameter("@CodigoNorrovio", codigoNorrovio);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read, and any further rows are ignored.
                    if (reader.Read())
                    {
                        // After CarregarDocumento maps the row, the control date and the
                        // multiple-presentation flag are copied as strings. A NULL column becomes
                        // an empty string through ToString.
                        documento = CarregarDocumento(reader);
                        documento.DataControle = reader["DataControle"].ToString();
                        documento.FlagMultiplasApresentacoes = reader["MultiApresentacao"].ToString();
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

        /// <summary>
        /// Seleciona a classificação e o tipo do documento de acordo com o número sequencial
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do IPE</param>
        /// <param name="documento">Classificação e tipo do documento</param>
        public Documento SelecionarIpe(long numeroSequencialDocumento, Documento documento)
        {
            try
            {
                StringBuilder sbSql = new StringBuilder();
                // DISTINCT collapses the duplicate rows that several TIPARQ entries of the same
                // document would otherwise produce.
                sbSql.Append("SELECT DISTINCT");
                sbSql.Append(" DOCM.COD_TIPO_DOCM CodigoTipoDocumento");
                sbSql.Append(",TIPARQ.COD_CLAS CodigoClassificacao");
                sbSql.Append(",DOCM.DATA_CONTROLE DataControle");
                sbSql.Append(" FROM TFREDOCM DOCM");
                sbSql.Append(" INNER JOIN TIPARQ");
                // Together with the WHERE, a row exists only when the document has a TIPARQ entry
                // whose COD_CLAS equals the document's own type code.
                sbSql.Append(" ON DOCM.COD_TIPO_DOCM = TIPARQ.COD_CLAS");
                sbSql.Append(" WHERE DOCM.NUM_SEQ_DOCM = TIPARQ.NUM_SEQ_DOCM");
                sbSql.Append(" AND DOCM.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // With no matching row, the passed document is returned untouched and the flag
                    // lookup is skipped.
                    if (reader.Read())
                    {
                        // The caller's CodigoTipoDocumento is moved into CodigoClassificacao
                        // before the type is overwritten, so these two assignments must stay in
                        // this order. The classification comes from the passed object, and only
                        // DataControle is taken from the row.
                        documento.CodigoClassificacao = documento.CodigoTipoDocumento;
                        documento.CodigoTipoDocumento = (int)TipoDocumento.DocumentoOutros;
                        documento.DataControle = reader["DataControle"].ToString();

                        // A second query reads the assunto and publicação flags of that
                        // classification from TIPCLAS_ARQ.
                        sbSql = new StringBuilder();
                        sbSql.Append("SELECT ");
                        sbSql.Append(" FLAG_ASSU FlagAssunto");
                        sbSql.Append(",FLAG_PUBL FlagPublicacao");
                        sbSql.Append(" FROM TIPCLAS_ARQ");
                        sbSql.Append(" WHERE COD_CLAS = @CodigoClassificacao");

                        Database.CreateSqlStringCommand(sbSql.ToString());
                        Database.AddInParameter("@CodigoClassificacao", documento.CodigoClassificacao);

                        using (IDataReader read = Database.ExecuteReader())
                        {
                            // If the classification has no row, the flags keep whatever the
                            // caller's object already held.
                            if (read.Read())
                            {
                                // Only the first character of each value is kept. An empty or NULL
                                // column gives an empty string, and indexing it with [0] throws
                                // IndexOutOfRangeException.
                                documento.FlagAssunto = read["FlagAssunto"].ToString()[0];
                                documento.FlagPublicacao = read["FlagPublicacao"].ToString()[0];
                            }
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

        /// <summary>
        /// selecionar a versao do documento de acordo com os paramentros passados
        /// </summary>
        public int SelecionarVersaoUltimoDocumentoIpe(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroSequencialRegistroNorrovio, string dataControle)
        {
            // 0 is returned when no row matches all four filters.
            int versao = 0;

            try
            {
                StringBuilder sbSql = new StringBuilder();

                sbSql.Append("SELECT ");
                sbSql.Append("NUM_VERS_DOCM NumeroVersaoDocumento ");
                sbSql.Append("FROM TFREDOCM ");
                sbSql.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sbSql.Append("AND DATA_REF_DOCM = @DataReferenciaDocumento ");
                sbSql.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                sbSql.Append("AND DATA_CONTROLE = @DataControle ");
                // Descending order puts the highest version first, so reading one row yields the
                // latest. With versions 1, 2 and 3 stored, the method returns 3.
                sbSql.Append("ORDER BY NUM_VERS_DOCM DESC");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                // Here the reference date is passed as a DateTime, and the control date as the
                // caller's text unchanged, unlike the formatted strings used in Selecionar.
                Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                Database.AddInParameter("@DataControle", dataControle);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read()){
                        if (reader["NumeroVersaoDocumento"] != null)
                        {
                            // The value goes through its string form and int.Parse, which throws
                            // FormatException on text that is not an integer.
                            versao = int.Parse(reader["NumeroVersaoDocumento"].ToString());
                        }
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return versao;
        }

        public void AtribuirDataGeracaoArquivo(DateTime _dataGeracaoArquivo)
        {
            // Only assigns the given value, with no database call.
            DataGeracaoArquivo = _dataGeracaoArquivo;
        }

        /// <summary>
        /// Seleciona a ultima versao do sistema
        /// </summary>
        /// <returns>Numero da versao</returns>
        public VersaoExecutavelSistema SelecionarUltimaVersao()
        {
            // Stays null when the table has no rows.
            VersaoExecutavelSistema versaoExec = null;

            StringBuilder sqlQuery = new StringBuilder();
	        // TOP (1) combined with the ORDER BY below returns the single newest row.
	        sqlQuery.Append("SELECT TOP (1) ");
			sqlQuery.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
			sqlQuery.Append("NUM_VERS_COR NumeroVersaoFix, ");
			sqlQuery.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
			sqlQuery.Append("NUM_VERS_SCRP NumeroVersaoScript, ");
			sqlQuery.Append("QTE_DIA_VIG_VERS_ANTE QuantidadesDiasVigencia, ");
            sqlQuery.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
			sqlQuery.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
			sqlQuery.Append("IND_VERS_SIST_ATVA IndicadorVersaoAtiva, ");
			sqlQuery.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
			sqlQuery.Append("TXT_OBS_ATLZ_SIST Observacao, ");
			sqlQuery.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");
			sqlQuery.Append("FROM TFRECTRL_VERS_SIST ");
            // Rows are ranked by system version, then fix, database and script version, each
            // descending. Of two rows with system version 2 and fixes 1 and 3, the one with fix 3
            // wins.
            sqlQuery.Append("ORDER BY ");
			sqlQuery.Append("NUM_VERS_SIST DESC, ");
			sqlQuery.Append("NUM_VERS_COR DESC, ");
			sqlQuery.Append("NUM_VERS_BANC_DADO DESC, ");
			sqlQuery.Append("NUM_VERS_SCRP DESC ");

			Database.CreateSqlStringCommand(sqlQuery.ToString());

            using (IDataReader reader = Database.ExecuteReader())
            {
                // A null reader or an empty result leaves versaoExec null.
                if (reader != null)
                if (reader.Read())
                {
                    versaoExec = new VersaoExecutavelSistema();
                    // Version parts and texts are kept as strings, and a NULL column becomes an
                    // empty string.
                    versaoExec.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();
                    versaoExec.NumeroVersaoFixSistema = reader["NumeroVersaoFix"].ToString();
                    versaoExec.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoDados"].ToString();
                    versaoExec.NumeroVersaoScriptSistema = reader["NumeroVersaoScript"].ToString();
                    versaoExec.NotaUsuario = reader["NotaUsuario"].ToString();
                    versaoExec.Observacao = reader["Observacao"].ToString();
                    versaoExec.CodigoTipoAtualizacao = reader["CodigoTipoAtualizacao"].ToString();
 
                    // Validity dates are set only when the column is not NULL; otherwise the
                    // property keeps its default. The value is turned into a string and back with
                    // Convert.ToDateTime, so the current culture governs both steps.
                    if (reader["DataInicioValidadeVersao"] != DBNull.Value)
 					    versaoExec.DataInicioValidadeVersao = Convert.ToDateTime(reader["DataInicioValidadeVersao"].ToString()); 
				    if (reader["DataFimValidadeVersao"] != DBNull.Value)
					    versaoExec.DataFimValidadeVersao = Convert.ToDateTime(reader["DataFimValidadeVersao"].ToString());
				}
			}

            return versaoExec;
        }

        /// <summary>
        /// Seleciona codigo do tipo do documento quando o mesmo é um documento do tipo previsão do ipe.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do numero sequencial para pesquisa</param>
        /// <returns>Retorna o código do tipo do documento</returns>
        public int ObterCodigoTipoDocumento(long numeroSequencialDocumento)
        {
            // Returned as 0 when no document has the given sequence number.
            int codigoTipoDocumento = 0;
            
            try
            {
                StringBuilder sbSql = new StringBuilder();

                sbSql.Append("SELECT ");
                sbSql.Append("COD_TIPO_DOCM CodigoTipoDocumento ");
                sbSql.Append("FROM TFREDOCM ");
                sbSql.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read.
                    if (dr.Read())
                    {
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            // A NULL column passes the check above, because it is DBNull rather
                            // than null. Its ToString is empty, and int.Parse then throws
                            // FormatException.
                            codigoTipoDocumento = int.Parse(dr["CodigoTipoDocumento"].ToString());
                        }
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return codigoTipoDocumento;
        }
    }
}
