/*
 * Lets the user record, per security type, how many holders are individuals, legal entities and
 * institutional investors, as a grid of entries for the current document. Load builds the document
 * and its gerenciador from the MDI parent, fills the combo, titles the group with the latest
 * fiscal year end date, loads the saved rows into espelhoList and shows the first one. Field
 * handlers push each value into the gerenciador as soon as it is entered. The grid's buttons and
 * row selection move the shared index _linhaSelecionada, which is handed to the gerenciador and
 * used to reload the fields. Persisting happens only through Salvar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioNumeroTitularesValoresMobiliarios : FormularioBase, IFormulario
    {
        /// <summary>
        /// Built in PopulaObjetos; every later Load step reads it.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Holds the entry being edited and validates each value; every handler goes through it.
        /// </summary>
        private NumeroTitularesValoresMobiliariosGerenciador gerenciador;
        /// <summary>
        /// True from Load until Shown, so the Leave handlers ignore focus changes caused by filling
        /// the fields during setup.
        /// </summary>
        private bool _estaCarregando;

        public FormularioNumeroTitularesValoresMobiliarios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: PopulaObjetos creates _documento and gerenciador, which the combo,
        /// the date lookup and the grid all need.
        /// </summary>
        private void FormularioNumeroTitularesValoresMobiliarios_Load(object sender, EventArgs e)
        {
            gdvTitulares.EstaCarregando = true;
            _estaCarregando = true;

            PopulaObjetos();
            PopulaComboValoresMobiliarios();

            DatasExerciciosSociaisGerenciador objDatasExerciciosGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            objDatasExerciciosGerenciador.ListarDatas();
            DateTime dataTerminoExercicioSoUltimo = objDatasExerciciosGerenciador.RetornarDataTerminoExSoUltimo();
            // Appends to the designer caption, which already ends in a space.
            grpTitulares.Text = grpTitulares.Text + " " + dataTerminoExercicioSoUltimo.ToString("dd/MM/yyyy");

            CarregarGrid();

            // With saved rows the first one is shown for editing; with none the form starts in
            // new-entry mode.
            if (espelhoList.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }

            // The gerenciador must know the row before CarregarCampos fills the fields, so that
            // edits apply to that row.
            gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();

            // Subscribed only after the grid is filled and the first row shown, so the initial
            // load does not reach these handlers.
            gdvTitulares.BotaoSalvarClick += gdvTitulares_BotaoSalvarClick;
            gdvTitulares.BotaoIncluirClick += gdvTitulares_BotaoIncluirClick;
            gdvTitulares.BotaoExcluirClick += gdvTitulares_BotaoExcluirClick;
            gdvTitulares.DataGridRowSelected += gdvTitulares_DataGridRowSelected;

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            
            // CarregarCampos changes the combo selection, which runs
            // cboValorMobiliario_SelectedIndexChanged even while loading; this clears any error
            // that left behind.
            ProvedorErro.SetError(cboValorMobiliario, "");
        }

        private void FormularioNumeroTitularesValoresMobiliarios_Shown(object sender, EventArgs e)
        {
            // From here on, leaving a count box sends its value to the gerenciador.
            _estaCarregando = false;
            gdvTitulares.EstaCarregando = false;
        }

        /// <summary>
        /// Appends one display row per saved record; its only caller is Load, so the list starts
        /// empty. The code is kept as text, the description is looked up, and each count is
        /// formatted with thousands separators.
        /// </summary>
        private void CarregarGrid()
        {
            EspelhoNumeroTitulares espelhoNumeroTitulares;
            foreach (NumeroTitularesValoresMobiliarios numeroTitularesValoresMobiliarios in gerenciador.Listar(_documento.NumeroSequencialDocumento))
            {
                espelhoNumeroTitulares = new EspelhoNumeroTitulares();
                espelhoNumeroTitulares.CodValorMobiliario = numeroTitularesValoresMobiliarios.CodValorMobiliario.ToString();
                // The description is an empty string when the code is not in the full list.
                espelhoNumeroTitulares.DescValorMobiliario = RetornarDescricaoDetalheDominio(numeroTitularesValoresMobiliarios.CodValorMobiliario, gerenciador.ListaTodosValoresMobiliario());
                espelhoNumeroTitulares.QuantidadePessoaFisica = Funcoes.FormatarMilharesCampoNumerico(numeroTitularesValoresMobiliarios.QuantidadePessoaFisica.ToString());
                espelhoNumeroTitulares.QuantidadePessoaJuridica = Funcoes.FormatarMilharesCampoNumerico(numeroTitularesValoresMobiliarios.QuantidadePessoaJuridica.ToString());
                espelhoNumeroTitulares.QuantidadeInvestidor = Funcoes.FormatarMilharesCampoNumerico(numeroTitularesValoresMobiliarios.QuantidadeInvestidor.ToString());
                espelhoList.Add(espelhoNumeroTitulares);
            }                        
            gdvTitulares.DataGridDataSource = espelhoList;

            // CodValorMobiliario stays in the rows but is hidden, because CarregarCampos reads it
            // to reselect the combo item. Headers reuse the label texts so that grid and fields
            // match.
            Dictionary<string, bool> colunas = new Dictionary<string,bool>();
            Dictionary<string, string> nomes = new Dictionary<string, string>();

            colunas.Add("CodValorMobiliario",false);
            colunas.Add("DescValorMobiliario",true);
            nomes.Add("DescValorMobiliario", lblValorMobiliario.Text);
            colunas.Add("QuantidadePessoaFisica", true);
            nomes.Add("QuantidadePessoaFisica", lblPessoasFisicas.Text);
            colunas.Add("QuantidadePessoaJuridica", true);
            nomes.Add("QuantidadePessoaJuridica", lblPessoasJuridicas.Text);
            colunas.Add("QuantidadeInvestidor", true);
            nomes.Add("QuantidadeInvestidor", lblInvestidoresInstitucionais.Text);

            gdvTitulares.NomearColunas(nomes);
            gdvTitulares.AjustarVisibilidadeColunas(colunas);
        }

        /// <summary>
        /// The combo gets a blank first option with code 0 so that it can show no selection,
        /// followed by the gerenciador's options minus the one with code 1.
        /// </summary>
        private void PopulaComboValoresMobiliarios()
        {
            try
            {
                List<DetalheDominio> lstOpcoesDominio = new List<DetalheDominio>();

                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio.DescricaoOpcaoDominio = string.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                lstOpcoesDominio.Add(detalheDominio);

                lstOpcoesDominio.AddRange(gerenciador.ListarValorMobiliario());

                Predicate<DetalheDominio> P1 = element => element.Dominio.CodigoOpcao == 1;
                // Find returns null when no option has code 1, and then Remove removes nothing.
                lstOpcoesDominio.Remove(lstOpcoesDominio.Find(P1));

                cboValorMobiliario.DataSource = lstOpcoesDominio;
                cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
                cboValorMobiliario.Enabled = true;

                // A count of 1 or less means only the blank option is left, so nothing can be
                // chosen. The notice appears only for an undelivered document, with no protocol,
                // and then the form is locked.
                if (lstOpcoesDominio.Count <= 1)
                {
                    if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                    {
                        ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("RELACIONAR_DOCUMENTO_CADASTRAL_PREENCHER_DADOS_GERAIS").DescricaoLiteral);
                    }
                    DesabilitarCampos();
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        //Aqui ele popula os dados de acordo com a especificação
        private void PopulaObjetos()
        {
            // Requires the form to be an MDI child of a FormularioMdi that has a selected
            // document.
            _documento = new Documento();
            // Only the document number and NORROVIO registration come from the parent; the rest is read
            // through DocumentoGerenciador.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // Created only after _documento is fully filled.
            gerenciador = new NumeroTitularesValoresMobiliariosGerenciador(_documento);
        }
        
        private void DesabilitarCamposDocumentoEntregue()
        {
            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Walks only the form's direct children; disabling a group box also disables every control
        /// inside it.
        /// </summary>
        private void DesabilitarCampos()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is GridViewCustomizado) ((GridViewCustomizado) ctrl).DesabilitarBotoes(true);
                else ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Not guarded by _estaCarregando, so it runs during Load whenever CarregarCampos changes
        /// the selection.
        /// </summary>
        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)cbo.SelectedItem;

                // SelectedIndex -1, set by CarregarCampos for a new entry, gives a null item. A
                // fresh DetalheDominio is used instead, so the gerenciador receives that object's
                // default code.
                if (detalheDominio == null)
                {
                    detalheDominio = new DetalheDominio();
                }
                gerenciador.AtribuirValorMobiliario(detalheDominio.Dominio.CodigoOpcao);
                // Taken from the gerenciador rather than set to true, so the flag reflects the
                // gerenciador's own view of changes.
                _houveAlteracao = gerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Validation errors carry a literal key that is translated for display; other
                // exceptions show their raw message.
                ProvedorErro.SetError(cbo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Sends the typed text, possibly with thousands separators, to the gerenciador; a rejected
        /// value leaves an error marker on the box.
        /// </summary>
        private void mtxtNumeroPessoaFisica_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico txt = (TextBoxNumerico)sender;
                ProvedorErro.SetError(txt, string.Empty);

                try
                {                    
                    gerenciador.AtribuirQuantidadePessoaFisica(txt.Text);
                    _houveAlteracao = gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as the individuals box, for the legal-entity count.
        /// </summary>
        private void mtxtNumeroPessoaJuridica_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico txt = (TextBoxNumerico)sender;
                ProvedorErro.SetError(txt, string.Empty);

                try
                {
                    gerenciador.AtribuirQuantidadePessoaJuridica(txt.Text);
                    _houveAlteracao = gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow, for the institutional-investor count.
        /// </summary>
        private void mtxtNumeroInvestidor_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico txt = (TextBoxNumerico)sender;
                ProvedorErro.SetError(txt, string.Empty);

                try
                {
                    gerenciador.AtribuirQuantidadePessoaInvestidor(txt.Text);
                    _houveAlteracao = gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txt, ex.Message);
                }
            }
        }

        /// <summary>
        /// The gerenciador drops its item first; then the grid's current row is read and the fields
        /// are reloaded before the gerenciador is told the new row.
        /// </summary>
        private void gdvTitulares_BotaoExcluirClick(object sender, EventArgs e)
        {
            gerenciador.ExcluirItem();
            _linhaSelecionada = gdvTitulares.LinhaSelecionada;
            CarregarCampos();
            _houveAlteracao = gerenciador.HouveAlteracao;
            gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        /// <summary>
        /// Selecting -1 clears the fields, and the next save appends a new row.
        /// </summary>
        private void gdvTitulares_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
        }

        private void gdvTitulares_BotaoSalvarClick(object sender, EventArgs e)
        {
            // A non-empty return from IncluirItem means the gerenciador refused the entry, and the
            // message treats that as a duplicate.
            if (!String.IsNullOrEmpty(gerenciador.IncluirItem()))
            {
                ExibirMensagens.Informacao(MdiParent, "", "Informação já incluída!");
            }
            else
            {
                // Runs while _linhaSelecionada still points at the edited row, so an edit replaces
                // that row and a new entry is appended.
                IncluirItemGrid();

                // Selection then moves to the last row. For example, after editing row 1 of 3, row
                // 2 becomes selected.
                if (espelhoList.Count > 0) _linhaSelecionada = espelhoList.Count - 1;
                gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                gdvTitulares.SelecionarItem(_linhaSelecionada);
            }
        }

        /// <summary>
        /// Each row click makes that row the one being edited and refills the fields from it.
        /// </summary>
        private void gdvTitulares_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionada = gdvTitulares.LinhaSelecionada;
            gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Read by btnSalvar_Click and by callers through IFormulario.
        /// </summary>
        public bool HouveAlteracao { get { return _houveAlteracao; } }

        public void Excluir() { }

        public void Limpar() { }

        /// <summary>
        /// Persists through the gerenciador; exceptions reach the caller, and btnSalvar_Click turns
        /// them into an error message.
        /// </summary>
        public void Salvar()
        {
            try
            {
                gerenciador.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Validar() { }

        /// <summary>
        /// Builds the display row from the gerenciador's current entity, formatted the same way as
        /// in CarregarGrid.
        /// </summary>
        private void IncluirItemGrid()
        {
            EspelhoNumeroTitulares espelhoNumeroTitulares = new EspelhoNumeroTitulares();

            NumeroTitularesValoresMobiliarios numeroTitularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios();
            numeroTitularesValoresMobiliarios = gerenciador.RetornarEntidadePreenchida();

            espelhoNumeroTitulares.CodValorMobiliario = numeroTitularesValoresMobiliarios.CodValorMobiliario.ToString();
            espelhoNumeroTitulares.DescValorMobiliario = RetornarDescricaoDetalheDominio(numeroTitularesValoresMobiliarios.CodValorMobiliario, gerenciador.ListaTodosValoresMobiliario());
            espelhoNumeroTitulares.QuantidadePessoaFisica = Funcoes.FormatarMilharesCampoNumerico(numeroTitularesValoresMobiliarios.QuantidadePessoaFisica.ToString());
            espelhoNumeroTitulares.QuantidadePessoaJuridica = Funcoes.FormatarMilharesCampoNumerico(numeroTitularesValoresMobiliarios.QuantidadePessoaJuridica.ToString());
            espelhoNumeroTitulares.QuantidadeInvestidor = Funcoes.FormatarMilharesCampoNumerico(numeroTitularesValoresMobiliarios.QuantidadeInvestidor.ToString());
            
            if (_linhaSelecionada == -1)
            {
                espelhoList.Add(espelhoNumeroTitulares);
            }
            else
            {
                // Replacing by index keeps the row's position in the grid.
                espelhoList[_linhaSelecionada] = espelhoNumeroTitulares;                
            }
            
        }

        /// <summary>
        /// Only the selected row's values are shown. When the list is empty and the index is not
        /// -1, the fields are left as they are.
        /// </summary>
        private void CarregarCampos()
        {
            if (espelhoList.Count > 0 && _linhaSelecionada != -1)
            {
                EspelhoNumeroTitulares espelhoNumeroTitulares = new EspelhoNumeroTitulares();
                espelhoNumeroTitulares = espelhoList[_linhaSelecionada];

                mtxtNumeroPessoaFisica.Text = Funcoes.FormatarMilharesCampoNumerico(espelhoNumeroTitulares.QuantidadePessoaFisica);
                mtxtNumeroPessoaJuridica.Text = Funcoes.FormatarMilharesCampoNumerico(espelhoNumeroTitulares.QuantidadePessoaJuridica);
                mtxtNumeroInvestidor.Text = Funcoes.FormatarMilharesCampoNumerico(espelhoNumeroTitulares.QuantidadeInvestidor);
                
                // The code text came from an int's ToString, so int.Parse reads it back; selecting
                // it fires the combo handler.
                SelecionarItemCombo(cboValorMobiliario, int.Parse(espelhoNumeroTitulares.CodValorMobiliario));
            }
            else if (_linhaSelecionada == -1)
            {
                // Index -1 clears the combo and fires its handler with a null item.
                cboValorMobiliario.SelectedIndex = -1;
                mtxtNumeroPessoaFisica.Text = "";
                mtxtNumeroPessoaJuridica.Text = "";
                mtxtNumeroInvestidor.Text = "";
            }
        }

        /// <summary>
        /// Nothing is sent when the gerenciador reported no change.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
                try
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // The progress bar is reset to 0 and advanced once before saving and twice
                    // after it.
                    Salvar();

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    
                    // Cleared only on success; after a failure the flag stays set, so the user can
                    // try again.
                    _houveAlteracao = false;
                }
                catch (Exception ex)
                {
                    // The exception message is used as a literal key, and the status strip
                    // controls are restored.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
        }

        /// <summary>
        /// Linear search by option code that returns the first matching description, or an empty
        /// string when none matches.
        /// </summary>
        private string RetornarDescricaoDetalheDominio(int cod, IList<DetalheDominio> lista)
        {
            foreach (DetalheDominio detalhe in lista)
            {
                if (detalhe.Dominio.CodigoOpcao == cod)
                {
                    return detalhe.DescricaoOpcaoDominio;
                }
            }
            return "";
        }
               
        
    }

    #region Espelho

    /// <summary>
    /// One grid row, with every value as text; the property names are the column keys used in
    /// CarregarGrid.
    /// </summary>
    public class EspelhoNumeroTitulares
    {
        private string _codValorMobiliario;
        public string CodValorMobiliario
        {
            get { return _codValorMobiliario; }
            set { _codValorMobiliario = value; }
        }
        
        private string _descValorMobiliario;
        public string DescValorMobiliario
        {
            get { return _descValorMobiliario; }
            set { _descValorMobiliario = value; }
        }

        private string _quantidadePessoaFisica;
        public string QuantidadePessoaFisica
        {
            get { return _quantidadePessoaFisica; }
            set { _quantidadePessoaFisica = value; }
        }

        private string _quantidadePessoaJuridica;
        public string QuantidadePessoaJuridica
        {
            get { return _quantidadePessoaJuridica; }
            set { _quantidadePessoaJuridica = value; }
        }

        private string _quantidadeInvestidor;
        public string QuantidadeInvestidor
        {
            get { return _quantidadeInvestidor; }
            set { _quantidadeInvestidor = value; }
        }
    }

    #endregion
}
