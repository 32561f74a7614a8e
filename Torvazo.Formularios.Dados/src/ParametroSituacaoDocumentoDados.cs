/*
 * Reads and writes rows of TFREPARM_SITU_DOCM. Each public method follows the same sequence on the
 * inherited Database object: build the SQL text, create the command, bind parameters, execute, and
 * close the connection in a finally block. The table has no surrogate key. Selecionar locates a
 * row by institution, file situation, display flag and document type. Atualizar locates the row to
 * change by all five stored values of the previous entity. Listar returns every row with no
 * filter, and Dispose closes the connection before handing off to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados da tabela TFREPARM_SITU_DOCM (Parametro de Situacao de Documento)
    /// </summary>
    public class ParametroSituacaoDocumentoDados : DadosBase
    {
        #region _ Campos Privados _

        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "774CC88F-283A-4290-9332-75F7C3D1C9C0";

        /// <summary>
        /// IDbConnection
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Flag indicando se o objeto foi desalocado
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region _ Construtores _

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="database"></param>
        /// <param name="assinatura"></param>
        public ParametroSituacaoDocumentoDados(Database database, string assinatura) 
            : base(database, assinatura)
        {
            // The comparison is ordinal and case-sensitive, so only the exact ASSINATURA text is
            // accepted. Any other value, including null, aborts construction with a generic
            // Exception after the base constructor has already run.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region _ Métodos públicos _

        #region Salvar

        /// <summary>
        /// Método para salvar o registro
        /// </summary>
        /// <param name="parametroSituacaoDocumento">Paramentro de situacao de documento</param>
        public void Salvar(ParametroSituacaoDocumento parametroSituacaoDocumento)
        {
            // Only the top-level argument is checked. A null SituacaoArquivo or Instituicao inside
            // it still fails later, with NullReferenceException, while the parameters are being
            // bound and before anything is executed.
            if (parametroSituacaoDocumento == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("INSERT INTO");
                sb.Append(" TFREPARM_SITU_DOCM");
                sb.Append("(COD_INST");
                sb.Append(", COD_SITU_ARQ");
                sb.Append(", IND_EXIB_SITE");
                sb.Append(", COD_TIPO_DOCM");
                sb.Append(", DESC_GRUP_ACAO_DOCM)");
                sb.Append(" VALUES");
                sb.Append("(@CodigoInstituicao");
                sb.Append(", @CodigoSituacaoArquivo");
                sb.Append(", @IndicadorExibeSite");
                sb.Append(", @CodigoTipoDocumento");
                sb.Append(", @DescricaoGrupoAcaoDocumento)");

                // Database is used as a stateful builder: the command must be created first, then
                // parameters added to it, then executed. Adding parameters before
                // CreateSqlStringCommand would bind them to whatever command came before.
                Database.CreateSqlStringCommand(sb.ToString());

                // The institution code is taken from the nested SituacaoArquivo.Instituicao rather
                // than from a field of the entity itself.
                Database.AddInParameter("@CodigoInstituicao", parametroSituacaoDocumento.SituacaoArquivo.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoSituacaoArquivo", parametroSituacaoDocumento.SituacaoArquivo.CodigoSituacaoArquivo);
                Database.AddInParameter("@IndicadorExibeSite", parametroSituacaoDocumento.IndicadorExibicaoSite);
                Database.AddInParameter("@CodigoTipoDocumento", parametroSituacaoDocumento.CodigoTipoDocumento);
                Database.AddInParameter("@DescricaoGrupoAcaoDocumento", parametroSituacaoDocumento.DescricaoGrupoAcaoDocumento);

                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether the insert succeeded or threw. The bare throw in the catch rethrows
                // the original exception unchanged, so callers still see the database error.
                FecharConexao();
            }
        }

        #endregion

        #region Atualizar

        /// <summary>
        /// Método para atualizar o registro passado por parâmetro
        /// </summary>
        /// <param name="parametroSituacaoDocumento">Paramentro de situacao de documento a ser atualizado</param>
        /// <param name="parametroSituacaoDocumentoAnterior">Parametro situacao de documento anterior</param>
        public void Atualizar(ParametroSituacaoDocumento parametroSituacaoDocumento, ParametroSituacaoDocumento parametroSituacaoDocumentoAnterior)
        {
            // Both the new values and the previous values are required, because the previous
            // values are the only way the WHERE clause can find the row.
            if (parametroSituacaoDocumento == null || parametroSituacaoDocumentoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("UPDATE");
                sb.Append(" TFREPARM_SITU_DOCM");
                sb.Append(" SET");
                sb.Append(" COD_INST = @CodigoInstituicao");
                sb.Append(", COD_SITU_ARQ = @CodigoSituacaoArquivo");
                sb.Append(", IND_EXIB_SITE = @IndicadorExibeSite");
                sb.Append(", COD_TIPO_DOCM = @CodigoTipoDocumento");
                sb.Append(", DESC_GRUP_ACAO_DOCM = @DescricaoGrupoAcaoDocumento");

                // All five columns are also in SET, so the row is identified by its full old
                // contents, including DESC_GRUP_ACAO_DOCM. For example, if another process changed
                // only the description, the old values no longer match and zero rows are updated.
                sb.Append(" WHERE");
                sb.Append(" COD_INST = @CodigoInstituicaoAnterior");
                sb.Append(" AND COD_SITU_ARQ = @CodigoSituacaoArquivoAnterior");
                sb.Append(" AND IND_EXIB_SITE = @IndicadorExibeSiteAnterior");
                sb.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior");
                sb.Append(" AND DESC_GRUP_ACAO_DOCM = @DescricaoGrupoAcaoDocumentoAnterior");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@CodigoInstituicao", parametroSituacaoDocumento.SituacaoArquivo.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoSituacaoArquivo", parametroSituacaoDocumento.SituacaoArquivo.CodigoSituacaoArquivo);
                Database.AddInParameter("@IndicadorExibeSite", parametroSituacaoDocumento.IndicadorExibicaoSite);
                Database.AddInParameter("@CodigoTipoDocumento", parametroSituacaoDocumento.CodigoTipoDocumento);
                Database.AddInParameter("@DescricaoGrupoAcaoDocumento", parametroSituacaoDocumento.DescricaoGrupoAcaoDocumento);

                // Each "Anterior" parameter must carry the value currently stored. Passing the new
                // entity as both arguments only matches a row that already holds the new values,
                // so the statement changes nothing.
                Database.AddInParameter("@CodigoInstituicaoAnterior", parametroSituacaoDocumentoAnterior.SituacaoArquivo.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoSituacaoArquivoAnterior", parametroSituacaoDocumentoAnterior.SituacaoArquivo.CodigoSituacaoArquivo);
                Database.AddInParameter("@IndicadorExibeSiteAnterior", parametroSituacaoDocumentoAnterior.IndicadorExibicaoSite);
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", parametroSituacaoDocumentoAnterior.CodigoTipoDocumento);
                Database.AddInParameter("@DescricaoGrupoAcaoDocumentoAnterior", parametroSituacaoDocumentoAnterior.DescricaoGrupoAcaoDocumento);

                // The affected-row count is not inspected here, so an update that matched no row
                // returns normally.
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

        #endregion

        #region Selecionar

        /// <summary>
        /// Método para selecionar o registro pelo código instituição, código tipo de documento, código tipo de arquivo e indicador exibe site
        /// </summary>
        /// <param name="codigoInstituicao">Código da instituição</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento</param>
        /// <param name="codigoSituacaoArquivo">Código da situação do arquivo</param>
        /// <param name="indicadorExibeSite">Flag indicador exibe site</param>
        /// <returns>registro selecionado</returns>
        public ParametroSituacaoDocumento Selecionar(string codigoInstituicao, string codigoTipoDocumento, string codigoSituacaoArquivo, bool indicadorExibeSite)
        {
            // Stays null when no row matches, and null is what the caller receives in that case.
            ParametroSituacaoDocumento parametroSituacaoDocumento = null;

            try
            {

                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT");
                sb.Append(" ParametroSituacaoDocumento.COD_INST CodigoInstituicao");
                sb.Append(", ParametroSituacaoDocumento.COD_SITU_ARQ CodigoSituacaoArquivo");
                sb.Append(", ParametroSituacaoDocumento.IND_EXIB_SITE IndicadorExibeSite");
                sb.Append(", ParametroSituacaoDocumento.COD_TIPO_DOCM CodigoTipoDocumento");
                sb.Append(", ParametroSituacaoDocumento.DESC_GRUP_ACAO_DOCM DescricaoGrupoAcaoDocumento");

                sb.Append(" FROM");
                sb.Append(" TFREPARM_SITU_DOCM ParametroSituacaoDocumento");

                // The filter uses four of the five columns; DESC_GRUP_ACAO_DOCM is not part of it.
                // Parameter order in the method signature differs from the order of the WHERE
                // clause, but binding is by name.
                sb.Append(" WHERE");
                sb.Append(" ParametroSituacaoDocumento.COD_INST = @CodigoInstituicao");
                sb.Append(" AND");
                sb.Append(" ParametroSituacaoDocumento.COD_SITU_ARQ = @CodigoSituacaoArquivo");
                sb.Append(" AND");
                sb.Append(" ParametroSituacaoDocumento.IND_EXIB_SITE = @IndicadorExibeSite");
                sb.Append(" AND");
                sb.Append(" ParametroSituacaoDocumento.COD_TIPO_DOCM = @CodigoTipoDocumento");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoSituacaoArquivo", codigoSituacaoArquivo);
                // The flag is passed as a bool, and conversion to the column type is left to the
                // parameter binding.
                Database.AddInParameter("@IndicadorExibeSite", indicadorExibeSite);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. If several rows share these four values but
                    // differ in description, which one is returned depends on the database's row
                    // order.
                    if (reader.Read())
                    {
                        // The assignments below write through SituacaoArquivo.Instituicao, so a
                        // freshly constructed entity must already have these nested objects.
                        parametroSituacaoDocumento = new ParametroSituacaoDocumento();

                        // The institution code is parsed with Idioma.Cultura, while the situation
                        // code on the next line uses the current thread culture. A value such as
                        // "12" parses to 12 under either culture.
                        parametroSituacaoDocumento.SituacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        parametroSituacaoDocumento.SituacaoArquivo.CodigoSituacaoArquivo = int.Parse(reader["CodigoSituacaoArquivo"].ToString());
                        // bool.Parse accepts only the text True or False, ignoring case and
                        // surrounding spaces. The column value's ToString form must therefore be
                        // one of these, or a FormatException propagates.
                        parametroSituacaoDocumento.IndicadorExibicaoSite = bool.Parse(reader["IndicadorExibeSite"].ToString());
                        parametroSituacaoDocumento.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();

                        // Only the description is guarded; the four columns above are converted
                        // unconditionally.
                        if (reader["DescricaoGrupoAcaoDocumento"] != null)
                        {
                            parametroSituacaoDocumento.DescricaoGrupoAcaoDocumento = reader["DescricaoGrupoAcaoDocumento"].ToString();
                        }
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

            return parametroSituacaoDocumento;
        }

        #endregion

        #region Listar

        /// <summary>
        /// Método para listar os registro
        /// </summary>
        /// <returns>lista dos registros</returns>
        public IList<ParametroSituacaoDocumento> Listar()
        {
            // Created before the query runs, so an empty table yields an empty list, not null.
            IList<ParametroSituacaoDocumento> listaParametroSituacaoDocumento = new List<ParametroSituacaoDocumento>();

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT");
                sb.Append(" ParametroSituacaoDocumento.COD_INST CodigoInstituicao");
                sb.Append(", ParametroSituacaoDocumento.COD_SITU_ARQ CodigoSituacaoArquivo");
                sb.Append(", ParametroSituacaoDocumento.IND_EXIB_SITE IndicadorExibeSite");
                sb.Append(", ParametroSituacaoDocumento.COD_TIPO_DOCM CodigoTipoDocumento");
                sb.Append(", ParametroSituacaoDocumento.DESC_GRUP_ACAO_DOCM DescricaoGrupoAcaoDocumento");

                sb.Append(" FROM");
                sb.Append(" TFREPARM_SITU_DOCM ParametroSituacaoDocumento");

                // No parameters are bound, so the whole table is read.
                Database.CreateSqlStringCommand(sb.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Each row becomes a new entity mapped the same way as in Selecionar and is
                    // appended in reader order.
                    while (reader.Read())
                    {
                        ParametroSituacaoDocumento parametroSituacaoDocumento = new ParametroSituacaoDocumento();

                        parametroSituacaoDocumento.SituacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        parametroSituacaoDocumento.SituacaoArquivo.CodigoSituacaoArquivo = int.Parse(reader["CodigoSituacaoArquivo"].ToString());
                        parametroSituacaoDocumento.IndicadorExibicaoSite = bool.Parse(reader["IndicadorExibeSite"].ToString());
                        parametroSituacaoDocumento.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();

                        if (reader["DescricaoGrupoAcaoDocumento"] != null)
                        {
                            parametroSituacaoDocumento.DescricaoGrupoAcaoDocumento = reader["DescricaoGrupoAcaoDocumento"].ToString();
                        }

                        listaParametroSituacaoDocumento.Add(parametroSituacaoDocumento);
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

            return listaParametroSituacaoDocumento;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Closing happens only on an explicit Dispose call (disposing true), not from a
                // finalizer path where the connection object may already have been finalized.
                if (!_isDisposed)
                {
                    if(disposing)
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
                // In finally, so the base class is disposed even when closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }

        #endregion

        #endregion

        #region _ Métodos privados _

        /// <summary>
        /// Método para fechar a conexão
        /// </summary>
        private void FecharConexao()
        {
            // Skips a missing connection or one that is already closed, so it can be called after
            // every operation and again from Dispose without failing.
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
