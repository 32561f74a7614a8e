/*
 * Updates and lists automatic-release parameter rows in TFREPARM_LIBE_AUTO, keyed by institution
 * code, document type and parameter number. Atualizar builds its UPDATE from the entity, adding
 * the description and procedure-name assignments only when those values are non-blank. It adds
 * parameters under the same tests, so the SQL placeholders and the parameters stay in step. Listar
 * returns the rows for one institution and document type, ordered by description, copying each
 * column into a new entity. Both methods close the connection in a finally block, and the
 * constructor throws unless the given signature equals the class constant.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class ParametroLiberacaoAutomaticaDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// The constructor compares the caller's signature with this value and throws on any
        /// difference.
        /// </summary>
        private const String ASSINATURA = "96013E8D-4839-4468-A1FE-6C7DE6640223";

        #endregion

        #region Propriedades

        private IDbConnection _conexao;

        private Boolean _isDisposed = false;

        #endregion

        #region Construtor

        /// <summary>
        /// The base constructor receives the database and signature first; the signature check then
        /// runs and can still throw.
        /// </summary>
        public ParametroLiberacaoAutomaticaDados( Database database, String assinatura )
            : base(database, assinatura)
        {
            if ( ASSINATURA != assinatura )
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// A null argument throws before any SQL is built. Instituicao and Documento are
        /// dereferenced when parameters are added, so a null in either throws before the command
        /// runs.
        /// </summary>
        public void Atualizar(ParametroLiberacaoAutomatica parametroLiberacaoAutomatica)
        {
            if ( parametroLiberacaoAutomatica == null )
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("UPDATE TFREPARM_LIBE_AUTO SET ");
                
                // Optional assignments end with a comma because IND_RSTR_ITEM_VERI is always
                // appended last, which keeps the SET list valid in every combination. Example:
                // DescricaoParametro "  " and NomeProcedimentoExecutado "proc" produce SET
                // NOME_PRCN_EXEC = @NomeProcedimentoExecutado, IND_RSTR_ITEM_VERI =
                // @IndicadorRestricaoItemVerificado, leaving the stored description untouched.
                if ( parametroLiberacaoAutomatica.DescricaoParametro != null && parametroLiberacaoAutomatica.DescricaoParametro.Trim() != "" )
                {
                    stringBuilder.Append(" DESC_PARM = @DescricaoParametro, ");
                }
                if (parametroLiberacaoAutomatica.NomeProcedimentoExecutado != null && parametroLiberacaoAutomatica.NomeProcedimentoExecutado.Trim() != "")
                {
                    stringBuilder.Append(" NOME_PRCN_EXEC = @NomeProcedimentoExecutado, ");
                }
                // Always written, so a blank description or procedure name never blanks the
                // column; only the indicator is certain to change.
                stringBuilder.Append(" IND_RSTR_ITEM_VERI = @IndicadorRestricaoItemVerificado ");
                stringBuilder.Append("WHERE COD_INST = @CodigoInstituicao  ");
                stringBuilder.Append("AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                stringBuilder.Append("AND NUM_IDT_PARM_RECB_AUTO = @NumeroIdentificacaoParametroRecebimentoAutomatico ");
                
                Database.CreateSqlStringCommand(stringBuilder.ToString());

                // These tests repeat the ones used to build the SQL. If they diverged, a
                // placeholder would lack its parameter or an extra parameter would be added.
                if (parametroLiberacaoAutomatica.DescricaoParametro != null && parametroLiberacaoAutomatica.DescricaoParametro.Trim() != "")
                {
                    Database.AddInParameter("@DescricaoParametro", parametroLiberacaoAutomatica.DescricaoParametro);
                }
                
                if (parametroLiberacaoAutomatica.NomeProcedimentoExecutado != null && parametroLiberacaoAutomatica.NomeProcedimentoExecutado.Trim() != "")
                {
                    Database.AddInParameter("@NomeProcedimentoExecutado", parametroLiberacaoAutomatica.NomeProcedimentoExecutado);
                }

                Database.AddInParameter("@IndicadorRestricaoItemVerificado", parametroLiberacaoAutomatica.IndicadorRestricaoItemVerificado);
                // The three WHERE values identify a single parameter row; if none matches,
                // ExecuteNonQuery updates nothing and no error is raised here.
                Database.AddInParameter("@CodigoInstituicao", parametroLiberacaoAutomatica.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", parametroLiberacaoAutomatica.Documento.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroIdentificacaoParametroRecebimentoAutomatico", parametroLiberacaoAutomatica.NumeroIdentificacaoParametroRecebimentoAutomatico);
                                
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
        /// Returns only the rows for the given institution and document type, sorted by DESC_PARM.
        /// The list is empty, not null, when nothing matches, and any exception propagates after
        /// the connection is closed.
        /// </summary>
        public List<ParametroLiberacaoAutomatica> Listar(Int64 codigoInstituicao, Int64 codigoTipoDocumento)
        {
            List<ParametroLiberacaoAutomatica> ListaParametroLiberacaoAutomatica = null;

            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT");
                stringBuilder.Append(" ParametroLiberacaoAutomatica.COD_INST CodigoInstituicao");
                stringBuilder.Append(", ParametroLiberacaoAutomatica.COD_TIPO_DOCM CodigoTipoDocumento");
                stringBuilder.Append(", ParametroLiberacaoAutomatica.NUM_IDT_PARM_RECB_AUTO NumeroIdentificacaoParametroRecebimentoAutomatico");
                stringBuilder.Append(", ParametroLiberacaoAutomatica.DESC_PARM DescricaoParametro");
                stringBuilder.Append(", ParametroLiberacaoAutomatica.NOME_PRCN_EXEC NomeProcedimentoExecutado");
                stringBuilder.Append(", ParametroLiberacaoAutomatica.IND_RSTR_ITEM_VERI IndicadorRestricaoItemVerificado");
                stringBuilder.Append(" FROM");
                stringBuilder.Append(" TFREPARM_LIBE_AUTO ParametroLiberacaoAutomatica");
                stringBuilder.Append(" WHERE ParametroLiberacaoAutomatica.COD_INST = @CodigoInstituicao AND");
                stringBuilder.Append(" ParametroLiberacaoAutomatica.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                stringBuilder.Append(" ORDER BY ParametroLiberacaoAutomatica.DESC_PARM ");

                Database.CreateSqlStringCommand(stringBuilder.ToString());

                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    ListaParametroLiberacaoAutomatica = new List<ParametroLiberacaoAutomatica>();
                    while (dataReader.Read())
                    {
                        ParametroLiberacaoAutomatica parametroLiberacaoAutomatica = new ParametroLiberacaoAutomatica();

                        if (dataReader["CodigoInstituicao"] != null)
                        {
                            // The value is read as text and converted with Convert.ToInt32, so a
                            // non-numeric string throws FormatException and a value beyond Int32
                            // range throws OverflowException.
                            parametroLiberacaoAutomatica.Instituicao.CodigoInstituicao = Convert.ToInt32(dataReader["CodigoInstituicao"].ToString());
                        }

                        if (dataReader["CodigoTipoDocumento"] != null)
                        {
                            parametroLiberacaoAutomatica.Documento.CodigoTipoDocumento = Convert.ToInt32(dataReader["CodigoTipoDocumento"].ToString());
                        }

                        if (dataReader["NumeroIdentificacaoParametroRecebimentoAutomatico"] != null)
                        {
                            // Converted to Int64, matching the type of the parameter number used
                            // by Atualizar.
                            parametroLiberacaoAutomatica.NumeroIdentificacaoParametroRecebimentoAutomatico = Convert.ToInt64(dataReader["NumeroIdentificacaoParametroRecebimentoAutomatico"].ToString());
                        }

                        if (dataReader["DescricaoParametro"] != null)
                        {
                            parametroLiberacaoAutomatica.DescricaoParametro = dataReader["DescricaoParametro"].ToString();
                        }

                        if (dataReader["NomeProcedimentoExecutado"] != null)
                        {
                            parametroLiberacaoAutomatica.NomeProcedimentoExecutado = dataReader["NomeProcedimentoExecutado"].ToString();
                        }

                        if (dataReader["IndicadorRestricaoItemVerificado"] != null)
                        {
                            // Convert.ToBoolean on a string accepts only "True" or "False" in any
                            // letter case; text such as "1" throws FormatException.
                            parametroLiberacaoAutomatica.IndicadorRestricaoItemVerificado = Convert.ToBoolean(dataReader["IndicadorRestricaoItemVerificado"].ToString());
                        }

                        ListaParametroLiberacaoAutomatica.Add(parametroLiberacaoAutomatica);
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

            return ListaParametroLiberacaoAutomatica;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Same pattern as the other data classes: the connection is closed only for an explicit
        /// dispose, and base.Dispose always runs in finally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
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
        /// Does nothing when no connection is held or it is already closed, so both methods can
        /// call it in finally without checks.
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
