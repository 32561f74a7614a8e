/*
 * Stores and reads remuneration records of a form document. Each row has a document number, an
 * identification number, a fiscal-year number and a total value. Every method builds its SQL with
 * a StringBuilder, creates the command on the shared Database object, binds named parameters,
 * executes, and calls FecharConexao in finally. Salvar inserts a row and then reads back the new
 * identifier, falling back to SelecionarMax when the identity query yields an empty value. Listar
 * and Selecionar turn reader rows into entities through
 * RemuneracaoReconhecidaAdministradoresHelper, and Dispose closes the connection before the base
 * cleanup.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;

#endregion


namespace Torvazo.Formularios.Dados
{
    public class RemuneracaoReconhecidaAdministradoresDados : DadosBase
    {
        /// <summary>
        /// Must equal the constructor's assinatura argument exactly, or the constructor throws
        /// after the base constructor has already run.
        /// </summary>
        private const string ASSINATURA = "9420D68E-23A3-4DFE-BC95-597BD88B56A1";
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        public RemuneracaoReconhecidaAdministradoresDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Metodos

        /// <summary>
        /// NUM_IDT_REMU_RECNTO is not in the insert column list, so its value is left for the
        /// database to fill. The int returned is that identifier as read back afterwards.
        /// </summary>
        public int Salvar(RemuneracaoReconhecidaAdministradores entidade)
        {
            int i;
            try
            {
                #region Query
                StringBuilder strInsert = new StringBuilder();
                strInsert.Append(" INSERT INTO HFREHIST_REMU_RECNTO");
                strInsert.Append(" (");
                strInsert.Append("   NUM_SEQ_DOCM");
                strInsert.Append(" , NUM_EXSO");
                strInsert.Append(" , VAL_TOT_REMU_ADM_EXER");
                strInsert.Append(" )");
                strInsert.Append(" VALUES");
                strInsert.Append(" (");
                strInsert.Append("   @NUM_SEQ_DOCM");
                strInsert.Append(" , @NUM_EXSO");
                strInsert.Append(" , @VAL_TOT_REMU_ADM_EXER");
                strInsert.Append(" )");
                #endregion

                Database.CreateSqlStringCommand(strInsert.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", entidade.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@VAL_TOT_REMU_ADM_EXER", entidade.ValorTotalRemuneracaoAdministradorExercicio);
                
                Database.ExecuteNonQuery();

                // @@Identity is read in a second command after the insert. If ExecuteScalar
                // returns DBNull, its ToString is an empty string and SelecionarMax supplies the
                // identifier instead; a result of "42" is parsed to 42.
                Database.CreateSqlStringCommand("Select @@Identity");
                string resp = Database.ExecuteScalar().ToString();
                if (string.IsNullOrEmpty(resp))
                {
                    i = SelecionarMax();
                }
                else
                {
                    i = Int32.Parse(resp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
            return i;
        }

        /// <summary>
        /// Deletes only rows that match the document, the fiscal year and the identification number
        /// together; if any of the three differs, nothing is removed.
        /// </summary>
        public void Excluir(RemuneracaoReconhecidaAdministradores entidade)
        {
            try
            {
                #region Query
                StringBuilder strInsert = new StringBuilder();
                strInsert.Append(" DELETE ");
                strInsert.Append(" FROM  HFREHIST_REMU_RECNTO ");
                strInsert.Append(" WHERE");
                strInsert.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                strInsert.Append(" AND NUM_EXSO = @NUM_EXSO");
                strInsert.Append(" AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                #endregion

                Database.CreateSqlStringCommand(strInsert.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.NumeroIdentificacao);
                Database.AddInParameter("@NUM_EXSO", entidade.DatasExerciciosSociais.NumeroExercicioSocial);
                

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
        /// Deletes every row of the document, regardless of fiscal year or identification number.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                #region Query
                StringBuilder strInsert = new StringBuilder();
                strInsert.Append(" DELETE ");
                strInsert.Append("   FROM HFREHIST_REMU_RECNTO ");
                strInsert.Append(" WHERE");
                strInsert.Append("   NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                #endregion

                Database.CreateSqlStringCommand(strInsert.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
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
        /// Rows are matched on document and identification number only. NUM_EXSO is not a filter
        /// here, so it is overwritten with the entity's current fiscal year.
        /// </summary>
        public void Atualizar(RemuneracaoReconhecidaAdministradores entidade)
        {
            try
            {
                StringBuilder sqlAtualizar = new StringBuilder();
                sqlAtualizar.Append(" UPDATE HFREHIST_REMU_RECNTO");
                sqlAtualizar.Append(" SET");
                sqlAtualizar.Append(" 	  NUM_EXSO = @NUM_EXSO");
                sqlAtualizar.Append(" 	, VAL_TOT_REMU_ADM_EXER = @VAL_TOT_REMU_ADM_EXER");
                sqlAtualizar.Append(" WHERE");
                sqlAtualizar.Append(" 	    NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sqlAtualizar.Append(" 	AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                
                Database.CreateSqlStringCommand(sqlAtualizar.ToString());

                Database.AddInParameter("@VAL_TOT_REMU_ADM_EXER", entidade.ValorTotalRemuneracaoAdministradorExercicio);
                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.NumeroIdentificacao);
                Database.AddInParameter("@NUM_EXSO", entidade.DatasExerciciosSociais.NumeroExercicioSocial);
                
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
        /// Returns an empty list when the document has no rows. There is no ORDER BY, so rows come
        /// in whatever order the database returns them.
        /// </summary>
        public List<RemuneracaoReconhecidaAdministradores> Listar(Int64 numSeqDocm)
        {
            List<RemuneracaoReconhecidaAdministradores> lista = new List<RemuneracaoReconhecidaAdministradores>();
            
            try
            {
                #region Query
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append("  SELECT");
                strQuery.Append("     NUM_SEQ_DOCM");
                strQuery.Append("  ,  NUM_EXSO");
                strQuery.Append("  ,  NUM_IDT_REMU_RECNTO");
                strQuery.Append("  ,  VAL_TOT_REMU_ADM_EXER");
                strQuery.Append("  FROM HFREHIST_REMU_RECNTO");
                strQuery.Append("  WHERE ");
                strQuery.Append("      NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                #endregion

                Database.CreateSqlStringCommand(strQuery.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numSeqDocm);
                
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        RemuneracaoReconhecidaAdministradores resp = RemuneracaoReconhecidaAdministradoresHelper.TraduzirParaEntidade(dataReader);
                        lista.Add(resp);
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

            return lista;
        }

        /// <summary>
        /// Returns null when no row matches all three keys; otherwise returns the first row read,
        /// converted by the helper.
        /// </summary>
        public RemuneracaoReconhecidaAdministradores Selecionar(Int64 numSeqDocm, int numExSo, Int64 numIdtRemuRecnto)
        {
            RemuneracaoReconhecidaAdministradores resp = null;

            try
            {
                #region Query
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append("  SELECT");
                strQuery.Append("     NUM_SEQ_DOCM");
                strQuery.Append("  ,  NUM_EXSO");
                strQuery.Append("  ,  NUM_IDT_REMU_RECNTO");
                strQuery.Append("  ,  VAL_TOT_REMU_ADM_EXER");
                strQuery.Append("  FROM HFREHIST_REMU_RECNTO");
                strQuery.Append("  WHERE ");
                strQuery.Append("      NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                strQuery.Append("  AND NUM_EXSO = @NUM_EXSO");
                strQuery.Append("  AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                #endregion

                Database.CreateSqlStringCommand(strQuery.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numSeqDocm);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", numIdtRemuRecnto);
                Database.AddInParameter("@NUM_EXSO", numExSo);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        resp = new RemuneracaoReconhecidaAdministradores();
                        resp = RemuneracaoReconhecidaAdministradoresHelper.TraduzirParaEntidade(dataReader);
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
            return resp;
        }

        /// <summary>
        /// Takes MAX over the whole table, not one document, so as Salvar's fallback it returns the
        /// highest identifier across all documents.
        /// </summary>
        public int SelecionarMax()
        {
            int i = 0;

            try
            {
                #region Query
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append("  SELECT max(NUM_IDT_REMU_RECNTO) as maximo");
                strQuery.Append("  FROM HFREHIST_REMU_RECNTO");
                #endregion

                Database.CreateSqlStringCommand(strQuery.ToString());

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        i = Convert.ToInt32(dataReader["maximo"]);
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
            return i;
        }

        /// <summary>
        /// Same counting path as the other data classes, here over HFREHIST_REMU_RECNTO. The scalar
        /// is parsed from its string form, and errors are rethrown rather than returning -1.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            Int64 retorno = -1;

            try
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append(" SELECT COUNT(*) ");
                strQuery.Append(" FROM HFREHIST_REMU_RECNTO ");
                strQuery.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                retorno = Int64.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return retorno;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// With disposing true the connection is closed first. base.Dispose sits in finally, so it
        /// runs even if closing throws; with disposing false the method goes straight to the base
        /// call.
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
        #endregion


        #region metodos protegidos

        /// <summary>
        /// Closes _conexao only when it is set and not already closed, so repeated calls from the
        /// methods above and from Dispose do nothing extra.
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
        #endregion

    }
}
