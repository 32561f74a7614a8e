/*
 * Reads and writes rows of TFRERESP_CNTD_FRML_SCRD, each holding a responsible person's name and
 * job description for one document, through the Database helper inherited from DadosBase. An
 * instance is bound to one document sequential number at construction. Most operations stamp or
 * filter rows with that number, while a few overloads take the number as an argument instead.
 * Every operation runs in the same order on the shared Database: build SQL text, create the
 * command, add parameters, execute, then call FecharConexao in a finally block, so each instance
 * runs one command at a time. Inserts return the new row id, read back with a second command.
 */
using System;
using System.Collections.Generic;
using System.Text;

using FSQL = Torvazo.Formularios.FerramentasSQL;
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe resposponsável pelo padrão CRUD da classe ResponsavelConteudoFormulario
    /// </summary>
    public class ResponsavelConteudoFormularioSECDados 
        : DadosBase
    {
        /// <summary>
        /// Assinatura de assembly para controle de versão
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";

        /// <summary>
        /// Sequencial do Documento/Formulario
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Objeto de conexão
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Indica se o objeto foi destuindo do GarbageColector
        /// </summary>
        private bool _isDisposed = false;

        #region Construtor
        
        /// <summary>
        /// Construtor Padão
        /// </summary>
        /// <param name="database">Objeto com a conexão com o banco de dados</param>
        /// <param name="assinatura">Assinatura do Assembly para controle de versão</param>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento/Formulario</param>
        public ResponsavelConteudoFormularioSECDados(FSQL.Database database, string assinatura, long numeroSequencialDocumento)
            : base(database, assinatura)
        {            
            // The base constructor has already run with the same signature by the time this check
            // happens. A mismatch with the class constant aborts construction, so no instance
            // exists whose signature differs from ASSINATURA.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
            
            // This is the only assignment in the class. The number scopes Salvar(entity),
            // Atualizar, Excluir(int), Listar and Selecionar to this document, while the other
            // overloads and BuscarQuantidadeRegistros take the number as an argument.
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Salvar
        
        /// <summary>
        /// Salvar Responsavel
        /// </summary>
        /// <param name="responsavelConteudoFormulario">Objeto ResponsavelConteudoFormulario</param>
        /// <returns>Código do Responsavel</returns>
        public int Salvar(ResponsavelConteudoFormulario responsavelConteudoFormulario)
        {
            // Holds the id of the inserted row. It is returned only when both commands succeed,
            // because any failure is rethrown.
            int codigoCompromisso = 0;

            // A null entity is rejected before the try block, so no command is created and
            // FecharConexao does not run in that case.
            if (responsavelConteudoFormulario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
              
                // The column list and the VALUES list must stay in the same order. NUM_SEQ_DOCM
                // comes from the instance field, not from the entity.
                StringBuilder queryInsert = new StringBuilder();
                queryInsert.Append(" INSERT INTO TFRERESP_CNTD_FRML_SCRD ( ");
                queryInsert.Append(" NUM_SEQ_DOCM, ");
                queryInsert.Append(" NOME_RESP_CNTD_FRML, ");
                queryInsert.Append(" DESC_CARG_RESP_CNTD_FRML ");
                queryInsert.Append(" ) VALUES ( ");
                queryInsert.Append(" @NUM_SEQ_DOCM, ");
                queryInsert.Append(" @NOME_RESP_CNTD_FRML, ");
                queryInsert.Append(" @DESC_CARG_RESP_CNTD_FRML ) ");

                // Parameters are added without a command reference, so Database keeps the command
                // just created as its current one. Creating, adding parameters and executing must
                // therefore happen in this order.
                Database.CreateSqlStringCommand(queryInsert.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NOME_RESP_CNTD_FRML", responsavelConteudoFormulario.NomeResponsavel);
                Database.AddInParameter("@DESC_CARG_RESP_CNTD_FRML", responsavelConteudoFormulario.DescricaoCargo);

                Database.ExecuteNonQuery();
                // A second command replaces the insert and reads @@Identity, the last identity
                // value generated in the session. It belongs to this insert only while both
                // commands run on the same connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The numeric result is converted through its text, for example 42 becomes "42"
                // and then 42. A DBNull result gives an empty string, and int.Parse then throws
                // FormatException.
                codigoCompromisso = int.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace unchanged, and the finally
                // block still runs.
                throw;
            }
            finally
            {
                // FecharConexao runs after every call, whether the call returned or threw.
                FecharConexao();
            }

            return codigoCompromisso;
        }

        /// <summary>
        /// Salvar Responsavel
        /// </summary>
        /// <param name="responsavelConteudoFormulario">Objeto ResponsavelConteudoFormulario</param>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento/Formulario</param>
        /// <returns>Código do Responsavel</returns>
        public int Salvar(ResponsavelConteudoFormulario responsavelConteudoFormulario, long numeroSequencialDocumento)
        {
            int codigoCompromisso = 0;

            // A null entity throws before any command is built.
            if (responsavelConteudoFormulario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
              
                StringBuilder queryInsert = new StringBuilder();
                queryInsert.Append(" INSERT INTO TFRERESP_CNTD_FRML_SCRD ( ");
                queryInsert.Append(" NUM_SEQ_DOCM, ");
                queryInsert.Append(" NOME_RESP_CNTD_FRML, ");
                queryInsert.Append(" DESC_CARG_RESP_CNTD_FRML ");
                queryInsert.Append(" ) VALUES ( ");
                queryInsert.Append(" @NUM_SEQ_DOCM, ");
                queryInsert.Append(" @NOME_RESP_CNTD_FRML, ");
                queryInsert.Append(" @DESC_CARG_RESP_CNTD_FRML ) ");

                Database.CreateSqlStringCommand(queryInsert.ToString());
                // Unlike the one-argument overload, the document number comes from the argument. A
                // row can therefore be inserted for a document other than the one this instance
                // was built with.
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@NOME_RESP_CNTD_FRML", responsavelConteudoFormulario.NomeResponsavel);
                Database.AddInParameter("@DESC_CARG_RESP_CNTD_FRML", responsavelConteudoFormulario.DescricaoCargo);
                
                Database.ExecuteNonQuery();
                // This is the same identity read as the other overload, and the value belongs to
                // this insert only within the same session.
                Database.CreateSqlStringCommand("Select @@Identity");
                // An id above int.MaxValue raises OverflowException here.
                codigoCompromisso = int.Parse(Database.ExecuteScalar().ToString());
                
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return codigoCompromisso;
        }

        #endregion

        #region Atualizar

        /// <summary>
        /// Atualizar Responsavel
        /// </summary>
        /// <param name="responsavelConteudoFormulario">Objeto ResponsavelConteudoFormulario</param>
        public void Atualizar(ResponsavelConteudoFormulario responsavelConteudoFormulario)
        {
          
            // A null entity throws before any command is built.
            if (responsavelConteudoFormulario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
               
                StringBuilder queryUpdate = new StringBuilder();
                queryUpdate.Append(" UPDATE TFRERESP_CNTD_FRML_SCRD SET ");
                queryUpdate.Append(" NOME_RESP_CNTD_FRML = @NOME_RESP_CNTD_FRML, ");
                queryUpdate.Append(" DESC_CARG_RESP_CNTD_FRML = @DESC_CARG_RESP_CNTD_FRML ");
                // Both the row id and the instance's document number must match. An id that
                // belongs to another document updates zero rows and raises no error.
                queryUpdate.Append(" WHERE NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML ");
                queryUpdate.Append(" AND NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(queryUpdate.ToString());
                Database.AddInParameter("@NOME_RESP_CNTD_FRML", responsavelConteudoFormulario.NomeResponsavel);
                Database.AddInParameter("@DESC_CARG_RESP_CNTD_FRML", responsavelConteudoFormulario.DescricaoCargo);
                // CodResponsavel must carry the id returned by Salvar or read by Listar or
                // Selecionar. It appears only in the WHERE clause, so the id itself is never
                // rewritten.
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", responsavelConteudoFormulario.CodResponsavel);
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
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
        #endregion

        #region Excluir

        /// <summary>
        /// Excluir
        /// </summary>
        /// <param name="codResponsavel">Código do Responsavel</param>
        public void Excluir(int codResponsavel)
        {
            try
            {
              
                // Overload resolution picks this method for an int argument. Excluir(5) deletes
                // the responsible with id 5 in this instance's document, while Excluir(5L) calls
                // the long overload and deletes every responsible of document 5.
                StringBuilder queryDelete = new StringBuilder();
                queryDelete.Append(" DELETE FROM TFRERESP_CNTD_FRML_SCRD ");
                // Filtering by the document as well keeps the delete from reaching a row of
                // another document, even when the id is given wrongly.
                queryDelete.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                queryDelete.Append(" AND NUM_IDT_RESP_CNTD_FRML = @codResponsavel");

                Database.CreateSqlStringCommand(queryDelete.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", _numeroSequencialDocumento);
                Database.AddInParameter("@codResponsavel", codResponsavel);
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
        /// Excluir
        /// </summary>
        /// <param name="numeroSequencialDocto">Número Sequencial do Documento</param>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
              
                // Removes every responsible row of the given document, regardless of the document
                // this instance was built with. A document with no rows deletes nothing and is not
                // an error.
                StringBuilder queryDelete = new StringBuilder();
                queryDelete.Append(" DELETE FROM TFRERESP_CNTD_FRML_SCRD ");
                queryDelete.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(queryDelete.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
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
       
        #endregion

        #region Listar

        /// <summary>
        /// Listar
        /// </summary>        
        /// <returns>Lista com os Responsaveis</returns>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            // Stays null only when the query throws. The exception then propagates and no value is
            // returned.
            List<ResponsavelConteudoFormulario> lstResponsavel = null;
            
            try
            {               
                StringBuilder querySelect = new StringBuilder();
                querySelect.Append(" SELECT ");
                querySelect.Append(" NUM_IDT_RESP_CNTD_FRML, ");
                querySelect.Append(" NOME_RESP_CNTD_FRML, ");
                querySelect.Append(" DESC_CARG_RESP_CNTD_FRML ");
                querySelect.Append(" FROM TFRERESP_CNTD_FRML_SCRD ");
                querySelect.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(querySelect.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // The list is created as soon as the reader opens. A document with no
                    // responsibles therefore returns an empty list, not null.
                    lstResponsavel = new List<ResponsavelConteudoFormulario>();
                    while (dr.Read())
                    {
                        ResponsavelConteudoFormulario responsavel = new ResponsavelConteudoFormulario();
                        // RetornarCampo receives the raw column value together with the property's
                        // current value of the matching type. The entity is added to the list only
                        // after all three fields are set.
                        responsavel.CodResponsavel = RetornarCampo(dr["NUM_IDT_RESP_CNTD_FRML"], responsavel.CodResponsavel);
                        responsavel.NomeResponsavel = RetornarCampo(dr["NOME_RESP_CNTD_FRML"], responsavel.NomeResponsavel);
                        responsavel.DescricaoCargo = RetornarCampo(dr["DESC_CARG_RESP_CNTD_FRML"], responsavel.DescricaoCargo);

                        lstResponsavel.Add(responsavel);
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

            return lstResponsavel;
        }       

        /// <summary>
        /// Buscar a quantidade de registros
        /// </summary>        
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento/Formulario</param>
        /// <returns>Número de Responsaveis</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidadeResponsaveis = -1;

            try
            {                
                StringBuilder querySelect = new StringBuilder();
                // COUNT(*) yields exactly one row even when nothing matches, so ExecuteScalar
                // returns a number such as 0 rather than DBNull.
                querySelect.Append(" SELECT COUNT(*) ");
                querySelect.Append(" FROM TFRERESP_CNTD_FRML_SCRD ");
                querySelect.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(querySelect.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The count is parsed from its text form into a long. It covers the document
                // passed as the argument, not the instance's document.
                quantidadeResponsaveis = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidadeResponsaveis;
        }     

        #endregion

        #region Selecionar

        /// <summary>
        /// Selecionar
        /// </summary>
        /// <param name="codResponsavel">Código do responsavel</param>
        /// <returns>Objeto ResponsavelConteudoFormulario</returns>
        public ResponsavelConteudoFormulario Selecionar(int codResponsavel)
        {
            ResponsavelConteudoFormulario Responsavel = null;
            
            try
            {
                
                StringBuilder querySelect = new StringBuilder();
                querySelect.Append(" SELECT ");
                querySelect.Append(" NUM_IDT_RESP_CNTD_FRML ");
                querySelect.Append(" ,NOME_RESP_CNTD_FRML ");
                querySelect.Append(" ,DESC_CARG_RESP_CNTD_FRML ");
                querySelect.Append(" FROM  ");
                querySelect.Append(" TFRERESP_CNTD_FRML_SCRD ");
                querySelect.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM AND");
                querySelect.Append(" NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML");

                Database.CreateSqlStringCommand(querySelect.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read. When no row matches the id within this document,
                    // the method returns null.
                    if (dr.Read())
                    {
                        Responsavel = new ResponsavelConteudoFormulario();
                        // The id is preset from the argument and then replaced by the column value
                        // when that is neither null nor DBNull. Both hold the same number, since
                        // the WHERE clause matched on it.
                        Responsavel.CodResponsavel = codResponsavel;

                        if (dr["NUM_IDT_RESP_CNTD_FRML"] != null && dr["NUM_IDT_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            Responsavel.CodResponsavel = int.Parse(dr["NUM_IDT_RESP_CNTD_FRML"].ToString());
                        }

                        // The name and job description keep the entity's defaults when their
                        // columns hold DBNull.
                        if (dr["NOME_RESP_CNTD_FRML"] != null && dr["NOME_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            Responsavel.NomeResponsavel = dr["NOME_RESP_CNTD_FRML"].ToString();
                        }

                        if (dr["DESC_CARG_RESP_CNTD_FRML"] != null && dr["DESC_CARG_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            Responsavel.DescricaoCargo = dr["DESC_CARG_RESP_CNTD_FRML"].ToString();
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

            return Responsavel;
        }
       
        #endregion        

        #region Dispose

        /// <summary>
        /// Fecha a conexão
        /// </summary>
        private void FecharConexao()
        {
            // Closes _conexao only when it is set and still open. Calling this after every command
            // and again on Dispose does nothing further once it is closed.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        /// <summary>
        /// Método que efetua o Dispose (Liberação de Resources)
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed cleanup runs only on an explicit Dispose, where disposing is true, and
                // only while _isDisposed is false.
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Gerenciado
                        // libera a conexão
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
                // The base class is disposed even if closing the connection throws.
                base.Dispose(disposing);
            }
        }

        #endregion  
    }
}
