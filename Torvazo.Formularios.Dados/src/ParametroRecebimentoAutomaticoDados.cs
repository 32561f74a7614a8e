/*
 * Reads and writes rows of the TFREPARM_RECB_AUTO table, keyed by institution code, document type
 * code and parameter number, and maps each row to a ParametroRecebimentoAutomatico. Every public
 * method follows the same steps on the shared Database object inherited from DadosBase: build the
 * SQL text, call CreateSqlStringCommand, add named input parameters, then execute. Every public
 * method also closes the connection in a finally block through FecharConexao, so it runs whether
 * the call succeeds or throws. One listing overload runs two statements in a row: it first looks
 * up the highest active domain version, then uses that number to join each parameter with its
 * domain description in the configured language. Construction succeeds only when the caller passes
 * the expected signature string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for automatic-receipt parameters; it shares the Database instance and
    /// disposal logic of DadosBase.
    /// </summary>
    public class ParametroRecebimentoAutomaticoDados : DadosBase
    {
        /// <summary>
        /// Expected signature that the constructor compares against the value the caller supplies.
        /// </summary>
        private const string ASSINATURA = "A2A1C6AD-68C3-46c7-AFC5-F9453C473C1C";

        /// <summary>
        /// Connection that FecharConexao and Dispose check and close when it is open.
        /// </summary>
        IDbConnection _conexao;
        /// <summary>
        /// Flag read by Dispose before releasing resources.
        /// </summary>
        bool _isDisposed = false;

        /// <summary>
        /// Passes database and signature to the base class first, then rejects the instance if the
        /// signature differs from ASSINATURA.
        /// </summary>
        public ParametroRecebimentoAutomaticoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // String inequality in C# is ordinal and case-sensitive, so a signature that differs
            // only in letter case still throws.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos

        /// <summary>
        /// Método para salvar um registro na tabela TFREPARM_RECB_AUTO.
        /// </summary>
        /// <param name="parametroRecebimentoAutomatico">Dados a serem salvos.</param>
        public void Salvar(ParametroRecebimentoAutomatico parametroRecebimentoAutomatico)
        {
            // Only the argument itself is checked here; its RecebimentoAutomatico and Instituicao
            // must also be set, because the parameter lines below read through them.
            if (parametroRecebimentoAutomatico == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The catch rethrows the exception unchanged to the caller; the finally block still
            // closes the connection first.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" INSERT INTO TFREPARM_RECB_AUTO ( ");
                sql.Append(" COD_INST, ");
                sql.Append(" COD_TIPO_DOCM, ");
                sql.Append(" NUM_PARM_RECB_AUTO, ");
                sql.Append(" DESC_PARM, ");
                sql.Append(" NOME_PRCN_EXEC, ");
                sql.Append(" IND_RSTR_ITEM_VERI ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @CodigoInstituicao, ");
                sql.Append(" @CodigoTipoDocumento, ");
                sql.Append(" @NumeroParametroRecebimentoAutomatico, ");
                sql.Append(" @DescricaoParametro, ");
                sql.Append(" @NomeProcedimentoExecutado, ");
                sql.Append(" @IndicadorRestricaoItemVerificado ");
                sql.Append(" ) ");

                // The command must be created before the parameters are added and before the
                // statement is executed; each method here follows that order.
                Database.CreateSqlStringCommand(sql.ToString());

                // Institution and document type come from the nested RecebimentoAutomatico object,
                // while the number, description, procedure name and flag come from the parameter
                // itself.
                Database.AddInParameter("@CodigoInstituicao", parametroRecebimentoAutomatico.RecebimentoAutomatico.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", parametroRecebimentoAutomatico.RecebimentoAutomatico.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroParametroRecebimentoAutomatico", parametroRecebimentoAutomatico.NumeroParametroRecebimentoAutomatico);
                Database.AddInParameter("@DescricaoParametro", parametroRecebimentoAutomatico.DescricaoParametro);
                Database.AddInParameter("@NomeProcedimentoExecutado", parametroRecebimentoAutomatico.NomeProcedimentoExecutado);
                Database.AddInParameter("@IndicadorRestricaoItemVerificado", parametroRecebimentoAutomatico.IndicadorRestricaoItemVerificado);

                // Inserts exactly one row; a duplicate key, if the table enforces one, surfaces as
                // an exception from this call.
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
        /// Método para atualizar um registro na tabela TFREPARM_RECB_AUTO.
        /// </summary>
        /// <param name="parametroRecebimentoAutomatico">Dados a serem atualizados.</param>
        /// <param name="parametroRecebimentoAutomaticoAnterior">Dados existentes no banco.</param>
        public void Atualizar(ParametroRecebimentoAutomatico parametroRecebimentoAutomatico, ParametroRecebimentoAutomatico parametroRecebimentoAutomaticoAnterior)
        {
            // Both the new values and the previous values are required, since the previous ones
            // locate the row to change.
            if (parametroRecebimentoAutomatico == null || parametroRecebimentoAutomaticoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE TFREPARM_RECB_AUTO SET ");
                sql.Append(" COD_INST = @CodigoInstituicao, ");
                sql.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                sql.Append(" NUM_PARM_RECB_AUTO = @NumeroParametroRecebimentoAutomatico, ");
                sql.Append(" DESC_PARM = @DescricaoParametro, ");
                sql.Append(" NOME_PRCN_EXEC = @NomeProcedimentoExecutado, ");
                sql.Append(" IND_RSTR_ITEM_VERI = @IndicadorRestricaoItemVerificado ");
                // The WHERE clause uses the previous key, so the key columns themselves can
                // change. Example: a row stored as (institution 1, type 5, number 3) and edited to
                // number 4 is found by 1, 5, 3, and SET writes 4.
                sql.Append(" WHERE COD_INST = @CodigoInstituicaoAnterior ");
                sql.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                sql.Append(" AND NUM_PARM_RECB_AUTO = @NumeroParametroRecebimentoAutomaticoAnterior");

                Database.CreateSqlStringCommand(sql.ToString());

                // The first six parameters fill the SET list from the new object.
                Database.AddInParameter("@CodigoInstituicao", parametroRecebimentoAutomatico.RecebimentoAutomatico.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", parametroRecebimentoAutomatico.RecebimentoAutomatico.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroParametroRecebimentoAutomatico", parametroRecebimentoAutomatico.NumeroParametroRecebimentoAutomatico);
                Database.AddInParameter("@DescricaoParametro", parametroRecebimentoAutomatico.DescricaoParametro);
                Database.AddInParameter("@NomeProcedimentoExecutado", parametroRecebimentoAutomatico.NomeProcedimentoExecutado);
                Database.AddInParameter("@IndicadorRestricaoItemVerificado", parametroRecebimentoAutomatico.IndicadorRestricaoItemVerificado);
                // The last three parameters come from the previous object and feed only the WHERE
                // clause; passing the new object here would find no row once the key has changed.
                Database.AddInParameter("@CodigoInstituicaoAnterior", parametroRecebimentoAutomaticoAnterior.RecebimentoAutomatico.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", parametroRecebimentoAutomaticoAnterior.RecebimentoAutomatico.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroParametroRecebimentoAutomaticoAnterior", parametroRecebimentoAutomaticoAnterior.NumeroParametroRecebimentoAutomatico);

                // If no row matches the previous key, nothing is updated, and this method gives
                // the caller no sign of that.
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
        /// Método para atualizar um registro na tabela TFREPARM_RECB_AUTO.
        /// </summary>
        /// <param name="codigoInstituicao">Dado a ser atualizado.</param>
        /// <param name="codigoTipoDocumento">Dado a ser atualizado.</param>
        /// <param name="numeroParametroRecebimentoAutomatico">Dado a ser atualizado.</param>
        /// <param name="indicadorRestricaoItemVerificado">Dado a ser atualizado.</param>
        public void Atualizar(int codigoInstituicao, int codigoTipoDocumento, int numeroParametroRecebimentoAutomatico, bool indicadorRestricaoItemVerificado)
        {
            // Overload that changes only the restriction flag of the row identified by the three
            // key values; the description and procedure name are left as they are.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE TFREPARM_RECB_AUTO SET ");
                sql.Append(" IND_RSTR_ITEM_VERI = @IndicadorRestricaoItemVerificado ");
                sql.Append(" WHERE COD_INST = @CodigoInstituicao ");
                sql.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sql.Append(" AND NUM_PARM_RECB_AUTO = @NumeroParametroRecebimentoAutomatico ");

                Database.CreateSqlStringCommand(sql.ToString());

                // The parameters are added in a different order from their appearance in the SQL
                // text and are matched by name.
                Database.AddInParameter("@IndicadorRestricaoItemVerificado", indicadorRestricaoItemVerificado);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroParametroRecebimentoAutomatico", numeroParametroRecebimentoAutomatico);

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
        /// Método para recuperar um único registro na tabela TFREPARM_RECB_AUTO.
        /// </summary>
        /// <param name="codigoInstituicao">Instituição que será selecionada.</param>
        /// <param name="codigoTipoDocumento">Tipo de documento que será selecionado.</param>
        /// <param name="numeroParametroRecebimentoAutomatico">Número do Parâmetro que será selecionado.</param>
        /// <returns>Parâmetro para recebimento automático.</returns>
        public ParametroRecebimentoAutomatico Selecionar(string codigoInstituicao, string codigoTipoDocumento, int numeroParametroRecebimentoAutomatico)
        {
            // Stays null when no row matches, so callers must test the result for null.
            ParametroRecebimentoAutomatico parametroRecebimentoAutomatico = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" COD_INST CodigoInstituicao, ");
                sql.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append(" NUM_PARM_RECB_AUTO NumeroParametroRecebimentoAutomatico, ");
                sql.Append(" DESC_PARM DescricaoParametro, ");
                sql.Append(" NOME_PRCN_EXEC NomeProcedimentoExecutado, ");
                sql.Append(" IND_RSTR_ITEM_VERI IndicadorRestricaoItemVerificado ");
                sql.Append(" FROM TFREPARM_RECB_AUTO ");
                sql.Append(" WHERE COD_INST = @CodigoInstituicao ");
                sql.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                sql.Append(" AND NUM_PARM_RECB_AUTO = @NumeroParametroRecebimentoAutomatico ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroParametroRecebimentoAutomatico", numeroParametroRecebimentoAutomatico);

                // The reader is disposed by the using block before the finally block closes the
                // connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Reads at most one row; since the filter covers all three key columns, at
                    // most one row is expected.
                    if (dr.Read())
                    {
                        parametroRecebimentoAutomatico = new ParametroRecebimentoAutomatico();

                        // Only the institution code is parsed with Idioma.Cultura; the other
                        // integer columns use the current culture.
                        parametroRecebimentoAutomatico.RecebimentoAutomatico.Instituicao.CodigoInstituicao = int.Parse(dr["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        parametroRecebimentoAutomatico.RecebimentoAutomatico.CodigoTipoDocumento = int.Parse(dr["CodigoTipoDocumento"].ToString());
                        parametroRecebimentoAutomatico.NumeroParametroRecebimentoAutomatico = int.Parse(dr["NumeroParametroRecebimentoAutomatico"].ToString());

                        if (dr["DescricaoParametro"] != null)
                        {
                            parametroRecebimentoAutomatico.DescricaoParametro = dr["DescricaoParametro"].ToString();
                        }

                        if (dr["NomeProcedimentoExecutado"] != null)
                        {
                            parametroRecebimentoAutomatico.NomeProcedimentoExecutado = dr["NomeProcedimentoExecutado"].ToString();
                        }

                        // A database null leaves the flag at the default value set by the entity's
                        // constructor.
                        if (dr["IndicadorRestricaoItemVerificado"] != DBNull.Value)
                        {
                            // Boolean.Parse accepts only the text True or False (in any case, with
                            // surrounding whitespace allowed), so the column value must convert to
                            // one of those or the read throws.
                            parametroRecebimentoAutomatico.IndicadorRestricaoItemVerificado = Boolean.Parse(dr["IndicadorRestricaoItemVerificado"].ToString());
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

            // Returned after the connection is closed; the object holds copies of the values, so
            // it stays usable.
            return parametroRecebimentoAutomatico;
        }

        /// <summary>
        /// Método para recuperar todos os registros na tabela TFREPARM_RECB_AUTO.
        /// </summary>
        /// <returns>Lista de Parâmetros</returns>
        public IList<ParametroRecebimentoAutomatico> Listar()
        {
            // Created before the query, so an empty table yields an empty list, not null.
            IList<ParametroRecebimentoAutomatico> parametros = new List<ParametroRecebimentoAutomatico>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" COD_INST CodigoInstituicao, ");
                sql.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append(" NUM_PARM_RECB_AUTO NumeroParametroRecebimentoAutomatico, ");
                sql.Append(" DESC_PARM DescricaoParametro, ");
                sql.Append(" NOME_PRCN_EXEC NomeProcedimentoExecutado, ");
                sql.Append(" IND_RSTR_ITEM_VERI IndicadorRestricaoItemVerificado ");
                sql.Append(" FROM TFREPARM_RECB_AUTO ");

                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Every row of the table is mapped, with no filter and no ordering clause, so
                    // the row order is whatever the database returns.
                    while (dr.Read())
                    {
                        ParametroRecebimentoAutomatico parametroRecebimentoAutomatico = new ParametroRecebimentoAutomatico();

                        parametroRecebimentoAutomatico.RecebimentoAutomatico.Instituicao.CodigoInstituicao = int.Parse(dr["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        parametroRecebimentoAutomatico.RecebimentoAutomatico.CodigoTipoDocumento = int.Parse(dr["CodigoTipoDocumento"].ToString());
                        parametroRecebimentoAutomatico.NumeroParametroRecebimentoAutomatico = int.Parse(dr["NumeroParametroRecebimentoAutomatico"].ToString());

                        if (dr["DescricaoParametro"] != null)
                        {
                            parametroRecebimentoAutomatico.DescricaoParametro = dr["DescricaoParametro"].ToString();
                        }

                        if (dr["NomeProcedimentoExecutado"] != null)
                        {
                            parametroRecebimentoAutomatico.NomeProcedimentoExecutado = dr["NomeProcedimentoExecutado"].ToString();
                        }

                        if (dr["IndicadorRestricaoItemVerificado"] != null)
                        {
                            // Unlike Selecionar, this check compares with null rather than DBNull,
                            // so the value goes straight to Boolean.Parse.
                            parametroRecebimentoAutomatico.IndicadorRestricaoItemVerificado = Boolean.Parse(dr["IndicadorRestricaoItemVerificado"].ToString());
                        }

                        // Each row gets its own new entity instance before it is added.
                        parametros.Add(parametroRecebimentoAutomatico);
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

            // Contains one entry per table row, in reader order.
            return parametros;
        }

        /// <summary>
        /// Lista todas as opções de domínio da Tabela de Domínio Recebimento Automático Tipo Comparação Cadastro referente ao código instituicao.
        /// </summary>
        /// <param name="codigoInstituicao">Código da Instituição de desejada.</param>
        /// <returns>Retorna opção de domínio da Tabela de Domínio Recebimento Automático Tipo Comparação Cadastro filtrado por instituição.</returns>
        public IList<ParametroRecebimentoAutomatico> Listar(int codigoInstituicao)
        {
            IList<ParametroRecebimentoAutomatico> parametroRecebimentoAutomaticos = new List<ParametroRecebimentoAutomatico>();
            // Holds the domain version found by the first query and used as a filter in the
            // second.
            int numeroVersaoDominio = 0;

            try
            {
                // First statement: the highest version number among the active versions of domain
                // table 42. Example: if active versions 2 and 3 exist, 3 is used.
                Database.CreateSqlStringCommand("SELECT MAX(NUM_VERS_DOMI) FROM TFREVERS_TAB_DOMI WHERE COD_TAB_DOMI = @CodigoTabelaDominioMax AND IND_VERS_ATVA  = 1");
                Database.AddInParameter("@CodigoTabelaDominioMax", 42);
                // The scalar result must parse as an integer; otherwise the method throws here,
                // before the main query runs.
                numeroVersaoDominio = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);

                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" TFREPARM_RECB_AUTO.COD_INST CodigoInstituicao, ");
                sql.Append(" TFREPARM_RECB_AUTO.COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append(" TFREPARM_RECB_AUTO.NUM_PARM_RECB_AUTO NumeroParametroRecebimentoAutomatico, ");
                sql.Append(" TFREPARM_RECB_AUTO.DESC_PARM DescricaoParametro, ");
                sql.Append(" TFREPARM_RECB_AUTO.NOME_PRCN_EXEC NomeProcedimentoExecutado, ");
                sql.Append(" TFREPARM_RECB_AUTO.IND_RSTR_ITEM_VERI IndicadorRestricaoItemVerificado, ");
                sql.Append(" TFREDET_DOMI.NUM_VERS_DOMI NumeroVersaoDominio, ");
                sql.Append(" TFREDET_DOMI.COD_OPC_DOMI CodigoOpcao, ");
                sql.Append(" TFREDET_DOMI.COD_IDIO CodigoIdioma, ");
                sql.Append(" TFREDET_DOMI.COD_TAB_DOMI CodigoTabelaDominio, ");
                sql.Append(" TFREDET_DOMI.SIGL_OPC_DOMI SiglaOpcaoDominio, ");
                sql.Append(" TFREDET_DOMI.DESC_OPC_DOMI DescricaoOpcaoDominio, ");
                sql.Append(" TFREDET_DOMI.DESC_PLUR_OPC_DOMI DescricaoPluralOpcaoDominio ");
                sql.Append(" FROM TFREPARM_RECB_AUTO ");
                // The join matches each parameter's document type code to a domain option code, so
                // the description attached to a parameter is that of its document type.
                sql.Append(" INNER JOIN TFREDET_DOMI ON TFREDET_DOMI.COD_OPC_DOMI = TFREPARM_RECB_AUTO.COD_TIPO_DOCM ");
                // The language join converts the detail's internal language code into the
                // operating-system language code used in the filter below.
                sql.Append(" INNER JOIN TFREIDIO ON TFREIDIO.COD_IDIO = TFREDET_DOMI.COD_IDIO ");
                sql.Append(" WHERE TFREPARM_RECB_AUTO.COD_INST = @CodigoInstituicao ");
                sql.Append(" AND TFREDET_DOMI.NUM_VERS_DOMI = @NumeroVersaoDominio ");
                // Together with the version and table filters, this keeps one language and one
                // version of the domain. Because the joins are inner joins, a parameter with no
                // matching option in that version and language is left out of the result.
                sql.Append(" AND TFREIDIO.COD_IDIO_SO = @CodigoIdiomaSistemaOperacional ");
                sql.Append(" AND TFREDET_DOMI.COD_TAB_DOMI = @CodigoTabelaDominio ");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                // The language filter uses the globally configured language from Idioma, not a
                // value passed by the caller.
                Database.AddInParameter("@CodigoIdiomaSistemaOperacional", Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado);
                // Must equal the table code used in the version lookup above; otherwise the
                // version number would belong to a different domain table.
                Database.AddInParameter("@CodigoTabelaDominio", 42);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ParametroRecebimentoAutomatico parametroRecebimentoAutomatico = new ParametroRecebimentoAutomatico();

                        parametroRecebimentoAutomatico.RecebimentoAutomatico.Instituicao.CodigoInstituicao = int.Parse(dr["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        parametroRecebimentoAutomatico.RecebimentoAutomatico.CodigoTipoDocumento = int.Parse(dr["CodigoTipoDocumento"].ToString());
                        parametroRecebimentoAutomatico.NumeroParametroRecebimentoAutomatico = int.Parse(dr["NumeroParametroRecebimentoAutomatico"].ToString());

                        if (dr["DescricaoParametro"] != null)
                        {
                            parametroRecebimentoAutomatico.DescricaoParametro = dr["DescricaoParametro"].ToString();
                        }

                        if (dr["NomeProcedimentoExecutado"] != null)
                        {
                            parametroRecebimentoAutomatico.NomeProcedimentoExecutado = dr["NomeProcedimentoExecutado"].ToString();
                        }

                        if (dr["IndicadorRestricaoItemVerificado"] != null)
                        {
                            parametroRecebimentoAutomatico.IndicadorRestricaoItemVerificado = Boolean.Parse(dr["IndicadorRestricaoItemVerificado"].ToString());
                        }

                        // The domain fields fill nested objects under DetalheDominio, which the
                        // entity must create in its constructor for these assignments to work.
                        parametroRecebimentoAutomatico.DetalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(dr["NumeroVersaoDominio"].ToString());
                        parametroRecebimentoAutomatico.DetalheDominio.Dominio.CodigoOpcao = int.Parse(dr["CodigoOpcao"].ToString());
                        parametroRecebimentoAutomatico.DetalheDominio.Idioma.CodigoIdioma = int.Parse(dr["CodigoIdioma"].ToString());
                        parametroRecebimentoAutomatico.DetalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(dr["CodigoTabelaDominio"].ToString());

                        // Trim removes leading and trailing whitespace from the short code and
                        // both descriptions before they are stored.
                        if (dr["SiglaOpcaoDominio"] != null)
                            parametroRecebimentoAutomatico.DetalheDominio.SiglaOpcaoDominio = dr["SiglaOpcaoDominio"].ToString().Trim();

                        if (dr["DescricaoOpcaoDominio"] != null)
                            parametroRecebimentoAutomatico.DetalheDominio.DescricaoOpcaoDominio = dr["DescricaoOpcaoDominio"].ToString().Trim();

                        if (dr["DescricaoPluralOpcaoDominio"] != null)
                            parametroRecebimentoAutomatico.DetalheDominio.DescricaoPluralOpcaoDominio = dr["DescricaoPluralOpcaoDominio"].ToString().Trim();

                        parametroRecebimentoAutomaticos.Add(parametroRecebimentoAutomatico);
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

            // May be empty if the institution has no parameters or if none of its document types
            // has an option in the active version and configured language.
            return parametroRecebimentoAutomaticos;
        }

        /// <summary>
        /// Método para listar parâmetros de TFREPARM_RECB_AUTO.
        /// </summary>
        /// <param name="codigoInstituicao">Código da Instituição a ser selecionada.</param>
        /// <param name="codigoTipoDocumento">Código do Tipo de Documento a ser selecionado.</param>
        /// <returns>Lista de Parâmetros</returns>
        public List<ParametroRecebimentoAutomatico> Listar(int codigoInstituicao, int codigoTipoDocumento)
        {
            // Returns a concrete List, unlike the other overloads, so callers can use List methods
            // such as Sort directly.
            List<ParametroRecebimentoAutomatico> parametros = new List<ParametroRecebimentoAutomatico>();

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" TFREPARM_RECB_AUTO.COD_INST CodigoInstituicao, ");
                sql.Append(" TFREPARM_RECB_AUTO.COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append(" TFREPARM_RECB_AUTO.NUM_PARM_RECB_AUTO NumeroParametroRecebimentoAutomatico, ");
                sql.Append(" TFREPARM_RECB_AUTO.DESC_PARM DescricaoParametro, ");
                sql.Append(" TFREPARM_RECB_AUTO.NOME_PRCN_EXEC NomeProcedimentoExecutado, ");
                sql.Append(" TFREPARM_RECB_AUTO.IND_RSTR_ITEM_VERI IndicadorRestricaoItemVerificado ");
                sql.Append(" FROM TFREPARM_RECB_AUTO ");
                sql.Append(" WHERE TFREPARM_RECB_AUTO.COD_INST = @CodigoInstituicao ");
                // Filters by institution and document type only, so every parameter number for
                // that pair is returned.
                sql.Append(" AND TFREPARM_RECB_AUTO.COD_TIPO_DOCM = @CodigoTipoDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                // Rows are mapped the same way as in Listar(), one new entity per row.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ParametroRecebimentoAutomatico parametroRecebimentoAutomatico = new ParametroRecebimentoAutomatico();

                        parametroRecebimentoAutomatico.RecebimentoAutomatico.Instituicao.CodigoInstituicao = int.Parse(dr["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        parametroRecebimentoAutomatico.RecebimentoAutomatico.CodigoTipoDocumento = int.Parse(dr["CodigoTipoDocumento"].ToString());
                        parametroRecebimentoAutomatico.NumeroParametroRecebimentoAutomatico = int.Parse(dr["NumeroParametroRecebimentoAutomatico"].ToString());

                        if (dr["DescricaoParametro"] != null)
                        {
                            parametroRecebimentoAutomatico.DescricaoParametro = dr["DescricaoParametro"].ToString();
                        }

                        if (dr["NomeProcedimentoExecutado"] != null)
                        {
                            parametroRecebimentoAutomatico.NomeProcedimentoExecutado = dr["NomeProcedimentoExecutado"].ToString();
                        }

                        if (dr["IndicadorRestricaoItemVerificado"] != null)
                        {
                            parametroRecebimentoAutomatico.IndicadorRestricaoItemVerificado = Boolean.Parse(dr["IndicadorRestricaoItemVerificado"].ToString());
                        }

                        parametros.Add(parametroRecebimentoAutomatico);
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

            // Empty when the pair has no parameters.
            return parametros;
        }

        #endregion

        /// <summary>
        /// Método que controla a liberação dos recursos usados pelo componente.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The finally block ensures the base class releases its resources even if closing the
            // connection throws.
            try
            {
                // Skips cleanup once the flag is set, so repeated Dispose calls do not close the
                // connection again.
                if (!_isDisposed)
                {
                    // When disposing is false, as on the finalizer path, the connection is not
                    // touched and only the base class runs its cleanup.
                    if (disposing)
                    {
                        // Liberação de recursos alocados sob demanda
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged after the finally block has called
                // base.Dispose.
                throw;
            }
            finally
            {
                // Libera recursos alocados pela classe base
                base.Dispose(disposing);
            }
        }

        #region Conexão

        /// <summary>
        /// Método para fechar a conexão com a base de dados.
        /// </summary>
        private void FecharConexao()
        {
            // A null connection is ignored, so this method can be called from every finally block
            // without a prior check.
            if (_conexao != null)
            {
                // Close runs only for a connection that is not already Closed, so calling this
                // repeatedly is harmless: later calls find the Closed state and do nothing.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
