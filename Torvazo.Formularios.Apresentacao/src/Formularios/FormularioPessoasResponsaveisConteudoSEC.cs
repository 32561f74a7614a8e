/*
 * Shows and edits the people responsible for a document's content, as a grid of name and position
 * rows backed by a ResponsavelConteudoFormularioSECGerenciador. Load builds the document and
 * manager, fills the position combo, localizes the labels, then binds the grid. The grid's add,
 * save, delete and cell-click events move a shared selected-row index, which is passed to the
 * manager and used to refill the input fields. Name and position are validated on leaving each
 * field and pushed into the manager. Saving first shows a declaration message that lists every
 * responsible's name, then persists through the manager.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioPessoasResponsaveisConteudoSEC : FormularioBase, IFormulario
    {
        #region Declarações

        /// <summary>
        /// Owns the list of responsibles and the item being edited; it is created in
        /// PopularObjetos, so members that use it fail before Load has run.
        /// </summary>
        ResponsavelConteudoFormularioSECGerenciador _gerenciadorResponsavel;

        /// <summary>
        /// Index into _listGrid of the row being edited; -1 means a new, not yet added item (see
        /// IsNewItem).
        /// </summary>
        private int _linhaSelecionada;

        /// <summary>
        /// Local change flag, set by the grid buttons and the validators; the HouveAlteracao
        /// property also consults the manager's own flag.
        /// </summary>
        private Boolean _houveAlteracao;

        /// <summary>
        /// Built in PopularObjetos from the MDI parent's selected document and
        /// DocumentoGerenciador; ConfiguraControles and the delivery-protocol check read it.
        /// </summary>
        Documento _documento = null;

        TagsControlesResponsavelConteudo _tagsControles;

        /// <summary>
        /// Grid data source, rebuilt from the manager on every AtualizaGrid, so an index from
        /// before a rebuild points into the new list.
        /// </summary>
        BindingList<ResponsavelConteudoFormulario> _listGrid;

        #endregion

        #region Construtor

        public FormularioPessoasResponsaveisConteudoSEC()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades
        
        /// <summary>
        /// True when either the local flag or the manager's flag is set; the setter writes only the
        /// manager's flag and leaves the local one untouched.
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

        #region Eventos

        /// <summary>
        /// Order matters: PopularObjetos must run first because every later step uses _documento or
        /// the manager, and ConfiguraControles must precede ConfiguraGrid because the grid headers
        /// copy the label texts it sets.
        /// </summary>
        void OnFormularioPessoasResponsaveisConteudoSECLoad(object sender, EventArgs e)
        {
            try
            {
                PopularObjetos();

                CarregarCombo();

                ConfiguraControles();

                ConfiguraGrid();

                AtualizaGrid();

                // Filling the form raises no user change, so the flag is cleared after all loading
                // steps.
                _houveAlteracao = false;

                if (_gerenciadorResponsavel.Listar().Count > 0)
                {
                    // Simulates a click on the grid's current row so the fields show that
                    // responsible when the list is not empty.
                    OnGridEnderecoResponsavelDataGridCellClick(gvEnderecoResponsavel, new DataGridViewCellEventArgs(0, gvEnderecoResponsavel.LinhaSelecionada));
                }

                // Passes the delivery protocol to the base form so fields can be handled for an
                // already delivered document.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Progress bar goes 0, one step, save, two steps; the status strip controls are enabled
        /// for the run and disabled again on success or failure.
        /// </summary>
        void OnSalvarClick(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            else
            {
                try
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // Salvar shows its own error and rethrows, so the catch below still runs and
                    // restores the status strip.
                    Salvar();

                    _houveAlteracao = false;

                    // Refills the fields from the grid's selected row after saving.
                    OnGridEnderecoResponsavelDataGridCellClick(gvEnderecoResponsavel, new DataGridViewCellEventArgs(0, gvEnderecoResponsavel.LinhaSelecionada));

                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
                }
            }

        }

        /// <summary>
        /// Checks run in order: an empty or blank name re-runs name validation to show its error;
        /// otherwise a combo index of 0 (the blank entry added by CarregarCombo) or -1 re-runs
        /// position validation; only with both set is the item stored.
        /// </summary>
        void OnGridEnderecoResponsavelBotaoSalvarClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtNomeResponsavelConteudoFormulario.Text.Trim()))
                OnTextBoxNomeResponsavelConteudoFormularioLeave(txtNomeResponsavelConteudoFormulario, EventArgs.Empty);
            else if (cboCargoFuncao.SelectedIndex <= 0)
                cboCargoFuncao_Leave(cboCargoFuncao, EventArgs.Empty);
            else
            {
                // Stores the manager's current item, whose name and position were set earlier by
                // the Leave validators.
                _gerenciadorResponsavel.IncluirItem();
                AtualizaGrid();

                // A new item goes to the end of the rebuilt list; for example with 3 rows after
                // inclusion the selection becomes index 2.
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = _listGrid.Count - 1;
                }

                gvEnderecoResponsavel.SelecionarItem(_linhaSelecionada);
                _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);

                PreencherCampos();

                _houveAlteracao = true;
            }
        }

        /// <summary>
        /// PopularGrid replaces _listGrid with a new list, so the grid must be rebound to it here.
        /// </summary>
        void AtualizaGrid()
        {
            PopularGrid();
            gvEnderecoResponsavel.DataGridDataSource = _listGrid;
        }

        /// <summary>
        /// After removal and rebinding, the selection follows whatever row the grid reports as
        /// selected, and the fields are refilled from it.
        /// </summary>
        void OnGridEnderecoResponsavelBotaoExcluirClick(object sender, EventArgs e)
        {
            _gerenciadorResponsavel.RemoverItem();
            AtualizaGrid();

            _linhaSelecionada = gvEnderecoResponsavel.LinhaSelecionada;
            _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();

            _houveAlteracao = true;
        }

        /// <summary>
        /// Switches to new-item mode: fields cleared, index -1 given to the manager, and
        /// PreencherCampos with -1 clears them again.
        /// </summary>
        void OnGridEnderecoResponsavelBotaoIncluirClick(object sender, EventArgs e)
        {
            LimpaCampos();
            _linhaSelecionada = -1;
            _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();

            _houveAlteracao = true;
        }

        /// <summary>
        /// Uses the grid's LinhaSelecionada rather than e.RowIndex, which lets Load and
        /// OnSalvarClick call it with made-up event arguments.
        /// </summary>
        void OnGridEnderecoResponsavelDataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                _linhaSelecionada = gvEnderecoResponsavel.LinhaSelecionada;
                _gerenciadorResponsavel.AtribuirLinhaSelecionada(_linhaSelecionada);
                PreencherCampos();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        void OnTextBoxNomeResponsavelConteudoFormularioLeave(object sender, EventArgs e)
        {
            ValidarNomeResponsavel();
        }

        void OnTextBoxCargoResponsavelConteudoFormularioLeave(object sender, EventArgs e)
        {
            ValidarCargoResponsavel();
        }

        /// <summary>
        /// Wired to the combo's Leave event in the designer; it runs the same validation as the
        /// text-box handler above.
        /// </summary>
        void cboCargoFuncao_Leave(object sender, EventArgs e)
        {
            ValidarCargoResponsavel();
        }

        /// <summary>
        /// The sender is the manager's boxed HouveAlteracao value, not a control; it can only set
        /// the local flag, never clear it.
        /// </summary>
        void OnFormularioEnderecosHouveAlteracao(object sender, EventArgs e)
        {
            if ((bool)sender)
                _houveAlteracao = true;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// EstaCarregando is held true while columns are set up; CodResponsavel stays bound but
        /// hidden, and the two visible columns take the localized label texts as headers.
        /// </summary>
        void ConfiguraGrid()
        {
            Dictionary<string, bool> dicColunasVisiveis = new Dictionary<string, bool>();
            Dictionary<string, string> dicNomesColunas = new Dictionary<string, string>();

            string nomeResponsavel = lblNomeResponsavelConteudoFormulario.Text;
            string cargo = lblCargoResponsavelConteudoFormulario.Text;

            gvEnderecoResponsavel.EstaCarregando = true;

            dicColunasVisiveis.Add("CodResponsavel", false);
            dicColunasVisiveis.Add("NomeResponsavel", true);
            dicColunasVisiveis.Add("DescricaoCargo", true);

            dicNomesColunas.Add("NomeResponsavel", nomeResponsavel);
            dicNomesColunas.Add("DescricaoCargo", cargo);

            // Binds an empty list so the columns exist before visibility and names are applied;
            // AtualizaGrid later supplies the data.
            _listGrid = new BindingList<ResponsavelConteudoFormulario>();

            gvEnderecoResponsavel.DataGridDataSource = _listGrid;
            gvEnderecoResponsavel.AjustarVisibilidadeColunas(dicColunasVisiveis);
            gvEnderecoResponsavel.NomearColunas(dicNomesColunas);
            gvEnderecoResponsavel.EstaCarregando = false;
        }

        /// <summary>
        /// For a row index, the name comes straight from the row, while the position is found by
        /// comparing its description against the manager's positions and selecting that option's
        /// code; if no description matches, -1 is passed on. The first option with an equal
        /// description wins.
        /// </summary>
        void PreencherCampos()
        {
            if (_linhaSelecionada >= 0)
            {
                txtNomeResponsavelConteudoFormulario.Text = _listGrid[_linhaSelecionada].NomeResponsavel;
                int codigoOpcaoDominio = -1;
                foreach (DetalheDominio dmo in _gerenciadorResponsavel.ListarCargosFuncoes())
                {
                    if (dmo.DescricaoOpcaoDominio == _listGrid[_linhaSelecionada].DescricaoCargo)
                    {
                        codigoOpcaoDominio = dmo.Dominio.CodigoOpcao;
                        break;
                    }
                }

                SelecionarItemCombo(cboCargoFuncao, codigoOpcaoDominio);

                
            }
            else
            {
                cboCargoFuncao.SelectedIndex = -1;
                txtNomeResponsavelConteudoFormulario.Text = string.Empty;
            }
        }

        /// <summary>
        /// Copies the manager's list into a fresh BindingList, leaving the old one to the grid
        /// until AtualizaGrid rebinds.
        /// </summary>
        void PopularGrid()
        {
            _listGrid = new BindingList<ResponsavelConteudoFormulario>();
            foreach (ResponsavelConteudoFormulario rfr in _gerenciadorResponsavel.RetornarLista())
            {
                _listGrid.Add(rfr);
            }
        }

        /// <summary>
        /// Clears any earlier error first so a corrected value removes the icon; manager errors of
        /// the two known types carry a literal key that is translated, while any other exception
        /// shows its raw message. Returns false on any error.
        /// </summary>
        bool ValidarNomeResponsavel()
        {
            bool retorno = true;
            ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, string.Empty);
            try
            {
                _gerenciadorResponsavel.AtribuirNomeResponsavel(txtNomeResponsavelConteudoFormulario.Text);
                // Passes the manager's change flag on as the sender of the change handler.
                OnFormularioEnderecosHouveAlteracao(_gerenciadorResponsavel.HouveAlteracao, new EventArgs());
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, LiteralTraduzida(ex.Message).DescricaoLiteral);
                retorno = false;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, LiteralTraduzida(ex.Message).DescricaoLiteral);
                retorno = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelConteudoFormulario, ex.Message);
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Same pattern as ValidarNomeResponsavel for the combo; with no selected item, for example
        /// after LimpaCampos sets index -1, an empty description is handed to the manager.
        /// </summary>
        bool ValidarCargoResponsavel()
        {
            bool retorno = true;
            ProvedorErro.SetError(cboCargoFuncao, string.Empty);
            try
            {
                if (cboCargoFuncao.SelectedItem != null)
                {
                    _gerenciadorResponsavel.AtribuirDescricaoCargo(((DetalheDominio)cboCargoFuncao.SelectedItem).DescricaoOpcaoDominio);
                }
                else
                {
                    _gerenciadorResponsavel.AtribuirDescricaoCargo(String.Empty);
                }
                
                OnFormularioEnderecosHouveAlteracao(_gerenciadorResponsavel.HouveAlteracao, new EventArgs());
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
                retorno = false;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
                retorno = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboCargoFuncao, ex.Message);
                retorno = false;
            }
            return retorno;
        }

        void LimpaCampos()
        {
            cboCargoFuncao.SelectedIndex = -1;
            txtNomeResponsavelConteudoFormulario.Text = string.Empty;
        }

        /// <summary>
        /// Runs both validations without stopping at the first, so both error icons can show;
        /// returns null unless both pass, otherwise a new entity from the current field values.
        /// </summary>
        ResponsavelConteudoFormulario RetornaEntidadeValidada(int indiceEmpresa)
        {
            ResponsavelConteudoFormulario responsavel = null;

            bool nomeValido = true;
            bool cargoValido = true;

            nomeValido = ValidarNomeResponsavel();
            cargoValido = ValidarCargoResponsavel();

            if (nomeValido && cargoValido)
            {
                responsavel = new ResponsavelConteudoFormulario();

                responsavel.NomeResponsavel = txtNomeResponsavelConteudoFormulario.Text;
                responsavel.DescricaoCargo = ((DetalheDominio)cboCargoFuncao.SelectedItem).DescricaoOpcaoDominio;
            }

            return responsavel;
        }

        private bool IsNewItem()
        {
            return _linhaSelecionada == -1;
        }

        /// <summary>
        /// Puts a blank entry with code 0 in front of the manager's positions, so index 0 means no
        /// position chosen; the grid-save check relies on this.
        /// </summary>
        private void CarregarCombo()
        {
            List<DetalheDominio> listRetorno = new List<DetalheDominio>();
            DetalheDominio dmo = new DetalheDominio();
            dmo.DescricaoOpcaoDominio = string.Empty;
            dmo.Dominio.CodigoOpcao = 0;
            listRetorno.Add(dmo);
            listRetorno.AddRange(_gerenciadorResponsavel.ListarCargosFuncoes());

            cboCargoFuncao.DataSource = listRetorno;
            cboCargoFuncao.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Each control's designer Tag ("1", "2", "4", "5", "5_1" to "5_3") is combined with
        /// document numbers and the MDI tree's group and section order into a resource key, and the
        /// returned literal replaces the placeholder text.
        /// </summary>
        void ConfiguraControles()
        {
            ///TRATAMENTO DE TAGS E LITERAIS
            GrupoQuadroCampoGerenciador grupoQuaroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = null;
            int codigoNrSequencialDocumento = 0;
            int codigoTipoDocumento = 0;
            int codigoVersaoGrupoQuadroCampo = 0;

            codigoNrSequencialDocumento = _documento.CodigoTipoDocumento;
            codigoTipoDocumento = _documento.VersaoLiteral.NumeroVersaoLiteral;
            codigoVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Loads the resources that the RetornarResource calls below look up, so it must come
            // first.
            ListarResources(codigoNrSequencialDocumento, codigoTipoDocumento, codigoVersaoGrupoQuadroCampo);

            _tagsControles.CodigoGrupoQuadroCampo = codigoVersaoGrupoQuadroCampo.ToString();

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoResponsavelConteudoFormulario.Tag.ToString()));
            lblCargoResponsavelConteudoFormulario.Text = titulo.TituloLiteral.DescricaoLiteral;
            // Only the two field labels get a tooltip, holding the literal's full description.
            ControleToolTip.SetToolTip(lblCargoResponsavelConteudoFormulario, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeResponsavelConteudoFormulario.Tag.ToString()));
            lblNomeResponsavelConteudoFormulario.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeResponsavelConteudoFormulario, titulo.TituloLiteral.DescricaoCompletaLiteral);

           titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label1.Tag.ToString()));
            // The panel labels' texts are reused by Salvar to build the declaration message.
            label1.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label2.Tag.ToString()));
            label2.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label3.Tag.ToString()));
            label3.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoNrSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label4.Tag.ToString()));
            label4.Text = titulo.TituloLiteral.DescricaoLiteral;
        }

        

        /// <summary>
        /// The document number and registry number come from the MDI parent's selected document;
        /// the remaining document data is read through DocumentoGerenciador.
        /// </summary>
        void PopularObjetos()
        {
            DocumentoGerenciador gerenciadorDoc = null;

            _tagsControles = new TagsControlesResponsavelConteudo();

            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            gerenciadorDoc = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.CodigoTipoDocumento = gerenciadorDoc.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = gerenciadorDoc.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = gerenciadorDoc.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = gerenciadorDoc.RetornarNumeroProtocoloEntrega();


            // The manager is keyed by the document number cast to int.
            _gerenciadorResponsavel = new ResponsavelConteudoFormularioSECGerenciador((int)_documento.NumeroSequencialDocumento);

            // Grid button and cell events are subscribed here, in code, not in the designer.
            gvEnderecoResponsavel.BotaoSalvarClick += new EventHandler(OnGridEnderecoResponsavelBotaoSalvarClick);
            gvEnderecoResponsavel.BotaoIncluirClick += new EventHandler(OnGridEnderecoResponsavelBotaoIncluirClick);
            gvEnderecoResponsavel.BotaoExcluirClick += new EventHandler(OnGridEnderecoResponsavelBotaoExcluirClick);
            gvEnderecoResponsavel.DataGridCellClick += new DataGridViewCellEventHandler(OnGridEnderecoResponsavelDataGridCellClick);

            _gerenciadorResponsavel.SetTags(_tagsControles);
            // Starts in new-item mode until a row is selected.
            _linhaSelecionada = -1;
        }

        /// <summary>
        /// With at least one responsible, shows a message before saving: a heading literal, each
        /// name on its own line, a declaration literal, then the texts of label2 to label4. The
        /// save runs after that message.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (_gerenciadorResponsavel.RetornarLista().Count > 0)
                {
                    String mensagem = "";

                    int altura = 0;

                    mensagem = LiteralTraduzida("OS_DIRETORES").DescricaoCompletaLiteral;

                    mensagem += "\n\n";

                    foreach (ResponsavelConteudoFormulario rfr in _gerenciadorResponsavel.RetornarLista())
                    {
                        mensagem += rfr.NomeResponsavel;

                        mensagem += "\n";

                        // Adds 60 per name and 180 more after the loop; the total is not passed to
                        // the message call.
                        altura = altura + 60;
                    }

                    mensagem = mensagem + "\n" + LiteralTraduzida("DECLARAM_QUE").DescricaoCompletaLiteral;

                    mensagem = mensagem + "\n" + label2.Text;

                    mensagem = mensagem + "\n" + label3.Text;

                    mensagem = mensagem + "\n" + label4.Text;

                    altura = altura + 180;

                    ExibirMensagens.Informacao(this.MdiParent, "", mensagem);
                }

                _gerenciadorResponsavel.Salvar();

                _gerenciadorResponsavel.Listar();

                _houveAlteracao = false;

                // Sets a static flag on the MDI form after a successful save.
                FormularioMdi._exibirMensagem = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
                // Rethrows after showing the error, so callers such as OnSalvarClick also see the
                // failure.
                throw;
            }
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// Clears only the input fields; the grid and the manager's list are left as they are.
        /// </summary>
        public void Limpar()
        {
            LimpaCampos();
        }

        public void Validar()
        {
            // Form.Validate raises validation for the control that currently has focus.
            this.Validate();
        }

        #endregion
    }
}
