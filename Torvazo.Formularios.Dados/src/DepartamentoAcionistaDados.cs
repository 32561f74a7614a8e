/*
 * Reads and writes rows of table TFREDEPT_ACIO, each tied to a document number and a department
 * number, and maps them to and from DepartamentoAcionista_v2 objects. Each public method builds
 * its SQL text, passes it to the Database object inherited from DadosBase through
 * CreateSqlStringCommand, then adds named parameters and executes. AddInParameter takes no command
 * argument, so it works on the command the Database object currently holds. That is why the order
 * is fixed: create the command, add its parameters, then execute. A finally block in every public
 * method calls FecharConexao, whether the call succeeds or fails.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Every method replaces the current command on the single Database object held by DadosBase,
    /// so one method must finish executing before the next one builds its command.
    /// </summary>
    public class DepartamentoAcionistaDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// The constructor compares the signature it receives with this constant, and construction
        /// fails unless the caller passes exactly this string.
        /// </summary>
        private const string ASSINATURA = "733411D5-E457-4c25-8508-6477449AB9CA";

        #endregion

        #region Membros

        /// <summary>
        /// FecharConexao closes this connection only when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose reads this flag to skip the close step once the instance is marked as disposed.
        /// </summary>
        private Boolean _isDisposed = false;

        #endregion

        #region Construtor

        /// <summary>
        /// The base constructor runs first with both arguments. The signature check follows, using
        /// ordinal string inequality, so a value that differs only in letter case still throws.
        /// </summary>
        public DepartamentoAcionistaDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Exclui uma informação do Departamento Acionista
        /// </summary>
        /// <param name="departamentoAcionista">Objeto Departamento Acionista</param>
        public void Excluir(DepartamentoAcionista_v2 departamentoAcionista)
        {
            // This check sits before the try block, so when it throws, the finally block does not
            // run and FecharConexao is not called.
            if (departamentoAcionista == null)
                throw new Exception("Parâmetro não pode ser nulo!");
            
            try
            {
                StringBuilder sql = new StringBuilder();

                // Both keys are required, so at most one department row of the document is
                // deleted; the Excluir(long) overload removes every row of the document instead.
                sql.Append("DELETE FROM TFREDEPT_ACIO where ");
                sql.Append(" NUM_SEQ_DOCM = ");
                sql.Append(" @NumeroSequencialDocumento and ");
                sql.Append(" NUM_SEQ_DEPT_ACIO = ");
                sql.Append(" @NumeroSequencialDepartamentoAcionista ");

                Database.CreateSqlStringCommand(sql.ToString());
                // The document number is reached through FormularioCadastral.Documento, so both
                // must be non-null. A null there throws inside the try, and the exception is
                // rethrown after the connection is closed.
                Database.AddInParameter("@NumeroSequencialDocumento", departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialDepartamentoAcionista", departamentoAcionista.NumeroSequenciaDepartamentoAcionista);

                // The affected-row count is discarded, so deleting a pair that does not exist
                // completes without error.
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace, and the
                // finally block still closes the connection before it propagates.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }


        /// <summary>
        /// Exclui todos os departamentos acionista do documento
        /// </summary>
        /// <param name="numeroSequencialDocto">Número sequencial do documento</param>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Removes every department row of the document; when the document has none, the
                // statement affects zero rows and no error is raised.
                sql.Append("DELETE FROM TFREDEPT_ACIO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());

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

        /// <summary>
        /// Salva no banco de dados o departamento acionista
        /// </summary>
        /// <param name="departamentoAcionista">Objeto que será inserido no banco</param>
        /// <returns>Numero sequencial de departamento do acionista inserido</returns>
        public int Salvar(DepartamentoAcionista_v2 departamentoAcionista)
        {
            // Success overwrites this value and any failure is rethrown, so 0 is never returned
            // because of an error.
            int resultado = 0;

            if (departamentoAcionista == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sql = new StringBuilder();

                // The column list leaves out NUM_SEQ_DEPT_ACIO, so the insert does not supply it;
                // the second query below reads the department number back.
                sql.Append(" INSERT INTO TFREDEPT_ACIO ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NOME_CONT_DEPT_ACIO, ");
                sql.Append(" DATA_INIC_DEPT_ACIO, ");
                sql.Append(" DATA_FIM_DEPT_ACIO, ");
                sql.Append(" DATA_REF_DOCM_DEPT_ACIO_CAD, ");
                sql.Append(" NUM_VERS_DOCM_DEPT_ACIO_CAD ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @NomeContatoDepartamentoAcionista, ");
                sql.Append(" @DataInicioAtuacao, ");
                sql.Append(" @DataFimAtuacao, ");
                sql.Append(" @DataReferenciaDocumentoCadastrado, ");
                sql.Append(" @NumeroVersaoDocumentoCadastrado ");
                sql.Append(" ) ");


                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NomeContatoDepartamentoAcionista", departamentoAcionista.NomeContatoDepartamentoAcionista);
                Database.AddInParameter("@DataInicioAtuacao", departamentoAcionista.DataInicioAtuacao);
                Database.AddInParameter("@DataFimAtuacao", departamentoAcionista.DataFimAtuacao);
                Database.AddInParameter("@DataReferenciaDocumentoCadastrado", departamentoAcionista.DataReferenciaDocumentoCadastrado);
                // The property VersaoDocumentoCadastrado feeds the parameter
                // @NumeroVersaoDocumentoCadastrado and column NUM_VERS_DOCM_DEPT_ACIO_CAD, so the
                // names do not match one to one.
                Database.AddInParameter("@NumeroVersaoDocumentoCadastrado", departamentoAcionista.VersaoDocumentoCadastrado);

                Database.ExecuteNonQuery();

                // A second command on the same Database takes the largest department number stored
                // for this document and returns it as the new row's number. For example, if
                // document 500 already had rows 3 and 7 and the insert created 8, MAX returns 8.
                Database.CreateSqlStringCommand("SELECT MAX(NUM_SEQ_DEPT_ACIO) NumeroSequencialDepartamentoAcionista FROM TFREDEPT_ACIO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoMax");
                Database.AddInParameter("@NumeroSequencialDocumentoMax", departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);

                // The scalar is turned into text and parsed as int with Idioma.Cultura; a value
                // outside the int range raises OverflowException, which the catch rethrows.
                resultado = int.Parse(Database.ExecuteScalar().ToString(),Idioma.Cultura);
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return resultado;
        }

        /// <summary>
        /// Atualiza o departamento acionista no banco de dados
        /// </summary>
        /// <param name="departamentoAcionista">Informações do departamento acionista</param>
        public void Atualizar(DepartamentoAcionista_v2 departamentoAcionista)
        {
            if (departamentoAcionista == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sql = new StringBuilder();
                // Only the contact name and the two activity dates change; the reference date and
                // the version number written by Salvar stay as they were.
                sql.Append(" UPDATE TFREDEPT_ACIO SET ");
                sql.Append(" NOME_CONT_DEPT_ACIO = @NomeContatoDepartamentoAcionista, ");
                sql.Append(" DATA_INIC_DEPT_ACIO = @DataInicioAtuacao, ");
                sql.Append(" DATA_FIM_DEPT_ACIO = @DataFimAtuacao ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento and ");
                sql.Append(" NUM_SEQ_DEPT_ACIO = @NumeroSequencialDepartamentoAcionista " );

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NomeContatoDepartamentoAcionista", departamentoAcionista.NomeContatoDepartamentoAcionista);
                Database.AddInParameter("@DataInicioAtuacao", departamentoAcionista.DataInicioAtuacao);
                Database.AddInParameter("@DataFimAtuacao", departamentoAcionista.DataFimAtuacao);

                Database.AddInParameter("@NumeroSequencialDocumento", departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                // NumeroSequenciaDepartamentoAcionista must already hold the row's number, for
                // example the value returned by Salvar or read by Selecionar. Otherwise the WHERE
                // clause matches nothing and the update changes no row without raising an error.
                Database.AddInParameter("@NumeroSequencialDepartamentoAcionista", departamentoAcionista.NumeroSequenciaDepartamentoAcionista);

                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Seleciona os dados do Departamento Acionista
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Objeto do tipo Departamento Acionista</returns>
        public DepartamentoAcionista_v2 Selecionar(long numeroSequencialDocumento)
        {
            DepartamentoAcionista_v2 departamentoAcionista;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" DepartamentoAcionista.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sql.Append(" DepartamentoAcionista.NUM_SEQ_DEPT_ACIO AS NumeroSequencialDepartamentoAcionista, ");
                sql.Append(" DepartamentoAcionista.NOME_CONT_DEPT_ACIO AS NomeContatoDepartamentoAcionista, ");
                sql.Append(" DepartamentoAcionista.DATA_INIC_DEPT_ACIO AS DataInicioAtuacao, ");
                sql.Append(" DepartamentoAcionista.DATA_FIM_DEPT_ACIO AS DataFimAtuacao, ");
                sql.Append(" DepartamentoAcionista.DATA_REF_DOCM_DEPT_ACIO_CAD AS DataReferenciaDocumentoCadastrado, ");
                sql.Append(" DepartamentoAcionista.NUM_VERS_DOCM_DEPT_ACIO_CAD AS NumeroVersaoDocumentoCadastrado ");
                sql.Append(" FROM TFREDEPT_ACIO DepartamentoAcionista ");
                sql.Append(" WHERE ");
                // Only the document number filters the rows, with no ORDER BY. When a document has
                // several department rows, only the first row the reader returns is mapped, and
                // which row comes first is not fixed.
                sql.Append(" DepartamentoAcionista.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader result = Database.ExecuteReader())
                {
                    if (result.Read())
                    {
                        // Each column goes through RetornarCampo, with the new object's current
                        // property value as the second argument, so each call is made with the
                        // property's own type.
                        departamentoAcionista = new DepartamentoAcionista_v2();  

                        // This line writes through FormularioCadastral.Documento of the new
                        // object, so it throws if either of those is null after construction.
                        departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = RetornarCampo(result["NumeroSequencialDocumento"], departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                        departamentoAcionista.NumeroSequenciaDepartamentoAcionista = RetornarCampo(result["NumeroSequencialDepartamentoAcionista"], departamentoAcionista.NumeroSequenciaDepartamentoAcionista); 
                        departamentoAcionista.NomeContatoDepartamentoAcionista = RetornarCampo(result["NomeContatoDepartamentoAcionista"], departamentoAcionista.NomeContatoDepartamentoAcionista);
                        departamentoAcionista.DataInicioAtuacao = RetornarCampo(result["DataInicioAtuacao"], departamentoAcionista.DataInicioAtuacao);
                        departamentoAcionista.DataFimAtuacao = RetornarCampo(result["DataFimAtuacao"], departamentoAcionista.DataFimAtuacao);
                        departamentoAcionista.DataReferenciaDocumentoCadastrado = RetornarCampo(result["DataReferenciaDocumentoCadastrado"], departamentoAcionista.DataReferenciaDocumentoCadastrado);
                        departamentoAcionista.VersaoDocumentoCadastrado = RetornarCampo(result["NumeroVersaoDocumentoCadastrado"], departamentoAcionista.VersaoDocumentoCadastrado);                        
                    }
                    else
                    {
                        // When no row matches, a fresh object is returned instead of null, so
                        // callers always receive an instance and must inspect its fields to tell
                        // whether a row was found.
                        departamentoAcionista = new DepartamentoAcionista_v2();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return departamentoAcionista;
        }


        /// <summary>
        /// Lista os dados dos Departamentos Acionista
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Lista de objetos do tipo Departamento Acionista</returns>
        public IList<DepartamentoAcionista_v2> Listar(long numeroSequencialDocumento)
        {
            // The list is created only after the reader is obtained, and any failure is rethrown.
            // Callers therefore receive a list, possibly empty, or an exception, never this null.
            IList<DepartamentoAcionista_v2> listaDepartamentos = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" DepartamentoAcionista.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sql.Append(" DepartamentoAcionista.NUM_SEQ_DEPT_ACIO AS NumeroSequencialDepartamentoAcionista, ");
                sql.Append(" DepartamentoAcionista.NOME_CONT_DEPT_ACIO AS NomeContatoDepartamentoAcionista, ");
                sql.Append(" DepartamentoAcionista.DATA_INIC_DEPT_ACIO AS DataInicioAtuacao, ");
                sql.Append(" DepartamentoAcionista.DATA_FIM_DEPT_ACIO AS DataFimAtuacao, ");
                sql.Append(" DepartamentoAcionista.DATA_REF_DOCM_DEPT_ACIO_CAD AS DataReferenciaDocumentoCadastrado, ");
                sql.Append(" DepartamentoAcionista.NUM_VERS_DOCM_DEPT_ACIO_CAD AS NumeroVersaoDocumentoCadastrado ");
                sql.Append(" FROM TFREDEPT_ACIO DepartamentoAcionista ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader result = Database.ExecuteReader())
                {
                    listaDepartamentos = new List<DepartamentoAcionista_v2>();

                    // One object is built per row, in the order the reader returns them; the query
                    // has no ORDER BY, so that order is not fixed.
                    while (result.Read())
                    {
                        DepartamentoAcionista_v2 departamentoAcionista = new DepartamentoAcionista_v2();

                        departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = RetornarCampo(result["NumeroSequencialDocumento"], departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                        departamentoAcionista.NumeroSequenciaDepartamentoAcionista = RetornarCampo(result["NumeroSequencialDepartamentoAcionista"], departamentoAcionista.NumeroSequenciaDepartamentoAcionista);
                        departamentoAcionista.NomeContatoDepartamentoAcionista = RetornarCampo(result["NomeContatoDepartamentoAcionista"], departamentoAcionista.NomeContatoDepartamentoAcionista);
                        departamentoAcionista.DataInicioAtuacao = RetornarCampo(result["DataInicioAtuacao"], departamentoAcionista.DataInicioAtuacao);
                        departamentoAcionista.DataFimAtuacao = RetornarCampo(result["DataFimAtuacao"], departamentoAcionista.DataFimAtuacao);
                        departamentoAcionista.DataReferenciaDocumentoCadastrado = RetornarCampo(result["DataReferenciaDocumentoCadastrado"], departamentoAcionista.DataReferenciaDocumentoCadastrado);
                        departamentoAcionista.VersaoDocumentoCadastrado = RetornarCampo(result["NumeroVersaoDocumentoCadastrado"], departamentoAcionista.VersaoDocumentoCadastrado);

                        listaDepartamentos.Add(departamentoAcionista);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return listaDepartamentos;
        }




        /// <summary>
        /// O método BuscarQuantidadeRegistros é utilizado para verificar se há registros cadastrados para o documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Quantidade de registros cadastrados para o documento</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The value -1 is never returned, because success overwrites it and failures are
            // rethrown.
            long quantidadeRegistros = -1;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREDEPT_ACIO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) yields 0 when the document has no rows, so 0 means none are registered.
                // Unlike Salvar, this parse passes no culture and uses the current one.
                quantidadeRegistros = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidadeRegistros;
        }

        #endregion

        #region Dispose

        protected override void Dispose(Boolean disposing)
        {
            try
            {
                // The connection is closed only for an explicit dispose (disposing true) on an
                // instance not yet marked as disposed.
                if (!this._isDisposed)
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
                // Placed in finally so the base cleanup runs even when closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Closes the connection only when it is set and not already closed, so repeated calls are
        /// harmless; every public method calls it from its finally block, and so does Dispose.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
                if (this._conexao.State != ConnectionState.Closed)
                    this._conexao.Close();
        }

        #endregion
    }
}
