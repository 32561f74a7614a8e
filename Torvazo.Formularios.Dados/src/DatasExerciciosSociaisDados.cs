/*
 * Maps TFREEXSO rows, one per NUM_EXSO of a document, to and from DatasExerciciosSociais objects.
 * The list methods, SalvaDatasExerciciosSociais and the parameterless Salvar use the document
 * number held by the instance. DeletarExSocial, Selecionar, AtualizarObservacaoDividas and the
 * two-argument Salvar take it from their arguments. Writes store a DateTime.MinValue date and a
 * null text as NULL. Listar() and Selecionar map a NULL date back to MinValue, while a NULL text
 * reads back as an empty string. The parameterless Salvar needs DataExercicioSocial set first and
 * calls Selecionar to choose INSERT or UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    public class DatasExerciciosSociaisDados : DadosBase
    {
        /// <summary>
        /// Must equal the signature passed to the constructor. DadosGeraisFreDados passes this same
        /// value when it builds this class.
        /// </summary>
        const string ASSINATURA = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private IDbConnection _conexao;
        private int _numeroSequencialDocumento;
        /// <summary>
        /// Record written by the parameterless Salvar. It must be set through DataExercicioSocial
        /// before that call, or Salvar throws NullReferenceException when it reads the year number.
        /// </summary>
        private DatasExerciciosSociais _datasExerciciosSociais;
        private bool _isDisposed = false;

        /// <summary>
        /// Changing this after construction points the list methods, SalvaDatasExerciciosSociais
        /// and the parameterless Salvar at another document.
        /// </summary>
        public int NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        public DatasExerciciosSociais DataExercicioSocial
        {
            get { return _datasExerciciosSociais; }
            set { _datasExerciciosSociais = value; }
        }

        /// <summary>
        /// Throws before storing the number when the signature does not match.
        /// </summary>
        public DatasExerciciosSociaisDados(Database database, string assinatura, int numeroSequencialDocumento)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Deletes the one row that matches both keys given as arguments, not the document number
        /// held by the instance. When no row matches, nothing is deleted and no error is raised.
        /// </summary>
        public void DeletarExSocial(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREEXSO ");
                sql.Append(" WHERE  NUM_SEQ_DOCM = @NUM_SEQ_DOCM AND");
                sql.Append(" NUM_EXSO = @NUM_EXSO ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", numeroExercicioSocial);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the document's rows keyed by NUM_EXSO, added in ascending order. The items do
        /// not get NumeroExercicioSocial set, so the key is the only place the number appears. The
        /// dictionary is created once the reader opens, so a document with no rows gives an empty
        /// dictionary, not null.
        /// </summary>
        public Dictionary<int, DatasExerciciosSociais> ListarExerciciosSociais()
        {
            Dictionary<int, DatasExerciciosSociais> datasExerciciosSociais = null;
            DatasExerciciosSociais item = new DatasExerciciosSociais();
            StringBuilder sql = null;
            int count = 0;

            try
            {
                sql = new StringBuilder();
                sql.AppendLine(" SELECT NUM_EXSO, DATA_INIC_EXSO ");
                sql.AppendLine(" ,DATA_FIM_EXSO, NUM_SEQ_DOCM");
                sql.AppendLine(" ,TXT_OBS_DVDA");
                sql.AppendLine(" FROM TFREEXSO");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.AppendLine(" ORDER BY NUM_EXSO ASC;");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    datasExerciciosSociais = new Dictionary<int, DatasExerciciosSociais>();

                    while (dr.Read())
                    {
                        item = new DatasExerciciosSociais();

                        // The reader returns DBNull rather than null for a NULL date, so a NULL
                        // date is skipped and the field keeps its default value.
                        if (dr["DATA_INIC_EXSO"] != DBNull.Value)
                        {
                            // The date goes through its string form and is parsed again by
                            // Convert.ToDateTime with the current culture.
                            item.DtInicioExercicio = Convert.ToDateTime(dr["DATA_INIC_EXSO"].ToString());
                        }                        
                        if (dr["DATA_FIM_EXSO"] != DBNull.Value)
                        {
                            item.DtFimExercicio = Convert.ToDateTime(dr["DATA_FIM_EXSO"].ToString());
                        }
                        // A NULL text arrives as DBNull, not null, so this check passes and
                        // ObservacaoDividas becomes the empty string.
                        if (dr["TXT_OBS_DVDA"] != null)
                        {
                            item.ObservacaoDividas = dr["TXT_OBS_DVDA"].ToString();
                        }
                        // Dictionary.Add throws on a repeated key, so two rows with the same
                        // NUM_EXSO for one document would abort the whole read.
                        datasExerciciosSociais.Add(Convert.ToInt32(dr["NUM_EXSO"]), item);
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

            return datasExerciciosSociais;
        }

        /// <summary>
        /// Returns at most numeroExercicios rows in the chosen NUM_EXSO order. With ascendente
        /// false the highest numbers come first, so a limit of 2 gives the rows with the two
        /// highest NUM_EXSO values.
        /// </summary>
        public List<DatasExerciciosSociais> Listar(int numeroExercicios, bool ascendente)
        {
            
            List<DatasExerciciosSociais> datasExerciciosSociais = null;
            DatasExerciciosSociais item = new DatasExerciciosSociais();
            StringBuilder sql = null;

            try
            {
                sql = new StringBuilder();
                sql.AppendLine(" SELECT NUM_EXSO, DATA_INIC_EXSO ");
                sql.AppendLine(" ,DATA_FIM_EXSO, NUM_SEQ_DOCM");
                sql.AppendLine(" ,TXT_OBS_DVDA");
                sql.AppendLine(" FROM TFREEXSO");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                if (ascendente)
                {
                    sql.AppendLine(" ORDER BY NUM_EXSO ASC;");
                }
                else
                {
                    sql.AppendLine(" ORDER BY NUM_EXSO DESC;");
                }

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                // Position of the next item, starting at 1. With numeroExercicios 3, rows are kept
                // while the counter is 1, 2 and 3. The fourth row sees 4 and stops the loop, so 3
                // rows are returned, or fewer if the document has fewer.
                int totalItensLidos = 1;

                // A limit of zero or below is raised to 1, so the method returns one row when the
                // document has any.
                if (!(numeroExercicios > 0))
                    numeroExercicios = 1;

                using (IDataReader dr = Database.ExecuteReader())
                {
                    datasExerciciosSociais = new List<DatasExerciciosSociais>();
                    while (dr.Read())
                    {
                        if (totalItensLidos <= numeroExercicios)
                        {
                            item = new DatasExerciciosSociais();

                            if (dr["NUM_EXSO"] != null)
                            {
                                // A NULL NUM_EXSO reads as an empty string, which Convert.ToInt32
                                // rejects with FormatException.
                                item.NumeroExercicioSocial = Convert.ToInt32(dr["NUM_EXSO"].ToString());
                            }
                            if (dr["DATA_INIC_EXSO"] != DBNull.Value)
                            {
                                item.DtInicioExercicio = Convert.ToDateTime(dr["DATA_INIC_EXSO"].ToString());
                            }
                            if (dr["DATA_FIM_EXSO"] != DBNull.Value)
                            {
                                item.DtFimExercicio = Convert.ToDateTime(dr["DATA_FIM_EXSO"].ToString());
                            }
                            if (dr["TXT_OBS_DVDA"] != null)
                            {
                                item.ObservacaoDividas = dr["TXT_OBS_DVDA"].ToString();
                            }
                            datasExerciciosSociais.Add(item);
                            totalItensLidos++;
                        }
                        else
                        { 
                            break;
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

            return datasExerciciosSociais;
        }

        /// <summary>
        /// Lists every fiscal year of the document in ascending order. It maps NULL dates to
        /// DateTime.MinValue.
        /// </summary>
        public List<DatasExerciciosSociais> Listar()
        {
            DatasExerciciosSociais item = new DatasExerciciosSociais();
            StringBuilder sql = null;
            int count = 0;
            // Created before the query, so a document with no rows returns an empty list.
            List<DatasExerciciosSociais> lstDatasExerciciosSociais = new List<DatasExerciciosSociais>();

            try
            {
                sql = new StringBuilder();
                sql.AppendLine(" SELECT NUM_EXSO, DATA_INIC_EXSO ");
                sql.AppendLine(" ,DATA_FIM_EXSO, NUM_SEQ_DOCM");
                sql.AppendLine(" ,TXT_OBS_DVDA");
                sql.AppendLine(" FROM TFREEXSO");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.AppendLine(" ORDER BY NUM_EXSO ASC;");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        item = new DatasExerciciosSociais();

                        // NUM_EXSO is converted with no NULL handling, so a NULL there becomes an
                        // empty string and makes Convert.ToInt32 throw FormatException.
                        item.NumeroExercicioSocial = Convert.ToInt32(dr["NUM_EXSO"].ToString());
                        if (dr["DATA_INIC_EXSO"] != null)
                        {
                            // A NULL column is DBNull, whose string form is empty, so it lands in
                            // this branch and becomes DateTime.MinValue. That is the value the
                            // save methods turn back into NULL.
                            if (string.IsNullOrEmpty(dr["DATA_INIC_EXSO"].ToString()))
                            {
                                item.DtInicioExercicio = DateTime.MinValue;
                            }
                            else
                            {
                                item.DtInicioExercicio = Convert.ToDateTime(dr["DATA_INIC_EXSO"].ToString());
                            }
                        }
                        if (dr["DATA_FIM_EXSO"] != null)
                        {
                            if (string.IsNullOrEmpty(dr["DATA_FIM_EXSO"].ToString()))
                            {
                                item.DtFimExercicio = DateTime.MinValue;
                            }
                            else
                            {
                                item.DtFimExercicio = Convert.ToDateTime(dr["DATA_FIM_EXSO"].ToString());
                            }
                        }
                        if (dr["TXT_OBS_DVDA"] != null)
                        {
                            item.ObservacaoDividas = dr["TXT_OBS_DVDA"].ToString();
                        }

                        lstDatasExerciciosSociais.Add(item);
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

            return lstDatasExerciciosSociais;
        }

        /// <summary>
        /// Runs one statement per dictionary entry, inserting or updating according to isInsert. It
        /// binds the key as NUM_EXSO and does not use the item's NumeroExercicioSocial. An empty
        /// dictionary runs nothing. On a failure the connection is closed and the exception is
        /// rethrown.
        /// </summary>
        public void SalvaDatasExerciciosSociais(bool isInsert,
            Dictionary<int, DatasExerciciosSociais> lstDtsExerciciosSociais)
        {
            StringBuilder sql = new StringBuilder();

            if (isInsert)
            {
                sql.AppendLine(" INSERT INTO TFREEXSO ( NUM_EXSO, DATA_INIC_EXSO, DATA_FIM_EXSO, NUM_SEQ_DOCM, TXT_OBS_DVDA ) ");
                sql.AppendLine(" VALUES ( @NUM_EXSO, @DATA_INIC_EXSO, @DATA_FIM_EXSO, @NUM_SEQ_DOCM, @TXT_OBS_DVDA ); ");
            }
            else
            {
                sql.AppendLine(" UPDATE TFREEXSO SET DATA_INIC_EXSO = @DATA_INIC_EXSO ");
                sql.AppendLine(" ,DATA_FIM_EXSO = @DATA_FIM_EXSO, TXT_OBS_DVDA = @TXT_OBS_DVDA WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.AppendLine(" AND NUM_EXSO = @NUM_EXSO;");
            }

            try
            {
                foreach (KeyValuePair<int, DatasExerciciosSociais> kvpFin in lstDtsExerciciosSociais)
                {
                    // A new command is created for each entry before its parameters are added, and
                    // the connection is closed after each execution.
                    Database.CreateSqlStringCommand(sql.ToString());

                    // DateTime.MinValue stands for an unset date and is stored as NULL. A null
                    // text is likewise stored as NULL, while an empty string is stored as empty.
                    if (kvpFin.Value.DtInicioExercicio != DateTime.MinValue)
                    {
                        Database.AddInParameter("@DATA_INIC_EXSO", kvpFin.Value.DtInicioExercicio);
                    }
                    else
                    {
                        Database.AddInParameter("@DATA_INIC_EXSO", DBNull.Value);
                    }
                    if (kvpFin.Value.DtFimExercicio != DateTime.MinValue)
                    {
                        Database.AddInParameter("@DATA_FIM_EXSO", kvpFin.Value.DtFimExercicio);
                    }
                    else
                    {
                        Database.AddInParameter("@DATA_FIM_EXSO", DBNull.Value);
                    }

                    if (kvpFin.Value.ObservacaoDividas != null)
                    {
                        Database.AddInParameter("@TXT_OBS_DVDA", kvpFin.Value.ObservacaoDividas);
                    }
                    else
                    {
                        Database.AddInParameter("@TXT_OBS_DVDA", DBNull.Value);
                    }                    

                    Database.AddInParameter("@NUM_EXSO", kvpFin.Key);
                    // The document number is bound as its string form, as in the other save
                    // methods of this class.
                    Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento.ToString());
                    Database.ExecuteNonQuery();
                    FecharConexao();
                }
            }
            catch (Exception)
            {
                FecharConexao();
                throw;
            }
        }

        /// <summary>
        /// Returns null when no row matches. A NULL date is returned as DateTime.MinValue.
        /// </summary>
        public DatasExerciciosSociais Selecionar(int num_seq_docm, int num_exso)
        {
            DatasExerciciosSociais datasExerciciosSociais = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT NUM_EXSO, DATA_INIC_EXSO, DATA_FIM_EXSO, NUM_SEQ_DOCM, TXT_OBS_DVDA FROM TFREEXSO ");
                sql.Append(" WHERE  NUM_EXSO = @NUM_EXSO AND  NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_EXSO", num_exso);
                Database.AddInParameter("@NUM_SEQ_DOCM", num_seq_docm);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first matching row is read. Both keys come from the arguments, not
                    // from the instance's document number.
                    if (dr.Read())
                    {
                        datasExerciciosSociais = new DatasExerciciosSociais();

                        // These dates are converted straight from the column object rather than
                        // through a string, and NULL becomes DateTime.MinValue.
                        datasExerciciosSociais.DtFimExercicio = dr["DATA_FIM_EXSO"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DATA_FIM_EXSO"]);
                        datasExerciciosSociais.DtInicioExercicio = dr["DATA_INIC_EXSO"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DATA_INIC_EXSO"]);
                        // Int16.Parse with Idioma.Cultura makes a NUM_EXSO above 32767 throw
                        // OverflowException.
                        datasExerciciosSociais.NumeroExercicioSocial = Int16.Parse(dr["NUM_EXSO"].ToString(), Idioma.Cultura);

                        // With no NULL handling here, a NULL text becomes the empty string.
                        datasExerciciosSociais.ObservacaoDividas = dr["TXT_OBS_DVDA"].ToString();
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

            return datasExerciciosSociais;
        }

        
        /// <summary>
        /// Saves DataExercicioSocial for the instance's document. Selecionar runs first and closes
        /// its connection in its finally block. INSERT is chosen only when Selecionar finds no row,
        /// and UPDATE otherwise, so the existence check and the write are two separate statements.
        /// </summary>
        public void Salvar()
        {
            StringBuilder sql = new StringBuilder();

            if (Selecionar(_numeroSequencialDocumento, _datasExerciciosSociais.NumeroExercicioSocial) == null)
            {
                sql.AppendLine(" INSERT INTO TFREEXSO ( NUM_EXSO, DATA_INIC_EXSO, DATA_FIM_EXSO, NUM_SEQ_DOCM, TXT_OBS_DVDA) ");
                sql.AppendLine(" VALUES ( @NUM_EXSO, @DATA_INIC_EXSO, @DATA_FIM_EXSO, @NUM_SEQ_DOCM, @TXT_OBS_DVDA ); ");
            }
            else
            {
                sql.AppendLine(" UPDATE TFREEXSO SET DATA_INIC_EXSO = @DATA_INIC_EXSO ");
                sql.AppendLine(" ,DATA_FIM_EXSO = @DATA_FIM_EXSO, TXT_OBS_DVDA = @TXT_OBS_DVDA WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.AppendLine(" AND NUM_EXSO = @NUM_EXSO;");
            }

            try
            {
                Database.CreateSqlStringCommand(sql.ToString());
                if (_datasExerciciosSociais.DtInicioExercicio != DateTime.MinValue)
                {
                    Database.AddInParameter("@DATA_INIC_EXSO", _datasExerciciosSociais.DtInicioExercicio);
                }
                else
                {
                    Database.AddInParameter("@DATA_INIC_EXSO", DBNull.Value);
                }
                if (_datasExerciciosSociais.DtFimExercicio != DateTime.MinValue)
                {
                    Database.AddInParameter("@DATA_FIM_EXSO", _datasExerciciosSociais.DtFimExercicio);
                }
                else 
                {
                    Database.AddInParameter("@DATA_FIM_EXSO", DBNull.Value);
                }

                if (_datasExerciciosSociais.ObservacaoDividas != null)
                {
                    Database.AddInParameter("@TXT_OBS_DVDA", _datasExerciciosSociais.ObservacaoDividas);
                }
                else
                {
                    Database.AddInParameter("@TXT_OBS_DVDA", DBNull.Value);
                }

                Database.AddInParameter("@NUM_EXSO", _datasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento.ToString());
                Database.ExecuteNonQuery();
                FecharConexao();
            }
            catch (Exception)
            {
                FecharConexao();
                throw;
            }
        }

        /// <summary>
        /// Changes only TXT_OBS_DVDA of one year. The document number comes from doc and NUM_EXSO
        /// from data, so neither argument may be null, and the dates in data are ignored.
        /// </summary>
        public void AtualizarObservacaoDividas(DatasExerciciosSociais data, Documento doc)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" UPDATE TFREEXSO SET  TXT_OBS_DVDA = @TXT_OBS_DVDA ");
            sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
            sql.AppendLine(" AND NUM_EXSO = @NUM_EXSO;");
            

            try
            {
                Database.CreateSqlStringCommand(sql.ToString());

                if (data.ObservacaoDividas != null)
                {
                    Database.AddInParameter("@TXT_OBS_DVDA", data.ObservacaoDividas);
                }
                else
                {
                    Database.AddInParameter("@TXT_OBS_DVDA", DBNull.Value);
                }

                Database.AddInParameter("@NUM_EXSO", data.NumeroExercicioSocial);
                Database.AddInParameter("@NUM_SEQ_DOCM", doc.NumeroSequencialDocumento.ToString());
                Database.ExecuteNonQuery();
                FecharConexao();
            }
            catch (Exception)
            {
                FecharConexao();
                throw;
            }
        }

        /// <summary>
        /// Always INSERTs, using the document number from the argument rather than the instance. It
        /// applies the same MinValue-to-NULL and null-text-to-NULL rules as the other saves. An
        /// existing row with the same keys is not updated.
        /// </summary>
        public void Salvar(DatasExerciciosSociais datas, long numeroSequencialDocumento)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" INSERT INTO TFREEXSO ( NUM_EXSO, DATA_INIC_EXSO, DATA_FIM_EXSO, NUM_SEQ_DOCM, TXT_OBS_DVDA ) ");
            sql.AppendLine(" VALUES ( @NUM_EXSO, @DATA_INIC_EXSO, @DATA_FIM_EXSO, @NUM_SEQ_DOCM, @TXT_OBS_DVDA ); ");

            try
            {
                Database.CreateSqlStringCommand(sql.ToString());

                if (datas.DtInicioExercicio != DateTime.MinValue)
                {
                    Database.AddInParameter("@DATA_INIC_EXSO", datas.DtInicioExercicio);
                }
                else
                {
                    Database.AddInParameter("@DATA_INIC_EXSO", DBNull.Value);
                }
                if (datas.DtFimExercicio != DateTime.MinValue)
                {
                    Database.AddInParameter("@DATA_FIM_EXSO", datas.DtFimExercicio);
                }
                else
                {
                    Database.AddInParameter("@DATA_FIM_EXSO", DBNull.Value);
                }

                if (datas.ObservacaoDividas != null)
                {
                    Database.AddInParameter("@TXT_OBS_DVDA", datas.ObservacaoDividas);
                }
                else
                {
                    Database.AddInParameter("@TXT_OBS_DVDA", DBNull.Value);
                }

                Database.AddInParameter("@NUM_EXSO", datas.NumeroExercicioSocial);
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento.ToString());
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Closes the connection only when disposing is true. base.Dispose runs in every case
        /// through the finally block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao only when it is set and not Closed. The repeated calls after each
        /// statement and in the catch and finally blocks therefore skip a connection that is
        /// already closed.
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
