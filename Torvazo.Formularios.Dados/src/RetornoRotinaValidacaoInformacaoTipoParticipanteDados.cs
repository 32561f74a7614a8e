/*
 * Reads and writes rows of the TFRERETO_ROT_VALD_INFO_PAR table, mapping each row to a
 * RetornoRotinaValidacaoInformacaoTipoParticipante whose six key columns come from its
 * GrupoQuadroCampo, VersaoGrupoQuadroCampo and CompanhiaAberta parts. Every method builds a SQL
 * string, hands it to the inherited Database with CreateSqlStringCommand, binds named parameters
 * with AddInParameter, and then runs ExecuteNonQuery or ExecuteReader. These later calls take no
 * command argument, so they rely on the command state Database holds from the last
 * CreateSqlStringCommand. The calls for one operation must therefore stay in that order, and one
 * instance should not run two operations at once. The constructor accepts only a matching
 * signature string. Dispose and Salvar close the connection held in _conexao when it is open.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using System.Data;
using System.Collections;



namespace Torvazo.Formularios.Dados {

    /// <summary>
    /// Data access class built on DadosBase, which supplies the Database used by every query here
    /// and the Dispose pattern overridden below.
    /// </summary>
    public class RetornoRotinaValidacaoInformacaoTipoParticipanteDados : DadosBase {

        #region Construtor

        /// <summary>
        /// Fixed value that the constructor compares with the signature supplied by the caller; the
        /// contents of the string have no meaning in this class beyond that comparison.
        /// </summary>
        private const string ASSINATURA = "FC4B0600-9D9C-4e18-8966-670CB4E81090";

        /// <summary>
        /// The base constructor runs first with the database and the signature, and only then is
        /// the signature checked here.
        /// </summary>
        public RetornoRotinaValidacaoInformacaoTipoParticipanteDados(Database database, string assinatura) : base(database, assinatura) {
            // C# string inequality is ordinal and case-sensitive, so a value that differs only in
            // letter case also fails. A null signature fails too, and every failure throws a plain
            // Exception.
            if (ASSINATURA != assinatura) {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Connection that FecharConexao closes. It is checked for null before use, so closing is
        /// skipped when no connection object is held.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Guard read by Dispose: the connection is closed only while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true). It skips the close
        /// during finalization, when other managed objects may already be gone.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                if (!_isDisposed) {
                    // The disposing flag separates a call from user code from one made during
                    // finalization; only the first closes the connection.
                    if (disposing) {
                        FecharConexao();
                    }
                }
            } catch {
                throw;
            } finally {
                // Placed in finally so the base class cleanup still runs even when closing the
                // connection throws. That exception then propagates after the base cleanup.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao when it exists and is not already closed. A null connection or one
        /// already closed makes this a no-op, so repeated calls do no harm.
        /// </summary>
        private void FecharConexao() {
            if (_conexao != null) {
                // Any state other than Closed (for example Open or Broken) leads to Close.
                if (_conexao.State != ConnectionState.Closed) {
                    _conexao.Close();
                }
            }
        }

        #endregion
       
        #region Métodos Públicos

        /// <summary>
        /// Este método objetiva princPalmente inserir as informações do(s) retorno(s) da validação das informações
        /// conforme o tipo de participante no repositório de dados.
        /// Data Cria??o: 19/08/2009
        /// </summary>
        /// <param name="retornoRotinaValidacaoInformacaoTipoParticipante">Objeto que contém as informações das três chaves que permitem inserir no repositório de dados.
        /// Retorno da rotina de validação da informação conforme o tipo de participante.</param>
        public void Salvar(RetornoRotinaValidacaoInformacaoTipoParticipante retornoRotinaValidacaoInformacaoTipoParticipante) {

            // A null entity is rejected before any command is built. Null parts inside it
            // (GrupoQuadroCampo, VersaoGrupoQuadroCampo, CompanhiaAberta) are not checked and fail
            // when parameters are bound below.
            if (retornoRotinaValidacaoInformacaoTipoParticipante == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try {

                #region Definição e atribuição de parametros

                // The statement is built as fixed text with named placeholders. All values reach
                // the database only through the AddInParameter calls that follow.
                StringBuilder cmd = new StringBuilder();

                cmd.Append(" INSERT INTO TFRERETO_ROT_VALD_INFO_PAR ( ");
                cmd.Append(" COD_GRUP_QDRO_CAMP, ");
                cmd.Append(" NUM_VERS_GRUP_QDRO_CAMP, ");
                cmd.Append(" COD_TIPO_GRUP_QDRO_CAMP, ");
                cmd.Append(" COD_TIPO_DOCM, ");
                cmd.Append(" COD_CATG_EMSS, ");
                cmd.Append(" COD_TIPO_PAR, ");
                cmd.Append(" COD_VALD_INFO_NAO_SATI, ");
                cmd.Append(" COD_VALD_INFO_NAO_PENC ");
                cmd.Append(" ) VALUES ( ");
                cmd.Append(" @CodigoGrupoQuadroCampo, ");
                cmd.Append(" @NumeroVersaoGrupoQuadroCampo, ");
                cmd.Append(" @CodigoTipoGrupoQuadroCampo, ");
                cmd.Append(" @CodigoTipoDocumento, ");
                cmd.Append(" @CodigoCategoriaEmissor, ");
                cmd.Append(" @CodigoTipoParticipante, ");
                cmd.Append(" @CodigoValidacaoInformacaoNaoSatisfatoria, ");
                cmd.Append(" @CodigoValidacaoInformacaoNaoPreenchida ");
                cmd.Append(" ) ");

                // This must run before any AddInParameter call, because the parameters are
                // attached to the command created here. Each placeholder name in the text must
                // match a parameter name exactly.
                Database.CreateSqlStringCommand(cmd.ToString());
                // The eight parameters mirror the eight columns in column order. The first six
                // form the row key that Atualizar and Selecionar later match on, and the last two
                // hold the validation codes.
                Database.AddInParameter("@CodigoGrupoQuadroCampo", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                // CodigoTipoGrupoQuadroCampo is bound as whatever type the entity exposes; the
                // reading methods fill it from the column as a string.
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumento", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta.CodigoCategoriaEmissor);
                // CompanhiaAberta is cast to RegistroNorrovio to reach CodigoTipoParticipante; if the
                // object held there is not a RegistroNorrovio, the cast throws InvalidCastException
                // before the command runs.
                Database.AddInParameter("@CodigoTipoParticipante", ((RegistroNorrovio)retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta).CodigoTipoParticipante);
                // The two validation codes are bound as the entity holds them. The reading methods
                // treat these two columns as nullable, unlike the six key columns.
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoSatisfatoria", retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoPreenchida", retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida);

                #endregion

                // The affected row count is discarded. A failure such as a duplicate key reaches
                // the caller through the rethrow below.
                Database.ExecuteNonQuery();

            } catch (Exception) {
                throw;
            } finally {
                // Runs after both success and failure, so the connection held in _conexao is
                // closed before Salvar returns or its exception propagates.
                FecharConexao();
            }
        }

        /// <summary>
        /// Este método objetiva princPalmente atualizar o RetornoRotinaValidacaoInformacaoTipoParticipante no repositório de dados.
        /// Data Cria??o: 19/08/2009
        /// </summary>
        /// <param name="retornoRotinaValidacaoInformacaoTipoParticipante">Objeto que contém as informações atualizadas do RetornoRotinaValidacaoInformacaoTipoParticipante.
        /// Retorno da rotina de validação da informação conforme o tipo de participante.</param>
        public void Atualizar(RetornoRotinaValidacaoInformacaoTipoParticipante retornoRotinaValidacaoInformacaoTipoParticipante,
                              RetornoRotinaValidacaoInformacaoTipoParticipante retornoRotinaValidacaoInformacaoTipoParticipanteAnterior) {

            // Both the new state and the previous state are required. The previous object supplies
            // the WHERE key and the new object supplies every SET value.
            if (retornoRotinaValidacaoInformacaoTipoParticipante == null || retornoRotinaValidacaoInformacaoTipoParticipanteAnterior == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try {


                #region Definição e atribuição de parametros

                StringBuilder cmd = new StringBuilder();


                // All eight columns, key columns included, are overwritten. Changing a key is
                // therefore done in place: with a previous version number of 2 and a new one of 3,
                // the matched row ends up with version 3.
                cmd.Append(" UPDATE TFRERETO_ROT_VALD_INFO_PAR SET ");
                cmd.Append(" COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo, ");
                cmd.Append(" NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                cmd.Append(" COD_CATG_EMSS = @CodigoCategoriaEmissor, ");
                cmd.Append(" COD_TIPO_PAR = @CodigoTipoParticipante, ");
                cmd.Append(" COD_VALD_INFO_NAO_SATI = @CodigoValidacaoInformacaoNaoSatisfatoria, ");
                cmd.Append(" COD_VALD_INFO_NAO_PENC = @CodigoValidacaoInformacaoNaoPreenchida ");
                // The row is located only by the six key values taken from the previous object. If
                // no row matches, zero rows change and no error is raised here.
                cmd.Append(" WHERE COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampoAnterior ");
                cmd.Append(" AND NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampoAnterior ");
                cmd.Append(" AND COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampoAnterior ");
                cmd.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                cmd.Append(" AND COD_CATG_EMSS = @CodigoCategoriaEmissorAnterior ");
                cmd.Append(" AND COD_TIPO_PAR = @CodigoTipoParticipanteAnterior ");

                // As in Salvar, the command is created before any parameter is added. The
                // new-value and previous-value parameters are then attached to this same command.
                Database.CreateSqlStringCommand(cmd.ToString());

                Database.AddInParameter("@CodigoGrupoQuadroCampo", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumento", retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoTipoParticipante", ((RegistroNorrovio)retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta).CodigoTipoParticipante);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoSatisfatoria", retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoPreenchida", retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida);

                // The suffix Anterior keeps these six key parameters apart from the SET parameters
                // of the same columns, because both sets are bound to one command.
                Database.AddInParameter("@CodigoGrupoQuadroCampoAnterior", retornoRotinaValidacaoInformacaoTipoParticipanteAnterior.GrupoQuadroCampo.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampoAnterior", retornoRotinaValidacaoInformacaoTipoParticipanteAnterior.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampoAnterior", retornoRotinaValidacaoInformacaoTipoParticipanteAnterior.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", retornoRotinaValidacaoInformacaoTipoParticipanteAnterior.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissorAnterior", retornoRotinaValidacaoInformacaoTipoParticipanteAnterior.CompanhiaAberta.CodigoCategoriaEmissor);
                // Same cast as for the new values: the previous object must also hold a
                // RegistroNorrovio in CompanhiaAberta, or the update fails with InvalidCastException.
                Database.AddInParameter("@CodigoTipoParticipanteAnterior", ((RegistroNorrovio)retornoRotinaValidacaoInformacaoTipoParticipanteAnterior.CompanhiaAberta).CodigoTipoParticipante);

                #endregion

                // The affected row count is ignored, so callers cannot tell from this method
                // whether any row matched. Exceptions are rethrown unchanged, keeping the original
                // stack.
                Database.ExecuteNonQuery();

            } catch {
                throw;
            }
        }

        /// <summary>
        /// Este método objetiva princPalmente selecionar um único RetornoRotinaValidacaoInformacaoTipoParticipante no repositório de dados.
        /// Data Cria??o: 19/08/2009
        /// </summary>
        /// <param name="codigoGrupoQuadroCampo">Código do grupo do quadro de campos.</param>
        /// <param name="numeroVersaoGrupoQuadroCampo">Número da versão do grupo do quadro de campos.</param>
        /// <param name="codigoTipoGrupoQuadroCampo">Tipo do grupo do quadro de campos.</param>
        /// <param name="codigoTipoDocumento">Tipo do documento.</param>
        /// <param name="codigoCategoriaEmissor">Código da categoria do emissor.</param>
        /// <param name="codigoTipoParticipante">Código do tipo de participante.</param>
        /// <returns>Retorna um único objeto do tipo RetornoRotinaValidacaoInformacaoTipoParticipante.</returns>
        public RetornoRotinaValidacaoInformacaoTipoParticipante Selecionar(Int32 codigoGrupoQuadroCampo, Int32 numeroVersaoGrupoQuadroCampo,
                                                                           Int32 codigoTipoGrupoQuadroCampo, Int32 codigoTipoDocumento,
                                                                           Int32 codigoCategoriaEmissor, Int32 codigoTipoParticipante) {

            // Stays null unless a row is read, so null is what callers get when no row matches all
            // six keys.
            RetornoRotinaValidacaoInformacaoTipoParticipante retornoRotinaValidacaoInformacaoTipoParticipante = null;

            try {

                #region Definição e atribuição de parametros

                StringBuilder cmd = new StringBuilder();

                // Columns are aliased to the entity property names, and the reader below looks
                // values up by these aliases rather than by the raw column names.
                cmd.Append(" SELECT ");
                cmd.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                cmd.Append(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                cmd.Append(" COD_CATG_EMSS CodigoCategoriaEmissor, ");
                cmd.Append(" COD_TIPO_PAR CodigoTipoParticipante, ");
                cmd.Append(" COD_VALD_INFO_NAO_SATI CodigoValidacaoInformacaoNaoSatisfatoria, ");
                cmd.Append(" COD_VALD_INFO_NAO_PENC CodigoValidacaoInformacaoNaoPreenchida ");
                cmd.Append(" FROM TFRERETO_ROT_VALD_INFO_PAR ");
                cmd.Append(" WHERE COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo ");
                cmd.Append(" AND NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                cmd.Append(" AND COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");
                cmd.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                cmd.Append(" AND COD_CATG_EMSS = @CodigoCategoriaEmissor ");
                // Filtering on all six key columns picks out at most the rows with that exact key.
                // Only the first row read is mapped in any case.
                cmd.Append(" AND COD_TIPO_PAR = @CodigoTipoParticipante ");
                
                Database.CreateSqlStringCommand(cmd.ToString());

                Database.AddInParameter("@CodigoGrupoQuadroCampo", codigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", codigoCategoriaEmissor);
                Database.AddInParameter("@CodigoTipoParticipante", codigoTipoParticipante);

                #endregion

                // The using block disposes the reader after the first row is mapped, even when
                // parsing throws.
                using (IDataReader reader = Database.ExecuteReader()) {
                    // A single Read means only the first matching row is returned and any further
                    // rows are ignored.
                    if (reader.Read()) {
                        // The mapping below writes through GrupoQuadroCampo,
                        // VersaoGrupoQuadroCampo and CompanhiaAberta without creating them. It
                        // assumes the entity constructor sets these parts up, with CompanhiaAberta
                        // holding a RegistroNorrovio for the cast further down.
                        retornoRotinaValidacaoInformacaoTipoParticipante = new RetornoRotinaValidacaoInformacaoTipoParticipante();
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoGrupoQuadroCampo = Int32.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = Int32.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        // Read as a string with no parse, unlike the other key columns. For each
                        // Int32.Parse column, a database null becomes an empty string and throws
                        // FormatException, and a value outside the Int32 range throws
                        // OverflowException.
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = Int32.Parse(reader["CodigoTipoDocumento"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta.CodigoCategoriaEmissor = Int32.Parse(reader["CodigoCategoriaEmissor"].ToString());
                        ((RegistroNorrovio)retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta).CodigoTipoParticipante = Int32.Parse(reader["CodigoTipoParticipante"].ToString());

                        // Only these two columns are tested for DBNull. When one is null, the
                        // property keeps whatever value the new entity already had instead of
                        // failing in Int32.Parse.
                        if (reader["CodigoValidacaoInformacaoNaoSatisfatoria"] != DBNull.Value) {
                            retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria = Int32.Parse(reader["CodigoValidacaoInformacaoNaoSatisfatoria"].ToString());
                        }
                        if (reader["CodigoValidacaoInformacaoNaoPreenchida"] != DBNull.Value) {
                            retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida = Int32.Parse(reader["CodigoValidacaoInformacaoNaoPreenchida"].ToString());
                        }
                    }
                }
            } catch (Exception) {
                throw;
            }

            // Returns either a fully mapped entity or null. Exceptions are never swallowed,
            // because the catch above only rethrows.
            return retornoRotinaValidacaoInformacaoTipoParticipante;
        }

        ///<summary>
        ///Este método objetiva princPalmente listar todos os registros da Entidade RetornoRotinaValidacaoInformacaoTipoParticipante presentes no repositório de dados.
        ///Data Cria??o: 19/08/2009
        ///</summary>
        ///<returns>Objeto do tipo lista de RetornoRotinaValidacaoInformacaoTipoParticipante</returns>
        public IList<RetornoRotinaValidacaoInformacaoTipoParticipante> Listar() {

            // Assigned only once the reader is open. Because exceptions are rethrown, any normal
            // return carries a list, never null.
            IList<RetornoRotinaValidacaoInformacaoTipoParticipante> lstRetornoRotinaValidacaoInformacaoTipoParticipante = null;

            try {

                #region Definição e atribuição de parametros

                StringBuilder cmd = new StringBuilder();

                cmd.Append(" SELECT ");
                cmd.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                cmd.Append(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                cmd.Append(" COD_CATG_EMSS CodigoCategoriaEmissor, ");
                cmd.Append(" COD_TIPO_PAR CodigoTipoParticipante, ");
                cmd.Append(" COD_VALD_INFO_NAO_SATI CodigoValidacaoInformacaoNaoSatisfatoria, ");
                cmd.Append(" COD_VALD_INFO_NAO_PENC CodigoValidacaoInformacaoNaoPreenchida ");
                // Has no WHERE clause, so every row in the table is read into memory; the order is
                // whatever the database returns.
                cmd.Append(" FROM TFRERETO_ROT_VALD_INFO_PAR ");
                
                Database.CreateSqlStringCommand(cmd.ToString());
                #endregion

                // The reader is disposed when the loop ends or when parsing any row throws. In
                // that case the rows mapped so far are discarded with the exception.
                using (IDataReader reader = Database.ExecuteReader()) {
                    // The list is created before the loop, so an empty table yields an empty list
                    // rather than null.
                    lstRetornoRotinaValidacaoInformacaoTipoParticipante = new List<RetornoRotinaValidacaoInformacaoTipoParticipante>();
                    while (reader.Read()) {

                        RetornoRotinaValidacaoInformacaoTipoParticipante retornoRotinaValidacaoInformacaoTipoParticipante = new RetornoRotinaValidacaoInformacaoTipoParticipante();
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoGrupoQuadroCampo = Int32.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = Int32.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = Int32.Parse(reader["CodigoTipoDocumento"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta.CodigoCategoriaEmissor = Int32.Parse(reader["CodigoCategoriaEmissor"].ToString());
                        ((RegistroNorrovio)retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta).CodigoTipoParticipante = Int32.Parse(reader["CodigoTipoParticipante"].ToString());

                        if (reader["CodigoValidacaoInformacaoNaoSatisfatoria"] != DBNull.Value) {
                            retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria = Int32.Parse(reader["CodigoValidacaoInformacaoNaoSatisfatoria"].ToString());
                        }
                        if (reader["CodigoValidacaoInformacaoNaoPreenchida"] != DBNull.Value) {
                            retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida = Int32.Parse(reader["CodigoValidacaoInformacaoNaoPreenchida"].ToString());
                        }

                        lstRetornoRotinaValidacaoInformacaoTipoParticipante.Add(retornoRotinaValidacaoInformacaoTipoParticipante);
                    }
                }
            } catch (Exception) {
                throw;
            }

            // Holds one entity per row, mapped the same way as in Selecionar, including the DBNull
            // handling of the two validation codes.
            return lstRetornoRotinaValidacaoInformacaoTipoParticipante;
        }

        /// <summary>
        /// Este método objetiva princPalmente listar os RetornoRotinaValidacaoInformacaoTipoParticipante no repositório de dados conforme os parâmetros de entrada.
        /// Data Cria??o: 19/08/2009
        /// </summary>
        /// <param name="codigoCategoriaEmissor">Código da categoria do emissor.</param>
        /// <param name="codigoTipoParticipante">Código do tipo de participante.</param>
        /// <returns>Retorna um objeto do tipo IList de RetornoRotinaValidacaoInformacaoTipoParticipante.</returns>
        public IList<RetornoRotinaValidacaoInformacaoTipoParticipante> Listar(Int32 codigoCategoriaEmissor, Int32 codigoTipoParticipante) {

            // As in the parameterless Listar, this is replaced by an empty or filled list before
            // any normal return.
            IList<RetornoRotinaValidacaoInformacaoTipoParticipante> lstRetornoRotinaValidacaoInformacaoTipoParticipante = null;

            try {

                #region Definição e atribuição de parametros

                StringBuilder cmd = new StringBuilder();

                cmd.Append(" SELECT ");
                cmd.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                cmd.Append(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                cmd.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                cmd.Append(" COD_CATG_EMSS CodigoCategoriaEmissor, ");
                cmd.Append(" COD_TIPO_PAR CodigoTipoParticipante, ");
                cmd.Append(" COD_VALD_INFO_NAO_SATI CodigoValidacaoInformacaoNaoSatisfatoria, ");
                cmd.Append(" COD_VALD_INFO_NAO_PENC CodigoValidacaoInformacaoNaoPreenchida ");
                cmd.Append(" FROM TFRERETO_ROT_VALD_INFO_PAR ");
                // Filters on two of the six key columns. For example, Listar(3, 5) returns every
                // row with COD_CATG_EMSS 3 and COD_TIPO_PAR 5, whatever its group, version or
                // document type.
                cmd.Append(" WHERE COD_CATG_EMSS = @CodigoCategoriaEmissor ");
                cmd.Append(" AND COD_TIPO_PAR = @CodigoTipoParticipante ");

                Database.CreateSqlStringCommand(cmd.ToString());
                Database.AddInParameter("@CodigoCategoriaEmissor", codigoCategoriaEmissor);
                Database.AddInParameter("@CodigoTipoParticipante", codigoTipoParticipante);

                #endregion

                // Parameters are already bound at this point. The reader is disposed at the end of
                // the block, including when a row fails to parse.
                using (IDataReader reader = Database.ExecuteReader()) {
                    // No match gives an empty list, so callers can iterate the result without a
                    // null check.
                    lstRetornoRotinaValidacaoInformacaoTipoParticipante = new List<RetornoRotinaValidacaoInformacaoTipoParticipante>();
                    while (reader.Read()) {

                        RetornoRotinaValidacaoInformacaoTipoParticipante retornoRotinaValidacaoInformacaoTipoParticipante = new RetornoRotinaValidacaoInformacaoTipoParticipante();

                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoGrupoQuadroCampo = Int32.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = Int32.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        retornoRotinaValidacaoInformacaoTipoParticipante.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = Int32.Parse(reader["CodigoTipoDocumento"].ToString());
                        retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta.CodigoCategoriaEmissor = Int32.Parse(reader["CodigoCategoriaEmissor"].ToString());
                        ((RegistroNorrovio)retornoRotinaValidacaoInformacaoTipoParticipante.CompanhiaAberta).CodigoTipoParticipante = Int32.Parse(reader["CodigoTipoParticipante"].ToString());

                        if (reader["CodigoValidacaoInformacaoNaoSatisfatoria"] != DBNull.Value) {
                            retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria = Int32.Parse(reader["CodigoValidacaoInformacaoNaoSatisfatoria"].ToString());
                        }
                        if (reader["CodigoValidacaoInformacaoNaoPreenchida"] != DBNull.Value) {
                            retornoRotinaValidacaoInformacaoTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida = Int32.Parse(reader["CodigoValidacaoInformacaoNaoPreenchida"].ToString());
                        }

                        lstRetornoRotinaValidacaoInformacaoTipoParticipante.Add(retornoRotinaValidacaoInformacaoTipoParticipante);
                    }
                }
            } catch (Exception) {
                throw;
            }

            // Each element is a separate entity with its own parts, filled from one row in reader
            // order.
            return lstRetornoRotinaValidacaoInformacaoTipoParticipante;
        }
        
        #endregion
    }
}
