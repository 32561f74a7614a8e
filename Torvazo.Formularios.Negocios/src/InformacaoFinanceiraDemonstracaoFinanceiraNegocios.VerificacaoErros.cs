/*
 * Validates one financial-information group of a filing and returns any problems found as
 * Validador entries; the group is set by the class's document number, information type, statement
 * type and period number. It loads the form and its domain siglas to decide whether the group
 * applies at all, finds the field tag that messages attach to, and reads the document's stored
 * periods to learn which period numbers exist. It then checks that the requested period and its
 * sibling periods hold values, using thrown exceptions as control flow so that one catch builds
 * the resulting Validador. A second stage, run only when allowed, checks the account sums and
 * reports problems as warnings. State shared with the rest of the partial class includes the
 * informacoes list, numeroVersaoPlanoConta and versaoPConNew.
 */
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using System.Data;
using System.Configuration;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe de Negócio da Informação Financeira do Demonstrativo Financeiro
    /// </summary>
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        /// <summary>
        /// Verificar os possíveis erros no grupo de informação financeira
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            // The list starts empty and gets at most two entries: one from the period-presence
            // catch and one from the account-sum catch. It is returned empty when the group does
            // not apply or every check passes.
            IList<Validador> validadores = new List<Validador>();
            // tagCampo stays empty unless the gate below opens. Every Validador built later copies
            // this unstripped value, which ties each message to a form field.
            string tagCampo = string.Empty;
            FormularioDemonstracaoFinanceiraNegocios FormDFinNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
            FormularioDemonstracaoFinanceira vFormFin = new FormularioDemonstracaoFinanceira();
            // The blank instance from the previous line is discarded; everything below reads the
            // form entity returned here.
            vFormFin = FormDFinNegocios.RetornarEntidadePreenchida();
           
            // Each sigla stays empty when its code is zero or negative, and an empty sigla keeps
            // the validation gate below closed.
            string vCodigoTipoCriterioElaboracao = "";
            string vCodigoTipoDemonstrativo = "";
            // vCasoExecute is reused as a switch through the whole method. It is first the
            // applicability gate, then the not-applicable flag, then the result of the period
            // checks, and finally permission to run the account-sum check.
            bool vCasoExecute = false;
            // vPeriodoPreenchido1 is set just before some throws. The catch reads it to lower the
            // resulting message to Informacao instead of the field's configured severity.
            bool vPeriodoPreenchido1 = false;
            // vPeriodo1 to vPeriodo6 record which period numbers 1 to 6 exist for an ITR document.
            // vPeriodo7 to vPeriodo9 record period numbers 1 to 3 for any other document type.
            bool vPeriodo1 = false;
            bool vPeriodo2 = false;
            bool vPeriodo3 = false;
            bool vPeriodo4 = false;
            bool vPeriodo5 = false;
            bool vPeriodo6 = false;
            bool vPeriodo7 = false;
            bool vPeriodo8 = false;
            bool vPeriodo9 = false;
            // Holders for periods 2, 4, 5 and 6, whose dates are compared later. They start as
            // fresh instances and are replaced by the stored period when one is found.
            PeriodoDemonstracaoFinanceira vPeriodo02 = new PeriodoDemonstracaoFinanceira();
            PeriodoDemonstracaoFinanceira vPeriodo04 = new PeriodoDemonstracaoFinanceira();
            PeriodoDemonstracaoFinanceira vPeriodo05 = new PeriodoDemonstracaoFinanceira();
            PeriodoDemonstracaoFinanceira vPeriodo06 = new PeriodoDemonstracaoFinanceira();
            //30/09/2018 - VALIDAÇÃO PARA INFORMAR OS DADOS SOBRE AS DEMONSTRAÇÕES FINANCEIRAS,
            //Validações iniciais são para a SIGLA do campo NÃO SE APLICA. Nesse caso os demais campos NÃO poderão ser validados

            if (vFormFin.CodigoTipoCriterioElaboracao > 0)
            {
                // Only a positive code is looked up. The returned sigla decides below whether the
                // Individual branch applies and whether the option means not applicable.
                vCodigoTipoCriterioElaboracao = FormDFinNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, Convert.ToInt32(vFormFin.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio;
            }
            if (vFormFin.CodigoTipoDemonstrativo > 0)
            {
                // Same lookup for the demonstrativo code, reading the same domain as the line
                // above; its sigla decides the Consolidado branch.
                vCodigoTipoDemonstrativo = FormDFinNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, vFormFin.CodigoTipoDemonstrativo).SiglaOpcaoDominio;
            }

            // An Individual group needs a non-empty criterion sigla and a Consolidado group needs
            // a non-empty demonstrativo sigla. Any other information type, or a missing sigla,
            // skips everything and the method returns an empty list.
            if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual) && !String.IsNullOrEmpty(vCodigoTipoCriterioElaboracao))
            {
                vCasoExecute = true;
            }
            else if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Consolidado) && !String.IsNullOrEmpty(vCodigoTipoDemonstrativo))
            {
                vCasoExecute = true;
            }

            if (vCasoExecute)
            {
                // grupoNegocios is only called when the composite key below matches none of the
                // fixed cases.
                var grupoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();

                var documento = new Documento();
                var documentoNegocios = new DocumentoNegocios();
                // The document record supplies its sequential number and type code. These select
                // the ITR or non-ITR period mapping and feed the tag lookup and the plan-version
                // search.
                documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

                // Composite key built from fixed text plus the information type, statement type
                // and period number. For example, information type 1, statement type 8 and period
                // 4 give "ITR.FormularioDemonstracaoFinanceiraITR|1|8|4". The fixed prefix does
                // not change with the document type.
                var campoChk = $"ITR.FormularioDemonstracaoFinanceiraITR|{_codigoTipoInformacaoFinanceira}|{_codigoTipoDemonstracaoFinanceira}|{_numeroIdentificacaoPeriodo}";

                // Ten keys, all with statement type 8, map straight to hard-coded tags. Each tag
                // ends with an underscore that is stripped further down.
                if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|1|8|4")
                {
                    tagCampo = "3_78_118_128_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|1|8|6")
                {
                    tagCampo = "3_78_118_129_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|2|8|4")
                {
                    tagCampo = "3_135_175_185_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|2|8|6")
                {
                    tagCampo = "3_135_175_186_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|1|8|1")
                {
                    tagCampo = "4_278_329_339_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|1|8|2")
                {
                    tagCampo = "4_278_329_340_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|1|8|3")
                {
                    tagCampo = "4_278_329_341_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|2|8|1")
                {
                    tagCampo = "4_345_396_406_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|2|8|2")
                {
                    tagCampo = "4_345_396_407_";
                }
                else if (campoChk == "ITR.FormularioDemonstracaoFinanceiraITR|2|8|3")
                {
                    tagCampo = "4_345_396_408_";
                }

                else
                {
                    // Any other key is resolved through the group/box tree for this document and
                    // document type. The returned tag is expected to follow the same
                    // trailing-underscore form.
                    tagCampo = grupoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, campoChk);
                }


                // Drops the last character of the tag, so "3_78_118_128_" becomes "3_78_118_128".
                // tagCampo must be non-empty here, or Substring throws
                // ArgumentOutOfRangeException. This object is used only in the first catch, where
                // it is given the unstripped tag to look up the field's configured severity.
                GrupoQuadroCampoNegocios grupoCampoNegocios = new GrupoQuadroCampoNegocios(tagCampo.Substring(0, tagCampo.Length - 1), documento.NumeroSequencialDocumento);
                Validador validador = null;
                #region [Valida Não se aplica]
                // Set back to true so the not-applicable check can turn it off. From here on,
                // false means no period check and no sum check, and the method returns an empty
                // list.
                vCasoExecute = true;
                if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                {
                    // Upper-cases the sigla and replaces "Ã" with "A", so a sigla written "Não se
                    // aplica" becomes "NAO SE APLICA". It is then compared with the NaoSeAplica
                    // app setting, which is only upper-cased. The setting must exist, because
                    // ToString is called on it directly.
                    string nomeOpcao = FormDFinNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, Convert.ToInt32(vFormFin.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio.ToUpper().Replace("Ã","A");
                    string NaoSeAplica = ConfigurationManager.AppSettings["NaoSeAplica"].ToString().ToUpper();
                    if (nomeOpcao == NaoSeAplica) { vCasoExecute = false; }
                }
                else
                {
                    // The non-Individual branch is reached here only for Consolidado. It applies
                    // the same normalisation and comparison to the demonstrativo code.
                    string nomeOpcao = FormDFinNegocios.SelecionarSiglas(TipoDominio.TipoCriterioElaboracao, Convert.ToInt32(vFormFin.CodigoTipoDemonstrativo)).SiglaOpcaoDominio.ToUpper().Replace("Ã", "A");
                    string NaoSeAplica = ConfigurationManager.AppSettings["NaoSeAplica"].ToString().ToUpper();
                    if (nomeOpcao == NaoSeAplica) { vCasoExecute = false; }
                }
                #endregion
                // The period data-access object is disposed at the end of this block. All period
                // reads happen inside it, before any value check runs.
                using (PeriodoDemonstracaoFinanceiraDados vPeriodoDados = new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                {
                    //Caso seja DLPA precisa fazer a validacao para os outros periodos
                    #region [Busca periodo do Patrimonio liquido]
                    if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DLPA))
                    {
                        // For DLPA, the requested period must exist and have at least one date
                        // set. A missing record, or both dates equal to DateTime.MinValue, turns
                        // off every later check.
                        PeriodoDemonstracaoFinanceira vPeriodoDFin = vPeriodoDados.Selecionar(_numeroSequencialDocumento, _numeroIdentificacaoPeriodo);
                        if (vPeriodoDFin == null || (vPeriodoDFin.DataInicioPeriodo == DateTime.MinValue && vPeriodoDFin.DataFimPeriodo == DateTime.MinValue )) 
                        { vCasoExecute = false; }                        
                    }
                    #endregion

                    // All stored periods of the document are read once. Only their numbers are
                    // kept, plus the dates of some of them.
                    IList<PeriodoDemonstracaoFinanceira> vModelPeriodo = vPeriodoDados.Listar(_numeroSequencialDocumento);
                    // For ITR, period numbers 1 to 6 set vPeriodo1 to vPeriodo6, and periods 2, 4,
                    // 5 and 6 are also kept for date comparison. Numbers outside 1 to 6 are
                    // ignored.
                    if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
                    {
                        foreach (PeriodoDemonstracaoFinanceira Periodo in vModelPeriodo)
                        {
                            // Each case sets a flag. If a period number repeats in the list, the
                            // later record replaces the earlier one in its holder.
                            switch (Periodo.NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    vPeriodo1 = true;
                                    break;
                                case 2:
                                    vPeriodo02 = Periodo;
                                    vPeriodo2 = true;
                                    break;
                                case 3:
                                    vPeriodo3 = true;
                                    break;
                                case 4:
                                    vPeriodo04 = Periodo;
                                    vPeriodo4 = true;
                                    break;
                                case 5:
                                    vPeriodo05 = Periodo;
                                    vPeriodo5 = true;
                                    break;
                                case 6:
                                    vPeriodo06 = Periodo;
                                    vPeriodo6 = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Non-ITR documents map period numbers 1, 2 and 3 onto vPeriodo7,
                        // vPeriodo8 and vPeriodo9. Other numbers are ignored and no period objects
                        // are kept.
                        foreach (PeriodoDemonstracaoFinanceira Periodo in vModelPeriodo)
                        {
                            switch (Periodo.NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    vPeriodo7 = true;
                                    break;
                                case 2:
                                    vPeriodo8 = true;
                                    break;
                                case 3:
                                    vPeriodo9 = true;
                                    break;
                            }
                        }
                    }

                }
                #region [Preenche Periodo 1, 2 e 4 ]
                // Keeps the four holders non-null, so the DRA and DFC_MD date comparisons can read
                // them even when a period was not found.
                if (vPeriodo02 == null)
                {
                    vPeriodo02 = new PeriodoDemonstracaoFinanceira();
                }
                if (vPeriodo04 == null)
                {
                    vPeriodo04 = new PeriodoDemonstracaoFinanceira();
                }
                if (vPeriodo05 == null)
                {
                    vPeriodo05 = new PeriodoDemonstracaoFinanceira();
                }
                if (vPeriodo06 == null)
                {
                    vPeriodo06 = new PeriodoDemonstracaoFinanceira();
                }
                #endregion
                // Fills the shared informacoes field. Its first entry, if any, supplies the
                // company, document and type codes used by the value checks. The list is replaced
                // by ListarBasico before the sum check.
                informacoes = ListarBasicoTop(_codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo); //Recupera dados da operação

                // Every check inside this try reports failure by throwing. The exception message
                // becomes the Validador message, so the strings thrown here are what the caller
                // sees.
                if (vCasoExecute)
                {
                    try
                    {
                        // columnNegocios answers one question throughout: whether any value is
                        // stored for the given document, company type, document type, plan
                        // version, information type, statement type and period number.
                        ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios columnNegocios = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios();
                        int vTipoEmpresa = 0;
                        int vCodigoTipoDocumento = 0;
                        int vTipoInformacaoFinanceira = 0;
                        int vTipoDemonstracaoFinanceira = 0;

                        // The plan version is looked up only while the shared
                        // numeroVersaoPlanoConta is still 0. Once a non-zero number is stored,
                        // later calls on the same instance reuse it. A missing record or an empty
                        // number leaves it at 0.
                        if (numeroVersaoPlanoConta == 0)
                        {
                            using (ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                            {
                                // The search key combines document type, company type, statement
                                // type and information type as strings, with an empty string and
                                // false as its last two arguments.
                                versaoPConNew = controleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(documento.CodigoTipoDocumento.ToString(), vFormFin.Documento.CompanhiaAberta.TipoEmpresa.ToString(), _codigoTipoDemonstracaoFinanceira.ToString(), _codigoTipoInformacaoFinanceira.ToString(), String.Empty, false));
                            }
                            if (versaoPConNew != null)
                            {
                                if (!string.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                                {
                                    numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                                }
                            }
                        }

                        // The type codes come from the first loaded information row when there is
                        // one. Otherwise they come from the form and the class fields.
                        if (informacoes.Count > 0)
                        {
                            vTipoEmpresa = informacoes[0].FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                            vCodigoTipoDocumento = informacoes[0].FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento;
                            vTipoInformacaoFinanceira = Convert.ToInt32(informacoes[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                            // vTipoDemonstracaoFinanceira is read from the row's plan version only
                            // when the requested statement code is 99. For any other code with
                            // rows present, it stays 0.
                            if (_codigoTipoDemonstracaoFinanceira == 99)
                            {
                                vTipoDemonstracaoFinanceira = Convert.ToInt32(informacoes[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                            }
                        }
                        else
                        {
                            // With no rows, the requested information type and statement type are
                            // used as they are.
                            vTipoEmpresa = vFormFin.Documento.CompanhiaAberta.TipoEmpresa;
                            vCodigoTipoDocumento = vFormFin.Documento.CodigoTipoDocumento;
                            vTipoInformacaoFinanceira = _codigoTipoInformacaoFinanceira;
                            vTipoDemonstracaoFinanceira = _codigoTipoDemonstracaoFinanceira;
                        }
                        
                        // Main check: whether the requested period itself holds any value. False
                        // leads to the else branch below, which always ends by throwing
                        // NENHUM_REGISTRO_CADASTRADO.
                        vCasoExecute = columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, _numeroIdentificacaoPeriodo);
                    
                        // With the requested period filled, each sibling period that exists must
                        // also be filled. Each check throws DADOS_PERIODO_NAO_PREENCHIDO at the
                        // first empty one, so at most one gap is reported.
                        if (vCasoExecute)
                        {
                            if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
                            {
                                // BP: an empty period 2 gets the field's configured severity. An
                                // empty period 3 sets vPeriodoPreenchido1 first, so it becomes an
                                // Informacao notice.
                                if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BP))
                                {
                                    if (vPeriodo2 )
                                    {
                                        if(!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 2)){
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo3 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 3)){
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                        
                                    }


                                }
                                else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DRE))
                                {

                                    // DRE follows the same rule as BP: an empty period 2 is a full
                                    // error and an empty period 3 is informational.
                                    if (vPeriodo2 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo3 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }

                                }
                                else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DRA))
                                {
                                    // DRA: period 2 is checked only when its start or end date
                                    // differs from period 4's. When both dates match, period 2 is
                                    // skipped and only period 4 is checked below.
                                    if (vPeriodo2 )
                                    {
                                        if (!(vPeriodo02.DataInicioPeriodo == vPeriodo04.DataInicioPeriodo && vPeriodo02.DataFimPeriodo == vPeriodo04.DataFimPeriodo))
                                        {
                                            if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }

                                    // Period 4, when present, must be filled; an empty one is a
                                    // full error.
                                    if (vPeriodo4 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 4))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    // Period 5 is checked only when its dates differ from period
                                    // 6's. An empty period 5 gives Informacao, unless period 6
                                    // exists and holds values; then the flag is cleared and the
                                    // configured severity applies. For example, period 5 empty and
                                    // period 6 filled gives the full error, while both empty gives
                                    // Informacao.
                                    if (vPeriodo5 )
                                    {
                                        if (!(vPeriodo05.DataInicioPeriodo == vPeriodo06.DataInicioPeriodo && vPeriodo05.DataFimPeriodo == vPeriodo06.DataFimPeriodo))
                                        {
                                            if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 5))
                                            {
                                                vPeriodoPreenchido1 = true;
                                                if (vPeriodo6)
                                                {
                                                    if (columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                                    {
                                                        vPeriodoPreenchido1 = false;
                                                    }
                                                }
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    // An empty period 6 is always informational.
                                    if (vPeriodo6 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                }
                                else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MD))
                                {
                                    // DFC_MD repeats the DRA rules for periods 2, 4, 5 and 6
                                    // exactly.
                                    if (vPeriodo2 )
                                    {
                                        if (!(vPeriodo02.DataInicioPeriodo == vPeriodo04.DataInicioPeriodo && vPeriodo02.DataFimPeriodo == vPeriodo04.DataFimPeriodo))
                                        {
                                            if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                            {
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    if (vPeriodo4 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 4))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo5 )
                                    {
                                        if (!(vPeriodo05.DataInicioPeriodo == vPeriodo06.DataInicioPeriodo && vPeriodo05.DataFimPeriodo == vPeriodo06.DataFimPeriodo))
                                        {
                                            if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira,_codigoTipoDemonstracaoFinanceira, 5))
                                            {
                                                vPeriodoPreenchido1 = true;
                                                if (vPeriodo6)
                                                {
                                                    if (columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                                    {
                                                        vPeriodoPreenchido1 = false;
                                                    }
                                                }
                                                throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                            }
                                        }
                                    }
                                    if (vPeriodo6 )
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira,_codigoTipoDemonstracaoFinanceira, 6))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                }
                                else if (vTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MD_Simplificado))
                                {
                                    if (vPeriodo4)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, vTipoDemonstracaoFinanceira, 4))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo6)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, vTipoDemonstracaoFinanceira, 6))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                }
                                else if (vTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MI_Simplificado))
                                {
                                    if (vPeriodo4)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, vTipoDemonstracaoFinanceira, 4))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo6)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, vTipoDemonstracaoFinanceira, 6))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                }
                                else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DMPL))
                                {
                                    // DMPL requires period 4, which is a full error when empty,
                                    // and period 6, which gives Informacao when empty. Statement
                                    // types not matched in this chain, DLPA included, run no
                                    // sibling checks for ITR.
                                    if (vPeriodo4)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 4))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo6)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 6))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    
                                }

                            }
                            else
                            {
                                // For non-ITR documents, DLPA runs no sibling checks. Every other
                                // statement requires periods 1, 2 and 3 whenever they exist.
                                if (!(_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DLPA)))
                                {
                                    if (vPeriodo7)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 1))
                                        {
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    // An empty period 2 is informational unless period 3 exists
                                    // and holds values, which brings back the configured severity.
                                    // An empty period 3 is informational on its own.
                                    if (vPeriodo8)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 2))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            if (vPeriodo9)
                                            {
                                                if (columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                                {
                                                    vPeriodoPreenchido1 = false;
                                                }
                                            }
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                    if (vPeriodo9)
                                    {
                                        if (!columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 3))
                                        {
                                            vPeriodoPreenchido1 = true;
                                            throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                                        }
                                    }
                                }
                            }
                        }
                        else 
                        {
                            //Validador do período da DFP e ITR
                            if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR) && _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DLPA))
                            {
                                // ITR DLPA with the requested period empty: only period 4 gets the
                                // configured severity. Any other period is reported as Informacao,
                                // and the sum check still runs.
                                vPeriodoPreenchido1 = true;
                                if (_numeroIdentificacaoPeriodo == 4) { vPeriodoPreenchido1 = false; }
                            }
                            else if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP) &&
                                _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DLPA))
                            {
                                // DFP DLPA: an empty period 1 gets the configured severity. An
                                // empty period 2 also does when period 3 exists and holds values;
                                // otherwise the notice is Informacao.
                                vPeriodoPreenchido1 = true;
                                if (_numeroIdentificacaoPeriodo == 1) { vPeriodoPreenchido1 = false; }
                                else if (_numeroIdentificacaoPeriodo == 2 && vPeriodo9)
                                {
                                    bool vPreenchido = false;
                                    vPreenchido = columnNegocios.ExisteValorDemonstracaoPeriodo(_numeroSequencialDocumento, vTipoEmpresa, vCodigoTipoDocumento, numeroVersaoPlanoConta, vTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira, 3);
                                    if (vPreenchido) { vPeriodoPreenchido1 = false; }
                                }

                            }
                            // Thrown for every statement type when the requested period is empty.
                            // The flag set just above decides how the catch treats it.
                            throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        // A fresh Validador is made for whichever step threw, including exceptions
                        // raised by the lookups and data calls inside the try.
                        validador = new Validador();
                        validador.TagCampo = tagCampo;
                        vCasoExecute = false;
                        // When vPeriodoPreenchido1 was set before the throw, the gap is reported
                        // as a milder Informacao notice and vCasoExecute goes back to true, so
                        // the account-sum check below still runs. Any other exception turns off
                        // the sum check and takes its severity from the field's configured rule.
                        if (vPeriodoPreenchido1)
                        {
                            validador.TipoExcecao = TipodeExcecao.Informacao;
                            vPeriodoPreenchido1 = false;
                            vCasoExecute = true;
                        }
                        else
                        {
                            //Colocar as excessoes das mensagens dos erros, pois em caso de nenhum registro cadastrado tem que trazer em branco
                            if (ex.Message.Trim() == "NENHUM_REGISTRO_CADASTRADO")
                            {
                                // Severity for an empty requested period comes from the field's
                                // rule for NenhumRegistroCadastrado. Every other message,
                                // including DADOS_PERIODO_NAO_PREENCHIDO with the flag cleared,
                                // uses the rule for AusenciaRegistroAdicionar.
                                validador.TipoExcecao = grupoCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NenhumRegistroCadastrado);
                            }
                            else
                            {
                                validador.TipoExcecao = grupoCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaRegistroAdicionar);
                            }
                        }
                        // The raw exception message is stored, so the codes thrown above reach the
                        // caller unchanged.
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "InformacaoFinanceiraDemonstracaoFinanceira";
                        validadores.Add(validador);
                    }
                    // Runs when every period check passed, or when the failure was lowered to
                    // Informacao.
                    if (vCasoExecute)
                    {
                        try
                        {
                            // Reloads the shared informacoes with ListarBasico, converts them to
                            // mirror entities and passes them to ValidarContas. Any row in the
                            // returned table is treated as a sum error.
                            informacoes = ListarBasico(_codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo); //Recupera dados da operação
                            List<InformacoesFinanceirasEspelho> informacoesFinanceirasEspelhos = CoverterEntidadeIFinDFin(informacoes);
                            DataTable tabela = ValidarContas(informacoesFinanceirasEspelhos, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo);
                            if (tabela != null && tabela.Rows.Count > 0)
                            {
                                throw new Exception("DEMONSTRATIVO_ERRO_SOMA");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Every exception in the sum stage, whether the sum code or a failure
                            // while loading, is recorded as an Aviso with the same tag and origin
                            // as the period validator.
                            validador = new Validador();
                            validador.TagCampo = tagCampo;
                            validador.TipoExcecao = TipodeExcecao.Aviso;
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "InformacaoFinanceiraDemonstracaoFinanceira";
                            validadores.Add(validador);
                        }
                    }
                }
            }
            // Callers get an empty list when the group does not apply, is marked not applicable,
            // has a DLPA period without dates, or passes every check.
            return validadores;
        }
    }
}
