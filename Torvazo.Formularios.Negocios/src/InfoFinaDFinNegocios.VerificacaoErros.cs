/*
 * Validates the stored values of one financial statement for the current document, demonstration
 * type, information type and period, and returns the problems as Validador entries instead of
 * throwing. VerificarErros loads the form and uses the chosen siglas to decide whether to check at
 * all. It then resolves the field tag, maps the document's periods to flags and tests that each
 * related period holds values. Each failure is thrown as a coded Exception and caught into one
 * entry, and a sum check through ValidarContas follows. The method reads the document and type
 * fields, which AtribuirNumeroSequencialDocumento can set, and writes informacoes and
 * numeroVersaoPlanoConta, which later calls read.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.Data;

namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        /// <summary>
        /// Método responsável por verificar todos os possíveis erros para a Informação Financeira de Demonstração Financeira
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            // Every check below reports through this list rather than by throwing, so a caller
            // always gets a list back, possibly empty when nothing applies.
            IList<Validador> listaErros = new List<Validador>();
            // Stays empty unless validation runs. It then becomes the tag attached to every
            // Validador produced below, so every entry from one call points to the same field.
            String tagCampo = String.Empty;
            // Siglas of the chosen criterion and demonstrativo. They stay empty when the form
            // holds no choice, and an empty sigla stops all checking further down.
            string codigoCriterioElaboracao = "";
            string codigoDemonstrativo = "";
            // deveVerificar is reused with a new meaning at each stage: whether the form
            // qualifies, whether the period checks should run, whether stored values exist for the
            // period, and finally whether the sum check runs.
            bool deveVerificar = false;
            // Set just before a throw when the failure should be reported only as an Aviso. The
            // catch block reads it and resets it to false.
            bool periodoVazio = false;

            // In ITR, period 1 sets pPossuiPeriodo, 2 sets pPossuiPeriodoInciMesma, 3 sets
            // pPossuiPeriodoTrimUlt, 4 sets ultPossuiPeriodo, 5 sets pPossuiPeriodoConsAnt and 6
            // sets anoAntPossuiPeriodo. Each flag only records that the period row exists, not
            // that it has values.
            bool pPossuiPeriodo = false;
            bool ultPossuiPeriodo = false;
            // In other document types, periods 1, 2 and 3 set anoAntPossuiPeriodo,
            // anoAntPossuiPeriodoInciMesma and anoAntPossuiPeriodoTrimUlt. So anoAntPossuiPeriodo
            // stands for period 6 in ITR but for period 1 elsewhere.
            bool anoAntPossuiPeriodo = false;
            bool anoAntPossuiPeriodoInciMesma = false;
            bool anoAntPossuiPeriodoTrimUlt = false;

            bool pPossuiPeriodoInciMesma = false;
            bool pPossuiPeriodoTrimUlt = false;
            bool pPossuiPeriodoConsAnt = false;

            // These defaults are replaced only in the ITR loop: periodoPrinci by period 4,
            // periodoAntePosTriAnt by 2, periodoConsAntPosTriAnt by 5 and periodoConsAnt by 6.
            // Outside ITR they stay as created.
            PeriodoDemonstracaoFinanceira periodoPrinci = new PeriodoDemonstracaoFinanceira();
            PeriodoDemonstracaoFinanceira periodoAntePosTriAnt = new PeriodoDemonstracaoFinanceira();
            PeriodoDemonstracaoFinanceira periodoConsAnt = new PeriodoDemonstracaoFinanceira();
            PeriodoDemonstracaoFinanceira periodoConsAntPosTriAnt = new PeriodoDemonstracaoFinanceira();

            // The form business object is bound to the current document number. It supplies the
            // filled form entity and every sigla lookup used in this method.
            FormularioDemonstracaoFinanceiraNegocios formularioNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
            FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();

            // The entity returned here is what the rest of the method reads, including its
            // criterion and demonstrativo codes and its Documento with the company type.
            formularioDemonstracaoFinanceira = formularioNegocios.RetornarEntidadePreenchida();

            // A code of 0 or less means nothing was chosen, and the sigla stays empty.
            if (formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao > 0)
            {
                // The stored code is converted with Convert.ToInt32 before the lookup. The
                // SiglaOpcaoDominio of the returned option is what decides below whether checking
                // happens.
                codigoCriterioElaboracao = formularioNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, Convert.ToInt32(formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio;
            }

            if (formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo > 0)
            {
                codigoDemonstrativo = formularioNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo).SiglaOpcaoDominio;
            }

            // Validation only runs when the choice that matches the information type, the
            // criterion for individual or the demonstrativo for consolidated, has a sigla. Any
            // other information type is never checked.
            if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual) && !String.IsNullOrEmpty(codigoCriterioElaboracao))
            {
                deveVerificar = true;
            }
            else if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Consolidado) && !String.IsNullOrEmpty(codigoDemonstrativo))
            {
                deveVerificar = true; ;
            }

            // When neither branch above set it, everything is skipped and the empty list is
            // returned.
            if (deveVerificar)
            {
                // The document is loaded again by number, because its type code selects between
                // the ITR and non-ITR period rules and feeds the tag lookup.
                ArvoreGrupoQuadroCampoSubCampoNegocios negocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
                Documento documento = new Documento();
                DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                documento = documentoNegocios.Selecionar(this._numeroSequencialDocumento);

                // The lookup key joins information type, demonstration type and period, e.g.
                // "ITR.FormularioDemonstracaoFinanceiraITR|1|8|4" for type 1, demonstration 8,
                // period 4.
                string tagPesquisa = String.Format("ITR.FormularioDemonstracaoFinanceiraITR|{0}|{1}|{2}", _codigoTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, _numeroIdentificacaoPeriodo);

                #region MigracaoModalidade

                // These combinations get fixed tags. All other keys are resolved through the group
                // and frame lookup for the document.
                switch (tagPesquisa)
                {
                    // These ten keys all use demonstration 8 and differ only in information type
                    // and period. They bypass SelecionarDadosGrupoQuadro and take a fixed tag.
                    case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|4":
                        {
                            tagCampo = "3_78_118_128_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|6":
                        {
                            tagCampo = "3_78_118_129_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|4":
                        {
                            tagCampo = "3_135_175_185_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|6":
                        {
                            tagCampo = "3_135_175_186_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|1":
                        {
                            tagCampo = "4_278_329_339_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|2":
                        {
                            tagCampo = "4_278_329_340_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|3":
                        {
                            tagCampo = "4_278_329_341_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|1":
                        {
                            tagCampo = "4_345_396_406_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|2":
                        {
                            tagCampo = "4_345_396_407_";
                            break;
                        }
                    case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|3":
                        {
                            tagCampo = "4_345_396_408_";
                            break;
                        }
                    default:
                        {
                            // For any other key, the tag comes from SelecionarDadosGrupoQuadro
                            // with the document number and type. It is expected to end in an
                            // underscore like the fixed tags, because the next step drops the last
                            // character.
                            tagCampo = negocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, tagPesquisa);
                            break;
                        }
                }

                #endregion

                // Drops the trailing underscore of the tag, e.g. "3_78_118_128_" becomes
                // "3_78_118_128". The tag must hold at least one character, or Substring gets a
                // length of -1 and throws.
                GrupoQuadroCampoNegocios negociosSub = new GrupoQuadroCampoNegocios(tagCampo.Substring(0, tagCampo.Length - 1), documento.NumeroSequencialDocumento);
                // erro is created anew in each catch block, so each failure adds its own Validador
                // to the list.
                Validador erro = null;
                // It is set back to true here, so that from this point it means whether the period
                // checks should run. The not-applicable tests below can clear it.
                deveVerificar = true;

                if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                {
                    // The sigla is upper-cased and "Ã" is replaced with "A" before comparing. The
                    // configured value is only upper-cased. A missing NaoSeAplica setting makes
                    // ToString throw a NullReferenceException.
                    string sigla = formularioNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, Convert.ToInt32(formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio.ToUpper().Replace("Ã", "A");
                    string siglaNaoAplica = ConfigurationManager.AppSettings["NaoSeAplica"].ToString().ToUpper();

                    // When the criterion is marked as not applicable, the tag is still resolved,
                    // but the period and sum checks are skipped.
                    if (sigla == siglaNaoAplica)
                    {
                        deveVerificar = false;
                    }
                }
                else
                {
                    // Consolidated: the same not-applicable test, using the demonstrativo code
                    // instead of the criterion code.
                    string sigla = formularioNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, Convert.ToInt32(formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo)).SiglaOpcaoDominio.ToUpper().Replace("Ã", "A");
                    string siglaNaoAplica = ConfigurationManager.AppSettings["NaoSeAplica"].ToString().ToUpper();

                    if (sigla == siglaNaoAplica)
                    {
                        deveVerificar = false;
                    }
                }

                // The data object is disposed at the end of this block, before the values are read
                // below.
                using (PeriodoDemonstracaoFinanceiraDados dadosPeriodo = new PeriodoDemonstracaoFinanceiraDados(this.Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                {
                    // Only the indirect cash flow needs a dated row for the selected period. Other
                    // demonstration types skip this lookup and keep deveVerificar as it is.
                    if (this._codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaIndireto))
                    {
                        // Selects the row of the period being validated. A null result means that
                        // period is not stored for the document.
                        PeriodoDemonstracaoFinanceira pd = dadosPeriodo.Selecionar(this._numeroSequencialDocumento, this._numeroIdentificacaoPeriodo);
                        // A period row whose start and end dates are both DateTime.MinValue counts
                        // as having no dates, just as a missing row does. The indirect cash flow
                        // is then not checked.
                        if (pd == null || (pd.DataInicioPeriodo == DateTime.MinValue && pd.DataFimPeriodo == DateTime.MinValue))
                        {
                            deveVerificar = false;
                        }
                    }

                    // All periods of the document are listed once and turned into flags. A period
                    // number that the switch does not handle is ignored.
                    IList<PeriodoDemonstracaoFinanceira> periodos = dadosPeriodo.Listar(this._numeroSequencialDocumento);
                    // Period numbers mean different things per document type. In ITR, 4 is the
                    // main period and 6 is the previous year. Otherwise, 1, 2 and 3 are used.
                    if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
                    {
                        foreach (PeriodoDemonstracaoFinanceira pd in periodos)
                        {
                            switch (pd.NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    pPossuiPeriodo = true;
                                    break;
                                case 2:
                                    // Period 2 is kept so its dates and quarter number can be
                                    // compared with main period 4 in the income statement and
                                    // equity checks.
                                    periodoAntePosTriAnt = pd;
                                    pPossuiPeriodoInciMesma = true;
                                    break;
                                case 3:
                                    pPossuiPeriodoTrimUlt = true;
                                    break;
                                case 4:
                                    // Period 4 is the main period. Its dates decide whether period
                                    // 2 counts as a separate period that must be filled.
                                    periodoPrinci = pd;
                                    ultPossuiPeriodo = true;
                                    break;
                                case 5:
                                    // Period 5 is kept so its dates can be compared with those of
                                    // period 6.
                                    periodoConsAntPosTriAnt = pd;
                                    pPossuiPeriodoConsAnt = true;
                                    break;
                                case 6:
                                    periodoConsAnt = pd;
                                    anoAntPossuiPeriodo = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Non-ITR documents only flag periods 1 to 3. No period entity is kept, so
                        // the four default instances stay unchanged.
                        foreach (PeriodoDemonstracaoFinanceira pd in periodos)
                        {
                            switch (pd.NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    anoAntPossuiPeriodo = true;
                                    break;
                                case 2:
                                    anoAntPossuiPeriodoInciMesma = true;
                                    break;
                                case 3:
                                    anoAntPossuiPeriodoTrimUlt = true;
                                    break;
                            }
                        }
                    }
                }

                // These variables are only reassigned from list entries, so a null entry would
                // land here. Replacing it with an empty instance keeps the date and quarter
                // comparisons below from failing.
                if (periodoPrinci == null)
                {
                    periodoPrinci = new PeriodoDemonstracaoFinanceira();
                }
                if (periodoAntePosTriAnt == null)
                {
                    periodoAntePosTriAnt = new PeriodoDemonstracaoFinanceira();
                }
                if (periodoConsAnt == null)
                {
                    periodoConsAnt = new PeriodoDemonstracaoFinanceira();
                }
                if (periodoConsAntPosTriAnt == null)
                {
                    periodoConsAntPosTriAnt = new PeriodoDemonstracaoFinanceira();
                }

                // informacoes is a class field reloaded on each call.
                // VerificarInformacoesPreenchidas and the sum check both read this snapshot.
                informacoes = this.Listar(_codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo);

                // A single data object serves every ExisteValorDemonstracaoPeriodo call below. It
                // is disposed only after the sum check has run.
                using (InfoFinaDFinDados dadosInformacoes = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // This is false when the criterion or demonstrativo is not applicable or when
                    // the indirect cash flow period has no dates. In that case the period checks
                    // and the sum check are both skipped, and nothing is reported.
                    if (deveVerificar)
                    {
                        // Every check inside reports by throwing an Exception whose message is a
                        // code such as DADOS_PERIODO_NAO_PREENCHIDO. The first throw ends the
                        // checks, so this block adds at most one entry per call.
                        try
                        {
                            // The plan version number is kept in a field and looked up only while
                            // it is 0. It stays 0 when no version row exists or its number is
                            // empty, and Convert.ToInt32 throws on a non-numeric number.
                            if (numeroVersaoPlanoConta == 0)
                            {
                                using (ControleVersaoPlanoContaDados dadosVersaoPlanoConta = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                                {
                                    // The version key is built from strings: document type, the
                                    // company type of the form, demonstration type and information
                                    // type, followed by an empty string and false.
                                    versaoPConNew = dadosVersaoPlanoConta.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(documento.CodigoTipoDocumento.ToString(), formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString(), _codigoTipoDemonstracaoFinanceira.ToString(), _codigoTipoInformacaoFinanceira.ToString(), string.Empty, false));
                                }
                                if (versaoPConNew != null)
                                {
                                    if (!String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                                    {
                                        // A numeric string such as "3" becomes 3, and later calls
                                        // on this instance then skip the lookup because the field
                                        // is no longer 0.
                                        numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                                    }
                                }
                            }

                            // These are the key values for every ExisteValorDemonstracaoPeriodo
                            // call below. They are filled either from the stored rows or from the
                            // form.
                            int codigoEmpresa = 0; int codigoDocumento = 0; int codigoTipoInfoFinanceira = 0; int codigoTipoDemonFimanceira = 0;

                            // Company type, document type and information type are taken from the
                            // first stored row so they match the plan version the values were
                            // saved under. Without rows, they fall back to the form and the
                            // current fields.
                            if (informacoes.Count > 0)
                            {
                                // Only the first row is read, so its company, document and plan
                                // version stand for the whole list. A null link in that chain
                                // throws inside the try and is reported as an entry.
                                codigoEmpresa = informacoes[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                                codigoDocumento = informacoes[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento;
                                // A non-numeric stored code throws here, inside the try. Since
                                // periodoVazio is false and the message is not
                                // NENHUM_REGISTRO_CADASTRADO, that text is reported with the
                                // Alerta severity.
                                codigoTipoInfoFinanceira = Convert.ToInt32(informacoes[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                                // The demonstration type is read from the row only for code 99.
                                // For other codes codigoTipoDemonFimanceira stays 0.
                                if (_codigoTipoDemonstracaoFinanceira == 99)
                                {
                                    codigoTipoDemonFimanceira = Convert.ToInt32(informacoes[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                                }

                                // Zero type codes are filled in from the stored rows. This changes
                                // the fields, so later calls on this instance see the filled
                                // values.
                                if (_codigoTipoInformacaoFinanceira == 0)
                                {
                                    _codigoTipoInformacaoFinanceira = codigoTipoInfoFinanceira;
                                }

                                if (_codigoTipoDemonstracaoFinanceira == 0)
                                {
                                    _codigoTipoDemonstracaoFinanceira = codigoTipoDemonFimanceira;
                                }
                            }
                            else
                            {
                                // Without stored rows, the keys come from the form document and
                                // the current fields. Here the demonstration key is the field
                                // itself, with no special case for code 99.
                                codigoEmpresa = formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                                codigoDocumento = formularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento;
                                codigoTipoInfoFinanceira = _codigoTipoInformacaoFinanceira;
                                codigoTipoDemonFimanceira = _codigoTipoDemonstracaoFinanceira;
                            }

                            // From here deveVerificar means "the period being validated has stored
                            // values". The else branch handles the case where it has none.
                            deveVerificar = dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, _numeroIdentificacaoPeriodo);

                            // The period being validated has values, so the companion periods of
                            // the same demonstration are now checked one by one.
                            if (deveVerificar)
                            {
                                // ITR rules: each demonstration type requires the other periods it
                                // shows to hold values too. A type matched by none of the branches
                                // gets no period check and goes straight on to the sum check.
                                if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
                                {
                                    if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo))
                                    {
                                        if (pPossuiPeriodoInciMesma)
                                        {
                                            // Here periodoVazio stays false, so the catch asks the
                                            // field's Alerta rule for the severity of
                                            // DADOS_PERIODO_NAO_PREENCHIDO.
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        // A missing third period only produces an alert, while a
                                        // missing second period is raised with the severity of the
                                        // field rules.
                                        if (pPossuiPeriodoTrimUlt)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                            {
                                                // periodoVazio is raised before the throw, so the
                                                // catch turns this into an Aviso and still runs the
                                                // sum check.
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaDireto))
                                    {
                                        // The direct cash flow repeats the balance sheet rules: a
                                        // missing period 2 goes through the Alerta rule, and a
                                        // missing period 3 is an Aviso.
                                        if (pPossuiPeriodoInciMesma)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (pPossuiPeriodoTrimUlt)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultado))
                                    {
                                        // Income statement: periods 2, 4, 5 and 6 are checked in
                                        // that order, and then earnings per share. The first
                                        // failure stops the rest.
                                        if (pPossuiPeriodoInciMesma)
                                        {
                                            // Period 2 is not required when it has the same start
                                            // and end dates as the main period 4, or when it is
                                            // the first quarter, since both cases would duplicate
                                            // the main period.
                                            if (!(periodoAntePosTriAnt.DataInicioPeriodo == periodoPrinci.DataInicioPeriodo && periodoAntePosTriAnt.DataFimPeriodo == periodoPrinci.DataFimPeriodo) && !(periodoAntePosTriAnt.NumeroTrimestre == 1))
                                            {
                                                if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                                {
                                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                                }
                                            }
                                        }

                                        // Main period 4 must hold values whenever it exists. A
                                        // failure here goes through the Alerta rule.
                                        if (ultPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 4))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (pPossuiPeriodoConsAnt)
                                        {
                                            // Same exemption for the comparative pair of periods 5
                                            // and 6. The quarter test here reads period 2's
                                            // quarter number, as written.
                                            if (!(periodoConsAntPosTriAnt.DataInicioPeriodo == periodoConsAnt.DataInicioPeriodo && periodoConsAntPosTriAnt.DataFimPeriodo == periodoConsAnt.DataFimPeriodo) && !(periodoAntePosTriAnt.NumeroTrimestre == 1))
                                            {
                                                // Example: if period 5 is empty and period 6 has
                                                // values, the result is DADOS_PERIODO_NAO_PREENCHIDO
                                                // under the Alerta rule. If periods 5 and 6 are both
                                                // empty, the result is an Aviso and the sum check
                                                // still runs.
                                                if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 5))
                                                {
                                                    periodoVazio = true;
                                                    if (anoAntPossuiPeriodo)
                                                    {
                                                        // An empty comparative period 5 is only an alert
                                                        // when period 6 also lacks values. If period 6 has
                                                        // values, periodoVazio is cleared and the failure
                                                        // keeps the severity set by the field rules.
                                                        if (dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                                        {
                                                            periodoVazio = false;
                                                        }
                                                    }

                                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                                }
                                            }
                                        }

                                        // When period 6 alone lacks values, the result is always
                                        // an Aviso.
                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        decimal valorLucroAcao = 0;
                                        //checar se tem na coluna periodo a, b ou c;
                                        bool achou = false;
                                        // The rows come from the informacoes snapshot loaded above
                                        // for the current demonstration, information type and
                                        // period.
                                        foreach (InfoFinaDFin info in informacoes)
                                        {
                                            string numeroConta = info.PlanoConta.NumeroConta;
                                            if (numeroConta.IndexOf("3.99") >= 0)
                                            {
                                                achou = true;
                                                // Example: two matching rows with ValorConta1 of 0.5
                                                // and -0.5 and every other column 0 add up to 0,
                                                // which counts as earnings per share not filled.
                                                valorLucroAcao += info.ValorConta1 + info.ValorConta2 + info.ValorConta3 + info.ValorConta4 + info.ValorConta5 + info.ValorConta6
                                                    + info.ValorConta7 + info.ValorConta8 + info.ValorConta9 + info.ValorConta10 + info.ValorConta11 + info.ValorConta12;
                                            }
                                        }

                                        // When no "3.99" account is present the earnings-per-share
                                        // check is skipped entirely. It only fails when such
                                        // accounts exist and add up to zero.
                                        if (achou)
                                        {
                                            // A total of exactly zero, including values that
                                            // cancel out, raises LUCRO_POR_ACAO_NAO_PREENCHIDO as
                                            // an Aviso, so the sum check still runs.
                                            if (valorLucroAcao == 0)
                                            {
                                                periodoVazio = true;
                                                throw new Exception("LUCRO_POR_ACAO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoMutacoesPatrimonio))
                                    {
                                        // The statement of changes in equity follows the same
                                        // period rules as the income statement, including the
                                        // exemptions for periods 2 and 5, but has no
                                        // earnings-per-share check.
                                        if (pPossuiPeriodoInciMesma)
                                        {
                                            if (!(periodoAntePosTriAnt.DataInicioPeriodo == periodoPrinci.DataInicioPeriodo && periodoAntePosTriAnt.DataFimPeriodo == periodoPrinci.DataFimPeriodo) && !(periodoAntePosTriAnt.NumeroTrimestre == 1))
                                            {
                                                if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                                {
                                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                                }
                                            }
                                        }

                                        if (ultPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 4))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (pPossuiPeriodoConsAnt)
                                        {
                                            if (!(periodoConsAntPosTriAnt.DataInicioPeriodo == periodoConsAnt.DataInicioPeriodo && periodoConsAntPosTriAnt.DataFimPeriodo == periodoConsAnt.DataFimPeriodo) && !(periodoAntePosTriAnt.NumeroTrimestre == 1))
                                            {
                                                if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 5))
                                                {
                                                    periodoVazio = true;
                                                    if (anoAntPossuiPeriodo)
                                                    {
                                                        if (dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                                        {
                                                            periodoVazio = false;
                                                        }
                                                    }

                                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                                }
                                            }
                                        }

                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    else if (codigoTipoDemonFimanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoRes))
                                    {
                                        // This branch and the next compare and pass
                                        // codigoTipoDemonFimanceira, not the field. With stored
                                        // rows it is set only when the field is 99, and without
                                        // rows it equals the field. Only periods 4 and 6 are
                                        // checked.
                                        if (ultPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, codigoTipoDemonFimanceira, 4))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, codigoTipoDemonFimanceira, 6))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    else if (codigoTipoDemonFimanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoRa))
                                    {
                                        if (ultPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, codigoTipoDemonFimanceira, 4))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, codigoTipoDemonFimanceira, 6))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                    }
                                    else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultadoAbrangente))
                                    {
                                        // Comprehensive income checks periods 4 and 6 like the two
                                        // branches above, but passes the field as the
                                        // demonstration type.
                                        if (ultPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 4))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //Regra de ACAO é o Demonstrativo
                                    if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultado))
                                    {
                                        // In this income statement branch the same "3.99" total as
                                        // in ITR is built over the informacoes snapshot.
                                        decimal valorLucroAcao = 0;
                                        //checar se tem na coluna periodo a, b ou c;
                                        bool achou = false;
                                        // In the annual filing, main period 1 must have values
                                        // before earnings per share is checked.
                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 1))
                                            {
                                                // Unlike most missing periods in the annual rules, a
                                                // missing period 1 leaves periodoVazio false, so its
                                                // severity comes from the Alerta rule.
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                        foreach (InfoFinaDFin info in informacoes)
                                        {
                                            string numeroConta = info.PlanoConta.NumeroConta;
                                            if (numeroConta.IndexOf("3.99") >= 0)
                                            {
                                                achou = true;
                                                valorLucroAcao += info.ValorConta1 + info.ValorConta2 + info.ValorConta3 + info.ValorConta4 + info.ValorConta5 + info.ValorConta6
                                                    + info.ValorConta7 + info.ValorConta8 + info.ValorConta9 + info.ValorConta10 + info.ValorConta11 + info.ValorConta12;
                                            }
                                        }

                                        if (achou)
                                        {
                                            if (valorLucroAcao == 0)
                                            {
                                                periodoVazio = true;
                                                throw new Exception("LUCRO_POR_ACAO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    //!! Mudança apenas para Demonstração do Fluxo de Caixa, tratamento diferênte em relação a ITR
                                    else if (_codigoTipoDemonstracaoFinanceira != Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaIndireto))
                                    {
                                        // All other non-ITR types except the indirect cash flow:
                                        // periods 1, 2 and 3 must hold values when they exist. An
                                        // indirect cash flow that has values gets no period check
                                        // here.
                                        if (anoAntPossuiPeriodo)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 1))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        if (anoAntPossuiPeriodoInciMesma)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                            {
                                                periodoVazio = true;
                                                // Same pattern for the annual filing: an empty
                                                // period 2 is only an alert when period 3 also has
                                                // no values.
                                                if (anoAntPossuiPeriodoTrimUlt)
                                                {
                                                    if (dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                        codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                                    {
                                                        periodoVazio = false;
                                                    }
                                                }

                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }

                                        // When period 3 exists without values, the result is
                                        // always an Aviso.
                                        if (anoAntPossuiPeriodoTrimUlt)
                                        {
                                            if (!dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                    codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                            {
                                                periodoVazio = true;
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the indirect cash flow in a quarterly filing has no values,
                                // only main period 4 escapes the alert.
                                if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR) && _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaIndireto))
                                {
                                    periodoVazio = true;
                                    //Se eh periodo principal nao testa
                                    if (_numeroIdentificacaoPeriodo == 4)
                                    {
                                        periodoVazio = false;
                                    }
                                }
                                else if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP) && _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaIndireto))
                                {
                                    // In the annual filing, period 1 is the main period. Period 2
                                    // is only an alert when period 3 has values.
                                    periodoVazio = true;
                                    if (_numeroIdentificacaoPeriodo == 1)//Se eh periodo principal nao testa
                                    {
                                        periodoVazio = false;
                                    }
                                    else if (_numeroIdentificacaoPeriodo == 2 && anoAntPossuiPeriodoTrimUlt)
                                    {
                                        bool valor = false;
                                        // valor is true only when period 3 has stored values. That
                                        // case turns the empty period 2 back into a failure judged
                                        // by the field rules.
                                        valor = dadosInformacoes.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, codigoEmpresa, codigoDocumento, numeroVersaoPlanoConta,
                                                      codigoTipoInfoFinanceira, _codigoTipoDemonstracaoFinanceira, 3);
                                        if (valor)
                                        {
                                            periodoVazio = false;
                                        }
                                    }
                                }

                                // Rows that exist and carry some non-zero value mean the period is
                                // partly filled. Otherwise nothing counts as registered.
                                if (informacoes.Count > 0)
                                {
                                    // For the indirect cash flow, periodoVazio set above takes
                                    // priority over the message. The catch reports an Aviso
                                    // whether the code is DADOS_PERIODO_NAO_PREENCHIDO or
                                    // NENHUM_REGISTRO_CADASTRADO.
                                    if (this.VerificarInformacoesPreenchidas())
                                    {
                                        throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                    }
                                    else
                                    {
                                        throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                                    }
                                }
                                else
                                {
                                    throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Every exception from the block arrives here, including failures
                            // inside the data calls, and becomes exactly one Validador.
                            erro = new Validador();
                            erro.TagCampo = tagCampo;
                            deveVerificar = false;

                            // A period that exists but is empty raises periodoVazio before the
                            // throw. Here that becomes an Aviso and deveVerificar is turned back
                            // on, so the sum check below still runs. Any other failure leaves
                            // deveVerificar false and skips the sum check.
                            if (periodoVazio)
                            {
                                // Aviso is fixed here and is not looked up through negociosSub.
                                erro.TipoExcecao = TipodeExcecao.Aviso;
                                periodoVazio = false;
                                deveVerificar = true;
                            }
                            else
                            {
                                // With nothing entered at all, the severity comes from the field's
                                // Obrigatorio rule. Every other message takes its severity from
                                // the field's Alerta rule.
                                if (e.Message == "NENHUM_REGISTRO_CADASTRADO")
                                {
                                    erro.TipoExcecao = negociosSub.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                                }
                                else
                                {
                                    erro.TipoExcecao = negociosSub.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Alerta);
                                }
                            }

                            // MensagemExcecao holds the thrown text as it is, for example
                            // DADOS_PERIODO_NAO_PREENCHIDO. An unexpected exception contributes
                            // its own message instead.
                            erro.MensagemExcecao = e.Message;
                            // OrigemExcecao is the same fixed string for every entry this method
                            // produces.
                            erro.OrigemExcecao = "InformacaoFinanceiraDemonstracaoFinanceira";

                            listaErros.Add(erro);
                        }

                        // This runs after a clean period check or after one reported as an Aviso,
                        // so a period Aviso and a sum error can both be added in one call.
                        if (deveVerificar)
                        {
                            try
                            {
                                //Criar uma nova lista para que não ocorra erro de coleção foi modificada
                                List<InfoFinaDFin> lista = new List<InfoFinaDFin>();
                                // The copy is what ValidarContas receives, so informacoes itself
                                // is not passed in.
                                lista.AddRange(informacoes);

                                // ValidarContas receives the current demonstration, information
                                // type and period, including any type codes that were filled in
                                // from the stored rows above.
                                DataTable dtValidarContas = this.ValidarContas(lista, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo);
                                // Any returned row is an account whose total does not add up. A
                                // null table or one with no rows passes.
                                if (dtValidarContas != null && dtValidarContas.Rows.Count > 0)
                                {
                                    throw new Exception("DEMONSTRATIVO_ERRO_SOMA");
                                }
                            }
                            catch (Exception e)
                            {
                                erro = new Validador();
                                erro.TagCampo = tagCampo;
                                // Sum failures, and any exception thrown by ValidarContas, are
                                // always reported as Erro, without consulting the field rules.
                                erro.TipoExcecao = TipodeExcecao.Erro;
                                erro.MensagemExcecao = e.Message;
                                erro.OrigemExcecao = "InformacaoFinanceiraDemonstracaoFinanceira";

                                listaErros.Add(erro);
                            }
                        }
                    }
                }
            }

            // The list holds zero, one or two entries: at most one from the period checks and at
            // most one from the sum check.
            return listaErros;
        }

        /// <summary>
        /// Verifica se algum dos campos tem algum valor correspondente, caso exista valor retorna true
        /// </summary>
        /// <returns>retorna true caso exista valor preenchido. false se está vazio</returns>
        private bool VerificarInformacoesPreenchidas()
        {
            // Returns true as soon as any row has a non-zero value in ValorConta1 through
            // ValorConta11. ValorConta12 is not inspected, and an empty list returns false.
            foreach (InfoFinaDFin infoFinaDFin in informacoes)
            {
                // Example: a row with ValorConta3 = 5 and all other columns 0 makes this true. A
                // row whose only non-zero column is ValorConta12 does not.
                if (!(infoFinaDFin.ValorConta1 == 0 && infoFinaDFin.ValorConta2 == 0 && infoFinaDFin.ValorConta3 == 0 && infoFinaDFin.ValorConta4 == 0 && infoFinaDFin.ValorConta5 == 0 &&
                     infoFinaDFin.ValorConta6 == 0 && infoFinaDFin.ValorConta7 == 0 && infoFinaDFin.ValorConta8 == 0 && infoFinaDFin.ValorConta9 == 0 && infoFinaDFin.ValorConta10 == 0 && infoFinaDFin.ValorConta11 == 0) || infoFinaDFin.ValorConta1 != 0)
                {
                    return true;
                }
            }
            // Because this method reads the informacoes field, it reflects the snapshot loaded by
            // the most recent VerificarErros call.
            return false;
        }

        public IList<DetalhePlanoConta> ListarDetalhePlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int versaoPlanoConta, int codigoTipoInformacaoFinanceira)
        {
            // The data object is created for this call with ASSINATURA_PLANOCONTAS and is disposed
            // once the list has been returned.
            using (DetalhePlanoContaDados dados = new DetalhePlanoContaDados(this.Database, ASSINATURA_PLANOCONTAS))
            {
                // Plan details are always listed with the "PT-BR" language and the flag set to
                // false.
                return dados.ListarDetalhePlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, versaoPlanoConta, codigoTipoInformacaoFinanceira, "PT-BR", false);
            }
        }

        public List<InfoFinaDFin> Selecionar(long numeroSequencialDocumento)
        {
            using (InfoFinaDFinDados dados = new InfoFinaDFinDados(this.Database, ASSINATURA_INFO_FINA_DFIN))
            {
                // Returns every stored value row of the given document, with no filter by period
                // or demonstration. The parameter is used instead of the instance's document
                // field.
                return dados.Selecionar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Sets the document that later calls on this instance work on, including VerificarErros.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // This sets only the field. informacoes and numeroVersaoPlanoConta are not reset, so a
            // plan version already looked up for an earlier document is kept.
            this._numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// When excluirAnteriores is true, every stored value of the document is removed before saving, so the saved list replaces
        /// all earlier rows and not only those of numeroIdentificacaoPeriodo.
        /// </summary>
        public void SalvarValoresPlanoConta(List<InfoFinaDFin> informacoes, int numeroIdentificacaoPeriodo, bool excluirAnteriores, long numeroSequencialDocumento)
        {
            // The rows and the period are passed on to the two-argument SalvarValoresPlanoConta
            // overload, which is not given numeroSequencialDocumento.
            using (InfoFinaDFinDados dados = new InfoFinaDFinDados(this.Database, ASSINATURA_INFO_FINA_DFIN))
            {
                if (excluirAnteriores)
                {
                    // Excluir receives the document number and two empty strings. It must run
                    // before the save, or it would remove the rows just written.
                    dados.Excluir(numeroSequencialDocumento, string.Empty, string.Empty);
                }
                // The data object opened above is used only for the deletion and is not passed to
                // the overload that saves.
                this.SalvarValoresPlanoConta(informacoes, numeroIdentificacaoPeriodo);
            }
        }
    }
}
