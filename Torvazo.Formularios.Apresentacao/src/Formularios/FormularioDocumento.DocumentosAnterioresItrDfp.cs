/*
 * For a document not yet numbered, looks among the already existing documents for a delivered one
 * to reuse and, if the user accepts, copies its settings into the form.
 * ChecarExistenciaDocumentoAnoAnteriorITR looks for the same document type dated exactly one year
 * before the current reference date. ChecarExistenciaDocumentoUltimoDFP looks for a DFP dated the
 * day before the start date typed for the period in course, so that field must be filled first. In
 * each search the candidate with the highest version number above zero wins. On acceptance the
 * form gets the prior-period dates, the currency, currency scale and quantity scale, the company
 * type and the modality nodes. The two methods share the selected sequential-number fields: each
 * checks the other's selection for a different currency scale and zeroes a selection that differs,
 * so the call order decides which one is kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Microsoft.Office.Interop.Excel;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, Apresentacao.Interface.IFormulario
    {
        #region funções inseridas
        /// <summary>
        /// Checar a existencia do Documento
        /// Anterior. A funçao é válida para o
        /// ano anterior dos ITRs
        /// </summary>
        private void ChecarExistenciaDocumentoAnoAnteriorITR()
        {
            // The search runs only while the manager reports sequential number 0; for a document
            // that already has a number, nothing is looked up or changed.
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() == 0)
            {
                // The flag is set at the end whether a candidate was found, accepted or declined,
                // so the question is asked at most once per form instance.
                if (!_verificadaExistenciaDocumentoAnoAnteriorITR)
                {
                    // versao holds the highest version seen so far; starting at 0 means a document
                    // with version 0 or below can never be chosen.
                    int versao = 0;
                    // Used only to put the candidate's reference date into the question, which is
                    // shown only after a match has set the sequential number.
                    Documento documentoACarregar = new Documento();

                    foreach (Documento documento in _documentosExistentes)
                    {
                        // A match needs the current document's type, a reference date exactly one
                        // year earlier (AddYears keeps day and month, and 29 February becomes 28
                        // February) and a non-empty delivery protocol, so documents that were
                        // never delivered are ignored.
                        if (documento.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento() &&
                            documento.DataReferenciaDocumento == _documentoGerenciador.RetornarDataReferencia().AddYears(-1) &&
                            !string.IsNullOrEmpty(documento.ProtocoloEntrega))
                        {
                            // Strict comparison: for versions 1, 3 and 2 the one with version 3 is
                            // kept, and of two equal versions the first in the list stays.
                            if (versao < documento.NumeroVersaoDocumento)
                            {
                                documentoACarregar = new Documento();
                                _numeroSequencialDocumentoAnoAnteriorITR = documento.NumeroSequencialDocumento;
                                versao = documento.NumeroVersaoDocumento;
                                // The reuse flag is set as soon as a candidate exists and is not
                                // cleared if the user later answers No.
                                _blnReaproveitarItrDfp = true;
                                documentoACarregar = documento;
                            }
                        }
                    }
                    // A positive number here means the loop above found a candidate.
                    if (_numeroSequencialDocumentoAnoAnteriorITR > 0)
                    {
                        // The #1# placeholder in the translated text is replaced by the
                        // candidate's reference date in dd/MM/yyyy.
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_UTILIZAR_INFORMACOES_DOCUMENTO_ITR_ANO_ANTERIOR").DescricaoCompletaLiteral.Replace("#1#", documentoACarregar.DataReferenciaDocumento.ToString("dd/MM/yyyy"))) == DialogResult.Yes)
                        {
                            //ROQ-95616 - Carregar as data inicio e fim do ano anterior no
                            //formulário ou em outro com 2 datas para o cálculo das contas.

                            List<PeriodoDemonstracaoFinanceira> listaPeriodo = new List<PeriodoDemonstracaoFinanceira>();
                            // Loads the periods stored for the prior-year document so that its
                            // whole-year dates can fill the prior-period date fields.
                            PeriodoDemonstracaoFinanceiraGerenciador _periodoDemonstracaoGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoAnoAnteriorITR);
                            listaPeriodo.AddRange(_periodoDemonstracaoGerenciador.Listar());
                            // Only the period whose identification number equals the
                            // AnoInteiroAnoAnterior code is used; if none exists, both date fields
                            // keep their current text.
                            PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceiraAtual = listaPeriodo.Find(periodo => periodo.NumeroIdentificacaoPeriodo == TipoPeriodoITR.AnoInteiroAnoAnterior.GetHashCode());
                            if (periodoDemonstracaoFinanceiraAtual != null)
                            {
                                mtxtDataInicioAnteriorItr.Text = periodoDemonstracaoFinanceiraAtual.DataInicioPeriodo.FormatarDataDDMMAAAA();
                                mtxtDataFimAnteriorItr.Text = periodoDemonstracaoFinanceiraAtual.DataFimPeriodo.FormatarDataDDMMAAAA();
                            }
                            // The full document is read because the currency codes compared and
                            // copied below come from it.
                            Documento documento = _documentoGerenciador.Selecionar(_numeroSequencialDocumentoAnoAnteriorITR);
                            // If another previous ITR/DFP is already selected, its currency scale
                            // must match the one just accepted; on mismatch the user is informed
                            // and that other reference is dropped by zeroing its number.
                            if (_numeroSequencialDocumentoAnteriorITRDFP > 0)
                            {
                                Documento documentoAnteriorItr = _documentoGerenciador.Selecionar(_numeroSequencialDocumentoAnteriorITRDFP);
                                if (documentoAnteriorItr.CodigoEscalaMoeda != documento.CodigoEscalaMoeda)
                                {
                                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ESCALA_MOEDA_DIFERENTE_DESEJA_COMPATIBILIZAR").DescricaoCompletaLiteral);
                                    _numeroSequencialDocumentoAnteriorITRDFP = 0;
                                }
                            }
                            // Same check against the last DFP; if
                            // ChecarExistenciaDocumentoUltimoDFP ran first and chose a DFP with
                            // another scale, that choice is discarded here.
                            if (_numeroSequencialDocumentoUltimoDFP > 0)
                            {
                                Documento documentoAnteriorDfp = _documentoGerenciador.Selecionar(_numeroSequencialDocumentoUltimoDFP);
                                if (documentoAnteriorDfp.CodigoEscalaMoeda != documento.CodigoEscalaMoeda)
                                {
                                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ESCALA_MOEDA_DIFERENTE_DESEJA_COMPATIBILIZAR").DescricaoCompletaLiteral);
                                    _numeroSequencialDocumentoUltimoDFP = 0;
                                }
                            }

                            // The three combos take the accepted document's currency, currency
                            // scale and quantity scale codes.
                            SelecionarItemCombo(cmbMoeda, documento.CodigoMoeda);
                            SelecionarItemCombo(cmbEscalaMoeda, documento.CodigoEscalaMoeda);
                            SelecionarItemCombo(cmbEscalaQuantidade, documento.CodigoEscalaQuantidade);

                            // A second manager built on the prior-year document supplies its
                            // filled form entity and the modality options.
                            FormularioDemonstracaoFinanceiraGerenciador formulario = new FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoAnoAnteriorITR);
                            FormularioDemonstracaoFinanceira formularioDemonstracao = formulario.RetornarEntidadePreenchida();
                            // When no filled entity comes back, company type and modality nodes
                            // are left as they are.
                            if (formularioDemonstracao != null)
                            {
                                // Linear search over the combo items, each cast to DetalheDominio;
                                // the first item whose option code equals the company type is
                                // selected, and with no match the selection is unchanged.
                                for (int i = 0; i < cmbTipoEmpresa.Items.Count; i++)
                                {
                                    DetalheDominio dd = (DetalheDominio)cmbTipoEmpresa.Items[i];
                                    if (dd.Dominio.CodigoOpcao == formularioDemonstracao.Documento.CompanhiaAberta.TipoEmpresa)
                                    {
                                        cmbTipoEmpresa.SelectedItem = dd;
                                        break;
                                    }
                                }

                                // The individual node is matched against the elaboration criterion
                                // code and the consolidated node against the statement type code;
                                // nodes are only ever checked here, never unchecked.
                                for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                                {
                                    if (trvDemonstrativoModalidade.Nodes[i].Name == _codigoIndividual.ToString())
                                    {
                                        foreach (DetalheDominio dd in formulario.ListarModalidade())
                                        {
                                            if (dd.Dominio.CodigoOpcao == formularioDemonstracao.CodigoTipoCriterioElaboracao)
                                            {
                                                // The option's abbreviation, with 'ã' turned into
                                                // 'a', is compared with the NaoSeAplica app setting;
                                                // an option equal to that setting leaves the node
                                                // unchecked, and a missing setting (null) lets every
                                                // matching option check it.
                                                if (dd.SiglaOpcaoDominio.Replace('ã', 'a') != System.Configuration.ConfigurationManager.AppSettings["NaoSeAplica"])
                                                {
                                                    trvDemonstrativoModalidade.Nodes[i].Checked = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (trvDemonstrativoModalidade.Nodes[i].Name == _codigoConsolidado.ToString())
                                    {
                                        foreach (DetalheDominio dd in formulario.ListarModalidade())
                                        {
                                            if (dd.Dominio.CodigoOpcao == formularioDemonstracao.CodigoTipoDemonstrativo)
                                            {
                                                if (dd.SiglaOpcaoDominio.Replace('ã', 'a') != System.Configuration.ConfigurationManager.AppSettings["NaoSeAplica"])
                                                {
                                                    trvDemonstrativoModalidade.Nodes[i].Checked = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On No the prior-year selection is zeroed, so the other method's
                            // scale comparison skips it; the reuse flag set above stays true.
                            _numeroSequencialDocumentoAnoAnteriorITR = 0;
                        }
                    }
                    // Marked as verified even when nothing was found, so later calls return at
                    // once.
                    _verificadaExistenciaDocumentoAnoAnteriorITR = true;
                }
            }
        }

        /// <summary>
        /// Checar a existencia do último DFP da empresa.
        /// A função é válida para todo e qualque ano
        /// dos ITRs. Não só o ano anterior.
        /// </summary>
        private void ChecarExistenciaDocumentoUltimoDFP()
        {
            // Same guard as the ITR search: only a document with sequential number 0 is
            // considered.
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() == 0)
            {
                // Set at the end, so the DFP question also appears at most once per form instance.
                if (!_verificadaExistenciaUltimoDFP)
                {
                    // Stays at DateTime.MinValue when the start field is empty; then no DFP with a
                    // real reference date can match and nothing is offered.
                    DateTime dataDiaAnterior = DateTime.MinValue;
                    int versao = 0;
                    // The mask's slashes are removed and the text trimmed so that an untouched
                    // mask counts as empty.
                    if (!string.IsNullOrEmpty(mtxtDataInicioEmCursoItr.Text.Replace("/", "").Trim()))
                    {
                        // Parsed with the current culture; a partly typed date makes
                        // Convert.ToDateTime throw FormatException. A start of 01/04 becomes 31/03
                        // after AddDays(-1), so only a DFP referenced on that day qualifies.
                        dataDiaAnterior = Convert.ToDateTime(mtxtDataInicioEmCursoItr.Text);
                        dataDiaAnterior = dataDiaAnterior.AddDays(-1);
                    }
                    Documento documentoACarregar = new Documento();

                    foreach (Documento documento in _documentosExistentes)
                    {
                        // Only DFPs with a delivery protocol are considered, whatever the current
                        // document's type.
                        if (documento.CodigoTipoDocumento == TipoDocumento.DFP.GetHashCode() &&
                            !string.IsNullOrEmpty(documento.ProtocoloEntrega))
                        {
                            if (dataDiaAnterior == documento.DataReferenciaDocumento)
                            {
                                // As in the ITR search, the highest version above zero wins and
                                // ties keep the first one found.
                                if (versao < documento.NumeroVersaoDocumento)
                                {
                                    documentoACarregar = new Documento();
                                    _numeroSequencialDocumentoUltimoDFP = documento.NumeroSequencialDocumento;
                                    versao = documento.NumeroVersaoDocumento;
                                    _blnReaproveitarItrDfp = true;
                                    documentoACarregar = documento;
                                }
                            }
                        }
                    }
                    // A positive number means a matching DFP was found.
                    if (_numeroSequencialDocumentoUltimoDFP > 0)
                    {
                        // The question names the DFP's reference date through the #1# placeholder.
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_UTILIZAR_INFORMACOES_DOCUMENTO_DFP_ANTERIOR_PARA_ITR").DescricaoCompletaLiteral.Replace("#1#", documentoACarregar.DataReferenciaDocumento.ToString("dd/MM/yyyy"))) == DialogResult.Yes)
                        {
                            // Loaded in full for the currency scale comparison and the codes
                            // copied below.
                            Documento documento = _documentoGerenciador.Selecionar(_numeroSequencialDocumentoUltimoDFP);
                            // If a prior-year ITR was already accepted with a different currency
                            // scale, the user is informed and this DFP is dropped, so the loading
                            // below is skipped even after a Yes.
                            if (_numeroSequencialDocumentoAnoAnteriorITR > 0)
                            {
                                Documento documentoAnteriorItr = _documentoGerenciador.Selecionar(_numeroSequencialDocumentoAnoAnteriorITR);
                                if (documentoAnteriorItr.CodigoEscalaMoeda != documento.CodigoEscalaMoeda)
                                {
                                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ESCALA_MOEDA_DIFERENTE_DESEJA_COMPATIBILIZAR").DescricaoCompletaLiteral);
                                    _numeroSequencialDocumentoUltimoDFP = 0;
                                }
                            }
                            // Reached with a positive number only if the scale check above kept
                            // the DFP.
                            if (_numeroSequencialDocumentoUltimoDFP > 0)
                            {
                                //ROQ-95616 - Carregar as data inicio e fim do ano anterior no
                                //formulário ou em outro com 2 datas para o cálculo das contas,
                                //para fazer a compatibilidade das centas contábeis sem mapeamento
                                //do ano anterior. Válido apenas para Documento: ITR
                                List<PeriodoDemonstracaoFinanceira> listaPeriodo = new List<PeriodoDemonstracaoFinanceira>();
                                // Loads the DFP's periods; its current whole-year period fills the
                                // same prior-period date fields the ITR search uses, so whichever
                                // method fills them last wins.
                                PeriodoDemonstracaoFinanceiraGerenciador _periodoDemonstracaoGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoUltimoDFP);
                                listaPeriodo.AddRange(_periodoDemonstracaoGerenciador.Listar());
                                // Here the period code is DFP's AnoInteiroAtual; without such a
                                // period the date fields keep their text.
                                PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceiraAtual = listaPeriodo.Find(periodo => periodo.NumeroIdentificacaoPeriodo == TipoPeriodoDFP.AnoInteiroAtual.GetHashCode());
                                if (periodoDemonstracaoFinanceiraAtual != null)
                                {
                                    mtxtDataInicioAnteriorItr.Text = periodoDemonstracaoFinanceiraAtual.DataInicioPeriodo.FormatarDataDDMMAAAA();
                                    mtxtDataFimAnteriorItr.Text = periodoDemonstracaoFinanceiraAtual.DataFimPeriodo.FormatarDataDDMMAAAA();
                                }

                                //Carregar o resto.
                                SelecionarItemCombo(cmbMoeda, documento.CodigoMoeda);
                                // Scales come from the DFP, replacing any values set by the ITR
                                // search.
                                SelecionarItemCombo(cmbEscalaMoeda, documento.CodigoEscalaMoeda);
                                SelecionarItemCombo(cmbEscalaQuantidade, documento.CodigoEscalaQuantidade);

                                // The form manager on the DFP supplies the company type and
                                // modality codes, handled exactly as in the ITR search.
                                FormularioDemonstracaoFinanceiraGerenciador formulario = new FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoUltimoDFP);
                                FormularioDemonstracaoFinanceira formularioDemonstracao = formulario.RetornarEntidadePreenchida();
                                if (formularioDemonstracao != null)
                                {
                                    // The first combo item whose option code equals the DFP's
                                    // company type is selected; with no match the selection stays.
                                    for (int i = 0; i < cmbTipoEmpresa.Items.Count; i++)
                                    {
                                        DetalheDominio dd = (DetalheDominio)cmbTipoEmpresa.Items[i];
                                        if (dd.Dominio.CodigoOpcao == formularioDemonstracao.Documento.CompanhiaAberta.TipoEmpresa)
                                        {
                                            cmbTipoEmpresa.SelectedItem = dd;
                                            break;
                                        }
                                    }

                                    // Individual and consolidated nodes are checked from the
                                    // criterion and statement type codes; no node is unchecked.
                                    for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                                    {
                                        if (trvDemonstrativoModalidade.Nodes[i].Name == _codigoIndividual.ToString())
                                        {
                                            foreach (DetalheDominio dd in formulario.ListarModalidade())
                                            {
                                                if (dd.Dominio.CodigoOpcao == formularioDemonstracao.CodigoTipoCriterioElaboracao)
                                                {
                                                    // An option whose abbreviation equals NaoSeAplica
                                                    // after the 'ã' to 'a' replacement leaves the node
                                                    // unchecked.
                                                    if (dd.SiglaOpcaoDominio.Replace('ã', 'a') != System.Configuration.ConfigurationManager.AppSettings["NaoSeAplica"])
                                                    {
                                                        trvDemonstrativoModalidade.Nodes[i].Checked = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (trvDemonstrativoModalidade.Nodes[i].Name == _codigoConsolidado.ToString())
                                        {
                                            foreach (DetalheDominio dd in formulario.ListarModalidade())
                                            {
                                                if (dd.Dominio.CodigoOpcao == formularioDemonstracao.CodigoTipoDemonstrativo)
                                                {
                                                    if (dd.SiglaOpcaoDominio.Replace('ã', 'a') != System.Configuration.ConfigurationManager.AppSettings["NaoSeAplica"])
                                                    {
                                                        trvDemonstrativoModalidade.Nodes[i].Checked = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On No the DFP selection is zeroed so the ITR search will not compare
                            // against it; the reuse flag stays set.
                            _numeroSequencialDocumentoUltimoDFP = 0;
                        }
                    }
                    // Marked as verified regardless of outcome, so the DFP question is not
                    // repeated.
                    _verificadaExistenciaUltimoDFP = true;
                }
            }
        }
        #endregion


    }
}
