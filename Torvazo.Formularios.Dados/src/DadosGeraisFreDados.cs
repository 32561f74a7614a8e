/*
 * Reads and writes the TFREFRML_REF row of one document, and hands that document's per-year rows
 * to DatasExerciciosSociaisDados. The document number given to the constructor scopes every query
 * and write made here or through the helper. Salvar and Atualizar first write the two codes of the
 * row, then pass the year dictionary to the helper with the same insert-or-update flag, so both
 * tables are written in one mode. Each method that runs SQL builds its command on the shared
 * Database, adds parameters, runs it and calls FecharConexao in a finally block.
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
    public class DadosGeraisFreDados : DadosBase
    {
        /// <summary>
        /// The constructor rejects any signature that differs from this constant. The same value is
        /// passed to DatasExerciciosSociaisDados, whose own check requires it.
        /// </summary>
        const string ASSINATURA = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private IDbConnection _conexao;
        private int _numeroSequencialDocumento;
        private bool _isDisposed = false;

        /// <summary>
        /// Throws before storing the document number when the signature does not match, so a built
        /// instance holds the number it was given.
        /// </summary>
        public DadosGeraisFreDados(Database database, string assinatura, int numeroSequencialDocumento)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Closes _conexao only when it is set and not in the Closed state, so the repeated calls
        /// from the finally blocks and from Dispose skip a connection that is already closed.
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

        /// <summary>
        /// Returns COD_CATG_EMSS of the document's row, or 0. Every row is read and each one
        /// overwrites codigo, so the last row wins. TryParse writes 0 when parsing fails. A NULL
        /// column reads as an empty string, fails to parse and resets the value, so rows "5" then
        /// NULL yield 0. No rows also yields 0.
        /// </summary>
        public int RetornarCodigoCategoriaEmissor()
        {
            int codigo = 0;
            StringBuilder sql = null;

            try
            {
                sql = new StringBuilder();
                sql.AppendLine("SELECT COD_CATG_EMSS, COD_TIPO_INFO_FINA");
                sql.AppendLine("FROM TFREFRML_REF");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                // The command is created before its parameters are added and before it runs; every
                // method of both classes keeps this order.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (dr["COD_CATG_EMSS"] != null)
                        {
                            int.TryParse(dr["COD_CATG_EMSS"].ToString(), out codigo);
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

            return codigo;
        }

        /// <summary>
        /// Same lookup as RetornarCodigoCategoriaEmissor, but for COD_TIPO_INFO_FINA, with the same
        /// last-row-wins and NULL-becomes-0 results.
        /// </summary>
        public int RetornarCodigoTipoInformacaoFinanceira()
        {
            int codigo = 0;
            StringBuilder sql = null;

            try
            {
                sql = new StringBuilder();
                sql.AppendLine("SELECT COD_TIPO_INFO_FINA");
                sql.AppendLine("FROM TFREFRML_REF");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (dr["COD_TIPO_INFO_FINA"] != null)
                        {
                            int.TryParse(dr["COD_TIPO_INFO_FINA"].ToString(), out codigo);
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

            return codigo;
        }

        /// <summary>
        /// Inserts the codes row first, then one TFREEXSO row per dictionary entry. A null argument
        /// throws before anything is written.
        /// </summary>
        public void Salvar(DadosGeraisFre dadosGeraisFre)
        {
            DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database,
                ASSINATURA, _numeroSequencialDocumento);            

            if (dadosGeraisFre == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            SalvaCodigos(true, dadosGeraisFre.CodigoCategoriaEmissor, dadosGeraisFre.CodigoTipoInformacaoFinanceira);
            datasExerciciosSociaisDados.SalvaDatasExerciciosSociais(true, dadosGeraisFre.LstDatasExerciciosSociais);
        }

        /// <summary>
        /// Builds an INSERT or an UPDATE keyed on NUM_SEQ_DOCM and binds the same three parameters
        /// to either one. A code of 0 or below is stored as NULL, so a category of 0 and a type of
        /// 7 write NULL and 7. The document number is bound as its string form.
        /// </summary>
        private void SalvaCodigos(bool isInsert, int codigoCategoriaEmissor, int codigoTipoInformacaoFinanceira)
        {
            StringBuilder sql = new StringBuilder();

            if (isInsert)
            {
                sql.AppendLine(" INSERT INTO TFREFRML_REF ( ");
                sql.AppendLine(" COD_CATG_EMSS ");
                sql.AppendLine(" ,COD_TIPO_INFO_FINA  ");
                sql.AppendLine(" ,NUM_SEQ_DOCM ) "); 
                sql.AppendLine(" VALUES ( " );
                sql.AppendLine(" @COD_CATG_EMSS ");
                sql.AppendLine(" ,@COD_TIPO_INFO_FINA ");
                sql.AppendLine(" ,@NUM_SEQ_DOCM ) " );
            }
            else
            {
                sql.AppendLine(" UPDATE TFREFRML_REF SET ");
                sql.AppendLine(" COD_CATG_EMSS = @COD_CATG_EMSS ");
                sql.AppendLine(" ,COD_TIPO_INFO_FINA = @COD_TIPO_INFO_FINA ");
                sql.AppendLine(" WHERE  NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
            }

            try
            {
                Database.CreateSqlStringCommand(sql.ToString());

                if (codigoCategoriaEmissor > 0)
                {
                    Database.AddInParameter("@COD_CATG_EMSS", codigoCategoriaEmissor);
                }
                else
                {
                    Database.AddInParameter("@COD_CATG_EMSS", DBNull.Value);
                }

                if (codigoTipoInformacaoFinanceira > 0)
                {
                    Database.AddInParameter("@COD_TIPO_INFO_FINA", codigoTipoInformacaoFinanceira);
                }
                else
                {
                    Database.AddInParameter("@COD_TIPO_INFO_FINA", DBNull.Value);
                }

                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento.ToString());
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
        /// Same sequence as Salvar, in UPDATE mode. An UPDATE that matches no row changes nothing,
        /// so a codes row or a year that is not yet stored is not created here.
        /// </summary>
        public void Atualizar(DadosGeraisFre dadosGeraisFre)
        {
            DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database,
                ASSINATURA, _numeroSequencialDocumento);

            if (dadosGeraisFre == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            SalvaCodigos(false, dadosGeraisFre.CodigoCategoriaEmissor, dadosGeraisFre.CodigoTipoInformacaoFinanceira);
            datasExerciciosSociaisDados.SalvaDatasExerciciosSociais(false, dadosGeraisFre.LstDatasExerciciosSociais);
        }
        
        /// <summary>
        /// Delegates to the helper, which builds the document's years keyed by NUM_EXSO in
        /// ascending order.
        /// </summary>
        public Dictionary<int, DatasExerciciosSociais> ListarExerciciosSociais()
        {
            DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database,
                ASSINATURA, _numeroSequencialDocumento);

            return datasExerciciosSociaisDados.ListarExerciciosSociais();
        }

        /// <summary>
        /// Closes the connection only when disposing is true. The finally block passes control to
        /// base.Dispose in every case, even if closing throws.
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

       
    }
}
