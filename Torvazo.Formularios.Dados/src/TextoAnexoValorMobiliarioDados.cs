/*
 * Stores and reads the rows of table TFRETXT_ANEX_VLMO, texts attached to a valor mobiliário and
 * keyed by quadro, campo, grupo, item de texto livre and subcampo numbers. Each public method
 * builds its SQL in a StringBuilder, gives it to the inherited Database through
 * CreateSqlStringCommand, binds named values with AddInParameter and then executes it, so those
 * three calls happen in that order on the shared Database object. The read methods map the aliased
 * columns of a data reader onto new TextoAnexoValorMobiliario instances. Each of the seven data
 * methods closes the connection through FecharConexao in a finally block, and Dispose does the
 * same when called with disposing set to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access class for the attached texts: an instance can only be built with the matching
    /// signature string, and every command it runs goes through the Database held by the base
    /// class.
    /// </summary>
    public class TextoAnexoValorMobiliarioDados : DadosBase
    {
        /// <summary>
        /// Verificação para caso alguém venha ajustar o projeto ele saiba o que não fazer
        /// </summary>
        private const string ASSINATURA = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
        /// <summary>
        /// Variável para controlar a conexão do IDbConnection
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Indica se o objeto já foi descartado
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Utilizado para criar uma conexão manual com o Database.
        /// </summary>
        /// <param name="database">Objeto com informações de conexão com o banco de dados.</param>
        /// <param name="assinatura">Caso esteja ajustando o projeto informe a assinatura.</param>
        public TextoAnexoValorMobiliarioDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The signature must equal ASSINATURA exactly; any other value, null included, throws
            // a generic Exception. The base constructor has already run with the same arguments by
            // the time this check happens.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        /// <summary>
        /// Inclui o texto anexo no banco de dados.
        /// </summary>
        /// <param name="textoAnexoValorMobiliario">Objeto com informações do texto anexo.</param>
        public void Salvar(TextoAnexoValorMobiliario textoAnexoValorMobiliario)
        {
            // A null entity is rejected before the try block, so no command is created and the
            // finally below does not run.
            if (textoAnexoValorMobiliario == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            // The try/catch/finally shape is repeated in every data method: the catch rethrows,
            // and the finally closes the connection whatever the outcome.
            try
            {
                // cria a instrução SQL
                StringBuilder sql = new StringBuilder();

                // The INSERT names all eight columns, so every key column, NUM_ITEM_TXT_LIVR and
                // NUM_SUB_CAMP included, is written from the entity; the VALUES placeholders
                // follow the same column order.
                sql.Append("INSERT INTO");
                sql.Append(" TFRETXT_ANEX_VLMO");
                sql.Append("( TXT_DESC");
                sql.Append(", NUM_QDRO_RELC");
                sql.Append(", NUM_CAMP_RELC");
                sql.Append(", NUM_GRUP_RELC");
                sql.Append(", NUM_ITEM_TXT_LIVR");
                sql.Append(", NUM_SUB_CAMP");
                sql.Append(", NUM_IDT_VLMO");
                sql.Append(", COD_IDIO)");
                sql.Append(" VALUES");
                sql.Append("( @Texto");
                sql.Append(", @NumeroQuadroRelacionado");
                sql.Append(", @NumeroCampoRelacionado");
                sql.Append(", @NumeroGrupoRelacionado");
                sql.Append(", @NumeroItemTextoLivre");
                sql.Append(", @NumeroSubCampo");
                sql.Append(", @NumeroIdentificacaoValorMobiliario");
                sql.Append(", @CodigoIdioma)");

                // Prepares the command on the shared Database; the AddInParameter calls that
                // follow attach their values to it, so this call must come first.
                Database.CreateSqlStringCommand(sql.ToString());

                // Each placeholder name used in the SQL text needs one AddInParameter call with
                // exactly the same name; the values are taken from the entity as they are, with no
                // default except for the language code.
                Database.AddInParameter("@Texto", textoAnexoValorMobiliario.TextoDescricao);
                Database.AddInParameter("@NumeroQuadroRelacionado", textoAnexoValorMobiliario.NumeroQuadroRelacionado);
                Database.AddInParameter("@NumeroCampoRelacionado", textoAnexoValorMobiliario.NumeroCampoRelacionado);
                Database.AddInParameter("@NumeroGrupoRelacionado", textoAnexoValorMobiliario.NumeroGrupoRelacionado);
                Database.AddInParameter("@NumeroSubCampo", textoAnexoValorMobiliario.NumeroSubCampo);
                Database.AddInParameter("@NumeroItemTextoLivre", textoAnexoValorMobiliario.NumeroItemTextoLivre);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario);
                // A CodigoIdioma of 0 is treated as not set and stored as 1. For example, an
                // entity with CodigoIdioma 0 inserts COD_IDIO = 1, while 2 is stored as 2. Here
                // the default is passed as the integer 1.
                if (textoAnexoValorMobiliario.CodigoIdioma != 0)
                    Database.AddInParameter("@CodigoIdioma", textoAnexoValorMobiliario.CodigoIdioma);
                else
                    Database.AddInParameter("@CodigoIdioma", 1);
                // Runs the INSERT; any error raised by the database propagates to the caller after
                // the finally block has closed the connection.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows the same exception object, keeping its original stack trace.
                throw;
            }
            finally
            {
                // Runs whether the INSERT succeeded or threw.
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza texto anexo no banco de dados.
        /// </summary>
        /// <param name="textoAnexoValorMobiliario">Objeto com informações do texto anexo.</param>
        /// <param name="textoAnexoValorMobiliarioAnterior">Objeto com informações do texto anexo anterior(Colunas Primarias).</param>
        public void Atualizar(TextoAnexoValorMobiliario textoAnexoValorMobiliario, TextoAnexoValorMobiliario textoAnexoValorMobiliarioAnterior)
        {
            // Both the new values and the previous key values are required; either one being null
            // throws before any command is created.
            if ((textoAnexoValorMobiliario == null) || (textoAnexoValorMobiliarioAnterior == null))
                throw new Exception("Parâmetros não podem ser nulos!");

            try
            {
                // cria a instrução SQL
                StringBuilder sql = new StringBuilder();

                // The SET clause also rewrites the key columns, so the row is located by the
                // previous entity's key values and overwritten with the new entity's values. This
                // lets a caller move a text to another quadro, campo, grupo, item or subcampo in
                // one statement.
                sql.Append(" UPDATE TFRETXT_ANEX_VLMO SET ");
                sql.Append(" TXT_DESC = @Texto, ");
                sql.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionado, ");
                sql.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionado, ");
                sql.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionado, ");
                sql.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre, ");
                sql.Append(" NUM_SUB_CAMP = @NumeroSubCampo, ");
                sql.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario, ");
                sql.Append(" COD_IDIO = @CodigoIdioma ");
                // The WHERE compares six key columns but not COD_IDIO, so every row sharing those
                // six values is updated, whatever its language.
                sql.Append(" WHERE ");
                sql.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionadoAnterior AND ");
                sql.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionadoAnterior AND ");
                sql.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionadoAnterior AND ");
                sql.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivreAnterior AND ");
                sql.Append(" NUM_SUB_CAMP = @NumeroSubCampoAnterior AND ");
                sql.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliarioAnterior ");

                // Prepares the UPDATE before any parameter is added, as in Salvar.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@Texto", textoAnexoValorMobiliario.TextoDescricao);
                Database.AddInParameter("@NumeroQuadroRelacionado", textoAnexoValorMobiliario.NumeroQuadroRelacionado);
                Database.AddInParameter("@NumeroCampoRelacionado", textoAnexoValorMobiliario.NumeroCampoRelacionado);
                Database.AddInParameter("@NumeroGrupoRelacionado", textoAnexoValorMobiliario.NumeroGrupoRelacionado);
                Database.AddInParameter("@NumeroSubCampo", textoAnexoValorMobiliario.NumeroSubCampo);
                // Item numbers of zero or below are sent as the string "0". For example,
                // NumeroItemTextoLivre -2 writes NUM_ITEM_TXT_LIVR = 0, while 4 writes 4. Unlike
                // Salvar, this default is a string, so its conversion is left to the parameter
                // handling of Database.
                if (textoAnexoValorMobiliario.NumeroItemTextoLivre > 0)
                    Database.AddInParameter("@NumeroItemTextoLivre", textoAnexoValorMobiliario.NumeroItemTextoLivre);
                else
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                // The same language default as in Salvar: 0 becomes "1", and any other value is
                // written unchanged.
                if (textoAnexoValorMobiliario.CodigoIdioma != 0)
                    Database.AddInParameter("@CodigoIdioma", textoAnexoValorMobiliario.CodigoIdioma);
                else
                    Database.AddInParameter("@CodigoIdioma", "1");
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario);

                // The *Anterior values come from the previous entity with no defaults applied. A
                // previous item number of 0 therefore matches only rows whose stored
                // NUM_ITEM_TXT_LIVR is 0, even though a new value of -2 would also have been
                // written as 0.
                Database.AddInParameter("@NumeroQuadroRelacionadoAnterior", textoAnexoValorMobiliarioAnterior.NumeroQuadroRelacionado);
                Database.AddInParameter("@NumeroCampoRelacionadoAnterior", textoAnexoValorMobiliarioAnterior.NumeroCampoRelacionado);
                Database.AddInParameter("@NumeroGrupoRelacionadoAnterior", textoAnexoValorMobiliarioAnterior.NumeroGrupoRelacionado);
                Database.AddInParameter("@NumeroItemTextoLivreAnterior", textoAnexoValorMobiliarioAnterior.NumeroItemTextoLivre);
                Database.AddInParameter("@NumeroSubCampoAnterior", textoAnexoValorMobiliarioAnterior.NumeroSubCampo);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliarioAnterior", textoAnexoValorMobiliarioAnterior.NumeroIdentificacaoValorMobiliario);

                // Runs the UPDATE; the affected-row count is not read, so matching no row raises
                // no error here.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection after success or failure.
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui a entidade com os parametros passados.
        /// </summary>
        /// <param name="textoAnexoValorMobiliario">Objeto com informações do texto anexo (Colunas primárias).</param>
        public void Excluir(TextoAnexoValorMobiliario textoAnexoValorMobiliario)
        {
            // A null entity throws before any SQL is built.
            if (textoAnexoValorMobiliario == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                // cria a instrução SQL
                StringBuilder sql = new StringBuilder();

                // The DELETE filters on five key columns; NUM_ITEM_TXT_LIVR is not among them. A
                // single call therefore removes every free-text item of the given quadro, campo,
                // grupo and subcampo for that valor mobiliário, and the entity's
                // NumeroItemTextoLivre has no effect.
                sql.Append(" DELETE FROM TFRETXT_ANEX_VLMO ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionado AND ");
                sql.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionado AND ");
                sql.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionado AND ");
                sql.Append(" NUM_SUB_CAMP = @NumeroSubCampo AND ");
                sql.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");

                Database.CreateSqlStringCommand(sql.ToString());

                // Only the five key values used by the WHERE are bound; TextoDescricao,
                // NumeroItemTextoLivre and CodigoIdioma are not read from the entity.
                Database.AddInParameter("@NumeroGrupoRelacionado", textoAnexoValorMobiliario.NumeroGrupoRelacionado);
                Database.AddInParameter("@NumeroQuadroRelacionado", textoAnexoValorMobiliario.NumeroQuadroRelacionado);
                Database.AddInParameter("@NumeroCampoRelacionado", textoAnexoValorMobiliario.NumeroCampoRelacionado);
                Database.AddInParameter("@NumeroSubCampo", textoAnexoValorMobiliario.NumeroSubCampo);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario);

                // Deleting zero rows is not treated as an error.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection after the DELETE, whether it succeeded or threw.
                FecharConexao();
            }
        }

        /// <summary>
        /// Seleciona o texto anexo pela chave primária
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de idenficação do valor mobiliário</param>
        /// <param name="numeroQuadroRelacionado">Número do quadro</param>
        /// <param name="numeroCampoRelacionado">Número do campo</param>
        /// <param name="numeroGrupoRelacionado">Número do grupo</param>
        /// <param name="numeroItemTextoLivre">Número do item do texto livre</param>
        /// <param name="numeroSubCampo">Número do subcampo</param>
        public TextoAnexoValorMobiliario Selecionar(long numeroIdentificacaoValorMobiliario, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroGrupoRelacionado, string numeroItemTextoLivre, string numeroSubCampo)
        {
            // Stays null when no row matches, and that null is what the caller receives.
            TextoAnexoValorMobiliario textoAnexoValorMobiliario = null;

            try
            {
                // Each column is aliased to the matching property name, and the reader below looks
                // values up by those aliases, so renaming an alias also requires the matching
                // reader key to change.
                StringBuilder sql = new StringBuilder();

                sql.Append("SELECT");
                sql.Append(" TextoAnexoValorMobiliario.TXT_DESC Texto");
                sql.Append(", TextoAnexoValorMobiliario.NUM_QDRO_RELC NumeroQuadroRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_CAMP_RELC NumeroCampoRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_GRUP_RELC NumeroGrupoRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                sql.Append(", TextoAnexoValorMobiliario.NUM_SUB_CAMP NumeroSubCampo");
                sql.Append(", TextoAnexoValorMobiliario.NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                sql.Append(", TextoAnexoValorMobiliario.COD_IDIO CodigoIdioma");
                sql.Append(" FROM");
                sql.Append(" TFRETXT_ANEX_VLMO TextoAnexoValorMobiliario");
                sql.Append(" WHERE");
                // All six key columns are compared, so only rows that match the full key are
                // returned.
                sql.Append(" TextoAnexoValorMobiliario.NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");
                sql.Append(" AND");
                sql.Append(" TextoAnexoValorMobiliario.NUM_GRUP_RELC = @NumeroGrupoRelacionado");
                sql.Append(" AND");
                sql.Append(" TextoAnexoValorMobiliario.NUM_QDRO_RELC = @NumeroQuadroRelacionado");
                sql.Append(" AND");
                sql.Append(" TextoAnexoValorMobiliario.NUM_CAMP_RELC = @NumeroCampoRelacionado");
                sql.Append(" AND");
                sql.Append(" TextoAnexoValorMobiliario.NUM_SUB_CAMP = @NumeroSubCampo");
                sql.Append(" AND");
                sql.Append(" TextoAnexoValorMobiliario.NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                // The key arguments arrive as strings, and a null or empty one is replaced by "0".
                // For example, Selecionar(5, "", "3", null, "", "1") looks for quadro 0, campo 3,
                // grupo 0, item 0 and subcampo 1. Non-empty strings are passed on without checking
                // that they are numeric.
                if (!String.IsNullOrEmpty(numeroGrupoRelacionado))
                    Database.AddInParameter("@NumeroGrupoRelacionado", numeroGrupoRelacionado);
                else
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                if (!String.IsNullOrEmpty(numeroQuadroRelacionado))
                    Database.AddInParameter("@NumeroQuadroRelacionado", numeroQuadroRelacionado);
                else
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                if (!String.IsNullOrEmpty(numeroCampoRelacionado))
                    Database.AddInParameter("@NumeroCampoRelacionado", numeroCampoRelacionado);
                else
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                if (!String.IsNullOrEmpty(numeroSubCampo))
                    Database.AddInParameter("@NumeroSubCampo", numeroSubCampo);
                else
                    Database.AddInParameter("@NumeroSubCampo", "0");
                if (!String.IsNullOrEmpty(numeroItemTextoLivre))
                    Database.AddInParameter("@NumeroItemTextoLivre", numeroItemTextoLivre);
                else
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                
                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is mapped; any further rows returned for the same key are
                    // ignored.
                    if (reader.Read())
                    {
                        // The entity is created only when a row exists, which keeps the null
                        // result for the no-match case.
                        textoAnexoValorMobiliario = new TextoAnexoValorMobiliario();
                        // The identifier is parsed as Int32 with Idioma.Cultura even though the
                        // method takes a long, so a stored value outside the Int32 range throws
                        // OverflowException here.
                        if (reader["NumeroIdentificacaoValorMobiliario"] != null)
                            textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario = Int32.Parse(reader["NumeroIdentificacaoValorMobiliario"].ToString(), Idioma.Cultura);
                        // The key columns are converted with ToString and int.Parse under the
                        // current culture. A non-numeric or empty text throws FormatException,
                        // which reaches the caller through the rethrow.
                        textoAnexoValorMobiliario.NumeroQuadroRelacionado = int.Parse(reader["NumeroQuadroRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroCampoRelacionado = int.Parse(reader["NumeroCampoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroGrupoRelacionado = int.Parse(reader["NumeroGrupoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        textoAnexoValorMobiliario.NumeroSubCampo = int.Parse(reader["NumeroSubCampo"].ToString());
                        if (reader["Texto"] != null)
                            textoAnexoValorMobiliario.TextoDescricao = reader["Texto"].ToString();
                        if (reader["CodigoIdioma"] != null)
                        textoAnexoValorMobiliario.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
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

            // Returns null when nothing matched, otherwise the entity filled from the first row.
            return textoAnexoValorMobiliario;
        }

        /// <summary>
        /// Lista os textos anexos de um valor mobiliário.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário.</param>
        /// <returns>Retorna a lista de textos anexos.</returns>
        public List<TextoAnexoValorMobiliario> Listar(long numeroIdentificacaoValorMobiliario)
        {
            // The list is assigned only inside the using block; any exception before that is
            // rethrown, so null is never returned.
            List<TextoAnexoValorMobiliario> textoAnexoValorMobiliarios = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("SELECT");
                sql.Append(" TextoAnexoValorMobiliario.TXT_DESC Texto");
                sql.Append(", TextoAnexoValorMobiliario.NUM_QDRO_RELC NumeroQuadroRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_CAMP_RELC NumeroCampoRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_GRUP_RELC NumeroGrupoRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                sql.Append(", TextoAnexoValorMobiliario.NUM_SUB_CAMP NumeroSubCampo");
                sql.Append(", TextoAnexoValorMobiliario.NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                sql.Append(", TextoAnexoValorMobiliario.COD_IDIO CodigoIdioma");
                sql.Append(" FROM");
                sql.Append(" TFRETXT_ANEX_VLMO TextoAnexoValorMobiliario");
                // Filters by the valor mobiliário alone and has no ORDER BY, so all of its
                // attached texts are returned in whatever order the database yields.
                sql.Append(" WHERE TextoAnexoValorMobiliario.NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

                // The reader is disposed before the finally block closes the connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created before the first Read, so a valor mobiliário with no
                    // texts yields an empty list rather than null.
                    textoAnexoValorMobiliarios = new List<TextoAnexoValorMobiliario>();
                    while (reader.Read())
                    {
                        TextoAnexoValorMobiliario textoAnexoValorMobiliario = new TextoAnexoValorMobiliario();
                        // Parses the same way as Selecionar, but without a null check on the
                        // identifier column.
                        textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario = Int32.Parse(reader["NumeroIdentificacaoValorMobiliario"].ToString(), Idioma.Cultura);
                        textoAnexoValorMobiliario.NumeroQuadroRelacionado = int.Parse(reader["NumeroQuadroRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroCampoRelacionado = int.Parse(reader["NumeroCampoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroGrupoRelacionado = int.Parse(reader["NumeroGrupoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        textoAnexoValorMobiliario.NumeroSubCampo = int.Parse(reader["NumeroSubCampo"].ToString());
                        if (reader["Texto"] != null)
                            textoAnexoValorMobiliario.TextoDescricao = reader["Texto"].ToString();
                        if (reader["CodigoIdioma"] != null)
                            textoAnexoValorMobiliario.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
                        // One new entity is added per row, so duplicates in the table appear as
                        // separate list entries.
                        textoAnexoValorMobiliarios.Add(textoAnexoValorMobiliario);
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

            // Returns the filled list, or an empty list when no row matched.
            return textoAnexoValorMobiliarios;
        }

        /// <summary>
        /// Same filter and mapping as Listar(long), except that TXT_DESC is not selected. Each
        /// returned entity keeps whatever TextoDescricao value its constructor sets, and only the
        /// key columns and the language code are read from the database.
        /// </summary>
        public List<TextoAnexoValorMobiliario> ListarTextosFre(long numeroIdentificacaoValorMobiliario)
        {
            List<TextoAnexoValorMobiliario> textoAnexoValorMobiliarios = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                // The column list leaves out TXT_DESC, so reading "Texto" from this reader would
                // need that column added to the SELECT first.
                sql.Append("SELECT");
                sql.Append(" TextoAnexoValorMobiliario.NUM_QDRO_RELC NumeroQuadroRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_CAMP_RELC NumeroCampoRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_GRUP_RELC NumeroGrupoRelacionado");
                sql.Append(", TextoAnexoValorMobiliario.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                sql.Append(", TextoAnexoValorMobiliario.NUM_SUB_CAMP NumeroSubCampo");
                sql.Append(", TextoAnexoValorMobiliario.NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                sql.Append(", TextoAnexoValorMobiliario.COD_IDIO CodigoIdioma");
                sql.Append(" FROM");
                sql.Append(" TFRETXT_ANEX_VLMO TextoAnexoValorMobiliario");
                sql.Append(" WHERE TextoAnexoValorMobiliario.NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created before the first Read, so no rows give an empty list.
                    textoAnexoValorMobiliarios = new List<TextoAnexoValorMobiliario>();
                    while (reader.Read())
                    {
                        TextoAnexoValorMobiliario textoAnexoValorMobiliario = new TextoAnexoValorMobiliario();
                        textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario = Int32.Parse(reader["NumeroIdentificacaoValorMobiliario"].ToString(), Idioma.Cultura);
                        textoAnexoValorMobiliario.NumeroQuadroRelacionado = int.Parse(reader["NumeroQuadroRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroCampoRelacionado = int.Parse(reader["NumeroCampoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroGrupoRelacionado = int.Parse(reader["NumeroGrupoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        textoAnexoValorMobiliario.NumeroSubCampo = int.Parse(reader["NumeroSubCampo"].ToString());
                        // The language code is the only non-key value mapped here; there is no
                        // text to read.
                        if (reader["CodigoIdioma"] != null)
                            textoAnexoValorMobiliario.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
                        textoAnexoValorMobiliarios.Add(textoAnexoValorMobiliario);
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

            // Returns the key-only entities, possibly an empty list.
            return textoAnexoValorMobiliarios;
        }

        /// <summary>
        /// Narrows the list to one quadro, campo, grupo and subcampo of a valor mobiliário, using
        /// integer keys. NUM_ITEM_TXT_LIVR is not filtered, so the result holds every free-text
        /// item of that combination, for example items 1, 2 and 3 of the same subcampo. No defaults
        /// are applied, so an argument of 0 matches only stored zeros.
        /// </summary>
        public List<TextoAnexoValorMobiliario> Listar(long numeroIdentificacaoValorMobiliario, int codigoGrupo, int codigoQuadro, int codCampo, int codSubCampo)
        {
            List<TextoAnexoValorMobiliario> textoAnexoValorMobiliarios = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" TextoAnexoValorMobiliario.TXT_DESC Texto, ");
                sql.Append(" TextoAnexoValorMobiliario.NUM_QDRO_RELC NumeroQuadroRelacionado, ");
                sql.Append(" TextoAnexoValorMobiliario.NUM_CAMP_RELC NumeroCampoRelacionado, ");
                sql.Append(" TextoAnexoValorMobiliario.NUM_GRUP_RELC NumeroGrupoRelacionado, ");
                sql.Append(" TextoAnexoValorMobiliario.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre, ");
                sql.Append(" TextoAnexoValorMobiliario.NUM_SUB_CAMP NumeroSubCampo, ");
                sql.Append(" TextoAnexoValorMobiliario.NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
                sql.Append(" TextoAnexoValorMobiliario.COD_IDIO CodigoIdioma ");
                sql.Append(" FROM TFRETXT_ANEX_VLMO TextoAnexoValorMobiliario ");
                sql.Append(" WHERE TextoAnexoValorMobiliario.NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                // These placeholders use Codigo* names, unlike the Numero* names in the other
                // queries; the AddInParameter names below must match them exactly.
                sql.Append(" AND TextoAnexoValorMobiliario.NUM_GRUP_RELC = @CodigoGrupo ");
                sql.Append(" AND TextoAnexoValorMobiliario.NUM_QDRO_RELC = @CodigoQuadro ");
                sql.Append(" AND TextoAnexoValorMobiliario.NUM_CAMP_RELC = @CodigoCampo ");
                sql.Append(" AND TextoAnexoValorMobiliario.NUM_SUB_CAMP = @CodigoSubCampo ");

                Database.CreateSqlStringCommand(sql.ToString());
                // The integer arguments are bound directly, without the empty-to-"0" substitution
                // that Selecionar applies to its string keys.
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoGrupo", codigoGrupo);
                Database.AddInParameter("@CodigoQuadro", codigoQuadro);
                Database.AddInParameter("@CodigoCampo", codCampo);
                Database.AddInParameter("@CodigoSubCampo", codSubCampo);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created before reading, so an empty result is an empty list.
                    textoAnexoValorMobiliarios = new List<TextoAnexoValorMobiliario>();
                    while (reader.Read())
                    {
                        TextoAnexoValorMobiliario textoAnexoValorMobiliario = new TextoAnexoValorMobiliario();
                        // Parses the identifier as Int32 with Idioma.Cultura, so a stored value
                        // beyond the Int32 range throws OverflowException.
                        textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario = Int32.Parse(reader["NumeroIdentificacaoValorMobiliario"].ToString(), Idioma.Cultura);
                        textoAnexoValorMobiliario.NumeroQuadroRelacionado = int.Parse(reader["NumeroQuadroRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroCampoRelacionado = int.Parse(reader["NumeroCampoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroGrupoRelacionado = int.Parse(reader["NumeroGrupoRelacionado"].ToString());
                        textoAnexoValorMobiliario.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        textoAnexoValorMobiliario.NumeroSubCampo = int.Parse(reader["NumeroSubCampo"].ToString());
                        if (reader["Texto"] != null)
                            textoAnexoValorMobiliario.TextoDescricao = reader["Texto"].ToString();
                        if (reader["CodigoIdioma"] != null)
                            textoAnexoValorMobiliario.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
                        textoAnexoValorMobiliarios.Add(textoAnexoValorMobiliario);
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

            // Returns the matching texts across all item numbers of that key combination.
            return textoAnexoValorMobiliarios;
        }

        /// <summary>
        /// Fecha a conexão com o banco.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Overrides the base disposal: when disposing is true and _isDisposed is false, the
            // connection is closed first. base.Dispose runs in the finally block, so it is reached
            // even if closing the connection throws.
            try
            {
                if (!_isDisposed)
                {
                    // When disposing is false, nothing is closed here and only base.Dispose runs.
                    if (disposing)
                        FecharConexao();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Always runs last, after any local cleanup.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Fecha a conexão.
        /// </summary>
        private void FecharConexao()
        {
            // Closes only when a connection object is held and its state is not Closed. Repeated
            // calls from each method's finally block and from Dispose therefore do not call Close
            // on a connection that is already closed, while an Open or Broken connection is
            // closed.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }
    }
}
