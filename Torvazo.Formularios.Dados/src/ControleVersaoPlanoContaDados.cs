/*
 * Reads, inserts and deletes rows of table TFRECTRL_VERS_PCON, which ties a document sequence
 * number and four type codes to a version number stored in NUM_VERS_PCON. Each operation builds
 * SQL text, creates the command on the inherited Database object, and adds parameters only for the
 * placeholders actually written. It then executes and calls FecharConexao in a finally block.
 * Salvar only inserts when no row exists: it first looks up a matching row through a second
 * instance of this class that shares the same Database, and inserts only if none is found.
 * Selecionar(long, int) stores the document type in a field that Selecionar(long) then reads, so
 * that field carries state between calls on one instance. SelecionarVersaoPlanoContas instead
 * joins the document table to find a version by document date, document version and type.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Data;
    using System.Text;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.FerramentasSQL;

    /// <summary>
    /// Classe de acesso a dados da tabela de controle de versão de plano de contas.
    /// </summary>
    public class ControleVersaoPlanoContaDados : DadosBase
    {
        /// <summary>
        /// Signature the constructor demands. Salvar passes this same constant when it creates its
        /// lookup instance, so the signature check of that inner construction passes.
        /// </summary>
        private const string ASSINATURA = "2A2F0729-F484-42e0-8E95-90EBE6281C6C";
        /// <summary>
        /// Document type used as a filter by Selecionar(long). It is 0 until Selecionar(long, int)
        /// sets it, and afterwards it keeps the last value set.
        /// </summary>
        private int _codigoTipoDocumento;
        /// <summary>
        /// Connection that FecharConexao inspects; while it is null, closing does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose before it calls FecharConexao.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor para acesso a base.
        /// </summary>
        /// <param name="database">Database a ser usado</param>
        /// <param name="assinatura">Assinatura da assembly a ser usada</param>
        public ControleVersaoPlanoContaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run when this check executes. A mismatch throws, so
            // no instance reaches the caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos de manipulação do banco
        /// <summary>
        /// Salva dados de versão de plano de contas.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="versaoPlanoConta">Versão de plano de conta</param>
        public void Salvar(long numeroSequencialDocumento, VersaoPlanoConta versaoPlanoConta)
        {
            // A zero document number or a null entity is rejected before the lookup and before any
            // command is built.
            if (numeroSequencialDocumento == 0 || versaoPlanoConta == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                VersaoPlanoConta retorno = null;

                // A separate instance performs the existence check. It shares this.Database, and
                // its own finally block and Dispose run before this method creates the insert
                // command.
                using (ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(this.Database, ASSINATURA))
                {
                    // The lookup entity is rebuilt from the four type codes converted with
                    // ToString. Selecionar then matches on document number and those codes, not on
                    // the version number. A CodigoTipoDemonstracaoFinanceira of "99" takes the IN
                    // (6, 7) branch there.
                    retorno = controleVersaoPlanoContaDados.Selecionar(
                        numeroSequencialDocumento,
                        new VersaoPlanoConta(versaoPlanoConta.CodigoTipoDocumento.ToString(),
                                             versaoPlanoConta.CodigoTipoEmpresa.ToString(),
                                             versaoPlanoConta.CodigoTipoDemonstracaoFinanceira.ToString(),
                                             versaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString(),
                                             string.Empty,
                                             true));
                }

                // When a row already exists for this document and these type codes, nothing is
                // written, not even a changed version number. Excluir is the method that removes
                // such rows.
                if (retorno == null)
                {
                    StringBuilder strSql = new StringBuilder();

                    strSql.Append("INSERT INTO TFRECTRL_VERS_PCON");
                    strSql.Append("(NUM_SEQ_DOCM");
                    strSql.Append(", COD_TIPO_DOCM");
                    strSql.Append(", COD_TIPO_EMP");
                    strSql.Append(", COD_TIPO_DFIN");
                    strSql.Append(", COD_TIPO_INFO_FINA");
                    strSql.Append(", NUM_VERS_PCON)");
                    strSql.Append(" VALUES");
                    strSql.Append("(@NumeroSequencialDocumento");
                    strSql.Append(", @CodigoTipoDocumento");
                    strSql.Append(", @CodigoTipoEmpresa");
                    strSql.Append(", @CodigoTipoDemFinanceira");
                    strSql.Append(", @CodigoTipoInfFinanceira");
                    strSql.Append(", @NumeroVersaoPlanoConta)");

                    // Each placeholder written above gets exactly one AddInParameter call below,
                    // with a matching name.
                    base.Database.CreateSqlStringCommand(strSql.ToString());

                    base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                    // The entity's properties are passed as they are, whereas the lookup above
                    // passed their ToString results.
                    base.Database.AddInParameter("@CodigoTipoDocumento", versaoPlanoConta.CodigoTipoDocumento);
                    base.Database.AddInParameter("@CodigoTipoEmpresa", versaoPlanoConta.CodigoTipoEmpresa);
                    base.Database.AddInParameter("@CodigoTipoDemFinanceira", versaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                    base.Database.AddInParameter("@CodigoTipoInfFinanceira", versaoPlanoConta.CodigoTipoInformacaoFinanceira);
                    base.Database.AddInParameter("@NumeroVersaoPlanoConta", versaoPlanoConta.NumeroVersaoPlanoConta);

                    base.Database.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        public void Excluir(long numeroSequencialDocumento, int codigoTipoDocumento, int codigoTipoEmpresa, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("DELETE FROM TFRECTRL_VERS_PCON");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                if (codigoTipoDocumento != 0)
                {
                    strSql.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumento");
                }
                if (codigoTipoEmpresa != 0)
                {
                    strSql.Append(" AND COD_TIPO_EMP = @CodigoTipoEmpresa");
                }
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    strSql.Append(" AND COD_TIPO_DFIN = @CodigoTipoDemFinanceira");
                }
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    strSql.Append(" AND COD_TIPO_INFO_FINA = @CodigoTipoInfFinanceira");
                }

                base.Database.CreateSqlStringCommand(strSql.ToString());

                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // Parameters are added under the same nonzero tests as the clauses above, so every
                // placeholder in the text has exactly one parameter. Both sets of tests have to
                // change together.
                if (codigoTipoDocumento != 0)
                {
                    base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                }
                if (codigoTipoEmpresa != 0)
                {
                    base.Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                }
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    base.Database.AddInParameter("@CodigoTipoDemFinanceira", codigoTipoDemonstracaoFinanceira);
                }
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    base.Database.AddInParameter("@CodigoTipoInfFinanceira", codigoTipoInformacaoFinanceira);
                }

                // Deleting zero rows is not an error; the affected-row count is not used.
                base.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Retorna dados de Versão de Planos de Contas
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Entidade carregada</returns>
        public VersaoPlanoConta Selecionar(long numeroSequencialDocumento)
        {
            VersaoPlanoConta versaoPlanoConta = null;
            // Zero counts as a missing document number and throws before any SQL is built, even
            // though the message speaks of null.
            if (numeroSequencialDocumento == 0)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento ");
                strSql.Append(", COD_TIPO_DOCM CodigoTipoDocumento ");
                strSql.Append(", COD_TIPO_EMP CodigoTipoEmpresa ");
                strSql.Append(", COD_TIPO_DFIN CodigoTipoDemFinanceira ");
                strSql.Append(", COD_TIPO_INFO_FINA CodigoTipoInfFinanceira ");
                strSql.Append(", NUM_VERS_PCON NumeroVersaoPlanoConta ");
                strSql.Append(" FROM TFRECTRL_VERS_PCON ");
                strSql.Append(" WHERE ");
                strSql.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                strSql.Append("COD_TIPO_DOCM = @CodigoTipoDocumento AND ");
                strSql.Append("COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                strSql.Append("COD_TIPO_DFIN = @CodigoTipoDemFinanceira AND ");
                strSql.Append("COD_TIPO_INFO_FINA = @CodigoTipoInfFinanceira ");

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The document type comes from the field, not from an argument. A direct call uses
                // whatever Selecionar(long, int) last stored, or 0 on a new instance.
                base.Database.AddInParameter("@CodigoTipoDocumento", this._codigoTipoDocumento);
                // The other three codes are fixed literals passed as strings, so this overload can
                // only find rows with exactly those codes.
                base.Database.AddInParameter("@CodigoTipoEmpresa", "4");
                base.Database.AddInParameter("@CodigoTipoDemFinanceira", "1");
                base.Database.AddInParameter("@CodigoTipoInfFinanceira", "3");

                using (IDataReader registro = base.Database.ExecuteReader())
                {
                    // Only the first row is mapped; when no row matches, null is returned.
                    if (registro.Read())
                    {
                        versaoPlanoConta = new VersaoPlanoConta();
                        // Every value is copied as a string through ToString, so no parsing
                        // happens here, and a NULL column becomes an empty string.
                        versaoPlanoConta.CodigoTipoDocumento = registro["CodigoTipoDocumento"].ToString();
                        versaoPlanoConta.CodigoTipoEmpresa = registro["CodigoTipoEmpresa"].ToString();
                        versaoPlanoConta.CodigoTipoDemonstracaoFinanceira = registro["CodigoTipoDemFinanceira"].ToString();
                        versaoPlanoConta.CodigoTipoInformacaoFinanceira = registro["CodigoTipoInfFinanceira"].ToString();
                        versaoPlanoConta.NumeroVersaoPlanoConta = registro["NumeroVersaoPlanoConta"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return versaoPlanoConta;
        }

        /// <summary>
        /// Retorna dados de Versão de Planos de Contas
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="versaoPlanoConta">Entidade de versão de plano de conta</param>
        /// <returns>Entidade carregada</returns>
        public VersaoPlanoConta Selecionar(long numeroSequencialDocumento, VersaoPlanoConta versaoPlanoConta)
        {
            VersaoPlanoConta retorno = null;
            if (numeroSequencialDocumento == 0 || versaoPlanoConta == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento ");
                strSql.Append(", COD_TIPO_DOCM CodigoTipoDocumento ");
                strSql.Append(", COD_TIPO_EMP CodigoTipoEmpresa ");
                strSql.Append(", COD_TIPO_DFIN CodigoTipoDemFinanceira ");
                strSql.Append(", COD_TIPO_INFO_FINA CodigoTipoInfFinanceira ");
                strSql.Append(", NUM_VERS_PCON NumeroVersaoPlanoConta ");
                strSql.Append(" FROM TFRECTRL_VERS_PCON ");
                strSql.Append(" WHERE ");
                strSql.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                strSql.Append("COD_TIPO_DOCM = @CodigoTipoDocumento AND ");
                strSql.Append("COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                // The code is compared as a string. "99" is replaced by a literal IN (6, 7)
                // filter, while any other value, including null, is compared through the
                // parameter. Example: "99" yields COD_TIPO_DFIN IN (6, 7), and "6" yields
                // COD_TIPO_DFIN = @CodigoTipoDemFinanceira with value "6".
                if (versaoPlanoConta.CodigoTipoDemonstracaoFinanceira == "99")
                {
                    strSql.Append("COD_TIPO_DFIN  IN (6, 7) AND ");
                }
                else
                {
                    strSql.Append("COD_TIPO_DFIN = @CodigoTipoDemFinanceira AND ");
                }
                
                strSql.Append("COD_TIPO_INFO_FINA = @CodigoTipoInfFinanceira ");

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoTipoDocumento", versaoPlanoConta.CodigoTipoDocumento);
                base.Database.AddInParameter("@CodigoTipoEmpresa", versaoPlanoConta.CodigoTipoEmpresa);
                // Mirrors the test above: the parameter is left out exactly when its placeholder
                // was not written, so the two conditions must stay identical.
                if (versaoPlanoConta.CodigoTipoDemonstracaoFinanceira != "99")
                {
                    base.Database.AddInParameter("@CodigoTipoDemFinanceira", versaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                }
                base.Database.AddInParameter("@CodigoTipoInfFinanceira", versaoPlanoConta.CodigoTipoInformacaoFinanceira);

                using (IDataReader registro = base.Database.ExecuteReader())
                {
                    // In the "99" case, rows with 6 and with 7 can both match. Only the first row
                    // is mapped, and with no ORDER BY, which one that is depends on reader order.
                    if (registro.Read())
                    {
                        retorno = new VersaoPlanoConta();
                        retorno.CodigoTipoDocumento = registro["CodigoTipoDocumento"].ToString();
                        retorno.CodigoTipoEmpresa = registro["CodigoTipoEmpresa"].ToString();
                        retorno.CodigoTipoDemonstracaoFinanceira = registro["CodigoTipoDemFinanceira"].ToString();
                        retorno.CodigoTipoInformacaoFinanceira = registro["CodigoTipoInfFinanceira"].ToString();
                        retorno.NumeroVersaoPlanoConta = registro["NumeroVersaoPlanoConta"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Recupera o versão do plano de conta do documento
        /// </summary>
        /// <param name="dataReferenciaDocumento">Data de referência do documento</param>
        /// <param name="numeroVersaoDocumento">Versão do documento</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento</param>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>O número da versão do plano de contas</returns>
        public int SelecionarVersaoPlanoContas(DateTime dataReferenciaDocumento, int numeroVersaoDocumento,
            int codigoTipoDocumento, long? numeroSequencialDocumento)
        {
            // Returned unchanged as 0 when no row matches.
            int versaoPlanoContas = 0;

            try
            {
                StringBuilder strSql = new StringBuilder();

                // DISTINCT removes duplicate versions across the joined documents, but more than
                // one distinct value can remain, and only the first one read is returned.
                strSql.Append(" SELECT DISTINCT(NUM_VERS_PCON)");
                strSql.Append(" FROM TFRECTRL_VERS_PCON PCON");
                strSql.Append(" INNER JOIN TFREDOCM DOCM ON PCON.NUM_SEQ_DOCM = DOCM.NUM_SEQ_DOCM");

                strSql.Append(" WHERE ");

                strSql.Append(" DOCM.DATA_REF_DOCM = @DataReferenciaDocumento");
                strSql.Append(" AND DOCM.NUM_VERS_DOCM = @NumeroVersaoDocumento");
                strSql.Append(" AND DOCM.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                // The document-number filter is written only when a value is supplied. Without it,
                // every document with the given date, version and type is considered.
                if (numeroSequencialDocumento.HasValue)
                {
                    strSql.Append(" AND DOCM.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                }

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@DataReferenciaDocumento", dataReferenciaDocumento);
                base.Database.AddInParameter("@NumeroVersaoDocumento", numeroVersaoDocumento);
                base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader registro = base.Database.ExecuteReader())
                {
                    if (registro.Read())
                    {
                        // The value is read by column name NUM_VERS_PCON and parsed with the
                        // current culture; a NULL value would make int.Parse throw
                        // FormatException.
                        versaoPlanoContas = int.Parse(registro["NUM_VERS_PCON"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return versaoPlanoContas;
        }

        /// <summary>
        /// Retorna dados de Versão de Planos de Contas
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento</param>
        /// <returns>Entidade carregada</returns>
        public VersaoPlanoConta Selecionar(long numeroSequencialDocumento, int codigoTipoDocumento)
        {
            // The type is stored in the shared field before delegating, so these two steps must
            // stay in this order. The value also remains on the instance for later
            // Selecionar(long) calls.
            this._codigoTipoDocumento = codigoTipoDocumento;
            return this.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Descarrega recursos alocados
        /// </summary>
        /// <param name="disposing">Indica se é chamado pelo destrutor</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only when the instance is not marked disposed and
                // disposing is true.
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        // Fecha a conexão com o banco de dados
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
                // Runs even if closing throws, so base cleanup is attempted in every case.
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Fecha conexão com banco de dados
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection is held or it is already closed, so the repeated
            // calls from finally blocks and Dispose are harmless.
            if (this._conexao != null)
            {
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }
        #endregion
    }
}
