/*
 * Reads and writes rows of the TFRECALC_CON table, each keyed by seven columns: five from the
 * VersaoPlanoConta of a CalculoConta's PlanoConta, the account number from PlanoConta, and the
 * operation sequence number. Every public method follows the same sequence on the inherited
 * Database object: build the SQL text, call CreateSqlStringCommand, add values with
 * AddInParameter, then execute. No command variable is passed between these calls, so the
 * parameters attach to the command most recently created, and that order must be kept. Selecionar
 * and Listar rebuild CalculoConta objects from columns aliased to property names. Dispose closes
 * the held connection before passing control to DadosBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados de CalculoConta.
    /// </summary>
    public class CalculoContaDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Expected value for the assinatura argument; the constructor compares them with the
        /// string != operator, which is ordinal and case-sensitive, so a difference in letter case
        /// alone makes construction fail.
        /// </summary>
        private const string ASSINATURA = "CFEE3549-4C5C-460b-A9F3-F5CB4D72BA8F";
        /// <summary>
        /// Connection that FecharConexao closes when the instance is disposed; a null value is
        /// tolerated and simply skipped.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose; connection cleanup runs only while it is false.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Construtor

        #region Public

        /// <summary>
        /// Inicializa uma nova instância da classe CalculoContaDados informando o objeto Database e a Assinatura.
        /// </summary>
        /// <param name="database">Objeto Database que realizará o acesso ao banco de dados</param>
        /// <param name="assinatura">Chave de assinatura do assembly</param>
        public CalculoContaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same arguments before this check, so a
            // mismatched signature fails only after DadosBase has been initialised.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception is thrown, so callers cannot tell a signature mismatch from
                // other failures by exception type alone.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #endregion

        #region Métodos

        #region Public

        /// <summary>
        /// Salva um CalculoConta no banco de dados.
        /// </summary>
        /// <param name="calculoConta">CalculoConta a ser salvo</param>
        public void Salvar(CalculoConta calculoConta)
        {
            // Only the argument itself is checked; PlanoConta and its VersaoPlanoConta are
            // dereferenced directly when the parameters are added below.
            if (calculoConta == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The catch block rethrows with throw;, which keeps the original exception and its
            // stack trace, so database errors reach the caller unchanged.
            try
            {
                StringBuilder sql = new StringBuilder();
                // The column list and the VALUES list are positional: the n-th column receives the
                // n-th placeholder, e.g. NUM_CON, sixth in the list, takes @NumeroConta, sixth in
                // VALUES, so a new column must be added at the same position in both.
                sql.Append("INSERT INTO TFRECALC_CON (");
                sql.Append("COD_TIPO_DOCM, COD_TIPO_EMP, COD_TIPO_DFIN, NUM_VERS_PCON, COD_TIPO_INFO_FINA, ");
                sql.Append("NUM_CON, NUM_SEQ_OPRC, TXT_CRCT_OPDO_ANTE_CALC, NUM_CON_OPRC_CALC, TXT_CRCT_OPDO_POST_CALC");
                sql.Append(") VALUES (");
                sql.Append("@CodigoTipoDocumento, @CodigoTipoEmpresa, @CodigoTipoDemonstracaoFinanceira, @NumeroVersaoPlanoConta, @CodigoTipoInformacaoFinanceira, ");
                sql.Append("@NumeroConta, @NumeroSequencialOperacao, @TextoCaractereOperadorAnteriorCalculo, @NumeroContaOperacaoCalculo, @TextoCaractereOperadorPosteriorCalculo");
                sql.Append(")");

                // Cria o Database.SqlStringCommand
                Database.CreateSqlStringCommand(sql.ToString());

                // Adiciona os parâmetros
                Database.AddInParameter("@CodigoTipoDocumento", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                // Parameter names must match the placeholders in the SQL text exactly; the five
                // version-key values come from calculoConta.PlanoConta.VersaoPlanoConta and the
                // account number from PlanoConta itself.
                Database.AddInParameter("@CodigoTipoEmpresa", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", calculoConta.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroConta", calculoConta.PlanoConta.NumeroConta);
                Database.AddInParameter("@NumeroSequencialOperacao", calculoConta.NumeroSequencialOperacao);
                // The two operator texts and NumeroContaOperacaoCalculo are passed exactly as the
                // entity holds them, with no conversion here.
                Database.AddInParameter("@TextoCaractereOperadorAnteriorCalculo", calculoConta.TextoCaractereOperadorAnteriorCalculo);
                Database.AddInParameter("@NumeroContaOperacaoCalculo", calculoConta.NumeroContaOperacaoCalculo);
                Database.AddInParameter("@TextoCaractereOperadorPosteriorCalculo", calculoConta.TextoCaractereOperadorPosteriorCalculo);

                // The affected-row count this returns is not used, so the method reports failure
                // only through exceptions raised by the database call.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza um CalculoConta no banco de dados.
        /// </summary>
        /// <param name="calculoConta">CalculoConta com as novas informações</param>
        /// <param name="calculoContaAnterior">CalculoConta com as informações anteriores</param>
        public void Atualizar(CalculoConta calculoConta, CalculoConta calculoContaAnterior)
        {
            // Both entities are required: calculoConta supplies the new values and
            // calculoContaAnterior supplies the key that locates the existing row.
            if ((calculoConta == null) || (calculoContaAnterior == null))
            {
                throw new Exception("Parâmetros não podem ser nulos!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                // SET rewrites all ten columns, including the seven key columns, so one call can
                // move a row to a new key; the WHERE clause below matches on the seven key columns
                // only.
                sql.Append("UPDATE TFRECALC_CON SET ");
                sql.Append("COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP = @CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("NUM_VERS_PCON = @NumeroVersaoPlanoConta, ");
                sql.Append("COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_CON = @NumeroConta, ");
                sql.Append("NUM_SEQ_OPRC = @NumeroSequencialOperacao, ");
                sql.Append("TXT_CRCT_OPDO_ANTE_CALC = @TextoCaractereOperadorAnteriorCalculo, ");
                sql.Append("NUM_CON_OPRC_CALC = @NumeroContaOperacaoCalculo, ");
                sql.Append("TXT_CRCT_OPDO_POST_CALC = @TextoCaractereOperadorPosteriorCalculo ");
                // Example: if calculoContaAnterior has NumeroSequencialOperacao 1 and calculoConta
                // has 2, with all other keys equal, the row with sequence 1 is found through the
                // Anterior parameters and its NUM_SEQ_OPRC becomes 2.
                sql.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                sql.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresaAnterior ");
                sql.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceiraAnterior ");
                sql.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoContaAnterior ");
                sql.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceiraAnterior ");
                sql.Append("AND NUM_CON = @NumeroContaAnterior ");
                sql.Append("AND NUM_SEQ_OPRC = @NumeroSequencialOperacaoAnterior");

                // Cria o Database.SqlStringCommand
                Database.CreateSqlStringCommand(sql.ToString());

                // Adiciona os parâmetros
                Database.AddInParameter("@CodigoTipoDocumento", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", calculoConta.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroConta", calculoConta.PlanoConta.NumeroConta);
                Database.AddInParameter("@NumeroSequencialOperacao", calculoConta.NumeroSequencialOperacao);
                Database.AddInParameter("@TextoCaractereOperadorAnteriorCalculo", calculoConta.TextoCaractereOperadorAnteriorCalculo);
                Database.AddInParameter("@NumeroContaOperacaoCalculo", calculoConta.NumeroContaOperacaoCalculo);
                Database.AddInParameter("@TextoCaractereOperadorPosteriorCalculo", calculoConta.TextoCaractereOperadorPosteriorCalculo);

                // The Anterior parameters bind only the WHERE clause; the three calculation fields
                // of calculoContaAnterior are not read because they are not part of the key.
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", calculoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresaAnterior", calculoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceiraAnterior", calculoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoContaAnterior", calculoContaAnterior.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceiraAnterior", calculoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroContaAnterior", calculoContaAnterior.PlanoConta.NumeroConta);
                Database.AddInParameter("@NumeroSequencialOperacaoAnterior", calculoContaAnterior.NumeroSequencialOperacao);

                // If no row matches the previous key, nothing is updated and no exception is
                // raised, since the affected-row count is discarded.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona um CalculoConta através do Código.
        /// </summary>
        /// <param name="codigoTipoDocumento">Código do Tipo de Documento</param>
        /// <param name="codigoTipoEmpresa">Código do Tipo de Empresa</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código do Tipo de Demonstração Financeira</param>
        /// <param name="numeroVersaoPlanoConta">Número da Versão do Plano de Conta</param>
        /// <param name="codigoTipoInformacaoFinanceira">Código do Tipo de Informação Financeira</param>
        /// <param name="numeroConta">Número da Conta</param>
        /// <param name="numeroSequencialOperacao">Número Sequencial da Operação</param>
        /// <returns>CalculoConta selecionado</returns>
        public CalculoConta Selecionar(string codigoTipoDocumento, string codigoTipoEmpresa, string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string numeroConta, string numeroSequencialOperacao)
        {
            // Stays null unless the query returns a row, so callers receive null for a key that
            // does not exist.
            CalculoConta calculoConta = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                // Each column is aliased to its property name, and the reader below looks values
                // up by these aliases, so renaming an alias means changing the matching dataReader
                // index as well.
                sql.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sql.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_CON NumeroConta, ");
                sql.Append("NUM_SEQ_OPRC NumeroSequencialOperacao, ");
                sql.Append("TXT_CRCT_OPDO_ANTE_CALC TextoCaractereOperadorAnteriorCalculo, ");
                sql.Append("NUM_CON_OPRC_CALC NumeroContaOperacaoCalculo, ");
                sql.Append("TXT_CRCT_OPDO_POST_CALC TextoCaractereOperadorPosteriorCalculo ");
                sql.Append("FROM TFRECALC_CON ");
                // All seven key columns are filtered, so at most one row is expected for a given
                // key.
                sql.Append("WHERE COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sql.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresa ");
                sql.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                sql.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                sql.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                sql.Append("AND NUM_CON = @NumeroConta ");
                sql.Append("AND NUM_SEQ_OPRC = @NumeroSequencialOperacao");

                // Cria o Database.SqlStringCommand
                Database.CreateSqlStringCommand(sql.ToString());

                // Adiciona os parâmetros
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                // Every key value is bound as a string, e.g. numeroSequencialOperacao "3",
                // whatever type the column has in the database.
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroConta", numeroConta);
                Database.AddInParameter("@NumeroSequencialOperacao", numeroSequencialOperacao);

                // The using block disposes the reader even when mapping a row throws.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Read is called once, so only the first matching row is mapped and any
                    // further rows are ignored.
                    if (dataReader.Read())
                    {
                        // The default constructor must already supply non-null PlanoConta and
                        // VersaoPlanoConta, because their properties are assigned straight away.
                        calculoConta = new CalculoConta();
                        // Key columns are converted with ToString, so a database NULL, which
                        // arrives as DBNull.Value, would become an empty string.
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        calculoConta.PlanoConta.NumeroConta = dataReader["NumeroConta"].ToString();
                        calculoConta.NumeroSequencialOperacao = dataReader["NumeroSequencialOperacao"].ToString();
                        if (dataReader["TextoCaractereOperadorAnteriorCalculo"] != null)
                        {
                            calculoConta.TextoCaractereOperadorAnteriorCalculo = dataReader["TextoCaractereOperadorAnteriorCalculo"].ToString();
                        }
                        if (dataReader["NumeroContaOperacaoCalculo"] != null)
                        {
                            calculoConta.NumeroContaOperacaoCalculo = dataReader["NumeroContaOperacaoCalculo"].ToString();
                        }
                        if (dataReader["TextoCaractereOperadorPosteriorCalculo"] != null)
                        {
                            calculoConta.TextoCaractereOperadorPosteriorCalculo = dataReader["TextoCaractereOperadorPosteriorCalculo"].ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return calculoConta;
        }

        /// <summary>
        /// Lista os CalculoConta existentes.
        /// </summary>
        /// <returns>Lista de CalculoConta</returns>
        public IList<CalculoConta> Listar()
        {
            // Created before the query runs, so an empty table yields an empty list rather than
            // null.
            IList<CalculoConta> listaCalculoConta = new List<CalculoConta>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                sql.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                sql.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                sql.Append("NUM_CON NumeroConta, ");
                sql.Append("NUM_SEQ_OPRC NumeroSequencialOperacao, ");
                sql.Append("TXT_CRCT_OPDO_ANTE_CALC TextoCaractereOperadorAnteriorCalculo, ");
                sql.Append("NUM_CON_OPRC_CALC NumeroContaOperacaoCalculo, ");
                sql.Append("TXT_CRCT_OPDO_POST_CALC TextoCaractereOperadorPosteriorCalculo ");
                // There is no WHERE or ORDER BY clause: every row is returned, in whatever order
                // the database produces it.
                sql.Append("FROM TFRECALC_CON ");

                // Cria o Database.SqlStringCommand
                Database.CreateSqlStringCommand(sql.ToString());
                // The reader is disposed when the loop ends or when a mapping error escapes it.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // A new CalculoConta is built for each row, so list entries share no
                        // state; the mapping matches Selecionar column for column.
                        CalculoConta calculoConta = new CalculoConta();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = dataReader["CodigoTipoDocumento"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = dataReader["CodigoTipoEmpresa"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dataReader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dataReader["CodigoTipoInformacaoFinanceira"].ToString();
                        calculoConta.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dataReader["NumeroVersaoPlanoConta"].ToString();
                        calculoConta.PlanoConta.NumeroConta = dataReader["NumeroConta"].ToString();
                        calculoConta.NumeroSequencialOperacao = dataReader["NumeroSequencialOperacao"].ToString();
                        if (dataReader["TextoCaractereOperadorAnteriorCalculo"] != null)
                        {
                            calculoConta.TextoCaractereOperadorAnteriorCalculo = dataReader["TextoCaractereOperadorAnteriorCalculo"].ToString();
                        }
                        if (dataReader["NumeroContaOperacaoCalculo"] != null)
                        {
                            calculoConta.NumeroContaOperacaoCalculo = dataReader["NumeroContaOperacaoCalculo"].ToString();
                        }
                        if (dataReader["TextoCaractereOperadorPosteriorCalculo"] != null)
                        {
                            calculoConta.TextoCaractereOperadorPosteriorCalculo = dataReader["TextoCaractereOperadorPosteriorCalculo"].ToString();
                        }
                        // Entities are added in the order the reader returns the rows.
                        listaCalculoConta.Add(calculoConta);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listaCalculoConta;
        }
        #endregion

        #region Protected

        /// <summary>
        /// Libera os recursos utilizados pela instância.
        /// </summary>
        /// <param name="disposing">Se false o mesmo foi chamado pelo finalizador</param>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only for an explicit Dispose call, where disposing is true; on the
            // finalizer path the connection is left alone, since other managed objects may already
            // have been finalized.
            try
            {
                // Verifica se o objeto já foi liberado
                if (!_isDisposed)
                {
                    // Verifica se foi chamado pelo método Dispose e não pelo finalizador
                    if (disposing)
                    {
                        // Libera os recursos compartilhados 
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // throw; passes a failure from FecharConexao on unchanged, and the finally block
                // still calls base.Dispose before the exception propagates.
                throw;
            }
            finally
            {
                // Chama o método dispose da classe pai para que possa realizar suas operações
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Fecha as conexões abertas
        /// </summary>
        private void FecharConexao()
        {
            // A null connection is skipped, so disposing an instance whose connection was never
            // set does nothing here.
            if (_conexao != null)
            {
                // Close is called for any state other than Closed, so both Open and Broken
                // connections are closed.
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
