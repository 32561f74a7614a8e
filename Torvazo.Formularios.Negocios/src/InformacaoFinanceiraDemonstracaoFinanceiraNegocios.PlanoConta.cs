/*
 * Seeds a document's financial-statement data from its chart of accounts. Active chart versions
 * are recorded against the document. For each account in the chart, the account record and its
 * description are inserted or updated, and zero-valued columns are created for each statement
 * period that has none yet. VerificarExistenciaPlanoConta reads the version that
 * SalvarControleVersaoPlanoConta records. It calls VerificarExisteciaPlanoContaSelecionar to find
 * an existing account record and Salvar to insert a new one, and Salvar persists whatever the
 * shared field _informacaoFinanceiraDemonstracaoFinanceira holds at that moment. Excluir removes
 * the records and the version record and resets numeroVersaoPlanoConta to 0.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        /// <summary>
        /// Looks up the chart version recorded for the document, then lists the chart's accounts
        /// for that version, the configured language and the current period. For each account it
        /// makes sure an account record, a description and zero-valued period columns exist.
        /// Existing account records only get their description updated, and periods that already
        /// have columns are left alone, so a second run on the same document adds only what is
        /// missing.
        /// </summary>
        public void VerificarExistenciaPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {

            //buscar versao plano conta
            using (ControleVersaoPlanoContaDados controle = new ControleVersaoPlanoContaDados(base.Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                // The filter carries an empty version number and the active flag true. The result
                // lands in the shared versaoPConNew field and overwrites whatever
                // SalvarControleVersaoPlanoConta left there.
                versaoPConNew = controle.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(),"", true));
            }

            // When no control record is found, numeroVersaoPlanoConta keeps its current value, for
            // example 0 right after Excluir, and that value is used to list the accounts below.
            if (versaoPConNew != null)
            {
                // Only a non-empty version number replaces the current value; an empty string
                // leaves it as it was.
                if (!string.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                {
                    // Convert.ToInt32 throws FormatException for non-numeric text; a stored
                    // version of "3" becomes 3.
                    numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                }
            }
            DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira descContInfoFinanceira = null;
            ColunasInformacaoFinanceiraDemonstracaoFinanceira ColunaInforFinanceira = null;
            
            // Both helpers are bound to the same document number and are used only to fill the
            // form and document of a newly created account record.
            DocumentoNegocios documentoNeg = new DocumentoNegocios(_numeroSequencialDocumento);
            FormularioDemonstracaoFinanceiraNegocios formuNegocio = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);

            using (DetalhePlanoContaDados plano = new DetalhePlanoContaDados(base.Database, ASSINATURA_PLANOCONTAS))
            {

                IList<DetalhePlanoConta> plaDetPlaComple = null;

                // The list is filtered by document, company type, document type, statement type,
                // version, information type, configured language and the current period in
                // _numeroIdentificacaoPeriodo. Each DetalhePlanoConta carries the account
                // (PlanoConta) and its description text.
                plaDetPlaComple = plano.ListarDetalhePlanoConta(_numeroSequencialDocumento,codigoTipoEmpresa,codigoTipoDocumento,codigoTipoDemonstracaoFinanceira,numeroVersaoPlanoConta,codigoTipoInformacaoFinanceira,Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado,_numeroIdentificacaoPeriodo);

                // Everything inside runs once per account, so the period list is also reloaded for
                // every account.
                foreach (DetalhePlanoConta item in plaDetPlaComple)
                {
                    // The three data objects are nested so that all of them are disposed at the
                    // end of each account's pass, even when a save throws.
                    using (PeriodoDemonstracaoFinanceiraDados periodoDados = new PeriodoDemonstracaoFinanceiraDados(base.Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                    {
                        using (DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados dic = new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_DESCRICAO_DADOS))
                        {

                            // sda both checks for existing columns and saves the new ones for the
                            // current account.
                            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados sda = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_COLUNAS_DADOS))
                            {

                                // Language key for descriptions: 1 when the configured language is
                                // exactly "PT-BR", otherwise 2. The string comparison is
                                // case-sensitive, so "pt-br" also gives 2.
                                int Dicionario = 2;
                               


                                if (Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado == "PT-BR")
                                {
                                    Dicionario = 1;
                                }


                                _informacaoFinanceiraDemonstracaoFinanceira = new Torvazo.Formularios.Entidades.InformacaoFinanceiraDemonstracaoFinanceira();

                                // Looks for an account record already stored for this document,
                                // version and account number. Company type, document type and
                                // information type come from the account's own version. Statement
                                // type comes from the method argument, and the version number is
                                // the one resolved above.
                                _informacaoFinanceiraDemonstracaoFinanceira = VerificarExisteciaPlanoContaSelecionar(_numeroSequencialDocumento, Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa), Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento), codigoTipoDemonstracaoFinanceira.ToString(), numeroVersaoPlanoConta.ToString(), item.PlanoConta.NumeroConta, item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString());

                                // Null means the account has no record yet: a new one is built,
                                // saved and given an inserted description. Otherwise only the
                                // description of the found record is updated.
                                if (_informacaoFinanceiraDemonstracaoFinanceira == null)
                                {

                                    // A fresh object replaces the null result, so the fields below
                                    // start from the entity's own defaults.
                                    _informacaoFinanceiraDemonstracaoFinanceira = new Torvazo.Formularios.Entidades.InformacaoFinanceiraDemonstracaoFinanceira();

                                    // Form and document are taken from the helpers, then the
                                    // document type and company type are overwritten with the
                                    // values from the account's version.
                                    _informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira = formuNegocio.RetornarEntidadePreenchida();
                                    _informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento = documentoNeg.RetornarDocumento();
                                    _informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                                    // The account taken from the chart list is assigned to the new
                                    // record, together with its order, quantity, decimal,
                                    // fixed-account and level-validation indicators.
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta = item.PlanoConta;
                                    _informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString();
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = item.PlanoConta.NumeroOrdemConta;
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = item.PlanoConta.IndicadorQuantidade;
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = item.PlanoConta.IndicadorDecimal;
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = item.PlanoConta.IndicadorContaFixa;
                                    _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = item.PlanoConta.IndicadorValidacaoNivel;

                                   

                                    // Salvar persists the shared field that was just filled and
                                    // marks the document as pending. The returned identifier is
                                    // stored back on the same object, which the description and
                                    // the columns below reference.
                                    _informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Salvar();

                                    //DESCRIÇÃO DAS CONTAS

                                    descContInfoFinanceira = new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira();

                                    // The description points at the shared account record, so
                                    // setting the document number here also changes
                                    // _informacaoFinanceiraDemonstracaoFinanceira itself.
                                    descContInfoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                    descContInfoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                    // The description is stored under the language key chosen
                                    // above, 1 or 2.
                                    descContInfoFinanceira.Idioma = new Idioma(Dicionario, string.Empty, string.Empty);
                                    descContInfoFinanceira.DescricaoConta = item.DescricaoConta;

                                    // Insert, because the account record was created just above.
                                    dic.Salvar(descContInfoFinanceira);

                                }
                                else
                                {

                                    // Same description as in the new-account branch, but built on
                                    // the record found by the lookup. It is written with
                                    // Atualizar, so the stored text in the chosen language is
                                    // replaced.
                                    descContInfoFinanceira = new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira();

                                    descContInfoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                    descContInfoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                    descContInfoFinanceira.Idioma = new Idioma(Dicionario, string.Empty, string.Empty);
                                    descContInfoFinanceira.DescricaoConta = item.DescricaoConta;

                                    dic.Atualizar(descContInfoFinanceira);
                                }
                                //COLUNAS DAS CONTAS

                                IList<PeriodoDemonstracaoFinanceira> listaPeriodos = periodoDados.Listar(_numeroSequencialDocumento);
                                // Each period of the document is checked on its own. A period that
                                // already has any column for this account is skipped, so values
                                // entered earlier are not reset to zero.
                                foreach (Torvazo.Formularios.Entidades.PeriodoDemonstracaoFinanceira periodo in listaPeriodos)
                                {
                                    // This object first serves as the search filter for
                                    // VerificarExistenciaColunas; the branches below replace it
                                    // with new objects before saving.
                                    ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                                    _informacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                    // The column holds a reference to the shared account record.
                                    // The assignments below of version, information type,
                                    // statement type, account number and the empty lists therefore
                                    // change _informacaoFinanceiraDemonstracaoFinanceira too, and
                                    // the columns created later point at that same record.
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                    // The filter is narrowed to this period and to the document
                                    // number, company type and document type of the account being
                                    // processed.
                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                                    // The version stored on the shared record is the number
                                    // resolved at the start of the method, and the statement type
                                    // is the method argument, so every column saved in this call
                                    // shares them.
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = numeroVersaoPlanoConta.ToString();
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira.ToString();
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = item.PlanoConta.NumeroConta;
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                                    // Both lists on the shared record are replaced with empty ones
                                    // for each period, so a record returned by the lookup loses
                                    // any descriptions or columns it carried.
                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();

                                    IList<ColunasInformacaoFinanceiraDemonstracaoFinanceira> listaColunas = null;

                                    // Returns the columns already stored for this account in this
                                    // period; null and an empty list both count as none.
                                    listaColunas = sda.VerificarExistenciaColunas(ColunaInforFinanceira, periodo.NumeroIdentificacaoPeriodo);

                                    if ((listaColunas != null && listaColunas.Count > 0)) { }
                                    else
                                    {

                                        // Only annual DR documents and DFP documents get columns.
                                        // Any other document type leaves the period without
                                        // columns.
                                        if (codigoTipoDocumento == Convert.ToInt32(TipoDocumento.DR_Anual))
                                        {
                                            // A statement type without a case here, for example 1,
                                            // creates no columns.
                                            switch (codigoTipoDemonstracaoFinanceira)
                                            {
                                                // Types 2 and 3 get one column, numbered 1 with
                                                // value 0, only in periods 2 and 3.
                                                case 2:
                                                    // Example: for type 2, a document with periods 1, 2
                                                    // and 3 gets a column in periods 2 and 3 only.
                                                    if (periodo.NumeroIdentificacaoPeriodo == 2 || periodo.NumeroIdentificacaoPeriodo == 3)
                                                    {
                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }
                                                    break;
                                                case 3:
                                                    if (periodo.NumeroIdentificacaoPeriodo == 2 || periodo.NumeroIdentificacaoPeriodo == 3)
                                                    {
                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }
                                                    break;
                                                case 4:
                                                    // The negated test is true for periods 2, 4 and 5,
                                                    // and the second test adds 6. Example: for period 3
                                                    // all three inequalities hold, the negation is false
                                                    // and 3 is not 6, so no column is created.
                                                    if (!(periodo.NumeroIdentificacaoPeriodo != 2 &&
                                                        periodo.NumeroIdentificacaoPeriodo != 4 &&
                                                        periodo.NumeroIdentificacaoPeriodo != 5) ||
                                                        periodo.NumeroIdentificacaoPeriodo == 6)
                                                    {
                                                        // Period 2 is skipped when it spans exactly the same
                                                        // dates as period 4, and period 5 when it matches
                                                        // period 6. The break leaves the switch, so nothing
                                                        // is saved for that period.
                                                        if (VerificaTrimestreDreDra(periodo, listaPeriodos))
                                                            break;

                                                        // Reached for periods 4 and 6, and for 2 or 5 when
                                                        // their dates differ from the matching period; it
                                                        // saves one column numbered 1 with value 0.
                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }
                                                    break;
                                                case 5:
                                                    // Same rule as type 4: periods 2, 4, 5 and 6,
                                                    // leaving out a period 2 or 5 whose dates equal
                                                    // those of period 4 or 6.
                                                    if (!(periodo.NumeroIdentificacaoPeriodo != 2 &&
                                                        periodo.NumeroIdentificacaoPeriodo != 4 &&
                                                        periodo.NumeroIdentificacaoPeriodo != 5) ||
                                                        periodo.NumeroIdentificacaoPeriodo == 6)
                                                    {
                                                        // This break skips the save for this period only;
                                                        // the loop then moves on to the next period.
                                                        if (VerificaTrimestreDreDra(periodo, listaPeriodos))
                                                            break;

                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }

                                                    break;
                                                case 6:

                                                    // Types 6, 7 and 9 get one column, numbered 1 with
                                                    // value 0, only in periods 4 and 6.
                                                    if (periodo.NumeroIdentificacaoPeriodo == 4 || periodo.NumeroIdentificacaoPeriodo == 6)
                                                    {
                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }
                                                    break;
                                                case 7:
                                                    if (periodo.NumeroIdentificacaoPeriodo == 4 || periodo.NumeroIdentificacaoPeriodo == 6)
                                                    {
                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }
                                                    break;
                                                case 8:
                                                    // Type 8 gets several columns per period, again only
                                                    // in periods 4 and 6. The count depends on
                                                    // information type and company type.
                                                    if (periodo.NumeroIdentificacaoPeriodo == 4 || periodo.NumeroIdentificacaoPeriodo == 6)
                                                    {
                                                        // The information type read here is the account's
                                                        // own value, which was set on the shared record
                                                        // while the search filter was built.
                                                        if (Convert.ToInt32(_informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == (int)TipoInformacaoFinanceira.CapitalSocial)
                                                        {
                                                            // For capital information, a Brazilian company gets
                                                            // columns 1 to 7 and any other company gets columns
                                                            // 1 to 6. Every other information type gets columns
                                                            // 1 to 8, and each column starts at 0.
                                                            if (codigoTipoEmpresa == (int)TipoEmpresa.Brasileira)
                                                            {
                                                                // Example: capital information of a Brazilian
                                                                // company in period 4 saves seven columns, numbered
                                                                // 1 to 7, all at 0.
                                                                for (int i = 1; i <= 7; i++)
                                                                {
                                                                    ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                                    ColunaInforFinanceira.NumeroIdentificacaoColuna = i;
                                                                    ColunaInforFinanceira.ValorConta = 0;
                                                                    sda.Salvar(ColunaInforFinanceira);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Non-Brazilian company: six columns, numbered 1 to
                                                                // 6.
                                                                for (int i = 1; i <= 6; i++)
                                                                {
                                                                    ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                                    ColunaInforFinanceira.NumeroIdentificacaoColuna = i;
                                                                    ColunaInforFinanceira.ValorConta = 0;
                                                                    sda.Salvar(ColunaInforFinanceira);
                                                                }

                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Information that is not capital gets eight
                                                            // columns, numbered 1 to 8.
                                                            for (int i = 1; i <= 8; i++)
                                                            {
                                                                ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                                ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                                ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                                ColunaInforFinanceira.NumeroIdentificacaoColuna = i;
                                                                ColunaInforFinanceira.ValorConta = 0;
                                                                sda.Salvar(ColunaInforFinanceira);
                                                            }

                                                        }
                                                    }
                                                    break;
                                                case 9:
                                                    // Type 9 follows the same single-column rule as
                                                    // types 6 and 7.
                                                    if (periodo.NumeroIdentificacaoPeriodo == 4 || periodo.NumeroIdentificacaoPeriodo == 6)
                                                    {
                                                        ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                        ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                        ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                        ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                        ColunaInforFinanceira.ValorConta = 0;
                                                        sda.Salvar(ColunaInforFinanceira);
                                                    }
                                                    break;
                                            }

                                        }
                                        else if (codigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP))
                                        {
                                            // DFP documents fill periods 1, 2 and 3 only, whatever
                                            // the statement type.
                                            if (periodo.NumeroIdentificacaoPeriodo == 1 || 
                                                periodo.NumeroIdentificacaoPeriodo == 2 || 
                                                periodo.NumeroIdentificacaoPeriodo == 3)
                                            {
                                                // Type 8 uses the same column counts as the annual
                                                // DR branch: 7 or 6 for capital information
                                                // depending on company type, and 8 otherwise.
                                                if (codigoTipoDemonstracaoFinanceira == 8)
                                                {
                                                    if (Convert.ToInt32(_informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == (int)TipoInformacaoFinanceira.CapitalSocial)
                                                    {
                                                        // Brazilian company with capital information: seven
                                                        // columns, as in the annual branch.
                                                        if (codigoTipoEmpresa == (int)TipoEmpresa.Brasileira)
                                                        {
                                                            for (int i = 1; i <= 7; i++)
                                                            {
                                                                ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                                ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                                ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                                ColunaInforFinanceira.NumeroIdentificacaoColuna = i;
                                                                ColunaInforFinanceira.ValorConta = 0;
                                                                sda.Salvar(ColunaInforFinanceira);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            for (int i = 1; i <= 6; i++)
                                                            {
                                                                ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                                ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                                ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                                ColunaInforFinanceira.NumeroIdentificacaoColuna = i;
                                                                ColunaInforFinanceira.ValorConta = 0;
                                                                sda.Salvar(ColunaInforFinanceira);
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int i = 1; i <= 8; i++)
                                                        {
                                                            ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                            ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                            ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                            ColunaInforFinanceira.NumeroIdentificacaoColuna = i;
                                                            ColunaInforFinanceira.ValorConta = 0;
                                                            sda.Salvar(ColunaInforFinanceira);
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    // Any other statement type in a DFP gets a single
                                                    // column numbered 1 with value 0 per period.
                                                    ColunaInforFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                                    ColunaInforFinanceira.InformacaoFinanceiraDemonstracaoFinanceira = _informacaoFinanceiraDemonstracaoFinanceira;
                                                    ColunaInforFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                                                    ColunaInforFinanceira.NumeroIdentificacaoColuna = 1;
                                                    ColunaInforFinanceira.ValorConta = 0;
                                                    sda.Salvar(ColunaInforFinanceira);

                                                }
                                               
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether a period is covered by another period with the same dates. Period 2 is
        /// compared with the first period numbered 4 in the list, and period 5 with the first
        /// numbered 6. It returns true only when both start and end dates are equal. Example:
        /// periods 2 and 4 with identical start and end dates give true; if only the end dates
        /// differ, the result is false.
        /// </summary>
        private bool VerificaTrimestreDreDra(PeriodoDemonstracaoFinanceira periodo, IList<PeriodoDemonstracaoFinanceira> periodos)
        {
            bool retorno = false;

            // When the list has no period with the wanted number, the comparison is made against
            // this new, unfilled object. The result then depends on the default dates of
            // PeriodoDemonstracaoFinanceira.
            PeriodoDemonstracaoFinanceira outroPeriodo = new PeriodoDemonstracaoFinanceira();
            if (periodo.NumeroIdentificacaoPeriodo == 2)
            {
                // Only the first period numbered 4 is taken; any later one with the same number is
                // ignored.
                foreach (PeriodoDemonstracaoFinanceira per in periodos)
                {
                    if (per.NumeroIdentificacaoPeriodo == 4)
                    {
                        outroPeriodo = per;
                        break;
                    }
                }
                // Both start and end must match; equal start dates alone are not enough.
                if (periodo.DataInicioPeriodo == outroPeriodo.DataInicioPeriodo && periodo.DataFimPeriodo == outroPeriodo.DataFimPeriodo)
                {
                    retorno = true;
                }
            }
            else if (periodo.NumeroIdentificacaoPeriodo == 5)
            {

                // Same search for period 5, this time looking for the first period numbered 6.
                foreach (PeriodoDemonstracaoFinanceira per in periodos)
                {
                    if (per.NumeroIdentificacaoPeriodo == 6)
                    {
                        outroPeriodo = per;
                        break;
                    }

                }
                if (periodo.DataInicioPeriodo == outroPeriodo.DataInicioPeriodo && periodo.DataFimPeriodo == outroPeriodo.DataFimPeriodo)
                {
                    retorno = true;
                }
            }
            // Any period other than 2 and 5, including 4 and 6 themselves, returns false and is
            // never skipped.
            return retorno;
        }

        /// <summary>
        /// Records against this document each active chart version matching the four codes that is
        /// not recorded yet. After the loop, versaoPConNew holds the control record of the last
        /// version processed; if that version had to be created, the record is read back after
        /// saving. versaoPConOld holds the last listed version that already had a record.
        /// </summary>
        public void SalvarControleVersaoPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoInfoFinanceira, int codigoTipoDemFinanceira)
        {
            IList<VersaoPlanoConta> lista = new List<VersaoPlanoConta>();

            // Both fields are cleared first, so they stay null when there are no active versions,
            // and versaoPConOld stays null when every version was newly recorded.
            versaoPConNew = null;
            versaoPConOld = null;

            // The version list is read, and its data object disposed, before any control record is
            // touched.
            using (VersaoPlanoContaDados controle = new VersaoPlanoContaDados(base.Database, ASSINATURA_VERSAO_PLANO_CONTAS))
            {
                // Only versions that the data layer reports as active for this company type,
                // document type, information type and statement type are considered.
                lista = controle.ListarAtivos(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInfoFinanceira, codigoTipoDemFinanceira);
            }

            if (lista.Count > 0)
            {
                foreach (VersaoPlanoConta item in lista)
                {
                    using (ControleVersaoPlanoContaDados controle = new ControleVersaoPlanoContaDados(base.Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {

                        // The filter includes the listed version number and its active flag, so
                        // each version is checked separately.
                        versaoPConNew = controle.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), item.NumeroVersaoPlanoConta, item.IndicadorVersaoAtiva));

                        // Not recorded yet: save it, then select again so that versaoPConNew holds
                        // the stored record rather than null.
                        if (versaoPConNew == null)
                        {
                            controle.Salvar(_numeroSequencialDocumento,new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), item.NumeroVersaoPlanoConta, item.IndicadorVersaoAtiva));
                            versaoPConNew = controle.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), item.NumeroVersaoPlanoConta, item.IndicadorVersaoAtiva));
                        }
                        else
                        {
                            // Already recorded: versaoPConNew keeps the found control record, and
                            // versaoPConOld gets the listed version rather than the control
                            // record.
                            versaoPConOld = item;
                        }
                    }
                }
            }
        }
         
        /// <summary>
        /// Reads one account record of a document from the data layer.
        /// </summary>
        public Torvazo.Formularios.Entidades.InformacaoFinanceiraDemonstracaoFinanceira Selecionar(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta, string numeroConta, string codigoTipoInformacaoFinanceira, long codigoIdioma)
        {
            try
            {

                // Same language rule as in VerificarExistenciaPlanoConta: exactly "PT-BR" gives 1,
                // anything else gives 2, and the data layer receives that key as the language.
                int Dicionario = 2;
               


                if (Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado == "PT-BR")
                {
                    Dicionario = 1;
                }
                


                using (Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoFinanceiraDemonstracaoFinanceiraDados = new Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    return informacaoFinanceiraDemonstracaoFinanceiraDados.Selecionar(numeroSequencialDocumento, codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, numeroConta, codigoTipoInformacaoFinanceira, Dicionario);
                }

            }
            catch (Exception)
            {

                // A throw without an operand rethrows the same exception with its original stack
                // trace, so callers see the data layer's exception unchanged.
                throw;
            }
        }

        /// <summary>
        /// Looks up the stored account record for a document, version and account number, with no
        /// language filter. VerificarExistenciaPlanoConta treats a null result as an account that
        /// has no record yet.
        /// </summary>
        public Torvazo.Formularios.Entidades.InformacaoFinanceiraDemonstracaoFinanceira VerificarExisteciaPlanoContaSelecionar(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta, string numeroConta, string codigoTipoInformacaoFinanceira)
        {
            try
            {

                using (Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoFinanceiraDemonstracaoFinanceiraDados = new Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    return informacaoFinanceiraDemonstracaoFinanceiraDados.VerificarExisteciaPlanoConta(numeroSequencialDocumento, codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, numeroConta, codigoTipoInformacaoFinanceira);
                }

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Deletes a document's account records for one information type and statement type, then
        /// deletes its chart-version control record. The two data calls take the codes in different
        /// orders. The first gets information type and then statement type, both as strings. The
        /// second gets document type, company type, statement type and information type as
        /// integers.
        /// </summary>
        public void Excluir(long NumeroSequencialDocumento, int CodigoTipoInformacaoFinanceira, int CodigoTipoDemonstracaoFinanceira, int codigoTipoDocumento, int codigoTipoEmpresa)
        {
            try
            {
                
                // Account records are removed first; the control record is removed afterwards
                // through its own data object.
                using (Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoFinanceiraDemonstracaoFinanceiraDados = new Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    informacaoFinanceiraDemonstracaoFinanceiraDados.Excluir(NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira.ToString(), CodigoTipoDemonstracaoFinanceira.ToString());
                }

                using (ControleVersaoPlanoContaDados controle = new ControleVersaoPlanoContaDados(base.Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    controle.Excluir(NumeroSequencialDocumento, codigoTipoDocumento, codigoTipoEmpresa, CodigoTipoDemonstracaoFinanceira, CodigoTipoInformacaoFinanceira);
                    // After the reset, a later VerificarExistenciaPlanoConta lists accounts for
                    // version 0 unless it finds a control record again, for instance after
                    // SalvarControleVersaoPlanoConta has run.
                    numeroVersaoPlanoConta = 0;
                }
                

                
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Inserts the current content of _informacaoFinanceiraDemonstracaoFinanceira and returns
        /// the identifier given by the data layer. The caller must fill that field first, as
        /// VerificarExistenciaPlanoConta does just before its call.
        /// </summary>
        public int Salvar()
        {
            try
            {
                int codigoInfoFinanceiraDemonstracaoFinanceira = 0;

                using (Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoFinanceiraDemonstracaoFinanceiraDados = new Torvazo.Formularios.Dados.InformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    codigoInfoFinanceiraDemonstracaoFinanceira = informacaoFinanceiraDemonstracaoFinanceiraDados.Salvar(_informacaoFinanceiraDemonstracaoFinanceira);
                }

                // The document is flagged as pending only after the insert returns. If the insert
                // throws, this call is skipped and the exception reaches the caller.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);

                return codigoInfoFinanceiraDemonstracaoFinanceira;
            }
            catch (Exception)
            {

                throw;
            }

        }

    }
}
