/*
 * Reads and writes rows of TFRECOLU_INFO_FINA_DFIN. Each row holds one value per document, period,
 * financial-information id and column. Most reads join TFREINFO_FINA_DFIN on document number and
 * information id, so they can filter by company type, document type, chart version, information
 * type, statement type and account. Every public method uses the inherited Database object in the
 * same order: build the SQL text in a StringBuilder, call CreateSqlStringCommand, bind each named
 * parameter, then run a non-query or a reader. Readers map each row into a new entity by walking
 * its nested objects, and each method calls FecharConexao in a finally block so the close runs
 * after success and after failure. An instance can only be built when the caller passes a
 * signature string equal to the class constant.
 */
namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// AddInParameter and the Execute calls name no command, so each method relies on the command
    /// it has just created staying current on Database until it executes. For that reason, calls
    /// that build and run commands on one instance are kept strictly sequential inside each method.
    /// </summary>
    public class ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// The constructor compares this value with the signature it receives using C# string
        /// inequality, which is ordinal and case-sensitive, so callers must pass exactly this text.
        /// </summary>
        private const string ASSINATURA = "D7FC3F4B-1997-4b16-B163-5931B5FE84C6";
        /// <summary>
        /// The connection that FecharConexao closes; when it is null or already closed,
        /// FecharConexao leaves it alone.
        /// </summary>
        System.Data.IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose, which closes the connection only while this flag is false.
        /// </summary>
        bool _isDisposed = false;

        #endregion

        /// <summary>
        /// The base constructor runs first with the database and signature, and only then is the
        /// signature checked. On a mismatch, a plain System.Exception escapes the constructor, so
        /// the caller never receives an instance.
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Torvazo.Formularios.FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                // The message is fixed text; callers that need to tell this case apart from others
                // must rely on the exception type being System.Exception and the message.
                throw new System.Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one column row. The document number comes from
        /// InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento
        /// and the period from PeriodoDemonstracaoFinanceira. A null anywhere on those chains
        /// throws NullReferenceException while parameters are being bound, after the command was
        /// created but before anything is sent.
        /// </summary>
        public void Salvar(Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfin)
        {
            // Only the argument itself is checked; its nested objects are not.
            if (colunasIfinDfin == null)
            {
                throw new System.Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // The SQL text is the same on every call; all values reach the database as the
                // five parameters bound below.
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("INSERT INTO TFRECOLU_INFO_FINA_DFIN (");
                query.Append("NUM_SEQ_DOCM, NUM_IDT_PERI_DFIN, NUM_IDT_INFO_FINA_DFIN, NUM_IDT_COLU, VAL_CON");
                query.Append(") VALUES (");
                // Parameter names here must match the AddInParameter names exactly, one for each
                // target column in the same order as the column list above.
                query.Append("@NumeroSequencialDocumento, @NumeroIdentificacaoPeriodo, @NumeroIdentificadorInfoFinaDFin, @NumeroIdentificacaoColuna, @ValorConta");
                query.Append(")");
                
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento",
                    colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                Database.AddInParameter("@NumeroIdentificacaoPeriodo",
                    colunasIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                
                Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin",
                    colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);

                Database.AddInParameter("@NumeroIdentificacaoColuna",
                    colunasIfinDfin.NumeroIdentificacaoColuna);

                Database.AddInParameter("@ValorConta",
                    colunasIfinDfin.ValorConta);

                // Any error raised by the database, such as a constraint violation, passes through
                // the catch below unchanged; "throw;" keeps the original stack trace.
                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether the insert succeeded or threw, so the connection is closed on both
                // paths.
                FecharConexao();
            }
        }

        /// <summary>
        /// Inserts through INSERT ... SELECT, so the information id is not passed in but looked up
        /// in TFREINFO_FINA_DFIN by document number and statement type. One row is inserted for
        /// each matching information row. Example: document 500 with type 2 and two matching
        /// information rows gets two inserted rows with the same period, column and value; with no
        /// match, nothing is inserted and no error is raised.
        /// </summary>
        public void Salvar(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo, int numeroIdentificacaoColuna, decimal valorConta, int codigoTipoDemonstracaoFinanceira)
        {
            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("INSERT INTO TFRECOLU_INFO_FINA_DFIN (");
                query.Append("NUM_SEQ_DOCM, NUM_IDT_PERI_DFIN, NUM_IDT_INFO_FINA_DFIN, NUM_IDT_COLU, VAL_CON");
                query.Append(") ");
                // The parenthesised SELECT supplies the VALUES; its five output columns map to the
                // target columns by position, not by alias.
                query.Append("(SELECT ");
                query.Append("@NumeroSequencialDocumento, ");
                query.Append("@NumeroIdentificacaoPeriodo, ");
                // The only value taken from the lookup table; the other four come from parameters
                // and repeat on every inserted row.
                query.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                query.Append("@NumeroIdentificacaoColuna, ");
                query.Append("@ValorConta ");
                query.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");
                // @NumeroSequencialDocumento appears twice, in the select list and in this filter,
                // and is bound once below.
                query.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append("AND InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira) ");

                Database.CreateSqlStringCommand(query.ToString());

                // One binding serves both uses of @NumeroSequencialDocumento in the text.
                Database.AddInParameter("@NumeroSequencialDocumento",
                    numeroSequencialDocumento);

                Database.AddInParameter("@NumeroIdentificacaoPeriodo",
                    numeroIdentificacaoPeriodo);

                Database.AddInParameter("@NumeroIdentificacaoColuna",
                    numeroIdentificacaoColuna);

                Database.AddInParameter("@ValorConta",
                    valorConta);

                // Used only in the WHERE clause; the statement type is not written to the target
                // table.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", 
                    codigoTipoDemonstracaoFinanceira);

                // Row count is not returned, so callers cannot tell whether zero or several rows
                // were inserted.
                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                // Closes after both success and failure, as in the other methods.
                FecharConexao();
            }
        }

        /// <summary>
        /// Works in two steps. First it checks that TFREINFO_FINA_DFIN has at least one row for the
        /// document, and for the information type when one is given; only then does it delete
        /// column rows. An empty type means every information type, and period 0 means every
        /// period. Example: Excluir(100, "", 0) removes all column rows of document 100 if that
        /// document has any information row; Excluir(100, "2", 3) removes only period-3 rows whose
        /// information id has type "2".
        /// </summary>
        public void Excluir(long NumeroSequencialDocumento, string CodigoTipoInformacaoFinanceira, int NumeroIdentificacaoPeriodo)
        {
            try
            {
                // Pesquisa Informação Financeira na demonstração financeira
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT NUM_IDT_INFO_FINA_DFIN ");
                query.Append("FROM TFREINFO_FINA_DFIN ");
                query.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // Only string.Empty skips the type filter. The same test appears four times in
                // this method, and each must give the same answer so that the SQL text and the
                // bound parameters agree.
                if (CodigoTipoInformacaoFinanceira != string.Empty)
                {
                    query.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                }

                // This first command is only an existence probe; its selected value is never read.
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", NumeroSequencialDocumento);

                if (CodigoTipoInformacaoFinanceira != string.Empty)
                {
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);
                }
                
                // The reader is opened only to see whether a first row exists.
                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    // With no matching information row, nothing is deleted and the method returns
                    // normally.
                    if (dr.Read())
                    {
                        // The delete text is built and run inside the reader's using block, after
                        // the probe found a row.
                        query = new System.Text.StringBuilder();
                        query.Append("DELETE TFRECOLU_INFO_FINA_DFIN ");
                        query.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                        if (CodigoTipoInformacaoFinanceira != string.Empty)
                        {
                            // The subquery repeats the probe's filter, so only column rows tied to
                            // information rows of that type are removed.
                            query.Append("AND NUM_IDT_INFO_FINA_DFIN In (");
                            query.Append("SELECT NUM_IDT_INFO_FINA_DFIN ");
                            query.Append("FROM TFREINFO_FINA_DFIN ");
                            query.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                            query.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira) ");
                        }

                        // Period 0 means all periods; any other value limits the delete to that
                        // period.
                        if (NumeroIdentificacaoPeriodo != 0)
                        {
                            query.Append("AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                        }
                        
                        // Creating this command replaces the probe command, so the parameters that
                        // follow attach to the delete.
                        Database.CreateSqlStringCommand(query.ToString());

                        // Parameters are bound again because they belonged to the probe command.
                        Database.AddInParameter("@NumeroSequencialDocumento", NumeroSequencialDocumento);

                        if (CodigoTipoInformacaoFinanceira != string.Empty)
                        {
                            Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);
                        }

                        if (NumeroIdentificacaoPeriodo != 0)
                        {
                            Database.AddInParameter("@NumeroIdentificacaoPeriodo", NumeroIdentificacaoPeriodo);
                        }

                        // Deletes zero or more rows; the count is not reported.
                        Database.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// The previous entity supplies the four-column key (document, period, information id,
        /// column). The new entity supplies values for all five columns, so key columns can be
        /// changed as well as the value. If no row matches the previous key, nothing changes and no
        /// error is raised.
        /// </summary>
        public void Atualizar(Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfin, Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfinAnterior)
        {
            // Both entities are checked before any command is created; their nested objects are
            // not.
            if (colunasIfinDfin == null || colunasIfinDfinAnterior == null)
            {
                throw new System.Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                // All five columns are overwritten, including the ones used as the key in the
                // WHERE clause.
                query.Append("UPDATE TFRECOLU_INFO_FINA_DFIN SET ");
                query.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                query.Append("NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo, ");
                query.Append("NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDFin, ");
                query.Append("NUM_IDT_COLU = @NumeroIdentificacaoColuna, ");
                query.Append("VAL_CON = @ValorConta ");
                // VAL_CON is not part of the match, so the stored value does not need to equal the
                // previous entity's value.
                query.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                query.Append("AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodoAnterior ");
                query.Append("AND NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDFinAnterior ");
                query.Append("AND NUM_IDT_COLU = @NumeroIdentificacaoColunaAnterior ");

                Database.CreateSqlStringCommand(query.ToString());

                // The first five parameters come from the new entity and feed the SET list.
                Database.AddInParameter("@NumeroSequencialDocumento",
                    colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                Database.AddInParameter("@NumeroIdentificacaoPeriodo",
                    colunasIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);

                Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin",
                    colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);

                Database.AddInParameter("@NumeroIdentificacaoColuna",
                    colunasIfinDfin.NumeroIdentificacaoColuna);

                Database.AddInParameter("@ValorConta",
                    colunasIfinDfin.ValorConta);

                // The four Anterior parameters come from the previous entity and feed only the
                // WHERE clause.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior",
                    colunasIfinDfinAnterior.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                Database.AddInParameter("@NumeroIdentificacaoPeriodoAnterior",
                    colunasIfinDfinAnterior.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);

                Database.AddInParameter("@NumeroIdentificadorInfoFinaDFinAnterior",
                    colunasIfinDfinAnterior.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);

                Database.AddInParameter("@NumeroIdentificacaoColunaAnterior",
                    colunasIfinDfinAnterior.NumeroIdentificacaoColuna);

                // The affected-row count is discarded.
                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }
        
        /// <summary>
        /// Looks up one column row by its full description; every argument is a string and is bound
        /// as given. Returns null when no row matches. When several rows match, only the first row
        /// the reader returns is mapped.
        /// </summary>
        public Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroConta, string numeroIdentificacaoColuna)
        {
            // Stays null unless the reader yields a row.
            Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfin = null;

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT ");
                query.Append("Col.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append("Col.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                query.Append("InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                query.Append("InfoFinaDfin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                query.Append("InfoFinaDfin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append("InfoFinaDfin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                query.Append("InfoFinaDfin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                query.Append("InfoFinaDfin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                query.Append("InfoFinaDfin.NUM_CON NumeroConta, ");
                query.Append("Col.NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                query.Append("Col.VAL_CON ValorConta ");
                // The inner join drops column rows that have no information row for the same
                // document and id.
                query.Append("FROM TFRECOLU_INFO_FINA_DFIN Col INNER JOIN TFREINFO_FINA_DFIN InfoFinaDfin ON (");
                query.Append("Col.NUM_SEQ_DOCM = InfoFinaDfin.NUM_SEQ_DOCM AND ");
                query.Append("Col.NUM_IDT_INFO_FINA_DFIN = InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN ) ");
                query.Append("WHERE Col.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append("AND Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                query.Append("AND InfoFinaDfin.COD_TIPO_EMP = @CodigoTipoEmpresa ");

                // Document types "3", "4" and "5" are compared as strings and matched as one group
                // through a literal IN list; any other value is matched exactly through a
                // parameter. Example: "4" matches rows with COD_TIPO_DOCM 3, 4 or 5, while "2"
                // matches only 2.
                if ((codigoTipoDocumento == "3") || 
                    (codigoTipoDocumento == "4") || 
                    (codigoTipoDocumento == "5"))
                {
                    query.Append("AND InfoFinaDfin.COD_TIPO_DOCM IN (3,4,5) ");
                }
                else
                {
                    query.Append("AND InfoFinaDfin.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                }

                query.Append("AND InfoFinaDfin.NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                query.Append("AND InfoFinaDfin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                query.Append("AND InfoFinaDfin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                query.Append("AND InfoFinaDfin.NUM_CON = @NumeroConta ");
                query.Append("AND Col.NUM_IDT_COLU = @NumeroIdentificacaoColuna ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);

                // Exact negation of the test above, so @CodigoTipoDocumento is bound only when the
                // text uses it; change both tests together.
                if ((codigoTipoDocumento != "3") && 
                    (codigoTipoDocumento != "4") && 
                    (codigoTipoDocumento != "5"))
                {
                    Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                }
                
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroConta", numeroConta);
                Database.AddInParameter("@NumeroIdentificacaoColuna", numeroIdentificacaoColuna);
                
                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read.
                    if (dr.Read())
                    {
                        // Values are assigned straight into nested objects of the new entity, so
                        // this relies on the entity's constructor creating that chain.
                        colunasIfinDfin = new Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        // Numeric fields go through their text and Convert.ToInt32. A NULL column
                        // gives empty text and throws FormatException, and a value beyond the int
                        // range throws OverflowException.
                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                            System.Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        
                        // The document number is read as an int here, although other methods take
                        // it as a long.
                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                            System.Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());

                        colunasIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());

                        // Fields of the joined row are stored as text on VersaoPlanoConta, the
                        // same form in which the filter arguments arrived.
                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = 
                            dr["CodigoTipoEmpresa"].ToString();

                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento =
                            dr["CodigoTipoDocumento"].ToString();
                        
                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta =
                            dr["NumeroVersaoPlanoConta"].ToString();

                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira =
                            dr["CodigoTipoInformacaoFinanceira"].ToString();

                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira =
                            dr["CodigoTipoDemonstracaoFinanceira"].ToString();

                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta =
                            dr["NumeroConta"].ToString();

                        colunasIfinDfin.NumeroIdentificacaoColuna =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());

                        // The value goes to text and back through Convert.ToDecimal, both under
                        // the current culture.
                        colunasIfinDfin.ValorConta =
                            System.Convert.ToDecimal(dr["ValorConta"].ToString());
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Null when no row matched; otherwise the entity from the first row.
            return colunasIfinDfin;
        }

        /// <summary>
        /// Existence check against the four-column key, without a join. Returns an entity with only
        /// the key fields set, leaving ValorConta and the plan fields untouched, or null when no
        /// row exists.
        /// </summary>
        public Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira VerificarExistenciaColuna(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string numeroIdentificadorInfoFinaDFin, string numeroIdentificacaoColuna)
        {
            Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfin = null;

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT ");
                query.Append("NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append("NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                query.Append("NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                query.Append("NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin ");
                query.Append("FROM TFRECOLU_INFO_FINA_DFIN ");
                // All four key columns are required; there is no optional filter here.
                query.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append("AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                query.Append("AND NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDFin ");
                query.Append("AND NUM_IDT_COLU = @NumeroIdentificacaoColuna ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento",
                    numeroSequencialDocumento);

                Database.AddInParameter("@NumeroIdentificacaoPeriodo",
                    numeroIdentificacaoPeriodo);

                Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin", 
                    numeroIdentificadorInfoFinaDFin);

                Database.AddInParameter("@NumeroIdentificacaoColuna",
                    numeroIdentificacaoColuna);

                // At most one row is expected for a full key, and only the first is read.
                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // Created only on a hit, so a null result means the key is absent.
                        colunasIfinDfin = new Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                            System.Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());

                        colunasIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                            System.Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());

                        colunasIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());

                        // The column id is the last key field filled; ValorConta is not selected
                        // and is not set.
                        colunasIfinDfin.NumeroIdentificacaoColuna =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Null signals that no row was found.
            return colunasIfinDfin;
        }

        /// <summary>
        /// Lists the column values of one document and one information id, ordered by period. The
        /// colunas argument is not null-checked. The document number is read through
        /// PeriodoDemonstracaoFinanceira, while the information id and statement type are read
        /// through InformacaoFinanceiraDemonstracaoFinanceira, so both chains must be filled.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> Listar(Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunas, int numeroIdentificacaoPeriodo)
        {
            // Starts empty, so the caller gets an empty list, not null, when nothing matches.
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasIfinDfin = 
                new System.Collections.Generic.List<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira>();

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT ");
                query.Append("Col.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append("Col.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                query.Append("Col.NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                query.Append("Col.VAL_CON ValorConta ");
                query.Append("FROM TFRECOLU_INFO_FINA_DFIN Col ");
                query.Append("WHERE Col.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // The query reads only the column table; plan fields come from the argument
                // further down.
                query.Append("AND Col.NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificacaoInfoFinaDfin ");

                // Only statement type "8", compared as text, narrows the list to one period.
                // Example: type "8" with period 2 returns only period-2 rows, while type "1"
                // returns all periods and ignores the period argument.
                if (colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == "8")
                {
                    query.Append("AND Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                }
                
                // Rows come back in period order; rows within one period have no set order.
                query.Append("ORDER BY Col.NUM_IDT_PERI_DFIN ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", colunas.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoInfoFinaDfin", colunas.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);

                // Same test as above; both must agree so the parameter exists exactly when the
                // text uses it.
                if (colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == "8")
                {
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                }
                
                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaIfinDfin = new Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        // Fields the query does not select are copied from colunas. Every item
                        // therefore shares the same information id, company type, document type,
                        // chart version, information type, statement type and account.
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = colunas.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin;
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                            System.Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());
                        colunaIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());
                        // TipoEmpresa and CodigoTipoDocumento are turned into text because these
                        // plan fields are strings.
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa =
                            colunas.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString();
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento =
                            colunas.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento.ToString();
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta =
                            colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira =
                            colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira =
                            colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta =
                            colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta;
                        colunaIfinDfin.NumeroIdentificacaoColuna =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());
                        colunaIfinDfin.ValorConta =
                            System.Convert.ToDecimal(dr["ValorConta"].ToString());

                        // Items are added in reader order, that is, by period.
                        colunasIfinDfin.Add(colunaIfinDfin);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Empty list when nothing matched.
            return colunasIfinDfin;
        }

        /// <summary>
        /// Lists joined column rows whose VAL_CON is strictly positive, ordered by period. All
        /// filters are ints. The statement type changes the filter: QuadroDiversos widens it to two
        /// types, and DMPL narrows it to one period.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> ListarParaVerificacao(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, int codigoTipoDemonstracaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasIfinDfin =
                new System.Collections.Generic.List<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira>();

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT ");
                query.Append("Col.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append("Col.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                query.Append("InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                query.Append("InfoFinaDfin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                query.Append("InfoFinaDfin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append("InfoFinaDfin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                query.Append("InfoFinaDfin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                query.Append("InfoFinaDfin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                query.Append("InfoFinaDfin.NUM_CON NumeroConta, ");
                query.Append("Col.NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                query.Append("Col.VAL_CON ValorConta ");
                query.Append("FROM TFRECOLU_INFO_FINA_DFIN Col INNER JOIN TFREINFO_FINA_DFIN InfoFinaDfin ON (");
                query.Append("Col.NUM_SEQ_DOCM = InfoFinaDfin.NUM_SEQ_DOCM AND ");
                query.Append("Col.NUM_IDT_INFO_FINA_DFIN = InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN ) ");
                query.Append("WHERE Col.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append("AND InfoFinaDfin.COD_TIPO_EMP = @CodigoTipoEmpresa ");
                query.Append("AND InfoFinaDfin.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                query.Append("AND InfoFinaDfin.NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                query.Append("AND InfoFinaDfin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                
                // For QuadroDiversos, the single statement-type filter becomes a fixed IN (6, 7),
                // so both types come back together and the argument itself is not bound.
                if (codigoTipoDemonstracaoFinanceira != (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.QuadroDiversos)
                {
                    query.Append("AND InfoFinaDfin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                }
                else
                {
                    query.Append("AND InfoFinaDfin.COD_TIPO_DFIN IN (6, 7) ");
                }

                // Independent of the test above: only DMPL limits the rows to one period, and
                // other types ignore numeroIdentificacaoPeriodo.
                if (codigoTipoDemonstracaoFinanceira == (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.DMPL)
                {
                    query.Append("AND Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                }

                // Zero and negative values are left out of the list.
                query.Append("AND Col.VAL_CON > 0 ");
                query.Append("ORDER BY Col.NUM_IDT_PERI_DFIN ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // Mirrors the text branch so the parameter exists only when the text references
                // it.
                if (codigoTipoDemonstracaoFinanceira != (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.QuadroDiversos)
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }

                // Mirrors the DMPL text branch.
                if (codigoTipoDemonstracaoFinanceira == (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.DMPL)
                {
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                }

                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaIfinDfin =
                            new Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        // Each row is mapped in full from the reader, unlike the other Listar,
                        // which copies plan fields from its argument.
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                            System.Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                            System.Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());

                        colunaIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa =
                            dr["CodigoTipoEmpresa"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento =
                            dr["CodigoTipoDocumento"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta =
                            dr["NumeroVersaoPlanoConta"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira =
                            dr["CodigoTipoInformacaoFinanceira"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira =
                            dr["CodigoTipoDemonstracaoFinanceira"].ToString();

                        // The account number stays text, as in the other mappings.
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta =
                            System.Convert.ToString(dr["NumeroConta"].ToString());

                        colunaIfinDfin.NumeroIdentificacaoColuna =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());

                        colunaIfinDfin.ValorConta =
                            System.Convert.ToDecimal(dr["ValorConta"].ToString());

                        // Appended in reader order, by period.
                        colunasIfinDfin.Add(colunaIfinDfin);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return colunasIfinDfin;
        }

        /// <summary>
        /// Returns true when the sum of VAL_CON over the matching joined rows is not zero. Example:
        /// values 10 and 5 sum to 15 and give true; 10 and -10 sum to 0 and give false; no matching
        /// rows give a NULL sum and false.
        /// </summary>
        public bool ExisteValorDemonstracaoPeriodo(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, int codigoTipoDemonstracaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // Stays false unless a non-zero sum is read.
            bool existeValorConta = false;

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT ");
                // A single aggregate without GROUP BY, so exactly one row comes back even when no
                // rows match.
                query.Append("SUM (Col.VAL_CON) SomaConta ");
                query.Append("FROM TFRECOLU_INFO_FINA_DFIN Col INNER JOIN TFREINFO_FINA_DFIN InfoFinaDfin ON (");
                query.Append("Col.NUM_SEQ_DOCM = InfoFinaDfin.NUM_SEQ_DOCM AND ");
                query.Append("Col.NUM_IDT_INFO_FINA_DFIN = InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN ) ");
                query.Append("WHERE Col.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append("AND InfoFinaDfin.COD_TIPO_EMP = @CodigoTipoEmpresa ");
                query.Append("AND InfoFinaDfin.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                query.Append("AND InfoFinaDfin.NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                query.Append("AND InfoFinaDfin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                if (codigoTipoDemonstracaoFinanceira != (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.QuadroDiversos)
                {
                    query.Append("AND InfoFinaDfin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                    // Only for DRE, and only when the type is not QuadroDiversos, accounts whose
                    // number contains "3.99." are left out of the sum.
                    if (codigoTipoDemonstracaoFinanceira == (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.DRE)
                    {
                        // CHARINDEX returns 0 when the substring is absent, so this keeps only
                        // accounts without "3.99." in NUM_CON.
                        query.Append("AND charindex('3.99.',InfoFinaDfin.num_con) = 0 ");
                    }
                }
                else
                {
                    // QuadroDiversos sums types 6 and 7 together, and the type parameter is not
                    // bound.
                    query.Append("AND InfoFinaDfin.COD_TIPO_DFIN IN (6, 7) ");
                }

                // Unlike ListarParaVerificacao, the period filter depends on the argument rather
                // than on the type: 0 means every period, and any other value applies for every
                // statement type.
                if (numeroIdentificacaoPeriodo != 0)
                {
                    query.Append("AND Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                }

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // Must follow the same condition as the text branch above.
                if (codigoTipoDemonstracaoFinanceira != (int)Torvazo.Formularios.Entidades.TipoDemonstracaoFinanceira.QuadroDiversos)
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }

                if (numeroIdentificacaoPeriodo != 0)
                {
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                }

                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    // Always true for this aggregate; the sum inside may still be NULL.
                    if (dr.Read())
                    {
                        decimal somaConta = 0;
                        // A NULL sum arrives as DBNull, whose text is empty, so somaConta stays 0
                        // and the result stays false.
                        if (!string.IsNullOrEmpty(dr["SomaConta"].ToString()))
                        {
                            somaConta = System.Convert.ToDecimal(dr["SomaConta"].ToString());
                        }
                        
                        // Any non-zero total counts, including a negative one.
                        if (somaConta != 0)
                        {
                            existeValorConta = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return existeValorConta;
        }

        #region Métodos Auxiliares do Load de Conta Eleitas
        /// <summary>
        /// Retorna coluna das contas eleitas pelo arquivo de carga inicial
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial documento</param>
        /// <param name="numeroIdentificadorInfoFinaDFin">número identificador informação financeira na demonstração financeira</param>
        /// <returns>list de colunas para a informação financeira</returns>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> Listar(long numeroSequencialDocumento, int numeroIdentificadorInfoFinaDFin)
        {
            // Empty list when the document and id have no column rows.
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasIfinDfin =
                new System.Collections.Generic.List<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira>();


            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();

                // Each fragment begins with a space, so tokens stay separate when the fragments
                // are joined.
                query.Append(" SELECT ");
                query.Append(" NUM_IDT_COLU AS NumeroIdentificacaoColuna,");
                query.Append(" NUM_SEQ_DOCM AS NumeroSequencialDocumento,");
                query.Append(" NUM_IDT_PERI_DFIN AS NumeroIdentificacaoPeriodo,");
                query.Append(" NUM_IDT_INFO_FINA_DFIN AS NumeroIdentificadorInfoFinaDFin,");
                query.Append(" VAL_CON AS ValorConta ");
                query.Append(" FROM TFRECOLU_INFO_FINA_DFIN ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDFin ");
                // Ordered by column id, unlike the other lists, which order by period.
                query.Append(" ORDER BY NUM_IDT_COLU ");

                // Only the document and information id filter the rows; there is no join and no
                // type condition.
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin", numeroIdentificadorInfoFinaDFin);

                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira ifinDfinColuna = new Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        // Each field passes through RetornarCampo with the raw reader value and
                        // the new entity's current value for that field, instead of text
                        // conversion.
                        ifinDfinColuna.NumeroIdentificacaoColuna =
                            RetornarCampo(dr["NumeroIdentificacaoColuna"], ifinDfinColuna.NumeroIdentificacaoColuna);

                        ifinDfinColuna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                            RetornarCampo(dr["NumeroSequencialDocumento"], ifinDfinColuna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                        ifinDfinColuna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo =
                            RetornarCampo(dr["NumeroIdentificacaoPeriodo"], ifinDfinColuna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);

                        ifinDfinColuna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                            RetornarCampo(dr["NumeroIdentificadorInfoFinaDFin"], ifinDfinColuna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin);

                        // Plan fields are not selected, so they stay as the new entity leaves
                        // them.
                        ifinDfinColuna.ValorConta =
                            RetornarCampo(dr["ValorConta"], ifinDfinColuna.ValorConta);

                        // Added in column-id order.
                        colunasIfinDfin.Add(ifinDfinColuna);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Empty list rather than null when nothing matched.
            return colunasIfinDfin;
        }
        #endregion

        #region Verificar conta existente no COM
        /// <summary>
        /// Gerar select para verificar exitência de colunas por documento e período e 
        /// montar no objeto, lista de colunas com os contatores para dados da Grid
        /// </summary>        
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> VerificarExistenciaColunas(Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunas, int numeroIdentificacaoPeriodo)
        {
            // Returns every column row of one account in one period. All filters are required and
            // come from colunas plus the period argument, so null nested objects in colunas throw
            // while parameters are being bound.
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasIfinDfin = new System.Collections.Generic.List<Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira>();

            try
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append("SELECT ");
                query.Append("Col.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append("Col.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                query.Append("InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                query.Append("InfoFinaDfin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                query.Append("InfoFinaDfin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append("InfoFinaDfin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                query.Append("InfoFinaDfin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                query.Append("InfoFinaDfin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                query.Append("InfoFinaDfin.NUM_CON NumeroConta, ");
                query.Append("Col.NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                query.Append("Col.VAL_CON ValorConta ");
                query.Append("FROM TFRECOLU_INFO_FINA_DFIN Col INNER JOIN TFREINFO_FINA_DFIN InfoFinaDfin ON (");
                query.Append("Col.NUM_SEQ_DOCM = InfoFinaDfin.NUM_SEQ_DOCM AND ");
                query.Append("Col.NUM_IDT_INFO_FINA_DFIN = InfoFinaDfin.NUM_IDT_INFO_FINA_DFIN ) ");
                query.Append("WHERE Col.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append("AND InfoFinaDfin.COD_TIPO_EMP = @CodigoTipoEmpresa ");
                query.Append("AND InfoFinaDfin.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                query.Append("AND InfoFinaDfin.NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                query.Append("AND InfoFinaDfin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                query.Append("AND InfoFinaDfin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                // The period is fixed by this filter, so the ORDER BY below leaves the rows in no
                // set order among themselves.
                query.Append("AND Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                // The account filter narrows the result to one NUM_CON within the information type
                // and statement type.
                query.Append("AND InfoFinaDfin.NUM_CON = @NumeroConta ");
                query.Append("ORDER BY Col.NUM_IDT_PERI_DFIN ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", colunas.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                // TipoEmpresa and CodigoTipoDocumento are bound as their own types, not turned
                // into text as in Listar.
                Database.AddInParameter("@CodigoTipoEmpresa", colunas.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", colunas.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta", colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                // Bound last, although parameter order does not matter because parameters are
                // matched by name.
                Database.AddInParameter("@NumeroConta", colunas.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta);

                using (System.Data.IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {

                        Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaIfinDfin = new Torvazo.Formularios.Entidades.ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        // Mapping matches ListarParaVerificacao, with each field read from the
                        // joined row.
                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                            System.Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                            System.Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());

                        colunaIfinDfin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa =
                            dr["CodigoTipoEmpresa"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento =
                            dr["CodigoTipoDocumento"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta =
                            dr["NumeroVersaoPlanoConta"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira =
                            dr["CodigoTipoInformacaoFinanceira"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira =
                            dr["CodigoTipoDemonstracaoFinanceira"].ToString();

                        colunaIfinDfin.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta =
                            dr["NumeroConta"].ToString();

                        colunaIfinDfin.NumeroIdentificacaoColuna =
                            System.Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());

                        colunaIfinDfin.ValorConta =
                            System.Convert.ToDecimal(dr["ValorConta"].ToString());

                        // One item per column of the account in that period.
                        colunasIfinDfin.Add(colunaIfinDfin);
                    }
                }
                  
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Empty when the account has no column in the period.
            return colunasIfinDfin;
        }
        #endregion

        #region Métodos de Disposição
        /// <summary>
        /// Closes the connection only when disposing is true and the flag is still false.
        /// base.Dispose in the finally always runs, even if the close throws, and that exception
        /// still propagates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Same close step each data method runs in its finally.
                        FecharConexao();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every path, including after an exception from FecharConexao.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao only when it is set and not already Closed; otherwise it does nothing.
        /// It can therefore be called repeatedly, as the finally blocks and Dispose do.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Any state other than Closed, such as Open or Broken, leads to Close.
                if (_conexao.State != System.Data.ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
        #endregion
    }
}
