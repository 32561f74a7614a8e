/*
 * Reads and writes rows of the TFREVERS_TAB_DOMI table and maps each row to a VersaoDominio, whose
 * key is the pair of table-domain code and version number. Every public method follows the same
 * sequence on the inherited Database object: build the SQL text, create a command from it, add
 * named parameters, then execute. Parameters are therefore added after CreateSqlStringCommand and
 * before execution. Read methods copy columns into new VersaoDominio objects and return null or an
 * empty list when nothing matches. Each operation ends by calling FecharConexao in a finally
 * block, and Dispose calls it too.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de negócio que implementa as operações de persistência de Versão de Domínio
    /// </summary>
    public class VersaoDominioDados : DadosBase
    {
        /// <summary>
        /// The constructor compares its signature argument against this constant, so construction
        /// succeeds only when the caller passes exactly this string.
        /// </summary>
        private const string ASSINATURA = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        /// <summary>
        /// FecharConexao closes this connection only when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose reads this guard and runs the closing step only while it is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor básico
        /// </summary>
        /// <param name="database">Parâmetro para recuperar o banco de dados a ser utilizado</param>
        /// <param name="assinatura">Parâmetro para verificar se a classe foi instanciada via reflection</param>
        public VersaoDominioDados(Database database, string assinatura) :
            base(database, assinatura)
        {
            // The base constructor runs first with the same arguments. This check then throws on
            // any mismatch, including a null assinatura, because string inequality treats null as
            // different from the constant.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método para salvar Versao de Dominio.
        /// </summary>
        /// <param name="versaoDominio">Objeto para salvar Versao de Dominio</param>
        public void Salvar(VersaoDominio versaoDominio)
        {
            // Only the object itself is checked here. versaoDominio.TabelaDominio is dereferenced
            // below, so it must also be non-null.
            if (versaoDominio == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The catch rethrows with throw; so the original stack trace is kept. The finally
            // block still closes the connection whether the insert succeeds or fails.
            try
            {
                StringBuilder sqlSalvar = new StringBuilder();
                sqlSalvar.Append("INSERT INTO");
                sqlSalvar.Append(" TFREVERS_TAB_DOMI (");
                sqlSalvar.Append("COD_TAB_DOMI, NUM_VERS_DOMI, IND_VERS_ATVA");
                sqlSalvar.Append(") VALUES (");
                sqlSalvar.Append("@CodigoTabelaDominio, @NumeroVersaoDominio, @IndicadorVersaoAtiva");
                sqlSalvar.Append(")");

                Database.CreateSqlStringCommand(sqlSalvar.ToString());

                // Values are passed as named parameters that match the placeholders in the SQL
                // text, instead of being concatenated into it.
                Database.AddInParameter("@CodigoTabelaDominio", versaoDominio.TabelaDominio.CodigoTabelaDominio);
                Database.AddInParameter("@NumeroVersaoDominio", versaoDominio.NumeroVersaoDominio);
                Database.AddInParameter("@IndicadorVersaoAtiva", versaoDominio.IndicadorVersaoAtiva);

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
        /// Método para atualizar Versao de Dominio.
        /// </summary>
        /// <param name="versaoDominio">Objeto para salvar atualizações Versao de Dominio</param>
        /// <param name="versaoDominioAnterior">Objeto para chave de pesquisa do registro a ser atualizado</param>
        public void Atualizar(VersaoDominio versaoDominio, VersaoDominio versaoDominioAnterior)
        {
            // Both objects are required. The first supplies the new column values, and the second
            // supplies the key of the row being changed.
            if ((versaoDominio == null) ||
                (versaoDominioAnterior == null))
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlSalvar = new StringBuilder();
                sqlSalvar.Append("UPDATE TFREVERS_TAB_DOMI SET ");
                sqlSalvar.Append("COD_TAB_DOMI = @CodigoTabelaDominio, ");
                sqlSalvar.Append("NUM_VERS_DOMI = @NumeroVersaoDominio, ");
                sqlSalvar.Append("IND_VERS_ATVA = @IndicadorVersaoAtiva ");
                // The WHERE clause uses the previous key, so the key columns themselves can
                // change. Example: versaoDominioAnterior with code 10 and version 3, and
                // versaoDominio with code 10 and version 4, rewrites row (10, 3) as (10, 4). If no
                // row has key (10, 3), nothing is updated and no error is raised here, because the
                // affected-row count is ignored.
                sqlSalvar.Append("WHERE COD_TAB_DOMI = @CodigoTabelaDominioAnterior ");
                sqlSalvar.Append("AND NUM_VERS_DOMI = @NumeroVersaoDominioAnterior");

                Database.CreateSqlStringCommand(sqlSalvar.ToString());

                Database.AddInParameter("@CodigoTabelaDominio", versaoDominio.TabelaDominio.CodigoTabelaDominio);
                Database.AddInParameter("@NumeroVersaoDominio", versaoDominio.NumeroVersaoDominio);
                Database.AddInParameter("@IndicadorVersaoAtiva", versaoDominio.IndicadorVersaoAtiva);
                Database.AddInParameter("@CodigoTabelaDominioAnterior", versaoDominioAnterior.TabelaDominio.CodigoTabelaDominio);
                Database.AddInParameter("@NumeroVersaoDominioAnterior", versaoDominioAnterior.NumeroVersaoDominio);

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
        /// Método para selecionar Versao de Dominio.
        /// </summary>
        /// <param name="codigoTabelaDominio">Código de tabela Versao de Domínio</param>
        /// <param name="numeroVersaoDominio">Número Versao de Domínio</param>
        /// <returns>Retorna o tipo Versao de Domínio</returns>
        public VersaoDominio Selecionar(String codigoTabelaDominio, String numeroVersaoDominio)
        {
            // Stays null when no row matches the key, which is how callers learn that the version
            // does not exist.
            VersaoDominio result = null;
            try
            {
                StringBuilder sqlConsultar = new StringBuilder();
                sqlConsultar.Append("SELECT ");
                sqlConsultar.Append("COD_TAB_DOMI CodigoTabelaDominio, ");
                sqlConsultar.Append("NUM_VERS_DOMI NumeroVersaoDominio, ");
                sqlConsultar.Append("IND_VERS_ATVA IndicadorVersaoAtiva ");
                sqlConsultar.Append("FROM TFREVERS_TAB_DOMI ");
                sqlConsultar.Append("WHERE COD_TAB_DOMI = @CodigoTabelaDominio ");
                sqlConsultar.Append("AND NUM_VERS_DOMI = @NumeroVersaoDominio");

                Database.CreateSqlStringCommand(sqlConsultar.ToString());

                // The key is bound as the strings received. Salvar and Atualizar, by contrast,
                // bind the entity's own values.
                Database.AddInParameter("@CodigoTabelaDominio", codigoTabelaDominio);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read, since the key pair is expected to identify a
                    // single row.
                    if (dr.Read())
                    {
                        result = new VersaoDominio();
                        // The code is parsed with Idioma.Cultura, while the version number uses
                        // the thread's current culture. Both columns go through ToString, so a
                        // NULL in either one produces an empty string and int.Parse throws instead
                        // of yielding zero.
                        result.TabelaDominio.CodigoTabelaDominio = int.Parse(dr["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        result.NumeroVersaoDominio = int.Parse(dr["NumeroVersaoDominio"].ToString());
                        // A NULL indicator leaves IndicadorVersaoAtiva at the value a new
                        // VersaoDominio starts with.
                        if (dr["IndicadorVersaoAtiva"] != DBNull.Value)
                        {
                            result.IndicadorVersaoAtiva = Convert.ToBoolean(dr["IndicadorVersaoAtiva"].ToString(), Idioma.Cultura);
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
            return result;
        }

        /// <summary>
        /// Método para selecionar última versão. Considera que só uma vai ter indicador de ativo.
        /// </summary>
        /// <param name="tabelaDominio">Tipo de Tabela de domínio</param>
        /// <returns>Retorna o tipo Versao de Domínio selecionado</returns>
        public VersaoDominio SelecionarUltimaVersao(TipoDominio tabelaDominio)
        {
            #region [ Variáveis ]

            // Returning null means the table has no active version.
            VersaoDominio resultado = null;

            #endregion

            try
            {
                #region [ SQL ]

                StringBuilder sql = new StringBuilder();

                sql.Append("SELECT");
                sql.Append(" COD_TAB_DOMI CodigoTabelaDominio");
                sql.Append(", NUM_VERS_DOMI NumeroVersaoDominio");
                sql.Append(", IND_VERS_ATVA IndicadorVersaoAtiva");
                sql.Append(" FROM TFREVERS_TAB_DOMI");
                sql.Append(" WHERE");
                sql.Append(" COD_TAB_DOMI = @CodigoTabelaDominio");
                sql.Append(" AND");
                // The query filters on the active flag instead of ordering by version number, so
                // "latest" here means the row flagged active.
                sql.Append(" IND_VERS_ATVA = 1");

                #endregion

                #region [ Montar comando ]

                Database.CreateSqlStringCommand(sql.ToString());

                // The TipoDominio argument itself is bound as the code parameter, so its value
                // must correspond to COD_TAB_DOMI.
                Database.AddInParameter("@CodigoTabelaDominio", tabelaDominio);

                #endregion

                #region [ Executar ]

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // There is no ORDER BY, so if several rows were flagged active, the one read
                    // here is whichever the database returns first.
                    if (reader.Read())
                    {
                        resultado = new VersaoDominio();
                        // Each field goes through RetornarCampo, which receives the raw column
                        // value and the property's current value. Selecionar and Listar instead
                        // parse strings directly.
                        resultado.TabelaDominio.CodigoTabelaDominio = RetornarCampo(reader["CodigoTabelaDominio"], resultado.TabelaDominio.CodigoTabelaDominio);
                        resultado.NumeroVersaoDominio = RetornarCampo(reader["NumeroVersaoDominio"], resultado.NumeroVersaoDominio);
                        resultado.IndicadorVersaoAtiva = RetornarCampo(reader["IndicadorVersaoAtiva"], resultado.IndicadorVersaoAtiva);
                    }
                }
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

            return resultado;
        }

        /// <summary>
        /// Método para listar Versao de Dominio.
        /// </summary>
        /// <returns>Retorna uma lista de Versao de Dominio</returns>
        public IList<VersaoDominio> Listar()
        {
            // The list is created before the query, so an empty table yields an empty list and
            // never null.
            IList<VersaoDominio> lista = new List<VersaoDominio>();

            try
            {
                StringBuilder sqlConsultar = new StringBuilder();
                sqlConsultar.Append("SELECT ");
                sqlConsultar.Append("COD_TAB_DOMI CodigoTabelaDominio, ");
                sqlConsultar.Append("NUM_VERS_DOMI NumeroVersaoDominio, ");
                sqlConsultar.Append("IND_VERS_ATVA IndicadorVersaoAtiva ");
                sqlConsultar.Append("FROM TFREVERS_TAB_DOMI");

                Database.CreateSqlStringCommand(sqlConsultar.ToString());

                // There is no WHERE clause, so every row in the table becomes one item, in the
                // order the reader returns them.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        VersaoDominio item = new VersaoDominio();
                        // Uses the same mapping as Selecionar, including the culture used for each
                        // parse and the handling of a NULL indicator.
                        item.TabelaDominio.CodigoTabelaDominio = int.Parse(dr["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        item.NumeroVersaoDominio = int.Parse(dr["NumeroVersaoDominio"].ToString());
                        if (dr["IndicadorVersaoAtiva"] != DBNull.Value)
                        {
                            item.IndicadorVersaoAtiva = Convert.ToBoolean(dr["IndicadorVersaoAtiva"].ToString(), Idioma.Cultura);
                        }
                        lista.Add(item);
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

            return lista;
        }

        /// <summary>
        /// Método para listar as versões de dominio ativas
        /// </summary>
        /// <returns>Retorna a lista de versões de dominio</returns>
        public IList<VersaoDominio> ListarAtivos()
        {
            #region [ Variáveis ]

            IList<VersaoDominio> lista = new List<VersaoDominio>();

            #endregion

            try
            {
                #region [ SQL ]

                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT");
                sql.Append(" COD_TAB_DOMI CodigoTabelaDominio");
                sql.Append(", NUM_VERS_DOMI NumeroVersaoDominio");
                sql.Append(", IND_VERS_ATVA IndicadorVersaoAtiva");
                sql.Append(" FROM");
                // VersaoDominio here is only a table alias and is not referenced anywhere else in
                // the query.
                sql.Append(" TFREVERS_TAB_DOMI VersaoDominio");
                sql.Append(" WHERE");
                sql.Append(" IND_VERS_ATVA = 1");

                #endregion

                #region [ Montar comando ]

                Database.CreateSqlStringCommand(sql.ToString());

                #endregion

                #region [ Executar ]

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        #region [ Ler registro ]

                        VersaoDominio versaoDominio = new VersaoDominio();
                        versaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        versaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString());
                        // The indicator is set directly rather than read, because the WHERE clause
                        // admits only active rows.
                        versaoDominio.IndicadorVersaoAtiva = true;

                        #endregion

                        #region [ Adicionar na lista]

                        lista.Add(versaoDominio);

                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // As in the other methods, the connection is closed even if reading or parsing a
                // row throws partway through the loop.
                FecharConexao();
            }

            return lista;
        }

        /// <summary>
        /// Dispose da classe
        /// </summary>
        /// <param name="disposing">se true libera memoria de todos os objetos</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Closing happens only when disposing is true and the flag is still false.
                // base.Dispose runs in the finally block either way, even if closing throws.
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

        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Skipping a connection that is already closed lets this method run after every
                // operation and again from Dispose without closing twice.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
