/*
 * Reads and writes rows of table TFREDIR_CLAS_ESPE_ACAO. Each row is one share species/class right
 * of a document and is keyed by NUM_SEQ_DOCM together with NUM_IDT_DIR_ESPE_CLAS. Every public
 * method builds a SQL string, creates a command on the inherited Database, binds named parameters,
 * executes it, and calls FecharConexao in a finally block. The redeemable indicator and formula
 * columns are written only when _codigoTipoDocumento equals TipoDocumento.InformacaoTrimestral;
 * the three-argument Salvar and Atualizar overloads set that value and the instance keeps it
 * afterwards. Selecionar and Listar map rows into DireitoClasseEspecieAcao objects and fill their
 * description fields through DetalheDominioDados lookups keyed by the stored codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados de direito Classe Especie Acao
    /// </summary>
    /// <remarks>
    /// Classe Fábrica: Não
    /// </remarks>
    public class DireitoClasseEspecieAcaoDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Expected assembly signature. The constructor compares the caller's argument against it
        /// with ordinary string inequality, which is case-sensitive and ordinal, and refuses to
        /// build the object on any mismatch.
        /// </summary>
        private const string ASSINATURA = "F122958D-62F7-4b4f-9762-EFE1BBEA9530";
        /// <summary>
        /// Signature passed to the constructor of every DetalheDominioDados this class creates in
        /// Selecionar and Listar for its domain description lookups.
        /// </summary>
        private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already in the Closed state.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// Domain-detail data object, rebuilt on each Selecionar call that finds a row and on each
        /// row Listar reads; it is always built on this instance's Database.
        /// </summary>
        private DetalheDominioDados detalheDominioDados;
        /// <summary>
        /// Holds the result of the most recent domain lookup. Each lookup overwrites it, and a null
        /// result leaves the matching description property of the entity unset.
        /// </summary>
        DetalheDominio detalheDominio;
        /// <summary>
        /// Document type code, 0 until an overload taking codigoTipoDocumento sets it. The value
        /// stays on the instance, so later calls to the one-argument Salvar or two-argument
        /// Atualizar reuse whatever type was set last.
        /// </summary>
        private int _codigoTipoDocumento = 0;
        DominioDados dominioDados;
        /// <summary>
        /// Read by Dispose to decide whether the connection still needs closing.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        /// <summary>
        /// Construtor que verifica a assinatura da assembly
        /// </summary>
        /// <param name="database"></param>
        /// <param name="assinatura"></param>
        public DireitoClasseEspecieAcaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // By the time this check runs the base constructor has already received the same
            // database and signature; a mismatch still aborts construction, so no instance reaches
            // the caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos Públicos

        /// <summary>
        /// Salva um determinado Direito de Voto
        /// </summary>
        /// <param name="direitoClasseEspecieAcao">O direito a ser salvo</param>
        /// <exception cref="Exception">Propaga quando ocorrer erro no método</exception>.
        /// <remarks>
        /// <para>Na versão 1.0.0.0, registros do tipo Direito Voto não tiveram requisito</para>
        /// </remarks>
        public int Salvar(DireitoClasseEspecieAcao direitoClasseEspecieAcao)
        {
            // Replaced by the identity value read after the insert. Every failure below is
            // rethrown, so the initial 0 is not what a caller receives on error.
            int retorno = 0;

            // A null entity is rejected before any SQL is built. The check throws a plain
            // Exception rather than ArgumentNullException, so callers that catch by type must
            // catch Exception.
            if (direitoClasseEspecieAcao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // The column list and the VALUES list are built in the same order; any column
                // added here needs a matching placeholder below and a matching AddInParameter
                // call, or the statement fails.
                StringBuilder sql = new StringBuilder();

                // NUM_IDT_DIR_ESPE_CLAS is left out of the column list; the value read back
                // through @@Identity after the insert is what this method returns, and Excluir,
                // Atualizar and Selecionar use that column as the second key.
                sql.Append(" INSERT INTO TFREDIR_CLAS_ESPE_ACAO ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_ESPE_ACAO_CDA, ");
                sql.Append(" COD_CLAS_APRF, ");
                sql.Append(" PERC_TAG_ALONG, ");
                sql.Append(" TXT_DIR_DIVI, ");
                sql.Append(" COD_DIR_VOTO, ");
                sql.Append(" DESC_VOTO_RSTR, ");
                sql.Append(" IND_CNVR, ");
                sql.Append(" DESC_COND_CNVR_EFEI_CPSC, ");
                sql.Append(" IND_DIR_REEM_CAPI, ");
                sql.Append(" DESC_CRAC_REEM_CAPI, ");
                sql.Append(" IND_RSTR_CIRC, ");
                sql.Append(" DESC_RSTR_CIRC, ");
                sql.Append(" DESC_COND_ALTE_DIR, ");
                sql.Append(" DESC_OUTR_CRAC_RLEV ");

                // Quarterly documents get the redeemable indicator and calculation formula
                // columns. For any other type, including the default 0, those columns are omitted
                // and the database decides their contents.
                if (_codigoTipoDocumento == (int)TipoDocumento.InformacaoTrimestral)
                {
                    sql.Append(", IND_DIR_CLAS_ESPE_ACAO_RESG ");
                    sql.Append(", DESC_FOML_CALC_RESG ");
                }

                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @CodigoEspecieAcao, ");
                sql.Append(" @CodigoClasseAcaoPreferencial, ");
                sql.Append(" @PercentualTagAlong, ");
                sql.Append(" @TextoDireitoDividendo, ");
                sql.Append(" @IndicadorDireitoVoto, ");
                sql.Append(" @DescricaoVotoRestrito, ");
                sql.Append(" @IndicadorConversibilidade, ");
                sql.Append(" @DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial, ");
                sql.Append(" @IndicadorDireitoReembolsoCapital, ");
                sql.Append(" @DescricaoCaracteristicaReembolsoCapital, ");
                sql.Append(" @IndicadorRestricaoCirculacao, ");
                sql.Append(" @DescricaoRestricaoCirculacao, ");
                sql.Append(" @DescricaoCondicaoAlteracaoDireito, ");
                sql.Append(" @DescricaoOutraCaracteristicaRelevante ");

                // Uses the same test as the column block above, so the number of columns and
                // placeholders always matches; changing one condition without the other breaks the
                // insert.
                if (_codigoTipoDocumento == (int)TipoDocumento.InformacaoTrimestral)
                {
                    sql.Append(", @IdentificadorDireitoClasseEspecieAcaoResgatavel");
                    sql.Append(", @DescricaoFormulaCalculoResgatavel");
                }

                sql.Append(" ) ");

                // Parameters are bound only after CreateSqlStringCommand, the order every method
                // in this class follows.
                Database.CreateSqlStringCommand(sql.ToString());
                // Dereferences Documento, so an entity without one throws NullReferenceException
                // here. That happens inside the try, so the finally still runs.
                Database.AddInParameter("@NumeroSequencialDocumento", direitoClasseEspecieAcao.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoEspecieAcao", direitoClasseEspecieAcao.CodigoEspecieAcao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", direitoClasseEspecieAcao.CodigoClasseAcaoPreferencial);
                // Numeric and text properties are bound as they are; their conversion to database
                // types is left to AddInParameter.
                Database.AddInParameter("@PercentualTagAlong", direitoClasseEspecieAcao.PercentualTagAlong);
                Database.AddInParameter("@TextoDireitoDividendo", direitoClasseEspecieAcao.TextoDireitoDividendo);
                Database.AddInParameter("@IndicadorDireitoVoto", direitoClasseEspecieAcao.IndicadorDireitoVoto);
                Database.AddInParameter("@DescricaoVotoRestrito", direitoClasseEspecieAcao.DescricaoVotoRestrito);
                Database.AddInParameter("@IndicadorConversibilidade", direitoClasseEspecieAcao.IndicadorConversibilidade);
                Database.AddInParameter("@DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial", direitoClasseEspecieAcao.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial);
                Database.AddInParameter("@IndicadorDireitoReembolsoCapital", direitoClasseEspecieAcao.IndicadorDireitoReembolsoCapital);
                Database.AddInParameter("@DescricaoCaracteristicaReembolsoCapital", direitoClasseEspecieAcao.DescricaoCaracteristicaReembolsoCapital);
                Database.AddInParameter("@IndicadorRestricaoCirculacao", direitoClasseEspecieAcao.IndicadorRestricaoCirculacao);
                Database.AddInParameter("@DescricaoRestricaoCirculacao", direitoClasseEspecieAcao.DescricaoRestricaoCirculacao);
                Database.AddInParameter("@DescricaoCondicaoAlteracaoDireito", direitoClasseEspecieAcao.DescricaoCondicaoAlteracaoDireito);
                Database.AddInParameter("@DescricaoOutraCaracteristicaRelevante", direitoClasseEspecieAcao.DescricaoOutraCaracteristicaRelevante);

                // The redeemable indicator is stored with option code 2 written as 0. Selecionar
                // and Listar turn a stored 0 back into 2, so the option code survives a
                // save-and-load round trip.
                if (_codigoTipoDocumento == (int)TipoDocumento.InformacaoTrimestral)
                {
                    // Example: CodigoOpcao 2 writes 0; CodigoOpcao 1 with a non-empty
                    // DescricaoOpcaoDominio writes 1; CodigoOpcao 1 with an empty description
                    // writes null. This path reads IdentificacaoDireitoClasseEspecieAcaoResgatavel
                    // and its Dominio.
                    if (direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao == 2)
                    {
                        Database.AddInParameter("@IdentificadorDireitoClasseEspecieAcaoResgatavel", 0);
                    }
                    else
                    {
                        // A null or empty option description counts as no option chosen, and the
                        // column receives null instead of the code.
                        if (String.IsNullOrEmpty(direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio))
                        {
                            Database.AddInParameter("@IdentificadorDireitoClasseEspecieAcaoResgatavel", null);
                        }
                        else
                        {
                            Database.AddInParameter("@IdentificadorDireitoClasseEspecieAcaoResgatavel", direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao);
                        }
                    }
                    // The formula text is bound through ToString on DescHipotesedeResgate, and
                    // only for quarterly documents, in step with the column list.
                    Database.AddInParameter("@DescricaoFormulaCalculoResgatavel", direitoClasseEspecieAcao.DescHipotesedeResgate.ToString());
                }

                // The insert must run before the identity query below; reading the identity first
                // would not give this row's value.
                Database.ExecuteNonQuery();

                // @@Identity in SQL Server returns the last identity value generated in the
                // current session. It is read through a second command on the same Database.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted through its string form. Example: an identity of 57
                // gives the string "57", which parses to 57. A value beyond the Int32 range makes
                // int.Parse throw OverflowException.
                retorno = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch
            {
                // Rethrows unchanged with the original stack trace; the finally below runs on both
                // the success and the failure path.
                throw;
            }
            finally
            {
                // Runs after the identity read on success, and after any failure.
                this.FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Exclui um determinado Direito Voto
        /// </summary>
        /// <param name="direitoClasseEspecieAcao">O direito a ser excluído</param>
        /// <exception cref="Exception">Propaga quando ocorrer erro no método</exception>.
        public void Excluir(DireitoClasseEspecieAcao direitoClasseEspecieAcao)
        {
            // Same null guard as Salvar, with the same plain Exception.
            if (direitoClasseEspecieAcao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREDIR_CLAS_ESPE_ACAO ");
                // Both key columns must match, so only rows of this document with this right
                // identifier are removed. If nothing matches, the delete affects no rows and no
                // error is raised.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_DIR_ESPE_CLAS = @NumeroIdentificacaoDireitoEspecieClasse ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", direitoClasseEspecieAcao.Documento.NumeroSequencialDocumento);
                // NumeroIdentificacaoDireitoEspecieClasse is the column Salvar leaves to the
                // database and reads back through @@Identity.
                Database.AddInParameter("@NumeroIdentificacaoDireitoEspecieClasse", direitoClasseEspecieAcao.NumeroIdentificacaoDireitoEspecieClasse);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Excluir o Direito a partir do documento
        /// </summary>
        /// <param name="numeroSequencialDocto"></param>
        public void Excluir(long numeroSequencialDocto)
        {
            // Removes every right of the document in one statement. There is no null check because
            // the argument is a value type, and a document with no rows leaves the table
            // unchanged.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREDIR_CLAS_ESPE_ACAO ");
                sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                // Only the document number filters the delete, so a caller clearing a whole
                // document needs no per-row identifiers.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza um Direito Voto
        /// </summary>
        /// <param name="direitoClasseEspecieAcao">O direito atualizado</param>
        /// <param name="direitoClasseEspecieAcaoAnterior">O direito anterior</param>
        /// <exception cref="Exception">Propaga quando ocorrer erro no método</exception>.
        public void Atualizar(DireitoClasseEspecieAcao direitoClasseEspecieAcao, DireitoClasseEspecieAcao direitoClasseEspecieAcaoAnterior)
        {
            // Both entities are required: the new one supplies the SET values and the previous one
            // supplies the WHERE keys.
            if (direitoClasseEspecieAcao == null || direitoClasseEspecieAcaoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                // NUM_SEQ_DOCM and NUM_IDT_DIR_ESPE_CLAS are not in the SET list, so an update
                // never moves a row to another document or identifier; the row is found by the
                // previous entity's keys.
                sql.Append(" UPDATE TFREDIR_CLAS_ESPE_ACAO SET ");
                sql.Append(" COD_ESPE_ACAO_CDA = @CodigoEspecieAcao, ");
                sql.Append(" COD_CLAS_APRF = @CodigoClasseAcaoPreferencial, ");
                sql.Append(" PERC_TAG_ALONG = @PercentualTagAlong, ");
                sql.Append(" TXT_DIR_DIVI = @TextoDireitoDividendo, ");
                sql.Append(" COD_DIR_VOTO = @IndicadorDireitoVoto, ");
                sql.Append(" DESC_VOTO_RSTR = @DescricaoVotoRestrito, ");
                sql.Append(" IND_CNVR = @IndicadorConversibilidade, ");
                sql.Append(" DESC_COND_CNVR_EFEI_CPSC = @DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial, ");
                sql.Append(" IND_DIR_REEM_CAPI = @IndicadorDireitoReembolsoCapital, ");
                sql.Append(" DESC_CRAC_REEM_CAPI = @DescricaoCaracteristicaReembolsoCapital, ");
                sql.Append(" IND_RSTR_CIRC = @IndicadorRestricaoCirculacao, ");
                sql.Append(" DESC_RSTR_CIRC = @DescricaoRestricaoCirculacao, ");
                sql.Append(" DESC_COND_ALTE_DIR = @DescricaoCondicaoAlteracaoDireito, ");
                sql.Append(" DESC_OUTR_CRAC_RLEV = @DescricaoOutraCaracteristicaRelevante ");

                // Same quarterly test as in Salvar. The SET clause and the parameter block further
                // down must use identical tests so that every placeholder gets a value.
                if (_codigoTipoDocumento == (int)TipoDocumento.InformacaoTrimestral)
                {
                    sql.Append(", IND_DIR_CLAS_ESPE_ACAO_RESG = @IdentificadorDireitoClasseEspecieAcaoResgatavel");
                    sql.Append(", DESC_FOML_CALC_RESG = @DescricaoFormulaCalculoResgatavel");
                }

                // The WHERE clause follows the optional quarterly assignments, so the
                // comma-separated SET list stays valid in both forms.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sql.Append(" AND NUM_IDT_DIR_ESPE_CLAS = @NumeroIdentificacaoDireitoEspecieClasseAnterior ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoEspecieAcao", direitoClasseEspecieAcao.CodigoEspecieAcao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", direitoClasseEspecieAcao.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@PercentualTagAlong", direitoClasseEspecieAcao.PercentualTagAlong);
                Database.AddInParameter("@TextoDireitoDividendo", direitoClasseEspecieAcao.TextoDireitoDividendo);
                Database.AddInParameter("@IndicadorDireitoVoto", direitoClasseEspecieAcao.IndicadorDireitoVoto);
                Database.AddInParameter("@DescricaoVotoRestrito", direitoClasseEspecieAcao.DescricaoVotoRestrito);
                Database.AddInParameter("@IndicadorConversibilidade", direitoClasseEspecieAcao.IndicadorConversibilidade);
                Database.AddInParameter("@DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial", direitoClasseEspecieAcao.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial);
                Database.AddInParameter("@IndicadorDireitoReembolsoCapital", direitoClasseEspecieAcao.IndicadorDireitoReembolsoCapital);
                Database.AddInParameter("@DescricaoCaracteristicaReembolsoCapital", direitoClasseEspecieAcao.DescricaoCaracteristicaReembolsoCapital);
                Database.AddInParameter("@IndicadorRestricaoCirculacao", direitoClasseEspecieAcao.IndicadorRestricaoCirculacao);
                Database.AddInParameter("@DescricaoRestricaoCirculacao", direitoClasseEspecieAcao.DescricaoRestricaoCirculacao);
                Database.AddInParameter("@DescricaoCondicaoAlteracaoDireito", direitoClasseEspecieAcao.DescricaoCondicaoAlteracaoDireito);
                Database.AddInParameter("@DescricaoOutraCaracteristicaRelevante", direitoClasseEspecieAcao.DescricaoOutraCaracteristicaRelevante);

                if (_codigoTipoDocumento == (int)TipoDocumento.InformacaoTrimestral)
                {
                    // Unlike Salvar, there is no empty-description branch here. Any option other
                    // than 2 is written as its CodigoOpcao: option 2 writes 0, option 1 writes 1.
                    if (direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao == 2)
                    {
                        Database.AddInParameter("@IdentificadorDireitoClasseEspecieAcaoResgatavel", 0);
                    }
                    else
                    {
                        Database.AddInParameter("@IdentificadorDireitoClasseEspecieAcaoResgatavel", direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao);
                    }
                    // The formula text is bound the same way as in Salvar.
                    Database.AddInParameter("@DescricaoFormulaCalculoResgatavel", direitoClasseEspecieAcao.DescHipotesedeResgate.ToString());
                }

                // The keys come from the previous entity; the new entity's Documento is not read
                // anywhere in this method.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", direitoClasseEspecieAcaoAnterior.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoDireitoEspecieClasseAnterior", direitoClasseEspecieAcaoAnterior.NumeroIdentificacaoDireitoEspecieClasse);

                // The affected-row count is not checked. When the previous keys match nothing, the
                // call completes without error and changes nothing.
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
        /// Busca o Direito Voto pela identificação do número de sequência no documento
        /// e pela identificação do número de sequência de identificação do Direito por espécie de ação.
        /// </summary>
        /// <param name="numeroSequencialDocumento">O número de sequência do documento.</param>
        /// <param name="numeroIdentificacaoDireitoEspecieClasse">O número de identificação do Direito Voto para a espécie de ação do documento.</param>
        /// <param name="numeroVersaoDominio">O número da versão do domínio</param>
        /// <returns>Um objeto DireitoVoto que contém as informações do Direito Voto.</returns>
        public DireitoClasseEspecieAcao Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoDireitoEspecieClasse, int numeroVersaoDominio )
        {
            // Stays null when no row matches; that null is how callers see a missing record.
            DireitoClasseEspecieAcao retorno = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                // Selects the quarterly columns whatever _codigoTipoDocumento holds. Each column
                // is aliased to the entity property name, and those aliases are the keys used to
                // read the reader below.
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_DIR_ESPE_CLAS NumeroIdentificacaoDireitoEspecieClasse, ");
                sql.Append(" COD_ESPE_ACAO_CDA CodigoEspecieAcao, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" PERC_TAG_ALONG PercentualTagAlong, ");
                sql.Append(" TXT_DIR_DIVI TextoDireitoDividendo, ");
                sql.Append(" COD_DIR_VOTO IndicadorDireitoVoto, ");
                sql.Append(" DESC_VOTO_RSTR DescricaoVotoRestrito, ");
                sql.Append(" IND_CNVR IndicadorConversibilidade, ");
                sql.Append(" DESC_COND_CNVR_EFEI_CPSC DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial, ");
                sql.Append(" IND_DIR_REEM_CAPI IndicadorDireitoReembolsoCapital, ");
                sql.Append(" DESC_CRAC_REEM_CAPI DescricaoCaracteristicaReembolsoCapital, ");
                sql.Append(" IND_RSTR_CIRC IndicadorRestricaoCirculacao, ");
                sql.Append(" DESC_RSTR_CIRC DescricaoRestricaoCirculacao, ");
                sql.Append(" DESC_COND_ALTE_DIR DescricaoCondicaoAlteracaoDireito, ");
                sql.Append(" DESC_OUTR_CRAC_RLEV DescricaoOutraCaracteristicaRelevante ");
                sql.Append(", IND_DIR_CLAS_ESPE_ACAO_RESG IdentificadorDireitoClasseEspecieAcaoResgatavel");
                sql.Append(", DESC_FOML_CALC_RESG DescricaoFormulaCalculoResgatavel ");
                sql.Append(" FROM TFREDIR_CLAS_ESPE_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sql.Append(" NUM_IDT_DIR_ESPE_CLAS = @NumeroIdentificacaoDireitoEspecieClasse ");
                // With both key columns fixed in the WHERE clause, the ORDER BY only decides which
                // row comes first if several match.
                sql.Append(" ORDER BY COD_ESPE_ACAO_CDA, COD_CLAS_APRF ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoDireitoEspecieClasse", numeroIdentificacaoDireitoEspecieClasse);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is mapped; any further matching rows are ignored.
                    if (dataReader.Read())
                    {
                        // Created only once a row exists, so an empty result triggers no domain
                        // lookups.
                        detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);

                        retorno = new DireitoClasseEspecieAcao();
                        // A DBNull column becomes an empty string through ToString, so each
                        // IsNullOrEmpty check skips NULL columns and leaves the entity's default
                        // value in place.
                        if (!String.IsNullOrEmpty(dataReader["NumeroSequencialDocumento"].ToString()))
                        {
                            // Like every numeric column here, the value is parsed from its string
                            // form with Idioma.Cultura instead of being cast.
                            retorno.Documento.NumeroSequencialDocumento = Int32.Parse(dataReader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(dataReader["NumeroIdentificacaoDireitoEspecieClasse"].ToString()))
                        {
                            retorno.NumeroIdentificacaoDireitoEspecieClasse = Int32.Parse(dataReader["NumeroIdentificacaoDireitoEspecieClasse"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(dataReader["CodigoEspecieAcao"].ToString()))
                        {
                            // Codes are parsed as Int64. A code of 0 is kept on the entity but not
                            // looked up, so its description stays unset.
                            retorno.CodigoEspecieAcao = Int64.Parse(dataReader["CodigoEspecieAcao"].ToString(), Idioma.Cultura);
                        	if (retorno.CodigoEspecieAcao != 0) {
                                // The lookup is keyed by configured language, domain version as a
                                // string, domain type, and the code narrowed to int through its
                                // string form; a code above Int32.MaxValue makes int.Parse throw.
                                // Example: code 3 with version 5 looks up option 3 of
                                // EspecieAcaoTrimestral in version "5".
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.EspecieAcaoTrimestral, int.Parse(retorno.CodigoEspecieAcao.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                // A null result means no matching domain option; the description
                                // is left unset and mapping continues with the next column.
                                if ( detalheDominio != null )
                                {
                                    retorno.DescricaoEspecieAcao = detalheDominio.DescricaoOpcaoDominio; 
                                }
						    }
                        }
                        if (!String.IsNullOrEmpty(dataReader["CodigoClasseAcaoPreferencial"].ToString()))
                        {
                            retorno.CodigoClasseAcaoPreferencial = Int64.Parse(dataReader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        	if (retorno.CodigoClasseAcaoPreferencial != 0) {
                                // Same lookup pattern, against ClasseAcaoPreferencialTrimestral
                                // for the preferred class code.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ClasseAcaoPreferencialTrimestral, int.Parse(retorno.CodigoClasseAcaoPreferencial.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if ( detalheDominio != null )
                                {
                                    retorno.DescricaoClasseAcaoPreferencial = detalheDominio.DescricaoOpcaoDominio; 
                                }
						    }
                        }
                        if (!String.IsNullOrEmpty(dataReader["PercentualTagAlong"].ToString()))
                        {
                            // Parsed as decimal with Idioma.Cultura, so the string form of the
                            // reader value must match the number format that culture expects.
                            retorno.PercentualTagAlong = Decimal.Parse(dataReader["PercentualTagAlong"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(dataReader["TextoDireitoDividendo"].ToString()))
                        {
                            retorno.TextoDireitoDividendo = dataReader["TextoDireitoDividendo"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorDireitoVoto"].ToString()))
                        {
                            retorno.IndicadorDireitoVoto = Int64.Parse(dataReader["IndicadorDireitoVoto"].ToString(), Idioma.Cultura);
                        	if (retorno.IndicadorDireitoVoto != 0) {
                                // The voting right code is looked up in DireitoAcaoPreferencial;
                                // of all the lookups here, only this domain type has no Trimestral
                                // suffix.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.DireitoAcaoPreferencial, int.Parse(retorno.IndicadorDireitoVoto.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if ( detalheDominio != null )
                                {
                                    retorno.DescricaoIndicadorDireitoVoto = detalheDominio.DescricaoOpcaoDominio; 
                                }
						    }
                        }
                        if ( !String.IsNullOrEmpty(dataReader["DescricaoVotoRestrito"].ToString()))
                        {
                            retorno.DescricaoVotoRestrito = dataReader["DescricaoVotoRestrito"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorConversibilidade"].ToString()))
                        {
                            retorno.IndicadorConversibilidade = Int64.Parse(dataReader["IndicadorConversibilidade"].ToString(), Idioma.Cultura);
                        	if (retorno.IndicadorConversibilidade != 0) {
                                // The conversibility indicator is resolved in
                                // IndicadorConversibilidadeTrimestral, with the same zero and null
                                // rules as the codes above.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.IndicadorConversibilidadeTrimestral, int.Parse(retorno.IndicadorConversibilidade.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if ( detalheDominio != null )
                                {
                                    retorno.DescricaoIndicadorConversibilidade = detalheDominio.DescricaoOpcaoDominio; 
                                }
						    }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial"].ToString()))
                        {
                            retorno.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = dataReader["DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorDireitoReembolsoCapital"].ToString()))
                        {
                            retorno.IndicadorDireitoReembolsoCapital = Int64.Parse(dataReader["IndicadorDireitoReembolsoCapital"].ToString(), Idioma.Cultura);
                        	if (retorno.IndicadorDireitoReembolsoCapital != 0) {
                                // The capital reimbursement indicator is resolved in
                                // DireitoReembolsoCapitalTrimestral.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.DireitoReembolsoCapitalTrimestral, int.Parse(retorno.IndicadorDireitoReembolsoCapital.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if ( detalheDominio != null )
                                {
                                    retorno.DescricaoIndicadorDireitoReembolsoCapital = detalheDominio.DescricaoOpcaoDominio; 
                                }
						    }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoCaracteristicaReembolsoCapital"].ToString()))
                        {
                            retorno.DescricaoCaracteristicaReembolsoCapital = dataReader["DescricaoCaracteristicaReembolsoCapital"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorRestricaoCirculacao"].ToString()))
                        {
                            retorno.IndicadorRestricaoCirculacao = Int64.Parse(dataReader["IndicadorRestricaoCirculacao"].ToString(), Idioma.Cultura);
                        	if (retorno.IndicadorRestricaoCirculacao != 0) {
                                // The circulation restriction indicator is resolved in
                                // IndicadorRestricaoCirculacaoAcaoTrimestral.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.IndicadorRestricaoCirculacaoAcaoTrimestral, int.Parse(retorno.IndicadorRestricaoCirculacao.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if ( detalheDominio != null )
                                {
                                    retorno.DescricaoIndicadorRestricaoCirculacao = detalheDominio.DescricaoOpcaoDominio; 
                                }
						    }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoRestricaoCirculacao"].ToString()))
                        {
                            retorno.DescricaoRestricaoCirculacao = dataReader["DescricaoRestricaoCirculacao"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoCondicaoAlteracaoDireito"].ToString()))
                        {
                            retorno.DescricaoCondicaoAlteracaoDireito = dataReader["DescricaoCondicaoAlteracaoDireito"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoOutraCaracteristicaRelevante"].ToString()))
                        {
                            retorno.DescricaoOutraCaracteristicaRelevante = dataReader["DescricaoOutraCaracteristicaRelevante"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IdentificadorDireitoClasseEspecieAcaoResgatavel"].ToString()))
                        {
                            if (DBNull.Value != dataReader["IdentificadorDireitoClasseEspecieAcaoResgatavel"])
                            {
                                // RetornarCampo<Int32> converts the column value to int, yielding
                                // 0 for DBNull; Convert.ToInt32 then keeps that int.
                                Int32 valorResgatavel = Convert.ToInt32(RetornarCampo<Int32>(dataReader["IdentificadorDireitoClasseEspecieAcaoResgatavel"]));

                                // Reverses the mapping done by Salvar and Atualizar: a stored 0
                                // becomes option 2, and any other value is used unchanged.
                                // Example: stored 0 gives 2, stored 1 gives 1.
                                valorResgatavel = valorResgatavel == 0 ? 2 : valorResgatavel;                                
                                // The code is written into the entity's current DetalheDominio. On
                                // the next line the property is replaced by whatever the domain
                                // lookup returns, so after this block it holds the lookup result.
                                retorno.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao = valorResgatavel;
                                retorno.IdentificacaoDireitoClasseEspecieAcaoResgatavel = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.IndicadorDireitoClasseEspecieAcaoResgatavelTrimestral, valorResgatavel, String.Empty, String.Empty);
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoFormulaCalculoResgatavel"].ToString()))
                        {
                            // The formula text is copied as stored, with no domain lookup.
                            retorno.DescHipotesedeResgate = dataReader["DescricaoFormulaCalculoResgatavel"].ToString();
                        }

                        // Marks the entity as loaded from the database; this is set only when a
                        // row was found.
                        retorno.TipoAcaoRealizada = TipoAcaoRealizada.Selecao;
                    }
                }

            }
            catch
            {
                // Any failure, including parse errors in the mapping above, propagates unchanged
                // after the finally closes the connection.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Lista um determinado Direito de Voto através do número sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">O número de sequência do documento. </param>
        /// <param name="numeroVersaoDominio">O número da versão do domínio</param>
        /// <returns>Uma coleção de Direitos por Espécie de Ação.</returns>
        public IList<DireitoClasseEspecieAcao> Listar(long numeroSequencialDocumento, int numeroVersaoDominio)
        {
            // A failure in ExecuteReader propagates before this is assigned. A returned list is
            // therefore never null, and a document without rows gives an empty list.
            IList<DireitoClasseEspecieAcao> retorno = null;
            DireitoClasseEspecieAcao direitoClasseEspecieAcao = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_DIR_ESPE_CLAS NumeroIdentificacaoDireitoEspecieClasse, ");
                sql.Append(" COD_ESPE_ACAO_CDA CodigoEspecieAcao, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" PERC_TAG_ALONG PercentualTagAlong, ");
                sql.Append(" TXT_DIR_DIVI TextoDireitoDividendo, ");
                sql.Append(" COD_DIR_VOTO IndicadorDireitoVoto, ");
                sql.Append(" DESC_VOTO_RSTR DescricaoVotoRestrito, ");
                sql.Append(" IND_CNVR IndicadorConversibilidade, ");
                sql.Append(" DESC_COND_CNVR_EFEI_CPSC DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial, ");
                sql.Append(" IND_DIR_REEM_CAPI IndicadorDireitoReembolsoCapital, ");
                sql.Append(" DESC_CRAC_REEM_CAPI DescricaoCaracteristicaReembolsoCapital, ");
                sql.Append(" IND_RSTR_CIRC IndicadorRestricaoCirculacao, ");
                sql.Append(" DESC_RSTR_CIRC DescricaoRestricaoCirculacao, ");
                sql.Append(" DESC_COND_ALTE_DIR DescricaoCondicaoAlteracaoDireito, ");
                sql.Append(" DESC_OUTR_CRAC_RLEV DescricaoOutraCaracteristicaRelevante ");
                sql.Append(", IND_DIR_CLAS_ESPE_ACAO_RESG IdentificadorDireitoClasseEspecieAcaoResgatavel");
                sql.Append(", DESC_FOML_CALC_RESG DescricaoFormulaCalculoResgatavel ");
                sql.Append(" FROM TFREDIR_CLAS_ESPE_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" ORDER BY COD_ESPE_ACAO_CDA, COD_CLAS_APRF ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // The list is created only after the reader has opened.
                    retorno = new List<DireitoClasseEspecieAcao>();
                    while (dataReader.Read())
                    {   
                        // A new DetalheDominioDados is built for every row, on the same Database
                        // that holds the open reader.
                        detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);
                        
                        // A fresh entity per row. Fields are mapped with the same null, zero and
                        // lookup rules as in Selecionar.
                        direitoClasseEspecieAcao = new DireitoClasseEspecieAcao();

                        if (!String.IsNullOrEmpty(dataReader["NumeroSequencialDocumento"].ToString()))
                        {
                            direitoClasseEspecieAcao.Documento.NumeroSequencialDocumento = Int32.Parse(dataReader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(dataReader["NumeroIdentificacaoDireitoEspecieClasse"].ToString()))
                        {
                            direitoClasseEspecieAcao.NumeroIdentificacaoDireitoEspecieClasse = Int32.Parse(dataReader["NumeroIdentificacaoDireitoEspecieClasse"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(dataReader["CodigoEspecieAcao"].ToString()))
                        {
                            direitoClasseEspecieAcao.CodigoEspecieAcao = Int64.Parse(dataReader["CodigoEspecieAcao"].ToString(), Idioma.Cultura);
                            if (direitoClasseEspecieAcao.CodigoEspecieAcao != 0)// busca o detalhe do domínio passando os parametros de CODIGO DOMINIO, CODIGO DETALHE DOMINIO
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.EspecieAcaoTrimestral, int.Parse(direitoClasseEspecieAcao.CodigoEspecieAcao.ToString(), Idioma.Cultura), string.Empty, string.Empty);                               
                                if (detalheDominio != null) // atribuicao do setter caso tenha encontrado o detalhe dominio. o null ocorre quando na busca do detalhe dominio nao foi retornado nenhum resultado
                                {
                                    direitoClasseEspecieAcao.DescricaoEspecieAcao = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["CodigoClasseAcaoPreferencial"].ToString()))
                        {
                            // The preferred class code follows the same rules as the species code
                            // above: parsed as Int64, looked up only when non-zero.
                            direitoClasseEspecieAcao.CodigoClasseAcaoPreferencial = Int64.Parse(dataReader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                            if (direitoClasseEspecieAcao.CodigoClasseAcaoPreferencial != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.ClasseAcaoPreferencialTrimestral, int.Parse(direitoClasseEspecieAcao.CodigoClasseAcaoPreferencial.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if (detalheDominio != null)
                                {
                                    direitoClasseEspecieAcao.DescricaoClasseAcaoPreferencial = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["PercentualTagAlong"].ToString()))
                        {
                            // Parsed with Idioma.Cultura, as in Selecionar.
                            direitoClasseEspecieAcao.PercentualTagAlong = Decimal.Parse(dataReader["PercentualTagAlong"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(dataReader["TextoDireitoDividendo"].ToString()))
                        {
                            direitoClasseEspecieAcao.TextoDireitoDividendo = dataReader["TextoDireitoDividendo"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorDireitoVoto"].ToString()))
                        {
                            direitoClasseEspecieAcao.IndicadorDireitoVoto = Int64.Parse(dataReader["IndicadorDireitoVoto"].ToString(), Idioma.Cultura);
                            if (direitoClasseEspecieAcao.IndicadorDireitoVoto != 0)
                            {
                                // Same domain type for the voting right as in Selecionar.
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.DireitoAcaoPreferencial, int.Parse(direitoClasseEspecieAcao.IndicadorDireitoVoto.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if (detalheDominio != null)
                                {
                                    direitoClasseEspecieAcao.DescricaoIndicadorDireitoVoto = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoVotoRestrito"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescricaoVotoRestrito = dataReader["DescricaoVotoRestrito"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorConversibilidade"].ToString()))
                        {
                            direitoClasseEspecieAcao.IndicadorConversibilidade = Int64.Parse(dataReader["IndicadorConversibilidade"].ToString(), Idioma.Cultura);
                            if (direitoClasseEspecieAcao.IndicadorConversibilidade != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.IndicadorConversibilidadeTrimestral, int.Parse(direitoClasseEspecieAcao.IndicadorConversibilidade.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if (detalheDominio != null)
                                {
                                    direitoClasseEspecieAcao.DescricaoIndicadorConversibilidade = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = dataReader["DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorDireitoReembolsoCapital"].ToString()))
                        {
                            direitoClasseEspecieAcao.IndicadorDireitoReembolsoCapital = Int64.Parse(dataReader["IndicadorDireitoReembolsoCapital"].ToString(), Idioma.Cultura);
                            if (direitoClasseEspecieAcao.IndicadorDireitoReembolsoCapital != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.DireitoReembolsoCapitalTrimestral, int.Parse(direitoClasseEspecieAcao.IndicadorDireitoReembolsoCapital.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if (detalheDominio != null)
                                {
                                    direitoClasseEspecieAcao.DescricaoIndicadorDireitoReembolsoCapital = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoCaracteristicaReembolsoCapital"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescricaoCaracteristicaReembolsoCapital = dataReader["DescricaoCaracteristicaReembolsoCapital"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["IndicadorRestricaoCirculacao"].ToString()))
                        {
                            direitoClasseEspecieAcao.IndicadorRestricaoCirculacao = Int64.Parse(dataReader["IndicadorRestricaoCirculacao"].ToString(), Idioma.Cultura);
                            if (direitoClasseEspecieAcao.IndicadorRestricaoCirculacao != 0)
                            {
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.IndicadorRestricaoCirculacaoAcaoTrimestral, int.Parse(direitoClasseEspecieAcao.IndicadorRestricaoCirculacao.ToString(), Idioma.Cultura), string.Empty, string.Empty);
                                if (detalheDominio != null)
                                {
                                    direitoClasseEspecieAcao.DescricaoIndicadorRestricaoCirculacao = detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoRestricaoCirculacao"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescricaoRestricaoCirculacao = dataReader["DescricaoRestricaoCirculacao"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoCondicaoAlteracaoDireito"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescricaoCondicaoAlteracaoDireito = dataReader["DescricaoCondicaoAlteracaoDireito"].ToString();
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoOutraCaracteristicaRelevante"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescricaoOutraCaracteristicaRelevante = dataReader["DescricaoOutraCaracteristicaRelevante"].ToString();
                        }
                        // Marks each listed entity as loaded from the database.
                        direitoClasseEspecieAcao.TipoAcaoRealizada = TipoAcaoRealizada.Selecao;
                        if (!String.IsNullOrEmpty(dataReader["IdentificadorDireitoClasseEspecieAcaoResgatavel"].ToString()))
                        {
                            if (DBNull.Value != dataReader["IdentificadorDireitoClasseEspecieAcaoResgatavel"])
                            {
                                // A new DetalheDominio receives the option code before the lookup
                                // result replaces it, two lines further down.
                                direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel = new DetalheDominio();

                                Int32 valorResgatavel = Convert.ToInt32(RetornarCampo<Int32>(dataReader["IdentificadorDireitoClasseEspecieAcaoResgatavel"]));

                                // Same 0-to-2 mapping as in Selecionar.
                                valorResgatavel = valorResgatavel == 0 ? 2 : valorResgatavel;                                
                                direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao = valorResgatavel;
                                // Example: stored 1 looks up option 1 and sets
                                // IndicadorSeResgatavel to true below; stored 0 becomes 2 and sets
                                // it to false.
                                direitoClasseEspecieAcao.IdentificacaoDireitoClasseEspecieAcaoResgatavel = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), TipoDominio.IndicadorDireitoClasseEspecieAcaoResgatavelTrimestral, valorResgatavel, String.Empty, String.Empty);

                                //Retorno de indicador para ser utilizado na montagem do grid.
                                direitoClasseEspecieAcao.IndicadorSeResgatavel = valorResgatavel == 1 ? true : false;
                            }
                        }
                        if (!String.IsNullOrEmpty(dataReader["DescricaoFormulaCalculoResgatavel"].ToString()))
                        {
                            direitoClasseEspecieAcao.DescHipotesedeResgate = dataReader["DescricaoFormulaCalculoResgatavel"].ToString();
                        }

                        // Entities are added in reader order, which the ORDER BY sets to species
                        // code first and preferred class code second.
                        retorno.Add(direitoClasseEspecieAcao);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Transforma o valor nulo no tipo especificado, caso não seja nulo converte no tipo em especifico
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="valor">O valor que será transformado</param>
        /// <returns>Transfomação segundo o chamada no método</returns>
        protected static T RetornarCampo<T>(object valor)
        {
            T retorno;

            // Null and DBNull both give default(T), for example 0 for Int32, so a caller cannot
            // tell a stored 0 from a missing value.
            if (valor == null || valor == DBNull.Value)
            {
                return default(T);
            }

            try
            {
                // Convert.ChangeType converts through IConvertible. Example: a decimal 1 becomes
                // Int32 1 and the string "3" becomes 3; a value that cannot convert throws
                // InvalidCastException, FormatException or OverflowException.
                retorno = (T)Convert.ChangeType(valor, typeof(T));
            }
            catch (Exception ex)
            {
                // The conversion failure is passed on to the caller.
                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Retorna o total de registros para um Bloco de Direito de Voto
        /// </summary>
        /// <param name="numeroSequencialDocumento">O número de sequência do documento.</param>
        /// <returns>O número de registros para este Direito de Voto.</returns>
        /// <exception cref="Exception">Propaga quando ocorrer erro no método</exception>.
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Replaced by the count; on failure the exception is rethrown, so -1 is not returned.
            long retorno = -1;

            try
            {
                StringBuilder sql = new StringBuilder();
                // Counts all rows of the document; a document without rows gives 0.
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREDIR_CLAS_ESPE_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar is parsed through its string form as Int64.
                retorno = Int64.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Metodo Overload criado para ser utilizado pelo InformeTrimestral
        /// </summary>
        /// <remarks>Versão 1.0.3.0</remarks>
        public int Salvar(DireitoClasseEspecieAcao direito, int codigoTipoDocumento)
        {
            // Stores the document type on the instance before delegating, so the one-argument
            // Salvar sees it. The value stays set for every later call on this instance.
            this._codigoTipoDocumento = codigoTipoDocumento;

            return this.Salvar(direito);
        }

        /// <summary>
        /// Metodo Overload criado para ser utilizado pelo InformeTrimestral
        /// </summary>
        /// <remarks>Versão 1.0.3.0</remarks>
        public void Atualizar(DireitoClasseEspecieAcao direito, DireitoClasseEspecieAcao direitoAnterior, int codigoTipoDocumento)
        {
            // Same as the Salvar overload: the type is stored first and stays on the instance, so
            // the two-argument Atualizar builds the matching SET clause.
            this._codigoTipoDocumento = codigoTipoDocumento;

            this.Atualizar(direito, direitoAnterior);
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The connection is closed only when disposing from code and not already disposed.
            // base.Dispose runs in the finally even if closing throws.
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        this.FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Fecha a conexão com o Banco de Dados caso esteja aberta.
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection is set or it is already closed, so it can run after
            // every statement and again from Dispose.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    // Only closes the connection; the object stays referenced by _conexao and is
                    // not disposed here.
                    _conexao.Close();
                }
            }
        }

        #endregion Métodos Privados
    }
}
