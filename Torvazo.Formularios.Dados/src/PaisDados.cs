/*
 * Reads and inserts country rows in the AFREOUTR_PAIS table through the inherited Database object.
 * Salvar first calls Selecionar to look the country up by name, or by code when the name is empty.
 * It inserts a new row only when nothing is found, then reads the generated key back with SELECT
 * @@Identity. Each public method builds its SQL text, creates the command, adds parameters and
 * executes, in that order. Each also calls FecharConexao in a finally block, so the connection is
 * closed whether the query succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class PaisDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// Compared with the signature passed to the constructor; any other string makes
        /// construction throw.
        /// </summary>
        private const String ASSINATURA = "26A7B382-0003-45d4-A95E-7A0F8AF717BB";

        #endregion

        #region Propriedades

        /// <summary>
        /// Closed by FecharConexao when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;

        private Boolean _isDisposed = false;

        #endregion

        #region Construtor

        public PaisDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            Database = database;

            // The check runs after the base constructor and the Database assignment, so a mismatch
            // throws only once that setup has already run.
            if ( ASSINATURA != assinatura )
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns the same Pais instance it was given, with CodigoPais filled in either from the
        /// existing row or from the newly generated key. A null argument throws before any query
        /// runs, and a null NomePais throws on Trim. Example: NomePais "  Brasil " is looked up as
        /// "Brasil" and matches a stored "BRASIL" through the UPPER comparison in Selecionar, so
        /// nothing is inserted.
        /// </summary>
        public Pais Salvar(Pais pais)
        {
            if (pais == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // If the trimmed name is empty, Selecionar looks the country up by CodigoPais
                // instead of by name.
                Pais paisAux = Selecionar(pais.CodigoPais, pais.NomePais.Trim());

                // When a match exists, the stored code is copied into the argument before it is
                // returned.
                if (paisAux == null)
                {
                    // Only the name is inserted; the database generates COD_OUTR_PAIS, and the
                    // code reads it back below.
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append("INSERT INTO");
                    stringBuilder.Append(" AFREOUTR_PAIS");
                    stringBuilder.Append("( NOME_OUTR_PAIS)");
                    stringBuilder.Append(" VALUES");
                    stringBuilder.Append("( @NomePais) ");

                    Database.CreateSqlStringCommand(stringBuilder.ToString());

                    Database.AddInParameter("@NomePais", pais.NomePais);

                    Database.ExecuteNonQuery();

                    // @@Identity gives the last identity value generated in the session, which is
                    // why it runs directly after the insert; the scalar is converted to text and
                    // parsed with Idioma.Cultura.
                    Database.CreateSqlStringCommand("Select @@Identity");
                    pais.CodigoPais = Int32.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
                    // Set only for a newly inserted country; when a match exists, the argument
                    // keeps whatever value the caller gave this flag.
                    pais.IndicadorUtilizacaoTabelaAuxiliar = true;
                }
                else
                {
                    pais.CodigoPais = paisAux.CodigoPais;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, and the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return pais;
        }

        /// <summary>
        /// Seleciona país pelo nome ou, se o nome não for informado, pelo código
        /// </summary>
        /// <param name="codigoPais">Código do país</param>
        /// <param name="nomePais">Nome do país</param>
        /// <returns>País</returns>
        public Pais Selecionar(Int32 codigoPais, String nomePais)
        {
            Pais pais = null;

            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT");
                stringBuilder.Append(" COD_OUTR_PAIS CodigoPais");
                stringBuilder.Append(", NOME_OUTR_PAIS NomePais ");
                stringBuilder.Append(" FROM");
                stringBuilder.Append(" AFREOUTR_PAIS ");
                stringBuilder.Append(" WHERE");


                // A null or empty name selects the lookup by code. Any other name switches to a
                // case-insensitive name match and ignores codigoPais.
                if ( string.IsNullOrEmpty(nomePais) )
                {
                    stringBuilder.Append(" COD_OUTR_PAIS = @CodigoPais");
                }
                else
                {
                    stringBuilder.Append(" UPPER(NOME_OUTR_PAIS) = UPPER(@NomePais)");
                }

                Database.CreateSqlStringCommand(stringBuilder.ToString());

                // Repeats the test above so the parameter added always matches the placeholder
                // written into the SQL.
                if (string.IsNullOrEmpty( nomePais ))
                {
                    Database.AddInParameter("@CodigoPais", codigoPais);
                }
                else 
                {
                    Database.AddInParameter("@NomePais", nomePais);
                }

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is read; when the query returns no row, pais stays null
                    // and null is returned.
                    if (dataReader.Read())
                    {
                        pais = new Pais();

                        if (dataReader["CodigoPais"] != null)
                        {
                            pais.CodigoPais = Int32.Parse(dataReader["CodigoPais"].ToString(), Idioma.Cultura);
                        }

                        pais.NomePais = dataReader["NomePais"].ToString();
                        pais.IndicadorUtilizacaoTabelaAuxiliar = true;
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

            return pais;
        }

        /// <summary>
        /// Returns every row of the table with no filter and no ORDER BY. When the table is empty
        /// the result is an empty list, not null. Unlike Selecionar, it leaves
        /// IndicadorUtilizacaoTabelaAuxiliar unset.
        /// </summary>
        public IList<Pais> Listar()
        {
            IList<Pais> PaiseListar = null;

            Pais pais = null;

            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT");
                stringBuilder.Append(" COD_OUTR_PAIS CodigoPais");
                stringBuilder.Append(", NOME_OUTR_PAIS NomePais ");
                stringBuilder.Append(" FROM");
                stringBuilder.Append(" AFREOUTR_PAIS ");

                Database.CreateSqlStringCommand(stringBuilder.ToString());

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    PaiseListar = new List<Pais>();

                    while (dataReader.Read())
                    {
                        pais = new Pais();

                        if (dataReader["CodigoPais"] != null)
                        {
                            pais.CodigoPais = Int32.Parse(dataReader["CodigoPais"].ToString(), Idioma.Cultura);
                        }

                        pais.NomePais = dataReader["NomePais"].ToString();

                        PaiseListar.Add(pais);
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

            return PaiseListar;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false. base.Dispose
        /// runs in finally, so base cleanup happens even if closing throws.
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
        /// Does nothing when there is no connection or it is already closed, so every method can
        /// call it unconditionally from its finally block.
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
