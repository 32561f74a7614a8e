/*
 * Reads and writes person rows in table TFREPESS and their condemnation rows in
 * TFREPESS_CONDENACAO through the inherited Database object. Every operation follows the same
 * order: build the SQL text in a StringBuilder, call CreateSqlStringCommand, add the named
 * parameters, then execute. Parameters are therefore added only after the command exists and
 * before it runs. Saving and updating write the person row first and then replace the condemnation
 * rows by person number, while listing reads the persons first and loads each one's condemnations
 * afterward. Each public method calls FecharConexao in its finally block, whether it succeeds or
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for persons. It holds no query text of its own between calls and relies on
    /// Database, from DadosBase, to carry the command being prepared from CreateSqlStringCommand
    /// through AddInParameter to the execute call.
    /// </summary>
    public class PessoaDados : DadosBase
    {
        /// <summary>
        /// Value the constructor expects as its assinatura argument; any other string makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose runs its closing step only while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        public PessoaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same arguments when this check
            // happens. The comparison is exact, ordinal string equality, so a different string, a
            // different case or null throws a plain Exception.
            if (ASSINATURA != assinatura)
            { throw new Exception("Assinatura de assembly inválida!"); }
        }

        /// <summary>
        /// Inserts a new person and returns the identity number the database generated for it. When
        /// TipoPessoa is Nenhum, the inferred type is written back onto the passed object, so the
        /// caller sees the change. If the person carries condemnations, they are stored under the
        /// new identity before the method returns.
        /// </summary>
        public int Salvar(Pessoa pessoa)
        {
            int identity = 0;

            // The null check sits outside the try, so this exception is thrown before any command
            // is built and without running FecharConexao.
            if (pessoa == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                // A trimmed identification of exactly 14 characters means Juridica, and any other
                // length means Fisica. For example, " 12345678901234 " trims to 14 characters and
                // becomes Juridica, while an 11-character value becomes Fisica.
                // IdentificacaoPessoa must not be null on this path, because Trim is called on it.
                if (pessoa.TipoPessoa == TipoPessoa.Nenhum)
                {
                    if (pessoa.IdentificacaoPessoa.Trim().Length == 14)
                        pessoa.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Juridica;
                    else
                        pessoa.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Fisica;
                }

                StringBuilder strSql = new StringBuilder();

                // Each fragment starts with a space because Append adds no separator; without it,
                // keywords and column names would run together. The column order in the INSERT
                // list matches the VALUES placeholders one to one, so changing one list means
                // changing the other.
                strSql.Append(" INSERT INTO TFREPESS ( ");
                strSql.Append(" COD_TIPO_PESS, ");
                strSql.Append(" NOME_PESS, ");
                strSql.Append(" NUM_DOCM_IDT_PESS, ");
                strSql.Append(" DT_NASC, ");
                strSql.Append(" PROF_PESS, ");
                strSql.Append(" CURR_PESS ");
                strSql.Append(" ) VALUES ( ");
                strSql.Append(" @TipoPessoa, ");
                strSql.Append(" @NomePessoa, ");
                strSql.Append(" @IdentificacaoPessoa, ");
                strSql.Append(" @DataNascimento, ");
                strSql.Append(" @Profissao, ");
                strSql.Append(" @ExProfissional ");
                strSql.Append(" ) ");


                // The command must exist before any AddInParameter call, since the parameters
                // below are attached to the command being prepared.
                Database.CreateSqlStringCommand(strSql.ToString());

                // The enum is stored as its integer value, and Listar(TipoPessoa) filters on that
                // same integer.
                Database.AddInParameter("@TipoPessoa", (int)pessoa.TipoPessoa);
                Database.AddInParameter("@NomePessoa", pessoa.NomePessoa);
                Database.AddInParameter("@IdentificacaoPessoa", pessoa.IdentificacaoPessoa);

                // DateTime.MinValue marks an unknown birth date and is stored as NULL. Any other
                // date is sent as a yyyy-MM-dd string, so 5 March 1990 at 14:30 goes out as
                // "1990-03-05" and the time part is dropped.
                if (pessoa.DataNascimento != DateTime.MinValue)
                {
                    Database.AddInParameter("@DataNascimento", pessoa.DataNascimento.ToString("yyyy-MM-dd"));
                }
                else
                {
                    Database.AddInParameter("@DataNascimento", DBNull.Value);
                }

                Database.AddInParameter("@Profissao", pessoa.Profissao);
                Database.AddInParameter("@ExProfissional", pessoa.ExperienciaProfissional);
                Database.ExecuteNonQuery();

                // @@Identity is read with a second command right after the insert. It returns the
                // last identity value generated in the current session, so it has to run before
                // any other insert on that session. The scalar result is turned into text and
                // parsed as an int.
                Database.CreateSqlStringCommand("Select @@Identity");
                identity = int.Parse(Database.ExecuteScalar().ToString());

                // Condemnations are written only when the list has items; a null or empty list
                // writes nothing.
                if (pessoa.ListaCondenacao != null && pessoa.ListaCondenacao.Count > 0)
                {
                    SalvarDadosCondenacao(pessoa.ListaCondenacao, identity);
                }


            }
            catch (Exception)
            {
                // Rethrows the same exception with its stack trace intact, and the finally block
                // still runs. The same pattern is repeated in every method below.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return identity;
        }

        /// <summary>
        /// Replaces every condemnation row of one person. It first deletes all rows stored under
        /// the given person number and then inserts one row per list item, so afterward the table
        /// holds exactly the list's contents for that person. It does not close the connection
        /// itself; the calling method's finally block does that.
        /// </summary>
        private void SalvarDadosCondenacao(List<Condenacao> lstCondenacao, int identity)
        {
            StringBuilder strSql = new StringBuilder();
            // Deleting first keeps repeated saves and updates from piling up duplicate rows for
            // the same person.
            strSql.AppendLine(" DELETE FROM  TFREPESS_CONDENACAO WHERE NUM_IDT_PESS = @CodigoIdentificador; ");

            Database.CreateSqlStringCommand(strSql.ToString());
            Database.AddInParameter("@CodigoIdentificador", identity);
            Database.ExecuteNonQuery();

            // The INSERT text is built once, outside the loop, and reused for every item.
            strSql = new StringBuilder();
            strSql.AppendLine(" INSERT INTO TFREPESS_CONDENACAO ");
            strSql.AppendLine(" ( NUM_IDT_PESS ");
            strSql.AppendLine(" , COD_TIPO_CONDENACAO ");
            strSql.AppendLine(" , DSC_CONDENACAO");
            strSql.AppendLine(" ) VALUES ( ");
            strSql.AppendLine("   @CodigoIdentificador");
            strSql.AppendLine(" , @CodigoCondenacao");
            strSql.AppendLine(" , @DescricaoCondenacao");
            strSql.AppendLine(" )");


            foreach (var item in lstCondenacao)
            {
                // A new command is created for each item before its three parameters are added.
                // Each row gets the same person number and its own type code and description.
                Database.CreateSqlStringCommand(strSql.ToString());
                Database.AddInParameter("@CodigoIdentificador", identity);
                Database.AddInParameter("@CodigoCondenacao", item.TipoCondenacao);
                Database.AddInParameter("@DescricaoCondenacao", item.DescricaoCondenacao);
                Database.ExecuteNonQuery();
            }
        }

        public void Excluir(int numeroPessoa)
        {
            try
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append(" DELETE");
                strQuery.Append(" FROM");
                strQuery.Append(" TFREPESS");
                strQuery.Append(" WHERE");
                strQuery.Append(" COD_IDT_PESS = @NumeroPessoa");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@NumeroPessoa", numeroPessoa);
                Database.ExecuteNonQuery();

                strQuery = new StringBuilder();
                strQuery.Append(" DELETE");
                strQuery.Append(" FROM");
                strQuery.Append(" TFREPESS_CONDENACAO");
                strQuery.Append(" WHERE");
                strQuery.Append(" NUM_IDT_PESS = @NumeroPessoa;");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@NumeroPessoa", numeroPessoa);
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
        /// Updates the person whose COD_IDT_PESS equals NumeroPessoa, writing all six editable
        /// columns. Like Salvar, it infers TipoPessoa from the identification length when the type
        /// is Nenhum and writes the result back onto the object. The null check sits outside the
        /// try, as in Salvar.
        /// </summary>
        public void Atualizar(Pessoa pessoa)
        {
            if (pessoa == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                if (pessoa.TipoPessoa == TipoPessoa.Nenhum)
                {
                    if (pessoa.IdentificacaoPessoa.Trim().Length == 14)
                        pessoa.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Juridica;
                    else
                        pessoa.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Fisica;
                }

                // Name clash check: SelecionarPessoaNome returns the first row with exactly this
                // name. If that row belongs to another person, the method returns without updating
                // anything and without signalling it. For example, renaming person 7 to a name
                // already held by person 3 changes nothing, while keeping person 7's own name goes
                // ahead. The lookup closes the connection in its own finally block before the
                // update command is built.
                Pessoa existePessoa = SelecionarPessoaNome(pessoa.NomePessoa);

                if (existePessoa != null && existePessoa.NumeroPessoa != pessoa.NumeroPessoa)
                    return;

                StringBuilder strSql = new StringBuilder();

                strSql.Append(" UPDATE");
                strSql.Append(" TFREPESS");
                strSql.Append(" SET");
                strSql.Append(" NOME_PESS = @NomePessoa");
                strSql.Append(" ,NUM_DOCM_IDT_PESS = @IdentificacaoPessoa");
                strSql.Append(" ,COD_TIPO_PESS = @TipoPessoa");
                strSql.Append(" ,DT_NASC = @DataNascimento");
                strSql.Append(" ,PROF_PESS = @Profissao ");
                strSql.Append(" ,CURR_PESS =  @ExProfissional");
                strSql.Append(" WHERE");
                strSql.Append(" COD_IDT_PESS = @NumeroPessoa");

                Database.CreateSqlStringCommand(strSql.ToString());

                Database.AddInParameter("@NomePessoa", pessoa.NomePessoa);
                Database.AddInParameter("@IdentificacaoPessoa", pessoa.IdentificacaoPessoa);
                Database.AddInParameter("@TipoPessoa", (int)pessoa.TipoPessoa);

                if (pessoa.DataNascimento != DateTime.MinValue)
                {
                    // Same date rule as in Salvar: MinValue becomes NULL, and any other value
                    // becomes a yyyy-MM-dd string.
                    Database.AddInParameter("@DataNascimento", pessoa.DataNascimento.ToString("yyyy-MM-dd"));
                }
                else
                {
                    Database.AddInParameter("@DataNascimento", DBNull.Value);
                }

                Database.AddInParameter("@Profissao", pessoa.Profissao);
                Database.AddInParameter("@ExProfissional", pessoa.ExperienciaProfissional);

                // This parameter selects the row to change. If no row has that number, the UPDATE
                // affects nothing and the condemnations below are still rewritten for that number.
                Database.AddInParameter("@NumeroPessoa", pessoa.NumeroPessoa);
                Database.ExecuteNonQuery();

                // Condemnations are replaced only when the list has items, so a null or empty list
                // leaves the stored ones untouched.
                if (pessoa.ListaCondenacao != null && pessoa.ListaCondenacao.Count > 0)
                {
                    SalvarDadosCondenacao(pessoa.ListaCondenacao, pessoa.NumeroPessoa);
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
        }

        /// <summary>
        /// Returns the person with the given number, or null when no row matches. It first asks
        /// information_schema whether TFREPESS has a DT_NASC column, and reads birth date,
        /// profession and experience only when it does; otherwise those properties keep the values
        /// a new Pessoa starts with. Condemnations are not loaded here.
        /// </summary>
        public Pessoa Selecionar(int numeroPessoa)
        {
            Pessoa pessoa = null;

            try
            {
                StringBuilder strQueryCheck = new StringBuilder();
                // The query selects only NULL, so only whether a row comes back matters, not its
                // contents.
                strQueryCheck.Append("SELECT NULL FROM information_schema.columns WHERE column_name = 'DT_NASC' AND table_name = 'TFREPESS'");

                string dtNasc = string.Empty;

                Database.CreateSqlStringCommand(strQueryCheck.ToString());
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // dtNasc serves only as a flag: any non-empty value turns on the extra
                        // columns below.
                        dtNasc = "15";
                    }
                }

                StringBuilder strQuery = new StringBuilder();

                strQuery.Append(" SELECT ");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa, ");
                strQuery.Append(" NOME_PESS NomePessoa, ");
                strQuery.Append(" NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                strQuery.Append(" COD_TIPO_PESS TipoPessoa ");

                // The leading comma joins these columns to the TipoPessoa column. The SELECT list
                // and the reads further down must follow the same flag, or
                // reader["DataNascimento"] would ask for a column the query did not return.
                if (!string.IsNullOrEmpty(dtNasc))
                {
                    strQuery.Append(" ,DT_NASC DataNascimento, ");
                    strQuery.Append(" PROF_PESS Profissao, ");
                    strQuery.Append(" CURR_PESS ExProfissional ");
                }

                strQuery.Append(" FROM TFREPESS ");
                strQuery.Append(" WHERE COD_IDT_PESS = @NumeroPessoa ");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@NumeroPessoa", numeroPessoa);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. Each RetornarCampo call receives the property's
                    // current value as its second argument.
                    if (reader.Read())
                    {
                        pessoa = new Pessoa();
                        pessoa.NumeroPessoa = RetornarCampo(reader["NumeroPessoa"], pessoa.NumeroPessoa);
                        pessoa.NomePessoa = RetornarCampo(reader["NomePessoa"], pessoa.NomePessoa);
                        pessoa.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoa"], pessoa.IdentificacaoPessoa);
                        pessoa.TipoPessoa = RetornarCampo(reader["TipoPessoa"], pessoa.TipoPessoa);

                        if (!string.IsNullOrEmpty(dtNasc))
                        {
                            pessoa.DataNascimento = RetornarCampo(reader["DataNascimento"], pessoa.DataNascimento);
                            pessoa.Profissao = RetornarCampo(reader["Profissao"], pessoa.Profissao);
                            pessoa.ExperienciaProfissional = RetornarCampo(reader["ExProfissional"], pessoa.ExperienciaProfissional);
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

            return pessoa;
        }

        /// <summary>
        /// Runs the full person query for one number and hands back the reader itself instead of
        /// building a Pessoa. The reader is not wrapped in a using block here, so disposing it is
        /// left to the caller.
        /// </summary>
        public IDataReader SelecionarRelatorio(int numeroPessoa)
        {
            IDataReader model = null;
            try
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.Append(" SELECT ");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa, ");
                strQuery.Append(" NOME_PESS NomePessoa, ");
                strQuery.Append(" NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                strQuery.Append(" COD_TIPO_PESS TipoPessoa, ");
                strQuery.Append(" DT_NASC DataNascimento, ");
                strQuery.Append(" PROF_PESS Profissao, ");
                strQuery.Append(" CURR_PESS ExProfissional ");
                strQuery.Append(" FROM TFREPESS ");
                strQuery.Append(" WHERE COD_IDT_PESS = @NumeroPessoa ");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@NumeroPessoa", numeroPessoa);

                IDataReader reader = Database.ExecuteReader();
                model = reader;
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                FecharConexao();
            }
            return model;
        }

        /// <summary>
        /// Looks a person up by the exact identification text and returns the first match, or null.
        /// Unlike Selecionar(int), it always reads DT_NASC, PROF_PESS and CURR_PESS without
        /// checking the schema, and it does not load condemnations.
        /// </summary>
        public Pessoa Selecionar(string IdentificacaoPessoa)
        {
            Pessoa pessoa = null;

            try
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.Append(" SELECT ");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa, ");
                strQuery.Append(" NOME_PESS NomePessoa, ");
                strQuery.Append(" NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                strQuery.Append(" COD_TIPO_PESS TipoPessoa, ");
                strQuery.Append(" DT_NASC DataNascimento, ");
                strQuery.Append(" PROF_PESS Profissao, ");
                strQuery.Append(" CURR_PESS ExProfissional ");
                strQuery.Append(" FROM TFREPESS ");
                strQuery.Append(" WHERE NUM_DOCM_IDT_PESS = @IdentificacaoPessoa ");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@IdentificacaoPessoa", IdentificacaoPessoa);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        pessoa = new Pessoa();
                        pessoa.NumeroPessoa = RetornarCampo(reader["NumeroPessoa"], pessoa.NumeroPessoa);
                        pessoa.NomePessoa = RetornarCampo(reader["NomePessoa"], pessoa.NomePessoa);
                        pessoa.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoa"], pessoa.IdentificacaoPessoa);
                        pessoa.TipoPessoa = RetornarCampo(reader["TipoPessoa"], pessoa.TipoPessoa);
                        pessoa.DataNascimento = RetornarCampo(reader["DataNascimento"], pessoa.DataNascimento);
                        pessoa.Profissao = RetornarCampo(reader["Profissao"], pessoa.Profissao);
                        pessoa.ExperienciaProfissional = RetornarCampo(reader["ExProfissional"], pessoa.ExperienciaProfissional);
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

            return pessoa;
        }

        /// <summary>
        /// Finds a person by exact name together with identification and returns the first match,
        /// or null. A null or empty identification is not sent as a parameter. It instead matches
        /// rows whose document column is NULL or an empty string.
        /// </summary>
        public Pessoa Selecionar(string nome, string identificacaoPessoa)
        {
            Pessoa pessoa = null;

            try
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.Append(" SELECT");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa");
                strQuery.Append(", NOME_PESS NomePessoa");
                strQuery.Append(", NUM_DOCM_IDT_PESS IdentificacaoPessoa");
                strQuery.Append(", COD_TIPO_PESS TipoPessoa, ");
                strQuery.Append(" DT_NASC DataNascimento, ");
                strQuery.Append(" PROF_PESS Profissao, ");
                strQuery.Append(" CURR_PESS ExProfissional ");
                strQuery.Append(" FROM TFREPESS");

                strQuery.Append(" WHERE");

                // For example, ("Ana", "") builds WHERE (NUM_DOCM_IDT_PESS IS NULL or
                // NUM_DOCM_IDT_PESS = '') AND NOME_PESS = @NomePessoa. ("Ana", "123") builds WHERE
                // NUM_DOCM_IDT_PESS = @IdentificacaoPessoa AND NOME_PESS = @NomePessoa.
                if (string.IsNullOrEmpty(identificacaoPessoa))
                {
                    strQuery.Append(" (NUM_DOCM_IDT_PESS IS NULL or NUM_DOCM_IDT_PESS = '')");
                }
                else
                {
                    strQuery.Append(" NUM_DOCM_IDT_PESS = @IdentificacaoPessoa");
                }

                strQuery.Append(" AND");
                strQuery.Append(" NOME_PESS = @NomePessoa");

                Database.CreateSqlStringCommand(strQuery.ToString());

                // This test must match the one above, because @IdentificacaoPessoa is added only
                // when the SQL text contains it.
                if (!string.IsNullOrEmpty(identificacaoPessoa))
                {
                    Database.AddInParameter("@IdentificacaoPessoa", identificacaoPessoa);
                }

                Database.AddInParameter("@NomePessoa", nome);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        pessoa = new Pessoa();
                        pessoa.NumeroPessoa = RetornarCampo(reader["NumeroPessoa"], pessoa.NumeroPessoa);
                        pessoa.NomePessoa = RetornarCampo(reader["NomePessoa"], pessoa.NomePessoa);
                        pessoa.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoa"], pessoa.IdentificacaoPessoa);
                        pessoa.TipoPessoa = RetornarCampo(reader["TipoPessoa"], pessoa.TipoPessoa);
                        pessoa.DataNascimento = RetornarCampo(reader["DataNascimento"], pessoa.DataNascimento);
                        pessoa.Profissao = RetornarCampo(reader["Profissao"], pessoa.Profissao);
                        pessoa.ExperienciaProfissional = RetornarCampo(reader["ExProfissional"], pessoa.ExperienciaProfissional);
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

            return pessoa;
        }

        /// <summary>
        /// Returns the first person whose name equals the argument, or null. Atualizar calls it for
        /// its name clash check.
        /// </summary>
        public Pessoa SelecionarPessoaNome(string nome)
        {
            Pessoa pessoa = null;

            try
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.Append(" SELECT");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa");
                strQuery.Append(", NOME_PESS NomePessoa");
                strQuery.Append(", NUM_DOCM_IDT_PESS IdentificacaoPessoa");
                strQuery.Append(", COD_TIPO_PESS TipoPessoa, ");
                strQuery.Append(" DT_NASC DataNascimento, ");
                strQuery.Append(" PROF_PESS Profissao, ");
                strQuery.Append(" CURR_PESS ExProfissional ");
                strQuery.Append(" FROM TFREPESS");
                strQuery.Append(" WHERE");
                strQuery.Append(" NOME_PESS = @NomePessoa");

                Database.CreateSqlStringCommand(strQuery.ToString());

                Database.AddInParameter("@NomePessoa", nome);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        pessoa = new Pessoa();
                        pessoa.NumeroPessoa = RetornarCampo(reader["NumeroPessoa"], pessoa.NumeroPessoa);
                        pessoa.NomePessoa = RetornarCampo(reader["NomePessoa"], pessoa.NomePessoa);
                        pessoa.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoa"], pessoa.IdentificacaoPessoa);
                        pessoa.TipoPessoa = RetornarCampo(reader["TipoPessoa"], pessoa.TipoPessoa);
                        pessoa.DataNascimento = RetornarCampo(reader["DataNascimento"], pessoa.DataNascimento);
                        pessoa.Profissao = RetornarCampo(reader["Profissao"], pessoa.Profissao);
                        pessoa.ExperienciaProfissional = RetornarCampo(reader["ExProfissional"], pessoa.ExperienciaProfissional);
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

            return pessoa;
        }

        /// <summary>
        /// Returns every person in TFREPESS with their condemnations loaded. An empty table gives
        /// an empty list, not null. Condemnations come from one extra MontaListaCondenacao query
        /// per person, so 50 persons cost 51 queries.
        /// </summary>
        public IList<Pessoa> Listar()
        {
            IList<Pessoa> lstPessoa = null;

            try
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append(" SELECT ");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa, ");
                strQuery.Append(" NOME_PESS NomePessoa, ");
                strQuery.Append(" NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                strQuery.Append(" COD_TIPO_PESS TipoPessoa, ");
                strQuery.Append(" DT_NASC DataNascimento, ");
                strQuery.Append(" PROF_PESS Profissao, ");
                strQuery.Append(" CURR_PESS ExProfissional ");
                strQuery.Append(" FROM TFREPESS ");

                Database.CreateSqlStringCommand(strQuery.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created right after the reader opens and before the first Read.
                    lstPessoa = new List<Pessoa>();
                    while (reader.Read())
                    {
                        Pessoa pessoa = new Pessoa();
                        pessoa.NumeroPessoa = RetornarCampo(reader["NumeroPessoa"], pessoa.NumeroPessoa);
                        pessoa.NomePessoa = RetornarCampo(reader["NomePessoa"], pessoa.NomePessoa);
                        pessoa.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoa"], pessoa.IdentificacaoPessoa);
                        pessoa.TipoPessoa = RetornarCampo(reader["TipoPessoa"], pessoa.TipoPessoa);
                        pessoa.DataNascimento = RetornarCampo(reader["DataNascimento"], pessoa.DataNascimento);
                        pessoa.Profissao = RetornarCampo(reader["Profissao"], pessoa.Profissao);
                        pessoa.ExperienciaProfissional = RetornarCampo(reader["ExProfissional"], pessoa.ExperienciaProfissional);

                        lstPessoa.Add(pessoa);
                    }
                }

                // The condemnation queries run only after the reader's using block has ended, so
                // no second command is issued while the person reader is still open. Each
                // MontaListaCondenacao call also runs FecharConexao in its own finally block.
                foreach (var item in lstPessoa)
                {
                    item.ListaCondenacao = MontaListaCondenacao(item.NumeroPessoa);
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

            return lstPessoa;
        }

        /// <summary>
        /// Same as Listar() but limited to one person type, compared by the enum's integer value.
        /// Inside this method the name TipoPessoa refers to the argument, so (int)TipoPessoa casts
        /// the passed value.
        /// </summary>
        public IList<Pessoa> Listar(TipoPessoa TipoPessoa)
        {
            IList<Pessoa> lstPessoa = null;

            try
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append(" SELECT ");
                strQuery.Append(" COD_IDT_PESS NumeroPessoa, ");
                strQuery.Append(" NOME_PESS NomePessoa, ");
                strQuery.Append(" NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                strQuery.Append(" COD_TIPO_PESS TipoPessoa, ");
                strQuery.Append(" DT_NASC DataNascimento, ");
                strQuery.Append(" PROF_PESS Profissao, ");
                strQuery.Append(" CURR_PESS ExProfissional ");
                strQuery.Append(" FROM TFREPESS ");
                strQuery.Append(" WHERE COD_TIPO_PESS = @TipoPessoa");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@TipoPessoa", (int)TipoPessoa);

                // The list is created before the reader opens, so a type with no rows returns an
                // empty list.
                lstPessoa = new List<Pessoa>();

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Pessoa pessoa = new Pessoa();
                        pessoa.NumeroPessoa = RetornarCampo(reader["NumeroPessoa"], pessoa.NumeroPessoa);
                        pessoa.NomePessoa = RetornarCampo(reader["NomePessoa"], pessoa.NomePessoa);
                        pessoa.IdentificacaoPessoa = RetornarCampo(reader["IdentificacaoPessoa"], pessoa.IdentificacaoPessoa);
                        pessoa.TipoPessoa = RetornarCampo(reader["TipoPessoa"], pessoa.TipoPessoa);
                        pessoa.DataNascimento = RetornarCampo(reader["DataNascimento"], pessoa.DataNascimento);
                        pessoa.Profissao = RetornarCampo(reader["Profissao"], pessoa.Profissao);
                        pessoa.ExperienciaProfissional = RetornarCampo(reader["ExProfissional"], pessoa.ExperienciaProfissional);
                        lstPessoa.Add(pessoa);
                    }
                }

                foreach (var item in lstPessoa)
                {
                    item.ListaCondenacao = MontaListaCondenacao(item.NumeroPessoa);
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

            return lstPessoa;
        }

        /// <summary>
        /// Loads the condemnations stored under one person number, each with the description of its
        /// type in the configured language. The description comes from TFREDET_DOMI, matched on the
        /// option code, on the domain given by TipoDominio.Condenacao, and on the language whose
        /// COD_IDIO_SO equals Idioma.IdiomaConfigurado. Because this is an inner join, a
        /// condemnation whose type has no description for that domain and language is left out.
        /// Returns an empty list when nothing matches.
        /// </summary>
        public List<Condenacao> MontaListaCondenacao(int identity)
        {
            List<Condenacao> lstCondenacao = null;

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" SELECT ");
                strSql.Append(" COND.COD_PESS_COND NumeroPessoa, ");
                strSql.Append(" COND.NUM_IDT_PESS IdentificacaoPessoa, ");
                strSql.Append(" COND.COD_TIPO_CONDENACAO CodigoTipoCondenacao, ");
                strSql.Append(" COND.DSC_CONDENACAO DescricaoCondenacao, ");
                strSql.Append(" DOMI.DESC_OPC_DOMI DescricaoTipoCondenacao");
                strSql.Append(" FROM TFREPESS_CONDENACAO COND");
                // The subquery turns the configured language code into COD_IDIO. If it finds no
                // row, the comparison is against NULL, matches nothing, and the list comes back
                // empty.
                strSql.Append(" INNER JOIN TFREDET_DOMI DOMI ON COND.COD_TIPO_CONDENACAO = DOMI.COD_OPC_DOMI AND DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                strSql.Append(" WHERE NUM_IDT_PESS = @IdentificacaoPessoa");
                strSql.AppendLine("   AND DOMI.COD_TAB_DOMI = @DominioCondenacao ");

                Database.CreateSqlStringCommand(strSql.ToString());
                // The person number goes into @IdentificacaoPessoa, which is compared with
                // NUM_IDT_PESS, the same column SalvarDadosCondenacao writes.
                Database.AddInParameter("@IdentificacaoPessoa", identity);
                Database.AddInParameter("@DominioCondenacao", TipoDominio.Condenacao);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                lstCondenacao = new List<Condenacao>();

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Condenacao condenacao = new Condenacao();
                        condenacao.DescricaoCondenacao = RetornarCampo(dr["DescricaoCondenacao"], condenacao.DescricaoCondenacao);
                        condenacao.TipoCondenacao = RetornarCampo(dr["CodigoTipoCondenacao"], condenacao.TipoCondenacao);
                        condenacao.DescTipoCondenacao = RetornarCampo(dr["DescricaoTipoCondenacao"], condenacao.DescTipoCondenacao);
                        lstCondenacao.Add(condenacao);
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
            return lstCondenacao;
        }

        /// <summary>
        /// Closes the connection on explicit disposal (disposing true) while _isDisposed is false.
        /// Base Dispose always runs in the finally block, even when closing throws.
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
        /// Closes _conexao when it is set and not already closed, and does nothing when it is null.
        /// This lets every finally block and Dispose call it without checks of their own.
        /// </summary>
        void FecharConexao()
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
