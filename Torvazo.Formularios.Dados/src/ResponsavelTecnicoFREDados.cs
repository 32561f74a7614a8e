/*
 * Reads and writes rows of the technical-responsible table TFRERESP_TECNCO_AUD, each tied to a
 * document number and an auditor number, through the inherited Database helper. Every public
 * method follows the same sequence: build the SQL text, call CreateSqlStringCommand, add the named
 * parameters, then execute. Salvar inserts a row and then runs a second command to read back the
 * generated key. Atualizar and the first Excluir target a single row by three keys, the second
 * Excluir clears a whole document, and the two queries read the person code or full entities
 * joined with person data from TFREPESS.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for technical-responsible rows; it can only be built by a caller that
    /// passes the matching signature string.
    /// </summary>
    public class ResponsavelTecnicoFREDados : DadosBase
    {
        /// <summary>
        /// Assinatura do assembly. Utilizada para previnir que este assembly seja utilizado para outros propósitos.
        /// </summary>
        private const string ASSINATURA = "FF89876E-592A-483b-BB5E-2DA56B7F9FB0";
        /// <summary>
        /// Connection checked and closed by FecharConexao; the delete, select and Dispose paths all
        /// go through that method.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="database">Instância de Database que encapsula o acesso ao SQL Server</param>
        public ResponsavelTecnicoFREDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already received the same database and signature by the
            // time this assignment and the signature check run.
            Database = database;

            // The check is an exact, case-sensitive string comparison against the ASSINATURA
            // constant; any other value, including null, makes construction fail with a generic
            // Exception.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos públicos

        /// <summary>
        /// Metodo generico para salvar o responsável técnico
        /// </summary>
        public int Salvar(ResponsavelTecnicoFRE responsavelTecnico)
        {
            // Stays 0 only if no value is assigned, because any failure below is rethrown rather
            // than returned.
            int numeroSequencialResponsavelTecnico = 0;

            try
            {
                // The insert leaves out NUM_SEQ_RESP_TECNCO_AUD; the value returned at the end for
                // that row is read back afterwards with @@Identity rather than sent here.
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" INSERT TFRERESP_TECNCO_AUD");
                sql.AppendLine(" (      NUM_SEQ_DOCM");
                sql.AppendLine(" ,      NUM_SEQ_AUD");
                sql.AppendLine(" ,      COD_IDT_RESP_TECNCO_CAD_PESS");
                sql.AppendLine(" ,      DATA_INIC_ATUC_RESP_TECNCO_AUD");
                sql.AppendLine(" ,      DATA_FIM_ATUC_RESP_TECNCO_AUD)");
                sql.AppendLine(" VALUES");
                sql.AppendLine(" (      @NumeroSequencialDocumento");
                sql.AppendLine(" ,      @NumeroSequencialAuditor");
                sql.AppendLine(" ,      @CodigoResponsavelTecnicoCadastroPessoa");
                sql.AppendLine(" ,      @DataInicioAtuacaoResponsavelTecnico");
                sql.AppendLine(" ,      @DataFimAtuacaoResponsavelTecnico)");

                // The parameters below are added after this call, attached to the command it has
                // just set up, so the order of create, add and execute must be kept.
                Database.CreateSqlStringCommand(sql.ToString());

                // Documento, AuditorFormularioReferencia and PessoaResponsavelTecnico are
                // dereferenced directly, so each must be non-null on the entity or a
                // NullReferenceException is raised before anything runs.
                Database.AddInParameter("@NumeroSequencialDocumento", responsavelTecnico.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", responsavelTecnico.AuditorFormularioReferencia.NumeroSequencialAuditor);
                Database.AddInParameter("@CodigoResponsavelTecnicoCadastroPessoa", responsavelTecnico.PessoaResponsavelTecnico.NumeroPessoa);
                Database.AddInParameter("@DataInicioAtuacaoResponsavelTecnico", responsavelTecnico.DataInicialAtuacaoResponsavelTecnico);
                Database.AddInParameter("@DataFimAtuacaoResponsavelTecnico", responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico);

                // The insert must complete before the identity query, because @@Identity reports
                // the last identity value generated on the connection.
                Database.ExecuteNonQuery();

                // Recupera o número sequencial do responsável técnico inserido
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and then parsed, so a numeric identity such as 42
                // becomes "42" and then the int 42; a value beyond the int range makes int.Parse
                // throw.
                numeroSequencialResponsavelTecnico = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the real failure; the other methods use the same pattern.
                throw;
            }

            return numeroSequencialResponsavelTecnico;
        }

        /// <summary>
        /// Metodo generico para atualizar o responsável técnico
        /// </summary>
        public void Atualizar(ResponsavelTecnicoFRE responsavelTecnico)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" UPDATE TFRERESP_TECNCO_AUD");
                sql.AppendLine(" SET    COD_IDT_RESP_TECNCO_CAD_PESS = @CodigoResponsavelTecnicoCadastroPessoa");
                sql.AppendLine(" ,      DATA_INIC_ATUC_RESP_TECNCO_AUD = @DataInicioAtuacaoResponsavelTecnico");
                sql.AppendLine(" ,      DATA_FIM_ATUC_RESP_TECNCO_AUD = @DataFimAtuacaoResponsavelTecnico");
                // All three keys must match, so only one row of the given document and auditor is
                // touched; the document and auditor numbers themselves are used only to find the
                // row and are never changed.
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento AND NUM_SEQ_AUD = @NumeroSequencialAuditor AND NUM_SEQ_RESP_TECNCO_AUD = @NumeroSequencialResponsavelTecnico");

                Database.CreateSqlStringCommand(sql.ToString());

                // Parameters are matched by name, so their order here does not have to follow the
                // order they appear in the SQL text.
                Database.AddInParameter("@NumeroSequencialDocumento", responsavelTecnico.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", responsavelTecnico.AuditorFormularioReferencia.NumeroSequencialAuditor);
                Database.AddInParameter("@CodigoResponsavelTecnicoCadastroPessoa", responsavelTecnico.PessoaResponsavelTecnico.NumeroPessoa);
                Database.AddInParameter("@DataInicioAtuacaoResponsavelTecnico", responsavelTecnico.DataInicialAtuacaoResponsavelTecnico);
                Database.AddInParameter("@DataFimAtuacaoResponsavelTecnico", responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico);
                // NumeroSequencialResponsavelTecnico must already hold the key returned by Salvar
                // or read by Listar; if no row matches, the update affects nothing and no error is
                // raised here.
                Database.AddInParameter("@NumeroSequencialResponsavelTecnico", responsavelTecnico.NumeroSequencialResponsavelTecnico);

                // The affected-row count returned by ExecuteNonQuery is ignored.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Metodo generico para excluir o responsáveltécnico
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, int NumeroSequencialAuditor, int numeroSequencialRespTecnico)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("DELETE FROM TFRERESP_TECNCO_AUD ");
                sql.Append(" WHERE ");
                // Deletes at most the single row identified by the responsible's key within the
                // given document and auditor.
                sql.Append(" NUM_SEQ_RESP_TECNCO_AUD = @NumeroSequencialRespTecnico ");
                sql.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_SEQ_AUD = @NumeroSequencialAuditor ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialRespTecnico", numeroSequencialRespTecnico);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", NumeroSequencialAuditor);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether the delete succeeds or throws, so the connection-closing step is
                // attempted on both paths.
                FecharConexao();
            }
        }

        /// <summary>
        /// Metodo generico para excluir o responsáveltécnico
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("DELETE FROM TFRERESP_TECNCO_AUD ");
                sql.Append(" WHERE ");
                // Unlike the three-key overload, this removes every responsible of the document,
                // across all its auditors.
                sql.Append("  NUM_SEQ_DOCM = @NumeroSequencialDocumento ");                

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // As in the other overload, the close step runs even when the delete throws.
                FecharConexao();
            }
        }

        /// <summary>
        /// Método responsável por retornar o código do Resposável técnico
        /// </summary>
        /// <returns>int</returns>
        public int SelecionarCodigoResponsavel(long numeroSequencialDocumento, int NumeroSequencialAuditor)
        {
            // -1 is returned when no row matches the document and auditor.
            int code = -1;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COD_IDT_RESP_TECNCO_CAD_PESS ");
                sql.Append(" FROM TFRERESP_TECNCO_AUD ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                sql.Append(" AND NUM_SEQ_AUD = @NUM_SEQ_AUD ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_SEQ_AUD", NumeroSequencialAuditor);
                
                // The using block disposes the reader before FecharConexao runs in finally.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row read is used; with several responsibles for the same
                    // document and auditor the query has no ORDER BY, so which code comes back is
                    // not fixed.
                    if (reader.Read())
                        code = Convert.ToInt32(reader["COD_IDT_RESP_TECNCO_CAD_PESS"]);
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

            // Example: a matching row with person code 305 returns 305; no matching row returns
            // -1.
            return code;
        }

        /// <summary>
        /// Método responsável por listar os responsáveis técnicos baseado no número de sequência do documento e do auditor
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número de sequencia do documento</param>
        /// <param name="numeroSequencialAuditor">Número do sequência do auditor</param>
        /// <returns>Retorna uma lista de responsáveis técnicos filtrada pelos números de sequência do documento e do auditor</returns>
        public List<ResponsavelTecnicoFRE> Listar(long numeroSequencialDocumento, int numeroSequencialAuditor)
        {
            // An empty list is returned when no rows match.
            List<ResponsavelTecnicoFRE> lista = new List<Entidades.ResponsavelTecnicoFRE>();
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT");
                sql.Append(" Responsavel.NUM_SEQ_RESP_TECNCO_AUD AS NumeroSequencialResponsavelTecnico");
                sql.Append(", Responsavel.NUM_SEQ_DOCM AS NumeroSequencialDocumento");
                sql.Append(", Responsavel.NUM_SEQ_AUD AS NumeroSequencialAuditor");
                sql.Append(", Responsavel.COD_IDT_RESP_TECNCO_CAD_PESS AS CodigoResponsavelTecnicoCadastroPessoa");
                sql.Append(", Responsavel.DATA_INIC_ATUC_RESP_TECNCO_AUD AS DataInicioAtuacaoResponsavelTecnico");
                sql.Append(", Responsavel.DATA_FIM_ATUC_RESP_TECNCO_AUD AS DataFimAtuacaoResponsavelTecnico");
                sql.Append(", PessoaResponsavel.NOME_PESS NomePessoaResponsavel");
                sql.Append(", PessoaResponsavel.NUM_DOCM_IDT_PESS IdentificacaoPessoaResponsavel");
                sql.Append(", PessoaResponsavel.COD_TIPO_PESS TipoPessoaResponsavel");
                sql.Append(" FROM TFRERESP_TECNCO_AUD Responsavel");
                // The LEFT JOIN keeps responsibles whose person code has no matching TFREPESS row;
                // for them the name, identification and type columns come back as NULL.
                sql.Append(" LEFT JOIN TFREPESS PessoaResponsavel");
                sql.Append(" ON Responsavel.COD_IDT_RESP_TECNCO_CAD_PESS = PessoaResponsavel.COD_IDT_PESS");
                sql.Append(" WHERE");
                sql.Append(" Responsavel.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND");
                sql.Append(" Responsavel.NUM_SEQ_AUD = @NumeroSequencialAuditor");
                // Sorting uses the column aliases, first by person name and then by start date, so
                // the same person's periods appear in chronological order.
                sql.Append(" ORDER BY NomePessoaResponsavel, DataInicioAtuacaoResponsavelTecnico");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", numeroSequencialAuditor);

                // The reader is closed by the using block before the finally clause runs.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<ResponsavelTecnicoFRE>();

                    while (reader.Read())
                    {
                        // Each row gets a fresh entity; its nested Documento,
                        // AuditorFormularioReferencia and PessoaResponsavelTecnico objects must
                        // already exist after construction, since their properties are assigned
                        // directly.
                        var responsavelFRE = new ResponsavelTecnicoFRE();
                        // Every column goes through RetornarCampo with the property's current
                        // value as the second argument, so the result stays typed like that
                        // property.
                        responsavelFRE.NumeroSequencialResponsavelTecnico = RetornarCampo(reader["NumeroSequencialResponsavelTecnico"],
                                                                                                 responsavelFRE.NumeroSequencialResponsavelTecnico);

                        responsavelFRE.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"],
                                                                                                 responsavelFRE.Documento.NumeroSequencialDocumento);

                        responsavelFRE.AuditorFormularioReferencia.NumeroSequencialAuditor = RetornarCampo(reader["NumeroSequencialAuditor"],
                                                                                                 responsavelFRE.AuditorFormularioReferencia.NumeroSequencialAuditor);

                        responsavelFRE.PessoaResponsavelTecnico.NumeroPessoa = RetornarCampo(reader["CodigoResponsavelTecnicoCadastroPessoa"],
                                                                                                 responsavelFRE.PessoaResponsavelTecnico.NumeroPessoa);

                        responsavelFRE.DataInicialAtuacaoResponsavelTecnico = RetornarCampo(reader["DataInicioAtuacaoResponsavelTecnico"],
                                                                                                 responsavelFRE.DataInicialAtuacaoResponsavelTecnico);

                        responsavelFRE.DataTerminoAtuacaoResponsavelTecnico = RetornarCampo(reader["DataFimAtuacaoResponsavelTecnico"],
                                                                                                 responsavelFRE.DataTerminoAtuacaoResponsavelTecnico);

                        // These three person fields come from the joined TFREPESS columns, which
                        // are NULL when the left join finds no person.
                        responsavelFRE.PessoaResponsavelTecnico.NomePessoa = RetornarCampo(reader["NomePessoaResponsavel"],
                                                                                                 responsavelFRE.PessoaResponsavelTecnico.NomePessoa);

                        responsavelFRE.PessoaResponsavelTecnico.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoaResponsavel"],
                                                                                                 responsavelFRE.PessoaResponsavelTecnico.IdentificacaoPessoa);

                        responsavelFRE.PessoaResponsavelTecnico.TipoPessoa = RetornarCampo(reader["TipoPessoaResponsavel"],
                                                                                                 responsavelFRE.PessoaResponsavelTecnico.TipoPessoa);                                                                                          
                        
                        // Rows are added in the order the query returns them, so the list keeps
                        // the name-then-start-date order.
                        lista.Add(responsavelFRE);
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
            // Any exception is rethrown before this point, so the caller receives either the full
            // list or an exception, never a partly filled list.
            return lista;
        }
        
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Flag de já executado o método Dispose()
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Libera os recursos alocados pela instância da classe
        /// </summary>
        /// <param name="disposing">Se true, libera os recursos do objeto e os recursos não-gerenciados. Se false, somente libera
        /// os recursos não-gerenciados</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only when disposing is true and the instance is not
                // marked as disposed; with disposing false only the base cleanup below runs.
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
                // Placed in finally so the base class cleanup still runs even if closing the
                // connection throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Método responsável por fechar a conexão.
        /// </summary>
        private void FecharConexao()
        {
            // A null connection is skipped, so this method can be called any number of times
            // without error.
            if (_conexao != null)
            {
                // Close is called only for a connection that is not already Closed, so repeated
                // calls from the delete, select and Dispose paths do not close twice.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion

    }
}
