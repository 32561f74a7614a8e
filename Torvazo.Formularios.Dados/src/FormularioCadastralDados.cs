/*
 * Maps FormularioCadastral entities to rows of TFREFRML_CAD and back, using parameterised SQL text
 * built with StringBuilder. Writes pair a main INSERT or UPDATE with four follow-up UPDATEs for
 * the existence indicators. Those follow-ups find the row by document number, so the main
 * statement always runs first. On write, DateTime.MinValue, zero and empty code strings become
 * NULL. On read, a NULL column leaves the new entity's default in place. In every method,
 * parameters are added right after CreateSqlStringCommand and before the execute call, and the
 * indicator helpers are called only after the main statement has executed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for the registration section (TFREFRML_CAD) of a periodic filing, with one row
    /// per document keyed by NUM_SEQ_DOCM. Each public method builds its command on the shared
    /// Database object and closes the connection in its finally block.
    /// </summary>
    public class FormularioCadastralDados : DadosBase
    {
        /// <summary>
        /// The constructor compares this constant with its argument using the string != operator.
        /// That comparison is ordinal and case-sensitive, so the same text in a different letter
        /// case is rejected.
        /// </summary>
        private const string ASSINATURA = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// FecharConexao reads this field, checking for null and for a closed state before it calls
        /// Close. No method in this class opens a connection through this field.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Starts false and is checked by Dispose before it closes the connection. Dispose reads it
        /// but never sets it.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs before the signature check in the body, so DadosBase receives
        /// the database and the signature even when the check then throws.
        /// </summary>
        public FormularioCadastralDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The caller must pass exactly the ASSINATURA constant. Any other value, including
            // null, makes construction fail before the object can be used.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #region Métodos Públicos

        /// <summary>
        /// Inserts the full registration row and then writes the four existence indicators. The
        /// indicator writes are UPDATEs keyed by the document number, so they must run after the
        /// INSERT; otherwise they would match no row.
        /// </summary>
        public void Salvar(FormularioCadastral formularioCadastral)
        {
            // Only the form itself is checked here. A null Documento or CompanhiaAberta shows up
            // as a NullReferenceException when the first parameter is read, before any SQL is
            // sent.
            if (formularioCadastral == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            // The catch only rethrows with a bare throw, which keeps the original stack trace. The
            // try exists so that the finally block closes the connection on every exit path,
            // including a failed parse or cast while parameters are being built.
            try
            {
                // Each appended fragment begins and ends with a space, so the joined text keeps
                // its SQL tokens apart without any separator being added here.
                StringBuilder script = new StringBuilder();
                // In SQL, the column list and the VALUES list pair up by position. Here there are
                // 26 columns and 26 placeholders, so a new column needs its placeholder at the
                // same position in the VALUES list below.
                script.Append(" INSERT INTO TFREFRML_CAD ( ");
                script.Append(" NUM_SEQ_DOCM, ");
                script.Append(" NOME_EMP, ");
                script.Append(" DATA_INIC_NOME_EMP, ");
                script.Append(" DATA_CNST_EMP, ");
                script.Append(" NUM_CNPJ_EMP, ");
                script.Append(" COD_SITU_REG_NORROVIO, ");
                script.Append(" DATA_REG_NORROVIO, ");
                script.Append(" COD_SETO_ATVD_EMP, ");
                script.Append(" DESC_ATVD_PRIN_EMP, ");
                script.Append(" COD_SITU_EMSS, ");
                script.Append(" DATA_INIC_SITU_EMSS, ");
                script.Append(" COD_ESPE_CACI, ");
                script.Append(" DATA_ULT_ALTE_CACI, ");
                script.Append(" NOME_EMP_ANTE, ");
                script.Append(" NOME_PAG_WEB, ");
                script.Append(" IND_TAB_OUTR_PAIS_ORIG, ");
                script.Append(" COD_PAIS_ORIG_EMP, ");
                script.Append(" IND_UTIL_TAB_OUTR_PAIS_VLMO, ");
                script.Append(" COD_PAIS_VLMO_CUST, ");

                // The four IND_EXIS_* columns are absent from this list. The inserted row holds
                // whatever the table gives omitted columns until the indicator calls after
                // ExecuteNonQuery write them.
                script.Append(" DATA_ULT_ALTE_EXSO, ");
                script.Append(" NUM_DIA_ENCR_EXSO, ");
                script.Append(" NUM_MES_ENCR_EXSO, ");
                script.Append(" DATA_INIC_SITU_REG_NORROVIO, ");
                script.Append(" COD_TIPO_PAR, ");
                script.Append(" COD_CATG_EMSS, ");
                script.Append(" DATA_REG_ATU_CATG_EMSS_NORROVIO ");

                // The placeholder for the origin-country indicator comes before the country code
                // here, matching the order of columns 64 and 65 above. The AddInParameter calls
                // further down add these two parameters in the reverse order.
                script.Append(" ) VALUES ( ");
                script.Append(" @NumeroSequencialDocumento, ");
                script.Append(" @NomeEmpresarial, ");
                script.Append(" @DataInicioNomeEmpresa, ");
                script.Append(" @DataConstituicaoEmpresa, ");
                script.Append(" @NumeroCnpjEmpresa, ");
                script.Append(" @CodigoSituacaoRegistroNorrovio, ");
                script.Append(" @DataRegistroNorrovio, ");
                script.Append(" @CodigoSetorAtividadeEmpresa, ");
                script.Append(" @DescricaoAtividadePrincipalEmpresa, ");
                script.Append(" @CodigoSituacaoEmissor, ");
                script.Append(" @DataInicioSituacaoEmissor, ");
                script.Append(" @CodigoEspecieControleAcionario, ");
                script.Append(" @DataUltimaAlteracaoControleAcionario, ");
                script.Append(" @NomeAnteriorEmpresa, ");
                script.Append(" @NomePaginaWEB, ");
                script.Append(" @IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa, ");
                script.Append(" @CodigoPaisOrigemEmpresa, ");
                script.Append(" @IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado, ");
                script.Append(" @CodigoPaisValorMobiliarioCustodiado, ");
                script.Append(" @DataUltimaAlteracaoExercicioSocial, ");
                script.Append(" @NumeroDiaExercicioSocial, ");
                script.Append(" @NumeroMesExercicioSocial, ");

                script.Append(" @DataInicioSituacaoRegistroNorrovio, ");
                script.Append(" @CodigoTipoParticipante, ");
                script.Append(" @CodigoCategoriaEmissor, ");
                script.Append(" @DataRegistroAtualCategoriaEmissor ");

                script.Append(" ) ");
                // Columns and parameters are matched by name, not by position. The day and month
                // parameters here are named @NumeroDiaExercicioSocial and
                // @NumeroMesExercicioSocial, while Atualizar uses different names for the same
                // columns.
                Database.CreateSqlStringCommand(script.ToString());

                // The document number becomes the row key. Every later indicator update in this
                // method looks the row up by this same value.
                Database.AddInParameter("@NumeroSequencialDocumento", formularioCadastral.Documento.NumeroSequencialDocumento);
                // The company name is taken from CompanhiaAberta rather than from the form itself,
                // and is passed as given with no empty or length check.
                Database.AddInParameter("@NomeEmpresarial", formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);

                // DateTime.MinValue stands for "not filled in" and is stored as NULL. The same
                // rule applies to every date below.
                if (formularioCadastral.DataInicioNomeEmpresa != DateTime.MinValue)
                    Database.AddInParameter("@DataInicioNomeEmpresa", formularioCadastral.DataInicioNomeEmpresa);
                else
                    Database.AddInParameter("@DataInicioNomeEmpresa", DBNull.Value);

                // Same sentinel rule as the date above. For example, a default-constructed
                // DateTime equals DateTime.MinValue and is therefore stored as NULL.
                if (formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                    Database.AddInParameter("@DataConstituicaoEmpresa", formularioCadastral.DataConstituicaoEmpresa);
                else
                    Database.AddInParameter("@DataConstituicaoEmpresa", DBNull.Value);

                // The CNPJ goes in as the string held by CompanhiaAberta. Nothing here checks its
                // format or length.
                Database.AddInParameter("@NumeroCnpjEmpresa", formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta);

                // A code of zero stands for "not filled in" and is stored as NULL. The same
                // applies to the other numeric codes, the day and the month below.
                if (formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio != 0)
                    Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio);
                else
                    Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", DBNull.Value);

                // DATA_REG_NORROVIO follows the MinValue-to-NULL rule, while its status code above
                // follows the zero-to-NULL rule.
                if (formularioCadastral.DataRegistroNorrovio != DateTime.MinValue)
                    Database.AddInParameter("@DataRegistroNorrovio", formularioCadastral.DataRegistroNorrovio);
                else
                    Database.AddInParameter("@DataRegistroNorrovio", DBNull.Value);


                // Code properties are held as strings but parsed to integers with Idioma.Cultura
                // before insertion. A null or empty string becomes NULL. Non-numeric text throws
                // FormatException, and a value beyond the Int32 range throws OverflowException,
                // before any SQL runs.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoSetorAtividadeEmpresa))
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", Int32.Parse(formularioCadastral.CodigoSetorAtividadeEmpresa, Idioma.Cultura));
                else
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", DBNull.Value);

                // The description is passed as given. Unlike the code strings, an empty
                // description is not turned into NULL.
                Database.AddInParameter("@DescricaoAtividadePrincipalEmpresa", formularioCadastral.DescricaoAtividadePrincipalEmpresa);

                // CompanhiaAberta.CodigoSituacaoCompanhiaAberta feeds column COD_SITU_EMSS through
                // the @CodigoSituacaoEmissor parameter, so the entity name and the column name
                // differ for the same value.
                if (formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta != 0)
                    Database.AddInParameter("@CodigoSituacaoEmissor", formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta);
                else
                    Database.AddInParameter("@CodigoSituacaoEmissor", DBNull.Value);

                // A start date for the issuer status is stored only when set. A MinValue date is
                // stored as NULL, as for every other date here.
                if (formularioCadastral.DataInicioSituacaoEmissor != DateTime.MinValue)
                    Database.AddInParameter("@DataInicioSituacaoEmissor", formularioCadastral.DataInicioSituacaoEmissor);
                else
                    Database.AddInParameter("@DataInicioSituacaoEmissor", DBNull.Value);

                // Parsed like the sector code. For example, "042" becomes 42, so leading zeros
                // typed into the code are not kept in the stored value.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoEspecieControleAcionario))
                    Database.AddInParameter("@CodigoEspecieControleAcionario", Int32.Parse(formularioCadastral.CodigoEspecieControleAcionario, Idioma.Cultura));
                else
                    Database.AddInParameter("@CodigoEspecieControleAcionario", DBNull.Value);

                // The date of the last shareholder control change follows the MinValue-to-NULL
                // rule.
                if (formularioCadastral.DataUltimaAlteracaoControleAcionario != DateTime.MinValue)
                    Database.AddInParameter("@DataUltimaAlteracaoControleAcionario", formularioCadastral.DataUltimaAlteracaoControleAcionario);
                else
                    Database.AddInParameter("@DataUltimaAlteracaoControleAcionario", DBNull.Value);

                // The previous company name and the web page name are passed as given, with no
                // empty-to-NULL conversion.
                Database.AddInParameter("@NomeAnteriorEmpresa", formularioCadastral.NomeAnteriorEmpresa);
                Database.AddInParameter("@NomePaginaWEB", formularioCadastral.NomePaginaWeb);

                // The country code is parsed to an integer before the indicator that goes with it
                // is added. Because parameters are looked up by name, this order of AddInParameter
                // calls does not have to follow the column order.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoPaisOrigemEmpresa))
                    Database.AddInParameter("@CodigoPaisOrigemEmpresa", Int32.Parse(formularioCadastral.CodigoPaisOrigemEmpresa, Idioma.Cultura));
                else
                    Database.AddInParameter("@CodigoPaisOrigemEmpresa", DBNull.Value);

                // Both table indicators are passed straight from the entity with no sentinel
                // check, so they are always written.
                Database.AddInParameter("@IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa", formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa);
                Database.AddInParameter("@IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado", formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado);

                // The custody country code follows the same parse-or-NULL rule as the origin
                // country code.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoPaisValorMobiliarioCustodiado))
                    Database.AddInParameter("@CodigoPaisValorMobiliarioCustodiado", Int32.Parse(formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura));
                else
                    Database.AddInParameter("@CodigoPaisValorMobiliarioCustodiado", DBNull.Value);

                // The date of the last fiscal-year change follows the MinValue-to-NULL rule.
                if (formularioCadastral.DataUltimaAlteracaoExercicioSocial != DateTime.MinValue)
                    Database.AddInParameter("@DataUltimaAlteracaoExercicioSocial", formularioCadastral.DataUltimaAlteracaoExercicioSocial);
                else
                    Database.AddInParameter("@DataUltimaAlteracaoExercicioSocial", DBNull.Value);

                // There is no range check here. For example, a day of 31 with a month of 2 is
                // written as given, and only a zero becomes NULL.
                if (formularioCadastral.EncerramentoExercicioSocialDia != 0)
                    Database.AddInParameter("@NumeroDiaExercicioSocial", formularioCadastral.EncerramentoExercicioSocialDia);
                else
                    Database.AddInParameter("@NumeroDiaExercicioSocial", DBNull.Value);

                // The month follows the day's rule: zero means not filled in and becomes NULL.
                if (formularioCadastral.EncerramentoExercicioSocialMes != 0)
                    Database.AddInParameter("@NumeroMesExercicioSocial", formularioCadastral.EncerramentoExercicioSocialMes);
                else
                    Database.AddInParameter("@NumeroMesExercicioSocial", DBNull.Value);

                // The start date of the NORROVIO registration status follows the MinValue-to-NULL
                // rule.
                if (formularioCadastral.DataInicioSituacaoRegistroNorrovio != DateTime.MinValue)
                    Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", formularioCadastral.DataInicioSituacaoRegistroNorrovio);
                else
                    Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", DBNull.Value);

                // CompanhiaAberta is cast to RegistroNorrovio to reach CodigoTipoParticipante. An
                // object of any other type throws InvalidCastException.
                if (((RegistroNorrovio)formularioCadastral.CompanhiaAberta).CodigoTipoParticipante != 0)
                    Database.AddInParameter("@CodigoTipoParticipante", ((RegistroNorrovio)formularioCadastral.CompanhiaAberta).CodigoTipoParticipante);
                else
                    Database.AddInParameter("@CodigoTipoParticipante", DBNull.Value);

                // The issuer category code follows the zero-to-NULL rule.
                if (formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor != 0)
                    Database.AddInParameter("@CodigoCategoriaEmissor", formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor);
                else
                    Database.AddInParameter("@CodigoCategoriaEmissor", DBNull.Value);

                // The entity property DataRegistroAtuacaoCategoriaEmissorNorrovio feeds the
                // parameter @DataRegistroAtualCategoriaEmissor. The two names differ, so a rename
                // must touch both sides.
                if (formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio != DateTime.MinValue)
                    Database.AddInParameter("@DataRegistroAtualCategoriaEmissor", formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio);
                else
                    Database.AddInParameter("@DataRegistroAtualCategoriaEmissor", DBNull.Value);

                // After this INSERT succeeds, each indicator update below opens and closes its own
                // command. A failure in one of them leaves the row inserted and only some
                // indicators written.
                Database.ExecuteNonQuery();

                // The auditor and shareholder department indicators are nullable, and each method
                // writes NULL for null. DRI and service provider are passed as the whole form and
                // keyed by its own document number.
                AtualizarIndicadorExistenciaAuditor(formularioCadastral.IndicadorExistenciaAuditor, formularioCadastral.Documento.NumeroSequencialDocumento);
                // Each of the four calls creates its own command on Database and closes the
                // connection in its own finally block. The outer finally below then calls
                // FecharConexao once more.
                AtualizarIndicadorExistenciaDepartamentoAcionista(formularioCadastral.IndicadorExistenciaDepartamentoAcionista, formularioCadastral.Documento.NumeroSequencialDocumento);
                // DRI and service provider take the whole form, so their key is read again from
                // formularioCadastral.Documento rather than passed in.
                AtualizarIndicadorExistenciaDRI(formularioCadastral);
                AtualizarIndicadorExistenciaPrestador(formularioCadastral);
            }
            catch
            {
                // Any exception, from the INSERT or from any of the four follow-up updates, leaves
                // here unchanged after the finally block runs.
                throw;
            }
            finally
            {
                // Runs after success or failure. When the connection is already closed, nothing
                // happens.
                FecharConexao();
            }
        }

        /// <summary>
        /// Creates the first row for a new document with only identification, NORROVIO registration data
        /// and fixed indicator values. Dates are passed as given, so DateTime.MinValue is not
        /// turned into NULL here.
        /// </summary>
        public void SalvarDocumentoInicial(long idDocumento, string denominacaoComercial, string cnpj,
                                                  int codigoSituacaoRegistroNorrovio, DateTime dataRegistroNorrovio,
                                                  DateTime dataInicioSituacaoRegistroNorrovio, DateTime dataInicioSituacaoEmissor,
                                                  DateTime dataRegistroAtualCategoria)
        {
            // Same try, rethrow and finally shape as Salvar. The try exists only so that the
            // connection is closed on every exit.
            try
            {
                StringBuilder script = new StringBuilder();
                // This INSERT has 12 columns and 12 placeholders, paired by position. Columns left
                // out, such as the sector code or the fiscal-year fields, start with the table's
                // value for omitted columns.
                script.Append(" INSERT INTO TFREFRML_CAD ( ");
                script.Append(" NUM_SEQ_DOCM, ");
                script.Append(" NOME_EMP, ");
                script.Append(" NUM_CNPJ_EMP, ");
                script.Append(" COD_SITU_REG_NORROVIO, ");
                script.Append(" DATA_REG_NORROVIO, ");
                script.Append(" DATA_INIC_SITU_REG_NORROVIO, ");
                script.Append(" DATA_INIC_SITU_EMSS, ");
                // From here on, each fragment ends in a comma with no trailing space. The leading
                // space of the next fragment keeps the tokens apart.
                script.Append(" DATA_REG_ATU_CATG_EMSS_NORROVIO,");
                script.Append(" IND_EXIS_DEPT_ACIO,");
                script.Append(" IND_EXIS_PRES_SERV,");
                script.Append(" IND_EXIS_DRI,");
                script.Append(" IND_EXIS_AUD");
                script.Append(" ) VALUES ( ");
                script.Append(" @NumeroSequencialDocumento, ");
                script.Append(" @NomeEmpresa, ");
                script.Append(" @Cnpj, ");
                script.Append(" @CodigoSituacaoRegistroNorrovio, ");
                script.Append(" @DataRegistroNorrovio, ");
                script.Append(" @DataInicioSituacaoRegistroNorrovio, ");
                script.Append(" @DataInicioSituacaoEmissor, ");
                script.Append(" @DataRegistroAtualCategoria,");
                script.Append(" @IndicadorExistenciaDeptoAcio,");
                script.Append(" @IndicadorExistenciaPresServ,");
                script.Append(" @IndicadorExistenciaDRI,");
                script.Append(" @IndicadorExistenciaAud");
                script.Append(" ) ");
                Database.CreateSqlStringCommand(script.ToString());

                // The document number arrives as a long and is bound as given. Unlike Salvar, no
                // entity is read, so there is no nested object to be null.
                Database.AddInParameter("@NumeroSequencialDocumento", idDocumento);
                // The company name and the CNPJ are passed as given. A null string is not checked
                // here.
                Database.AddInParameter("@NomeEmpresa", denominacaoComercial);
                Database.AddInParameter("@Cnpj", cnpj);
                // Unlike Salvar, a status code of zero is written as 0, not NULL.
                Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", codigoSituacaoRegistroNorrovio);
                Database.AddInParameter("@DataRegistroNorrovio", dataRegistroNorrovio);
                Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", dataInicioSituacaoRegistroNorrovio);
                Database.AddInParameter("@DataInicioSituacaoEmissor", dataInicioSituacaoEmissor);
                Database.AddInParameter("@DataRegistroAtualCategoria", dataRegistroAtualCategoria);
                // Fixed starting indicators are shareholder department = 1, service provider = 1,
                // DRI = 0 and auditor = 1. Later calls to Atualizar or the individual indicator
                // methods overwrite them.
                Database.AddInParameter("@IndicadorExistenciaDeptoAcio", 1);
                // The indicators are bound as integers 1 and 0, not as booleans. Salvar and
                // Atualizar write them later from the entity's values.
                Database.AddInParameter("@IndicadorExistenciaPresServ", 1);
                Database.AddInParameter("@IndicadorExistenciaDRI", 0);
                Database.AddInParameter("@IndicadorExistenciaAud", 1);

                // A single statement with no follow-up indicator calls, because the indicator
                // values are already part of this INSERT.
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged. The finally block still closes the connection.
                throw;
            }
            finally
            {
                // Closes the connection after the single INSERT, on success or failure.
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every row of the form's document number. A document with no row deletes nothing
        /// and raises no error.
        /// </summary>
        public void Excluir(FormularioCadastral formularioCadastral)
        {
            // A null Documento is not checked and fails with NullReferenceException when its
            // number is read.
            if (formularioCadastral == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder script = new StringBuilder();
                // The row is matched only by document number. No other column takes part in
                // choosing what is deleted.
                script.Append(" DELETE FROM TFREFRML_CAD ");
                script.Append(" WHERE NUM_SEQ_DOCM = ");
                script.Append(" @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(script.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", formularioCadastral.Documento.NumeroSequencialDocumento);
                // The count of affected rows returned by ExecuteNonQuery is discarded, so a caller
                // cannot tell from this method whether anything was deleted.
                Database.ExecuteNonQuery();
            }
            catch
            {
                // Rethrows unchanged after the finally block closes the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

        }

        /// <summary>
        /// Rewrites the row found by the previous form's document number, and the document number
        /// itself may change to the new form's value. COD_SITU_REG_NORROVIO and the four indicators are
        /// not in this SET. The indicators are written afterwards by separate calls.
        /// </summary>
        public void Atualizar(FormularioCadastral formularioCadastral, FormularioCadastral formularioCadastroAnterior)
        {
            // Both forms must be non-null. The previous form is used only for its document number,
            // further down.
            if (formularioCadastral == null || formularioCadastroAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!"); 

            try
            {
                StringBuilder script = new StringBuilder();
                // NUM_SEQ_DOCM is itself in the SET list. For example, with a previous number of
                // 500 and a new number of 501, the WHERE clause finds row 500 and renumbers it to
                // 501. When both numbers are equal, the key stays as it was.
                script.Append(" UPDATE TFREFRML_CAD SET ");
                script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                script.Append(" NOME_EMP = @NomeEmpresarial, ");
                script.Append(" DATA_INIC_NOME_EMP = @DataInicioNomeEmpresa, ");
                script.Append(" DATA_CNST_EMP = @DataConstituicaoEmpresa, ");
                script.Append(" NUM_CNPJ_EMP = @NumeroCnpjEmpresa, ");
                // DATA_REG_NORROVIO is rewritten here, while its status code keeps the value from
                // the insert.
                script.Append(" DATA_REG_NORROVIO = @DataRegistroNorrovio, ");
                script.Append(" COD_SETO_ATVD_EMP = @CodigoSetorAtividadeEmpresa, ");
                script.Append(" DESC_ATVD_PRIN_EMP = @DescricaoAtividadePrincipalEmpresa, ");
                script.Append(" COD_SITU_EMSS = @CodigoSituacaoEmissor, ");
                script.Append(" DATA_INIC_SITU_EMSS = @DataInicioSituacaoEmissor, ");
                script.Append(" COD_ESPE_CACI = @CodigoEspecieControleAcionario, ");
                script.Append(" DATA_ULT_ALTE_CACI = @DataUltimaAlteracaoControleAcionario, ");
                script.Append(" NOME_EMP_ANTE = @NomeAnteriorEmpresa, ");
                script.Append(" NOME_PAG_WEB = @NomePaginaWEB, ");
                script.Append(" IND_TAB_OUTR_PAIS_ORIG = @IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa, ");
                script.Append(" COD_PAIS_ORIG_EMP = @CodigoPaisOrigemEmpresa, ");
                script.Append(" IND_UTIL_TAB_OUTR_PAIS_VLMO = @IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado, ");
                script.Append(" COD_PAIS_VLMO_CUST = @CodigoPaisValorMobiliarioCustodiado, ");
                script.Append(" DATA_ULT_ALTE_EXSO = @DataUltimaAlteracaoExercicioSocial, ");
                script.Append(" NUM_DIA_ENCR_EXSO = @NumeroDiaEncerramentoExercicioSocial, ");
                script.Append(" NUM_MES_ENCR_EXSO = @NumeroMesEncerramentoExercicioSocial, ");

                script.Append(" DATA_INIC_SITU_REG_NORROVIO = @DataInicioSituacaoRegistroNorrovio, ");
                script.Append(" COD_TIPO_PAR = @CodigoTipoParticipante, ");
                script.Append(" COD_CATG_EMSS = @CodigoCategoriaEmissor, ");
                script.Append(" DATA_REG_ATU_CATG_EMSS_NORROVIO = @DataRegistroAtualCategoriaEmissor ");

                script.Append(" WHERE ");
                // The old number locates the row, so a renumbered document is still found.
                script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                Database.CreateSqlStringCommand(script.ToString());

                // The new number goes in the SET clause. The previous number, bound last below,
                // goes in the WHERE clause.
                Database.AddInParameter("@NumeroSequencialDocumento", formularioCadastral.Documento.NumeroSequencialDocumento);
                // As in Salvar, the name comes from CompanhiaAberta and is bound as given.
                Database.AddInParameter("@NomeEmpresarial", formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
                
                // The same MinValue-to-NULL rule as Salvar applies to each date in this UPDATE.
                if (formularioCadastral.DataInicioNomeEmpresa != DateTime.MinValue)
                    Database.AddInParameter("@DataInicioNomeEmpresa", formularioCadastral.DataInicioNomeEmpresa);
                else
                    Database.AddInParameter("@DataInicioNomeEmpresa", DBNull.Value);

                if (formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                    Database.AddInParameter("@DataConstituicaoEmpresa", formularioCadastral.DataConstituicaoEmpresa);
                else
                    Database.AddInParameter("@DataConstituicaoEmpresa", DBNull.Value);

                // The CNPJ is bound as given, so the UPDATE can change it along with the rest of
                // the row.
                Database.AddInParameter("@NumeroCnpjEmpresa", formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta);

                if (formularioCadastral.DataRegistroNorrovio != DateTime.MinValue)
                    Database.AddInParameter("@DataRegistroNorrovio", formularioCadastral.DataRegistroNorrovio);
                else
                    Database.AddInParameter("@DataRegistroNorrovio", DBNull.Value);


                // Unlike Salvar, the code strings are passed here as text without Int32.Parse. The
                // conversion to the column type is left to the database provider.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoSetorAtividadeEmpresa))
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", formularioCadastral.CodigoSetorAtividadeEmpresa);
                else
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", DBNull.Value);

                Database.AddInParameter("@DescricaoAtividadePrincipalEmpresa", formularioCadastral.DescricaoAtividadePrincipalEmpresa);

                // Zero becomes NULL, so an update can clear an issuer status that was stored
                // earlier.
                if (formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta != 0)
                    Database.AddInParameter("@CodigoSituacaoEmissor", formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta);
                else
                    Database.AddInParameter("@CodigoSituacaoEmissor", DBNull.Value);

                if (formularioCadastral.DataInicioSituacaoEmissor != DateTime.MinValue)
                    Database.AddInParameter("@DataInicioSituacaoEmissor", formularioCadastral.DataInicioSituacaoEmissor);
                else
                    Database.AddInParameter("@DataInicioSituacaoEmissor", DBNull.Value);

                // The code is bound as a string. If the provider rejects non-numeric text, the
                // error comes from ExecuteNonQuery, after all parameters have been added.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoEspecieControleAcionario))
                    Database.AddInParameter("@CodigoEspecieControleAcionario", formularioCadastral.CodigoEspecieControleAcionario);
                else
                    Database.AddInParameter("@CodigoEspecieControleAcionario", DBNull.Value);

                if (formularioCadastral.DataUltimaAlteracaoControleAcionario != DateTime.MinValue)
                    Database.AddInParameter("@DataUltimaAlteracaoControleAcionario", formularioCadastral.DataUltimaAlteracaoControleAcionario);
                else
                    Database.AddInParameter("@DataUltimaAlteracaoControleAcionario", DBNull.Value);

                // The previous name and the web page name overwrite the stored values even when
                // they are empty strings.
                Database.AddInParameter("@NomeAnteriorEmpresa", formularioCadastral.NomeAnteriorEmpresa);
                Database.AddInParameter("@NomePaginaWEB", formularioCadastral.NomePaginaWeb);
           
                // Here the indicator is added before its country code, the reverse of the order
                // used in Salvar. The pairing still holds because each parameter is named.
                Database.AddInParameter("@IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa", formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa);

                // Passed as text, like the sector code above. For example, "076" is sent as the
                // string "076", not as the number 76.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoPaisOrigemEmpresa))
                    Database.AddInParameter("@CodigoPaisOrigemEmpresa", formularioCadastral.CodigoPaisOrigemEmpresa);
                else
                    Database.AddInParameter("@CodigoPaisOrigemEmpresa", DBNull.Value);

                Database.AddInParameter("@IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado", formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado);

                // The custody country code is also sent as text, or as NULL when empty.
                if (!string.IsNullOrEmpty(formularioCadastral.CodigoPaisValorMobiliarioCustodiado))
                    Database.AddInParameter("@CodigoPaisValorMobiliarioCustodiado", formularioCadastral.CodigoPaisValorMobiliarioCustodiado);
                else
                    Database.AddInParameter("@CodigoPaisValorMobiliarioCustodiado", DBNull.Value);

                // The fiscal-year change date follows the MinValue-to-NULL rule.
                if (formularioCadastral.DataUltimaAlteracaoExercicioSocial != DateTime.MinValue)
                    Database.AddInParameter("@DataUltimaAlteracaoExercicioSocial", formularioCadastral.DataUltimaAlteracaoExercicioSocial);
                else
                    Database.AddInParameter("@DataUltimaAlteracaoExercicioSocial", DBNull.Value);

                // These parameter names differ from the ones used in Salvar but match the SET
                // clause above.
                if (formularioCadastral.EncerramentoExercicioSocialDia != 0)
                    Database.AddInParameter("@NumeroDiaEncerramentoExercicioSocial", formularioCadastral.EncerramentoExercicioSocialDia);
                else
                    Database.AddInParameter("@NumeroDiaEncerramentoExercicioSocial", DBNull.Value);

                // The month follows the zero-to-NULL rule, under the SET-clause parameter name.
                if (formularioCadastral.EncerramentoExercicioSocialMes != 0)
                    Database.AddInParameter("@NumeroMesEncerramentoExercicioSocial", formularioCadastral.EncerramentoExercicioSocialMes);
                else
                    Database.AddInParameter("@NumeroMesEncerramentoExercicioSocial", DBNull.Value);

                // The start date of the registration status follows the MinValue-to-NULL rule.
                if (formularioCadastral.DataInicioSituacaoRegistroNorrovio != DateTime.MinValue)
                    Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", formularioCadastral.DataInicioSituacaoRegistroNorrovio);
                else
                    Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", DBNull.Value);

                // The same cast as in Salvar. CompanhiaAberta must actually be a RegistroNorrovio,
                // or the update fails here, before any SQL runs.
                if (((RegistroNorrovio)formularioCadastral.CompanhiaAberta).CodigoTipoParticipante != 0)
                    Database.AddInParameter("@CodigoTipoParticipante", ((RegistroNorrovio)formularioCadastral.CompanhiaAberta).CodigoTipoParticipante);
                else
                    Database.AddInParameter("@CodigoTipoParticipante", DBNull.Value);

                // The category code follows the zero-to-NULL rule.
                if (formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor != 0)
                    Database.AddInParameter("@CodigoCategoriaEmissor", formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor);
                else
                    Database.AddInParameter("@CodigoCategoriaEmissor", DBNull.Value);

                // The property name differs from the parameter name here as well, as in Salvar.
                if (formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio != DateTime.MinValue)
                    Database.AddInParameter("@DataRegistroAtualCategoriaEmissor", formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio);
                else
                    Database.AddInParameter("@DataRegistroAtualCategoriaEmissor", DBNull.Value);

                // Only the previous form's Documento is read. Its other fields play no part in the
                // update.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", formularioCadastroAnterior.Documento.NumeroSequencialDocumento);

                // The affected-row count is discarded. When the previous number matches no row,
                // nothing changes and no error is raised, and the indicator updates that follow
                // also find no row under the new number unless one already exists.
                Database.ExecuteNonQuery();

                // All four indicator updates are keyed by the new form's document number, which
                // is the number the row carries after the UPDATE above.
                AtualizarIndicadorExistenciaAuditor(formularioCadastral.IndicadorExistenciaAuditor, formularioCadastral.Documento.NumeroSequencialDocumento);
                AtualizarIndicadorExistenciaDepartamentoAcionista(formularioCadastral.IndicadorExistenciaDepartamentoAcionista, formularioCadastral.Documento.NumeroSequencialDocumento);
                AtualizarIndicadorExistenciaDRI(formularioCadastral);
                AtualizarIndicadorExistenciaPrestador(formularioCadastral);
            }
            catch (Exception)
            {
                // Rethrows unchanged. A failure in an indicator call leaves the main UPDATE
                // already applied.
                throw;
            }
            finally
            {
                // Runs after the main UPDATE and the four indicator updates, or after the first
                // one that fails.
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns null when the document has no row or when IND_EXIS_AUD is NULL. Otherwise the
        /// value's text must parse as a boolean ("True"/"False"). This method does not call
        /// FecharConexao.
        /// </summary>
        public bool? SelecionarIndicadorExistenciaAuditor(long numeroSequencialDocumento)
        {
            // Stays null unless a row is found and its column is not NULL.
            bool? indicadorExistenciaAuditor = null;

            StringBuilder script = new StringBuilder();
            script.Append(" SELECT");
            script.Append(" IND_EXIS_AUD IndicadorExistenciaAuditor");
            script.Append(" FROM");
            script.Append(" TFREFRML_CAD");
            script.Append(" WHERE");
            script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
            // The alias IndicadorExistenciaAuditor is the name the reader lookup below uses.
            Database.CreateSqlStringCommand(script.ToString());

            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

            // The using block disposes the reader when it ends, including when Boolean.Parse
            // throws.
            using (IDataReader result = Database.ExecuteReader())
            {
                    // Only the first row is read. If the document number were duplicated, later
                    // rows would be ignored.
                    if (result.Read())
                    {
                        // A boolean column gives the text "True" or "False". A numeric value such
                        // as 1 gives the text "1", which Boolean.Parse rejects with
                        // FormatException.
                        if (result["IndicadorExistenciaAuditor"] != DBNull.Value)
                            indicadorExistenciaAuditor = Boolean.Parse(result["IndicadorExistenciaAuditor"].ToString());
                    }
                
            }

            // Reached only when no exception was thrown.
            return indicadorExistenciaAuditor;
        }

        /// <summary>
        /// Writes NULL when the indicator is null, and otherwise writes the boolean value. A
        /// document with no row updates nothing.
        /// </summary>
        public void AtualizarIndicadorExistenciaAuditor(bool? indicadorExistenciaAuditor, long numeroSequencialDocumento)
        {
            // The try exists for the finally block, so that the connection is closed whichever
            // branch ran.
            try
            {
                // A null indicator takes a separate SQL text, and no value parameter is bound for
                // it.
                if (indicadorExistenciaAuditor == null)
                {
                    StringBuilder script = new StringBuilder();
                    script.Append(" UPDATE");
                    script.Append(" TFREFRML_CAD");
                    script.Append(" SET");
                    // NULL is written as a literal here rather than bound as a parameter value, so
                    // this branch takes only the document number parameter.
                    script.Append(" IND_EXIS_AUD = NULL");
                    script.Append(" WHERE");
                    script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                    Database.CreateSqlStringCommand(script.ToString());

                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    Database.ExecuteNonQuery();
                }
                else
                {
                    // When the value is present, the indicator is bound as a parameter in an
                    // otherwise identical statement.
                    StringBuilder script = new StringBuilder();
                    script.Append(" UPDATE");
                    script.Append(" TFREFRML_CAD");
                    script.Append(" SET");
                    script.Append(" IND_EXIS_AUD = @IndicadorExistenciaAuditor");
                    script.Append(" WHERE");
                    script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                    Database.CreateSqlStringCommand(script.ToString());

                    // At this point the nullable has a value. Boxing a bool? that has a value
                    // yields a plain boxed bool, so the provider receives a boolean.
                    Database.AddInParameter("@IndicadorExistenciaAuditor", indicadorExistenciaAuditor);
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    // When no row has this document number, zero rows change and no error is
                    // raised.
                    Database.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Called after either branch. Salvar and Atualizar call FecharConexao again after
                // this method returns.
                FecharConexao();
            }
        }
        /// <summary>
        /// Same rule as the auditor indicator: null writes NULL, otherwise the boolean value is
        /// written for the given document number.
        /// </summary>
        public void AtualizarIndicadorExistenciaDepartamentoAcionista(bool? indicadorExistenciaDepartamentoAcionista,long numeroSequencialDocumento)
        {
            // Same shape as the auditor method, but acting on column IND_EXIS_DEPT_ACIO.
            try
            {
                // Null takes the literal-NULL statement, and a value takes the bound-parameter
                // statement.
                if (indicadorExistenciaDepartamentoAcionista == null)
                {
                    StringBuilder script = new StringBuilder();
                    script.Append(" UPDATE");
                    script.Append(" TFREFRML_CAD");
                    script.Append(" SET");
                    // As in the auditor method, NULL is part of the SQL text and only the document
                    // number is bound.
                    script.Append(" IND_EXIS_DEPT_ACIO = NULL");
                    script.Append(" WHERE");
                    script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                    Database.CreateSqlStringCommand(script.ToString());

                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    Database.ExecuteNonQuery();
                }
                else
                {
                    StringBuilder script = new StringBuilder();
                    script.Append(" UPDATE");
                    script.Append(" TFREFRML_CAD");
                    script.Append(" SET");
                    script.Append(" IND_EXIS_DEPT_ACIO = @IndicadorExistenciaDepartamentoAcionista");
                    script.Append(" WHERE");
                    script.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                    Database.CreateSqlStringCommand(script.ToString());

                    // The nullable holds a value here, so a plain boolean reaches the provider.
                    Database.AddInParameter("@IndicadorExistenciaDepartamentoAcionista", indicadorExistenciaDepartamentoAcionista);
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    // A missing row means zero rows are updated, with no error.
                    Database.ExecuteNonQuery();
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
        }

        /// <summary>
        /// Writes the service provider indicator keyed by the form's own document number. The value
        /// is passed to AddInParameter as it is, with no null check.
        /// </summary>
        public void AtualizarIndicadorExistenciaPrestador(FormularioCadastral formularioCadastral)
        {
            try
            {
                // A single statement, with no separate NULL branch as the two nullable indicators
                // have.
                StringBuilder script = new StringBuilder();
                script.Append(" UPDATE TFREFRML_CAD SET ");
                script.Append(" IND_EXIS_PRES_SERV = @IndicadorExistenciaPrestadorServico ");
                script.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(script.ToString());

                // The form itself is not checked for null. A null form fails with
                // NullReferenceException, which is rethrown after the finally block.
                Database.AddInParameter("@IndicadorExistenciaPrestadorServico", formularioCadastral.IndicadorExistenciaPrestadorServico);
                // The key comes from the form's Documento, so Atualizar relies on that form
                // already holding the new number.
                Database.AddInParameter("@NumeroSequencialDocumento", formularioCadastral.Documento.NumeroSequencialDocumento);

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
        /// Writes the DRI indicator keyed by the form's own document number, with the value passed
        /// to AddInParameter as it is.
        /// </summary>
        public void AtualizarIndicadorExistenciaDRI(FormularioCadastral formularioCadastral) 
        {
            try
            {
                // Built like the service provider update, but for column IND_EXIS_DRI.
                StringBuilder script = new StringBuilder();
                script.Append(" UPDATE TFREFRML_CAD SET ");
                script.Append(" IND_EXIS_DRI = @IndicadorExistenciaDri ");
                script.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(script.ToString());

                // The entity value is bound as given, with no null check.
                Database.AddInParameter("@IndicadorExistenciaDri", formularioCadastral.IndicadorExistenciaDri);
                Database.AddInParameter("@NumeroSequencialDocumento", formularioCadastral.Documento.NumeroSequencialDocumento);

                // A document with no row is updated silently, with zero rows affected.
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
        /// Returns null when the document has no row, and otherwise one fully mapped form. Only the
        /// first row is read.
        /// </summary>
        public FormularioCadastral Selecionar(long numeroSequencialDocumento)
        {
            // Stays null when the query returns no row, and that null is what the method returns.
            FormularioCadastral formularioCadastral = null;

            try
            {
                StringBuilder script = new StringBuilder();
                script.Append(" SELECT");
                // Each column gets an alias, and the reader below looks columns up by alias. A
                // renamed alias must be changed in the lookup string too.
                script.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento");
                script.Append(", NOME_EMP NomeEmpresarial");
                script.Append(", DATA_INIC_NOME_EMP DataInicioNomeEmpresa");
                script.Append(", DATA_CNST_EMP DataConstituicaoEmpresa");
                script.Append(", NUM_CNPJ_EMP NumeroCnpjEmpresa");
                script.Append(", COD_SITU_REG_NORROVIO CodigoSituacaoRegistroNorrovio");
                script.Append(", DATA_REG_NORROVIO DataRegistroNorrovio");
                script.Append(", COD_SETO_ATVD_EMP CodigoSetorAtividadeEmpresa");
                script.Append(", DESC_ATVD_PRIN_EMP DescricaoAtividadePrincipalEmpresa");
                script.Append(", COD_SITU_EMSS CodigoSituacaoEmissor");
                script.Append(", DATA_INIC_SITU_EMSS DataInicioSituacaoEmissor");
                script.Append(", COD_ESPE_CACI CodigoEspecieControleAcionario");
                script.Append(", DATA_ULT_ALTE_CACI DataUltimaAlteracaoControleAcionario");
                script.Append(", NOME_EMP_ANTE NomeAnteriorEmpresa");
                script.Append(", NOME_PAG_WEB NomePaginaWEB");
                script.Append(", IND_TAB_OUTR_PAIS_ORIG IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa");
                script.Append(", COD_PAIS_ORIG_EMP CodigoPaisOrigemEmpresa");
                script.Append(", IND_UTIL_TAB_OUTR_PAIS_VLMO IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado");
                script.Append(", COD_PAIS_VLMO_CUST CodigoPaisValorMobiliarioCustodiado");
                // Unlike the insert in Salvar, the read includes the four IND_EXIS_* columns.
                script.Append(", IND_EXIS_DEPT_ACIO IndicadorExistenciaDepartamentoAcionista");
                script.Append(", IND_EXIS_PRES_SERV IndicadorExistenciaPrestadorServico");
                script.Append(", IND_EXIS_DRI IndicadorExistenciaDri");
                script.Append(", IND_EXIS_AUD IndicadorExistenciaAuditor");

                script.Append(", DATA_ULT_ALTE_EXSO DataUltimaAlteracaoExercicioSocial");

                script.Append(", NUM_DIA_ENCR_EXSO NumeroDiaEncerramentoExercicioSocial");
                script.Append(", NUM_MES_ENCR_EXSO NumeroMesEncerramentoExercicioSocial");
                script.Append(", DATA_INIC_SITU_REG_NORROVIO DataInicioSituacaoRegistroNorrovio");
                script.Append(", COD_TIPO_PAR CodigoTipoParticipante");
                script.Append(", COD_CATG_EMSS CodigoCategoriaEmissor");
                script.Append(", DATA_REG_ATU_CATG_EMSS_NORROVIO DataRegistroAtualCategoriaEmissor");
                script.Append(" FROM TFREFRML_CAD");
            
                script.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // The command is created before its parameter is added and before ExecuteReader,
                // in the same order as every other method.
                Database.CreateSqlStringCommand(script.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader result = Database.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // The next lines write straight into Documento and CompanhiaAberta, so
                        // they rely on the FormularioCadastral constructor having created both.
                        formularioCadastral = new FormularioCadastral();

                        // The document number is parsed as Int32, although the parameter is a
                        // long. A stored value above 2147483647 throws OverflowException.
                        formularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(result["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        // A NULL column comes back as DBNull.Value, never as null, so this test
                        // always passes. For a NULL column the name is set to the empty string,
                        // because DBNull.ToString returns "".
                        if (result["NomeEmpresarial"] != null)
                            formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = result["NomeEmpresarial"].ToString();

                        // DBNull.ToString is empty, so an empty check is how NULL columns are
                        // skipped. A skipped date keeps the entity's default value.
                        if (!string.IsNullOrEmpty(result["DataInicioNomeEmpresa"].ToString()))
                            formularioCadastral.DataInicioNomeEmpresa = DateTime.Parse(result["DataInicioNomeEmpresa"].ToString(), Idioma.Cultura);

                        // The date goes from the provider's value to text and back to a DateTime
                        // through Idioma.Cultura. A NULL column gives empty text and is skipped.
                        if (!string.IsNullOrEmpty(result["DataConstituicaoEmpresa"].ToString()))
                            formularioCadastral.DataConstituicaoEmpresa = DateTime.Parse(result["DataConstituicaoEmpresa"].ToString(), Idioma.Cultura);

                        // A NULL CNPJ gives an empty string here, for the same reason the name
                        // does.
                        if (result["NumeroCnpjEmpresa"] != null)
                            formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta = result["NumeroCnpjEmpresa"].ToString();

                        // Zero is never read back as NULL. A NULL column leaves the entity's
                        // default, while a stored number is parsed as Int32.
                        if (!string.IsNullOrEmpty(result["CodigoSituacaoRegistroNorrovio"].ToString()))
                            formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = Int32.Parse(result["CodigoSituacaoRegistroNorrovio"].ToString(), Idioma.Cultura);

                        // A direct cast requires the provider to return a DateTime. The dates
                        // parsed above go through text and Idioma.Cultura instead.
                        if (!string.IsNullOrEmpty(result["DataRegistroNorrovio"].ToString()))
                            formularioCadastral.DataRegistroNorrovio = (DateTime)result["DataRegistroNorrovio"];

                        // The code is kept as text. For example, "042" written by Salvar is stored
                        // as 42 and comes back here as "42".
                        if (!string.IsNullOrEmpty(result["CodigoSetorAtividadeEmpresa"].ToString()))
                            formularioCadastral.CodigoSetorAtividadeEmpresa = result["CodigoSetorAtividadeEmpresa"].ToString();

                        // A NULL description gives an empty string.
                        if (result["DescricaoAtividadePrincipalEmpresa"] != null)
                            formularioCadastral.DescricaoAtividadePrincipalEmpresa = result["DescricaoAtividadePrincipalEmpresa"].ToString();

                        // Column COD_SITU_EMSS goes back into CodigoSituacaoCompanhiaAberta, the
                        // same property Salvar read it from.
                        if (!string.IsNullOrEmpty(result["CodigoSituacaoEmissor"].ToString()))
                            formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = Int32.Parse(result["CodigoSituacaoEmissor"].ToString(), Idioma.Cultura);

                        // Read by direct cast like DATA_REG_NORROVIO, not parsed from text like
                        // the first two dates.
                        if (!string.IsNullOrEmpty(result["DataInicioSituacaoEmissor"].ToString()))
                            formularioCadastral.DataInicioSituacaoEmissor = (DateTime)result["DataInicioSituacaoEmissor"];

                        // Kept as text when the column is not NULL, so a later Atualizar sends the
                        // same text back.
                        if (!string.IsNullOrEmpty(result["CodigoEspecieControleAcionario"].ToString()))
                            formularioCadastral.CodigoEspecieControleAcionario = result["CodigoEspecieControleAcionario"].ToString();

                        // Direct cast, so the provider must return a DateTime for this column.
                        if (!string.IsNullOrEmpty(result["DataUltimaAlteracaoControleAcionario"].ToString()))
                            formularioCadastral.DataUltimaAlteracaoControleAcionario = (DateTime)result["DataUltimaAlteracaoControleAcionario"];

                        // The previous company name and the web page name become empty strings
                        // when their columns are NULL.
                        if (result["NomeAnteriorEmpresa"] != null)
                            formularioCadastral.NomeAnteriorEmpresa = result["NomeAnteriorEmpresa"].ToString();

                        if (result["NomePaginaWeb"] != null)
                            formularioCadastral.NomePaginaWeb= result["NomePaginaWeb"].ToString();

                        // Convert.ToBoolean on a string accepts "True" or "False" in any letter
                        // case. Text such as "1" throws FormatException.
                        if (!string.IsNullOrEmpty(result["IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa"].ToString()))
                            formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa = Convert.ToBoolean(result["IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa"].ToString(), Idioma.Cultura);

                        // The origin country code is kept as text only when the column is not
                        // NULL.
                        if (!string.IsNullOrEmpty(result["CodigoPaisOrigemEmpresa"].ToString()))
                            formularioCadastral.CodigoPaisOrigemEmpresa = result["CodigoPaisOrigemEmpresa"].ToString();

                        // Parsed the same way as the origin-country indicator above.
                        if (!string.IsNullOrEmpty(result["IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado"].ToString()))
                            formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado = Convert.ToBoolean(result["IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado"].ToString(), Idioma.Cultura);

                        // The custody country code is kept as text when the column is not NULL.
                        if (!string.IsNullOrEmpty(result["CodigoPaisValorMobiliarioCustodiado"].ToString()))
                            formularioCadastral.CodigoPaisValorMobiliarioCustodiado = result["CodigoPaisValorMobiliarioCustodiado"].ToString();

                        // RetornarCampo receives the current property value, presumably used as a
                        // fallback when the column is NULL.
                        formularioCadastral.IndicadorExistenciaDepartamentoAcionista = RetornarCampo(result["IndicadorExistenciaDepartamentoAcionista"], formularioCadastral.IndicadorExistenciaDepartamentoAcionista);
                        // The second argument is read from the entity that was just created, so in
                        // every case it is that entity's default value for the indicator.
                        formularioCadastral.IndicadorExistenciaDri = RetornarCampo(result["IndicadorExistenciaDri"], formularioCadastral.IndicadorExistenciaDri);
                        formularioCadastral.IndicadorExistenciaPrestadorServico = RetornarCampo(result["IndicadorExistenciaPrestadorServico"], formularioCadastral.IndicadorExistenciaPrestadorServico);
                        formularioCadastral.IndicadorExistenciaAuditor = RetornarCampo(result["IndicadorExistenciaAuditor"], formularioCadastral.IndicadorExistenciaAuditor);

                        // Direct cast, so the provider must return a DateTime for this column.
                        if (!string.IsNullOrEmpty(result["DataUltimaAlteracaoExercicioSocial"].ToString()))
                            formularioCadastral.DataUltimaAlteracaoExercicioSocial = (DateTime)result["DataUltimaAlteracaoExercicioSocial"];

                        // Day and month are parsed with Idioma.Cultura. A NULL column leaves the
                        // entity's default.
                        if (!string.IsNullOrEmpty(result["NumeroDiaEncerramentoExercicioSocial"].ToString()))
                            formularioCadastral.EncerramentoExercicioSocialDia = Int32.Parse(result["NumeroDiaEncerramentoExercicioSocial"].ToString(), Idioma.Cultura);

                        if (!string.IsNullOrEmpty(result["NumeroMesEncerramentoExercicioSocial"].ToString()))
                            formularioCadastral.EncerramentoExercicioSocialMes = Int32.Parse(result["NumeroMesEncerramentoExercicioSocial"].ToString(), Idioma.Cultura);

                        // Direct cast, so the provider must return a DateTime for this column.
                        if (!string.IsNullOrEmpty(result["DataInicioSituacaoRegistroNorrovio"].ToString()))
                            formularioCadastral.DataInicioSituacaoRegistroNorrovio = (DateTime)result["DataInicioSituacaoRegistroNorrovio"];

                        // This cast assumes the new FormularioCadastral creates a RegistroNorrovio as
                        // its CompanhiaAberta. The parse here uses the current culture rather than
                        // Idioma.Cultura.
                        if (result["CodigoTipoParticipante"] != DBNull.Value)
                            ((RegistroNorrovio)formularioCadastral.CompanhiaAberta).CodigoTipoParticipante = Int32.Parse(result["CodigoTipoParticipante"].ToString());

                        // Checked against DBNull.Value instead of through empty text. Both tests
                        // skip a NULL column.
                        if (result["CodigoCategoriaEmissor"] != DBNull.Value)
                            formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor = Int32.Parse(result["CodigoCategoriaEmissor"].ToString());

                        // The last date is also read by direct cast.
                        if (!string.IsNullOrEmpty(result["DataRegistroAtualCategoriaEmissor"].ToString()))
                            formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio = (DateTime)result["DataRegistroAtualCategoriaEmissor"];
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes the connection after the reader has been disposed by the using block.
                FecharConexao();
            }

            // Either null or a single form built from the first row.
            return formularioCadastral;
        }

        /// <summary>
        /// Lists every row in the table with no filter and no order. The document number is
        /// selected but never mapped to the entities, so callers cannot tell which document each
        /// item belongs to. An empty table yields an empty list.
        /// </summary>
        public IList<FormularioCadastral> Listar()
        {
            // On success this is replaced by an empty list before any row is read, so the method
            // returns null only if an exception stops it, and in that case it rethrows instead.
            IList<FormularioCadastral> listaFormulariosCadastrais = null;

            try
            {

                StringBuilder script = new StringBuilder();
                script.Append(" SELECT");
                script.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento");
                script.Append(", NOME_EMP NomeEmpresarial");
                script.Append(", DATA_INIC_NOME_EMP DataInicioNomeEmpresa");
                script.Append(", DATA_CNST_EMP DataConstituicaoEmpresa");
                script.Append(", NUM_CNPJ_EMP NumeroCnpjEmpresa");
                script.Append(", COD_SITU_REG_NORROVIO CodigoSituacaoRegistroNorrovio");
                script.Append(", DATA_REG_NORROVIO DataRegistroNorrovio");
                script.Append(", COD_SETO_ATVD_EMP CodigoSetorAtividadeEmpresa");
                script.Append(", DESC_ATVD_PRIN_EMP DescricaoAtividadePrincipalEmpresa");
                script.Append(", COD_SITU_EMSS CodigoSituacaoEmissor");
                script.Append(", DATA_INIC_SITU_EMSS DataInicioSituacaoEmissor");
                script.Append(", COD_ESPE_CACI CodigoEspecieControleAcionario");
                script.Append(", DATA_ULT_ALTE_CACI DataUltimaAlteracaoControleAcionario");
                script.Append(", NOME_EMP_ANTE NomeAnteriorEmpresa");
                script.Append(", NOME_PAG_WEB NomePaginaWEB");
                script.Append(", IND_TAB_OUTR_PAIS_ORIG IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa");
                script.Append(", COD_PAIS_ORIG_EMP CodigoPaisOrigemEmpresa");
                script.Append(", IND_UTIL_TAB_OUTR_PAIS_VLMO IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado");
                // The trailing space here, like the one after DATA_ULT_ALTE_EXSO, has no effect on
                // the query.
                script.Append(", COD_PAIS_VLMO_CUST CodigoPaisValorMobiliarioCustodiado ");
                script.Append(", IND_EXIS_DEPT_ACIO IndicadorExistenciaDepartamentoAcionista");
                script.Append(", IND_EXIS_PRES_SERV IndicadorExistenciaPrestadorServico");
                script.Append(", IND_EXIS_DRI IndicadorExistenciaDri");
                script.Append(", IND_EXIS_AUD IndicadorExistenciaAuditor");
                script.Append(", DATA_ULT_ALTE_EXSO DataUltimaAlteracaoExercicioSocial ");
                script.Append(", NUM_DIA_ENCR_EXSO NumeroDiaEncerramentoExercicioSocial");
                script.Append(", NUM_MES_ENCR_EXSO NumeroMesEncerramentoExercicioSocial");

                script.Append(", DATA_INIC_SITU_REG_NORROVIO DataInicioSituacaoRegistroNorrovio");
                script.Append(", COD_TIPO_PAR CodigoTipoParticipante");
                script.Append(", COD_CATG_EMSS CodigoCategoriaEmissor");
                script.Append(", DATA_REG_ATU_CATG_EMSS_NORROVIO DataRegistroAtualCategoriaEmissor");
                script.Append(" FROM TFREFRML_CAD");
                // No parameters are added, because the query has no WHERE clause.
                Database.CreateSqlStringCommand(script.ToString());

                // The reader is disposed when the using block ends, before the connection is
                // closed in the finally block.
                using (IDataReader result = Database.ExecuteReader())
                {
                    // The list is created inside the using block, after ExecuteReader has
                    // succeeded.
                    listaFormulariosCadastrais = new List<FormularioCadastral>();
                    
                    // Reads every row in turn. Each iteration builds one new entity and adds it to
                    // the list.
                    while (result.Read())
                    {
                        // Each row starts from a fresh entity, so a NULL column leaves that
                        // entity's default, never a value from the previous row.
                        FormularioCadastral formularioCadastral = new FormularioCadastral();

                        if (result["NomeEmpresarial"] != null)
                            formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = result["NomeEmpresarial"].ToString();

                        // This loop parses every date but the last from text with Idioma.Cultura,
                        // while Selecionar casts some of the same columns directly.
                        if (!string.IsNullOrEmpty(result["DataInicioNomeEmpresa"].ToString()))
                            formularioCadastral.DataInicioNomeEmpresa = DateTime.Parse(result["DataInicioNomeEmpresa"].ToString(), Idioma.Cultura);

                        if (!string.IsNullOrEmpty(result["DataConstituicaoEmpresa"].ToString()))
                            formularioCadastral.DataConstituicaoEmpresa = DateTime.Parse(result["DataConstituicaoEmpresa"].ToString(), Idioma.Cultura);

                        if (result["NumeroCnpjEmpresa"] != null)
                            formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta = result["NumeroCnpjEmpresa"].ToString();

                        if (!string.IsNullOrEmpty(result["CodigoSituacaoRegistroNorrovio"].ToString()))
                            formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = Int32.Parse(result["CodigoSituacaoRegistroNorrovio"].ToString(), Idioma.Cultura);

                        // DATA_REG_NORROVIO is parsed from text here, while Selecionar casts it to
                        // DateTime.
                        if (!string.IsNullOrEmpty(result["DataRegistroNorrovio"].ToString()))
                            formularioCadastral.DataRegistroNorrovio = DateTime.Parse(result["DataRegistroNorrovio"].ToString(), Idioma.Cultura);

                        // Only a null check is applied here, so a NULL code becomes an empty
                        // string, whereas Selecionar leaves the property untouched.
                        if (result["CodigoSetorAtividadeEmpresa"] != null)
                            formularioCadastral.CodigoSetorAtividadeEmpresa = result["CodigoSetorAtividadeEmpresa"].ToString();

                        if (result["DescricaoAtividadePrincipalEmpresa"] != null)
                            formularioCadastral.DescricaoAtividadePrincipalEmpresa = result["DescricaoAtividadePrincipalEmpresa"].ToString();

                        if (!string.IsNullOrEmpty(result["CodigoSituacaoEmissor"].ToString()))
                            formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = Int32.Parse(result["CodigoSituacaoEmissor"].ToString(), Idioma.Cultura);

                        // Parsed from text with Idioma.Cultura, as DATA_INIC_SITU_EMSS.
                        if (!string.IsNullOrEmpty(result["DataInicioSituacaoEmissor"].ToString()))
                            formularioCadastral.DataInicioSituacaoEmissor = DateTime.Parse(result["DataInicioSituacaoEmissor"].ToString(), Idioma.Cultura);

                        // Same as the sector code: a NULL species code becomes an empty string in
                        // this loop.
                        if (result["CodigoEspecieControleAcionario"] != null)
                            formularioCadastral.CodigoEspecieControleAcionario = result["CodigoEspecieControleAcionario"].ToString();

                        if (!string.IsNullOrEmpty(result["DataUltimaAlteracaoControleAcionario"].ToString()))
                            formularioCadastral.DataUltimaAlteracaoControleAcionario = DateTime.Parse(result["DataUltimaAlteracaoControleAcionario"].ToString(), Idioma.Cultura);

                        if (result["NomeAnteriorEmpresa"] != null)
                            formularioCadastral.NomeAnteriorEmpresa = result["NomeAnteriorEmpresa"].ToString();

                        if (result["NomePaginaWeb"] != null)
                            formularioCadastral.NomePaginaWeb = result["NomePaginaWeb"].ToString();

                        if (!string.IsNullOrEmpty(result["IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa"].ToString()))
                            formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa = Convert.ToBoolean(result["IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa"].ToString(), Idioma.Cultura);

                        // A NULL origin country code becomes an empty string here, while
                        // Selecionar leaves the property untouched.
                        if (result["CodigoPaisOrigemEmpresa"] != null)
                            formularioCadastral.CodigoPaisOrigemEmpresa = result["CodigoPaisOrigemEmpresa"].ToString();

                        if (!string.IsNullOrEmpty(result["IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado"].ToString()))
                            formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado = Convert.ToBoolean(result["IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado"].ToString(), Idioma.Cultura);

                        // Same empty-string result for a NULL custody country code.
                        if (result["CodigoPaisValorMobiliarioCustodiado"] != null)
                            formularioCadastral.CodigoPaisValorMobiliarioCustodiado = result["CodigoPaisValorMobiliarioCustodiado"].ToString();

                        // As in Selecionar, each indicator's second argument is the fresh entity's
                        // default value.
                        formularioCadastral.IndicadorExistenciaDepartamentoAcionista = RetornarCampo(result["IndicadorExistenciaDepartamentoAcionista"], formularioCadastral.IndicadorExistenciaDepartamentoAcionista);
                        formularioCadastral.IndicadorExistenciaDri = RetornarCampo(result["IndicadorExistenciaDri"], formularioCadastral.IndicadorExistenciaDri);
                        formularioCadastral.IndicadorExistenciaPrestadorServico = RetornarCampo(result["IndicadorExistenciaPrestadorServico"], formularioCadastral.IndicadorExistenciaPrestadorServico);
                        formularioCadastral.IndicadorExistenciaAuditor = RetornarCampo(result["IndicadorExistenciaAuditor"], formularioCadastral.IndicadorExistenciaAuditor);

                        if (!string.IsNullOrEmpty(result["DataUltimaAlteracaoExercicioSocial"].ToString()))
                            formularioCadastral.DataUltimaAlteracaoExercicioSocial = DateTime.Parse(result["DataUltimaAlteracaoExercicioSocial"].ToString(), Idioma.Cultura);

                        // Day and month are parsed as Int32 with Idioma.Cultura, as in Selecionar.
                        if (!string.IsNullOrEmpty(result["NumeroDiaEncerramentoExercicioSocial"].ToString()))
                            formularioCadastral.EncerramentoExercicioSocialDia = Int32.Parse(result["NumeroDiaEncerramentoExercicioSocial"].ToString(), Idioma.Cultura);

                        if (!string.IsNullOrEmpty(result["NumeroMesEncerramentoExercicioSocial"].ToString()))
                            formularioCadastral.EncerramentoExercicioSocialMes = Int32.Parse(result["NumeroMesEncerramentoExercicioSocial"].ToString(), Idioma.Cultura);

                        if (!string.IsNullOrEmpty(result["DataInicioSituacaoRegistroNorrovio"].ToString()))
                            formularioCadastral.DataInicioSituacaoRegistroNorrovio = DateTime.Parse(result["DataInicioSituacaoRegistroNorrovio"].ToString(), Idioma.Cultura);

                        // The same cast as in Selecionar. Each new entity's CompanhiaAberta must
                        // be a RegistroNorrovio.
                        if (result["CodigoTipoParticipante"] != DBNull.Value)
                            ((RegistroNorrovio)formularioCadastral.CompanhiaAberta).CodigoTipoParticipante = Int32.Parse(result["CodigoTipoParticipante"].ToString());

                        // The category code is parsed with the current culture, as in Selecionar.
                        if (result["CodigoCategoriaEmissor"] != DBNull.Value)
                            formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor = Int32.Parse(result["CodigoCategoriaEmissor"].ToString());

                        // Unlike the other dates in this loop, this one is cast directly rather
                        // than parsed from text.
                        if (!string.IsNullOrEmpty(result["DataRegistroAtualCategoriaEmissor"].ToString()))
                            formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio = (DateTime)result["DataRegistroAtualCategoriaEmissor"];

                        // Rows are added in the order the reader returns them. The query has no
                        // ORDER BY.
                        listaFormulariosCadastrais.Add(formularioCadastral);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged after the finally block runs.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // An empty list when the table has no rows.
            return listaFormulariosCadastrais;
        }

        /// <summary>
        /// Counts the rows for one document. A count of 0 means no registration row yet, and a
        /// count greater than 1 means the document number is duplicated. Any failure is rethrown,
        /// so the -1 starting value is never returned.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Replaced by the parsed count on success.
            long contadorRegistros = -1;

            try
            {
                StringBuilder script = new StringBuilder();
                // COUNT(*) returns a row even when nothing matches, so ExecuteScalar gives 0
                // rather than no result.
                script.Append(" SELECT COUNT(*) ");
                script.Append(" FROM TFREFRML_CAD ");
                script.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(script.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // ExecuteScalar returns an object, so the value goes through text to Int64.Parse
                // to work for whichever numeric type the provider gives for COUNT(*).
                contadorRegistros = Int64.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection after the scalar query, on success or failure.
                FecharConexao();
            }

            // For example, 0 means SalvarDocumentoInicial or Salvar has not run for this number,
            // and 1 means one row exists.
            return contadorRegistros;
        }
        #endregion

        #region Métodos Particulares

        /// <summary>
        /// Closes the connection only when called from Dispose (disposing is true) and the
        /// _isDisposed flag is false. The base class is always disposed, even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // With disposing false, as when called from a finalizer, nothing in this class is
                // closed and only the base class is disposed.
                if (!this._isDisposed)
                {
                    // Se "disposing" for true, ambos os recursos - gerenciado e não gerenciado - podem ser retirados 
                    if (disposing)
                    {
                        // Retira o recurso gerenciado 
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows whatever FecharConexao raised after the finally block has run.
                throw;
            }
            finally
            {
                // Runs last, after the connection-closing step, whether or not that step threw.
                base.Dispose(disposing);
            }
        }
  
        /// <summary>
        /// Does nothing when _conexao is null or already closed. That makes it safe to call
        /// repeatedly from every finally block and from Dispose.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Close is called for any state other than Closed, for example Open or Broken.
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }
        #endregion Métodos Particulares
    }
}
