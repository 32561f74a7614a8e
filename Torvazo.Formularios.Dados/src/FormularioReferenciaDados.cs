/*
 * Maps FormularioReferencia entities to rows of TFREFRML_REF and back, using the Database object
 * inherited from DadosBase. It supports insert, delete, update, single-row and full-table reads, a
 * narrow read and write of the IND_EXIS_AUD column, and a row count. Each method builds a SQL
 * string, passes it to Database.CreateSqlStringCommand, binds named parameters with AddInParameter
 * and then executes, so Database holds the current command between those calls and they must run
 * in that order. Rows are keyed by NUM_SEQ_DOCM, taken from the entity's
 * Documento.NumeroSequencialDocumento. Most methods end in a finally that calls FecharConexao, and
 * Selecionar can also attach the newest row of TFRECTRL_VERS_SIST through SelecionarUltimaVersao.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados {
    /// <summary>
    /// An instance exists only after the constructor's signature check passes; after that, every
    /// method reuses the same Database, building a fresh command on it before binding parameters
    /// and executing.
    /// </summary>
    public class FormularioReferenciaDados : DadosBase {
        /// <summary>
        /// The constructor compares the incoming assinatura against this constant with string !=,
        /// which is an exact, case-sensitive match, so any other value, including null, makes
        /// construction throw.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// Closed by FecharConexao when it is set and not already closed; the SQL commands
        /// themselves are issued through Database.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor receives the same database and assinatura before the signature test
        /// below runs, and Database is then assigned to the given instance.
        /// </summary>
        public FormularioReferenciaDados(Database database, string assinatura)
            : base(database, assinatura) {
            Database = database;

            // A mismatch throws a general Exception with a Portuguese message, and because the
            // constructor never completes, no usable instance is returned.
            if (ASSINATURA != assinatura) {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Insere o registro na tabela. 
        /// </summary>
        /// <param name="formularioReferencia"></param>
        public void Salvar(FormularioReferencia formularioReferencia) {
            // Only the argument itself is checked here; Documento and
            // PaisConstituicaoHistoricoEmissor are dereferenced while binding, so both must also
            // be non-null or a NullReferenceException is raised before ExecuteNonQuery writes
            // anything.
            if (formularioReferencia == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try {
                StringBuilder _sql = new StringBuilder();

                // The column list and the VALUES list are matched by position, so adding or moving
                // a column means editing both lists and adding an AddInParameter call with the
                // same placeholder name.
                _sql.Append(" INSERT INTO TFREFRML_REF ( ");
                _sql.Append(" NUM_SEQ_DOCM, ");
                _sql.Append(" COD_CATG_EMSS, ");
                _sql.Append(" COD_TIPO_INFO_FINA, ");
                _sql.Append(" DATA_CNST_HIST_EMSS, ");
                _sql.Append(" DESC_FORM_CNST_HIST_EMSS, ");
                _sql.Append(" IND_UTIL_TAB_OUTR_PAIS, ");
                _sql.Append(" COD_PAIS_CNST_HIST_EMSS, ");
                _sql.Append(" DATA_PRZ_DURA_HIST_EMSS, ");
                _sql.Append(" DATA_REG_NORROVIO_HIST_EMSS, ");
                _sql.Append(" IND_REQ_REG_NORROVIO_HIST_EMSS, ");
                _sql.Append(" IND_EXIS_AUD, ");
                _sql.Append(" IND_EXIS_REG_DIST_PUB ");
                _sql.Append(" ) VALUES ( ");
                _sql.Append(" @NumeroSequencialDocumento, ");
                _sql.Append(" @CodigoCategoriaEmissor, ");
                _sql.Append(" @CodigoTipoInformacaoFinanceira, ");
                _sql.Append(" @DataConstituicaoHistoricoEmissor, ");
                _sql.Append(" @DescricaoFormaConstituicaoHistoricoEmissor, ");
                _sql.Append(" @IndicadorUtilizacaoTabelaOutroPais, ");
                _sql.Append(" @PaisConstituicaoHistoricoEmissor, ");
                _sql.Append(" @DataPrazoDuracaoHistoricoEmissor, ");
                _sql.Append(" @DataRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" @IndicadorRequisicaoRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" @IndicadorExistenciaAuditor, ");
                _sql.Append(" @IndicadorExRegDistrPublica ");
                _sql.Append(" ) ");

                // CreateSqlStringCommand must come first, because the AddInParameter calls attach
                // to the command it leaves on Database and ExecuteNonQuery runs that command.
                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", formularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", formularioReferencia.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", formularioReferencia.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@DataConstituicaoHistoricoEmissor", formularioReferencia.DataConstituicaoHistoricoEmissor);
                Database.AddInParameter("@DescricaoFormaConstituicaoHistoricoEmissor", formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor);
                Database.AddInParameter("@IndicadorUtilizacaoTabelaOutroPais", formularioReferencia.IndicadorUtilizacaoTabelaOutroPais);
                // Only the country's CodigoPais is stored, so the column holds a code rather than
                // the whole object; the readers rebuild it by setting CodigoPais on the entity's
                // existing PaisConstituicaoHistoricoEmissor.
                Database.AddInParameter("@PaisConstituicaoHistoricoEmissor", formularioReferencia.PaisConstituicaoHistoricoEmissor.CodigoPais);
                Database.AddInParameter("@DataPrazoDuracaoHistoricoEmissor", formularioReferencia.DataPrazoDuracaoHistoricoEmissor);
                Database.AddInParameter("@DataRegistroNorrovioHistoricoEmissor", formularioReferencia.DataRegistroNorrovioHistoricoEmissor);
                Database.AddInParameter("@IndicadorRequisicaoRegistroNorrovioHistoricoEmissor", formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor);
                Database.AddInParameter("@IndicadorExistenciaAuditor", formularioReferencia.IndicadorExistenciaAuditor);
                // The parameter name follows the abbreviated placeholder in the VALUES list, not
                // the longer property name, so renaming one side means renaming the other.
                Database.AddInParameter("@IndicadorExRegDistrPublica", formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica);

                Database.ExecuteNonQuery();
            }
            catch {
                throw;
            }
            finally {
                // Runs whether the insert succeeds or throws; the catch rethrows unchanged, so
                // after this close attempt the caller still sees the original exception.
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui o registro do banco de dados. 
        /// </summary>
        /// <param name="formularioReferencia"></param>
        public void Excluir(FormularioReferencia formularioReferencia) {
            // Deletion is keyed only by Documento.NumeroSequencialDocumento, which means Documento
            // must be non-null; no other field of the entity is read.
            if (formularioReferencia == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try {
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" DELETE FROM TFREFRML_REF ");
                // Every row with this document number is removed; the affected-row count from
                // ExecuteNonQuery is discarded, so deleting a number that has no row raises no
                // error.
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", formularioReferencia.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();

            }
            catch {
                throw;
            }
            finally {
                FecharConexao();
            }

        }

        /// <summary>
        /// Atualiza o registro no banco de dados. 
        /// </summary>
        /// <param name="formularioReferencia"></param>
        /// <param name="formularioReferenciaAnterior"></param>
        public void Atualizar(FormularioReferencia formularioReferencia, FormularioReferencia formularioReferenciaAnterior) {
            // Both objects are required: the new one supplies every SET value, and the previous
            // one supplies only the key used in WHERE.
            if (formularioReferencia == null || formularioReferenciaAnterior == null) {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try {
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" UPDATE TFREFRML_REF SET ");
                // NUM_SEQ_DOCM is itself in the SET list, so a row can move to a new document
                // number: with a previous number of 10 and a new number of 12, WHERE matches the
                // row at 10 and leaves it keyed at 12, and when both numbers are equal the key is
                // rewritten with its own value.
                _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                _sql.Append(" COD_CATG_EMSS = @CodigoCategoriaEmissor, ");
                _sql.Append(" COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira, ");
                _sql.Append(" DATA_CNST_HIST_EMSS = @DataConstituicaoHistoricoEmissor, ");
                _sql.Append(" DESC_FORM_CNST_HIST_EMSS = @DescricaoFormaConstituicaoHistoricoEmissor, ");
                // Like Salvar, only the country code is written, taken from the new entity's
                // PaisConstituicaoHistoricoEmissor, which must therefore be non-null.
                _sql.Append(" COD_PAIS_CNST_HIST_EMSS =  @PaisConstituicaoHistoricoEmissor,");
                _sql.Append(" IND_UTIL_TAB_OUTR_PAIS = @IndicadorUtilizacaoTabelaOutroPais, ");
                _sql.Append(" DATA_PRZ_DURA_HIST_EMSS = @DataPrazoDuracaoHistoricoEmissor, ");
                _sql.Append(" DATA_REG_NORROVIO_HIST_EMSS = @DataRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" IND_REQ_REG_NORROVIO_HIST_EMSS = @IndicadorRequisicaoRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" IND_EXIS_AUD = @IndicadorExistenciaAuditor, ");
                _sql.Append(" IND_EXIS_REG_DIST_PUB = @IndicadorExRegDistrPublica ");
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");

                Database.CreateSqlStringCommand(_sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", formularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", formularioReferencia.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", formularioReferencia.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@DataConstituicaoHistoricoEmissor", formularioReferencia.DataConstituicaoHistoricoEmissor);
                Database.AddInParameter("@DescricaoFormaConstituicaoHistoricoEmissor", formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor);
                Database.AddInParameter("@IndicadorUtilizacaoTabelaOutroPais", formularioReferencia.IndicadorUtilizacaoTabelaOutroPais);
                Database.AddInParameter("@PaisConstituicaoHistoricoEmissor", formularioReferencia.PaisConstituicaoHistoricoEmissor.CodigoPais);
                Database.AddInParameter("@DataPrazoDuracaoHistoricoEmissor", formularioReferencia.DataPrazoDuracaoHistoricoEmissor);
                Database.AddInParameter("@DataRegistroNorrovioHistoricoEmissor", formularioReferencia.DataRegistroNorrovioHistoricoEmissor);
                Database.AddInParameter("@IndicadorRequisicaoRegistroNorrovioHistoricoEmissor", formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor);
                Database.AddInParameter("@IndicadorExistenciaAuditor", formularioReferencia.IndicadorExistenciaAuditor);
                Database.AddInParameter("@IndicadorExRegDistrPublica", formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica);
                // This is the only value taken from formularioReferenciaAnterior; its distinct
                // parameter name lets the new key and the old key be bound in the same command.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", formularioReferenciaAnterior.Documento.NumeroSequencialDocumento);

                // Zero matched rows is not treated as an error, because the row count returned
                // here is discarded.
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
        /// Popula a entidade com base no argumento "numeroSequencial". 
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public FormularioReferencia Selecionar(long numeroSequencialDocumento) {
            // Passes false for onlyEnet, so this overload always also fills
            // Documento.VersaoExecutavelSistema from SelecionarUltimaVersao.
            return Selecionar(numeroSequencialDocumento, false);
        }


        /// <summary>
        /// Popula a entidade com base no argumento "numeroSequencial". 
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public FormularioReferencia Selecionar(long numeroSequencialDocumento, bool onlyEnet) {
            // Stays null when no row has the given number, and that null return is how callers
            // learn the record is absent.
            FormularioReferencia _formularioReferencia = null;

            try {
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" SELECT ");
                // Each column is aliased, and the reader is indexed by these aliases below, so an
                // alias renamed here must also be renamed in its dr[...] lookup.
                _sql.Append(" NUM_SEQ_DOCM  NumeroSequencialDocumento, ");
                _sql.Append(" COD_CATG_EMSS  CodigoCategoriaEmissor, ");
                _sql.Append(" COD_TIPO_INFO_FINA  CodigoTipoInformacaoFinanceira, ");
                _sql.Append(" DATA_CNST_HIST_EMSS  DataConstituicaoHistoricoEmissor, ");
                _sql.Append(" DESC_FORM_CNST_HIST_EMSS  DescricaoFormaConstituicaoHistoricoEmissor, ");
                _sql.Append(" COD_PAIS_CNST_HIST_EMSS  PaisConstituicaoHistoricoEmissor, ");
                _sql.Append(" IND_UTIL_TAB_OUTR_PAIS  IndicadorUtilizacaoTabelaOutroPais, ");
                _sql.Append(" DATA_PRZ_DURA_HIST_EMSS  DataPrazoDuracaoHistoricoEmissor, ");
                _sql.Append(" DATA_REG_NORROVIO_HIST_EMSS  DataRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" IND_REQ_REG_NORROVIO_HIST_EMSS IndicadorRequisicaoRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" IND_EXIS_AUD IndicadorExistenciaAuditor, ");
                // This column is read back under the short alias IndicadorExRegDistrPublica but
                // assigned to IndicadorExistenciaRegistroDistribuicaoPublica, so the alias and the
                // property name differ on purpose.
                _sql.Append(" IND_EXIS_REG_DIST_PUB IndicadorExRegDistrPublica ");
                _sql.Append(" FROM TFREFRML_REF");
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader()) {
                    // Only the first row is read; if several rows shared the number, the rest
                    // would be ignored.
                    if (dr.Read()) {
                        _formularioReferencia = new FormularioReferencia();

                        // The key is read without a DBNull check and converted from its text with
                        // int.Parse under Idioma.Cultura, so the stored number must fit in an int
                        // or the parse throws.
                        _formularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        // Each optional column is copied only when it is not DBNull, and a NULL
                        // leaves the property at whatever default the new FormularioReferencia
                        // gives it.
                        if (dr["CodigoCategoriaEmissor"] != DBNull.Value) {
                            _formularioReferencia.CodigoCategoriaEmissor = int.Parse(dr["CodigoCategoriaEmissor"].ToString());
                        }

                        if (dr["CodigoTipoInformacaoFinanceira"] != DBNull.Value) {
                            _formularioReferencia.CodigoTipoInformacaoFinanceira = int.Parse(dr["CodigoTipoInformacaoFinanceira"].ToString());
                        }

                        if (dr["DataConstituicaoHistoricoEmissor"] != DBNull.Value) {
                            // Dates round-trip through text: the value's ToString output is parsed
                            // back with DateTime.Parse using Idioma.Cultura.
                            _formularioReferencia.DataConstituicaoHistoricoEmissor = DateTime.Parse(dr["DataConstituicaoHistoricoEmissor"].ToString(), Idioma.Cultura);
                        }

                        if (dr["IndicadorUtilizacaoTabelaOutroPais"] != DBNull.Value) {
                            // Boolean.Parse accepts only the texts True or False, ignoring case
                            // and surrounding whitespace, so the column value must convert to one
                            // of those through ToString, as a bool field does.
                            _formularioReferencia.IndicadorUtilizacaoTabelaOutroPais = Boolean.Parse(dr["IndicadorUtilizacaoTabelaOutroPais"].ToString());
                        }

                        if (dr["PaisConstituicaoHistoricoEmissor"] != DBNull.Value) {
                            // Sets the code on the PaisConstituicaoHistoricoEmissor that the new
                            // entity already holds, so that object must be non-null after
                            // construction.
                            _formularioReferencia.PaisConstituicaoHistoricoEmissor.CodigoPais = int.Parse(dr["PaisConstituicaoHistoricoEmissor"].ToString());
                        }

                        if (dr["DataPrazoDuracaoHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.DataPrazoDuracaoHistoricoEmissor = DateTime.Parse(dr["DataPrazoDuracaoHistoricoEmissor"].ToString(), Idioma.Cultura);
                        }

                        if (dr["DataRegistroNorrovioHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.DataRegistroNorrovioHistoricoEmissor = DateTime.Parse(dr["DataRegistroNorrovioHistoricoEmissor"].ToString(), Idioma.Cultura);
                        }
                        if (dr["IndicadorRequisicaoRegistroNorrovioHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor = Boolean.Parse(dr["IndicadorRequisicaoRegistroNorrovioHistoricoEmissor"].ToString());
                        }

                        if (dr["IndicadorExistenciaAuditor"] != DBNull.Value) {
                            _formularioReferencia.IndicadorExistenciaAuditor = Boolean.Parse(dr["IndicadorExistenciaAuditor"].ToString());
                        }

                        if (dr["IndicadorExRegDistrPublica"] != DBNull.Value) {
                            _formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica = Boolean.Parse(dr["IndicadorExRegDistrPublica"].ToString());
                        }

                        if (dr["DescricaoFormaConstituicaoHistoricoEmissor"] != DBNull.Value) {
                            // The description is copied as the text of the field, with no parsing
                            // or culture involved.
                            _formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor = dr["DescricaoFormaConstituicaoHistoricoEmissor"].ToString();
                        }
                       
                        // With onlyEnet true, the version lookup is skipped and
                        // VersaoExecutavelSistema keeps its default; otherwise it holds whatever
                        // SelecionarUltimaVersao returns, including null for an empty version
                        // table.
                        if (!onlyEnet) _formularioReferencia.Documento.VersaoExecutavelSistema = SelecionarUltimaVersao();
                    }
                }
            }
            catch {
                throw;
            }
            finally {
                // Runs after the reader's using block has already disposed the reader, whether or
                // not the read succeeded.
                FecharConexao();
            }

            return _formularioReferencia;
        }

        /// <summary>
        /// Retorna uma lista de objetos do tipo FormularioReferencia
        /// </summary>
        /// <returns></returns>
        public IList<FormularioReferencia> Listar() {
            // The list is created as soon as the reader opens, so a normal return always yields a
            // list, empty when the table has no rows; a failure propagates as an exception instead
            // of returning null.
            IList<FormularioReferencia> _listFormularioReferencia = null;

            try {
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" SELECT ");
                _sql.Append(" NUM_SEQ_DOCM  NumeroSequencialDocumento, ");
                _sql.Append(" COD_CATG_EMSS  CodigoCategoriaEmissor, ");
                _sql.Append(" COD_TIPO_INFO_FINA  CodigoTipoInformacaoFinanceira, ");
                _sql.Append(" DATA_CNST_HIST_EMSS  DataConstituicaoHistoricoEmissor, ");
                _sql.Append(" DESC_FORM_CNST_HIST_EMSS  DescricaoFormaConstituicaoHistoricoEmissor, ");
                _sql.Append(" COD_PAIS_CNST_HIST_EMSS   PaisConstituicaoHistoricoEmissor, ");
                _sql.Append(" IND_UTIL_TAB_OUTR_PAIS  IndicadorUtilizacaoTabelaOutroPais, ");
                _sql.Append(" DATA_PRZ_DURA_HIST_EMSS  DataPrazoDuracaoHistoricoEmissor, ");
                _sql.Append(" DATA_REG_NORROVIO_HIST_EMSS  DataRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" IND_REQ_REG_NORROVIO_HIST_EMSS IndicadorRequisicaoRegistroNorrovioHistoricoEmissor, ");
                _sql.Append(" IND_EXIS_AUD IndicadorExistenciaAuditor, ");
                _sql.Append(" IND_EXIS_REG_DIST_PUB IndicadorExRegDistrPublica ");
                // No WHERE clause: every row of TFREFRML_REF is loaded into memory in one pass.
                _sql.Append(" FROM TFREFRML_REF");

                Database.CreateSqlStringCommand(_sql.ToString());

                using (IDataReader dr = Database.ExecuteReader()) {
                    _listFormularioReferencia = new List<FormularioReferencia>();

                    // Uses the same per-column conversion as Selecionar, creating one new entity
                    // per row in reader order; unlike Selecionar, it attaches no version lookup to
                    // Documento.
                    while (dr.Read()) {
                        FormularioReferencia _formularioReferencia = new FormularioReferencia();

                        // As in Selecionar, the key has no DBNull check and must fit in an int for
                        // int.Parse to succeed.
                        _formularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        if (dr["CodigoCategoriaEmissor"] != DBNull.Value) {
                            _formularioReferencia.CodigoCategoriaEmissor = int.Parse(dr["CodigoCategoriaEmissor"].ToString());
                        }

                        if (dr["CodigoTipoInformacaoFinanceira"] != DBNull.Value) {
                            _formularioReferencia.CodigoTipoInformacaoFinanceira = int.Parse(dr["CodigoTipoInformacaoFinanceira"].ToString());
                        }

                        if (dr["DataConstituicaoHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.DataConstituicaoHistoricoEmissor = DateTime.Parse(dr["DataConstituicaoHistoricoEmissor"].ToString(), Idioma.Cultura);
                        }

                        if (dr["IndicadorUtilizacaoTabelaOutroPais"] != DBNull.Value) {
                            _formularioReferencia.IndicadorUtilizacaoTabelaOutroPais = Boolean.Parse(dr["IndicadorUtilizacaoTabelaOutroPais"].ToString());
                        }

                        if (dr["PaisConstituicaoHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.PaisConstituicaoHistoricoEmissor.CodigoPais = int.Parse(dr["PaisConstituicaoHistoricoEmissor"].ToString());
                        }

                        if (dr["DataPrazoDuracaoHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.DataPrazoDuracaoHistoricoEmissor = DateTime.Parse(dr["DataPrazoDuracaoHistoricoEmissor"].ToString(), Idioma.Cultura);
                        }

                        if (dr["DataRegistroNorrovioHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.DataRegistroNorrovioHistoricoEmissor = DateTime.Parse(dr["DataRegistroNorrovioHistoricoEmissor"].ToString(), Idioma.Cultura);
                        }
                        if (dr["IndicadorRequisicaoRegistroNorrovioHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor = Boolean.Parse(dr["IndicadorRequisicaoRegistroNorrovioHistoricoEmissor"].ToString());
                        }

                        if (dr["IndicadorExistenciaAuditor"] != DBNull.Value) {
                            _formularioReferencia.IndicadorExistenciaAuditor = Boolean.Parse(dr["IndicadorExistenciaAuditor"].ToString());
                        }

                        if (dr["IndicadorExRegDistrPublica"] != DBNull.Value) {
                            _formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica = Boolean.Parse(dr["IndicadorExRegDistrPublica"].ToString());
                        }

                        if (dr["DescricaoFormaConstituicaoHistoricoEmissor"] != DBNull.Value) {
                            _formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor = dr["DescricaoFormaConstituicaoHistoricoEmissor"].ToString();
                        }

                        _listFormularioReferencia.Add(_formularioReferencia);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }

            return _listFormularioReferencia;
        }

        /// <summary>
        /// Atualiza o Indicador de Existencia de Auditor
        /// </summary>
        /// <param name="indicadorExistenciaAuditor"></param>
        /// <param name="numeroSequencialDocumento"></param>
        public void AtualizarIndicadorExistenciaAuditor(bool? indicadorExistenciaAuditor, long numeroSequencialDocumento) {
            try {
                // A null argument writes the NULL keyword straight into the statement, so no
                // parameter without a value is bound; a value goes through
                // @IndicadorExistenciaAuditor in the other branch.
                if (!indicadorExistenciaAuditor.HasValue) {
                    StringBuilder _sql = new StringBuilder();

                    _sql.Append(" UPDATE");
                    _sql.Append(" TFREFRML_REF");
                    _sql.Append(" SET");
                    _sql.Append(" IND_EXIS_AUD = NULL");
                    _sql.Append(" WHERE");
                    _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                    Database.CreateSqlStringCommand(_sql.ToString());
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    Database.ExecuteNonQuery();
                }
                else {
                    StringBuilder _sql = new StringBuilder();

                    _sql.Append(" UPDATE");
                    _sql.Append(" TFREFRML_REF");
                    _sql.Append(" SET");
                    _sql.Append(" IND_EXIS_AUD = @IndicadorExistenciaAuditor");
                    _sql.Append(" WHERE");
                    _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                    Database.CreateSqlStringCommand(_sql.ToString());
                    // The nullable is passed as is, and in this branch it always has a value
                    // because of the HasValue test above.
                    Database.AddInParameter("@IndicadorExistenciaAuditor", indicadorExistenciaAuditor);
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    // If no row has the given number, the UPDATE changes nothing and no error is
                    // raised in either branch.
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
        /// Seleciona o Indicador de Existencia de Auditor
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public bool? SelecionarIndicadorExistenciaAuditor(long numeroSequencialDocumento) {
            // Returns null both when no row exists and when the row's IND_EXIS_AUD is NULL, so the
            // result alone cannot tell those cases apart; BuscarQuantidadeRegistros can check
            // whether the row exists.
            bool? indicadorExistenciaAuditor = null;

            StringBuilder _sql = new StringBuilder();

            _sql.Append(" SELECT");
            _sql.Append(" IND_EXIS_AUD IndicadorExistenciaAuditor");
            _sql.Append(" FROM");
            _sql.Append(" TFREFRML_REF");
            _sql.Append(" WHERE");
            _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

            Database.CreateSqlStringCommand(_sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

            // This method has no try/finally and does not call FecharConexao, so the using block
            // that disposes the reader is its only cleanup.
            using (IDataReader dr = Database.ExecuteReader()) {
                if (dr.Read()) {
                    if (dr["IndicadorExistenciaAuditor"] != DBNull.Value) {
                        indicadorExistenciaAuditor = Boolean.Parse(dr["IndicadorExistenciaAuditor"].ToString());
                    }
                }
            }

            return indicadorExistenciaAuditor;
        }

        /// <summary>
        /// Retorna a quantidade de registros com o argumento "numeroSequencial"
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento) {
            // The -1 start value is replaced on success; on failure the exception propagates, so
            // -1 is never returned.
            long _quantidade = -1;

            try {
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" SELECT COUNT(*) ");
                _sql.Append(" FROM TFREFRML_REF ");
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) comes back as a scalar object whose text is parsed as long; a number
                // with no rows gives 0, so any positive result means the row exists.
                _quantidade = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }

            return _quantidade;
        }

        /// <summary>
        /// Seleciona a versão mais recente do sistema
        /// </summary>
        /// <returns></returns>
        public VersaoExecutavelSistema SelecionarUltimaVersao() {
            // Remains null when TFRECTRL_VERS_SIST has no rows.
            VersaoExecutavelSistema _versao = null;

            StringBuilder _sql = new StringBuilder();

            // TOP (1) with the ORDER BY below picks the highest version tuple: rows are compared
            // on NUM_VERS_SIST first, and only ties go on to NUM_VERS_COR, then
            // NUM_VERS_BANC_DADO, then NUM_VERS_SCRP, so (3, 1, …) ranks above (2, 9, …).
            _sql.Append("SELECT TOP (1) ");
            _sql.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
            _sql.Append("NUM_VERS_COR NumeroVersaoFix, ");
            _sql.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
            _sql.Append("NUM_VERS_SCRP NumeroVersaoScript, ");
            _sql.Append("QTE_DIA_VIG_VERS_ANTE QuantidadesDiasVigencia, ");
            _sql.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
            _sql.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
            _sql.Append("IND_VERS_SIST_ATVA IndicadorVersaoAtiva, ");
            _sql.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
            _sql.Append("TXT_OBS_ATLZ_SIST Observacao, ");
            _sql.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");
            _sql.Append("FROM TFRECTRL_VERS_SIST ");
            _sql.Append("ORDER BY ");
            _sql.Append("NUM_VERS_SIST DESC, ");
            _sql.Append("NUM_VERS_COR DESC, ");
            _sql.Append("NUM_VERS_BANC_DADO DESC, ");
            _sql.Append("NUM_VERS_SCRP DESC ");

            Database.CreateSqlStringCommand(_sql.ToString());

            using (IDataReader dr = Database.ExecuteReader()) {
                if (dr != null)
                    if (dr.Read()) {
                        _versao = new VersaoExecutavelSistema();

                        // These text fields are copied without a DBNull check, and DBNull.ToString
                        // returns an empty string, so a NULL column becomes empty text rather than
                        // null.
                        _versao.NumeroVersaoExecutavelSistema = dr["NumeroVersaoExecutavelSistema"].ToString();
                        _versao.NumeroVersaoFixSistema = dr["NumeroVersaoFix"].ToString();
                        _versao.NumeroVersaoBancoDadosSistema = dr["NumeroVersaoBancoDados"].ToString();
                        _versao.NumeroVersaoScriptSistema = dr["NumeroVersaoScript"].ToString();
                        _versao.NotaUsuario = dr["NotaUsuario"].ToString();
                        _versao.Observacao = dr["Observacao"].ToString();
                        _versao.CodigoTipoAtualizacao = dr["CodigoTipoAtualizacao"].ToString();

                        // The validity dates are set only when not NULL and are parsed with
                        // Convert.ToDateTime, which uses the current thread culture rather than
                        // the Idioma.Cultura used by the readers above.
                        if (dr["DataInicioValidadeVersao"] != DBNull.Value)
                            _versao.DataInicioValidadeVersao = Convert.ToDateTime(dr["DataInicioValidadeVersao"].ToString());

                        if (dr["DataFimValidadeVersao"] != DBNull.Value)
                            _versao.DataFimValidadeVersao = Convert.ToDateTime(dr["DataFimValidadeVersao"].ToString());
                    }
            }

            return _versao;
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true, as in the standard dispose pattern;
        /// base.Dispose sits in finally, so the base class is disposed even if closing the
        /// connection throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                if (!_isDisposed) {
                    if (disposing) {
                        // Finaliza conexões gerenciadas
                        FecharConexao();
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                // Finaliza classe base
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Does nothing when no connection is held or it is already closed, which lets every
        /// finally block and Dispose call it without tracking whether a connection was opened.
        /// </summary>
        private void FecharConexao() {
            if (_conexao != null) {
                if (_conexao.State != ConnectionState.Closed) {
                    _conexao.Close();
                }
            }
        }
    }
}
