/*
 * Stores and queries rows of TFREEND_DIRE_RELC_INVS for EnderecoResponsavelPreenchimento objects
 * through the Database object that DadosBase exposes. Every data method follows the same sequence:
 * build the SQL text in a StringBuilder, pass it to Database.CreateSqlStringCommand, bind named
 * parameters with AddInParameter, then execute. Errors are rethrown unchanged, and each data
 * method ends in a finally block that calls FecharConexao, which Dispose also calls. A row is
 * identified by four columns: document number, NUM_DIRE_RELC_INVS, address type code and address
 * subtype code. Atualizar, Selecionar and Excluir all match rows on these four columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class EnderecoResponsavelPreenchimentoDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// Expected value of the assinatura constructor argument; the constructor throws for any
        /// other string.
        /// </summary>
        private const string ASSINATURA = "9131AB4A-F4DA-4297-9340-A9A7143542E1";

        #endregion

        #region Campos

        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose; when true, Dispose skips FecharConexao and only calls the base Dispose.
        /// </summary>
        private Boolean _isDisposed = false;

        #endregion

        #region Construtores

        /// <summary>
        /// The base constructor receives database and assinatura before this body runs, so the
        /// signature check happens after DadosBase is initialised. Any mismatch, including a null
        /// assinatura, throws a plain Exception.
        /// </summary>
        public EnderecoResponsavelPreenchimentoDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region IEnderecoResponsavelPreenchimentoDados Members

        /// <summary>
        /// Inserts one row holding the four key columns taken from the entity. The document number
        /// is read through FormularioCadastral.Documento, and the codes through
        /// TipoEndereco.Dominio and SubTipoEndereco.Dominio. A null anywhere along those chains
        /// throws after the command is created but before it executes.
        /// </summary>
        public void Salvar(EnderecoResponsavelPreenchimento enderecoResponsavelPreenchimento)
        {
            // A null argument fails here with a plain Exception, rather than with a
            // NullReferenceException from the property chains below.
            if (enderecoResponsavelPreenchimento == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append(" INSERT INTO TFREEND_DIRE_RELC_INVS ( ");
                sqlCommand.Append(" NUM_SEQ_DOCM, ");
                sqlCommand.Append(" NUM_DIRE_RELC_INVS, ");
                sqlCommand.Append(" COD_TIPO_END, ");
                sqlCommand.Append(" COD_STIP_END ");
                sqlCommand.Append(" ) VALUES ( ");
                sqlCommand.Append(" @NumeroSequencialDocumento, ");
                sqlCommand.Append(" @NumeroDiretorRelacaoInvestidor, ");
                sqlCommand.Append(" @CodigoTipoEndereco, ");
                sqlCommand.Append(" @CodigoSubTipoEndereco ");
                sqlCommand.Append(" ) ");

                // The command is created on the shared Database first, and the AddInParameter
                // calls that follow refer to it. Every method in this class keeps the order
                // create, bind, execute.
                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoResponsavelPreenchimento.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", enderecoResponsavelPreenchimento.NomeContatoSede);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoResponsavelPreenchimento.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoResponsavelPreenchimento.SubTipoEndereco.Dominio.CodigoOpcao);
            
                // Keep the INSERT column list and the bound parameters in step when either
                // changes.
                Database.ExecuteNonQuery();
            }
            catch (Exception excecao)
            {
                // throw; rethrows the caught exception with its original stack trace, and the
                // finally block still runs.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is left closed after each
                // call.
                FecharConexao();
            }
        }

        /// <summary>
        /// Finds the row whose four key columns equal the values of the previous entity and writes
        /// the new entity's four values into it. Both arguments must be non-null. Example: to
        /// change the type code from A to B, pass the entity holding B first and the one holding A
        /// second; the WHERE finds the row stored with A, and SET writes B.
        /// </summary>
        public void Atualizar(EnderecoResponsavelPreenchimento enderecoResponsavelPreenchimento, EnderecoResponsavelPreenchimento enderecoResponsavelPreenchimentoAnterior)
        {
            if (enderecoResponsavelPreenchimento == null || enderecoResponsavelPreenchimentoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append(" UPDATE TFREEND_DIRE_RELC_INVS SET ");
                // Each SET expression keeps the current column value when its parameter is NULL.
                // Any change here must still run on the target database.
                sqlCommand.Append(" NUM_SEQ_DOCM = COALESCE(@NumeroSequencialDocumento, NUM_SEQ_DOCM), ");
                sqlCommand.Append(" NUM_DIRE_RELC_INVS = COALESCE(@NumeroDiretorRelacaoInvestidor, NUM_DIRE_RELC_INVS), ");
                sqlCommand.Append(" COD_TIPO_END = COALESCE(@CodigoTipoEndereco, COD_TIPO_END), ");
                sqlCommand.Append(" COD_STIP_END = COALESCE(@CodigoSubTipoEndereco, COD_STIP_END) ");
                // The WHERE clause requires all four previous values to match. If no row has
                // exactly those values, nothing is updated and no error is raised, because the
                // count from ExecuteNonQuery is not read.
                sqlCommand.Append(" WHERE ");
                sqlCommand.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior AND ");
                sqlCommand.Append(" NUM_DIRE_RELC_INVS = @NumeroDiretorRelacaoInvestidorAnterior AND ");
                sqlCommand.Append(" COD_TIPO_END = @CodigoTipoEnderecoAnterior AND ");
                sqlCommand.Append(" COD_STIP_END = @CodigoSubTipoEnderecoAnterior ");
                
                // Eight parameters are bound to this command: four new values for SET and four
                // with the Anterior suffix for WHERE. The suffix lets old and new values of the
                // same column sit in one command.
                Database.CreateSqlStringCommand(sqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoResponsavelPreenchimento.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", enderecoResponsavelPreenchimento.NomeContatoSede);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoResponsavelPreenchimento.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoResponsavelPreenchimento.SubTipoEndereco.Dominio.CodigoOpcao);
                
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", enderecoResponsavelPreenchimentoAnterior.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidorAnterior", enderecoResponsavelPreenchimentoAnterior.NomeContatoSede);
                Database.AddInParameter("@CodigoTipoEnderecoAnterior", enderecoResponsavelPreenchimentoAnterior.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderecoAnterior", enderecoResponsavelPreenchimentoAnterior.SubTipoEndereco.Dominio.CodigoOpcao);

                Database.ExecuteNonQuery();
            }
            catch (Exception excecao)
            {
                // Rethrows unchanged; the finally block closes the connection either way.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Looks up one row by its four key values and returns null when the reader yields no row.
        /// </summary>
        public EnderecoResponsavelPreenchimento Selecionar(Int64 numeroSequencialDocumento, Int64 numeroDiretorRelacaoInvestidor, String codigoTipoEndereco, String codigoSubTipoEndereco)
        {
            EnderecoResponsavelPreenchimento enderecoResponsavelPreenchimento = null;

            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append(" SELECT ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_DIRE_RELC_INVS AS NumeroDiretorRelacaoInvestidor, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_TIPO_END AS CodigoTipoEndereco, ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_STIP_END AS CodigoSubTipoEndereco ");
                // The table alias given here matches the prefix used in the column list and
                // the WHERE clause. Keep the alias and the prefix in step when editing.
                sqlCommand.Append(" FROM TFREEND_DIRE_RELC_INVS EnderecoPrestadorServicoEscrituracaoAcao ");
                sqlCommand.Append(" WHERE ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.NUM_DIRE_RELC_INVS = @NumeroDiretorRelacaoInvestidor AND ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_TIPO_END = @CodigoTipoEndereco AND ");
                sqlCommand.Append(" EnderecoPrestadorServicoEscrituracaoAcao.COD_STIP_END = @CodigoSubTipoEndereco ");

                Database.CreateSqlStringCommand(sqlCommand.ToString());
                // The key values come straight from the arguments, not from an entity, so callers
                // supply them themselves.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", numeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Read is called only once, so when several rows match, only the first is
                    // consumed.
                    if (dataReader.Read())
                    {
                        enderecoResponsavelPreenchimento = new EnderecoResponsavelPreenchimento();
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

            // Null here means no row matched all four key values.
            return enderecoResponsavelPreenchimento;
        }

        /// <summary>
        /// Returns every row of the table with no filter, adding one entity per row read.
        /// </summary>
        public IList<EnderecoResponsavelPreenchimento> Listar()
        {
            IList<EnderecoResponsavelPreenchimento> lstEnderecoResponsavelPreenchimento = null;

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
                    // The list is created only after the reader opens. An empty table therefore
                    // yields an empty list, not null, and an error before this point propagates
                    // instead of returning.
                    lstEnderecoResponsavelPreenchimento = new List<EnderecoResponsavelPreenchimento>();
                    while (dataReader.Read())
                    {
                        EnderecoResponsavelPreenchimento enderecoResponsavelPreenchimento = new EnderecoResponsavelPreenchimento();
                        lstEnderecoResponsavelPreenchimento.Add(enderecoResponsavelPreenchimento);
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

            return lstEnderecoResponsavelPreenchimento;
        }

        /// <summary>
        /// Deletes by document, contact, address type and subtype, the columns Salvar writes. The
        /// argument must not be null.
        /// </summary>
        public void Excluir(EnderecoResponsavelPreenchimento enderecoResponsavelPreenchimento)
        {
            if (enderecoResponsavelPreenchimento == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder sqlCommand = new StringBuilder();
                // All four key columns must match. A key with no stored row deletes nothing and
                // raises no error.
                sqlCommand.Append(" DELETE TFREEND_DIRE_RELC_INVS WHERE ");
                sqlCommand.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sqlCommand.Append(" AND COD_TIPO_END = @CodigoTipoEndereco");
                sqlCommand.Append(" AND COD_STIP_END = @CodigoSubTipoEndereco");
                sqlCommand.Append(" AND NUM_DIRE_RELC_INVS = @NumeroDiretorRelacaoInvestidor");

                Database.CreateSqlStringCommand(sqlCommand.ToString());
                // The parameters are bound in the order of the WHERE text rather than the column
                // order of Salvar. Each placeholder has one parameter of the same name.
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoResponsavelPreenchimento.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoResponsavelPreenchimento.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoResponsavelPreenchimento.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", enderecoResponsavelPreenchimento.NomeContatoSede);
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
        #region Métodos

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
        /// Closes the connection only when one is set and its state is not Closed. Repeated calls,
        /// as made by every data method and by Dispose, do nothing further once it is closed.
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
