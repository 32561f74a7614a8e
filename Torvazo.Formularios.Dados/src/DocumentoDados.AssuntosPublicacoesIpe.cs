/*
 * Reads and writes the rows that attach subjects, publication places, sender data and a delivery
 * protocol to a document identified by its NUM_SEQ_DOCM sequence number, and looks up layout
 * versions and state abbreviations. Every method builds its SQL text in a StringBuilder, creates
 * the command on Database, adds named parameters, executes, and calls FecharConexao in a finally
 * block, so each call stands alone. The three insert methods copy file-identifying values from a
 * Documento and its CompanhiaAberta, the Verificar and Check methods turn a COUNT(*) into a bool,
 * and each Excluir method removes all rows of one document from a single table.
 * AtualizarProtocoloIpe then writes one protocol number and delivery date into the header table
 * and six file tables.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Text;

    using Torvazo.Formularios.Entidades;
    
    public partial class DocumentoDados : DadosBase
    {
        /// <summary>
        /// Writes one row to TIPPUBL_ARQ linking the document to a publication place and date. The
        /// file-identifying columns (presentation type, type, classification, category, species,
        /// format, issuer type, protocol, reference date, NORROVIO code, receipt date) are copied from
        /// the same Documento properties in SalvarNovoAssunto and SalvarNovaPublicacao, so rows of
        /// one submission share these values across all three tables.
        /// </summary>
        public void SalvarPublicacao(Documento ipe, object idDocumento, int codigoPublicacao,DateTime dataPublicacao)
        {
            // Only ipe is checked here. The throw sits before the try, so FecharConexao is not
            // reached on this path. A null ipe.CompanhiaAberta still fails later, inside the try,
            // with a NullReferenceException that is rethrown.
            if (ipe == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder commandText = new StringBuilder();

                // The column list and the VALUES list are matched by position, so each column must
                // keep the same index as its placeholder below. TIPO_APRE_ARQ pairs with
                // @TipoApresentacaoArquivo, and NUM_SEQ_DOCM, the last column, pairs with
                // @NumeroSequencialDocumento.
                commandText.Append("INSERT INTO TIPPUBL_ARQ (");
                commandText.Append(" TIPO_APRE_ARQ ");
                commandText.Append(",TIPO_ARQ ");
                commandText.Append(",COD_TIPO ");
                commandText.Append(",COD_CLAS ");
                commandText.Append(",COD_CATG ");
                commandText.Append(",COD_ESPE ");
                commandText.Append(",COD_FORT_ARQ ");
                commandText.Append(",COD_PUBL ");
                commandText.Append(",COD_DRI ");
                commandText.Append(",COD_TIPO_SOC_EMSS ");
                commandText.Append(",NUM_PROT_ARQ ");
                commandText.Append(",DATA_REF_ARQ ");
                commandText.Append(",COD_NORROVIO ");
                commandText.Append(",DATA_RECM_ARQ ");
                commandText.Append(",DATA_PUBL_ARQ ");
                commandText.Append(",NUM_SEQ_DOCM ");
                commandText.Append(") VALUES (");
                commandText.Append(" @TipoApresentacaoArquivo ");
                commandText.Append(",@TipoArquivo ");
                commandText.Append(",@CodigoTipo ");
                commandText.Append(",@CodigoClassificacao ");
                commandText.Append(",@CodigoCategoria ");
                commandText.Append(",@CodigoEspecie ");
                // The placeholder is spelled @CodigoFormatoAquivo both here and in the
                // AddInParameter call below; the two spellings must stay identical for the value
                // to bind.
                commandText.Append(",@CodigoFormatoAquivo ");
                commandText.Append(",@CodigoPublicacao ");
                commandText.Append(",@CodigoDri ");
                commandText.Append(",@CodigoTipoSociedadeEmissora ");
                commandText.Append(",@NumeroProtocoloArquivo ");
                commandText.Append(",@DataReferenciaArquivo ");
                commandText.Append(",@CodigoNorrovio ");
                commandText.Append(",@DataRecebimentoArquivo ");
                commandText.Append(",@DataPublicacaoArquivo ");
                commandText.Append(",@NumeroSequencialDocumento ");
                commandText.Append(")");

                // The command is created first and the parameters are added after it. Every method
                // in this file follows this create, add, execute order on Database.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@TipoApresentacaoArquivo", ipe.CodigoTipoApresentacao);
                // The file type is the TipoArquivo.Ipe constant in all three insert methods; it is
                // never read from ipe.
                Database.AddInParameter("@TipoArquivo", TipoArquivo.Ipe);
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                Database.AddInParameter("@CodigoFormatoAquivo", ipe.CodigoFormatoArquivo);
                // The publication code and date come from the arguments, not from ipe. One
                // Documento can therefore be written once per publication place by calling this
                // method with different pairs. Nothing here checks whether a pair was already
                // inserted.
                Database.AddInParameter("@CodigoPublicacao", codigoPublicacao);
                // COD_DRI is written as the literal 0 in SalvarPublicacao, SalvarNovoAssunto and
                // SalvarNovaPublicacao.
                Database.AddInParameter("@CodigoDri", 0);
                Database.AddInParameter("@CodigoTipoSociedadeEmissora", ipe.CompanhiaAberta.CodigoTipoParticipante);
                Database.AddInParameter("@NumeroProtocoloArquivo", ipe.ProtocoloEntrega);
                Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);
                Database.AddInParameter("@CodigoNorrovio", ipe.CompanhiaAberta.CodigoNorrovio);
                Database.AddInParameter("@DataRecebimentoArquivo", ipe.DataRecebimentoArquivo);
                Database.AddInParameter("@DataPublicacaoArquivo", dataPublicacao);
                // idDocumento is an object and is passed to the parameter as is; no conversion is
                // done in this method.
                Database.AddInParameter("@NumeroSequencialDocumento", idDocumento);                
                // The affected-row count is not read. A failed insert is reported only through the
                // exception from ExecuteNonQuery, which the catch rethrows after the finally block
                // closes the connection.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // The exception is rethrown with its stack trace intact. The finally block below
                // closes the connection whether or not an exception occurred.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Salva um número sequencial de documento para um assunto do IPE, na tabela principal de assuntos.
        /// </summary>
        /// <param name="ipe">Entidade com as informações do IPE</param>
        /// <param name="idDocumento">Número sequencial do documento</param>
        /// <param name="assunto">Entidade com o código do assunto a ser salvo.</param>
        public void SalvarNovoAssunto(Documento ipe, object idDocumento, AssuntoDocumento assunto)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Insert

                // Each call writes one TIPOUTR_ASSU row. COD_OUTRO_ASSU is not generated here; it
                // is taken from assunto.CodigoAssunto. SelecionarCodigoAssunto returns the current
                // maximum of this column across the table.
                commandText.Append("INSERT INTO TIPOUTR_ASSU (");
                commandText.Append(" COD_OUTRO_ASSU ");
                commandText.Append(",TIPO_APRE_ARQ ");
                commandText.Append(",TIPO_ARQ ");
                commandText.Append(",COD_TIPO ");
                commandText.Append(",COD_CLAS ");
                commandText.Append(",COD_CATG ");
                commandText.Append(",COD_ESPE ");
                commandText.Append(",COD_FORT_ARQ ");
                commandText.Append(",COD_DRI ");
                commandText.Append(",COD_TIPO_SOC_EMSS ");
                commandText.Append(",NUM_PROT_ARQ ");
                commandText.Append(",DATA_REF_ARQ ");
                commandText.Append(",COD_NORROVIO ");
                commandText.Append(",DATA_RECM_ARQ ");
                commandText.Append(",DESC_OUTRO_ASSU ");
                commandText.Append(",NUM_SEQ_DOCM ");
                commandText.Append(") VALUES (");
                commandText.Append(" @CodigoOutroAssunto ");
                // This fragment has no trailing space. The SQL stays valid only because the next
                // fragment begins with a comma, so any fragment inserted after it must also begin
                // with a comma or a space.
                commandText.Append(",@TipoApresentacaoArquivo");
                commandText.Append(",@TipoArquivo ");
                commandText.Append(",@CodigoTipo ");
                commandText.Append(",@CodigoClassificacao ");
                commandText.Append(",@CodigoCategoria ");
                commandText.Append(",@CodigoEspecie ");
                commandText.Append(",@CodigoFormatoArquivo ");
                commandText.Append(",@CodigoDri ");
                commandText.Append(",@CodigoTipoSociedadeEmissora ");
                commandText.Append(",@NumeroProtocoloArquivo ");
                commandText.Append(",@DataReferenciaArquivo ");
                commandText.Append(",@CodigoNorrovio ");
                commandText.Append(",@DataRecebimentoArquivo ");
                commandText.Append(",@DescricaoOutroAssunto ");
                commandText.Append(",@NumeroSequencialDocumento ");
                commandText.Append(")");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                // The code and the description of the subject both come from assunto.
                // VerificarNovoAssuntoExistente compares only the description, so two subjects
                // with the same description and different codes count as the same subject for one
                // document.
                Database.AddInParameter("@CodigoOutroAssunto", assunto.CodigoAssunto);
                Database.AddInParameter("@TipoApresentacaoArquivo", ipe.CodigoTipoApresentacao);
                Database.AddInParameter("@TipoArquivo", TipoArquivo.Ipe);
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                Database.AddInParameter("@CodigoFormatoArquivo", ipe.CodigoFormatoArquivo);
                Database.AddInParameter("@CodigoDri", 0);
                // A null ipe.CompanhiaAberta fails here with a NullReferenceException, because
                // this method has no null check of its own.
                Database.AddInParameter("@CodigoTipoSociedadeEmissora", ipe.CompanhiaAberta.CodigoTipoParticipante);
                Database.AddInParameter("@NumeroProtocoloArquivo", ipe.ProtocoloEntrega);
                Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);
                Database.AddInParameter("@CodigoNorrovio", ipe.CompanhiaAberta.CodigoNorrovio);
                Database.AddInParameter("@DataRecebimentoArquivo", ipe.DataRecebimentoArquivo);
                Database.AddInParameter("@DescricaoOutroAssunto", assunto.DescricaoAssunto);
                Database.AddInParameter("@NumeroSequencialDocumento", idDocumento);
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
        /// Verifica se os dados do Assunto que está sendo salvo, já existe no banco de dados.
        /// </summary>
        /// <param name="idDocumento">Número sequencial do documento</param>
        /// <param name="assunto">Entidade com a descrição do Assunto</param>
        /// <returns>Caso exista o Assunto ou não</returns>
        public bool VerificarNovoAssuntoExistente(object idDocumento, AssuntoDocumento assunto)
        {
            // Starts false, so a count of zero leaves the answer false.
            bool retorno = false;
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Select

                // COUNT(*) without GROUP BY always returns exactly one row, so ExecuteScalar
                // always has a value to read here.
                commandText.Append(" SELECT COUNT(*) AS Linhas");
                commandText.Append(" FROM TIPOUTR_ASSU");
                // The match uses only the document number and the description text. The subject
                // code and the file-identifying columns are ignored.
                commandText.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                commandText.Append(" AND DESC_OUTRO_ASSU = @DescricaoOutroAssunto");
                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", idDocumento);
                Database.AddInParameter("@DescricaoOutroAssunto", assunto.DescricaoAssunto);
                // The scalar is turned into text and parsed with Idioma.Cultura. The ternary
                // yields true when the count is above zero and otherwise keeps false. For example,
                // a count of 2 gives true and a count of 0 gives false.
                retorno = (int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura) > 0 ? true : retorno);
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
        /// Verifica se a Nova Publicação está sendo salvo cadastrado no banco de dados.
        /// </summary>
        /// <param name="idDocumento">Número sequencial do documento</param>
        /// <param name="publicacao">Entidade com a descrição, data e UF da Publicação</param>
        /// <returns>Caso exista a nova Publicação ou não</returns>
        public bool VerificarNovaPublicacaoExistente(object idDocumento, PublicacaoDocumento publicacao)
        {
            bool retorno = false;
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Select

                // A row counts as already existing only when the description, the date and the UF
                // all match for the same document. The same place and state with a different date
                // is treated as new.
                commandText.Append(" SELECT COUNT(*) AS Linhas");
                commandText.Append(" FROM TIPOUTR_LOC_PUBL");
                commandText.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                commandText.Append(" AND DESC_OUTR_LOC_PUBL = @DescricaoOutraPublicacao");
                commandText.Append(" AND DATA_OUTR_LOCL_PUBL = @DataOutraPublicacao");
                commandText.Append(" AND DESC_UF_OUTR_LOC_PUBL = @DescricaoEstadoOutraPublicacao");
                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", idDocumento);
                Database.AddInParameter("@DescricaoOutraPublicacao", publicacao.DescricaoPublicacao);
                Database.AddInParameter("@DataOutraPublicacao", publicacao.DataPublicacao);
                Database.AddInParameter("@DescricaoEstadoOutraPublicacao", publicacao.UF);
                // Uses the same count-to-bool conversion as VerificarNovoAssuntoExistente, with
                // the same Idioma.Cultura parse.
                retorno = (int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura) > 0 ? true : retorno);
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
        /// Salva um número sequencial de documento para uma nova publicação do IPE, na tabela principal de publicações.
        /// </summary>
        /// <param name="ipe">Entidade com as informações do IPE</param>
        /// <param name="idDocumento">Número sequencial do documento</param>
        /// <param name="publicacao">Entidade com os dados do Local de Publicação</param>
        public void SalvarNovaPublicacao(Documento ipe, object idDocumento, PublicacaoDocumento publicacao)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Insert

                // The column order differs from the other two inserts: COD_TIPO_SOC_EMSS comes
                // before COD_DRI, and DATA_REF_ARQ is near the end. Binding still works because
                // each column keeps the same position as its placeholder in the VALUES list.
                commandText.Append("INSERT INTO TIPOUTR_LOC_PUBL (");
                commandText.Append(" COD_OUTR_LOC_PUBL ");
                commandText.Append(",TIPO_APRE_ARQ ");
                commandText.Append(",TIPO_ARQ ");
                commandText.Append(",COD_TIPO ");
                commandText.Append(",COD_CLAS ");
                commandText.Append(",COD_CATG ");
                commandText.Append(",COD_ESPE ");
                commandText.Append(",COD_FORT_ARQ  ");
                commandText.Append(",COD_TIPO_SOC_EMSS ");
                commandText.Append(",COD_DRI ");
                commandText.Append(",NUM_PROT_ARQ ");
                commandText.Append(",DATA_OUTR_LOCL_PUBL ");
                commandText.Append(",DESC_UF_OUTR_LOC_PUBL ");
                commandText.Append(",COD_NORROVIO ");
                commandText.Append(",DATA_RECM_ARQ  ");
                commandText.Append(",DATA_REF_ARQ ");
                commandText.Append(",DESC_OUTR_LOC_PUBL ");
                commandText.Append(",NUM_SEQ_DOCM ");
                commandText.Append(") VALUES (");
                commandText.Append(" @CodigoOutraLocacaoPublicacao ");
                commandText.Append(",@TipoApresentacaoArquivo ");
                commandText.Append(",@TipoArquivo ");
                commandText.Append(",@CodigoTipo ");
                commandText.Append(",@CodigoClassificacao ");
                commandText.Append(",@CodigoCategoria ");
                commandText.Append(",@CodigoEspecie ");
                commandText.Append(",@CodigoFormatoArquivo  ");
                commandText.Append(",@CodigoTipoSociedadeEmissora ");
                commandText.Append(",@CodigoDri ");
                commandText.Append(",@NumeroProtocoloArquivo ");
                commandText.Append(",@DataOutraLocacaoPublicacao ");
                commandText.Append(",@DescricaoUFOutraLocacaoPublicacao ");
                commandText.Append(",@CodigoNorrovio ");
                commandText.Append(",@DataRecebimentoArquivo ");
                commandText.Append(",@DataReferenciaArquivo ");
                commandText.Append(",@DescricaoOutraLocacaoPublicacao ");
                commandText.Append(",@NumeroSequencialDocumento ");
                commandText.Append(")");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                // publicacao supplies the code, date, UF and description. The last three, together
                // with idDocumento, are exactly the columns VerificarNovaPublicacaoExistente
                // compares, so the code alone never makes a row distinct in that check.
                Database.AddInParameter("@CodigoOutraLocacaoPublicacao", publicacao.CodigoPublicacao);
                Database.AddInParameter("@TipoApresentacaoArquivo", ipe.CodigoTipoApresentacao);
                Database.AddInParameter("@TipoArquivo", TipoArquivo.Ipe);
                Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
                Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
                Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
                Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
                Database.AddInParameter("@CodigoFormatoArquivo", ipe.CodigoFormatoArquivo);
                Database.AddInParameter("@CodigoTipoSociedadeEmissora", ipe.CompanhiaAberta.CodigoTipoParticipante);
                Database.AddInParameter("@CodigoDri", 0);
                Database.AddInParameter("@NumeroProtocoloArquivo", ipe.ProtocoloEntrega);
                Database.AddInParameter("@DataOutraLocacaoPublicacao", publicacao.DataPublicacao);
                Database.AddInParameter("@DescricaoUFOutraLocacaoPublicacao", publicacao.UF);
                Database.AddInParameter("@CodigoNorrovio", ipe.CompanhiaAberta.CodigoNorrovio);
                Database.AddInParameter("@DataRecebimentoArquivo", ipe.DataRecebimentoArquivo);
                Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);
                Database.AddInParameter("@DescricaoOutraLocacaoPublicacao", publicacao.DescricaoPublicacao);
                Database.AddInParameter("@NumeroSequencialDocumento", idDocumento);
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
        /// Verifica se uma versão de leiaute do IPE ja esta cadastrada no banco de dados.
        /// </summary>
        /// <param name="pNumeroVersao">Numero da versão</param>
        /// <param name="pDataReferencia">Data de Referência</param>
        /// <param name="pCodClassificacao">Codigo de Classificação</param>
        /// <param name="codigoNorrovio">Codigo Norrovio.</param>
        /// <returns>Caso exista a versão ou não.</returns>
        public bool CheckVersaoExistente(int pNumeroVersao, DateTime pDataReferencia, int pCodClassificacao, string codigoNorrovio)
        {
            // Stays false unless the counted value read below is above zero.
            bool retorno = false;
            try
            {
                StringBuilder commandText = new StringBuilder();
                #region SQL
                // The count is read through a data reader rather than ExecuteScalar. The aggregate
                // still yields a single row, so the read loop below runs once.
                commandText.Append(" SELECT COUNT(*) AS Conta");
                commandText.Append(" FROM TFREDOCM AS DOCM");
                // The join to TIPARQ is needed because the NORROVIO code is filtered on the file table
                // (ARQ.COD_NORROVIO) while the other filters come from the document header. A document
                // with no TIPARQ row is never counted.
                commandText.Append(" INNER JOIN TIPARQ ARQ ON DOCM.NUM_SEQ_DOCM = ARQ.NUM_SEQ_DOCM");
                // The method's classification argument is compared with COD_TIPO_DOCM.
                commandText.Append(" WHERE COD_TIPO_DOCM = @CodigoClassificacao");
                commandText.Append(" AND ARQ.COD_NORROVIO = @CodigoNorrovio");
                commandText.Append(" AND DATA_REF_DOCM = @DataReferenciaDocumento");
                commandText.Append(" AND NUM_VERS_DOCM = @NumeroVersaoDocumento");
                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@CodigoClassificacao", pCodClassificacao);
                Database.AddInParameter("@CodigoNorrovio", codigoNorrovio);
                Database.AddInParameter("@DataReferenciaDocumento", pDataReferencia);
                // Example: a call with version 3, classification 5, a reference date and a
                // NORROVIO code returns true only if some document matching all four values also
                // has a TIPARQ row.
                Database.AddInParameter("@NumeroVersaoDocumento", pNumeroVersao);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader rd = Database.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        // This parse uses the current culture, not Idioma.Cultura as the Verificar
                        // methods do. A document with two TIPARQ rows is counted twice by the
                        // join, which still only matters as being above zero.
                        if (int.Parse(rd["Conta"].ToString()) > 0)
                        {
                            retorno = true;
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

            return retorno;
        }

        /// <summary>
        /// Carrega a sigla dos estados da tabela de dominio
        /// </summary>
        /// <returns>Dados dos estados.</returns>
        public List<PublicacaoDocumento> CarregarEstados()
        {
            // Assigned only after ExecuteReader succeeds. Any exception is rethrown, so a normal
            // return always yields a list, which is empty when no rows match.
            List<PublicacaoDocumento> listaUFs = null;

            try
            {
                #region SQL

                // The domain table code that filters TFREDET_DOMI is fixed in code; callers cannot
                // pass another code.
                int codigoTabela = 38;

                StringBuilder commandText = new StringBuilder();
                // DISTINCT collapses repeated abbreviations, and ORDER BY uses the SiglaEstado
                // alias. The list therefore comes back sorted and without duplicates.
                commandText.Append("SELECT DISTINCT");
                commandText.Append(" SIGL_OPC_DOMI AS SiglaEstado");
                commandText.Append(" FROM TFREDET_DOMI");
                commandText.Append(" WHERE COD_TAB_DOMI = @CodigoTabelaDominio");
                commandText.Append(" ORDER BY SiglaEstado");
                #endregion


                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@CodigoTabelaDominio", codigoTabela);

                using (IDataReader ri = Database.ExecuteReader())
                {
                    listaUFs = new List<PublicacaoDocumento>();

                    while (ri.Read())
                    {
                        // Each PublicacaoDocumento carries only UF; its other members keep their
                        // default values.
                        PublicacaoDocumento publicacao = new PublicacaoDocumento();
                        publicacao.UF = ri["SiglaEstado"].ToString();

                        listaUFs.Add(publicacao);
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

            return listaUFs;
        }

        /// <summary>
        /// Exclui do banco de dados todos os assuntos de um IPE utilizando como referencia o Numero Sequencial do documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento.</param>
        public void ExcluirAssunto(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Delete

                // Clears TIPASSU_ARQ. This is a different table from TIPOUTR_ASSU, which
                // SalvarNovoAssunto fills and ExcluirNovoAssunto clears.
                commandText.Append(" DELETE FROM TIPASSU_ARQ ");
                commandText.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // Deleting for a number that has no rows removes nothing and raises no error.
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
        /// Seleciona o maior codigo de assunto cadastrado na tabela TIPOUTR_ASSU
        /// </summary>
        /// <returns>Maior codigo de assunto, ou zero caso nao seja possivel obte-lo</returns>
        public int SelecionarCodigoAssunto()
        {
            // Returned unchanged when the query fails or the maximum cannot be parsed.
            int CodigoAssunto = 0;

            try
            {
                StringBuilder commandText = new StringBuilder();

                #region SELECT

                commandText.Append(" SELECT ");
                // MAX runs over the whole table, not over one document, so the result is the
                // highest code across all documents. For example, stored codes 3, 7 and 12 give
                // 12. The value returned is that maximum itself, not the next free code.
                commandText.Append(" MAX(COD_OUTRO_ASSU) CodigoAssunto ");
                commandText.Append(" FROM TIPOUTR_ASSU ");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());

                // Read is called once, because the aggregate query returns a single row.
                using (IDataReader rd = Database.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        // On an empty table, MAX yields one row holding NULL. Its text form does
                        // not parse as an int, so int.Parse throws, the catch below swallows the
                        // exception, and the method returns 0.
                        CodigoAssunto = int.Parse(rd["CodigoAssunto"].ToString());
                    }
                }
            }
            catch
            {

            }
            finally
            {
                FecharConexao();
            }

            return CodigoAssunto;
        }

        /// <summary>
        /// Exclui do banco de dados todos os assuntos Novo de um IPE utilizando como referencia o Numero Sequencial do documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento.</param>
        public void ExcluirNovoAssunto(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Delete

                // Removes every TIPOUTR_ASSU row for the document. Afterwards
                // VerificarNovoAssuntoExistente returns false for any description of that
                // document, so its subjects can be saved again.
                commandText.Append(" DELETE FROM TIPOUTR_ASSU ");
                commandText.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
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
        /// Exclui do banco de dados todas os locais da tabela de publicações de um IPE utilizando como referencia o Numero Sequencial do documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento.</param>
        public void ExcluirPublicacao(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Delete

                // Clears the TIPPUBL_ARQ rows written by SalvarPublicacao. TIPOUTR_LOC_PUBL is
                // cleared separately by ExcluirNovaPublicacao.
                commandText.Append(" DELETE FROM TIPPUBL_ARQ ");
                commandText.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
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
        /// Exclui do banco de dados todas os locais de publicações novas de um IPE utilizando como referencia o Numero Sequencial do documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento.</param>
        public void ExcluirNovaPublicacao(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                #region Delete

                // Removes the rows written by SalvarNovaPublicacao. After this,
                // VerificarNovaPublicacaoExistente returns false for every place of this document.
                commandText.Append(" DELETE FROM TIPOUTR_LOC_PUBL  ");
                commandText.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                #endregion

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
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
        /// Método responsável por atualizar os dados do Responsável pelo envio e login
        /// que efetuou o envio.
        /// </summary>
        public void AtualizarEnvioIpe(Documento _documento)
        {
            try
            {
                StringBuilder _texto = new StringBuilder();
                // Sets the same sender name, area code, phone, e-mail and login on every TIPARQ
                // row of the document. If the document has no TIPARQ row, nothing changes and no
                // error is raised.
                _texto.Append(" UPDATE TIPARQ ");
                _texto.Append(" SET  NOME_RESP_EMP = @NomeResponsavel ");
                _texto.Append("     ,NUM_DDD_RESP_EMP = @DDDResponsavel ");
                _texto.Append("     ,NUM_TEL_RESP_EMP = @TelefoneResponsavel ");
                _texto.Append("     ,MAIL_RESP_EMP = @EmailResponsavel ");
                _texto.Append("     ,LOGN_EMP = @LoginEmpresa ");
                _texto.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(_texto.ToString());
                // Only _documento is read, so a null argument fails inside the try with a
                // NullReferenceException, which is rethrown after the connection is closed.
                Database.AddInParameter("@NomeResponsavel", _documento.NomeResponsavel);
                Database.AddInParameter("@DDDResponsavel", _documento.NumeroDDDTelResp);
                Database.AddInParameter("@TelefoneResponsavel", _documento.NumeroTelefoneResp);
                Database.AddInParameter("@EmailResponsavel", _documento.EmailResponvael);
                Database.AddInParameter("@LoginEmpresa", _documento.NomeLoginResponsavelEntrega);
                // The rows are located by _documento.NumeroSequencialDocumento, so that number
                // must already be set on the entity.
                Database.AddInParameter("@NumeroSequencialDocumento", _documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Método responsável por atualizar o numero do protocolo de entrega do Formulario IPE.
        /// </summary>
        public void AtualizarProtocoloIpe(long numeroSequencialDocumento, string protocoloEntrega, DateTime dataEntrega, string nomeResponsavelEntrega)
        {
            #region Comentários IPE
            //                               COC_BASE ARQUIVO IPE                             
            //----------------------------------------------------------------------------
            // 1                          TFREDOCM  	   Cabeçalho do formulário IPE	   
            //                          @ NUM_PROT_ENTR  
            //                          @ DATA_ENTR  
            // 2    	                  TIPARQ 	   Dados do cabeçalho do arquivo IPE  							
            //                          @ NUM_PROT_ARQ
            //                          @ DATA_RECM_ARQ
            // 3                        TIPDADO_RAPR Retorno de aprovação automática	
            //                          @ NUM_PROT_ARQ  
            //                          @ DATA_RECM_ARQ
            // 4   	                  TIPASSU_ARQ 	   Assuntos do arquivo IPE							
            //                          @ NUM_PROT_ARQ
            //                          @ DATA_RECM_ARQ
            // 5    	                  TIPPUBL_ARQ 	   Loc. de Publicação do arquivo IPE			
            //                          @ NUM_PROT_ARQ
            //                          @ DATA_RECM_ARQ
            // 6	                  TIPOUTR_ASSU 	   Outro Assunto do arquivo IPE	  	
            //                          @ NUM_PROT_ARQ
            //                          @ DATA_RECM_ARQ
            // 7	                  TIPOUTR_LOC_PUBL  Outro Loc. de Publicação do arquivo IPE	
            //                          @ NUM_PROT_ARQ
            //                          @ DATA_RECM_ARQ
            //-----------------------------------------------------------------------------
            #endregion
            try
            {
                // The seven updates share one protocol and one delivery date. They run in the
                // order listed in the region above: header, file header, approval return,
                // subjects, publication places, other subjects, other publication places.
                StringBuilder commandText = new StringBuilder();
                commandText.Append("UPDATE TFREDOCM SET ");
                commandText.Append("NUM_PROT_ENTR = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_ENTR = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                // The date is sent as text in the yyyy-MM-dd HH:mm:ss pattern, so fractional
                // seconds are dropped and the stored value has at most second precision. The same
                // text is used for all seven tables.
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();


                // Each statement gets a new StringBuilder and a new command, and all three
                // parameters are added again for it.
                commandText = new StringBuilder();
                commandText.Append("UPDATE TIPARQ SET ");
                commandText.Append("NUM_PROT_ARQ = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_RECM_ARQ = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // TIPARQ receives the values in NUM_PROT_ARQ and DATA_RECM_ARQ. These are the
                // columns the insert methods of this file fill from ipe.ProtocoloEntrega and
                // ipe.DataRecebimentoArquivo, so those values are overwritten here.
                Database.ExecuteNonQuery();

                commandText = new StringBuilder();
                commandText.Append("UPDATE TIPDADO_RAPR SET ");
                commandText.Append("NUM_PROT_ARQ = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_RECM_ARQ = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // Each ExecuteNonQuery runs on its own. If one throws, the later tables in the
                // sequence are not updated, and the exception propagates after FecharConexao.
                Database.ExecuteNonQuery();

                commandText = new StringBuilder();
                commandText.Append("UPDATE TIPASSU_ARQ SET ");
                commandText.Append("NUM_PROT_ARQ = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_RECM_ARQ = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // Updates the TIPASSU_ARQ rows, the same table ExcluirAssunto clears by document
                // number.
                Database.ExecuteNonQuery();

                commandText = new StringBuilder();
                commandText.Append("UPDATE TIPPUBL_ARQ SET ");
                commandText.Append("NUM_PROT_ARQ = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_RECM_ARQ = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // TIPPUBL_ARQ rows written by SalvarPublicacao get the delivered protocol and date
                // here.
                Database.ExecuteNonQuery();

                commandText = new StringBuilder();
                commandText.Append("UPDATE TIPOUTR_ASSU SET ");
                commandText.Append("NUM_PROT_ARQ = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_RECM_ARQ = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // TIPOUTR_ASSU rows written by SalvarNovoAssunto get the delivered protocol and
                // date here.
                Database.ExecuteNonQuery();


                commandText = new StringBuilder();
                commandText.Append("UPDATE TIPOUTR_LOC_PUBL SET ");
                commandText.Append("NUM_PROT_ARQ = @NumeroProtocoloEntrega, ");
                commandText.Append("DATA_RECM_ARQ = @DataEntrega ");
                commandText.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroProtocoloEntrega", protocoloEntrega);
                Database.AddInParameter("@DataEntrega", dataEntrega.ToString("yyyy-MM-dd HH:mm:ss"));
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // This last step updates the TIPOUTR_LOC_PUBL rows written by
                // SalvarNovaPublicacao. A document without such rows is simply unaffected in this
                // table, and no error is raised.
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
    }
}
