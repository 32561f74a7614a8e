using System;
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
    /// Classe de acesso a dados de CapitalSocialCompanhiaAberta.
    /// </summary>
    public class CapitalSocialCompanhiaAbertaDados : DadosBase
    {
        #region Atributos

        private const string ASSINATURA = "279780B6-2B8A-42e3-BD74-82C848D2C9CE";
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        #endregion

        #region Construtor

        #region Public

        /// <summary>
        /// Inicializa uma nova instância da classe CapitalSocialCompanhiaAbertaDados informando o objeto Database e a Assinatura.
        /// </summary>
        /// <param name="database">Objeto Database que realizará o acesso ao banco de dados</param>
        /// <param name="assinatura">Chave de assinatura do assembly</param>
        public CapitalSocialCompanhiaAbertaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #endregion

        #region Métodos

        #region Public

        /// <summary>
        /// Seleciona um CapitalSocialCompanhiaAberta através do Número Sequencial do Registro na NORROVIO.
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Número Sequencial do Registro na NORROVIO</param>
        /// <returns>CapitalSocialCompanhiaAberta selecionado</returns>
        public CapitalSocialCompanhiaAberta Selecionar(long numeroSequencialRegistroNorrovio)
        {
            // This stays null when no company has this registry number.
            CapitalSocialCompanhiaAberta capitalSocialCompanhiaAberta = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                // The leading spaces on each fragment keep the SQL keywords separated when the
                // fragments are joined.
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                sql.Append(" DATA_APROV_CAPT_SOCL DataAprovacaoCapitalSocial, ");
                sql.Append(" VALR_CAPT_SOCL ValorCapitalSocial, ");
                sql.Append(" QTD_ACAO_ORDN_HOML QuantidadeAcaoOrdinariaHomologada, ");
                sql.Append(" QTD_ACAO_PREF_HOML QuantidadeAcaoPreferencialHomologada, ");
                sql.Append(" QTD_TOTL_ACAO_HOML QuantidadeTotalAcaoHomologada ");
                sql.Append(" FROM TFRECAPT_SOCL_COAB ");
                sql.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // Cria o Database.SqlStringCommand
                Database.CreateSqlStringCommand(sql.ToString());

                // Adiciona os parâmetros
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row for the registry number is read.
                    if (dataReader.Read())
                    {
                        capitalSocialCompanhiaAberta = new CapitalSocialCompanhiaAberta();
                        ((RegistroNorrovio)capitalSocialCompanhiaAberta.CompanhiaAberta).NumeroSequencialRegistroNorrovio = int.Parse(dataReader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                        // Each optional column is checked for DBNull before it is parsed. A null
                        // column leaves the property at its default value.
                        if (dataReader["DataAprovacaoCapitalSocial"] != null && dataReader["DataAprovacaoCapitalSocial"] != DBNull.Value)
                        {
                            // The date is converted to text and parsed back using Idioma.Cultura,
                            // so the text format and that culture must agree.
                            capitalSocialCompanhiaAberta.DataAprovacaoCapitalSocial = DateTime.Parse(dataReader["DataAprovacaoCapitalSocial"].ToString(), Idioma.Cultura);
                        }
                        if (dataReader["ValorCapitalSocial"] != null && dataReader["ValorCapitalSocial"] != DBNull.Value)
                        {
                            capitalSocialCompanhiaAberta.ValorCapitalSocial = decimal.Parse(dataReader["ValorCapitalSocial"].ToString(), Idioma.Cultura);
                        }
                        if (dataReader["QuantidadeAcaoOrdinariaHomologada"] != null && dataReader["QuantidadeAcaoOrdinariaHomologada"] != DBNull.Value)
                        {
                            // Share quantities are parsed with the thread's current culture. A
                            // count above int.MaxValue throws OverflowException.
                            capitalSocialCompanhiaAberta.QuantidadeAcaoOrdinariaHomologada = int.Parse(dataReader["QuantidadeAcaoOrdinariaHomologada"].ToString());
                        }
                        if (dataReader["QuantidadeAcaoPreferencialHomologada"] != null && dataReader["QuantidadeAcaoPreferencialHomologada"] != DBNull.Value)
                        {
                            capitalSocialCompanhiaAberta.QuantidadeAcaoPreferencialHomologada = int.Parse(dataReader["QuantidadeAcaoPreferencialHomologada"].ToString());
                        }
                        if (dataReader["QuantidadeTotalAcaoHomologada"] != null && dataReader["QuantidadeTotalAcaoHomologada"] != DBNull.Value)
                        {
                            capitalSocialCompanhiaAberta.QuantidadeTotalAcaoHomologada = int.Parse(dataReader["QuantidadeTotalAcaoHomologada"].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return capitalSocialCompanhiaAberta;
        }
        #endregion

        #region Protected

        /// <summary>
        /// Libera os recursos utilizados pela instância.
        /// </summary>
        /// <param name="disposing">Se false o mesmo foi chamado pelo finalizador</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in the finally block, so the base is always disposed, even if
            // closing the connection fails.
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
            // The connection is closed only if one is set and it is not already closed, so
            // repeated calls do no harm.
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
