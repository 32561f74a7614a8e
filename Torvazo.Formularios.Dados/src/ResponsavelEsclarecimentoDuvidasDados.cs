/*
 * Stores and retrieves the people responsible for answering questions about a document, kept in
 * table TFRERESP_ESCLTO_DUV and linked to the document through NUM_SEQ_DOCM. Like the period data
 * class, each method builds SQL text, creates a command on the shared Database, attaches named
 * parameters, executes it and calls FecharConexao in finally. Salvar inserts a row and then runs a
 * second command to read back @@Identity. Atualizar matches on both that number and the document
 * number. The document number given to the constructor is used only by Listar; the other methods
 * take it from their arguments or entities.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;
using System.Data.SqlClient;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{

    /// <summary>
    /// Acesso ao banco de dados relacionado a classe ResponsavelEsclarecimentoDuvidas
    /// </summary>
    public class ResponsavelEsclarecimentoDuvidasDados: DadosBase
    {
        #region Declarações

        /// <summary>
        /// Constant that the constructor compares with the assinatura argument; any other string
        /// makes construction fail.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";

        /// <summary>
        /// Document number fixed at construction and used only as the filter in Listar.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Flag that Dispose checks before releasing anything.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Construtor

        /// <summary>
        /// Checks assinatura against ASSINATURA before storing the document number, so a rejected
        /// call never records it.
        /// </summary>
        public ResponsavelEsclarecimentoDuvidasDados(Database database, string assinatura, long numeroSequencialDocumento)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");

            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Função Salvar

        /// <summary>
        /// Salva um responsável pelo esclarecimento de dúvidas
        /// </summary>
        public int Salvar(ResponsavelEsclarecimentoDuvidas responsavelEsclarecimentoDuvidas)
        {
            // Replaced by the value read from @@Identity. A failure anywhere is rethrown, so a
            // failed insert does not return 0.
            int numeroSequencialResponsavelEsclarecimentoDuvidas = 0;
            // Null is rejected before any SQL is built. The nested Documento must also be non-null
            // for the first parameter to be read.
            if (responsavelEsclarecimentoDuvidas == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                // NUM_SEQ_RESP_ESCLTO_DUV is left out of the insert. Its value is read back
                // afterwards by the @@Identity query.
                sql.Append(" INSERT INTO TFRERESP_ESCLTO_DUV ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NOME_RESP_ESCLTO_DUV, ");
                sql.Append(" NUM_DDD_TEL_RESP_ESCLTO, ");
                sql.Append(" NUM_TEL_RESP_ESCLTO_DUV, ");
                sql.Append(" TXT_END_EMAIL_RESP_ESCLTO_DUV ");
                sql.Append(" ) VALUES ( ");                
                sql.Append(" @NUM_SEQ_DOCM, ");
                sql.Append(" @NOME_RESP_ESCLTO_DUV, ");
                sql.Append(" @NUM_DDD_TEL_RESP_ESCLTO, ");
                sql.Append(" @NUM_TEL_RESP_ESCLTO_DUV, ");
                sql.Append(" @TXT_END_EMAIL_RESP_ESCLTO_DUV) ");
                Database.CreateSqlStringCommand(sql.ToString());
                
                //- Parámetros
                Database.AddInParameter("@NUM_SEQ_DOCM", responsavelEsclarecimentoDuvidas.Documento.NumeroSequencialDocumento);
                // Each string property must be non-null, because Trim is called on it. The name,
                // area code, phone and e-mail are stored without surrounding whitespace; for
                // example, " 11 " is saved as "11".
                Database.AddInParameter("@NOME_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.NomeResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@NUM_DDD_TEL_RESP_ESCLTO", responsavelEsclarecimentoDuvidas.DddResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@NUM_TEL_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.TelefoneResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@TXT_END_EMAIL_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.EmailResponsavelEsclarecimentoDuvidas.Trim());
                Database.ExecuteNonQuery();

                // A second command on the same Database reads @@Identity. It has to run after the
                // insert's ExecuteNonQuery for the value to relate to the row just written.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and parsed as int. This number is what Atualizar
                // later expects in NumeroSequencialResponsavelEsclarecimentoDuvidas.
                numeroSequencialResponsavelEsclarecimentoDuvidas = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return numeroSequencialResponsavelEsclarecimentoDuvidas;
        }
        #endregion

        #region Função Atualizar

        /// <summary>
        /// Atualiza um responsável pelo esclarecimento de dúvidas
        /// </summary>
        public void Atualizar(ResponsavelEsclarecimentoDuvidas responsavelEsclarecimentoDuvidas)
        {
            // Null is rejected up front. The entity's Documento and all four string properties
            // must also be non-null for the parameter lines below.
            if (responsavelEsclarecimentoDuvidas == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE TFRERESP_ESCLTO_DUV SET ");
                sql.Append(" NOME_RESP_ESCLTO_DUV = @NOME_RESP_ESCLTO_DUV, ");
                sql.Append(" NUM_DDD_TEL_RESP_ESCLTO = @NUM_DDD_TEL_RESP_ESCLTO, ");
                sql.Append(" NUM_TEL_RESP_ESCLTO_DUV = @NUM_TEL_RESP_ESCLTO_DUV, ");
                sql.Append(" TXT_END_EMAIL_RESP_ESCLTO_DUV = @TXT_END_EMAIL_RESP_ESCLTO_DUV ");
                // Both the responsible's own number and the document number must match, so a
                // responsible is updated only under the document it belongs to.
                sql.Append(" WHERE NUM_SEQ_RESP_ESCLTO_DUV = @NUM_SEQ_RESP_ESCLTO_DUV ");
                sql.Append(" AND NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                this.Database.CreateSqlStringCommand(sql.ToString());

                //- Parámetros
                Database.AddInParameter("@NOME_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.NomeResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@NUM_DDD_TEL_RESP_ESCLTO", responsavelEsclarecimentoDuvidas.DddResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@NUM_TEL_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.TelefoneResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@TXT_END_EMAIL_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.EmailResponsavelEsclarecimentoDuvidas.Trim());
                Database.AddInParameter("@NUM_SEQ_RESP_ESCLTO_DUV", responsavelEsclarecimentoDuvidas.NumeroSequencialResponsavelEsclarecimentoDuvidas);
                Database.AddInParameter("@NUM_SEQ_DOCM", responsavelEsclarecimentoDuvidas.Documento.NumeroSequencialDocumento);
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

        #region Função Excluir

        /// <summary>
        /// Exclui os responsáveis pelo esclarecimento de dúvidas do documento
        /// </summary>
        public void Excluir(ResponsavelEsclarecimentoDuvidas responsavelEsclarecimentoDuvidas)
        {
            // Although it takes a single responsible, the delete filters only by that entity's
            // document number, so every responsible of the document is removed. The argument and
            // its Documento must be non-null.
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFRERESP_ESCLTO_DUV ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                this.Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", responsavelEsclarecimentoDuvidas.Documento.NumeroSequencialDocumento);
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

        #region Função Excluir

        /// <summary>
        /// Exclui os responsáveis pelo esclarecimento de dúvidas do documento
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            // Runs the same delete as the other overload, but the document number is passed
            // directly instead of being read from an entity.
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFRERESP_ESCLTO_DUV ");
                sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                this.Database.CreateSqlStringCommand(sql.ToString());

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

        #region Selecionar

        /// <summary>
        /// Retorna os responsáveis pelo esclarecimento de dúvidas do documento
        /// </summary>
        public List<ResponsavelEsclarecimentoDuvidas> Listar()
        {
            // Becomes an empty list as soon as the reader opens, so a document with no
            // responsibles returns an empty list rather than null.
            List<ResponsavelEsclarecimentoDuvidas> responsaveis = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_RESP_ESCLTO_DUV, ");
                sql.Append(" NOME_RESP_ESCLTO_DUV, ");
                sql.Append(" NUM_DDD_TEL_RESP_ESCLTO, ");
                sql.Append(" NUM_TEL_RESP_ESCLTO_DUV, ");
                sql.Append(" TXT_END_EMAIL_RESP_ESCLTO_DUV ");
                sql.Append(" FROM TFRERESP_ESCLTO_DUV ");
                // Filters by the number given to the constructor, not by an argument. There is no
                // ORDER BY, so row order is whatever the database returns.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    responsaveis = new List<ResponsavelEsclarecimentoDuvidas>();
                    
                    while (dr.Read())
                    {
                        //Criando o objeto de negocio
                        ResponsavelEsclarecimentoDuvidas responsavel = new ResponsavelEsclarecimentoDuvidas();
                        // Each property is filled through RetornarCampo, which gets the raw column
                        // value together with that property's current value on the new object. The
                        // document link is not filled from the row.
                        responsavel.NumeroSequencialResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NUM_SEQ_RESP_ESCLTO_DUV"], responsavel.NumeroSequencialResponsavelEsclarecimentoDuvidas);
                        responsavel.NomeResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NOME_RESP_ESCLTO_DUV"], responsavel.NomeResponsavelEsclarecimentoDuvidas);
                        responsavel.DddResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NUM_DDD_TEL_RESP_ESCLTO"], responsavel.DddResponsavelEsclarecimentoDuvidas);
                        responsavel.TelefoneResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NUM_TEL_RESP_ESCLTO_DUV"], responsavel.TelefoneResponsavelEsclarecimentoDuvidas);
                        responsavel.EmailResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["TXT_END_EMAIL_RESP_ESCLTO_DUV"], responsavel.EmailResponsavelEsclarecimentoDuvidas);

                        responsaveis.Add(responsavel);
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

            return responsaveis;
        }
        #endregion

        /// <summary>
        /// Monta SQL que retorna o total de registros 
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Overwritten by the count on success. Failures are rethrown, so -1 does not reach the
            // caller.
            long quantidade = -1;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFRERESP_ESCLTO_DUV ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The COUNT(*) scalar is turned into text and parsed as long. A document with no
                // responsibles gives 0.
                quantidade = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return quantidade;
        }

        /// <summary>
        /// Retorna o responsavel pelos esclarecimentos pelo numero do seu documento
        /// </summary>
        public ResponsavelEsclarecimentoDuvidas Selecionar(long numeroSequencialDocumento)
        {
            // Stays null when the document has no responsible, which is how callers tell that no
            // row matched.
            ResponsavelEsclarecimentoDuvidas responsavel = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_RESP_ESCLTO_DUV ");
                sql.Append(" ,NOME_RESP_ESCLTO_DUV ");
                sql.Append(" ,NUM_DDD_TEL_RESP_ESCLTO ");
                sql.Append(" ,NUM_TEL_RESP_ESCLTO_DUV ");
                sql.Append(" ,TXT_END_EMAIL_RESP_ESCLTO_DUV ");
                sql.Append(" FROM  ");
                sql.Append(" TFRERESP_ESCLTO_DUV ");
                // There is no ORDER BY and only the first row is read. When a document has several
                // responsibles, the one returned is whichever the database yields first.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        //Criando o objeto de negocio
                        responsavel = new ResponsavelEsclarecimentoDuvidas();
                        // Same mapping as Listar; the document number given as the argument is not
                        // copied onto the result.
                        responsavel.NumeroSequencialResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NUM_SEQ_RESP_ESCLTO_DUV"], responsavel.NumeroSequencialResponsavelEsclarecimentoDuvidas);
                        responsavel.NomeResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NOME_RESP_ESCLTO_DUV"], responsavel.NomeResponsavelEsclarecimentoDuvidas);
                        responsavel.DddResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NUM_DDD_TEL_RESP_ESCLTO"], responsavel.DddResponsavelEsclarecimentoDuvidas);
                        responsavel.TelefoneResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["NUM_TEL_RESP_ESCLTO_DUV"], responsavel.TelefoneResponsavelEsclarecimentoDuvidas);
                        responsavel.EmailResponsavelEsclarecimentoDuvidas = RetornarCampo(dr["TXT_END_EMAIL_RESP_ESCLTO_DUV"], responsavel.EmailResponsavelEsclarecimentoDuvidas);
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

            return responsavel;
        }

        #region FecharConexao

        /// <summary>
        /// Fecha a conexão com o banco
        /// </summary>
        private void FecharConexao()
        {
            // Close is called only when a connection is held and not already closed, so the
            // finally blocks can call this after every command.
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();

        }

        #endregion

        #region Dispose

        /// <summary>
        /// Closes the connection only when disposing is true and the flag is unset. base.Dispose
        /// runs in finally, so the base class still releases its part if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        //libere aqui seus recursos gerenciados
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
    }
}
