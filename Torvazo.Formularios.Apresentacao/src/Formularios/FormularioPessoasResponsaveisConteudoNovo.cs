/*
 * Edits the list of people responsible for a document's content, each with a name and a position
 * picked from a combo. The manager owns the list and the entry being edited, and the form keeps a
 * BindingList copy that is rebuilt after each change and bound to a custom grid. The grid's
 * buttons include, remove or start a new entry, and a cell click copies the selected row into the
 * fields. Before each manager call, _linhaSelecionada (-1 for a new entry) is passed to the
 * manager. _isListFoiLimpa and _isFormValido then decide whether Salvar adds the typed fields and
 * whether the manager saves. Load must run first, because it builds the document and manager that
 * everything else reads and retitles the controls from resources.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioPessoasResponsaveisConteudoNovo : FormularioBase, IFormulario
    {
        #region Atributos

        #region Privados

        /// <summary>
        /// Created in PopularObjetos during Load. Every handler and the HouveAlteracao property
        /// dereference it, so none of them works before Load has run.
        /// </summary>
        private ResponsavelConteudoFormularioGerenciadorNovo _gerenciadorResponsavel;
        /// <summary>
        /// Holds the document and company numbers, type, versions and delivery protocol copied at
        /// Load. Nothing in this class refreshes it afterwards.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// Index into both _listGrid and the manager's list. -1 means the fields describe a new
        /// entry rather than an existing row.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// The form's own change flag. Grid actions and validations that see a manager change set
        /// it. Load, the new-entry button and a successful save clear it.
        /// </summary>
        private bool _houveAlteracao;
        /// <summary>
        /// Written only by RetornaEntidadeValidada and read by OnSalvarClick and Salvar. It records
        /// whether both fields passed their last check there.
        /// </summary>
        private bool _isFormValido;
        /// <summary>
        /// Created in the constructor so that PopularObjetos can hand the same object to the
        /// manager through SetTags.
        /// </summary>
        private TagsControlesResponsavelConteudo _tagsControles;
        /// <summary>
        /// Bound to the grid. PopularGrid and ConfiguraGrid replace it with a new list, so a
        /// reference kept across AtualizaGrid points at an old list.
        /// </summary>
        private BindingList<ResponsavelConteudoFormulario> _listGrid;
        private MetroFramework.Controls.MetroLabel lblNomeResponsavelConteudoFormulario;
        private MetroFramework.Controls.MetroLabel lblCargoResponsavelConteudoFormulario;
        private TextBoxCustomizado txtNomeResponsavelConteudoFormulario;
        private ButtonPadrao bttSalvar;
        private GridViewCustomizado gvEnderecoResponsavel;
        /// <summary>
        /// True after a grid action (include, remove, cell click). It tells Salvar to save the list
        /// as it stands instead of first adding the fields as an entry.
        /// </summary>
        private bool _isListFoiLimpa = false;
        private ComboBox cboCargoFuncao;
        private MetroFramework.Controls.MetroPanel panel1;
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel label1;
        /// <summary>
        /// Designer container. Dispose releases it when it is not null.
        /// </summary>
        private IContainer components = null;

        #endregion

        #endregion

        #region Propriedades

        #region Públicas

        /// <summary>
        /// The getter reports a change when either this form's own flag or the manager's flag is
        /// set. The setter writes only the manager's flag, so the form's flag is cleared separately
        /// by the save, include and load paths.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                if (!_houveAlteracao)
                    return _gerenciadorResponsavel.HouveAlteracao;
                return _houveAlteracao;
            }
            set
            {
                _gerenciadorResponsavel.HouveAlteracao = value;
            }
        }

        #endregion

        #endregion

        #region Métodos

        #region Privados

        /// <summary>
        /// Writes key strings into the Tag of the save button and two labels and records the same
        /// strings in _tagsControles. ConfiguraControles builds resource keys from these Tags, so
        /// calling this before it changes which titles are found, compared with the designer Tags
        /// "4", "2" and "1".
        /// </summary>
        private void SetTagsControles()
        {

            // The assignment expression yields the new Tag as object, and the cast turns it back
            // into the string stored in the holder.
            _tagsControles.TagBttSalvar = (string)(bttSalvar.Tag = "2_2_1_4");


            _tagsControles.TagLblDescricaoCargo = (string)(lblCargoResponsavelConteudoFormulario.Tag = "2_2_1_2");
            _tagsControles.TagLblNomeResponsavel = (string)(lblNomeResponsavelConteudoFormulario.Tag = "2_2_1_1");

        }

        #endregion

        #endregion

        /// <summary>
        /// Only the designer controls and the tag holder are created here. Data, the manager and
        /// the grid handlers are set up later by the Load event.
        /// </summary>
        public FormularioPessoasResponsaveisConteudoNovo()
        {
            InitializeComponent();
            _tagsControles = new TagsControlesResponsavelConteudo();
        }
        /// <summary>
        /// The order matters. PopularObjetos creates _documento and the manager that every later
        /// step reads. ConfiguraControles replaces the label texts before ConfiguraGrid copies them
        /// into the column headers.
        /// </summary>
        private void OnFormularioPessoasResponsaveisConteudoNovoLoad(object sender, EventArgs e)
        {
            // All steps share one try, so a failure in any of them skips the rest, for example
            // leaving the grid unbound, and shows the error instead.
            try
            {
                PopularObjetos();
                CarregarCombo();
                ConfiguraControles();
                ConfiguraGrid();
                AtualizaGrid();
                // Cleared after the grid is filled so that the loading itself does not count as an
                // unsaved change.
                _houveAlteracao = false;
                // With at least one stored officer, a cell click is simulated so the fields show
                // the grid's selected row instead of staying blank.
                if (_gerenciadorResponsavel.Listar().Count > 0)
                {
                    OnGridEnderecoResponsavelDataGridCellClick(gvEnderecoResponsavel,
                                                      new DataGridViewCellEventArgs(0,
                                                                                    gvEnderecoResponsavel.
                                                                                        LinhaSelecionada));
                }
                // Field locking follows the delivery protocol read in PopularObjetos.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                string titulo = "Erro";
                ExibirMensagens.Erro(MdiParent, titulo, ex.Message, ex);
            }
        }
        /// <summary>
        /// Shows a notice when nothing changed. Otherwise it lists the stored officers in a dialog,
        /// then runs Salvar while stepping the MDI parent's progress bar.
        /// </summary>
        private void OnSalvarClick(object sender, EventArgs e)
        {
            // Uses the property, so either the form's flag or the manager's flag counts as a
            // change.
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
            {

                // The names come from the manager's list before Salvar runs, so a name still only
                // typed in the fields is not in this dialog.
                if (_gerenciadorResponsavel.RetornarLista().Count > 0)
                {
                    string mensagem = "";
                    // The dialog height grows by 60 per listed name on top of a fixed 180. Three
                    // officers give 3 * 60 + 180 = 360.
                    int altura = 0;

                    mensagem = LiteralTraduzida("OS_DIRETORES").DescricaoCompletaLiteral;
                    mensagem += "\n\n";

                    foreach (ResponsavelConteudoFormulario r in _gerenciadorResponsavel.RetornarLista())
                    {
                        mensagem += r.NomeResponsavel;
                        mensagem += "\n";
                        altura += 60;
                    }
                    mensagem = mensagem + "\n" + LiteralTraduzida("DECLARAM_QUE").DescricaoCompletaLiteral;
                    // The declaration lines are always taken from label2 to label4, even when
                    // panel1 is hidden for later fiscal years.
                    mensagem = mensagem + "\n" + label2.Text;
                    mensagem = mensagem + "\n" + label3.Text;
                    mensagem = mensagem + "\n" + label4.Text;


                    altura += 180;


                    ExibirMensagens.Informacao(MdiParent, "", mensagem, null, altura);
                }


                // This cast runs outside the try, so a form hosted under any other MDI parent
                // fails here and is not caught by this handler.
                FormularioMdi fmdi = (FormularioMdi)MdiParent;
                try
                {
                    // The bar is reset, stepped once before saving and twice after, so a normal
                    // save ends three steps from zero.
                    fmdi.toolStripProgressBar.Value = 0;
                    fmdi.HabilitarDesabilitarControlesStatusStrip(true);
                    fmdi.toolStripProgressBar.PerformStep();
                    // Salvar shows its own error and rethrows, so a failure there lands in the
                    // catch below, which disables the status strip controls and shows the message.
                    this.Salvar();
                    // Success is reported only when Salvar went down its save path, so a failed
                    // field validation leaves the error indicators as the only feedback.
                    if ((_isFormValido == true) || (_isListFoiLimpa == true))
                    {
                        // After the flags are reset, the simulated cell click refills the fields
                        // from the selected row and sets _isListFoiLimpa back to true. A later
                        // Salvar therefore saves the list without adding the fields.
                        _isListFoiLimpa = false;
                        _houveAlteracao = false;
                        OnGridEnderecoResponsavelDataGridCellClick(gvEnderecoResponsavel,
                                                           new DataGridViewCellEventArgs(0,
                                                                                         gvEnderecoResponsavel.
                                                                                             LinhaSelecionada));
                        ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                                   this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    }

                    fmdi.toolStripProgressBar.PerformStep();
                    fmdi.toolStripProgressBar.PerformStep();
                    (MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // On failure the progress bar stays at whatever step it reached, and only the
                    // strip controls are turned off.
                    fmdi.HabilitarDesabilitarControlesStatusStrip(false);
                    string titulo = "Erro";
                    ExibirMensagens.Erro(MdiParent, titulo, ex.Message, ex);
                }
                finally
                {
                }
            }

        }
        /// <summary>
        /// Both validations write the field values into the manager as they pass. IncluirItem then
        /// runs with the row index the manager last received through AtribuirLinhaSelecionada.
        /// Salvar also calls this handler, with a null sender.
        /// </summary>
        private void OnGridEnderecoResponsavelBotaoSalvarClick(object sender, EventArgs e)
        {
            // The position is validated only when the name passes. A bad name therefore leaves the
            // position's old error indicator in place.
            if (ValidarNomeResponsavel())
                if (ValidarCargoResponsavel())
                {
                    // The grid is rebuilt right after IncluirItem so that _listGrid indexes match
                    // the manager's list again before a row is selected.
                    _gerenciadorResponsavel.IncluirItem();
                    AtualizaGrid();
                    // A new entry (-1) is selected as the last row of the rebuilt list. An
                    // existing selection keeps its index.
                    if (_linhaSelecionada == -1)
                    {
                        _linhaSelecionada = _listGrid.Count - 1;
                    }
                    gvEnderecoResponsavel.SelecionarItem(_linhaSelecionada);
                    _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
                    PreencherCampos();
                    // This marks the list as changed through the grid, so Salvar will not add the
                    // field contents again as another entry.
                    _isListFoiLimpa = true;
                    _houveAlteracao = true;
                }
        }
        /// <summary>
        /// PopularGrid replaces _listGrid with a new list, so the grid must be rebound to it here,
        /// or it keeps showing the old list.
        /// </summary>
        private void AtualizaGrid()
        {
            PopularGrid();
            gvEnderecoResponsavel.DataGridDataSource = _listGrid;
        }
        /// <summary>
        /// RemoverItem acts on the row the manager last received, which is the current selection or
        /// -1 after the new-entry button.
        /// </summary>
        private void OnGridEnderecoResponsavelBotaoExcluirClick(object sender, EventArgs e)
        {
            _gerenciadorResponsavel.RemoverItem();
            AtualizaGrid();
            // The selection is read back from the grid after removal. A negative index makes
            // PreencherCampos clear the fields.
            _linhaSelecionada = gvEnderecoResponsavel.LinhaSelecionada;
            _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();
            _isListFoiLimpa = true;
            _houveAlteracao = true;
        }
        /// <summary>
        /// Clears the controls first. PreencherCampos with -1 then clears them again and the combo
        /// selection, leaving the form ready for a new entry.
        /// </summary>
        private void OnGridEnderecoResponsavelBotaoIncluirClick(object sender, EventArgs e)
        {
            LimpaCampos();
            // -1 marks the fields as a new entry for IncluirItem and IsNewItem. With both flags
            // cleared, a later Salvar first tries to add whatever is typed here.
            _linhaSelecionada = -1;
            _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();
            _isListFoiLimpa = false;
            _houveAlteracao = false;
        }
        /// <summary>
        /// The row comes from the grid's own selection, not from e. The simulated clicks therefore
        /// only need some argument object, and their column and row values are not read.
        /// </summary>
        private void OnGridEnderecoResponsavelDataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                _linhaSelecionada = gvEnderecoResponsavel.LinhaSelecionada;
                _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
                PreencherCampos();
                // Selecting an existing row counts as a grid action, so Salvar saves the list as
                // is rather than adding the fields as a new entry.
                _isListFoiLimpa = true;
            }
            catch (Exception ex)
            {
                string titulo = "Erro";
                ExibirMensagens.Erro(MdiParent, titulo, ex.Message, ex);
            }
        }
        /// <summary>
        /// Checking on Leave pushes each typed name into the manager as soon as the user tabs out.
        /// </summary>
        private void OnTextBoxNomeResponsavelConteudoFormularioLeave(object sender, EventArgs e)
        {
            ValidarNomeResponsavel();
        }
        private void OnTextBoxCargoResponsavelConteudoFormularioLeave(object sender, EventArgs e)
        {
            ValidarCargoResponsavel();
        }
        /// <summary>
        /// Wired in the designer to the combo's Leave, so the chosen position reaches the manager
        /// when focus moves away.
        /// </summary>
        private void cboCargoFuncao_Leave(object sender, EventArgs e)
        {
            ValidarCargoResponsavel();
        }
        private void OnFormularioEnderecosHouveAlteracao(object sender, EventArgs e)
        {
            // The sender is the manager's boxed change flag, not a control. A false value never
            // clears the form's own flag.
            if ((bool)sender)
                _houveAlteracao = true;
        }
        /// <summary>
        /// Sets up the columns on an empty list. AtualizaGrid later supplies the real rows.
        /// </summary>
        private void ConfiguraGrid()
        {
            // Keys are property names of ResponsavelConteudoFormulario, and the grid matches
            // columns by them.
            Dictionary<string, bool> ocultarColuna = new Dictionary<string, bool>();
            Dictionary<string, string> nomearColuna = new Dictionary<string, string>();

            // Header texts are read from the labels at this moment, so later label changes do not
            // reach the headers.
            string labelNomeResponsavelConteudoFormulario = lblNomeResponsavelConteudoFormulario.Text;
            string labelCargoResponsavelConteudoFormulario = lblCargoResponsavelConteudoFormulario.Text;

            gvEnderecoResponsavel.EstaCarregando = true;
            ocultarColuna.Add("CodResponsavel", false);
            ocultarColuna.Add("NomeResponsavel", true);
            ocultarColuna.Add("DescricaoCargo", true);

            nomearColuna.Add("NomeResponsavel", labelNomeResponsavelConteudoFormulario);
            nomearColuna.Add("DescricaoCargo", labelCargoResponsavelConteudoFormulario);

            // Binding an empty list first gives the grid its columns before visibility and names
            // are applied.
            _listGrid = new BindingList<ResponsavelConteudoFormulario>();
            gvEnderecoResponsavel.DataGridDataSource = _listGrid;
            gvEnderecoResponsavel.AjustarVisibilidadeColunas(ocultarColuna);
            gvEnderecoResponsavel.NomearColunas(nomearColuna);
            gvEnderecoResponsavel.EstaCarregando = false;
        }
        private void PreencherCampos()
        {
            // Negative means no row is selected (a new entry or an empty list), and both fields
            // are cleared.
            if (_linhaSelecionada >= 0)
            {
                // Indexes _listGrid, so _listGrid must already mirror the manager's list. Each
                // caller first runs AtualizaGrid or reads the grid's own selection.
                txtNomeResponsavelConteudoFormulario.Text = _listGrid[_linhaSelecionada].NomeResponsavel;
                int indexDescricaoCargo = -1;
                // The row stores only the position's description, so the option is found by text
                // and its CodigoOpcao is passed on. -1 is passed when no option matches.
                foreach (DetalheDominio dr in _gerenciadorResponsavel.ListarCargosFuncoes())
                {
                    // Exact, case-sensitive string comparison. A description that differs only in
                    // case or spacing matches no option.
                    if (dr.DescricaoOpcaoDominio == _listGrid[_linhaSelecionada].DescricaoCargo)
                    {
                        indexDescricaoCargo = dr.Dominio.CodigoOpcao;
                        break;
                    }
                }

                SelecionarItemCombo(cboCargoFuncao, indexDescricaoCargo);


            }
            else
            {
                // -1 shows no item at all, which differs from the blank option at index 0.
                cboCargoFuncao.SelectedIndex = -1;
                txtNomeResponsavelConteudoFormulario.Text = string.Empty;
            }
        }
        /// <summary>
        /// Adds the manager's own entry objects, so the grid rows and the manager's list share the
        /// same instances.
        /// </summary>
        private void PopularGrid()
        {
            // A fresh list is built on every call. Its indexes follow the manager's list, and
            // callers must rebind the grid to it, as AtualizaGrid does.
            _listGrid = new BindingList<ResponsavelConteudoFormulario>();
            foreach (ResponsavelConteudoFormulario e in _gerenciadorResponsavel.RetornarLista())
            {
                _listGrid.Add(e);
            }
        }
        /// <summary>
        /// The check itself is AtribuirNomeResponsavel in the manager. Success stores the name
        /// there, and any exception makes the field invalid.
        /// </summary>
        private bool ValidarNomeResponsavel()
        {
            bool campoValido = true;
            // The indicator is cleared first so that a value that is now valid loses its earlier
            // error.
            ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, string.Empty);
            try
            {
                _gerenciadorResponsavel.AtribuirNomeResponsavel(txtNomeResponsavelConteudoFormulario.Text);
                // The manager's change flag is passed as the sender, which
                // OnFormularioEnderecosHouveAlteracao unboxes.
                OnFormularioEnderecosHouveAlteracao(_gerenciadorResponsavel.HouveAlteracao, new EventArgs());
            }
            catch (ValorInvalidoExcecao ex)
            {
                // For these two exception types the message is a literal key and is translated.
                // Any other exception's message is shown as is.
                ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, LiteralTraduzida(ex.Message).DescricaoLiteral);
                campoValido = false;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, LiteralTraduzida(ex.Message).DescricaoLiteral);
                campoValido = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, ex.Message);
                campoValido = false;
            }
            return campoValido;
        }
        /// <summary>
        /// Follows the same pattern as the name check, but the required-value check is done here
        /// before the manager is called.
        /// </summary>
        private bool ValidarCargoResponsavel()
        {
            bool campoValido = true;
            ProvedorErro.SetError(cboCargoFuncao, string.Empty);
            try
            {
                // Index 0 is the blank option added by CarregarCombo, and -1 is no selection. Both
                // count as a missing required position.
                if (cboCargoFuncao.SelectedIndex > 0)
                {
                    // Stores the description text, not the option code, which is why
                    // PreencherCampos has to look the option up by text.
                    _gerenciadorResponsavel.AtribuirDescricaoCargo(((DetalheDominio)cboCargoFuncao.SelectedItem).DescricaoOpcaoDominio);
                    OnFormularioEnderecosHouveAlteracao(_gerenciadorResponsavel.HouveAlteracao, new EventArgs());
                }
                else
                {
                    ProvedorErro.SetError(cboCargoFuncao, LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoLiteral);
                    campoValido = false;
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
                campoValido = false;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
                campoValido = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboCargoFuncao, ex.Message);
                campoValido = false;
            }
            return campoValido;

        }
        /// <summary>
        /// Clears only the two controls. The manager's entry, _linhaSelecionada and any error
        /// indicators stay as they were.
        /// </summary>
        private void LimpaCampos()
        {
            txtNomeResponsavelConteudoFormulario.Text = string.Empty;
            cboCargoFuncao.SelectedIndex = -1;
        }
        /// <summary>
        /// Unlike the include handler, this runs both checks unconditionally, so both error
        /// indicators are refreshed. It returns a new entity built from the controls, or null when
        /// either check fails.
        /// </summary>
        private ResponsavelConteudoFormulario RetornaEntidadeValidada()
        {
            ResponsavelConteudoFormulario retorno = null;
            bool nomeValido = true;
            bool cargoValido = true;
            nomeValido = ValidarNomeResponsavel();
            cargoValido = ValidarCargoResponsavel();
            if (nomeValido && cargoValido)
            {
                retorno = new ResponsavelConteudoFormulario();
                retorno.NomeResponsavel = txtNomeResponsavelConteudoFormulario.Text;
                // Validation passed only with SelectedIndex above 0, so SelectedItem here is an
                // option from the manager, not the blank one.
                retorno.DescricaoCargo = ((DetalheDominio)cboCargoFuncao.SelectedItem).DescricaoOpcaoDominio;
                _isFormValido = true;
            }
            else
            {
                _isFormValido = false;
            }
            return retorno;
        }
        /// <summary>
        /// True only in new-entry mode, after the new-entry button or at Load.
        /// </summary>
        private bool IsNewItem()
        {
            return (_linhaSelecionada == -1);
        }
        private void CarregarCombo()
        {
            List<DetalheDominio> d = new List<DetalheDominio>();
            // The blank first option lets the combo start empty. Validation treats it as "not
            // chosen".
            DetalheDominio detalheDominioItemEmBranco = new DetalheDominio();
            detalheDominioItemEmBranco.DescricaoOpcaoDominio = string.Empty;
            // The blank option's code is 0, distinct from the -1 that PreencherCampos passes when
            // no option matches.
            detalheDominioItemEmBranco.Dominio.CodigoOpcao = 0;
            d.Add(detalheDominioItemEmBranco);
            d.AddRange(_gerenciadorResponsavel.ListarCargosFuncoes());
            cboCargoFuncao.DataSource = d;
            // No ValueMember is set, so SelectedItem is the whole DetalheDominio, which the
            // validations cast and read.
            cboCargoFuncao.DisplayMember = "DescricaoOpcaoDominio";
        }
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador GrupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = null;
            int tipoDocumento = 0;
            int versaoLiteral = 0;
            int codigoGrupoQuadroCampo = 0;

            // These values come from _documento, so PopularObjetos must have run first.
            tipoDocumento = _documento.CodigoTipoDocumento;
            versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            codigoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // The resources must be listed before any RetornarResource call below can resolve a
            // title.
            ListarResources(tipoDocumento, versaoLiteral, codigoGrupoQuadroCampo);
            _tagsControles.CodigoGrupoQuadroCampo = codigoGrupoQuadroCampo.ToString();

            titulo = new TituloGrupoQuadroCampo();
            // Each title is looked up by a key built from the document type, the current group and
            // panel order in the MDI tree, and the designer Tag of the control.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                       FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoResponsavelConteudoFormulario.Tag.ToString()));
            // The short description becomes the label text, and the full description becomes its
            // tooltip.
            lblCargoResponsavelConteudoFormulario.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoResponsavelConteudoFormulario, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                       FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeResponsavelConteudoFormulario.Tag.ToString()));
            lblNomeResponsavelConteudoFormulario.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeResponsavelConteudoFormulario, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                      FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            // The button receives only text, with no tooltip.
            bttSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;


            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                      FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label1.Tag.ToString()));
            // Titles for the four panel labels are loaded even when the panel is hidden below.
            // label2 to label4 also feed the save dialog.
            label1.Text = titulo.TituloLiteral.DescricaoLiteral;


            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                      FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label2.Tag.ToString()));
            label2.Text = titulo.TituloLiteral.DescricaoLiteral;


            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                      FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label3.Tag.ToString()));
            label3.Text = titulo.TituloLiteral.DescricaoLiteral;


            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(),
                                                      FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label4.Tag.ToString()));
            label4.Text = titulo.TituloLiteral.DescricaoLiteral;

            // The document number is taken from the MDI parent's selected document again, not from
            // _documento, and is converted to int.
            DatasExerciciosSociaisGerenciador gerenciadorData = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento));
            // ListarDatas fills the manager's dates, and the start-date query below reads them.
            gerenciadorData.ListarDatas();

            // The older declaration panel appears only when the latest fiscal year starts before
            // 2017. A start in 2016 shows it; one in 2017 or later hides it.
            if (gerenciadorData.RetornarDataInicioExSoUltimo().Year < 2017)
                panel1.Visible = true;
            else
                panel1.Visible = false;

        }
        private void PopularObjetos()
        {
            DocumentoGerenciador gv = null;
            _documento = new Documento();
            // Both casts need the form to be shown as an MDI child of FormularioMdi. With no
            // parent or another parent type, this throws, and the Load handler's catch shows the
            // error.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            // The document manager receives this form as its second argument along with the
            // document number.
            gv = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = gv.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = gv.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = gv.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = gv.RetornarNumeroProtocoloEntrega();
            _gerenciadorResponsavel = new ResponsavelConteudoFormularioGerenciadorNovo(
                                                        (int)_documento.NumeroSequencialDocumento);
            // The grid's handlers are attached here rather than in the designer. They must be in
            // place before the first simulated cell click at load.
            gvEnderecoResponsavel.BotaoSalvarClick += new EventHandler(OnGridEnderecoResponsavelBotaoSalvarClick);
            gvEnderecoResponsavel.BotaoIncluirClick += new EventHandler(OnGridEnderecoResponsavelBotaoIncluirClick);
            gvEnderecoResponsavel.BotaoExcluirClick += new EventHandler(OnGridEnderecoResponsavelBotaoExcluirClick);
            gvEnderecoResponsavel.DataGridCellClick += new DataGridViewCellEventHandler(OnGridEnderecoResponsavelDataGridCellClick);

            // The tag holder is the object created in the constructor. ConfiguraControles later
            // fills its CodigoGrupoQuadroCampo.
            _gerenciadorResponsavel.SetTags(_tagsControles);

            // The form starts with no row selected, that is, in new-entry mode.
            _linhaSelecionada = -1;


        }
        /// <summary>
        /// This entry point of IFormulario is used by the Save button. When no grid action has
        /// marked the list, the typed fields are first added as an entry. The manager saves only
        /// when the form is valid or the list was changed.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (!_isListFoiLimpa)
                    OnGridEnderecoResponsavelBotaoSalvarClick(null, EventArgs.Empty);
                // When the include above succeeds, it sets _isListFoiLimpa, which lets this branch
                // run. A failed include leaves _isFormValido as its only chance.
                if ((_isFormValido == true) || (_isListFoiLimpa == true))
                {
                    _gerenciadorResponsavel.Salvar();
                    _gerenciadorResponsavel.Listar();
                    _houveAlteracao = false;
                    // This tells the MDI parent whether the save went through and its message
                    // should be shown.
                    FormularioMdi._exibirMensagem = true;
                }
                else
                {
                    FormularioMdi._exibirMensagem = false;
                }
            }
            catch (Exception e)
            {
                string titulo = "Erro";
                ExibirMensagens.Erro(MdiParent, titulo, e.Message, e);
                // The error is shown here and then rethrown so the caller's own success path does
                // not run.
                throw;
            }
        }
        /// <summary>
        /// Has no body. Rows are removed only through the grid's remove button.
        /// </summary>
        public void Excluir()
        {
        }
        /// <summary>
        /// Clears only the two controls, as LimpaCampos does. The selected row, the flags and the
        /// manager's list stay unchanged.
        /// </summary>
        public void Limpar()
        {
            LimpaCampos();
        }
        /// <summary>
        /// Delegates to the inherited Validate. The name and position checks in this class run from
        /// the Leave handlers and the save path instead.
        /// </summary>
        public void Validar()
        {
            Validate();
        }
        /// <summary>
        /// Designer layout. The Tags "1", "2", "4", "5" and "5_1" to "5_3" are the last segment of
        /// the resource keys built in ConfiguraControles, and the Text values are replaced there at
        /// Load. Only the Leave, Click and Load events are wired here; the grid's events are
        /// attached in PopularObjetos.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNomeResponsavelConteudoFormulario = new MetroFramework.Controls.MetroLabel();
            this.lblCargoResponsavelConteudoFormulario = new MetroFramework.Controls.MetroLabel();
            this.txtNomeResponsavelConteudoFormulario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.gvEnderecoResponsavel = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.cboCargoFuncao = new System.Windows.Forms.ComboBox();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.label4 = new MetroFramework.Controls.MetroLabel();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNomeResponsavelConteudoFormulario
            // 
            this.lblNomeResponsavelConteudoFormulario.AutoSize = true;
            this.lblNomeResponsavelConteudoFormulario.Location = new System.Drawing.Point(11, 8);
            this.lblNomeResponsavelConteudoFormulario.Name = "lblNomeResponsavelConteudoFormulario";
            this.lblNomeResponsavelConteudoFormulario.Size = new System.Drawing.Size(266, 15);
            this.lblNomeResponsavelConteudoFormulario.TabIndex = 16;
            this.lblNomeResponsavelConteudoFormulario.Tag = "1";
            this.lblNomeResponsavelConteudoFormulario.Text = "NOME_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.lblNomeResponsavelConteudoFormulario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCargoResponsavelConteudoFormulario
            // 
            this.lblCargoResponsavelConteudoFormulario.AutoSize = true;
            this.lblCargoResponsavelConteudoFormulario.Location = new System.Drawing.Point(11, 49);
            this.lblCargoResponsavelConteudoFormulario.Name = "lblCargoResponsavelConteudoFormulario";
            this.lblCargoResponsavelConteudoFormulario.Size = new System.Drawing.Size(271, 15);
            this.lblCargoResponsavelConteudoFormulario.TabIndex = 18;
            this.lblCargoResponsavelConteudoFormulario.Tag = "2";
            this.lblCargoResponsavelConteudoFormulario.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.lblCargoResponsavelConteudoFormulario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeResponsavelConteudoFormulario
            // 
            this.txtNomeResponsavelConteudoFormulario.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeResponsavelConteudoFormulario.ColunasAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.DataSourceAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.ExibeCabecalhoAutoComplete = true;
            this.txtNomeResponsavelConteudoFormulario.IndexAutoComplete = 0;
            this.txtNomeResponsavelConteudoFormulario.Location = new System.Drawing.Point(13, 25);
            this.txtNomeResponsavelConteudoFormulario.MaxLength = 0;
            this.txtNomeResponsavelConteudoFormulario.Name = "txtNomeResponsavelConteudoFormulario";
            this.txtNomeResponsavelConteudoFormulario.Size = new System.Drawing.Size(551, 20);
            this.txtNomeResponsavelConteudoFormulario.TabIndex = 163;
            this.txtNomeResponsavelConteudoFormulario.TamanhoMaximoAutoComplete = 0;
            this.txtNomeResponsavelConteudoFormulario.TitulosCabecalhoAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.Leave += new System.EventHandler(this.OnTextBoxNomeResponsavelConteudoFormularioLeave);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(493, 260);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 165;
            this.bttSalvar.Tag = "4";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.OnSalvarClick);
            // 
            // gvEnderecoResponsavel
            // 
            this.gvEnderecoResponsavel.BackColor = System.Drawing.Color.Transparent;
            this.gvEnderecoResponsavel.DataGridDataSource = null;
            this.gvEnderecoResponsavel.EstaCarregando = false;
            this.gvEnderecoResponsavel.Location = new System.Drawing.Point(13, 97);
            this.gvEnderecoResponsavel.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvEnderecoResponsavel.Name = "gvEnderecoResponsavel";
            this.gvEnderecoResponsavel.Size = new System.Drawing.Size(551, 159);
            this.gvEnderecoResponsavel.TabIndex = 167;
            this.gvEnderecoResponsavel.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvEnderecoResponsavel.UseSelectable = true;
            // 
            // cboCargoFuncao
            // 
            this.cboCargoFuncao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCargoFuncao.FormattingEnabled = true;
            this.cboCargoFuncao.Location = new System.Drawing.Point(12, 66);
            this.cboCargoFuncao.Name = "cboCargoFuncao";
            this.cboCargoFuncao.Size = new System.Drawing.Size(270, 21);
            this.cboCargoFuncao.TabIndex = 2;
            this.cboCargoFuncao.Leave += new System.EventHandler(this.cboCargoFuncao_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(15, 295);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 143);
            this.panel1.TabIndex = 168;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(271, 15);
            this.label4.TabIndex = 175;
            this.label4.Tag = "5_3";
            this.label4.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(271, 15);
            this.label3.TabIndex = 174;
            this.label3.Tag = "5_2";
            this.label3.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(271, 15);
            this.label2.TabIndex = 173;
            this.label2.Tag = "5_1";
            this.label2.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 15);
            this.label1.TabIndex = 172;
            this.label1.Tag = "5";
            this.label1.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioPessoasResponsaveisConteudoNovo
            // 
            this.Caption = "RESPONSAVEIS_CONTEUDO_FORMULARIO";
            this.ClientSize = new System.Drawing.Size(585, 704);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cboCargoFuncao);
            this.Controls.Add(this.gvEnderecoResponsavel);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtNomeResponsavelConteudoFormulario);
            this.Controls.Add(this.lblCargoResponsavelConteudoFormulario);
            this.Controls.Add(this.lblNomeResponsavelConteudoFormulario);
            this.Name = "FormularioPessoasResponsaveisConteudoNovo";
            this.Load += new System.EventHandler(this.OnFormularioPessoasResponsaveisConteudoNovoLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
