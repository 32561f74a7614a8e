/*
 * Stores and reads capital records in TFRECPSC together with two child tables, TFRECPSC_CLAS
 * (quantities per class) and TFRETITU_CONV_ACAO (conversion titles), and links them by the pair
 * NUM_SEQ_DOCM and NUM_SEQ_CPSC. Each method builds a SQL string, creates it as a command on the
 * inherited Database, adds named parameters, executes it and closes the connection in a finally
 * block. A parent insert reads back the generated identity with @@Identity and passes it to the
 * child inserts as their NUM_SEQ_CPSC. Deletes remove the child rows before the parent, and the
 * child "update" methods delete the rows and then insert them again. Reads check nullable numeric
 * and date columns for DBNull before parsing.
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
    /// <summary>
    /// Data-access class for the capital record. It can only be built with a matching signature
    /// string, and it runs every command through the Database member it inherits from DadosBase.
    /// </summary>
    public class CapitalSocialDados : DadosBase
    {
        #region Atributos
        /// <summary>
        /// The constructor compares the caller's signature against this value as an exact string.
        /// </summary>
        private const string ASSINATURA = "EB1F2F6B-67FF-4bb8-8054-47DA47D75D98";
        /// <summary>
        /// The connection that FecharConexao closes, but only when it is non-null and not already
        /// closed.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// Dispose reads this flag and closes the connection only while it is false.
        /// </summary>
        private Boolean _isDisposed = false;
        #endregion

        #region Construtor

        /// <summary>
        /// Campo Assinatura necessário para inserir, buscar, atualizar e deletar dados no Banco
        /// </summary>
        /// <param name="assinatura">Assinatura passada pelo campo ASSINATURA</param>
        public CapitalSocialDados(Database database, String assinatura) : base(database, assinatura)
        {
            // By the time this check runs, the base constructor has already run with the same
            // arguments, because base(...) executes before the body. The != operator on strings
            // compares ordinally, so a signature that differs only in letter case is rejected.
            if (ASSINATURA != assinatura)
            {
                // Any mismatch, including a null signature, ends construction with a plain
                // Exception, so the caller never receives an instance.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Salvar os dados de CapitalSocial, CapitalSocialPorClasse e TitulosConversaoAcao no banco de dados, na tabela TFRECPSC, TFRECPSC_CLAS e TFRETITU_CONV_ACAO
        /// </summary>
        /// <param name="capitalSocial">Objeto capitalSocial que contém os dados</param>
        public void Salvar(CapitalSocial capitalSocial)
        {
            #region Valida Parâmetros
            // Only the root object is checked. Its CapitaisSocialPorClasse and
            // TitulosConversaoAcao lists are enumerated later without a check, so a null list
            // throws NullReferenceException after the parent row has already been inserted.
            if (capitalSocial == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            #endregion

            // The catch only rethrows with throw;, which keeps the original stack trace. The
            // finally below closes the connection whether the method returns normally or throws.
            try
            {

                // Receives the identity of the new TFRECPSC row. That value then becomes
                // NUM_SEQ_CPSC on every child row written below.
                int idCapitalSocial = 0;


                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                // NUM_SEQ_CPSC is not in the column list, so its value is the one @@Identity
                // reports afterwards. The eight columns pair in order with the eight placeholders
                // in VALUES.
                sql.Append("INSERT INTO TFRECPSC (");
                sql.Append("VAL_CPSC, QTE_APRF, PRZ_ITGZ, QTE_TOT_ACAO, QTE_AORD, DATA_AUT_CAPI, NUM_SEQ_DOCM, COD_TIPO_CAPI");
                sql.Append(") VALUES (");
                // @DataAprovacao is filled from DataAutorizacaoCapital and stored in
                // DATA_AUT_CAPI. Only the placeholder name differs from the property.
                sql.Append("@ValorCPSC, @QuantidadeAcoesPreferenciais, @PrazoIntegralizado, @QuantidadeTotalAcoes, @QuantidadeAcoesOrdinarias, ");
                sql.Append("@DataAprovacao, @NumeroSequenciaDocM, @CodigoTipoCapital ");
                sql.Append(")");

                // The command is created first, then the AddInParameter calls add its parameters,
                // then ExecuteNonQuery runs it. Every statement in this class follows that order.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@ValorCPSC", capitalSocial.ValorCapitalSocial);
                Database.AddInParameter("@QuantidadeAcoesPreferenciais", capitalSocial.QuantidadeAcoesPreferenciais);
                Database.AddInParameter("@PrazoIntegralizado", capitalSocial.PrazoIntegralizado);
                Database.AddInParameter("@QuantidadeTotalAcoes", capitalSocial.QuantidadeTotalAcoes);
                Database.AddInParameter("@QuantidadeAcoesOrdinarias", capitalSocial.QuantidadeAcoesOrdinarias);
                Database.AddInParameter("@DataAprovacao", capitalSocial.DataAutorizacaoCapital);
                Database.AddInParameter("@NumeroSequenciaDocM", capitalSocial.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoCapital", capitalSocial.CodigoTipoCapital);

                // The identity query must come straight after this INSERT. @@Identity reports the
                // last identity value generated in the current session, so another insert in
                // between would change the value it returns.
                Database.ExecuteNonQuery();
                // Pega o ID do registro salvo
                Database.CreateSqlStringCommand("Select @@Identity");
                // ExecuteScalar returns a numeric object, which is converted to text and parsed.
                // For an identity of 57, the text "57" gives idCapitalSocial = 57. A value outside
                // the int range would throw OverflowException.
                idCapitalSocial = int.Parse(Database.ExecuteScalar().ToString());

                // The connection is closed before the child inserts, and each helper runs and
                // closes its own commands. The class quantities are inserted first, then the
                // conversion titles, both keyed by the new identity and the document number.
                FecharConexao();

                // Insere capitais Sociais por classe
                InsertCapitaisSocialPorClasse(idCapitalSocial, capitalSocial.NumeroSequencialDocumento, capitalSocial.CapitaisSocialPorClasse);

                // Insere titulos de Conversao de ação
                InsertTitulosConversaoAcao(idCapitalSocial, capitalSocial.NumeroSequencialDocumento, capitalSocial.TitulosConversaoAcao);

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // This runs again even after the close above. FecharConexao checks the connection
                // state, so a second call on a closed connection does nothing.
                FecharConexao();
            }
        }


        /// <summary>
        /// Insere CapitaisSocialPorClasse
        /// </summary>
        /// <param name="numeroSequencialCapitalSocial"></param>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="capitaisSocialPorClasse"></param>
        public void InsertCapitaisSocialPorClasse(int numeroSequencialCapitalSocial, int numeroSequencialDocumento, List<CapitalSocialPorClasse> capitaisSocialPorClasse)
        {
            try
            {
                // Issues one INSERT per item, each with a freshly built statement. An empty list
                // inserts nothing, and a null list throws NullReferenceException at the foreach.
                foreach (CapitalSocialPorClasse item in capitaisSocialPorClasse)
                {
                    StringBuilder sql = new StringBuilder();
                    // NUM_SEQ_CPSC and NUM_SEQ_DOCM come from the method arguments, not from the
                    // item. Every row is therefore tied to the parent passed in, whatever key
                    // properties the item itself holds.
                    sql.Append(" INSERT INTO TFRECPSC_CLAS ( ");
                    sql.Append(" COD_CLAS_APRF, ");
                    sql.Append(" QTE_ACAO, ");
                    sql.Append(" NUM_SEQ_DOCM , ");
                    sql.Append(" NUM_SEQ_CPSC  ");
                    sql.Append(" ) VALUES ( ");
                    sql.Append(" @CodigoClasseAcoesPreferenciais, ");
                    sql.Append(" @QuantidadeAcoes, ");
                    sql.Append(" @NumeroSequencialDocM, ");
                    sql.Append(" @NumeroSequencialCPSC ");
                    sql.Append(" ) ");

                    Database.CreateSqlStringCommand(sql.ToString());
                    Database.AddInParameter("@CodigoClasseAcoesPreferenciais", item.CodigoClasseAprf);
                    Database.AddInParameter("@QuantidadeAcoes", item.QuantidadeAcoes);
                    Database.AddInParameter("@NumeroSequencialCPSC", numeroSequencialCapitalSocial);
                    Database.AddInParameter("@NumeroSequencialDocM", numeroSequencialDocumento);
                    // Each row is executed and closed on its own. If a later item fails, this
                    // method does not remove the rows that were inserted before it.
                    Database.ExecuteNonQuery();
                    FecharConexao();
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

        }

        /// <summary>
        /// Insere TituloConversaoAcao
        /// </summary>
        /// <param name="numeroSequencialCapitalSocial"></param>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="titulosConversaoAcao"></param>
        public void InsertTitulosConversaoAcao(int numeroSequencialCapitalSocial, int numeroSequencialDocumento, List<TituloConversaoAcao> titulosConversaoAcao)
        {
            try
            {
                // Follows the same pattern as the class inserts: one INSERT per title, keyed by
                // the arguments. Nothing is inserted for an empty list, and a null list throws at
                // the foreach.
                foreach (TituloConversaoAcao item in titulosConversaoAcao)
                {
                    StringBuilder sql = new StringBuilder();
                    // Only the two description columns come from the item. NUM_IDT_TITU_CONV_ACAO,
                    // which TitulosConversaoAcao reads back, is not part of this column list.
                    sql.Append(" INSERT INTO TFRETITU_CONV_ACAO ( ");
                    sql.Append(" DESC_TITU, ");
                    sql.Append(" DESC_COND_CONV , ");
                    sql.Append(" NUM_SEQ_DOCM , ");
                    sql.Append(" NUM_SEQ_CPSC  ");
                    sql.Append(" ) VALUES ( ");
                    sql.Append(" @DescricaoTitulo, ");
                    sql.Append(" @DescricaoCondicaoConversao, ");
                    sql.Append(" @NumeroSequencialDocM, ");
                    sql.Append(" @NumeroSequencialCPSC ");
                    sql.Append(" ) ");

                    Database.CreateSqlStringCommand(sql.ToString());
                    Database.AddInParameter("@DescricaoTitulo", item.DescricaoTitulo);
                    Database.AddInParameter("@DescricaoCondicaoConversao", item.DescricaoCondicaoConversao);
                    Database.AddInParameter("@NumeroSequencialCPSC", numeroSequencialCapitalSocial);
                    Database.AddInParameter("@NumeroSequencialDocM", numeroSequencialDocumento);
                    Database.ExecuteNonQuery();
                    FecharConexao();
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
        }

        /// <summary>
        /// Atualiza o registro na tabela TFRECPSC
        /// </summary>
        /// <param name="capitalSocial">Objeto a ser atualizado</param>
        public void Atualizar(CapitalSocial capitalSocial)
        {

            #region Valida Parâmetros
            // Null is rejected before any SQL is built. A non-null object still runs the UPDATE
            // and affects only the rows whose keys equal its own values.
            if (capitalSocial == null)
            {
                throw new Exception("Parâmetros não podem ser nulos!");
            }
            #endregion


            try
            {
                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                // Only the parent row's seven value columns change here. The child tables are not
                // touched; AtualizarCapitaisSociaisPorClasse and AtualizarTitulosConversaoAcao
                // replace them.
                sql.Append("UPDATE TFRECPSC SET ");
                sql.Append(" VAL_CPSC = @ValorCapitalSocial, ");
                sql.Append(" QTE_APRF = @QuantidadeAcoesPreferenciais, ");
                sql.Append(" PRZ_ITGZ = @PrazoIntegralizado, ");
                sql.Append(" QTE_TOT_ACAO = @QuantidadeTotalDeAcoes, ");
                sql.Append(" QTE_AORD = @QuantidadeAcoesOrdinarias, ");
                sql.Append(" COD_TIPO_CAPI = @CodigoTipoCapital, ");
                sql.Append(" DATA_AUT_CAPI = @DataAutorizacaoCapital");
                // WHERE 1=1 is always true and lets each real condition start with AND. The row is
                // picked by the pair NUM_SEQ_DOCM and NUM_SEQ_CPSC, so a pair that matches no row
                // updates nothing and raises no error.
                sql.Append(" WHERE 1=1 ");
                sql.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_SEQ_CPSC = @NumeroSequencialCapitalSocial ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@ValorCapitalSocial", capitalSocial.ValorCapitalSocial);
                Database.AddInParameter("@QuantidadeAcoesPreferenciais", capitalSocial.QuantidadeAcoesPreferenciais);
                Database.AddInParameter("@PrazoIntegralizado", capitalSocial.PrazoIntegralizado);
                Database.AddInParameter("@QuantidadeTotalDeAcoes", capitalSocial.QuantidadeTotalAcoes);
                Database.AddInParameter("@QuantidadeAcoesOrdinarias", capitalSocial.QuantidadeAcoesOrdinarias);
                Database.AddInParameter("@CodigoTipoCapital", capitalSocial.CodigoTipoCapital);
                Database.AddInParameter("@DataAutorizacaoCapital", capitalSocial.DataAutorizacaoCapital);
                // The filter keys come from the object itself. NumeroSequencialCapitalSocial must
                // hold the identity that was returned when the record was inserted.
                Database.AddInParameter("@NumeroSequencialDocumento", capitalSocial.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialCapitalSocial", capitalSocial.NumeroSequencialCapitalSocial);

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
        /// Insere um novo registro na tabela TFRECPSC
        /// </summary>
        /// <param name="capitalSocial">Objeto a ser inserido</param>
        /// <returns>Retorna a ultima coluna inserida</returns>
        public int InserirCapitalSocial(CapitalSocial capitalSocial)
        {
            // Holds the new row's identity. It is returned only after a successful insert, because
            // every failure rethrows before the return statement.
            int retorno = 0;

            // Performs the same parent INSERT as Salvar, but skips each child insert whose list is
            // empty. A null capitalSocial surfaces as NullReferenceException at the first property
            // read.
            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO TFRECPSC (");
                sql.Append(" VAL_CPSC, ");
                sql.Append(" QTE_APRF, ");
                sql.Append(" PRZ_ITGZ, ");
                sql.Append(" QTE_TOT_ACAO, ");
                sql.Append(" QTE_AORD, ");
                sql.Append(" DATA_AUT_CAPI, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_TIPO_CAPI) ");
                sql.Append(" VALUES (");
                sql.Append(" @ValorCapitalSocial, ");
                sql.Append(" @QuantidadeAcoesPreferenciais, ");
                sql.Append(" @PrazoIntegralizado, ");
                sql.Append(" @QuantidadeTotalAcoes, ");
                sql.Append(" @QuantidadeAcoesOrdinarias, ");
                sql.Append(" @DataAutorizacaoCapital, ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @CodigoTipoCapital ");
                sql.Append("	) ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@ValorCapitalSocial", capitalSocial.ValorCapitalSocial);
                Database.AddInParameter("@QuantidadeAcoesPreferenciais", capitalSocial.QuantidadeAcoesPreferenciais);
                Database.AddInParameter("@PrazoIntegralizado", capitalSocial.PrazoIntegralizado);
                Database.AddInParameter("@QuantidadeTotalAcoes", capitalSocial.QuantidadeTotalAcoes);
                Database.AddInParameter("@QuantidadeAcoesOrdinarias", capitalSocial.QuantidadeAcoesOrdinarias);
                Database.AddInParameter("@DataAutorizacaoCapital", capitalSocial.DataAutorizacaoCapital);
                Database.AddInParameter("@NumeroSequencialDocumento", capitalSocial.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoCapital", capitalSocial.CodigoTipoCapital);
                Database.ExecuteNonQuery();
                // Reads the identity the same way as Salvar. It must run right after the INSERT so
                // that @@Identity reports this row.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The parsed identity becomes both the return value and the NUM_SEQ_CPSC of the
                // child rows.
                retorno = int.Parse(Database.ExecuteScalar().ToString());
                FecharConexao();

                //Se existir classes de acoes ordinárias e seus supostos valores então elas serão salvas
                if (capitalSocial.CapitaisSocialPorClasse.Count != 0)
                {
                    // Reached only for a non-empty list. If the list were null, the Count check
                    // would already have thrown NullReferenceException.
                    InsertCapitaisSocialPorClasse(retorno, capitalSocial.NumeroSequencialDocumento, capitalSocial.CapitaisSocialPorClasse);
                }

                if (capitalSocial.TitulosConversaoAcao.Count != 0)
                {
                    // Titles are inserted after the class rows, and only when there are any. For
                    // example, with 2 class rows and 0 titles, two TFRECPSC_CLAS rows are written
                    // and TFRETITU_CONV_ACAO gets none.
                    InsertTitulosConversaoAcao(retorno, capitalSocial.NumeroSequencialDocumento, capitalSocial.TitulosConversaoAcao);
                }


            }
            catch (Exception e)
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
        /// Deleta CapitalSocial na tabela TFRECPSC que tem o NUM_SEQ_DOCM e o NUM_SEQ_CPSC do objeto enviado por paramêtro
        /// </summary>
        /// <param name="capitalSocial">CapitalSocial a ser excluído</param>
        public void Excluir(CapitalSocial capitalSocial)
        {
            // The children go first: rows in TFRECPSC_CLAS and then in TFRETITU_CONV_ACAO that
            // carry this record's key pair are deleted before the TFRECPSC row. A null
            // capitalSocial throws NullReferenceException here, before any delete runs.
            try
            {
                DeleteCapitaisSociaisPorClasse(capitalSocial.NumeroSequencialCapitalSocial, capitalSocial.NumeroSequencialDocumento);
                DeleteTitulosConversaoAcao(capitalSocial.NumeroSequencialCapitalSocial, capitalSocial.NumeroSequencialDocumento);

                StringBuilder sql = new StringBuilder();
                // Removes the TFRECPSC rows whose document and capital numbers both match.
                // Matching no rows is not an error.
                sql.Append("DELETE FROM TFRECPSC WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND");
                sql.Append(" NUM_SEQ_CPSC = @NumeroSequencialCapitalSocial");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", capitalSocial.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialCapitalSocial", capitalSocial.NumeroSequencialCapitalSocial);

                Database.ExecuteNonQuery();
                FecharConexao();

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deleta CapitalSocial na tabela TFRECPSC que tem o NUM_SEQ_DOCM enviado por paramêtro
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Clears an entire document. It deletes every class row and every title with this
            // NUM_SEQ_DOCM, whatever their NUM_SEQ_CPSC, and then every TFRECPSC row of that
            // document. With two capital records under document 10, both parents and all their
            // children are removed.
            try
            {
                // Because the argument is a long, the document-wide overloads are chosen here, not
                // the (int, int) versions that also filter by NUM_SEQ_CPSC.
                DeleteCapitaisSociaisPorClasse(numeroSequencialDocumento);
                DeleteTitulosConversaoAcao(numeroSequencialDocumento);

                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRECPSC ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

                FecharConexao();

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deleta os registros da tabela TFRETITU_CONV_ACAO que tenham o NUM_SEQ_CPSC e o NUM_SEQ_DOCM enviados por parâmetro
        /// </summary>
        /// <param name="numeroSequencialCapitalSocial"></param>
        /// <param name="numeroSequencialDocumento"></param>
        public void DeleteTitulosConversaoAcao(int numeroSequencialCapitalSocial, int numeroSequencialDocumento)
        {
            // The narrowest delete for titles: both keys must match. Titles belonging to other
            // capital records of the same document are kept.
            try
            {

                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_CONV_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_SEQ_CPSC = @NumeroSequencialCapitalSocial");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialCapitalSocial", numeroSequencialCapitalSocial);

                Database.ExecuteNonQuery();

                FecharConexao();

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deleta os registros da tabela TFRETITU_CONV_ACAO que tenham o NUM_SEQ_DOCM enviado por parâmetro
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void DeleteTitulosConversaoAcao(long numeroSequencialDocumento)
        {
            // Deletes every title of the document, regardless of NUM_SEQ_CPSC. An unknown document
            // number deletes nothing.
            try
            {

                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_CONV_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

                FecharConexao();

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza todos os titulos conversão de acão
        /// </summary>
        /// <param name="capitalSocial"></param>
        public void AtualizarTitulosConversaoAcao(CapitalSocial capitalSocial)
        {
            // Replaces the titles instead of editing them. All titles for the key pair are
            // deleted, then the object's current list is inserted; with three stored titles and a
            // list of two, exactly those two remain. An empty list leaves the record with no
            // titles, and a null list throws at the insert after the delete has already run.
            try
            {
                DeleteTitulosConversaoAcao(capitalSocial.NumeroSequencialCapitalSocial, capitalSocial.NumeroSequencialDocumento);
                InsertTitulosConversaoAcao(capitalSocial.NumeroSequencialCapitalSocial, capitalSocial.NumeroSequencialDocumento, capitalSocial.TitulosConversaoAcao);
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

        }

        /// <summary>
        /// Deleta os registros da tabela TFRECPSC_CLAS que tenham o NUM_SEQ_CPSC e o NUM_SEQ_DOCM enviados por parâmetro
        /// </summary>
        /// <param name="numeroSequencialCapitalSocial"></param>
        /// <param name="numeroSequencialDocumento"></param>
        public void DeleteCapitaisSociaisPorClasse(int numeroSequencialCapitalSocial, int numeroSequencialDocumento)
        {
            // Uses the same two-key scope as the title delete, applied to TFRECPSC_CLAS. Class
            // rows of other capital records under the same document are kept.
            try
            {

                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRECPSC_CLAS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_SEQ_CPSC = @NumeroSequencialCapitalSocial");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialCapitalSocial", numeroSequencialCapitalSocial);

                Database.ExecuteNonQuery();

                FecharConexao();

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deleta os registros da tabela TFRECPSC_CLAS que tenham o NUM_SEQ_DOCM enviado por parâmetro
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void DeleteCapitaisSociaisPorClasse(long numeroSequencialDocumento)
        {
            // Document-wide counterpart to the method above, called by Excluir(long). It removes
            // every class row of the document, whatever its NUM_SEQ_CPSC.
            try
            {

                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRECPSC_CLAS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

                FecharConexao();

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza todos os registros de CapitalSocialPorClasse
        /// </summary>
        /// <param name="capitalSocial"></param>
        public void AtualizarCapitaisSociaisPorClasse(CapitalSocial capitalSocial)
        {
            // Performs the same delete-then-insert replacement as AtualizarTitulosConversaoAcao,
            // but without its own try/finally. Each of the two calls closes the connection in its
            // own finally.
            DeleteCapitaisSociaisPorClasse(capitalSocial.NumeroSequencialCapitalSocial, capitalSocial.NumeroSequencialDocumento);
            InsertCapitaisSocialPorClasse(capitalSocial.NumeroSequencialCapitalSocial, capitalSocial.NumeroSequencialDocumento, capitalSocial.CapitaisSocialPorClasse);
        }

        /// <summary>
        /// Seleciona da tabela TFRECPSC que tem a NUM_SEQ_DOCM e NUM_SEQ_CPSC esspecíficada por paramêtro
        /// </summary>
        /// <param name="numeroSequencialCapitalSocial">NUM_SEQ_CPSC do CapitalSocial</param>
        /// <param name="numeroSequencialDocumento">NUM_SEQ_DOCM do CapitalSocial</param>
        /// <returns>Retorna CapitalSocial da tabela TFRECPSC, null se não achar nenhum CapitalSocial</returns>
        public CapitalSocial Selecionar(int numeroSequencialCapitalSocial, int numeroSequencialDocumento)
        {
            // Stays null when no row matches, which is how callers learn that the record does not
            // exist.
            CapitalSocial capitalSocial = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                // The key columns are not selected: the returned object takes both keys from the
                // arguments. No child rows are read here; CapitaisSocialPorClasse and
                // TitulosConversaoAcao load those.
                sql.Append("SELECT ");
                sql.Append("VAL_CPSC , ");
                sql.Append("QTE_APRF , ");
                sql.Append("PRZ_ITGZ , ");
                sql.Append("QTE_TOT_ACAO , ");
                sql.Append("QTE_AORD , ");
                sql.Append("DATA_AUT_CAPI , ");
                sql.Append("COD_TIPO_CAPI  ");
                sql.Append("FROM TFRECPSC ");
                sql.Append("WHERE NUM_SEQ_DOCM = @idNumSeqDocM ");
                sql.Append("AND NUM_SEQ_CPSC = @idNumSeqCPSC ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@idNumSeqDocM", numeroSequencialDocumento);
                Database.AddInParameter("@idNumSeqCPSC", numeroSequencialCapitalSocial);

                // The using block disposes the reader before the finally closes the connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. If the key pair matched more than one row, the
                    // rest are ignored.
                    if (reader.Read())
                    {
                        capitalSocial = new CapitalSocial();

                        capitalSocial.NumeroSequencialCapitalSocial = numeroSequencialCapitalSocial;
                        capitalSocial.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // ADO.NET returns a database NULL as DBNull.Value, not as null, so the
                        // numeric and date checks compare against DBNull.Value and a NULL column
                        // leaves the property unset.
                        if (reader["VAL_CPSC"] != DBNull.Value)
                        {
                            // The column value is turned into text and parsed back, and both steps
                            // use the current culture. A stored 1500.50 therefore comes back as
                            // 1500.50m.
                            capitalSocial.ValorCapitalSocial = decimal.Parse(reader["VAL_CPSC"].ToString());
                        }
                        if (reader["QTE_APRF"] != DBNull.Value)
                        {
                            capitalSocial.QuantidadeAcoesPreferenciais = long.Parse(reader["QTE_APRF"].ToString());
                        }
                        if (reader["PRZ_ITGZ"] != null)
                        {
                            capitalSocial.PrazoIntegralizado = reader["PRZ_ITGZ"].ToString();
                        }
                        if (reader["QTE_TOT_ACAO"] != DBNull.Value)
                        {
                            capitalSocial.QuantidadeTotalAcoes = long.Parse(reader["QTE_TOT_ACAO"].ToString());
                        }
                        if (reader["QTE_AORD"] != DBNull.Value)
                        {
                            capitalSocial.QuantidadeAcoesOrdinarias = long.Parse(reader["QTE_AORD"].ToString());
                        }
                        if (reader["DATA_AUT_CAPI"] != DBNull.Value)
                        {
                            // DateTime.Parse reads the text that the value's ToString produced
                            // under the same culture, so the date round-trips through that text.
                            capitalSocial.DataAutorizacaoCapital = DateTime.Parse(reader["DATA_AUT_CAPI"].ToString());
                        }
                        if (reader["COD_TIPO_CAPI"] != DBNull.Value)
                        {
                            capitalSocial.CodigoTipoCapital = int.Parse(reader["COD_TIPO_CAPI"].ToString());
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

            return capitalSocial;

        }


        /// <summary>
        /// Método que seleciona todos os dados da tabela TFRECPSC
        /// </summary>
        /// <returns>Retorna lista de CapitalSocial, lista vazia se não achar nada</returns>
        public List<CapitalSocial> Listar()
        {
            // An empty list, never null, is returned when the table has no rows.
            List<CapitalSocial> retorno = new List<CapitalSocial>();

            try
            {

                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("VAL_CPSC , ");
                sql.Append("QTE_APRF , ");
                sql.Append("PRZ_ITGZ , ");
                sql.Append("QTE_TOT_ACAO , ");
                sql.Append("QTE_AORD , ");
                sql.Append("DATA_AUT_CAPI , ");
                sql.Append("COD_TIPO_CAPI ,  ");
                sql.Append("NUM_SEQ_CPSC,   ");
                sql.Append("NUM_SEQ_DOCM   ");
                sql.Append("FROM TFRECPSC ");
                // Orders by newest authorization date first, and by type code ascending among rows
                // with the same date. For example, two records dated the same day with codes 2 and
                // 1 come out as 1, then 2.
                sql.Append("ORDER BY DATA_AUT_CAPI DESC, ");
                sql.Append("COD_TIPO_CAPI ASC");

                Database.CreateSqlStringCommand(sql.ToString());


                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CapitalSocial item = new CapitalSocial();

                        // The two key columns are parsed without a DBNull check. A NULL would
                        // reach int.Parse as an empty string and throw FormatException.
                        item.NumeroSequencialCapitalSocial = int.Parse(reader["NUM_SEQ_CPSC"].ToString());
                        item.NumeroSequencialDocumento = int.Parse(reader["NUM_SEQ_DOCM"].ToString());
                        if (reader["VAL_CPSC"] != DBNull.Value)
                        {
                            item.ValorCapitalSocial = decimal.Parse(reader["VAL_CPSC"].ToString());
                        }
                        if (reader["QTE_APRF"] != DBNull.Value)
                        {
                            item.QuantidadeAcoesPreferenciais = long.Parse(reader["QTE_APRF"].ToString());
                        }
                        if (reader["PRZ_ITGZ"] != null)
                        {
                            item.PrazoIntegralizado = reader["PRZ_ITGZ"].ToString();
                        }
                        if (reader["QTE_TOT_ACAO"] != DBNull.Value)
                        {
                            item.QuantidadeTotalAcoes = long.Parse(reader["QTE_TOT_ACAO"].ToString());
                        }
                        if (reader["QTE_AORD"] != DBNull.Value)
                        {
                            item.QuantidadeAcoesOrdinarias = long.Parse(reader["QTE_AORD"].ToString());
                        }
                        if (reader["DATA_AUT_CAPI"] != DBNull.Value)
                        {
                            item.DataAutorizacaoCapital = DateTime.Parse(reader["DATA_AUT_CAPI"].ToString());
                        }
                        if (reader["COD_TIPO_CAPI"] != DBNull.Value)
                        {
                            item.CodigoTipoCapital = int.Parse(reader["COD_TIPO_CAPI"].ToString());
                        }

                        retorno.Add(item);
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
        /// Método que seleciona os dados da tabela TFRECPSC esspecíficados por paramêtro
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequência DocM</param>
        /// <returns>Retorna lista de CapitalSocial, lista vazia se não achar nada</returns>
        public List<CapitalSocial> Listar(long numeroSequencialDocumento)
        {
            // Uses the same column mapping and ordering as Listar(), restricted to one document.
            // An empty list is returned when the document has no rows.
            List<CapitalSocial> retorno = new List<CapitalSocial>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("VAL_CPSC, ");
                sql.Append("QTE_APRF, ");
                sql.Append("PRZ_ITGZ, ");
                sql.Append("QTE_TOT_ACAO, ");
                sql.Append("QTE_AORD, ");
                sql.Append("DATA_AUT_CAPI, ");
                sql.Append("COD_TIPO_CAPI, ");
                sql.Append("NUM_SEQ_CPSC, ");
                sql.Append("NUM_SEQ_DOCM ");
                sql.Append("FROM TFRECPSC ");
                sql.Append("WHERE NUM_SEQ_DOCM = @numeroSequencialDocumento ");
                sql.Append("ORDER BY DATA_AUT_CAPI DESC, COD_TIPO_CAPI ASC");


                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CapitalSocial item = new CapitalSocial();

                        item.NumeroSequencialCapitalSocial = int.Parse(reader["NUM_SEQ_CPSC"].ToString());
                        // NUM_SEQ_DOCM is read into an int even though the filter argument is a
                        // long. A document number above int.MaxValue would match rows but throw
                        // OverflowException here.
                        item.NumeroSequencialDocumento = int.Parse(reader["NUM_SEQ_DOCM"].ToString());
                        if (reader["VAL_CPSC"] != DBNull.Value)
                        {
                            item.ValorCapitalSocial = decimal.Parse(reader["VAL_CPSC"].ToString());
                        }
                        if (reader["QTE_APRF"] != DBNull.Value)
                        {
                            item.QuantidadeAcoesPreferenciais = long.Parse(reader["QTE_APRF"].ToString());
                        }
                        if (reader["PRZ_ITGZ"] != null)
                        {
                            item.PrazoIntegralizado = reader["PRZ_ITGZ"].ToString();
                        }
                        if (reader["QTE_TOT_ACAO"] != DBNull.Value)
                        {
                            item.QuantidadeTotalAcoes = long.Parse(reader["QTE_TOT_ACAO"].ToString());
                        }
                        if (reader["QTE_AORD"] != DBNull.Value)
                        {
                            item.QuantidadeAcoesOrdinarias = long.Parse(reader["QTE_AORD"].ToString());
                        }
                        if (reader["DATA_AUT_CAPI"] != DBNull.Value)
                        {
                            item.DataAutorizacaoCapital = DateTime.Parse(reader["DATA_AUT_CAPI"].ToString());
                        }
                        if (reader["COD_TIPO_CAPI"] != DBNull.Value)
                        {
                            item.CodigoTipoCapital = int.Parse(reader["COD_TIPO_CAPI"].ToString());
                        }

                        retorno.Add(item);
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
        /// Método que seleciona os dados da tabela TFRECPSC_CLAS esspecíficados por paramêtro
        /// </summary>
        /// <param name="capitalSocial"></param>
        /// <returns></returns>
        public List<CapitalSocialPorClasse> CapitaisSocialPorClasse(CapitalSocial capitalSocial)
        {
            // Filters only on the object's key pair; no other property of capitalSocial is read. A
            // null argument throws NullReferenceException at the first AddInParameter.
            List<CapitalSocialPorClasse> retorno = new List<CapitalSocialPorClasse>();
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("COD_CLAS_APRF, ");
                sql.Append("NUM_IDT_CPSC_ESPE_CLAS, ");
                sql.Append("QTE_ACAO, ");
                sql.Append("NUM_SEQ_DOCM, ");
                sql.Append("NUM_SEQ_CPSC ");
                sql.Append("FROM TFRECPSC_CLAS ");
                // WHERE 1=1 AND ... gives the same result as the two key conditions alone.
                sql.Append("WHERE 1=1 ");
                sql.Append("AND ");
                sql.Append("NUM_SEQ_DOCM = @NumSeqDocM AND ");
                sql.Append("NUM_SEQ_CPSC = @NumSeqCPSC");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumSeqDocM", capitalSocial.NumeroSequencialDocumento);
                Database.AddInParameter("@NumSeqCPSC", capitalSocial.NumeroSequencialCapitalSocial);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CapitalSocialPorClasse capitalSocialPorClasse = new CapitalSocialPorClasse();


                        // The identifier and both keys are parsed without a DBNull check.
                        // COD_CLAS_APRF and QTE_ACAO are skipped when NULL, so those properties
                        // keep whatever a new CapitalSocialPorClasse holds.
                        capitalSocialPorClasse.IdCapitalSocialClasse = int.Parse(reader["NUM_IDT_CPSC_ESPE_CLAS"].ToString());
                        capitalSocialPorClasse.NumeroSequencialCapitalSocial = int.Parse(reader["NUM_SEQ_CPSC"].ToString());
                        capitalSocialPorClasse.NumeroSequencialDocumento = int.Parse(reader["NUM_SEQ_DOCM"].ToString());
                        if (reader["COD_CLAS_APRF"] != DBNull.Value)
                        {
                            capitalSocialPorClasse.CodigoClasseAprf = int.Parse(reader["COD_CLAS_APRF"].ToString());
                        }
                        if (reader["QTE_ACAO"] != DBNull.Value)
                        {
                            capitalSocialPorClasse.QuantidadeAcoes = long.Parse(reader["QTE_ACAO"].ToString());
                        }

                        retorno.Add(capitalSocialPorClasse);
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
        /// Método que seleciona os dados da tabela TFRETITU_CONV_ACAO esspecíficados por paramêtro
        /// </summary>
        /// <param name="capitalSocial"></param>
        /// <returns></returns>
        public List<TituloConversaoAcao> TitulosConversaoAcao(CapitalSocial capitalSocial)
        {
            // Has the same shape as CapitaisSocialPorClasse, applied to the titles table: a
            // key-pair filter, one object per row, and an empty list when nothing matches.
            List<TituloConversaoAcao> retorno = new List<TituloConversaoAcao>();
            try
            {

                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("NUM_IDT_TITU_CONV_ACAO , ");
                sql.Append("DESC_TITU , ");
                sql.Append("DESC_COND_CONV , ");
                sql.Append("NUM_SEQ_DOCM , ");
                sql.Append("NUM_SEQ_CPSC ");
                sql.Append("FROM TFRETITU_CONV_ACAO ");
                sql.Append("WHERE 1=1 ");
                sql.Append("AND ");
                sql.Append("NUM_SEQ_DOCM = @NumSeqDocM AND ");
                sql.Append("NUM_SEQ_CPSC = @NumSeqCPSC");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumSeqDocM", capitalSocial.NumeroSequencialDocumento);
                Database.AddInParameter("@NumSeqCPSC", capitalSocial.NumeroSequencialCapitalSocial);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TituloConversaoAcao tituloConversaoAcao = new TituloConversaoAcao();

                        // Reads back the row identifier that InsertTitulosConversaoAcao leaves out
                        // of its column list. It is parsed without a DBNull check, like the two
                        // keys below.
                        tituloConversaoAcao.IdTituloConversaoAcao = int.Parse(reader["NUM_IDT_TITU_CONV_ACAO"].ToString());
                        tituloConversaoAcao.NumeroSequencialCapitalSocial = int.Parse(reader["NUM_SEQ_CPSC"].ToString());
                        tituloConversaoAcao.NumeroSequencialDocumento = int.Parse(reader["NUM_SEQ_DOCM"].ToString());
                        if (reader["DESC_TITU"] != null)
                        {
                            tituloConversaoAcao.DescricaoTitulo = reader["DESC_TITU"].ToString();
                        }
                        if (reader["DESC_COND_CONV"] != null)
                        {
                            tituloConversaoAcao.DescricaoCondicaoConversao = reader["DESC_COND_CONV"].ToString();
                        }

                        retorno.Add(tituloConversaoAcao);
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
        /// Busca a quantidade de registros que tem na tabela TFRETITU_CONV_ACAO
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencia DocM</param>
        /// <returns>Retorna um valor com a quantidade de registros</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Counts titles in TFRETITU_CONV_ACAO for the document, not TFRECPSC rows. The -1 is
            // never returned, because a failure rethrows before the return.
            long retorno = -1;

            try
            {
                //Preparar statement SQL que será passado para o Busines objects
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFRETITU_CONV_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The COUNT(*) result arrives as a numeric object and is parsed from its text. A
                // document with no titles gives 0.
                retorno = long.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }


            return retorno;
        }
        #endregion

        #region Métodos Protected
        /// <summary>
        /// Método para fazer a libração do objeto do banco de dados diretamente
        /// </summary>
        /// <param name="disposing">Parâmetro para saber se o objeto está liberado</param>
        protected override void Dispose(bool disposing)
        {
            // The connection is closed only on an explicit Dispose (disposing true) while
            // _isDisposed is false. base.Dispose runs in the finally, so it is reached even if
            // closing throws.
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
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Fecha conexão caso ela esteja aberta
        /// </summary>
        private void FecharConexao()
        {

            // Both checks let this method run any number of times: a null connection or one
            // already Closed is left alone. That is why it can be called after every command and
            // again in each finally block.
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
