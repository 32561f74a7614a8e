/*
 * Persists and reads rows of the Endereco_Sociedades_Emissor_Participa table for
 * EnderecoSociedadeParticipacao entities, using the Database object inherited from DadosBase. Each
 * public method builds a SQL string with StringBuilder and passes it to
 * Database.CreateSqlStringCommand. It then adds named parameters that must match that string's
 * placeholders, executes, and calls FecharConexao in a finally block whether execution succeeded
 * or threw. Excluir and Atualizar locate a row by four columns: document sequence, address type
 * code, address subtype code and address sequence. Construction fails unless the caller passes
 * this class's expected signature string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data class for the address rows linked to a participation; each instance reuses the single
    /// Database object it receives, so one command is prepared and run at a time.
    /// </summary>
    public class EnderecoSociedadeParticipacaoDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "F3174F0F-CF77-4df8-AD69-D029B42D0F2C";

        /// <summary>
        /// Objeto de acesso a dados.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Flag de terminação de execução.
        /// </summary>
        private bool _isDisposed = false; 

        #endregion

        #region Métodos
        /// <summary>
        /// Método responsável por inicializar a classe de dados. 
        /// </summary>
        /// <param name="database"></param>
        public EnderecoSociedadeParticipacaoDados(Torvazo.Formularios.FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same signature; a mismatch with
            // ASSINATURA aborts construction with a generic Exception, so no instance reaches the
            // caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método responsável por salvar o endereço 
        /// </summary>
        /// <param name="enderecoSociedadeParticipacao"></param>
        public void Salvar(EnderecoSociedadeParticipacao enderecoSociedadeParticipacao)
        {
            // The null check sits before the try, so a null argument throws without preparing any
            // command and without reaching FecharConexao.
            if (enderecoSociedadeParticipacao == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {

                StringBuilder sb = new StringBuilder();

                // Column names and VALUES placeholders pair up by position; adding a column needs
                // a name here, a placeholder at the same position below and a matching
                // AddInParameter call.
                sb.Append(" INSERT INTO Endereco_Sociedades_Emissor_Participa ( ");
                sb.Append(" NUM_SEQ_DOCM, ");
                sb.Append(" Item_Sociedade_Emissor_Participa, ");
                sb.Append(" NUM_SEQ_END, ");
                sb.Append(" COD_TIPO_END, ");
                sb.Append(" COD_STIP_END ");
                sb.Append(" ) VALUES ( ");
                sb.Append(" @NumeroSequencialDocumento, ");
                sb.Append(" @ItemSociedadeEmissorParticipa, ");
                sb.Append(" @NumeroSequencialEndereco, ");
                sb.Append(" @CodigoTipoEnderco, ");
                sb.Append(" @CodigoSubTipoEnderco ");
                sb.Append(" ) ");

                // The command must be created before the AddInParameter calls, because the
                // parameters are attached to the command that Database currently holds; each name
                // must match its placeholder with exactly the spelling used in the string.
                Database.CreateSqlStringCommand(sb.ToString());
                // Values are read through the chains FormularioCadastral.Documento,
                // Endereco.TipoEndereco.Dominio and Endereco.SubTipoEndereco.Dominio; a null
                // anywhere along them raises NullReferenceException inside the try, which the
                // catch rethrows after the finally has run.
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoSociedadeParticipacao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ItemSociedadeEmissorParticipa", enderecoSociedadeParticipacao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoSociedadeParticipacao.Endereco.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEnderco", enderecoSociedadeParticipacao.Endereco.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderco", enderecoSociedadeParticipacao.Endereco.SubTipoEndereco.Dominio.CodigoOpcao);
                // The number of affected rows returned by ExecuteNonQuery is not read, so the
                // caller only learns of a failure through an exception.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // The bare throw rethrows the same exception with its original stack trace; this
                // class does no error translation and leaves handling to the caller.
                throw;
            }
            finally
            {
                // Closes _conexao only if it is set and not already Closed.
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Método responsável por excluir o endereço
        /// </summary>
        /// <param name="enderecoSociedadeParticipacao"></param>
        public void Excluir(EnderecoSociedadeParticipacao enderecoSociedadeParticipacao)
        {
            // Same guard as in Salvar: a null entity throws before any command is prepared.
            if (enderecoSociedadeParticipacao == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sb = new StringBuilder();

                // All four key columns must match, so only the row with this document, type,
                // subtype and address sequence is removed; when nothing matches, no error is
                // raised because the affected count is not checked.
                sb.Append(" DELETE Endereco_Sociedades_Emissor_Participa WHERE ");
                sb.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sb.Append(" AND COD_TIPO_END = @CodigoTipoEndereco");
                sb.Append(" AND COD_STIP_END = @CodigoSubTipoEndereco");
                sb.Append(" AND NUM_SEQ_END = @NumeroSequencialEndereco");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoSociedadeParticipacao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoSociedadeParticipacao.Endereco.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoSociedadeParticipacao.Endereco.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoSociedadeParticipacao.Endereco.SubTipoEndereco.Dominio.CodigoOpcao);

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
        /// Método responsável por atualizar o endereco
        /// </summary>
        /// <param name="enderecoSociedadeParticipacao"></param>
        /// <param name="enderecoSociedadeParticipacaoAnterior"></param>
        public void Atualizar(EnderecoSociedadeParticipacao enderecoSociedadeParticipacao, EnderecoSociedadeParticipacao enderecoSociedadeParticipacaoAnterior)
        {
            // Both entities are required: the previous one locates the existing row and the
            // current one supplies the new values.
            if (enderecoSociedadeParticipacao == null || enderecoSociedadeParticipacaoAnterior == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" UPDATE Endereco_Sociedades_Emissor_Participa SET ");
                // COALESCE keeps the stored value whenever a parameter arrives at the database as
                // NULL, so a null new value leaves that column unchanged; for example a NULL
                // @CodigoSubTipoEndereco keeps the row's current COD_STIP_END.
                sb.Append(" NUM_SEQ_DOCM = COALESCE(@NumeroSequencialDocumento, NUM_SEQ_DOCM), ");
                sb.Append(" COD_TIPO_END = COALESCE(@CodigoTipoEndereco, COD_TIPO_END), ");
                sb.Append(" COD_STIP_END = COALESCE(@CodigoSubTipoEndereco, COD_STIP_END), ");
                sb.Append(" NUM_SEQ_END = COALESCE(@NumeroSequencialEndereco, NUM_SEQ_END) ");
                sb.Append(" WHERE ");
                // Filtering on the previous values lets the key columns themselves be changed, for
                // example moving a row to another address sequence.
                sb.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior AND ");
                sb.Append(" COD_TIPO_END = @CodigoTipoEnderecoAnterior AND ");
                sb.Append(" COD_STIP_END = @CodigoSubTipoEnderecoAnterior AND ");
                sb.Append(" NUM_SEQ_END = @NumeroSequencialEnderecoAnterior ");

                Database.CreateSqlStringCommand(sb.ToString());
                // The first four parameters come from the new entity and the last four from the
                // previous one; swapping the two method arguments would target the row matching
                // the new values instead.
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoSociedadeParticipacao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoSociedadeParticipacao.Endereco.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoSociedadeParticipacao.Endereco.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoSociedadeParticipacao.Endereco.NumeroSequencialEndereco);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", enderecoSociedadeParticipacaoAnterior.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEnderecoAnterior", enderecoSociedadeParticipacaoAnterior.Endereco.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderecoAnterior", enderecoSociedadeParticipacaoAnterior.Endereco.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialEnderecoAnterior", enderecoSociedadeParticipacaoAnterior.Endereco.NumeroSequencialEndereco);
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
        ///  Método responsável por consultar o endereco
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="codigoTipoEndereco"></param>
        /// <param name="codigoSubTipoEndereco"></param>
        /// <returns></returns>
        public EnderecoSociedadeParticipacao Selecionar(long numeroSequencialDocumento, string codigoTipoEndereco, string codigoSubTipoEndereco)
        {
            // Remains null when no row matches, which is how the caller detects not found.
            EnderecoSociedadeParticipacao enderecoSociedadeParticipacao = null;
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" SELECT ");
                sb.Append(" EnderecoSociedadeParticipacao.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sb.Append(" EnderecoSociedadeParticipacao.COD_TIPO_END AS CodigoTipoEndereco, ");
                sb.Append(" EnderecoSociedadeParticipacao.COD_STIP_END AS CodigoSubTipoEndereco, ");
                sb.Append(" EnderecoSociedadeParticipacao.NUM_SEQ_END AS NumeroSequencialEndereco ");
                sb.Append(" FROM Endereco_Sociedades_Emissor_Participa EnderecoSociedadeParticipacao ");
                sb.Append(" WHERE ");
                // The filter covers document, type and subtype but not NUM_SEQ_END, so several
                // rows can match; only the first one read is mapped, and without ORDER BY which
                // one comes first is up to the database.
                sb.Append(" EnderecoSociedadeParticipacao.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sb.Append(" EnderecoSociedadeParticipacao.COD_TIPO_END = @CodigoTipoEndereco AND ");
                sb.Append(" EnderecoSociedadeParticipacao.COD_STIP_END = @CodigoSubTipoEndereco ");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // Setting the nested property below requires the
                        // EnderecoSociedadeParticipacao constructor to have created
                        // FormularioCadastral and its Documento; otherwise the assignment throws.
                        enderecoSociedadeParticipacao = new EnderecoSociedadeParticipacao();
                        // The column is read as text and parsed with Idioma.Cultura; a NULL column
                        // turns into an empty string through DBNull.ToString, which int.Parse
                        // rejects with FormatException, and a value above int.MaxValue throws
                        // OverflowException.
                        enderecoSociedadeParticipacao.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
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
            return enderecoSociedadeParticipacao;
        }

        /// <summary>
        ///  Método responsável por buscar todos os endereco
        /// </summary>
        /// <returns></returns>
        public IList<EnderecoSociedadeParticipacao> Listar()
        {
            // The list is created only once the reader is open, so an empty table gives an empty
            // list; any failure is rethrown, so null is not returned.
            IList<EnderecoSociedadeParticipacao> listaEnderecoSociedadeParticipacao = null;

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" SELECT ");
                sb.Append(" EnderecoSociedadeParticipacao.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sb.Append(" EnderecoSociedadeParticipacao.COD_TIPO_END AS CodigoTipoEndereco, ");
                sb.Append(" EnderecoSociedadeParticipacao.COD_STIP_END AS CodigoSubTipoEndereco, ");
                sb.Append(" EnderecoSociedadeParticipacao.NUM_SEQ_END AS NumeroSequencialEndereco ");
                // No WHERE and no ORDER BY: every row of the table is read, in whatever order the
                // database returns them.
                sb.Append(" FROM Endereco_Sociedades_Emissor_Participa EnderecoSociedadeParticipacao ");

                Database.CreateSqlStringCommand(sb.ToString());
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaEnderecoSociedadeParticipacao = new List<EnderecoSociedadeParticipacao>();
                    while (dr.Read())
                    {
                        // Each row gets a new entity, so the list holds no shared instances.
                        EnderecoSociedadeParticipacao enderecoSociedadeParticipacao = new EnderecoSociedadeParticipacao();
                        // Uses the same parsing as Selecionar, so a NULL or out-of-range document
                        // number in any row aborts the whole listing.
                        enderecoSociedadeParticipacao.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        listaEnderecoSociedadeParticipacao.Add(enderecoSociedadeParticipacao);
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
            return listaEnderecoSociedadeParticipacao;
        }

        #region Terminação de execução
        /// <summary>
        /// Terminação de execução
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Checking for null first and then State makes repeated calls harmless: after the first
        /// close, later calls do nothing.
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
        #endregion
    }
}
