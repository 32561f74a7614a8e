/*
 * Provides CRUD operations for TFREPATT_MARC_FRAN. The table keys each row by a database-generated
 * NUM_IDT_PATT_MARC_FRAN and groups rows under a document through NUM_SEQ_DOCM. Every operation
 * drives the inherited Database object in order: create the command, bind parameters, execute, and
 * close the connection in finally. Reads share one SELECT built by CriarQuerySelectTodosCampos and
 * map each row through PatentesMarcasFranquiasHelper. Salvar writes the generated id back into the
 * entity it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Dados.Helper;

namespace Torvazo.Formularios.Dados
{
    public class PatentesMarcasFranquiasDados : DadosBase
    {
        #region _ Campos Privados _

        private const string ASSINATURA = "F000CA8D-F241-4f1d-BE99-A752D1EEF44C";
        private IDbConnection _conexao;
        private PatentesMarcasFranquias _entidade;
        private bool _isDisposed = false;
        #endregion

        #region _ Construtores _

        public PatentesMarcasFranquiasDados(Database database, string assinaturaAssembly)
            : base(database, assinaturaAssembly)
        {
            // string.Equals here is ordinal and case-sensitive. The caller must pass the signature
            // with exactly the same letter casing as ASSINATURA.
            if (!string.Equals(ASSINATURA, assinaturaAssembly)) 
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region _ Métodos Públicos _


        #region Salvar

        /// <summary>
        /// Método para salvar o registro
        /// </summary>
        /// <param name="entidade">entidade a ser salvo</param>
        public void Salvar(PatentesMarcasFranquias entidade)
        {
            // There is no null check on entidade; a null argument fails with
            // NullReferenceException at the first AddInParameter.
            try
            {
                StringBuilder sb = new StringBuilder();

                // NUM_IDT_PATT_MARC_FRAN is not inserted, so the database assigns it. NUM_SEQ_DOCM
                // ties the new row to its document.
                sb.Append(" INSERT INTO TFREPATT_MARC_FRAN (");
                sb.Append(" DESC_TERR_AFET, ");
                sb.Append(" DESC_ATIV, ");
                sb.Append(" DESC_DURA, ");
                sb.Append(" DESC_EVEN_PSSI_MOTV_PERD, ");
                sb.Append(" COD_TIPO_PATT_MARC_FRAN, ");
                sb.Append(" DESC_PSSI_EFEI_PERD, ");
                sb.Append(" NUM_SEQ_DOCM ");
                sb.Append(" ) VALUES ( ");
                sb.Append(" @TerritorioAfetado, ");
                sb.Append(" @Ativo, ");
                sb.Append(" @Duracao, ");
                sb.Append(" @EventosPodemCausarPerdas, ");
                sb.Append(" @CodigoTipo,");
                sb.Append(" @ConsequenciasPerdas,");
                sb.Append(" @NumeroSequencialDocumento");
                sb.Append(" ) ");
                
                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@TerritorioAfetado", entidade.TerritorioAfetado);
                Database.AddInParameter("@Ativo", entidade.Ativo);
                Database.AddInParameter("@Duracao", entidade.Duracao);
                Database.AddInParameter("@EventosPodemCausarPerdas", entidade.EventosPodemCausarPerdas);
                Database.AddInParameter("@CodigoTipo", entidade.CodigoTipo);
                Database.AddInParameter("@ConsequenciasPerdas", entidade.ConsequenciasPerdas);
                Database.AddInParameter("@NumeroSequencialDocumento", entidade.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                // A second command on the same Database object reads the identity value produced
                // by the preceding insert. It must run right after ExecuteNonQuery, before any
                // other insert on that connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                // For example, if the insert generated identity 42, ExecuteScalar returns 42, its
                // text "42" is parsed with Idioma.Cultura, and entidade.Id becomes 42.
                entidade.Id = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the connection after the insert and the identity read, or after either
                // one fails.
                FecharConexao();
            }
        }

        #endregion

        #region Selecionar

        /// <summary>
        /// Método para selecionar o registro
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>registro selecionado</returns>
        public PatentesMarcasFranquias Selecionar(int Id)
        {
            // Null is returned when no row has this Id.
            PatentesMarcasFranquias entidadeRetorno = null;

            try
            {
                StringBuilder sb = new StringBuilder();
                
                // The shared SELECT ends after FROM, so the WHERE clause appended here completes
                // the statement.
                sb.Append(CriarQuerySelectTodosCampos());

                sb.Append(" WHERE");
                sb.Append(" NUM_IDT_PATT_MARC_FRAN = @Id");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@Id", Id);

                using (IDataReader reader = Database.ExecuteReader())
                {

                    if (reader.Read())
                    {
                        // The helper builds the entity from the aliased columns of the current
                        // row.
                        entidadeRetorno = PatentesMarcasFranquiasHelper.PatentesMarcasFranquiasHelperFull(reader);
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

            return entidadeRetorno;
        }

        /// <summary>
        /// Método para listar
        /// </summary>
        /// <returns>lista de registros</returns>
        public IList<PatentesMarcasFranquias> Listar(long numeroSequencialDocumento)
        {
            // Starts empty, so a document with no rows yields an empty list rather than null.
            IList<PatentesMarcasFranquias> entidadeRetorno = new List<PatentesMarcasFranquias>();
            PatentesMarcasFranquias entidadeAux = null;

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(CriarQuerySelectTodosCampos());

                sb.Append(" WHERE");
                sb.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {

                    // One entity is added per row, in the order the reader returns them.
                    while (reader.Read())
                    {
                        entidadeAux = PatentesMarcasFranquiasHelper.PatentesMarcasFranquiasHelperFull(reader);
                        entidadeRetorno.Add(entidadeAux);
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

            return entidadeRetorno;
        }

        #endregion

        #region Atualizar

        /// <summary>
        /// Método para atualizar o registro passado por parâmetro
        /// </summary>
        /// <param name="entidade">entidade a ser atualizado</param>
        public void Atualizar(PatentesMarcasFranquias entidade)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // NUM_SEQ_DOCM is not in SET, so an update never moves a row to another document.
                sb.Append(" UPDATE TFREPATT_MARC_FRAN SET");
                sb.Append(" DESC_TERR_AFET = @TerritorioAfetado, ");
                sb.Append(" DESC_ATIV = @Ativo, ");
                sb.Append(" DESC_DURA = @Duracao, ");
                sb.Append(" DESC_EVEN_PSSI_MOTV_PERD = @EventosPodemCausarPerdas, ");
                sb.Append(" COD_TIPO_PATT_MARC_FRAN = @CodigoTipo, ");
                sb.Append(" DESC_PSSI_EFEI_PERD = @ConsequenciasPerdas ");
                sb.Append(" WHERE ");
                sb.Append(" NUM_IDT_PATT_MARC_FRAN = @Id");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@TerritorioAfetado", entidade.TerritorioAfetado);
                Database.AddInParameter("@Ativo", entidade.Ativo);
                Database.AddInParameter("@Duracao", entidade.Duracao);
                Database.AddInParameter("@EventosPodemCausarPerdas", entidade.EventosPodemCausarPerdas);
                Database.AddInParameter("@CodigoTipo", entidade.CodigoTipo);
                Database.AddInParameter("@ConsequenciasPerdas", entidade.ConsequenciasPerdas);
                // Only entidade.Id selects the row. An Id that matches nothing updates zero rows,
                // and this method does not check the count.
                Database.AddInParameter("@Id", entidade.Id);

                Database.ExecuteNonQuery();
            }
            catch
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
        /// Método para excluir o registro passado por parâmetro
        /// </summary>
        /// <param name="entidade">entidade a ser excluida</param>
        public void Excluir(PatentesMarcasFranquias entidade)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Only entidade.Id is used; the other properties of the entity play no part in the
                // delete.
                sb.Append(" DELETE FROM TFREPATT_MARC_FRAN ");
                sb.Append(" WHERE ");
                sb.Append(" NUM_IDT_PATT_MARC_FRAN = @Id ");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@Id", entidade.Id);

                Database.ExecuteNonQuery();

            }
            catch 
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para excluir o registro passado por parâmetro
        /// </summary>
        /// <param name="numeroSequencialDocto">Numero Sequencial Docto</param>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Removes every row linked to the document in one statement, for example all three
                // rows when three share the same NUM_SEQ_DOCM.
                sb.Append(" DELETE FROM TFREPATT_MARC_FRAN ");
                sb.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocto ");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@NumeroSequencialDocto", numeroSequencialDocto);

                Database.ExecuteNonQuery();

            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region BuscarQuantidadeRegistros

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // COUNT(*) always yields one row, and any failure is rethrown. Once the query runs,
            // the returned value is therefore the count (0 or more), not this -1.
            long quantidadeRegistrosRetorno = -1;

            try
            {

                StringBuilder sb = new StringBuilder();

                sb.Append(" SELECT COUNT(*) ");
                sb.Append(" FROM TFREPATT_MARC_FRAN ");
                sb.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The scalar is converted through its text with the current culture. A count of 5
                // becomes "5" and then 5.
                quantidadeRegistrosRetorno = long.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidadeRegistrosRetorno;
        }

        #endregion

        #endregion

        #region _ Métodos Privados _

        /// <summary>
        /// Método para fechar a conexão
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when there is no connection or it is already closed, so repeated calls
            // are harmless.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        /// <summary>
        /// The AS aliases are the column names the helper reads. Renaming one here changes what the
        /// helper receives for every Selecionar and Listar call.
        /// </summary>
        private string CriarQuerySelectTodosCampos()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" SELECT");
            sb.Append(" NUM_SEQ_DOCM AS NumeroSequencialDocumento");
            sb.Append(", NUM_IDT_PATT_MARC_FRAN AS Id");
            sb.Append(", DESC_TERR_AFET AS TerritorioAfetado");
            sb.Append(", DESC_ATIV AS Ativo");
            sb.Append(", DESC_DURA AS Duracao");
            sb.Append(", DESC_EVEN_PSSI_MOTV_PERD AS EventosPodemCausarPerdas");
            sb.Append(", COD_TIPO_PATT_MARC_FRAN AS CodigoTipo");
            sb.Append(", DESC_PSSI_EFEI_PERD AS ConsequenciasPerdas");
            sb.Append(" FROM TFREPATT_MARC_FRAN ");

            return sb.ToString();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// The connection is closed only when disposing is true and the object has not been
        /// disposed before. base.Dispose runs in finally either way.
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

                // Set after the base class is disposed. A later Dispose call skips FecharConexao
                // but still reaches base.Dispose.
                _isDisposed = true;
            }
        }

        #endregion

    }
}
