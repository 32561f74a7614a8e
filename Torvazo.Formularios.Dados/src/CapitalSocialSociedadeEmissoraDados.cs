using System;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data.Common;
using System.Data;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de Manipulação da TFRECAPT_SOCL_SOEM (Capital Social da Sociedade Emissora na Hompologação)
    /// </summary>
    public class CapitalSocialSociedadeEmissoraDados : DadosBase
    {
        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "C7E0C596-BF9F-47dd-8111-53A2F9AE604C";

        /// <summary>
        /// Conexao
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Verifica se o objeto foi destruido
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor de CapitalSocialSociedadeEmissoraDados
        /// </summary>
        /// <param name="database">Instancia do banco de dados</param>
        /// <param name="assinatura">Assinatura do assembly</param>
        public CapitalSocialSociedadeEmissoraDados(FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // The caller must pass exactly this constant; any other value, including null, makes
            // construction fail before the instance can be used.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        
        /// <summary>
        /// Seleciona o Capital Social da sociedade na Homologação
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">do Registro</param>
        /// <returns>CapitalSocialHomologado</returns>
        public CapitalSocialSociedadeEmissora Selecionar(long numeroSequencialRegistroNorrovio)
        {
            // Stays null when no row matches the registration number, so callers must handle a
            // null result.
            CapitalSocialSociedadeEmissora capital = null;

            try
            {
                StringBuilder mensagemSQL = new StringBuilder();
                mensagemSQL.Append(" SELECT ");
                mensagemSQL.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                mensagemSQL.Append(" DATA_APROV_CAPT_SOCL DataAprovacaoCapitalSocial, ");
                mensagemSQL.Append(" VALR_CAPT_SOCL ValorCapitalSocial, ");
                mensagemSQL.Append(" QTD_ACAO_ORDN_HOML QuantidadeAcaoOrdinariaHomologada, ");
                mensagemSQL.Append(" QTD_ACAO_PREF_HOML QuantidadeAcaoPreferencialHomologada, ");
                mensagemSQL.Append(" QTD_TOTL_ACAO_HOML QuantidadeTotalAcaoHomologada ");
                mensagemSQL.Append(" FROM TFRECAPT_SOCL_SOEM ");
                mensagemSQL.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // Database keeps a current command; this call replaces it, so the parameter must
                // be added after it and before ExecuteReader.
                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        capital = new CapitalSocialSociedadeEmissora();
                        // The column is read as text and parsed with int.Parse, so a registration
                        // number above int.MaxValue throws here even though the method takes a
                        // long.
                        capital.SociedadeEmissora.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(dr["NumeroSequencialRegistroNorrovio"].ToString(), Entidades.Idioma.Cultura);
                        // These checks compare with DBNull.Value, so a column stored as database
                        // NULL is skipped and never reaches the parse.
                        if (dr["DataAprovacaoCapitalSocial"] != DBNull.Value)
                            capital.DataAprovacaoCapitalSocial = DateTime.Parse(dr["DataAprovacaoCapitalSocial"].ToString(), Entidades.Idioma.Cultura);
                        if (dr["ValorCapitalSocial"] != DBNull.Value)
                            capital.ValorCapitalSocial = decimal.Parse(dr["ValorCapitalSocial"].ToString(), Entidades.Idioma.Cultura);
                        if (dr["QuantidadeAcaoOrdinariaHomologada"] != DBNull.Value)
                            capital.QuantidadeAcaoOrdinariaHomologada = int.Parse(dr["QuantidadeAcaoOrdinariaHomologada"].ToString());
                        if (dr["QuantidadeAcaoPreferencialHomologada"] != DBNull.Value)
                            capital.QuantidadeAcaoPreferencialHomologada = int.Parse(dr["QuantidadeAcaoPreferencialHomologada"].ToString());
                        if (dr["QuantidadeTotalAcaoHomologada"] != DBNull.Value)
                            capital.QuantidadeTotalAcaoHomologada = int.Parse(dr["QuantidadeTotalAcaoHomologada"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return capital;
        }
        
        /// <summary>
        /// Realiza a liberacao de todos os objetos utilizados
        /// </summary>
        /// <param name="disposing">liberar os recursos</param>
        protected override void Dispose(bool disposing)
        {

            try
            {
                // Closing is skipped once the instance counts as disposed, yet base.Dispose always
                // runs in the finally block.
                if (this._isDisposed == false)
                {

                    if (disposing == true)
                    {
                        // Fechar a conexao em caso de logoff pelo dispose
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
                // invoca o metodo Dispose da base
                base.Dispose(disposing);

            }

        }


        /// <summary>
        /// Fecha a conexao
        /// </summary>
        private void FecharConexao()
        {
            // Both the null check and the state check are needed, because Close is only called on
            // an existing connection that is not already closed.
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed) _conexao.Close();
        }
    }
}
