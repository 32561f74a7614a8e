/*
 * Reads table TFRECTRL_GERC_COAB, whose rows pair an institution code (COD_INST) with a NORROVIO
 * registration number and carry a flag that may be NULL. Both queries use the inherited Database
 * object in the same order: create the command, add parameters, and execute a reader. Each row is
 * then mapped by hand into nested properties of ControleGerenciamentoCompanhiaAberta.
 * FecharConexao runs in a finally block after every query and again from Dispose, and the
 * constructor rejects any signature other than the class constant.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class ControleGerenciamentoCompanhiaAbertaDados : DadosBase
    {
        /// <summary>
        /// The constructor's assinatura argument must equal this value exactly, and a mismatch
        /// throws after the base constructor has run.
        /// </summary>
        private const string ASSINATURA = "78461A60-D9AB-4816-910D-4D4F4B0BFD4C";

        private IDbConnection _conexao;
        private bool _isDisposed = false;

        #region Construtores
        /// <summary>
        /// DadosBase receives database and assinatura before this check is made.
        /// </summary>
        public ControleGerenciamentoCompanhiaAbertaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Returns the row for one institution and NORROVIO registration, or null when none exists.
        /// IndicadorGerenciamentoAtivo keeps its default value when the column is NULL.
        /// </summary>
        public ControleGerenciamentoCompanhiaAberta Selecionar(int codigoInstituicao, int numeroSequencialRegistroNorrovio)
        {
            ControleGerenciamentoCompanhiaAberta controleGerenciamentoCompanhiaAberta = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT");
                query.Append(" COD_INST CodigoInstituicao, ");
                query.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" IND_GERC_ATIV IndicadorGerenciamentoAtivo ");
                query.Append(" FROM TFRECTRL_GERC_COAB ");
                query.Append(" WHERE COD_INST = @CodigoInstituicao ");
                query.Append(" AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                this.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                using (IDataReader result = this.Database.ExecuteReader())
                {
                    if (result.Read())
                    {
                        controleGerenciamentoCompanhiaAberta = new ControleGerenciamentoCompanhiaAberta();
                        // SituacaoArquivo.Instituicao and CompanhiaAberta are written through
                        // directly, so they must exist as soon as the entity is constructed. A
                        // NULL column becomes empty text, and int.Parse then throws a
                        // FormatException.
                        controleGerenciamentoCompanhiaAberta.SituacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(result["CodigoInstituicao"].ToString());
                        controleGerenciamentoCompanhiaAberta.CompanhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(result["NumeroSequencialRegistroNorrovio"].ToString());

                        // bool.Parse accepts only the text "True" or "False", ignoring case and
                        // surrounding spaces. Any other text throws a FormatException.
                        if (result["IndicadorGerenciamentoAtivo"] != DBNull.Value)
                            controleGerenciamentoCompanhiaAberta.IndicadorGerenciamentoAtivo = bool.Parse(result["IndicadorGerenciamentoAtivo"].ToString());
                        
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
            return controleGerenciamentoCompanhiaAberta;
        }

        /// <summary>
        /// Lists the rows of one NORROVIO registration across all institutions. The list is created up
        /// front, so an empty result returns an empty list.
        /// </summary>
        public List<ControleGerenciamentoCompanhiaAberta> Listar(int numeroSequencialRegistroNorrovio)
        {
            List<ControleGerenciamentoCompanhiaAberta> retorno = new List<ControleGerenciamentoCompanhiaAberta>();
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT");
                query.Append(" COD_INST CodigoInstituicao, ");
                query.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" IND_GERC_ATIV IndicadorGerenciamentoAtivo ");
                query.Append(" FROM TFRECTRL_GERC_COAB ");
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    // Each row gets its own new entity, so no state is shared between list
                    // entries.
                    while (reader.Read())
                    {
                        ControleGerenciamentoCompanhiaAberta controleGerenciamentoCompanhiaAberta = new ControleGerenciamentoCompanhiaAberta();
                        controleGerenciamentoCompanhiaAberta.SituacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString());
                        controleGerenciamentoCompanhiaAberta.CompanhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());

                        if (reader["IndicadorGerenciamentoAtivo"] != DBNull.Value)
                            controleGerenciamentoCompanhiaAberta.IndicadorGerenciamentoAtivo = bool.Parse(reader["IndicadorGerenciamentoAtivo"].ToString());

                        retorno.Add(controleGerenciamentoCompanhiaAberta);
                    }
                }
            }
            catch (Exception exc)
            {
                // throw; keeps the original stack trace, and the finally block closes before the
                // exception propagates.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
            return retorno;
        }

        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// Closing happens only when disposing is true and the object is not marked as disposed.
        /// base.Dispose runs in the finally block even if closing fails.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        this.FecharConexao();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Close is skipped when no connection is set or it is already Closed, so the calls after
        /// each query and from Dispose are harmless.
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
