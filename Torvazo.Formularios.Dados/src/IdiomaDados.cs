/*
 * Reads languages from the TFREIDIO table into Idioma objects, either one language by its code or
 * every row. Both queries follow the same sequence on the shared Database: create the SQL command,
 * add any parameters, then execute a reader and map each row. The constructor accepts only the
 * signature string held in the class constant. After each query, whether it succeeds or fails,
 * FecharConexao closes the _conexao field if it is set and open. Dispose does the same and then
 * calls the base Dispose even if closing throws.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;
using Torvazo.Formularios.Utilidades;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados para idomia.
    /// </summary>
    public class IdiomaDados : DadosBase
    {
        #region [CONSTANTES PRIVADAS]
        /// <summary>
        /// Value the assinatura constructor argument must equal; any other string makes
        /// construction throw.
        /// </summary>
        private const string ASSINATURA = "78EF6043-05F2-4b86-80E5-26F23D9AED33";
        #endregion

        #region [CONSTRUTORES PÚBLICOS]
        /// <summary>
        /// Construtor público de IdiomaDados.
        /// <param name="database">Database.</param>
        /// <param name="assinatura">Assinatura.</param>
        /// </summary>
        public IdiomaDados(Database database, string assinatura) : base(database, assinatura)
        {
            // Ordinal, case-sensitive check that runs after the base constructor has already
            // completed.
            if (ASSINATURA != assinatura) throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region [OUTROS ATRIBUTOS]
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false; 
        #endregion

        #region [MÉTODOS PÚBLICOS]

        /// <summary>
        /// Método responsável por selecionar um objeto da base de dados.
        /// <param name="codigoIdioma">Código idioma.</param>
        /// </summary>
        public Idioma Selecionar(string codigoIdioma)
        {
            // Stays null when no row matches the code, so an unknown language comes back as null
            // and not as an exception.
            Idioma idioma = null;
            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.Append("SELECT");
                scriptSql.Append(" Idioma.NOME_IDIO AS NomeIdioma");
                scriptSql.Append(", Idioma.COD_IDIO AS CodigoIdioma");
                scriptSql.Append(", Idioma.COD_IDIO_SO AS CodigoIdiomaSistemaOperacional");
                scriptSql.Append(" FROM");
                scriptSql.Append(" TFREIDIO Idioma");
                scriptSql.Append(" WHERE");
                // The code is sent as a parameter value, so its content is never spliced into the
                // SQL text.
                scriptSql.Append(" Idioma.COD_IDIO = @CodigoIdioma");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                // AddInParameter takes no command argument, so it relies on the command created by
                // the call just above.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; if the code matches several rows, the rest are
                    // ignored.
                    if (reader.Read())
                    {
                        idioma = new Idioma();
                        // Name and operating-system code are kept as text, so a NULL becomes an
                        // empty string. The numeric code goes through int.Parse and throws
                        // FormatException on NULL or non-numeric text.
                        idioma.NomeIdioma = reader["NomeIdioma"].ToString();
                        idioma.CodigoIdiomaSistemaOperacional = reader["CodigoIdiomaSistemaOperacional"].ToString();
                        idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return idioma;
        }

        /// <summary>
        /// Método responsável por listar objetos da base de dados.
        /// </summary>
        public IList<Idioma> Listar()
        {
            // Empty when the table has no rows; never null on a normal return.
            List<Idioma> idiomas = new List<Idioma>();
            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.Append("SELECT");
                scriptSql.Append(" Idioma.NOME_IDIO AS NomeIdioma");
                scriptSql.Append(", Idioma.COD_IDIO AS CodigoIdioma");
                scriptSql.Append(", Idioma.COD_IDIO_SO AS CodigoIdiomaSistemaOperacional");
                scriptSql.Append(" FROM");
                scriptSql.Append(" TFREIDIO Idioma");

                Database.CreateSqlStringCommand(scriptSql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Idioma idioma = new Idioma();
                        idioma.NomeIdioma = reader["NomeIdioma"].ToString();
                        idioma.CodigoIdiomaSistemaOperacional = reader["CodigoIdiomaSistemaOperacional"].ToString();
                        // A single unparsable code aborts the whole listing, and the partly filled
                        // list is lost because the exception propagates.
                        idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        idiomas.Add(idioma);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, keeping the original stack trace; the finally below still
                // closes the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return idiomas;
        }

        #endregion

        #region [MÉTODOS PROTEGIDOS]
        /// <summary>
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally makes base.Dispose run even if FecharConexao throws, and the catch
            // passes that error on unchanged.
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        this.FecharConexao();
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
        #endregion

        #region [MÉTODOS PRIVADOS]
        /// <summary>
        /// Método privado de fechar conexão com a base de dados
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection is held or it is already closed, so the repeated
            // calls from each query and from Dispose have no further effect.
            if (this._conexao != null)
            {
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }
        #endregion
    }
}
