/*
 * Reads and writes rows of TFREPERI_ULT_INFO_CTBL. Each row is keyed by a document sequence number
 * (NUM_SEQ_DOCM) and a fiscal-year number (NUM_EXSO) and holds an optional start date and end
 * date. Every method follows the same order on the Database object inherited from DadosBase: build
 * the SQL text, call CreateSqlStringCommand, add the parameters, then execute, so the parameters
 * attach to the command created last. The read methods map the first returned row onto a
 * DataUltimaInformacaoContabil entity. Salvar calls Selecionar to decide between an INSERT and an
 * UPDATE, and both constructors throw unless given the class signature constant.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe que trata do relacionamento da tabela de DataUltimaInformacaoContabilDetalhe.
    /// </summary>
    public class DataUltimaInformacaoContabilDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// Assinatura da classe.
        /// </summary>
        private const string ASSINATURA = "228B5971-54E4-4dcd-9F67-4FAF9A34716E";

        #endregion

        #region Atributos

        /// <summary>
        /// Connection used by FecharConexao; while it is null, the close step does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Document number and fiscal-year number come from the four-argument constructor and are
        /// exposed by the properties below; the query methods take their keys as arguments instead
        /// of reading these fields.
        /// </summary>
        private int _numeroSequencialDocumento;
        private int _numeroExercicioSocial;


        /// <summary>
        /// Holds the entity last passed to Salvar, which stores it before its existence check, so
        /// the property shows that entity even if the write then fails.
        /// </summary>
        private DataUltimaInformacaoContabil _dataUltimaInformacaoContabil;

        public int NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        public int NumeroExercicioSocial
        {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }

        public DataUltimaInformacaoContabil DataUltimaInformacaoContabil
        {
            get { return _dataUltimaInformacaoContabil; }
            set { _dataUltimaInformacaoContabil = value; }
        }

        private bool _isDisposed = false;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public DataUltimaInformacaoContabilDados(Database database, string assinatura, int numeroSequencialDocumento, int numeroExercicioSocial)
            : base(database, assinatura)
        {
            // The base constructor runs first; then the caller must pass exactly the ASSINATURA
            // constant, and any other string, including null, throws before the key fields are
            // stored.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroExercicioSocial = numeroExercicioSocial;
        }


        /// <summary>
        /// Performs the same signature check as the other constructor, but leaves both key fields
        /// at zero.
        /// </summary>
        public DataUltimaInformacaoContabilDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Método para deletar uma Data Ultima Informaçao Contabil
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroExercicioSocial"></param>
        public void DeletarInformacaoContabil(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // Removes only the row matching both the document and the fiscal year; if no row
                // matches, nothing is deleted and no error is raised.
                sql.Append(" DELETE FROM TFREPERI_ULT_INFO_CTBL ");
                sql.Append(" WHERE  NUM_SEQ_DOCM = @NUM_SEQ_DOCM AND");
                sql.Append(" NUM_EXSO = @NUM_EXSO ");
        
               
                Database.CreateSqlStringCommand(sql.ToString());

                // Parameters must be added after CreateSqlStringCommand, because they attach to
                // the command the Database object created last.
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", numeroExercicioSocial);
                Database.ExecuteNonQuery();
            }
            catch (Exception )
            {
                // The bare throw rethrows the same exception with its original stack trace;
                // nothing is logged or wrapped.
                throw;
            }
        }

        /// <summary>
        /// Método para deletar as Datas Ultima Informaçao Contabil de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void ExcluirInformacaoContabil(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // Deletes every fiscal-year row of the document, whatever its NUM_EXSO; a document
                // with no rows is not an error.
                sql.Append(" DELETE FROM TFREPERI_ULT_INFO_CTBL  ");
                sql.Append("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");


                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Método para Trazer o ultimo Numero de Exercicio Social 
        /// </summary>
        /// <param name="num_seq_docm"></param>
        /// <returns></returns>
        public DataUltimaInformacaoContabil SelecionarUltima(int num_seq_docm)
        {
            // Stays null when no row is found, and Salvar relies on that null to choose INSERT.
            DataUltimaInformacaoContabil dataUltimaInformacaoContabil = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT NUM_EXSO, NUM_SEQ_DOCM, DATA_INIC_INFO_FINA, DATA_FIM_INFO_FINA FROM TFREPERI_ULT_INFO_CTBL ");
                sql.Append(" WHERE  NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                // Sorting by NUM_EXSO descending and reading only the first row yields the highest
                // fiscal year; for rows with NUM_EXSO 1, 2 and 3, the method returns the row with
                // 3.
                sql.Append(" ORDER BY NUM_EXSO DESC ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", num_seq_docm);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        dataUltimaInformacaoContabil = new DataUltimaInformacaoContabil();
                        // A NULL date column leaves DataFim or DataInicio at default(DateTime),
                        // which Salvar turns back into NULL when writing.
                        if (dr["DATA_FIM_INFO_FINA"] != DBNull.Value)
                        dataUltimaInformacaoContabil.DataFim = DateTime.Parse(dr["DATA_FIM_INFO_FINA"].ToString(), Idioma.Cultura);
                        if (dr["DATA_INIC_INFO_FINA"] != DBNull.Value)
                        dataUltimaInformacaoContabil.DataInicio =DateTime.Parse(dr["DATA_INIC_INFO_FINA"].ToString(), Idioma.Cultura);
                        // Each key is parsed from its string form with Idioma.Cultura and written
                        // into the entity's DatasExerciciosSociais and Documento sub-objects,
                        // which are used here without being created.
                        dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial = int.Parse(dr["NUM_EXSO"].ToString(), Idioma.Cultura);
                        dataUltimaInformacaoContabil.Documento.NumeroSequencialDocumento = long.Parse(dr["NUM_SEQ_DOCM"].ToString(), Idioma.Cultura);
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                // The finally block closes the connection on both success and failure, before the
                // result is returned.
                FecharConexao();
            }
            return dataUltimaInformacaoContabil;
        }

        /// <summary>
        /// Método que seleciona a Data Ultima Informaçao Contabil de um documento e exercício social.
        /// </summary>
        /// <param name="num_seq_docm"></param>
        /// <param name="num_exso"></param>
        /// <returns></returns>
        public DataUltimaInformacaoContabil Selecionar(int num_seq_docm,int num_exso)
        {
            DataUltimaInformacaoContabil dataUltimaInformacaoContabil = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT NUM_EXSO, NUM_SEQ_DOCM, DATA_INIC_INFO_FINA, DATA_FIM_INFO_FINA FROM TFREPERI_ULT_INFO_CTBL ");
                // Both keys must match, so the reader holds at most the rows for one document and
                // one fiscal year, and only the first row is mapped.
                sql.Append(" WHERE  NUM_EXSO = @NUM_EXSO AND  NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_EXSO", num_exso);
                Database.AddInParameter("@NUM_SEQ_DOCM", num_seq_docm);


                using (IDataReader dr = Database.ExecuteReader())
                {
                    // With no matching row, the method returns null, which is the signal Salvar
                    // uses for "does not exist yet".
                    if (dr.Read())
                    {
                        dataUltimaInformacaoContabil = new DataUltimaInformacaoContabil();
                        if (dr["DATA_FIM_INFO_FINA"] != DBNull.Value)
                            dataUltimaInformacaoContabil.DataFim = DateTime.Parse(dr["DATA_FIM_INFO_FINA"].ToString(), Idioma.Cultura);
                        if (dr["DATA_INIC_INFO_FINA"] != DBNull.Value)
                            dataUltimaInformacaoContabil.DataInicio = DateTime.Parse(dr["DATA_INIC_INFO_FINA"].ToString(), Idioma.Cultura);
                        dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial = int.Parse(dr["NUM_EXSO"].ToString(), Idioma.Cultura);
                        dataUltimaInformacaoContabil.Documento.NumeroSequencialDocumento = long.Parse(dr["NUM_SEQ_DOCM"].ToString(), Idioma.Cultura);
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return dataUltimaInformacaoContabil;
        }

        /// <summary>
        /// Insere ou atualiza a Data Ultima Informaçao Contabil.
        /// </summary>
        /// <param name="dataUltimaInformacaoContabil"></param>
        public void Salvar(DataUltimaInformacaoContabil dataUltimaInformacaoContabil)
        {
            // The entity is kept in the field so the property reflects the last save attempt.
            this._dataUltimaInformacaoContabil = dataUltimaInformacaoContabil;

            StringBuilder concatSQL = new StringBuilder();

            // Convert.ToInt32 narrows the long document number, so a value above Int32.MaxValue
            // throws OverflowException before any SQL runs. The check must run before the write
            // command is built, because Selecionar creates and executes its own command on the
            // same Database object. For example, document 15 and fiscal year 2 with no existing
            // row produce an INSERT; saving again produces an UPDATE that changes only the two
            // dates.
            if (Selecionar(Convert.ToInt32(dataUltimaInformacaoContabil.Documento.NumeroSequencialDocumento), this._dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial) == null)
            {
                concatSQL.AppendLine(" INSERT INTO TFREPERI_ULT_INFO_CTBL(NUM_EXSO, NUM_SEQ_DOCM, DATA_INIC_INFO_FINA, DATA_FIM_INFO_FINA) ");
                concatSQL.AppendLine(" VALUES(@NUM_EXSO, @NUM_SEQ_DOCM, @DATA_INIC_INFO_FINA, @DATA_FIM_INFO_FINA); ");
            }
            else
            {
                concatSQL.AppendLine(" UPDATE TFREPERI_ULT_INFO_CTBL SET DATA_INIC_INFO_FINA = @DATA_INIC_INFO_FINA, DATA_FIM_INFO_FINA = @DATA_FIM_INFO_FINA ");
                concatSQL.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM AND NUM_EXSO = @NUM_EXSO;");
            }
            try
            {
                Database.CreateSqlStringCommand(concatSQL.ToString());

                // default(DateTime) marks an unset date and is stored as NULL, mirroring how the
                // read methods leave NULL columns at the default; an entity with only DataFim set
                // writes NULL to DATA_INIC_INFO_FINA.
                if (_dataUltimaInformacaoContabil.DataInicio != default(DateTime))
                {
                    Database.AddInParameter("@DATA_INIC_INFO_FINA", this._dataUltimaInformacaoContabil.DataInicio);
                }
                else
                {
                    Database.AddInParameter("@DATA_INIC_INFO_FINA", DBNull.Value);
                }
                if (_dataUltimaInformacaoContabil.DataFim != default(DateTime))
                {
                    Database.AddInParameter("@DATA_FIM_INFO_FINA", this._dataUltimaInformacaoContabil.DataFim);
                }
                else
                {
                    Database.AddInParameter("@DATA_FIM_INFO_FINA", DBNull.Value);
                }

                // Both keys are passed as strings here, unlike in the other methods, so conversion
                // to the column types is left to the database.
                Database.AddInParameter("@NUM_EXSO", this._dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", this._dataUltimaInformacaoContabil.Documento.NumeroSequencialDocumento.ToString());

                Database.ExecuteNonQuery();

                // Closes the connection after success; the catch block also closes it before
                // rethrowing, so it is closed on both paths.
                FecharConexao();
            }
            catch (Exception )
            {
                FecharConexao();
                throw;
            }
        }


        /// <summary>
        /// Fecha a conexão, se estiver aberta.
        /// </summary>
        private void FecharConexao()
        {
            // Close is called only on a non-null connection that is not already Closed, so
            // repeated calls, or calls with no connection, have no effect.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed) { _conexao.Close(); }
            }
        }

        #endregion
    }
}
