/*
 * Reads, writes and deletes rows of TFREINFO_FINA_DFIN_NOVO through the inherited Database helper.
 * Each row holds one account of a financial statement within a document. Every method follows the
 * same steps: build the SQL text in a StringBuilder, pass it to CreateSqlStringCommand, attach
 * named values with AddInParameter, execute, and close in a finally block. AddInParameter takes no
 * command argument, so it always binds to the command most recently created; calling
 * CreateSqlStringCommand again starts a new statement that has none of the earlier parameters.
 * Readers copy each row, by column alias, into a new InfoFinaDFin, spreading the fields across its
 * nested PlanoConta, VersaoPlanoConta and PeriodoDemonstracaoFinanceira objects. Salvar and
 * Atualizar read the same nested paths back into parameters. DVA statements are handled apart
 * throughout: their rows are told apart by NUM_IDT_PERI_DFIN, while for other statements a period
 * number selects one of the twelve VAL_CON columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for TFREINFO_FINA_DFIN_NOVO. Each row holds one account of one statement in a
    /// filed document, with three descriptions and twelve values, VAL_CON1 to VAL_CON12. Every
    /// method ends by calling FecharConexao.
    /// </summary>
    public class InfoFinaDFinDados : DadosBase
    {
        #region Declarações

        /// <summary>
        /// The constructor compares the caller's signature against this value.
        /// </summary>
        private const String ASSINATURA = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";
        /// <summary>
        /// Instance-level connection reference that FecharConexao tests for null and open state
        /// before closing, so all methods of one object share whatever state it holds.
        /// </summary>
        private IDbConnection _conexao;
        bool _isDisposed = false;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor padrão da classe InfoFinaDFinDados
        /// </summary>
        public InfoFinaDFinDados(Database database, string assinatura)
             : base(database, assinatura)
        {
            // Any signature other than ASSINATURA stops construction with an exception, so no
            // instance exists without the matching value.
            if (ASSINATURA != assinatura)
            {
                // The base constructor has already run with the same database and signature by the
                // time this check runs, because C# runs base constructors before the derived body.
                // The exception is a plain System.Exception, so callers can only catch it as
                // Exception.
                throw new System.Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Lista todos os registros da tabela TFREINFO_FINA_DFIN_NOVO 
        /// </summary>
        /// <returns>IList[InformacaoFinanceiraDemonstracaoFinanceira]</returns>
        public IList<Entidades.InfoFinaDFin> ListarCompleto(long numeroSequencialDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira,
            long codigoIdioma, int numeroIdentificacaoPeriodo, int numeroVersaoPlanoConta, int codigoTipoEmpresa, int codigoTipoDocumento)
        {
            // The methods below build their SQL from text and bind every value through named
            // parameters. Every placeholder written must have a matching AddInParameter call.
            InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = null;
            // The list is created before the query runs, so a document with no matching rows
            // returns an empty list rather than null.
            IList<InfoFinaDFin> informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
            // The whole sequence, from building the text through mapping the last row, sits inside
            // the try. The finally below therefore closes the connection whether the SQL, the
            // reader or a conversion fails.
            try
            {
                // The SQL is assembled piece by piece. Each fragment starts with a space, so the
                // fragments can be concatenated without running words together.
                StringBuilder consulta = new StringBuilder();
                // Every column gets an alias equal to the entity property it feeds. The mapping
                // loop reads dr by these aliases, so renaming an alias here means renaming the
                // matching dr[...] key below.
                consulta.Append(" SELECT COD_TIPO_EMP CodigoTipoEmpresa");
                consulta.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                consulta.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                consulta.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                consulta.Append(" ,NUM_CON NumeroConta");
                consulta.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                consulta.Append(" ,NUM_SEQ_DOCM NumeroSequencialDocumento");
                consulta.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin");
                consulta.Append(" ,DESC_CON1  DescricaoConta1");
                consulta.Append(" ,DESC_CON2  DescricaoConta2");
                consulta.Append(" ,DESC_CON3  DescricaoConta3");
                consulta.Append(" ,VAL_CON1  ValorConta1");
                consulta.Append(" ,VAL_CON2  ValorConta2");
                consulta.Append(" ,VAL_CON3  ValorConta3");
                consulta.Append(" ,VAL_CON4  ValorConta4");
                consulta.Append(" ,VAL_CON5  ValorConta5");
                // VAL_CON7 is listed before VAL_CON6. The reader fetches columns by alias, so the
                // order of the select list does not matter.
                consulta.Append(" ,VAL_CON7  ValorConta7");
                consulta.Append(" ,VAL_CON6  ValorConta6");
                consulta.Append(" ,VAL_CON8  ValorConta8");
                consulta.Append(" ,VAL_CON9  ValorConta9");
                consulta.Append(" ,VAL_CON10 ValorConta10");
                consulta.Append(" ,VAL_CON11 ValorConta11");
                consulta.Append(" ,VAL_CON12 ValorConta12");
                consulta.Append(" ,IND_CON_FIX IndicadorContaFixa");
                consulta.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                consulta.Append(" ,IND_QTE IndicadorQuantidade");
                consulta.Append(" ,IND_DECI IndicadorDecimal");
                consulta.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                consulta.Append(" ,NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira");
                // WITH (NOLOCK) reads without taking shared locks, so this list can include rows
                // that other transactions have not committed yet.
                consulta.Append(" from TFREINFO_FINA_DFIN_NOVO WITH (NOLOCK) ");
                // Every filter fragment that follows ends with "and" or "AND", joining it to the
                // next one. The information type filter carries none, so it must stay the last
                // condition before ORDER BY.
                consulta.Append(" where NUM_SEQ_DOCM = @NumeroSequencialDocumento and");
                // 99 stands for statement types 6 and 7 together. In that case no statement type
                // parameter is added, at 100, matching the missing placeholder.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    consulta.Append(" COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    consulta.Append(" COD_TIPO_DFIN IN(6, 7) AND ");
                // Period 0 means every period of the document. The placeholder and its parameter,
                // at 102, are added only for a nonzero period.
                if (numeroIdentificacaoPeriodo != 0)
                    consulta.Append(" NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");
                // Unlike the statement type and the period, the plan version filter is always
                // present, so its parameter is added unconditionally below.
                consulta.Append(" NUM_VERS_PCON = @VersaoPlanoConta AND ");
                // Rows of information type 3 are always returned along with the requested type.
                consulta.Append(" COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // Results come back ordered by account number, then by the account's display
                // order.
                consulta.Append(" ORDER BY NUM_CON, NUM_ORDE_CON ");
                // The text is final here. Every AddInParameter call after this attaches to this
                // command, so the text must be created before any parameter is added. For example,
                // QuadroDiversos with period 0 builds "where NUM_SEQ_DOCM =
                // @NumeroSequencialDocumento and COD_TIPO_DFIN IN(6, 7) AND NUM_VERS_PCON =
                // @VersaoPlanoConta AND COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira,
                // 3)" and then binds three parameters.
                Database.CreateSqlStringCommand(consulta.ToString());

                // Values are matched to placeholders by name, so the order of these calls does not
                // have to follow the order of the placeholders in the text.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // This is the same test as the text branch above. If only one of the two is
                // changed, the command ends up with a placeholder that has no value, or a value
                // that has no placeholder.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                // This mirrors the period branch in the text. For example, period 0 adds neither
                // the filter nor the parameter, while period 2 adds both, and the list is limited
                // to NUM_IDT_PERI_DFIN = 2.
                if (numeroIdentificacaoPeriodo != 0)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);
                // This parameter is the first member of the IN list. Passing 3 therefore collapses
                // the list to (3, 3) and returns only type 3 rows.
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // The using block disposes the reader when the loop ends or throws. That happens
                // before the finally runs FecharConexao, so the reader is released before the
                // connection is closed.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Rows arrive ordered by NUM_CON and then NUM_ORDE_CON, and they are appended
                    // in that order, so the list keeps the database order.
                    while (dr.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // DBNull is not null, so these checks pass even for empty columns. The
                        // actual guard against an empty value is the conversion that follows.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        // The document number is stored four levels deep, on the Documento under
                        // PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira. Salvar
                        // and Atualizar read it back from this same path, so the entity shape and
                        // these three methods must agree.
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        // Convert.ToBoolean on text accepts only "True" or "False", ignoring case
                        // and surrounding spaces. A NULL column arrives as an empty string and
                        // throws FormatException, which the catch rethrows, so no list is returned
                        // at all.
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        // The company type is parsed to int and placed on
                        // Documento.CompanhiaAberta.TipoEmpresa. Salvar binds @CodigoTipoEmpresa
                        // from that same property.
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        // The statement type, the plan version and the information type are kept
                        // as strings on VersaoPlanoConta, unlike the company and document types,
                        // which are parsed to int. Atualizar later turns the statement type string
                        // back into a number with Convert.ToInt32.
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        // The account number stays text. Account numbers are dotted codes, as the
                        // "3.99." match in ExisteValorDemonstracaoPeriodo shows, so parsing them
                        // to a number would fail.
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        // The display order is parsed to int. A NULL NUM_ORDE_CON gives an empty
                        // string here and makes Convert.ToInt32 throw FormatException.
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        // Convert.ToString of a string returns that same string. A NULL
                        // description therefore reaches the entity as "" and never as null,
                        // because DBNull.ToString() is empty.
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Convert.ToDecimal parses the text with the current culture, and the text
                        // came from the value's own ToString in that same culture, so the number
                        // survives the round trip. A NULL value gives "" and throws
                        // FormatException.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        // ValorConta6 is read by its alias even though the select list places it
                        // after ValorConta7, so each property still receives its own column.
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // The period column is tested with IsNullOrEmpty because DBNull.ToString()
                        // is empty. Rows without a period keep the entity's default
                        // NumeroIdentificacaoPeriodo.
                        if (!string.IsNullOrEmpty(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());

                        // Only fully mapped entities are added. A conversion error on any column
                        // stops the loop, and the partially filled list is never returned, because
                        // the exception leaves the method.
                        informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
            catch (Exception ex)
            {
                // throw with no operand rethrows the same exception object and keeps its original
                // stack trace, so callers see the provider's own error type and message.
                throw;
            }
            finally
            {
                // This runs on success and on failure alike, after the reader's using block has
                // already disposed it.
                FecharConexao();
            }

            // The return comes after the finally, so the caller gets the list only after the
            // connection has been closed.
            return informacaoFinanceiraDemonstracaoFinanceiraList;
        }

        /// <summary>
        /// Lista todas as contas das demonstrações financeiras
        /// </summary>
        /// <returns>IList[InformacaoFinanceiraDemonstracaoFinanceira]</returns>
        public IList<Entidades.InfoFinaDFin> ListarAllPlanoContasNovo(long numeroSequencialDocumento, int _codigoTipoEmpresa, int _codigoTipoDocumento,
            int _numeroVersaoPlanoContas, int _idioma)
        {
            // This holds the entity for the current row. It is reassigned on each pass of the
            // loop.
            InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = null;
            // As in ListarCompleto, the list starts empty and is returned as is when the joins
            // produce no rows.
            IList<InfoFinaDFin> informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
            // Building the command, reading and mapping all run inside this try so that the
            // finally closes the connection in every case.
            try
            {
                StringBuilder consulta = new StringBuilder();
                // The rows come from the account detail table joined to the chart of accounts.
                // Values are taken only from this document's rows, through the
                // @NumeroSequencialDocumento condition on the join.
                consulta.Append("  SELECT    TFREINFO_FINA_DFIN_NOVO.NUM_IDT_INFO_FINA_DFIN AS NumeroIdentificadorInfoFinaDFin ");
                // The id and the document number come from the document's own row in
                // TFREINFO_FINA_DFIN_NOVO, while the type codes and the account number come from
                // TFREDET_CON.
                consulta.Append(" ,          TFREINFO_FINA_DFIN_NOVO.NUM_SEQ_DOCM AS NumeroSequencialDocumento");
                // The language code is taken from the detail table, whose rows are filtered to
                // @Idioma further down.
                consulta.Append(" ,          TFREDET_CON.COD_IDIO           AS CodigoIdioma ");
                // Unlike ListarCompleto, which reads the stored copies in TFREINFO_FINA_DFIN_NOVO,
                // the account indicators and the display order here come from the chart of
                // accounts, TFREPCON.
                consulta.Append(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa ");
                // Company and document type come from the detail row, so they can be 4 or 5 when
                // those shared rows match the WHERE below, rather than the values the caller
                // passed.
                consulta.Append(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa ");
                consulta.Append(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento ");
                consulta.Append(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira ");
                consulta.Append(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta ");
                consulta.Append(" ,          TFREDET_CON.NUM_CON            AS NumeroConta ");
                consulta.Append(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira ");
                consulta.Append(" ,          TFREPCON.NUM_ORDE_CON          AS NumeroOrdemConta ");
                consulta.Append(" ,          TFREPCON.IND_QTE               AS IndicadorQuantidade ");
                consulta.Append(" ,          TFREPCON.IND_DECI              AS IndicadorDecimal ");
                consulta.Append(" ,          TFREPCON.IND_VALD_NIV          AS IndicadorValidacaoNivel ");
                consulta.Append(" ,          TFREINFO_FINA_DFIN_NOVO.DESC_CON1           AS DescricaoConta1 ");
                // DescricaoConta2 and DescricaoConta3 are selected as NULL. Mapped through
                // ToString they always come back as empty strings from this method.
                consulta.Append(" ,          null           AS DescricaoConta2 ");
                consulta.Append(" ,          null           AS DescricaoConta3 ");
                // The twelve values come from the document's row. The aliases match the keys read
                // in the mapping loop.
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON1 AS ValorConta1");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON2 AS ValorConta2");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON3 AS ValorConta3");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON4 AS ValorConta4");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON5 AS ValorConta5");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON6 AS ValorConta6");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON7 AS ValorConta7");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON8 AS ValorConta8");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON9 AS ValorConta9");
                consulta.Append(" ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON10 AS ValorConta10");
                consulta.Append("  ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON11 AS ValorConta11");
                consulta.Append("  ,\t\t  TFREINFO_FINA_DFIN_NOVO.VAL_CON12 AS ValorConta12");
                // This column has no AS keyword, but SQL Server accepts a bare alias after the
                // expression, so the reader still finds the
                // NumeroIdentificacaoPeriodoDemonstracaoFinanceira key.
                consulta.Append("  ,         TFREINFO_FINA_DFIN_NOVO.NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira ");
                // Every result row starts from an account detail row. The joins below then attach
                // the chart entry, the language and the document's values.
                consulta.Append("  FROM      TFREDET_CON WITH (NOLOCK) ");
                // The chart is matched on six columns: the account number, the company type, the
                // document type, the statement type, the plan version and the information type.
                consulta.Append("  LEFT JOIN TFREPCON WITH (NOLOCK) ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON ");
                consulta.Append("         AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP  ");
                consulta.Append("         AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM  ");
                consulta.Append("         AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN  ");
                consulta.Append("         AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON  ");
                consulta.Append("         AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                // An inner join to the language table keeps only detail rows whose COD_IDIO exists
                // there.
                consulta.Append("  INNER JOIN TFREIDIO WITH (NOLOCK) ON TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO  ");
                // The document's row is matched to the chart entry on the company type, the
                // document type, the statement type, the information type and the account number.
                // The join compares TFREPCON columns, so a detail row without a chart match
                // carries NULLs there and drops out at this inner join.
                consulta.Append("  INNER JOIN TFREINFO_FINA_DFIN_NOVO WITH (NOLOCK) ON TFREPCON.COD_TIPO_EMP = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_EMP   ");
                consulta.Append(" \t\tAND TFREPCON.COD_TIPO_DOCM       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DOCM   ");
                consulta.Append(" \t\tAND TFREPCON.COD_TIPO_DFIN       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DFIN   ");
                consulta.Append(" \t\tAND TFREPCON.COD_TIPO_INFO_FINA  = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_INFO_FINA  ");
                consulta.Append(" \t\tAND TFREPCON.NUM_CON  = TFREINFO_FINA_DFIN_NOVO.NUM_CON    ");
                consulta.Append(" \t\tAND TFREINFO_FINA_DFIN_NOVO.NUM_SEQ_DOCM  = @NumeroSequencialDocumento ");
                // Company type 4 and document type 5 rows are returned along with the requested
                // company and document types.
                consulta.Append("  WHERE      TFREDET_CON.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4)  ");
                // Together with the company type 4 rule above, this means detail rows for the
                // requested company or type 4, and the requested document or type 5, all qualify.
                consulta.Append("         AND TFREDET_CON.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) ");
                // The plan version is filtered on the detail table. The document's row is tied to
                // it through the chart join, not by comparing a version of its own.
                consulta.Append("         AND TFREDET_CON.NUM_VERS_PCON = @VersaoPlanoContas ");
                // Only account details in the requested language are listed.
                consulta.Append("         AND TFREIDIO.COD_IDIO  =  @Idioma  ");
                // Results are ordered by the chart of accounts' display order.
                consulta.Append(" ORDER BY TFREPCON.NUM_ORDE_CON  ");
                // The final text has five placeholders, one for each parameter added below.
                Database.CreateSqlStringCommand(consulta.ToString());

                // The document number is bound once. It is used only inside the join condition, so
                // it decides which document's values attach to the accounts.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", _codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", _codigoTipoDocumento);
                Database.AddInParameter("@VersaoPlanoContas", _numeroVersaoPlanoContas);
                // The language is bound as an int, taken straight from the _idioma argument.
                Database.AddInParameter("@Idioma", _idioma);

                // The reader is disposed at the end of the using block, before the finally closes
                // the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Rows arrive in TFREPCON.NUM_ORDE_CON order, which is the account display
                    // order, and keep that order in the list.
                    while (dr.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // This uses the same alias-to-property mapping as ListarCompleto. The
                        // aliases here come from AS clauses over three tables, so every key below
                        // must match one of those AS names exactly.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        // This flag comes from TFREPCON in this query. With a chart row that is
                        // present but has IND_CON_FIX NULL, Convert.ToBoolean("") throws
                        // FormatException and the whole call fails.
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        // The account number here is TFREDET_CON.NUM_CON. Because of the join it
                        // equals the chart and document row values.
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        // This description is the only one taken from the document's row in this
                        // query.
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Values are parsed from text. A NULL VAL_CON1 on a matched row gives ""
                        // and throws FormatException.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // The period comes from the document's row. When it is empty,
                        // NumeroIdentificacaoPeriodo keeps whatever value a new entity starts
                        // with.
                        if (!string.IsNullOrEmpty(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());

                        // Each result row of the join becomes one entity, so one account detail
                        // row can appear more than once when it joins to several document rows.
                        informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, with its original stack trace.
                throw;
            }
            finally
            {
                // The connection is closed whether the join query succeeded or threw.
                FecharConexao();
            }

            // The list is returned after the finally block has run.
            return informacaoFinanceiraDemonstracaoFinanceiraList;
        }
        
        /// <summary>
        /// Lista todos os registros da tabela TFREINFO_FINA_DFIN_NOVO 
        /// pelo numero sequencial do documento
        /// </summary>
        /// <returns>IList[InformacaoFinanceiraDemonstracaoFinanceira]</returns>
        public IList<Entidades.InfoFinaDFin> ListarAll(long numeroSequencialDocumento, bool exportacao)
        {
            // This holds the entity for the current row. It is replaced on each pass of the loop.
            InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = null;
            // The list starts empty, so a document with no rows, or with no rows passing the
            // export filter, yields an empty list.
            IList<InfoFinaDFin> informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
            // The try covers building, executing and mapping, so FecharConexao in the finally
            // always runs.
            try
            {
                StringBuilder consulta = new StringBuilder();
                // The select list and the aliases are the same as in ListarCompleto, so the
                // mapping loop below is identical too.
                consulta.Append(" select COD_TIPO_EMP CodigoTipoEmpresa");
                consulta.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                consulta.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                consulta.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                consulta.Append(" ,NUM_CON NumeroConta");
                consulta.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                consulta.Append(" ,NUM_SEQ_DOCM NumeroSequencialDocumento");
                consulta.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin");
                consulta.Append(" ,DESC_CON1  DescricaoConta1");
                consulta.Append(" ,DESC_CON2  DescricaoConta2");
                consulta.Append(" ,DESC_CON3  DescricaoConta3");
                consulta.Append(" ,VAL_CON1  ValorConta1");
                consulta.Append(" ,VAL_CON2  ValorConta2");
                consulta.Append(" ,VAL_CON3  ValorConta3");
                consulta.Append(" ,VAL_CON4  ValorConta4");
                consulta.Append(" ,VAL_CON5  ValorConta5");
                consulta.Append(" ,VAL_CON7  ValorConta7");
                consulta.Append(" ,VAL_CON6  ValorConta6");
                consulta.Append(" ,VAL_CON8  ValorConta8");
                consulta.Append(" ,VAL_CON9  ValorConta9");
                consulta.Append(" ,VAL_CON10 ValorConta10");
                consulta.Append(" ,VAL_CON11 ValorConta11");
                consulta.Append(" ,VAL_CON12 ValorConta12");
                consulta.Append(" ,IND_CON_FIX IndicadorContaFixa");
                consulta.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                consulta.Append(" ,IND_QTE IndicadorQuantidade");
                consulta.Append(" ,IND_DECI IndicadorDecimal");
                consulta.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                consulta.Append(" ,NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira");
                // The whole document is read, across every statement type, information type and
                // period, in no set order.
                consulta.Append(" from TFREINFO_FINA_DFIN_NOVO");
                // Unlike ListarCompleto, this read carries no NOLOCK hint, so it follows the
                // connection's normal isolation level.
                consulta.Append(" where NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                // For export, rows whose first description is NULL, empty or only spaces are left
                // out.
                if (exportacao)
                    consulta.Append(" AND (DESC_CON1 IS NOT NULL AND LTRIM(RTRIM(DESC_CON1)) != '')");
                
                // The command has one placeholder whatever the export flag is, because the export
                // filter compares with a literal '' rather than a parameter.
                Database.CreateSqlStringCommand(consulta.ToString());

                // This is the only parameter. The export branch adds text only.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The reader is disposed before the finally runs.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // There is no ORDER BY, so the list order is whatever order the database
                    // returns the rows in.
                    while (dr.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // The row id is parsed through its text form. NUM_IDT_INFO_FINA_DFIN is
                        // the value Salvar returns from @@Identity, and an empty value would throw
                        // FormatException.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        // The document number is parsed as Int64 to match the long argument bound
                        // as @NumeroSequencialDocumento.
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        // When exportacao is true, the SQL has already excluded blank DESC_CON1
                        // rows, so every entity in an export list has a non-empty DescricaoConta1.
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Each value is parsed from its current-culture text back into a decimal.
                        // A NULL value throws FormatException.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // A row without a period keeps the entity's default
                        // NumeroIdentificacaoPeriodo. This happens for rows Salvar stored with
                        // period 0, because it writes NULL in that case.
                        if (!string.IsNullOrEmpty(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());

                        // The entity is added only after every column has been mapped without
                        // error.
                        informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed after the reader has been disposed.
                FecharConexao();
            }

            // The list is returned after the connection has been closed.
            return informacaoFinanceiraDemonstracaoFinanceiraList;
        }

        /// <summary>
        /// Salvar as infirmações da tabela TFREINFO_FINA_DFIN_NOVO 
        /// </summary>
        /// <returns>Inteiro x</returns>
        public int Salvar(Entidades.InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira)
        {
            // 0 is what the method returns when an insert error was swallowed by the catch below.
            int resultado = 0;

            // The null check sits outside the try, so its exception reaches the caller as thrown
            // and is not rewrapped by the catch below.
            if (informacaoFinanceiraDemonstracaoFinanceira == null)
             {
                 throw new Exception("Parâmetro não pode ser nulo!");
             }

            // The try starts after the null check and wraps both the insert and the identity read,
            // so a failure in either one passes through the message test in the catch.
            try
            {
                // The INSERT is built as a fixed column list followed by a VALUES list of named
                // placeholders.
                StringBuilder instrucao = new StringBuilder();
                // Columns and VALUES placeholders pair by position, so both lists must keep the
                // same order and the same count of 28. NUM_IDT_INFO_FINA_DFIN is not in the list,
                // and the id of the new row is read with @@Identity afterwards.
                instrucao.Append("INSERT INTO TFREINFO_FINA_DFIN_NOVO (");
                instrucao.Append("COD_TIPO_EMP ");
                instrucao.Append(",COD_TIPO_DOCM ");
                instrucao.Append(",COD_TIPO_DFIN ");
                instrucao.Append(",NUM_VERS_PCON ");
                instrucao.Append(",NUM_CON ");
                instrucao.Append(",COD_TIPO_INFO_FINA ");
                instrucao.Append(",NUM_SEQ_DOCM ");
                instrucao.Append(",DESC_CON1 ");
                instrucao.Append(",DESC_CON2 ");
                instrucao.Append(",DESC_CON3 ");
                instrucao.Append(",VAL_CON1 ");
                instrucao.Append(",VAL_CON2 ");
                instrucao.Append(",VAL_CON3 ");
                instrucao.Append(",VAL_CON4 ");
                instrucao.Append(",VAL_CON5 ");
                instrucao.Append(",VAL_CON6 ");
                instrucao.Append(",VAL_CON7 ");
                instrucao.Append(",VAL_CON8 ");
                instrucao.Append(",VAL_CON9 ");
                instrucao.Append(",VAL_CON10 ");
                instrucao.Append(",VAL_CON11 ");
                instrucao.Append(",VAL_CON12 ");
                instrucao.Append(",IND_CON_FIX ");
                instrucao.Append(",NUM_ORDE_CON ");
                instrucao.Append(",IND_QTE ");
                instrucao.Append(",IND_DECI ");
                instrucao.Append(",IND_VALD_NIV");
                instrucao.Append(",NUM_IDT_PERI_DFIN");
                // The VALUES list starts here. Its Nth placeholder fills the Nth column above, so
                // a column added to one list needs a placeholder at the same position in the
                // other.
                instrucao.Append(") VALUES(");
                instrucao.Append("@CodigoTipoEmpresa, ");
                instrucao.Append("@CodigoTipoDocumento, ");
                instrucao.Append("@CodigoTipoDemonstracaoFinanceira, ");
                instrucao.Append("@NumeroVersaoPlanoConta, ");
                instrucao.Append("@NumeroConta, ");
                instrucao.Append("@CodigoTipoInformacaoFinanceira, ");
                instrucao.Append("@NumeroSequencialDocumento, ");
                instrucao.Append("@DescricaoConta1, ");
                instrucao.Append("@DescricaoConta2, ");
                instrucao.Append("@DescricaoConta3, ");
                instrucao.Append("@ValorConta1, ");
                instrucao.Append("@ValorConta2, ");
                instrucao.Append("@ValorConta3, ");
                instrucao.Append("@ValorConta4, ");
                instrucao.Append("@ValorConta5, ");
                instrucao.Append("@ValorConta6, ");
                instrucao.Append("@ValorConta7, ");
                instrucao.Append("@ValorConta8, ");
                instrucao.Append("@ValorConta9, ");
                instrucao.Append("@ValorConta10, ");
                instrucao.Append("@ValorConta11, ");
                instrucao.Append("@ValorConta12, ");
                instrucao.Append("@IndicadorContaFixa, ");
                instrucao.Append("@NumeroOrdemConta, ");
                instrucao.Append("@IndicadorQuantidade, ");
                instrucao.Append("@IndicadorDecimal, ");
                instrucao.Append("@IndicadorValidacaoNivel, ");
                // This is the last placeholder, so it has no trailing comma. It fills
                // NUM_IDT_PERI_DFIN, which is either the period or NULL, as chosen below.
                instrucao.Append("@NumeroIdentificacaoPeriodoDFin");
                instrucao.Append(")");
                // All 28 parameters below attach to this insert command. They are added after the
                // text exists and before ExecuteNonQuery runs.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // The parameters are added in an order different from the placeholders, which
                // works because each one is matched by its name.
                Database.AddInParameter("@NumeroSequencialDocumento", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento);
                // The statement type, the plan version and the information type are bound as the
                // strings held on VersaoPlanoConta. They are not parsed to numbers here.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                // The account number is bound as text, just as the readers store it.
                Database.AddInParameter("@NumeroConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                // The descriptions are bound straight from the entity, with no trimming or length
                // check in this method.
                Database.AddInParameter("@DescricaoConta1", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1);
                Database.AddInParameter("@DescricaoConta2", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2);
                Database.AddInParameter("@DescricaoConta3", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3);
                // The twelve values are bound as the entity's decimals, in the same VAL_CON1 to
                // VAL_CON12 order as the column list.
                Database.AddInParameter("@ValorConta1", informacaoFinanceiraDemonstracaoFinanceira.ValorConta1);
                Database.AddInParameter("@ValorConta2", informacaoFinanceiraDemonstracaoFinanceira.ValorConta2);
                Database.AddInParameter("@ValorConta3", informacaoFinanceiraDemonstracaoFinanceira.ValorConta3);
                Database.AddInParameter("@ValorConta4", informacaoFinanceiraDemonstracaoFinanceira.ValorConta4);
                Database.AddInParameter("@ValorConta5", informacaoFinanceiraDemonstracaoFinanceira.ValorConta5);
                Database.AddInParameter("@ValorConta6", informacaoFinanceiraDemonstracaoFinanceira.ValorConta6);
                Database.AddInParameter("@ValorConta7", informacaoFinanceiraDemonstracaoFinanceira.ValorConta7);
                Database.AddInParameter("@ValorConta8", informacaoFinanceiraDemonstracaoFinanceira.ValorConta8);
                Database.AddInParameter("@ValorConta9", informacaoFinanceiraDemonstracaoFinanceira.ValorConta9);
                Database.AddInParameter("@ValorConta10", informacaoFinanceiraDemonstracaoFinanceira.ValorConta10);
                Database.AddInParameter("@ValorConta11", informacaoFinanceiraDemonstracaoFinanceira.ValorConta11);
                Database.AddInParameter("@ValorConta12", informacaoFinanceiraDemonstracaoFinanceira.ValorConta12);
                // The indicators come from the entity's PlanoConta, so a row stores its own copy
                // of the chart flags at insert time. Atualizar does not change them later.
                Database.AddInParameter("@IndicadorContaFixa", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa);
                Database.AddInParameter("@NumeroOrdemConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta);
                Database.AddInParameter("@IndicadorQuantidade", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade);
                Database.AddInParameter("@IndicadorDecimal", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal);
                Database.AddInParameter("@IndicadorValidacaoNivel", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel);
                // A period of 0 is stored as NULL in NUM_IDT_PERI_DFIN, not as 0. The readers
                // leave NumeroIdentificacaoPeriodo untouched when that column is empty.
                if (informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo != 0)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                else
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", DBNull.Value);

                // The insert must run before @@Identity is read. An insert that fails here skips
                // the identity read and goes straight to the catch.
                Database.ExecuteNonQuery();

                // The id of the new row is read with @@Identity and parsed as an int. That id
                // becomes the return value.
                Database.CreateSqlStringCommand("Select @@Identity");
                // @@Identity is per session, so this second command must run on the same
                // connection as the insert. A NULL identity comes back as DBNull, whose ToString()
                // is "", and int.Parse then throws FormatException. That error has neither key
                // message, so it is rethrown with the "Erro na carga dados: " prefix.
                resultado = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Errors whose message mentions a missing primary key value, or the foreign key to
                // TFREPCON, are swallowed. In that case the method returns 0 and inserts nothing.
                // Every other error is rethrown as a new Exception whose message starts with "Erro
                // na carga dados: ".
                if (ex.Message.IndexOf("primary key value does not exist") == -1
                    && ex.Message.IndexOf("Foreign key constraint name = FK01_TFREINFO_FINA_DFIN_NOVO_TFREPCON") == -1)
                    throw new Exception("Erro na carga dados: " + ex.Message.Trim());
            }
            finally
            {
                // The connection is closed after both the insert and the identity read, or after
                // whichever of them failed.
                FecharConexao();
            }

            // The result is the new id, or 0 when one of the two key errors was swallowed. For
            // example, an insert rejected by the TFREPCON foreign key leaves resultado at 0, the
            // catch stays silent, and 0 is returned.
            return resultado;
        }
        /// <summary>
        /// Atualizar as informações da tabela TFREINFO_FINA_DFIN_NOVO
        /// </summary>
        public void Atualizar(InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira)
        {
            // The null check runs before the try, so its exception skips the finally, and no
            // connection is touched.
            if (informacaoFinanceiraDemonstracaoFinanceira == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // Everything from building the text to executing it sits inside the try, so
            // FecharConexao always runs afterwards.
            try
            {
                // A new builder holds the UPDATE. Its SET list writes all three descriptions and
                // all twelve values at once.
                StringBuilder Instrucao = new StringBuilder();
                // Only descriptions and values are written. Key fields and account indicators keep
                // the values they had when the row was inserted.
                Instrucao.Append("UPDATE TFREINFO_FINA_DFIN_NOVO SET ");
                // Every description and every value is overwritten with the entity's current
                // value, so callers must load the row first if they mean to change only some
                // fields.
                Instrucao.Append("DESC_CON1 = @DescricaoConta1 ");
                Instrucao.Append(",DESC_CON2 = @DescricaoConta2 ");
                Instrucao.Append(",DESC_CON3 = @DescricaoConta3 ");
                Instrucao.Append(",VAL_CON1 = @ValorConta1 ");
                Instrucao.Append(",VAL_CON2 = @ValorConta2 ");
                Instrucao.Append(",VAL_CON3 = @ValorConta3 ");
                Instrucao.Append(",VAL_CON4 = @ValorConta4 ");
                Instrucao.Append(",VAL_CON5 = @ValorConta5 ");
                Instrucao.Append(",VAL_CON6 = @ValorConta6 ");
                Instrucao.Append(",VAL_CON7 = @ValorConta7 ");
                Instrucao.Append(",VAL_CON8 = @ValorConta8 ");
                Instrucao.Append(",VAL_CON9 = @ValorConta9 ");
                Instrucao.Append(",VAL_CON10 = @ValorConta10 ");
                Instrucao.Append(",VAL_CON11 = @ValorConta11 ");
                Instrucao.Append(",VAL_CON12 = @ValorConta12 ");
                // The WHERE uses the account key fields only, never NUM_IDT_INFO_FINA_DFIN. Every
                // row matching the key is updated.
                Instrucao.Append("WHERE ");
                Instrucao.Append("COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                Instrucao.Append("COD_TIPO_DOCM = @CodigoTipoDocumento AND ");
                Instrucao.Append("COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                Instrucao.Append("NUM_VERS_PCON = @NumeroVersaoPlanoConta AND ");
                Instrucao.Append("NUM_CON = @NumeroConta AND ");
                Instrucao.Append("COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira AND ");
                Instrucao.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // DVA rows are matched by period as well as by account key, because one account
                // has a row for each period. For other statements the key without the period
                // identifies the row. CodigoTipoDemonstracaoFinanceira must be a numeric string,
                // or Convert.ToInt32 throws.
                if (Convert.ToInt32(informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    Instrucao.Append("AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodoDFin ");

                // Both the SET and the WHERE placeholders bind to this one command.
                Database.CreateSqlStringCommand(Instrucao.ToString());

                // The key parameters come from the same nested entity paths that Salvar reads, so
                // an entity loaded by any of the readers can be passed back unchanged.
                Database.AddInParameter("@NumeroSequencialDocumento", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                // The descriptions and values below fill the SET placeholders. Each is bound by
                // name.
                Database.AddInParameter("@DescricaoConta1", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1);
                Database.AddInParameter("@DescricaoConta2", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2);
                Database.AddInParameter("@DescricaoConta3", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3);
                Database.AddInParameter("@ValorConta1", informacaoFinanceiraDemonstracaoFinanceira.ValorConta1);
                Database.AddInParameter("@ValorConta2", informacaoFinanceiraDemonstracaoFinanceira.ValorConta2);
                Database.AddInParameter("@ValorConta3", informacaoFinanceiraDemonstracaoFinanceira.ValorConta3);
                Database.AddInParameter("@ValorConta4", informacaoFinanceiraDemonstracaoFinanceira.ValorConta4);
                Database.AddInParameter("@ValorConta5", informacaoFinanceiraDemonstracaoFinanceira.ValorConta5);
                Database.AddInParameter("@ValorConta6", informacaoFinanceiraDemonstracaoFinanceira.ValorConta6);
                Database.AddInParameter("@ValorConta7", informacaoFinanceiraDemonstracaoFinanceira.ValorConta7);
                Database.AddInParameter("@ValorConta8", informacaoFinanceiraDemonstracaoFinanceira.ValorConta8);
                Database.AddInParameter("@ValorConta9", informacaoFinanceiraDemonstracaoFinanceira.ValorConta9);
                Database.AddInParameter("@ValorConta10", informacaoFinanceiraDemonstracaoFinanceira.ValorConta10);
                Database.AddInParameter("@ValorConta11", informacaoFinanceiraDemonstracaoFinanceira.ValorConta11);
                // This is the last of the fifteen SET parameters. The period parameter, bound only
                // for DVA, comes next.
                Database.AddInParameter("@ValorConta12", informacaoFinanceiraDemonstracaoFinanceira.ValorConta12);

                // The period parameter is added under the same condition as its placeholder at
                // 635, so the two must change together.
                if (Convert.ToInt32(informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);

                // The number of rows changed is not read, so an update that matches no row ends
                // without error. For a DVA entity with period 0, Salvar stored NULL, and
                // NUM_IDT_PERI_DFIN = 0 is never true against NULL, so such a row is not matched.
                Database.ExecuteNonQuery();
                Database.CreateSqlStringCommand("Select @@Identity");
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, with its original stack trace.
                throw;
            }
            finally
            {
                // The connection is closed on both success and failure.
                FecharConexao();
            }
        }

        /// <summary>
        /// Excluir todos os registros da tabela TFREINFO_FINA_DFIN_NOVO pelo sequencial
        /// </summary>
        public void Excluir(long NumeroSequencialDocumento, string CodigoTipoInformacaoFinanceira, string CodigoTipoDemonstracaoFinanceira)
        {
            // The delete runs inside a try whose bare catch rethrows, so the only added step is
            // the FecharConexao call in the finally.
            try
            {
                StringBuilder Instrucao = new StringBuilder();
                // Rows are removed outright. For example, Excluir(10, "0", "") deletes every row
                // of document 10, while Excluir(10, "1", "2") deletes only rows with
                // COD_TIPO_INFO_FINA 1 and COD_TIPO_DFIN 2.
                Instrucao.Append("DELETE FROM TFREINFO_FINA_DFIN_NOVO ");
                // The document filter is always present, so no call can delete rows of other
                // documents.
                Instrucao.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // The strings "0" and "" both mean "no filter" for the information type. Passing
                // them widens the delete to every row of the document.
                if (CodigoTipoInformacaoFinanceira != "0" && CodigoTipoInformacaoFinanceira != string.Empty)
                    Instrucao.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                // The same rule applies to the statement type: with both filters off, all rows of
                // the document are deleted.
                if (CodigoTipoDemonstracaoFinanceira != "0" && CodigoTipoDemonstracaoFinanceira != string.Empty)
                    Instrucao.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");

                // The text holds one, two or three placeholders, depending on which filters were
                // kept.
                Database.CreateSqlStringCommand(Instrucao.ToString());

                // The document number is always bound, matching its unconditional placeholder.
                Database.AddInParameter("@NumeroSequencialDocumento", NumeroSequencialDocumento);
                // The parameters follow the same conditions as the placeholders above, so the two
                // must stay in step.
                if (CodigoTipoInformacaoFinanceira != "0" && CodigoTipoInformacaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);
                // This repeats the statement type test used for the text, so the parameter exists
                // exactly when its placeholder does.
                if (CodigoTipoDemonstracaoFinanceira != "0" && CodigoTipoDemonstracaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", CodigoTipoDemonstracaoFinanceira);

                // ExecuteNonQuery returns the number of deleted rows, but it is not kept, so
                // deleting nothing is not reported.
                Database.ExecuteNonQuery();
            }
            catch { throw; }
            finally { FecharConexao(); }
        }

        /// <summary>
        /// Seleciona as informações da tabela TFREINFO_FINA_DFIN_NOVO
        /// </summary>
        /// <returns>InformacaoFinanceiraDemonstracaoFinanceira</returns>
        public Entidades.InfoFinaDFin Selecionar(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira,
            string numeroVersaoPlanoConta, string numeroConta, string codigoTipoInformacaoFinanceira, string numeroIdentificacaoPeriodo, long codigoIdioma)
        {
            // This stays null unless the reader returns a row, so callers must handle a null
            // result.
            InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = null;

            // The try covers building, executing and mapping, with FecharConexao in the finally.
            try
            {
                StringBuilder instrucao = new StringBuilder();
                // The select list and aliases are the same as in the list methods, so the same
                // mapping code applies.
                instrucao.Append(" SELECT COD_TIPO_EMP CodigoTipoEmpresa");
                instrucao.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                instrucao.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                instrucao.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                instrucao.Append(" ,NUM_CON NumeroConta");
                instrucao.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                instrucao.Append(" ,NUM_SEQ_DOCM NumeroSequencialDocumento");
                instrucao.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin");
                instrucao.Append(" ,DESC_CON1  DescricaoConta1");
                instrucao.Append(" ,DESC_CON2  DescricaoConta2");
                instrucao.Append(" ,DESC_CON3  DescricaoConta3");
                instrucao.Append(" ,VAL_CON1  ValorConta1");
                instrucao.Append(" ,VAL_CON2  ValorConta2");
                instrucao.Append(" ,VAL_CON3  ValorConta3");
                instrucao.Append(" ,VAL_CON4  ValorConta4");
                instrucao.Append(" ,VAL_CON5  ValorConta5");
                instrucao.Append(" ,VAL_CON7  ValorConta7");
                instrucao.Append(" ,VAL_CON6  ValorConta6");
                instrucao.Append(" ,VAL_CON8  ValorConta8");
                instrucao.Append(" ,VAL_CON9  ValorConta9");
                instrucao.Append(" ,VAL_CON10 ValorConta10");
                instrucao.Append(" ,VAL_CON11 ValorConta11");
                instrucao.Append(" ,VAL_CON12 ValorConta12");
                instrucao.Append(" ,IND_CON_FIX IndicadorContaFixa");
                instrucao.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                instrucao.Append(" ,IND_QTE IndicadorQuantidade");
                instrucao.Append(" ,IND_DECI IndicadorDecimal");
                instrucao.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                instrucao.Append(" ,NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira");
                instrucao.Append(" from TFREINFO_FINA_DFIN_NOVO");
                // The first condition always ends with "and", and it is followed by either of the
                // statement type fragments, which both end in AND too.
                instrucao.Append(" where NUM_SEQ_DOCM = @NumeroSequencialDocumento and");
                // 99 covers types 6 and 7. @CodigoTipoDemonstracaoFinanceira is added as a
                // parameter at 765 even when the text has no placeholder for it.
                if (codigoTipoDemonstracaoFinanceira != "99")
                    instrucao.Append(" COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    instrucao.Append(" COD_TIPO_DFIN IN(6, 7) AND ");
                // A period filter is used only for DVA. codigoTipoDemonstracaoFinanceira must be
                // numeric, or Convert.ToInt32 throws before the query runs.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    instrucao.Append(" NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");
                // The plan version is matched exactly, unlike the type codes that follow, which
                // also accept a fixed shared value.
                instrucao.Append(" NUM_VERS_PCON = @VersaoPlanoConta AND ");
                // Company type 4, document type 5 and information type 3 rows match along with the
                // requested values.
                instrucao.Append(" COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                // For example, a call with document type 2 matches rows of type 2 or 5.
                instrucao.Append(" COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");
                instrucao.Append(" COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // Ordering by display order decides which row is taken when several rows match,
                // for example a requested-company row and a company type 4 row.
                instrucao.Append(" ORDER BY NUM_ORDE_CON ");
                // The text has six or seven placeholders, depending on the DVA branch.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // The document number is bound as the long argument.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                // The period is bound as the string argument, only when the DVA placeholder was
                // written. The test is the same as the one that built the text.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);
                // The remaining four parameters are always bound, matching their unconditional
                // placeholders.
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                // numeroConta and codigoIdioma do not appear in this query, so the first row found
                // can belong to any account that passes the other filters.
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // The reader is disposed before the finally closes the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row, by display order, is returned. The result is null when
                    // no row matches.
                    if (dr.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // The mapping is the same as in the list methods. A NULL in any converted
                        // column throws FormatException and the call fails instead of returning a
                        // partial entity.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        // The statement type is stored as text. When "99" was requested, this
                        // holds the row's actual 6 or 7, not 99.
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        // A NULL description becomes "" because DBNull.ToString() is empty.
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Values are parsed from current-culture text back to decimal.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // The period is set only when the column is not empty, so a non-DVA row
                        // stored with NULL keeps the entity's default.
                        if (!string.IsNullOrEmpty( dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed after the reader has been disposed.
                FecharConexao();
            }

            // This returns the mapped entity, or null when the reader found no row.
            return informacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Selecionar a lista de contas de acordo com a consolidacao
        /// </summary>
        /// <returns>InformacaoFinanceiraDemonstracaoFinanceira</returns>
        public Entidades.InfoFinaDFin Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string codigoTipoEmpresa,
            string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira,
            string numeroConta)
        {
            // This stays null unless a row is found.
            InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = null;

            // The try wraps everything so that the finally always runs FecharConexao.
            try
            {
                StringBuilder instrucao = new StringBuilder();
                // The select list and aliases are the same as in the other overload.
                instrucao.Append(" SELECT COD_TIPO_EMP CodigoTipoEmpresa");
                instrucao.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                instrucao.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                instrucao.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                instrucao.Append(" ,NUM_CON NumeroConta");
                instrucao.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                instrucao.Append(" ,NUM_SEQ_DOCM NumeroSequencialDocumento");
                instrucao.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin");
                instrucao.Append(" ,DESC_CON1  DescricaoConta1");
                instrucao.Append(" ,DESC_CON2  DescricaoConta2");
                instrucao.Append(" ,DESC_CON3  DescricaoConta3");
                instrucao.Append(" ,VAL_CON1  ValorConta1");
                instrucao.Append(" ,VAL_CON2  ValorConta2");
                instrucao.Append(" ,VAL_CON3  ValorConta3");
                instrucao.Append(" ,VAL_CON4  ValorConta4");
                instrucao.Append(" ,VAL_CON5  ValorConta5");
                instrucao.Append(" ,VAL_CON7  ValorConta7");
                instrucao.Append(" ,VAL_CON6  ValorConta6");
                instrucao.Append(" ,VAL_CON8  ValorConta8");
                instrucao.Append(" ,VAL_CON9  ValorConta9");
                instrucao.Append(" ,VAL_CON10 ValorConta10");
                instrucao.Append(" ,VAL_CON11 ValorConta11");
                instrucao.Append(" ,VAL_CON12 ValorConta12");
                instrucao.Append(" ,IND_CON_FIX IndicadorContaFixa");
                instrucao.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                instrucao.Append(" ,IND_QTE IndicadorQuantidade");
                instrucao.Append(" ,IND_DECI IndicadorDecimal");
                instrucao.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                instrucao.Append(" ,NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira");
                instrucao.Append(" from TFREINFO_FINA_DFIN_NOVO");
                // The document number here is a string argument, bound as text, and compared with
                // NUM_SEQ_DOCM.
                instrucao.Append(" where NUM_SEQ_DOCM = @NumeroSequencialDocumento and");
                // Same filters as the overload above, narrowed to one account number. The codes
                // are passed as strings.
                if (codigoTipoDemonstracaoFinanceira != "99")
                    instrucao.Append(" COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    instrucao.Append(" COD_TIPO_DFIN IN(6, 7) AND ");
                // Convert.ToInt32 parses codigoTipoDemonstracaoFinanceira here. A non-numeric or
                // null-free empty string throws FormatException before any SQL runs, and the catch
                // rethrows it.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    instrucao.Append(" NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo AND ");
                instrucao.Append(" NUM_VERS_PCON = @VersaoPlanoConta AND ");
                instrucao.Append(" COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                instrucao.Append(" COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");
                instrucao.Append(" COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) AND ");
                // This account filter has no AND after it, so it must stay the last condition
                // before ORDER BY.
                instrucao.Append(" NUM_CON = @NumeroConta ");
                instrucao.Append(" ORDER BY NUM_ORDE_CON ");
                // The text has eight or nine placeholders. The period placeholder is present only
                // for DVA.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // Every argument of this overload is a string, so each is bound as text.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                // This is the same DVA test as the one that wrote the period placeholder, so the
                // two stay in step.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // The account number parameter matches the NUM_CON placeholder. Together with the
                // other filters it narrows the result to one account.
                Database.AddInParameter("@NumeroConta", numeroConta);

                // The reader is disposed at the end of the block.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is returned, or null when there is none.
                    if (dr.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // The mapping is the same as in the other readers. A NULL in a converted
                        // column throws FormatException.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        // The account number read back equals numeroConta, because the query
                        // filtered on it.
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Values are parsed from current-culture text back to decimal.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // The period is set only when NUM_IDT_PERI_DFIN is not NULL.
                        if (!string.IsNullOrEmpty(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed on every path.
                FecharConexao();
            }

            // This returns the entity, or null when nothing matched.
            return informacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Retorna se o documento possui valores na demonstracao e periodo informados
        /// </summary>
        /// <returns>True/False</returns>
        public bool ExisteValorDemonstracaoPeriodo(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int numeroVersaoPlanoConta,
            int codigoTipoInformacaoFinanceira, int codigoTipoDemonstracaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // The method stays false unless the query returns a nonzero total.
            bool retorno = false;

            // The whole check runs in one try. Its only outcomes are true, false, or an exception
            // rethrown from the catch.
            try
            {
                StringBuilder instrucao = new StringBuilder();
                // The query always produces a single column named SomaConta. Only the expression
                // inside it changes with the statement type and the period.
                instrucao.Append("SELECT ");
                // For DVA statements all twelve value columns are summed whatever period is
                // passed, because DVA rows carry their period in NUM_IDT_PERI_DFIN. The period is
                // filtered further down instead of being picked out as a column.
                if (codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DVA))
                    instrucao.Append("SUM (ABS(VAL_CON1) + ABS(VAL_CON2) + ABS(VAL_CON3) + ABS(VAL_CON4) + ABS(VAL_CON5) + ABS(VAL_CON6) + ABS(VAL_CON7) + ABS(VAL_CON8) + ABS(VAL_CON9) + ABS(VAL_CON10) + ABS(VAL_CON11) + ABS(VAL_CON12)) SomaConta ");
                else
                {
                    // For every other statement the period number picks the column to test: period
                    // 3 becomes SUM(ABS(VAL_CON3)). Zero or any number outside 1 to 12 falls to
                    // the default and sums all twelve columns.
                    switch (numeroIdentificacaoPeriodo)
                    {
                        case 1:
                            // ABS keeps opposite values from cancelling. Two rows of +5 and -5 sum
                            // to 10, so the period still counts as filled; without ABS they would
                            // sum to 0 and read as empty.
                            instrucao.Append("SUM (ABS(VAL_CON1)) SomaConta ");
                            break;
                        // The cases from 2 to 12 follow the same pattern as case 1: period N tests
                        // VAL_CONN alone.
                        case 2:
                            instrucao.Append("SUM (ABS(VAL_CON2)) SomaConta ");
                            break;
                        case 3:
                            instrucao.Append("SUM (ABS(VAL_CON3)) SomaConta ");
                            break;
                        case 4:
                            instrucao.Append("SUM (ABS(VAL_CON4)) SomaConta ");
                            break;
                        case 5:
                            instrucao.Append("SUM (ABS(VAL_CON5)) SomaConta ");
                            break;
                        case 6:
                            instrucao.Append("SUM (ABS(VAL_CON6)) SomaConta ");
                            break;
                        case 7:
                            instrucao.Append("SUM (ABS(VAL_CON7)) SomaConta ");
                            break;
                        case 8:
                            instrucao.Append("SUM (ABS(VAL_CON8)) SomaConta ");
                            break;
                        case 9:
                            instrucao.Append("SUM (ABS(VAL_CON9)) SomaConta ");
                            break;
                        case 10:
                            instrucao.Append("SUM (ABS(VAL_CON10)) SomaConta ");
                            break;
                        case 11:
                            instrucao.Append("SUM (ABS(VAL_CON11)) SomaConta ");
                            break;
                        case 12:
                            instrucao.Append("SUM (ABS(VAL_CON12)) SomaConta ");
                            break;
                        // For example, a non-DVA call with period 0 or 13 tests all twelve
                        // columns, so it answers true when any period of the document has a value.
                        default:
                            instrucao.Append("SUM (ABS(VAL_CON1) + ABS(VAL_CON2) + ABS(VAL_CON3) + ABS(VAL_CON4) + ABS(VAL_CON5) + ABS(VAL_CON6) + ABS(VAL_CON7) + ABS(VAL_CON8) + ABS(VAL_CON9) + ABS(VAL_CON10) + ABS(VAL_CON11) + ABS(VAL_CON12)) SomaConta ");
                            break;
                    }
                }
                // The filters below use exact equality on the company, document and information
                // types, unlike the Selecionar overloads, which also accept 4, 5 and 3.
                instrucao.Append("FROM TFREINFO_FINA_DFIN_NOVO ");
                // The document filter starts the WHERE. Each following fragment begins with AND,
                // so they can be appended in any order.
                instrucao.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                instrucao.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresa ");
                instrucao.Append("AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                instrucao.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                instrucao.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                // 99 stands for statement types 6 and 7 together. In that case no
                // @CodigoTipoDemonstracaoFinanceira placeholder is written, and the parameter is
                // only added when the placeholder exists, at 1088.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                {
                    // This statement type placeholder pairs with the guarded parameter further
                    // down.
                    instrucao.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                    // Cash flow statements leave out every account whose number contains "3.99."
                    // anywhere. CHARINDEX matches the text at any position, not only at the start.
                    if (codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC))
                        instrucao.Append("AND charindex('3.99.', NUM_CON) = 0 ");
                }
                else
                {
                    // With QuadroDiversos, rows of types 6 and 7 are summed together, and neither
                    // the DFC nor the DVA condition can apply.
                    instrucao.Append("AND COD_TIPO_DFIN IN (6, 7) ");
                }
                // The period filter applies only to DVA and only when a period is given. With
                // period 0 every DVA period of the document is counted.
                if (codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DVA) && numeroIdentificacaoPeriodo != 0)
                    instrucao.Append("AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");

                // The text holds five to seven placeholders, depending on the statement type and
                // the period.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // The first five parameters are bound unconditionally, matching the five fixed
                // filters.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // This is the same test as the text branch, so the statement type parameter exists
                // exactly when its placeholder does.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                // This is the same DVA-and-nonzero test as the text, so the period parameter stays
                // in step with its placeholder.
                if (codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DVA) && numeroIdentificacaoPeriodo != 0)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                // The reader is disposed before the finally closes the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // SUM without GROUP BY always returns exactly one row, even when no rows
                    // match, so this Read succeeds and the empty case shows up as DBNull in
                    // SomaConta.
                    if (dr.Read())
                    {
                        // The total starts at 0 so that an empty aggregate counts as "no values".
                        decimal qtdConta = 0;
                        // SUM over no rows, or over rows where every value is NULL, comes back as
                        // DBNull. Its ToString() is empty, so the total stays 0 and the method
                        // answers false.
                        if (!string.IsNullOrEmpty(dr["SomaConta"].ToString()))
                            qtdConta = Convert.ToDecimal(dr["SomaConta"].ToString());

                        // Any nonzero total means at least one value was filled. Because of ABS
                        // the total can never be negative.
                        if (qtdConta != 0)
                            retorno = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed whatever the outcome.
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Seleciona a ifnormacao pelo NumeroSequinal
        /// </summary>
        /// <returns>InformcaoFinanceiraDemostracaoFnanceira</returns>
        public Entidades.InfoFinaDFin Selecionar(long numeroSequencialDocumento, int numeroIdentificadorInfoFinaDfin)
        {
            // This stays null unless the id and the document number match a row.
            InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = null;

            // The try wraps building, executing and mapping. The finally closes the connection.
            try
            {
                StringBuilder instrucao = new StringBuilder();
                // The select list and aliases are the same as in the other readers, so the same
                // mapping follows.
                instrucao.Append(" select COD_TIPO_EMP CodigoTipoEmpresa");
                instrucao.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                instrucao.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                instrucao.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                instrucao.Append(" ,NUM_CON NumeroConta");
                instrucao.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                instrucao.Append(" ,NUM_SEQ_DOCM NumeroSequencialDocumento");
                instrucao.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin");
                instrucao.Append(" ,DESC_CON1  DescricaoConta1");
                instrucao.Append(" ,DESC_CON2  DescricaoConta2");
                instrucao.Append(" ,DESC_CON3  DescricaoConta3");
                instrucao.Append(" ,VAL_CON1  ValorConta1");
                instrucao.Append(" ,VAL_CON2  ValorConta2");
                instrucao.Append(" ,VAL_CON3  ValorConta3");
                instrucao.Append(" ,VAL_CON4  ValorConta4");
                instrucao.Append(" ,VAL_CON5  ValorConta5");
                instrucao.Append(" ,VAL_CON7  ValorConta7");
                instrucao.Append(" ,VAL_CON6  ValorConta6");
                instrucao.Append(" ,VAL_CON8  ValorConta8");
                instrucao.Append(" ,VAL_CON9  ValorConta9");
                instrucao.Append(" ,VAL_CON10 ValorConta10");
                instrucao.Append(" ,VAL_CON11 ValorConta11");
                instrucao.Append(" ,VAL_CON12 ValorConta12");
                instrucao.Append(" ,IND_CON_FIX IndicadorContaFixa");
                instrucao.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                instrucao.Append(" ,IND_QTE IndicadorQuantidade");
                instrucao.Append(" ,IND_DECI IndicadorDecimal");
                instrucao.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                instrucao.Append(" ,NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira");
                instrucao.Append(" from TFREINFO_FINA_DFIN_NOVO");
                // The row id is paired with the document number, so an id from another document
                // finds nothing and the method returns null.
                instrucao.Append(" where NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                instrucao.Append(" AND NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInfoFinaDFin");

                // The text has two placeholders, both bound below.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // The document number and the row id are bound by name, as a long and an int.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificadorInfoFinaDFin", numeroIdentificadorInfoFinaDfin);

                // The reader is disposed at the end of the block, before FecharConexao.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read. If more than one row matched, the rest would be
                    // ignored.
                    if (dr.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // The id read back equals the numeroIdentificadorInfoFinaDfin that was
                        // passed, because the query filtered on it.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        // The statement type is kept as text, so a caller that passes this entity
                        // to Atualizar has it converted back with Convert.ToInt32.
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        // A NULL description becomes "" rather than null.
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Values are parsed from text. A NULL value throws FormatException.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // For a DVA row this fills the period Atualizar needs to match the row.
                        if (!string.IsNullOrEmpty(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed on every path.
                FecharConexao();
            }

            // This returns the entity, or null when the id does not belong to the document.
            return informacaoFinanceiraDemonstracaoFinanceira;
        }

        /// <summary>
        /// Exclui valores referente a coluna 
        /// </summary>
        public void ExcluirDadosColuna(long NumeroSequencialDocumento, string CodigoTipoInformacaoFinanceira, int NumeroIdentificacaoPeriodo)
        {
            // The existence check, the update and the optional delete all run in one try, so a
            // failure in any of them skips the rest and still reaches FecharConexao.
            try
            {
                StringBuilder Instrucao = new StringBuilder();
                // This select only checks that the document has at least one row, for the given
                // information type when one is passed. The update and delete run only when
                // dr.Read() finds a row.
                Instrucao.Append("SELECT NUM_IDT_INFO_FINA_DFIN ");
                // Only the id is selected, because the reader is used just to learn whether a row
                // exists.
                Instrucao.Append("FROM TFREINFO_FINA_DFIN_NOVO ");
                Instrucao.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // An empty string means every information type. The same test guards the matching
                // parameter, so the placeholder and the value appear together.
                if (CodigoTipoInformacaoFinanceira != string.Empty)
                    Instrucao.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                // This command is replaced by the UPDATE once a row is found. Its parameters
                // belong to this select only.
                Database.CreateSqlStringCommand(Instrucao.ToString());

                // The document number is bound under its plain name here. The later statements use
                // numbered names instead.
                Database.AddInParameter("@NumeroSequencialDocumento", NumeroSequencialDocumento);
                if (CodigoTipoInformacaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);

                // The reader opened here is still open while the update and delete below are built
                // and run.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // If the document has no rows, or none of the given type, nothing is updated
                    // or deleted, and the method returns without an error.
                    if (dr.Read())
                    {
                        // A new builder replaces the select text, so the UPDATE starts from empty.
                        Instrucao = new StringBuilder();

                        Instrucao.Append("UPDATE TFREINFO_FINA_DFIN_NOVO SET ");
                        // Period 0 zeroes all twelve value columns. Periods 1 to 12 zero only the
                        // matching column, so period 4 sets VAL_CON4 = 0 and leaves the other
                        // eleven as they are.
                        if (NumeroIdentificacaoPeriodo == 0)
                        {
                            // Each item except the last ends with a comma. VAL_CON12 has none, so
                            // the WHERE that follows directly forms valid SQL.
                            Instrucao.Append("VAL_CON1  = 0, ");
                            Instrucao.Append("VAL_CON2  = 0, ");
                            Instrucao.Append("VAL_CON3  = 0, ");
                            Instrucao.Append("VAL_CON4  = 0, ");
                            Instrucao.Append("VAL_CON5  = 0, ");
                            Instrucao.Append("VAL_CON6  = 0, ");
                            Instrucao.Append("VAL_CON7  = 0, ");
                            Instrucao.Append("VAL_CON8  = 0, ");
                            Instrucao.Append("VAL_CON9  = 0, ");
                            Instrucao.Append("VAL_CON10 = 0, ");
                            Instrucao.Append("VAL_CON11 = 0, ");
                            Instrucao.Append("VAL_CON12 = 0 ");
                        }
                        else
                        {
                            // The period must be between 0 and 12. Any other value writes no
                            // column after SET, and the database rejects the resulting statement,
                            // whose error the catch rethrows.
                            switch (NumeroIdentificacaoPeriodo)
                            {
                                // For example, period 1 writes "SET VAL_CON1 = 0 WHERE ...", so
                                // only the first value column of the matching rows is cleared.
                                case 1:
                                    Instrucao.Append("VAL_CON1 = 0 ");
                                    break;
                                case 2:
                                    Instrucao.Append("VAL_CON2 = 0 ");
                                    break;
                                case 3:
                                    Instrucao.Append("VAL_CON3 = 0 ");
                                    break;
                                case 4:
                                    Instrucao.Append("VAL_CON4 = 0 ");
                                    break;
                                case 5:
                                    Instrucao.Append("VAL_CON5 = 0 ");
                                    break;
                                case 6:
                                    Instrucao.Append("VAL_CON6 = 0 ");
                                    break;
                                case 7:
                                    Instrucao.Append("VAL_CON7 = 0 ");
                                    break;
                                case 8:
                                    Instrucao.Append("VAL_CON8 = 0 ");
                                    break;
                                case 9:
                                    Instrucao.Append("VAL_CON9 = 0 ");
                                    break;
                                case 10:
                                    Instrucao.Append("VAL_CON10 = 0 ");
                                    break;
                                case 11:
                                    Instrucao.Append("VAL_CON11 = 0 ");
                                    break;
                                case 12:
                                    Instrucao.Append("VAL_CON12 = 0 ");
                                    break;
                            }
                        }
                        // Each placeholder in this statement gets its own parameter name
                        // (NumeroSequencialDocumento1, 2 and 3), and each name is added only when
                        // its placeholder is written.
                        Instrucao.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento1 ");
                        if (CodigoTipoInformacaoFinanceira != string.Empty)
                        {
                            // The subquery limits the rows changed to those of the given
                            // information type. An empty string skips it, and then every non-DVA
                            // row of the document is changed.
                            Instrucao.Append("AND NUM_IDT_INFO_FINA_DFIN In (");
                            // The subquery selects the ids of this document's rows of the given
                            // information type, so the outer update touches only those rows.
                            Instrucao.Append("SELECT NUM_IDT_INFO_FINA_DFIN ");
                            Instrucao.Append("FROM TFREINFO_FINA_DFIN_NOVO ");
                            // This subquery placeholder uses its own numbered name, which gets its
                            // own parameter below.
                            Instrucao.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento2 ");
                            // This placeholder is unnumbered and is bound once below as
                            // @CodigoTipoInformacaoFinanceira on the update command.
                            Instrucao.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira) ");
                        }
                        // DVA rows are never zeroed here. They hold one row per period, so a DVA
                        // period is cleared by deleting its rows below instead.
                        Instrucao.Append("AND COD_TIPO_DFIN <> " + Convert.ToInt32(TipoDemonstracaoFinanceira.DVA).ToString());

                        // A fresh command is created for the UPDATE. The select's parameters do
                        // not carry over, so every placeholder is bound again below.
                        Database.CreateSqlStringCommand(Instrucao.ToString());

                        // This is always bound, matching the unconditional WHERE placeholder.
                        Database.AddInParameter("@NumeroSequencialDocumento1", NumeroSequencialDocumento);
                        // This is the same empty-string test as the subquery text, so both
                        // subquery parameters exist exactly when the subquery does.
                        if (CodigoTipoInformacaoFinanceira != string.Empty)
                        {
                            // This binds the type code used inside the subquery.
                            Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);
                            // This binds the document number used inside the subquery, under its
                            // own numbered name.
                            Database.AddInParameter("@NumeroSequencialDocumento2", NumeroSequencialDocumento);
                        }
                        // This zeroes the selected columns on non-DVA rows. For example, document
                        // 10, type "1" and period 4 set VAL_CON4 = 0 on the non-DVA rows of
                        // document 10 with COD_TIPO_INFO_FINA 1.
                        Database.ExecuteNonQuery();

                        // Only a single period removes DVA rows: those of the document whose
                        // NUM_IDT_PERI_DFIN equals that period, of the given information type
                        // when one is passed. With period 0 the DVA rows are
                        // left untouched, both here and in the update above.
                        if (NumeroIdentificacaoPeriodo != 0)
                        {
                            // A new builder starts the DELETE, after the UPDATE has already run.
                            Instrucao = new StringBuilder();
                            // Continuing the example, this removes the DVA rows of document 10 for
                            // period 4 and type 1. The other periods' DVA rows stay.
                            Instrucao.Append("DELETE FROM TFREINFO_FINA_DFIN_NOVO ");
                            // The document filter uses a third numbered name, so this command's
                            // parameters stay separate from the earlier ones.
                            Instrucao.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento3 ");
                            // The DVA code is written into the text as its integer value, so it
                            // needs no parameter and no quotes.
                            Instrucao.Append("AND COD_TIPO_DFIN = " + Convert.ToInt32(TipoDemonstracaoFinanceira.DVA).ToString());
                            // This fragment starts with a space, since the previous append ended
                            // right after the DVA number.
                            Instrucao.Append(" AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodoDFin");
                            // This is the same empty-string test as before. With an empty code,
                            // DVA rows of every information type for that period are deleted.
                            if (CodigoTipoInformacaoFinanceira != string.Empty)
                                Instrucao.Append(" AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira3");

                            // A fresh command is created for the DELETE, and all its placeholders
                            // are bound below.
                            Database.CreateSqlStringCommand(Instrucao.ToString());

                            // This binds the document number under the name used only by the
                            // delete.
                            Database.AddInParameter("@NumeroSequencialDocumento3", NumeroSequencialDocumento);
                            // The period is bound as an int and compared with NUM_IDT_PERI_DFIN.
                            // It is nonzero here because of the enclosing test.
                            Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", NumeroIdentificacaoPeriodo);
                            // This is the same test that wrote the type placeholder, so the two
                            // stay in step.
                            if (CodigoTipoInformacaoFinanceira != string.Empty)
                                Database.AddInParameter("@CodigoTipoInformacaoFinanceira3", CodigoTipoInformacaoFinanceira);

                            // The delete runs last. If it fails, the zeroing done by the UPDATE
                            // above has already been executed.
                            Database.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, whichever of the three statements failed.
                throw;
            }
            finally
            {
                // The connection is closed after the reader and all statements have finished.
                FecharConexao();
            }
        }


        /// <summary>
        /// Verifica existencia do plano de contas. 
        /// </summary>
        /// <returns>InformacaoFinanceiraDemonstracaoFinanceira</returns>
        public Entidades.InfoFinaDFin VerificarExisteciaPlanoConta(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento,
            string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta,
            string numeroConta, string codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodoDFin)
        {
            // This stays null when no row matches, which is how callers tell that the account row
            // is missing.
            InfoFinaDFin result = null;

            // The try wraps the lookup, and the finally closes the connection.
            try
            {
                StringBuilder instrucao = new StringBuilder();
                // Only the row id is selected, through the table alias InfoFinanDemonstFin.
                instrucao.Append("SELECT ");
                instrucao.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin ");
                instrucao.Append("FROM TFREINFO_FINA_DFIN_NOVO InfoFinanDemonstFin ");
                // All seven key columns are compared for exact equality. Unlike Selecionar, no
                // shared values such as 4, 5 or 3 are accepted.
                instrucao.Append("WHERE InfoFinanDemonstFin.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                instrucao.Append("InfoFinanDemonstFin.COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                instrucao.Append("InfoFinanDemonstFin.COD_TIPO_DOCM = @CodigoTipoDocumento AND ");
                instrucao.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                instrucao.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @NumeroVersaoPlanoConta AND ");
                instrucao.Append("InfoFinanDemonstFin.NUM_CON = @NumeroConta AND ");
                // This condition has no trailing AND. The optional DVA condition therefore starts
                // with its own AND.
                instrucao.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                // For DVA the period is part of the row key. For other statements one row per
                // account holds every period.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    instrucao.Append("AND InfoFinanDemonstFin.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodoDFin ");

                // The text holds seven placeholders, or eight for DVA.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // The seven key parameters are always bound. The statement type, the version, the
                // account and the information type are bound as strings.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", numeroConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // This is the same DVA test as the text branch. For other statements
                // numeroIdentificacaoPeriodoDFin is not bound and has no effect.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(Entidades.TipoDemonstracaoFinanceira.DVA))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", numeroIdentificacaoPeriodoDFin);

                // The reader is disposed at the end of the block.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first matching row is looked at.
                    if (dr.Read())
                    {
                        result = new InfoFinaDFin();

                        // Only the row id is filled in. A non-null result means "a row exists",
                        // not a fully loaded entity.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            result.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed on every path.
                FecharConexao();
            }

            // This returns an entity holding only the row id when the account row exists, or null
            // when it does not.
            return result;
        }

        /// <summary>
        /// Returns every row of the document in no set order. The list is empty, never null, when
        /// the document has no rows.
        /// </summary>
        public List<InfoFinaDFin> Selecionar(long numeroSequencialDocumento)
        {
            // The list is typed as List rather than IList, and it is filled even when empty.
            List<InfoFinaDFin> informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
            // The try wraps building, executing and mapping. The finally closes the connection.
            try
            {
                StringBuilder instrucao = new StringBuilder();
                // The select list and aliases are the same as in ListarAll, without any export
                // filter.
                instrucao.Append(" select COD_TIPO_EMP CodigoTipoEmpresa");
                instrucao.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                instrucao.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                instrucao.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                instrucao.Append(" ,NUM_CON NumeroConta");
                instrucao.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                instrucao.Append(" ,NUM_SEQ_DOCM NumeroSequencialDocumento");
                instrucao.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInfoFinaDFin");
                instrucao.Append(" ,DESC_CON1  DescricaoConta1");
                instrucao.Append(" ,DESC_CON2  DescricaoConta2");
                instrucao.Append(" ,DESC_CON3  DescricaoConta3");
                instrucao.Append(" ,VAL_CON1  ValorConta1");
                instrucao.Append(" ,VAL_CON2  ValorConta2");
                instrucao.Append(" ,VAL_CON3  ValorConta3");
                instrucao.Append(" ,VAL_CON4  ValorConta4");
                instrucao.Append(" ,VAL_CON5  ValorConta5");
                instrucao.Append(" ,VAL_CON7  ValorConta7");
                instrucao.Append(" ,VAL_CON6  ValorConta6");
                instrucao.Append(" ,VAL_CON8  ValorConta8");
                instrucao.Append(" ,VAL_CON9  ValorConta9");
                instrucao.Append(" ,VAL_CON10 ValorConta10");
                instrucao.Append(" ,VAL_CON11 ValorConta11");
                instrucao.Append(" ,VAL_CON12 ValorConta12");
                instrucao.Append(" ,IND_CON_FIX IndicadorContaFixa");
                instrucao.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                instrucao.Append(" ,IND_QTE IndicadorQuantidade");
                instrucao.Append(" ,IND_DECI IndicadorDecimal");
                instrucao.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                instrucao.Append(" ,NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodoDemonstracaoFinanceira");
                instrucao.Append(" from TFREINFO_FINA_DFIN_NOVO");
                instrucao.Append(" where NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // The command has the single document placeholder.
                Database.CreateSqlStringCommand(instrucao.ToString());

                // This is the only parameter, bound as the long document number.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);


                // The reader is disposed before the finally runs.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The entity is declared inside the loop, so each row gets its own
                        // instance and its own variable.
                        InfoFinaDFin informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();

                        // The id is parsed through its text form. A NULL id would throw
                        // FormatException.
                        if (dr["NumeroIdentificadorInfoFinaDFin"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(dr["NumeroIdentificadorInfoFinaDFin"].ToString());
                        if (dr["NumeroSequencialDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        if (dr["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dr["IndicadorContaFixa"].ToString());
                        if (dr["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(dr["CodigoTipoEmpresa"].ToString());
                        if (dr["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(dr["CodigoTipoDocumento"].ToString());
                        if (dr["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = dr["CodigoTipoDemonstracaoFinanceira"].ToString();
                        if (dr["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = dr["NumeroVersaoPlanoConta"].ToString();
                        // The account number stays text, as in the other readers.
                        if (dr["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = dr["NumeroConta"].ToString();
                        if (dr["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        if (dr["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(dr["NumeroOrdemConta"].ToString());
                        if (dr["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(dr["IndicadorQuantidade"].ToString());
                        if (dr["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(dr["IndicadorDecimal"].ToString());
                        if (dr["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(dr["IndicadorValidacaoNivel"].ToString());
                        if (dr["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(dr["DescricaoConta1"].ToString());
                        if (dr["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(dr["DescricaoConta2"].ToString());
                        if (dr["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(dr["DescricaoConta3"].ToString());
                        // Values are parsed from current-culture text. A NULL value throws
                        // FormatException and ends the call.
                        if (dr["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(dr["ValorConta1"].ToString());
                        if (dr["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(dr["ValorConta2"].ToString());
                        if (dr["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(dr["ValorConta3"].ToString());
                        if (dr["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(dr["ValorConta4"].ToString());
                        if (dr["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(dr["ValorConta5"].ToString());
                        if (dr["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(dr["ValorConta6"].ToString());
                        if (dr["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(dr["ValorConta7"].ToString());
                        if (dr["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(dr["ValorConta8"].ToString());
                        if (dr["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(dr["ValorConta9"].ToString());
                        if (dr["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(dr["ValorConta10"].ToString());
                        if (dr["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(dr["ValorConta11"].ToString());
                        if (dr["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(dr["ValorConta12"].ToString());
                        // The period is set only when the column is not NULL.
                        if (!string.IsNullOrEmpty(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodoDemonstracaoFinanceira"].ToString());

                        // The entity is added once all columns have been mapped.
                        informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The connection is closed after the reader has been disposed.
                FecharConexao();
            }

            // This returns the list, which is empty when the document has no rows.
            return informacaoFinanceiraDemonstracaoFinanceiraList;
        }

        /// <summary>
        /// The connection is closed only when one is held and it is not already closed, so calling
        /// this again is harmless.
        /// </summary>
        private void FecharConexao()
        {
            // The nested test skips a null reference first, so checking State can never throw for
            // a missing connection.
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                {
                    // The connection is closed but not disposed or cleared, so _conexao keeps the
                    // same object. A later call sees it as Closed and does nothing.
                    _conexao.Close();
                }
        }

        #endregion
    }
}
