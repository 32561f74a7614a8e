/*
 * Reads and writes rows of the TFRETXT_ANEX table, where each row holds a text attached to a
 * document. A row is keyed by its document sequence number plus quadro, campo, grupo, sub-campo
 * and free-text item numbers, and also carries a language code. Each data method builds a SQL
 * string, creates the command on the shared Database object, binds parameters to it and runs it,
 * in that order, then calls FecharConexao in a finally block. Blank string key parts are written
 * and matched as "0", and a zero language code is written as 1, so the write, delete and lookup
 * methods agree on how empty keys look in the table. The read methods copy each row's aliased
 * columns into new AnexoTexto objects.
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
    /// Data access for text attachments, built on DadosBase, which supplies the Database object
    /// that every query here goes through.
    /// </summary>
    public class AnexoTextoDados : DadosBase
    {
        /// <summary>
        /// Expected value for the signature passed to the constructor; any other string makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";

        /// <summary>
        /// Connection that FecharConexao closes when it is set and still open.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose before it calls FecharConexao.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="database">banco de dados</param>
        /// <param name="assinatura">Assinatura do assembly</param>
        public AnexoTextoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Ordinal string comparison, so the match must be exact, including case;
            // base(database, assinatura) has already run by the time this check throws.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Salvar anexo de texto
        /// </summary>
        /// <param name="anexoTexto"></param>
        public void Salvar(AnexoTexto anexoTexto)
        {
            // A null argument is rejected before any command is created, so no Database state is
            // touched.
            if (anexoTexto == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The catch only rethrows with "throw;", which keeps the original stack trace; the
            // finally block is what guarantees FecharConexao runs on both success and failure.
            try
            {
                // Column order in the INSERT list must match the order of the VALUES placeholders;
                // the parameters themselves are bound by name below, so their binding order does
                // not matter.
                StringBuilder query = new StringBuilder();
                query.Append("INSERT INTO");
                query.Append(" TFRETXT_ANEX");
                query.Append("( TXT_DESC");
                query.Append(", NUM_QDRO_RELC");
                query.Append(", NUM_CAMP_RELC");
                query.Append(", NUM_GRUP_RELC");
                query.Append(", NUM_ITEM_TXT_LIVR");
                query.Append(", NUM_SUB_CAMP");
                query.Append(", NUM_SEQ_DOCM");
                query.Append(", COD_IDIO)");
                query.Append(" VALUES");
                query.Append("( @Texto");
                query.Append(", @NumeroQuadroRelacionado");
                query.Append(", @NumeroCampoRelacionado");
                query.Append(", @NumeroGrupoRelacionado");
                query.Append(", @NumeroItemTextoLivre");
                query.Append(", @NumeroSubCampo");
                query.Append(", @NumeroSequencialDocumento");
                query.Append(", @CodigoIdioma)");

                // The command is created on Database before any AddInParameter call, because
                // parameters attach to the command Database currently holds.
                Database.CreateSqlStringCommand(query.ToString());

                // Texto is bound as given, with no substitute for null or empty.
                Database.AddInParameter("@Texto", anexoTexto.Texto);

                // A null or empty quadro number is stored as "0"; for example,
                // NumeroQuadroRelacionado = "" binds "0", while "12" binds "12". The same rule
                // applies to campo, grupo and sub-campo below.
                if (!string.IsNullOrEmpty(anexoTexto.NumeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", anexoTexto.NumeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", anexoTexto.NumeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", anexoTexto.NumeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", anexoTexto.NumeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                // Only positive item numbers are kept; 0 or a negative value such as -3 is stored
                // as "0".
                if (anexoTexto.NumeroItemTextoLivre > 0)
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", anexoTexto.NumeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                // Reads through anexoTexto.Documento, so Documento must be non-null here; a zero
                // sequence number is bound as "0".
                if (anexoTexto.Documento.NumeroSequencialDocumento != 0)
                {
                    Database.AddInParameter("@NumeroSequencialDocumento", anexoTexto.Documento.NumeroSequencialDocumento);
                }
                else
                {
                    Database.AddInParameter("@NumeroSequencialDocumento", "0");
                }

                // A language code of 0 means none was chosen and is stored as "1"; any nonzero
                // code, for example 2, is stored unchanged.
                if (anexoTexto.Idioma.CodigoIdioma != 0)
                {
                    Database.AddInParameter("@CodigoIdioma", anexoTexto.Idioma.CodigoIdioma);
                }
                else
                {
                    Database.AddInParameter("@CodigoIdioma", "1");
                }

                // Runs the INSERT; any database error propagates to the caller after the finally
                // block closes the connection.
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
        /// Atualizar
        /// </summary>
        /// <param name="anexoTexto"></param>
        public void Atualizar(AnexoTexto anexoTexto, AnexoTexto anexoTextoAnterior)
        {
            // Both the new values and the previous key are required, because the WHERE clause is
            // built entirely from the previous object.
            if (anexoTexto == null || anexoTextoAnterior == null)
            {
                throw new Exception("Parâmetros não podem ser nulos!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // SET rewrites every column, including the key columns, so an update can move a
                // text to a different quadro, campo, grupo, item or document.
                query.Append(" UPDATE TFRETXT_ANEX SET ");
                query.Append(" TXT_DESC = @Texto, ");
                query.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionado, ");
                query.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionado, ");
                query.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionado, ");
                query.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre, ");
                query.Append(" NUM_SUB_CAMP = @NumeroSubCampo, ");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                query.Append(" COD_IDIO = @CodigoIdioma ");
                // The row is located by the previous six key parts only; COD_IDIO is not part of
                // the match, so rows with the same key but different language codes would all be
                // updated.
                query.Append(" WHERE ");
                query.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionadoAnterior AND ");
                query.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionadoAnterior AND ");
                query.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionadoAnterior AND ");
                query.Append(" NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivreAnterior AND ");
                query.Append(" NUM_SUB_CAMP = @NumeroSubCampoAnterior AND ");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");

                Database.CreateSqlStringCommand(query.ToString());

                // The new values follow the same substitutions as Salvar: "0" for blank key parts
                // and non-positive item numbers, and "1" for a zero language code.
                Database.AddInParameter("@Texto", anexoTexto.Texto);

                if (!string.IsNullOrEmpty(anexoTexto.NumeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", anexoTexto.NumeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", anexoTexto.NumeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", anexoTexto.NumeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", anexoTexto.NumeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                if (anexoTexto.NumeroItemTextoLivre > 0)
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", anexoTexto.NumeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                if (anexoTexto.Idioma.CodigoIdioma != 0)
                {
                    Database.AddInParameter("@CodigoIdioma", anexoTexto.Idioma.CodigoIdioma);
                }
                else
                {
                    Database.AddInParameter("@CodigoIdioma", "1");
                }

                // The new document sequence number is bound as is, without the "0" substitute that
                // Salvar applies.
                Database.AddInParameter("@NumeroSequencialDocumento", anexoTexto.Documento.NumeroSequencialDocumento);
                // A blank previous text key part is bound as "0", the value Salvar stores for it,
                // so a row saved with blank parts can still be matched.
                Database.AddInParameter("@NumeroQuadroRelacionadoAnterior", string.IsNullOrEmpty(anexoTextoAnterior.NumeroQuadroRelacionado) ? "0" : anexoTextoAnterior.NumeroQuadroRelacionado);
                Database.AddInParameter("@NumeroCampoRelacionadoAnterior", string.IsNullOrEmpty(anexoTextoAnterior.NumeroCampoRelacionado) ? "0" : anexoTextoAnterior.NumeroCampoRelacionado);
                Database.AddInParameter("@NumeroGrupoRelacionadoAnterior", string.IsNullOrEmpty(anexoTextoAnterior.NumeroGrupoRelacionado) ? "0" : anexoTextoAnterior.NumeroGrupoRelacionado);
                // The previous item number is bound as is, so it must equal the stored value; a
                // row saved from a non-positive item carries "0", not the original number.
                Database.AddInParameter("@NumeroItemTextoLivreAnterior", anexoTextoAnterior.NumeroItemTextoLivre);
                Database.AddInParameter("@NumeroSubCampoAnterior", string.IsNullOrEmpty(anexoTextoAnterior.NumeroSubCampo) ? "0" : anexoTextoAnterior.NumeroSubCampo);
                // Requires anexoTextoAnterior.Documento to be non-null.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", anexoTextoAnterior.Documento.NumeroSequencialDocumento);

                // When no row matches the previous key, the UPDATE changes nothing and no error is
                // raised here.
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
        /// Excluir anexo de texto
        /// </summary>
        /// <param name="anexoTexto"></param>
        public void Excluir(AnexoTexto anexoTexto)
        {
            if (anexoTexto == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // The WHERE clause leaves out NUM_ITEM_TXT_LIVR and COD_IDIO, so every row sharing
                // this document, quadro, campo, grupo and sub-campo is deleted, whatever its
                // free-text item number or language.
                query.Append(" DELETE FROM TFRETXT_ANEX ");
                query.Append(" WHERE ");
                query.Append(" NUM_QDRO_RELC = @NumeroQuadroRelacionado AND ");
                query.Append(" NUM_CAMP_RELC = @NumeroCampoRelacionado AND ");
                query.Append(" NUM_GRUP_RELC = @NumeroGrupoRelacionado AND ");
                query.Append(" NUM_SUB_CAMP = @NumeroSubCampo AND ");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(query.ToString());

                // The parameters are bound by name, so binding grupo before quadro does not affect
                // matching; blank parts become "0" to match what Salvar stored.
                if (!string.IsNullOrEmpty(anexoTexto.NumeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", anexoTexto.NumeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", anexoTexto.NumeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", anexoTexto.NumeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(anexoTexto.NumeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", anexoTexto.NumeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                // The document sequence number is bound directly from anexoTexto.Documento, with
                // no zero substitute.
                Database.AddInParameter("@NumeroSequencialDocumento", anexoTexto.Documento.NumeroSequencialDocumento);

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
        /// Selecionar um anexo de texto
        /// </summary>
        /// <returns></returns>
        public AnexoTexto Selecionar(Int64 numeroSequencialDocumento, 
                                     string numeroQuadroRelacionado,
                                     string numeroCampoRelacionado,
                                     string numeroGrupoRelacionado,
                                     string numeroItemTextoLivre,
                                     string numeroSubCampo)
        {
            // Stays null if no row matches, which is how callers learn the text does not exist.
            AnexoTexto anexoTexto = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                query.Append(" AnexoTexto.TXT_DESC Texto");
                query.Append(", AnexoTexto.NUM_QDRO_RELC NumeroQuadroRelacionado");
                query.Append(", AnexoTexto.NUM_CAMP_RELC NumeroCampoRelacionado");
                query.Append(", AnexoTexto.NUM_GRUP_RELC NumeroGrupoRelacionado");
                query.Append(", AnexoTexto.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                query.Append(", AnexoTexto.NUM_SUB_CAMP NumeroSubCampo");
                query.Append(", AnexoTexto.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", AnexoTexto.COD_IDIO CodigoIdioma");
                query.Append(" FROM");
                query.Append(" TFRETXT_ANEX AnexoTexto");
                query.Append(" WHERE");
                // Filters on all six key parts; COD_IDIO is not filtered, so one key can match
                // several rows.
                query.Append(" AnexoTexto.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                query.Append(" AND");
                query.Append(" AnexoTexto.NUM_GRUP_RELC = @NumeroGrupoRelacionado");
                query.Append(" AND");
                query.Append(" AnexoTexto.NUM_QDRO_RELC = @NumeroQuadroRelacionado");
                query.Append(" AND");
                query.Append(" AnexoTexto.NUM_CAMP_RELC = @NumeroCampoRelacionado");
                query.Append(" AND");
                query.Append(" AnexoTexto.NUM_SUB_CAMP = @NumeroSubCampo");
                query.Append(" AND");
                query.Append(" AnexoTexto.NUM_ITEM_TXT_LIVR = @NumeroItemTextoLivre");

                Database.CreateSqlStringCommand(query.ToString());

                // The document number arrives as Int64 and is bound unchanged.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                if (!string.IsNullOrEmpty(numeroGrupoRelacionado))
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", numeroGrupoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroGrupoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(numeroQuadroRelacionado))
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", numeroQuadroRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroQuadroRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(numeroCampoRelacionado))
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", numeroCampoRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumeroCampoRelacionado", "0");
                }

                if (!string.IsNullOrEmpty(numeroSubCampo))
                {
                    Database.AddInParameter("@NumeroSubCampo", numeroSubCampo);
                }
                else
                {
                    Database.AddInParameter("@NumeroSubCampo", "0");
                }

                // The item number comes in as a string here; null or empty is matched as "0",
                // mirroring how Salvar stores non-positive item numbers.
                if (!string.IsNullOrEmpty(numeroItemTextoLivre))
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", numeroItemTextoLivre);
                }
                else
                {
                    Database.AddInParameter("@NumeroItemTextoLivre", "0");
                }

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; if several rows match, for example with
                    // different language codes, the rest are ignored.
                    if (reader.Read())
                    {
                        anexoTexto = new AnexoTexto();
                        if (reader["NumeroSequencialDocumento"] != null)
                        {
                            // A database NULL comes back as DBNull.Value rather than null, so this
                            // check passes for it too; the value is parsed as int using
                            // Idioma.Cultura.
                            anexoTexto.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        }
                        anexoTexto.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexoTexto.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexoTexto.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        // Parsed with the current culture, unlike the document number above.
                        anexoTexto.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        anexoTexto.NumeroSubCampo = reader["NumeroSubCampo"].ToString();
                        // A NULL text arrives as DBNull.Value, whose ToString is an empty string,
                        // so Texto becomes "" rather than null.
                        if (reader["Texto"] != null)
                        {
                            anexoTexto.Texto = reader["Texto"].ToString();
                        }
                        if (reader["CodigoIdioma"] != null)
                        {
                            anexoTexto.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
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

            // Returned after the connection is closed; null means no matching row.
            return anexoTexto;
        }

        /// <summary>
        /// Listar anexo de texto
        /// </summary>
        /// <returns></returns>
        public List<AnexoTexto> Listar(Int64 numeroSequencialDocumento)
        {
            // Replaced by an empty list before reading, so a normal return never yields null, even
            // when the document has no texts.
            List<AnexoTexto> anexosTexto = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                query.Append(" AnexoTexto.TXT_DESC Texto");
                query.Append(", AnexoTexto.NUM_QDRO_RELC NumeroQuadroRelacionado");
                query.Append(", AnexoTexto.NUM_CAMP_RELC NumeroCampoRelacionado");
                query.Append(", AnexoTexto.NUM_GRUP_RELC NumeroGrupoRelacionado");
                query.Append(", AnexoTexto.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                query.Append(", AnexoTexto.NUM_SUB_CAMP NumeroSubCampo");
                query.Append(", AnexoTexto.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", AnexoTexto.COD_IDIO CodigoIdioma");
                query.Append(" FROM");
                query.Append(" TFRETXT_ANEX AnexoTexto");
                query.Append(" WHERE AnexoTexto.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created inside the using block, so if ExecuteReader throws, the exception
                    // propagates instead of returning a list.
                    anexosTexto = new List<AnexoTexto>();
                    while (reader.Read())
                    {
                        AnexoTexto anexoTexto = new AnexoTexto();
                        // One new AnexoTexto is built per row, and its Documento and Idioma are
                        // filled through the objects the AnexoTexto constructor provides.
                        anexoTexto.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        anexoTexto.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexoTexto.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexoTexto.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        anexoTexto.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        anexoTexto.NumeroSubCampo = reader["NumeroSubCampo"].ToString();
                        if (reader["Texto"] != null)
                        {
                            anexoTexto.Texto = reader["Texto"].ToString();
                        }
                        if (reader["CodigoIdioma"] != null)
                        {
                            anexoTexto.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }

                        anexosTexto.Add(anexoTexto);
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

            return anexosTexto;
        }

        /// <summary>
        /// Lists every text row of one document in the same way as Listar(Int64), but without
        /// loading TXT_DESC.
        /// </summary>
        public List<AnexoTexto> ListarTextosFre(Int64 numeroSequencialDocumento)
        {
            List<AnexoTexto> anexosTexto = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT");
                // TXT_DESC is left out of the SELECT, so reading reader["Texto"] here would fail;
                // each object's Texto keeps whatever value new AnexoTexto() gives it.
                query.Append(" AnexoTexto.NUM_QDRO_RELC NumeroQuadroRelacionado");
                query.Append(", AnexoTexto.NUM_CAMP_RELC NumeroCampoRelacionado");
                query.Append(", AnexoTexto.NUM_GRUP_RELC NumeroGrupoRelacionado");
                query.Append(", AnexoTexto.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre");
                query.Append(", AnexoTexto.NUM_SUB_CAMP NumeroSubCampo");
                query.Append(", AnexoTexto.NUM_SEQ_DOCM NumeroSequencialDocumento");
                query.Append(", AnexoTexto.COD_IDIO CodigoIdioma");
                query.Append(" FROM");
                query.Append(" TFRETXT_ANEX AnexoTexto");
                query.Append(" WHERE AnexoTexto.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    anexosTexto = new List<AnexoTexto>();
                    while (reader.Read())
                    {
                        AnexoTexto anexoTexto = new AnexoTexto();
                        anexoTexto.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        anexoTexto.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexoTexto.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexoTexto.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        anexoTexto.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        anexoTexto.NumeroSubCampo = reader["NumeroSubCampo"].ToString();
                        // The language code is parsed with the current culture, as in the other
                        // readers.
                        if (reader["CodigoIdioma"] != null)
                        {
                            anexoTexto.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }

                        anexosTexto.Add(anexoTexto);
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

            // Empty list when the document has no rows.
            return anexosTexto;
        }

        /// <summary>
        /// Listar anexo de texto
        /// </summary>
        /// <returns></returns>
        public List<AnexoTexto> Listar(Int64 numeroSequencialDocumento, int codigoGrupo, int codigoQuadro, int codCampo, int codSubCampo)
        {
            // Starts as null but is replaced by an empty list once the reader opens.
            List<AnexoTexto> anexosTexto = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" AnexoTexto.TXT_DESC Texto, ");
                query.Append(" AnexoTexto.NUM_QDRO_RELC NumeroQuadroRelacionado, ");
                query.Append(" AnexoTexto.NUM_CAMP_RELC NumeroCampoRelacionado, ");
                query.Append(" AnexoTexto.NUM_GRUP_RELC NumeroGrupoRelacionado, ");
                query.Append(" AnexoTexto.NUM_ITEM_TXT_LIVR NumeroItemTextoLivre, ");
                query.Append(" AnexoTexto.NUM_SUB_CAMP NumeroSubCampo, ");
                query.Append(" AnexoTexto.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" AnexoTexto.COD_IDIO CodigoIdioma ");
                query.Append(" FROM TFRETXT_ANEX AnexoTexto ");
                query.Append(" WHERE AnexoTexto.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Filters by document, grupo, quadro, campo and sub-campo but not by item number,
                // so every free-text item of that field is returned.
                query.Append(" AND AnexoTexto.NUM_GRUP_RELC = @CodigoGrupo ");
                query.Append(" AND AnexoTexto.NUM_QDRO_RELC = @CodigoQuadro ");
                query.Append(" AND AnexoTexto.NUM_CAMP_RELC = @CodigoCampo ");
                query.Append(" AND AnexoTexto.NUM_SUB_CAMP = @CodigoSubCampo ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The codes are bound as ints, with no "0" substitution, so callers must already
                // pass 0 where Salvar stored "0" for a blank part.
                Database.AddInParameter("@CodigoGrupo", codigoGrupo);
                Database.AddInParameter("@CodigoQuadro", codigoQuadro);
                Database.AddInParameter("@CodigoCampo", codCampo);
                Database.AddInParameter("@CodigoSubCampo", codSubCampo);

                // The same row mapping as Listar(Int64); rows come back in whatever order the
                // database returns them, since the query has no ORDER BY.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    anexosTexto = new List<AnexoTexto>();
                    while (reader.Read())
                    {
                        AnexoTexto anexoTexto = new AnexoTexto();
                        anexoTexto.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        anexoTexto.NumeroQuadroRelacionado = reader["NumeroQuadroRelacionado"].ToString();
                        anexoTexto.NumeroCampoRelacionado = reader["NumeroCampoRelacionado"].ToString();
                        anexoTexto.NumeroGrupoRelacionado = reader["NumeroGrupoRelacionado"].ToString();
                        anexoTexto.NumeroItemTextoLivre = int.Parse(reader["NumeroItemTextoLivre"].ToString());
                        anexoTexto.NumeroSubCampo = reader["NumeroSubCampo"].ToString();
                        if (reader["Texto"] != null)
                        {
                            anexoTexto.Texto = reader["Texto"].ToString();
                        }
                        if (reader["CodigoIdioma"] != null)
                        {
                            anexoTexto.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString());
                        }

                        anexosTexto.Add(anexoTexto);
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

            return anexosTexto;
        }

        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true), then always hands
        /// off to the base Dispose in the finally block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // _isDisposed is only read here; this method never sets it.
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Managed resources such as the connection are touched only when disposing
                        // is true, not when called from a finalizer.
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
                // Runs even if FecharConexao throws, so the base class always gets to release its
                // own resources.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Called in every finally block and from Dispose; it does nothing when there is no
        /// connection or it is already closed, so repeated calls have no further effect.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Checking State first avoids calling Close on a connection that is already
                // closed.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
