/*
 * Handles the auditor section of a WinForms form, split across partial files, by forwarding every
 * field edit to `_auditorFormularioReferenciaGerenciador`, which holds the data, the selected rows
 * and the changed flag. Each Leave handler clears the field's error icon, passes the raw text to
 * the manager and turns any exception message into a translated literal on that field. Grid button
 * handlers keep the form's selected-row index and the manager's copy in step, then reload the
 * input fields from the manager. The yes/no radios enable or disable the whole control tree, and
 * "no" is refused while any auditor lacks an end date. For documents whose reference year is 2019
 * or later, end-date columns are dropped from the responsible grids and the end-date inputs are
 * hidden.
 */
#region Namespaces
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios;
using MetroFramework.Controls;
using System.Linq;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioAuditorFRE : FormularioBase, IFormulario
    {
        /// <summary>
        /// Binds the national responsible grid, names its headers from the matching labels' current
        /// text, fixes the column order and hides every column the grid holds that is not in the
        /// order map. For a 2018 document four columns show; for a 2019 document DataFim is left
        /// out of both maps, so the last loop hides it.
        /// </summary>
        private void ConfiguraGridRespTecnicoNacional()
        {
            dgvResponsaveisNacional.DataGridDataSource = _bindingListaRespTecnicoNacional;

            // Each value is the map's Count at the time of insertion, giving consecutive
            // positions: NomeResponsavel 0, IdentificacaoResponsavel 1, DataInicio 2 and, before
            // 2019, DataFim 3.
            Dictionary<string, int> ListaCamposAMostrar = new Dictionary<string, int>();

            Dictionary<string, string> ListaCamposNomes = new Dictionary<string, string>();
            ListaCamposNomes.Add("NomeResponsavel", lblNomeResponsavelNacional.Text);
            ListaCamposNomes.Add("IdentificacaoResponsavel", lblCpfCnpjResponsavelTecnicoNacional.Text);
            ListaCamposNomes.Add("DataInicio", lblDataInicioRespTecnicoNacional.Text);
            // Uses the same year limit as ConfigurarApresentacao, which hides the end-date inputs
            // from 2019 on, so the grid and the inputs agree.
            if (_documento.DataReferenciaDocumento.Year < 2019) ListaCamposNomes.Add("DataFim", lblDataTerminoRespTecnicoNacional.Text);

            dgvResponsaveisNacional.NomearColunas(ListaCamposNomes);

            ListaCamposAMostrar.Add("NomeResponsavel", ListaCamposAMostrar.Count);
            ListaCamposAMostrar.Add("IdentificacaoResponsavel", ListaCamposAMostrar.Count);
            ListaCamposAMostrar.Add("DataInicio", ListaCamposAMostrar.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019) ListaCamposAMostrar.Add("DataFim", ListaCamposAMostrar.Count);

            // Receives the column-name-to-position map built above; the same map later decides
            // visibility.
            dgvResponsaveisNacional.ReorderColumns(ListaCamposAMostrar);

            // Runs after the data source is assigned, so it covers the columns the grid holds at
            // this point; any bound property not listed above stays hidden.
            foreach (DataGridViewColumn coluna in dgvResponsaveisNacional.DataGridView.Columns)
                coluna.Visible = ListaCamposAMostrar.ContainsKey(coluna.Name);
        }
        /// <summary>
        /// Same steps as the national grid, but with no identification column, so the positions are
        /// NomeResponsavel 0, DataInicio 1 and, before 2019, DataFim 2.
        /// </summary>
        private void ConfiguraGridRespTecnicoEstrangeiro()
        {
            dgvResponsaveisEstrangeiro.DataGridDataSource = _bindingListaRespTecnicoEstrangeiro;

            Dictionary<string, int> ListaCamposAMostrar = new Dictionary<string, int>();

            Dictionary<string, string> ListaCamposNomes = new Dictionary<string, string>();
            ListaCamposNomes.Add("NomeResponsavel", lblNomeResponsavelEstrangeiro.Text);
            ListaCamposNomes.Add("DataInicio", lblDataInicioRespTecnicoEstrangeiro.Text);
            if (_documento.DataReferenciaDocumento.Year < 2019) ListaCamposNomes.Add("DataFim", lblDataTerminoRespTecnicoEstrangeiro.Text);

            dgvResponsaveisEstrangeiro.NomearColunas(ListaCamposNomes);

            ListaCamposAMostrar.Add("NomeResponsavel", ListaCamposAMostrar.Count);
            ListaCamposAMostrar.Add("DataInicio", ListaCamposAMostrar.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019) ListaCamposAMostrar.Add("DataFim", ListaCamposAMostrar.Count);

            dgvResponsaveisEstrangeiro.ReorderColumns(ListaCamposAMostrar);

            foreach (DataGridViewColumn coluna in dgvResponsaveisEstrangeiro.DataGridView.Columns)
                coluna.Visible = ListaCamposAMostrar.ContainsKey(coluna.Name);
        }

        /// <summary>
        /// On a language change, rebuilds every caption by rerunning ConfigurarApresentacao, which
        /// also reapplies the fixed caption and the 2019 hiding.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }
        /// <summary>
        /// Depth-first walk. A control with a non-null, non-empty Tag gets its text from the list.
        /// Children are visited whether or not the parent had a Tag, so tagged controls nested in
        /// untagged containers are still reached.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            if (controle.Tag != null)
            {
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }

            if (controle.Controls.Count > 0)
            {
                foreach (Control c in controle.Controls)
                {
                    AtualizarTodasLiterais(c, toolTip, lista);
                }
            }
        }
        /// <summary>
        /// Loads the resource list once and hands it to every recursive call, so each control is
        /// resolved against the same list without another fetch.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> lista = gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            foreach (Control c in Controls)
            {
                AtualizarTodasLiterais(c, false, lista);
            }

            // Set after the translation walk so that the walk cannot replace this caption, should
            // the label carry a Tag.
            lblDataInicioPrestServNacional.Text = "Data de contratação dos serviços";

            // From 2019 on, hides all four end-date label/input pairs. Earlier years leave their
            // visibility as it is.
            if (_documento.DataReferenciaDocumento.Year >= 2019)
            {
                lblDataTerminoPrestServNacional.Visible = false;
                mtxtDataTerminoPrestServNacional.Visible = false;

                lblDataTerminoPrestServEstrangeiro.Visible = false;
                mtxtDataTerminoPrestServEstrangeiro.Visible = false;

                lblDataTerminoRespTecnicoNacional.Visible = false;
                mtxtDataTerminoRespTecnicoNacional.Visible = false;

                lblDataTerminoRespTecnicoEstrangeiro.Visible = false;
                mtxtDataTerminoRespTecnicoEstrangeiro.Visible = false;

            }
        }
        /// <summary>
        /// Builds a lookup key from the document type, the group and frame order currently selected
        /// in FormularioMdi, and the control's Tag. It then sets Text to the short description and,
        /// only when toolTip is true, the tooltip to the full description. ConfigurarApresentacao
        /// passes false, so that path sets no tooltips.
        /// </summary>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo resource = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                // The result of SelecionaResource replaces the empty instance created above.
                resource = gerenciador.SelecionaResource
                (Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
                controle.Text = resource.TituloLiteral.DescricaoLiteral;

                if (toolTip) ControleToolTip.SetToolTip(controle, resource.TituloLiteral.DescricaoCompletaLiteral);
            }
        }
               
        /// <summary>
        /// Saving is done entirely by the manager; the form keeps no data of its own to write.
        /// </summary>
        public void Salvar()
        {
            _auditorFormularioReferenciaGerenciador.Salvar();
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Calls WinForms' own Validate on this form, which raises the validation events of the
        /// control being left; it does not call the manager.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// The changed flag lives only in the manager, so setting it here is what the manager sees.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _auditorFormularioReferenciaGerenciador.HouveAlteracao; }
            set { _auditorFormularioReferenciaGerenciador.HouveAlteracao = value; }
        }

        /// <summary>
        /// Acts only when "no" becomes checked. Any national or foreign auditor with a null or
        /// empty DataFim blocks the change: a message is shown and the choice reverts to "yes".
        /// Setting rbtSim.Checked raises rbtSim_CheckedChanged, which re-enables the controls and
        /// sets the indicator back to true.
        /// </summary>
        private void rbtNao_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbt = (RadioButton)sender;

            if (rbt.Checked)
            {
                if (_bindingListAuditorNacional.Count > 0)
                {
                    // Stops at the first open auditor. For example, if the second of three entries
                    // has DataFim "", the message appears once and the method returns.
                    foreach (AuditorTemporarioFRE auditor in _bindingListAuditorNacional)
                    {
                        if (string.IsNullOrEmpty(auditor.DataFim))
                        {
                            ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ENCERRE_DATA_FIM_PRESTACAO_SERVICO").DescricaoLiteral);
                            rbt.Checked = false;
                            rbtSim.Checked = true;
                            return;
                        }
                    }
                }
                if (_bindingListAuditorEstrangeiro.Count > 0)
                {
                    foreach (AuditorTemporarioFRE auditor in _bindingListAuditorEstrangeiro)
                    {
                        if (string.IsNullOrEmpty(auditor.DataFim))
                        {
                            ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ENCERRE_DATA_FIM_PRESTACAO_SERVICO").DescricaoLiteral);
                            rbt.Checked = false;
                            rbtSim.Checked = true;
                            return;
                        }
                    }
                }


                // Clears the old error on the radios' container before asking the manager, so a
                // success leaves no stale icon.
                ProvedorErro.SetError(rbt.Parent, string.Empty);

                // A ValorInvalidoExcecao returns quietly, leaving "no" checked and the controls
                // unchanged. Any other exception puts its translated message on the container and
                // switches back to "yes".
                try
                {
                    _auditorFormularioReferenciaGerenciador.AtribuirIndicadorExistenciaAuditor(false);
                }
                catch (ValorInvalidoExcecao) { return; }
                catch (Exception ex) { ProvedorErro.SetError(rbt.Parent, LiteralTraduzida(ex.Message).DescricaoLiteral); rbtSim.Checked = true; return; }

                // Disabling happens only after the manager accepts the indicator. The responsible
                // grids' buttons are then disabled explicitly.
                HabilitarDesabilitarControles(false);
                
                dgvResponsaveisNacional.DesabilitarBotoes(true);
                dgvResponsaveisEstrangeiro.DesabilitarBotoes(true);

                btnSalvar.Enabled = true;

                HouveAlteracao = true;
            }
        }

        /// <summary>
        /// Entry point for the recursion below, applied to each top-level control of the form.
        /// </summary>
        private void HabilitarDesabilitarControles(Boolean valor)
        {
            foreach (Control controle in Controls)
            {
                HabilitarDesabilitarControles(controle, valor); 
            }
        }

        /// <summary>
        /// Leaf controls get Enabled set and their error cleared. Tab controls, tab pages and group
        /// boxes are recursed into, so they stay enabled themselves. Grids only get their buttons
        /// toggled, with the inverse flag. The two radios are matched by name and skipped, so the
        /// user can always switch back.
        /// </summary>
        private void HabilitarDesabilitarControles(Control controles, Boolean valor)
        {
            // A copy of the list: under Mono, SetError adds the error icon to the control's parent, the list being walked.
            foreach (Control controle in controles.Controls.Cast<Control>().ToList())
            {
                // The type test uses exact GetType() equality, so a subclass of GroupBox or
                // TabPage, for example, does not match. It is then treated as a leaf and its
                // Enabled is set directly.
                if (controle.GetType() != typeof(GridViewCustomizado) && controle.GetType() != typeof(GroupBox) && controle.GetType() != typeof(TabControl) && controle.GetType() != typeof(TabPage) && controle.GetType() != typeof(MetroTabPage) && controle.Name != "rbtSim" && controle.Name != "rbtNao")
                { 
                    controle.Enabled = valor;
                    ProvedorErro.SetError(controle, "");
                }
                else
                {
                    if (controle.GetType() != typeof(GridViewCustomizado))
                        HabilitarDesabilitarControles(controle, valor);
                    else
                        ((GridViewCustomizado)controle).DesabilitarBotoes(!valor);
                }
            }
        } 

        /// <summary>
        /// Sets the indicator to true without a try block, re-enables the whole tree and the
        /// national and foreign auditor grid buttons, and marks the form as changed.
        /// </summary>
        private void rbtSim_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbt = (RadioButton)sender;

            if (rbt.Checked)
            {
                _auditorFormularioReferenciaGerenciador.AtribuirIndicadorExistenciaAuditor(true);
                HabilitarDesabilitarControles(true);
                dgvAuditoresNacional.DesabilitarBotoes(false);
                dgvAuditoresEstrangeiro.DesabilitarBotoes(false);
                btnSalvar.Enabled = true;
                HouveAlteracao = true;
                                                            
                if (_linhaSelecionadaAuditorNacional >= 0)
                {
                    AuditorFormularioReferencia_v2 auditor = new AuditorFormularioReferencia_v2();
                    ResponsavelTecnicoFRE responsavel = new ResponsavelTecnicoFRE();

                    auditor = _auditorFormularioReferenciaGerenciador.RetornarAuditorNacional();
                    responsavel = _auditorFormularioReferenciaGerenciador.RetornarResponsavelNacional();
                }

                //Apenas se tiver auditor estrangeiro será executado isso
                if (_linhaSelecionadaAuditorEstrangeiro >= 0)
                {
                    AuditorFormularioReferencia_v2 auditor = new AuditorFormularioReferencia_v2();
                    ResponsavelTecnicoFRE responsavel = new ResponsavelTecnicoFRE();

                    auditor = _auditorFormularioReferenciaGerenciador.RetornarAuditorEstrangeiro();
                    responsavel = _auditorFormularioReferenciaGerenciador.RetornarResponsavelEstrangeiro();
                }
            }
        }
        #region Eventos Controles Auditor Nacional
        /// <summary>
        /// Pads a non-blank code on the left with zeros to six characters, so "123" becomes
        /// "000123". A blank value is passed through unchanged, and the manager decides whether it
        /// is valid.
        /// </summary>
        private void mtxtCodigoNorrovioAuditorNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCodigoNorrovio mtxt = (MaskedTextBoxCodigoNorrovio)sender;
                        
            ProvedorErro.SetError(mtxt, string.Empty);

            try
            {
                if (!string.IsNullOrEmpty(mtxt.Text.Trim()))
                {
                    // The padded text is written back into the box, so the user sees the same
                    // value the manager receives.
                    mtxt.Text = mtxt.Text.PadLeft(6, '0');
                }

                _auditorFormularioReferenciaGerenciador.AtribuirCodigoNorrovioAuditorNacional(mtxt.Text);
            }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        /// <summary>
        /// Same pattern as the other Leave handlers: clear the icon, pass the raw text, and show
        /// the translated exception message on failure.
        /// </summary>
        private void txtNomeAuditorNacional_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado txt = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaAuditorNacional(txt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        /// <summary>
        /// Reacts only when this radio becomes checked, so the event raised as it is unchecked does
        /// nothing. It records legal-person type, empties both document boxes and shows only the
        /// CNPJ box, so a value typed under the other mask is not carried over.
        /// </summary>
        private void rbtPessoaJuridicaNacional_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPessoaJuridicaNacional.Checked)
            {
                _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Juridica);
                mtxtCpfNacional.Text = "";
                mtxtCnpjNacional.Text = "";
                mtxtCpfNacional.Visible = false;
                mtxtCnpjNacional.Visible = true;
            }
        }
        /// <summary>
        /// CPF and CNPJ boxes feed the same manager setter; which box is visible decides the mask
        /// the user types into.
        /// </summary>
        private void mtxtCpfNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCpf mtxt = (MaskedTextBoxCpf)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirCpfCnpjPessoaAuditorNacional(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        private void mtxtCnpjNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCnpj mtxt = (MaskedTextBoxCnpj)sender;
            ProvedorErro.SetError(mtxt, string.Empty);

            try { _auditorFormularioReferenciaGerenciador.AtribuirCpfCnpjPessoaAuditorNacional(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        private void mtxtDataInicioPrestServNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirDataInicioContratacaoAuditorNacional(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        /// <summary>
        /// This end-date input is hidden from 2019 on by ConfigurarApresentacao, so for those
        /// documents this handler only fires if the box is made visible elsewhere.
        /// </summary>
        private void mtxtDataTerminoPrestServNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirDataFimContratacaoAuditorServicoNacionall(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        #endregion

        #region Eventos DataGrid Auditor Nacional
        /// <summary>
        /// The manager removes the current item first. Only then is the grid's selected row read,
        /// so the index reflects the list after the removal. It is pushed back to the manager
        /// before the fields are reloaded.
        /// </summary>
        private void dgvAuditoresNacional_BotaoExcluirClick(object sender, EventArgs e)
        {
            _auditorFormularioReferenciaGerenciador.RemoverItemAuditorNacional();
            
            _linhaSelecionadaAuditorNacional = dgvAuditoresNacional.LinhaSelecionada;

            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);

            CarregarCamposAuditorNacional();

            btnSalvar.Enabled = true;
            HouveAlteracao = true;
        }
        /// <summary>
        /// The flag is true only while the clearing calls run, so code reacting to those changes
        /// can tell a new entry apart from a grid edit. Row -1 tells the manager that no existing
        /// auditor is selected. The responsible grid is emptied as well.
        /// </summary>
        private void dgvAuditoresNacional_BotaoIncluirClick(object sender, EventArgs e)
        {
            _novoRegistro = true; //para exibir campos ao incluir e esconder ao alterar a grid
            _linhaSelecionadaAuditorNacional = -1;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);
            LimparCamposAuditorNacional();
            LimparCamposRespTecnicoNacional();
            CarregarGridResponsavelTecnicoNacional(new List<ResponsavelTecnicoFRE>());
            _novoRegistro = false;
        }
        /// <summary>
        /// Resets both counters so that the next row-selected event reloads fields even if the same
        /// row stays selected.
        /// </summary>
        private void dgvAuditoresNacional_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                contadorCarregaCamposAuditorNacional = 0;  //validacao de reload de grid
                contadorCarregaCamposResponsavelNacional = 0; //validacao de reload de grid

                // With a blank name or start date, the two Leave handlers are run so that the
                // manager's validation errors appear on those fields. The method then returns
                // without saving.
                if (string.IsNullOrEmpty(txtNomeAuditorNacional.Text) || string.IsNullOrEmpty(mtxtDataInicioPrestServNacional.Text))
                {
                    txtNomeAuditorNacional_Leave(txtNomeAuditorNacional, EventArgs.Empty);
                    mtxtDataInicioPrestServNacional_Leave(mtxtDataInicioPrestServNacional, EventArgs.Empty);
                    return;
                }

                // The manager returns the saved item's row. The grid is reloaded before selecting
                // that row, so the index refers to the refreshed list.
                int linhaSelecionada = _auditorFormularioReferenciaGerenciador.SalvarItemAuditorNacional();

                CarregarGridAuditorNacional();

                _linhaSelecionadaAuditorNacional = linhaSelecionada;
                dgvAuditoresNacional.SelecionarItem(_linhaSelecionadaAuditorNacional);

                _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);
                CarregarCamposSelecionadoGridAuditorNacional();

                btnSalvar.Enabled = true;
                HouveAlteracao = true;
            }
            catch (Exception ex) { ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex); }
        }
        /// <summary>
        /// Reloads fields only when the row changed or the counter is 0. For example, after a save
        /// leaves row 2 selected, the counter is 0, so row 2 loads once; the counter then becomes 1
        /// and later events on row 2 do nothing.
        /// </summary>
        private void dgvAuditoresNacional_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionadaAuditorNacional != dgvAuditoresNacional.LinhaSelecionada || contadorCarregaCamposAuditorNacional == 0)
            {
                _linhaSelecionadaAuditorNacional = dgvAuditoresNacional.LinhaSelecionada;

                _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);
                CarregarCamposAuditorNacional();

                contadorCarregaCamposAuditorNacional = 1; //Controle para não fazer mais de um reload desnecessario na gridAuditores
            }
        }

        
        #endregion


        #region Eventos Controles Responsavel Técnico Nacional
        private void mtxtDataInicioRespTecnicoNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirDataInicioAtuacaoResponsavelNacional(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        /// <summary>
        /// Hidden from 2019 on, like the other end-date inputs.
        /// </summary>
        private void mtxtDataTerminoRespTecnicoNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirDataFimAtuacaoResponsavelNacional(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        private void txtNomeResponsavelNacional_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado txt = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelNacional(txt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        private void mtxtCpfResponsavelTecnicoNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCpf mtxt = (MaskedTextBoxCpf)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try { _auditorFormularioReferenciaGerenciador.AtribuirCpfCnpjPessoaResponsavelNacional(mtxt.Text); }
            catch (ValorInvalidoExcecao ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
            catch (Exception ex) { ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral); }
        }
        #endregion

        #region Eventos Grid Responsavel Tecnico Nacional
        /// <summary>
        /// Same order as the auditor delete: remove, read the new selected row, push it to the
        /// manager, reload fields. The form is then marked as changed.
        /// </summary>
        private void dgvResponsaveisNacional_BotaoExcluirClick(object sender, EventArgs e)
        {
            _auditorFormularioReferenciaGerenciador.RemoverItemRespTecnicoNacional();
            _linhaSelecionadaRespTecnicoNacional = dgvResponsaveisNacional.LinhaSelecionada;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(_linhaSelecionadaRespTecnicoNacional);
            CarregarCamposRespTecnicoNacional();

            btnSalvar.Enabled = true;
            HouveAlteracao = true;

            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {

                ResponsavelTecnicoFRE responsavel = new ResponsavelTecnicoFRE();
                responsavel = _auditorFormularioReferenciaGerenciador.RetornarResponsavelNacional();
                AuditorFormularioReferencia_v2 auditor = new AuditorFormularioReferencia_v2();
                auditor = _auditorFormularioReferenciaGerenciador.RetornarAuditorNacional();
            }
        }

        /// <summary>
        /// Row -1 tells the manager that no existing responsible is selected. Unlike the auditor
        /// include, the grid itself is not reset.
        /// </summary>
        private void dgvResponsaveisNacional_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaRespTecnicoNacional = -1;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(_linhaSelecionadaRespTecnicoNacional);
            LimparCamposRespTecnicoNacional();
        }
        #endregion

        #region Rotinas Auxiliares

        /// <summary>
        /// Builds a new responsible-address entity by copying each field of the given Endereco; a
        /// null argument fails on the first access.
        /// </summary>
        private EnderecoResponsavelTecnicoFRE ConverterEntidadeEndereco(Endereco end)
        {
            EnderecoResponsavelTecnicoFRE endereco = new EnderecoResponsavelTecnicoFRE();
            endereco.CodigoCep = end.CodigoCep;
            endereco.CodigoCidade = end.CodigoCidade;
            endereco.CodigoPais = end.CodigoPais;
            endereco.Contato = end.Contato;
            endereco.IndicadorUtilizacaoAuxiliarCidade = end.IndicadorUtilizacaoAuxiliarCidade;
            endereco.IndicadorUtilizacaoAuxiliarPais = end.IndicadorUtilizacaoAuxiliarPais;
            endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa = end.IndicadorUtilizacaoAuxiliarUnidadeFederativa;
            endereco.NomeBairro = end.NomeBairro;
            endereco.NomeLogradouro = end.NomeLogradouro;
            endereco.NumeroCaixaPostal = end.NumeroCaixaPostal;
            endereco.NumeroDddFax = end.NumeroDddFax;
            endereco.NumeroDddTelefone = end.NumeroDddTelefone;
            endereco.NumeroDdiFax = end.NumeroDdiFax;
            endereco.NumeroDdiTelefone = end.NumeroDdiTelefone;
            endereco.NumeroFax = end.NumeroFax;
            endereco.NumeroSequencialEndereco = end.NumeroSequencialEndereco;
            // The only field not taken from the source: it comes from the current document, so the
            // copy is tied to the document being edited.
            endereco.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
            endereco.NumeroTelefone = end.NumeroTelefone;
            endereco.SiglaUnidadeFederativa = end.SiglaUnidadeFederativa;
            endereco.SubTipoEndereco = end.SubTipoEndereco;
            endereco.TextoComplementoEndereco = end.TextoComplementoEndereco;
            endereco.TextoEnderecoEmail = end.TextoEnderecoEmail;
            endereco.TipoAcaoRealizada = end.TipoAcaoRealizada;
            endereco.TipoEndereco = end.TipoEndereco;
            return endereco;
        }
        #endregion
    }
}
