using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Microsoft.Office.Interop.Excel;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Relatorios;
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe que controla a tela de "Documento FSE"
    /// </summary>
    public partial class FormularioDocumentoFSE2 : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Seleciona o item do ComboBox com o CodigoRegistroNorrovio da empresa que estiver selecionando no
        /// ComboBox de empresas do Menu Principal
        /// </summary>
        private void SelecionarComboEmpresa()
        {
            // Selects the first company whose registry number matches the one in the manager. If
            // none matches, the current selection stays.
            int numeroRegistroNorrovio = _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio();
            for (int i = 0; i < cmbEmpresas.Items.Count; i++)
            {
                CompanhiaAberta companhiaAberta = (CompanhiaAberta)cmbEmpresas.Items[i];

                if (companhiaAberta.NumeroSequencialRegistroNorrovio == numeroRegistroNorrovio)
                {
                    cmbEmpresas.SelectedItem = companhiaAberta;
                    return;
                }
            }
        }

        /// <summary>
        /// Seleciona o item do ComboBox com o CodigoRegistroNorrovio passado como parâmetro
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Parâmetro que deverá ter o item selcionado no combo</param>
        /// <param name="comboHabiliatado">Parâmetro que mostra se o combo deve ser habilitado ou desabilitado</param>
        private void SelecionarComboEmpresa(int numeroSequencialRegistroNorrovio, bool comboHabiliatado)
        {
            // A number of zero or less leaves the combo untouched. The enabled state only changes
            // when a matching company is found.
            if (numeroSequencialRegistroNorrovio > 0)
            {
                for (int i = 0; i < cmbEmpresas.Items.Count; i++)
                {
                    CompanhiaAberta companhiaAberta = (CompanhiaAberta)cmbEmpresas.Items[i];
                    if (companhiaAberta.NumeroSequencialRegistroNorrovio == numeroSequencialRegistroNorrovio)
                    {
                        cmbEmpresas.SelectedItem = companhiaAberta;
                        cmbEmpresas.Enabled = comboHabiliatado;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Carrega o ComboBox de Empresas com a lista de empresas do Menu Principal
        /// </summary>
        /// <param name="carregarComboEmpresas">Parâmetro que será passado para a camada de 
        /// Gerenciamento para ser utilizado na consulta de empresas ou cáculos de datas</param>
        private void CarregaComboEmpresas(bool carregarComboEmpresas)
        {
            // The combo is cleared and re-enabled before it is reloaded, so a disable set by
            // SelecionarComboEmpresa does not carry over.
            cmbEmpresas.Items.Clear();
            cmbEmpresas.Enabled = true;

            List<CompanhiaAberta> companhiasAbertas = new List<CompanhiaAberta>();
            // MdiParent must be a FormularioMdi, otherwise the cast throws.
            companhiasAbertas.AddRange(((FormularioMdi)MdiParent).CarregaComboEmpresas(carregarComboEmpresas));

            cmbEmpresas.Items.AddRange(companhiasAbertas.ToArray());

            cmbEmpresas.DisplayMember = "NomeRazaoSocialCompanhiaAberta";
        }

        #region "Eventos"

        /// <summary>
        /// Evento chamado quando existe alteração no campo MaskedTextBoxData 'mtxtReferencia'
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos do objeto</param>
        private void mtxtReferencia_TextChanged(object sender, EventArgs e)
        {
            // Text set while loading must not count as a user change, otherwise closing the form
            // would report unsaved edits.
            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            MaskedTextBoxData control = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                control.Validar(false,false);
                // The reference date must reach the manager before ChecarExistenciaDocumentos,
                // since that method compares existing documents against the manager's date.
                _documentoGerenciador.AtribuirDataReferenciaDocumento(control.DataFormatoUniversal, false);
                ChecarExistenciaDocumentos();
            }
            catch (ValorInvalidoExcecao exc)
            {
                // Any failure in validation or in the existence check clears the stored date, so a
                // rejected date never stays in the manager.
                _documentoGerenciador.LimparDataReferenciaDocumento();
                ProvedorErro.SetError(control, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                _documentoGerenciador.LimparDataReferenciaDocumento();
                ProvedorErro.SetError(control, exc.Message);
            }
        }

        public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            _documentoGerenciador.ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
        }

        /// <summary>
        /// Se foi encontrado documento anterior com a versão do documento correspondente ao da tela , 
        /// carrega os valores mobiliários correspondentes
        /// </summary>
        private void CarregarValorMobiliarioVersaoAnterior()
        {
            // A value of zero or less means no earlier document was found, so nothing is copied.
            // _listaValoresMobiliariosFSE is cleared before the items are added.
            if (_numeroSequencialDocumentoAnterior > 0)
            {
                _valorMobiliarioSecuritizadoraGerenciador.ReaproveitarValorMobiliarioSecuritizadora(_numeroSequencialDocumentoAnterior);
                _listaValoresMobiliariosFSE.Clear();
                foreach (EntidadeEspelhoValorMobiliarioSecuritizadora valorMobliario in _valorMobiliarioSecuritizadoraGerenciador.RetornarEntidadeListaEspelhoPreenchida())
                {    
                    _listaValoresMobiliariosFSE.Add(valorMobliario);
                }
                ConfiguraGridValoresMobiliarios();
                PopularCamposGrid();
            }
            
        }

        /// <summary>
        /// Método que verifica a existência de documentos entregues anteriormente
        /// com mesma referência e mesmo tipo de documento
        /// </summary>
        private void ChecarExistenciaDocumentos()
        {
            //só faz a são validações caso não esteja verificando algum evento disparado em outro lugar 
             if (!_estaVerificando)
            {
                int numeroVersaoDocumentoTemp = 0;
                bool documentoAnteriorSemProtocolo = false;

                //verifica se o documento atual já está entre os documentos existentes
                if (_documentosExistentes.Exists(delegate(Documento d) { return d.NumeroSequencialDocumento == _documentoGerenciador.RetornarNumeroSequencialDocumento(); }))
                {
                    return;
                }
                
                // Only the highest version for the same reference date and document type decides
                // whether the earlier filing was delivered. A lower version read later never
                // changes the flag, because the flag is only set when a new maximum is found.
                foreach (Documento doc in _documentosExistentes)
                {
                     if (doc.NumeroSequencialDocumento != _documentoGerenciador.RetornarNumeroSequencialDocumento() && doc.DataReferenciaDocumento == _documentoGerenciador.RetornarDataReferencia() && doc.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento())
                     {
                         if (doc.NumeroVersaoDocumento > numeroVersaoDocumentoTemp)
                         {
                             numeroVersaoDocumentoTemp = doc.NumeroVersaoDocumento;
                             
                             if (string.IsNullOrEmpty(doc.ProtocoloEntrega))
                             {
                                 documentoAnteriorSemProtocolo = true;
                             }
                             else
                             {
                                 documentoAnteriorSemProtocolo = false;
                             }
                         }
                     }
                }
                 
                 //verifica se o documento versões anterior em que caia na data de referencia em que foi selecionado já foi entregue a NORROVIO
                if (documentoAnteriorSemProtocolo)
                {
                    // Saving stays disabled and the exception carries a literal key.
                    // mtxtReferencia_TextChanged catches it, clears the reference date and shows
                    // the translated message next to the date field.
                    btnSalvar.Enabled = false;
                    throw new ValorInvalidoExcecao("DOCUMENTO_ANTERIOR_NAO_ENTREGUE");
                }
                else
                {
                    btnSalvar.Enabled = true;
                     // o exist verifica com base em uma delegate , e procura se existe esse documento , e Find retorna o item , ambos verificando de acorod com o estabelecido na delegate
                    Documento doctemp =_documentosExistentes.Find(delegate(Documento d) { return !string.IsNullOrEmpty(d.ProtocoloEntrega) && d.DataReferenciaDocumento == _documentoGerenciador.RetornarDataReferencia() && d.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento(); });
                    //NÚMERO DA VERSÃO DO DOCUMENTO CONSIDERANDO APENAS OS PROTOCOLADOS
                    int numeroVersaoDocumento = 0;
                    // The next version is the last version returned by the manager plus one. For
                    // example, if the last version is 2, this screen shows 3. With no earlier
                    // filing the manager's result plus one is expected to give 1.
                    numeroVersaoDocumento = _documentoGerenciador.SelecionarVersaoUltimoDocumento(((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao, _documentoGerenciador.RetornarDataReferencia(), _numeroSequencialRegistroNorrovio) + 1;
                    
                    //VERIFICA SE O DOCUMENTO ANTERIOR QUE CAIA NA DATA DE REFERENCIA EM QUE FOI SELECIONADO, JÁ FOI ENTREGUE A NORROVIO
                    if (doctemp != null)
                    {
                        //REAPROVEITA OS DADOS PARA MUDAR A VERSÃO DO DOCUMENTO
                        _novaVersaoDocumento = true;
                        // This must be set before CarregarValorMobiliarioVersaoAnterior runs,
                        // because that method reads it to know which document's securities to
                        // copy.
                        _numeroSequencialDocumentoAnterior = doctemp.NumeroSequencialDocumento;

                        txtVersaoAnteriorDocumento.Text = numeroVersaoDocumento.ToString();
                        cmbTipoApresentacao.Enabled = true;

                        CarregaComboTipoApresentacao(true);

                        SelecionarItemCombo(cmbMoeda, doctemp.CodigoMoeda);
                        SelecionarItemCombo(cmbEscalaMoeda, doctemp.CodigoEscalaMoeda);
                        SelecionarItemCombo(cmbEscalaQuantidade, doctemp.CodigoEscalaQuantidade);

                        // The manager receives the same computed version shown in
                        // txtVersaoAnteriorDocumento, so the screen and the stored document agree.
                        _documentoGerenciador.AtribuirVersaoAnteriorDocumento(numeroVersaoDocumento);

                        List<MotivoReapresentacaoDocumento> listaMotivosDocumentoAnterior = null;
                        listaMotivosDocumentoAnterior = (List<MotivoReapresentacaoDocumento>)_documentoGerenciador.ListarMotivosReapresentacaoDocumentoAnteriores(_documentoGerenciador.RetornarNumeroSequencialDocumento(), ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao, _documentoGerenciador.RetornarDataReferencia(), numeroVersaoDocumento, _numeroSequencialRegistroNorrovio);
                        CarregarGrids(listaMotivosDocumentoAnterior);
                        //carrega os valores mobiliários
                        CarregarValorMobiliarioVersaoAnterior();

                        // Reusing data marks the form as changed only when the user caused it, not
                        // while the form is loading.
                        if (!_estaCarregando)
	                    {
	                         _houveAlteracao = true;
	                    }
                    }
                    else
                    {//DOCUMENTO INICIAL
                        _novaVersaoDocumento = false;
                        // Only a document not yet saved (sequence number zero or less) is reset to
                        // Original presentation and offered the previous quarter's data. A saved
                        // initial document keeps its values.
                        if (_documentoGerenciador.RetornarNumeroSequencialDocumento() <= 0)
                        {
                            txtVersaoAnteriorDocumento.Text = numeroVersaoDocumento.ToString();

                            _documentoGerenciador.AtribuirTipoApresentacao((int)TipoApresentacao.Original);
                            CarregaComboTipoApresentacao(false);

                            MostrarRelatorioMotivosAlteracoesAnteriors(new List<MotivoReapresentacaoDocumento>());
                            if (!_estaCarregando)
                            {
                                _houveAlteracao = true;
                            }

                            Documento docTempTrimestreAnterior = new Documento();
                            // The previous quarter is identified by the day before the quarter
                            // start date. For example, a start of 01/04 looks for delivered
                            // filings dated 31/03. Only filings with a delivery protocol and the
                            // same document type count.
                            List<Documento> docsTrimestreAnterior = _documentosExistentes.FindAll(delegate(Documento d) { return !string.IsNullOrEmpty(d.ProtocoloEntrega) && d.DataReferenciaDocumento == Convert.ToDateTime(mtxtDataInicioTrimestre.Text).AddDays(-1) && d.CodigoTipoDocumento == _documentoGerenciador.RetornarTipoDocumento(); });
                            Documento docFinalTrimestreAnterior = null;
                            // Keeps the highest version among the previous quarter's filings. When
                            // versions are equal, the first one found stays.
                            foreach (Documento doc in docsTrimestreAnterior)
                            {
                                if (docFinalTrimestreAnterior == null)
                                {
                                    docFinalTrimestreAnterior = doc;
                                }
                                else
                                {
                                    if (docFinalTrimestreAnterior.NumeroVersaoDocumento < doc.NumeroVersaoDocumento)
                                    {
                                        docFinalTrimestreAnterior = doc;
                                    }

                                }
                            }
                            if (docFinalTrimestreAnterior != null)
                            {//se existe o documento anterior, oferecer os dados do trimestre anterior para reaproveitamento
                                if (ExibirMensagens.PerguntaSimNao((IWin32Window) this,"", LiteralTraduzida("DESEJA_REAPROVEITAR_DADOS_TRIMESTRE_ANTERIOR_SECURITIZADORA").DescricaoCompletaLiteral) == DialogResult.Yes) 
                                {
                                     // Both fields get the same sequence number, so
                                     // CarregarValorMobiliarioVersaoAnterior copies the securities
                                     // from the previous quarter's final filing.
                                     _numeroSequencialDocumentoTrimestreAnterior = docFinalTrimestreAnterior.NumeroSequencialDocumento;
                                     _numeroSequencialDocumentoAnterior = docFinalTrimestreAnterior.NumeroSequencialDocumento;
                                    SelecionarItemCombo(cmbEscalaMoeda, docFinalTrimestreAnterior.CodigoEscalaMoeda);
                                    SelecionarItemCombo(cmbEscalaQuantidade, docFinalTrimestreAnterior.CodigoEscalaQuantidade);
                                    CarregarValorMobiliarioVersaoAnterior();
                                    
                                }
                            }

                        }
                    }

                    // The reason-for-resubmission panel is only enabled from version 2 onward. An
                    // initial filing (version 1) has no reasons to give.
                    pnlMotivoReapresentacao.Enabled = numeroVersaoDocumento > 1 ? true : false;
                    txtProtocoloIpe.Enabled = false;
                }

            }
        }


        /// <summary>
        /// Método que captura o evento TextChanged do campo txtVersaoAnteriorDocumento
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos</param>
        private void txtVersaoAnteriorDocumento_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Método que captura o evento TextChanged do campo txtProtocoloEntrega
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos</param>
        private void txtProtocoloEntrega_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Método que captura o evento TextChanged do campo txtDataEntrega
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos</param>
        private void txtDataEntrega_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Método que captura o evento TextChanged do campo txtResponsavelEntrega
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos</param>
        private void txtResponsavelEntrega_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento chamado quando existe mudança de item no combo de cmbValorMobiliario
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos do objeto</param>
        private void cmbValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao control = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(control, string.Empty);
            try
            {
                if (control.SelectedItem != null)
                {
                    int codigoTipo = ((DetalheDominio)control.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoTipo > 0)
                    {
                        _valorMobiliarioSecuritizadoraGerenciador.AtribuirCodigoTipoValorMobiliario(codigoTipo);
                        // A debenture always uses regime "Nao" and the combo is locked. Any other
                        // type lets the user choose again.
                        if (codigoTipo == (int)ValoresMobiliariosFSE.COD_DEBENTURE)
                        {
                            cmbRegimeFiduciario.Enabled = false;
                            SelecionarItemCombo(cmbRegimeFiduciario, (int)RegimeFiduciario.Nao);
                        }
                        else
                        {
                            cmbRegimeFiduciario.Enabled = true;
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
                // The raw message is kept in _mensagemErro in addition to showing it on the
                // control.
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Evento chamado quando existe mudança de item no combo de cmbRegimeFiduciario
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos do objeto</param>
        private void cmbRegimeFiduciario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao control = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(control, string.Empty);
            try
            {
                if (control.SelectedItem != null)
                {
                    int codigoRegime= ((DetalheDominio)control.SelectedItem).Dominio.CodigoOpcao;
                    // Confirmation is only asked when the regime actually changes on a security
                    // that already has an identification number. New items change freely.
                    if (codigoRegime != _valorMobiliarioSecuritizadoraGerenciador.RetornarindicadorInstituicaoRegimeFiduciario() && _valorMobiliarioSecuritizadoraGerenciador.RetornarNumeroIdentificacaoValorMobiliario() > 0)
                    {
                        if (codigoRegime == (int)RegimeFiduciario.Nao)
                        {
                            // Answering anything but Yes restores the previous regime and returns
                            // before the manager is updated, so the stored value is unchanged.
                            if (ExibirMensagens.PerguntaSimNao((IWin32Window)this, "", LiteralTraduzida("ESTA_ALTERACAO_IRA_EXCLUIR_DADOS_RELACIONADOS_AO_VALOR_MOBILIARIO").DescricaoCompletaLiteral) != DialogResult.Yes) 
                            {
                                SelecionarItemCombo(cmbRegimeFiduciario, _valorMobiliarioSecuritizadoraGerenciador.RetornarindicadorInstituicaoRegimeFiduciario());
                                return;
                            }   
                        }
                        _houveAlteracao = true;
                    }
                    // A code of zero or less is never passed to the manager.
                    if (codigoRegime > 0)
                    {
                        _valorMobiliarioSecuritizadoraGerenciador.AtribuirIndicadorInstituicaoRegimeFiduciario(codigoRegime);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Evento chamado quando existe um clique no botão de adicionar emissão
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Argumentos do objeto</param>
        private void btnAdicionarEmissao_Click(object sender, EventArgs e)
        {
            //Código que faz surgir na tela mais um txtSerie e txtEmissao
            if (!txtEmissao_1.Visible && !String.IsNullOrEmpty(txtEmissao_0.Text))
            {
                txtEmissao_1.Visible = true;
                txtSerie_1.Visible = true;
            }
            else if (!txtEmissao_2.Visible && !String.IsNullOrEmpty(txtEmissao_1.Text))
            {
                txtEmissao_2.Visible = true;
                txtSerie_2.Visible = true;
            }
            else if (!txtEmissao_3.Visible && !String.IsNullOrEmpty(txtEmissao_2.Text))
            {
                txtEmissao_3.Visible = true;
                txtSerie_3.Visible = true;
            }
            else if (!txtEmissao_4.Visible && !String.IsNullOrEmpty(txtEmissao_3.Text))
            {
                txtEmissao_4.Visible = true;
                txtSerie_4.Visible = true;
            }
            else if (!txtEmissao_5.Visible && !String.IsNullOrEmpty(txtEmissao_4.Text))
            {
                txtEmissao_5.Visible = true;
                txtSerie_5.Visible = true;
            }
            else if (!txtEmissao_6.Visible && !String.IsNullOrEmpty(txtEmissao_5.Text))
            {
                txtEmissao_6.Visible = true;
                txtSerie_6.Visible = true;
            }
            else if (!txtEmissao_7.Visible && !String.IsNullOrEmpty(txtEmissao_6.Text))
            {
                txtEmissao_7.Visible = true;
                txtSerie_7.Visible = true;
            }
            else if (!txtEmissao_8.Visible && !String.IsNullOrEmpty(txtEmissao_7.Text))
            {
                txtEmissao_8.Visible = true;
                txtSerie_8.Visible = true;
            }
            else if (!txtEmissao_9.Visible && !String.IsNullOrEmpty(txtEmissao_8.Text))
            {
                txtEmissao_9.Visible = true;
                txtSerie_9.Visible = true;
            }
        }

        /// <summary>
        /// Evento chamado quando existe um clique em excluir
        /// </summary>
        private void gdvEmissaoSerie_BotaoExcluirClick(object sender, EventArgs e)
        {
            // After removal the selected row is read back from the manager, so the form and the
            // manager stay on the same row.
            _valorMobiliarioSecuritizadoraGerenciador.RemoverItemValorMobiliarioSecuritizadora();
            _linhaSelecionada = _valorMobiliarioSecuritizadoraGerenciador.RetornarLinhaSelecionada();
            PopularCamposGrid();
        }
        
        /// <summary>
        /// Evento chamado quando existe um clique em Incluir
        /// </summary>
        /// <param name="sender">O objeto que disparou o evento</param>
        /// <param name="e">Argumento de evento</param>
        private void gdvEmissaoSerie_BotaoIncluirClick(object sender, EventArgs e)
        {
            // A value of -1 marks a new item. The save handler uses it to add instead of replace.
            _linhaSelecionada = -1;
            _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            PopularCamposGrid();
            btnAdicionarEmissao.Text = LiteralTraduzida("ADICIONAR_EMISSAO").DescricaoCompletaLiteral;
        }

        
        private void gdvEmissaoSerie_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                // The && operator short-circuits, so the combos are only validated, and only
                // marked with errors, when the emissions and series are valid.
                if(ValidarEmissoesSeries() && ValidarCombos())
                {
                    _valorMobiliarioSecuritizadoraGerenciador.SalvarItemValorMobiliarioSecuritizadora();
                    EntidadeEspelhoValorMobiliarioSecuritizadora entidadeEspelhoValorMobiliarioSecuritizadora = new EntidadeEspelhoValorMobiliarioSecuritizadora();
                    entidadeEspelhoValorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadoraGerenciador.RetornarEntidadeEspelhoPreenchida();
                    // For a new item the entry is appended and the selection moves to the row the
                    // manager reports. Otherwise the entry at the selected index is replaced,
                    // which requires that index to be inside the list.
                    if (_linhaSelecionada == -1)
                    {
                        _listaValoresMobiliariosFSE.Add(entidadeEspelhoValorMobiliarioSecuritizadora);
                        _linhaSelecionada = _valorMobiliarioSecuritizadoraGerenciador.RetornarLinhaSelecionada();
                        _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                        gdvEmissaoSerie.SelecionarItem(_linhaSelecionada);
                    }
                    else
                    {
                        _listaValoresMobiliariosFSE[_linhaSelecionada] = entidadeEspelhoValorMobiliarioSecuritizadora;
                    }
                    // Clears any earlier error on the first series field once a save succeeds.
                    ProvedorErro.SetError(txtSerie_0, "");
                }
            }
            catch (Exception ex)
            {
                // Errors from saving are shown on the grid, not on the field that caused them.
                ProvedorErro.SetError(gdvEmissaoSerie, ex.Message);
            }
        
        }

        /// <summary>
        /// Valida os combos de Regime Fuduciario e Valor Mobiliario da tela FSE
        /// </summary>
        /// <returns>True caso seja válido os combos de Regime Fuduciario e Valor Mobiliario. False caso contrário.</returns>
        private bool ValidarCombos()
        {
            // Both combos are always checked, so both required-field errors can show at once.
            bool comboFormatosValidos = true;

            if (cmbRegimeFiduciario.SelectedIndex == -1)
            {
                comboFormatosValidos = false;
                ProvedorErro.SetError(cmbRegimeFiduciario, LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoCompletaLiteral);
            }
            if (cmbValorMobiliario.SelectedIndex == -1)
            {
                comboFormatosValidos = false;
                ProvedorErro.SetError(cmbValorMobiliario, LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoCompletaLiteral);
            }
            return comboFormatosValidos;
        }

        private void gdvEmissaoSerie_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Repopulating the fields is skipped when the same row is reported again, which avoids
            // overwriting values the user is still editing.
            if (_linhaSelecionada != gdvEmissaoSerie.LinhaSelecionada)
            {
                _linhaSelecionada = gdvEmissaoSerie.LinhaSelecionada;
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                PopularCamposGrid();
            }
        }
        #endregion
    }

}
