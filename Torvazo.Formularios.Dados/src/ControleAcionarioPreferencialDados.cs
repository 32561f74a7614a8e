/*
 * Reads and writes rows of table TFRECTRL_ACIO_APRF through the Database object inherited from
 * DadosBase. Each row belongs to a document sequence number (NUM_SEQ_DOCM) and a shareholder id
 * (NUM_IDT_ACIO), and the third key column is NUM_IDT_CTRL_ACIO_APRF. Every method follows the
 * same order: build the SQL text, call CreateSqlStringCommand, add parameters, execute, and then
 * call FecharConexao in a finally block, which runs whether the call succeeds or throws.
 * ControleAcionarioPreferencialHelper maps the rows that are read back into entities. The
 * constructor rejects any signature other than the class constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class ControleAcionarioPreferencialDados : DadosBase
    {
        /// <summary>
        /// The constructor's assinatura argument must equal this value exactly, compared ordinally
        /// by the string != operator. Any other value, including null, makes construction throw.
        /// </summary>
        private const string ASSINATURA = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";

        /// <summary>
        /// FecharConexao checks this for null and for a Closed state before it closes it.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose reads this flag to skip closing when the object is already marked as disposed.
        /// </summary>
        private bool _isDisposed = false;

        #region Construtores
        /// <summary>
        /// base(database, assinatura) runs before the check, so the base constructor has already
        /// seen the value when this constructor throws for a wrong signature.
        /// </summary>
        public ControleAcionarioPreferencialDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Métodos Públicos

        #region ICRUD Members


        public long Salvar(ControleAcionarioPreferencial controle)
        {
            // Receives the parsed @@Identity result and is returned widened to long.
            int linhasInseridas = 0;
            if (controle == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" INSERT INTO TFRECTRL_ACIO_APRF ( ");
                query.Append(" NUM_SEQ_DOCM,");
                query.Append(" NUM_IDT_ACIO,");
                query.Append(" COD_TIPO_REG,");
                query.Append(" COD_CLAS_APRF,");
                query.Append(" QTE_ACAO,");
                query.Append(" PERC_ACAO");
                query.Append(" ) VALUES ( ");
                query.Append(" @NUM_SEQ_DOCM,");
                query.Append(" @NumeroIdentificacaoAcionista,");
                query.Append(" @TipoClasseControleAcionario,");
                query.Append(" @CodigoClasseAcaoPreferencial,");
                query.Append(" @QuantidadeAcao,");
                query.Append(" @PercentualAcao");
                query.Append(" ) ");

                // The AddInParameter calls below belong to the command created here, so this call
                // must come first. Each parameter name must match a placeholder in the text, which
                // here differs from the column names.
                this.Database.CreateSqlStringCommand(query.ToString());
                // controle.Documento must also be non-null, because its NumeroSequencialDocumento
                // supplies the document key.
                this.Database.AddInParameter("@NUM_SEQ_DOCM", controle.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoAcionista", controle.NumeroIdentificacaoAcionista);
                this.Database.AddInParameter("@TipoClasseControleAcionario", controle.TipoClasseControleAcionario);
                this.Database.AddInParameter("@CodigoClasseAcaoPreferencial", controle.CodigoClasseAcaoPreferencial);
                this.Database.AddInParameter("@QuantidadeAcao", controle.QuantidadeAcao);
                // The percentage is rounded to six decimals before it is stored. For example,
                // 12.3456789 becomes 12.345679.
                this.Database.AddInParameter("@PercentualAcao", decimal.Round(controle.PercentualAcao, 6));
                this.Database.ExecuteNonQuery();

                // This is a second command on the same Database object. @@Identity gives the last
                // identity value generated in the session, so it must run after ExecuteNonQuery.
                this.Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and parsed as int. Text that is not an integer
                // makes int.Parse throw a FormatException.
                linhasInseridas = int.Parse(this.Database.ExecuteScalar().ToString());
            }
            catch (Exception exc)
            {
                // throw; rethrows with the original stack trace, and the finally block still runs
                // before the exception leaves the method.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
            return linhasInseridas;
        }

        /// <summary>
        /// Changes the type, class, quantity and percentage of the row matched by all three key
        /// columns, and leaves the key columns unchanged. ExecuteNonQuery's count is ignored, so
        /// matching no row raises no error.
        /// </summary>
        public void Atualizar(ControleAcionarioPreferencial controle)
        {
            if (controle == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" UPDATE TFRECTRL_ACIO_APRF SET ");
                query.Append(" COD_TIPO_REG = @TipoClasseControleAcionario, ");
                query.Append(" COD_CLAS_APRF = @CodigoClasseAcaoPreferencial, ");
                query.Append(" QTE_ACAO = @QuantidadeAcao, ");
                query.Append(" PERC_ACAO = @PercentualAcao ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND	NUM_IDT_ACIO = @NumeroIdentificacaoAcionista ");
                query.Append(" AND	NUM_IDT_CTRL_ACIO_APRF = @NumeroSequencialClassePreferencial ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@TipoClasseControleAcionario", controle.TipoClasseControleAcionario);
                this.Database.AddInParameter("@CodigoClasseAcaoPreferencial", controle.CodigoClasseAcaoPreferencial);
                this.Database.AddInParameter("@QuantidadeAcao", controle.QuantidadeAcao);
                // Uses the same six-decimal rounding as Salvar, so updated and inserted
                // percentages are stored the same way.
                this.Database.AddInParameter("@PercentualAcao", decimal.Round(controle.PercentualAcao, 6));

                this.Database.AddInParameter("@NumeroSequencialDocumento", controle.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoAcionista", controle.NumeroIdentificacaoAcionista);
                // NumeroSequencialClassePreferencial must already hold the value from the table,
                // because Salvar never sets it on the entity.
                this.Database.AddInParameter("@NumeroSequencialClassePreferencial", controle.NumeroSequencialClassePreferencial);
                this.Database.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Returns the row for the three-part key, or null when none matches. If several rows
        /// matched, only the first one read is mapped.
        /// </summary>
        public ControleAcionarioPreferencial Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoAcionista, int numeroSequencialClassePreferencial)
        {
            ControleAcionarioPreferencial controle = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                // The aliases are the column names the reader exposes to
                // ControleAcionarioPreferencialHelper.
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" NUM_IDT_ACIO NumeroIdentificacaoAcionista, ");
                query.Append(" NUM_IDT_CTRL_ACIO_APRF NumeroSequencialClassePreferencial, ");
                query.Append(" COD_TIPO_REG TipoClasseControleAcionario, ");
                query.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                query.Append(" QTE_ACAO QuantidadeAcao, ");
                query.Append(" PERC_ACAO PercentualAcao ");
                query.Append(" FROM TFRECTRL_ACIO_APRF ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND	NUM_IDT_ACIO = @NumeroIdentificacaoAcionista ");
                query.Append(" AND	NUM_IDT_CTRL_ACIO_APRF = @NumeroSequencialClassePreferencial ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoAcionista", numeroIdentificacaoAcionista);
                this.Database.AddInParameter("@NumeroSequencialClassePreferencial", numeroSequencialClassePreferencial);
                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader result = this.Database.ExecuteReader())
                {
                    if (result.Read())
                    {
                        controle = ControleAcionarioPreferencialHelper.ControleAcionarioPreferencialHelperFull(result);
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
            return controle;
        }

        /// <summary>
        /// Returns every row for one document and shareholder, in whatever order the database
        /// returns them, since the query has no ORDER BY. Because the list is created before the
        /// loop, a query with no matches returns an empty list rather than null.
        /// </summary>
        public IList<ControleAcionarioPreferencial> Listar(long numeroSequencialDocumento, int numeroIdentificacaoAcionista)
        {
            IList<ControleAcionarioPreferencial> controles = null;
            ControleAcionarioPreferencial controle = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" NUM_IDT_ACIO NumeroIdentificacaoAcionista, ");
                query.Append(" NUM_IDT_CTRL_ACIO_APRF NumeroSequencialClassePreferencial, ");
                query.Append(" COD_TIPO_REG TipoClasseControleAcionario, ");
                query.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                query.Append(" QTE_ACAO QuantidadeAcao, ");
                query.Append(" PERC_ACAO PercentualAcao ");
                query.Append(" FROM TFRECTRL_ACIO_APRF ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND	NUM_IDT_ACIO = @NumeroIdentificacaoAcionista ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoAcionista", numeroIdentificacaoAcionista);
                using (IDataReader result = this.Database.ExecuteReader())
                {
                    controles = new List<ControleAcionarioPreferencial>();
                    while (result.Read())
                    {
                        // The helper builds a new entity for each row, so every entry in the list
                        // is a separate object.
                        controle = ControleAcionarioPreferencialHelper.ControleAcionarioPreferencialHelperFull(result);
                        controles.Add(controle);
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
            return controles;
        }

        /// <summary>
        /// Deletes the single row matched by the three-part key. Matching no row raises no error,
        /// because the affected-row count is ignored.
        /// </summary>
        public void Excluir(ControleAcionarioPreferencial controle)
        {
            if (controle == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("DELETE FROM TFRECTRL_ACIO_APRF ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND	NUM_IDT_ACIO = @NumeroIdentificacaoAcionista ");
                query.Append(" AND	NUM_IDT_CTRL_ACIO_APRF = @NumeroSequencialClassePreferencial ");

                this.Database.CreateSqlStringCommand(query.ToString());
                // controle.Documento must be non-null here as well, for the same reason as in
                // Salvar.
                this.Database.AddInParameter("@NumeroSequencialDocumento", controle.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoAcionista", controle.NumeroIdentificacaoAcionista);
                this.Database.AddInParameter("@NumeroSequencialClassePreferencial", controle.NumeroSequencialClassePreferencial);
                this.Database.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }
        #endregion

        /// <summary>
        /// Deletes every row of the document, whatever its shareholder or class. A document with no
        /// rows deletes nothing and raises no error.
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("DELETE FROM TFRECTRL_ACIO_APRF ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
                this.Database.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }
        
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// FecharConexao is called only when disposing is true and _isDisposed is false. The
        /// finally block makes base.Dispose run even if closing throws.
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
        /// Closes the connection only when one is set and its state is not Closed. Repeated calls,
        /// after each query and again from Dispose, therefore never call Close on a connection that
        /// is already closed.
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
