/*
 * Reads and writes fiscal-year rows of table TFREEXSO, mapping each row to and from an
 * ExercicioSocial entity; a row is keyed by the pair NUM_SEQ_DOCM and NUM_EXSO. Every method
 * follows the same sequence on the shared Database object: build the SQL text, call
 * CreateSqlStringCommand, add each parameter, then execute. Because that object holds the pending
 * command, these steps must not be interleaved with another command on the same instance. The
 * constructor accepts only the expected signature string, and Dispose closes the connection held
 * in _conexao.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvazo.Formularios.Dados {
    public class ExercicioSocialDados : DadosBase {
        /// <summary>
        /// Compared with the signature passed to the constructor; any other value makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "63010CB8-6AAE-4139-8679-9C562268810D";

        /// <summary>
        /// Closed by FecharConexao, which skips it when it is null or already closed.
        /// </summary>
        private System.Data.IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose so the connection is closed only on a dispose that has not yet
        /// happened.
        /// </summary>
        private bool _isDisposed = false;

        #region Construtor
        /// <summary>
        /// The base constructor runs first with the same arguments, and then the comparison is
        /// done. That comparison is an exact, case-sensitive string equality, so a signature
        /// differing only in letter case still throws.
        /// </summary>
        public ExercicioSocialDados(Torvazo.Formularios.FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura) {
                if (ASSINATURA != assinatura) {
                    throw new System.Exception("Assinatura de assembly inválida!");
                }
            }
        #endregion

        #region Membros da IBaseDados
        /// <summary>
        /// Inserts one new row from the entity. A null argument throws before any SQL is built. The
        /// document number is read through exercicioSocial.FormularioReferencia.Documento, so every
        /// object in that chain must be set.
        /// </summary>
        public void Salvar(Torvazo.Formularios.Entidades.ExercicioSocial exercicioSocial) {
            if (exercicioSocial == null) {
                throw new System.Exception("Parâmetro não pode ser nulo!");
            }

            try {
                StringBuilder comandoSql = new StringBuilder();

                comandoSql.Append(" INSERT INTO TFREEXSO ( ");
                comandoSql.Append(" NUM_SEQ_DOCM, ");
                comandoSql.Append(" NUM_EXSO, ");
                comandoSql.Append(" DATA_INIC_EXSO, ");
                comandoSql.Append(" DATA_FIM_EXSO, ");
                comandoSql.Append(" TXT_OBS_DVDA ");
                comandoSql.Append(" ) VALUES ( ");
                comandoSql.Append(" @NumeroSequencialDocumento, ");
                comandoSql.Append(" @NumeroSequencialExercicioSocial, ");
                comandoSql.Append(" @DataInicioExercicioSocial, ");
                comandoSql.Append(" @DataFimExercicioSocial, ");
                comandoSql.Append(" @ObservacaoDividas ");
                comandoSql.Append(" ) ");

                // The command must be created before the AddInParameter calls, because the
                // parameters attach to the command the Database object holds at that moment. Each
                // parameter name must match a placeholder in the SQL text.
                this.Database.CreateSqlStringCommand(comandoSql.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", exercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroSequencialExercicioSocial", exercicioSocial.NumeroSequencialExercicioSocial);
                this.Database.AddInParameter("@DataInicioExercicioSocial", exercicioSocial.DataInicioExercicioSocial);
                this.Database.AddInParameter("@DataFimExercicioSocial", exercicioSocial.DataFimExercicioSocial);
                this.Database.AddInParameter("@ObservacaoDividas", exercicioSocial.ObservacaoDividas);
                this.Database.ExecuteNonQuery();
            } catch (System.Exception) {
                throw;
            } finally {
                // Runs on success and on failure, so the connection is closed even when the insert
                // throws.
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Updates the row identified by the previous values, which allows the key columns
        /// themselves to change. For example, with anterior (document 10, exercise 1) and new
        /// values (document 10, exercise 2), row (10,1) becomes (10,2). The result of
        /// ExecuteNonQuery is not checked, so when no row matches, nothing changes and no error is
        /// raised here. Unlike Salvar, this method does not call FecharConexao.
        /// </summary>
        public void Atualizar(Torvazo.Formularios.Entidades.ExercicioSocial exercicioSocial, Torvazo.Formularios.Entidades.ExercicioSocial exercicioSocialAnterior) {
            if (exercicioSocial == null || exercicioSocialAnterior == null) {
                throw new System.Exception("Parâmetro não pode ser nulo!");
            }

            try {
                StringBuilder comandoSql = new StringBuilder();

                comandoSql.Append(" UPDATE TFREEXSO SET ");
                comandoSql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                comandoSql.Append(" NUM_EXSO = @NumeroSequencialExercicioSocial, ");
                comandoSql.Append(" DATA_INIC_EXSO = @DataInicioExercicioSocial, ");
                comandoSql.Append(" DATA_FIM_EXSO = @DataFimExercicioSocial, ");
                comandoSql.Append(" TXT_OBS_DVDA = @ObservacaoDividas ");
                // The WHERE clause uses only the Anterior parameters, so the old key locates the
                // row while the SET list can write a new key.
                comandoSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                comandoSql.Append(" AND NUM_EXSO = @NumeroSequencialExercicioSocialAnterior ");

                this.Database.CreateSqlStringCommand(comandoSql.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", exercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroSequencialExercicioSocial", exercicioSocial.NumeroSequencialExercicioSocial);
                this.Database.AddInParameter("@DataInicioExercicioSocial", exercicioSocial.DataInicioExercicioSocial);
                this.Database.AddInParameter("@DataFimExercicioSocial", exercicioSocial.DataFimExercicioSocial);
                this.Database.AddInParameter("@ObservacaoDividas", exercicioSocial.ObservacaoDividas);
                this.Database.AddInParameter("@NumeroSequencialDocumentoAnterior", exercicioSocialAnterior.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroSequencialExercicioSocialAnterior", exercicioSocialAnterior.NumeroSequencialExercicioSocial);
                this.Database.ExecuteNonQuery();
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Returns the row with the given document and exercise numbers, or null when no such row
        /// exists. Only the first row read is mapped.
        /// </summary>
        public Torvazo.Formularios.Entidades.ExercicioSocial Selecionar(System.Int64 numeroSequencialDocumento, System.Int32 numeroSequencialExercicioSocial) {
            Torvazo.Formularios.Entidades.ExercicioSocial exercicioSocial = null;
            try {
                StringBuilder comandoSql = new StringBuilder();

                comandoSql.Append(" SELECT ");
                comandoSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                comandoSql.Append(" NUM_EXSO NumeroSequencialExercicioSocial, ");
                comandoSql.Append(" DATA_INIC_EXSO DataInicioExercicioSocial, ");
                comandoSql.Append(" DATA_FIM_EXSO DataFimExercicioSocial, ");
                comandoSql.Append(" TXT_OBS_DVDA ObservacaoDividas ");
                comandoSql.Append(" FROM TFREEXSO ");
                comandoSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                comandoSql.Append(" AND NUM_EXSO = @NumeroSequencialExercicioSocial ");

                this.Database.CreateSqlStringCommand(comandoSql.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroSequencialExercicioSocial", numeroSequencialExercicioSocial);

                // The using block disposes the reader even when mapping a column throws.
                using (System.Data.IDataReader dataReader = this.Database.ExecuteReader()) {
                    // When Read returns false, exercicioSocial stays null, and null is what the
                    // caller receives.
                    if (dataReader.Read()) {
                        exercicioSocial = new Torvazo.Formularios.Entidades.ExercicioSocial();
                        // The value is parsed as int even though the key parameter is Int64. A
                        // stored number above Int32.MaxValue, such as 3000000000, throws
                        // OverflowException here.
                        exercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dataReader["NumeroSequencialDocumento"].ToString());
                        exercicioSocial.NumeroSequencialExercicioSocial = int.Parse(dataReader["NumeroSequencialExercicioSocial"].ToString());
                        // Nullable columns are assigned only when not DBNull, so a null date or
                        // note leaves the entity's default value in place.
                        if (dataReader["DataInicioExercicioSocial"] != System.DBNull.Value) {
                            // The DateTime is turned into text with the current culture and parsed
                            // back with Idioma.Cultura. The round trip therefore needs the current
                            // culture's date format to be readable by Idioma.Cultura.
                            exercicioSocial.DataInicioExercicioSocial = DateTime.Parse(dataReader["DataInicioExercicioSocial"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }
                        if (dataReader["DataFimExercicioSocial"] != System.DBNull.Value) {
                            exercicioSocial.DataFimExercicioSocial = DateTime.Parse(dataReader["DataFimExercicioSocial"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }
                        if (dataReader["ObservacaoDividas"] != System.DBNull.Value) {
                            exercicioSocial.ObservacaoDividas = dataReader["ObservacaoDividas"].ToString();
                        }
                    }
                }
            } catch (System.Exception) {
                throw;
            }

            return exercicioSocial;
        }

        /// <summary>
        /// Returns every row in the table. The list is created before the query runs, so an empty
        /// table yields an empty list, never null.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ExercicioSocial> Listar() {
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ExercicioSocial> exercicioSocialList = new List<Torvazo.Formularios.Entidades.ExercicioSocial>();

            try {
                StringBuilder comandoSql = new StringBuilder();

                comandoSql.Append(" SELECT ");
                comandoSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                comandoSql.Append(" NUM_EXSO NumeroSequencialExercicioSocial, ");
                comandoSql.Append(" DATA_INIC_EXSO DataInicioExercicioSocial, ");
                comandoSql.Append(" DATA_FIM_EXSO DataFimExercicioSocial, ");
                comandoSql.Append(" TXT_OBS_DVDA ObservacaoDividas ");
                comandoSql.Append(" FROM TFREEXSO ");
				// The rows with the latest end date come first.
				comandoSql.Append(" ORDER BY DATA_FIM_EXSO DESC ");

                this.Database.CreateSqlStringCommand(comandoSql.ToString());

                // Each Read adds one new entity, in the order the query returns the rows.
                using (System.Data.IDataReader dataReader = this.Database.ExecuteReader()) {
                    while (dataReader.Read()) {
                        Torvazo.Formularios.Entidades.ExercicioSocial exercicioSocial = new Torvazo.Formularios.Entidades.ExercicioSocial();
                        exercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dataReader["NumeroSequencialDocumento"].ToString());
                        exercicioSocial.NumeroSequencialExercicioSocial = int.Parse(dataReader["NumeroSequencialExercicioSocial"].ToString());
                        if (dataReader["DataInicioExercicioSocial"] != System.DBNull.Value) {
                            exercicioSocial.DataInicioExercicioSocial = DateTime.Parse(dataReader["DataInicioExercicioSocial"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }
                        if (dataReader["DataFimExercicioSocial"] != System.DBNull.Value) {
                            exercicioSocial.DataFimExercicioSocial = DateTime.Parse(dataReader["DataFimExercicioSocial"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }
                        if (dataReader["ObservacaoDividas"] != System.DBNull.Value) {
                            exercicioSocial.ObservacaoDividas = dataReader["ObservacaoDividas"].ToString();
                        }

                        exercicioSocialList.Add(exercicioSocial);
                    }
                }
            } catch (System.Exception) {
                throw;
            }

            return exercicioSocialList;
        }

        /// <summary>
        /// Returns all fiscal-year rows of one document, or an empty list when it has none. The
        /// query has no ORDER BY, so the list follows whatever order the database returns.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ExercicioSocial> Listar(System.Int64 numeroSequencialDocumento) {
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ExercicioSocial> exercicioSocialList = new List<Torvazo.Formularios.Entidades.ExercicioSocial>();

            try {
                StringBuilder comandoSql = new StringBuilder();

                comandoSql.Append(" SELECT ");
                comandoSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                comandoSql.Append(" NUM_EXSO NumeroSequencialExercicioSocial, ");
                comandoSql.Append(" DATA_INIC_EXSO DataInicioExercicioSocial, ");
                comandoSql.Append(" DATA_FIM_EXSO DataFimExercicioSocial, ");
                comandoSql.Append(" TXT_OBS_DVDA ObservacaoDividas ");
                comandoSql.Append(" FROM TFREEXSO ");
                // Only the document number filters the rows, so every exercise number of that
                // document is returned.
                comandoSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                this.Database.CreateSqlStringCommand(comandoSql.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (System.Data.IDataReader dataReader = this.Database.ExecuteReader()) {
                    while (dataReader.Read()) {
                        Torvazo.Formularios.Entidades.ExercicioSocial exercicioSocial = new Torvazo.Formularios.Entidades.ExercicioSocial();
                        exercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dataReader["NumeroSequencialDocumento"].ToString());
                        exercicioSocial.NumeroSequencialExercicioSocial = int.Parse(dataReader["NumeroSequencialExercicioSocial"].ToString());
                        if (dataReader["DataInicioExercicioSocial"] != System.DBNull.Value) {
                            exercicioSocial.DataInicioExercicioSocial = DateTime.Parse(dataReader["DataInicioExercicioSocial"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }
                        if (dataReader["DataFimExercicioSocial"] != System.DBNull.Value) {
                            exercicioSocial.DataFimExercicioSocial = DateTime.Parse(dataReader["DataFimExercicioSocial"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }
                        if (dataReader["ObservacaoDividas"] != System.DBNull.Value) {
                            exercicioSocial.ObservacaoDividas = dataReader["ObservacaoDividas"].ToString();
                        }

                        exercicioSocialList.Add(exercicioSocial);
                    }
                }
            } catch (System.Exception) {
                throw;
            }

            return exercicioSocialList;
        }

        /// <summary>
        /// Does nothing when no connection is held or it is already closed, so calling it
        /// repeatedly is harmless.
        /// </summary>
        private void FecharConexao() {
            if (this._conexao != null && this._conexao.State != System.Data.ConnectionState.Closed) {
                this._conexao.Close();
            }
        }

        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true) that has not already
        /// happened. base.Dispose sits in the finally block, so it runs even if closing the
        /// connection throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                if (!this._isDisposed) {
                    if (disposing) {
                        this.FecharConexao();
                    }
                }

            } catch (System.Exception) {
                throw;
            } finally {
                base.Dispose(disposing);
            }

        }
        #endregion
    }
}
