/*
 * Stores, changes, deletes, counts and reads validation rows of the table TFREVALID_FRML_SCRD for
 * a document, each linked to security, issue and series rows held in other tables. Every public
 * method follows one pattern on the inherited Database object: build the SQL in a StringBuilder,
 * create the command from it, bind named parameters, execute, and call FecharConexao in a finally
 * block whether the call succeeded or threw. On insert and update, ids of zero or below are
 * written as NULL. In Selecionar and the filtered Excluir, such ids mean that column is not
 * filtered. The count and cleanup queries depend on those NULLs, because IS NOT NULL and NOT IN
 * both pass over them. Rows can point to a parent row through NUM_IDT_VALID_RELC, and Listar
 * returns either the children of one positive parent id or the rows that have no parent.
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
    /// Each public method builds its own command on the inherited Database object. That object
    /// holds the command from CreateSqlStringCommand, through the AddInParameter calls, to the
    /// Execute call, so inside every method these three steps run in that order.
    /// </summary>
    public class ValidacaoDados : DadosBase
    {
        /// <summary>
        /// Value the constructor's assinatura argument must equal. The comparison uses string ==,
        /// which is ordinal and case-sensitive, so any difference, letter case included, makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// Connection that FecharConexao closes; while this field is null, that method does
        /// nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose before it closes the connection.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Both arguments go to DadosBase first, so the base constructor runs before the signature
        /// check below. A caller only gets an instance if the signature matches.
        /// </summary>
        public ValidacaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Sets the inherited Database property, the object on which every method here creates,
            // binds and runs its commands.
            this.Database = database;

            // A mismatch throws a plain Exception with the message below, so the object is never
            // handed back to the caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Salva os dados de uma validação
        /// </summary>
        /// <param name="validacao">Classe Validacao a ser salva</param>
        /// <exception cref="FormatException">Um número está mal formatado. </exception>
        /// <exception cref="Exception">Um erro geral para a solução.</exception>
        /// <returns>O número de inserção gerado na base de dados para esta validacao.</returns>
        public int Salvar(Validacao validacao)
        {
            // Null is refused before the try, so no command is built and FecharConexao is not
            // called for it.
            if (validacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // Assigned only inside the try. If anything there throws, the rethrow leaves the
            // method before the return, so no partial value is returned.
            int retorno;

            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Thirteen columns are written. NUM_IDT_VALID is not among them; the method
                // returns the value @@Identity yields after the insert.
                strSQL.Append(" INSERT INTO TFREVALID_FRML_SCRD ( ");
                strSQL.Append(" NUM_IDT_VALID_RELC, ");
                strSQL.Append(" NUM_SEQ_DOCM, "); //N
                strSQL.Append(" COD_TIPO_DOCM, "); //N
                strSQL.Append(" COD_GRUP_QDRO_CAMP, "); //N
                strSQL.Append(" NOME_CTRL_RELC, "); //N
                strSQL.Append(" TAG_PAG, ");
                strSQL.Append(" NUM_IDT_VLMO, ");
                strSQL.Append(" NUM_IDT_EMIS, ");
                strSQL.Append(" NUM_IDT_SERI_EMIS, ");
                strSQL.Append(" TIPO_ERRO, "); //N
                strSQL.Append(" DESC_GRUP_QDRO_CAMP, ");
                strSQL.Append(" DESC_ERRO, ");
                strSQL.Append(" IND_ARQ_VALID ");
                strSQL.Append(" ) VALUES ( ");
                // The placeholders follow the column list one for one. Each needs an
                // AddInParameter call below with exactly the same name.
                strSQL.Append(" @NumerIdentificacaoVerificadorRelacionado, ");
                strSQL.Append(" @NumeroSequencialDocumento, ");
                strSQL.Append(" @CodigoTipoDocumento, ");
                strSQL.Append(" @CodigoGrupoQuadroCampo, ");
                strSQL.Append(" @NomeControleRelacionado, ");
                strSQL.Append(" @TagPagina, ");
                strSQL.Append(" @NumeroIdentificacaoValorMobiliario, ");
                strSQL.Append(" @NumeroIdentificacaoEmissao, ");
                strSQL.Append(" @NumeroIdentificacaoSerie, ");
                strSQL.Append(" @TipoErro, ");
                strSQL.Append(" @DescricacaoGrupoQuadroCampo, ");
                strSQL.Append(" @DescricaoErro, ");
                strSQL.Append(" @IndicadorArquivoValido ");
                strSQL.Append(" ) ");

                // Creates the command from the finished SQL text. The parameters below attach to
                // this command, so this call must come before them.
                Database.CreateSqlStringCommand(strSQL.ToString());

                // Ids of zero or below mean not set and become DBNull, so the column stores NULL
                // rather than 0. Example: a top-level validation with
                // NumerIdentificacaoVerificadorRelacionado = 0 is stored with NUM_IDT_VALID_RELC
                // NULL, which is the condition Listar(doc, 0) selects on.
                if (validacao.NumerIdentificacaoVerificadorRelacionado > 0)
                {
                    Database.AddInParameter("@NumerIdentificacaoVerificadorRelacionado", validacao.NumerIdentificacaoVerificadorRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumerIdentificacaoVerificadorRelacionado", DBNull.Value);
                }

                // Document number and document type are bound as they are, with no zero-to-NULL
                // mapping, unlike the ids around them.
                Database.AddInParameter("@NumeroSequencialDocumento", validacao.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDocumento", validacao.CodigoTipoDocumento);

                // The field-group code gets the same rule: 0 or less is stored as NULL.
                if (validacao.CodigoGrupoQuadroCampo > 0)
                {
                    Database.AddInParameter("@CodigoGrupoQuadroCampo", validacao.CodigoGrupoQuadroCampo);
                }
                else
                {
                    Database.AddInParameter("@CodigoGrupoQuadroCampo", DBNull.Value);
                }

                // Strings are passed through unchanged; AddInParameter decides what a null string
                // becomes.
                Database.AddInParameter("@NomeControleRelacionado", validacao.NomeControleRelacionado);
                Database.AddInParameter("@TagPagina", validacao.TagPagina);

                // The security, issue and series ids follow the same zero-to-NULL rule.
                // QuantidadeInformacoesErradas counts only rows whose issue and series ids are
                // both non-NULL, and the NOT IN deletes keep NULL rows. Example: saving with
                // NumeroIdentificacaoEmissao = 0 stores NULL, so that row is never counted there.
                if (validacao.NumeroIdentificacaoValorMobiliario > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", validacao.NumeroIdentificacaoValorMobiliario);
                }
                else
                {
                    Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", DBNull.Value);
                }

                if (validacao.NumeroIdentificacaoEmissao > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoEmissao", validacao.NumeroIdentificacaoEmissao);
                }
                else
                {
                    Database.AddInParameter("@NumeroIdentificacaoEmissao", DBNull.Value);
                }

                if (validacao.NumeroIdentificacaoSerie > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoSerie", validacao.NumeroIdentificacaoSerie);
                }
                else
                {
                    Database.AddInParameter("@NumeroIdentificacaoSerie", DBNull.Value);
                }

                // Error type, both descriptions and the valid-file indicator are bound exactly as
                // given.
                Database.AddInParameter("@TipoErro", validacao.TipoErro);
                Database.AddInParameter("@DescricacaoGrupoQuadroCampo", validacao.DescricacaoGrupoQuadroCampo);
                Database.AddInParameter("@DescricaoErro", validacao.DescricaoErro);
                Database.AddInParameter("@IndicadorArquivoValido", validacao.IndicadorArquivoValido);

                // Runs the insert. If it throws, the identity query below is skipped, and the
                // exception leaves through the rethrow after FecharConexao has run.
                Database.ExecuteNonQuery();

                // A second command on the same Database object asks for @@Identity, the last
                // identity value generated in the session. It is read right after the insert so
                // that the value is the new row's key.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is turned into text and parsed with Idioma.Cultura. A DBNull or
                // non-integer result throws FormatException, and a value above int.MaxValue throws
                // OverflowException.
                retorno = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace; the
                // finally block still runs before it leaves the method.
                throw;
            }
            finally
            {
                // Runs on success and on failure, after the identity has been read, so the new key
                // is fetched before any close.
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Exclu a validacao.
        /// </summary>
        /// <param name="validacao">Classe Validacao a ser excluida.</param>
        /// <exception cref="FormatException">Um número está mal formatado. </exception>
        /// <exception cref="Exception">Um erro geral na solução.</exception>
        public void Excluir(Validacao validacao)
        {
            // As in Salvar, null is refused before the try, so no command is built.
            if (validacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Removes only the row whose key is the validation's own id. Rows that name that
                // id in NUM_IDT_VALID_RELC are not touched by this statement.
                strSQL.Append(" DELETE FROM TFREVALID_FRML_SCRD ");
                strSQL.Append(" WHERE NUM_IDT_VALID = @NumerIdentificacaoVerificador");

                Database.CreateSqlStringCommand(strSQL.ToString());

                // The id is bound without a check. An id of 0 simply matches rows whose key is 0.
                Database.AddInParameter("@NumerIdentificacaoVerificador", validacao.NumerIdentificacaoVerificador);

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
        /// Exclu as validações do valor mobiliario
        /// </summary>
        public void ExcluirInformacoesErradas(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Deletes the document's validations whose security id no longer appears among
                // that document's securities in TFREVLMO_FRML_SCRD. Rows whose NUM_IDT_VLMO is
                // NULL stay, because NULL NOT IN (...) is never true. Example: a document with
                // securities 7 and 9 loses the validations pointing to 8 but keeps those pointing
                // to 7, 9 or NULL.
                strSQL.Append(" DELETE FROM TFREVALID_FRML_SCRD WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento AND NUM_IDT_VLMO NOT IN(SELECT NUM_IDT_VLMO FROM TFREVLMO_FRML_SCRD WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento2 )");

                Database.CreateSqlStringCommand(strSQL.ToString());

                // The same document number is bound twice under two names: once for the outer
                // filter and once for the subquery.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialDocumento2", numeroSequencialDocumento);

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
        /// Exclui as validações caso o Adendo seja alterado ou o usuario altere na tela principal
        /// </summary>
        public void ExcluirInformacoesErradas()
        {
            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Same orphan cleanup as the overload above, but across every document and for
                // three links in turn: security, then issue, then series. Each statement is built,
                // created and executed before the next one replaces it. NULL ids survive all three
                // deletes, because NOT IN never matches NULL.
                strSQL.Append("DELETE FROM TFREVALID_FRML_SCRD WHERE NUM_IDT_VLMO NOT IN(SELECT NUM_IDT_VLMO FROM TFREVLMO_FRML_SCRD)");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.ExecuteNonQuery();

                strSQL = new StringBuilder();

                // Issue ids are checked against the whole of TFREEMIS_VLMO, not only the issues of
                // the validation's own security. A row pointing to an existing issue of another
                // security therefore survives this statement.
                strSQL.Append("DELETE FROM TFREVALID_FRML_SCRD WHERE NUM_IDT_EMIS NOT IN(SELECT NUM_IDT_EMIS FROM TFREEMIS_VLMO )");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.ExecuteNonQuery();

                strSQL = new StringBuilder();

                // Series ids are checked the same way, against every row of TFRESERI_EMIS_VLMO,
                // regardless of which issue the series belongs to.
                strSQL.Append("DELETE FROM TFREVALID_FRML_SCRD WHERE NUM_IDT_SERI_EMIS NOT IN(SELECT NUM_IDT_SERI_EMIS FROM TFRESERI_EMIS_VLMO)");

                Database.CreateSqlStringCommand(strSQL.ToString());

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
        /// Verifica a quantidade de informação errada.
        /// </summary>
        /// <returns>Retorna a Quantidade de informações erradas.</returns>
        public int QuantidadeInformacoesErradas(long numeroSequencialDocumento)
        {
            // Stays -1 only if the reader yields no row. COUNT(*) without GROUP BY always returns
            // one row, so the count replaces this value.
            int quantidadeInformacoesErradas = -1;
            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Counts the document's validations that have both an issue id and a series id,
                // but whose security, issue and series triple does not match any chain of a
                // security, one of its issues and one of that issue's series. Example: a row with
                // security 5, issue 12 and series 30 is counted if issue 12 belongs to another
                // security or series 30 belongs to another issue, even though each id still
                // exists.
                strSQL.Append(" SELECT COUNT(*) TOTAL FROM TFREVALID_FRML_SCRD WHERE ");
                strSQL.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                // Rows with a NULL issue or series id are left out of the count whatever their
                // security id. These are the rows Salvar wrote from zero ids.
                strSQL.Append(" NUM_IDT_EMIS IS NOT NULL AND NUM_IDT_SERI_EMIS IS NOT NULL AND NUM_IDT_VALID  NOT IN( ");
                // The inner joins produce every valid triple: a security in TFREVLMO_FRML_SCRD,
                // each of its issues in TFREEMIS_VLMO and each of their series in
                // TFRESERI_EMIS_VLMO. Validations matching one of these triples are excluded by
                // the NOT IN.
                strSQL.Append(" SELECT NUM_IDT_VALID FROM TFREVALID_FRML_SCRD A INNER JOIN ");
                strSQL.Append(" (SELECT A.NUM_IDT_VLMO, B.NUM_IDT_EMIS, C.NUM_IDT_SERI_EMIS FROM TFREVLMO_FRML_SCRD A INNER JOIN ");
                strSQL.Append(" TFREEMIS_VLMO B ON A.NUM_IDT_VLMO = B.NUM_IDT_VLMO ");
                strSQL.Append(" INNER JOIN TFRESERI_EMIS_VLMO C ON B.NUM_IDT_EMIS = C.NUM_IDT_EMIS) B ");
                strSQL.Append(" ON A.NUM_IDT_VLMO = B.NUM_IDT_VLMO AND ");
                strSQL.Append(" A.NUM_IDT_EMIS = B.NUM_IDT_EMIS AND ");
                strSQL.Append(" A.NUM_IDT_SERI_EMIS = B.NUM_IDT_SERI_EMIS");
                strSQL.Append(" )");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The total is read by column name and parsed from its text form with
                        // int.Parse, without the Idioma.Cultura that Salvar passes.
                        quantidadeInformacoesErradas = int.Parse(reader["total"].ToString());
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

            return quantidadeInformacoesErradas;
        }

        /// <summary>
        /// Verifica a quantidade de informação errada.
        /// </summary>
        /// <returns>Retorna a Quantidade de informações erradas.</returns>
        public int RetornarQuantidadeInformacoes(long numeroSequencialDocumento)
        {
            // Returned only if no row is read. COUNT(*) always returns one row, so a document with
            // no validations yields 0.
            int quantidadeInformacoesErradas = -1;
            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Counts every validation of the document, parents and children alike, whether
                // their links are valid or not. QuantidadeInformacoesErradas, by contrast, counts
                // only the broken triples.
                strSQL.Append(" SELECT COUNT(*) TOTAL FROM TFREVALID_FRML_SCRD WHERE ");
                strSQL.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        quantidadeInformacoesErradas = int.Parse(reader["TOTAL"].ToString());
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

            return quantidadeInformacoesErradas;
        }

        /// <summary>
        /// Exclu a validacao.
        /// </summary>
        /// <exception cref="FormatException">Um número está mal formatado. </exception>
        /// <exception cref="Exception">Um erro geral na solução.</exception>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Deletes the document's validations, narrowed by whichever of the three ids are
                // positive; zero or negative means that id is not filtered. Example: (100, 5, 0,
                // 0) builds WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento AND NUM_IDT_VLMO =
                // @NumeroIdentificacaoValorMobiliario and removes every validation of security 5
                // in document 100. (100, 0, 0, 0) removes all of document 100's validations.
                strSQL.Append(" DELETE FROM TFREVALID_FRML_SCRD ");
                strSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                if (numeroIdentificacaoValorMobiliario > 0)
                {
                    strSQL.Append(" AND NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");
                }
                if (numeroIdentificacaoEmissao > 0)
                {
                    strSQL.Append(" AND NUM_IDT_EMIS = @NumeroIdentificacaoEmissao");
                }
                if (numeroIdentificacaoSerie > 0)
                {
                    strSQL.Append(" AND NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie");
                }

                // The parameter block below repeats the same > 0 tests as the SQL block above. A
                // change to one block must be mirrored in the other to keep placeholders and
                // parameters matched.
                Database.CreateSqlStringCommand(strSQL.ToString());

                if (numeroIdentificacaoValorMobiliario > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                }
                if (numeroIdentificacaoEmissao > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoEmissao", numeroIdentificacaoEmissao);
                }
                if (numeroIdentificacaoSerie > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoSerie", numeroIdentificacaoSerie);
                }

                // The document number is always bound, because its condition is always in the
                // WHERE clause.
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
        /// Atualiza o Indicador do Arquivo Valido.
        /// </summary>
        /// <param name="validacao">Validacao com o Indicador do Arquivo Valido que poder melhorar a classificacao</param>
        /// <exception cref="FormatException">Um número está mal formatado. </exception>
        /// <exception cref="Exception">Um erro geral para a solução.</exception>
        public void AtualizarArquivoValido(Validacao validacao)
        {
            if (validacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Changes only IND_ARQ_VALID of the row with the validation's key; every other
                // column keeps its stored value.
                strSQL.Append(" UPDATE TFREVALID_FRML_SCRD SET ");
                strSQL.Append(" IND_ARQ_VALID = @IndicadorArquivoValido ");
                strSQL.Append(" WHERE NUM_IDT_VALID = @NumerIdentificacaoVerificador");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumerIdentificacaoVerificador", validacao.NumerIdentificacaoVerificador);
                Database.AddInParameter("@IndicadorArquivoValido", validacao.IndicadorArquivoValido);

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
        /// Atualiza a validacao.
        /// </summary>
        /// <param name="validacao">Classe Validacao a ser atualizada.</param>
        /// <exception cref="FormatException">Um número está mal formatado. </exception>
        /// <exception cref="Exception">Um erro geral para a solução.</exception>
        public void Atualizar(Validacao validacao)
        {
            if (validacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Overwrites every column except the key with the values held in validacao, so any
                // field left at its default in the object replaces what was stored.
                strSQL.Append(" UPDATE TFREVALID_FRML_SCRD SET ");
                // The key is used only in the WHERE clause, so the row keeps its identity. Like
                // Salvar, this method writes zero ids as NULL.
                strSQL.Append(" NUM_IDT_VALID_RELC = @NumerIdentificacaoVerificadorRelacionado, ");
                strSQL.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                strSQL.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                strSQL.Append(" COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo, ");
                strSQL.Append(" NOME_CTRL_RELC = @NomeControleRelacionado, ");
                strSQL.Append(" TAG_PAG = @TagPagina, ");
                strSQL.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario, ");
                strSQL.Append(" NUM_IDT_EMIS = @NumeroIdentificacaoEmissao, ");
                strSQL.Append(" NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie, ");
                strSQL.Append(" TIPO_ERRO = @TipoErro, ");
                strSQL.Append(" DESC_GRUP_QDRO_CAMP = @DescricacaoGrupoQuadroCampo, ");
                strSQL.Append(" DESC_ERRO = @DescricaoErro, ");
                strSQL.Append(" IND_ARQ_VALID = @IndicadorArquivoValido ");
                strSQL.Append(" WHERE NUM_IDT_VALID = @NumerIdentificacaoVerificador");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumerIdentificacaoVerificador", validacao.NumerIdentificacaoVerificador);
                // The cast to object gives both branches of ?: one type. Without it the expression
                // would not compile, since int and DBNull have no common type.
                Database.AddInParameter("@NumerIdentificacaoVerificadorRelacionado", validacao.NumerIdentificacaoVerificadorRelacionado > 0 ? (object)validacao.NumerIdentificacaoVerificadorRelacionado : DBNull.Value);
                Database.AddInParameter("@NumeroSequencialDocumento", validacao.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDocumento", validacao.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoGrupoQuadroCampo", validacao.CodigoGrupoQuadroCampo > 0 ? (object)validacao.CodigoGrupoQuadroCampo : DBNull.Value);
                Database.AddInParameter("@NomeControleRelacionado", validacao.NomeControleRelacionado);
                Database.AddInParameter("@TagPagina", validacao.TagPagina);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", validacao.NumeroIdentificacaoValorMobiliario > 0 ? (object)validacao.NumeroIdentificacaoValorMobiliario : DBNull.Value);
                Database.AddInParameter("@NumeroIdentificacaoEmissao", validacao.NumeroIdentificacaoEmissao > 0 ? (object)validacao.NumeroIdentificacaoEmissao : DBNull.Value);
                Database.AddInParameter("@NumeroIdentificacaoSerie", validacao.NumeroIdentificacaoSerie > 0 ? (object)validacao.NumeroIdentificacaoSerie : DBNull.Value);
                Database.AddInParameter("@TipoErro", validacao.TipoErro);
                Database.AddInParameter("@DescricacaoGrupoQuadroCampo", validacao.DescricacaoGrupoQuadroCampo);
                Database.AddInParameter("@DescricaoErro", validacao.DescricaoErro);
                Database.AddInParameter("@IndicadorArquivoValido", validacao.IndicadorArquivoValido);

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
        /// Atualiza a descrição do Grupo Quadro Campo para que possa ser apresentada na tela como a informação
        /// no Adendo do Termo de Security no Exchange for alterada.
        /// </summary>
        /// <param name="validacao">Classe Validacao a ter a descrição do grupo quadro campo atualizada</param>
        /// <exception cref="FormatException">Um número está mal formatado. </exception>
        /// <exception cref="Exception">Um erro geral para a solução.</exception>
        public void AtualizarDescricaoGrupoQuadroCampo(Validacao validacao)
        {
            if (validacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSQL = new StringBuilder();

                // Rewrites only DESC_GRUP_QDRO_CAMP of the row with the validation's key;
                // Atualizar is the method that changes the other columns.
                strSQL.Append(" UPDATE TFREVALID_FRML_SCRD SET ");
                strSQL.Append(" DESC_GRUP_QDRO_CAMP = @DescricacaoGrupoQuadroCampo ");
                strSQL.Append(" WHERE NUM_IDT_VALID = @NumerIdentificacaoVerificador");

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumerIdentificacaoVerificador", validacao.NumerIdentificacaoVerificador);
                Database.AddInParameter("@DescricacaoGrupoQuadroCampo", validacao.DescricacaoGrupoQuadroCampo);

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
        /// Seleciona a validacao.
        /// </summary>
        /// <param name="numerIdentificacaoVerificador">Número de identificação do verificador.</param>
        /// <exception cref="FormatException">Um número está mal formatado.</exception>
        /// <exception cref="Exception">Um erro geral.</exception>
        /// <returns>A classe Validacao.</returns>
        public Validacao Selecionar(long numeroSequencialDocumento, int codigoTipoDocumento, int numerIdentificacaoVerificador, int codigoGrupoQuadroCampo, string nomeControleRelacionado, string tagPagina, int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            // Stays null when no row matches, and that null is what the caller receives for not
            // found.
            Validacao validacao = null;

            try
            {
                StringBuilder strSQL = new StringBuilder();

                strSQL.Append(" SELECT ");
                strSQL.Append(" NUM_IDT_VALID NumerIdentificacaoVerificador, ");
                strSQL.Append(" NUM_IDT_VALID_RELC NumerIdentificacaoVerificadorRelacionado, ");
                strSQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSQL.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                strSQL.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                strSQL.Append(" NOME_CTRL_RELC NomeControleRelacionado, ");
                strSQL.Append(" TAG_PAG TagPagina, ");
                strSQL.Append(" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
                strSQL.Append(" NUM_IDT_EMIS NumeroIdentificacaoEmissao, ");
                strSQL.Append(" NUM_IDT_SERI_EMIS NumeroIdentificacaoSerie, ");
                strSQL.Append(" TIPO_ERRO TipoErro, ");
                strSQL.Append(" DESC_GRUP_QDRO_CAMP DescricacaoGrupoQuadroCampo, ");
                strSQL.Append(" DESC_ERRO DescricaoErro, ");
                strSQL.Append(" IND_ARQ_VALID IndicadorArquivoValido ");
                strSQL.Append(" FROM TFREVALID_FRML_SCRD ");
                // The document number is the one fixed filter. Each other argument adds an AND
                // condition only when it is set: ids and codes when greater than 0, strings when
                // they differ from string.Empty.
                strSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                // Example: (100, 0, 42, 0, "", "", 0, 0, 0) yields WHERE NUM_SEQ_DOCM =
                // @NumeroSequencialDocumento AND NUM_IDT_VALID = @NumerIdentificacaoVerificador,
                // with exactly these two parameters bound.
                if (numerIdentificacaoVerificador > 0)
                {
                    strSQL.Append(" AND NUM_IDT_VALID = @NumerIdentificacaoVerificador ");
                }

                if (codigoTipoDocumento > 0)
                {
                    strSQL.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                }

                if (codigoGrupoQuadroCampo > 0)
                {
                    strSQL.Append(" AND COD_GRUP_QDRO_CAMP =  @CodigoGrupoQuadroCampo ");
                }

                // Only the exact empty string skips this filter. Null is not equal to
                // string.Empty, so a null name adds the condition and null is then bound as its
                // value.
                if (nomeControleRelacionado != string.Empty)
                {
                    strSQL.Append(" AND NOME_CTRL_RELC =  @NomeControleRelacionado ");
                }

                if (tagPagina != string.Empty)
                {
                    strSQL.Append(" AND TAG_PAG =  @TagPagina ");
                }

                if (numeroIdentificacaoValorMobiliario > 0)
                {
                    strSQL.Append(" AND NUM_IDT_VLMO =  @NumeroIdentificacaoValorMobiliario ");
                }

                if (numeroIdentificacaoEmissao > 0)
                {
                    strSQL.Append(" AND NUM_IDT_EMIS =  @NumeroIdentificacaoEmissao ");
                }

                if (numeroIdentificacaoSerie > 0)
                {
                    strSQL.Append(" AND NUM_IDT_SERI_EMIS =  @NumeroIdentificacaoSerie ");
                }

                // Each AddInParameter below sits under the same test that added its placeholder
                // above, keeping placeholders and parameters one to one.
                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                if (numerIdentificacaoVerificador > 0)
                {
                    Database.AddInParameter("@NumerIdentificacaoVerificador", numerIdentificacaoVerificador);
                }

                if (codigoTipoDocumento > 0)
                {
                    Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                }

                if (codigoGrupoQuadroCampo > 0)
                {
                    Database.AddInParameter("@CodigoGrupoQuadroCampo", codigoGrupoQuadroCampo);
                }

                if (nomeControleRelacionado != string.Empty)
                {
                    Database.AddInParameter("@NomeControleRelacionado", nomeControleRelacionado);
                }

                if (tagPagina != string.Empty)
                {
                    Database.AddInParameter("@TagPagina", tagPagina);
                }

                if (numeroIdentificacaoValorMobiliario > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                }

                if (numeroIdentificacaoEmissao > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoEmissao", numeroIdentificacaoEmissao);
                }

                if (numeroIdentificacaoSerie > 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoSerie", numeroIdentificacaoSerie);
                }

                // The using block disposes the reader before the finally calls FecharConexao.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row read is mapped; any further matching rows are not
                    // returned.
                    if (reader.Read())
                    {
                        validacao = new Validacao();
                        // RetornarCampo receives the column value, found by the alias set in the
                        // SELECT, together with the property's current value, which is still the
                        // default of a new Validacao. Its result is assigned back to that
                        // property.
                        validacao.NumerIdentificacaoVerificador = RetornarCampo(reader["NumerIdentificacaoVerificador"], validacao.NumerIdentificacaoVerificador);
                        validacao.NumerIdentificacaoVerificadorRelacionado = RetornarCampo(reader["NumerIdentificacaoVerificadorRelacionado"], validacao.NumerIdentificacaoVerificadorRelacionado);
                        validacao.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], validacao.NumeroSequencialDocumento);
                        validacao.CodigoTipoDocumento = RetornarCampo(reader["CodigoTipoDocumento"], validacao.CodigoTipoDocumento);
                        validacao.CodigoGrupoQuadroCampo = RetornarCampo(reader["CodigoGrupoQuadroCampo"], validacao.CodigoGrupoQuadroCampo);
                        validacao.NomeControleRelacionado = RetornarCampo(reader["NomeControleRelacionado"], validacao.NomeControleRelacionado);
                        validacao.TagPagina = RetornarCampo(reader["TagPagina"], validacao.TagPagina);
                        validacao.NumeroIdentificacaoValorMobiliario = RetornarCampo(reader["NumeroIdentificacaoValorMobiliario"], validacao.NumeroIdentificacaoValorMobiliario);
                        validacao.NumeroIdentificacaoEmissao = RetornarCampo(reader["NumeroIdentificacaoEmissao"], validacao.NumeroIdentificacaoEmissao);
                        validacao.NumeroIdentificacaoSerie = RetornarCampo(reader["NumeroIdentificacaoSerie"], validacao.NumeroIdentificacaoSerie);
                        validacao.TipoErro = RetornarCampo(reader["TipoErro"], validacao.TipoErro);
                        validacao.DescricacaoGrupoQuadroCampo = RetornarCampo(reader["DescricacaoGrupoQuadroCampo"], validacao.DescricacaoGrupoQuadroCampo);
                        validacao.DescricaoErro = RetornarCampo(reader["DescricaoErro"], validacao.DescricaoErro);
                        validacao.IndicadorArquivoValido = RetornarCampo(reader["IndicadorArquivoValido"], validacao.IndicadorArquivoValido);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return validacao;
        }

        /// <summary>
        /// Lista a validacao.
        /// </summary>
        /// <exception cref="FormatException">Um número está mal formatado.</exception>
        /// <exception cref="Exception">Um erro geral.</exception>
        /// <returns>As classes Validacao.</returns>
        public List<Validacao> Listar(long numeroSequencialDocumento, int numerIdentificacaoVerificadorRelacionado)
        {
            // The list is created only on the first row, so a query with no rows returns null
            // rather than an empty list, and callers must check for null.
            Validacao validacao = null;
            List<Validacao> lista = null;

            try
            {
                StringBuilder strSQL = new StringBuilder();

                strSQL.Append(" SELECT ");
                strSQL.Append(" A.NUM_IDT_VALID NumerIdentificacaoVerificador, ");
                strSQL.Append(" A.NUM_IDT_VALID_RELC NumerIdentificacaoVerificadorRelacionado, ");
                strSQL.Append(" A.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSQL.Append(" A.COD_TIPO_DOCM CodigoTipoDocumento, ");
                strSQL.Append(" A.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                strSQL.Append(" A.NOME_CTRL_RELC NomeControleRelacionado, ");
                strSQL.Append(" A.TAG_PAG TagPagina, ");
                strSQL.Append(" A.NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
                strSQL.Append(" A.NUM_IDT_EMIS NumeroIdentificacaoEmissao, ");
                strSQL.Append(" A.NUM_IDT_SERI_EMIS NumeroIdentificacaoSerie, ");
                strSQL.Append(" A.TIPO_ERRO TipoErro, ");
                strSQL.Append(" A.DESC_GRUP_QDRO_CAMP DescricacaoGrupoQuadroCampo, ");
                strSQL.Append(" A.DESC_ERRO DescricaoErro, ");
                strSQL.Append(" A.IND_ARQ_VALID IndicadorArquivoValido ");
                // Zero selects the top-level shape: the security, issue and series names and the
                // security type come from left joins, and the rows are grouped per validation. Any
                // other value selects the child shape: the issue name and the padded series name,
                // with no grouping.
                if (numerIdentificacaoVerificadorRelacionado == 0)
                {
                    // Left-pads a name with zeros to 30 characters by prefixing 30 zeros and
                    // keeping the last 30. Example: 'ABC' gives a 33-character string; the start
                    // is 33 - 29 = 4 and the length 30, so the result is 27 zeros followed by
                    // 'ABC'. Padded numeric names then sort as numbers, '9' before '10'. MIN then
                    // picks the smallest padded name among the rows the joins produce.
                    strSQL.Append(",MIN(substring('000000000000000000000000000000' + c.NOME_EMIS_VLMO,len('000000000000000000000000000000' + C.NOME_EMIS_VLMO)-29,30)) NOME_EMIS,  ");
                    strSQL.Append(" MIN(substring('000000000000000000000000000000' + D.NOME_SERI_EMIS,len('000000000000000000000000000000' + D.NOME_SERI_EMIS)-29,30)) NOME_SERI_EMIS,  ");
                    // The nested CASE keeps security types 1, 2 and 3 and turns every other value
                    // into 4. This includes NULL from a missing security, since CASE NULL WHEN n
                    // never matches. Example: type 7 and a validation with no joined security both
                    // sort as 4.
                    strSQL.Append(" case B.COD_TIPO_VLMO when 1 then B.COD_TIPO_VLMO else  ");
                    strSQL.Append(" case B.COD_TIPO_VLMO when 2 then B.COD_TIPO_VLMO else  ");
                    strSQL.Append(" case B.COD_TIPO_VLMO when 3 then B.COD_TIPO_VLMO else 4 end end end COD_TIPO_VLMO  ");
                }
                else
                {
                    strSQL.Append(",B.NOME_EMIS_VLMO, ");
                    // Same 30-character zero padding as above, applied to the name of the joined
                    // series.
                    strSQL.Append("SUBSTRING('000000000000000000000000000000' + C.NOME_SERI_EMIS,LEN('000000000000000000000000000000' + C.NOME_SERI_EMIS)-29,30) AS NOME_SERI_EMIS ");
                }
                strSQL.Append(" FROM TFREVALID_FRML_SCRD  A ");
                if (numerIdentificacaoVerificadorRelacionado == 0)
                {
                    // Left joins keep validations that have no security, issue or series; such
                    // rows carry NULL names and type 4.
                    strSQL.Append(" LEFT join TFREVLMO_FRML_SCRD B ");
                    strSQL.Append(" on A.NUM_IDT_VLMO = B.NUM_IDT_VLMO ");
                    strSQL.Append(" LEFT JOIN  ");
                    strSQL.Append(" TFREEMIS_VLMO C ON B.NUM_IDT_VLMO = C.NUM_IDT_VLMO  ");
                    strSQL.Append(" LEFT JOIN TFRESERI_EMIS_VLMO D  ");
                    strSQL.Append(" ON C.NUM_IDT_EMIS = D.NUM_IDT_EMIS  ");
                }
                else
                {
                    // In this branch the issue is joined by the error's own issue id. The series
                    // is joined by the error's own series id.
                    strSQL.Append(" LEFT JOIN TFREEMIS_VLMO B ON A.NUM_IDT_EMIS = B.NUM_IDT_EMIS ");
                    strSQL.Append(" LEFT JOIN TFRESERI_EMIS_VLMO C ON A.NUM_IDT_SERI_EMIS = C.NUM_IDT_SERI_EMIS ");
                }
                strSQL.Append(" WHERE A.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // A positive parent id returns that parent's children; zero or a negative id
                // returns rows with no parent. A negative id still takes the child-shaped SELECT,
                // joins and ORDER BY, because those are chosen by the == 0 tests, but it is
                // combined with the IS NULL filter below.
                if (numerIdentificacaoVerificadorRelacionado > 0)
                {
                    strSQL.Append(" AND A.NUM_IDT_VALID_RELC = @NumerIdentificacaoVerificadorRelacionado");
                }
                else
                {
                    // IS NULL is needed because an = comparison with NULL is never true in SQL, so
                    // a NULL parameter could not select the top-level rows.
                    strSQL.Append(" AND A.NUM_IDT_VALID_RELC is null");
                }

                if (numerIdentificacaoVerificadorRelacionado == 0)
                {
                    // Grouping by every selected A column plus the security type folds the rows
                    // multiplied by several issues or series back to one per validation and type,
                    // so MIN yields a single name for each.
                    strSQL.Append(" group by ");
                    strSQL.Append(" A.NUM_IDT_VALID ,  ");
                    strSQL.Append(" A.NUM_IDT_VALID_RELC ,  ");
                    strSQL.Append(" A.NUM_SEQ_DOCM ,  ");
                    strSQL.Append(" A.COD_TIPO_DOCM ,  ");
                    strSQL.Append(" A.COD_GRUP_QDRO_CAMP ,  ");
                    strSQL.Append(" A.NOME_CTRL_RELC ,  ");
                    strSQL.Append(" A.TAG_PAG ,  ");
                    strSQL.Append(" A.NUM_IDT_VLMO ,  ");
                    strSQL.Append(" A.NUM_IDT_EMIS ,  ");
                    strSQL.Append(" A.NUM_IDT_SERI_EMIS ,");
                    strSQL.Append(" A.TIPO_ERRO ,  ");
                    strSQL.Append(" A.DESC_GRUP_QDRO_CAMP ,  ");
                    strSQL.Append(" A.DESC_ERRO ,  ");
                    strSQL.Append(" A.IND_ARQ_VALID , ");
                    strSQL.Append(" COD_TIPO_VLMO");
                    // Top-level rows come out ordered by the normalized security type, 1 to 4.
                    strSQL.Append(" ORDER BY COD_TIPO_VLMO");
                }
                else
                {
                    // Child rows are ordered by issue name, then padded series name, then
                    // field-group code. In SQL Server, rows with NULL names from unmatched left
                    // joins sort first.
                    strSQL.Append(" ORDER BY B.NOME_EMIS_VLMO,NOME_SERI_EMIS, A.COD_GRUP_QDRO_CAMP  ");
                }

                Database.CreateSqlStringCommand(strSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                if (numerIdentificacaoVerificadorRelacionado > 0)
                {
                    Database.AddInParameter("@NumerIdentificacaoVerificadorRelacionado", numerIdentificacaoVerificadorRelacionado);
                }
                else
                {
                    Database.AddInParameter("@NumerIdentificacaoVerificadorRelacionado", DBNull.Value);
                }

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Every row read becomes a new Validacao, mapped column by column the same way
                    // as in Selecionar.
                    while (reader.Read())
                    {
                        if (lista == null)
                        {
                            lista = new List<Validacao>();
                        }

                        validacao = new Validacao();
                        validacao.NumerIdentificacaoVerificador = RetornarCampo(reader["NumerIdentificacaoVerificador"], validacao.NumerIdentificacaoVerificador);
                        validacao.NumerIdentificacaoVerificadorRelacionado = RetornarCampo(reader["NumerIdentificacaoVerificadorRelacionado"], validacao.NumerIdentificacaoVerificadorRelacionado);
                        validacao.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], validacao.NumeroSequencialDocumento);
                        validacao.CodigoTipoDocumento = RetornarCampo(reader["CodigoTipoDocumento"], validacao.CodigoTipoDocumento);
                        validacao.CodigoGrupoQuadroCampo = RetornarCampo(reader["CodigoGrupoQuadroCampo"], validacao.CodigoGrupoQuadroCampo);
                        validacao.NomeControleRelacionado = RetornarCampo(reader["NomeControleRelacionado"], validacao.NomeControleRelacionado);
                        validacao.TagPagina = RetornarCampo(reader["TagPagina"], validacao.TagPagina);
                        validacao.NumeroIdentificacaoValorMobiliario = RetornarCampo(reader["NumeroIdentificacaoValorMobiliario"], validacao.NumeroIdentificacaoValorMobiliario);
                        validacao.NumeroIdentificacaoEmissao = RetornarCampo(reader["NumeroIdentificacaoEmissao"], validacao.NumeroIdentificacaoEmissao);
                        validacao.NumeroIdentificacaoSerie = RetornarCampo(reader["NumeroIdentificacaoSerie"], validacao.NumeroIdentificacaoSerie);
                        validacao.TipoErro = RetornarCampo(reader["TipoErro"], validacao.TipoErro);
                        validacao.DescricacaoGrupoQuadroCampo = RetornarCampo(reader["DescricacaoGrupoQuadroCampo"], validacao.DescricacaoGrupoQuadroCampo);
                        validacao.DescricaoErro = RetornarCampo(reader["DescricaoErro"], validacao.DescricaoErro);
                        validacao.IndicadorArquivoValido = RetornarCampo(reader["IndicadorArquivoValido"], validacao.IndicadorArquivoValido);

                        lista.Add(validacao);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Null when the query returned no row; otherwise the rows in the order the query
            // produced them.
            return lista;
        }

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false. base.Dispose
        /// runs in the finally, so the base still disposes even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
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
        /// Fecha conexão com o Banco de Dados.
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection is set or it is already Closed, so it can be called
            // from every finally block and again from Dispose.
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
