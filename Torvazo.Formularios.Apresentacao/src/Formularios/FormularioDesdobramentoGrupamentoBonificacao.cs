/*
 * Drives an MDI child form that edits a list of share-count event records for one document. Each
 * record holds an approval date, an event type, ordinary, preferred and total share counts before
 * and after approval, and two per-class lists of preferred shares. Load runs a fixed chain: copy
 * the document keys from the MDI parent, read captions from resources, fill the combos, fill the
 * three grids, then load the selected row into the fields. Field values reach one
 * DesdobramentoGrupamentoBonificacaoGerenciador on Leave or selection change, and each grid's
 * selected row is mirrored into it. The flags _houveAlteracaoNaTela and _faltaSavar decide what
 * Salvar commits and persists.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDesdobramentoGrupamentoBonificacao : FormularioBase, Interface.IFormulario
    {
        #region

        private TabControl _tabControl;
        private TabPage _tabPage;
        /// <summary>
        /// Title for the error dialogs opened by the class combo handlers. It is read from the
        /// TITULO_JANELA_MENSAGEM literal on each Load, so it follows the current language.
        /// </summary>
        private string _tituloJanemaMensagem;
        /// <summary>
        /// Local copy of the document keys, rebuilt by CarregaDocumento on every Load.
        /// ConfiguraTela reads its type and version numbers, and Load reads its delivery protocol
        /// to decide whether fields stay editable.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// The one manager that holds the edited records and the current row of each grid. Every
        /// handler writes into it and Salvar persists through it. A new instance replaces it on
        /// each Load, so reloading after a save starts from stored data.
        /// </summary>
        private DesdobramentoGrupamentoBonificacaoGerenciador _desdobramentoGrupamentoBonificacaoGerenciador;
        public TabControl TabControl
        {
            get { return _tabControl; }
            set { _tabControl = value; }
        }

        public TabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        #endregion

        #region Variaveis

        /// <summary>
        /// Rows bound to gvcDesdobramento. Each row keeps display strings and also the
        /// HistoricoEventoSocietario it was built from, which CarregaCamposDesdobramento reads back
        /// when that row is selected.
        /// </summary>
        private BindingList<EntidadeEspelhoHistoricoEventoSocietario>
            _bindingListEntidadeEspelhoHistoricoEventoSocietario = null;

        /// <summary>
        /// Rows bound to the before-approval class grid. They hold display strings only and are
        /// rebuilt by CarregaGridAntes from the list the manager returns for the selected record.
        /// </summary>
        private BindingList<EntidadeEspelhoHistoricoEventoSocietarioAntes>
            _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes = null;

        /// <summary>
        /// Rows bound to the after-approval class grid, rebuilt by CarregaGridDepois in the same
        /// way as the before list.
        /// </summary>
        private BindingList<EntidadeEspelhoHistoricoEventoSocietarioDepois>
            _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois = null;

        /// <summary>
        /// Selected row per grid, where -1 means no row is selected and the entry fields describe a
        /// new item. Each change is copied into the manager through the matching
        /// AtribuirLinhaSelecionada call, so the form and the manager index the same row.
        /// </summary>
        private Int32 _linhaSelecionadaGridDesdobramento = -1;
        private Int32 _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = -1;
        private Int32 _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = -1;
        /// <summary>
        /// Set when a class combo handler or the main grid commit fails. Salvar clears it before
        /// its own commit and persists only if that commit leaves it false. bttSalvar_Click shows
        /// the success message and reloads only when it is false.
        /// </summary>
        private Boolean _achouErroAdicionandoNaLista = false;
        /// <summary>
        /// True when a field changed since the last load or commit. Salvar uses it to decide
        /// whether the record on screen must be committed to the list before persisting.
        /// </summary>
        private Boolean _houveAlteracaoNaTela = false;
        /// <summary>
        /// True when there is work not yet persisted. It backs HouveAlteracao and gates Salvar.
        /// Among the TextChanged handlers only the date one sets it; the grid add and delete
        /// handlers set it as well.
        /// </summary>
        private Boolean _faltaSavar = false;

        #endregion

        /// <summary>
        /// Only builds the controls. Loading data waits for the Load event because CarregaDocumento
        /// reads MdiParent.
        /// </summary>
        public FormularioDesdobramentoGrupamentoBonificacao()
        {
            InitializeComponent();
        }

        #region Métodos

        private void AssinarEventos()
        {
        }

        /// <summary>
        /// Builds a fresh Documento from the keys of the MDI parent's selected document, creates
        /// the manager for that document number, then completes the keys through
        /// DocumentoGerenciador. MdiParent must be a FormularioMdi with a selected document;
        /// otherwise the cast or the property chain throws out of Load.
        /// </summary>
        private void CarregaDocumento()
        {
            //Utilizada essa forma de passar os dados ao invés salvar apenas o documento selecionado da MDI, em caso de alteração do formulário requerer o mesmo do próprio formulário causando um problema onde antes do desenvolvimeto desse formulario
            //estava salvando o documento no formulário pai e não no próprio formulário.
            _documento = new Documento();

            _documento.NumeroSequencialDocumento = ((FormularioMdi) MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            _documento.VersaoLiteral.NumeroVersaoLiteral = ((FormularioMdi)MdiParent).DocumentoSelecionado.VersaoLiteral.NumeroVersaoLiteral;

            _desdobramentoGrupamentoBonificacaoGerenciador = new DesdobramentoGrupamentoBonificacaoGerenciador(_documento.NumeroSequencialDocumento);
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

            var documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            
            // Replaces the literal version copied from the parent. Only the sequence number and
            // the NORROVIO registration number stay as copied.
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            // The type code and the two version numbers select which resource set ConfiguraTela
            // loads. The document carrying the scale values is later passed to EscalaQuantidade
            // for the group box caption, and ProtocoloEntrega is passed to
            // DesabilitarCamposDocumentoEntregue in Load.
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
            _documento.CodigoEscalaMoeda = documentoGerenciador.RetornarEscalaMoeda();
            _documento.CodigoEscalaQuantidade = documentoGerenciador.RetornarEscalaQuantidade();
            _documento.CodigoMoeda = documentoGerenciador.RetornarCodigoMoeda();
        }

        /// <summary>
        /// Replaces the designer placeholder captions with translated titles. Each control handled
        /// here carries its field number in Tag; Funcoes.RetornarTagCampo combines that number with
        /// the document type and the group and box orders selected in the MDI tree view to form the
        /// resource key. ListarResources must run first so RetornarResource searches the set for
        /// this type and version. Labels and the save button also get the long description as a
        /// tooltip, while group boxes get only the short caption.
        /// </summary>
        private void ConfiguraTela()
        {
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;

            Int32 codigoTipoDocumento = _documento.CodigoTipoDocumento;
            Int32 numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            Int32 numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            base.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Example: lblDataAprovacao has Tag "1", so its key is built from the type code, the
            // tree-view group order, the tree-view box order and "1".
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataAprovacao.Tag.ToString()));
            lblDataAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoEvento.Tag.ToString()));
            lblTipoEvento.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoEvento, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            // This caption comes from the document's quantity scale instead of a resource,
            // replacing the designer text "(MIL) ou (UNIDADES)".
            gbMilOuUnidades.Text = base.EscalaQuantidade(_documento);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbQuantidadeDeAcoesAntesAprovacao.Tag.ToString()));
            gbQuantidadeDeAcoesAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbQuantidadeDeAcoesDepoisAprovacao.Tag.ToString()));
            gbQuantidadeDeAcoesDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoOrdinariaAntesAprovacao.Tag.ToString()));
            lblQuantidadeAcaoOrdinariaAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoOrdinariaAntesAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoPreferencialAntesAprovacao.Tag.ToString()));
            lblQuantidadeAcaoPreferencialAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoPreferencialAntesAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeTotalAcoesAntesAprovacao.Tag.ToString()));
            lblQuantidadeTotalAcoesAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeTotalAcoesAntesAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoOrdinariaDepoisAprovacao.Tag.ToString()));
            lblQuantidadeAcaoOrdinariaDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoOrdinariaDepoisAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoPreferencialDepoisAprovacao.Tag.ToString()));
            lblQuantidadeAcaoPreferencialDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoPreferencialDepoisAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeTotalAcoesDepoisAprovacao.Tag.ToString()));
            lblQuantidadeTotalAcoesDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeTotalAcoesDepoisAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Tag.ToString()));
            gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblClasseAcaoPreferencialAntesAprovacao.Tag.ToString()));
            lblClasseAcaoPreferencialAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcaoPreferencialAntesAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoPorClasseAntesAprovacao.Tag.ToString()));
            lblQuantidadeAcaoPorClasseAntesAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoPorClasseAntesAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Tag.ToString()));
            gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblClasseAcaoPreferencialDepoisAprovacao.Tag.ToString()));
            lblClasseAcaoPreferencialDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcaoPreferencialDepoisAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoPorClasseDepoisAprovacao.Tag.ToString()));
            lblQuantidadeAcaoPorClasseDepoisAprovacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoPorClasseDepoisAprovacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The save button caption is also a resource, keyed by its Tag "11" like the fields
            // above.
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Fills the three combos with a blank DetalheDominio at index 0 followed by domain options
        /// from the manager, so index 0 means that nothing has been chosen. The before and after
        /// class combos are filled from one list fetched once. The method ends by resetting both
        /// class entry areas, which clears their errors and sets their selection indices to -1.
        /// </summary>
        private void CarregaCombos()
        {
            cboTipoEvento.Items.Clear();
            cboTipoEvento.Items.Add(new DetalheDominio());
            var listaCombo = _desdobramentoGrupamentoBonificacaoGerenciador.ListarDetalheDomino(0, TipoDominio.EventoSocietario, TipoDominio.NaoPreenchido, 0);
            for (int i = 0; i < listaCombo.Count; i++)
            {
                cboTipoEvento.Items.Add(listaCombo[i]);
            }

            cboTipoEvento.DisplayMember = "DescricaoOpcaoDominio";
            cboTipoEvento.ValueMember = "CodigoOpcao";

            // The count is at least one because of the blank item. Selecting index 0 raises
            // SelectedIndexChanged when the index changes, and that handler pushes the blank
            // choice into the manager, which already exists because CarregaDocumento ran first.
            if (cboTipoEvento.Items.Count > 0)
            {
                cboTipoEvento.SelectedIndex = 0;
            }

            cboClasseAcaoPreferencialAntesAprovacao.Items.Clear();
            // Index 0 is the blank entry. The class grid save handlers test SelectedIndex > 0, so
            // a class row can only be committed with a real class chosen.
            cboClasseAcaoPreferencialAntesAprovacao.Items.Add(new DetalheDominio());
            listaCombo = _desdobramentoGrupamentoBonificacaoGerenciador.ListarDetalheDomino(1, TipoDominio.CompanhiaAtivoTipoAcao, TipoDominio.CompanhiaAtivoClasseAcao, 2);
            for (int i = 0; i < listaCombo.Count; i++)
            {
                cboClasseAcaoPreferencialAntesAprovacao.Items.Add(listaCombo[i]);
            }

            cboClasseAcaoPreferencialAntesAprovacao.DisplayMember = "DescricaoOpcaoDominio";
            cboClasseAcaoPreferencialAntesAprovacao.ValueMember = "CodigoOpcao";

            if (cboClasseAcaoPreferencialAntesAprovacao.Items.Count > 0)
            {
                cboClasseAcaoPreferencialAntesAprovacao.SelectedIndex = 0;
            }

            cboClasseAcaoPreferencialDepoisAprovacao.Items.Clear();
            cboClasseAcaoPreferencialDepoisAprovacao.Items.Add(new DetalheDominio());

            for (int i = 0; i < listaCombo.Count; i++)
            {
                cboClasseAcaoPreferencialDepoisAprovacao.Items.Add(listaCombo[i]);
            }

            cboClasseAcaoPreferencialDepoisAprovacao.DisplayMember = "DescricaoOpcaoDominio";
            cboClasseAcaoPreferencialDepoisAprovacao.ValueMember = "CodigoOpcao";

            if (cboClasseAcaoPreferencialDepoisAprovacao.Items.Count > 0)
            {
                cboClasseAcaoPreferencialDepoisAprovacao.SelectedIndex = 0;
            }

            // Leaves both class selection indices at -1; CarregaGrid sets them again from the rows
            // of the first record.
            LimparCamposCapitalSocialPorClasseAcoesAntesAprovacao();
            LimparCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
        }

        /// <summary>
        /// Sets column headers from the label texts, which must already be translated, so this runs
        /// after ConfiguraTela. The lookups of the QuantidadeAcaoPorClasse column by name expect
        /// the grids to be bound already, so it also runs after CarregaGrid. Quantity columns are
        /// right-aligned to match the text boxes.
        /// </summary>
        private void ConfiguraGrid()
        {
            var dic = new Dictionary<String, String>();
            dic.Add("DataAprovacao", lblDataAprovacao.Text.Trim());
            dic.Add("TipoEvento", lblTipoEvento.Text.Trim());
            gvcDesdobramento.NomearColunas(dic);

            var dicOcultarColunas = new Dictionary<String, Boolean>();
            dicOcultarColunas.Add("HistoricoEventoSocietario", false);
            gvcDesdobramento.AjustarVisibilidadeColunas(dicOcultarColunas);

            dic = new Dictionary<String, String>();
            dic.Add("ClasseAcaoPreferencial", lblClasseAcaoPreferencialAntesAprovacao.Text.Trim());
            dic.Add("QuantidadeAcaoPorClasse", lblQuantidadeAcaoPorClasseAntesAprovacao.Text.Trim());
            gvcCapitalSocialPorClasseAcoesAntesAprovacao.NomearColunas(dic);

            gvcCapitalSocialPorClasseAcoesAntesAprovacao.DataGridView.Columns["QuantidadeAcaoPorClasse"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dic = new Dictionary<String, String>();
            dic.Add("ClasseAcaoPreferencial", lblClasseAcaoPreferencialDepoisAprovacao.Text.Trim());
            dic.Add("QuantidadeAcaoPorClasse", lblQuantidadeAcaoPorClasseDepoisAprovacao.Text.Trim());
            gvcCapitalSocialPorClasseAcoesDepoisAprovacao.NomearColunas(dic);

            gvcCapitalSocialPorClasseAcoesDepoisAprovacao.DataGridView.Columns["QuantidadeAcaoPorClasse"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Rebuilds the main list from ListarDadosCompletos and binds it. Row 0 is selected when
        /// there are rows, and the manager is told before the class lists are read, so those lists
        /// belong to the first record. For any four-digit year the "yyy" pattern prints all four
        /// digits, the same as "yyyy".
        /// </summary>
        private void CarregaGrid()
        {
            _bindingListEntidadeEspelhoHistoricoEventoSocietario = new BindingList<EntidadeEspelhoHistoricoEventoSocietario>();
            var listaGrid = _desdobramentoGrupamentoBonificacaoGerenciador.ListarDadosCompletos();
            foreach (var item in listaGrid)
            {
                var entidadeGrid = new EntidadeEspelhoHistoricoEventoSocietario();

                entidadeGrid.DataAprovacao = item.DataAprovacao.ToString("dd/MM/yyy");
                entidadeGrid.TipoEvento = item.DetalheDominio.DescricaoOpcaoDominio.Trim();
                entidadeGrid.HistoricoEventoSocietario = item;
                _bindingListEntidadeEspelhoHistoricoEventoSocietario.Add(entidadeGrid);
            }

            gvcDesdobramento.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoEventoSocietario;
            if (_bindingListEntidadeEspelhoHistoricoEventoSocietario.Count > 0)
                _linhaSelecionadaGridDesdobramento = 0;
            else
                _linhaSelecionadaGridDesdobramento = -1;

            // Sent before the two RetornarLista calls so that they are read after the manager
            // knows the current record.
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGridDesdobramento);
            CarregaGridAntes(_desdobramentoGrupamentoBonificacaoGerenciador.RetornarListaAntes());
            CarregaGridDepois(_desdobramentoGrupamentoBonificacaoGerenciador.RetornarListaDepois());
        }

        /// <summary>
        /// Rebinds the before-class grid to a new mirror list built from the given records. Each
        /// quantity goes through "##0", which rounds any fraction (12.7 gives "13") and prints zero
        /// as "0", and then through FormatarMilharesCampoNumerico. Row 0 is selected when rows
        /// exist, the manager is told, and that row is loaded into the entry fields. An empty list,
        /// as passed by gvcDesdobramento_BotaoIncluirClick, leaves index -1 and clears the entry
        /// area.
        /// </summary>
        private void CarregaGridAntes(List<HistoricoEventoSocietarioClasseAntes> lista)
        {
            _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes = new BindingList<EntidadeEspelhoHistoricoEventoSocietarioAntes>();

            foreach (var item in lista)
            {
                var entidadeGrid = new EntidadeEspelhoHistoricoEventoSocietarioAntes();

                entidadeGrid.ClasseAcaoPreferencial = item.DetalheDominio.DescricaoOpcaoDominio.Trim();
                entidadeGrid.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadeAcao.ToString("##0"));
                _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes.Add(entidadeGrid);
            }

            gvcCapitalSocialPorClasseAcoesAntesAprovacao.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes;
            if (_bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes.Count > 0)
                _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = 0;
            else
                _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = -1;

            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaAntes(_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes);
            CarregaCamposCapitalSocialPorClasseAcoesAntesAprovacao();
        }

        /// <summary>
        /// Mirror of CarregaGridAntes for the after-approval class grid. The manager call that
        /// receives the row here is AtribuirLinhaSelecionadaDepos.
        /// </summary>
        private void CarregaGridDepois(List<HistoricoEventoSocietarioClasseDepois> lista)
        {
            _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois = new BindingList<EntidadeEspelhoHistoricoEventoSocietarioDepois>();

            foreach (var item in lista)
            {
                var entidadeGrid = new EntidadeEspelhoHistoricoEventoSocietarioDepois();

                entidadeGrid.ClasseAcaoPreferencial = item.DetalheDominio.DescricaoOpcaoDominio.Trim();
                entidadeGrid.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadeAcao.ToString("##0"));
                _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois.Add(entidadeGrid);
            }

            gvcCapitalSocialPorClasseAcoesDepoisAprovacao.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois;
            if (_bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois.Count > 0)
                _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = 0;
            else
                _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = -1;

            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaDepos(_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois);
            CarregaCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
        }

        /// <summary>
        /// Clears error marks on the main record's fields and grid only; the two class areas have
        /// their own clearing methods.
        /// </summary>
        private void LimparErrosDesdobramento()
        {
            ProvedorErro.SetError(txtDataAprovacao, string.Empty);
            ProvedorErro.SetError(cboTipoEvento, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaAntesAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoPreferencialAntesAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeTotalAcoesAntesAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaDepoisAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoPreferencialDepoisAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeTotalAcoesDepoisAprovacao, string.Empty);
            ProvedorErro.SetError(gvcDesdobramento, string.Empty);
        }

        /// <summary>
        /// Clears error marks in the before-class area only.
        /// </summary>
        private void LimparErrosCapitalSocialPorClasseAcoesAntesAprovacao()
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasseAntesAprovacao, string.Empty);
            ProvedorErro.SetError(gvcCapitalSocialPorClasseAcoesAntesAprovacao, string.Empty);
        }

        /// <summary>
        /// Clears error marks in the after-class area only.
        /// </summary>
        private void LimparErrosCapitalSocialPorClasseAcoesDepoisAprovacao()
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasseDepoisAprovacao, string.Empty);
            ProvedorErro.SetError(gvcCapitalSocialPorClasseAcoesDepoisAprovacao, string.Empty);
        }

        /// <summary>
        /// Puts the main entry area into new-record mode: the date is enabled and blank, the event
        /// type returns to the blank item, all six counts become "0", the row index becomes -1 and
        /// both class areas are reset. The manager is not told about the index here; callers that
        /// need that do it themselves. The text assignments raise TextChanged, so
        /// _houveAlteracaoNaTela is cleared at the end, while _faltaSavar keeps whatever the date
        /// change set.
        /// </summary>
        private void LimparCamposDesdobramento()
        {
            try
            {
                LimparErrosDesdobramento();
                txtDataAprovacao.Enabled = true;
                txtDataAprovacao.Text = "";

                if (cboTipoEvento.Items.Count > 0)
                {
                    cboTipoEvento.SelectedIndex = 0;
                }

                txtQuantidadeAcaoOrdinariaAntesAprovacao.Text = "0";
                txtQuantidadeAcaoPreferencialAntesAprovacao.Text = "0";
                txtQuantidadeTotalAcoesAntesAprovacao.Text = "0";
                txtQuantidadeAcaoOrdinariaDepoisAprovacao.Text = "0";
                txtQuantidadeAcaoPreferencialDepoisAprovacao.Text = "0";
                txtQuantidadeTotalAcoesDepoisAprovacao.Text = "0";

                _linhaSelecionadaGridDesdobramento = -1;
                LimparCamposCapitalSocialPorClasseAcoesAntesAprovacao();
                LimparCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
                // The class area resets above moved focus to their combos, so focus is returned to
                // the date field last.
                txtDataAprovacao.Focus();

                _achouErroAdicionandoNaLista = false;
                _houveAlteracaoNaTela = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Resets the before-class entry to new-row mode: combo enabled on its blank item, quantity
        /// "0" and index -1. The manager's index is left to the caller. Any exception is shown as a
        /// translated error dialog instead of escaping.
        /// </summary>
        private void LimparCamposCapitalSocialPorClasseAcoesAntesAprovacao()
        {
            try
            {
                LimparErrosCapitalSocialPorClasseAcoesAntesAprovacao();
                cboClasseAcaoPreferencialAntesAprovacao.Enabled = true;

                if (cboClasseAcaoPreferencialAntesAprovacao.Items.Count > 0)
                {
                    // Changing the index raises SelectedIndexChanged, which pushes the blank class
                    // into the manager.
                    cboClasseAcaoPreferencialAntesAprovacao.SelectedIndex = 0;
                }

                txtQuantidadeAcaoPorClasseAntesAprovacao.Text = "0";

                _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = -1;
                cboClasseAcaoPreferencialAntesAprovacao.Focus();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Same reset for the after-class entry area.
        /// </summary>
        private void LimparCamposCapitalSocialPorClasseAcoesDepoisAprovacao()
        {
            try
            {
                LimparErrosCapitalSocialPorClasseAcoesDepoisAprovacao();
                cboClasseAcaoPreferencialDepoisAprovacao.Enabled = true;

                if (cboClasseAcaoPreferencialDepoisAprovacao.Items.Count > 0)
                {
                    cboClasseAcaoPreferencialDepoisAprovacao.SelectedIndex = 0;
                }

                txtQuantidadeAcaoPorClasseDepoisAprovacao.Text = "0";

                _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = -1;
                cboClasseAcaoPreferencialDepoisAprovacao.Focus();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Loads the selected main row into the fields, or falls back to LimparCamposDesdobramento
        /// when the index is -1. The date box is disabled for an existing row, so a stored row's
        /// date cannot be changed there. Counts are written with Idioma.Cultura so that the Leave
        /// handlers parse them back with the same culture. Both class grids are reloaded from the
        /// manager, and each class box is enabled only when its preferred count is above zero; for
        /// example, 0 preferred before approval keeps the before-class box disabled.
        /// </summary>
        private void CarregaCamposDesdobramento()
        {
            if (_linhaSelecionadaGridDesdobramento > -1)
            {
                LimparErrosDesdobramento();
                txtDataAprovacao.Enabled = false;
                txtDataAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.DataAprovacao.ToString("dd/MM/yyyy");

                if (cboTipoEvento.Items.Count > 0)
                {
                    if (!string.IsNullOrEmpty(_bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].TipoEvento))
                    {
                        // On a DropDownList combo, setting Text selects the item whose display
                        // text matches, here the trimmed event description stored in the mirror
                        // row.
                        cboTipoEvento.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].TipoEvento;
                    }
                }

                txtQuantidadeAcaoOrdinariaAntesAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao.ToString(Idioma.Cultura);
                txtQuantidadeAcaoPreferencialAntesAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao.ToString(Idioma.Cultura);
                txtQuantidadeTotalAcoesAntesAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao.ToString(Idioma.Cultura);
                txtQuantidadeAcaoOrdinariaDepoisAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao.ToString(Idioma.Cultura);
                txtQuantidadeAcaoPreferencialDepoisAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao.ToString(Idioma.Cultura);
                txtQuantidadeTotalAcoesDepoisAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao.ToString(Idioma.Cultura);

                CarregaGridAntes(_desdobramentoGrupamentoBonificacaoGerenciador.RetornarListaAntes());
                CarregaGridDepois(_desdobramentoGrupamentoBonificacaoGerenciador.RetornarListaDepois());

                gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Enabled = (_bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao > 0);
                gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Enabled = (_bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento].HistoricoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao > 0);

                // Loading the row raised TextChanged on each field. Clearing the flag keeps a
                // plain row selection from being treated as an edit by Salvar.
                _houveAlteracaoNaTela = false;
            }
            else
            {
                LimparCamposDesdobramento();
            }
        }

        /// <summary>
        /// Runs the manager's before-approval preferred check. A thrown message is translated and
        /// shown on the preferred count box; success clears that mark.
        /// </summary>
        private void VerificarQuantidadeAcoesPreferenciaisAntes()
        {
            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.VerificarQuantidadeAcoesPreferenciaisAntes();
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialAntesAprovacao, "");
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Same check and error handling for the after-approval preferred count.
        /// </summary>
        private void VerificarQuantidadeAcoesPreferenciaisDepois()
        {
            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.VerificarQuantidadeAcoesPreferenciaisDepois();
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialDepoisAprovacao, "");
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Loads the selected before-class row into the entry area. The combo is disabled so that
        /// an existing row keeps its class, and it is matched by description text. The quantity is
        /// copied as the already formatted grid text. This needs both a valid index and a non-empty
        /// list; otherwise the area is reset.
        /// </summary>
        private void CarregaCamposCapitalSocialPorClasseAcoesAntesAprovacao()
        {
            if (_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes > -1 && _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes.Count > 0)
            {
                LimparErrosCapitalSocialPorClasseAcoesAntesAprovacao();
                cboClasseAcaoPreferencialAntesAprovacao.Enabled = false;

                if (cboClasseAcaoPreferencialAntesAprovacao.Items.Count > 0)
                {
                    cboClasseAcaoPreferencialAntesAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes[_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes].ClasseAcaoPreferencial;
                    txtQuantidadeAcaoPorClasseAntesAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes[_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes].QuantidadeAcaoPorClasse;
                }

                // Rerun after loading so the mark on the preferred count reflects the row now
                // shown.
                VerificarQuantidadeAcoesPreferenciaisAntes();
            }
            else
            {
                LimparCamposCapitalSocialPorClasseAcoesAntesAprovacao();
            }
        }

        /// <summary>
        /// Mirror of CarregaCamposCapitalSocialPorClasseAcoesAntesAprovacao for the after-class
        /// area.
        /// </summary>
        private void CarregaCamposCapitalSocialPorClasseAcoesDepoisAprovacao()
        {
            if (_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois > -1 && _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois.Count > 0)
            {
                LimparErrosCapitalSocialPorClasseAcoesDepoisAprovacao();
                cboClasseAcaoPreferencialDepoisAprovacao.Enabled = false;

                if (cboClasseAcaoPreferencialDepoisAprovacao.Items.Count > 0)
                {
                    cboClasseAcaoPreferencialDepoisAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois[_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois].ClasseAcaoPreferencial;
                }

                txtQuantidadeAcaoPorClasseDepoisAprovacao.Text = _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois[_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois].QuantidadeAcaoPorClasse;
                VerificarQuantidadeAcoesPreferenciaisDepois();
            }
            else
            {
                LimparCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Full initialisation, also rerun by bttSalvar_Click after a successful save. The order
        /// matters: CarregaDocumento creates the manager that CarregaCombos and CarregaGrid use,
        /// ConfiguraTela translates the labels that ConfiguraGrid copies into headers, and
        /// CarregaGrid selects the row that CarregaCamposDesdobramento loads. EstaCarregando is
        /// raised on all three grids during the chain and lowered in the Shown handler.
        /// </summary>
        private void FormularioDesdobramentoGrupamentoBonificacao_Load(object sender, EventArgs e)
        {
            gvcDesdobramento.EstaCarregando = true;
            gvcCapitalSocialPorClasseAcoesAntesAprovacao.EstaCarregando = true;
            gvcCapitalSocialPorClasseAcoesDepoisAprovacao.EstaCarregando = true;

            _tituloJanemaMensagem = LiteralTraduzida("TITULO_JANELA_MENSAGEM").DescricaoLiteral.Trim();

            AssinarEventos();
            CarregaDocumento();
            ConfiguraTela();
            CarregaCombos();
            CarregaGrid();
            ConfiguraGrid();
            CarregaCamposDesdobramento();

            // Whether editing is turned off is decided by the base class from the delivery
            // protocol read in CarregaDocumento.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            // The preferred-count Leave handlers are replayed to set the class boxes' enabled
            // state and to push the loaded counts to the manager. With a zero count and existing
            // class rows, such a replay asks the user before removing those rows. The event type
            // handler pushes the selected type and moves focus.
            txtQuantidadeAcaoPreferencialAntesAprovacao_Leave(txtQuantidadeAcaoPreferencialAntesAprovacao, EventArgs.Empty);
            txtQuantidadeAcaoPreferencialDepoisAprovacao_Leave(txtQuantidadeAcaoPreferencialDepoisAprovacao, EventArgs.Empty);
            cboTipoEvento_SelectedIndexChanged(cboTipoEvento, EventArgs.Empty);
            // The programmatic loading above set the change flags; they are cleared so the form
            // starts unchanged with save disabled.
            _houveAlteracaoNaTela = false;
            _faltaSavar = false;
            bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Lowers the grids' loading flag once the form is visible, clears every error mark left by
        /// the replayed Leave handlers, then reruns only the two preferred checks so that their
        /// marks are the ones the user sees.
        /// </summary>
        private void FormularioDesdobramentoGrupamentoBonificacao_Shown(object sender, EventArgs e)
        {
            gvcDesdobramento.EstaCarregando = false;
            gvcCapitalSocialPorClasseAcoesAntesAprovacao.EstaCarregando = false;
            gvcCapitalSocialPorClasseAcoesDepoisAprovacao.EstaCarregando = false;

            txtDataAprovacao.Focus();
            LimparErrosDesdobramento();
            LimparErrosCapitalSocialPorClasseAcoesAntesAprovacao();
            LimparErrosCapitalSocialPorClasseAcoesDepoisAprovacao();

            VerificarQuantidadeAcoesPreferenciaisAntes();
            VerificarQuantidadeAcoesPreferenciaisDepois();
        }

        /// <summary>
        /// Validates the masked date and stores it in the manager from its universal-format text. A
        /// validation failure stops before the manager is updated, and both catch blocks show the
        /// translated message on the date box.
        /// </summary>
        private void txtDataAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtDataAprovacao, string.Empty);

            try
            {
                txtDataAprovacao.Validar(false, false);
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirDataAprovacao(Convert.ToDateTime(txtDataAprovacao.DataFormatoUniversal));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtDataAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDataAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Only this TextChanged handler also sets _faltaSavar; the handlers for the other fields
        /// mark only _houveAlteracaoNaTela.
        /// </summary>
        private void txtDataAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
            _faltaSavar = true;
        }

        /// <summary>
        /// Does the same work as cboTipoEvento_SelectedIndexChanged: pushes the option code of the
        /// selected item and moves focus to the first count. ValorInvalidoExcecao from the manager
        /// is shown translated. Other exceptions, such as a null SelectedItem failing at .Dominio,
        /// are shown with their raw message.
        /// </summary>
        private void cboTipoEvento_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboTipoEvento, string.Empty);

            try
            {
                var dominioSelecionado = (DetalheDominio)cboTipoEvento.SelectedItem;
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirCodigoTipoEvento(dominioSelecionado.Dominio.CodigoOpcao);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboTipoEvento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboTipoEvento, ex.Message);
            }

            // Focus moves forward even when the value was rejected.
            txtQuantidadeAcaoOrdinariaAntesAprovacao.Focus();
        }

        private void cboTipoEvento_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Parses with Idioma.Cultura, so the decimal mark and group separators follow that
        /// culture. Empty or non-numeric text makes decimal.Parse throw FormatException, and the
        /// second catch shows its raw message on the box.
        /// </summary>
        private void txtQuantidadeAcaoOrdinariaAntesAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaAntesAprovacao, string.Empty);

            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeAcaoOrdinariaAntesAprovacao(decimal.Parse(txtQuantidadeAcaoOrdinariaAntesAprovacao.Text, Idioma.Cultura));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaAntesAprovacao, ex.Message);
            }
        }

        private void txtQuantidadeAcaoOrdinariaAntesAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Disables the before-class box first, then checks the new count. When the count is 0 but
        /// class rows exist, the user is asked. No restores the manager's stored count and returns.
        /// Yes removes every row, running the grid's delete handler for row 0 before the mirror row
        /// is removed, so the manager and the list shrink together: with 3 rows the loop runs 3
        /// times, 3 to 2 to 1 to 0. Finally the box is enabled only for a count above zero and the
        /// count reaches the manager.
        /// </summary>
        private void txtQuantidadeAcaoPreferencialAntesAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoPreferencialAntesAprovacao, string.Empty);

            try
            {
                gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Enabled = false;

                var qdeAtual = _desdobramentoGrupamentoBonificacaoGerenciador.RetornarQuantidadeAcaoPreferencialAntesAprovacao();
                // long.Parse takes integer text only, so text with a fraction or group separators
                // throws into the general catch, which leaves the class box disabled.
                if (long.Parse(txtQuantidadeAcaoPreferencialAntesAprovacao.Text) == 0 && gvcCapitalSocialPorClasseAcoesAntesAprovacao.DataGridView.Rows.Count > 0)
                {
                    var dataSource = (BindingList<EntidadeEspelhoHistoricoEventoSocietarioAntes>)gvcCapitalSocialPorClasseAcoesAntesAprovacao.DataGridDataSource;

                    var mensagem = ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais", "ATENÇÃO!\n\n\nTodos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?", false);
                    if (mensagem == DialogResult.No)
                    {
                        // Returning here leaves the class box disabled and the manager's count
                        // unchanged.
                        txtQuantidadeAcaoPreferencialAntesAprovacao.Text = qdeAtual.ToString();
                        return;
                    }
                    else
                    {
                        while (dataSource.Count > 0)
                        {
                            // Row 0 is selected first so that the delete handler acts on that row
                            // and reads the grid's selection afterwards.
                            gvcCapitalSocialPorClasseAcoesAntesAprovacao.SelecionarItem(0);
                            gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoExcluirClick(gvcCapitalSocialPorClasseAcoesAntesAprovacao, EventArgs.Empty);
                            dataSource.RemoveAt(0);
                        }
                    }
                }

                // Recomputed from the text after any removals; for example, "0" disables the box
                // and "250" enables it.
                gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Enabled = (long.Parse(txtQuantidadeAcaoPreferencialAntesAprovacao.Text) > 0);
                // Clears a class error that may refer to rows just removed or to a box that is now
                // disabled.
                ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, "");
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeAcaoPreferencialAntesAprovacao(decimal.Parse(txtQuantidadeAcaoPreferencialAntesAprovacao.Text, Idioma.Cultura), false);
                VerificarQuantidadeAcoesPreferenciaisAntes();
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialAntesAprovacao, ex.Message);
            }
        }

        private void txtQuantidadeAcaoPreferencialAntesAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Pushes the total before approval, then moves focus to the first after-approval count
        /// even when the value was rejected, stepping from the before block to the after block.
        /// </summary>
        private void txtQuantidadeTotalAcoesAntesAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeTotalAcoesAntesAprovacao, string.Empty);

            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeTotalAcaoAntesAprovacao(decimal.Parse(txtQuantidadeTotalAcoesAntesAprovacao.Text, Idioma.Cultura));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoesAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoesAntesAprovacao, ex.Message);
            }

            txtQuantidadeAcaoOrdinariaDepoisAprovacao.Focus();
        }

        private void txtQuantidadeTotalAcoesAntesAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        private void txtQuantidadeAcaoOrdinariaDepoisAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaDepoisAprovacao, string.Empty);

            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeAcaoOrdinariaDepoisAprovacao(decimal.Parse(txtQuantidadeAcaoOrdinariaDepoisAprovacao.Text, Idioma.Cultura));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinariaDepoisAprovacao, ex.Message);
            }
        }

        private void txtQuantidadeAcaoOrdinariaDepoisAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Mirror of the before-approval preferred handler for the after-approval count, its
        /// confirmation prompt, its class grid and its class box.
        /// </summary>
        private void txtQuantidadeAcaoPreferencialDepoisAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoPreferencialDepoisAprovacao, string.Empty);

            try
            {
                gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Enabled = false;

                var qdeAtual = _desdobramentoGrupamentoBonificacaoGerenciador.RetornarQuantidadeAcaoPreferencialDepoisAprovacao();

                if (long.Parse(txtQuantidadeAcaoPreferencialDepoisAprovacao.Text) == 0 && gvcCapitalSocialPorClasseAcoesDepoisAprovacao.DataGridView.Rows.Count > 0)
                {
                    var dataSource = (BindingList<EntidadeEspelhoHistoricoEventoSocietarioDepois>)gvcCapitalSocialPorClasseAcoesDepoisAprovacao.DataGridDataSource;

                    var mensagem = ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais", "ATENÇÃO!\n\n\nTodos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?", false);
                    if (mensagem == DialogResult.No)
                    {
                        txtQuantidadeAcaoPreferencialDepoisAprovacao.Text = qdeAtual.ToString();
                        return;
                    }
                    else
                    {
                        while (dataSource.Count > 0)
                        {
                            gvcCapitalSocialPorClasseAcoesDepoisAprovacao.SelecionarItem(0);
                            gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoExcluirClick(gvcCapitalSocialPorClasseAcoesDepoisAprovacao, EventArgs.Empty);
                            dataSource.RemoveAt(0);
                        }
                    }
                }

                gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Enabled = (long.Parse(txtQuantidadeAcaoPreferencialDepoisAprovacao.Text) > 0);
                ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, "");
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeAcaoPreferencialDepoisAprovacao(decimal.Parse(txtQuantidadeAcaoPreferencialDepoisAprovacao.Text, Idioma.Cultura), false);
                VerificarQuantidadeAcoesPreferenciaisDepois();
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferencialDepoisAprovacao, ex.Message);
            }
        }

        private void txtQuantidadeAcaoPreferencialDepoisAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Pushes the total after approval, then focuses the main grid, the next step after the
        /// last count, whatever the outcome.
        /// </summary>
        private void txtQuantidadeTotalAcoesDepoisAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeTotalAcoesDepoisAprovacao, string.Empty);

            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeTotalAcaoDepoisAprovacao(decimal.Parse(txtQuantidadeTotalAcoesDepoisAprovacao.Text, Idioma.Cultura));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoesDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoesDepoisAprovacao, ex.Message);
            }

            gvcDesdobramento.Focus();
        }

        private void txtQuantidadeTotalAcoesDepoisAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Pushes the selected before-class code into the manager. Any failure sets
        /// _achouErroAdicionandoNaLista. Non-validation failures also open an error dialog, and in
        /// both the mark and the dialog "%a" in the translated message is replaced by the combo's
        /// text.
        /// </summary>
        private void cboClasseAcaoPreferencialAntesAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, string.Empty);

            try
            {
                var dominioSelecionado = (DetalheDominio)cboClasseAcaoPreferencialAntesAprovacao.SelectedItem;
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(dominioSelecionado.Dominio.CodigoOpcao);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialAntesAprovacao.Text));
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialAntesAprovacao.Text), ex);
            }
        }

        private void cboClasseAcaoPreferencialAntesAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Pushes the per-class quantity for the before-class entry, parsed with Idioma.Cultura.
        /// Empty or non-numeric text shows the raw parse message on the box.
        /// </summary>
        private void txtQuantidadeAcaoPorClasseAntesAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasseAntesAprovacao, string.Empty);

            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeAcaoPorClasseAntesAprovacao(decimal.Parse(txtQuantidadeAcaoPorClasseAntesAprovacao.Text, Idioma.Cultura));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasseAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasseAntesAprovacao, ex.Message);
            }
        }

        private void txtQuantidadeAcaoPorClasseAntesAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Same as the before-class combo Leave handler, for the after-class combo.
        /// </summary>
        private void cboClasseAcaoPreferencialDepoisAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, string.Empty);

            try
            {
                var dominioSelecionado = (DetalheDominio)cboClasseAcaoPreferencialDepoisAprovacao.SelectedItem;
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(dominioSelecionado.Dominio.CodigoOpcao);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialDepoisAprovacao.Text));
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialDepoisAprovacao.Text), ex);
            }
        }

        private void cboClasseAcaoPreferencialDepoisAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Same as the before-class quantity Leave handler, for the after-class quantity.
        /// </summary>
        private void txtQuantidadeAcaoPorClasseDepoisAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasseDepoisAprovacao, string.Empty);

            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirQuantidadeAcaoPorClasseDepoisAprovacao(decimal.Parse(txtQuantidadeAcaoPorClasseDepoisAprovacao.Text, Idioma.Cultura));
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasseDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasseDepoisAprovacao, ex.Message);
            }
        }

        private void txtQuantidadeAcaoPorClasseDepoisAprovacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Drives the MDI status-strip progress bar around Salvar: the value is reset to 0, the
        /// controls are switched on, one step is taken before and two after, and the controls are
        /// switched off. After a save without list errors it shows the success message and reruns
        /// Load, which rebuilds the manager and the grids from storage. An exception from Salvar
        /// skips the remaining steps, so the status-strip controls are not switched back and
        /// bttSalvar stays enabled.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                Salvar();
                bttSalvar.Enabled = false;

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                //não exibo a mensagem caso tenha achado um erro na lista
                if (!_achouErroAdicionandoNaLista)
                {
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    // The reload clears both flags and disables save; _faltaSavar is cleared again
                    // after it returns.
                    FormularioDesdobramentoGrupamentoBonificacao_Load(this, EventArgs.Empty);

                    _faltaSavar = false;
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Starts a new record. The manager is told that no row is selected, the fields are
        /// cleared, and both class grids are emptied so that no rows of the previously selected
        /// record remain.
        /// </summary>
        private void gvcDesdobramento_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaGridDesdobramento = -1;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGridDesdobramento);
            LimparCamposDesdobramento();
            CarregaGridAntes(new List<HistoricoEventoSocietarioClasseAntes>());
            CarregaGridDepois(new List<HistoricoEventoSocietarioClasseDepois>());
        }

        /// <summary>
        /// Deletes the manager's current record. The mirror list is not changed here; its Count
        /// decides whether the grid's LinhaSelecionada or -1 becomes the new row, which is sent to
        /// the manager before the fields and class grids are reloaded. Marking _faltaSavar and
        /// clearing _houveAlteracaoNaTela makes Salvar persist without committing the fields on
        /// screen as a record.
        /// </summary>
        private void gvcDesdobramento_BotaoExcluirClick(object sender, EventArgs e)
        {
            _desdobramentoGrupamentoBonificacaoGerenciador.ExcluirItem();

            if (_bindingListEntidadeEspelhoHistoricoEventoSocietario.Count > 0)
                _linhaSelecionadaGridDesdobramento = gvcDesdobramento.LinhaSelecionada;
            else
                _linhaSelecionadaGridDesdobramento = -1;

            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGridDesdobramento);

            CarregaCamposDesdobramento();
            CarregaGridAntes(_desdobramentoGrupamentoBonificacaoGerenciador.RetornarListaAntes());
            CarregaGridDepois(_desdobramentoGrupamentoBonificacaoGerenciador.RetornarListaDepois());

            _faltaSavar = true;
            _houveAlteracaoNaTela = false;
            bttSalvar.Enabled = true;
        }

        /// <summary>
        /// Commits the record on screen through IncluirItem. With a row selected, the mirror row is
        /// replaced in place. Otherwise a new row is appended, selected, sent to the manager and
        /// reloaded into the fields, which disables the date box. Salvar also calls this handler
        /// when there are edits on screen. Any exception sets _achouErroAdicionandoNaLista and
        /// shows the long message on the event combo.
        /// </summary>
        private void gvcDesdobramento_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                _desdobramentoGrupamentoBonificacaoGerenciador.IncluirItem();

                if (_linhaSelecionadaGridDesdobramento >= 0)
                {
                    var entidadeEspelhoHistoricoEventoSocietario = new EntidadeEspelhoHistoricoEventoSocietario();
                    entidadeEspelhoHistoricoEventoSocietario.DataAprovacao = txtDataAprovacao.Text;
                    entidadeEspelhoHistoricoEventoSocietario.TipoEvento = ((DetalheDominio)cboTipoEvento.SelectedItem).DescricaoOpcaoDominio;
                    entidadeEspelhoHistoricoEventoSocietario.HistoricoEventoSocietario = _desdobramentoGrupamentoBonificacaoGerenciador.RetornarHistoricoEventoSocietario();

                    _bindingListEntidadeEspelhoHistoricoEventoSocietario[_linhaSelecionadaGridDesdobramento] = entidadeEspelhoHistoricoEventoSocietario;
                }
                else
                {
                    var entidadeEspelhoHistoricoEventoSocietario = new EntidadeEspelhoHistoricoEventoSocietario();
                    entidadeEspelhoHistoricoEventoSocietario.DataAprovacao = txtDataAprovacao.Text;
                    entidadeEspelhoHistoricoEventoSocietario.TipoEvento = ((DetalheDominio)cboTipoEvento.SelectedItem).DescricaoOpcaoDominio;
                    entidadeEspelhoHistoricoEventoSocietario.HistoricoEventoSocietario = _desdobramentoGrupamentoBonificacaoGerenciador.RetornarHistoricoEventoSocietario();

                    _bindingListEntidadeEspelhoHistoricoEventoSocietario.Add(entidadeEspelhoHistoricoEventoSocietario);

                    gvcDesdobramento.SelecionarItem(_bindingListEntidadeEspelhoHistoricoEventoSocietario.Count - 1);
                    // The index is read back from the grid after SelecionarItem instead of being
                    // taken as Count - 1, so the form and the manager follow what the grid
                    // actually selected.
                    _linhaSelecionadaGridDesdobramento = gvcDesdobramento.LinhaSelecionada;
                    _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGridDesdobramento);

                    CarregaCamposDesdobramento();
                }

                _faltaSavar = true;
                _houveAlteracaoNaTela = false;
                bttSalvar.Enabled = true;
            }
            catch (Exception ex)
            {
                _achouErroAdicionandoNaLista = true;
                ProvedorErro.SetError(cboTipoEvento, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Prepares a new before-class row. Setting index -1 in both the form and the manager makes
        /// the next grid save append instead of replace.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = -1;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaAntes(_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes);
            LimparCamposCapitalSocialPorClasseAcoesAntesAprovacao();
            ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, "");
        }

        /// <summary>
        /// Removes the manager's current before-class item and refreshes the entry area from the
        /// grid's new selection. It is called by the grid button and by the preferred-count Leave
        /// handler's loop; the mirror list is not changed here, and the loop removes its row after
        /// this returns.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoExcluirClick(object sender, EventArgs e)
        {
            _desdobramentoGrupamentoBonificacaoGerenciador.ExcluirItemAntes();
            _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = gvcCapitalSocialPorClasseAcoesAntesAprovacao.LinhaSelecionada;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaAntes(_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes);

            _faltaSavar = true;
            CarregaCamposCapitalSocialPorClasseAcoesAntesAprovacao();
            bttSalvar.Enabled = true;
        }

        /// <summary>
        /// Does nothing unless a real class, index above 0, is chosen. IncluirItemAntes commits the
        /// entry in the manager, and a mirror row is built from the class description and the
        /// quantity text run through FormatarMilharesCampoNumerico. With a row selected, the mirror
        /// row is replaced and the preferred check rerun. Otherwise the row is appended, selected,
        /// read back from the grid, sent to the manager and reloaded into the fields, which reruns
        /// the check. Any failure shows the long message on the class combo.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                if (cboClasseAcaoPreferencialAntesAprovacao.SelectedIndex > 0)
                {
                    _desdobramentoGrupamentoBonificacaoGerenciador.IncluirItemAntes();

                    var entidadeGrid = new EntidadeEspelhoHistoricoEventoSocietarioAntes();
                    entidadeGrid.ClasseAcaoPreferencial = ((DetalheDominio)cboClasseAcaoPreferencialAntesAprovacao.SelectedItem).DescricaoOpcaoDominio;
                    entidadeGrid.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(txtQuantidadeAcaoPorClasseAntesAprovacao.Text);

                    if (_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes >= 0)
                    {
                        _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes[_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes] = entidadeGrid;
                        VerificarQuantidadeAcoesPreferenciaisAntes();
                    }
                    else
                    {
                        _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes.Add(entidadeGrid);

                        _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = _bindingListEntidadeEspelhoHistoricoEventoSocietarioAntes.Count - 1;
                        gvcCapitalSocialPorClasseAcoesAntesAprovacao.SelecionarItem(_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes);

                        _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = gvcCapitalSocialPorClasseAcoesAntesAprovacao.LinhaSelecionada;
                        _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaAntes(_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes);
                        CarregaCamposCapitalSocialPorClasseAcoesAntesAprovacao();
                    }

                    bttSalvar.Enabled = true;
                    _houveAlteracaoNaTela = true;
                    _faltaSavar = true;
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Prepares a new after-class row, with index -1 in both the form and the manager.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = -1;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaDepos(_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois);
            LimparCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
            ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, "");
        }

        /// <summary>
        /// Removes the manager's current after-class item, as the before-class delete handler does.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoExcluirClick(object sender, EventArgs e)
        {
            _desdobramentoGrupamentoBonificacaoGerenciador.ExcluirItemDepois();
            _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = gvcCapitalSocialPorClasseAcoesDepoisAprovacao.LinhaSelecionada;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaDepos(_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois);

            _faltaSavar = true;
            CarregaCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
            bttSalvar.Enabled = true;
        }

        /// <summary>
        /// Mirror of the before-class grid save handler for the after-class grid and the
        /// after-approval preferred check.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                if (cboClasseAcaoPreferencialDepoisAprovacao.SelectedIndex > 0)
                {
                    _desdobramentoGrupamentoBonificacaoGerenciador.IncluirItemDepois();

                    var entidadeGrid = new EntidadeEspelhoHistoricoEventoSocietarioDepois();
                    entidadeGrid.ClasseAcaoPreferencial = ((DetalheDominio)cboClasseAcaoPreferencialDepoisAprovacao.SelectedItem).DescricaoOpcaoDominio;
                    entidadeGrid.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(txtQuantidadeAcaoPorClasseDepoisAprovacao.Text);

                    if (_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois >= 0)
                    {
                        _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois[_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois] = entidadeGrid;
                        VerificarQuantidadeAcoesPreferenciaisDepois();
                    }
                    else
                    {
                        _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois.Add(entidadeGrid);

                        _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = _bindingListEntidadeEspelhoHistoricoEventoSocietarioDepois.Count - 1;
                        gvcCapitalSocialPorClasseAcoesDepoisAprovacao.SelecionarItem(_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois);

                        _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = gvcCapitalSocialPorClasseAcoesDepoisAprovacao.LinhaSelecionada;
                        _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaDepos(_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois);
                        CarregaCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
                    }

                    _houveAlteracaoNaTela = true;
                    _faltaSavar = true;
                    bttSalvar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        #region Persistencia

        /// <summary>
        /// Persists only when _faltaSavar is set. If fields were edited since the last load or
        /// commit, the record on screen is first committed through
        /// gvcDesdobramento_BotaoSalvarClick, which sets _achouErroAdicionandoNaLista on failure;
        /// the flag is cleared before that in both branches, so only this commit's outcome counts.
        /// A successful persist clears both change flags. Exceptions pass to the caller unchanged.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (_faltaSavar)
                {
                    if (_houveAlteracaoNaTela)
                    {
                        _achouErroAdicionandoNaLista = false;
                        gvcDesdobramento_BotaoSalvarClick(gvcDesdobramento, EventArgs.Empty);
                    }
                    else
                    {
                        _achouErroAdicionandoNaLista = false;
                    }

                    if (!_achouErroAdicionandoNaLista)
                    {
                        _desdobramentoGrupamentoBonificacaoGerenciador.Salvar();
                        _houveAlteracaoNaTela = false;
                        _faltaSavar = false;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        /// <summary>
        /// Calls ContainerControl.Validate, which raises the validation events for the control
        /// losing focus.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Tells the form's owner whether work is still unsaved, based on _faltaSavar rather than
        /// _houveAlteracaoNaTela.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _faltaSavar; }
        }

        #endregion

        #endregion

        /// <summary>
        /// A selection change in the before-class grid updates the form index, then the manager
        /// index, then the entry fields, in that order so that the loading reads the new row.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesAntesAprovacao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes = gvcCapitalSocialPorClasseAcoesAntesAprovacao.LinhaSelecionada;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaAntes(_linhaSelecionadaGridCapitalSocialPorClasseAcoesAntes);
            CarregaCamposCapitalSocialPorClasseAcoesAntesAprovacao();
        }

        /// <summary>
        /// Same sequence for the after-class grid.
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoesDepoisAprovacao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois = gvcCapitalSocialPorClasseAcoesDepoisAprovacao.LinhaSelecionada;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionadaDepos(_linhaSelecionadaGridCapitalSocialPorClasseAcoesDepois);
            CarregaCamposCapitalSocialPorClasseAcoesDepoisAprovacao();
        }

        /// <summary>
        /// A selection change in the main grid also reloads both class grids through
        /// CarregaCamposDesdobramento, because they belong to the selected record.
        /// </summary>
        private void gvcDesdobramento_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionadaGridDesdobramento = gvcDesdobramento.LinhaSelecionada;
            _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGridDesdobramento);
            CarregaCamposDesdobramento();
        }

        /// <summary>
        /// Does the same work as the Leave handler, on every selection change, including
        /// programmatic ones from the clearing and loading methods.
        /// </summary>
        private void cboClasseAcaoPreferencialAntesAprovacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, string.Empty);

            try
            {
                var dominioSelecionado = (DetalheDominio)cboClasseAcaoPreferencialAntesAprovacao.SelectedItem;
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(dominioSelecionado.Dominio.CodigoOpcao);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialAntesAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialAntesAprovacao.Text));
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialAntesAprovacao.Text), ex);
            }
        }

        /// <summary>
        /// Same as the before-class handler, for the after-class combo.
        /// </summary>
        private void cboClasseAcaoPreferencialDepoisAprovacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, string.Empty);

            try
            {
                var dominioSelecionado = (DetalheDominio)cboClasseAcaoPreferencialDepoisAprovacao.SelectedItem;
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(dominioSelecionado.Dominio.CodigoOpcao);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _achouErroAdicionandoNaLista = true;

                ProvedorErro.SetError(cboClasseAcaoPreferencialDepoisAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialDepoisAprovacao.Text));
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(ex.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencialDepoisAprovacao.Text), ex);
            }
        }

        /// <summary>
        /// Also replayed at the end of Load. Focus moves to the first count on every change,
        /// including programmatic ones from CarregaCombos, CarregaCamposDesdobramento and
        /// LimparCamposDesdobramento.
        /// </summary>
        private void cboTipoEvento_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboTipoEvento, string.Empty);

            try
            {
                var dominioSelecionado = (DetalheDominio)cboTipoEvento.SelectedItem;
                _desdobramentoGrupamentoBonificacaoGerenciador.AtribuirCodigoTipoEvento(dominioSelecionado.Dominio.CodigoOpcao);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboTipoEvento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboTipoEvento, ex.Message);
            }

            txtQuantidadeAcaoOrdinariaAntesAprovacao.Focus();
        }

        #region Nested type: EntidadeEspelhoHistoricoEventoSocietario

        /// <summary>
        /// Display-only row for the before-class grid. Both values are strings that are already
        /// formatted, so the grid binds them as text. The form rereads quantities from the text
        /// box, not from this row.
        /// </summary>
        internal class EntidadeEspelhoHistoricoEventoSocietarioAntes
        {
            private string _classeAcaoPreferencial = String.Empty;
            private string _quantidadeAcaoPorClasse = String.Empty;

            public string ClasseAcaoPreferencial
            {
                get
                {
                    return _classeAcaoPreferencial;
                }
                set
                {
                    _classeAcaoPreferencial = value;
                }
            }

            public string QuantidadeAcaoPorClasse
            {
                get
                {
                    return _quantidadeAcaoPorClasse;
                }
                set
                {
                    _quantidadeAcaoPorClasse = value;
                }
            }
        }

        /// <summary>
        /// Same shape as the before row. The separate type keeps the two grids' BindingList types
        /// distinct, and the casts in the preferred-count Leave handlers name each exact type.
        /// </summary>
        internal class EntidadeEspelhoHistoricoEventoSocietarioDepois
        {
            private string _classeAcaoPreferencial = String.Empty;
            private string _quantidadeAcaoPorClasse = String.Empty;

            public string ClasseAcaoPreferencial
            {
                get
                {
                    return _classeAcaoPreferencial;
                }
                set
                {
                    _classeAcaoPreferencial = value;
                }
            }

            public string QuantidadeAcaoPorClasse
            {
                get
                {
                    return _quantidadeAcaoPorClasse;
                }
                set
                {
                    _quantidadeAcaoPorClasse = value;
                }
            }
        }

        /// <summary>
        /// Row of the main grid. DataAprovacao and TipoEvento are display text, while
        /// HistoricoEventoSocietario keeps the full record, from which CarregaCamposDesdobramento
        /// reads the date and the counts. A new row starts with an empty HistoricoEventoSocietario
        /// instead of null.
        /// </summary>
        internal class EntidadeEspelhoHistoricoEventoSocietario
        {
            private string _dataAprovacao = string.Empty;
            private HistoricoEventoSocietario _historicoEventoSocietario = new HistoricoEventoSocietario();
            private string _tipoEvento = string.Empty;

            public string DataAprovacao
            {
                get { return _dataAprovacao; }
                set { _dataAprovacao = value; }
            }

            public string TipoEvento
            {
                get { return _tipoEvento; }
                set { _tipoEvento = value; }
            }

            public HistoricoEventoSocietario HistoricoEventoSocietario
            {
                get { return _historicoEventoSocietario; }
                set { _historicoEventoSocietario = value; }
            }
        }

        #endregion
    }
}
