/*
 * Stores, changes, deletes and reads rows of the TFREEMIS_VLMO emission table, each identified by
 * a security number (NUM_IDT_VLMO) together with an emission number (NUM_IDT_EMIS). Each public
 * method builds parameterised SQL text and hands it to the shared Database object with
 * CreateSqlStringCommand. It then binds named parameters, executes the command and calls
 * FecharConexao in a finally block. Salvar returns the emission number produced by the database.
 * Selecionar and Listar map reader columns, aliased to entity property names, back into
 * EmissaoValorMobiliario objects. Construction is refused unless the caller passes the expected
 * assembly signature.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    public class EmissaoFSEDados : DadosBase
    {
        #region Constantes
        /// <summary>
        /// The constructor's assinatura argument must equal this value exactly, compared with the
        /// string != operator; any other value, including null, makes construction throw.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        #endregion
	
        #region Atributos
        /// <summary>
        /// FecharConexao closes this connection only when it is set and not already closed; while
        /// it is null, FecharConexao has no effect.
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Dispose tests this flag: while it is false, a call with disposing true closes the
        /// connection before the base class is disposed.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// The base constructor receives the same database and signature before this body runs, so
        /// the base object is already built when the signature is checked.
        /// </summary>
        public EmissaoFSEDados(Database database, string assinatura) : base(database, assinatura)
        {
            this.Database = database;

            // On a mismatch the exception leaves the constructor, so no instance reaches the
            // caller.
            if (EmissaoFSEDados.ASSINATURA != assinatura) { throw new Exception("Assinatura de assembly inválida!"); }
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Inserts one emission with its name and security number and returns the new emission
        /// number. NUM_IDT_EMIS is not in the column list, so the table supplies it, and a second
        /// command reads it back after the insert.
        /// </summary>
        public int Salvar(EmissaoValorMobiliario emissaoValorMobiliario)
        {
            // A null entity throws a plain Exception before any command is created.
            if (emissaoValorMobiliario == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            Int32 numeroIdentificacaoEmissao;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" INSERT INTO TFREEMIS_VLMO ( ");
                sql.Append(" NOME_EMIS_VLMO, ");
                sql.Append(" NUM_IDT_VLMO ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NomeEmissao, ");
                sql.Append(" @NumeroIdentificacaoValorMobiliaro ");
                sql.Append(" ) ");

                // Database keeps the command created here, and the AddInParameter and Execute
                // calls that follow act on it, so this call must come first.
                Database.CreateSqlStringCommand(sql.ToString());

                // Parameters are bound by name, so their order here need not match the order of
                // the placeholders in the SQL text.
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliaro",emissaoValorMobiliario.ValorMobiliario);
                Database.AddInParameter("@NomeEmissao", emissaoValorMobiliario.NomeEmissao);

                Database.ExecuteNonQuery();

                // This runs only after ExecuteNonQuery returned, because @@Identity is SQL
                // Server's last identity value generated on the session, and that value is taken
                // here as the new emission number.
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar comes back as an object, is turned into text and parsed with
                // Idioma.Cultura; for example, an identity of 57 becomes "57" and then the
                // returned 57.
                numeroIdentificacaoEmissao = Int32.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            }
            catch
            {
                // The bare throw passes the original exception on unchanged, and the finally block
                // below still runs on both success and failure.
                throw;
            }
            finally
            {
                // Runs after both the insert and the identity query, whether or not either one
                // threw.
                this.FecharConexao();
            }

            return numeroIdentificacaoEmissao;
        }

        /// <summary>
        /// Deletes the row that matches both the security number and the emission number taken from
        /// the entity; a pair with no match deletes nothing and raises no error.
        /// </summary>
        public void Excluir(EmissaoValorMobiliario emissaoValorMobiliario)
        {
            if (emissaoValorMobiliario == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREEMIS_VLMO ");
                sql.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliaro AND NUM_IDT_EMIS = @NumeroIdentificacaoEmissao");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroIdentificacaoValorMobiliaro", emissaoValorMobiliario.ValorMobiliario);
                Database.AddInParameter("@NumeroIdentificacaoEmissao", emissaoValorMobiliario.NumeroIdentificacaoEmissao);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every emission of every security linked to the document. The subquery collects
        /// NUM_IDT_VLMO from TFREVLMO_FRML_SCRD rows with this NUM_SEQ_DOCM, so this must run while
        /// those link rows still exist, or it finds nothing to delete.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREEMIS_VLMO ");
                sql.Append("  WHERE NUM_IDT_VLMO IN (SELECT A.NUM_IDT_VLMO FROM TFREVLMO_FRML_SCRD A WHERE A.NUM_SEQ_DOCM = @NumeroSequencialDocumento) ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Changes only the emission name; the security and emission numbers select the row and are
        /// never updated.
        /// </summary>
        public void Atualizar(EmissaoValorMobiliario emissaoValorMobiliario)
        {
            if (emissaoValorMobiliario == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" UPDATE TFREEMIS_VLMO SET ");
                sql.Append(" NOME_EMIS_VLMO = @NomeEmissao ");
                sql.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliaro AND NUM_IDT_EMIS = @NumeroIdentificacaoEmissao");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NomeEmissao", emissaoValorMobiliario.NomeEmissao);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliaro", emissaoValorMobiliario.ValorMobiliario);
                Database.AddInParameter("@NumeroIdentificacaoEmissao", emissaoValorMobiliario.NumeroIdentificacaoEmissao);

                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Returns the row that matches both keys, or null when none matches; only the first row
        /// read is mapped.
        /// </summary>
        public EmissaoValorMobiliario Selecionar(Int32 numeroIdentificacaoValorMobiliaro, Int32 numeroIdentificacaoEmissao)
        {
            EmissaoValorMobiliario emissaoValorMobiliario = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_EMIS NumeroIdentificacaoEmissao, ");
                sql.Append(" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliaro, ");
                sql.Append(" NOME_EMIS_VLMO NomeEmissao ");
                sql.Append(" FROM TFREEMIS_VLMO ");
                sql.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliaro AND NUM_IDT_EMIS = @NumeroIdentificacaoEmissao");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroIdentificacaoValorMobiliaro", numeroIdentificacaoValorMobiliaro);
                Database.AddInParameter("@NumeroIdentificacaoEmissao", numeroIdentificacaoEmissao);

                // The using block disposes the reader before the finally block runs FecharConexao.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        emissaoValorMobiliario = new EmissaoValorMobiliario();

                        // The SELECT aliases let the reader be indexed by entity property names,
                        // and each number is parsed from its text form.
                        emissaoValorMobiliario.ValorMobiliario = Int32.Parse(dataReader["NumeroIdentificacaoValorMobiliaro"].ToString());
                        emissaoValorMobiliario.NumeroIdentificacaoEmissao = Int32.Parse(dataReader["NumeroIdentificacaoEmissao"].ToString());

                        // A NULL name is skipped, so NomeEmissao keeps whatever value the new
                        // entity starts with.
                        if (dataReader["NomeEmissao"] != System.DBNull.Value)
                        {
                            emissaoValorMobiliario.NomeEmissao = dataReader["NomeEmissao"].ToString();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return emissaoValorMobiliario;
        }

        /// <summary>
        /// Método que lista as emissões de acordo com o valor mobiliário
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliaro">Número de identificação do valor mobiliário</param>
        /// <param name="ordemDecrescente">Ordem decrescente</param>
        /// <returns>Lista de EmissaoValorMobiliario</returns>
        public List<EmissaoValorMobiliario> Listar(Int32 numeroIdentificacaoValorMobiliaro, Boolean ordemDecrescente)
        {
            EmissaoValorMobiliario emissaoValorMobiliario = null;
            // The list stays null until the first row is read, so a security with no emissions
            // yields null rather than an empty list, and callers must check for null.
            List<EmissaoValorMobiliario> listaEmissaoValorMobiliario = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_EMIS NumeroIdentificacaoEmissao, ");
                sql.Append(" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliaro, ");
                sql.Append(" NOME_EMIS_VLMO NomeEmissao ");
                sql.Append(" FROM TFREEMIS_VLMO ");
                sql.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliaro");
                // Left-pads the name with zeros to 30 characters so that numeric names sort by
                // value. For example, '9' becomes 29 zeros plus 9 and '10' becomes 28 zeros plus
                // 10, so 9 sorts before 10, while plain text order would put '10' first. Starting
                // at len-29 keeps the last 30 characters, so names longer than 30 are compared on
                // their last 30 only.
                sql.Append(" ORDER BY substring('000000000000000000000000000000' + NOME_EMIS_VLMO,len('000000000000000000000000000000' + NOME_EMIS_VLMO)-29,30) ");

                // DESC follows the ORDER BY expression directly and reverses it; without it the
                // default ascending order applies.
                if (ordemDecrescente)
                    sql.Append(" DESC ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroIdentificacaoValorMobiliaro", numeroIdentificacaoValorMobiliaro);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (listaEmissaoValorMobiliario == null)
                        {
                            listaEmissaoValorMobiliario = new List<EmissaoValorMobiliario>();
                        }

                        // Each row gets a fresh entity, so the one variable can be reused without
                        // the list entries sharing an instance.
                        emissaoValorMobiliario = new EmissaoValorMobiliario();

                        emissaoValorMobiliario.ValorMobiliario = Int32.Parse(dataReader["NumeroIdentificacaoValorMobiliaro"].ToString());
                        emissaoValorMobiliario.NumeroIdentificacaoEmissao = Int32.Parse(dataReader["NumeroIdentificacaoEmissao"].ToString());

                        if (dataReader["NomeEmissao"] != System.DBNull.Value)
                        {
                            emissaoValorMobiliario.NomeEmissao = dataReader["NomeEmissao"].ToString();
                        }

                        listaEmissaoValorMobiliario.Add(emissaoValorMobiliario);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return listaEmissaoValorMobiliario;
        }
        #endregion

        #region Finalização

        /// <summary>
        /// With disposing true and the flag still false, closes the connection. base.Dispose sits
        /// in finally, so the base class is disposed even when closing throws, and that exception
        /// still propagates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        /// <summary>
        /// Closes _conexao only when it exists and is not already Closed, so the repeated calls
        /// from every public method and from Dispose have no further effect once it is closed.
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
