/*
 * Inserts, updates and reads automatic-receipt settings stored in TFRERECB_AUTO. Each row there is
 * identified by institution code plus document type code and carries a file status code and a
 * show-on-site flag for both satisfactory and unsatisfactory verification. Every method builds a
 * parameterized SQL string, passes it to the inherited Database object, adds its parameters,
 * executes it and maps results to RecebimentoAutomatico, then closes through FecharConexao in a
 * finally block. SelecionarComParametros builds on Selecionar and then loads the related parameter
 * list through a ParametroRecebimentoAutomaticoDados that shares this object's Database and is
 * created with a second signature constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe para conter funções para manipulação dos dados de recebimento automático
    /// </summary>
    public class RecebimentoAutomaticoDados : DadosBase
    {
        /// <summary>
        /// Signature the constructor requires from its caller; compared with ordinal string
        /// equality.
        /// </summary>
        private const string ASSINATURA = "036B77F3-D6E6-4776-B333-AC19A9E4D89E";
        /// <summary>
        /// Passed as the signature argument when SelecionarComParametros creates
        /// ParametroRecebimentoAutomaticoDados.
        /// </summary>
        private const string ASSINATURA_PARAMETRO_RECEBIMENTO_AUTOMATICO = "A2A1C6AD-68C3-46c7-AFC5-F9453C473C1C";
        /// <summary>
        /// Connection checked by FecharConexao, which closes it only when it is set and not already
        /// closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose, which skips closing the connection when this flag is true.
        /// </summary>
        private bool _isDisposed = false;
        /// <summary>
        /// Construtor da classe responsável pela transferência de dados entre a aplicação e a base de dados
        /// </summary>
        /// <param name="database">Database padrão</param>
        /// <param name="assinatura">atributo obrigatório para DLL de acesso a dados</param>
        public RecebimentoAutomaticoDados(Database database, String assinatura)
            : base(database, assinatura) 
        {
            // The base constructor runs first with the same value; a mismatch, including null,
            // throws before the object can be used.
            if (RecebimentoAutomaticoDados.ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

        }

        /// <summary>
        /// Método para salvar uma instância de RecebimentoAutomatico.
        /// </summary>
        /// <remarks>
        /// Método para salvar uma instância de RecebimentoAutomatico.
        /// </remarks>
        /// <param name="recebimentoAutomatico"></param>
        public void Salvar(RecebimentoAutomatico recebimentoAutomatico)
        {
            // A null argument is rejected before any SQL is built; a null Instituicao would
            // instead throw NullReferenceException when its code is read below.
            if (recebimentoAutomatico == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sql = new StringBuilder();
                // All six columns are written, including both key columns, so the caller supplies
                // the institution and document type pair rather than having it generated.
                sql.Append("INSERT INTO");
                sql.Append(" TFRERECB_AUTO");
                sql.Append(" (COD_INST");
                sql.Append(", COD_TIPO_DOCM");
                sql.Append(", COD_SITU_ARQ_VERI_SATI");
                sql.Append(", IND_EXIB_SITE_VERI_SATI");
                sql.Append(", COD_SITU_ARQ_VERI_NAO_SATI");
                sql.Append(", IND_EXIB_SITE_VERI_NAO_SATI)");
                sql.Append(" VALUES");
                sql.Append(" (@CodigoInstituicao");
                sql.Append(", @CodigoTipoDocumento");
                sql.Append(", @CodigoSituacaoArquivoVerificacaoSatisfatoria");
                sql.Append(", @IndicadorExibicaoSiteVerificacaoSatisfatoria");
                sql.Append(", @CodigoSituacaoArquivoVerificacaoNaoSatisfatoria");
                sql.Append(", @IndicadorExibicaoSiteVerificacaoNaoSatisfatoria)");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoInstituicao", recebimentoAutomatico.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", recebimentoAutomatico.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoSituacaoArquivoVerificacaoSatisfatoria", recebimentoAutomatico.CodigoSituacaoArquivoVerificacaoSatisfatoria);
                Database.AddInParameter("@IndicadorExibicaoSiteVerificacaoSatisfatoria", recebimentoAutomatico.IndicadorExibicaoSiteVerificacaoSatisfatoria);
                Database.AddInParameter("@CodigoSituacaoArquivoVerificacaoNaoSatisfatoria", recebimentoAutomatico.CodigoSituacaoArquivoVerificacaoNaoSatisfatoria);
                Database.AddInParameter("@IndicadorExibicaoSiteVerificacaoNaoSatisfatoria", recebimentoAutomatico.IndicadorExibicaoSiteVerificacaoNaoSatisfatoria);
                // No affected-row count is checked; any database error reaches the caller
                // unchanged through the rethrow, and the close still runs in finally.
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
        /// Método para atualizar uma instância de RecebimentoAutomatico.
        /// </summary>
        /// <remarks>
        /// Método para atualizar uma instância de RecebimentoAutomatico.
        /// </remarks>
        /// <param name="recebimentoAutomatico">Instância de RecebimentoAutomatico sendo salva</param>
        /// <param name="recebimentoAutomaticoAnterior">Instância, atual, de RecebimentoAutomatico</param>
        public void Atualizar(RecebimentoAutomatico recebimentoAutomatico, RecebimentoAutomatico recebimentoAutomaticoAnterior)
        {
            // Both instances are required because the previous one supplies the key of the row to
            // change.
            if (recebimentoAutomatico == null || recebimentoAutomaticoAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE");
                sql.Append(" TFRERECB_AUTO");
                sql.Append(" SET");
                sql.Append(" COD_INST = @CodigoInstituicao");
                sql.Append(", COD_TIPO_DOCM = @CodigoTipoDocumento");
                sql.Append(", COD_SITU_ARQ_VERI_SATI = @CodigoSituacaoArquivoVerificacaoSatisfatoria");
                sql.Append(", IND_EXIB_SITE_VERI_SATI = @IndicadorExibicaoSiteVerificacaoSatisfatoria");
                sql.Append(", COD_SITU_ARQ_VERI_NAO_SATI = @CodigoSituacaoArquivoVerificacaoNaoSatisfatoria");
                sql.Append(", IND_EXIB_SITE_VERI_NAO_SATI = @IndicadorExibicaoSiteVerificacaoNaoSatisfatoria");
                // WHERE uses the previous key while SET writes the new one, so the key itself can
                // change: with previous (10, 3) and new (10, 5), the row stored under institution
                // 10, type 3 is rewritten as type 5. The affected-row count is not checked here,
                // so a previous key with no row goes unreported.
                sql.Append(" WHERE");
                sql.Append(" COD_INST = @CodigoInstituicaoAnterior");
                sql.Append(" AND");
                sql.Append(" COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoInstituicao", recebimentoAutomatico.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", recebimentoAutomatico.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoSituacaoArquivoVerificacaoSatisfatoria", recebimentoAutomatico.CodigoSituacaoArquivoVerificacaoSatisfatoria);
                Database.AddInParameter("@IndicadorExibicaoSiteVerificacaoSatisfatoria", recebimentoAutomatico.IndicadorExibicaoSiteVerificacaoSatisfatoria);
                Database.AddInParameter("@CodigoSituacaoArquivoVerificacaoNaoSatisfatoria", recebimentoAutomatico.CodigoSituacaoArquivoVerificacaoNaoSatisfatoria);
                Database.AddInParameter("@IndicadorExibicaoSiteVerificacaoNaoSatisfatoria", recebimentoAutomatico.IndicadorExibicaoSiteVerificacaoNaoSatisfatoria);
                Database.AddInParameter("@CodigoInstituicaoAnterior", recebimentoAutomaticoAnterior.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", recebimentoAutomaticoAnterior.CodigoTipoDocumento);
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
        /// Método para buscar uma instância de RecebimentoAutomatico.
        /// </summary>
        /// <remarks>
        /// Método para buscar uma instância de RecebimentoAutomatico.
        /// </remarks>
        /// <param name="codigoInstituicao">Código da instituição</param>
        /// <param name="codigoTipoDocumento">Código do tipo de documento</param>
        /// <returns>Instância de RecebimentoAutomatico com os valores encontrados</returns>
        public RecebimentoAutomatico Selecionar(Int32 codigoInstituicao, int codigoTipoDocumento)
        {
            // Stays null when no row has this key.
            RecebimentoAutomatico recebimentoAutomatico = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT");
                sql.Append(" COD_INST CodigoInstituicao");
                sql.Append(", COD_TIPO_DOCM CodigoTipoDocumento");
                sql.Append(", COD_SITU_ARQ_VERI_SATI CodigoSituacaoArquivoVerificacaoSatisfatoria");
                sql.Append(", IND_EXIB_SITE_VERI_SATI IndicadorExibicaoSiteVerificacaoSatisfatoria");
                sql.Append(", COD_SITU_ARQ_VERI_NAO_SATI CodigoSituacaoArquivoVerificacaoNaoSatisfatoria");
                sql.Append(", IND_EXIB_SITE_VERI_NAO_SATI IndicadorExibicaoSiteVerificacaoNaoSatisfatoria");
                sql.Append(" FROM");
                sql.Append(" TFRERECB_AUTO RecebimentoAutomatico");
                sql.Append(" WHERE");
                sql.Append(" RecebimentoAutomatico.COD_INST = @CodigoInstituicao");
                sql.Append(" AND");
                sql.Append(" RecebimentoAutomatico.COD_TIPO_DOCM = @CodigoTipoDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                using (IDataReader itemLeitura = Database.ExecuteReader())
                {
                    // Only the first row is mapped; if more than one row had this key, the rest
                    // would be ignored.
                    if (itemLeitura.Read())
                    {
                        recebimentoAutomatico = new RecebimentoAutomatico();
                        // The two key columns are parsed without a DBNull check; the institution
                        // code uses Idioma.Cultura as format provider, the document type the
                        // current culture.
                        recebimentoAutomatico.Instituicao.CodigoInstituicao = int.Parse(itemLeitura["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        recebimentoAutomatico.CodigoTipoDocumento = int.Parse(itemLeitura["CodigoTipoDocumento"].ToString());
                        // The four optional columns are read only when not DBNull, so a null
                        // column leaves the matching property at the value set by the
                        // RecebimentoAutomatico constructor.
                        if (itemLeitura["CodigoSituacaoArquivoVerificacaoSatisfatoria"] != DBNull.Value)
                            recebimentoAutomatico.CodigoSituacaoArquivoVerificacaoSatisfatoria = int.Parse(itemLeitura["CodigoSituacaoArquivoVerificacaoSatisfatoria"].ToString());
                        if (itemLeitura["IndicadorExibicaoSiteVerificacaoSatisfatoria"] != DBNull.Value)
                            recebimentoAutomatico.IndicadorExibicaoSiteVerificacaoSatisfatoria = bool.Parse(itemLeitura["IndicadorExibicaoSiteVerificacaoSatisfatoria"].ToString());
                        if (itemLeitura["CodigoSituacaoArquivoVerificacaoNaoSatisfatoria"] != DBNull.Value)
                            recebimentoAutomatico.CodigoSituacaoArquivoVerificacaoNaoSatisfatoria = int.Parse(itemLeitura["CodigoSituacaoArquivoVerificacaoNaoSatisfatoria"].ToString());
                        if (itemLeitura["IndicadorExibicaoSiteVerificacaoNaoSatisfatoria"] != DBNull.Value)
                            recebimentoAutomatico.IndicadorExibicaoSiteVerificacaoNaoSatisfatoria = bool.Parse(itemLeitura["IndicadorExibicaoSiteVerificacaoNaoSatisfatoria"].ToString());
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
            return recebimentoAutomatico;
        }

        /// <summary>
        /// Returns what Selecionar returns plus its ParametrosRecebimentoAutomatico list, or null
        /// when no setting has this key, in which case no parameters are queried.
        /// </summary>
        public RecebimentoAutomatico SelecionarComParametros(Int32 codigoInstituicao, int codigoTipoDocumento)
        {
            RecebimentoAutomatico recebimentoAutomatico;
            try
            {
                // Selecionar already calls FecharConexao in its own finally, and this method calls
                // it again afterwards; FecharConexao skips closing when the connection is absent
                // or already closed.
                recebimentoAutomatico= this.Selecionar(codigoInstituicao, codigoTipoDocumento);

                // The parameter data object reuses this object's Database rather than a separate
                // one, and the using block disposes it right after its Listar returns.
                if (recebimentoAutomatico != null)
                    using (ParametroRecebimentoAutomaticoDados parametroRecebimentoAutomaticoDados = new ParametroRecebimentoAutomaticoDados(this.Database, ASSINATURA_PARAMETRO_RECEBIMENTO_AUTOMATICO))
                        recebimentoAutomatico.ParametrosRecebimentoAutomatico= parametroRecebimentoAutomaticoDados.Listar(codigoInstituicao, codigoTipoDocumento);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return recebimentoAutomatico;
        }

        /// <summary>
        /// Método para listar as instâncias de RecebimentoAutomatico.
        /// </summary>
        /// <remarks>
        /// Método para listar as instâncias de RecebimentoAutomatico.
        /// </remarks>
        /// <returns>Instâncias de RecebimentoAutomatico encontradas</returns>
        public IList<RecebimentoAutomatico> Listar()
        {
            // Left null until the first row is read, so Listar returns null, not an empty list,
            // when the table has no rows; callers must check for null before iterating.
            IList<RecebimentoAutomatico> recebimentoAutomatico = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT");
                sql.Append(" COD_INST CodigoInstituicao");
                sql.Append(", COD_TIPO_DOCM CodigoTipoDocumento");
                sql.Append(", COD_SITU_ARQ_VERI_SATI CodigoSituacaoArquivoVerificacaoSatisfatoria");
                sql.Append(", IND_EXIB_SITE_VERI_SATI IndicadorExibicaoSiteVerificacaoSatisfatoria");
                sql.Append(", COD_SITU_ARQ_VERI_NAO_SATI CodigoSituacaoArquivoVerificacaoNaoSatisfatoria");
                sql.Append(", IND_EXIB_SITE_VERI_NAO_SATI IndicadorExibicaoSiteVerificacaoNaoSatisfatoria");
                sql.Append(" FROM");
                // No WHERE clause: every row in the table is returned, in whatever order the
                // database delivers them.
                sql.Append(" TFRERECB_AUTO RecebimentoAutomatico");

                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader itemLeitura = Database.ExecuteReader())
                {
                    while (itemLeitura.Read())
                    {
                        // Same mapping as Selecionar: key columns are parsed unconditionally,
                        // optional ones only when not DBNull.
                        RecebimentoAutomatico itemRecebimentoAutomatico = new RecebimentoAutomatico();
                        itemRecebimentoAutomatico.Instituicao.CodigoInstituicao = int.Parse(itemLeitura["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        itemRecebimentoAutomatico.CodigoTipoDocumento = int.Parse(itemLeitura["CodigoTipoDocumento"].ToString());
                        if (itemLeitura["CodigoSituacaoArquivoVerificacaoSatisfatoria"] != DBNull.Value)
                            itemRecebimentoAutomatico.CodigoSituacaoArquivoVerificacaoSatisfatoria = int.Parse(itemLeitura["CodigoSituacaoArquivoVerificacaoSatisfatoria"].ToString());
                        if (itemLeitura["IndicadorExibicaoSiteVerificacaoSatisfatoria"] != DBNull.Value)
                            itemRecebimentoAutomatico.IndicadorExibicaoSiteVerificacaoSatisfatoria = bool.Parse(itemLeitura["IndicadorExibicaoSiteVerificacaoSatisfatoria"].ToString());
                        if (itemLeitura["CodigoSituacaoArquivoVerificacaoNaoSatisfatoria"] != DBNull.Value)
                            itemRecebimentoAutomatico.CodigoSituacaoArquivoVerificacaoNaoSatisfatoria = int.Parse(itemLeitura["CodigoSituacaoArquivoVerificacaoNaoSatisfatoria"].ToString());
                        if (itemLeitura["IndicadorExibicaoSiteVerificacaoNaoSatisfatoria"] != DBNull.Value)
                            itemRecebimentoAutomatico.IndicadorExibicaoSiteVerificacaoNaoSatisfatoria = bool.Parse(itemLeitura["IndicadorExibicaoSiteVerificacaoNaoSatisfatoria"].ToString());
                        // The list is created on the first row, which is why an empty result comes
                        // back as null.
                        if (recebimentoAutomatico == null)
                            recebimentoAutomatico = new List<RecebimentoAutomatico>();
                        recebimentoAutomatico.Add(itemRecebimentoAutomatico);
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
            return recebimentoAutomatico;
        }
       


        #region IDisposable

        /// <summary>
        /// Dispose método derivado
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The catch only rethrows; the finally makes sure base.Dispose runs even if closing
            // the connection throws.
            try
            {
                // The connection is closed only on an explicit dispose (disposing true), not when
                // called with false.
                if (!_isDisposed)
                    if (disposing)
                        FecharConexao();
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


        #endregion

        #region Métodos privados

        /// <summary>
        /// Método para fechar conexão
        /// </summary>
        private void FecharConexao()
        {
            // Closing is skipped when there is no connection or it is already closed, so the
            // repeated calls from each method's finally block, from SelecionarComParametros and
            // from Dispose do nothing extra.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
                _conexao.Close();
        }
        #endregion
    }
}
