/*
 * Reads rows from TFREDOCM: the stored file bytes of one document, the highest and the next-lower
 * NUM_VERS_DOCM within a type, reference date and registration, and several document listings,
 * some joined to TFREREG_NORROVIO to pick up the registration code. Every method has the same
 * shape: it builds SQL text in a StringBuilder, passes it to Database.CreateSqlStringCommand,
 * binds named parameters, reads through ExecuteReader and calls FecharConexao in a finally block,
 * so the connection is closed whether the read succeeds or throws. AddInParameter and
 * ExecuteReader receive no command object, so they work on the command Database last created, and
 * these steps must keep that order. The full listings turn each row into a Documento through
 * CarregarDocumento and then copy any joined columns themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {
        #region [METHODS]
        /// <summary>
        /// Returns the raw bytes in IMAG_OBJT_ARQ_ORIG for one document, or null when no row has
        /// that NUM_SEQ_DOCM or the column holds NULL, because the null set on the first line is
        /// then never replaced.
        /// </summary>
        public byte[] SelecionarImagem(long numeroSequencialDocumento)
        {
            byte[] documento = null;
            try
            {
                StringBuilder comando = new StringBuilder();
                comando.Append(" SELECT ");
                comando.Append(" IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal ");
                comando.Append(" FROM TFREDOCM");
                comando.Append(" WHERE");
                comando.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // The command must exist before the parameter is added, since AddInParameter is
                // given only a name and a value and binds to the command created here.
                Database.CreateSqlStringCommand(comando.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The using block disposes the reader before the finally block closes the
                // connection, so the reader is never left open on a closed connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; any further row with the same NUM_SEQ_DOCM would
                    // be ignored.
                    if (reader.Read())
                    {
                        // A SQL NULL arrives as DBNull.Value, which cannot be cast to byte[], so
                        // the cast is skipped and the method returns null.
                        if (reader["ImagemObjetoArquivoOriginal"] != DBNull.Value)
                        {
                            documento = (byte[])reader["ImagemObjetoArquivoOriginal"];
                        }
                    }
                }
            }

            catch
            { throw; }

            finally
            {
                // Runs on success and also after the bare throw above, which rethrows the original
                // exception with its stack unchanged.
                FecharConexao();
            }

            return documento;

        }

        /// <summary>
        /// Returns the highest NUM_VERS_DOCM for the given type, reference date and registration,
        /// or 0 when no row matches. Example: stored versions 1, 2 and 3 sort as 3, 2, 1 and the
        /// first row gives 3.
        /// </summary>
        public int SelecionarVersaoUltimoDocumento(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroSequencialRegistroNorrovio)
        {
            int versaoAtual = 0;
            try
            {
                StringBuilder comando = new StringBuilder();
                comando.Append("SELECT ");
                comando.Append("NUM_VERS_DOCM NumeroVersaoDocumento ");
                comando.Append("FROM TFREDOCM ");
                comando.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                comando.Append("AND DATA_REF_DOCM = @DataReferenciaDocumento ");
                comando.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                // Descending order puts the highest version first, and that first row is the only
                // one the reader consumes below.
                comando.Append("ORDER BY NUM_VERS_DOCM DESC");

                Database.CreateSqlStringCommand(comando.ToString());
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        if (reader["NumeroVersaoDocumento"] != null)
                        {
                            // The value goes through its text form before int.Parse, so any
                            // provider numeric type whose text is a plain integer ends up as an
                            // int.
                            versaoAtual = int.Parse(reader["NumeroVersaoDocumento"].ToString());
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return versaoAtual;
        }

        /// <summary>
        /// Finds the closest version below numeroVersaoAtual in the same type, date and
        /// registration, filling only the sequence number, version number and delivery protocol.
        /// Example: versions 1, 2 and 4 with numeroVersaoAtual 4 leave 2 and 1; descending order
        /// puts 2 first, so version 2 is returned even though no version 3 exists.
        /// </summary>
        public Documento SelecionarPenultimaVersaoDocumento(int codigoTipoDocumento, DateTime dataReferenciaDocumento, int numeroSequencialRegistroNorrovio, int numeroVersaoAtual)
        {
            // The object is created up front and returned even when no earlier version exists, so
            // callers get a Documento whose properties were never set from a row, not null.
            Documento documento = new Documento();
            try
            {
                StringBuilder comando = new StringBuilder();
                comando.Append("SELECT ");
                comando.Append("NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                comando.Append("NUM_VERS_DOCM NumeroVersaoDocumento, ");
                comando.Append("NUM_PROT_ENTR NumeroProtocoloEntrega ");
                comando.Append("FROM TFREDOCM ");
                comando.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                comando.Append("AND DATA_REF_DOCM = @DataReferenciaDocumento ");
                comando.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                // Strictly less than, so the current version itself is never returned; when
                // numeroVersaoAtual is at or below the lowest stored version, no row matches.
                comando.Append("AND NUM_VERS_DOCM < @NumeroVersaoAtual ");
                comando.Append("ORDER BY NUM_VERS_DOCM DESC");

                Database.CreateSqlStringCommand(comando.ToString());
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                Database.AddInParameter("@NumeroVersaoAtual", numeroVersaoAtual);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        if (reader["NumeroSequencialDocumento"] != null)
                        {
                            documento.NumeroSequencialDocumento = Convert.ToInt64(reader["NumeroSequencialDocumento"].ToString());
                        }

                        if (reader["NumeroVersaoDocumento"] != null)
                        {
                            documento.NumeroVersaoDocumento = Convert.ToInt32(reader["NumeroVersaoDocumento"].ToString());
                        }

                        if (reader["NumeroProtocoloEntrega"] != null)
                        {
                            // The column is aliased NumeroProtocoloEntrega but lands in
                            // ProtocoloEntrega; a NULL protocol arrives as DBNull.Value, whose
                            // ToString() is an empty string.
                            documento.ProtocoloEntrega = reader["NumeroProtocoloEntrega"].ToString();
                        }
                    }
                }
            }

            catch (System.Exception)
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
        /// Lists every version of one document, identified by type, reference date and
        /// registration, newest version first, each with the registration code taken from the join;
        /// the list is empty, not null, when nothing matches.
        /// </summary>
        public List<Documento> Listar(int codigoTipo, DateTime dataReferencia, int numeroSequencialRegistroNorrovio)
        {
            List<Documento> listaDocumentos = new List<Documento>();
            try
            {
                StringBuilder comando = new StringBuilder();
                comando.Append("SELECT");
                comando.Append(" Documento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                comando.Append(", Documento.COD_TIPO_DOCM CodigoTipoDocumento");
                comando.Append(", Documento.DATA_REF_DOCM DataReferenciaDocumento");
                comando.Append(", Documento.NUM_VERS_DOCM NumeroVersaoDocumento");
                comando.Append(", Documento.IND_PEND_DOCM IndicadorPendenciaDocumento");
                comando.Append(", Documento.IND_ARQ_VLID IndicadorArquivoValido");
                comando.Append(", Documento.COD_MOED CodigoMoeda");
                comando.Append(", Documento.COD_ESCA_MOED CodigoEscalaMoeda");
                comando.Append(", Documento.COD_ESCA_QTE CodigoEscalaQuantidade");
                comando.Append(", Documento.DATA_GERA_ARQ DataGeracaoArquivo");
                comando.Append(", Documento.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                comando.Append(", Documento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
                comando.Append(", Documento.COD_TIPO_APRE CodigoTipoApresentacao");
                comando.Append(", Documento.NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio");
                comando.Append(", Documento.COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                comando.Append(", Documento.NUM_PROT_ENTR ProtocoloEntrega");
                comando.Append(", Documento.DATA_ENTR DataEntrega");
                comando.Append(", Documento.NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega");
                comando.Append(", Documento.NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema");
                comando.Append(", Documento.NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema");
                comando.Append(", Documento.NUM_DOCM_RELC NumeroDocumentoRelacionado");
                comando.Append(", Documento.NUM_VERS_LITE NumeroVersaoLiteral");
                comando.Append(", Documento.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo");
                comando.Append(", Documento.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                comando.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                comando.Append(" FROM");
                comando.Append(" TFREDOCM Documento");
                // The inner join drops any document whose registration has no matching row in
                // TFREREG_NORROVIO, so such documents never appear in this list.
                comando.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON");
                comando.Append(" Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                comando.Append(" WHERE");
                comando.Append(" Documento.COD_TIPO_DOCM = @CodigoTipoDocumento");
                comando.Append(" AND");
                comando.Append(" Documento.DATA_REF_DOCM = @DataReferenciaDocumento");
                comando.Append(" AND");
                comando.Append(" Documento.NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio");
                comando.Append(" ORDER BY");
                comando.Append(" Documento.NUM_VERS_DOCM");
                comando.Append(" DESC");

                Database.CreateSqlStringCommand(comando.ToString());
                // The caller's codigoTipo and dataReferencia are bound to the @CodigoTipoDocumento
                // and @DataReferenciaDocumento placeholders written into the WHERE clause above.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipo);
                Database.AddInParameter("@DataReferenciaDocumento", dataReferencia);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // CarregarDocumento turns the current row into a Documento; the aliases
                        // above repeat those of the other full listings because every one of them
                        // feeds this same method.
                        Documento documento = CarregarDocumento(reader);

                        // CodigoNorrovio comes from the joined registration; it is copied only when not
                        // NULL, so CompanhiaAberta.CodigoNorrovio keeps its default otherwise.
                        if (reader["CodigoNorrovio"] != DBNull.Value)
                            documento.CompanhiaAberta.CodigoNorrovio = reader["CodigoNorrovio"].ToString();

                        // One entry is added per row, so the list keeps the descending version
                        // order of the query.
                        listaDocumentos.Add(documento);
                    }
                }
            }

            catch
            { throw; }

            finally
            {
                FecharConexao();
            }

            return listaDocumentos;
        }

        /// <summary>
        /// Lists every document of one registration, across all types and reference dates, newest
        /// version first; no join, so CodigoNorrovio is not filled.
        /// </summary>
        public List<Documento> Listar(int numeroSequencialRegistroNorrovio)
        {
            List<Documento> listaDocumentos = new List<Documento>();
            try
            {
                StringBuilder comando = new StringBuilder();
                comando.Append("SELECT");
                comando.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento");
                comando.Append(", COD_TIPO_DOCM CodigoTipoDocumento");
                comando.Append(", DATA_REF_DOCM DataReferenciaDocumento");
                comando.Append(", NUM_VERS_DOCM NumeroVersaoDocumento");
                comando.Append(", IND_PEND_DOCM IndicadorPendenciaDocumento");
                comando.Append(", IND_ARQ_VLID IndicadorArquivoValido");
                comando.Append(", COD_MOED CodigoMoeda");
                comando.Append(", COD_ESCA_MOED CodigoEscalaMoeda");
                comando.Append(", COD_ESCA_QTE CodigoEscalaQuantidade");
                comando.Append(", DATA_GERA_ARQ DataGeracaoArquivo");
                comando.Append(", TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                comando.Append(", IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
                comando.Append(", COD_TIPO_APRE CodigoTipoApresentacao");
                comando.Append(", NUM_EXIG_RAPR_NORROVIO NumeroExigenciaReapresentacaoNorrovio");
                comando.Append(", COD_TIPO_ENTR_DOCM CodigoTipoEntregaDocumento");
                comando.Append(", NUM_PROT_ENTR ProtocoloEntrega");
                comando.Append(", DATA_ENTR DataEntrega");
                comando.Append(", NOME_LOGN_RESP_ENTR NomeLoginResponsavelEntrega");
                comando.Append(", NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema");
                comando.Append(", NUM_VERS_BD_SIST NumeroVersaoBancoDadosSistema");
                comando.Append(", NUM_DOCM_RELC NumeroDocumentoRelacionado");
                comando.Append(", NUM_VERS_LITE NumeroVersaoLiteral");
                comando.Append(", NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo");
                comando.Append(", NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                comando.Append(" FROM");
                comando.Append(" TFREDOCM");
                comando.Append(" WHERE");
                // Filtering only on the registration returns documents of every type and reference
                // date, so separate version chains are mixed in one sort by version number.
                // Example: type A versions 1 and 2 and type B version 3 come back as B3, A2, A1.
                comando.Append(" NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio");
                comando.Append(" ORDER BY");
                comando.Append(" NUM_VERS_DOCM");
                comando.Append(" DESC");

                Database.CreateSqlStringCommand(comando.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Rows go through the same CarregarDocumento as the joined listings, but
                        // no CodigoNorrovio column is selected here, so nothing more is copied.
                        Documento documento = CarregarDocumento(reader);

                        listaDocumentos.Add(documento);
                    }
                }
            }

            catch
            { throw; }

            finally
            {
                FecharConexao();
            }

            return listaDocumentos;
        }

        /// <summary>
        /// Lists documents of every registration with IND_ARQ_VLID 1, IND_PEND_DOCM 0 and no
        /// NUM_PROT_ENTR, excluding registrations whose COD_TIPO_PAR is 97, 98 or 99, and adds
        /// DataControle and the participant type to each entry.
        /// </summary>
        public List<Documento> ListarDocumentosSemProtocolo()
        {
            List<Documento> listaDocumentos = new List<Documento>();
            try
            {
                StringBuilder query = new StringBuilder();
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
                query.Append(", Documento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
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
                query.Append(", Documento.DATA_CONTROLE DataControle");
                query.Append(", RegistroNorrovio.COD_TIPO_PAR CodigoTipoParticipante");
                query.Append(" FROM");
                query.Append(" TFREDOCM Documento");
                query.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON");
                query.Append(" Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                query.Append(" WHERE DOCUMENTO.IND_ARQ_VLID = 1 ");
                query.Append(" AND DOCUMENTO.IND_PEND_DOCM = 0 ");
                query.Append(" AND DOCUMENTO.NUM_PROT_ENTR is null ");
                // NOT IN is never true for a NULL COD_TIPO_PAR, so registrations with a NULL
                // participant type are dropped here, and int.Parse below always receives a value.
                query.Append(" AND RegistroNorrovio.COD_TIPO_PAR NOT IN (97,98,99) ");

                // The query has no placeholders, so no AddInParameter call follows, and without
                // ORDER BY the rows come in whatever order the database returns.
                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Documento documento = CarregarDocumento(reader);

                        if (reader["CodigoNorrovio"] != DBNull.Value)
                            documento.CompanhiaAberta.CodigoNorrovio = reader["CodigoNorrovio"].ToString();

                        // DataControle is kept as the column's text form; a NULL column gives an
                        // empty string, since DBNull.Value.ToString() returns one.
                        documento.DataControle = reader["DataControle"].ToString();
                        // The participant type sits on the joined registration row and is parsed
                        // from its text form into CompanhiaAberta.CodigoTipoParticipante.
                        documento.CompanhiaAberta.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString());
                        listaDocumentos.Add(documento);
                    }
                }
            }

            catch
            { throw; }

            finally
            {
                FecharConexao();
            }

            return listaDocumentos;
        }

        /// <summary>
        /// Same as calling the overload with false, so type codes are reported as 7 for documents
        /// that have a TIPARQ row.
        /// </summary>
        public List<Documento> ListarTodosDocumentos()
        {
            return ListarTodosDocumentos(false);
        }
        /// <summary>
        /// Lists every document, of any registration, that has no NUM_PROT_ENTR yet, each with its
        /// joined registration code. Example: a document with COD_TIPO_DOCM 3 and one TIPARQ row
        /// comes back with type 3 when onlyEnet is true and with 7 when it is false.
        /// </summary>
        public List<Documento> ListarTodosDocumentos(bool onlyEnet)
        {
            List<Documento> listaDocumentos = new List<Documento>();
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                query.Append(" Documento.NUM_SEQ_DOCM NumeroSequencialDocumento");

                // EXISTS only tests for at least one TIPARQ row with this NUM_SEQ_DOCM, so several
                // matching rows still yield a single 7 and never repeat the document in the
                // result.
                if (onlyEnet)
                    query.Append(", Documento.COD_TIPO_DOCM CodigoTipoDocumento");
                else
                    query.Append(", CASE WHEN EXISTS(SELECT 1 FROM TIPARQ WHERE NUM_SEQ_DOCM = Documento.NUM_SEQ_DOCM) THEN 7 ELSE Documento.COD_TIPO_DOCM END AS CodigoTipoDocumento");

                query.Append(", Documento.DATA_REF_DOCM DataReferenciaDocumento");
                query.Append(", Documento.NUM_VERS_DOCM NumeroVersaoDocumento");
                query.Append(", Documento.IND_PEND_DOCM IndicadorPendenciaDocumento");
                query.Append(", Documento.IND_ARQ_VLID IndicadorArquivoValido");
                query.Append(", Documento.COD_MOED CodigoMoeda");
                query.Append(", Documento.COD_ESCA_MOED CodigoEscalaMoeda");
                query.Append(", Documento.COD_ESCA_QTE CodigoEscalaQuantidade");
                query.Append(", Documento.DATA_GERA_ARQ DataGeracaoArquivo");
                query.Append(", Documento.TXT_CAM_GERA_ARQ TextoCaminhoGeracaoArquivo");
                query.Append(", Documento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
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
                query.Append(" FROM");
                query.Append("  TFREDOCM Documento");
                // A plain JOIN is an inner join, so documents whose registration has no
                // TFREREG_NORROVIO row are left out of this list.
                query.Append("  JOIN TFREREG_NORROVIO RegistroNorrovio ON Documento.NUM_SEQ_REG_NORROVIO = RegistroNorrovio.NUM_SEQ_REG_NORROVIO");
                // Unlike ListarDocumentosSemProtocolo, no IND_ARQ_VLID, IND_PEND_DOCM or
                // participant-type filter is applied here, and there is no ORDER BY either.
                query.Append(" WHERE Documento.NUM_PROT_ENTR IS NULL");

                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Documento documento = CarregarDocumento(reader);

                        if (reader["CodigoNorrovio"] != DBNull.Value)
                            documento.CompanhiaAberta.CodigoNorrovio = reader["CodigoNorrovio"].ToString();

                        listaDocumentos.Add(documento);
                    }
                }
            }

            catch
            { throw; }

            finally
            {
                FecharConexao();
            }

            return listaDocumentos;
        }

        /// <summary>
        /// Returns the documents whose num_docm_relc equals the given sequence number, each
        /// carrying only NumeroSequencialDocumento while every other property stays as a new
        /// Documento has it; an empty list means no document refers to that number.
        /// </summary>
        public List<Documento> ListarDocumentosRelacionados(long numeroSequencialDocumentoRelacionado)
        {
            List<Documento> listaDocumentos = new List<Documento>();
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(" FROM");
                query.Append(" TFREDOCM");
                query.Append(" WHERE num_docm_relc = @NumeroSequencialDocumentoRelacionado");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumentoRelacionado", numeroSequencialDocumentoRelacionado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Documento documento = new Documento();
                        // A NULL key is skipped but the Documento is still added, so the list
                        // length always equals the number of rows read.
                        if (reader["NumeroSequencialDocumento"] != DBNull.Value)
                            documento.NumeroSequencialDocumento = Convert.ToInt64(reader["NumeroSequencialDocumento"].ToString());

                        listaDocumentos.Add(documento);
                    }
                }
            }

            catch
            { throw; }

            finally
            {
                FecharConexao();
            } 
            
            return listaDocumentos;
        }

        /// <summary>
        /// FecharConexao runs only when disposing is true and _isDisposed is false, so the
        /// finalizer path never touches the connection. base.Dispose sits in the finally block, so
        /// the base class still runs its own cleanup when FecharConexao throws, and that exception
        /// then propagates to the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        FecharConexao();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
