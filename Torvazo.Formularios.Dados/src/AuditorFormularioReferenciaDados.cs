/*
 * Stores and reads the auditor rows attached to a reference form in table HFREHIST_AUD_FRML_REF:
 * it inserts, updates and deletes them, counts them, and has three read queries. Every method
 * takes the same path: it builds SQL text with a StringBuilder, hands it to the inherited Database
 * through CreateSqlStringCommand, adds named parameters, executes, and calls FecharConexao in a
 * finally block. The read queries join TFREFRML_REF and TFREPESS. They fill an
 * AuditorFormularioReferencia_v2 together with its nested form, document, person and registry
 * objects. An instance can only be built when the caller passes the exact signature string the
 * class holds.
 */
#region using

using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Collections.Generic;

#endregion using

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for auditor rows keyed by document sequence number (NUM_SEQ_DOCM) and auditor
    /// sequence number (NUM_SEQ_AUD). No method passes a command object around, so each one relies
    /// on Database holding the current command from CreateSqlStringCommand until it runs.
    /// </summary>
    public class AuditorFormularioReferenciaDados : DadosBase
    {
        /// <summary>
        /// Expected signature. The constructor compares the caller's argument with it using C#
        /// string equality, which is ordinal and case-sensitive, and rejects any other value.
        /// </summary>
        private const string ASSINATURA = "B1C35353-FBF1-4427-9317-AB874635BD46";
        /// <summary>
        /// Connection handle that FecharConexao closes. It is only touched when it is non-null and
        /// not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose so the close step is skipped once the instance counts as disposed.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor receives the database and signature before the check below runs.
        /// </summary>
        public AuditorFormularioReferenciaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A null or differing signature throws here. The base constructor has already run by
            // then, and the half-built instance is lost along with the exception.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        /// <summary>
        /// Salva um Auditor
        /// </summary>
        /// <param name="auditorFormularioReferencia">Auditor a ser salvo</param>
        /// <returns>Número sequencial do auditor</returns>
        public int Salvar(AuditorFormularioReferencia_v2 auditorFormularioReferencia)
        {
            // Always overwritten by the identity query before the return. Any failure leaves
            // through the rethrow, so a caller never receives this 0.
            int numeroSequencial = 0;

            try
            {
                StringBuilder query = new StringBuilder();

                // The twelve columns in this list match the twelve VALUES parameters by position.
                // NUM_SEQ_AUD is not listed; the method reads the new row's key back afterwards
                // with @@Identity.
                query.Append(" INSERT INTO HFREHIST_AUD_FRML_REF ( ");
                query.Append(" NUM_SEQ_DOCM, ");
                query.Append(" COD_IDT_AUD_CAD_PESS, ");
                query.Append(" COD_NORROVIO_AUD, ");
                query.Append(" DATA_INIC_COTR_SERV, ");
                query.Append(" DATA_FIM_COTR_SERV, ");
                query.Append(" DESC_SERV_COTR, ");
                query.Append(" VAL_MONT_TOT_REMU_AUD, ");
                query.Append(" DESC_JUST_SUBSTC_AUD, ");
                query.Append(" DESC_MOTV_APRE_AUD_CNTR_EMSS, ");
                query.Append(" COD_TIPO_ORIG_AUD, ");
                query.Append(" DATA_REF_DOCM_AUD_CAD, ");
                query.Append(" NUM_VERS_DOCM_AUD_CAD ");
                query.Append(" ) VALUES ( ");
                query.Append(" @NumeroSequencialDocumento, ");
                query.Append(" @CodigoAuditorCadastroPessoa, ");
                query.Append(" @CodigoNorrovioAuditor, ");
                query.Append(" @DataInicioContratacaoAuditorServico, ");
                query.Append(" @DataFimContratacaoAuditorServico, ");
                query.Append(" @DescricaoServicoContratado, ");
                query.Append(" @ValorMontanteTotalRemuneracaoAuditor, ");
                query.Append(" @DescricaoJustificativaSubstituicao, ");
                query.Append(" @RazaoApresentadaAuditorDiscordancia, ");
                query.Append(" @TipoAuditor, ");
                query.Append(" @DataReferenciaDocumento, ");
                query.Append(" @NumeroVersaoDocumento ");
                query.Append(" ) ");

                // This must come before the AddInParameter calls, because the parameters attach to
                // whichever command Database currently holds.
                Database.CreateSqlStringCommand(query.ToString());

                // The document number is reached through FormularioReferencia.Documento,
                // PessoaAuditor and RegistroNorrovio. A null anywhere on these paths throws before the
                // command runs.
                Database.AddInParameter("@NumeroSequencialDocumento", auditorFormularioReferencia.FormularioReferencia.Documento.NumeroSequencialDocumento);
                // The person number is stored in COD_IDT_AUD_CAD_PESS. The read queries join this
                // column to TFREPESS.COD_IDT_PESS to fetch the auditor's name, identification and
                // type.
                Database.AddInParameter("@CodigoAuditorCadastroPessoa", auditorFormularioReferencia.PessoaAuditor.NumeroPessoa);
                Database.AddInParameter("@CodigoNorrovioAuditor", auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@DataInicioContratacaoAuditorServico", auditorFormularioReferencia.DataInicioContratacaoAuditorServico);
                Database.AddInParameter("@DataFimContratacaoAuditorServico", auditorFormularioReferencia.DataFimContratacaoAuditorServico);
                Database.AddInParameter("@DescricaoServicoContratado", auditorFormularioReferencia.DescricaoServicoContratado);
                // The HonorariosServicosPresta property is written to column
                // VAL_MONT_TOT_REMU_AUD. The read methods map that same column back through the
                // alias ValorMontanteTotalRemuneracaoAuditor.
                Database.AddInParameter("@ValorMontanteTotalRemuneracaoAuditor", auditorFormularioReferencia.HonorariosServicosPresta);
                Database.AddInParameter("@DescricaoJustificativaSubstituicao", auditorFormularioReferencia.JustificativaSubstituicao);
                // RazaoApresentadaAuditorDiscordancia is stored in DESC_MOTV_APRE_AUD_CNTR_EMSS.
                // Atualizar uses the same pairing.
                Database.AddInParameter("@RazaoApresentadaAuditorDiscordancia", auditorFormularioReferencia.RazaoApresentadaAuditorDiscordancia);
                Database.AddInParameter("@TipoAuditor", auditorFormularioReferencia.TipoAuditor);
                Database.AddInParameter("@DataReferenciaDocumento", auditorFormularioReferencia.DataReferenciaDocumentoCadastrado);
                Database.AddInParameter("@NumeroVersaoDocumento", auditorFormularioReferencia.VersaoDocumentoCadastrado);

                // The insert has to run here. The next CreateSqlStringCommand replaces the current
                // command, so any parameters not yet executed would be dropped.
                Database.ExecuteNonQuery();

                //query para retornar o identity
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar is turned into text and parsed. For example, an identity of 57
                // becomes "57" and then 57. A value above int.MaxValue would make int.Parse throw
                // an OverflowException, which is then rethrown.
                numeroSequencial = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Runs on success and on failure alike, so the close step happens before either
                // the number or the exception leaves the method.
                FecharConexao();
            }

            return numeroSequencial;
        }

        /// <summary>
        /// Exclui um Auditor
        /// </summary>
        /// <param name="auditor">Auditor a ser excluído</param>
        public void Excluir(AuditorFormularioReferencia_v2 auditor)
        {
            try
            {
                StringBuilder query = new StringBuilder();

                // Deletes exactly one auditor link when the pair of keys matches. A pair that
                // matches nothing deletes nothing, and no error is raised, because the count of
                // affected rows is never read.
                query.Append(" DELETE FROM HFREHIST_AUD_FRML_REF");
                query.Append(" WHERE");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                query.Append(" AND");
                query.Append(" NUM_SEQ_AUD = @NumeroSequencialAuditor");

                Database.CreateSqlStringCommand(query.ToString());

                // As in Salvar, the document number comes through FormularioReferencia.Documento,
                // so those nested objects must be set on the argument.
                Database.AddInParameter("@NumeroSequencialDocumento", auditor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", auditor.NumeroSequencialAuditor);

                Database.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Removes every auditor row of one document in a single statement. For example, if
        /// document 10 has auditors 1, 2 and 3, a call with 10 deletes all three rows, whereas
        /// Excluir with auditor 2 deletes one. A document with no rows is a no-op.
        /// </summary>
        public void ExcluirRelacionamentos(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" DELETE FROM HFREHIST_AUD_FRML_REF");
                query.Append(" WHERE");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza um Auditor
        /// </summary>
        /// <param name="auditorFormularioReferencia">Auditor a ser atualizado</param>
        public void Atualizar(AuditorFormularioReferencia_v2 auditorFormularioReferencia)
        {
            try
            {
                StringBuilder query = new StringBuilder();

                // Every data column is overwritten from the argument, including ones the caller
                // left at their defaults. NUM_SEQ_DOCM and NUM_SEQ_AUD appear only in the WHERE
                // clause, so this method cannot move a row to another document or auditor number.
                query.Append(" UPDATE HFREHIST_AUD_FRML_REF SET ");
                query.Append(" COD_IDT_AUD_CAD_PESS = @CodigoAuditorCadastroPessoa ");
                query.Append(", COD_NORROVIO_AUD = @CodigoNorrovioAuditor ");
                query.Append(", DATA_INIC_COTR_SERV = @DataInicioContratacaoAuditorServico ");
                query.Append(", DATA_FIM_COTR_SERV = @DataFimContratacaoAuditorServico ");
                query.Append(", DESC_SERV_COTR = @DescricaoServicoContratado  ");
                query.Append(", VAL_MONT_TOT_REMU_AUD = @ValorMontanteTotalRemuneracaoAuditor  ");
                query.Append(", DESC_JUST_SUBSTC_AUD = @DescricaoJustificativaSubstituicao  ");
                query.Append(", DESC_MOTV_APRE_AUD_CNTR_EMSS = @RazaoApresentadaAuditorDiscordancia  ");
                query.Append(", COD_TIPO_ORIG_AUD = @TipoAuditor ");
                query.Append(", DATA_REF_DOCM_AUD_CAD = @DataReferenciaDocumento ");
                query.Append(", NUM_VERS_DOCM_AUD_CAD = @NumeroVersaoDocumento ");
                // If no row matches both keys, the update changes nothing and returns normally.
                query.Append(" WHERE");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                query.Append(" AND");
                query.Append(" NUM_SEQ_AUD = @NumeroSequencialAuditor");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@CodigoAuditorCadastroPessoa", auditorFormularioReferencia.PessoaAuditor.NumeroPessoa);
                Database.AddInParameter("@CodigoNorrovioAuditor", auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@DataInicioContratacaoAuditorServico", auditorFormularioReferencia.DataInicioContratacaoAuditorServico);
                Database.AddInParameter("@DataFimContratacaoAuditorServico", auditorFormularioReferencia.DataFimContratacaoAuditorServico);
                Database.AddInParameter("@DescricaoServicoContratado", auditorFormularioReferencia.DescricaoServicoContratado);
                Database.AddInParameter("@ValorMontanteTotalRemuneracaoAuditor", auditorFormularioReferencia.HonorariosServicosPresta);
                Database.AddInParameter("@DescricaoJustificativaSubstituicao", auditorFormularioReferencia.JustificativaSubstituicao);
                Database.AddInParameter("@RazaoApresentadaAuditorDiscordancia", auditorFormularioReferencia.RazaoApresentadaAuditorDiscordancia);
                Database.AddInParameter("@TipoAuditor", auditorFormularioReferencia.TipoAuditor);
                Database.AddInParameter("@DataReferenciaDocumento", auditorFormularioReferencia.DataReferenciaDocumentoCadastrado);
                Database.AddInParameter("@NumeroVersaoDocumento", auditorFormularioReferencia.VersaoDocumentoCadastrado);

                // The two key parameters are added last. They only select the row and are never
                // written.
                Database.AddInParameter("@NumeroSequencialDocumento", auditorFormularioReferencia.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", auditorFormularioReferencia.NumeroSequencialAuditor);

                Database.ExecuteNonQuery();
            }

            catch (Exception)
            {
                // The bare throw keeps the original stack trace while the finally block still
                // closes the connection.
                throw;
            }

            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Seleciona um auditor determinado
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial do documento</param>
        /// <param name="numeroSequencialAuditor">número sequencial do auditor a ser selecionado</param>
        /// <returns>Auditor selecionado</returns>
        public AuditorFormularioReferencia_v2 Selecionar(long numeroSequencialDocumento, int numeroSequencialAuditor)
        {
            // Stays null when the query returns no row, so callers must check for null before
            // using the result.
            AuditorFormularioReferencia_v2 auditorFormularioReferencia = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT");
                // The form's IND_EXIS_AUD flag comes back with every auditor row and is stored on
                // the nested FormularioReferencia, not on the auditor.
                query.Append(" FormularioReferencia.IND_EXIS_AUD IndicadorExistenciaAuditor");
                query.Append(", AuditorFormularioReferencia.NUM_SEQ_DOCM AS NumeroSequencialDocumento");
                query.Append(", AuditorFormularioReferencia.DATA_INIC_COTR_SERV AS DataInicioContratacaoAuditorServico");
                query.Append(", AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS AS ItemIdentificadorPessoaAuditor");
                query.Append(", AuditorFormularioReferencia.COD_RESP_TECNCO_CAD_PESS AS ItemIdentificadorPessoaResponsavelTecnicoAuditoria");
                query.Append(", AuditorFormularioReferencia.DATA_FIM_COTR_SERV AS DataFimContratacaoAuditorServico");
                query.Append(", AuditorFormularioReferencia.DESC_SERV_COTR  DescricaoServicoContratado");
                query.Append(", AuditorFormularioReferencia.VAL_MONT_TOT_REMU_AUD  ValorMontanteTotalRemuneracaoAuditor");
                query.Append(", AuditorFormularioReferencia.DESC_JUST_SUBSTC_AUD  DescricaoJustificativaSubstituicao");
                query.Append(", AuditorFormularioReferencia.DESC_MOTV_APRE_AUD_CNTR_EMSS  RazaoApresentadaAuditorDiscordancia");
                query.Append(", AuditorFormularioReferencia.COD_NORROVIO_AUD AS CodigoNorrovioAuditor");
                query.Append(", AuditorFormularioReferencia.NUM_SEQ_AUD NumeroSequencialAuditor");
                query.Append(", AuditorFormularioReferencia.COD_TIPO_ORIG_AUD TipoAuditor");
                query.Append(", AuditorFormularioReferencia.DATA_REF_DOCM_AUD_CAD DataReferenciaDocumento");
                query.Append(", AuditorFormularioReferencia.NUM_VERS_DOCM_AUD_CAD NumeroVersaoDocumento");
                query.Append(", PessoaAuditor.NOME_PESS NomePessoaAuditor");
                query.Append(", PessoaAuditor.NUM_DOCM_IDT_PESS IdentificacaoPessoaAuditor");
                query.Append(", PessoaAuditor.COD_TIPO_PESS TipoPessoaAuditor");
                query.Append(", PessoaResponsavel.NOME_PESS NomePessoaResponsavel");
                query.Append(", PessoaResponsavel.NUM_DOCM_IDT_PESS IdentificacaoPessoaResponsavel");
                query.Append(", PessoaResponsavel.COD_TIPO_PESS TipoPessoaResponsavel");
                query.Append(" FROM TFREFRML_REF FormularioReferencia ");
                // The joins are LEFT, but the WHERE clause filters on auditor columns. As a
                // result, only forms that have a matching auditor row, and whose IND_EXIS_AUD is
                // not null, are returned.
                query.Append(" LEFT JOIN HFREHIST_AUD_FRML_REF AuditorFormularioReferencia");
                query.Append(" ON AuditorFormularioReferencia.NUM_SEQ_DOCM = FormularioReferencia.NUM_SEQ_DOCM");
                query.Append(" LEFT JOIN TFREPESS PessoaAuditor");
                query.Append(" ON PessoaAuditor.COD_IDT_PESS = AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS");
                query.Append(" LEFT JOIN TFREPESS PessoaResponsavel");
                query.Append(" ON PessoaResponsavel.COD_IDT_PESS = AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS");
                // Both keys plus the non-null existence flag must hold for a row to be found. A
                // valid pair on a form whose flag is null gives null.
                query.Append(" WHERE");
                query.Append(" AuditorFormularioReferencia.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                query.Append(" AND");
                query.Append(" AuditorFormularioReferencia.NUM_SEQ_AUD = @NumeroSequencialAuditor");
                query.Append(" AND");
                query.Append(" FormularioReferencia.IND_EXIS_AUD IS NOT NULL");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", numeroSequencialAuditor);

                // The using block closes the reader before the finally block runs FecharConexao,
                // so reading ends before the connection is closed.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. Any further rows that match the two keys are
                    // ignored.
                    if (reader.Read())
                    {
                        // The assignments below go through FormularioReferencia.Documento,
                        // PessoaAuditor and RegistroNorrovio right after construction. They
                        // therefore rely on the default constructor having created those nested
                        // objects.
                        auditorFormularioReferencia = new AuditorFormularioReferencia_v2();
                        
                        // Each call passes the reader column together with the property's current
                        // value on the new instance. Every alias read here has to match an alias
                        // in the SELECT above.
                        auditorFormularioReferencia.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], auditorFormularioReferencia.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        auditorFormularioReferencia.NumeroSequencialAuditor = RetornarCampo(reader["NumeroSequencialAuditor"], auditorFormularioReferencia.NumeroSequencialAuditor);
                        auditorFormularioReferencia.DataInicioContratacaoAuditorServico = RetornarCampo(reader["DataInicioContratacaoAuditorServico"], auditorFormularioReferencia.DataInicioContratacaoAuditorServico);
                        auditorFormularioReferencia.PessoaAuditor.NumeroPessoa = RetornarCampo(reader["ItemIdentificadorPessoaAuditor"], auditorFormularioReferencia.PessoaAuditor.NumeroPessoa);
                        auditorFormularioReferencia.PessoaAuditor.NomePessoa = RetornarCampo(reader["NomePessoaAuditor"], auditorFormularioReferencia.PessoaAuditor.NomePessoa);
                        auditorFormularioReferencia.PessoaAuditor.TipoPessoa = RetornarCampo(reader["TipoPessoaAuditor"], auditorFormularioReferencia.PessoaAuditor.TipoPessoa);
                        auditorFormularioReferencia.PessoaAuditor.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoaAuditor"], auditorFormularioReferencia.PessoaAuditor.IdentificacaoPessoa);
                        auditorFormularioReferencia.DataFimContratacaoAuditorServico = RetornarCampo(reader["DataFimContratacaoAuditorServico"], auditorFormularioReferencia.DataFimContratacaoAuditorServico);
                        auditorFormularioReferencia.DescricaoServicoContratado = RetornarCampo(reader["DescricaoServicoContratado"], auditorFormularioReferencia.DescricaoServicoContratado);
                        auditorFormularioReferencia.HonorariosServicosPresta = RetornarCampo(reader["ValorMontanteTotalRemuneracaoAuditor"], auditorFormularioReferencia.HonorariosServicosPresta);
                        auditorFormularioReferencia.JustificativaSubstituicao = RetornarCampo(reader["DescricaoJustificativaSubstituicao"], auditorFormularioReferencia.JustificativaSubstituicao);
                        auditorFormularioReferencia.RazaoApresentadaAuditorDiscordancia = RetornarCampo(reader["RazaoApresentadaAuditorDiscordancia"], auditorFormularioReferencia.RazaoApresentadaAuditorDiscordancia);
                        // The registry code read here is the same COD_NORROVIO_AUD value that
                        // Salvar and Atualizar write.
                        auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio = RetornarCampo(reader["CodigoNorrovioAuditor"], auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio);
                        auditorFormularioReferencia.FormularioReferencia.IndicadorExistenciaAuditor = RetornarCampo(reader["IndicadorExistenciaAuditor"], auditorFormularioReferencia.FormularioReferencia.IndicadorExistenciaAuditor);
                        auditorFormularioReferencia.TipoAuditor = RetornarCampo(reader["TipoAuditor"], auditorFormularioReferencia.TipoAuditor);
                        auditorFormularioReferencia.DataReferenciaDocumentoCadastrado = RetornarCampo(reader["DataReferenciaDocumento"], auditorFormularioReferencia.DataReferenciaDocumentoCadastrado);
                        auditorFormularioReferencia.VersaoDocumentoCadastrado = RetornarCampo(reader["NumeroVersaoDocumento"], auditorFormularioReferencia.VersaoDocumentoCadastrado);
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

            return auditorFormularioReferencia;
        }

        /// <summary>
        /// Counts rows for the document directly in HFREHIST_AUD_FRML_REF, with no join to the
        /// form. Unlike Listar, it therefore also counts rows whose form has a null IND_EXIS_AUD.
        /// For example, a document with three auditor rows gives 3, and one with none gives 0.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Every path that reaches the return has replaced this -1 with the count. A failed
            // query or a failed parse leaves through the rethrow instead.
            long quantidade = -1;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT COUNT(*) ");
                query.Append(" FROM HFREHIST_AUD_FRML_REF ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) comes back as a scalar that is turned into text and parsed as long. For
                // example, 3 becomes "3" and then 3L.
                quantidade = long.Parse(Database.ExecuteScalar().ToString());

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

        /// <summary>
        /// Seleciona todos os auditores de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial do documento</param>
        /// <returns>Lista de auditores</returns>
        public List<AuditorFormularioReferencia_v2> Listar(long numeroSequencialDocumento)
        {
            // An empty result gives an empty list, never null.
            List<AuditorFormularioReferencia_v2> list = new List<AuditorFormularioReferencia_v2>();

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT");
                // This list selects fewer columns than Selecionar: the service description, fee,
                // justification and reason columns are not read.
                query.Append(" FormularioReferencia.IND_EXIS_AUD IndicadorExistenciaAuditor");
                query.Append(", AuditorFormularioReferencia.NUM_SEQ_DOCM AS NumeroSequencialDocumento");
                query.Append(", AuditorFormularioReferencia.DATA_INIC_COTR_SERV AS DataInicioContratacaoAuditorServico");
                query.Append(", AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS AS ItemIdentificadorPessoaAuditor");
                query.Append(", AuditorFormularioReferencia.COD_RESP_TECNCO_CAD_PESS AS ItemIdentificadorPessoaResponsavelTecnicoAuditoria");
                query.Append(", AuditorFormularioReferencia.DATA_FIM_COTR_SERV AS DataFimContratacaoAuditorServico");
                query.Append(", AuditorFormularioReferencia.COD_NORROVIO_AUD AS CodigoNorrovioAuditor");
                query.Append(", AuditorFormularioReferencia.NUM_SEQ_AUD NumeroSequencialAuditor");
                query.Append(", AuditorFormularioReferencia.COD_TIPO_ORIG_AUD TipoAuditor");
                query.Append(", AuditorFormularioReferencia.DATA_REF_DOCM_AUD_CAD DataReferenciaDocumento");
                query.Append(", AuditorFormularioReferencia.NUM_VERS_DOCM_AUD_CAD NumeroVersaoDocumento");
                query.Append(", PessoaAuditor.NOME_PESS NomePessoaAuditor");
                query.Append(", PessoaAuditor.NUM_DOCM_IDT_PESS IdentificacaoPessoaAuditor");
                query.Append(", PessoaAuditor.COD_TIPO_PESS TipoPessoaAuditor");
                query.Append(", PessoaResponsavel.NOME_PESS NomePessoaResponsavel");
                query.Append(", PessoaResponsavel.NUM_DOCM_IDT_PESS IdentificacaoPessoaResponsavel");
                query.Append(", PessoaResponsavel.COD_TIPO_PESS TipoPessoaResponsavel");
                query.Append(" FROM TFREFRML_REF FormularioReferencia");
                query.Append(" LEFT JOIN HFREHIST_AUD_FRML_REF AuditorFormularioReferencia");
                query.Append(" ON AuditorFormularioReferencia.NUM_SEQ_DOCM = FormularioReferencia.NUM_SEQ_DOCM");
                query.Append(" LEFT JOIN TFREPESS PessoaAuditor");
                query.Append(" ON PessoaAuditor.COD_IDT_PESS = AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS");
                query.Append(" LEFT JOIN TFREPESS PessoaResponsavel");
                query.Append(" ON PessoaResponsavel.COD_IDT_PESS = AuditorFormularioReferencia.COD_RESP_TECNCO_CAD_PESS");
                // As in Selecionar, filtering on auditor columns in the WHERE clause drops forms
                // without auditor rows, as well as forms whose IND_EXIS_AUD is null.
                query.Append(" WHERE");
                query.Append(" AuditorFormularioReferencia.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                query.Append(" AND");
                query.Append(" FormularioReferencia.IND_EXIS_AUD IS NOT NULL");
                // Sorts by the alias of the auditor's name and then by contract start. In SQL
                // Server ascending order, rows with a null name come first.
                query.Append(" order by NomePessoaAuditor, DataInicioContratacaoAuditorServico");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    list = new List<AuditorFormularioReferencia_v2>();

                    // Each row gets its own new instance. Nothing is shared between list entries.
                    while (reader.Read())
                    {
                        AuditorFormularioReferencia_v2 auditor = new AuditorFormularioReferencia_v2();

                        // The service description, fee, justification and reason properties are
                        // not assigned here. In these items they keep the values a new instance
                        // starts with.
                        auditor.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], auditor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        auditor.NumeroSequencialAuditor = RetornarCampo(reader["NumeroSequencialAuditor"], auditor.NumeroSequencialAuditor);
                        auditor.DataInicioContratacaoAuditorServico = RetornarCampo(reader["DataInicioContratacaoAuditorServico"], auditor.DataInicioContratacaoAuditorServico);
                        auditor.PessoaAuditor.NumeroPessoa = RetornarCampo(reader["ItemIdentificadorPessoaAuditor"], auditor.PessoaAuditor.NumeroPessoa);
                        auditor.PessoaAuditor.NomePessoa = RetornarCampo(reader["NomePessoaAuditor"], auditor.PessoaAuditor.NomePessoa);
                        auditor.PessoaAuditor.TipoPessoa = RetornarCampo(reader["TipoPessoaAuditor"], auditor.PessoaAuditor.TipoPessoa);
                        auditor.PessoaAuditor.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoaAuditor"], auditor.PessoaAuditor.IdentificacaoPessoa);
                        auditor.DataFimContratacaoAuditorServico = RetornarCampo(reader["DataFimContratacaoAuditorServico"], auditor.DataFimContratacaoAuditorServico);
                        auditor.RegistroNorrovio.CodigoNorrovio = RetornarCampo(reader["CodigoNorrovioAuditor"], auditor.RegistroNorrovio.CodigoNorrovio);
                        auditor.FormularioReferencia.IndicadorExistenciaAuditor = RetornarCampo(reader["IndicadorExistenciaAuditor"], auditor.FormularioReferencia.IndicadorExistenciaAuditor);
                        auditor.TipoAuditor = RetornarCampo(reader["TipoAuditor"], auditor.TipoAuditor);
                        auditor.DataReferenciaDocumentoCadastrado = RetornarCampo(reader["DataReferenciaDocumento"], auditor.DataReferenciaDocumentoCadastrado);
                        auditor.VersaoDocumentoCadastrado = RetornarCampo(reader["NumeroVersaoDocumento"], auditor.VersaoDocumentoCadastrado);

                        list.Add(auditor);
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
            return list;
        }

        /// <summary>
        /// Same shape as Listar, but it also reads the service description, fee, justification and
        /// reason columns, sorts only by contract start, and can filter on origin type. Passing the
        /// zero value of TipoAuditor returns auditors of every type.
        /// </summary>
        public List<AuditorFormularioReferencia_v2> ListarAuditorNacionalEstrangeiro(long numeroSequencialDocumento, TipoAuditor tipoAuditor)
        {
            List<AuditorFormularioReferencia_v2> list = new List<AuditorFormularioReferencia_v2>();

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT");
                query.Append(" FormularioReferencia.IND_EXIS_AUD AS IndicadorExistenciaAuditor");
                query.Append(", AuditorFormularioReferencia.NUM_SEQ_DOCM AS NumeroSequencialDocumento");
                query.Append(", AuditorFormularioReferencia.DATA_INIC_COTR_SERV AS DataInicioContratacaoAuditorServico");
                query.Append(", AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS AS ItemIdentificadorPessoaAuditor");
                query.Append(", AuditorFormularioReferencia.DATA_FIM_COTR_SERV AS DataFimContratacaoAuditorServico");
                query.Append(", AuditorFormularioReferencia.DESC_SERV_COTR  DescricaoServicoContratado");
                query.Append(", AuditorFormularioReferencia.VAL_MONT_TOT_REMU_AUD  ValorMontanteTotalRemuneracaoAuditor");
                query.Append(", AuditorFormularioReferencia.DESC_JUST_SUBSTC_AUD  DescricaoJustificativaSubstituicao");
                query.Append(", AuditorFormularioReferencia.DESC_MOTV_APRE_AUD_CNTR_EMSS  RazaoApresentadaAuditorDiscordancia");
                query.Append(", AuditorFormularioReferencia.COD_NORROVIO_AUD AS CodigoNorrovioAuditor");
                query.Append(", AuditorFormularioReferencia.NUM_SEQ_AUD AS NumeroSequencialAuditor");
                query.Append(", AuditorFormularioReferencia.COD_TIPO_ORIG_AUD AS TipoAuditor");
                query.Append(", AuditorFormularioReferencia.DATA_REF_DOCM_AUD_CAD AS DataReferenciaDocumento");
                query.Append(", AuditorFormularioReferencia.NUM_VERS_DOCM_AUD_CAD AS NumeroVersaoDocumento");
                query.Append(", PessoaAuditor.NOME_PESS AS NomePessoaAuditor");
                query.Append(", PessoaAuditor.NUM_DOCM_IDT_PESS AS IdentificacaoPessoaAuditor");
                query.Append(", PessoaAuditor.COD_TIPO_PESS AS TipoPessoaAuditor");
                query.Append(", PessoaResponsavel.NOME_PESS AS NomePessoaResponsavel");
                query.Append(", PessoaResponsavel.NUM_DOCM_IDT_PESS AS IdentificacaoPessoaResponsavel");
                query.Append(", PessoaResponsavel.COD_TIPO_PESS AS TipoPessoaResponsavel");
                query.Append(" FROM TFREFRML_REF FormularioReferencia");
                query.Append(" LEFT JOIN HFREHIST_AUD_FRML_REF AuditorFormularioReferencia");
                query.Append(" ON AuditorFormularioReferencia.NUM_SEQ_DOCM = FormularioReferencia.NUM_SEQ_DOCM");
                query.Append(" LEFT JOIN TFREPESS PessoaAuditor");
                query.Append(" ON PessoaAuditor.COD_IDT_PESS = AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS");
                query.Append(" LEFT JOIN TFREPESS PessoaResponsavel");
                query.Append(" ON PessoaResponsavel.COD_IDT_PESS = AuditorFormularioReferencia.COD_IDT_AUD_CAD_PESS");
                query.Append(" WHERE");
                // Each WHERE clause ends with AND, and the closing IND_EXIS_AUD clause ends the
                // chain, so the SQL stays valid whether or not the type filter is inserted.
                query.Append(" AuditorFormularioReferencia.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND");

                // For example, a nonzero type gives "NUM_SEQ_DOCM = @... AND COD_TIPO_ORIG_AUD =
                // @TipoOrigemAuditor AND IND_EXIS_AUD IS NOT NULL". With zero, the middle clause
                // is absent.
                if (tipoAuditor != 0)
                {
                    query.Append(" AuditorFormularioReferencia.COD_TIPO_ORIG_AUD = @TipoOrigemAuditor  AND");
                }

                query.Append(" FormularioReferencia.IND_EXIS_AUD IS NOT NULL");
                // Unlike Listar, rows are not grouped by auditor name, only ordered by start date.
                query.Append(" ORDER BY DataInicioContratacaoAuditorServico");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The parameter is added under exactly the same condition as the clause, so the
                // SQL text and the parameter list always agree.
                if (tipoAuditor != 0)
                {
                    // The enum is sent as its underlying int, which is what gets compared with
                    // COD_TIPO_ORIG_AUD.
                    Database.AddInParameter("@TipoOrigemAuditor", (int)tipoAuditor);
                }

                using (IDataReader reader = Database.ExecuteReader())
                {
                    list = new List<AuditorFormularioReferencia_v2>();

                    while (reader.Read())
                    {
                        AuditorFormularioReferencia_v2 auditor = new AuditorFormularioReferencia_v2();

                        auditor.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], auditor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        auditor.NumeroSequencialAuditor = RetornarCampo(reader["NumeroSequencialAuditor"], auditor.NumeroSequencialAuditor);
                        auditor.DataInicioContratacaoAuditorServico = RetornarCampo(reader["DataInicioContratacaoAuditorServico"], auditor.DataInicioContratacaoAuditorServico);
                        // This variant fills the description, fee, justification and reason
                        // properties that Listar leaves unset.
                        auditor.DescricaoServicoContratado = RetornarCampo(reader["DescricaoServicoContratado"], auditor.DescricaoServicoContratado);
                        auditor.HonorariosServicosPresta = RetornarCampo(reader["ValorMontanteTotalRemuneracaoAuditor"], auditor.HonorariosServicosPresta);
                        auditor.JustificativaSubstituicao = RetornarCampo(reader["DescricaoJustificativaSubstituicao"], auditor.JustificativaSubstituicao);
                        auditor.RazaoApresentadaAuditorDiscordancia = RetornarCampo(reader["RazaoApresentadaAuditorDiscordancia"], auditor.RazaoApresentadaAuditorDiscordancia);
                        auditor.PessoaAuditor.NumeroPessoa = RetornarCampo(reader["ItemIdentificadorPessoaAuditor"], auditor.PessoaAuditor.NumeroPessoa);
                        auditor.PessoaAuditor.NomePessoa = RetornarCampo(reader["NomePessoaAuditor"], auditor.PessoaAuditor.NomePessoa);
                        auditor.PessoaAuditor.TipoPessoa = RetornarCampo(reader["TipoPessoaAuditor"], auditor.PessoaAuditor.TipoPessoa);
                        auditor.PessoaAuditor.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoaAuditor"], auditor.PessoaAuditor.IdentificacaoPessoa);
                        auditor.DataFimContratacaoAuditorServico = RetornarCampo(reader["DataFimContratacaoAuditorServico"], auditor.DataFimContratacaoAuditorServico);
                        auditor.RegistroNorrovio.CodigoNorrovio = RetornarCampo(reader["CodigoNorrovioAuditor"], auditor.RegistroNorrovio.CodigoNorrovio);
                        auditor.FormularioReferencia.IndicadorExistenciaAuditor = RetornarCampo(reader["IndicadorExistenciaAuditor"], auditor.FormularioReferencia.IndicadorExistenciaAuditor);
                        auditor.TipoAuditor = RetornarCampo(reader["TipoAuditor"], auditor.TipoAuditor);
                        auditor.DataReferenciaDocumentoCadastrado = RetornarCampo(reader["DataReferenciaDocumento"], auditor.DataReferenciaDocumentoCadastrado);
                        auditor.VersaoDocumentoCadastrado = RetornarCampo(reader["NumeroVersaoDocumento"], auditor.VersaoDocumentoCadastrado);

                        list.Add(auditor);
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
            return list;
        }
        /// <summary>
        /// Releases the connection only on an explicit dispose (disposing true) of an instance not
        /// yet marked disposed. A finalizer path (disposing false) skips straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Closing is skipped on the finalizer path, since the connection object
                        // may already have been finalized by then.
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
                // Placed in finally so that the base class's own disposal runs even if closing the
                // connection throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the held connection when one is set and is not already closed. When it is null or
        /// already closed, it does nothing, so repeated calls from every method and from Dispose
        /// are harmless.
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
