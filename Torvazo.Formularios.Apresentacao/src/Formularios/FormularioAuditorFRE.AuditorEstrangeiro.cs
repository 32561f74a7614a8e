/*
 * Handles the foreign-auditor part of the auditor form, along with the save and row-change
 * handlers for the national technical responsibles grid. Leave and CheckedChanged handlers pass
 * control values into the shared manager _auditorFormularioReferenciaGerenciador, and any
 * exception it throws is shown as an error marker on that control through ProvedorErro. The grid
 * handlers keep a selected-row field, the grid selection and the manager's selected row in step,
 * then reload the fields through the CarregarCampos methods. Those methods fill the controls from
 * the manager and then run the Leave handlers, so the manager and the error markers match what is
 * on screen. The contadorCarregaCampos counters are set to 0 on save, which makes the next
 * row-selected event reload fields even when the row index is unchanged. End-date fields are
 * touched only when the document's reference year is below 2019.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OVT.CustomControls;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Formularios;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Exibe a entidade Auditor
    /// </summary>
    public partial class FormularioAuditorFRE : FormularioBase, IFormulario
    {
        /// <summary>
        /// Trata a ação do botão salvar na lista de responsáveis técnicos atuais para auditor nacional
        /// </summary>
        private void dgvResponsaveisNacional_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Any exception from the save path is shown in an error dialog owned by MdiParent
            // instead of leaving the handler, so the grid and form stay usable.
            try
            {
                // Resetting both counters to 0 makes the next DataGridRowSelected event reload
                // fields even if its row equals the stored one, because the row handlers also
                // reload when the counter is 0.
                contadorCarregaCamposAuditorNacional = 0;
                contadorCarregaCamposResponsavelNacional = 0;
                // Name and start date are required. If either is empty, the Leave handlers run so
                // their validation can flag the empty controls, and the method returns before
                // anything is saved.
                if ((string.IsNullOrEmpty(txtNomeResponsavelNacional.Text)) || (string.IsNullOrEmpty(mtxtDataInicioRespTecnicoNacional.Text)))
                {
                    txtNomeResponsavelNacional_Leave(txtNomeResponsavelNacional, EventArgs.Empty);
                    mtxtDataInicioRespTecnicoNacional_Leave(mtxtDataInicioRespTecnicoNacional, EventArgs.Empty);
                    return;
                }

                // The address editor runs its save step before its list is read, so the list taken
                // next comes after that step.
                formularioEndereco.Salvar();

                List<Endereco> listaEndereco = new List<Endereco>();
                List<EnderecoResponsavelTecnicoFRE> listaEnderecoTecnico = new List<EnderecoResponsavelTecnicoFRE>();

                listaEndereco = formularioEndereco.RetornarListaEnderecos();
                EnderecoResponsavelTecnicoFRE enderecoTecnico;

                // Each address is converted with ConverterEntidadeEndereco into the
                // technical-responsible address type and kept in the same order. An empty editor
                // gives the manager an empty list.
                foreach (Endereco item in listaEndereco)
                {
                    enderecoTecnico = new EnderecoResponsavelTecnicoFRE();
                    enderecoTecnico = ConverterEntidadeEndereco(item);
                    listaEnderecoTecnico.Add(enderecoTecnico);                
                }
                // The addresses are handed to the manager before SalvarItemResponsavelNacional, so
                // the item being saved carries them.
                _auditorFormularioReferenciaGerenciador.AtribuirEnderecosResponsavelNacional(listaEnderecoTecnico);
                
                // The value returned by the save is used below as the grid row of the saved
                // responsible.
                int retorno = _auditorFormularioReferenciaGerenciador.SalvarItemResponsavelNacional();

                // The auditor's selected row is read from the manager before the auditor grid is
                // reloaded, and is applied again afterward.
                int linhaSelecionadaAuditor = _auditorFormularioReferenciaGerenciador.RetornarLinhaSelecionadaAuditorNacional();

                CarregarGridAuditorNacional();

                // A negative index means no auditor is selected. In that case the auditor fields
                // are not reloaded, but the responsible row is still selected below.
                if (linhaSelecionadaAuditor >= 0)
                {
                    _linhaSelecionadaAuditorNacional = linhaSelecionadaAuditor;
                    _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);
                    // CarregarCamposAuditorNacional also reloads the responsibles grid from the
                    // manager, so it must run before the responsible row is selected below.
                    CarregarCamposAuditorNacional();
                    dgvAuditoresNacional.SelecionarItem(_linhaSelecionadaAuditorNacional);
                }

                // The saved responsible's row is set in the form field, the manager and the grid,
                // and its fields are loaded. All of this happens after the auditor reload that
                // rebuilt the responsibles grid.
                _linhaSelecionadaRespTecnicoNacional = retorno;
                _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(_linhaSelecionadaRespTecnicoNacional);
                CarregarCamposRespTecnicoNacional();
                dgvResponsaveisNacional.SelecionarItem(_linhaSelecionadaRespTecnicoNacional);

                // The main Save button is enabled and the form is marked changed, because the list
                // edit only updated the manager's data.
                btnSalvar.Enabled = true;
                HouveAlteracao = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
            }
        }
        #region RESPNACIONAL

        /// <summary>
        /// Trata o evendo de mudança de linha da grid de responsáveis técnicos atuais de auditor nacional
        /// </summary>
        private void dgvResponsaveisNacional_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // While _novoRegistro is true, during the include handler's clearing, row changes here
            // load nothing.
            if (!_novoRegistro)
            {
                // Fields reload only when the grid row differs from the stored one, or when the
                // counter is 0 after a save. Repeated events for the same row are therefore
                // ignored.
                if ((_linhaSelecionadaRespTecnicoNacional != dgvResponsaveisNacional.LinhaSelecionada) ||
                    (contadorCarregaCamposResponsavelNacional == 0))
                {
                    _linhaSelecionadaRespTecnicoNacional = dgvResponsaveisNacional.LinhaSelecionada;
                    _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(_linhaSelecionadaRespTecnicoNacional);
                    CarregarCamposRespTecnicoNacional();
                    if (String.IsNullOrEmpty(_documento.ProtocoloEntrega))
                    {
                        ResponsavelTecnicoFRE responsaveltecFRE = new ResponsavelTecnicoFRE();
                        responsaveltecFRE = _auditorFormularioReferenciaGerenciador.RetornarResponsavelNacional();

                        AuditorFormularioReferencia_v2 auditorFRE = new AuditorFormularioReferencia_v2();
                        auditorFRE = _auditorFormularioReferenciaGerenciador.RetornarAuditorNacional();
                    }
                    // Setting the counter to 1 after the load makes later events for the same row
                    // skip reloading until a save resets the counter to 0.
                    contadorCarregaCamposResponsavelNacional = 1;
                }
            }
        }

        #endregion

        #region AUDITORESTRANGEIRO

        #region FORMULARIO AUDITOR ESTRANGEIRO

        /// <summary>
        /// Trata o evento de saída de foco do controle CODIGO NORROVIO AUDITOR ESTRANGEIRO, ao perder o foco
        /// Coloca zeros a esquerda do conteúdo do controle informado, caso exista algum conteúdo
        /// </summary>
        private void mtxtCodigoNorrovioAuditorEstrangeiro_Leave(object sender, EventArgs e)
        {
            // The sender is cast straight to the masked NORROVIO code control; other code calls this
            // handler directly with that control.
            MaskedTextBoxCodigoNorrovio controle = (MaskedTextBoxCodigoNorrovio)sender;
            // Any earlier error marker is cleared first, so a value that now passes validation
            // leaves no stale marker.
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                // Non-blank text is padded on the left with zeros to six characters, for example
                // "123" becomes "000123". Text of six or more characters is unchanged. The padding
                // is applied to Text as it is, not to the trimmed value.
                if (!(string.IsNullOrEmpty(controle.Text.Trim())))
                {
                    controle.Text = controle.Text.PadLeft(6, '0');
                }

                // Blank text is also passed to the manager. If the manager rejects a value, the
                // exception is caught below and shown beside the control, so callers that run this
                // handler directly never see it.
                _auditorFormularioReferenciaGerenciador.AtribuirCodigoNorrovioAuditorEstrangeiro(controle.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                // LiteralTraduzida maps the exception message to a literal, and its
                // DescricaoLiteral is shown as the control's error. Any other exception is handled
                // the same way.
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Trata o evento de saída de foco do controle NOME AUDITOR ESTRANGEIRO, ao perder o foco.
        /// </summary>
        private void txtNomeAuditorEstrangeiro_Leave(object sender, EventArgs e)
        {
            // Follows the same clear, assign and mark-error pattern as the code handler. The name
            // is passed without trimming or padding.
            TextBoxCustomizado controle = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(controle.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Trata o evento de marcação do radiobutton PESSOA FÍSICA dentro do settings de Auditor estrangeiro, ao marcar.
        /// </summary>
        private void rbtPessoaFisicaEstrangeiro_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a radio button is checked and when it is unchecked.
            // Only the newly checked button updates the manager, so a switch sets the person type
            // once.
            if (rbtPessoaFisicaEstrangeiro.Checked)
            {
                _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Fisica);
            }
        }

        /// <summary>
        /// Trata o evento de marcação do radiobutton PESSOA JURÍDICA dentro do settings de Auditor estrangeiro, ao marcar.
        /// </summary>
        private void rbtPessoaJuridicaEstrangeiro_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the physical-person handler: only the newly checked button writes
            // TipoPessoa.Juridica to the manager.
            if (rbtPessoaJuridicaEstrangeiro.Checked)
            {
                _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Juridica);
            }
        }

        /// <summary>
        /// Trata o evento de saída de foco do controle DATA INÍCIO DA PRESTAÇÃO DE SERVIÇO ESTRANGEIRO, ao perder o foco
        /// </summary>
        private void mtxtDataInicioPrestServEstrangeiro_Leave(object sender, EventArgs e)
        {
            // The masked control's raw text is passed on. Parsing and validating the date is left
            // to the manager, and a rejected value becomes an error marker here.
            MaskedTextBoxData controle = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirDataInicioContratacaoAuditorEstrangeiro(controle.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Trata o evento de saída de foco do controle DATA FIM DA PRESTAÇÃO DE SERVIÇO ESTRANGEIRO, ao perder o foco
        /// </summary>
        private void mtxtDataTerminoPrestServEstrangeiro_Leave(object sender, EventArgs e)
        {
            // End-date counterpart of the start-date handler. The load methods in this file run it
            // only for reference years before 2019.
            MaskedTextBoxData controle = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirDataFimContratacaoAuditorServicoEstrangeiro(controle.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        #endregion

        #region DATAGRIDVIEW AUDITOR ESTRANGEIRO

        /// <summary>
        /// Trata a ação do botão excluir na lista de Auditor estrangeiro
        /// </summary>
        private void dgvAuditoresEstrangeiro_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The manager removes its item at the currently selected auditor row. The grid's
            // current row then becomes the selection in both the form and the manager, and the
            // fields reload from it.
            _auditorFormularioReferenciaGerenciador.RemoverItemAuditorEstrangeiro();

            _linhaSelecionadaAuditorEstrangeiro = dgvAuditoresEstrangeiro.LinhaSelecionada;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(_linhaSelecionadaAuditorEstrangeiro);
            CarregarCamposAuditorEstrangeiro();

            // The main Save button is enabled and the form is marked changed, because the removal
            // only changed the manager's data.
            btnSalvar.Enabled = true;
            HouveAlteracao = true;
        }

        /// <summary>
        /// Trata a ação do botão incluir na lista de Auditor estrangeiro
        /// </summary>
        private void dgvAuditoresEstrangeiro_BotaoIncluirClick(object sender, EventArgs e)
        {
            // _novoRegistro stays true only while the fields and grids are being cleared. Row
            // handlers that check it, such as the national responsibles one, skip loading during
            // that time.
            _novoRegistro = true;
            // -1 is the "no selection" value that the CarregarCampos methods treat as empty. The
            // manager is given the same value so it holds no selected auditor while the new one is
            // typed.
            _linhaSelecionadaAuditorEstrangeiro = -1;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(_linhaSelecionadaAuditorEstrangeiro);
            LimparCamposAuditorEstrangeiro();
            LimparCamposRespTecnicoEstrangeiro();
            // An empty list shows the new auditor with no technical responsibles.
            CarregarGridResponsavelTecnicoEstrangeiro(new List<ResponsavelTecnicoFRE>());
            _novoRegistro = false;
        }

        /// <summary>
        /// Trata a ação do botão salvar na lista de Auditor estrangeiro
        /// </summary>
        private void dgvAuditoresEstrangeiro_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                // Both counters are reset so the row events raised by the reload below load fields
                // again even if the row index does not change.
                contadorCarregaCamposAuditorEstrangeiro = 0;
                contadorCarregaCamposResponsavelEstrangeiro = 0;

                // Name and start date are required. If either is empty, the Leave handlers run so
                // their validation can flag the blank controls, and nothing is saved.
                if ((string.IsNullOrEmpty(txtNomeAuditorEstrangeiro.Text)) || (string.IsNullOrEmpty(mtxtDataInicioPrestServEstrangeiro.Text)))
                {
                    txtNomeAuditorEstrangeiro_Leave(txtNomeAuditorEstrangeiro, EventArgs.Empty);
                    mtxtDataInicioPrestServEstrangeiro_Leave(mtxtDataInicioPrestServEstrangeiro, EventArgs.Empty);
                    return;
                }

                // The return value is used as the grid row of the saved foreign auditor.
                int retorno = _auditorFormularioReferenciaGerenciador.SalvarItemAuditorEstrangeiro();

                // The grid is reloaded before the returned row is selected, and the manager gets
                // that row before the fields are loaded from it.
                CarregarGridAuditorEstrangeiro();
                _linhaSelecionadaAuditorEstrangeiro = retorno;
                dgvAuditoresEstrangeiro.SelecionarItem(_linhaSelecionadaAuditorEstrangeiro);
                _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(_linhaSelecionadaAuditorEstrangeiro);
                CarregarCamposSelecionadoGridAuditorEstrangeiro();

                btnSalvar.Enabled = true;
                HouveAlteracao = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
            }
        }

        /// <summary>
        /// Trata o evendo de mudança de linha da grid de Auditor estrangeiro
        /// </summary>
        private void dgvAuditoresEstrangeiro_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The same guard as in the responsibles handler: reload only on a new row or after a
            // save reset the counter. Unlike that handler, this one does not check _novoRegistro.
            if ((_linhaSelecionadaAuditorEstrangeiro != dgvAuditoresEstrangeiro.LinhaSelecionada) ||
                (contadorCarregaCamposAuditorEstrangeiro == 0))
            {
                _linhaSelecionadaAuditorEstrangeiro = dgvAuditoresEstrangeiro.LinhaSelecionada;
                _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(_linhaSelecionadaAuditorEstrangeiro);
                CarregarCamposAuditorEstrangeiro();
                contadorCarregaCamposAuditorEstrangeiro = 1;
            }
        }

        /// <summary>
        /// Limpa os campos da dllAuditorNacional
        /// </summary>
        private void LimparCamposAuditorNacional()
        {
            // Only control texts and error markers are cleared. The Leave handlers are not run, so
            // the manager does not receive the empty values here. The person type is the one
            // exception, handled below.
            mtxtCodigoNorrovioAuditorNacional.Text = "";
            txtNomeAuditorNacional.Text = "";
            mtxtCpfNacional.Text = "";
            mtxtCnpjNacional.Text = "";
            mtxtDataInicioPrestServNacional.Text = "";
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if( _documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoPrestServNacional.Text = "";
            txtDescricaoServicoContratadoNacional.Text = "";
            txtHonorariosServicosPrestaNacional.Text = "";
            txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Text = "";
            textJustificativaSubstituicaoNacional.Text = "";
            // The handler is called explicitly because setting Checked to a button that is already
            // checked raises no CheckedChanged. The call makes the manager receive
            // TipoPessoa.Fisica in every case.
            rbtPessoaFisicaNacional.Checked = true;
            rbtPessoaFisicaNacional_CheckedChanged(rbtPessoaFisicaNacional, EventArgs.Empty);

            //limpa o provedor de erro
            ProvedorErro.SetError(mtxtCodigoNorrovioAuditorNacional, "");
            // Error markers are cleared as well, so fields that were just emptied do not keep
            // messages from earlier values.
            ProvedorErro.SetError(txtNomeAuditorNacional, "");
            ProvedorErro.SetError(mtxtCpfNacional, "");
            ProvedorErro.SetError(mtxtCnpjNacional, "");
            ProvedorErro.SetError(mtxtDataInicioPrestServNacional, "");
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, "");
            ProvedorErro.SetError(txtDescricaoServicoContratadoNacional, "");
            ProvedorErro.SetError(txtHonorariosServicosPrestaNacional, "");
            ProvedorErro.SetError(txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional, "");
            ProvedorErro.SetError(textJustificativaSubstituicaoNacional, "");
        }

        /// <summary>
        /// Limpa os campos da dllAuditorEstrangeiro
        /// </summary>
        private void LimparCamposAuditorEstrangeiro()
        {
            // Clears the foreign auditor controls and markers without informing the manager of the
            // empty texts. Only the person type is pushed, below.
            mtxtCodigoNorrovioAuditorEstrangeiro.Text = "";
            txtNomeAuditorEstrangeiro.Text = "";
            mtxtDataInicioPrestServEstrangeiro.Text = "";
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoPrestServEstrangeiro.Text = "";
            // The explicit handler call makes the manager receive TipoPessoa.Fisica even when the
            // radio button was already checked and no event fires.
            rbtPessoaFisicaEstrangeiro.Checked = true;
            rbtPessoaFisicaEstrangeiro_CheckedChanged(rbtPessoaFisicaEstrangeiro, EventArgs.Empty);
            txtDescricaoServicoContratadoEstrangeiro.Text = "";
            txtHonorariosServicosPrestaEstrangeiro.Text = "";
            txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Text = "";
            textJustificativaSubstituicaoEstrangeiro.Text = "";

            //limpa o provedor de erro
            ProvedorErro.SetError(mtxtCodigoNorrovioAuditorEstrangeiro, "");
            ProvedorErro.SetError(txtNomeAuditorEstrangeiro, "");
            ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, "");
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, "");
            ProvedorErro.SetError(txtDescricaoServicoContratadoEstrangeiro, "");
            ProvedorErro.SetError(txtHonorariosServicosPrestaEstrangeiro, "");
            ProvedorErro.SetError(txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro, "");
            ProvedorErro.SetError(textJustificativaSubstituicaoEstrangeiro, "");
        }

        /// <summary>
        /// Limpa os campos da dllRespTecnicoNacional
        /// </summary>
        private void LimparCamposRespTecnicoNacional()
        {
            // Clears the national responsible controls and markers. The Leave handlers are not
            // run, so the manager is not updated.
            txtNomeResponsavelNacional.Text = "";
            mtxtCpfResponsavelTecnicoNacional.Text = "";
            mtxtDataInicioRespTecnicoNacional.Text = "";
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoRespTecnicoNacional.Text = "";

            // The national responsible's addresses live in formularioEndereco, so they are cleared
            // with the text fields.
            formularioEndereco.LimpaEnderecos();

            //limpa o provedor de erro
            ProvedorErro.SetError(txtNomeResponsavelNacional, "");
            ProvedorErro.SetError(mtxtCpfResponsavelTecnicoNacional, "");
            ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, "");
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, "");
        }

        /// <summary>
        /// Limpa os campos da dllRespTecnicoEstrangeiro
        /// </summary>
        private void LimparCamposRespTecnicoEstrangeiro()
        {
            // Foreign counterpart of the national clearing. The foreign section has no CPF box.
            txtNomeResponsavelEstrangeiro.Text = "";
            mtxtDataInicioRespTecnicoEstrangeiro.Text = "";
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoRespTecnicoEstrangeiro.Text = "";

            // The foreign responsible's addresses are held in the second address editor,
            // formularioEndereco2.
            formularioEndereco2.LimpaEnderecos();

            //limpa o provedor de erro
            ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, "");
            ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, "");
            //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
            if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, "");
        }

        /// <summary>
        /// Popula as carga dos campos do auditor NACIONAL
        /// </summary>
        private void CarregarCamposAuditorNacional()
        {
            // The auditor is taken from the manager's current selection before the row check. It
            // is only read when the row is 0 or greater.
            AuditorFormularioReferencia_v2 auditorFRE = new AuditorFormularioReferencia_v2();
            auditorFRE = _auditorFormularioReferenciaGerenciador.RetornarAuditorNacional();

            // A row of 0 or more fills the fields from the manager's auditor. A negative row
            // clears both the auditor and the responsible sections.
            if (_linhaSelecionadaAuditorNacional >= 0)
            {
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorNacional, "");
                ProvedorErro.SetError(txtNomeAuditorNacional, "");
                ProvedorErro.SetError(mtxtCpfNacional, "");
                ProvedorErro.SetError(mtxtCnpjNacional, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServNacional, "");
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, "");

                mtxtCodigoNorrovioAuditorNacional.Text = auditorFRE.RegistroNorrovio.CodigoNorrovio;
                txtNomeAuditorNacional.Text = auditorFRE.PessoaAuditor.NomePessoa;

                // Only the identification box that matches the person type is filled. The other
                // box keeps whatever text it already had. A type that is neither physical nor
                // legal fills neither box.
                if (auditorFRE.PessoaAuditor.TipoPessoa == TipoPessoa.Fisica)
                {
                    rbtPessoaFisicaNacional.Checked = true;
                    rbtPessoaFisicaNacional_CheckedChanged(rbtPessoaFisicaNacional, EventArgs.Empty);
                    mtxtCpfNacional.Text = auditorFRE.PessoaAuditor.IdentificacaoPessoa;
                }
                else if (auditorFRE.PessoaAuditor.TipoPessoa == TipoPessoa.Juridica)
                {
                    rbtPessoaJuridicaNacional.Checked = true;
                    rbtPessoaJuridicaNacional_CheckedChanged(rbtPessoaJuridicaNacional, EventArgs.Empty);
                    mtxtCnpjNacional.Text = auditorFRE.PessoaAuditor.IdentificacaoPessoa;
                }

                // FormataData turns the stored date into the text form used by the masked box.
                mtxtDataInicioPrestServNacional.Text = FormataData(auditorFRE.DataInicioContratacaoAuditorServico);
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoPrestServNacional.Text = FormataData(auditorFRE.DataFimContratacaoAuditorServico);
                txtDescricaoServicoContratadoNacional.Text = auditorFRE.DescricaoServicoContratado;
                txtHonorariosServicosPrestaNacional.Text = auditorFRE.HonorariosServicosPresta;
                txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Text = auditorFRE.RazaoApresentadaAuditorDiscordancia;
                textJustificativaSubstituicaoNacional.Text = auditorFRE.JustificativaSubstituicao;
                // The Leave handlers run after every text is set. They pad the code, push each
                // value back to the manager and show any validation errors for the loaded record.
                mtxtCodigoNorrovioAuditorNacional_Leave(mtxtCodigoNorrovioAuditorNacional, EventArgs.Empty);
                txtNomeAuditorNacional_Leave(txtNomeAuditorNacional, EventArgs.Empty);
                mtxtCpfNacional_Leave(mtxtCpfNacional, EventArgs.Empty);
                mtxtCnpjNacional_Leave(mtxtCnpjNacional, EventArgs.Empty);
                mtxtDataInicioPrestServNacional_Leave(mtxtDataInicioPrestServNacional, EventArgs.Empty);
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoPrestServNacional_Leave(mtxtDataTerminoPrestServNacional, EventArgs.Empty);
            }
            else
            {
                // With no auditor selected, the responsible fields are cleared too, so no
                // responsible from a previous auditor stays visible.
                LimparCamposAuditorNacional();
                LimparCamposRespTecnicoNacional();

                //limpa o provedor de erro
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorNacional, "");
                ProvedorErro.SetError(txtNomeAuditorNacional, "");
                ProvedorErro.SetError(mtxtCpfNacional, "");
                ProvedorErro.SetError(mtxtCnpjNacional, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServNacional, "");
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, "");
            }
            // Runs in both branches, so the responsibles grid always shows the manager's current
            // national list. This is empty or not depending on the manager's state.
            CarregarGridResponsavelTecnicoNacional(_auditorFormularioReferenciaGerenciador.RetornarResponsaveisNacionais());
        }

        /// <summary>
        /// Popula as carga dos campos do auditor ESTRANGEIRO
        /// </summary>
        private void CarregarCamposAuditorEstrangeiro()
        {
            // Same rule as the national version: a row of 0 or more loads from the manager, and a
            // negative row clears everything.
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
            {
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorEstrangeiro, "");
                ProvedorErro.SetError(txtNomeAuditorEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, "");
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, "");

                // Unlike the national version, the auditor is read from the manager only after the
                // selection is known to be valid.
                AuditorFormularioReferencia_v2 auditorFRE = new AuditorFormularioReferencia_v2();
                auditorFRE = _auditorFormularioReferenciaGerenciador.RetornarAuditorEstrangeiro();

                mtxtCodigoNorrovioAuditorEstrangeiro.Text = auditorFRE.RegistroNorrovio.CodigoNorrovio;
                txtNomeAuditorEstrangeiro.Text = auditorFRE.PessoaAuditor.NomePessoa;
                // The foreign section stores only the person type, with no CPF or CNPJ. A type
                // that is neither physical nor legal leaves the radio buttons unchanged.
                if (auditorFRE.PessoaAuditor.TipoPessoa == TipoPessoa.Fisica)
                {
                    rbtPessoaFisicaEstrangeiro.Checked = true;
                    rbtPessoaFisicaEstrangeiro_CheckedChanged(rbtPessoaFisicaEstrangeiro, EventArgs.Empty);
                }
                else if (auditorFRE.PessoaAuditor.TipoPessoa == TipoPessoa.Juridica)
                {
                    rbtPessoaJuridicaEstrangeiro.Checked = true;
                    rbtPessoaJuridicaEstrangeiro_CheckedChanged(rbtPessoaJuridicaEstrangeiro, EventArgs.Empty);
                }
                // The start date is formatted with FormataData, and the end date is filled only
                // for reference years before 2019.
                mtxtDataInicioPrestServEstrangeiro.Text = FormataData(auditorFRE.DataInicioContratacaoAuditorServico);
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoPrestServEstrangeiro.Text = FormataData(auditorFRE.DataFimContratacaoAuditorServico);
                txtDescricaoServicoContratadoEstrangeiro.Text = auditorFRE.DescricaoServicoContratado;
                txtHonorariosServicosPrestaEstrangeiro.Text = auditorFRE.HonorariosServicosPresta;
                txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Text = auditorFRE.RazaoApresentadaAuditorDiscordancia;
                textJustificativaSubstituicaoEstrangeiro.Text = auditorFRE.JustificativaSubstituicao;
                // Running the Leave handler pads the loaded NORROVIO code with leading zeros and shows
                // any validation error.
                mtxtCodigoNorrovioAuditorEstrangeiro_Leave(mtxtCodigoNorrovioAuditorEstrangeiro, EventArgs.Empty);
                // Running the name and date Leave handlers pushes the loaded values back to the
                // manager and shows any validation errors.
                txtNomeAuditorEstrangeiro_Leave(txtNomeAuditorEstrangeiro, EventArgs.Empty);
                mtxtDataInicioPrestServEstrangeiro_Leave(mtxtDataInicioPrestServEstrangeiro, EventArgs.Empty);
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) mtxtDataTerminoPrestServEstrangeiro_Leave(mtxtDataTerminoPrestServEstrangeiro, EventArgs.Empty);
            }
            else
            {
                // With no foreign auditor selected, both the auditor and the responsible fields
                // are cleared.
                LimparCamposAuditorEstrangeiro();
                LimparCamposRespTecnicoEstrangeiro();

                //limpa o provedor de erro
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorEstrangeiro, "");
                ProvedorErro.SetError(txtNomeAuditorEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, "");
                //A RESOLUÇÃO NORROVIO 59 ELIMINOU DATA FIM CONTRATAÇÃO
                if (_documento.DataReferenciaDocumento.Year < 2019) ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, "");
            }
            // The foreign responsibles grid is refilled from the manager after either branch.
            CarregarGridResponsavelTecnicoEstrangeiro(_auditorFormularioReferenciaGerenciador.RetornarResponsaveisEstrangeiro());
        }
        #endregion

        #endregion
    }
}
