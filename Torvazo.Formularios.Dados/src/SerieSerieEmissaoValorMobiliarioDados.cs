/*
 * Maintains the series rows of a securities issue in TFRESERI_EMIS_VLMO through the Database
 * helper inherited from DadosBase. It inserts with an identity return, updates and deletes by
 * issue and series id, deletes in bulk by document, selects one row and lists rows in order. Each
 * method builds SQL text, creates the command on the shared Database, adds parameters and
 * executes, then calls FecharConexao in a finally block. The instance holds no issue or document
 * number, so callers pass them with each call.
 */
using System.Data;
using System.Text;
using System.Collections.Generic;
using System;
using FSQL = Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Apart from the inherited Database, the only fields are the signature constant, an
    /// IDbConnection read by FecharConexao and the disposal flag, so calls do not depend on one
    /// another.
    /// </summary>
    public class SerieSerieEmissaoValorMobiliarioDados : DadosBase
    {
        /// <summary>
        /// Assinatura de assembly para controle de versão
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";

        /// <summary>
        /// Objeto de conexão
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Indica se o objeto foi destuindo do GarbageColector
        /// </summary>
        private bool _isDisposed = false;
        // Construtores

        #region Construtor

        /// <summary>
        /// Construtor Padão
        /// </summary>
        /// <param name="database">Database</param>
        /// <param name="assinatura">Assinatura</param>
        public SerieSerieEmissaoValorMobiliarioDados(FSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // Database is assigned again after the base constructor received the same object. The
            // signature check follows, so a mismatch throws after both assignments.
            Database = database;          

            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        // Métodos
        #region Salvar

        /// <summary>
        /// Salvar Serie da Emissao Valor Mobiliario
        /// </summary>
        /// <param name="serieEmissaoEmissaoValorMobiliario">Objeto serieEmissaoEmissaoValorMobiliario</param>
        /// <returns>Id do Objeto</returns>
        public int Salvar(SerieEmissaoValorMobiliario serieEmissaoEmissaoValorMobiliario)
        {
            // A null entity throws before the try block, so no command is created and
            // FecharConexao does not run.
            if (serieEmissaoEmissaoValorMobiliario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                int identity;

                StringBuilder query = new StringBuilder();
                // NUM_IDT_EMIS receives the entity's EmissaoValorMobiliario value, the issue id.
                // The series id is generated by the table and read back below.
                query.Append(" INSERT INTO TFRESERI_EMIS_VLMO ( ");
                query.Append(" NOME_SERI_EMIS, ");
                query.Append(" NUM_IDT_EMIS ");
                query.Append(" ) VALUES ( ");
                query.Append(" @NomeSerie, ");                
                query.Append(" @NumeroIdentificacaoEmissao ");
                query.Append(" ) ");                

                Database.CreateSqlStringCommand(query.ToString());
                // Parameters are added in a different order from the SQL text, which works because
                // each one is matched by its @name.
                Database.AddInParameter("@NumeroIdentificacaoEmissao", serieEmissaoEmissaoValorMobiliario.EmissaoValorMobiliario);
                Database.AddInParameter("@NomeSerie", serieEmissaoEmissaoValorMobiliario.NomeSerie);
                Database.ExecuteNonQuery();
                // @@Identity reports the last identity value generated in the session, so it
                // belongs to this insert only when both commands share the connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The text is parsed with Idioma.Cultura. A value above int.MaxValue raises
                // OverflowException, and a DBNull result, whose text is empty, raises
                // FormatException.
                identity = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);

                return identity;
            }
            catch
            {
                // Rethrows with the original stack trace, and the finally block still runs.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }
        #endregion

        #region Excluir

        /// <summary>
        /// Excluir
        /// </summary>
        /// <param name="serieEmissaoEmissaoValorMobiliario">Objeto serieEmissaoEmissaoValorMobiliario</param>
        public void Excluir(SerieEmissaoValorMobiliario serieEmissaoEmissaoValorMobiliario)
        {
            // A null entity throws before the try block, so FecharConexao does not run.
            if (serieEmissaoEmissaoValorMobiliario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE FROM TFRESERI_EMIS_VLMO ");
                // Both issue and series ids must match, so a series id filed under another issue
                // deletes nothing and raises no error.
                query.Append(" WHERE NUM_IDT_EMIS = @NumeroIdentificacaoEmissao AND NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoEmissao", serieEmissaoEmissaoValorMobiliario.EmissaoValorMobiliario);
                Database.AddInParameter("@NumeroIdentificacaoSerie", serieEmissaoEmissaoValorMobiliario.NumeroIdentificacaoSerie);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Excluir todas as series dos documentos filhos
        /// </summary>
        /// <param name="numeroSequencialDocto">Número Sequencial do Documento</param>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE FROM TFRESERI_EMIS_VLMO ");
                // Deletes by document rather than by issue. The subquery collects the NUM_IDT_VLMO
                // values that TFREVLMO_FRML_SCRD holds for the document, and every series row
                // carrying one of them is removed.
                query.Append("  WHERE NUM_IDT_VLMO IN (SELECT A.NUM_IDT_VLMO FROM TFREVLMO_FRML_SCRD A WHERE A.NUM_SEQ_DOCM = @NumeroSequencialDocumento) ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
                Database.ExecuteNonQuery();

            }
            catch 
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region Atualizar

        /// <summary>
        /// Atualizar Serie da Emissao Valor Mobiliario
        /// </summary>
        /// <param name="serieEmissaoEmissaoValorMobiliario">Objeto serieEmissaoEmissaoValorMobiliario</param>
        public void Atualizar(SerieEmissaoValorMobiliario serieEmissaoEmissaoValorMobiliario)
        {
            // A null entity throws before any command is built.
            if (serieEmissaoEmissaoValorMobiliario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" UPDATE TFRESERI_EMIS_VLMO SET ");
                // Only the name changes. The two ids serve only to locate the row and are never
                // rewritten.
                query.Append(" NOME_SERI_EMIS = @NomeSerie ");
                query.Append(" WHERE NUM_IDT_EMIS = @NumeroIdentificacaoEmissao AND NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NomeSerie", serieEmissaoEmissaoValorMobiliario.NomeSerie);                
                Database.AddInParameter("@NumeroIdentificacaoEmissao", serieEmissaoEmissaoValorMobiliario.EmissaoValorMobiliario);                
                Database.AddInParameter("@NumeroIdentificacaoSerie", serieEmissaoEmissaoValorMobiliario.NumeroIdentificacaoSerie);                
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

        #region Listar

        /// <summary>
        /// Selecionar Série
        /// </summary>
        /// <param name="numeroIdentificacaoEmissao">Número identificador da emissao</param>
        /// <param name="numeroIdentificacaoSerie">Número identificador da serie</param>
        /// <returns>Série encontrada</returns>
        public SerieEmissaoValorMobiliario Selecionar(int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            SerieEmissaoValorMobiliario emissaoVlMbl = null;            

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                // Columns are aliased to the entity's property names, and the reader below indexes
                // by these aliases. Renaming an alias requires changing the matching dr[...]
                // lookup.
                query.Append(" NUM_IDT_SERI_EMIS NumeroIdentificacaoSerie, ");
                query.Append(" NUM_IDT_EMIS NumeroIdentificacaoEmissao, ");
                query.Append(" NOME_SERI_EMIS NomeSerie ");
                query.Append(" FROM TFRESERI_EMIS_VLMO ");
                query.Append(" WHERE NUM_IDT_EMIS = @NumeroIdentificacaoEmissao AND NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoEmissao", numeroIdentificacaoEmissao);
                Database.AddInParameter("@NumeroIdentificacaoSerie", numeroIdentificacaoSerie);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read. When no row matches the pair of ids, the method
                    // returns null.
                    if (dr.Read())
                    {
                        emissaoVlMbl = new SerieEmissaoValorMobiliario();
                        // Both ids are parsed from their text without a DBNull check. Only the
                        // name is checked, and it keeps its default when the column is DBNull.
                        emissaoVlMbl.EmissaoValorMobiliario = int.Parse(dr["NumeroIdentificacaoEmissao"].ToString());
                        emissaoVlMbl.NumeroIdentificacaoSerie = int.Parse(dr["NumeroIdentificacaoSerie"].ToString());

                        if (dr["NomeSerie"] != DBNull.Value)
                        {
                            emissaoVlMbl.NomeSerie = dr["NomeSerie"].ToString();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return emissaoVlMbl;
        }

        /// <summary>
        /// Listar dados series
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliaro">Numero identificacao emissao valor mobiliario</param>
        /// <param name="ordemDecrescente">Ordem decrescente da ordenação</param>
        /// <returns>Séries encontradas</returns>
        public List<SerieEmissaoValorMobiliario> Listar(int numeroIdentificacaoValorMobiliaro, Boolean ordemDecrescente)
        {
            SerieEmissaoValorMobiliario emissaoVlMbl = null;
            List<SerieEmissaoValorMobiliario> listaEmissaoVlMbl = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_IDT_SERI_EMIS NumeroIdentificacaoSerie, ");
                query.Append(" NUM_IDT_EMIS NumeroIdentificacaoEmissao, ");
                query.Append(" NOME_SERI_EMIS NomeSerie ");
                query.Append(" FROM TFRESERI_EMIS_VLMO ");
                query.Append(" WHERE NUM_IDT_EMIS = @NumeroIdentificacaoEmissao");
                // Left-pads the name with zeros and keeps its last 30 characters so that numeric
                // names sort by value. "2" becomes 30 zeros plus "2", 31 characters, and substring
                // from position 31-29=2 for 30 characters gives 29 zeros and "2", which sorts
                // before 28 zeros and "10". A name longer than 30 characters is compared only by
                // its last 30.
                query.Append(" ORDER BY substring('000000000000000000000000000000' + NOME_SERI_EMIS,len('000000000000000000000000000000' + NOME_SERI_EMIS)-29,30) ");

                if (ordemDecrescente)
                {
                    // DESC is appended after the sort expression, which reverses the padded order
                    // so "10" comes before "2".
                    query.Append(" DESC ");
                }

                Database.CreateSqlStringCommand(query.ToString());                
                Database.AddInParameter("@NumeroIdentificacaoEmissao", numeroIdentificacaoValorMobiliaro);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The list is created at the first row, so an issue with no series returns
                        // null rather than an empty list, unlike the responsible listing.
                        if (listaEmissaoVlMbl == null)
                        {
                            listaEmissaoVlMbl = new List<SerieEmissaoValorMobiliario>();
                        }

                        emissaoVlMbl = new SerieEmissaoValorMobiliario();
                        // Each row builds a new entity, so the shared variable never aliases an
                        // item already added to the list.
                        emissaoVlMbl.EmissaoValorMobiliario = int.Parse(dr["NumeroIdentificacaoEmissao"].ToString());
                        emissaoVlMbl.NumeroIdentificacaoSerie = int.Parse(dr["NumeroIdentificacaoSerie"].ToString());

                        if (dr["NomeSerie"] != DBNull.Value)
                        {
                            emissaoVlMbl.NomeSerie = dr["NomeSerie"].ToString();
                        }

                        listaEmissaoVlMbl.Add(emissaoVlMbl);
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, and FecharConexao still runs in the finally block.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return listaEmissaoVlMbl;
        }

        #endregion

        #region Dispose
        
        /// <summary>
        /// Método que efetua o Dispose (Liberação de Resources)
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed cleanup runs only on an explicit Dispose, where disposing is true, and
                // only while _isDisposed is false.
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Gerenciado
                        // libera a conexão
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
                // The base class is disposed even if closing the connection throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Fecha a conexão
        /// </summary>
        private void FecharConexao()
        {
            // Closes _conexao only when it is set and still open, so repeated calls after each
            // command and on Dispose do nothing further.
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
