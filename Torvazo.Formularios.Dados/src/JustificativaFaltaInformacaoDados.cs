/*
 * Reads and writes missing-information justifications in TFREJUST_FALT_INFO, one row per document
 * sequence number and field-group key. Each query is rebuilt as a parameterized SQL string by a
 * private property. Each data method follows the same sequence on the shared Database object from
 * the base class: CreateSqlStringCommand, then AddInParameter for each placeholder, then one
 * Execute call. The order matters because parameters attach to the most recently created command.
 * Salvar is the upsert entry point: it looks up the row by its five-column key with Selecionar,
 * then calls Inserir or Atualizar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados {
    public class JustificativaFaltaInformacaoDados : DadosBase {
        /// <summary>
        /// Expected signature; the constructor rejects any other value passed in.
        /// </summary>
        private const string ASSINATURA = "EE3CCB7F-8E60-4130-89D8-80FFD44C8A2F";

        /// <summary>
        /// Deletes by document sequence number alone, so every justification of that document goes,
        /// whatever its group, version or type code.
        /// </summary>
        private string QueryExcluir {
            get {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" DELETE FROM TFREJUST_FALT_INFO");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Placeholder names must match the names passed to AddInParameter in Inserir; the
        /// description column is bound from the entity's DescJustificativaFaltaInfo property.
        /// </summary>
        private string QueryIncluir {
            get {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" INSERT INTO TFREJUST_FALT_INFO ( ");
                sql.AppendLine(" NUM_SEQ_DOCM, ");
                sql.AppendLine(" COD_TIPO_DOCM, ");
                sql.AppendLine(" NUM_VERS_GRUP_QDRO_CAMP, ");
                sql.AppendLine(" COD_GRUP_QDRO_CAMP, ");
                sql.AppendLine(" COD_TIPO_GRUP_QDRO_CAMP, ");
                sql.AppendLine(" DESC_JUST_FALT_INFO, ");
                sql.AppendLine(" COD_IDIO ");
                sql.AppendLine(" ) VALUES ( ");
                sql.AppendLine(" @NumeroSequencialDocumento, ");
                sql.AppendLine(" @CodigoTipoDocumento, ");
                sql.AppendLine(" @NumeroVersaoGrupoQuadroCampo, ");
                sql.AppendLine(" @CodigoGrupoQuadroCampo, ");
                sql.AppendLine(" @CodigoTipoGrupoQuadroCampo, ");
                sql.AppendLine(" @DescricaoFaltaInformacao, ");
                sql.AppendLine(" @CodigoIdioma ");
                sql.AppendLine(" ) ");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Matches on five columns (document type, sequence number, group version, group code,
        /// group type code); description and language are not part of the match. Column aliases
        /// equal the entity property names read back through the data reader.
        /// </summary>
        private string QuerySelecionar {
            get {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" SELECT ");
                sql.AppendLine(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.AppendLine(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.AppendLine(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                sql.AppendLine(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                sql.AppendLine(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                sql.AppendLine(" DESC_JUST_FALT_INFO DescricaoFaltaInformacao, ");
                sql.AppendLine(" COD_IDIO CodigoIdioma ");
                sql.AppendLine(" FROM TFREJUST_FALT_INFO ");
                sql.AppendLine(" WHERE COD_TIPO_DOCM = @CodigoTipoDocumento");
                sql.AppendLine(" AND NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                sql.AppendLine(" AND NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo");
                sql.AppendLine(" AND COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo");
                sql.AppendLine(" AND COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Lists one document's justifications in form order: each row is joined to its field group
        /// and then to that group's parent group.
        /// </summary>
        private string QueryListarTodas {
            get {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" SELECT ");
                sql.AppendLine(" TFREJUST_FALT_INFO.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.DESC_JUST_FALT_INFO DescricaoFaltaInformacao, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_IDIO CodigoIdioma ");
                sql.AppendLine(" FROM TFREJUST_FALT_INFO ");
                // Inner join, so a justification whose group key has no row in TFREGRUP_QDRO_CAMP
                // is left out of the list.
                sql.AppendLine(" INNER JOIN TFREGRUP_QDRO_CAMP ON TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = TFREJUST_FALT_INFO.COD_TIPO_DOCM ");
                sql.AppendLine("                              AND TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = TFREJUST_FALT_INFO.NUM_VERS_GRUP_QDRO_CAMP ");
                sql.AppendLine("                              AND TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = TFREJUST_FALT_INFO.COD_GRUP_QDRO_CAMP ");
                sql.AppendLine("                              AND TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = TFREJUST_FALT_INFO.COD_TIPO_GRUP_QDRO_CAMP ");
                sql.AppendLine(" INNER JOIN TFREGRUP_QDRO_CAMP AS GRUPO_PAI ON GRUPO_PAI.COD_TIPO_DOCM = TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM ");
                sql.AppendLine("                                           AND GRUPO_PAI.NUM_VERS_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP ");
                // The parent is found through the child's COD_GRUP_QDRO_CAMP_RELC column.
                sql.AppendLine("                                           AND GRUPO_PAI.COD_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC ");
                // The parent sits one type level above the child: a group with type code 3 is
                // paired with a parent row whose type code is 2.
                sql.AppendLine("                                           AND GRUPO_PAI.COD_TIPO_GRUP_QDRO_CAMP = (TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP - 1) ");
                sql.AppendLine(" WHERE TFREJUST_FALT_INFO.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Sorts by the parent's control order first, then by the child's, so groups under
                // the same parent stay together.
                sql.AppendLine(" ORDER BY GRUPO_PAI.NUM_ORDE_CTRL, TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL ");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Variant used by Listar for the ITR and DFP document types. Its parent join has no
        /// relation-code or type-level conditions and no ORDER BY, so row order comes from the
        /// database.
        /// </summary>
        private string QueryListarTodasITRDFP {
            get {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" SELECT DISTINCT");
                sql.AppendLine(" TFREJUST_FALT_INFO.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.DESC_JUST_FALT_INFO DescricaoFaltaInformacao, ");
                sql.AppendLine(" TFREJUST_FALT_INFO.COD_IDIO CodigoIdioma ");
                sql.AppendLine(" FROM TFREJUST_FALT_INFO ");
                sql.AppendLine(" INNER JOIN TFREGRUP_QDRO_CAMP ON TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = TFREJUST_FALT_INFO.COD_TIPO_DOCM ");
                sql.AppendLine("                              AND TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = TFREJUST_FALT_INFO.NUM_VERS_GRUP_QDRO_CAMP ");
                sql.AppendLine("                              AND TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = TFREJUST_FALT_INFO.COD_GRUP_QDRO_CAMP ");
                sql.AppendLine("                              AND TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = TFREJUST_FALT_INFO.COD_TIPO_GRUP_QDRO_CAMP ");
                // This join only requires any group row with the same document type and version.
                // Each justification therefore repeats once per such row, and the DISTINCT above
                // collapses the repeats into one.
                sql.AppendLine(" INNER JOIN TFREGRUP_QDRO_CAMP AS GRUPO_PAI ON GRUPO_PAI.COD_TIPO_DOCM = TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM ");
                sql.AppendLine("                                           AND GRUPO_PAI.NUM_VERS_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP ");
                sql.AppendLine(" WHERE TFREJUST_FALT_INFO.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                return sql.ToString();
            }
        }

        /// <summary>
        /// The WHERE clause filters on the same key values that SET writes. Only
        /// DESC_JUST_FALT_INFO and COD_IDIO can actually change, and NUM_SEQ_DOCM is never
        /// rewritten.
        /// </summary>
        private string QueryAtualizar {
            get {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" UPDATE\tTFREJUST_FALT_INFO SET ");
                sql.AppendLine(" COD_TIPO_DOCM =@CodigoTipoDocumento, ");
                sql.AppendLine(" NUM_VERS_GRUP_QDRO_CAMP  =@NumeroVersaoGrupoQuadroCampo, ");
                sql.AppendLine(" COD_GRUP_QDRO_CAMP  =@CodigoGrupoQuadroCampo, ");
                sql.AppendLine(" COD_TIPO_GRUP_QDRO_CAMP  =@CodigoTipoGrupoQuadroCampo, ");
                sql.AppendLine(" DESC_JUST_FALT_INFO  =@DescricaoFaltaInformacao, ");
                sql.AppendLine(" COD_IDIO  =@CodigoIdioma ");
                sql.AppendLine(" WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sql.AppendLine(" AND NUM_SEQ_DOCM  = @NumeroSequencialDocumento ");
                sql.AppendLine(" AND NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                sql.AppendLine(" AND COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo ");
                sql.AppendLine(" AND COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        IDbConnection _conexao = null;
        public JustificativaFaltaInformacaoDados(Database database, string assinatura)
            : base(database, assinatura) {
                // The base constructor runs before this check. A mismatched signature throws after
                // base initialization, so no instance is returned.
                if (ASSINATURA != assinatura)
                    throw new Exception("Assinatura de assembly inválida!");
            }

        /// <summary>
        /// Insert-or-update keyed on the five columns used by QuerySelecionar. Example: a
        /// justification for document 10, group 5, type 2 becomes an INSERT the first time and an
        /// UPDATE on later saves. A null argument fails inside Selecionar when its properties are
        /// read.
        /// </summary>
        public void Salvar(JustificativaFaltaInformacao rem) {
            if (Selecionar(rem) == null)
                Inserir(rem);
            else
                Atualizar(rem);
        }

        /// <summary>
        /// Binds every column of the new row. The key values must not already exist, which Salvar
        /// checks before calling this method.
        /// </summary>
        private void Inserir(JustificativaFaltaInformacao rem) {
            try {
                // A new command has to be created before any AddInParameter call, since parameters
                // attach to the current command on Database.
                Database.CreateSqlStringCommand(QueryIncluir);
                Database.AddInParameter("@NumeroSequencialDocumento", rem.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDocumento", rem.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", rem.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoGrupoQuadroCampo", rem.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", rem.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@DescricaoFaltaInformacao", rem.DescJustificativaFaltaInfo);
                Database.AddInParameter("@CodigoIdioma", rem.CodigoIdioma);

                // ExecuteScalar is used only to run the statement; its return value is discarded.
                Database.ExecuteScalar();
            } catch (Exception) {
                // The exception is rethrown unchanged with its stack trace. The finally block runs
                // on both success and failure.
                throw;
            } finally {
                FecharConexao();
            }
        }
        /// <summary>
        /// Only NumeroSequencialDocumento is read from the argument; all other fields are ignored
        /// by the delete.
        /// </summary>
        public void Excluir(JustificativaFaltaInformacao rem) {
            try {
                Database.CreateSqlStringCommand(QueryExcluir);
                Database.AddInParameter("@NumeroSequencialDocumento", rem.NumeroSequencialDocumento);
                Database.ExecuteScalar();
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Reached from Salvar only after Selecionar has found a row with the same key.
        /// </summary>
        private void Atualizar(JustificativaFaltaInformacao rem) {
            if (rem == null) throw new Exception("Parâmetro é nulo.");
            try {
                Database.CreateSqlStringCommand(QueryAtualizar);
                Database.AddInParameter("@NumeroSequencialDocumento", rem.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDocumento", rem.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", rem.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoGrupoQuadroCampo", rem.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", rem.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@DescricaoFaltaInformacao", rem.DescJustificativaFaltaInfo);
                Database.AddInParameter("@CodigoIdioma", rem.CodigoIdioma);
                // The parameter values match those used by the WHERE clause. At most the row
                // Selecionar found is affected, unless the key is duplicated in the table.
                Database.ExecuteScalar();
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns a new entity built from the first matching row, or null when no row matches;
        /// Salvar relies on that null. The argument's description and language values are not used.
        /// </summary>
        public JustificativaFaltaInformacao Selecionar(JustificativaFaltaInformacao rem) {
            JustificativaFaltaInformacao remReturn = null;
            try {
                Database.CreateSqlStringCommand(QuerySelecionar);
                Database.AddInParameter("@NumeroSequencialDocumento", rem.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDocumento", rem.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", rem.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoGrupoQuadroCampo", rem.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", rem.CodigoTipoGrupoQuadroCampo);
                using (IDataReader dr = Database.ExecuteReader()) {
                    // Only the first row is read; any further matching rows are ignored.
                    if (dr.Read()) {
                        remReturn = new JustificativaFaltaInformacao();
                        // Each call passes the new object's current property value as the second
                        // argument to RetornarCampo. The alias names must match those in
                        // QuerySelecionar.
                        remReturn.NumeroSequencialDocumento = RetornarCampo(dr["NumeroSequencialDocumento"], remReturn.NumeroSequencialDocumento);
                        remReturn.CodigoTipoDocumento = RetornarCampo(dr["CodigoTipoDocumento"], remReturn.CodigoTipoDocumento);
                        remReturn.NumeroVersaoGrupoQuadroCampo = RetornarCampo(dr["NumeroVersaoGrupoQuadroCampo"], remReturn.NumeroVersaoGrupoQuadroCampo);
                        remReturn.CodigoGrupoQuadroCampo = RetornarCampo(dr["CodigoGrupoQuadroCampo"], remReturn.CodigoGrupoQuadroCampo);
                        remReturn.CodigoTipoGrupoQuadroCampo = RetornarCampo(dr["CodigoTipoGrupoQuadroCampo"], remReturn.CodigoTipoGrupoQuadroCampo);
                        remReturn.DescJustificativaFaltaInfo = RetornarCampo(dr["DescricaoFaltaInformacao"], remReturn.DescJustificativaFaltaInfo);
                        remReturn.CodigoIdioma = RetornarCampo(dr["CodigoIdioma"], remReturn.CodigoIdioma);
                    }
                }
            } catch (Exception) {
                throw;
            }
            return remReturn;
        }

        /// <summary>
        /// Returns every justification of the argument's document sequence number. When nothing
        /// matches, the result is an empty list, never null.
        /// </summary>
        public IList<JustificativaFaltaInformacao> Listar(JustificativaFaltaInformacao rem) {
            IList<JustificativaFaltaInformacao> remList = new List<JustificativaFaltaInformacao>();

            try {
                // The enum values are converted to int so they can be compared with the stored
                // type code. ITR and DFP take the query without parent ordering; all other types
                // take the ordered query.
                if (rem.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP) || rem.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR)) {
                    Database.CreateSqlStringCommand(QueryListarTodasITRDFP);
                }
                else {
                    Database.CreateSqlStringCommand(QueryListarTodas);
                }
                
                // Both list queries take only this parameter, so the rest of the argument's key
                // fields have no effect on the result.
                Database.AddInParameter("@NumeroSequencialDocumento", rem.NumeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader()) {

                    // Rows are added in the order the reader returns them. For non-ITR/DFP types
                    // this is the parent-then-child control order.
                    while (dr.Read()) {
                        JustificativaFaltaInformacao remReturn = new JustificativaFaltaInformacao();
                        remReturn.NumeroSequencialDocumento = RetornarCampo(dr["NumeroSequencialDocumento"], remReturn.NumeroSequencialDocumento);
                        remReturn.CodigoTipoDocumento = RetornarCampo(dr["CodigoTipoDocumento"], remReturn.CodigoTipoDocumento);
                        remReturn.NumeroVersaoGrupoQuadroCampo = RetornarCampo(dr["NumeroVersaoGrupoQuadroCampo"], remReturn.NumeroVersaoGrupoQuadroCampo);
                        remReturn.CodigoGrupoQuadroCampo = RetornarCampo(dr["CodigoGrupoQuadroCampo"], remReturn.CodigoGrupoQuadroCampo);
                        remReturn.CodigoTipoGrupoQuadroCampo = RetornarCampo(dr["CodigoTipoGrupoQuadroCampo"], remReturn.CodigoTipoGrupoQuadroCampo);
                        remReturn.DescJustificativaFaltaInfo = RetornarCampo(dr["DescricaoFaltaInformacao"], remReturn.DescJustificativaFaltaInfo);
                        remReturn.CodigoIdioma = RetornarCampo(dr["CodigoIdioma"], remReturn.CodigoIdioma);
                        remList.Add(remReturn);
                    }
                }
            } catch (Exception) {
                throw;
            }
            return remList;
        }

        /// <summary>
        /// Called from the finally blocks of the write methods. It does nothing when the field is
        /// null or the connection is already closed.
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
