/*
 * Reads and writes the rows of table TFREEND_RESP_CNTD_FRML_REF, each linking a responsible person
 * (NUM_IDT_RESP_CNTD_FRML) to an address (NUM_SEQ_END) with a type and a subtype code inside one
 * document (NUM_SEQ_DOCM). An instance is bound to one document number at construction, and most
 * queries filter by it or write it into new rows; the overloads that take a long document number
 * use that argument instead. Each method builds its SQL text, creates the command on the inherited
 * Database, adds parameters, and executes; most then close the connection in finally. The read
 * methods rebuild full entities by calling the responsible-person and address loaders for each
 * row, handing them this instance's Database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for the person-to-address link rows of one document; it inherits Database and
    /// the dispose pattern from DadosBase.
    /// </summary>
    public class EnderecoResponsavelConteudoFormularioDados : DadosBase
    {
        #region Construtores

        /// <summary>
        /// Construtor para ser usado dentro do assembly
        /// </summary>
        /// <param name="database">Objeto do tipo Database</param>
        /// <param name="assinatura">Assinatura do chamador</param>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public EnderecoResponsavelConteudoFormularioDados(Database database, string assinatura, int numeroSequencialDocumento)
            : base(database, assinatura)
        {
            // The caller must pass the exact text of ASSINATURA, otherwise construction fails
            // before the document number is stored.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
            // Every later query that does not take its own document number filters on, or inserts,
            // this value.
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Compared by ordinal string equality in the constructor, so any difference in case or
        /// hyphens rejects the caller.
        /// </summary>
        private const string ASSINATURA = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        /// <summary>
        /// Passed to the ResponsavelConteudoFormularioDados constructor whenever a row's
        /// responsible person is loaded.
        /// </summary>
        private const string ASSINATURA_RESPONSAVEL = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        /// <summary>
        /// Passed to the EnderecoDados constructor whenever a row's address is loaded.
        /// </summary>
        private const string ASSINATURA_ENDERECO = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";

        #endregion

        #region Variáveis de Instância

        /// <summary>
        /// Set once by the constructor and never changed afterwards, so one instance serves exactly
        /// one document.
        /// </summary>
        private int _numeroSequencialDocumento = 0;
        /// <summary>
        /// FecharConexao closes this only when it holds an open connection; a null value makes that
        /// method do nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked at the start of Dispose so a repeated call skips the connection close.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Salvar
        /// </summary>
        public EnderecoResponsavelConteudoFormulario Salvar(EnderecoResponsavelConteudoFormulario enderecoResponsavel)
        {
            ResponsavelConteudoFormulario responsavel = null;

            // Only the wrapper object is checked here; its ResponsavelConteudoFormulario and
            // Endereco must also be non-null, or the key reads below throw NullReferenceException.
            if (enderecoResponsavel == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            responsavel = new ResponsavelConteudoFormulario();
            // Unlike Atualizar, no check for codes above zero is made, so a link with code 0 can
            // be inserted; the row gets this instance's document number.
            Salvar(enderecoResponsavel.ResponsavelConteudoFormulario.CodResponsavel,
                   enderecoResponsavel.Endereco.NumeroSequencialEndereco,
                   enderecoResponsavel.CodTipoEndereco,
                   enderecoResponsavel.CodSubTipoEndereco);
            // The same object is returned unchanged; the insert assigns it no generated key.
            return enderecoResponsavel;
        }

        /// <summary>
        /// Atualizar
        /// </summary>
        public EnderecoResponsavelConteudoFormulario Atualizar(EnderecoResponsavelConteudoFormulario enderecoResponsavel)
        {
            if (enderecoResponsavel == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // A code of zero or less for the responsible person or the address is rejected before
            // any SQL runs, because the update locates the row by the responsible code and the
            // address number.
            if (enderecoResponsavel.ResponsavelConteudoFormulario.CodResponsavel <= 0
                || enderecoResponsavel.Endereco.NumeroSequencialEndereco <= 0)
            {
                throw new Exception("As PKs ou FKs não podem ser iguais a 0!");
            }

            // Delegates to the positional overload, which keys the update on the same responsible
            // code and address number that were just validated.
            Atualizar(enderecoResponsavel.ResponsavelConteudoFormulario.CodResponsavel,
                      enderecoResponsavel.Endereco.NumeroSequencialEndereco,
                      enderecoResponsavel.CodTipoEndereco,
                      enderecoResponsavel.CodSubTipoEndereco);

            // Returned as passed in; nothing is read back from the database after the update.
            return enderecoResponsavel;
        }

        /// <summary>
        /// Excluir pelas PKeys e FKeys
        /// </summary>
        public void Excluir(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            try
            {
                // Deletes at most the row matching all five key parts, so a link whose type or
                // subtype differs from the arguments is left in place.
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREEND_RESP_CNTD_FRML_REF ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_RESP_CNTD_FRML = @codResponsavel");
                sql.Append(" AND NUM_SEQ_END = @numeroSequencialEndereco");
                sql.Append(" AND COD_TIPO_END = @codTipoEndereco");
                sql.Append(" AND COD_SUB_TIPO_END = @codSubTipoEndereco");

                // AddInParameter takes no command argument, so the parameters attach to the
                // command created here; this call must come before them.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", _numeroSequencialDocumento);
                Database.AddInParameter("@codResponsavel", codResponsavel);
                Database.AddInParameter("@numeroSequencialEndereco", numeroSequencialEndereco);
                Database.AddInParameter("@codTipoEndereco", codTipoEndereco);
                Database.AddInParameter("@codSubTipoEndereco", codSubTipoEndereco);

                // Runs without checking the affected count, so a key with no match finishes
                // silently.
                Database.ExecuteNonQuery();
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, and finally still closes
                // the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Excluir pelo número sequencial do documento
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Removes every link row of the given document, whatever its person, address or
                // codes; the instance's own document number is not used.
                sql.Append(" DELETE FROM TFREEND_RESP_CNTD_FRML_REF          ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                // The argument is a long, while the other queries bind the int field, so any
                // document number can be passed here, including one the instance was not built
                // for.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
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
        /// Lista
        /// </summary>
        public IList<EnderecoResponsavelConteudoFormulario> Listar(int codResponsavel)
        {
            // Returns every link of one responsible person in this instance's document; an empty
            // result gives an empty list, never null, unless the query throws.
            IList<EnderecoResponsavelConteudoFormulario> lista = null;
            ResponsavelConteudoFormularioDados responsavelDados = null;
            EnderecoDados enderecoDados = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_RESP_CNTD_FRML, ");
                sql.Append(" NUM_SEQ_END, ");
                sql.Append(" COD_TIPO_END, ");
                sql.Append(" COD_SUB_TIPO_END, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" FROM TFREEND_RESP_CNTD_FRML_REF ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                sql.Append(" AND NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML ");

                // The document filter comes from the instance field and the person filter from the
                // argument; e.g. codResponsavel 7 on document 120 returns only rows with both
                // values.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);

                using (IDataReader readerEnderecoResponsavelConteudoFormulario = Database.ExecuteReader())
                {
                    // The loaders are made once per call and reused for every row, all sharing
                    // this instance's Database.
                    lista = new List<EnderecoResponsavelConteudoFormulario>();
                    responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA_RESPONSAVEL, _numeroSequencialDocumento);
                    enderecoDados = new EnderecoDados(Database, ASSINATURA_ENDERECO);
                    while (readerEnderecoResponsavelConteudoFormulario.Read())
                    {
                        EnderecoResponsavelConteudoFormulario enderecoResponsavel = new EnderecoResponsavelConteudoFormulario();

                        // Both a null object and DBNull are treated as a missing column value,
                        // leaving the entity property at its default.
                        if (readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"] != null && readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            // The column value is turned into text and parsed; text that is not an
                            // integer makes int.Parse throw FormatException, which the outer catch
                            // rethrows.
                            enderecoResponsavel.ResponsavelConteudoFormulario = responsavelDados.Selecionar(int.Parse(readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"].ToString()));
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"] != null && readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.Endereco = enderecoDados.Selecionar(int.Parse(readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"].ToString()));
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"] != null && readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"] != DBNull.Value)
                        {
                            // The cast and property chain need Endereco to have been loaded just
                            // above and to be an EnderecoDominio with a TipoEndereco domain; the
                            // code is copied there so the address carries the link's type option.
                            enderecoResponsavel.CodTipoEndereco = int.Parse(readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"].ToString());
                            ((EnderecoDominio)enderecoResponsavel.Endereco).TipoEndereco.Dominio.CodigoOpcao = enderecoResponsavel.CodTipoEndereco;
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"] != null && readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"] != DBNull.Value)
                        {
                            // Same copying for the subtype: the link's code becomes the
                            // CodigoOpcao of the address's SubTipoEndereco domain.
                            enderecoResponsavel.CodSubTipoEndereco = int.Parse(readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"].ToString());
                            ((EnderecoDominio)enderecoResponsavel.Endereco).SubTipoEndereco.Dominio.CodigoOpcao = enderecoResponsavel.CodSubTipoEndereco;
                        }

                        // Rows are added in the order the reader returns them; the query has no
                        // ORDER BY.
                        lista.Add(enderecoResponsavel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; the list built so far is discarded because the return below
                // is never reached.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Null only if an exception escaped, which cannot reach this line, so callers see a
            // list.
            return lista;
        }

        /// <summary>
        /// Listar
        /// </summary>
        public IList<EnderecoResponsavelConteudoFormulario> Listar()
        {
            // Same mapping as the overload above but without a person filter, so it returns every
            // link of this instance's document.
            IList<EnderecoResponsavelConteudoFormulario> lista = null;
            ResponsavelConteudoFormularioDados responsavelDados = null;
            EnderecoDados enderecoDados = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_RESP_CNTD_FRML ");
                sql.Append(" ,NUM_SEQ_END ");
                sql.Append(" ,COD_TIPO_END ");
                sql.Append(" ,COD_SUB_TIPO_END ");
                sql.Append(" ,NUM_SEQ_DOCM ");
                sql.Append(" FROM  TFREEND_RESP_CNTD_FRML_REF");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                using (IDataReader readerEnderecoResponsavelConteudoFormulario = Database.ExecuteReader())
                {
                    lista = new List<EnderecoResponsavelConteudoFormulario>();
                    responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA_RESPONSAVEL, _numeroSequencialDocumento);
                    enderecoDados = new EnderecoDados(Database, ASSINATURA_ENDERECO);
                    // Each row goes through the same four null checks and the same domain copying
                    // as in Listar(int).
                    while (readerEnderecoResponsavelConteudoFormulario.Read())
                    {
                        EnderecoResponsavelConteudoFormulario enderecoResponsavel = new EnderecoResponsavelConteudoFormulario();

                        if (readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"] != null && readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            enderecoResponsavel.ResponsavelConteudoFormulario = responsavelDados.Selecionar(int.Parse(readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"].ToString()));
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"] != null && readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.Endereco = enderecoDados.Selecionar(int.Parse(readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"].ToString()));
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"] != null && readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.CodTipoEndereco = int.Parse(readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"].ToString());
                            ((EnderecoDominio)enderecoResponsavel.Endereco).TipoEndereco.Dominio.CodigoOpcao = enderecoResponsavel.CodTipoEndereco;
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"] != null && readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.CodSubTipoEndereco = int.Parse(readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"].ToString());
                            ((EnderecoDominio)enderecoResponsavel.Endereco).SubTipoEndereco.Dominio.CodigoOpcao = enderecoResponsavel.CodSubTipoEndereco;
                        }

                        lista.Add(enderecoResponsavel);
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

            return lista;
        }

        /// <summary>
        /// Existe
        /// </summary>
        public bool ExisteResponsavel(int codResponsavel)
        {
            // False unless the reader yields at least one row.
            bool retorno = false;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_RESP_CNTD_FRML ");
                sql.Append(" ,NUM_SEQ_END ");
                sql.Append(" ,COD_TIPO_END ");
                sql.Append(" ,COD_SUB_TIPO_END ");
                sql.Append(" ,NUM_SEQ_DOCM ");
                sql.Append(" FROM  TFREEND_RESP_CNTD_FRML_REF");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append(" AND NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);

                using (IDataReader readerEnderecoResponsavelConteudoFormulario = Database.ExecuteReader())
                {
                    // Only the first row is read; e.g. a person with three addresses in the
                    // document still gives true after a single Read.
                    if (readerEnderecoResponsavelConteudoFormulario.Read())
                    {
                        retorno = true;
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

            return retorno;
        }

        /// <summary>
        /// Selecionar pelas PKeys e FKeys
        /// </summary>
        public EnderecoResponsavelConteudoFormulario Selecionar(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            // Stays null when no row matches all five values, so callers must handle a null
            // result.
            EnderecoResponsavelConteudoFormulario enderecoResponsavel = null;
            ResponsavelConteudoFormularioDados responsavelDados = null;
            EnderecoDados enderecoDados = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_RESP_CNTD_FRML ");
                sql.Append(" ,NUM_SEQ_END ");
                sql.Append(" ,COD_TIPO_END ");
                sql.Append(" ,COD_SUB_TIPO_END ");
                sql.Append(" ,NUM_SEQ_DOCM ");
                sql.Append(" FROM  TFREEND_RESP_CNTD_FRML_REF");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append(" AND NUM_IDT_RESP_CNTD_FRML = @NUM_IDT_RESP_CNTD_FRML");
                sql.Append(" AND NUM_SEQ_END = @NUM_SEQ_END");
                sql.Append(" AND COD_TIPO_END = @COD_TIPO_END");
                sql.Append(" AND COD_SUB_TIPO_END = @COD_SUB_TIPO_END");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);
                Database.AddInParameter("@NUM_SEQ_END", numeroSequencialEndereco);
                Database.AddInParameter("@COD_TIPO_END", codTipoEndereco);
                Database.AddInParameter("@COD_SUB_TIPO_END", codSubTipoEndereco);

                using (IDataReader readerEnderecoResponsavelConteudoFormulario = Database.ExecuteReader())
                {
                    if (readerEnderecoResponsavelConteudoFormulario.Read())
                    {
                        // The entity and the loaders are created only after a row is found; a miss
                        // creates nothing.
                        enderecoResponsavel = new EnderecoResponsavelConteudoFormulario();
                        responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA_RESPONSAVEL, _numeroSequencialDocumento);
                        enderecoDados = new EnderecoDados(Database, ASSINATURA_ENDERECO);

                        if (readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"] != null && readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            // Convert.ToInt32 converts the boxed numeric value directly instead of
                            // parsing its text as Listar does.
                            enderecoResponsavel.ResponsavelConteudoFormulario = responsavelDados.Selecionar(Convert.ToInt32(readerEnderecoResponsavelConteudoFormulario["NUM_IDT_RESP_CNTD_FRML"]));
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"] != null && readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.Endereco = enderecoDados.Selecionar(int.Parse(readerEnderecoResponsavelConteudoFormulario["NUM_SEQ_END"].ToString()));
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"] != null && readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"] != DBNull.Value)
                        {
                            // Unlike Listar, the codes are stored only on the link entity and are
                            // not copied onto the address's type and subtype domains.
                            enderecoResponsavel.CodTipoEndereco = Convert.ToInt32(readerEnderecoResponsavelConteudoFormulario["COD_TIPO_END"]);
                        }

                        if (readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"] != null && readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.CodSubTipoEndereco = Convert.ToInt32(readerEnderecoResponsavelConteudoFormulario["COD_SUB_TIPO_END"]);
                        }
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

            return enderecoResponsavel;
        }

        /// <summary>
        /// Buscar
        /// </summary>
        public List<EnderecoResponsavelConteudoFormulario> Buscar()
        {
            // Created before the query, so a document with no links yields an empty list.
            List<EnderecoResponsavelConteudoFormulario> retorno = new List<EnderecoResponsavelConteudoFormulario>();
            EnderecoResponsavelConteudoFormulario enderecoResponsavel = null;
            ResponsavelConteudoFormularioDados responsavelDados = null;
            EnderecoDados enderecoDados = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" SELECT NUM_IDT_RESP_CNTD_FRML ");
                sql.AppendLine(" ,      NUM_SEQ_END ");
                sql.AppendLine(" ,      COD_TIPO_END ");
                sql.AppendLine(" ,      COD_SUB_TIPO_END ");
                sql.AppendLine(" ,      NUM_SEQ_DOCM ");
                // The query is limited to the document this instance was built for.
                sql.AppendLine(" FROM   TFREEND_RESP_CNTD_FRML_REF");
                sql.AppendLine(" WHERE  NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                // This reader is disposed by the using block; this method has no finally calling
                // FecharConexao, unlike the others.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Fresh lookup objects are built for each row here; the loaders receive
                        // this instance's document number.
                        enderecoResponsavel = new EnderecoResponsavelConteudoFormulario();
                        responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA_RESPONSAVEL, _numeroSequencialDocumento);
                        enderecoDados = new EnderecoDados(Database, ASSINATURA_ENDERECO);

                        // Same null and DBNull handling as the other readers; a missing person
                        // column leaves ResponsavelConteudoFormulario unset.
                        if (reader["NUM_IDT_RESP_CNTD_FRML"] != null && reader["NUM_IDT_RESP_CNTD_FRML"] != DBNull.Value)
                        {
                            enderecoResponsavel.ResponsavelConteudoFormulario = responsavelDados.Selecionar(Convert.ToInt32(reader["NUM_IDT_RESP_CNTD_FRML"]));
                        }

                        if (reader["NUM_SEQ_END"] != null && reader["NUM_SEQ_END"] != DBNull.Value)
                        {
                            // The address number is parsed from text, while the neighbouring
                            // columns go through Convert.ToInt32.
                            enderecoResponsavel.Endereco = enderecoDados.Selecionar(int.Parse(reader["NUM_SEQ_END"].ToString()));
                        }

                        if (reader["COD_TIPO_END"] != null && reader["COD_TIPO_END"] != DBNull.Value)
                        {
                            // As in Selecionar, the type and subtype codes are not pushed into the
                            // address's domain objects.
                            enderecoResponsavel.CodTipoEndereco = Convert.ToInt32(reader["COD_TIPO_END"]);
                        }

                        if (reader["COD_SUB_TIPO_END"] != null && reader["COD_SUB_TIPO_END"] != DBNull.Value)
                        {
                            enderecoResponsavel.CodSubTipoEndereco = Convert.ToInt32(reader["COD_SUB_TIPO_END"]);
                        }

                        // A new entity is created per row above, so each list element is a
                        // distinct object.
                        retorno.Add(enderecoResponsavel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows; with no finally here, nothing closes the connection on failure.
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Atualizar
        /// </summary>
        public void Atualizar(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            try
            {
                // AppendLine separates clauses with line breaks, which SQL treats like the spaces
                // used by the other methods.
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" UPDATE TFREEND_RESP_CNTD_FRML_REF");
                sql.AppendLine(" SET    COD_TIPO_END             = @COD_TIPO_END");
                sql.AppendLine(" ,      COD_SUB_TIPO_END         = @COD_SUB_TIPO_END");
                // One parameter feeds both this SET and the WHERE filter, so NUM_SEQ_END is
                // written back with the value it already has; only the two codes change. E.g.
                // person 7, address 12, type 3, subtype 1 gives row (7, 12, document) type 3 and
                // subtype 1.
                sql.AppendLine(" ,      NUM_SEQ_END              = @NUM_SEQ_END");
                // The update is keyed by responsible person, address and document, so only that
                // address's link gets the new type and subtype; the person's other links keep theirs.
                sql.AppendLine(" WHERE  NUM_IDT_RESP_CNTD_FRML   = @NUM_IDT_RESP_CNTD_FRML");
                sql.AppendLine(" AND    NUM_SEQ_END              = @NUM_SEQ_END");
                sql.AppendLine(" AND    NUM_SEQ_DOCM             = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(sql.ToString());

                // Parameters are added by name, so their order here need not follow their order in
                // the SQL text.
                Database.AddInParameter("@COD_TIPO_END", codTipoEndereco);
                Database.AddInParameter("@COD_SUB_TIPO_END", codSubTipoEndereco);
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);
                Database.AddInParameter("@NUM_SEQ_END", numeroSequencialEndereco);
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                // No check of affected rows: a key that matches nothing completes without error,
                // and the entity overload then reports success.
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                
                // Inserts one link row stamped with this instance's document number; duplicate
                // handling depends entirely on the table's constraints.
                sql.Append(" INSERT INTO TFREEND_RESP_CNTD_FRML_REF ( ");
                sql.Append(" NUM_IDT_RESP_CNTD_FRML, ");
                sql.Append(" NUM_SEQ_END, ");
                sql.Append(" COD_TIPO_END,  ");
                sql.Append(" COD_SUB_TIPO_END, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NUM_IDT_RESP_CNTD_FRML, ");
                sql.Append(" @NUM_SEQ_END, ");
                sql.Append(" @COD_TIPO_END,  ");
                sql.Append(" @COD_SUB_TIPO_END, ");
                sql.Append(" @NUM_SEQ_DOCM )  ");
                
                Database.CreateSqlStringCommand(sql.ToString());
                
                // Codes are bound as given, with no range check, including zero or negative
                // values.
                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);
                Database.AddInParameter("@NUM_SEQ_END", numeroSequencialEndereco);
                Database.AddInParameter("@COD_TIPO_END", codTipoEndereco);
                Database.AddInParameter("@COD_SUB_TIPO_END", codSubTipoEndereco);
                // The instance field, fixed at construction, decides which document the new row
                // belongs to.
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
               
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Same insert as the overload above, except the document number comes from the
                // argument rather than the instance.
                sql.Append(" INSERT INTO TFREEND_RESP_CNTD_FRML_REF ( ");
                sql.Append(" NUM_IDT_RESP_CNTD_FRML, ");
                sql.Append(" NUM_SEQ_END, ");
                sql.Append(" COD_TIPO_END,  ");
                sql.Append(" COD_SUB_TIPO_END, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NUM_IDT_RESP_CNTD_FRML, ");
                sql.Append(" @NUM_SEQ_END, ");
                sql.Append(" @COD_TIPO_END,  ");
                sql.Append(" @COD_SUB_TIPO_END, ");
                sql.Append(" @NUM_SEQ_DOCM )  ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_IDT_RESP_CNTD_FRML", codResponsavel);
                Database.AddInParameter("@NUM_SEQ_END", numeroSequencialEndereco);
                Database.AddInParameter("@COD_TIPO_END", codTipoEndereco);
                Database.AddInParameter("@COD_SUB_TIPO_END", codSubTipoEndereco);
                // Taking the document number as a parameter lets one instance insert links for any
                // document.
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Fecha a conexão com o banco de dados caso ela esteja aberta 
        /// </summary>
        private void FecharConexao()
        {
            // Doing nothing on null keeps this callable from every finally block without a prior
            // check.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    // Called only when the state is not Closed, so repeated calls do not close the
                    // connection twice.
                    _conexao.Close();
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Override do método de dispose 
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            try
            {
                // The return still passes through finally, so base.Dispose runs even when this
                // method exits early.
                if (_isDisposed)
                    return;

                // The connection is closed only on an explicit dispose, not when called with
                // false.
                if (disposing)
                {
                    FecharConexao();
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                // Placed in finally so the base class always gets its dispose call, even if
                // closing the connection throws.
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
