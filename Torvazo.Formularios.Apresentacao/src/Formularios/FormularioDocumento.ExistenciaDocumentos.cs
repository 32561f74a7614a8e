/*
 * Decides whether the document being filled in starts a new version of an already delivered filing
 * or a first filing, and fills the form to match. Documents already in the shared
 * _documentosExistentes list are skipped. Saving is blocked with an exception when the latest
 * other filing with the same type and reference date has no delivery protocol. The next version
 * number comes from _documentoGerenciador. For a delivered predecessor it copies currency, scales,
 * reasons and, for unsaved ITR or DFP documents after confirmation, periods and modality.
 * Otherwise it may offer to copy from the previous quarter's ITR or previous year's DFP, leaving
 * _blnReaproveitarItrDfp and _numeroSequencialDocumentoAnteriorITRDFP set only when reuse is
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Apresentacao.Interface;
using System.Configuration;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        /// <summary>
        /// Results land in form controls, in _documentoGerenciador and in the reuse fields. Save
        /// stays blocked by the thrown exception until a later call passes the delivery check.
        /// </summary>
        private void ChecarExistenciaDocumentos()
        {
            // While _estaVerificando is true the whole check is skipped, including the panel and
            // protocol toggles at the end.
            if (!_estaVerificando)
            {
                // Every run starts with no reuse chosen. Only a "Yes" answer, or _criarNovaVersao,
                // in a later branch sets these two fields again.
                _blnReaproveitarItrDfp = false;
                _numeroSequencialDocumentoAnteriorITRDFP = 0;

                // Matches by sequence number only. An unsaved document whose number is not in the
                // list goes on to the checks below.
                bool BlnDocumentoAtual = _documentosExistentes.Exists(d => d.NumeroSequencialDocumento == _documentoGerenciador.RetornarNumeroSequencialDocumento());

                //Se o documento atual existe na lista de documentos existentes, carregado no método CarregarTela
                if (BlnDocumentoAtual)
                    return;

                // Tracks whether the highest-versioned sibling (same date and type, different
                // sequence number) lacks a protocol. Example: versions 1 (with protocol) and 2
                // (without) give varNumeroVersaoDocumento 2 and blnBuscar true, in either list
                // order, because version 1 is not greater than 2 when seen second.
                bool blnBuscar = false;
                int varNumeroVersaoDocumento = 0;
                foreach (Documento d in _documentosExistentes)
                {
                    // The current document is excluded so it can't block itself. Siblings must
                    // share both reference date and document type.
                    if (d.NumeroSequencialDocumento != _documentoGerenciador.RetornarNumeroSequencialDocumento() &&
                        d.DataReferenciaDocumento == _documentoGerenciador.RetornarDataReferencia() &&
                        d.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento())
                    {
                        // Strictly greater, so with duplicate version numbers the first one seen
                        // decides blnBuscar.
                        if (d.NumeroVersaoDocumento > varNumeroVersaoDocumento)
                        {
                            varNumeroVersaoDocumento = d.NumeroVersaoDocumento;
                            // An empty or null ProtocoloEntrega means that version was never
                            // delivered.
                            if (String.IsNullOrEmpty(d.ProtocoloEntrega))
                            {
                                blnBuscar = true;
                            }
                            else
                            {
                                blnBuscar = false;
                            }
                        }
                    }
                }

                // If the newest earlier version is undelivered, saving is disabled and the
                // exception stops the method before any field is filled. The exception propagates
                // to the caller.
                if (blnBuscar)
                {
                    btnSalvar.Enabled = false;
                    throw new ValorInvalidoExcecao("DOCUMENTO_ANTERIOR_NAO_ENTREGUE");
                }

                // Re-enables save on every run that passes the check, undoing a block from an
                // earlier call.
                btnSalvar.Enabled = true;

                // Takes the first delivered document in list order with the same date and type,
                // not the highest version. It can't be the current document, because the method
                // already returned when that one is in the list.
                Documento itemVerificado = _documentosExistentes.Find(d =>
                    !String.IsNullOrEmpty(d.ProtocoloEntrega) &&
                    d.DataReferenciaDocumento == _documentoGerenciador.RetornarDataReferencia() &&
                    d.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento());

                // The next version number: the last stored version plus one. A result of 0 becomes
                // 1, meaning a first filing.
                int maiorVersao = 0;

                // IAN filings look up the last version by the type chosen in the combo and January
                // 1 of the typed year (for example "2023" gives 1 Jan 2023). Other types use the
                // manager's own type and reference date.
                if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Anuais_IAN)
                    maiorVersao = _documentoGerenciador.SelecionarVersaoUltimoDocumento(((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao, Convert.ToDateTime("01/01/" + mtxtAno.Text), _numeroSequencialRegistroNorrovio) + 1;
                else
                    maiorVersao = _documentoGerenciador.SelecionarVersaoUltimoDocumento(_documentoGerenciador.RetornarTipoDocumento(), _documentoGerenciador.RetornarDataReferencia(), _numeroSequencialRegistroNorrovio) + 1;


                // A delivered predecessor means this document is a resubmission. Without one it is
                // treated as a first filing in the else branch.
                if (itemVerificado != null)
                {
                    // _numeroSequencialDocumentoAnterior keeps the delivered document's key for
                    // later use. The version box shows the computed next version, for example 3
                    // when the last stored version is 2.
                    _novaVersaoDocumento = true;
                    _numeroSequencialDocumentoAnterior = itemVerificado.NumeroSequencialDocumento;
                    txtVersaoAnteriorDocumento.Text = (maiorVersao).ToString();
                    cmbTipoApresentacao.Enabled = true;
                    // Presentation-type combo is enabled and reloaded in resubmission mode
                    // (argument true).
                    CarregaComboTipoApresentacao(true);

                    // Currency, currency scale and quantity scale are taken from the delivered
                    // document so the new version keeps its units.
                    SelecionarItemCombo(cmbMoeda, itemVerificado.CodigoMoeda);
                    SelecionarItemCombo(cmbEscalaMoeda, itemVerificado.CodigoEscalaMoeda);
                    SelecionarItemCombo(cmbEscalaQuantidade, itemVerificado.CodigoEscalaQuantidade);
                    //ajustado para reaproveitar escala utilizada no documento anterior (HistoricoEntregaITR)
                    _codigoEscalaMoedaReproveitado = itemVerificado.CodigoEscalaMoeda;

                    // The computed version is also stored in the manager, so later logic reading
                    // it matches the text box.
                    _documentoGerenciador.AtribuirVersaoAnteriorDocumento(maiorVersao);
                    // Loads resubmission reasons of earlier versions. The IAN case uses the same
                    // January 1 date rule as the version lookup above, and the reasons are shown
                    // through CarregarGrids.
                    List<MotivoReapresentacaoDocumento> motivosItem = null;
                    if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Anuais_IAN)
                        motivosItem = (List<MotivoReapresentacaoDocumento>)_documentoGerenciador.ListarMotivosReapresentacaoDocumentoAnteriores(_documentoGerenciador.RetornarNumeroSequencialDocumento(), ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao, Convert.ToDateTime("01/01/" + mtxtAno.Text), maiorVersao, _numeroSequencialRegistroNorrovio);
                    else
                        motivosItem = (List<MotivoReapresentacaoDocumento>)_documentoGerenciador.ListarMotivosReapresentacaoDocumentoAnteriores(_documentoGerenciador.RetornarNumeroSequencialDocumento(), ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao, _documentoGerenciador.RetornarDataReferencia(), maiorVersao, _numeroSequencialRegistroNorrovio);
                    CarregarGrids(motivosItem);

                    // During form loading the change flag is left alone, so filling controls from
                    // stored data isn't reported as a user edit.
                    if (!_estaCarregando)
                        HouveAlteracao = true;

                    // Period and modality copying happens only for documents not yet saved
                    // (sequence number zero or negative).
                    if (!(_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0))
                    {
                        if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Trimestrais_ITR || _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Demonstracoes_Financeiras_Anuais_DFP)
                        {
                            // Periods are read from the delivered document, not from the one being
                            // created.
                            List<PeriodoDemonstracaoFinanceira> periodos = new List<PeriodoDemonstracaoFinanceira>();
                            PeriodoDemonstracaoFinanceiraGerenciador PeriodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(itemVerificado.NumeroSequencialDocumento);
                            periodos.AddRange(PeriodoDemonstracaoFinanceiraGerenciador.Listar());

                            if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Trimestrais_ITR)
                            {
                                // With _criarNovaVersao set, the short-circuit skips the Yes/No
                                // dialog and reuse is accepted directly.
                                if (_criarNovaVersao || ExibirMensagens.PerguntaSimNao(this.MdiParent, "", this.LiteralTraduzida("CONFIRMA_CRIACAO_NOVA_VERSAO_ITR").DescricaoCompletaLiteral) == DialogResult.Yes)
                                {
                                    // Marks the delivered document as the reuse source for ITR/DFP
                                    // data.
                                    _blnReaproveitarItrDfp = true;
                                    _numeroSequencialDocumentoAnteriorITRDFP = itemVerificado.NumeroSequencialDocumento;
                                    PeriodoDemonstracaoFinanceira AcumuladoTrimestreAnterior = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoITR.TrimestreAcumuladoAnterior);
                                    PeriodoDemonstracaoFinanceira TrimestreAnterior = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoITR.TrimestreAnterior);

                                    // The accumulated-previous-quarter period, when present, fills
                                    // the "anterior" ITR date boxes. Otherwise they keep their
                                    // current text.
                                    if (AcumuladoTrimestreAnterior != null)
                                    {
                                        mtxtDataFimAnteriorItr.Text = Funcoes.FormatarDataDDMMAAAA(AcumuladoTrimestreAnterior.DataFimPeriodo);
                                        mtxtDataInicioAnteriorItr.Text = Funcoes.FormatarDataDDMMAAAA(AcumuladoTrimestreAnterior.DataInicioPeriodo);
                                    }
                                    // Loads the delivered document's financial statement form to
                                    // restore company type and the individual/consolidated
                                    // modality nodes.
                                    FormularioDemonstracaoFinanceiraGerenciador FormularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(itemVerificado.NumeroSequencialDocumento);
                                    //Carregar modalidade da empresa
                                    FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira = FormularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();
                                    // With no stored statement form, company type and tree checks
                                    // are left as they are.
                                    if (FormularioDemonstracaoFinanceira != null)
                                    {
                                        //Tipo de Empresa
                                        for (int indice = 0; indice < cmbTipoEmpresa.Items.Count; indice++)
                                        {
                                            DetalheDominio SelectedItem = (DetalheDominio)cmbTipoEmpresa.Items[indice];
                                            if (SelectedItem.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa)
                                            {
                                                cmbTipoEmpresa.SelectedItem = SelectedItem;
                                                break;
                                            }
                                        }
                                        // Tree nodes are matched by Name against the individual
                                        // and consolidated codes. The individual node reads
                                        // CodigoTipoCriterioElaboracao and the consolidated node
                                        // reads CodigoTipoDemonstrativo.
                                        for (int treeIndex = 0; treeIndex < trvDemonstrativoModalidade.Nodes.Count; treeIndex++)
                                        {
                                            if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoIndividual.ToString())
                                            {
                                                foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                {
                                                    if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)
                                                    {
                                                        // The node is checked unless the option's
                                                        // abbreviation, with 'ã' turned into 'a', equals the
                                                        // NaoSeAplica app setting. A missing setting yields
                                                        // null, so every abbreviation differs and the node
                                                        // is checked. Nodes are only ever set to true here;
                                                        // earlier checks are never cleared.
                                                        if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                        {
                                                            trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
                                                            // This break leaves only the modality loop; the
                                                            // outer loop goes on to the next tree node.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoConsolidado.ToString())
                                            {
                                                // Same rule as the individual node, but matched
                                                // against the statement type code.
                                                foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                {
                                                    if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoDemonstrativo)
                                                    {
                                                        if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                        {
                                                            trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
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
                                    // User declined: clears the quarter end date and runs the same
                                    // Leave handler a focus change would, so anything derived from
                                    // that date is recomputed.
                                    mtxtDataFimTrimestreItr.Text = "";
                                    mtxtDataFimTrimestreItr_Leave(mtxtDataFimTrimestreItr, EventArgs.Empty);
                                    // The version is forced to 1 in both the text box and the
                                    // manager, so the reasons panel at the end ends up disabled.
                                    // _novaVersaoDocumento stays true and the grids loaded above
                                    // stay filled.
                                    maiorVersao = 1;
                                    txtVersaoAnteriorDocumento.Text = (maiorVersao).ToString();
                                    _documentoGerenciador.AtribuirVersaoAnteriorDocumento(maiorVersao);
                                }
                            }
                            else
                            {
                                // DFP counterpart of the ITR branch, with the same confirmation
                                // shortcut through _criarNovaVersao.
                                if (_criarNovaVersao || ExibirMensagens.PerguntaSimNao(this.MdiParent, "", this.LiteralTraduzida("CONFIRMA_CRIACAO_NOVA_VERSAO_ITR").DescricaoCompletaLiteral) == DialogResult.Yes)
                                {
                                    _blnReaproveitarItrDfp = true;
                                    _numeroSequencialDocumentoAnteriorITRDFP = itemVerificado.NumeroSequencialDocumento;
                                    // The delivered DFP's penultimate and antepenultimate periods
                                    // fill the same-named date boxes. Absent periods leave their
                                    // boxes as they are.
                                    PeriodoDemonstracaoFinanceira PenultimoDfp = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoDFP.Penultimo);
                                    PeriodoDemonstracaoFinanceira AntepenultimoDfp = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoDFP.Antepenultimo);


                                    if (PenultimoDfp != null)
                                    {
                                        mtxtDataFimPenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(PenultimoDfp.DataFimPeriodo);
                                        mtxtDataInicioPenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(PenultimoDfp.DataInicioPeriodo);
                                    }

                                    if (AntepenultimoDfp != null)
                                    {
                                        mtxtDataFimAntepenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(AntepenultimoDfp.DataFimPeriodo);
                                        mtxtDataInicioAntepenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(AntepenultimoDfp.DataInicioPeriodo);
                                    }

                                    // Company type and modality nodes are restored from the
                                    // delivered DFP the same way as in the ITR branch.
                                    FormularioDemonstracaoFinanceiraGerenciador FormularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(itemVerificado.NumeroSequencialDocumento);
                                    //Carregar modalidade da empresa
                                    FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira = FormularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();
                                    if (FormularioDemonstracaoFinanceira != null)
                                    {
                                        //Tipo de Empresa
                                        for (int indice = 0; indice < cmbTipoEmpresa.Items.Count; indice++)
                                        {
                                            DetalheDominio SelectedItem = (DetalheDominio)cmbTipoEmpresa.Items[indice];
                                            if (SelectedItem.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa)
                                            {
                                                cmbTipoEmpresa.SelectedItem = SelectedItem;
                                                break;
                                            }
                                        }
                                        for (int treeIndex = 0; treeIndex < trvDemonstrativoModalidade.Nodes.Count; treeIndex++)
                                        {
                                            if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoIndividual.ToString())
                                            {
                                                foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                {
                                                    if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)
                                                    {
                                                        if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                        {
                                                            trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoConsolidado.ToString())
                                            {
                                                foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                {
                                                    if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoDemonstrativo)
                                                    {
                                                        if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                        {
                                                            trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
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
                                    // DFP declined: clears the last-year end date, runs its Leave
                                    // handler and resets the version to 1, as in the ITR decline
                                    // branch.
                                    mtxtDataFimUltimoDfp.Text = "";
                                    mtxtDataFimUltimoDfp_Leave(mtxtDataFimUltimoDfp, EventArgs.Empty);
                                    maiorVersao = 1;
                                    txtVersaoAnteriorDocumento.Text = (maiorVersao).ToString();
                                    _documentoGerenciador.AtribuirVersaoAnteriorDocumento(maiorVersao);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No delivered document with this date and type, so this is handled as a first
                    // filing.
                    _novaVersaoDocumento = false;

                    // Only unsaved documents get the presentation reset and the offer to copy from
                    // a previous ITR or DFP.
                    if (!(_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0))
                    {
                        //buscar documentos de ITR ou DFP e perguntar se deseja copiar informações
                        // Preenche o combo com a versão anterior do documento.
                        Documento documentoAnterior = new Documento();
                        // Shows the computed version: the last stored version plus one, for
                        // example 1 when none exists.
                        txtVersaoAnteriorDocumento.Text = (maiorVersao).ToString();
                        // Presentation type is set to Novo in the manager and the combo is
                        // reloaded in non-resubmission mode (argument false).
                        _documentoGerenciador.AtribuirTipoApresentacao((int)TipoApresentacao.Novo);
                        CarregaComboTipoApresentacao(false);

                        // An empty list clears any reasons report left from an earlier run.
                        MostrarRelatorioMotivosAlteracoesAnteriors(new List<MotivoReapresentacaoDocumento>());

                        if (!_estaCarregando)
                            this.HouveAlteracao = true;

                        // Holds the best candidate to reuse. Replaced only by a date match, and
                        // among matches by a strictly higher version.
                        Documento documentoReaproveitarInformacoes = new Documento();
                        //Se os documentos retornados são de ITR ou DFP perguntar se quer criar a partir do anterior
                        if ((_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Trimestrais_ITR && _verificarNovoTrimestreITR) || _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Demonstracoes_Financeiras_Anuais_DFP)
                        {
                            _verificarNovoTrimestreITR = false;
                            // Candidates must have the same type and belong to the same NORROVIO
                            // registration as the filing being created.
                            List<Documento> itensRetornados = _documentosExistentes.FindAll(d =>
                            d.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento() && d.CompanhiaAberta.NumeroSequencialRegistroNorrovio == _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio());

                            // Previous ITR reference date is the day before the current quarter
                            // start. Example: start 01/04/2023 gives 31/03/2023. A blank mask
                            // (only slashes and spaces) leaves DateTime.MinValue.
                            DateTime dataTrimestreAnterior = new DateTime();

                            if (!string.IsNullOrEmpty(mtxtDataInicioTrimestreItr.Text.Replace("/", "").Trim()))
                            {
                                dataTrimestreAnterior = Convert.ToDateTime(mtxtDataInicioTrimestreItr.Text).AddDays(-1);
                            }

                            // Previous DFP reference date is one year before the current end date.
                            // Example: 31/12/2023 gives 31/12/2022. A blank mask leaves the
                            // default DateTime.
                            DateTime dataDfpAnterior = new DateTime();
                            if (!string.IsNullOrEmpty(mtxtDataFimUltimoDfp.Text.Replace("/", "").Trim()))
                            {
                                dataDfpAnterior = Convert.ToDateTime(mtxtDataFimUltimoDfp.Text).AddYears(-1);
                            }

                            // Among same-type, same-registration candidates, keeps the one
                            // matching the target date with the highest version number.
                            foreach (Documento itemSelecionado in itensRetornados)
                            {
                                //Pegar ultimo trimestre
                                if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Trimestrais_ITR)
                                {
                                    // A blank quarter start leaves MinValue, so no ITR candidate
                                    // can be taken.
                                    if (dataTrimestreAnterior > DateTime.MinValue)
                                    {
                                        if (itemSelecionado.DataReferenciaDocumento == dataTrimestreAnterior)
                                        {
                                            if (documentoReaproveitarInformacoes == null)
                                            {
                                                documentoReaproveitarInformacoes = itemSelecionado;
                                            }
                                            else
                                            {
                                                // Strict comparison keeps the first seen of equal
                                                // versions.
                                                if (itemSelecionado.NumeroVersaoDocumento > documentoReaproveitarInformacoes.NumeroVersaoDocumento)
                                                {
                                                    documentoReaproveitarInformacoes = itemSelecionado;
                                                }
                                            }
                                        }
                                    }
                                }
                                //Pegar ultimo dfp
                                else
                                {
                                    // Unlike the ITR branch, there is no blank-date guard here. A
                                    // blank end date compares against the default DateTime.
                                    if (itemSelecionado.DataReferenciaDocumento == dataDfpAnterior)
                                    {
                                        if (documentoReaproveitarInformacoes == null)
                                        {
                                            documentoReaproveitarInformacoes = itemSelecionado;
                                        }
                                        else
                                        {
                                            if (itemSelecionado.NumeroVersaoDocumento > documentoReaproveitarInformacoes.NumeroVersaoDocumento)
                                            {
                                                documentoReaproveitarInformacoes = itemSelecionado;
                                            }
                                        }
                                    }
                                }
                            }

                            // Returning here skips the reasons-panel and IPE-protocol toggles at
                            // the end of the method.
                            if (documentoReaproveitarInformacoes == null)
                            {
                                return;
                            }

                            // The offer is made only when the candidate differs from the document
                            // already recorded as reuse source. That field was reset to 0 at the
                            // top of this call.
                            if (documentoReaproveitarInformacoes.NumeroSequencialDocumento != _numeroSequencialDocumentoAnteriorITRDFP)
                            {
                                if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Demonstracoes_Financeiras_Anuais_DFP)
                                {
                                    // The "#1#" placeholder in the translated question is replaced
                                    // with the candidate's reference date in day/month/year form.
                                    if (ExibirMensagens.PerguntaSimNao(this, "", this.LiteralTraduzida("DESEJA_UTILIZAR_INFORMACOES_DOCUMENTO_DFP_ANTERIOR").DescricaoCompletaLiteral.Replace("#1#", Funcoes.FormatarDataDDMMAAAA(documentoReaproveitarInformacoes.DataReferenciaDocumento))) == DialogResult.Yes)
                                    {
                                        // Accepted: records the earlier DFP as reuse source and
                                        // loads its periods.
                                        _blnReaproveitarItrDfp = true;
                                        _numeroSequencialDocumentoAnteriorITRDFP = documentoReaproveitarInformacoes.NumeroSequencialDocumento;
                                        List<PeriodoDemonstracaoFinanceira> periodos = new List<PeriodoDemonstracaoFinanceira>();
                                        PeriodoDemonstracaoFinanceiraGerenciador PeriodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(documentoReaproveitarInformacoes.NumeroSequencialDocumento);
                                        periodos.AddRange(PeriodoDemonstracaoFinanceiraGerenciador.Listar());

                                        // Dates shift back one slot: the earlier DFP's last-period
                                        // entry fills this filing's penultimate boxes, and its
                                        // penultimate entry fills the antepenultimate boxes.
                                        PeriodoDemonstracaoFinanceira DoisUltimosDfp = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoDFP.UltimoEDoisUltimos);
                                        PeriodoDemonstracaoFinanceira PenultimoDfp = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoDFP.Penultimo);

                                        // Currency and scales are copied from the earlier DFP, and
                                        // its currency scale is kept in
                                        // _codigoEscalaMoedaReproveitado.
                                        SelecionarItemCombo(cmbMoeda, documentoReaproveitarInformacoes.CodigoMoeda);
                                        SelecionarItemCombo(cmbEscalaMoeda, documentoReaproveitarInformacoes.CodigoEscalaMoeda);
                                        SelecionarItemCombo(cmbEscalaQuantidade, documentoReaproveitarInformacoes.CodigoEscalaQuantidade);
                                        _codigoEscalaMoedaReproveitado = documentoReaproveitarInformacoes.CodigoEscalaMoeda;

                                        if (DoisUltimosDfp != null)
                                        {
                                            mtxtDataFimPenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(DoisUltimosDfp.DataFimPeriodo);
                                            mtxtDataInicioPenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(DoisUltimosDfp.DataInicioPeriodo);
                                        }
                                        if (PenultimoDfp != null)
                                        {
                                            mtxtDataFimAntepenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(PenultimoDfp.DataFimPeriodo);
                                            mtxtDataInicioAntepenultimoDfp.Text = Funcoes.FormatarDataDDMMAAAA(PenultimoDfp.DataInicioPeriodo);
                                        }

                                        // Built from the field just set, which is the earlier
                                        // DFP's sequence number.
                                        FormularioDemonstracaoFinanceiraGerenciador FormularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoAnteriorITRDFP);
                                        //Carregar modalidade da empresa
                                        FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira = FormularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();
                                        // Restores company type and tree checks from the earlier
                                        // DFP with the same NaoSeAplica rule used in the
                                        // delivered-document branch.
                                        if (FormularioDemonstracaoFinanceira != null)
                                        {
                                            //Tipo de Empresa
                                            for (int indice = 0; indice < cmbTipoEmpresa.Items.Count; indice++)
                                            {
                                                DetalheDominio SelectedItem = (DetalheDominio)cmbTipoEmpresa.Items[indice];
                                                if (SelectedItem.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa)
                                                {
                                                    cmbTipoEmpresa.SelectedItem = SelectedItem;
                                                    break;
                                                }
                                            }
                                            for (int treeIndex = 0; treeIndex < trvDemonstrativoModalidade.Nodes.Count; treeIndex++)
                                            {
                                                if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoIndividual.ToString())
                                                {
                                                    foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                    {
                                                        if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)
                                                        {
                                                            if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                            {
                                                                trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoConsolidado.ToString())
                                                {
                                                    foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                    {
                                                        if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoDemonstrativo)
                                                        {
                                                            if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                            {
                                                                trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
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
                                    // ITR counterpart: asks whether to reuse the previous
                                    // quarter's ITR, with its reference date substituted for
                                    // "#1#".
                                    if (ExibirMensagens.PerguntaSimNao(this, "", this.LiteralTraduzida("DESEJA_UTILIZAR_INFORMACOES_DOCUMENTO_ITR_ANTERIOR").DescricaoCompletaLiteral.Replace("#1#", Funcoes.FormatarDataDDMMAAAA(documentoReaproveitarInformacoes.DataReferenciaDocumento))) == DialogResult.Yes)
                                    {
                                        // Accepted: records the previous ITR as reuse source and
                                        // loads its periods.
                                        _blnReaproveitarItrDfp = true;
                                        _numeroSequencialDocumentoAnteriorITRDFP = documentoReaproveitarInformacoes.NumeroSequencialDocumento;
                                        List<PeriodoDemonstracaoFinanceira> periodos = new List<PeriodoDemonstracaoFinanceira>();
                                        PeriodoDemonstracaoFinanceiraGerenciador PeriodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(documentoReaproveitarInformacoes.NumeroSequencialDocumento);
                                        periodos.AddRange(PeriodoDemonstracaoFinanceiraGerenciador.Listar());

                                        // Only the accumulated-previous-quarter period is used to
                                        // fill the "anterior" ITR date boxes.
                                        PeriodoDemonstracaoFinanceira AcumuladoTrimestreAnterior = periodos.Find(d => d.NumeroIdentificacaoPeriodo == (int)TipoPeriodoITR.TrimestreAcumuladoAnterior);

                                        // Currency and scales from the previous ITR, with its
                                        // currency scale kept for reuse.
                                        SelecionarItemCombo(cmbMoeda, documentoReaproveitarInformacoes.CodigoMoeda);
                                        SelecionarItemCombo(cmbEscalaMoeda, documentoReaproveitarInformacoes.CodigoEscalaMoeda);
                                        SelecionarItemCombo(cmbEscalaQuantidade, documentoReaproveitarInformacoes.CodigoEscalaQuantidade);
                                        _codigoEscalaMoedaReproveitado = documentoReaproveitarInformacoes.CodigoEscalaMoeda;

                                        if (AcumuladoTrimestreAnterior != null)
                                        {
                                            mtxtDataFimAnteriorItr.Text = Funcoes.FormatarDataDDMMAAAA(AcumuladoTrimestreAnterior.DataFimPeriodo);
                                            mtxtDataInicioAnteriorItr.Text = Funcoes.FormatarDataDDMMAAAA(AcumuladoTrimestreAnterior.DataInicioPeriodo);
                                        }

                                        // Company type and modality nodes come from the previous
                                        // ITR's statement form, using the same matching rules as
                                        // the other branches.
                                        FormularioDemonstracaoFinanceiraGerenciador FormularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoAnteriorITRDFP);
                                        //Carregar modalidade da empresa
                                        FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira = FormularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();
                                        if (FormularioDemonstracaoFinanceira != null)
                                        {
                                            //Tipo de Empresa
                                            for (int indice = 0; indice < cmbTipoEmpresa.Items.Count; indice++)
                                            {
                                                DetalheDominio SelectedItem = (DetalheDominio)cmbTipoEmpresa.Items[indice];
                                                if (SelectedItem.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa)
                                                {
                                                    cmbTipoEmpresa.SelectedItem = SelectedItem;
                                                    break;
                                                }
                                            }
                                            for (int treeIndex = 0; treeIndex < trvDemonstrativoModalidade.Nodes.Count; treeIndex++)
                                            {
                                                if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoIndividual.ToString())
                                                {
                                                    foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                    {
                                                        if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)
                                                        {
                                                            if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                            {
                                                                trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (trvDemonstrativoModalidade.Nodes[treeIndex].Name == _codigoConsolidado.ToString())
                                                {
                                                    foreach (DetalheDominio detalheDominio in FormularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                                                    {
                                                        if (detalheDominio.Dominio.CodigoOpcao == FormularioDemonstracaoFinanceira.CodigoTipoDemonstrativo)
                                                        {
                                                            if (detalheDominio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                                            {
                                                                trvDemonstrativoModalidade.Nodes[treeIndex].Checked = true;
                                                                break;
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
                }
                // Resubmission reasons can be entered only when the version is above 1. Example:
                // last stored version 2 gives 3 and enables the panel; a declined ITR/DFP
                // resubmission reset to 1 disables it.
                pnlMotivoReapresentacao.Enabled = maiorVersao > 1;
                //Desabilita Protocolo IPE para o ITR e DFP
                if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Informacoes_Trimestrais_ITR || _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.Demonstracoes_Financeiras_Anuais_DFP)
                {
                    // The IPE protocol box is only ever disabled here. Nothing in this method
                    // enables it for other document types.
                    txtProtocoloIpe.Enabled = false;
                }
            }
        }
    }
}
