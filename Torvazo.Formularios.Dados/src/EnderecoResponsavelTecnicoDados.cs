/*
 * Inserts, updates and deletes rows of TFREEND_RESP_TECNCO_AUD for EnderecoResponsavelTecnico
 * objects; Selecionar and Listar read rows of TFREEND_DIRE_RELC_INVS. Every method uses the shared
 * Database from DadosBase in the same sequence: build the SQL in a StringBuilder, create the
 * command, bind named parameters, execute, then close the connection in finally. Rows of
 * TFREEND_RESP_TECNCO_AUD are matched on six columns: address sequence, address type and subtype
 * codes, document number, and the two person codes. Excluir has two overloads, one removing all
 * rows of a document and one removing a single exact six-column row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    public class EnderecoResponsavelTecnicoDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// Expected value of the assinatura constructor argument; the constructor throws for any
        /// other string.
        /// </summary>
        private const string ASSINATURA = "EEDC93EE-614B-4e4b-B095-9FE55A9ED787";

        #endregion

        #region Campos

        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose; when true, Dispose skips FecharConexao and goes straight to the base
        /// Dispose.
        /// </summary>
        private Boolean _isDisposed = false;

        #endregion

        #region Construtores

        /// <summary>
        /// The base constructor receives both arguments before this check runs. A different or null
        /// assinatura throws a plain Exception.
        /// </summary>
        public EnderecoResponsavelTecnicoDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion
        #region IEnderecoResponsavelTecnicoDados Members

        /// <summary>
        /// Inserts one row with six columns taken from the entity. TipoEndereco, SubTipoEndereco
        /// and their Dominio must be non-null, otherwise binding throws after the command is
        /// created and before it executes.
        /// </summary>
        public void Salvar(EnderecoResponsavelTecnico enderecoResponsavelTecnico)
        {
            if (enderecoResponsavelTecnico == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                // AppendLine puts each fragment on its own line, and the leading commas belong to
                // the SQL text. The column list and the VALUES list each hold six entries in the
                // same order.
                sqlCommand.AppendLine(" INSERT INTO TFREEND_RESP_TECNCO_AUD");
                sqlCommand.AppendLine(" (           NUM_SEQ_END");
                sqlCommand.AppendLine(" ,           COD_TIPO_END");
                sqlCommand.AppendLine(" ,           COD_SUB_TIPO_END");
                sqlCommand.AppendLine(" ,           NUM_SEQ_DOCM");
                sqlCommand.AppendLine(" ,           COD_IDT_AUD_CAD_PESS");
                sqlCommand.AppendLine(" ,           COD_IDT_RESP_TECNCO_CAD_PESS)");
                sqlCommand.AppendLine(" VALUES");
                sqlCommand.AppendLine(" (           @NumeroSequencialEndereco");
                sqlCommand.AppendLine(" ,           @CodigoTipoEndereco");
                sqlCommand.AppendLine(" ,           @CodigoSubTipoEndereco");
                sqlCommand.AppendLine(" ,           @NumeroSequencialDocumento");
                sqlCommand.AppendLine(" ,           @CodigoPessoaAuditor");
                sqlCommand.AppendLine(" ,           @CodigoPessoaResponsavelTecnico)");

                // Parameters are bound after the command is created and are matched to the
                // placeholders by name.
                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoResponsavelTecnico.NumeroSequencialEndereco);
                // The insert stores the domain option code. The object-based delete further down
                // binds the same option codes, so the two methods pass the same values for the
                // same columns.
                Database.AddInParameter("@CodigoTipoEndereco", enderecoResponsavelTecnico.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoResponsavelTecnico.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoResponsavelTecnico.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditor", enderecoResponsavelTecnico.CodigoPessoaAuditor);
                Database.AddInParameter("@CodigoPessoaResponsavelTecnico", enderecoResponsavelTecnico.CodigoPessoaResposavelTecnico);

                Database.ExecuteNonQuery();
            }
            catch (Exception excecao)
            {
                // Rethrows with the original stack trace; the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                // Runs after success or failure, leaving the connection closed.
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every row of the given document, whatever its address and person codes. A
        /// document number with no rows deletes nothing and raises no error, and no null check is
        /// needed because Int64 cannot be null.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append(" DELETE TFREEND_RESP_TECNCO_AUD");
                sqlCommand.Append(" WHERE ");
                sqlCommand.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception excecao)
            {
                // Rethrows unchanged; the finally block still runs.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Removes only the row whose six columns all equal the entity's values, bound the same way
        /// as Salvar. If any stored value differs, for example a different auditor code, nothing is
        /// deleted.
        /// </summary>
        public void Excluir(EnderecoResponsavelTecnico enderecoResponsavelTecnico)
        {
            if (enderecoResponsavelTecnico == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                // This targets TFREEND_RESP_TECNCO_AUD, the table used by Salvar and
                // by the document-level Excluir.
                sqlCommand.Append(" DELETE TFREEND_RESP_TECNCO_AUD WHERE ");
                sqlCommand.Append(" NUM_SEQ_END = @NumeroSequencialEndereco");
                sqlCommand.Append(" AND COD_TIPO_END = @CodigoTipoEndereco");
                sqlCommand.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEndereco");
                sqlCommand.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sqlCommand.Append(" AND COD_IDT_AUD_CAD_PESS = @CodigoPessoaAuditor");
                sqlCommand.Append(" AND COD_IDT_RESP_TECNCO_CAD_PESS = @CodigoPessoaResponsavelTecnico");

                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoResponsavelTecnico.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoResponsavelTecnico.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoResponsavelTecnico.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoResponsavelTecnico.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditor", enderecoResponsavelTecnico.CodigoPessoaAuditor);
                Database.AddInParameter("@CodigoPessoaResponsavelTecnico", enderecoResponsavelTecnico.CodigoPessoaResposavelTecnico);
                
                Database.ExecuteNonQuery();
            }
            catch (Exception excecao)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region DadosBase Members

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false. The base
        /// Dispose runs in finally, so it still runs if closing throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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
            catch (Exception excecao)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection only when one is set and its state is not Closed, so repeated
        /// calls from the data methods and Dispose have no further effect.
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

        #region IEnderecoResponsavelTecnicoDados Members


        /// <summary>
        /// Overwrites all six columns of the row matched by the previous entity's six values. SET
        /// has no COALESCE, so each column takes the bound new value.
        /// </summary>
        public void Atualizar(EnderecoResponsavelTecnico enderecoResponsavelTecnico, EnderecoResponsavelTecnico enderecoResponsavelTecnicoAnterior)
        {
            if (enderecoResponsavelTecnico == null || enderecoResponsavelTecnico == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                // This statement operates on TFREEND_RESP_TECNCO_AUD, the table used by Salvar.
                sqlCommand.Append(" UPDATE TFREEND_RESP_TECNCO_AUD SET ");
                sqlCommand.Append(" NUM_SEQ_END = @NumeroSequencialEndereco, ");
                sqlCommand.Append(" COD_TIPO_END = @CodigoTipoEndereco, ");
                sqlCommand.Append(" COD_SUB_TIPO_END = @CodigoSubTipoEndereco, ");
                sqlCommand.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sqlCommand.Append(" COD_IDT_AUD_CAD_PESS = @CodigoPessoaAuditor, ");
                sqlCommand.Append(" COD_IDT_RESP_TECNCO_CAD_PESS = @CodigoPessoaResponsavelTecnico ");
                sqlCommand.Append(" WHERE ");
                // The WHERE clause uses only the Anterior parameters, so a key column can itself
                // change. Example: moving a row from document 10 to 11 finds it by the old value
                // 10 and writes 11.
                sqlCommand.Append(" NUM_SEQ_END = @NumeroSequencialEnderecoAnterior AND ");
                sqlCommand.Append(" COD_TIPO_END = @CodigoTipoEnderecoAnterior AND ");
                sqlCommand.Append(" COD_SUB_TIPO_END = @CodigoSubTipoEnderecoAnterior AND ");
                sqlCommand.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior AND ");
                sqlCommand.Append(" COD_IDT_AUD_CAD_PESS = @CodigoPessoaAuditorAnterior AND ");
                sqlCommand.Append(" COD_IDT_RESP_TECNCO_CAD_PESS = @CodigoPessoaResponsavelTecnicoAnterior ");

                // Every placeholder in the statement is bound below.
                // Keep the placeholders and the bound parameters in step when editing.
                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoResponsavelTecnico.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoResponsavelTecnico.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoResponsavelTecnico.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoResponsavelTecnico.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditor", enderecoResponsavelTecnico.CodigoPessoaAuditor);
                Database.AddInParameter("@CodigoPessoaResponsavelTecnico", enderecoResponsavelTecnico.CodigoPessoaResposavelTecnico);
                Database.AddInParameter("@NumeroSequencialEnderecoAnterior", enderecoResponsavelTecnicoAnterior.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEnderecoAnterior", enderecoResponsavelTecnicoAnterior.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderecoAnterior", enderecoResponsavelTecnicoAnterior.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", enderecoResponsavelTecnicoAnterior.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditorAnterior", enderecoResponsavelTecnicoAnterior.CodigoPessoaAuditor);
                Database.AddInParameter("@CodigoPessoaResponsavelTecnicoAnterior", enderecoResponsavelTecnicoAnterior.CodigoPessoaResposavelTecnico);

                // The affected-row count is not read. If the Anterior values match no row, the
                // table is unchanged and no error is raised.
                Database.ExecuteNonQuery();
            }
            catch (Exception excecao)
            {
                // Rethrows unchanged; the connection is still closed in finally.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Reads TFREEND_DIRE_RELC_INVS filtered on document number, NUM_DIRE_RELC_INVS and the two
        /// address codes, which are passed as strings straight from the arguments. Returns null
        /// when no row matches.
        /// </summary>
        public EnderecoResponsavelTecnico Selecionar(Int64 numeroSequencialDocumento, Int64 numeroDiretorRelacaoInvestidor, String codigoTipoEndereco, String codigoSubTipoEndereco)
        {
            EnderecoResponsavelTecnico enderecoResponsavelTecnico = null;

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append(" SELECT ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_DIRE_RELC_INVS AS NumeroDiretorRelacaoInvestidor, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_TIPO_END AS CodigoTipoEndereco, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_STIP_END AS CodigoSubTipoEndereco ");
                sqlCommand.Append(" FROM TFREEND_DIRE_RELC_INVS EnderecoPrestadorServicoEscrituracaoAcao ");
                sqlCommand.Append(" WHERE ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_DIRE_RELC_INVS = @NumeroDiretorRelacaoInvestidor AND ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_TIPO_END = @CodigoTipoEndereco AND ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_STIP_END = @CodigoSubTipoEndereco ");

                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", numeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);

                // The reader is disposed by the using block before the finally block closes the
                // connection.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first matching row is read; any further matches are ignored.
                    if (dataReader.Read())
                    {
                        enderecoResponsavelTecnico = new EnderecoResponsavelTecnico();
                    }
                }
            }
            catch (Exception excecao)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Null here means no row matched the four values.
            return enderecoResponsavelTecnico;
        }

        /// <summary>
        /// Returns one entity per row of TFREEND_DIRE_RELC_INVS, with no filter.
        /// </summary>
        public IList<EnderecoResponsavelTecnico> Listar()
        {
            IList<EnderecoResponsavelTecnico> lstEnderecoResponsavelTecnico = null;

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append(" SELECT ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_DIRE_RELC_INVS AS NumeroDiretorRelacaoInvestidor, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_TIPO_END AS CodigoTipoEndereco, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_STIP_END AS CodigoSubTipoEndereco ");
                sqlCommand.Append(" FROM TFREEND_DIRE_RELC_INVS EnderecoPrestadorServicoEscrituracaoAcao ");

                Database.CreateSqlStringCommand(sqlCommand.ToString());

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // The list is created once the reader is open, so an empty table gives an
                    // empty list rather than null.
                    lstEnderecoResponsavelTecnico = new List<EnderecoResponsavelTecnico>();
                    while (dataReader.Read())
                    {
                        EnderecoResponsavelTecnico enderecoResponsavelTecnico = new EnderecoResponsavelTecnico();
                        lstEnderecoResponsavelTecnico.Add(enderecoResponsavelTecnico);
                    }
                }
            }
            catch (Exception excecao)
            {
                throw;
            }
            finally
            {
                // Closes the connection whether or not the read succeeded.
                FecharConexao();
            }

            return lstEnderecoResponsavelTecnico;
        }

        #endregion
    }
}
