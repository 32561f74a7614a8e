/*
 * Manages the debtor and co-obligor entries of a security document in table TFREINDA_DEVE_CBRD,
 * where one document can have many rows, each holding a name and a debt value. Writes cover
 * insert, update by entry key, and delete either by name or for the whole document. Reads fetch
 * one entry, list all entries of a document, or count them. Each method builds SQL in a
 * StringBuilder, passes it with named parameters to the shared Database object, executes, and
 * closes the connection in a finally block, rethrowing any error unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for TFREINDA_DEVE_CBRD, guarded by the same signature check as
    /// DadosOperacaoDados.
    /// </summary>
    public class IndicacaoDevedorCoobrigadoDados : DadosBase
    {
        /// <summary>
        /// Compared with exact, case-sensitive equality in the constructor; a mismatch throws after
        /// the base constructor has already run.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private IDbConnection _conexao;
        /// <summary>
        /// Starts false through this initializer, since the constructor does not set it; Dispose
        /// closes the connection only while it is false.
        /// </summary>
        bool _isDisposed = false;

        /// <summary>
        /// Passes database and signature to the base, then sets Database for the query methods
        /// before checking the signature.
        /// </summary>
        public IndicacaoDevedorCoobrigadoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            Database = database;
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método usado para persistir os dados do objeto no banco de dados.
        /// </summary>
        /// <param name="indicacaoDevedorCoobrigado">Objeto que possui os dados que deverão ser persistidos.</param>
        public void Salvar(IndicacaoDevedorCoobrigado indicacaoDevedorCoobrigado)
        {
            // Null is rejected before the try block, so no command is built and FecharConexao is
            // not called.
            if (indicacaoDevedorCoobrigado == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // The insert leaves out NUM_IDT_INDA_DEVE, the key that Atualizar and Selecionar
                // match on, so this method does not supply it; a caller that needs it has to read
                // the row back, for example through Listar.
                query.Append(" INSERT INTO TFREINDA_DEVE_CBRD ( ");
                query.Append(" NOME_DEVE_CBRD, ");
                query.Append(" VAL_DVDA_DEVE_CBRD, ");
                query.Append(" NUM_IDT_VLMO ");
                query.Append(" ) VALUES ( ");
                query.Append(" @NomeDevedorCoobrigado, ");
                query.Append(" @ValorDividaDevedorCoobrigado, ");
                query.Append(" @NumeroIdentificacaoValorMobiliario ");
                query.Append(" ) ");
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NomeDevedorCoobrigado", indicacaoDevedorCoobrigado.NomeDevedorCoobrigado);
                // Rounded to 10 decimal places, half-to-even, so 123.456789012345 is stored as
                // 123.4567890123.
                Database.AddInParameter("@ValorDividaDevedorCoobrigado", Decimal.Round(indicacaoDevedorCoobrigado.ValorDividaDevedorCoobrigado, 10));
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", indicacaoDevedorCoobrigado.NumeroIdentificacaoValorMobiliario);
                Database.ExecuteNonQuery();
            }
            catch
            {

                // Bare throw rethrows with the original stack trace after the finally block has
                // closed the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            } 
        }

        /// <summary>
        /// Método usado excluir os dados do objeto no banco de dados.
        /// </summary>
        /// <param name="indicacaoDevedorCoobrigado">Objeto que possui os dados que deverão ser excluídos.</param>
        public void Excluir(IndicacaoDevedorCoobrigado indicacaoDevedorCoobrigado)
        {
            if (indicacaoDevedorCoobrigado == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // Deletes by document and exact name rather than by entry key, so two entries of
                // the same document with the same name are removed together.
                query.Append(" DELETE FROM TFREINDA_DEVE_CBRD ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                query.Append(" AND NOME_DEVE_CBRD  = @NomeDevedorCoobrigado ");
                
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", indicacaoDevedorCoobrigado.NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@NomeDevedorCoobrigado", indicacaoDevedorCoobrigado.NomeDevedorCoobrigado);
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
        /// Método usado excluir os dados de indicação de devedor e coobrigado na base conforme o informado pelo parâmetro.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Identificador do documento.</param>
        public void Excluir(int numeroIdentificacaoValorMobiliario)
        {
            // Removes every entry of the document at once; a document with no entries deletes
            // nothing and raises no error here.
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE FROM TFREINDA_DEVE_CBRD ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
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
        /// Método usado para alterar os dados do objeto no banco de dados.
        /// </summary>
        /// <param name="indicacaoDevedorCoobrigado">Objeto que possui os dados que deverão ser alterados.</param>
        public void Atualizar(IndicacaoDevedorCoobrigado indicacaoDevedorCoobrigado)
        {
            if (indicacaoDevedorCoobrigado == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // Matches on the entry key within the document, so the name itself can be changed
                // here, unlike Excluir, which finds rows by name.
                query.Append(" UPDATE TFREINDA_DEVE_CBRD SET ");
                query.Append(" NOME_DEVE_CBRD = @NomeDevedorCoobrigado, ");
                query.Append(" VAL_DVDA_DEVE_CBRD = @ValorDividaDevedorCoobrigado ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                query.Append(" AND NUM_IDT_INDA_DEVE  = @NumeroIdentificacaoIndicacaoDevedor ");
                
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NomeDevedorCoobrigado", indicacaoDevedorCoobrigado.NomeDevedorCoobrigado);
                Database.AddInParameter("@ValorDividaDevedorCoobrigado", Decimal.Round(indicacaoDevedorCoobrigado.ValorDividaDevedorCoobrigado, 10));
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", indicacaoDevedorCoobrigado.NumeroIdentificacaoValorMobiliario);
                // The object must carry the stored entry key, as returned by Listar or Selecionar;
                // with any other key no row is updated, and the row count is not checked.
                Database.AddInParameter("@NumeroIdentificacaoIndicacaoDevedor", indicacaoDevedorCoobrigado.NumeroIdentificacaoIndicacaoDevedor);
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
        /// Método usado para retornar um objeto com os dados da indicação de devedor principal e coobrigado do banco.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Identificador do documento.</param>
        /// <param name="numeroIdentificacaoIndicacaoDevedor">Identificador da tabela.</param>
        /// <returns>Retorna null caso não encotre nenhum registro na tabela.</returns>
        public IndicacaoDevedorCoobrigado Selecionar(int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoIndicacaoDevedor)
        {
            // Stays null when no row matches both keys, which is the not-found result.
            IndicacaoDevedorCoobrigado retorno = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_IDT_INDA_DEVE  NumeroIdentificacaoIndicacaoDevedor, ");
                query.Append(" NOME_DEVE_CBRD  NomeDevedorCoobrigado, ");
                query.Append(" VAL_DVDA_DEVE_CBRD  ValorDividaDevedorCoobrigado, ");
                query.Append(" NUM_IDT_VLMO  NumeroIdentificacaoValorMobiliario ");
                query.Append(" FROM TFREINDA_DEVE_CBRD ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");
                // Both keys must match, so an entry key that belongs to another document returns
                // null.
                query.Append(" AND NUM_IDT_INDA_DEVE = @NumeroIdentificacaoIndicacaoDevedor");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@NumeroIdentificacaoIndicacaoDevedor", numeroIdentificacaoIndicacaoDevedor);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // At most the first row is read and mapped.
                    if (reader.Read())
                    {
                        retorno = new IndicacaoDevedorCoobrigado();
                        retorno.NumeroIdentificacaoIndicacaoDevedor = RetornarCampo(reader["NumeroIdentificacaoIndicacaoDevedor"], retorno.NumeroIdentificacaoIndicacaoDevedor);
                        retorno.NomeDevedorCoobrigado = RetornarCampo(reader["NomeDevedorCoobrigado"], retorno.NomeDevedorCoobrigado);
                        retorno.ValorDividaDevedorCoobrigado = RetornarCampo(reader["ValorDividaDevedorCoobrigado"], retorno.ValorDividaDevedorCoobrigado);
                        retorno.NumeroIdentificacaoValorMobiliario = RetornarCampo(reader["NumeroIdentificacaoValorMobiliario"], retorno.NumeroIdentificacaoValorMobiliario);    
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
            return retorno;
        }
        
        /// <summary>
        /// Método usado para listar as indicações de devedor principal e coobrigado no banco.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Identificador do documento.</param>
        /// <returns>Retorna null caso não encotre nenhum registro na tabela.</returns>
        public List<IndicacaoDevedorCoobrigado> Listar(int numeroIdentificacaoValorMobiliario)
        {
            // Holds only the entry being built; each loop pass creates a new object, so the list
            // never shares items.
            IndicacaoDevedorCoobrigado retorno = null;
            // Stays null until the first row is read, so a document with no entries returns null
            // rather than an empty list. For example, 0 rows give null and 3 rows give a list of
            // 3; callers must test for null before iterating.
            List<IndicacaoDevedorCoobrigado> listaIndDevCoobrigado = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_IDT_INDA_DEVE  NumeroIdentificacaoIndicacaoDevedor, ");
                query.Append(" NOME_DEVE_CBRD  NomeDevedorCoobrigado, ");
                query.Append(" VAL_DVDA_DEVE_CBRD  ValorDividaDevedorCoobrigado, ");
                query.Append(" NUM_IDT_VLMO  NumeroIdentificacaoValorMobiliario ");
                query.Append(" FROM TFREINDA_DEVE_CBRD ");
                // No ORDER BY is given, so list order is whatever order the database returns rows
                // in.
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (listaIndDevCoobrigado == null)
                        {
                            listaIndDevCoobrigado = new List<IndicacaoDevedorCoobrigado>();
                        }
                        retorno = new IndicacaoDevedorCoobrigado();
                        retorno.NumeroIdentificacaoIndicacaoDevedor = RetornarCampo(reader["NumeroIdentificacaoIndicacaoDevedor"], retorno.NumeroIdentificacaoIndicacaoDevedor);
                        retorno.NomeDevedorCoobrigado = RetornarCampo(reader["NomeDevedorCoobrigado"], retorno.NomeDevedorCoobrigado);
                        retorno.ValorDividaDevedorCoobrigado = RetornarCampo(reader["ValorDividaDevedorCoobrigado"], retorno.ValorDividaDevedorCoobrigado);
                        retorno.NumeroIdentificacaoValorMobiliario = RetornarCampo(reader["NumeroIdentificacaoValorMobiliario"], retorno.NumeroIdentificacaoValorMobiliario);
                        listaIndDevCoobrigado.Add(retorno);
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
            return listaIndDevCoobrigado;
        }

        /// <summary>
        /// Método para saber a quantidade de registros para o documento informado.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador do documento.</param>
        /// <returns>Quantidade de registros.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long retorno = -1;
            try
            {
                StringBuilder query = new StringBuilder();
                // COUNT(*) always yields one row, so a document with no entries gives 0.
                query.Append(" SELECT COUNT(*) ");
                query.Append(" FROM TFREINDA_DEVE_CBRD ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroSequencialDocumento);
                // The count is parsed from its string form, so 5 becomes "5" and then 5L; the -1
                // start value is never returned because any failure is rethrown.
                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Closes the connection only on disposing true with _isDisposed false; base.Dispose runs
        /// in finally, so base cleanup happens even when closing throws.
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
        /// Closes _conexao only when it exists and is not already Closed, so the repeated calls
        /// from each finally block and from Dispose do nothing after the first close.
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
    }
}
