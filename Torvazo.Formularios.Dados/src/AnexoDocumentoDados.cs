/*
 * Reads and writes attachment rows of the TFREANEX_DOCM table. Each row is keyed by six columns:
 * the document sequence number and the quadro, campo, grupo, item-texto-livre and subcampo
 * numbers. Every public method follows the same path: it builds SQL text, prepares it on the
 * shared Database from DadosBase, binds named parameters, executes, and calls FecharConexao in a
 * finally block. On writes and single-row lookups, an empty or null key string is replaced by "0"
 * and a language code of 0 by "1", so the same attachment is addressed the same way on save,
 * lookup and delete. Reads map the aliased columns back into AnexoDocumento instances.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe dados da tabela TFREANEX_DOCM
    /// </summary>
    public class AnexoDocumentoDados : DadosBase
    {
        #region Attributes

        /// <summary>
        /// Valor da assinatura DLL
        /// </summary>
        private const string ASSINATURA = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";

        /// <summary>
        /// Conexão a base de dados
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Flag que controla o dispose dos objetos de conexão e transação
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Construtor básico
        /// </summary>
        /// <param name="database">Instancia de base de dados</param>
        /// <param name="assinatura">Assinatura da DLL</param>
        public AnexoDocumentoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with this same signature before this check. The
            // comparison is C# ordinal string equality, so any difference in the text, including
            // letter case, rejects the instance.
            if (ASSINATURA != assinatura)
            {
                // The exception leaves the constructor, so no caller receives a usable instance
                // when the signature differs.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Salva um novo anexo documento na base de dados
        /// </summary>
        /// <param name="anexoDocumento">Entidade anexo documento</param>
        public void Salvar(AnexoDocumento anexoDocumento)
        {
            // The null check runs before any SQL is built, so a null argument never touches
            // Database.
            if (null == anexoDocumento)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The catch only rethrows with "throw;", which keeps the original stack trace. The
            // finally block is what matters: the connection is closed whether the insert succeeds
            // or throws.
            try
            {
                // The column list and the VALUES list must keep the same order. Column eleven,
                // COD_IDIO, pairs with @CodigoIdioma, and the parameters bound below must use
                // exactly these names.
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO");
                sql.Append(" TFREANEX_DOCM");
                sql.Append("( TXT_CAM_ARQ_ORIG");
                sql.Append(", IMAG_OBJT_ARQ_ORIG");
                sql.Append(", IMAG_OBJT_ARQ_PDF");
                sql.Append(", NOME_ARQ_PDF");
                sql.Append(", NUM_QDRO_RELC");
                sql.Append(", NUM_CAMP_RELC");
                sql.Append(", NUM_GRUP_RELC");
                sql.Append(", NUM_ITEM_TXT_LIVR");
                sql.Append(", NUM_SUB_CAMP");
                sql.Append(", NUM_SEQ_DOCM");
                sql.Append(", COD_IDIO)");
                sql.Append(" VALUES");
                sql.Append("( @TextoCaminhoArquivoOriginal");
                sql.Append(", @ImagemObjetoArquivoOriginal");
                sql.Append(", @ImagemObjetoArquivoPdf");
                sql.Append(", @NomeArquivoPdf");
                sql.Append(", @NumeroQuadroRelacionado");
                sql.Append(", @NumeroCampoRelacionado");
                sql.Append(", @NumeroGrupoRelacionado");
                sql.Append(", @NumeroItemTextoLivre");
                sql.Append(", @NumeroSubCampo");
                sql.Append(", @NumeroSequencialDocumento");
                sql.Append(", @CodigoIdioma)");

                // The command is prepared on Database first. The AddInParameter and
                // ExecuteNonQuery calls that follow pass no command object, so this create, bind,
                // execute order on the shared Database is kept in every method.
                this.Database.CreateSqlStringCommand(sql.ToString());

                // The original path is bound as it comes from the entity, with no DBNull or
                // default substitution, unlike the fields below.
                Database.AddInParameter("@TextoCaminhoArquivoOriginal", anexoDocumento.TextoCaminhoArquivoOriginal);

                // A null byte array is bound as DBNull.Value, so the column is stored as SQL NULL.
                // An empty array of length 0 is not null, so it is bound as an array.
                if (anexoDocumento.ImagemObjetoArquivoOriginal != null)
                {
                    Database.AddInParameter("@ImagemObjetoArquivoOriginal", anexoDocumento.ImagemObjetoArquivoOriginal);
                }
                else
                {
                    Database.AddInParameter("@ImagemObjetoArquivoOriginal", DBNull.Value);
                }

                // The PDF bytes follow the same null-to-DBNull rule as the original file bytes.
                if (anexoDocumento.ImagemObjetoArquivoPdf != null)
                {
                    Database.AddInParameter("@ImagemObjetoArquivoPdf", anexoDocumento.ImagemObjetoArquivoPdf);
                }
                else
                {
                    Database.AddInParameter("@ImagemObjetoArquivoPdf", DBNull.Value);
                }

                // For the PDF name, both null and "" become DBNull.Value, so an empty name is
                // stored as NULL rather than as an empty string.
                if (!String.IsNullOrEmpty(anexoDocumento.NomeArquivoPdf))
                {
                    Database.AddInParameter("@NomeArquivoPdf", anexoDocumento.NomeArquivoPdf);
                }
                else
                {
                    Database.AddInParameter("@NomeArquivoPdf", DBNull.Value);
                }

                // Key strings that are null or "" are stored as "0". For example,
                // NumeroQuadroRelacionado "" is bound as "0" and "3" stays "3". Excluir and
                // Selecionar apply the same rule, so a row saved with an empty key is found again
                // when the same empty key is passed.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", anexoDocumento.NumeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                // Same "0" default for the related campo number, which is part of the six-column
                // key.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", anexoDocumento.NumeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                // Same "0" default for the related grupo number.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", anexoDocumento.NumeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                // Same "0" default for the subcampo number.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", anexoDocumento.NumeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                // Same "0" default for the free-text item number. It is bound in a different order
                // from the SQL text, but the parameters are matched by name.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroItemTextoLivre))
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", anexoDocumento.NumeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                // anexoDocumento.Documento is read without a null check, so it must be set;
                // otherwise a NullReferenceException is raised before the insert. A sequence
                // number of 0 is bound as the string "0" instead of the numeric value.
                if (anexoDocumento.Documento.NumeroSequencialDocumento != 0)
                {
                    Database.AddInParameter("@NumeroSequencialDocumento", anexoDocumento.Documento.NumeroSequencialDocumento);
                }
                else
                {
                    Database.AddInParameter("@NumeroSequencialDocumento", "0");
                }

                // A language of 0 is stored as "1". For example, Idioma 2 is bound as 2 and Idioma
                // 0 as "1".
                if (anexoDocumento.Idioma != 0)
                {
                    Database.AddInParameter("@CodigoIdioma", anexoDocumento.Idioma);
                }
                else
                {
                    Database.AddInParameter("@CodigoIdioma", "1"); //português
                }

                // The affected-row count is not read, so success means only that no exception was
                // raised.
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception unchanged; the finally block below still runs.
                throw;
            }
            finally
            {
                // Runs on every exit from this method, so the connection is left closed after both
                // success and failure.
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza um anexo documento na base de dados
        /// </summary>
        /// <param name="anexoDocumento">Entidade anexo documento</param>
        /// <param name="anexoDocumentoAnterior">Entidade anexo documento</param>
        public void Atualizar(AnexoDocumento anexoDocumento, AnexoDocumento anexoDocumentoAnterior)
        {
            // Both entities are required: anexoDocumento supplies the new values and
            // anexoDocumentoAnterior supplies the key of the row to change.
            if (null == anexoDocumento || null == anexoDocumentoAnterior)
            {
                throw new Exception("Parâmetros não podem ser nulos!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();

                // SET rewrites all eleven columns, including the six key columns, so an update can
                // move an attachment to a different key. WHERE matches the old six-column key
                // only; COD_IDIO is not part of the match.
                sql.Append(" UPDATE TFREANEX_DOCM SET ");
                sql.Append(" TXT_CAM_ARQ_ORIG = @TextoCaminhoArquivoOriginal, ");
                sql.Append(" IMAG_OBJT_ARQ_ORIG = @ImagemObjetoArquivoOriginal, ");
                sql.Append(" IMAG_OBJT_ARQ_PDF = @ImagemObjetoArquivoPdf, ");
                sql.Append(" NOME_ARQ_PDF = @NomeArquivoPdf, ");
                sql.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionado, ");
                sql.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionado, ");
                sql.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionado, ");
                sql.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre, ");
                sql.Append(" NUM_SUB_CAMP = @NumeroSubCampo, ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sql.Append(" COD_IDIO = @CodigoIdioma ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionadoAnterior AND ");
                sql.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionadoAnterior AND ");
                sql.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionadoAnterior AND ");
                sql.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivreAnterior AND ");
                sql.Append(" NUM_SUB_CAMP = @NumeroSubCampoAnterior AND ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");

                // Prepared on Database before any parameter is bound, as in every other method.
                this.Database.CreateSqlStringCommand(sql.ToString());

                // These four values are bound as they are, with none of the DBNull or empty-string
                // substitution that Salvar performs.
                Database.AddInParameter("@TextoCaminhoArquivoOriginal", anexoDocumento.TextoCaminhoArquivoOriginal);
                Database.AddInParameter("@ImagemObjetoArquivoOriginal", anexoDocumento.ImagemObjetoArquivoOriginal);
                Database.AddInParameter("@ImagemObjetoArquivoPdf", anexoDocumento.ImagemObjetoArquivoPdf);
                Database.AddInParameter("@NomeArquivoPdf", anexoDocumento.NomeArquivoPdf);

                // The new key values get the same "0" default for null or empty strings as in
                // Salvar, so an updated row stays reachable through Selecionar and Excluir.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", anexoDocumento.NumeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", anexoDocumento.NumeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", anexoDocumento.NumeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", anexoDocumento.NumeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroItemTextoLivre))
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", anexoDocumento.NumeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                // A language of 0 becomes "1" here too, matching Salvar.
                if (anexoDocumento.Idioma != 0)
                {
                    Database.AddInParameter("@CodigoIdioma", anexoDocumento.Idioma);
                }
                else
                {
                    Database.AddInParameter("@CodigoIdioma", "1"); //português
                }

                // The new sequence number is bound without the zero default used in Salvar, and
                // Documento must be non-null.
                Database.AddInParameter("@NumeroSequencialDocumento", anexoDocumento.Documento.NumeroSequencialDocumento);

                // The old key values are bound exactly as they are, with no "0" default. To match
                // the stored row, the old entity must carry the key text as stored, for example as
                // returned by Selecionar, which copies column text through ToString.
                Database.AddInParameter("@NumeroQuadroRelacionadoAnterior", anexoDocumentoAnterior.NumeroQuadroRelacionado);
                Database.AddInParameter("@NumeroCampoRelacionadoAnterior", anexoDocumentoAnterior.NumeroCampoRelacionado);
                Database.AddInParameter("@NumeroGrupoRelacionadoAnterior", anexoDocumentoAnterior.NumeroGrupoRelacionado);
                Database.AddInParameter("@NumeroItemTextoLivreAnterior", anexoDocumentoAnterior.NumeroItemTextoLivre);
                Database.AddInParameter("@NumeroSubCampoAnterior", anexoDocumentoAnterior.NumeroSubCampo);
                // The old entity's Documento must also be non-null, or a NullReferenceException is
                // raised before the update runs.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", anexoDocumentoAnterior.Documento.NumeroSequencialDocumento);

                // The affected-row count is not read, so an old key that matches no row changes
                // nothing and raises no error from this method.
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; the finally block still closes the connection.
                throw;
            }
            finally
            {
                // Runs on both the success and the failure path.
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui um Anexo Documento da base de dados
        /// </summary>
        /// <param name="anexoDocumento">Entidade anexo documento</param>
        public void Excluir(AnexoDocumento anexoDocumento)
        {
            // The null check runs before any SQL is built.
            if (null == anexoDocumento)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // Same pattern as the other methods: the catch rethrows and the finally block closes
            // the connection.
            try
            {
                StringBuilder sql = new StringBuilder();

                // Deletes every row that matches all six key columns; the language and file
                // columns play no part in the match.
                sql.Append(" DELETE FROM TFREANEX_DOCM ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionado AND ");
                sql.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionado AND ");
                sql.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionado AND ");
                sql.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre AND ");
                sql.Append(" NUM_SUB_CAMP = @NumeroSubCampo AND ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // The command is prepared before binding, as in every other method.
                this.Database.CreateSqlStringCommand(sql.ToString());

                // Empty or null key strings become "0", the same as in Salvar, so deleting with an
                // empty key reaches a row saved with an empty key.
                if (!String.IsNullOrEmpty(anexoDocumento.NumeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", anexoDocumento.NumeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", anexoDocumento.NumeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", anexoDocumento.NumeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", anexoDocumento.NumeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                if (!String.IsNullOrEmpty(anexoDocumento.NumeroItemTextoLivre))
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", anexoDocumento.NumeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                // The sequence number is bound without a zero default, and Documento must be
                // non-null.
                Database.AddInParameter("@NumeroSequencialDocumento", anexoDocumento.Documento.NumeroSequencialDocumento);

                // The affected-row count is not read, so deleting a key that is not present
                // completes silently.
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the delete, whether it succeeded or failed.
                FecharConexao();
            }
        }

        /// <summary>
        /// Carrega um anexo documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número seqüencial do documento</param>
        /// <param name="numeroQuadroRelacionado">Número do quadro relacionado</param>
        /// <param name="numeroCampoRelacionado">Número do campo relacionado</param>
        /// <param name="numeroGrupoRelacionado">Número do grupo relacionado</param>
        /// <param name="numeroItemTextoLivre">Número do item do texto livre</param>
        /// <param name="numeroSubCampo">Número do subcampo</param>
        /// <returns>Entidade anexo documento</returns>
        public AnexoDocumento Selecionar(long numeroSequencialDocumento, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroGrupoRelacionado, string numeroItemTextoLivre, string numeroSubCampo)
        {
            // The result stays null when no row matches, so callers must check for null.
            AnexoDocumento retorno = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                // Each column gets an alias, and the reader below is indexed by these alias names,
                // not by the table column names.
                sql.Append("SELECT");
                sql.Append(" AnexoDocumento.TXT_CAM_ARQ_ORIG TextoCaminhoArquivoOriginal");
                sql.Append(", AnexoDocumento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
                sql.Append(", AnexoDocumento.IMAG_OBJT_ARQ_PDF ImagemObjetoArquivoPdf");
                sql.Append(", AnexoDocumento.NOME_ARQ_PDF NomeArquivoPdf");
                sql.Append(", AnexoDocumento.NUM_QDRO_RELC NumeroQuadroRelacionado");
                sql.Append(", AnexoDocumento.NUM_CAMP_RELC NumeroCampoRelacionado");
                sql.Append(", AnexoDocumento.NUM_GRUP_RELC NumeroGrupoRelacionado");
                sql.Append(", AnexoDocumento.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                sql.Append(", AnexoDocumento.NUM_SUB_CAMP NumeroSubCampo");
                sql.Append(", AnexoDocumento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                sql.Append(", AnexoDocumento.COD_IDIO CodigoIdioma");
                sql.Append(" FROM");
                sql.Append(" TFREANEX_DOCM AnexoDocumento");
                sql.Append(" WHERE");
                // Filters on the same six key columns that Atualizar and Excluir use.
                sql.Append(" AnexoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND");
                sql.Append(" AnexoDocumento.NUM_GRUP_RELC = @NumeroGrupoRelacionado");
                sql.Append(" AND");
                sql.Append(" AnexoDocumento.NUM_QDRO_RELC = @NumeroQuadroRelacionado");
                sql.Append(" AND");
                sql.Append(" AnexoDocumento.NUM_CAMP_RELC = @NumeroCampoRelacionado");
                sql.Append(" AND");
                sql.Append(" AnexoDocumento.NUM_SUB_CAMP = @NumeroSubCampo");
                sql.Append(" AND");
                sql.Append(" AnexoDocumento.NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre");

                this.Database.CreateSqlStringCommand(sql.ToString());

                // The sequence number is bound directly as a long, with no zero default.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // Empty or null key arguments become "0" to match how Salvar stored them. For
                // example, numeroGrupoRelacionado null is looked up as "0".
                if (!String.IsNullOrEmpty(numeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", numeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(numeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", numeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(numeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", numeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!String.IsNullOrEmpty(numeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", numeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                if (!String.IsNullOrEmpty(numeroItemTextoLivre))
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", numeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                // The reader is disposed when the using block ends, before the finally block
                // closes the connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first matching row is read; any further rows are ignored.
                    if (reader.Read())
                    {
                        // An entity is created only when a row exists, so a null result means no
                        // match.
                        retorno = new AnexoDocumento();

                        // The value is converted through its text with int.Parse and
                        // Idioma.Cultura. For example, 42 becomes "42" and then 42. Text that is
                        // not a number, or a number outside the Int32 range, throws.
                        if (reader["NumeroSequencialDocumento"] != null)
                        {
                            retorno.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        }
                        // Key columns are copied as their text form, which is the form Atualizar
                        // expects in its old-key entity.
                        retorno.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        retorno.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        retorno.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        retorno.NumeroItemTextoLivre = reader["NumeroItemTextoLivre"].ToString();
                        retorno.NumeroSubCampo = reader["NumeroSubCampo"].ToString();

                        // The path is copied through ToString.
                        if (reader["TextoCaminhoArquivoOriginal"] != null)
                        {
                            retorno.TextoCaminhoArquivoOriginal = reader["TextoCaminhoArquivoOriginal"].ToString();
                        }

                        // The bytes are cast to byte[] only when the column is not DBNull, so a
                        // NULL image leaves the property untouched.
                        if (reader["ImagemObjetoArquivoOriginal"] != DBNull.Value)
                        {
                            retorno.ImagemObjetoArquivoOriginal = new byte[0];
                            if (reader["ImagemObjetoArquivoOriginal"] != DBNull.Value) retorno.ImagemObjetoArquivoOriginal = (Byte[])reader["ImagemObjetoArquivoOriginal"];
                        }

                        // The PDF bytes follow the same DBNull rule as the original file bytes.
                        if (reader["ImagemObjetoArquivoPdf"] != DBNull.Value)
                        {
                            retorno.ImagemObjetoArquivoPdf = new byte[0];
                            if (reader["ImagemObjetoArquivoPdf"] != DBNull.Value) retorno.ImagemObjetoArquivoPdf = (Byte[])reader["ImagemObjetoArquivoPdf"];
                        }

                        // The PDF name is copied through ToString.
                        if (reader["NomeArquivoPdf"] != null)
                        {
                            retorno.NomeArquivoPdf = reader["NomeArquivoPdf"].ToString();
                        }

                        // The language code is parsed with int.Parse without a culture argument,
                        // so it uses the current culture. Text that is not an integer throws.
                        if (reader["CodigoIdioma"] != null)
                        {
                            retorno.Idioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Runs after the reader has been disposed, on both the success and the failure
                // path.
                FecharConexao();
            }

            // Returns either the entity built from the first row or null.
            return retorno;
        }

        /// <summary>
        /// Carrega a lista de anexo documento para aquele número de sequencial de documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do seqüencial de documento</param>
        /// <returns>Lista de anexo documento</returns>
        public List<AnexoDocumento> Listar(long numeroSequencialDocumento)
        {
            // On the success path this is always replaced by a list inside the using block.
            List<AnexoDocumento> retorno = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                // Same aliases as Selecionar, so the mapping below reads the same names.
                sql.Append("SELECT");
                sql.Append(" AnexoDocumento.TXT_CAM_ARQ_ORIG TextoCaminhoArquivoOriginal");
                sql.Append(", AnexoDocumento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal");
                sql.Append(", AnexoDocumento.IMAG_OBJT_ARQ_PDF ImagemObjetoArquivoPdf");
                sql.Append(", AnexoDocumento.NOME_ARQ_PDF NomeArquivoPdf");
                sql.Append(", AnexoDocumento.NUM_QDRO_RELC NumeroQuadroRelacionado");
                sql.Append(", AnexoDocumento.NUM_CAMP_RELC NumeroCampoRelacionado");
                sql.Append(", AnexoDocumento.NUM_GRUP_RELC NumeroGrupoRelacionado");
                sql.Append(", AnexoDocumento.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                sql.Append(", AnexoDocumento.NUM_SUB_CAMP NumeroSubCampo");
                sql.Append(", AnexoDocumento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                sql.Append(", AnexoDocumento.COD_IDIO CodigoIdioma");
                sql.Append(" FROM");
                sql.Append(" TFREANEX_DOCM AnexoDocumento");
                // Filters by document sequence number only, so every attachment of that document
                // is returned whatever its other key values.
                sql.Append(" WHERE AnexoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(sql.ToString());

                // No zero default here; the long is bound as it is.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created before the loop, so a document with no attachments
                    // yields an empty list, not null.
                    retorno = new List<AnexoDocumento>();

                    // Each row produces one new entity, appended in the order the reader returns
                    // the rows; the query has no ORDER BY.
                    while (reader.Read())
                    {
                        AnexoDocumento anexo = new AnexoDocumento();

                        // The same int.Parse conversion as in Selecionar; a value that is not
                        // numeric or is outside the Int32 range throws and aborts the whole list.
                        anexo.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        anexo.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexo.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexo.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        anexo.NumeroItemTextoLivre = reader["NumeroItemTextoLivre"].ToString();
                        anexo.NumeroSubCampo = reader["NumeroSubCampo"].ToString();

                        if (reader["TextoCaminhoArquivoOriginal"] != null)
                        {
                            anexo.TextoCaminhoArquivoOriginal = reader["TextoCaminhoArquivoOriginal"].ToString();
                        }

                        // The bytes are cast only when the column is not DBNull, so a NULL image
                        // leaves the property untouched.
                        if (reader["ImagemObjetoArquivoOriginal"] != DBNull.Value)
                        {
                            anexo.ImagemObjetoArquivoOriginal = (Byte[])reader["ImagemObjetoArquivoOriginal"];
                        }

                        if (reader["ImagemObjetoArquivoPdf"] != DBNull.Value)
                        {
                            anexo.ImagemObjetoArquivoPdf = (Byte[])reader["ImagemObjetoArquivoPdf"];
                        }

                        if (reader["NomeArquivoPdf"] != null)
                        {
                            anexo.NomeArquivoPdf = reader["NomeArquivoPdf"].ToString();
                        }

                        if (reader["CodigoIdioma"] != null)
                        {
                            // Parsed with the current culture, as in Selecionar.
                            anexo.Idioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }

                        // Added only after all fields are set; an exception partway through a row
                        // discards the whole result.
                        retorno.Add(anexo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the reader has been disposed.
                FecharConexao();
            }

            // Returns the list, possibly empty.
            return retorno;
        }

        /// <summary>
        /// Carrega a lista de anexo documento para aquele número de sequencial de documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do seqüencial de documento</param>
        /// <returns>Lista de anexo documento</returns>
        public List<AnexoDocumento> ListarArquivosFre(long numeroSequencialDocumento)
        {
            // On the success path this becomes a list, empty when there are no rows.
            List<AnexoDocumento> retorno = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                // Selects neither TXT_CAM_ARQ_ORIG nor IMAG_OBJT_ARQ_ORIG, so the original path
                // and original bytes are never filled on the returned entities; only the PDF data,
                // keys and language are.
                sql.Append("SELECT");
                sql.Append(" AnexoDocumento.IMAG_OBJT_ARQ_PDF ImagemObjetoArquivoPdf");
                sql.Append(", AnexoDocumento.NOME_ARQ_PDF NomeArquivoPdf");
                sql.Append(", AnexoDocumento.NUM_QDRO_RELC NumeroQuadroRelacionado");
                sql.Append(", AnexoDocumento.NUM_CAMP_RELC NumeroCampoRelacionado");
                sql.Append(", AnexoDocumento.NUM_GRUP_RELC NumeroGrupoRelacionado");
                sql.Append(", AnexoDocumento.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                sql.Append(", AnexoDocumento.NUM_SUB_CAMP NumeroSubCampo");
                sql.Append(", AnexoDocumento.NUM_SEQ_DOCM NumeroSequencialDocumento");
                sql.Append(", AnexoDocumento.COD_IDIO CodigoIdioma");
                sql.Append(" FROM");
                sql.Append(" TFREANEX_DOCM AnexoDocumento");
                // Filters by document sequence number only, like the one-argument Listar.
                sql.Append(" WHERE AnexoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created before reading, so no matching rows yields an empty list.
                    retorno = new List<AnexoDocumento>();

                    while (reader.Read())
                    {
                        AnexoDocumento anexo = new AnexoDocumento();

                        // Same int.Parse conversion and failure cases as in Listar.
                        anexo.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        anexo.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexo.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexo.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        anexo.NumeroItemTextoLivre = reader["NumeroItemTextoLivre"].ToString();
                        anexo.NumeroSubCampo = reader["NumeroSubCampo"].ToString();
                        
                        // The PDF bytes are cast only when the column is not DBNull.
                        if (reader["ImagemObjetoArquivoPdf"] != DBNull.Value)
                        {
                            anexo.ImagemObjetoArquivoPdf = (Byte[])reader["ImagemObjetoArquivoPdf"];
                        }

                        if (reader["NomeArquivoPdf"] != null)
                        {
                            anexo.NomeArquivoPdf = reader["NomeArquivoPdf"].ToString();
                        }

                        if (reader["CodigoIdioma"] != null)
                        {
                            // Parsed with the current culture.
                            anexo.Idioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }

                        // Each row is appended only after it has been fully mapped.
                        retorno.Add(anexo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the reader has been disposed.
                FecharConexao();
            }

            // Returns the list of PDF-only entities, possibly empty.
            return retorno;
        }

        /// <summary>
        /// Carrega a lista de anexo documento para aquele número de sequencial de documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do seqüencial de documento</param>
        /// <param name="codigoGrupo">Código do grupo</param>
        /// <param name="codigoQuadro">Código do quadro</param>
        /// <returns>Lista de anexo documento</returns>
        public List<AnexoDocumento> Listar(long numeroSequencialDocumento, int codigoGrupo, int codigoQuadro)
        {
            // On the success path this becomes a list, empty when there are no rows.
            List<AnexoDocumento> retorno = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                // Same columns and aliases as the one-argument Listar, so the mapping code is
                // identical.
                sql.Append(" SELECT ");
                sql.Append(" AnexoDocumento.TXT_CAM_ARQ_ORIG TextoCaminhoArquivoOriginal, ");
                sql.Append(" AnexoDocumento.IMAG_OBJT_ARQ_ORIG ImagemObjetoArquivoOriginal, ");
                sql.Append(" AnexoDocumento.IMAG_OBJT_ARQ_PDF ImagemObjetoArquivoPdf, ");
                sql.Append(" AnexoDocumento.NOME_ARQ_PDF NomeArquivoPdf, ");
                sql.Append(" AnexoDocumento.NUM_QDRO_RELC NumeroQuadroRelacionado, ");
                sql.Append(" AnexoDocumento.NUM_CAMP_RELC NumeroCampoRelacionado, ");
                sql.Append(" AnexoDocumento.NUM_GRUP_RELC NumeroGrupoRelacionado, ");
                sql.Append(" AnexoDocumento.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre, ");
                sql.Append(" AnexoDocumento.NUM_SUB_CAMP NumeroSubCampo, ");
                sql.Append(" AnexoDocumento.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" AnexoDocumento.COD_IDIO CodigoIdioma ");
                sql.Append(" FROM TFREANEX_DOCM AnexoDocumento ");
                sql.Append(" WHERE AnexoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Narrows the document's attachments to one grupo and quadro; campo, subcampo and
                // item are not filtered.
                sql.Append(" AND AnexoDocumento.NUM_GRUP_RELC = @CodigoGrupo ");
                sql.Append(" AND AnexoDocumento.NUM_QDRO_RELC = @CodigoQuadro ");

                this.Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The grupo and quadro codes are bound as ints with no "0" substitution. A caller
                // looking for rows saved with an empty key must pass 0.
                Database.AddInParameter("@CodigoGrupo", codigoGrupo);
                Database.AddInParameter("@CodigoQuadro", codigoQuadro);

                // The reader is disposed before the finally block closes the connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created before the loop, so no matches yields an empty list.
                    retorno = new List<AnexoDocumento>();

                    while (reader.Read())
                    {
                        AnexoDocumento anexo = new AnexoDocumento();

                        // Same int.Parse conversion and failure cases as in the other list
                        // methods.
                        anexo.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        anexo.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexo.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexo.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        anexo.NumeroItemTextoLivre = reader["NumeroItemTextoLivre"].ToString();
                        anexo.NumeroSubCampo = reader["NumeroSubCampo"].ToString();

                        if (reader["TextoCaminhoArquivoOriginal"] != null)
                        {
                            anexo.TextoCaminhoArquivoOriginal = reader["TextoCaminhoArquivoOriginal"].ToString();
                        }

                        // The bytes are cast only when the column is not DBNull.
                        if (reader["ImagemObjetoArquivoOriginal"] != DBNull.Value)
                        {
                            anexo.ImagemObjetoArquivoOriginal = (Byte[])reader["ImagemObjetoArquivoOriginal"];
                        }

                        if (reader["ImagemObjetoArquivoPdf"] != DBNull.Value)
                        {
                            anexo.ImagemObjetoArquivoPdf = (Byte[])reader["ImagemObjetoArquivoPdf"];
                        }

                        if (reader["NomeArquivoPdf"] != null)
                        {
                            anexo.NomeArquivoPdf = reader["NomeArquivoPdf"].ToString();
                        }

                        if (reader["CodigoIdioma"] != null)
                        {
                            // Parsed with the current culture.
                            anexo.Idioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }

                        // Each row is appended only after it has been fully mapped.
                        retorno.Add(anexo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the query, whether it succeeded or failed.
                FecharConexao();
            }

            // Returns the filtered list, possibly empty.
            return retorno;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Faz dispose das conexões e transações da classe
        /// </summary>
        /// <param name="disposing">Indicador de dispose gerenciado</param>
        protected override void Dispose(bool disposing)
        {
            // The base class Dispose is always reached through the finally block, even if closing
            // the connection throws.
            try
            {
                // _isDisposed guards the connection close; this method only reads the flag.
                if (!this._isDisposed)
                {
                    // The connection is closed only on the managed path, when disposing is true.
                    if (disposing)
                    {
                        FecharConexao();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Runs last on every path, so the base class performs its own cleanup after this
                // class has closed its connection.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fecha a conexão com o banco de dados
        /// </summary>
        private void FecharConexao()
        {
            // A null connection is skipped, so calling this method is harmless when there is
            // nothing to close.
            if (this._conexao != null)
            {
                // A connection that is already closed is not closed again, so repeated calls from
                // each method's finally block and from Dispose are idempotent.
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }

        #endregion
    }
}
