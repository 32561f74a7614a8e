/*
 * Reads localized literal texts from the database: the title and full description that a literal
 * name has for an operating-system language code and a literal version, plus the literal version
 * currently marked active. Each query method builds a parameterized SQL string, hands it to the
 * inherited Database object, adds its parameters, executes a reader and maps each row to a Literal
 * or VersaoLiteral. The literal queries join the title table to the literal table on both code and
 * version, and to the language table on language code. Every query method calls FecharConexao in a
 * finally block, and Dispose calls it too, so the close check runs whether the query succeeds or
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for literals; construction only succeeds when the caller passes the same
    /// signature held in ASSINATURA.
    /// </summary>
    public class LiteralDados : DadosBase
    {
        /// <summary>
        /// Signature the constructor checks the caller's value against; the comparison is ordinal
        /// string equality, so case and every character must match.
        /// </summary>
        private const string ASSINATURA = "2C975A60-0FD6-4fe9-A8BC-E1F43F0F69DB";
        /// <summary>
        /// Connection checked by FecharConexao, which closes it only when it is set and not already
        /// closed.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// Read by Dispose, which skips closing the connection when this flag is true.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor da classe responsável pela transferência de dados entre a aplicação e a base de dados
        /// </summary>
        /// <param name="database">Database padrão</param>
        /// <param name="assinatura">atributo obrigatório para DLL de acesso a dados</param>
        public LiteralDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same value before this check; a
            // mismatch, including a null or differently cased value, aborts construction with an
            // exception.
            if (LiteralDados.ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Método para buscar um Literal a partir de um nome e da versão do literal
        /// </summary>
        /// <remarks>
        ///Método para buscar um Literal a partir de um nome e da versão do literal
        /// </remarks>
        /// <param name="idioma">Idioma para qual o literal será buscado</param>
        /// <param name="nomeLiteral">Nome do literal no banco de dados</param>
        /// <param name="numeroVersaoLiteral">Versão do literal para usar na busca</param>
        /// <returns>Literal</returns>
        public Literal Selecionar(string idioma, string nomeLiteral, Int16 numeroVersaoLiteral)
        {
            // Stays null when the query returns no row, which is how callers learn that no literal
            // matches the name, language and version.
            Literal literal = null;
            
                // The catch only rethrows the original exception; the finally block is what
                // matters, closing the connection on both success and failure.
                try
                {
                    //Montando o comando
                    StringBuilder sql = new StringBuilder();
                    sql.Append("SELECT");
                    sql.Append(" TituloLiteral.COD_IDIO AS CodigoIdioma");
                    sql.Append(", TituloLiteral.COD_LITE AS CodigoLiteral");
                    sql.Append(", Literal.NOME_LITE AS NomeLiteral");
                    sql.Append(", TituloLiteral.NUM_VERS_LITE AS NumeroVersaoLiteral");
                    sql.Append(", TituloLiteral.NOME_TITU_LITE AS DescricaoLiteral");
                    sql.Append(", TituloLiteral.DESC_LITE AS DescricaoCompletaLiteral");
                    sql.Append(", Literal.NUM_IDT_AJUD AS IdentificadorAjuda");
                    sql.Append(" FROM TFRETITU_LITE TituloLiteral");
                    sql.Append(" INNER JOIN TFRELITE Literal");
                    sql.Append(" ON TituloLiteral.COD_LITE = Literal.COD_LITE");
                    sql.Append(" AND TituloLiteral.NUM_VERS_LITE = Literal.NUM_VERS_LITE");
                    sql.Append(" INNER JOIN TFREIDIO IDIOMA");
                    sql.Append(" ON TituloLiteral.COD_IDIO = IDIOMA.COD_IDIO");
                    // Filters by the operating-system language code (COD_IDIO_SO), not the
                    // internal COD_IDIO, so callers pass a system-style code string; the internal
                    // code comes back as CodigoIdioma.
                    sql.Append(" WHERE IDIOMA.COD_IDIO_SO = @Idioma ");
                    sql.Append(" AND Literal.NOME_LITE = @NomeLiteral ");
                    sql.Append(" AND TituloLiteral.NUM_VERS_LITE = @NumeroVersaoLiteral");

                    // Same sequence as the other queries: create the command from the SQL text,
                    // add the parameters named in it, then execute.
                    Database.CreateSqlStringCommand(sql.ToString());

                    Database.AddInParameter("@Idioma", idioma);
                    // Names of 100 characters or more are cut to their first 100, e.g. a
                    // 130-character name is sent as its first 100 characters, while a name of
                    // exactly 100 stays unchanged. A null name throws here on the Length access
                    // before any query runs.
                    if (nomeLiteral.Length >= 100)
                        nomeLiteral = nomeLiteral.Substring(0, 100);
                    Database.AddInParameter("@NomeLiteral", nomeLiteral);
                    Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral);

                    // The using block disposes the reader before the finally block calls
                    // FecharConexao.
                    using (IDataReader dr = Database.ExecuteReader())
                    {

                        //Populando o objeto de retorno
                        while (dr.Read())
                        {
                            // A new Literal is built per row and replaces the previous one, so if
                            // several rows match, the last one read is returned.
                            literal = new Literal();
                            // A database null comes back as DBNull, whose ToString is the empty
                            // string, so the empty-string test also skips null columns and leaves
                            // the property at whatever the Literal constructor set. CodigoLiteral
                            // is selected but not mapped.
                            if (dr["CodigoIdioma"] != null && dr["CodigoIdioma"].ToString() != "")
                                literal.Idioma.CodigoIdioma = Int32.Parse(dr["CodigoIdioma"].ToString(), Idioma.Cultura);
                            if (dr["NomeLiteral"] != null && dr["NomeLiteral"].ToString() != "")
                                literal.NomeLiteral = dr["NomeLiteral"].ToString();
                            if (dr["NumeroVersaoLiteral"] != null && dr["NumeroVersaoLiteral"].ToString() != "")
                                literal.VersaoLiteral.NumeroVersaoLiteral = Int16.Parse(dr["NumeroVersaoLiteral"].ToString());
                            if (dr["DescricaoLiteral"] != null && dr["DescricaoLiteral"].ToString() != "")
                                literal.DescricaoLiteral = dr["DescricaoLiteral"].ToString();
                            if (dr["DescricaoCompletaLiteral"] != null && dr["DescricaoCompletaLiteral"].ToString() != "")
                                literal.DescricaoCompletaLiteral = dr["DescricaoCompletaLiteral"].ToString();
                            if (dr["IdentificadorAjuda"] != null && dr["IdentificadorAjuda"].ToString() != "")
                                literal.IdentificadorAjuda = Int32.Parse(dr["IdentificadorAjuda"].ToString(), Idioma.Cultura);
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
            return literal;
        }

        /// <summary>
        /// Método para buscar os literais de acordo com alguns parametros
        /// </summary>
        /// <remarks>
        /// Método para buscar os literais de acordo com alguns parametros (literal(nome), idioma e versao do literal)
        /// </remarks>
        /// <param name="idioma">Idioma para qual os catalogos serão buscados</param>
        /// <param name="literais">Nomes dos literais para busca</param>
        /// <param name="numeroVersaoLiteral">Versão dos literais para usar na busca</param>
        /// <returns>Lista de Literal</returns>
        public List<Literal> Listar(string idioma, List<ControlePorLiteral> literais, Int16 numeroVersaoLiteral)
        {
            // Holds only the row currently being mapped; each instance is added to the returned
            // list.
            Literal literal = null;
            // Returned even when no row matches, so this overload gives callers an empty list
            // rather than null.
            List<Literal> _literais = new List<Literal>();
            
                try
                {
                    StringBuilder sql = new StringBuilder();
                    sql.Append("SELECT");
                    sql.Append(" TituloLiteral.NOME_TITU_LITE AS DescricaoLiteral");
                    sql.Append(", TituloLiteral.DESC_LITE AS DescricaoCompletaLiteral");
                    sql.Append(", Literal.NOME_LITE AS Nomeliteral");
                    sql.Append(" FROM TFRETITU_LITE TituloLiteral");
                    sql.Append(" INNER JOIN TFRELITE Literal");
                    sql.Append(" ON TituloLiteral.COD_LITE = Literal.COD_LITE");
                    sql.Append(" AND TituloLiteral.NUM_VERS_LITE = Literal.NUM_VERS_LITE");
                    sql.Append(" INNER JOIN TFREIDIO IDIOMA");
                    sql.Append(" ON TituloLiteral.COD_IDIO = IDIOMA.COD_IDIO");
                    sql.Append(" WHERE IDIOMA.COD_IDIO_SO = @Idioma ");
                    sql.Append(" AND TituloLiteral.NUM_VERS_LITE = @NumeroVersaoLiteral");
                    // The IN list gets one placeholder per entry of literais, so the names travel
                    // as parameters and the parameter count grows with the list.
                    sql.Append(" AND Literal.NOME_LITE in(");
                    // For three entries the loop appends @Literal0,@Literal1,@Literal2, and the
                    // SQL ends as in(@Literal0,@Literal1,@Literal2 ).
                    int indice = 0;
                    foreach (ControlePorLiteral literalAux in literais)
                    {
                        if (indice == 0)
                            sql.Append("@Literal" + indice);
                        else
                            sql.Append(",@Literal" + indice);
                        indice++;
                        
                    }
                    sql.Append(" )");

                    Database.CreateSqlStringCommand(sql.ToString());
                    Database.AddInParameter("@Idioma", idioma);
                    Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral);
                    // The index is reset so this second pass produces the same names, in the same
                    // order, as the placeholders appended above; the two loops must stay in step.
                    indice = 0;
                    foreach (ControlePorLiteral literalAux in literais)
                    {
                        // Concatenating with an empty string passes the value as a string, and a
                        // null Literal becomes an empty string.
                        Database.AddInParameter("@Literal" + indice, "" + literalAux.Literal);
                        indice++;
                    }

                    using (IDataReader dr = Database.ExecuteReader())
                    {

                        //Populando o objeto de retorno
                        while (dr.Read())
                        {
                            // Only the two descriptions and the name are selected, so the language
                            // and version of each Literal stay at their defaults; callers can
                            // match results to their requests by NomeLiteral.
                            literal = new Literal();
                            if (dr["DescricaoLiteral"] != null && dr["DescricaoLiteral"].ToString() != "")
                                literal.DescricaoLiteral = dr["DescricaoLiteral"].ToString();
                            if (dr["DescricaoCompletaLiteral"] != null && dr["DescricaoCompletaLiteral"].ToString() != "")
                                literal.DescricaoCompletaLiteral = dr["DescricaoCompletaLiteral"].ToString();
                            // The key matches the alias Nomeliteral, spelled with a lowercase l,
                            // in this query's SELECT.
                            if (dr["Nomeliteral"] != null && dr["Nomeliteral"].ToString() != "")
                                literal.NomeLiteral = dr["Nomeliteral"].ToString();
                            _literais.Add(literal);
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
            return _literais;
        }

        /// <summary>
        /// Método para buscar os literais de acordo com a idioma e a versão passados
        /// </summary>
        /// <remarks>
        /// Método para buscar os literais de acordo com a idioma e a versão passados
        /// </remarks> 
        /// <param name="idioma">Idioma para qual os catalogos serão buscados</param>
        /// <param name="numeroVersaoLiteral">Versão dos literais para usar na busca</param>
        /// <returns>Lista de Literal</returns>
        public List<Literal> Listar(string idioma, Int16 numeroVersaoLiteral)
        {
            Literal literal = null;
            // Returned as an empty list when no row matches.
            List<Literal> literais = new List<Literal>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT");
                sql.Append(" TituloLiteral.NOME_TITU_LITE AS DescricaoLiteral");
                sql.Append(", TituloLiteral.DESC_LITE AS DescricaoCompletaLiteral");
                sql.Append(", Literal.NOME_LITE AS Nomeliteral");
                // Unlike the overload above, this one also selects the language name, system code,
                // internal code and version, so each returned Literal carries its own language and
                // version details.
                sql.Append(", IDIOMA.Nome_idio as idioma");
                sql.Append(", IDIOMA.COD_IDIO_SO as idiomaSo");
                sql.Append(", IDIOMA.COD_IDIO as codIdioma");
                sql.Append(", TituloLiteral.NUM_VERS_LITE as VersaoLiteral");
                sql.Append(" FROM TFRETITU_LITE TituloLiteral");
                sql.Append(" INNER JOIN TFRELITE Literal");
                sql.Append(" ON TituloLiteral.COD_LITE = Literal.COD_LITE");
                sql.Append(" AND TituloLiteral.NUM_VERS_LITE = Literal.NUM_VERS_LITE");
                sql.Append(" INNER JOIN TFREIDIO IDIOMA");
                sql.Append(" ON TituloLiteral.COD_IDIO = IDIOMA.COD_IDIO");
                sql.Append(" WHERE IDIOMA.COD_IDIO_SO = @Idioma ");
                sql.Append(" AND TituloLiteral.NUM_VERS_LITE = @NumeroVersaoLiteral");
                
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@Idioma", idioma);
                Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral);

                using (IDataReader dr = Database.ExecuteReader())
                {

                    //Populando o objeto de retorno
                    while (dr.Read())
                    {
                        literal = new Literal();
                        if (dr["DescricaoLiteral"] != null && dr["DescricaoLiteral"].ToString() != "")
                            literal.DescricaoLiteral = dr["DescricaoLiteral"].ToString();
                        if (dr["DescricaoCompletaLiteral"] != null && dr["DescricaoCompletaLiteral"].ToString() != "")
                            literal.DescricaoCompletaLiteral = dr["DescricaoCompletaLiteral"].ToString();
                        if (dr["Nomeliteral"] != null && dr["Nomeliteral"].ToString() != "")
                            literal.NomeLiteral = dr["Nomeliteral"].ToString();
                        if (dr["idiomaSo"] != null && dr["idiomaSo"].ToString() != "")
                            literal.Idioma.CodigoIdiomaSistemaOperacional = dr["idiomaSo"].ToString();
                        if (dr["idioma"] != null && dr["idioma"].ToString() != "")
                            literal.Idioma.NomeIdioma = dr["idioma"].ToString();
                        // The internal language code is parsed with the current culture here, not
                        // with Idioma.Cultura as in Selecionar.
                        if (dr["CodIdioma"] != null && dr["CodIdioma"].ToString() != "")
                            literal.Idioma.CodigoIdioma = Int32.Parse(dr["CodIdioma"].ToString());
                        if (dr["VersaoLiteral"] != null && dr["VersaoLiteral"].ToString() != "")
                            literal.VersaoLiteral.NumeroVersaoLiteral = Int16.Parse(dr["VersaoLiteral"].ToString());
                        literais.Add(literal);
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
            
            return literais;
        }

        /// <summary>
        /// Método para buscar a versão ativo para literal
        /// </summary>
        /// <remarks>
        /// Método para buscar a versão ativo para literal
        /// </remarks>
        /// <returns>VersaoLiteral</returns>
        public VersaoLiteral SelecionarVersao()
        {
            // Stays null when no version is marked active.
            VersaoLiteral versao = null;
            
                try
                {                                        
                    StringBuilder sql = new StringBuilder();
                    sql.Append("SELECT");
                    sql.Append(" VersaoLiteral.NUM_VERS_LITE as NumeroVersaoLiteral");
                    sql.Append(" FROM");
                    sql.Append(" TFREVERS_LITE VersaoLiteral");
                    sql.Append(" WHERE");
                    // Only versions flagged active are read; no ORDER BY is given, so if more than
                    // one is flagged, which one is returned depends on the row order the database
                    // delivers.
                    sql.Append(" IND_VERS_LITE_ATVA = 1");

                    Database.CreateSqlStringCommand(sql.ToString());


                    using (IDataReader dr = Database.ExecuteReader())
                    {

                        //Populando o objeto de retorno
                        while (dr.Read())
                        {
                            // Each row replaces the previous result, so only the last row read is
                            // returned.
                            versao = new VersaoLiteral();
                            // Parsed without an empty check; a database null becomes an empty
                            // string, which short.Parse rejects with FormatException.
                            versao.NumeroVersaoLiteral = short.Parse(dr["NumeroVersaoLiteral"].ToString());
                            // Set to true directly because the WHERE clause already limits the
                            // rows to active versions.
                            versao.IndicadorVersaoLiteralAtivo = true;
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
            
            return versao;
        }

        /// <summary>
        /// Dispose método derivado
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The catch only rethrows; the finally makes sure base.Dispose runs even if closing
            // the connection throws.
            try
            {
                // The connection is closed only on an explicit dispose (disposing true), not when
                // called with false.
                if (!_isDisposed)
                    if (disposing)
                        FecharConexao();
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
        /// Método para fechar conexão
        /// </summary>
        private void FecharConexao()
        {
            // Closing is skipped when there is no connection or it is already closed, so the
            // repeated calls from each method's finally block and from Dispose do nothing extra.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
                _conexao.Close();
        }
    }
}
