/*
 * Saves, updates, finds and lists postal addresses held in TFREEND, and resolves each address's
 * country, state and city codes into names taken either from auxiliary tables or from the shared
 * domain table TFREDET_DOMI. Each method that queries the database itself follows the same
 * sequence on the inherited Database object: build SQL text in a StringBuilder, create the
 * command, add named parameters, execute, map the reader columns onto an Endereco, then close the
 * connection in finally. The writes take the location flags from the nested country, state and
 * city objects, and the two Selecionar overloads fill both those nested flags and the
 * Endereco-level ones. The listings fill only the Endereco-level flags. SelecionarAgregados(int)
 * chains a key lookup into three name lookups, and the three listings differ in which tables they
 * join and how they choose a name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for the TFREEND address table and the tables that resolve its country, state and
    /// city codes. Every public method builds its command on the shared Database object and calls
    /// FecharConexao in a finally block, so each call ends with the connection closed whether it
    /// succeeds or fails.
    /// </summary>
    public class EnderecoDados : DadosBase
    {
        #region Atributos
        /// <summary>
        /// This value must equal the signature passed to the constructor, or the instance is never
        /// created.
        /// </summary>
        private const string ASSINATURA = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        /// <summary>
        /// FecharConexao checks and closes this connection. While it is null, FecharConexao returns
        /// without doing anything, so each finally block that calls it is then a no-op.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose reads this flag to decide whether the connection still needs closing. It starts
        /// false, so the first Dispose(true) call reaches FecharConexao.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// The base constructor runs before the body's signature check, so the base class has
        /// already received the database and signature by the time a mismatch throws here.
        /// </summary>
        public EnderecoDados(FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // This is an ordinal, case-sensitive string comparison. Any mismatch, including null
            // or a different letter case, throws before the object can be used.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception is thrown rather than a more specific type, so a caller can
                // tell this failure apart from others only by its message text.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Inserts one address and returns the identity value the database generated for it. A null
        /// argument throws at once. CodigoPais, SiglaUnidadeFederativa and CodigoCidade are read
        /// without null checks, so all three must be set on the argument or a
        /// NullReferenceException is raised.
        /// </summary>
        public int Salvar(Endereco endereco)
        {
            // Holds the identity read back after the insert. A failure at any step raises an
            // exception that leaves the method, so the initial 0 is never returned to a caller as
            // a result.
            int retorno = 0;

            // The null check sits outside the try, so a null argument throws before any command is
            // built, and FecharConexao is not called for it.
            if (endereco == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The insert and the identity query share one try, so a failure in either still
            // reaches the finally block, and the identity query can run only after the insert has
            // completed without throwing.
            try
            {
                // Each fragment begins and ends with a space so that the appended pieces never run
                // together. For example, " NOME_LOGR, " followed by " TXT_COPL_END, " keeps the
                // two column names separated.
                StringBuilder query = new StringBuilder();

                // The column list and the VALUES list are matched by position. The eleventh
                // column, IND_UTIL_TAB_OUTR_PAIS, takes the eleventh placeholder,
                // @IndicadorUtilizacaoAuxiliarPais. A column added to this list needs a
                // placeholder at the same position below.
                query.Append(" INSERT INTO TFREEND ( ");
                query.Append(" NOME_LOGR, ");
                query.Append(" TXT_COPL_END, ");
                query.Append(" NOME_BAIR, ");
                query.Append(" COD_CEP, ");
                query.Append(" NUM_CXPS, ");
                query.Append(" NUM_DDD_TEL, ");
                query.Append(" NUM_TEL, ");
                query.Append(" NUM_DDD_FAX, ");
                query.Append(" NUM_FAX, ");
                query.Append(" TXT_END_EMAIL, ");

                // Each location is stored as a pair: a flag and a code. The flag says whether the
                // code points to an auxiliary table or to the domain table, and
                // SelecionarAgregados uses it to pick which table to read. The two columns of a
                // pair must always be written together.
                query.Append(" IND_UTIL_TAB_OUTR_PAIS, ");
                query.Append(" COD_PAIS, ");

                query.Append(" IND_UTIL_TAB_OUTR_UF, ");
                query.Append(" COD_UF, ");

                query.Append(" IND_UTIL_TAB_OUTR_CID, ");
                // The last column has no trailing comma. A column appended after it needs a comma
                // added here first, or the statement text becomes invalid.
                query.Append(" COD_CID ");

                query.Append(" ) VALUES ( ");
                query.Append(" @NomeLogradouro, ");
                query.Append(" @TextoComplementoEndereco, ");
                query.Append(" @NomeBairro, ");
                query.Append(" @CodigoCep, ");
                query.Append(" @NumeroCaixaPostal, ");
                query.Append(" @NumeroDddTelefone, ");
                query.Append(" @NumeroTelefone, ");
                query.Append(" @NumeroDddFax, ");
                query.Append(" @NumeroFax, ");
                query.Append(" @TextoEnderecoEmail, ");
                query.Append(" @IndicadorUtilizacaoAuxiliarPais, ");
                query.Append(" @CodigoPais, ");
                query.Append(" @IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                query.Append(" @SiglaUnidadeFederativa, ");
                query.Append(" @IndicadorUtilizacaoAuxiliarCidade, ");
                // As with COD_CID above, the last placeholder has no trailing comma. Keep this
                // list the same length and in the same order as the column list.
                query.Append(" @CodigoCidade ");
                query.Append(" ) ");


                // The command text and the parameters added after it go onto the same pending
                // command. Each parameter name must match a placeholder in the text exactly.
                Database.CreateSqlStringCommand(query.ToString());

                // Strings are bound exactly as given, with no trimming and no conversion of empty
                // text. Selecionar(Endereco) matches an empty complement or e-mail only against
                // NULL and trims the PO box. So whether a saved row can later be found by matching
                // depends on what these values held when they were saved.
                Database.AddInParameter("@NomeLogradouro", endereco.NomeLogradouro);
                Database.AddInParameter("@TextoComplementoEndereco", endereco.TextoComplementoEndereco);
                Database.AddInParameter("@NomeBairro", endereco.NomeBairro);
                Database.AddInParameter("@CodigoCep", endereco.CodigoCep);
                Database.AddInParameter("@NumeroCaixaPostal", endereco.NumeroCaixaPostal);
                Database.AddInParameter("@NumeroDddTelefone", endereco.NumeroDddTelefone);
                Database.AddInParameter("@NumeroTelefone", endereco.NumeroTelefone);
                Database.AddInParameter("@NumeroDddFax", endereco.NumeroDddFax);
                Database.AddInParameter("@NumeroFax", endereco.NumeroFax);
                Database.AddInParameter("@TextoEnderecoEmail", endereco.TextoEnderecoEmail);
                // The flag is taken from the nested object's own
                // IndicadorUtilizacaoTabelaAuxiliar, not from the Endereco-level indicator
                // properties. Set the flags on CodigoPais, SiglaUnidadeFederativa and CodigoCidade
                // before saving.
                Database.AddInParameter("@IndicadorUtilizacaoAuxiliarPais", endereco.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar);
                // The nested object's CodigoPais property holds the int code that goes into
                // COD_PAIS. endereco.CodigoPais.CodigoPais reads the code inside the country
                // object.
                Database.AddInParameter("@CodigoPais", endereco.CodigoPais.CodigoPais);
                Database.AddInParameter("@IndicadorUtilizacaoAuxiliarUnidadeFederativa", endereco.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar);
                // COD_UF receives the state's numeric CodigoEstado, not its SiglaEstado
                // abbreviation, even though the placeholder is named after the abbreviation. The
                // reads parse COD_UF back with int.Parse for the same reason.
                Database.AddInParameter("@SiglaUnidadeFederativa", endereco.SiglaUnidadeFederativa.CodigoEstado);
                Database.AddInParameter("@IndicadorUtilizacaoAuxiliarCidade", endereco.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar);
                // CodigoMunicipio is the city's numeric code. Each of the three codes is bound
                // next to the flag from the same nested object, so a code and the flag that says
                // which table it belongs to always come from one source.
                Database.AddInParameter("@CodigoCidade", endereco.CodigoCidade.CodigoMunicipio);

                // The insert has to finish on this connection before the identity query runs,
                // because the identity value reflects the most recent insert made on it.
                Database.ExecuteNonQuery();

                // @@Identity holds the last identity value generated on the current connection in
                // any scope. It must run right after the insert and on the same connection. Any
                // other insert in between, including one made by a trigger, changes the value
                // returned.
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar is parsed from its text form. A value outside the int range makes
                // int.Parse throw, and that exception propagates.
                retorno = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, and the
                // finally block still closes the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Overwrites every column of the row whose NUM_SEQ_END equals
        /// endereco.NumeroSequencialEndereco. If no row has that key, nothing changes and no error
        /// is raised. The nested country, state and city objects must be non-null, as in Salvar.
        /// </summary>
        public void Atualizar(Endereco endereco)
        {
            // As in Salvar, a null argument throws before the try, so no command is created and
            // the finally block does not run.
            if (endereco == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();

                // Every column is assigned, so any field left unset on the argument is written as
                // it stands and replaces the stored value. To change a single field, load the row
                // with Selecionar(int), change that property, and pass the whole object back.
                query.Append(" UPDATE TFREEND SET ");
                query.Append(" NOME_LOGR = @NomeLogradouro, ");
                query.Append(" TXT_COPL_END = @TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR = @NomeBairro, ");
                query.Append(" COD_CEP = @CodigoCep, ");
                query.Append(" NUM_CXPS = @NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL = @NumeroDddTelefone, ");
                query.Append(" NUM_TEL = @NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX = @NumeroDddFax, ");
                query.Append(" NUM_FAX = @NumeroFax, ");
                query.Append(" TXT_END_EMAIL = @TextoEnderecoEmail, ");

                query.Append(" IND_UTIL_TAB_OUTR_PAIS= @IndicadorUtilizacaoAuxiliarPais, ");
                query.Append(" COD_PAIS = @CodigoPais, ");

                query.Append(" IND_UTIL_TAB_OUTR_UF = @IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                query.Append(" COD_UF = @SiglaUnidadeFederativa, ");

                query.Append(" IND_UTIL_TAB_OUTR_CID = @IndicadorUtilizacaoAuxiliarCidade, ");
                query.Append(" COD_CID = @CodigoCidade ");

                // Without this filter every row in TFREEND would be overwritten. The key is bound
                // as the last parameter.
                query.Append(" WHERE NUM_SEQ_END = @NumeroSequencialEndereco ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NomeLogradouro", endereco.NomeLogradouro);
                Database.AddInParameter("@TextoComplementoEndereco", endereco.TextoComplementoEndereco);
                Database.AddInParameter("@NomeBairro", endereco.NomeBairro);
                Database.AddInParameter("@CodigoCep", endereco.CodigoCep);
                Database.AddInParameter("@NumeroCaixaPostal", endereco.NumeroCaixaPostal);
                Database.AddInParameter("@NumeroDddTelefone", endereco.NumeroDddTelefone);
                Database.AddInParameter("@NumeroTelefone", endereco.NumeroTelefone);
                Database.AddInParameter("@NumeroDddFax", endereco.NumeroDddFax);
                Database.AddInParameter("@NumeroFax", endereco.NumeroFax);
                Database.AddInParameter("@TextoEnderecoEmail", endereco.TextoEnderecoEmail);
                Database.AddInParameter("@IndicadorUtilizacaoAuxiliarPais", endereco.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoPais", endereco.CodigoPais.CodigoPais);
                Database.AddInParameter("@IndicadorUtilizacaoAuxiliarUnidadeFederativa", endereco.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@SiglaUnidadeFederativa", endereco.SiglaUnidadeFederativa.CodigoEstado);
                Database.AddInParameter("@IndicadorUtilizacaoAuxiliarCidade", endereco.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoCidade", endereco.CodigoCidade.CodigoMunicipio);
                // This binds the WHERE placeholder. For example, if Salvar returned 42 for a new
                // address, setting NumeroSequencialEndereco to 42 makes this statement target that
                // row and no other.
                Database.AddInParameter("@NumeroSequencialEndereco", endereco.NumeroSequencialEndereco);


                // The count of affected rows is not read, so an update that matched no row returns
                // exactly like one that matched a row.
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
        /// Loads one address by its key. Returns null when no row matches. Only the first row is
        /// read.
        /// </summary>
        public Endereco Selecionar(int numeroSequencialEndereco)
        {
            // Stays null unless reader.Read finds a row. The null return is how a missing key is
            // reported to callers.
            Endereco endereco = null;

            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT ");
                // Each column is aliased to the name of the Endereco property it feeds, and the
                // mapping below looks columns up by these aliases. Renaming an alias means
                // changing the matching reader lookup as well.
                query.Append(" NUM_SEQ_END NumeroSequencialEndereco, ");
                query.Append(" NOME_LOGR NomeLogradouro, ");
                query.Append(" TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR NomeBairro, ");
                query.Append(" COD_CEP CodigoCep, ");
                query.Append(" NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" NUM_TEL NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" NUM_FAX NumeroFax, ");
                query.Append(" TXT_END_EMAIL TextoEnderecoEmail, ");
                query.Append(" IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoAuxiliarPais, ");
                query.Append(" COD_PAIS CodigoPais, ");
                query.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                query.Append(" COD_UF SiglaUnidadeFederativa, ");
                query.Append(" IND_UTIL_TAB_OUTR_CID IndicadorUtilizacaoAuxiliarCidade, ");
                query.Append(" COD_CID CodigoCidade ");
                query.Append(" FROM TFREEND ");
                // The key is compared against a bound parameter, so the int argument is passed as
                // a value and is not pasted into the SQL text.
                query.Append(" WHERE NUM_SEQ_END = @NumeroSequencialEndereco ");


                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialEndereco", numeroSequencialEndereco);

                // The using block disposes the reader before the finally block closes the
                // connection, so no open reader outlives this method.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The constructor of Endereco must already create the CodigoPais,
                        // SiglaUnidadeFederativa and CodigoCidade objects, since the lines below
                        // assign into their properties without creating them.
                        endereco = new Endereco();

                        // The key column is parsed without a check, because the WHERE clause
                        // guarantees the row has this key.
                        endereco.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());

                        // For SQL NULL the reader's indexer returns DBNull.Value, not null. So
                        // these checks pass, and DBNull.ToString() turns a NULL column into an
                        // empty string.
                        if (reader["NomeLogradouro"] != null)
                        {
                            endereco.NomeLogradouro = reader["NomeLogradouro"].ToString();
                        }

                        if (reader["TextoComplementoEndereco"] != null)
                        {
                            endereco.TextoComplementoEndereco = reader["TextoComplementoEndereco"].ToString();
                        }

                        if (reader["NomeBairro"] != null)
                        {
                            endereco.NomeBairro = reader["NomeBairro"].ToString();
                        }

                        if (reader["CodigoCep"] != null)
                        {
                            endereco.CodigoCep = reader["CodigoCep"].ToString();
                        }

                        if (reader["NumeroCaixaPostal"] != null)
                        {
                            endereco.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString();
                        }

                        if (reader["NumeroDddTelefone"] != null)
                        {
                            endereco.NumeroDddTelefone = reader["NumeroDddTelefone"].ToString();
                        }

                        if (reader["NumeroTelefone"] != null)
                        {
                            endereco.NumeroTelefone = reader["NumeroTelefone"].ToString();
                        }

                        if (reader["NumeroDddFax"] != null)
                        {
                            endereco.NumeroDddFax = reader["NumeroDddFax"].ToString();
                        }

                        if (reader["NumeroFax"] != null)
                        {
                            endereco.NumeroFax = reader["NumeroFax"].ToString();
                        }

                        if (reader["TextoEnderecoEmail"] != null)
                        {
                            endereco.TextoEnderecoEmail = reader["TextoEnderecoEmail"].ToString();
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null)
                        {
                            // The flag is read back through its text form. Convert.ToBoolean
                            // accepts "True" or "False" in any letter case and throws for anything
                            // else.
                            endereco.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString());
                        }

                        if (reader["CodigoPais"] != null)
                        {
                            // A NULL code column reaches int.Parse as an empty string and throws a
                            // FormatException. COD_PAIS, COD_UF and COD_CID must therefore hold
                            // values for this read to complete. A NULL flag column fails the same
                            // way in Convert.ToBoolean.
                            endereco.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString());
                        }

                        if (reader["SiglaUnidadeFederativa"] != null)
                        {
                            // COD_UF goes into the numeric CodigoEstado. The state abbreviation
                            // and name are not in TFREEND, so they stay unset here and are filled
                            // only by SelecionarAgregados or the listings.
                            endereco.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["SiglaUnidadeFederativa"].ToString());
                        }

                        if (reader["CodigoPais"] != null)
                        {
                            endereco.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString());
                        }

                        if (reader["CodigoCidade"] != null)
                        {
                            endereco.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }
                        // The flags are copied into the nested lookup objects too, so that each
                        // object carries the table flag used to resolve its own code. CodigoCidade
                        // also receives the state flag, and SiglaUnidadeFederativa also receives
                        // the country flag.
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null)
                        {
                            endereco.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null)
                        {
                            endereco.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null)
                        {
                            endereco.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null)
                        {
                            endereco.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null)
                        {
                            endereco.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString());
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

            return endereco;
        }

        /// <summary>
        /// Looks for an existing row whose address fields all equal those of the argument. Returns
        /// the first match, or null if there is none. The argument must be non-null, and
        /// NumeroCaixaPostal must be non-null because Trim is called on it.
        /// </summary>
        public Endereco Selecionar(Endereco endereco)
        {
            // Stays null when no row satisfies every condition of the WHERE clause. A null return
            // means the described address is not yet stored.
            Endereco enderecoRetorno = null;
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT ");
                query.Append(" NUM_SEQ_END NumeroSequencialEndereco, ");
                query.Append(" NOME_LOGR NomeLogradouro, ");
                query.Append(" TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR NomeBairro, ");
                query.Append(" COD_CEP CodigoCep, ");
                query.Append(" NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" NUM_TEL NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" NUM_FAX NumeroFax, ");
                query.Append(" TXT_END_EMAIL TextoEnderecoEmail, ");
                query.Append(" IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoAuxiliarPais, ");
                query.Append(" COD_PAIS CodigoPais, ");
                query.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                query.Append(" COD_UF SiglaUnidadeFederativa, ");
                query.Append(" IND_UTIL_TAB_OUTR_CID IndicadorUtilizacaoAuxiliarCidade, ");
                query.Append(" COD_CID CodigoCidade ");
                query.Append(" FROM TFREEND ");
                query.Append(" WHERE ");
                // Every listed field must match for a row to be returned. A row that differs in a
                // single field, for example only its fax number, is not found, and the argument
                // then counts as a different address.
                query.Append(" NOME_LOGR = @NomeLogradouro");
                query.Append(" AND NOME_BAIR = @NomeBairro ");
                query.Append(" AND IND_UTIL_TAB_OUTR_PAIS= @IndicadorPaisAuxiliar ");
                query.Append(" AND COD_PAIS = @CodigoPais ");
                query.Append(" AND IND_UTIL_TAB_OUTR_UF = @IndicadorUfAuxiliar ");
                // @SiglaUf is bound below to the numeric CodigoEstado, which is what Salvar and
                // Atualizar store in COD_UF. So the comparison is code against code.
                query.Append(" AND COD_UF = @SiglaUf ");
                query.Append(" AND IND_UTIL_TAB_OUTR_CID = @IndicadorCidadeAuxiliar ");
                query.Append(" AND COD_CID = @CodigoCidade ");
                // CEP, phone and fax use plain equality, so unlike the PO box they must match
                // exactly, including any spaces. A row whose column is NULL for one of these
                // fields cannot match, whatever value is bound for it.
                query.Append(" AND COD_CEP = @Cep ");
                query.Append(" AND NUM_DDD_TEL = @DDDTelefone ");
                query.Append(" AND NUM_TEL = @Telefone ");
                query.Append(" AND NUM_DDD_FAX = @DDDFax ");
                query.Append(" AND NUM_FAX = @Fax ");
                // In SQL, a comparison such as "= NULL" is never true. So an empty or null
                // complement is matched with IS NULL instead of a parameter. For example, a null
                // complement matches only rows where TXT_COPL_END is NULL.
                if (string.IsNullOrEmpty(endereco.TextoComplementoEndereco))
                    query.Append(" AND TXT_COPL_END IS NULL ");
                else
                    query.Append(" AND TXT_COPL_END = @ComplementoEndereco ");
                // The PO box is compared with surrounding spaces removed on both sides. An empty
                // or blank value matches rows where NUM_CXPS is NULL or holds only spaces, so " "
                // and NULL are treated as the same.
                if (string.IsNullOrEmpty(endereco.NumeroCaixaPostal.Trim()))
                    query.Append(" AND ((NUM_CXPS IS NULL) or (rtrim(ltrim(NUM_CXPS)) = '')) ");
                else
                    query.Append(" AND (rtrim(ltrim(NUM_CXPS)) = @CaixaPostal) ");
                // An empty e-mail matches only NULL, not an empty string stored in the column.
                if (string.IsNullOrEmpty(endereco.TextoEnderecoEmail))
                    query.Append(" AND TXT_END_EMAIL IS NULL ");
                else
                    query.Append(" AND TXT_END_EMAIL = @Email ");

                // The command text is complete only at this point, after the three optional
                // clauses have been chosen. For the PO box, a stored " 123 " and an argument of
                // "123 " both trim to "123" and match, while an argument of "   " takes the
                // NULL-or-blank branch.
                Database.CreateSqlStringCommand(query.ToString());
                // These parameters are always bound, because their placeholders are always part of
                // the text, whatever values the argument holds.
                Database.AddInParameter("@NomeLogradouro", endereco.NomeLogradouro);
                Database.AddInParameter("@NomeBairro", endereco.NomeBairro);
                // The flags compared here come from the Endereco-level indicator properties, while
                // Salvar writes the flags of the nested objects. For an address saved by Salvar to
                // be found again here, both sets of flags on the argument must agree.
                Database.AddInParameter("@IndicadorPaisAuxiliar", endereco.IndicadorUtilizacaoAuxiliarPais);
                Database.AddInParameter("@CodigoPais", endereco.CodigoPais.CodigoPais);
                Database.AddInParameter("@IndicadorUfAuxiliar", endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa);
                Database.AddInParameter("@SiglaUf", endereco.SiglaUnidadeFederativa.CodigoEstado);
                Database.AddInParameter("@IndicadorCidadeAuxiliar", endereco.IndicadorUtilizacaoAuxiliarCidade);
                Database.AddInParameter("@CodigoCidade", endereco.CodigoCidade.CodigoMunicipio);
                Database.AddInParameter("@Cep", endereco.CodigoCep);
                Database.AddInParameter("@DDDTelefone", endereco.NumeroDddTelefone);
                Database.AddInParameter("@Telefone", endereco.NumeroTelefone);
                Database.AddInParameter("@DDDFax", endereco.NumeroDddFax);
                Database.AddInParameter("@Fax", endereco.NumeroFax);
                // These optional parameters are added only when their placeholder was appended
                // above. The conditions here must stay the same as the ones that built the query,
                // or the command and its parameters will not match.
                if (!string.IsNullOrEmpty(endereco.NumeroCaixaPostal.Trim()))
                    Database.AddInParameter("@CaixaPostal", endereco.NumeroCaixaPostal.Trim());
                if (!string.IsNullOrEmpty(endereco.TextoEnderecoEmail))
                    Database.AddInParameter("@Email", endereco.TextoEnderecoEmail);
                if (!string.IsNullOrEmpty(endereco.TextoComplementoEndereco))
                    Database.AddInParameter("@ComplementoEndereco", endereco.TextoComplementoEndereco);

                // Only the first matching row is mapped. The query has no ORDER BY, so if several
                // stored rows match, which one is returned depends on the order the database
                // yields them.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Here the Endereco-level flags and the nested flags are filled in from
                        // the same columns, just as Selecionar(int) does.
                        enderecoRetorno = new Endereco();
                        // The columns and conversions are the same as in Selecionar(int), and the
                        // NULL behaviour is the same too. The flags and codes are assigned in a
                        // different order, but each assignment reads its own column, so the order
                        // does not change the result.
                        enderecoRetorno.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());

                        if (reader["NomeLogradouro"] != null)
                        {
                            enderecoRetorno.NomeLogradouro = reader["NomeLogradouro"].ToString();
                        }

                        if (reader["TextoComplementoEndereco"] != null)
                        {
                            enderecoRetorno.TextoComplementoEndereco = reader["TextoComplementoEndereco"].ToString();
                        }

                        if (reader["NomeBairro"] != null)
                        {
                            enderecoRetorno.NomeBairro = reader["NomeBairro"].ToString();
                        }

                        if (reader["CodigoCep"] != null)
                        {
                            enderecoRetorno.CodigoCep = reader["CodigoCep"].ToString();
                        }

                        if (reader["NumeroCaixaPostal"] != null)
                        {
                            enderecoRetorno.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString();
                        }

                        if (reader["NumeroDddTelefone"] != null)
                        {
                            enderecoRetorno.NumeroDddTelefone = reader["NumeroDddTelefone"].ToString();
                        }

                        if (reader["NumeroTelefone"] != null)
                        {
                            enderecoRetorno.NumeroTelefone = reader["NumeroTelefone"].ToString();
                        }

                        if (reader["NumeroDddFax"] != null)
                        {
                            enderecoRetorno.NumeroDddFax = reader["NumeroDddFax"].ToString();
                        }

                        if (reader["NumeroFax"] != null)
                        {
                            enderecoRetorno.NumeroFax = reader["NumeroFax"].ToString();
                        }

                        if (reader["TextoEnderecoEmail"] != null)
                        {
                            enderecoRetorno.TextoEnderecoEmail = reader["TextoEnderecoEmail"].ToString();
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null)
                        {
                            enderecoRetorno.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null)
                        {
                            enderecoRetorno.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null)
                        {
                            enderecoRetorno.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString());
                        }
                        if (reader["CodigoPais"] != null)
                        {
                            enderecoRetorno.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null)
                        {
                            enderecoRetorno.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null)
                        {
                            enderecoRetorno.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null)
                        {
                            enderecoRetorno.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString());
                        }
                        if (reader["SiglaUnidadeFederativa"] != null)
                        {
                            enderecoRetorno.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["SiglaUnidadeFederativa"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null)
                        {
                            enderecoRetorno.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null)
                        {
                            enderecoRetorno.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString());
                        }

                        if (reader["CodigoCidade"] != null)
                        {
                            // After this line the returned object carries each code together with
                            // both sets of flags, so it can be passed straight to Atualizar or to
                            // SelecionarAgregados without further changes.
                            enderecoRetorno.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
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

            return enderecoRetorno;
        }

        /// <summary>
        /// Reloads an address by key and then resolves its country, state and city names. If the
        /// key does not exist, Selecionar returns null and reading its properties throws a
        /// NullReferenceException. Only the lookup fields are filled in the result. The street,
        /// phones and key are not carried over.
        /// </summary>
        public Endereco SelecionarAgregados(int numeroSequencialEndereco)
        {
            Endereco enderecoRetorno = Selecionar(numeroSequencialEndereco);

            // Selecionar has already closed the connection in its own finally block, so this
            // second call starts from a closed connection.
            return SelecionarAgregados(
                    enderecoRetorno.IndicadorUtilizacaoAuxiliarPais, enderecoRetorno.CodigoPais.CodigoPais,
                    enderecoRetorno.IndicadorUtilizacaoAuxiliarUnidadeFederativa, enderecoRetorno.SiglaUnidadeFederativa.CodigoEstado,
                    enderecoRetorno.IndicadorUtilizacaoAuxiliarCidade, enderecoRetorno.CodigoCidade.CodigoMunicipio);
        }

        /// <summary>
        /// Resolves the names for a country, state and city code. Each code is looked up in its
        /// auxiliary table when its flag is true, and in the domain table otherwise. A part is
        /// filled in only when its lookup returns a row. If no row is found, the result keeps the
        /// defaults of a new Endereco for that part.
        /// </summary>
        public Endereco SelecionarAgregados(bool indicadorUtilizacaoTabelaAuxiliarPais, int codigoPais,
            bool indicadorUtilizacaoTabelaAuxiliarUf, int codigoEstado,
            bool indicadorUtilizacaoTabelaAuxiliarMunicipio, int codigoMunicipio)
        {
            // The three lookups below are independent of each other. A country code with no row
            // does not stop the state and city lookups, and each part is filled only from its own
            // result.
            Endereco enderecoRetorno = new Endereco();

            try
            {
                #region Pais

                StringBuilder queryPais = new StringBuilder();

                // Example: with the flag true and code 5, the query reads NOME_OUTR_PAIS from
                // AFREOUTR_PAIS where COD_OUTR_PAIS = 5. With the flag false and code 5, it reads
                // DESC_OPC_DOMI from TFREDET_DOMI where COD_TAB_DOMI = 37 and COD_OPC_DOMI = 5.
                if (indicadorUtilizacaoTabelaAuxiliarPais)
                {
                    queryPais.Append(" SELECT ");
                    queryPais.Append(" NOME_OUTR_PAIS NomePais ");
                    queryPais.Append(" FROM AFREOUTR_PAIS ");
                    queryPais.Append(" WHERE COD_OUTR_PAIS = @CodigoPais ");
                }
                else
                {
                    queryPais.Append(" SELECT ");
                    // Both branches alias their name column as NomePais, so the reader code below
                    // stays the same whichever table was queried.
                    queryPais.Append(" DESC_OPC_DOMI NomePais ");
                    queryPais.Append(" FROM TFREDET_DOMI ");
                    // 37 is the same domain table code that Listar joins as PaisDominio. 38
                    // (UFDominio) and 39 (MunicipioDominio) follow the same pattern below.
                    queryPais.Append(" WHERE COD_TAB_DOMI = 37 ");
                    // Unlike Listar, this lookup does not restrict COD_IDIO or NUM_VERS_DOMI. If
                    // several domain rows share the table and option code, the first row the
                    // reader returns supplies the name.
                    queryPais.Append(" AND COD_OPC_DOMI = @CodigoPais ");
                }


                // The three lookups reuse the shared Database one after another. Each reader is
                // disposed before the next command is created.
                Database.CreateSqlStringCommand(queryPais.ToString());
                // Both branches use the same parameter name, so this one binding serves whichever
                // query text was built.
                Database.AddInParameter("@CodigoPais", codigoPais);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The code and flag are copied from the arguments, not from the row, and only
                    // when a row exists. A missing country therefore leaves CodigoPais exactly as
                    // the new Endereco created it.
                    if (reader.Read())
                    {
                        enderecoRetorno.CodigoPais.CodigoPais = codigoPais;
                        enderecoRetorno.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = indicadorUtilizacaoTabelaAuxiliarPais;
                        if (reader["NomePais"] != null)
                        {
                            // A NULL name becomes an empty string while the code and flag are
                            // still set. So an empty NomePais with a non-zero code means the
                            // lookup row existed but held no name.
                            enderecoRetorno.CodigoPais.NomePais = reader["NomePais"].ToString();
                        }
                    }
                }

                #endregion

                #region UF

                // The state lookup is the only one that returns two columns, the abbreviation and
                // the name. Both branches give them the same aliases so that one mapping block
                // serves either table.
                StringBuilder queryEstado = new StringBuilder();

                if (indicadorUtilizacaoTabelaAuxiliarUf)
                {
                    queryEstado.Append(" SELECT ");
                    queryEstado.Append(" SIGL_OUTR_UF SiglaEstado, ");
                    queryEstado.Append(" NOME_OUTR_UF NomeEstado ");
                    queryEstado.Append(" FROM AFREOUTR_UF ");
                    queryEstado.Append(" WHERE COD_OUTR_UF = @CodigoEstado ");
                }
                else
                {
                    queryEstado.Append(" SELECT ");
                    queryEstado.Append(" SIGL_OPC_DOMI SiglaEstado, ");
                    queryEstado.Append(" DESC_OPC_DOMI NomeEstado ");
                    queryEstado.Append(" FROM TFREDET_DOMI ");
                    // There is no trailing space after 38, but the next fragment starts with one,
                    // so the text still reads "38 AND". Keep a space at one side of the join if
                    // either fragment is edited.
                    queryEstado.Append(" WHERE COD_TAB_DOMI = 38");
                    queryEstado.Append(" AND COD_OPC_DOMI = @CodigoEstado ");
                }
                Database.CreateSqlStringCommand(queryEstado.ToString());
                Database.AddInParameter("@CodigoEstado", codigoEstado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The code and flag are set only when the lookup found a row, so a zero
                        // state code in the result can mean "not found".
                        enderecoRetorno.SiglaUnidadeFederativa.CodigoEstado = codigoEstado;
                        enderecoRetorno.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = indicadorUtilizacaoTabelaAuxiliarUf;
                        if (reader["NomeEstado"] != null)
                        {
                            enderecoRetorno.SiglaUnidadeFederativa.NomeEstado = reader["NomeEstado"].ToString();
                        }

                        if (reader["SiglaEstado"] != null)
                        {
                            enderecoRetorno.SiglaUnidadeFederativa.SiglaEstado = reader["SiglaEstado"].ToString();
                        }
                    }
                }

                #endregion

                #region Municipio

                StringBuilder queryMunicipio = new StringBuilder();

                if (indicadorUtilizacaoTabelaAuxiliarMunicipio)
                {
                    queryMunicipio.Append(" SELECT ");
                    queryMunicipio.Append(" NOME_OUTR_CID NomeMunicipio ");
                    queryMunicipio.Append(" FROM AFREOUTR_CID ");
                    queryMunicipio.Append(" WHERE COD_OUTR_CID = @CodigoMunicipio ");
                }
                else
                {
                    queryMunicipio.Append(" SELECT ");
                    queryMunicipio.Append(" DESC_OPC_DOMI NomeMunicipio ");
                    queryMunicipio.Append(" FROM TFREDET_DOMI ");
                    queryMunicipio.Append(" WHERE COD_TAB_DOMI = 39 ");
                    queryMunicipio.Append(" AND COD_OPC_DOMI = @CodigoMunicipio ");
                }


                Database.CreateSqlStringCommand(queryMunicipio.ToString());
                Database.AddInParameter("@CodigoMunicipio", codigoMunicipio);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // As with the state, a zero CodigoMunicipio in the result can mean the
                        // city lookup found nothing, since the code is copied only when a row was
                        // read.
                        enderecoRetorno.CodigoCidade.CodigoMunicipio = codigoMunicipio;
                        enderecoRetorno.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = indicadorUtilizacaoTabelaAuxiliarMunicipio;
                        if (reader["NomeMunicipio"] != null)
                        {
                            enderecoRetorno.CodigoCidade.NomeMunicipio = reader["NomeMunicipio"].ToString();
                        }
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
                // One close covers all three lookups, because they run one after another on the
                // same Database inside a single try.
                FecharConexao();
            }

            return enderecoRetorno;
        }

        /// <summary>
        /// Lists every address, with names joined only from the auxiliary tables, whatever the
        /// flags say. An address that uses the domain tables comes back with empty names. The
        /// SiglaUf column here holds COD_OUTR_UF, the code, not a state abbreviation.
        /// </summary>
        public IList<Endereco> ListarOld()
        {
            // On the success path this is always replaced by the list created inside the using
            // block, so a caller receives either a list or an exception, never null.
            IList<Endereco> enderecoRetorno = null;
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT ");
                query.Append(" TFREEND.NOME_LOGR           as NomeLogradouro,");
                query.Append(" TFREEND.TXT_COPL_END        as ComplementoEndereco,");
                query.Append(" TFREEND.NOME_BAIR           as NomeBairro,");
                query.Append(" TFREEND.COD_CEP             as CodigoCep,");
                query.Append(" TFREEND.NUM_CXPS            as NumeroCaixaPostal,");
                query.Append(" TFREEND.NUM_DDD_TEL         as NumeroDDDTelefone,");
                query.Append(" TFREEND.NUM_TEL             as NumeroTelefone,");
                query.Append(" TFREEND.NUM_DDD_FAX         as NumeroDDDFax,");
                query.Append(" TFREEND.NUM_FAX             as NumeroFax,");
                query.Append(" TFREEND.TXT_END_EMAIL       as EnderecoEmail,");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS  as IndicadorUtilizacaoPaisAuxiliar,");
                query.Append(" TFREEND.COD_PAIS            as CodigoPais,");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF     as IndicadorUtilizacaoUfAuxiliar,");
                query.Append(" TFREEND.COD_UF             as CodigoUf,");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID    as IndicadorUtilizacaoCidadeAuxiliar,");
                query.Append(" TFREEND.COD_CID             as CodigoCidade,");
                query.Append(" TFREEND.NUM_SEQ_END         as NumeroSequencialEndereco,");
                query.Append(" AFREOUTR_PAIS.NOME_OUTR_PAIS          as NomePais,");
                query.Append(" AFREOUTR_UF.COD_OUTR_UF              as SiglaUf,");
	            query.Append(" AFREOUTR_CID.NOME_OUTR_CID            as NomeCidade");
                query.Append(" FROM  ");
                query.Append(" TFREEND ");
                // Each join matches a stored code against an auxiliary key. Because these are LEFT
                // JOINs, an address whose code has no auxiliary row is still returned, and its
                // name columns come back as NULL and are mapped to empty strings.
                query.Append(" LEFT JOIN AFREOUTR_CID ON TFREEND.COD_CID = AFREOUTR_CID.COD_OUTR_CID");
                query.Append(" LEFT JOIN AFREOUTR_PAIS ON TFREEND.COD_PAIS = AFREOUTR_PAIS.COD_OUTR_PAIS");
                query.Append(" LEFT JOIN AFREOUTR_UF ON  TFREEND.COD_UF = AFREOUTR_UF.COD_OUTR_UF");

                Database.CreateSqlStringCommand(query.ToString());

                // No parameters are added. The query reads every row of TFREEND, so the cost grows
                // with the size of the table.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created before any row is read. A table with no rows gives an
                    // empty list, not null.
                    enderecoRetorno = new List<Endereco>();

                    // One Endereco is built per result row. If an auxiliary table held several
                    // rows with the same key, a single address would appear once for each of them.
                    while (reader.Read())
                    {
                        Endereco endereco = new Endereco();

                        endereco.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());

                        if (reader["NomeLogradouro"] != null)
                        {
                            endereco.NomeLogradouro = reader["NomeLogradouro"].ToString();
                        }

                        if (reader["ComplementoEndereco"] != null)
                        {
                            endereco.TextoComplementoEndereco = reader["ComplementoEndereco"].ToString();
                        }

                        if (reader["NomeBairro"] != null)
                        {
                            endereco.NomeBairro = reader["NomeBairro"].ToString();
                        }

                        if (reader["CodigoCep"] != null)
                        {
                            endereco.CodigoCep = reader["CodigoCep"].ToString();
                        }

                        if (reader["NumeroCaixaPostal"] != null)
                        {
                            endereco.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString();
                        }

                        if (reader["NumeroDDDTelefone"] != null)
                        {
                            endereco.NumeroDddTelefone = reader["NumeroDDDTelefone"].ToString();
                        }

                        if (reader["NumeroTelefone"] != null)
                        {
                            endereco.NumeroTelefone = reader["NumeroTelefone"].ToString();
                        }

                        if (reader["NumeroDDDFax"] != null)
                        {
                            endereco.NumeroDddFax = reader["NumeroDDDFax"].ToString();
                        }

                        if (reader["NumeroFax"] != null)
                        {
                            endereco.NumeroFax = reader["NumeroFax"].ToString();
                        }

                        if (reader["EnderecoEmail"] != null)
                        {
                            endereco.TextoEnderecoEmail = reader["EnderecoEmail"].ToString();
                        }

                        // The listings fill only the Endereco-level flags. The nested objects keep
                        // the IndicadorUtilizacaoTabelaAuxiliar values a new Endereco gives them,
                        // so a listed address needs those set before it is passed to Salvar or
                        // Atualizar.
                        if (reader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }

                        if (reader["CodigoPais"] != null)
                        {
                            endereco.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }

                        if (reader["CodigoUf"] != null)
                        {
                            // COD_UF fills the numeric CodigoEstado, while the SiglaUf alias below
                            // fills SiglaEstado with text from the auxiliary join.
                            endereco.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["CodigoUf"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }

                        if (reader["CodigoCidade"] != null)
                        {
                            endereco.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }

                        if (reader["NomePais"] != null)
                        {
                            endereco.CodigoPais.NomePais = reader["NomePais"].ToString();
                        }

                        if (reader["SiglaUf"] != null)
                        {
                            // SiglaEstado receives COD_OUTR_UF as text. For an address with state
                            // code 12 and a matching auxiliary row it holds "12". Without a
                            // matching row it holds an empty string.
                            endereco.SiglaUnidadeFederativa.SiglaEstado = reader["SiglaUf"].ToString();
                        }

                        if (reader["NomeCidade"] != null)
                        {
                            endereco.CodigoCidade.NomeMunicipio = reader["NomeCidade"].ToString();
                        }

                        enderecoRetorno.Add(endereco);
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

            return enderecoRetorno;
        }

        /// <summary>
        /// Lists every address with names from both sources. The code is joined against the
        /// auxiliary tables and against the domain tables, and the flag of each row decides which
        /// name is used. The domain joins are limited to COD_IDIO = 1 and NUM_VERS_DOMI = 1, so
        /// each code matches one domain row.
        /// </summary>
        public IList<Endereco> Listar()
        {
            IList<Endereco> enderecoRetorno = null;
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append("  SELECT  ");
                query.Append("  TFREEND.NOME_LOGR           as NomeLogradouro, ");
                query.Append("  TFREEND.TXT_COPL_END        as ComplementoEndereco, ");
                query.Append("  TFREEND.NOME_BAIR           as NomeBairro, ");
                query.Append("  TFREEND.COD_CEP             as CodigoCep, ");
                query.Append("  TFREEND.NUM_CXPS            as NumeroCaixaPostal, ");
                query.Append("  TFREEND.NUM_DDD_TEL         as NumeroDDDTelefone, ");
                query.Append("  TFREEND.NUM_TEL             as NumeroTelefone, ");
                query.Append("  TFREEND.NUM_DDD_FAX         as NumeroDDDFax, ");
                query.Append("  TFREEND.NUM_FAX             as NumeroFax, ");
                query.Append("  TFREEND.TXT_END_EMAIL       as EnderecoEmail, ");
                query.Append("  TFREEND.IND_UTIL_TAB_OUTR_PAIS  as IndicadorUtilizacaoPaisAuxiliar, ");
                query.Append("  TFREEND.COD_PAIS            as CodigoPais, ");
                query.Append("  TFREEND.IND_UTIL_TAB_OUTR_UF     as IndicadorUtilizacaoUfAuxiliar, ");
                query.Append("  TFREEND.COD_UF             as CodigoUf, ");
                query.Append("  TFREEND.IND_UTIL_TAB_OUTR_CID    as IndicadorUtilizacaoCidadeAuxiliar, ");
                query.Append("  TFREEND.COD_CID             as CodigoCidade, ");
                query.Append("  TFREEND.NUM_SEQ_END         as NumeroSequencialEndereco, ");
                query.Append("  AFREOUTR_PAIS.NOME_OUTR_PAIS          as NomePais, ");
                // Here the auxiliary state join supplies the abbreviation column sigl_OUTR_UF,
                // where ListarOld supplies the code COD_OUTR_UF.
                query.Append("  AFREOUTR_UF.sigl_OUTR_UF              as SiglaUf, ");
                query.Append("  AFREOUTR_CID.NOME_OUTR_CID            as NomeCidade, ");

                // The domain names are given separate aliases so they do not collide with the
                // auxiliary names selected above.
                query.Append("  PaisDominio.DESC_OPC_DOMI AS DescricaoPaisDominio, ");
                // UFDominio supplies Sigl_OPC_DOMI, the abbreviation from the domain table. It
                // feeds SiglaEstado below, in the same way that SiglaUf does for the auxiliary
                // table.
                query.Append("  UFDominio.Sigl_OPC_DOMI AS DescricaoUFDominio, ");
                query.Append("  MunicipioDominio.DESC_OPC_DOMI AS DescricaoMunicipioDominio ");

                query.Append("  FROM   ");
                query.Append("  TFREEND  ");
                query.Append("  LEFT JOIN AFREOUTR_CID ON TFREEND.COD_CID = AFREOUTR_CID.COD_OUTR_CID ");
                query.Append("  LEFT JOIN AFREOUTR_PAIS ON TFREEND.COD_PAIS = AFREOUTR_PAIS.COD_OUTR_PAIS ");
                query.Append("  LEFT JOIN AFREOUTR_UF ON  TFREEND.COD_UF = AFREOUTR_UF.COD_OUTR_UF ");

                // These are LEFT JOINs, so an address is still listed when its code has no row in
                // one of the tables. The missing name then comes back as NULL.
                query.Append("  LEFT JOIN TFREDET_DOMI PaisDominio  ");
                // COD_IDIO = 1 and NUM_VERS_DOMI = 1 sit inside the ON clause rather than in a
                // WHERE clause. An address with no matching domain row is therefore still listed,
                // with a NULL domain name, instead of being dropped from the result.
                query.Append("  ON (PaisDominio.COD_IDIO = 1  ");
                query.Append("  AND PaisDominio.COD_TAB_DOMI = 37  ");
                query.Append("  AND PaisDominio.NUM_VERS_DOMI = 1  ");
                query.Append("  AND PaisDominio.COD_OPC_DOMI = TFREEND.COD_PAIS)		 ");

                query.Append("  LEFT JOIN TFREDET_DOMI UFDominio  ");
                query.Append("  ON (UFDominio.COD_IDIO = 1  ");
                query.Append("  AND UFDominio.COD_TAB_DOMI = 38  ");
                query.Append("  AND UFDominio.NUM_VERS_DOMI = 1  ");
                query.Append("  AND UFDominio.COD_OPC_DOMI = TFREEND.COD_UF)		 ");
              
                
                query.Append("  LEFT JOIN TFREDET_DOMI MunicipioDominio  ");
                query.Append("  ON (MunicipioDominio.COD_IDIO = 1  ");
                query.Append("  AND MunicipioDominio.COD_TAB_DOMI = 39  ");
                query.Append("  AND MunicipioDominio.NUM_VERS_DOMI = 1  ");
                query.Append("  AND MunicipioDominio.COD_OPC_DOMI = TFREEND.COD_CID) ");
                
                // As in ListarOld, no parameters are bound. The whole table is read together with
                // six joins.
                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    enderecoRetorno = new List<Endereco>();

                    // If any joined table yields several rows for one code, the address appears
                    // once for each of them, in the same way as in ListarOld.
                    while (reader.Read())
                    {
                        Endereco endereco = new Endereco();

                        endereco.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());

                        if (reader["NomeLogradouro"] != null)
                        {
                            endereco.NomeLogradouro = reader["NomeLogradouro"].ToString();
                        }

                        if (reader["ComplementoEndereco"] != null)
                        {
                            endereco.TextoComplementoEndereco = reader["ComplementoEndereco"].ToString();
                        }

                        if (reader["NomeBairro"] != null)
                        {
                            endereco.NomeBairro = reader["NomeBairro"].ToString();
                        }

                        if (reader["CodigoCep"] != null)
                        {
                            endereco.CodigoCep = reader["CodigoCep"].ToString();
                        }

                        if (reader["NumeroCaixaPostal"] != null)
                        {
                            endereco.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString();
                        }

                        if (reader["NumeroDDDTelefone"] != null)
                        {
                            endereco.NumeroDddTelefone = reader["NumeroDDDTelefone"].ToString();
                        }

                        if (reader["NumeroTelefone"] != null)
                        {
                            endereco.NumeroTelefone = reader["NumeroTelefone"].ToString();
                        }

                        if (reader["NumeroDDDFax"] != null)
                        {
                            endereco.NumeroDddFax = reader["NumeroDDDFax"].ToString();
                        }

                        if (reader["NumeroFax"] != null)
                        {
                            endereco.NumeroFax = reader["NumeroFax"].ToString();
                        }

                        if (reader["EnderecoEmail"] != null)
                        {
                            endereco.TextoEnderecoEmail = reader["EnderecoEmail"].ToString();
                        }

                        if (reader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            // The flag has to be read before the name choice further down, because
                            // that choice branches on endereco.IndicadorUtilizacaoAuxiliarPais.
                            // The same order applies to the state and city flags.
                            endereco.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }

                        if (reader["CodigoPais"] != null)
                        {
                            endereco.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }

                        if (reader["CodigoUf"] != null)
                        {
                            endereco.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["CodigoUf"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }

                        if (reader["CodigoCidade"] != null)
                        {
                            endereco.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }


                        // Both joins run against the same numeric code, so one code can match a
                        // row in each table. The stored flag decides which of the two names
                        // belongs to this address.
                        if (endereco.IndicadorUtilizacaoAuxiliarPais)
                        {
                            // When the flag is true but the auxiliary join found nothing, NomePais
                            // becomes an empty string. The domain name is not used as a fallback,
                            // and the reverse holds in the other branch.
                            if (reader["NomePais"] != null)
                            {
                                endereco.CodigoPais.NomePais = reader["NomePais"].ToString();
                            }
                        }
                        else
                        {
                            if (reader["DescricaoPaisDominio"] != null)
                            {
                                endereco.CodigoPais.NomePais = reader["DescricaoPaisDominio"].ToString();
                            }
                        }

                        // For the state, only the abbreviation is taken from either source. The
                        // state name stays unset in this list.
                        if (endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                        {
                            if (reader["SiglaUf"] != null)
                            {
                                endereco.SiglaUnidadeFederativa.SiglaEstado = reader["SiglaUf"].ToString();
                            }
                        }
                        else
                        {
                            if (reader["DescricaoUfDominio"] != null)
                            {
                                endereco.SiglaUnidadeFederativa.SiglaEstado = reader["DescricaoUfDominio"].ToString();
                            }
                        }

                        // Example: for a row with the city flag false and COD_CID 10,
                        // NomeMunicipio takes the TFREDET_DOMI description of option 10 in table
                        // 39. This holds even if AFREOUTR_CID also has a row with key 10.
                        if (endereco.IndicadorUtilizacaoAuxiliarCidade)
                        {
                            if (reader["NomeCidade"] != null)
                            {
                                endereco.CodigoCidade.NomeMunicipio = reader["NomeCidade"].ToString();
                            }
                        }
                        else
                        {
                            if (reader["DescricaoMunicipioDominio"] != null)
                            {
                                endereco.CodigoCidade.NomeMunicipio = reader["DescricaoMunicipioDominio"].ToString();
                            }
                        }

                        // Only the name chosen by the flag is kept. The other source's value for
                        // the same code is read by the reader but never stored on the object.
                        enderecoRetorno.Add(endereco);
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

            return enderecoRetorno;
        }

        /// <summary>
        /// Lists addresses that have a headquarters row, together with the contact and the type
        /// codes. The INNER JOIN leaves out addresses with no TFREEND_SEDE row. An address linked
        /// to several headquarters rows appears once for each of them. As in ListarOld, names come
        /// only from the auxiliary tables.
        /// </summary>
        public IList<Endereco> ListarEnderecosSede()
        {
            IList<Endereco> enderecoRetorno = null;
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT ");
                query.Append(" TFREEND.NOME_LOGR           as NomeLogradouro,");
                query.Append(" TFREEND.TXT_COPL_END        as ComplementoEndereco,");
                query.Append(" TFREEND.NOME_BAIR           as NomeBairro,");
                query.Append(" TFREEND.COD_CEP             as CodigoCep,");
                query.Append(" TFREEND.NUM_CXPS            as NumeroCaixaPostal,");
                query.Append(" TFREEND.NUM_DDD_TEL         as NumeroDDDTelefone,");
                query.Append(" TFREEND.NUM_TEL             as NumeroTelefone,");
                query.Append(" TFREEND.NUM_DDD_FAX         as NumeroDDDFax,");
                query.Append(" TFREEND.NUM_FAX             as NumeroFax,");
                query.Append(" TFREEND.TXT_END_EMAIL       as EnderecoEmail,");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS  as IndicadorUtilizacaoPaisAuxiliar,");
                query.Append(" TFREEND.COD_PAIS            as CodigoPais,");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF     as IndicadorUtilizacaoUfAuxiliar,");
                query.Append(" TFREEND.COD_UF             as CodigoUf,");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID    as IndicadorUtilizacaoCidadeAuxiliar,");
                query.Append(" TFREEND.COD_CID             as CodigoCidade,");
                query.Append(" TFREEND.NUM_SEQ_END         as NumeroSequencialEndereco,");
                query.Append(" AFREOUTR_PAIS.NOME_OUTR_PAIS          as NomePais,");
                query.Append(" AFREOUTR_UF.COD_OUTR_UF              as SiglaUf,");
                query.Append(" AFREOUTR_CID.NOME_OUTR_CID            as NomeCidade,");
                // These four columns come from the TFREEND_SEDE row, not from the address, so they
                // can differ between list entries that share the same address.
                query.Append(" TFREEND_SEDE.COD_TIPO_END   as TipoEndereco,");
                query.Append(" TFREEND_SEDE.COD_STIP_END   as SubTipoEndereco,");
                query.Append(" TFREEND_SEDE.NUM_SEQ_DOCM   as NumeroSequencialDocumento,");
                query.Append(" TFREEND_SEDE.NOME_CONT_SEDE as Contato");
                query.Append(" FROM  ");
                query.Append(" TFREEND_SEDE");
                // The join goes from the headquarters row to the address, so the rows returned
                // follow TFREEND_SEDE.
                query.Append(" INNER JOIN TFREEND on TFREEND_SEDE.NUM_SEQ_END = TFREEND.NUM_SEQ_END");
                // The auxiliary joins hang off TFREEND after the inner join. A missing auxiliary
                // row therefore blanks only the name, while the address and headquarters row are
                // still returned.
                query.Append(" LEFT JOIN AFREOUTR_CID ON TFREEND.COD_CID = AFREOUTR_CID.COD_OUTR_CID");
                query.Append(" LEFT JOIN AFREOUTR_PAIS ON TFREEND.COD_PAIS = AFREOUTR_PAIS.COD_OUTR_PAIS");
                query.Append(" LEFT JOIN AFREOUTR_UF ON  TFREEND.COD_UF = AFREOUTR_UF.COD_OUTR_UF");


                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A new Endereco is built for every row. Two entries for the same address are
                    // separate objects, and changing one does not affect the other.
                    enderecoRetorno = new List<Endereco>();

                    while (reader.Read())
                    {
                        Endereco endereco = new Endereco();

                        // NumeroSequencialEndereco comes from TFREEND. Several entries can carry
                        // the same key when more than one TFREEND_SEDE row points at that address.
                        endereco.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());

                        if (reader["NomeLogradouro"] != null)
                        {
                            endereco.NomeLogradouro = reader["NomeLogradouro"].ToString();
                        }

                        if (reader["ComplementoEndereco"] != null)
                        {
                            endereco.TextoComplementoEndereco = reader["ComplementoEndereco"].ToString();
                        }

                        if (reader["NomeBairro"] != null)
                        {
                            endereco.NomeBairro = reader["NomeBairro"].ToString();
                        }

                        if (reader["CodigoCep"] != null)
                        {
                            endereco.CodigoCep = reader["CodigoCep"].ToString();
                        }

                        if (reader["NumeroCaixaPostal"] != null)
                        {
                            endereco.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString();
                        }

                        if (reader["NumeroDDDTelefone"] != null)
                        {
                            endereco.NumeroDddTelefone = reader["NumeroDDDTelefone"].ToString();
                        }

                        if (reader["NumeroTelefone"] != null)
                        {
                            endereco.NumeroTelefone = reader["NumeroTelefone"].ToString();
                        }

                        if (reader["NumeroDDDFax"] != null)
                        {
                            endereco.NumeroDddFax = reader["NumeroDDDFax"].ToString();
                        }

                        if (reader["NumeroFax"] != null)
                        {
                            endereco.NumeroFax = reader["NumeroFax"].ToString();
                        }

                        if (reader["EnderecoEmail"] != null)
                        {
                            endereco.TextoEnderecoEmail = reader["EnderecoEmail"].ToString();
                        }

                        if (reader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }

                        if (reader["CodigoPais"] != null)
                        {
                            endereco.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }

                        if (reader["CodigoUf"] != null)
                        {
                            endereco.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["CodigoUf"].ToString());
                        }

                        if (reader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            endereco.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }

                        if (reader["CodigoCidade"] != null)
                        {
                            endereco.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }

                        // Contact and type codes exist only in this query. The other listings
                        // never fill them.
                        if (reader["Contato"] != null)
                        {
                            endereco.Contato = reader["Contato"].ToString();
                        }

                        if (reader["TipoEndereco"] != null)
                        {
                            ((EnderecoDominio)endereco).TipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["TipoEndereco"].ToString());
                        }

                        if (reader["SubTipoEndereco"] != null)
                        {
                            ((EnderecoDominio)endereco).SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["SubTipoEndereco"].ToString());
                        }

                        if (reader["NomePais"] != null)
                        {
                            endereco.CodigoPais.NomePais = reader["NomePais"].ToString();
                        }

                        if (reader["SiglaUf"] != null)
                        {
                            endereco.SiglaUnidadeFederativa.SiglaEstado = reader["SiglaUf"].ToString();
                        }

                        if (reader["NomeCidade"] != null)
                        {
                            endereco.CodigoCidade.NomeMunicipio = reader["NomeCidade"].ToString();
                        }

                        enderecoRetorno.Add(endereco);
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

            return enderecoRetorno;
        }
        #endregion

        #region Disposes

        /// <summary>
        /// Closes the connection only on an explicit Dispose call and only once. The base class is
        /// disposed in the finally block even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Any exception from closing the connection is rethrown, and the finally block still
            // runs base.Dispose before it leaves the method.
            try
            {
                // _isDisposed guards against repeated calls. Only the base class cleanup runs
                // again.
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
                // disposing is passed through unchanged, so the base class receives the same
                // indication of an explicit call that this override used to decide whether to
                // close the connection.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection if there is one and it is not already closed. Calling this
        /// repeatedly, or with no connection, does nothing.
        /// </summary>
        private void FecharConexao()
        {
            // A null connection is skipped. Every method can therefore call FecharConexao from its
            // finally block without checking first whether a connection is held.
            if (_conexao != null)
            {
                // Checking the state first means an already closed connection is left alone.
                if (_conexao.State != ConnectionState.Closed)
                {
                    // Close is called on the existing connection object, and the field keeps its
                    // reference. A later call finds the connection in the Closed state and leaves
                    // it alone.
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
