/*
 * Reads and writes the journal rows tied to a document (table TFREJORN_DIVU), the auxiliary table
 * of other journal names (AFREOUTR_JORN), and the localized journal names kept in the domain
 * tables. Each public method follows the same path. It builds the SQL text in a StringBuilder,
 * passes it to Database.CreateSqlStringCommand, adds named values with Database.AddInParameter,
 * and then runs ExecuteNonQuery, ExecuteScalar or ExecuteReader. No command object is passed
 * between these calls, so the code relies on Database keeping the command it created last; the
 * create call must come before any parameter is added. Every database method ends by calling
 * FecharConexao in a finally block, and Dispose calls it too.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;


namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for journals. An instance can only be built with the signature string the
    /// constructor expects, and all SQL goes through the Database object supplied to the base
    /// class.
    /// </summary>
    public class JornalDados : DadosBase
    {
        #region Atributos
        /// <summary>
        /// Expected signature; the constructor throws unless the caller passes exactly this string.
        /// </summary>
        private const string ASSINATURA = "780C1E0E-4DEF-4c91-95DF-3647B9EB3169";
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose, so the connection is only closed on a call where this flag is
        /// false.
        /// </summary>
        private bool _isDisposed = false;
        #endregion Atributos



        #region Construtores


        /// <summary>
        /// The base constructor receives the database and the signature first; the signature check
        /// below runs only after that.
        /// </summary>
        public JornalDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // String inequality in C# is ordinal and case-sensitive, so a value that differs only
            // in letter case or surrounding spaces is rejected.
            if (ASSINATURA != assinatura)
            {
                // Throws a plain Exception rather than a typed one, so callers can only tell it
                // apart by its message.
                throw new Exception("Assinatura de assembly inválida!");
            }

        }
        #endregion Construtores



        #region Métodos Públicos


        /// <summary>
        /// Metodo de inserção de um jornal
        /// </summary>
        /// <param name="jornal">jornal a ser inserido</param>
        /// <returns>valor do atributo que sera gerado automaticamente pelo sql server</returns>
        public int Salvar(Jornal jornal)
        {
            // Starts at 0, but the method only returns from inside the try block after the
            // identity has been read.
            int id = 0;

            // The null check runs before the try block, so no command is created and FecharConexao
            // is not called for a null journal.
            if (jornal == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The try/finally makes sure the connection is closed whether the insert succeeds or
            // throws.
            try
            {
                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();

                // NUM_SEQ_JORN is not in the column list, so the database supplies it; the method
                // reads the generated value back with @@Identity afterwards.
                SqlComando.Append(" INSERT INTO TFREJORN_DIVU ( ");
                SqlComando.Append(" NUM_SEQ_DOCM, ");
                SqlComando.Append(" COD_JORN, ");
                SqlComando.Append(" IND_UTIL_TAB_OUTR_JORN, ");
                SqlComando.Append(" SIGL_UF, ");
                SqlComando.Append(" IND_UTIL_TAB_OUTR_UF  ");
                SqlComando.Append(" ) VALUES ( ");
                // Each placeholder here must match a name given to AddInParameter below, or the
                // command fails when it runs.
                SqlComando.Append(" @NumeroSequencialDocumento, ");
                SqlComando.Append(" @CodigoJornal, ");
                SqlComando.Append(" @IndicadorUtilizaTabelaAuxiliarJornal, ");
                SqlComando.Append(" @CodigoUnidadeFederativa, ");
                SqlComando.Append(" @IndicadorUtilizaTabelaAuxiliarUf ");
                SqlComando.Append(" ) ");

                // The command must be created before the parameters are added, because
                // AddInParameter attaches them to the command Database currently holds.
                Database.CreateSqlStringCommand(SqlComando.ToString());
                // The document number is read through jornal.Documento, while Atualizar and the
                // reader methods use FormularioCadastral.Documento.
                Database.AddInParameter("@NumeroSequencialDocumento", jornal.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoJornal", jornal.CodigoJornal);
                Database.AddInParameter("@IndicadorUtilizaTabelaAuxiliarJornal", jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                // The state code and its auxiliary-table flag both come from jornal.Estado, so the
                // journal and the state are saved together in one row.
                Database.AddInParameter("@CodigoUnidadeFederativa", jornal.Estado.CodigoEstado);
                Database.AddInParameter("@IndicadorUtilizaTabelaAuxiliarUf", jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                
                // inserindo no banco
                Database.ExecuteNonQuery();

                // obtendo o identificador gerado pelo banco
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar from the identity query is turned into text and parsed as an int with
                // the current culture. For example, an identity of 42 becomes "42" and then 42.
                id = int.Parse(Database.ExecuteScalar().ToString());

                return id;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace; the finally block
                // below still runs.
                throw;
            }
            finally
            {
                // Also runs after the return statement above, so the connection is closed on the
                // success path as well.
                FecharConexao();
            }

        }

        /// <summary>
        /// Metodo de exclusão de um jornal
        /// </summary>
        /// <param name="jornal">jornal a ser excluido</param>
        public void Excluir(Jornal jornal)
        {
            // Needed because the method dereferences jornal to reach both key values.
            if (jornal == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The connection is closed in the finally block even when the delete fails.
            try
            {

                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();
                // T-SQL accepts DELETE without FROM. Both conditions must match, so at most the
                // one journal row of that document is removed.
                SqlComando.Append(" DELETE TFREJORN_DIVU");
                SqlComando.Append(" WHERE");
                SqlComando.Append(" NUM_SEQ_JORN = @NumeroSequencialJornal AND");
                SqlComando.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(SqlComando.ToString());
                // The journal number and the document number together form the row key used in the
                // WHERE clause.
                Database.AddInParameter("@NumeroSequencialJornal", jornal.NumeroSequencialJornal);
                // The document number is read through jornal.Documento, the same path Salvar uses.
                Database.AddInParameter("@NumeroSequencialDocumento", jornal.Documento.NumeroSequencialDocumento);

                // deletando do banco
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged; the catch adds no handling.
                throw;
            }
            finally
            {
                // Closes the connection after the delete, on both success and failure.
                FecharConexao();
            }
        }


        /// <summary>
        /// Metodo de exclusão dos jornais de um documento
        /// </summary>
        /// <param name="numeroSequencialDocto">numero sequencial do Documento</param>
        public void Excluir(long numeroSequencialDocto)
        {
            // No null check is needed because the document number is a value type; a number with
            // no rows simply deletes nothing.
            try
            {
                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();

                // Removes every journal row of the document at once, whichever names table each
                // row points to.
                SqlComando.Append(" DELETE TFREJORN_DIVU ");
                // Only the document number filters this delete, so all journals of that document
                // are affected.
                SqlComando.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                // Same create-then-parameter order as the other methods.
                Database.CreateSqlStringCommand(SqlComando.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

                // deletando do banco
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the delete.
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui o Jornal da Tabela Auxiliar (AFREOUTR_JORN)
        /// </summary>
        /// <param name="jornal">Contém o Código do Jornal a ser excluído da Tabela Auxiliar</param>
        public void ExcluirTabelaAuxiliar(Jornal jornal)
        {
            // The journal code is read from this object, so it must not be null.
            if (jornal == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The connection is closed in the finally block even when the delete fails.
            try
            {

                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();
                // Deletes only the name entry in the auxiliary table. Rows in TFREJORN_DIVU whose
                // COD_JORN points to this code are not touched by this method.
                SqlComando.Append(" DELETE AFREOUTR_JORN");
                SqlComando.Append(" WHERE");
                // COD_OUTR_JORN is the key that SalvarJornalTabelaAuxiliar gets back from
                // @@Identity.
                SqlComando.Append(" COD_OUTR_JORN = @CodigoJornal ");

                Database.CreateSqlStringCommand(SqlComando.ToString());
                // The journal code is the only value bound for this delete.
                Database.AddInParameter("@CodigoJornal", jornal.CodigoJornal);

                // deletando do banco
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the delete.
                FecharConexao();
            }
        }

        /// <summary>
        /// Metodo de inserção de um jornal na tabela auxiliar AFREOUTR_JORN
        /// </summary>
        /// <param name="jornal">Jornal cujo nome sera inserido na tabela auxiliar</param>
        /// <returns>valor do atributo que sera gerado automaticamente pelo sql server</returns>
        public int SalvarJornalTabelaAuxiliar(Jornal jornal)
        {

            // Checked before the try block, so a null journal never reaches the database.
            if (jornal == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // Starts at 0, but it is only returned after being set from the identity query.
            int id = 0;

            // The finally block closes the connection on both success and failure.
            try
            {
                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();

                // Only the name is inserted; the code column COD_OUTR_JORN is generated by the
                // database and returned by this method.
                SqlComando.Append(" INSERT INTO AFREOUTR_JORN ( ");
                SqlComando.Append(" NOME_OUTR_JORN) ");
                SqlComando.Append(" VALUES ( ");
                SqlComando.Append(" @NomeJornal) ");


                // The command is created first, then the name parameter is attached to it.
                Database.CreateSqlStringCommand(SqlComando.ToString());
                // The name is stored as given, while the lookups compare names through UPPER. This
                // means "Diario" and "DIARIO" would later match the same lookup.
                Database.AddInParameter("@NomeJornal", jornal.NomeJornal);

                // inserindo no banco
                Database.ExecuteNonQuery();

                // obtendo o identificador gerado pelo banco
                Database.CreateSqlStringCommand("Select @@Identity");
                // Unlike Salvar, this parse uses Idioma.Cultura as the format provider. The
                // returned int is the code that callers can then store in TFREJORN_DIVU.COD_JORN.
                id = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);

                // Returns the generated code from inside the try block; the finally block still
                // runs.
                return id;
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the insert and the identity read.
                FecharConexao();
            }

        }

        /// <summary>
        /// Atualiza um Jornal
        /// </summary>
        /// <param name="jornal">Determina o objeto jornal</param>
        /// <param name="jornalAnterior">Determina o jornal a ser atualizado</param>
        public void Atualizar(Jornal jornal, Jornal jornalAnterior)
        {
            // Both objects are needed: jornal supplies the new values and jornalAnterior supplies
            // the key of the row to change.
            if (jornal == null || jornalAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The finally block closes the connection even when the update fails.
            try
            {

                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();
                // Only the journal code, the two auxiliary-table flags and the state are updated.
                // The document and journal numbers stay as they were, because they form the key.
                SqlComando.Append(" UPDATE TFREJORN_DIVU SET ");
                SqlComando.Append(" COD_JORN = @CodigoJornal, ");
                SqlComando.Append(" IND_UTIL_TAB_OUTR_JORN = @IndicadorUtilizacaoTabelaAuxiliarJornal, ");
                SqlComando.Append(" SIGL_UF = @CodigoEstado, ");
                SqlComando.Append(" IND_UTIL_TAB_OUTR_UF  = @IndicadorUtilizacaoTabelaAuxiliarUf ");
                SqlComando.Append(" WHERE ");
                // The key comes from the previous journal, so the same row can be found even if
                // the new object has a different code.
                SqlComando.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior AND ");
                SqlComando.Append(" NUM_SEQ_JORN = @NumeroSequencialJornalAnterior ");

                Database.CreateSqlStringCommand(SqlComando.ToString());
                Database.AddInParameter("@CodigoJornal", jornal.CodigoJornal);
                Database.AddInParameter("@IndicadorUtilizacaoTabelaAuxiliarJornal", jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                Database.AddInParameter("@CodigoEstado", jornal.Estado.CodigoEstado);
                Database.AddInParameter("@IndicadorUtilizacaoTabelaAuxiliarUf", jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                // The previous document number is reached through FormularioCadastral.Documento,
                // unlike Salvar and the first Excluir, which use Documento directly.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", jornalAnterior.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialJornalAnterior", jornalAnterior.NumeroSequencialJornal);

                // atualizando no banco
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the update.
                FecharConexao();
            }
        }

        /// <summary>
        /// O metodo mapea um banco para um object
        /// </summary>
        /// <returns>Retorna um object</returns>
        public Jornal Selecionar(long numeroSequencialDocumento, long numeroSequencialJornal)
        {
            // Stays null when no row matches, so callers get null instead of an exception for a
            // missing journal.
            Jornal jornal = null;
            // The finally block closes the connection after the reader has been disposed.
            try
            {
                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();

                // Reads a single row of TFREJORN_DIVU by its two-part key, without looking up the
                // journal name.
                SqlComando.Append(" SELECT ");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                SqlComando.Append(" Jornal.NUM_SEQ_JORN AS NumeroSequencialJornal, ");
                SqlComando.Append(" Jornal.COD_JORN AS CodigoJornal, ");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilizacaoTabelaAuxiliarJornal, ");
                SqlComando.Append(" Jornal.SIGL_UF AS CodigoUnidadeFederativa, ");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_UF  AS IndicadorUtilizacaoTabelaAuxiliarUf ");
                SqlComando.Append(" FROM TFREJORN_DIVU Jornal ");
                SqlComando.Append(" WHERE ");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                SqlComando.Append(" Jornal.NUM_SEQ_JORN = @NumeroSequencialJornal ");

                // Both key parameters are bound after the command is created.
                Database.CreateSqlStringCommand(SqlComando.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialJornal", numeroSequencialJornal);

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader data = Database.ExecuteReader())
                {
                    // A while loop is used, so if more than one row came back the last one read
                    // would be the one returned.
                    while (data.Read())
                    {
                        jornal = new Jornal();
                        // Numbers are parsed from their text form with Idioma.Cultura. For
                        // example, a NUM_SEQ_DOCM of 1507 gives "1507", which is stored as 1507.
                        jornal.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(data["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        jornal.NumeroSequencialJornal = int.Parse(data["NumeroSequencialJornal"].ToString(), Idioma.Cultura);
                        // The journal code and the state code are read only when they are not
                        // NULL; otherwise the values set by the Jornal constructor are kept.
                        if (data["CodigoJornal"] != DBNull.Value)
                        {
                            jornal.CodigoJornal = Convert.ToInt32(data["CodigoJornal"].ToString(), Idioma.Cultura);
                        }
                        // The two flags have no DBNull check here, so these columns are expected
                        // to hold a value. A bit column reads back as "True" or "False", which
                        // Convert.ToBoolean accepts.
                        jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = Convert.ToBoolean(data["IndicadorUtilizacaoTabelaAuxiliarJornal"].ToString(), Idioma.Cultura);
                        if (data["CodigoUnidadeFederativa"] != DBNull.Value)
                        {
                            jornal.Estado.CodigoEstado = int.Parse(data["CodigoUnidadeFederativa"].ToString(), Idioma.Cultura);
                        }
                        jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(data["IndicadorUtilizacaoTabelaAuxiliarUf"].ToString(), Idioma.Cultura);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the read.
                FecharConexao();
            }

            // Returns null when no row matched.
            return jornal;
        }


        /// <summary>
        /// O metodo mapea um banco para um object
        /// </summary>
        /// <returns>Retorna um object</returns>
        public Jornal Selecionar(int codigoJornal, string nomeJornal)
        {
            // Stays null when nothing matches the code or the name.
            Jornal jornal = null;
            try
            {
                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();

                // Looks a journal up in the domain tables to get its localized description. Most
                // selected columns are not read back into the result.
                SqlComando.Append("SELECT");
                SqlComando.Append(" Jornal.NUM_SEQ_JORN NumeroSequencialJornal,");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM NumeroSequencialDocumento,");
                SqlComando.Append(" Jornal.COD_JORN CodigoJornal,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN IndicadorUtilizacaoAuxiliarJornal,");
                SqlComando.Append(" Jornal.SIGL_UF CodigoUf,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_UF  IndicadorUtilizacaoAuxiliarUf,");
                SqlComando.Append(" Dominio.COD_OPC_DOMI CodigoOpcaoDominio,");
                SqlComando.Append(" Dominio.COD_OPC_DOMI_RELC CodigoOpcaoDominioRelacionado,");
                SqlComando.Append(" Dominio.COD_TAB_DOMI_RELC CodigoTabelaDominioRelacionado,");
                SqlComando.Append(" Dominio.NUM_VERS_DOMI_RELC NumeroVersaoDominioRelacionado,");
                SqlComando.Append(" Dominio.COD_TIPO_UTIL_DOMI CodigoTipoUtilizadorDominio,");
                SqlComando.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoOpcaoDominio,");
                SqlComando.Append(" DetalheDominio.SIGL_OPC_DOMI SiglaOpcaoDominio,");
                SqlComando.Append(" DetalheDominio.DESC_PLUR_OPC_DOMI DescricaoPluralOpcaoDominio");
                SqlComando.Append(" FROM");
                SqlComando.Append(" TFREJORN_DIVU Jornal");

                //Consultando se existe o jornal na tabela dominio
                SqlComando.Append(" INNER JOIN TFREDOMI Dominio ON");
                // The inner join keeps only journal rows whose COD_JORN exists as an option in the
                // domain table.
                SqlComando.Append(" Jornal.COD_JORN = Dominio.COD_OPC_DOMI");
                SqlComando.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON");
                SqlComando.Append(" Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI AND");
                SqlComando.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI AND");
                // The description language is chosen by a subquery that maps the configured
                // language code (@CodigoIdioma) to the internal COD_IDIO.
                SqlComando.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");

                SqlComando.Append(" WHERE");

                // A non-empty name takes priority. For example, a null or "" name with code 7
                // filters on COD_JORN = 7, while the name "Gazeta" filters on the description and
                // ignores the code.
                if (string.IsNullOrEmpty(nomeJornal))
                {
                    SqlComando.Append(" Jornal.COD_JORN = @CodigoJornal");
                }
                else
                {
                    // UPPER is applied to both sides, so the name comparison does not depend on
                    // letter case.
                    SqlComando.Append(" UPPER(DetalheDominio.DESC_OPC_DOMI) = UPPER(@NomeJornal)");
                }

                // Limits the match to the journal domain table, so options from other domain
                // tables with the same code are excluded.
                SqlComando.Append(" AND Dominio.COD_TAB_DOMI = @TipoDominio");

                Database.CreateSqlStringCommand(SqlComando.ToString());

                // Repeats the earlier test, so exactly the parameter whose placeholder was written
                // into the SQL is added.
                if (string.IsNullOrEmpty(nomeJornal))
                {
                    Database.AddInParameter("@CodigoJornal", codigoJornal);
                }
                else
                {
                    Database.AddInParameter("@NomeJornal", nomeJornal);
                }
                
                // Both remaining parameters are always needed: the domain table filter and the
                // language subquery.
                Database.AddInParameter("@TipoDominio", TipoDominio.Jornal);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader data = Database.ExecuteReader())
                {
                    // Only the first row is read; any further rows from other documents or
                    // versions are ignored.
                    if (data.Read())
                    {
                        jornal = new Jornal();
                        
                        if (data["CodigoOpcaoDominio"] != DBNull.Value)
                        {
                            // The code comes from the domain option, which the join makes equal to
                            // the journal's COD_JORN.
                            jornal.CodigoJornal = int.Parse(data["CodigoOpcaoDominio"].ToString(), Idioma.Cultura);
                        }
                        
                        jornal.NomeJornal = data["DescricaoOpcaoDominio"].ToString();
                        // The flag is set to true here regardless of the row's
                        // IND_UTIL_TAB_OUTR_JORN value.
                        jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = true;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the reader has been disposed.
                FecharConexao();
            }

            // Returns null when nothing matched.
            return jornal;
        }

        /// <summary>
        /// Seleciona o Jornal da Tabela Auxiliar conforme o Código de Jornal Recebido
        /// </summary>
        /// <param name="codigoJornal">Determina o Jornal a ser selecionado</param>
        /// <param name="nomeJornal">Determina o Nome do Jornal a ser selecionado</param>
        /// <returns>Retorna o Jornal selecionado</returns>
        public Jornal SelecionarTabelaAuxiliar(int codigoJornal, string nomeJornal)
        {
            // Stays null when the auxiliary table has no matching entry.
            Jornal jornal = null;

            try
            {
                StringBuilder SqlComando = new StringBuilder();

                // Reads only from the auxiliary names table, with no link to any document.
                SqlComando.Append("SELECT");
                SqlComando.Append(" COD_OUTR_JORN CodigoJornal,");
                SqlComando.Append(" NOME_OUTR_JORN NomeJornal");
                SqlComando.Append(" FROM");
                SqlComando.Append(" AFREOUTR_JORN ");
                SqlComando.Append(" WHERE");


                // The same rule as the domain lookup: an empty name means search by code,
                // otherwise search by name without regard to letter case.
                if (string.IsNullOrEmpty(nomeJornal))
                {
                    SqlComando.Append(" COD_OUTR_JORN = @CodigoJornal");
                }
                else
                {
                    SqlComando.Append(" UPPER(NOME_OUTR_JORN) = UPPER(@NomeJornal)");
                }

                
                // Created after the WHERE clause is complete, so the SQL text matches the
                // parameter added below.
                Database.CreateSqlStringCommand(SqlComando.ToString());

                // Adds only the parameter whose placeholder was written into the SQL.
                if (string.IsNullOrEmpty(nomeJornal))
                {
                    Database.AddInParameter("@CodigoJornal", codigoJornal);
                }
                else
                {
                    Database.AddInParameter("@NomeJornal", nomeJornal);
                }
                

                using (IDataReader data = Database.ExecuteReader())
                {
                    // Only the first matching entry is returned when more than one has the same
                    // name.
                    if (data.Read())
                    {
                        jornal = new Jornal();

                        if (data["CodigoJornal"] != DBNull.Value)
                        {
                            // Code and name are the only two values the auxiliary table provides.
                            jornal.CodigoJornal = int.Parse(data["CodigoJornal"].ToString(), Idioma.Cultura);
                        }

                        jornal.NomeJornal = data["NomeJornal"].ToString();
                        // Entries from this table are always marked as using the auxiliary table.
                        jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = true;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the read.
                FecharConexao();
            }

            return jornal;

        }

        /// <summary>
        /// Lista os Jornais de acordo com o NumeroSequencialDocumento e NumeroVersao da tabela Dominio informados
        /// </summary>
        /// <param name="NumeroSequencialDocumento">Determina o NumeroSequencialDocumento a ser consultado</param>
        /// <param name="numeroVersaoDominio">Determina o numeroVersaoDominio da tabela TFREDOMI a ser consultada</param>
        /// <returns>Retorna a Lista de Jornais</returns>
        public List<Jornal> Listar(long NumeroSequencialDocumento, short numeroVersaoDominio)
        {
            // Set to an empty list once the reader is open, so an empty result gives an empty
            // list, not null.
            List<Jornal> jornais = null;
             
            // The finally block closes the connection after the union query.
            try
            {

                // preparando os parametros do comando
                StringBuilder SqlComando = new StringBuilder();

                //Select feito p/ buscar os jornais com Código na Tabela Dominio
                SqlComando.Append(" SELECT ");
                // The first branch of the UNION ALL returns journals whose name comes from the
                // domain tables (flag 0). It is limited to the given domain version and the
                // configured language.
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM AS NumeroSequencialDocumento,");
                SqlComando.Append(" Jornal.NUM_SEQ_JORN AS NumeroSequencialJornal,");
                SqlComando.Append(" Jornal.COD_JORN AS CodigoJornal,");
                SqlComando.Append(" DetalheDominio.DESC_OPC_DOMI AS NomeJornal,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilizacaoTabelaAuxiliarJornal,");
                SqlComando.Append(" Jornal.SIGL_UF AS CodigoUnidadeFederativa,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_UF  AS IndicadorUtilizacaoTabelaAuxiliarUf");
                SqlComando.Append(" FROM");
                SqlComando.Append(" TFREJORN_DIVU Jornal");
                SqlComando.Append(" INNER JOIN TFREDOMI Dominio ON");
                SqlComando.Append(" Jornal.COD_JORN = Dominio.COD_OPC_DOMI");
                SqlComando.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON");
                SqlComando.Append(" Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI AND");
                SqlComando.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI AND");
                // A flag-0 row with no matching domain entry in that version and language drops
                // out of the result.
                SqlComando.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                SqlComando.Append(" WHERE");
                SqlComando.Append(" Dominio.COD_TAB_DOMI = @TipoDominio AND");
                SqlComando.Append(" Dominio.NUM_VERS_DOMI = @NumeroVersaoDominio AND");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM = @NumeroSequencialDocumentoDominio AND");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN = 0");
                // UNION ALL keeps every row of both branches; the flag values 0 and 1 stop the
                // same row from appearing twice.
                SqlComando.Append(" UNION ALL ");


                //Select feito p/ buscar os jornais que estão na Tabela Auxiliar
                SqlComando.Append(" SELECT ");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM AS NumeroSequencialDocumento,");
                SqlComando.Append(" Jornal.NUM_SEQ_JORN AS NumeroSequencialJornal,");
                SqlComando.Append(" Jornal.COD_JORN AS CodigoJornal,");
                SqlComando.Append(" AuxiliarJornal.NOME_OUTR_JORN AS NomeJornal,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilizacaoTabelaAuxiliarJornal,");
                SqlComando.Append(" Jornal.SIGL_UF AS CodigoUnidadeFederativa,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_UF  AS IndicadorUtilizacaoTabelaAuxiliarUf");
                SqlComando.Append(" FROM");
                SqlComando.Append(" TFREJORN_DIVU Jornal");
                SqlComando.Append(" INNER JOIN AFREOUTR_JORN AuxiliarJornal ON");
                SqlComando.Append(" Jornal.COD_JORN = AuxiliarJornal.COD_OUTR_JORN");
                SqlComando.Append(" WHERE");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM = @NumeroSequencialDocumentoAuxiliar AND");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN = 1");
                // The ORDER BY uses the column aliases and sorts the combined result, first by
                // state and then by name.
                SqlComando.Append(" ORDER BY");
                SqlComando.Append(" CodigoUnidadeFederativa,");
                SqlComando.Append(" NomeJornal");

                Database.CreateSqlStringCommand(SqlComando.ToString());
                // The document number is bound twice under two names, because each branch of the
                // union has its own placeholder.
                Database.AddInParameter("@TipoDominio", TipoDominio.Jornal);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@NumeroSequencialDocumentoDominio", NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialDocumentoAuxiliar", NumeroSequencialDocumento);
                // Feeds the language subquery of the domain branch.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                
                using (IDataReader data = Database.ExecuteReader())
                {

                    // A document with two domain journals and one auxiliary journal gives three
                    // items, already sorted by the query.
                    jornais = new List<Jornal>();
                    
                    while (data.Read())
                    {
                        Jornal jornal = new Jornal();
                        jornal.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(data["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        jornal.NumeroSequencialJornal = int.Parse(data["NumeroSequencialJornal"].ToString(), Idioma.Cultura);
                        // The code is parsed without a DBNull check; both joins need a non-NULL
                        // COD_JORN, so every returned row has one.
                        jornal.CodigoJornal = int.Parse(data["CodigoJornal"].ToString(), Idioma.Cultura);
                        // This compares against null rather than DBNull; a NULL name would give
                        // DBNull.Value, and its ToString is an empty string.
                        if (data["NomeJornal"] != null)
                        {
                            jornal.NomeJornal = data["NomeJornal"].ToString();
                        }
                        // The remaining fields are read only when not NULL, so missing values keep
                        // the Jornal defaults.
                        if (data["IndicadorUtilizacaoTabelaAuxiliarJornal"] != DBNull.Value)
                        {
                            jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = Convert.ToBoolean(data["IndicadorUtilizacaoTabelaAuxiliarJornal"].ToString(), Idioma.Cultura);
                        }
                        if (data["CodigoUnidadeFederativa"] != DBNull.Value)
                        {
                            jornal.Estado.CodigoEstado = int.Parse(data["CodigoUnidadeFederativa"].ToString(), Idioma.Cultura);
                        }
                        if (data["IndicadorUtilizacaoTabelaAuxiliarUf"] != DBNull.Value)
                        {
                            jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(data["IndicadorUtilizacaoTabelaAuxiliarUf"].ToString(), Idioma.Cultura);
                        }
                        // Items are added in reader order, which keeps the sort from the query.
                        jornais.Add(jornal);
                    }
                }                
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the reader has been disposed.
                FecharConexao();
            }
            return jornais;
        }
        
        /// <summary>
        /// Lista os Jornais conforme o Código de Jornal Recebido
        /// </summary>
        /// <param name="codigoJornal">Determina o Jornal a ser listado</param>
        /// <returns>Retorna a Lista de Jornais</returns>
        public List<Jornal> Listar(int codigoJornal)
        {

            // Stays null only if an exception is raised before the reader opens; that exception is
            // rethrown anyway.
            List<Jornal> jornais = null;

            // The finally block closes the connection after the read.
            try
            {

                StringBuilder SqlComando = new StringBuilder();

                // Returns every journal row with this code across all documents. The flag is not
                // filtered, so the code may refer to either a domain option or an auxiliary entry,
                // depending on each row's flag.
                SqlComando.Append(" SELECT ");
                SqlComando.Append(" Jornal.NUM_SEQ_DOCM AS NumeroSequencialDocumento,");
                SqlComando.Append(" Jornal.NUM_SEQ_JORN AS NumeroSequencialJornal,");
                SqlComando.Append(" Jornal.COD_JORN AS CodigoJornal,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilizacaoTabelaAuxiliarJornal,");
                SqlComando.Append(" Jornal.SIGL_UF AS CodigoUnidadeFederativa,");
                SqlComando.Append(" Jornal.IND_UTIL_TAB_OUTR_UF  AS IndicadorUtilizacaoTabelaAuxiliarUf");
                SqlComando.Append(" FROM");
                SqlComando.Append(" TFREJORN_DIVU Jornal");
                SqlComando.Append(" WHERE");
                SqlComando.Append(" Jornal.COD_JORN = @CodigoJornal ");
                // The command is created directly after the SQL text is finished, and the single
                // parameter is added next.
                Database.CreateSqlStringCommand(SqlComando.ToString());
                 
                Database.AddInParameter("@CodigoJornal", codigoJornal);
                

                using (IDataReader data = Database.ExecuteReader())
                {
                    // A code with no rows gives an empty list.
                    jornais = new List<Jornal>();

                    while (data.Read())
                    {
                        // A new object is built for each row, so the list items never share an
                        // instance.
                        Jornal jornal = new Jornal();
                        
                        // The document number is read without a DBNull check; the journal's key
                        // columns are expected to be set.
                        jornal.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(data["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        
                        jornal.NumeroSequencialJornal = int.Parse(data["NumeroSequencialJornal"].ToString(), Idioma.Cultura);

                        jornal.CodigoJornal = int.Parse(data["CodigoJornal"].ToString(), Idioma.Cultura);
                        
                        // Flags and state are read only when not NULL. No name is read, because
                        // this query has no join.
                        if (data["IndicadorUtilizacaoTabelaAuxiliarJornal"] != DBNull.Value)
                        {
                            jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = Convert.ToBoolean(data["IndicadorUtilizacaoTabelaAuxiliarJornal"].ToString(), Idioma.Cultura);
                        }
                        
                        if (data["CodigoUnidadeFederativa"] != DBNull.Value)
                        {
                            jornal.Estado.CodigoEstado = int.Parse(data["CodigoUnidadeFederativa"].ToString(), Idioma.Cultura);
                        }
                        
                        if (data["IndicadorUtilizacaoTabelaAuxiliarUf"] != DBNull.Value)
                        {
                            jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(data["IndicadorUtilizacaoTabelaAuxiliarUf"].ToString(), Idioma.Cultura);
                        }

                        // Rows are returned in whatever order the database reads them, since the
                        // query has no ORDER BY.
                        jornais.Add(jornal);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the reader has been disposed.
                FecharConexao();
            }


            return jornais;

        }

        /// <summary>
        /// Seleciona os Jornais da Tabela Auxiliar Outros Jornais
        /// </summary>        
        /// <returns>Retorna a Lista de Jornais</returns>
        public IList<Jornal> ListarJornaisOutros()
        {

            // Created once the reader is open, so an empty table gives an empty list.
            IList<Jornal> listaJornais = null;
            // Declared outside the loop but assigned a new object on each row, so every list item
            // is its own instance.
            Jornal jornalObj = null;
            
            try
            {

                StringBuilder SqlComando = new StringBuilder();

                // Reads every entry of the auxiliary table with no filter and no ORDER BY, so the
                // list order is whatever the database returns.
                SqlComando.Append("SELECT");
                SqlComando.Append(" COD_OUTR_JORN CodigoJornal");
                SqlComando.Append(", NOME_OUTR_JORN NomeJornal ");
                SqlComando.Append(" FROM");
                SqlComando.Append(" AFREOUTR_JORN ");
                
                Database.CreateSqlStringCommand(SqlComando.ToString());

                // The reader is disposed before the finally block closes the connection.
                using (IDataReader data = Database.ExecuteReader())
                {
                    listaJornais = new List<Jornal>();
                    while (data.Read())
                    {
                        jornalObj = new Jornal();
                        
                        if (data["CodigoJornal"] != DBNull.Value)
                        {
                            // The code is read only when it is not NULL.
                            jornalObj.CodigoJornal = int.Parse(data["CodigoJornal"].ToString(), Idioma.Cultura);
                        }
                        
                        // The auxiliary-table flag is left at its default here, unlike
                        // SelecionarTabelaAuxiliar, which sets it to true.
                        jornalObj.NomeJornal = data["NomeJornal"].ToString();
                        listaJornais.Add(jornalObj);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw;
            }
            finally
            {
                // Closes the connection after the list is filled.
                FecharConexao();
            }

            // Returns the filled list, which is empty when the table has no entries.
            return listaJornais;

        }
        #endregion Métodos Públicos


        #region Routines

        /// <summary>
        /// libera os recursos do objeto
        /// </summary>
        /// <param name="disposing">disposing</param>   
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes sure base.Dispose runs even if closing the connection throws.
            try
            {
                // When the flag is already set, only the base cleanup runs.
                if (!_isDisposed)
                {
                    // The connection is closed only on an explicit dispose, not when disposing is
                    // false.
                    if (disposing)
                    {
                        FecharConexao();
                    }
                } 
            }
            catch (Exception)
            {
                // Rethrows unchanged; the finally block still passes control to the base class.
                throw;
            }
            finally
            {
                // Called in every case, with the same disposing value this method received.
                base.Dispose(disposing);
            }                  
        }

        /// <summary>
        /// fecha a conexao, caso esteja aberta
        /// </summary>
        private void FecharConexao()
        {
            // Returns without doing anything when no connection is set, so it is harmless to call
            // after every operation.
            if (_conexao != null)
            {
                // Close is called only for a connection that is not already closed, so repeated
                // calls do nothing further.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
        #endregion Routines
    }
}
