/*
 * Reads and writes rows of the TFRETITU_LITE table, where each row holds a description and a
 * complete description for one combination of language code, literal name and literal version
 * number. Each public method builds its SQL text with a StringBuilder and hands it to the
 * inherited Database object. It then binds values to the named placeholders, executes, and closes
 * the connection in a finally block whether the call succeeded or threw. An instance only exists
 * if the constructor received the matching signature string. Rows are mapped into TituloLiteral by
 * hand: Selecionar returns null when no row matches, and Listar returns an empty list when the
 * table is empty.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    public class TituloLiteralDados : DadosBase
    {
        /// <summary>
        /// Código que identifica o Assembly
        /// </summary>
        private const string ASSINATURA = "A82250FF-17FA-4160-8520-81B3D62BDB70";
        /// <summary>
        /// Connection that FecharConexao closes when it is open; while it is null, FecharConexao
        /// does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Variável auxiliar para marcar como true quando o objeto de _conexao estiver liberado da mémoria.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor receives both arguments and runs before the signature check. Any
        /// mismatch throws and leaves the caller with no object, including null or a string that
        /// differs only in letter case, because != on strings is an exact ordinal comparison.
        /// </summary>
        public TituloLiteralDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one row whose key is the language code, literal name and version number.
        /// tituloLiteral.Idioma, Literal and Literal.VersaoLiteral must all be non-null, or binding
        /// the parameters throws NullReferenceException. That exception still reaches the caller
        /// after the finally block has closed the connection.
        /// </summary>
        public void Salvar(TituloLiteral tituloLiteral)
        {
            // Only the entity itself is checked here; a null entity throws before any SQL is
            // built.
            if (tituloLiteral == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder _sb = new StringBuilder();

                _sb.Append("INSERT INTO TFRETITU_LITE (");
                _sb.Append("COD_IDIO, NOME_LITE, NUM_VERS_LITE, DESC_LITE, DESC_CMPL_LITE");
                _sb.Append(") VALUES (");
                _sb.Append("@CodigoIdioma, @NomeLiteral, @NumeroVersaoLiteral, @DescricaoLiteral, @DescricaoCompletaLiteral");
                _sb.Append(")");

                // Order matters: the SQL text is set first, then each @ placeholder gets a value
                // under the same name it has in the text, then the statement runs. Renaming a
                // placeholder means changing both the text and the matching AddInParameter call.
                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@CodigoIdioma", tituloLiteral.Idioma.CodigoIdioma);
                Database.AddInParameter("@NomeLiteral", tituloLiteral.Literal.NomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteral", tituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@DescricaoLiteral", tituloLiteral.DescricaoLiteral);
                Database.AddInParameter("@DescricaoCompletaLiteral", tituloLiteral.DescricaoCompletaLiteral);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace; the finally
                // block closes the connection before the exception leaves the method.
                throw;
            }
            finally 
            { 
                FecharConexao(); 
            }
        }

        /// <summary>
        /// Rewrites the row found by the old key, and can change the key itself. The SET list takes
        /// every column from tituloLiteral, while the WHERE clause uses the language code, name and
        /// version of tituloLiteralAnterior. For example, moving a row from version 1 to version 2
        /// means passing an anterior entity with version 1 and a new one with version 2. The method
        /// does not check how many rows were affected, so an old key that matches nothing goes
        /// unnoticed here.
        /// </summary>
        public void Atualizar(TituloLiteral tituloLiteral, TituloLiteral tituloLiteralAnterior)
        {
            if (tituloLiteral == null || tituloLiteralAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append("UPDATE TFRETITU_LITE SET ");
                _sb.Append("COD_IDIO = @CodigoIdioma, ");
                _sb.Append("NOME_LITE = @NomeLiteral, ");
                _sb.Append("NUM_VERS_LITE = @NumeroVersaoLiteral, ");
                _sb.Append("DESC_LITE = @DescricaoLiteral, ");
                _sb.Append("DESC_CMPL_LITE = @DescricaoCompletaLiteral ");
                _sb.Append("WHERE COD_IDIO = @CodigoIdiomaAnterior ");
                _sb.Append("AND NOME_LITE = @NomeLiteralAnterior ");
                _sb.Append("AND NUM_VERS_LITE = @NumeroVersaoLiteralAnterior");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@CodigoIdioma", tituloLiteral.Idioma.CodigoIdioma);
                Database.AddInParameter("@NomeLiteral", tituloLiteral.Literal.NomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteral", tituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral);
                Database.AddInParameter("@DescricaoLiteral", tituloLiteral.DescricaoLiteral);
                Database.AddInParameter("@DescricaoCompletaLiteral", tituloLiteral.DescricaoCompletaLiteral);
                Database.AddInParameter("@CodigoIdiomaAnterior", tituloLiteralAnterior.Idioma.CodigoIdioma);
                Database.AddInParameter("@NomeLiteralAnterior", tituloLiteralAnterior.Literal.NomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteralAnterior", tituloLiteralAnterior.Literal.VersaoLiteral.NumeroVersaoLiteral);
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
        /// Fetches at most one row by its full three-part key. The aliases in the SELECT are the
        /// names the reader is indexed by below, so renaming an alias means changing both places.
        /// Returns null when the reader has no row.
        /// </summary>
        public TituloLiteral Selecionar(string codigoIdioma, string nomeLiteral, string numeroVersaoLiteral)
        {
            TituloLiteral tituloLiteral = null;
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append("SELECT ");
                _sb.Append("COD_IDIO CodigoIdioma, ");
                _sb.Append("NOME_LITE NomeLiteral, ");
                _sb.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                _sb.Append("DESC_LITE DescricaoLiteral, ");
                _sb.Append("DESC_CMPL_LITE DescricaoCompletaLiteral ");
                _sb.Append("FROM TFRETITU_LITE ");
                _sb.Append("WHERE COD_IDIO = @CodigoIdioma ");
                _sb.Append("AND NOME_LITE = @NomeLiteral ");
                _sb.Append("AND NUM_VERS_LITE = @NumeroVersaoLiteral");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                Database.AddInParameter("@NomeLiteral", nomeLiteral);
                Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral);
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is read; if the key matched several rows, the rest would
                    // be ignored.
                    if (dataReader.Read())
                    {
                        tituloLiteral = new TituloLiteral();
                        // The language code is read as text and parsed with Idioma.Cultura as the
                        // format provider: a stored 3 becomes "3" and then the int 3. The version
                        // uses short.Parse with the current culture, so a stored value above 32767
                        // throws OverflowException. The code assigns into Idioma, Literal and
                        // VersaoLiteral without creating them, so a new TituloLiteral must already
                        // hold those objects.
                        tituloLiteral.Idioma.CodigoIdioma = int.Parse(dataReader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        tituloLiteral.Literal.NomeLiteral = dataReader["NomeLiteral"].ToString();
                        tituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral = short.Parse(dataReader["NumeroVersaoLiteral"].ToString());
                        if(dataReader["DescricaoLiteral"] != null)
                        {
                            tituloLiteral.DescricaoLiteral = dataReader["DescricaoLiteral"].ToString();
                        }
                        if (dataReader["DescricaoCompletaLiteral"] != null)
                        {
                            tituloLiteral.DescricaoCompletaLiteral = dataReader["DescricaoCompletaLiteral"].ToString();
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
            return tituloLiteral;
        }

        /// <summary>
        /// Reads the whole table with no filter and no ORDER BY, so the list follows whatever order
        /// the database returns. Each row is mapped the same way as in Selecionar, and an empty
        /// table yields an empty list rather than null.
        /// </summary>
        public IList<TituloLiteral> Listar()
        {
            IList<TituloLiteral> listaTituloLiteral = new List<TituloLiteral>();
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append("SELECT ");
                _sb.Append("COD_IDIO CodigoIdioma, ");
                _sb.Append("NOME_LITE NomeLiteral, ");
                _sb.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                _sb.Append("DESC_LITE DescricaoLiteral, ");
                _sb.Append("DESC_CMPL_LITE DescricaoCompletaLiteral ");
                _sb.Append("FROM TFRETITU_LITE ");

                Database.CreateSqlStringCommand(_sb.ToString());
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        TituloLiteral tituloLiteral = new TituloLiteral();
                        tituloLiteral.Idioma.CodigoIdioma = int.Parse(dataReader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        tituloLiteral.Literal.NomeLiteral = dataReader["NomeLiteral"].ToString();
                        tituloLiteral.Literal.VersaoLiteral.NumeroVersaoLiteral = short.Parse(dataReader["NumeroVersaoLiteral"].ToString());
                        if (dataReader["DescricaoLiteral"] != null)
                        {
                            tituloLiteral.DescricaoLiteral = dataReader["DescricaoLiteral"].ToString();
                        }
                        if (dataReader["DescricaoCompletaLiteral"] != null)
                        {
                            tituloLiteral.DescricaoCompletaLiteral = dataReader["DescricaoCompletaLiteral"].ToString();
                        }
                        // Every row read becomes its own new entity, so the list holds no shared
                        // instances.
                        listaTituloLiteral.Add(tituloLiteral);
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
            return listaTituloLiteral;
        }

        /// <summary>
        /// Libera os recursos que estão sendo utilizados pelo facede dados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The connection is closed only on an explicit dispose (disposing true) and while
            // _isDisposed is false. base.Dispose runs in the finally block, so the base class is
            // released even if closing throws.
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
        /// Fecha a conexão com o banco.
        /// </summary>
        private void FecharConexao()
        {
            // Closes only a connection that exists and is not already closed. Because of that
            // check, each method's finally block and Dispose can all call this in turn without
            // error.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed) _conexao.Close();
            }
        }
    }
}
