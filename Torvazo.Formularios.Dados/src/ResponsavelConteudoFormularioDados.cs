/*
 * Reads and writes the content-responsible rows of table TFRERESP_CNTD_FRML_REF, each tied to a
 * document sequence number. An instance is built with a signature check and a document number.
 * Most methods scope their SQL to that stored number, while the overloads that take a long use the
 * argument instead. Each public method builds its SQL text, creates the command on the shared
 * Database, adds named parameters and then executes. Each one closes the connection through
 * FecharConexao in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Derives from DadosBase, which supplies the Database member, RetornarCampo and the base
    /// Dispose used below, since none of them is declared in this class.
    /// </summary>
    public class ResponsavelConteudoFormularioDados : DadosBase
    {
        /// <summary>
        /// Expected signature. The constructor rejects any other string passed as assinatura.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        /// <summary>
        /// Document number fixed at construction. Atualizar, Excluir(int), Listar, Selecionar and
        /// the one-argument Salvar filter or insert with it. It is stored as an int, while the
        /// overloads that receive a document number as an argument take a long.
        /// </summary>
        private int _numeroSequencialDocumento;
        /// <summary>
        /// Connection consulted only by FecharConexao, which closes it when it is set and still
        /// open.
        /// </summary>
        private IDbConnection _conexao;

        #region Construtor / Destrutor

        /// <summary>
        /// The base constructor receives the database and signature before this body runs, so a
        /// signature mismatch throws only after base construction. The != comparison is exact and
        /// case-sensitive, so the same text in another letter case is rejected.
        /// </summary>
        public ResponsavelConteudoFormularioDados(Database database, string assinatura, int numeroSequencialDocumento)
            : base(database, assinatura)
        {
            // Verifica assinatura
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Métodos Abstrados

        /// <summary>
        /// Insere um registro de Responsável do Conteúdo na tabela TFRERESP_CNTD_FRML_REF.
        /// </summary>
        /// <param name="responsavelConteudoFormulario">Entidade - ResponsavelConteudoFormulario</param>
        /// <returns>Código Identity.</returns>
        public int Salvar(ResponsavelConteudoFormulario responsavelConteudoFormulario)
        {
            int result = 0;

            // A null entity throws a plain Exception before any command is created, so nothing is
            // sent to the database.
            if (responsavelConteudoFormulario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" INSERT INTO TFRERESP_CNTD_FRML_REF ( ");
                comando.Append(" NUM_SEQ_DOCM, ");
                comando.Append(" NOME_RESP_CNTD_FRML, ");
                comando.Append(" DESC_CARG_RESP_CNTD_FRML ");
                comando.Append(" ) VALUES ( ");
                comando.Append(" @NUM_SEQ_DOCM, ");
                comando.Append(" @NOME_RESP_CNTD_FRML, ");
                comando.Append(" @DESC_CARG_RESP_CNTD_FRML ) ");

                // Name and cargo travel as parameters rather than being spliced into the SQL text,
                // so quotes in a name do not change the statement.
                Database.CreateSqlStringCommand(comando.ToString());

                // The document number comes from the instance field, not from the entity, so the
                // entity carries only the name and cargo for an insert.
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NOME_RESP_CNTD_FRML", responsavelConteudoFormulario.NomeResponsavel);
                Database.AddInParameter("@DESC_CARG_RESP_CNTD_FRML", responsavelConteudoFormulario.DescricaoCargo);

                Database.ExecuteNonQuery();

                // A second command reads @@IDENTITY, the last identity value SQL Server generated
                // in the session, to return the key of the row just inserted.
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar is parsed from its string form. For example, an identity of 1024
                // arrives as the text 1024 and becomes the int 1024. Text that is not an integer,
                // or that exceeds the Int32 range, makes Int32.Parse throw. The catch rethrows
                // with the original stack trace.
                result = Int32.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed before the result is
                // returned or the exception leaves the method.
                FecharConexao();
            }

            return (result);
        }

        /// <summary>
        /// Same insert as the one-argument Salvar, but the document number comes from this long
        /// argument, so rows can be added under any document regardless of the number given at
        /// construction.
        /// </summary>
        public int Salvar(ResponsavelConteudoFormulario responsavelConteudoFormulario, long numeroSequencialDocumento)
        {
            int result = 0;

            if (responsavelConteudoFormulario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" INSERT INTO TFRERESP_CNTD_FRML_REF ( ");
                comando.Append(" NUM_SEQ_DOCM, ");
                comando.Append(" NOME_RESP_CNTD_FRML, ");
                comando.Append(" DESC_CARG_RESP_CNTD_FRML ");
                comando.Append(" ) VALUES ( ");
                comando.Append(" @NUM_SEQ_DOCM, ");
                comando.Append(" @NOME_RESP_CNTD_FRML, ");
                comando.Append(" @DESC_CARG_RESP_CNTD_FRML ) ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@NOME_RESP_CNTD_FRML", responsavelConteudoFormulario.NomeResponsavel);
                Database.AddInParameter("@DESC_CARG_RESP_CNTD_FRML", responsavelConteudoFormulario.DescricaoCargo);

                Database.ExecuteNonQuery();

                Database.CreateSqlStringCommand("Select @@Identity");

                result = Int32.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return (result);
        }

        /// <summary>
        /// Atualiza um registro de Responsável do Conteúdo na tabela TFRERESP_CNTD_FRML_REF.
        /// </summary>
        /// <param name="responsavelConteudoFormulario">Entidade - ResponsavelConteudoFormulario</param>
        public void Atualizar(ResponsavelConteudoFormulario responsavelConteudoFormulario)
        {
            // As in Salvar, a null entity throws before any SQL is built.
            if (responsavelConteudoFormulario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" UPDATE TFRERESP_CNTD_FRML_REF SET ");
                comando.Append(" NOME_RESP_CNTD_FRML = @NOME_RESP_CNTD_FRML, ");
                comando.Append(" DESC_CARG_RESP_CNTD_FRML = @DESC_CARG_RESP_CNTD_FRML ");
                // Both the row key and the instance's document number must match. An entity whose
                // CodResponsavel belongs to another document updates no row, and because the
                // affected-row count is not read, no error is raised.
                comando.Append(" WHERE NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML ");
                comando.Append(" AND NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NOME_RESP_CNTD_FRML", responsavelConteudoFormulario.NomeResponsavel);
                Database.AddInParameter("@DESC_CARG_RESP_CNTD_FRML", responsavelConteudoFormulario.DescricaoCargo);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML",responsavelConteudoFormulario.CodResponsavel);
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

        /// <summary>
        /// Exclui um registro de Responsável do Conteúdo na tabela TFRERESP_CNTD_FRML_REF.
        /// </summary>
        /// <param name="codResponsavel">Código Identity (PK)</param>
        public void Excluir(int codResponsavel)
        {
            // Overload resolution picks this method for an int argument such as Excluir(12), and
            // the document-wide Excluir(long) for a long such as Excluir(12L). The argument's type
            // therefore decides whether one responsible or all of a document's responsibles are
            // removed.
            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" DELETE FROM TFRERESP_CNTD_FRML_REF ");
                // The key must also belong to the instance's document. A key from another document
                // deletes nothing and raises no error.
                comando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                comando.Append(" AND NUM_IDT_RESP_CNTD_FRML = @codResponsavel");

                Database.CreateSqlStringCommand(comando.ToString());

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
        /// Exclui um registro de Responsável do Conteúdo na tabela TFRERESP_CNTD_FRML_REF.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Código do Número Seqüencial do Documento (PK)</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Removes every responsible row for the given document number, regardless of the
            // number stored in the instance. A number with no rows deletes nothing.
            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" DELETE FROM TFRERESP_CNTD_FRML_REF ");
                comando.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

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
        /// Retorna uma lista de Responsável do Conteúdo na tabela TFRERESP_CNTD_FRML_REF.
        /// </summary>
        /// <returns>Lista com entidade - ResponsavelConteudoFormulario</returns>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            // Assigned inside the reader block. Because every failure is rethrown, a returned list
            // is never null, and it is empty when the document has no rows.
            List<ResponsavelConteudoFormulario> listaResponsavelConteudoFormulario = null;

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" SELECT ");
                comando.Append(" NUM_IDT_RESP_CNTD_FRML, ");
                comando.Append(" NOME_RESP_CNTD_FRML, ");
                comando.Append(" DESC_CARG_RESP_CNTD_FRML ");
                comando.Append(" FROM TFRERESP_CNTD_FRML_REF ");
                comando.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    listaResponsavelConteudoFormulario = new List<ResponsavelConteudoFormulario>();

                    while (reader.Read())
                    {
                        ResponsavelConteudoFormulario responsavelConteudoFormulario = new ResponsavelConteudoFormulario();

                        // Each column goes through the base RetornarCampo, with the entity's
                        // current property value passed as the second argument, and the result is
                        // assigned back to the property.
                        responsavelConteudoFormulario.CodResponsavel = RetornarCampo(reader["NUM_IDT_RESP_CNTD_FRML"], responsavelConteudoFormulario.CodResponsavel);
                        responsavelConteudoFormulario.NomeResponsavel = RetornarCampo(reader["NOME_RESP_CNTD_FRML"], responsavelConteudoFormulario.NomeResponsavel);
                        responsavelConteudoFormulario.DescricaoCargo = RetornarCampo(reader["DESC_CARG_RESP_CNTD_FRML"], responsavelConteudoFormulario.DescricaoCargo);

                        listaResponsavelConteudoFormulario.Add(responsavelConteudoFormulario);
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

            return listaResponsavelConteudoFormulario;
        }

        /// <summary>
        /// Counts rows for the document number passed in, not the one stored in the instance.
        /// COUNT(*) yields 0 when there are none, so 0 is a normal result.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidade = -1;

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" SELECT COUNT(*) ");
                comando.Append(" FROM TFRERESP_CNTD_FRML_REF ");
                comando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) comes back as a scalar and is turned into a long through its string
                // form. For example, a count of 3 becomes 3L.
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
        /// Looks up one responsible by key within the instance's document. It returns null when no
        /// row matches, and if several rows were returned only the first would be read.
        /// </summary>
        public ResponsavelConteudoFormulario Selecionar(int codResponsavel)
        {
            ResponsavelConteudoFormulario resultado = null;

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" SELECT ");
                comando.Append(" NUM_IDT_RESP_CNTD_FRML ");
                comando.Append(" ,NOME_RESP_CNTD_FRML ");
                comando.Append(" ,DESC_CARG_RESP_CNTD_FRML ");
                comando.Append(" FROM  ");
                comando.Append(" TFRERESP_CNTD_FRML_REF ");
                comando.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM AND");
                comando.Append(" NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);

                using (IDataReader leitor = Database.ExecuteReader())
                {
                    if (leitor.Read())
                    {
                        resultado = new ResponsavelConteudoFormulario();

                        // The key is preset from the argument and replaced by the column value
                        // only when that column holds a value.
                        resultado.CodResponsavel = codResponsavel;

                        // Each column is tested against both null and DBNull.Value before
                        // conversion. A NULL name or cargo therefore leaves the entity's default
                        // value instead of throwing.
                        if (leitor["NUM_IDT_RESP_CNTD_FRML"] != null && !leitor["NUM_IDT_RESP_CNTD_FRML"].Equals(DBNull.Value))
                        {
                            resultado.CodResponsavel = Int32.Parse(leitor["NUM_IDT_RESP_CNTD_FRML"].ToString());
                        }

                        if (leitor["NOME_RESP_CNTD_FRML"] != null && !leitor["NOME_RESP_CNTD_FRML"].Equals(DBNull.Value))
                        {
                            resultado.NomeResponsavel = leitor["NOME_RESP_CNTD_FRML"].ToString();
                        }

                        if (leitor["DESC_CARG_RESP_CNTD_FRML"] != null && !leitor["DESC_CARG_RESP_CNTD_FRML"].Equals(DBNull.Value))
                        {
                            resultado.DescricaoCargo = leitor["DESC_CARG_RESP_CNTD_FRML"].ToString();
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

            return resultado;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Calls Close only when _conexao is set and its State is not Closed, so repeated calls do
        /// not close an already closed connection.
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

        #region Dispose

        /// <summary>
        /// Flag read by Dispose; when true, the connection is not closed again.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// When disposing is true, the connection is closed first. base.Dispose runs in finally, so
        /// it is reached even if closing throws.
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
    }
}
