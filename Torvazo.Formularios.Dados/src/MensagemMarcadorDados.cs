/*
 * Reads and writes rows of the TFREMSG_MRCD table and maps them to and from MensagemMarcador
 * entities through the Database object inherited from DadosBase. Every public operation follows
 * the same order: build the SQL text, create a command on Database, add named parameters to it,
 * execute it, and then call FecharConexao in a finally block, which runs whether the command
 * succeeds or throws. Updates and single-row selects find a row by six columns together:
 * executable version, database version, message text, literal name, literal version and language
 * code. The constructor refuses to build the object unless the caller passes the expected
 * signature string.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;

using System.Data;
using System.Data.SqlClient;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for marker messages; it holds no row data itself, so each call builds and
    /// runs its own command against Database.
    /// </summary>
    public class MensagemMarcadorDados : DadosBase
    {
        /// <summary>
        /// Expected value of the signature argument; the constructor compares the caller's string
        /// to it exactly, case included.
        /// </summary>
        private const string ASSINATURA = "E4D8E663-5A79-4ad4-B0EE-CAEC4F6A407C";
        /// <summary>
        /// Connection that FecharConexao checks and closes; it is left alone while it is null.
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Guard read by Dispose so that the cleanup branch is skipped once this flag is true.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs before the signature check, so a mismatch throws only after
        /// the base part is already built.
        /// </summary>
        public MensagemMarcadorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            Database = database;

            // Plain string equality, so any difference in case or spacing, or a null argument,
            // counts as a mismatch and raises the exception.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one row from the entity's fields. Only the entity itself is checked for null; a
        /// null VersaoExecutavelSistema, TituloLiteral, Literal, VersaoLiteral or Idioma throws
        /// NullReferenceException while parameters are being added, and the finally block still
        /// runs.
        /// </summary>
        public void Salvar(Torvazo.Formularios.Entidades.MensagemMarcador mensagemMarcador)
        {
            if (mensagemMarcador == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder strComando = new StringBuilder();
                strComando.Append("INSERT INTO TFREMSG_MRCD (");
                strComando.Append("NUM_VERS_EXEC_SIST, NUM_VERS_BD_SIST, TXT_MSG_MRCD, NOME_LITE, ");
                strComando.Append("NUM_VERS_LITE, COD_IDIO, DATA_INIC_EXIB_MSG, DATA_FIM_EXIB, NOME_PRCN_EXEC");
                strComando.Append(") VALUES (");
                strComando.Append("@NumeroVersaoExecutavelSistema, @NumeroVersaoBancoDados, @TextoMensagemMarcador, @NomeLiteral, ");
                strComando.Append("@NumeroVersaoLiteral, @CodigoIdioma, @DataInicioExibicaoMensagem, @DataFimExibicaoMensagem, @NomeProcedimentoExecutado");
                strComando.Append(")");

                // AddInParameter takes no command argument, so it works on the command that
                // Database just created. CreateSqlStringCommand must therefore come first, and
                // ExecuteNonQuery must follow the last parameter.
                Database.CreateSqlStringCommand(strComando.ToString());
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", mensagemMarcador.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDados", mensagemMarcador.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@TextoMensagemMarcador", mensagemMarcador.TextoMensagemMarcador);
                // The literal name, literal version and language code come from three levels down
                // in TituloLiteral, and these are the same values that later form part of the row
                // key.
                Database.AddInParameter("@NomeLiteral", mensagemMarcador.TituloLiteral.Literal.NomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteral", mensagemMarcador.TituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@CodigoIdioma", mensagemMarcador.TituloLiteral.Idioma.CodigoIdioma);
                Database.AddInParameter("@DataInicioExibicaoMensagem", mensagemMarcador.DataInicioExibicaoMensagem);
                Database.AddInParameter("@DataFimExibicaoMensagem", mensagemMarcador.DataFimExibicaoMensagem);
                Database.AddInParameter("@NomeProcedimentoExecutado", mensagemMarcador.NomeProcedimentoExecutado);

                // The count of affected rows is discarded, so a failed insert shows up only as an
                // exception from the database layer.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows with throw; so the original stack trace is kept; the finally block
                // below still runs before the exception leaves the method.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        public void Atualizar(MensagemMarcador mensagemMarcador, MensagemMarcador mensagemMarcadorAnterior)
        {
            if (mensagemMarcador == null || mensagemMarcadorAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder strComando = new StringBuilder();
                strComando.Append("UPDATE TFREMSG_MRCD SET ");
                strComando.Append("NUM_VERS_EXEC_SIST = @NumeroVersaoExecutavelSistema, ");
                strComando.Append("NUM_VERS_BD_SIST = @NumeroVersaoBancoDados, ");
                strComando.Append("TXT_MSG_MRCD = @TextoMensagemMarcador, ");
                strComando.Append("NOME_LITE = @NomeLiteral, ");
                strComando.Append("NUM_VERS_LITE = @NumeroVersaoLiteral, ");
                strComando.Append("COD_IDIO = @CodigoIdioma, ");
                strComando.Append("DATA_INIC_EXIB_MSG = @DataInicioExibicaoMensagem, ");
                strComando.Append("DATA_FIM_EXIB = @DataFimExibicaoMensagem, ");
                strComando.Append("NOME_PRCN_EXEC = @NomeProcedimentoExecutado ");
                // The display dates and the procedure name are not in the WHERE clause, so they
                // are not part of the row identity and can be changed freely.
                strComando.Append("WHERE NUM_VERS_EXEC_SIST = @NumeroVersaoExecutavelSistemaAnterior ");
                strComando.Append("AND NUM_VERS_BD_SIST = @NumeroVersaoBancoDadosAnterior ");
                strComando.Append("AND TXT_MSG_MRCD = @TextoMensagemMarcadorAnterior ");
                strComando.Append("AND NOME_LITE = @NomeLiteralAnterior ");
                strComando.Append("AND NUM_VERS_LITE = @NumeroVersaoLiteralAnterior ");
                strComando.Append("AND COD_IDIO = @CodigoIdiomaAnterior");

                Database.CreateSqlStringCommand(strComando.ToString());
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", mensagemMarcador.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDados", mensagemMarcador.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@TextoMensagemMarcador", mensagemMarcador.TextoMensagemMarcador);
                Database.AddInParameter("@NomeLiteral", mensagemMarcador.TituloLiteral.Literal.NomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteral", mensagemMarcador.TituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@CodigoIdioma", mensagemMarcador.TituloLiteral.Idioma.CodigoIdioma);
                Database.AddInParameter("@DataInicioExibicaoMensagem", mensagemMarcador.DataInicioExibicaoMensagem);
                Database.AddInParameter("@DataFimExibicaoMensagem", mensagemMarcador.DataFimExibicaoMensagem);
                Database.AddInParameter("@NomeProcedimentoExecutado", mensagemMarcador.NomeProcedimentoExecutado);
                // Parameters ending in Anterior feed only the WHERE clause. If no row matches
                // them, the UPDATE changes zero rows and this method raises no error.
                Database.AddInParameter("@NumeroVersaoExecutavelSistemaAnterior", mensagemMarcadorAnterior.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDadosAnterior", mensagemMarcadorAnterior.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema);
                Database.AddInParameter("@TextoMensagemMarcadorAnterior", mensagemMarcadorAnterior.TextoMensagemMarcador);
                Database.AddInParameter("@NomeLiteralAnterior", mensagemMarcadorAnterior.TituloLiteral.Literal.NomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteralAnterior", mensagemMarcadorAnterior.TituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@CodigoIdiomaAnterior", mensagemMarcadorAnterior.TituloLiteral.Idioma.CodigoIdioma);

                // As in Salvar, the affected-row count is ignored, so callers cannot tell a
                // matched update from a miss.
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
        /// Looks up one row by its six key values, which are passed as strings, and returns null
        /// when no row matches. If several rows match, only the first one read is mapped.
        /// </summary>
        public MensagemMarcador Selecionar(string numeroVersaoExecutavelSistema, string numeroVersaoBancoDadosSistema, 
            string textoMensagemMarcador, string nomeLiteral, string numeroVersaoLiteral, string codigoIdioma)
        {
            MensagemMarcador retorno = null;

            try
            {
                StringBuilder strComando = new StringBuilder();
                strComando.Append("SELECT ");
                strComando.Append("NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema, ");
                strComando.Append("NUM_VERS_BD_SIST NumeroVersaoBancoDados, ");
                strComando.Append("TXT_MSG_MRCD TextoMensagemMarcador, ");
                strComando.Append("NOME_LITE NomeLiteral, ");
                strComando.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                strComando.Append("COD_IDIO CodigoIdioma, ");
                strComando.Append("DATA_INIC_EXIB_MSG DataInicioExibicaoMensagem, ");
                strComando.Append("DATA_FIM_EXIB DataFimExibicaoMensagem, ");
                strComando.Append("NOME_PRCN_EXEC NomeProcedimentoExecutado ");
                strComando.Append("FROM TFREMSG_MRCD ");
                strComando.Append("WHERE NUM_VERS_EXEC_SIST = @NumeroVersaoExecutavelSistema ");
                strComando.Append("AND NUM_VERS_BD_SIST = @NumeroVersaoBancoDados ");
                strComando.Append("AND TXT_MSG_MRCD = @TextoMensagemMarcador ");
                strComando.Append("AND NOME_LITE = @NomeLiteral ");
                strComando.Append("AND NUM_VERS_LITE = @NumeroVersaoLiteral ");
                strComando.Append("AND COD_IDIO = @CodigoIdioma");

                Database.CreateSqlStringCommand(strComando.ToString());
                Database.AddInParameter("@NumeroVersaoExecutavelSistema", numeroVersaoExecutavelSistema);
                Database.AddInParameter("@NumeroVersaoBancoDados", numeroVersaoBancoDadosSistema);
                Database.AddInParameter("@TextoMensagemMarcador", textoMensagemMarcador);
                Database.AddInParameter("@NomeLiteral", nomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral);
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);

                // The using block disposes the reader before FecharConexao runs in the finally
                // block.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // if rather than while: at most one row becomes an entity, and retorno stays
                    // null when Read returns false.
                    if (dr.Read())
                    {
                        // The property chains below assume the MensagemMarcador constructor
                        // creates VersaoExecutavelSistema, TituloLiteral, Literal, VersaoLiteral
                        // and Idioma; otherwise the first assignment throws.
                        retorno = new MensagemMarcador();
                        retorno.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema = dr["NumeroVersaoExecutavelSistema"].ToString();
                        retorno.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema = dr["NumeroVersaoBancoDados"].ToString();
                        retorno.TextoMensagemMarcador = dr["TextoMensagemMarcador"].ToString();
                        retorno.TituloLiteral.Literal.NomeLiteral = dr["NomeLiteral"].ToString();
                        // Goes through text and Int16.Parse, so a stored value of 3 arrives as "3"
                        // and becomes 3. A value outside -32768..32767 throws OverflowException,
                        // and a NULL column becomes an empty string and throws FormatException.
                        retorno.TituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral = Int16.Parse(dr["NumeroVersaoLiteral"].ToString());
                        // Idioma.Cultura is the format provider for parsing the language code and
                        // the two dates below, so the parse depends on that culture's number and
                        // date rules.
                        retorno.TituloLiteral.Idioma.CodigoIdioma = Int32.Parse(dr["CodigoIdioma"].ToString(), Idioma.Cultura);
                        // A NULL start date leaves the property at whatever value the new entity
                        // already holds. A non-null value is turned into text and parsed back with
                        // Idioma.Cultura.
                        if (dr["DataInicioExibicaoMensagem"] != DBNull.Value)
                        {
                            retorno.DataInicioExibicaoMensagem = Convert.ToDateTime(dr["DataInicioExibicaoMensagem"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataFimExibicaoMensagem"] != DBNull.Value)
                        {
                            retorno.DataFimExibicaoMensagem = Convert.ToDateTime(dr["DataFimExibicaoMensagem"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NomeProcedimentoExecutado"] != null)
                        {
                            retorno.NomeProcedimentoExecutado = dr["NomeProcedimentoExecutado"].ToString();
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

            // Returned after the finally block, so the connection step has already run by the time
            // the caller gets the entity or null.
            return retorno;
        }

        /// <summary>
        /// Returns every row of the table with the same column mapping as Selecionar; the two
        /// mappings must be kept in step when columns change.
        /// </summary>
        public IList<MensagemMarcador> Listar()
        {
            // Created before the query, so an empty table gives an empty list, never null.
            IList<MensagemMarcador> retorno = new List<MensagemMarcador>();

            try
            {
                StringBuilder strComando = new StringBuilder();
                strComando.Append("SELECT ");
                strComando.Append("NUM_VERS_EXEC_SIST NumeroVersaoExecutavelSistema, ");
                strComando.Append("NUM_VERS_BD_SIST NumeroVersaoBancoDados, ");
                strComando.Append("TXT_MSG_MRCD TextoMensagemMarcador, ");
                strComando.Append("NOME_LITE NomeLiteral, ");
                strComando.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                strComando.Append("COD_IDIO CodigoIdioma, ");
                strComando.Append("DATA_INIC_EXIB_MSG DataInicioExibicaoMensagem, ");
                strComando.Append("DATA_FIM_EXIB DataFimExibicaoMensagem, ");
                strComando.Append("NOME_PRCN_EXEC NomeProcedimentoExecutado ");
                // No WHERE clause and no ORDER BY, so the list order is whatever the database
                // returns.
                strComando.Append("FROM TFREMSG_MRCD ");

                Database.CreateSqlStringCommand(strComando.ToString());

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Each row read builds a new entity and adds it. A parse failure on any row
                    // throws, and the rows already collected are lost with the partial list.
                    while (dr.Read())
                    {
                        MensagemMarcador mensagemMarcador = new MensagemMarcador();

                        mensagemMarcador.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema = dr["NumeroVersaoExecutavelSistema"].ToString();
                        mensagemMarcador.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema = dr["NumeroVersaoBancoDados"].ToString();
                        mensagemMarcador.TextoMensagemMarcador = dr["TextoMensagemMarcador"].ToString();
                        mensagemMarcador.TituloLiteral.Literal.NomeLiteral = dr["NomeLiteral"].ToString();
                        mensagemMarcador.TituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral = Int16.Parse(dr["NumeroVersaoLiteral"].ToString());
                        mensagemMarcador.TituloLiteral.Idioma.CodigoIdioma = Int32.Parse(dr["CodigoIdioma"].ToString(), Idioma.Cultura);
                        if (dr["DataInicioExibicaoMensagem"] != DBNull.Value)
                        {
                            mensagemMarcador.DataInicioExibicaoMensagem = Convert.ToDateTime(dr["DataInicioExibicaoMensagem"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataFimExibicaoMensagem"] != DBNull.Value)
                        {
                            mensagemMarcador.DataFimExibicaoMensagem = Convert.ToDateTime(dr["DataFimExibicaoMensagem"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NomeProcedimentoExecutado"] != null)
                        {
                            mensagemMarcador.NomeProcedimentoExecutado = dr["NomeProcedimentoExecutado"].ToString();
                        }

                        retorno.Add(mensagemMarcador);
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

            return retorno;
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true when called from Dispose(), and only then is
        /// the connection closed here.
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
                // In finally so the base class is always disposed, even if closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Called from every public operation's finally block and from Dispose, so it has to
        /// tolerate repeated calls.
        /// </summary>
        private void FecharConexao()
        {
            // Closes only an existing connection that is not already Closed, so repeated calls are
            // harmless.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
            {
                _conexao.Close();
            }
        }
    }
}
