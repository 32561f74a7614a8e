/*
 * Reads and writes the financial-information entries of a document stored in TFREINFO_FINA_DFIN.
 * Each statement is built as SQL text, and each result row is turned into an
 * InformacaoFinanceiraDemonstracaoFinanceira graph. Each method that reaches its try block uses
 * the inherited Database object in one order: CreateSqlStringCommand, then AddInParameter for
 * every placeholder, then the Execute calls, and finally FecharConexao in a finally block. No
 * command object is passed between these calls, so the pending command must live inside Database,
 * and the steps must not be reordered or interleaved on one instance. The listing variants differ
 * in the tables they join (plan accounts, descriptions, column values, periods) and in their
 * filters. ListarCompleto and ListarReaproveitamento group several rows per entry with a control
 * break on the entry identifier, Salvar inserts one entry and returns its generated identifier,
 * and Excluir deletes a document's entries with optional filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de dados que representa a tabela de fato Informação Financeira de Demonstração Financeira
    /// </summary>
    public class InformacaoFinanceiraDemonstracaoFinanceiraDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// The constructor compares the caller's signature with this constant, using exact,
        /// case-sensitive string equality.
        /// </summary>
        private const string ASSINATURA = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";

        #endregion

        #region Construtores

        /// <summary>
        /// O construtor padrão das classes deve receber uma instância de Database concreta (SQL, Oracle, etc)
        /// </summary>
        /// <param name="database"></param>
        /// <param name="assinatura"></param>
        public InformacaoFinanceiraDemonstracaoFinanceiraDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A mismatch throws before the instance can be used, although base(database,
            // assinatura) has already run.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion

        #region Implementação dos métodos de DadosBase

        /// <summary>
        /// Read only by FecharConexao. While this field stays null, FecharConexao does nothing.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        /// <summary>
        /// Serviço que retorna uma lista de todos as configurações do cabeçalho da demonstração financeira
        /// </summary>
        /// <returns></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(
            long numeroSequencialDocumento,
            int codigoTipoDemonstracaoFinanceira,
            int codigoTipoInformacaoFinanceira,
            long codigoIdioma,
            int numeroIdentificacaoPeriodo,
            int numeroVersaoPlanoConta,
            int codigoTipoEmpresa,
            int codigoTipoDocumento)
        {
            // Holds the entry being filled for the current row. A new object is assigned on every
            // iteration, so entries already added to the list are not changed by later rows.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            // The list starts empty and is returned as is when no row matches, so callers get an
            // empty list rather than null.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Each selected column gets an alias, and the reader is indexed by that alias
                // further down. Renaming an alias here without renaming the matching dr["..."] key
                // makes the row read fail.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel, ");
                stbSql.Append("DescCotaInfoFinanDemonstFin.DESC_CON DescricaoConta ");

                // The entry table is the driving table. Each joined table below can only narrow
                // the result, because every join is an inner join.
                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The plan account must match the entry on all six key parts: company type,
                // document type, statement type, plan version, account number and information
                // type. An entry with no matching plan account row is not returned at all.
                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                // Descriptions are joined by document and entry identifier only. An entry with
                // descriptions in several languages would produce one row per language, so the
                // language condition in the WHERE clause is what narrows this to one description
                // per entry.
                stbSql.Append("INNER JOIN TFREDESC_CON_INFO_FINA_DFIN DescCotaInfoFinanDemonstFin ON ( ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM =  DescCotaInfoFinanDemonstFin.NUM_SEQ_DOCM AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN =  DescCotaInfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");

                // Code 8 is the only statement type that joins the column table. This lets the
                // query restrict entries to one period. The period condition at line 114 and the
                // parameter at line 133 use the same test, so all three must change together.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                {
                    // This join yields one row for each column value of the entry. Listar builds
                    // one item per row, so an entry with two column values in the chosen period
                    // comes back as two items with the same identifier.
                    stbSql.Append("INNER JOIN TFRECOLU_INFO_FINA_DFIN Col ");
                    stbSql.Append("ON (Col.NUM_SEQ_DOCM = InfoFinanDemonstFin.NUM_SEQ_DOCM ");
                    stbSql.Append("AND Col.NUM_IDT_INFO_FINA_DFIN = InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");
                }
                
                // Every condition appended after this ends in "AND " so that the next one can
                // follow. The information-type condition has no trailing AND, so it must stay the
                // last condition before ORDER BY.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                
                // 99 is not a stored type. It stands for "types 6 and 7 together". In that case no
                // @CodigoTipoDemonstracaoFinanceira parameter is added, which matches the guard at
                // line 130.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN IN(6, 7) AND ");

                // This condition refers to the alias Col, which exists only when the column-table
                // join above was appended under the same test. Appending one without the other
                // produces invalid SQL.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    stbSql.Append("Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");

                // Keeps only the description rows in the requested language. Entries with no
                // description in that language drop out of the result because the description join
                // is an inner join.
                stbSql.Append("DescCotaInfoFinanDemonstFin.COD_IDIO = @CodigoIdioma AND ");
                // The placeholder is @VersaoPlanoConta, while the argument is
                // numeroVersaoPlanoConta. The parameter is added below under the placeholder's
                // name, and the two names must stay equal.
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @VersaoPlanoConta AND ");

                // Each filter also accepts a fixed extra code: 4 for company type, 5 for document
                // type, and 3 for information type. Rows stored under those codes are returned
                // whatever the caller passes.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                // For example, with @CodigoTipoDocumento = 2 this condition returns entries stored
                // with document type 2 or 5, and entries with any other document type are
                // excluded.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");

                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // NUM_ORDE_CON is unqualified and resolves to the plan account column, the only
                // one with that name. Rows that share an order number come back in no fixed
                // relative order.
                stbSql.Append("ORDER BY NUM_ORDE_CON ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // The text uses @NumeroSequencialDocumento while this name differs in case. The
                // match relies on how the provider and database compare parameter names.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);
                
                // Parameters are added under exactly the same conditions that appended their
                // placeholders. A placeholder without a parameter makes the command fail at run
                // time.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                // This is added only in the case where the period condition was appended. If the
                // placeholder is present without the parameter, the command fails when it runs.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                // The company and document codes fill the first slot of their IN lists. The fixed
                // codes next to them are literals in the SQL and need no parameter.
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // codigoIdioma is passed as a long here. It is also converted to int further down,
                // for the Idioma object built on each row.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);


                // Rows come in NUM_ORDE_CON order. Each row becomes one entry with a single
                // description in the requested language.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Rows are read one at a time with no grouping. Each call to Read moves
                    // forward, and the loop ends when the reader reports no more rows.
                    while (dr.Read())
                    {
                        // The nested objects FormularioDemonstracaoFinanceira.Documento,
                        // CompanhiaAberta, PlanoConta and VersaoPlanoConta are used right after
                        // construction without being created here. The parameterless constructor
                        // must create them, or these assignments throw NullReferenceException.
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        // Numero Identificador de informação financeira demonstração financeira
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // The value is turned into a string and parsed back with
                            // Convert.ToInt32, which uses the current culture. The stored value
                            // must fit in an int, or OverflowException is thrown.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }
                        
                        // Numero Sequencial Documento 
                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            // The document number is parsed as a long, matching the long argument
                            // used in the WHERE clause.
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        // Indicador de Conta fixa
                        if (dr["IndicadorContaFixa"] != null)
                        {
                            // Convert.ToBoolean on a string accepts only "True" or "False",
                            // ignoring case and surrounding spaces. It suits a bit column, whose
                            // ToString gives those words. A NULL value gives an empty string and
                            // throws.
                            item.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        }

                        // Codigo Tipo Empresa
                        if (dr["CodigoTipoEmpresa"] != null)
                        {
                            // The company type from the row is stored as an int on the document's
                            // CompanhiaAberta, not on the plan version.
                            item.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        }

                        // Codigo Tipo Documento
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        // Codigo Tipo Demonstracao Financeira
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                        {
                            // The type codes and the version are kept as strings on the entity,
                            // while the document-level codes are converted to int.
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        }

                        // Numero Versao Plano Conta
                        if (dr["NumeroVersaoPlanoConta"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        }

                        // Numero Conta
                        if (dr["NumeroConta"] != null)
                        {
                            item.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        }

                        // Codigo Tipo Informacao Financeira
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        }

                        // Numero Ordem Conta
                        if (dr["NumeroOrdemConta"] != null)
                        {
                            item.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        }

                        // Indicador Quantidade
                        if (dr["IndicadorQuantidade"] != null)
                        {
                            item.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        }

                        // Indicador Decimal
                        if (dr["IndicadorDecimal"] != null)
                        {
                            item.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        }

                        // Indicador Validacao Nivel
                        if (dr["IndicadorValidacaoNivel"] != null)
                        {
                            item.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        }

                        // A fresh list replaces whatever the constructor placed there, so each
                        // item carries exactly one description: the one in the requested language.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                        // The Idioma is built from the requested code with empty name fields. Only
                        // its code is meaningful here. Convert.ToInt32 throws OverflowException if
                        // codigoIdioma does not fit in an int.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(item, new Idioma(Convert.ToInt32(codigoIdioma), "", ""), dr["DescricaoConta"].ToString()));


                        // The item is added only after all of its fields converted. If a
                        // conversion throws, the exception leaves the method and the partly filled
                        // list is discarded.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows the same exception with its stack trace. The finally
                // block still closes the connection before the exception reaches the caller.
                throw;
            }
            finally
            {
                // Runs on success and on failure. The reader has already been disposed by its
                // using block at this point.
                FecharConexao();
            }
            // Reached only when no exception was thrown. By this point the reader has been
            // disposed and FecharConexao has run.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Serviço que retorna uma lista de todos as configurações completas do cabeçalho da demonstração financeira
        /// </summary>
        /// <returns>IList<InformacaoFinanceiraDemonstracaoFinanceira></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarCompleto(
            long numeroSequencialDocumento,
            int codigoTipoDemonstracaoFinanceira,
            int codigoTipoInformacaoFinanceira,
            long codigoIdioma,
            int numeroIdentificacaoPeriodo,
            int numeroVersaoPlanoConta,
            int codigoTipoEmpresa,
            int codigoTipoDocumento)
        {
            // The entry currently being assembled. It stays null until the first row opens an
            // entry, and it is replaced each time the identifier changes.
            InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira = null;
            // Rebuilt for every row. Each row of the result contributes exactly one column item to
            // the current entry.
            ColunasInformacaoFinanceiraDemonstracaoFinanceira itemColuna = null;

            // Rebuilt for every row, so column items never share a period object, even when they
            // belong to the same period.
            PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira = null;

            // Receives each entry once its rows are complete. Entries come in the ORDER BY
            // sequence of their first row.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();

            // Collects the column items of the open entry. At each break the list is handed to the
            // entry and a new list is started, so no two entries share a list.
            List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> itemColunaInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();

            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Besides the fields of Listar, this selects the column value and its period. Each
                // result row is one pair of an entry and one of its column values.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel, ");
                stbSql.Append("DescCotaInfoFinanDemonstFin.DESC_CON DescricaoConta, ");
                // The period identifier comes from the column table and is also the key of the
                // period join below.
                stbSql.Append("Col.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                stbSql.Append("Col.NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                stbSql.Append("Col.VAL_CON ValorConta, ");
                // The period dates and quarter come from the period table. They are read further
                // down with DBNull checks, so these columns may be NULL.
                stbSql.Append("Periodo.DATA_INIC_PERI_DFIN DataInicioPeriodo, ");
                stbSql.Append("Periodo.DATA_FIM_PERI_DFIN DataFimPeriodo, ");
                stbSql.Append("Periodo.NUM_TRIM_DFIN NumeroTrimestre ");

                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                stbSql.Append("INNER JOIN TFREDESC_CON_INFO_FINA_DFIN DescCotaInfoFinanDemonstFin ON ( ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM =  DescCotaInfoFinanDemonstFin.NUM_SEQ_DOCM AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN =  DescCotaInfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");

                // Inner joins with columns and periods drop every entry that has no column value
                // in a period. Such accounts are missing from this result, not returned with an
                // empty column list.
                stbSql.Append("INNER JOIN TFRECOLU_INFO_FINA_DFIN Col ");
                stbSql.Append("ON (Col.NUM_SEQ_DOCM = InfoFinanDemonstFin.NUM_SEQ_DOCM ");
                stbSql.Append("AND Col.NUM_IDT_INFO_FINA_DFIN = InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");

                // Periods are joined by document and period identifier. A column value whose
                // period row is missing drops out together with that row.
                stbSql.Append("INNER JOIN TFREPERI_DFIN Periodo ");
                stbSql.Append("ON (Col.NUM_SEQ_DOCM = Periodo.NUM_SEQ_DOCM ");
                stbSql.Append("AND Col.NUM_IDT_PERI_DFIN = Periodo.NUM_IDT_PERI_DFIN ) ");

                // Same filter order as in Listar. Each condition ends in "AND " except the
                // information-type condition, which closes the clause.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");

                // When the combined code is given, the two statement types in the IN list are read
                // together. Their entries still group correctly because the ORDER BY includes the
                // entry identifier.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN IN(6, 7) AND ");

                // Here the column table is always joined, so this period condition can be appended
                // without its own join. It only limits the rows to one period in this case.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    stbSql.Append("Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");

                // Restricts the description to one language, so consecutive rows of one entry
                // differ only in their column and period fields.
                stbSql.Append("DescCotaInfoFinanDemonstFin.COD_IDIO = @CodigoIdioma AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @VersaoPlanoConta AND ");

                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");

                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // The break logic needs all rows of one entry to be adjacent. Ordering by
                // NUM_ORDE_CON and then by the entry identifier keeps them together even when
                // several entries share an order number. Ordering by period then fixes the column
                // order inside an entry. Example: rows for ids 10, 10, 11 give two entries, one
                // with two columns and one with one.
                stbSql.Append("ORDER BY PlanoConta.NUM_ORDE_CON, InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN, Col.NUM_IDT_PERI_DFIN ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // The parameters are added under the same tests that appended their placeholders
                // in the SQL.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);

                // Zero acts as "no entry open yet". This assumes real identifiers are non-zero: a
                // row whose identifier is 0 compares equal to the sentinel and opens no entry.
                int chave = 0;

                //Popula Lista com Banco de Dados
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Trace with identifiers 7, 9, 9. Row 7 opens entry 7 without a flush because
                    // chave is 0, and adds one column. The first 9 flushes entry 7 with its one
                    // column and opens 9. The second 9 only adds a column. After the loop, entry 9
                    // is flushed with two columns.
                    while (dr.Read())
                    {
                        //Trata quebra de NumeroIdentificadorInfoFinaDFin
                        if (chave != Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString()))
                        {
                            // Somente não deixa setar nulo na primeira vez
                            if (chave != 0)
                            {
                                //Passa lista de colunas para objeto pai
                                informacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira = itemColunaInformacaoFinanceiraDemonstracaoFinanceira;
                                //Reinicia a lista para a próxima quebra
                                itemColunaInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
                                //Adiciona objeto Pai a lista que será retornada
                                listaInformacaoFinanceiraDemonstracaoFinanceira.Add(informacaoFinanceiraDemonstracaoFinanceira);
                            }

                            //Atualiza quebra
                            chave = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                            
                            // Created only when the identifier changes, after the previous entry
                            // has been flushed. The fields below are therefore read from the first
                            // row of the entry.
                            informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();

                            // Numero Identificador de informação financeira demonstração financeira
                            if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            {
                                // The identifier is parsed a second time here after the break
                                // check. Both parses read the same column of the same row, so the
                                // values agree.
                                informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                            }

                            // Numero Sequencial Documento 
                            if (dr["NumeroSequencialDocumento"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                            }

                            // Indicador de Conta fixa
                            if (dr["IndicadorContaFixa"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                            }

                            // Codigo Tipo Empresa
                            if (dr["CodigoTipoEmpresa"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                            }

                            // Codigo Tipo Documento
                            if (dr["CodigoTipoDocumento"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                            }

                            // Codigo Tipo Demonstracao Financeira
                            if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                            }

                            // Numero Versao Plano Conta
                            if (dr["NumeroVersaoPlanoConta"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                            }

                            // Numero Conta
                            if (dr["NumeroConta"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                            }

                            // Codigo Tipo Informacao Financeira
                            if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                            }

                            // Numero Ordem Conta
                            if (dr["NumeroOrdemConta"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                            }

                            // Indicador Quantidade
                            if (dr["IndicadorQuantidade"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                            }

                            // Indicador Decimal
                            if (dr["IndicadorDecimal"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                            }

                            // Indicador Validacao Nivel
                            if (dr["IndicadorValidacaoNivel"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                            }

                            // The description list is built once per entry, from its first row.
                            // Later rows of the same entry do not enter this branch and add no
                            // description.
                            informacaoFinanceiraDemonstracaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                            // The Idioma is built from the requested language code, not from the
                            // row. The query has already filtered descriptions to that language.
                            informacaoFinanceiraDemonstracaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(informacaoFinanceiraDemonstracaoFinanceira, new Idioma(Convert.ToInt32(codigoIdioma), "", ""), dr["DescricaoConta"].ToString()));
                        }

                        // Every row reaches this point, including the row that just opened an
                        // entry. That first row therefore also contributes the entry's first
                        // column item.
                        itemColuna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        // The column item refers to its own entry object, carrying only key fields
                        // copied from the row. It does not point to the parent entry built above.
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        // Documento.NumeroSequencialDocumento is assigned a long elsewhere, but
                        // here the value is parsed through Int32. A document number above
                        // Int32.MaxValue throws OverflowException on this line.
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());
                        // PeriodoDemonstracaoFinanceira is replaced at line 490. The period number
                        // is set again there from the period object.
                        itemColuna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());
                        // On the column item, company and document types are stored as strings on
                        // the plan version. On the parent entry, the same values are stored as
                        // ints on the Documento.
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = dr["CodigoTipoEmpresa"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = dr["CodigoTipoDocumento"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        // The column identifier is parsed as an int. Like the other fields in this
                        // block, it is read without a null check.
                        itemColuna.NumeroIdentificacaoColuna = Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());
                        // ValorConta is parsed from its string form using the current culture. A
                        // NULL value becomes an empty string and throws FormatException.
                        itemColuna.ValorConta = Convert.ToDecimal(dr["ValorConta"].ToString());

                        // A new period is built from the same row, so its document number and
                        // period identifier repeat values already read for the column item.
                        periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira();
                        // Parsed with Idioma.Cultura, while the other int.Parse and DateTime.Parse
                        // calls in this block use the current thread culture.
                        periodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        // Unlike the fields above, the period fields are compared with
                        // DBNull.Value, so a NULL period column leaves the property at its default
                        // instead of throwing.
                        if (dr["NumeroIdentificacaoPeriodo"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = int.Parse(dr["NumeroIdentificacaoPeriodo"].ToString()); }

                        // The date is turned into a string and parsed back with the current
                        // culture. The default DateTime string has no fractional seconds, so any
                        // milliseconds stored in the column are lost.
                        if (dr["DataInicioPeriodo"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.DataInicioPeriodo = DateTime.Parse(dr["DataInicioPeriodo"].ToString()); }

                        if (dr["DataFimPeriodo"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.DataFimPeriodo = DateTime.Parse(dr["DataFimPeriodo"].ToString()); }

                        // The quarter is parsed as an int when present. A NULL value leaves the
                        // property at whatever default the period constructor sets.
                        if (dr["NumeroTrimestre"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.NumeroTrimestre = int.Parse(dr["NumeroTrimestre"].ToString());; }

                        // Replaces the period object the column item held before. Only the values
                        // set on periodoDemonstracaoFinanceira remain visible through the item.
                        itemColuna.PeriodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira;

                        // The item joins the open entry's list. The last entry has no following
                        // row to trigger its break, so it is flushed after the loop. With no rows
                        // at all, chave stays 0 and nothing is flushed.
                        itemColunaInformacaoFinanceiraDemonstracaoFinanceira.Add(itemColuna);
                    }

                    // Trata ultima quebra
                    if (chave != 0)
                    {
                        //Passa lista de colunas para objeto pai
                        informacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira = itemColunaInformacaoFinanceiraDemonstracaoFinanceira;
                        //Reinicia a lista para a próxima quebra
                        itemColunaInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
                        //Adiciona objeto Pai a lista que será retornada
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The finally block below still closes the connection.
                throw;
            }
            finally
            {
                // Runs whether the loop finished or a conversion threw, after the reader's using
                // block has disposed it.
                FecharConexao();
            }
            // Holds one entry per distinct identifier met in the rows. Entries with no column
            // value in a joined period are not in it.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Loads every entry of a document across all information types, statement types and
        /// languages, with its column values per period. The result carries one description per
        /// entry, taken from its first row.
        /// </summary>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarReaproveitamento(
            long numeroSequencialDocumento)
        {
            // The entry being assembled. It is null until the first row and is replaced at every
            // change of identifier.
            InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira = null;
            ColunasInformacaoFinanceiraDemonstracaoFinanceira itemColuna = null;

            PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira = null;

            // Starts empty, so a document with no matching rows gives an empty list.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            // Collects the column items of the open entry. A new list is started at each break.
            List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> itemColunaInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Same columns as ListarCompleto plus the description language, because no
                // language is fixed by the caller here.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel, ");
                stbSql.Append("DescCotaInfoFinanDemonstFin.DESC_CON DescricaoConta, ");
                // The language is selected as a column because there is no language filter, and
                // each entry takes its language from the row.
                stbSql.Append("DescCotaInfoFinanDemonstFin.COD_IDIO CodigoIdioma, ");
                stbSql.Append("Col.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                stbSql.Append("Col.NUM_IDT_COLU NumeroIdentificacaoColuna, ");
                stbSql.Append("Col.VAL_CON ValorConta, ");
                stbSql.Append("Periodo.DATA_INIC_PERI_DFIN DataInicioPeriodo, ");
                stbSql.Append("Periodo.DATA_FIM_PERI_DFIN DataFimPeriodo, ");
                stbSql.Append("Periodo.NUM_TRIM_DFIN NumeroTrimestre ");

                // Same chain of inner joins as ListarCompleto. Only entries that have a plan
                // account, a description, a column value and a period are returned.
                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                stbSql.Append("INNER JOIN TFREDESC_CON_INFO_FINA_DFIN DescCotaInfoFinanDemonstFin ON ( ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM =  DescCotaInfoFinanDemonstFin.NUM_SEQ_DOCM AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN =  DescCotaInfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");

                stbSql.Append("INNER JOIN TFRECOLU_INFO_FINA_DFIN Col ");
                stbSql.Append("ON (Col.NUM_SEQ_DOCM = InfoFinanDemonstFin.NUM_SEQ_DOCM ");
                stbSql.Append("AND Col.NUM_IDT_INFO_FINA_DFIN = InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");

                stbSql.Append("INNER JOIN TFREPERI_DFIN Periodo ");
                stbSql.Append("ON (Col.NUM_SEQ_DOCM = Periodo.NUM_SEQ_DOCM ");
                stbSql.Append("AND Col.NUM_IDT_PERI_DFIN = Periodo.NUM_IDT_PERI_DFIN ) ");

                // The document is the only filter. There is no condition on statement type,
                // version, company, document or information type, and none on language.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // This query spans every financial-information type and statement type of the
                // document, so those two columns come first. Within them, entries are grouped by
                // account order and then by period, which keeps each entry's rows adjacent for the
                // break logic below.
                stbSql.Append("ORDER BY InfoFinanDemonstFin.COD_TIPO_INFO_FINA, InfoFinanDemonstFin.COD_TIPO_DFIN, PlanoConta.NUM_ORDE_CON, Col.NUM_IDT_PERI_DFIN ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // The only parameter, matching the only placeholder in the WHERE clause.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                // Zero means no entry is open yet, with the same break handling as in
                // ListarCompleto.
                int chave = 0;
                // The language of the open entry's first row. Column rows of the same entry in any
                // other language are skipped below.
                int idiomaChave = 0;

                //Popula Lista com Banco de Dados
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Each row is one combination of entry, description language and column value.
                    // With two languages, each column value appears twice.
                    while (dr.Read())
                    {
                        //Trata quebra de NumeroIdentificadorInfoFinaDFin
                        if (chave != Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString()))
                        {
                            // Somente não deixa setar nulo na primeira vez
                            if (chave != 0)
                            {
                                //Passa lista de colunas para objeto pai
                                informacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira = itemColunaInformacaoFinanceiraDemonstracaoFinanceira;
                                //Reinicia a lista para a próxima quebra
                                itemColunaInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
                                //Adiciona objeto Pai a lista que será retornada
                                listaInformacaoFinanceiraDemonstracaoFinanceira.Add(informacaoFinanceiraDemonstracaoFinanceira);
                            }

                            //Atualiza quebra
                            chave = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());

                            // Built from the first row of the new identifier. The other rows of
                            // this entry only add column items.
                            informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();

                            // Numero Identificador de informação financeira demonstração financeira
                            if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                            }

                            // Numero Sequencial Documento 
                            if (dr["NumeroSequencialDocumento"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                            }

                            // Indicador de Conta fixa
                            if (dr["IndicadorContaFixa"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                            }

                            // Codigo Tipo Empresa
                            if (dr["CodigoTipoEmpresa"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                            }

                            // Codigo Tipo Documento
                            if (dr["CodigoTipoDocumento"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                            }

                            // Codigo Tipo Demonstracao Financeira
                            if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                            }

                            // Numero Versao Plano Conta
                            if (dr["NumeroVersaoPlanoConta"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                            }

                            // Numero Conta
                            if (dr["NumeroConta"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                            }

                            // Codigo Tipo Informacao Financeira
                            if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                            }

                            // Numero Ordem Conta
                            if (dr["NumeroOrdemConta"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                            }

                            // Indicador Quantidade
                            if (dr["IndicadorQuantidade"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                            }

                            // Indicador Decimal
                            if (dr["IndicadorDecimal"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                            }

                            // Indicador Validacao Nivel
                            if (dr["IndicadorValidacaoNivel"] != null)
                            {
                                informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                            }

                            // Each entry ends up with a single description. Its language comes
                            // from the row, not from a parameter.
                            informacaoFinanceiraDemonstracaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                            // Only the description on the entry's first row is kept. If an entry
                            // has descriptions in several languages, the rows of the other
                            // languages are skipped, so they add neither column items nor a
                            // description.
                            informacaoFinanceiraDemonstracaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(informacaoFinanceiraDemonstracaoFinanceira, new Idioma(Convert.ToInt32(dr["CodigoIdioma"].ToString()), "", ""), dr["DescricaoConta"].ToString()));
                            // Set right after the description is taken, so the row that opened the
                            // entry always passes the language test below.
                            idiomaChave = Convert.ToInt32(dr["CodigoIdioma"].ToString());
                        }

                        // For example, if entry 12 has rows in languages 2, 1, 2 for three column
                        // values, idiomaChave becomes 2 on the first row. The row in language 1 is
                        // skipped, and only the two rows in language 2 become column items.
                        if (Convert.ToInt32(dr["CodigoIdioma"].ToString()) != idiomaChave)
                            continue;

                        // Reached only by rows in the entry's first language. The column fields
                        // below are mapped as in ListarCompleto.
                        itemColuna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        // The document number is parsed as an int here, although the parent entry
                        // reads the same column as a long.
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt32(dr["NumeroSequencialDocumento"].ToString());
                        itemColuna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = dr["CodigoTipoEmpresa"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = dr["CodigoTipoDocumento"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        itemColuna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        itemColuna.NumeroIdentificacaoColuna = Convert.ToInt32(dr["NumeroIdentificacaoColuna"].ToString());
                        // The column value is parsed as a decimal from its string form, using the
                        // current culture.
                        itemColuna.ValorConta = Convert.ToDecimal(dr["ValorConta"].ToString());

                        // A new period is built for each column item, so items never share a
                        // period object.
                        periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira();
                        // Parsed with the culture from Idioma.Cultura. The other parses in this
                        // block use the current thread culture.
                        periodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        if (dr["NumeroIdentificacaoPeriodo"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = int.Parse(dr["NumeroIdentificacaoPeriodo"].ToString()); }

                        if (dr["DataInicioPeriodo"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.DataInicioPeriodo = DateTime.Parse(dr["DataInicioPeriodo"].ToString()); }

                        if (dr["DataFimPeriodo"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.DataFimPeriodo = DateTime.Parse(dr["DataFimPeriodo"].ToString()); }

                        if (dr["NumeroTrimestre"] != System.DBNull.Value)
                        { periodoDemonstracaoFinanceira.NumeroTrimestre = int.Parse(dr["NumeroTrimestre"].ToString());; }

                        // Replaces the period the column item held, so the period identifier
                        // assigned earlier is superseded by this object's value.
                        itemColuna.PeriodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira;

                        // Adds the item to the open entry. After the loop, the last entry is
                        // flushed because no later row triggers its break.
                        itemColunaInformacaoFinanceiraDemonstracaoFinanceira.Add(itemColuna);
                    }

                    // Trata ultima quebra
                    if (chave != 0)
                    {
                        //Passa lista de colunas para objeto pai
                        informacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira = itemColunaInformacaoFinanceiraDemonstracaoFinanceira;
                        //Reinicia a lista para a próxima quebra
                        itemColunaInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
                        //Adiciona objeto Pai a lista que será retornada
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The connection is still closed in the finally block.
                throw;
            }
            finally
            {
                // Closes the connection on success and on failure.
                FecharConexao();
            }
            // One entry per identifier change in the row sequence, each with its first-language
            // description and column values.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Serviço que retorna uma lista de todos as configurações básicas do cabeçalho da demonstração financeira
        /// </summary>
        /// <returns></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarBasico(
            long numeroSequencialDocumento,
            int codigoTipoDemonstracaoFinanceira,
            int codigoTipoInformacaoFinanceira,
            long codigoIdioma,
            int numeroIdentificacaoPeriodo,
            int numeroVersaoPlanoConta,
            int codigoTipoEmpresa,
            int codigoTipoDocumento)
        {
            // Holds the entry for the current row. A new object is assigned on every iteration.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            // Returned empty when no row matches.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Selects only entry and plan-account fields. There is no description join, so
                // language plays no part in this query.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel ");

                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The plan account must match all six key parts. Entries without a plan account
                // are excluded.
                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                // The column table is joined only in this case, so the period condition below has
                // an alias to refer to. Each matching column row produces its own result row.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                {
                    stbSql.Append("INNER JOIN TFRECOLU_INFO_FINA_DFIN Col ");
                    stbSql.Append("ON (Col.NUM_SEQ_DOCM = InfoFinanDemonstFin.NUM_SEQ_DOCM ");
                    stbSql.Append("AND Col.NUM_IDT_INFO_FINA_DFIN = InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");
                }

                // Filters begin with the document. Each appended condition ends in "AND " except
                // the information-type condition.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");

                // Either one statement type via the parameter, or the two literal types together
                // for the combined code. In the combined case no parameter is added below.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN IN(6, 7) AND ");

                // Valid only together with the conditional join above, since it refers to Col.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    stbSql.Append("Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");

                // This WHERE clause has no language condition, unlike Listar's.
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @VersaoPlanoConta AND ");

                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");
                
                // This is the last condition, so it has no trailing AND, and ORDER BY follows it
                // directly.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // Ordered by account number, not by account order as in Listar.
                stbSql.Append("ORDER BY InfoFinanDemonstFin.NUM_CON ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // Bound first, then the conditional parameters under the same tests used for the
                // SQL text.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);
                
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // No @CodigoIdioma is added, which matches the absence of a language placeholder
                // in this SQL.
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);


                // The reader is disposed by the using block before the finally block closes the
                // connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Each row becomes one item, in ascending account-number order.
                    while (dr.Read())
                    {
                        // The nested objects are filled without being created here, so the
                        // constructor must provide them.
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        // Numero Identificador de informação financeira demonstração financeira
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int from the string form of the column value.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }

                        // Numero Sequencial Documento 
                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            // The document number is read as a long.
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        // Codigo Tipo Empresa
                        if (dr["CodigoTipoEmpresa"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        }

                        // Codigo Tipo Documento
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        // Codigo Tipo Demonstracao Financeira
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        }

                        // Numero Versao Plano Conta
                        if (dr["NumeroVersaoPlanoConta"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        }

                        // Numero Conta
                        if (dr["NumeroConta"] != null)
                        {
                            item.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        }

                        // Codigo Tipo Informacao Financeira
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        }

                        // Indicador de Conta fixa
                        if (dr["IndicadorContaFixa"] != null)
                        {
                            // The fixed-account flag is parsed from the text form of the bit
                            // column, so it depends on that text being "True" or "False".
                            item.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        }

                        // Numero Ordem Conta
                        if (dr["NumeroOrdemConta"] != null)
                        {
                            // The order number is kept although this query sorts by account
                            // number.
                            item.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        }

                        // Indicador Quantidade
                        if (dr["IndicadorQuantidade"] != null)
                        {
                            item.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        }

                        // Indicador Decimal
                        if (dr["IndicadorDecimal"] != null)
                        {
                            item.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        }

                        // Indicador Validacao Nivel
                        if (dr["IndicadorValidacaoNivel"] != null)
                        {
                            item.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        }

                        // An empty description list, since this query reads no descriptions.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();

                        // Added once all fields have converted. A conversion failure propagates,
                        // and the list is discarded.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The finally block still runs.
                throw;
            }
            finally
            {
                // Closes the connection whether or not the read succeeded.
                FecharConexao();
            }
            // May contain one item per column row for the column-joined statement type, as
            // explained for Listar.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Same query as ListarBasico, but only the first row is read. The result holds at most one
        /// entry: the lowest NUM_CON that matches the filters. When nothing matches, the list is
        /// empty.
        /// </summary>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarBasicoTop(
            long numeroSequencialDocumento,
            int codigoTipoDemonstracaoFinanceira,
            int codigoTipoInformacaoFinanceira,
            long codigoIdioma,
            int numeroIdentificacaoPeriodo,
            int numeroVersaoPlanoConta,
            int codigoTipoEmpresa,
            int codigoTipoDocumento)
        {
            // Stays null when no row is read. In that case the list stays empty and nothing is
            // added.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            // Holds at most one item, because only one Read is done below.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Same column list as ListarBasico. Only the first row of the result is used.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel ");

                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The plan-account join on all six key parts, as in ListarBasico.
                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                // Joins column values only for this statement type, so the period filter below has
                // its Col alias.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                {
                    stbSql.Append("INNER JOIN TFRECOLU_INFO_FINA_DFIN Col ");
                    stbSql.Append("ON (Col.NUM_SEQ_DOCM = InfoFinanDemonstFin.NUM_SEQ_DOCM ");
                    stbSql.Append("AND Col.NUM_IDT_INFO_FINA_DFIN = InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");
                }

                // The WHERE clause starts with the document. Conditions are chained with trailing
                // ANDs.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");

                // The combined code reads both literal statement types, with no statement-type
                // parameter.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN IN(6, 7) AND ");

                // Appears only together with the conditional column join above.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    stbSql.Append("Col.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");

                // No language condition, so the codigoIdioma argument does not reach the SQL.
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @VersaoPlanoConta AND ");

                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");

                // This is the last condition, with no trailing AND.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // The sort decides which row comes first and is therefore the one returned.
                // Removing it would make the chosen entry arbitrary.
                stbSql.Append("ORDER BY InfoFinanDemonstFin.NUM_CON ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // Parameters are bound under the same conditions as their placeholders.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // The last parameter. No language parameter is added, matching the SQL.
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);


                // The reader is disposed at the end of this block, before FecharConexao runs in
                // the finally block.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is consumed. The remaining rows are discarded when the
                    // reader is disposed.
                    if (dr.Read())
                    {
                        // Built only when a first row exists.
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        // Numero Identificador de informação financeira demonstração financeira
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int from the text form of the column value.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }

                        // Numero Sequencial Documento 
                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        // Codigo Tipo Empresa
                        if (dr["CodigoTipoEmpresa"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        }

                        // Codigo Tipo Documento
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        // Codigo Tipo Demonstracao Financeira
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        }

                        // Numero Versao Plano Conta
                        if (dr["NumeroVersaoPlanoConta"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        }

                        // Numero Conta
                        if (dr["NumeroConta"] != null)
                        {
                            item.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        }

                        // Codigo Tipo Informacao Financeira
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        }

                        // Indicador de Conta fixa
                        if (dr["IndicadorContaFixa"] != null)
                        {
                            // Parsed from the text form of the bit column.
                            item.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        }

                        // Numero Ordem Conta
                        if (dr["NumeroOrdemConta"] != null)
                        {
                            item.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        }

                        // Indicador Quantidade
                        if (dr["IndicadorQuantidade"] != null)
                        {
                            item.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        }

                        // Indicador Decimal
                        if (dr["IndicadorDecimal"] != null)
                        {
                            item.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        }

                        // Indicador Validacao Nivel
                        if (dr["IndicadorValidacaoNivel"] != null)
                        {
                            item.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        }

                        // Left empty, since no description is selected.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();

                        // The single item joins the list. Later rows, if any, are never read.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged after nothing more than the finally block.
                throw;
            }
            finally
            {
                FecharConexao();
            }
            // Either empty or holding the entry with the lowest account number.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Serviço que retorna uma lista de todos as configurações do cabeçalho da demonstração financeira
        /// </summary>
        /// <returns></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(
            long numeroSequencialDocumento,
            long codigoIdioma)
        {
            // Holds the current row's entry. A new object is assigned on every iteration.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            // Returned empty when the document has no entries.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Reads only the entry table, with no joins. Plan-account flags and the order
                // number are not selected and keep their constructor defaults.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira ");

                // Without joins, every entry of the document is returned, whether or not it has a
                // plan account or description.
                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The document is the only filter. codigoIdioma is not used in the SQL or as a
                // parameter.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // Sorted by account number, as stored in the entry table.
                stbSql.Append("ORDER BY InfoFinanDemonstFin.NUM_CON ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // The parameter name differs in case from the placeholder, as in the other listing
                // methods.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                //Popula Lista com Banco de Dados
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // One item per row. Each entry of the document appears exactly once, since
                    // there are no joins to repeat it.
                    while (dr.Read())
                    {
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        // Numero Identificador de informação financeira demonstração financeira
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int from the identifier column.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }

                        // Numero Sequencial Documento 
                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            // Read as a long.
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        // Codigo Tipo Empresa
                        if (dr["CodigoTipoEmpresa"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        }

                        // Codigo Tipo Documento
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        // Codigo Tipo Demonstracao Financeira
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        }

                        // Numero Versao Plano Conta
                        if (dr["NumeroVersaoPlanoConta"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        }

                        // Numero Conta
                        if (dr["NumeroConta"] != null)
                        {
                            item.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        }

                        // Codigo Tipo Informacao Financeira
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        }

                        // An empty description list, since no description table is joined.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();

                        // Added after all fields are set.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The connection is still closed in the finally block.
                throw;
            }
            finally
            {
                // Closes the connection on every path through the try block.
                FecharConexao();
            }
            // Lists entries with key fields only.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Serviço que retorna uma lista de todos as configurações do cabeçalho da demonstração financeira, filtrando por
        /// nulos ou vazios das descrições.
        /// </summary>
        /// <returns></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarExportacao(
            long numeroSequencialDocumento,
            long codigoIdioma)
        {
            // Holds the current row's entry. A new object is assigned on every iteration.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            // Returned empty when no entry has a usable description in the language.
            IList<InformacaoFinanceiraDemonstracaoFinanceira> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // Same columns as Listar: entry, plan account and description.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel, ");
                // The description is the last selected column, and it becomes the text of the
                // single description built per row.
                stbSql.Append("DescCotaInfoFinanDemonstFin.DESC_CON DescricaoConta ");

                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The plan account must match on all six key parts.
                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                // Joined by document and identifier. The language is narrowed in the WHERE clause.
                stbSql.Append("INNER JOIN TFREDESC_CON_INFO_FINA_DFIN DescCotaInfoFinanDemonstFin ON ( ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM =  DescCotaInfoFinanDemonstFin.NUM_SEQ_DOCM AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN =  DescCotaInfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");

                // Entries whose description in the requested language is NULL or blank after
                // trimming are left out. Unlike Listar, there is no filter on statement type,
                // version or the company, document or information type codes.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento and (DescCotaInfoFinanDemonstFin.DESC_CON is not null and ltrim(rtrim(DescCotaInfoFinanDemonstFin.DESC_CON)) != '') " +
                    " and ");
                // Only descriptions in the requested language remain, so each entry appears at
                // most once unless the description table holds several rows per entry and
                // language.
                stbSql.Append("DescCotaInfoFinanDemonstFin.COD_IDIO = @CodigoIdioma ");

                // The unqualified NUM_ORDE_CON resolves to PlanoConta, since only that joined
                // table has the column.
                stbSql.Append("ORDER BY NUM_ORDE_CON ");

                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());
                // Only two parameters are needed, because the WHERE clause has just the document
                // and the language placeholders.
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);
                // Passed as a long, matching the Idioma code converted to int on each row.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);


                //Popula Lista com Banco de Dados
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // One item per row, in plan-account order.
                    while (dr.Read())
                    {
                        // New entry for each row. Its nested objects must come from the
                        // constructor.
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        // Numero Identificador de informação financeira demonstração financeira
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }

                        // Numero Sequencial Documento 
                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            // Read as a long.
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        // Indicador de Conta fixa
                        if (dr["IndicadorContaFixa"] != null)
                        {
                            // Parsed from the text of the bit column.
                            item.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        }

                        // Codigo Tipo Empresa
                        if (dr["CodigoTipoEmpresa"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        }

                        // Codigo Tipo Documento
                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        // Codigo Tipo Demonstracao Financeira
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        }

                        // Numero Versao Plano Conta
                        if (dr["NumeroVersaoPlanoConta"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        }

                        // Numero Conta
                        if (dr["NumeroConta"] != null)
                        {
                            item.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        }

                        // Codigo Tipo Informacao Financeira
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        }

                        // Numero Ordem Conta
                        if (dr["NumeroOrdemConta"] != null)
                        {
                            // Order number from the plan account, which is also the sort key.
                            item.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        }

                        // Indicador Quantidade
                        if (dr["IndicadorQuantidade"] != null)
                        {
                            item.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        }

                        // Indicador Decimal
                        if (dr["IndicadorDecimal"] != null)
                        {
                            item.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        }

                        // Indicador Validacao Nivel
                        if (dr["IndicadorValidacaoNivel"] != null)
                        {
                            item.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        }

                        // The description list is replaced with a fresh one holding a single
                        // description.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                        // The description points to a separate entry object built from the same
                        // fields, with empty lists, and not back to item itself as the other
                        // methods do.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(
                            new InformacaoFinanceiraDemonstracaoFinanceira(
                                    item.NumeroIdentificadorInfoFinaDFin
                                    , item.FormularioDemonstracaoFinanceira
                                    , item.PlanoConta
                                    , item.PlanoConta.NumeroOrdemConta
                                    , new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>()
                                    , new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>()
                                )
                            , new Idioma(Convert.ToInt32(codigoIdioma), "", ""), dr["DescricaoConta"].ToString()));


                        // The item is added with its one description.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The finally block still closes the connection.
                throw;
            }
            finally
            {
                // Closes the connection on every path through the try block.
                FecharConexao();
            }
            // Entries in plan-account order with non-blank descriptions in the requested language.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Serviço que retorna uma instância de uma configuração
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira Selecionar(
            long numeroSequencialDocumento,
            int codigoTipoEmpresa,
            int codigoTipoDocumento,
            string codigoTipoDemonstracaoFinanceira,
            string numeroVersaoPlanoConta,
            string numeroConta,
            string codigoTipoInformacaoFinanceira,
            long codigoIdioma)
        {
            // Stays null when no row matches, and null is what is returned then.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            try
            {
                StringBuilder stbSql = new StringBuilder();

                // The same columns as Listar, for one fully identified entry.
                stbSql.Append("SELECT ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                stbSql.Append("PlanoConta.IND_CON_FIX IndicadorContaFixa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP CodigoTipoEmpresa, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM CodigoTipoDocumento, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON NumeroConta, ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                stbSql.Append("PlanoConta.NUM_ORDE_CON NumeroOrdemConta, ");
                stbSql.Append("PlanoConta.IND_QTE IndicadorQuantidade, ");
                stbSql.Append("PlanoConta.IND_DECI IndicadorDecimal, ");
                stbSql.Append("PlanoConta.IND_VALD_NIV IndicadorValidacaoNivel, ");
                stbSql.Append("DescCotaInfoFinanDemonstFin.DESC_CON DescricaoConta ");

                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The plan account must match on all six key parts, as in the listing methods.
                stbSql.Append("INNER JOIN TFREPCON PlanoConta ON ( ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_EMP =  PlanoConta.COD_TIPO_EMP) AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_DOCM =  PlanoConta.COD_TIPO_DOCM) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN =  PlanoConta.COD_TIPO_DFIN AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON =  PlanoConta.NUM_VERS_PCON AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON =  PlanoConta.NUM_CON AND ");
                stbSql.Append("(InfoFinanDemonstFin.COD_TIPO_INFO_FINA =  PlanoConta.COD_TIPO_INFO_FINA) ) ");

                // The description is joined by document and identifier and narrowed to one
                // language below.
                stbSql.Append("INNER JOIN TFREDESC_CON_INFO_FINA_DFIN DescCotaInfoFinanDemonstFin ON ( ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM =  DescCotaInfoFinanDemonstFin.NUM_SEQ_DOCM AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN =  DescCotaInfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN ) ");
                
                // This WHERE clause names every key part of the entry, plus the language of the
                // description.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                // The fixed extra codes still apply here. For example, a caller asking for company
                // type 1 can receive an entry stored under company type 4.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");
                
                // The information type also accepts the fixed extra code, so up to two entries can
                // match the other key parts.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @NumeroVersaoPlanoConta AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON = @NumeroConta AND ");
                // The last condition, so it has no trailing AND.
                stbSql.Append("DescCotaInfoFinanDemonstFin.COD_IDIO = @CodigoIdioma ");

                // No ORDER BY is appended. If several rows match, which one is read first is not
                // fixed.
                Database.CreateSqlStringCommand(stbSql.ToString());
                // Here the parameter name matches the placeholder exactly, including case.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                // The type codes, version and account number are passed as strings, and the
                // database converts them for comparison with the stored columns.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", numeroConta);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // Passed as a long. It is also converted to int for the Idioma built below.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);

                // The reader is disposed at the end of this block, before the finally block runs.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only one row is read. Any further matches are discarded with the reader.
                    if (dr.Read())
                    {
                        // The nested objects must be created by the constructor, because they are
                        // filled directly below.
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        // The document number is read first here. The order of these field reads
                        // has no effect on the result.
                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int from the identifier column.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }

                        // Indicador de Conta fixa
                        if (dr["IndicadorContaFixa"] != null)
                        {
                            // Parsed from the text of the bit column.
                            item.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        }

                        if (dr["CodigoTipoEmpresa"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        }

                        if (dr["CodigoTipoDocumento"] != null)
                        {
                            item.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        }

                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        }

                        if (dr["NumeroVersaoPlanoConta"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        }

                        if (dr["NumeroConta"] != null)
                        {
                            item.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        }

                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                        {
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        }

                        // Numero Ordem Conta
                        if (dr["NumeroOrdemConta"] != null)
                        {
                            // The order number from the plan account.
                            item.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        }

                        // Indicador Quantidade
                        if (dr["IndicadorQuantidade"] != null)
                        {
                            item.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        }

                        // Indicador Decimal
                        if (dr["IndicadorDecimal"] != null)
                        {
                            item.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        }

                        // Indicador Validacao Nivel
                        if (dr["IndicadorValidacaoNivel"] != null)
                        {
                            item.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        }

                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                        // One description in the requested language, pointing back to this same
                        // item.
                        item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(item,new Idioma(Convert.ToInt32(codigoIdioma), "", "") , dr["DescricaoConta"].ToString()));
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The connection is closed in the finally block.
                throw;
            }
            finally
            {
                // Closes the connection on every path through the try block.
                FecharConexao();
            }
            // Null when nothing matched, otherwise the entry with its plan-account fields and one
            // description.
            return item;
        }

        /// <summary>
        /// Looks up an entry by document and identifier only. Just those two fields are filled, and
        /// null is returned when there is no match.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira Selecionar(
            long numeroSequencialDocumento,
            int numeroIdentificadorInfoFinaDfin)
        {
            // Stays null unless a row is found.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            try
            {
                StringBuilder stbSql = new StringBuilder();

                stbSql.Append("SELECT ");
                // Only the two key columns are selected, so nothing else on the returned entry is
                // filled from the database.
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin, ");
                stbSql.Append("InfoFinanDemonstFin.NUM_SEQ_DOCM NumeroSequencialDocumento ");

                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                // The document and the entry identifier together pick at most one row, as the
                // single Read below assumes.
                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");

                // The last condition, with no trailing AND.
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDfin ");

                // The command is created before its two parameters are added.
                Database.CreateSqlStringCommand(stbSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The parameter name matches the placeholder exactly, with the lowercase "fin"
                // ending.
                Database.AddInParameter("@NumeroIdentificadorInfoFinaDfin", numeroIdentificadorInfoFinaDfin);


                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read. The entry is created only if it exists.
                    if (dr.Read())
                    {
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        if (dr["NumeroSequencialDocumento"] != null)
                        {
                            // Read as a long.
                            item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        }

                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The connection is still closed in the finally block.
                throw;
            }
            finally
            {
                // Closes the connection on every path through the try block.
                FecharConexao();
            }
            // Null or an entry whose only loaded fields are the document number and the
            // identifier.
            return item;
        }

        /// <summary>
        /// Serviço que retorna uma instância de uma configuração
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira VerificarExisteciaPlanoConta(
            long numeroSequencialDocumento,
            int codigoTipoEmpresa,
            int codigoTipoDocumento,
            string codigoTipoDemonstracaoFinanceira,
            string numeroVersaoPlanoConta,
            string numeroConta,
            string codigoTipoInformacaoFinanceira)
        {
            // Stays null when no entry has this exact key, so callers can test the result for
            // null.
            InformacaoFinanceiraDemonstracaoFinanceira item = null;
            try
            {
                StringBuilder stbSql = new StringBuilder();

                stbSql.Append("SELECT ");

                // Only the identifier is selected, because the method only needs to know whether
                // the key exists.
                stbSql.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin ");

                // The entry table alone is enough here, so no other table is joined.
                stbSql.Append("FROM TFREINFO_FINA_DFIN InfoFinanDemonstFin ");

                stbSql.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                // Exact equality on every key part. Unlike the listing methods, the fixed extra
                // codes 4, 5 and 3 are not accepted here.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DOCM = @CodigoTipoDocumento AND ");

                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @NumeroVersaoPlanoConta AND ");
                stbSql.Append("InfoFinanDemonstFin.NUM_CON = @NumeroConta AND ");
                // The last condition, with no trailing AND.
                stbSql.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                Database.CreateSqlStringCommand(stbSql.ToString());
                // Each parameter name matches its placeholder.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                // The statement type, version, account and information type are passed as strings,
                // as received.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", numeroConta);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // The reader is disposed at the end of this block, before the finally block closes
                // the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // A single Read is enough to tell whether the key exists.
                    if (dr.Read())
                    {
                        // The returned object carries only the identifier. All other fields keep
                        // their constructor defaults.
                        item = new InformacaoFinanceiraDemonstracaoFinanceira();

                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                        {
                            // Parsed as an int from the identifier column.
                            item.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. The finally block still runs.
                throw;
            }
            finally
            {
                // Closes the connection on every path through the try block.
                FecharConexao();
            }
            // Null means the key is absent. Otherwise the result holds the identifier of the
            // existing entry.
            return item;
        }

        /// <summary>
        /// Responsável por salvar as informações de um registro de informação financeira demonstração financeiras
        /// </summary>
        /// <param name="informacaoFinanceiraDemonstracaoFinanceira"></param>
        public int Salvar(InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira)
        {
            // Stays 0 only if an exception leaves the try block, in which case it is never
            // returned.
            int numeroIdentificadorInfoFinaDFin = 0;
            // Checked outside the try, so FecharConexao is not reached for this case.
            if (informacaoFinanceiraDemonstracaoFinanceira == null)
                throw new Exception("Parâmetro não pode ser nulo!");
            // From here on, the finally block runs whatever happens.
            try
            {
                StringBuilder sql = new StringBuilder();
                // NUM_IDT_INFO_FINA_DFIN is not in the column list. The database generates it,
                // which is why it is read back after the insert.
                sql.Append("INSERT INTO TFREINFO_FINA_DFIN (");
                sql.Append("NUM_SEQ_DOCM, COD_TIPO_EMP, COD_TIPO_DOCM, COD_TIPO_DFIN, NUM_VERS_PCON, NUM_CON, COD_TIPO_INFO_FINA");
                sql.Append(") VALUES(");
                // The values come from the entity's nested objects, in the same order as the
                // column list above.
                sql.Append("@NumeroSequencialDocumento, @CodigoTipoEmpresa, @CodigoTipoDocumento, @CodigoTipoDemonstracaoFinanceira, @NumeroVersaoPlanoConta, @NumeroConta, @CodigoTipoInformacaoFinanceira ");
                sql.Append(")");

                Database.CreateSqlStringCommand(sql.ToString());
                // Reading the nested properties requires FormularioDemonstracaoFinanceira,
                // Documento and PlanoConta to be non-null on the given entity.
                Database.AddInParameter("@NumeroSequencialDocumento", informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                // Company and document types come from the Documento, as ints.
                Database.AddInParameter("@CodigoTipoEmpresa", informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento);

                // The statement type, version and account come from the plan account, as strings.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta);

                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);

                // The insert must run before the identity query, which reads the value this
                // statement generated.
                Database.ExecuteNonQuery();

                // Reads the identity generated by the insert just run, so it must stay directly
                // after ExecuteNonQuery and on the same Database instance. Any statement placed in
                // between that inserts into another identity table would change the value returned
                // here.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar comes back as a numeric object. It goes through ToString and
                // int.Parse, so an identity above Int32.MaxValue throws OverflowException instead
                // of being truncated.
                numeroIdentificadorInfoFinaDFin = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            // The identifier generated for the new row, parsed into an int.
            return numeroIdentificadorInfoFinaDFin;
        }

        /// <summary>
        /// Serviço que exclui todos as configurações do cabeçalho de um documento
        /// </summary>
        /// <returns></returns>
        public void Excluir(long NumeroSequencialDocumento, string CodigoTipoInformacaoFinanceira, string CodigoTipoDemonstracaoFinanceira)
        {
            // The whole delete runs inside the try block, so the connection is closed even when
            // the statement fails.
            try
            {
                StringBuilder stbSql = new StringBuilder();

                //Monta a instrução SQL
                stbSql.Append("DELETE FROM TFREINFO_FINA_DFIN ");
                // Without further conditions, this deletes every entry of the document.
                stbSql.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // The filter clause and its parameter use the same test at lines 1740 and 1752,
                // and at lines 1743 and 1755. They must stay identical.
                if (CodigoTipoInformacaoFinanceira != "0" && CodigoTipoInformacaoFinanceira != string.Empty)
                    stbSql.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                // For example, Excluir(100, "0", "3") deletes the entries of document 100 with
                // statement type 3, across all information types.
                if (CodigoTipoDemonstracaoFinanceira != "0" && CodigoTipoDemonstracaoFinanceira != string.Empty)
                    stbSql.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");


                //Cria comando e parametros
                Database.CreateSqlStringCommand(stbSql.ToString());

                // The parameter name matches the placeholder, so the document is always bound.
                Database.AddInParameter("@NumeroSequencialDocumento", NumeroSequencialDocumento);

                // The value "0" and the empty string both mean "no filter". A null string passes
                // both tests, so the clause is appended and the parameter is added with a null
                // value.
                if (CodigoTipoInformacaoFinanceira != "0" && CodigoTipoInformacaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);

                // The same test as the one that appended the statement-type clause. If only one of
                // the two changes, the command fails at run time.
                if (CodigoTipoDemonstracaoFinanceira != "0" && CodigoTipoDemonstracaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", CodigoTipoDemonstracaoFinanceira);



                //Executar comando SQL
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection whether or not the delete succeeded.
                FecharConexao();
            }
        }

        // Esse método fecha a conexão caso exista conexão aberta.
        private void FecharConexao()
        {
            // Does nothing while the field is null.
            if (_conexao != null)
            {
                // Close is called only on a connection that is not already closed, so calling
                // FecharConexao twice has no further effect.
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }

        #endregion

    }
}
