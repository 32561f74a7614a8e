/*
 * Reads state records from the auxiliary table AFREOUTR_UF and inserts new ones there, using the
 * same sequence as the other data classes: build SQL, create the command on the inherited
 * Database, add named parameters, execute, then close in a finally block.
 * SalvarEstadoTabelaAuxiliar first searches by acronym and country through the private
 * SelecionarTabelaAuxiliar overload and inserts only when that search finds nothing. Saving the
 * same acronym and country again therefore returns the stored row. Each entity built or saved here
 * has IndicadorUtilizacaoTabelaAuxiliar set to true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    public class EstadoDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "8E1AE875-AF1A-41a9-ABEC-C292AF5ACAF0";

        /// <summary>
        /// Objeto de acesso a dados.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Flag de terminação de execução.
        /// </summary>
        private bool _isDisposed = false; 

        #endregion

        #region Métodos
        /// <summary>
        /// Método responsável por inicializar a classe de dados. 
        /// </summary>
        /// <param name="database"></param>
        public EstadoDados(Torvazo.Formularios.FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // A signature different from ASSINATURA aborts construction with a generic Exception
            // after the base constructor has run.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método responsável por inserir o estado na tabela auxiliar
        /// </summary>
        /// <param name="estado"></param>
        /// <returns></returns>
        public Estado SalvarEstadoTabelaAuxiliar(Estado estado)
        {
            // The guard is outside the try, so a null argument throws before any lookup or
            // connection handling.
            if (estado == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                // Trim throws if SiglaEstado is null; a non-empty trimmed acronym selects the
                // acronym-and-country search, while an acronym that trims to empty makes the
                // lookup fall back to matching COD_OUTR_UF with CodigoEstado.
                Estado estadoAux = SelecionarTabelaAuxiliar(estado.CodigoEstado, estado.SiglaEstado.Trim(), estado.Pais.CodigoPais);

                // The insert runs only when the lookup found nothing; otherwise the stored entity
                // replaces the argument and is what the method returns.
                if (estadoAux == null)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("INSERT INTO");
                    sb.Append(" AFREOUTR_UF ");
                    // Columns and placeholders pair up by position; @SiglaPais carries
                    // Pais.CodigoPais into COD_PAIS, and COD_OUTR_UF is not listed because its
                    // value is read back after the insert.
                    sb.Append("( NOME_OUTR_UF, COD_PAIS, IND_UTIL_TAB_OUTR_PAIS, SIGL_OUTR_UF)");
                    sb.Append(" VALUES");
                    sb.Append("( @NomeUf, @SiglaPais, @IndicadorAutilizacaoAuxiliarUf, @SiglaUf) ");

                    Database.CreateSqlStringCommand(sb.ToString());
                    Database.AddInParameter("@NomeUf", estado.NomeEstado);
                    Database.AddInParameter("@SiglaPais", estado.Pais.CodigoPais);
                    Database.AddInParameter("@IndicadorAutilizacaoAuxiliarUf", estado.Pais.IndicadorUtilizacaoTabelaAuxiliar);
                    Database.AddInParameter("@SiglaUf", estado.SiglaEstado);
                    Database.ExecuteNonQuery();

                    // @@Identity returns the last identity value generated in the current session,
                    // so this query must run on the same connection right after the insert, with
                    // no close in between.
                    Database.CreateSqlStringCommand("Select @@Identity");
                    // The scalar is converted through its text form; for example an identity of 42
                    // becomes "42" and then the integer 42, which becomes the entity's
                    // CodigoEstado.
                    estado.CodigoEstado = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
                    estado.IndicadorUtilizacaoTabelaAuxiliar = true;
                }
                else
                    estado = estadoAux;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return estado;
        }
        
        /// <summary>
        /// Método responsável por buscar todos os Estado
        /// </summary>
        /// <returns></returns>
        public IList<Estado> Listar()
        {
            // The list is created once the reader opens, so an empty table yields an empty list.
            IList<Estado> listaEstados = null;
            Estado estadoEntidade = null;
            
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT");
                sb.Append(" NOME_OUTR_UF, COD_PAIS, COD_OUTR_UF, IND_UTIL_TAB_OUTR_PAIS, SIGL_OUTR_UF");
                sb.Append(" FROM");
                sb.Append(" AFREOUTR_UF ");

                Database.CreateSqlStringCommand(sb.ToString());
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaEstados = new List<Estado>();

                    while (dr.Read())
                    {
                        estadoEntidade = new Estado();
                        // This parse passes no culture, unlike the other parses in this class; a
                        // NULL column gives an empty string and a FormatException.
                        estadoEntidade.CodigoEstado = Int32.Parse(dr["COD_OUTR_UF"].ToString());
                        // IND_UTIL_TAB_OUTR_PAIS feeds both this flag and
                        // Pais.IndicadorUtilizacaoTabelaAuxiliar below; Boolean.Parse accepts only
                        // the texts True and False in any letter case, which is what a bit column
                        // read as bool produces.
                        estadoEntidade.IndicadorUtilizacaoTabelaAuxiliarPais = Boolean.Parse(dr["IND_UTIL_TAB_OUTR_PAIS"].ToString());
                        estadoEntidade.NomeEstado = dr["NOME_OUTR_UF"].ToString();
                        // Requires the Estado constructor to have created Pais; otherwise this
                        // assignment throws.
                        estadoEntidade.Pais.CodigoPais = Int32.Parse(dr["COD_PAIS"].ToString());
                        estadoEntidade.Pais.IndicadorUtilizacaoTabelaAuxiliar = Boolean.Parse(dr["IND_UTIL_TAB_OUTR_PAIS"].ToString());
                        estadoEntidade.SiglaEstado = dr["SIGL_OUTR_UF"].ToString();
                        estadoEntidade.IndicadorUtilizacaoTabelaAuxiliar = true;
                        listaEstados.Add(estadoEntidade);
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
            return listaEstados;
        }

        /// <summary>
        ///  Método responsável por consultar o tabela auxiliar
        /// </summary>
        /// <param name="codigoEstado"></param>
        /// <param name="siglaEstado"></param>
        /// <returns></returns>
        public Estado SelecionarTabelaAuxiliar(int codigoEstado, string siglaEstado)
        {
            // The public overload passes no country, so the acronym search never filters by
            // COD_PAIS.
            return SelecionarTabelaAuxiliar(codigoEstado, siglaEstado, null);
        }

        private Estado SelecionarTabelaAuxiliar(int codigoEstado, string siglaEstado, int? codigoPais)
        {
            Estado estadoEntidade = null;
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT");
                sb.Append(" COD_OUTR_UF CodigoEstado,");
                sb.Append(" NOME_OUTR_UF NomeEstado,");
                sb.Append(" SIGL_OUTR_UF SiglaEstado,");
                sb.Append(" IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoTabelaAuxiliarUf");
                sb.Append(" FROM");
                sb.Append(" AFREOUTR_UF ");
                sb.Append(" WHERE");

                // When an acronym is given, codigoEstado is ignored entirely.
                if (String.IsNullOrEmpty(siglaEstado))
                {
                    sb.Append(" COD_OUTR_UF = @CodigoEstado");
                }
                else
                {
                    // Applying UPPER to both sides makes the acronym match ignore letter case
                    // whatever the column collation.
                    sb.Append(" UPPER(SIGL_OUTR_UF) = UPPER(@SiglaEstado)");
                    if (codigoPais.HasValue)
                    {
                        sb.Append(" AND COD_PAIS = @CodigoPais");
                    }
                }

                Database.CreateSqlStringCommand(sb.ToString());

                if (String.IsNullOrEmpty(siglaEstado))
                {
                    Database.AddInParameter("@CodigoEstado", codigoEstado);
                }
                else
                {
                    Database.AddInParameter("@SiglaEstado", siglaEstado);
                    if (codigoPais.HasValue)
                    {
                        Database.AddInParameter("@CodigoPais", codigoPais.Value);
                    }
                }

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is mapped; with no ORDER BY, which row that is, if
                    // several match, is up to the database.
                    if (dr.Read())
                    {
                        estadoEntidade = new Estado();

                        if (dr["CodigoEstado"] != null)
                        {
                            // Parsed with Idioma.Cultura from the aliased CodigoEstado column.
                            estadoEntidade.CodigoEstado = Int32.Parse(dr["CodigoEstado"].ToString(), Idioma.Cultura);
                        }

                        estadoEntidade.NomeEstado = dr["NomeEstado"].ToString();
                        estadoEntidade.SiglaEstado = dr["SiglaEstado"].ToString();
                        estadoEntidade.IndicadorUtilizacaoTabelaAuxiliar = true;

                        if (dr["IndicadorUtilizacaoTabelaAuxiliarUf"] != null)
                        {
                            // Convert.ToBoolean on a string accepts only True or False in any
                            // letter case.
                            estadoEntidade.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(dr["IndicadorUtilizacaoTabelaAuxiliarUf"].ToString(), Idioma.Cultura);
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
            return estadoEntidade;
        }

        #region Terminação de execução
        /// <summary>
        /// Terminação de execução
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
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
        /// Does nothing when _conexao is unset or already Closed, so calling it more than once is
        /// harmless.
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
        #endregion
    }
}
