/*
 * Reads and updates the automatic-release settings in table TFRELIBE_AUTO, one row per pair of
 * institution code and document-type code. Both public methods build a parameterized SQL string
 * and register it, with its parameters, on the shared Database object from the base class. They
 * then execute it and close the connection in a finally block. Listar turns each returned row into
 * a LiberacaoAutomatica, and Atualizar writes the four status and display columns of existing
 * rows. Construction requires the matching signature string, and Dispose closes the connection
 * before handing over to the base class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class LiberacaoAutomaticaDados : DadosBase
    {
        #region CONSTANTES

        /// <summary>
        /// The constructor compares the caller's string with this value by exact, case-sensitive
        /// equality, so any difference in letters, hyphens or case is rejected.
        /// </summary>
        private const string ASSINATURA = "C486E2BA-9090-4488-B342-DE8A4CB095A5";

        #endregion

        #region VARIÁVEIS LOCAIS

        /// <summary>
        /// Objeto de conexão com a base de dados
        /// </summary>
        IDbConnection _conexao = null;

        /// <summary>
        /// Flag do objeto
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region CONSTRUTOR, DISPOSE

        /// <summary>
        /// Método construtor da classe <c>LiberacaoAutomaticaDados</c> que pode ser instanciada
        /// </summary>
        /// <param name="database"><see cref="Database"/></param>
        /// <param name="assinatura">Assinatura que permite utilizar o assembly.</param>
        /// <exception cref="System.Exception">Caso a assinatura seja inválida</exception>        
        public LiberacaoAutomaticaDados(Database database, string assinatura) : base(database, assinatura)
        {
            // The base constructor has already run with the same signature when this check
            // happens, so a bad signature still builds the base part before the exception aborts
            // creation.
            if (LiberacaoAutomaticaDados.ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Realiza a implementação IDisposable
        /// </summary>
        /// <param name="disposing">Flag que indica que está desaloçando a memória utilizada pelo objeto</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    // The connection is closed only on the disposing path, where other managed
                    // objects may still be touched.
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
                // This runs even if closing the connection throws, so the base class still gets
                // its own dispose call.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region MÉTODOS PÚBLICOS
        
        /// <summary>
        /// Atualiza dados na tabela de liberação automática
        /// </summary>
        /// <param name="liberacaoAutomatica"><see cref="LiberacaoAutomatica"/></param>
        /// <exception cref="System.Exception">Caso os dados passados sejam inválidos</exception>
        public void Atualizar(LiberacaoAutomatica liberacaoAutomatica)
        {
            // The argument is checked before any SQL is built, so a null argument never reaches
            // the database.
            if (liberacaoAutomatica == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();

                #region ALTERAR

                //Constrói o comando sql e adiciona os parâmetros
                sql.Append("UPDATE TFRELIBE_AUTO SET ");
                sql.Append(" COD_SITU_ARQ_VERI_SATI = @CodigoSituacaoArquivoVerificacaoSatisfatoria, ");
                sql.Append(" IND_EXIB_SITE_VERI_SATI = @IndicadorExibicaoSiteVerificacaoSatisfatoria, ");
                sql.Append(" COD_SITU_VERI_NAO_SATI = @CodigoSituacaoArquivoVerificacaoNaoSatisfatoria, ");
                sql.Append(" IND_EXIB_VERI_NAO_SATI = @IndicadorExibicaoSiteVerificacaoNaoSatisfatoria ");
                // The WHERE clause matches on both key columns, so only the rows of one
                // institution and document-type pair change. If none match, nothing is updated and
                // no error is raised here, because the affected-row count from ExecuteNonQuery is
                // discarded.
                sql.Append("WHERE COD_INST = @CodigoInstituicao  ");
                sql.Append("AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                
                // Database holds the command instead of returning it, so the command must be
                // created before the parameters are added and before execution. Each parameter
                // name matches a placeholder in the SQL text.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoSituacaoArquivoVerificacaoSatisfatoria", liberacaoAutomatica.CodigoSituacaoArquivoVerificacaoSatisfatoria);
                Database.AddInParameter("@IndicadorExibicaoSiteVerificacaoSatisfatoria", liberacaoAutomatica.IndicadorExibicaoSiteVerificacaoSatisfatoria);
                Database.AddInParameter("@CodigoSituacaoArquivoVerificacaoNaoSatisfatoria", liberacaoAutomatica.CodigoSituacaoArquivoVerificacaoNaoSatisfatoria);
                Database.AddInParameter("@IndicadorExibicaoSiteVerificacaoNaoSatisfatoria", liberacaoAutomatica.IndicadorExibicaoSiteVerificacaoNaoSatisfatoria);
                // The key values are read from the nested Instituicao and Documento objects, so
                // both must be set on the argument.
                Database.AddInParameter("@CodigoInstituicao", liberacaoAutomatica.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", liberacaoAutomatica.Documento.CodigoTipoDocumento);

                Database.ExecuteNonQuery();

                #endregion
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
        /// Pesquisa registros na tabela de liberacao automatica
        /// </summary>
        /// <param name="codigoInstituicao">Instituição do documento</param>
        /// <param name="codigoTipoDocumento">Tipo de documento</param>
        /// <returns>Lista de <see cref="LiberacaoAutomatica"/></returns>
        /// <exception cref="System.Exception">Caso ocorra algum erro durante a pesquisa de dados.</exception>
        public List<LiberacaoAutomatica> Listar(long codigoInstituicao, long codigoTipoDocumento)
        {
            // The list stays null only if an exception occurs before the reader opens, and that
            // exception is rethrown. A normal return therefore always yields a list, which is
            // empty when no row matches.
            List<LiberacaoAutomatica> listaRetorno = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("SELECT");
                // Each column gets an alias equal to the entity property name, and the reader
                // below looks fields up by these aliases. Renaming one means changing both places.
                sql.Append(" LiberacaoAutomatica.COD_INST CodigoInstituicao");
                sql.Append(", LiberacaoAutomatica.COD_TIPO_DOCM CodigoTipoDocumento");
                sql.Append(", LiberacaoAutomatica.COD_SITU_ARQ_VERI_SATI CodigoSituacaoArquivoVerificacaoSatisfatoria");                
                sql.Append(", LiberacaoAutomatica.IND_EXIB_SITE_VERI_SATI IndicadorExibicaoSiteVerificacaoSatisfatoria");
                sql.Append(", LiberacaoAutomatica.COD_SITU_VERI_NAO_SATI CodigoSituacaoArquivoVerificacaoNaoSatisfatoria");
                sql.Append(", LiberacaoAutomatica.IND_EXIB_VERI_NAO_SATI IndicadorExibicaoSiteVerificacaoNaoSatisfatoria");

                #region TABELAS
                sql.Append(" FROM");
                sql.Append(" TFRELIBE_AUTO LiberacaoAutomatica");
                #endregion

                #region PARÂMETROS
                sql.Append(" WHERE LiberacaoAutomatica.COD_INST = @CodigoInstituicao AND");
                sql.Append(" LiberacaoAutomatica.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                #endregion

                //Constrói o comando sql e adiciona os parâmetros
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                
                //Executa a consulta no banco
                using (IDataReader dr = Database.ExecuteReader())
                {
                    //Cria uma nova lista de LiberacaoAutomatica
                    listaRetorno = new List<LiberacaoAutomatica>();

                    //Popula a lista com base no retorno do banco de dados
                    while (dr.Read())
                    {
                        LiberacaoAutomatica liberacaoAutomatica = new LiberacaoAutomatica();
                                                
                        if (dr["CodigoInstituicao"] != null)
                        {
                            // The value passes through its text form into Int32. A stored code
                            // above Int32.MaxValue, such as 3000000000, makes Convert.ToInt32
                            // throw OverflowException.
                            liberacaoAutomatica.Instituicao.CodigoInstituicao = Convert.ToInt32(dr["CodigoInstituicao"].ToString());
                        }
                        
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            liberacaoAutomatica.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        // Columns holding SQL NULL are skipped, so the property keeps the default
                        // that the new LiberacaoAutomatica gives it.
                        if (dr["CodigoSituacaoArquivoVerificacaoSatisfatoria"] != DBNull.Value)
                        {
                            liberacaoAutomatica.CodigoSituacaoArquivoVerificacaoSatisfatoria = Convert.ToInt64(dr["CodigoSituacaoArquivoVerificacaoSatisfatoria"].ToString());
                        }

                        if (dr["IndicadorExibicaoSiteVerificacaoSatisfatoria"] != DBNull.Value)
                        {
                            // Convert.ToBoolean on a string accepts only True or False in any
                            // letter case, which is what a boolean field's ToString produces.
                            // Other text throws FormatException.
                            liberacaoAutomatica.IndicadorExibicaoSiteVerificacaoSatisfatoria = Convert.ToBoolean(dr["IndicadorExibicaoSiteVerificacaoSatisfatoria"].ToString());
                        }

                        if (dr["CodigoSituacaoArquivoVerificacaoNaoSatisfatoria"] != DBNull.Value)
                        {
                            liberacaoAutomatica.CodigoSituacaoArquivoVerificacaoNaoSatisfatoria = Convert.ToInt64(dr["CodigoSituacaoArquivoVerificacaoNaoSatisfatoria"].ToString());
                        }

                        if (dr["IndicadorExibicaoSiteVerificacaoNaoSatisfatoria"] != DBNull.Value)
                        {
                            liberacaoAutomatica.IndicadorExibicaoSiteVerificacaoNaoSatisfatoria = Convert.ToBoolean(dr["IndicadorExibicaoSiteVerificacaoNaoSatisfatoria"].ToString());
                        }
                        
                        listaRetorno.Add(liberacaoAutomatica);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // By this point the using block has already disposed the reader, and the
                // connection is closed here whether reading succeeded or failed.
                FecharConexao();
            }

            //Retorno do método
            return listaRetorno;
        }

        #endregion

        #region SUB-ROTINAS

        /// <summary>
        /// Fecha a conexão atual, caso exista
        /// </summary>
        private void FecharConexao()
        {
            // A null connection or one that is already closed makes this a no-op, so Dispose and
            // both finally blocks can call it repeatedly.
            if (_conexao != null)
            {
                if (_conexao.State != System.Data.ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
