/*
 * Edits one document's recognized pay records for administrators in a master-detail layout.
 * grdAdministrador lists records per fiscal year, and grdOrgao lists the per-body entries of the
 * selected record. On Load the form takes the document from the MDI parent, builds a manager from
 * the document number, then fills the literals, combos and both grids. The grid Save buttons only
 * write into in-memory lists through SalvarOffLine and set HouveAlteracao. The form's Save button
 * then hands the whole master list to the manager. EntidadeAtual, EntidadeOrgaoAtual, the two
 * new-item flags and _linhaSelecionada are shared by nearly every method, and ListaOrgao lives
 * inside EntidadeAtual, so replacing EntidadeAtual changes which detail list is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.ComponentModel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioRemuneracaoReconhecidaAdministradoresNovo : FormularioBase, IFormulario
    {
        /// <summary>
        /// Master record whose values are in the top fields. It starts as an empty instance, so
        /// ListaOrgao has an owner before any row is selected.
        /// </summary>
        private RemuneracaoReconhecidaAdministradores _entidadeAtual = new RemuneracaoReconhecidaAdministradores();
        /// <summary>
        /// Detail record whose values are in the fields inside grpRemuneracaoPorOrgao.
        /// </summary>
        private RemuneracaoReconhecidaOrgao _entidadeOrgaoAtual = new RemuneracaoReconhecidaOrgao();
        /// <summary>
        /// First set from the MDI parent on Load, then replaced by the manager's own Documento,
        /// which later literal, scale and combo lookups read.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Created only in CarregarFormularioEventoLoad. Any member that reaches Gerenciador or
        /// Lista before Load has run will fail with a null reference.
        /// </summary>
        private RemuneracaoReconhecidaAdministradoresNovoGerenciador _gerenciador;
        /// <summary>
        /// Warnings per control, filled by TratarErrorOnLeave for any type other than Erro. They
        /// show an error icon but never count toward PossuiErros.
        /// </summary>
        private Dictionary<Control, Exception> _alertas = new Dictionary<Control, Exception>();
        /// <summary>
        /// Blocking errors per control. A non-empty map makes VerificarErros return true, which
        /// stops SalvarOffLine from saving either area.
        /// </summary>
        private Dictionary<Control, Exception> _erros = new Dictionary<Control, Exception>();
        /// <summary>
        /// Reads and writes the manager's ListaEntidade directly and keeps no local copy. The list
        /// the grid is built from is therefore the same object that Gerenciador.Salvar persists.
        /// </summary>
        private BindingList<RemuneracaoReconhecidaAdministradores> Lista
        {
            get { return Gerenciador.ListaEntidade; }
            set { Gerenciador.ListaEntidade = value; }
        }
        /// <summary>
        /// Reads and writes the body list held by EntidadeAtual. If EntidadeAtual is null, any
        /// access to this property throws.
        /// </summary>
        private List<RemuneracaoReconhecidaOrgao> ListaOrgao
        {
            get { return EntidadeAtual.RemuneracaoReconhecidaOrgao; }
            set { EntidadeAtual.RemuneracaoReconhecidaOrgao = value; }
        }
        /// <summary>
        /// True means the next master save through SalvarOffLine appends a new record. False means
        /// it overwrites the row stored in _linhaSelecionada.
        /// </summary>
        private bool _novoItem = true;
        /// <summary>
        /// Same rule as _novoItem, but for the detail list.
        /// </summary>
        private bool _novoItemOrgao = true;
        /// <summary>
        /// Becomes true in the Shown handler, after Load has finished filling the fields.
        /// </summary>
        private bool _validarOnLeave = false;
        /// <summary>
        /// Selected grid row for each area, with -1 meaning no row. Absent keys also read as -1
        /// through LinhaSelecionada(area).
        /// </summary>
        private Dictionary<AreaForm, int> _linhaSelecionada; // (Seleção da Grid)
        /// <summary>
        /// Tells the shared methods which section to act on. All clears both sections in
        /// LimparCampos, but in the if/else-if methods it takes only the first branch that tests
        /// for it.
        /// </summary>
        public enum AreaForm { All, Administrador, Orgao };
        
        public FormularioRemuneracaoReconhecidaAdministradoresNovo()
        {
            InitializeComponent();
            // A language change reruns ConfigurarApresentacao, so every tagged control is
            // relabeled and the currency-scale texts are reapplied.
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
            // Created here because the field has no initializer. LinhaSelecionada(area, value)
            // adds or updates keys lazily.
            _linhaSelecionada = new Dictionary<AreaForm, int>();
        }

        #region Property

        private Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        private RemuneracaoReconhecidaAdministradoresNovoGerenciador Gerenciador
        {
            get { return _gerenciador; }
            set { _gerenciador = value; }
        }

        private RemuneracaoReconhecidaAdministradores EntidadeAtual
        {
            get { return _entidadeAtual; }
            set { _entidadeAtual = value; }
        }

        private RemuneracaoReconhecidaOrgao EntidadeOrgaoAtual
        {
            get { return _entidadeOrgaoAtual; }
            set { _entidadeOrgaoAtual = value; }
        }

        private Dictionary<Control, Exception> Alertas
        {
            get { return _alertas; }
            set { _alertas = value; }
        }

        private Dictionary<Control, Exception> Erros
        {
            get { return _erros; }
            set { _erros = value; }
        }

        #endregion

        #region Propriedade Virtual

        /// <summary>
        /// Counts only Erros, so entries in Alertas never block a save.
        /// </summary>
        private bool PossuiErros { get { return Erros.Count > 0; } }

        #endregion

        #region Implementação da Interface

        /// <summary>
        /// Persists the full master list through the manager. Lista reads ListaEntidade, so the
        /// assignment writes back the same reference the grid was built from.
        /// </summary>
        public void Salvar()
        {
            // If Gerenciador.Salvar throws, the button stays enabled and the exception is rethrown
            // unchanged to bttSalvar_Click, which shows it to the user.
            try          
            {
                Gerenciador.ListaEntidade = Lista;
                Gerenciador.Salvar();
                bttSalvar.Enabled = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Does nothing. Rows are deleted by the grid Delete buttons through Excluir(AreaForm).
        /// </summary>
        public void Excluir()
        {

        }

        /// <summary>
        /// Clears both sections and rebinds the body grid to EntidadeAtual's list, through
        /// LimparCampos(All).
        /// </summary>
        public void Limpar()
        {
            LimparCampos(AreaForm.All);
        }

        /// <summary>
        /// The true/false result of VerificarErros is discarded here.
        /// </summary>
        public void Validar()
        {
            VerificarErros(AreaForm.All);
        }

        /// <summary>
        /// Kept by the manager. The setter also keeps the Save button in step, so setting true
        /// after an in-memory edit enables it and setting false disables it.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return Gerenciador.HouveAlteracao;
            }
            set
            {
                Gerenciador.HouveAlteracao = value;
                bttSalvar.Enabled = value;
            }
        }

        #endregion

        #region Eventos

        protected void FormularioRemuneracaoReconhecidaAdministradores_Load(object sender, EventArgs e)
        {
            CarregarFormularioEventoLoad();
        }

        /// <summary>
        /// Paint and KeyUp both recompute the body group's Enabled state and the Save button from
        /// _novoItem and HouveAlteracao, so the UI follows changes made by any path.
        /// </summary>
        protected void FormularioRemuneracaoReconhecidaAdministradores_Paint(object sender, PaintEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }

        protected void FormularioRemuneracaoReconhecidaAdministradores_KeyUp(object sender, KeyEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }

        private void FormularioRemuneracaoReconhecidaAdministradores_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so this flag is false for the whole initial load.
            _validarOnLeave = true;
        }

        private void grdAdministrador_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Resets the master entity, the body entity and all fields, so the next grid Save
            // appends a record. Storing -1 records that no row is selected.
            NovoItem(AreaForm.Administrador, true);
            LinhaSelecionada(AreaForm.Administrador, -1);
        }

        private void grdAdministrador_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir(AreaForm.Administrador);
        }

        private void grdAdministrador_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine(AreaForm.Administrador);
        }
        
        private void grdAdministrador_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Loads the record at the grid's selected index, which also rebinds the body grid. The
            // index is then stored for later overwrites.
            CarregarCampos(AreaForm.Administrador, grdAdministrador.LinhaSelecionada);
            LinhaSelecionada(AreaForm.Administrador, grdAdministrador.LinhaSelecionada);
        }

        private void grdAdministrador_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
          // RowIndex is -1 when the header row is clicked. In that case CarregarCampos clears the
          // master fields instead of loading a record.
          CarregarCampos(AreaForm.Administrador, e.RowIndex);
          LinhaSelecionada(AreaForm.Administrador, e.RowIndex);
          // Runs last so the delivery-based disabling is applied after CarregarCampos, whose
          // HabilitarDesabilitarControles call sets the body group's Enabled state.
          DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        private void grdOrgao_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Resets only the body entity and body fields. The master record and its other bodies
            // are left as they are.
            NovoItem(AreaForm.Orgao, true);
            LinhaSelecionada(AreaForm.Orgao, -1);
        }

        private void grdOrgao_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir(AreaForm.Orgao);
        }

        private void grdOrgao_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine(AreaForm.Orgao);
        }

        private void grdOrgao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Loads the selected body entry into the detail fields and remembers its index, so a
            // later grid Save overwrites that entry.
            CarregarCampos(AreaForm.Orgao, grdOrgao.LinhaSelecionada);
            LinhaSelecionada(AreaForm.Orgao, grdOrgao.LinhaSelecionada);
        }

        private void grdOrgao_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            CarregarCampos(AreaForm.Orgao, e.RowIndex);
            LinhaSelecionada(AreaForm.Orgao, e.RowIndex);
            // Reapplies the delivered-document rule after the fields are loaded, for the same
            // reason as in the administrator cell click.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Subscribed to Lista.ListChanged in CarregarGrid, but has no body.
        /// </summary>
        private void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
        #endregion

        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // Nothing is persisted and no progress is shown unless an in-memory edit or a delete
            // has set HouveAlteracao.
            if (!HouveAlteracao)
            {
                return;
            }

            try
            {   
                // The true/false result is not checked, so the save continues even when Erros has
                // entries.
                VerificarErros(AreaForm.Administrador);

                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // The progress bar is stepped before and after this call and once more after the
                // message. Each cast assumes the MDI parent is a FormularioMdi.
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // The message joins the form's Text with the translated SALVO_SUCESSO literal.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Rebinds the master grid after the save, so the row wrappers are rebuilt from
                // Lista.
                CarregarGrid(AreaForm.Administrador);
            }
            catch (Exception ex)
            {
                // ex.Message is used as a literal key for translation. The status-strip controls
                // are switched back off so the MDI parent does not stay in progress mode.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #region Metodos

        private void LiteralGerenciador_IdiomaAlterado()
        {
            // Refreshes all tagged labels and the currency-scale texts in the newly selected
            // language.
            ConfigurarApresentacao();
        }

        /// <summary>
        /// The order matters here. The document number is needed to build the manager.
        /// ConfiguracoesIniciais needs the manager, because CarregarCombos calls
        /// ListarOrgaoAdministracao. The grids must be bound before ConfigurarGrid reads their
        /// generated columns.
        /// </summary>
        private void CarregarFormularioEventoLoad()
        {
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
            // The total field stays disabled until NovoItem(Administrador, true) or CarregarCampos
            // enables it.
            mtxtValTotRemuAdmExer.Enabled = false;
            _gerenciador = new RemuneracaoReconhecidaAdministradoresNovoGerenciador(_documento.NumeroSequencialDocumento);
            // From here on, literals, scale and combos read the manager's copy of the document
            // instead of the one taken from the MDI parent.
            _documento = _gerenciador.Documento;
            _gerenciador.CarregamentoInicial = true;
            ConfiguracoesIniciais();
            CarregarGrid(AreaForm.Administrador);
            ConfigurarGrid(AreaForm.Administrador);
            ConfigurarGrid(AreaForm.Orgao);
            // Applied last so the delivery rule overrides the Enabled states set during loading.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        private void ConfiguracoesIniciais()
        {
            // Makes the form receive KeyUp for keys typed in any child control, so the
            // enabled-state refresh runs while the user types.
            KeyPreview = true;
            // Starts disabled. It is enabled only through the HouveAlteracao setter or
            // HabilitarDesabilitarControles.
            bttSalvar.Enabled = false;
            ConfigurarApresentacao();
            CarregarCombos();
        }

        private void ConfigurarApresentacao()
        {
            ConfigurarLiterais();
        }

        private void ConfigurarLiterais()
        {
            // Titles are selected by document type, literal version, group/field version and the
            // configured language, then applied to every control that has a Tag.
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();

            IList<TituloGrupoQuadroCampo> list =
                gerenciador.ListarResources(
                    _documento.CodigoTipoDocumento,
                    (int)_documento.VersaoLiteral.NumeroVersaoLiteral,
                    _documento.NumeroVersaoGrupoQuadroCampo,
                    Idioma.IdiomaConfigurado);

            ConfigurarLiterais(this, list);
            // lblEscalaMoeda1 and lblEscalaMoeda2 have an empty-string Tag, which is not null, so
            // they also go through AtualizarLiteral. Running ConfigurarScalas afterwards leaves
            // the scale text on them.
            ConfigurarScalas();
        }

        /// <summary>
        /// Walks the control tree depth-first. A control with a null Tag is skipped but its
        /// children are still visited, so groupBox2, groupBox4 and groupBox5 inside the untagged
        /// grpRemuneracoes get their titles.
        /// </summary>
        private void ConfigurarLiterais(Control control, IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo)
        {
            foreach (Control c in control.Controls)
            {
                if (c.Tag != null)
                {
                    AtualizarLiteral(c, true, listTituloGrupoQuadroCampo, Documento.CodigoTipoDocumento);
                }
                ConfigurarLiterais(c, listTituloGrupoQuadroCampo);
            }
        }

        private void ConfigurarScalas()
        {
            // One scale string is written to both labels and to the caption of grpRemuneracoes,
            // which has no Tag of its own.
            string escala = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblEscalaMoeda1.Text = escala;
            lblEscalaMoeda2.Text = escala;
            grpRemuneracoes.Text = escala;
        }

        private void CarregarCombos()
        {
            // The using block disposes the exercise manager after the list is bound. The combo
            // shows DtFimExercicio and stores NumeroExercicioSocial as its value.
            using (DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento)))
            {
                cboNumExSo.DataSource = datasExerciciosSociaisGerenciador.Listar();
                cboNumExSo.DisplayMember = "DtFimExercicio";
                cboNumExSo.ValueMember = "NumeroExercicioSocial";
                // With no fiscal years the combo stays disabled, and SalvarOffLine would then
                // store a null DatasExerciciosSociais.
                cboNumExSo.Enabled = cboNumExSo.Items.Count > 0;
            }

            try
            {
                // Items are added one by one instead of through DataSource, because WinForms does
                // not allow Items.Insert on a data-bound combo and a blank entry is inserted
                // below.
                cboOrgaoAdministracao.Items.Clear();
                List<DetalheDominio> listD = Gerenciador.ListarOrgaoAdministracao();

                for (int i = 0; i < listD.Count; i++)
                {
                    cboOrgaoAdministracao.Items.Add(listD[i]); //Preenchendo o ComboBox
                }
                cboOrgaoAdministracao.DisplayMember = "DescricaoOpcaoDominio";
                cboOrgaoAdministracao.ValueMember = "CodigoOpcao";
                // Puts an empty DetalheDominio at index 0 as the no-choice entry. SalvarOffLine
                // ignores a body save when the selected item's Dominio is null. After this insert
                // Count is at least 1, so the combo is always enabled.
                cboOrgaoAdministracao.Items.Insert(0, new DetalheDominio());
                cboOrgaoAdministracao.Enabled = cboOrgaoAdministracao.Items.Count > 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets headers from the already translated label texts, keyed by each column's
        /// DataPropertyName. It must run after ConfigurarLiterais and after the grid has a data
        /// source.
        /// </summary>
        private void ConfigurarGrid(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Administrador)
            {
                Dictionary<String, String> popup = new Dictionary<String, String>();
                RemuneracaoReconhecidaAdministradoresNovoEspelho rra = new RemuneracaoReconhecidaAdministradoresNovoEspelho();
                
                popup.Add("DataExercicioFormatada", lblExercicioSocial.Text);
                popup.Add("ValorTotalRemuneracaoAdministradorExercicioFormatado", lblValTotRemuAdmExer.Text);
                
                grdAdministrador.NomearColunas(popup);

                // Any column whose property name is not in popup goes into hideCols with false,
                // which hides the helper columns the wrapper types expose.
                Dictionary<String, bool> hideCols = new Dictionary<String, bool>();
                foreach (DataGridViewColumn item in grdAdministrador.DataGridView.Columns)
                {
                    if (!popup.ContainsKey(item.DataPropertyName))
                    {
                        hideCols.Add(item.DataPropertyName, false);
                    }
                }
                grdAdministrador.AjustarVisibilidadeColunas(hideCols);
                // Looking up a column by name requires a column with that name to exist, so the
                // grid must already be bound.
                grdAdministrador.DataGridView.Columns["ValorTotalRemuneracaoAdministradorExercicioFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (areaForm == AreaForm.Orgao)
            {
                // The body grid is loaded on demand. CarregarGrid(Orgao) calls back into this
                // method, and the null check ends the cycle once a source is bound.
                if (grdOrgao.DataGridDataSource == null)
                {
                    CarregarGrid(AreaForm.Orgao);
                }
                Dictionary<String, String> popup = new Dictionary<String, String>();
                RemuneracaoReconhecidaOrgaoNovoEspelho rro = new RemuneracaoReconhecidaOrgaoNovoEspelho(_documento.NumeroSequencialDocumento);
               
                popup.Add("OrgaoAdministrador", lblOrgaoAdministracao.Text);
                popup.Add("QuantidadeMembrosFormatado", lblQuantidadeMembros.Text);
                popup.Add("QtdMembrosRemuneradosFormatado", lblQtdeMembrosRemunerados.Text);
                popup.Add("ValorTotalRemuneracaoFormatado", lblValorTotalRemuneracaoOrgao.Text);
                popup.Add("ValorFixoSalarioFormatado", lblRemuneracaoFixaAnual_SalarioOuProLabore.Text);
                popup.Add("ValorFixoBeneficiosFormatado", lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text);
                popup.Add("ValorFixoParticipacoesComitesFormatado", lblRemuneracaoFixaAnual_ParticipacaoEmComites.Text);
                popup.Add("ValorFixoOutrosFormatado", lblRemuneracaoFixaAnual_Outros.Text);
                popup.Add("DescricaoOutrasRemuneracoesFixas", lblRemuneracaoFixaAnual_DescricaoOutros.Text);
                popup.Add("ValorVariavelBonusFormatado", lblRemuneracaoVariavel_Bonus.Text);
                popup.Add("ValorVariavelParticipacaoResultadosFormatado", lblRemuneracaoVariavel_ParticipacaoResultado.Text);
                popup.Add("ValorVariavelParticipacoesReunioesFormatado", lblRemuneracaoVariavel_ParticipacaoReuniao.Text);
                popup.Add("ValorVariavelComissoesFormatado", lblRemuneracaoVariavel_Comissao.Text);
                popup.Add("ValorVariavelOutrosFormatado", lblRemuneracaoVariavel_Outros.Text);
                popup.Add("DescricaoOutrasRemuneracoesVariaveis", lblRemuneracaoVariavel_DescricaoOutros.Text);
                popup.Add("ValorBeneficiosPosEmpregoFormatado", lblOutrosBeneficios_PosEmprego.Text);
                popup.Add("ValorBeneficiosCessacaoCargoFormatado", lblOutrosBeneficios_CessacaoCargo.Text);
                popup.Add("ValorBeneficiosBaseadaAcoesFormatado", lblOutrosBeneficios_BaseadaEmAcoes.Text);
                popup.Add("Observacao", lblObservacao.Text);

                grdOrgao.NomearColunas(popup);
                Dictionary<String, bool> hideCols = new Dictionary<String, bool>();
                foreach (DataGridViewColumn item in grdOrgao.DataGridView.Columns)
                {
                    if (!popup.ContainsKey(item.DataPropertyName))
                    {
                        hideCols.Add(item.DataPropertyName, false);
                    }
                }
                grdOrgao.AjustarVisibilidadeColunas(hideCols);

                // Number and money columns are right-aligned, matching the right-aligned input
                // boxes.
                grdOrgao.DataGridView.Columns["QuantidadeMembrosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["QtdMembrosRemunerados"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorTotalRemuneracaoFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorFixoSalarioFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorFixoBeneficiosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorFixoParticipacoesComitesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorFixoOutrosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorVariavelBonusFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorVariavelParticipacaoResultadosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorVariavelParticipacoesReunioesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorVariavelComissoesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorVariavelOutrosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorBeneficiosPosEmpregoFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorBeneficiosCessacaoCargoFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdOrgao.DataGridView.Columns["ValorBeneficiosBaseadaAcoesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Returns the new-item flag for one area. For All it returns false.
        /// </summary>
        private bool NovoItem(AreaForm areaForm)
        {
            bool value = false;
            if (areaForm == AreaForm.Administrador)
            {
                value = _novoItem;
            }
            else if (areaForm == AreaForm.Orgao)
            {
                value = _novoItemOrgao;
            }
            return value;
        }

        /// <summary>
        /// Setting true for the master cascades: it creates a new master, resets the body area,
        /// then clears all fields. EntidadeAtual is replaced first, so the body-grid reload inside
        /// LimparCampos reads the new record's list.
        /// </summary>
        private void NovoItem(AreaForm areaForm, bool value)
        {
            if (areaForm == AreaForm.Administrador)
            {
                _novoItem = value;

                // Setting false only stores the flag. The fields keep whatever values were last
                // loaded.
                if (value)
                {
                    mtxtValTotRemuAdmExer.Enabled = true;

                    EntidadeAtual = new RemuneracaoReconhecidaAdministradores();
                    NovoItem(AreaForm.Orgao, true);

                    LimparCampos(AreaForm.All);

                    VerificarSeHouveAlteracaoOffLine();
                }
            }
            else if (areaForm == AreaForm.Orgao)
            {
                _novoItemOrgao = value;

                if (value)
                {
                    // A fresh body entity, so the next body save builds a new entry instead of
                    // changing the old one.
                    EntidadeOrgaoAtual = new RemuneracaoReconhecidaOrgao();

                    LimparCampos(AreaForm.Orgao);

                    VerificarSeHouveAlteracaoOffLine();
                }
            }
        }

        /// <summary>
        /// Returns -1 when the area has never been stored, which is the same value used for no
        /// selection.
        /// </summary>
        private int LinhaSelecionada(AreaForm areaForm)
        {
            return _linhaSelecionada.ContainsKey(areaForm) ? _linhaSelecionada[areaForm] : -1;
        }

        /// <summary>
        /// Adds the key on first use and overwrites it afterwards, so each area keeps exactly one
        /// index.
        /// </summary>
        private void LinhaSelecionada(AreaForm areaForm, int value)
        {
            if (!_linhaSelecionada.ContainsKey(areaForm))
            {
                _linhaSelecionada.Add(areaForm, value);
            }
            else
            {
                _linhaSelecionada[areaForm] = value;
            }
        }

        /// <summary>
        /// With All only the administrator branch runs, because the else-if is reached only when
        /// the first test fails.
        /// </summary>
        private void CarregarGrid(AreaForm areaForm)
        {
            if (areaForm == AreaForm.All || areaForm == AreaForm.Administrador)
            {
                // Lista is fetched from the manager only on first use. Later calls reuse the
                // in-memory list with its unsaved edits.
                if (Lista == null)
                {
                    Lista = Gerenciador.Listar();
                }

                // The grid is bound to a new list of wrappers, not to Lista, so edits to Lista
                // appear in the grid only after this method runs again.
                BindingList<RemuneracaoReconhecidaAdministradoresNovoEspelho> listEspelho = new BindingList<RemuneracaoReconhecidaAdministradoresNovoEspelho>();
                RemuneracaoReconhecidaAdministradoresNovoEspelho espelho;

                foreach (RemuneracaoReconhecidaAdministradores item in Lista)
                {
                    espelho = new RemuneracaoReconhecidaAdministradoresNovoEspelho(item);
                    listEspelho.Add(espelho);
                }

                grdAdministrador.DataGridDataSource = listEspelho;
                Lista.ListChanged += new ListChangedEventHandler(Lista_ListChanged);

                LinhaSelecionada(AreaForm.Administrador, grdAdministrador.LinhaSelecionada);
                // After rebinding, the grid's current row becomes EntidadeAtual and its fields are
                // loaded, so the fields match the highlighted row.
                if (grdAdministrador.LinhaSelecionada > -1)
                {
                    EntidadeAtual = Lista[grdAdministrador.LinhaSelecionada];
                    CarregarCampos(AreaForm.Administrador);
                }
            }
            else if (areaForm == AreaForm.All || areaForm == AreaForm.Orgao)
            {
                if (ListaOrgao == null)
                {
                    ListaOrgao = EntidadeAtual.RemuneracaoReconhecidaOrgao;
                }

                BindingList<RemuneracaoReconhecidaOrgaoNovoEspelho> listEspelho = new BindingList<RemuneracaoReconhecidaOrgaoNovoEspelho>();
                RemuneracaoReconhecidaOrgaoNovoEspelho espelho;

                // Each call rebuilds the wrappers from the body list of the current EntidadeAtual.
                // Switching master rows therefore switches the body grid's contents.
                foreach (RemuneracaoReconhecidaOrgao item in ListaOrgao)
                {
                    espelho = new RemuneracaoReconhecidaOrgaoNovoEspelho(item);
                    listEspelho.Add(espelho);
                }

                grdOrgao.DataGridDataSource = listEspelho;
                Lista.ListChanged += new ListChangedEventHandler(Lista_ListChanged);

                LinhaSelecionada(AreaForm.Orgao, grdOrgao.LinhaSelecionada);
                // When the grid reports a selected row, that entry becomes EntidadeOrgaoAtual and
                // is loaded into the detail fields.
                if (grdOrgao.LinhaSelecionada > -1)
                {
                    EntidadeOrgaoAtual = ListaOrgao[grdOrgao.LinhaSelecionada];
                    CarregarCampos(AreaForm.Orgao);
                }
                // Runs after every rebind, so the headers and hidden columns are applied again to
                // the newly generated columns.
                ConfigurarGrid(AreaForm.Orgao);
            }
        }

        /// <summary>
        /// Chooses the record at the given row index, loads it, or clears the area when the index
        /// is -1.
        /// </summary>
        private void CarregarCampos(AreaForm areaForm, int itemLista)
        {
            if (areaForm == AreaForm.All || areaForm == AreaForm.Administrador)
            {
                if (itemLista > -1)
                {
                    // With an empty Lista, EntidadeAtual becomes null.
                    // CarregarCampos(Administrador) then calls NovoItem(Administrador, true),
                    // which creates a fresh record before the body grid reload reads ListaOrgao.
                    EntidadeAtual = Lista.Count == 0 ? null : Lista[itemLista];
                    CarregarCampos(AreaForm.Administrador);
                    CarregarGrid(AreaForm.Orgao);
                }
                else
                {
                    LimparCampos(AreaForm.Administrador);
                }
            }
            else if (areaForm == AreaForm.All || areaForm == AreaForm.Orgao)
            {
                if (itemLista > -1)
                {
                    // With an empty body list, EntidadeOrgaoAtual becomes null and
                    // CarregarCampos(Orgao) switches the body area to new-item mode.
                    EntidadeOrgaoAtual = ListaOrgao.Count == 0 ? null : ListaOrgao[itemLista];
                    CarregarCampos(AreaForm.Orgao);
                }
                else
                {
                    LimparCampos(AreaForm.Orgao);
                }
            }
        }

        /// <summary>
        /// Copies the current entity into the fields of the area and clears the new-item flag, so
        /// the next save overwrites that row.
        /// </summary>
        private void CarregarCampos(AreaForm areaForm)
        {
            if (areaForm == AreaForm.All || areaForm == AreaForm.Administrador)
            {
                if (EntidadeAtual != null)
                {
                    NovoItem(AreaForm.Administrador, false);

                    // cont ends on the index of the first matching fiscal year. Example: with
                    // items numbered 1, 2 and 3 and a record for year 2, the loop stops at cont 1.
                    // With no match it runs to the last index, 2, and with an empty combo it stays
                    // at -1.
                    int cont = -1;
                    foreach (DatasExerciciosSociais item in cboNumExSo.Items)
                    {
                        cont++;
                        if (item.NumeroExercicioSocial == EntidadeAtual.DatasExerciciosSociais.NumeroExercicioSocial)
                        {
                            break;
                        }
                    }

                    mtxtValTotRemuAdmExer.Enabled = true;
                    cboNumExSo.SelectedIndex = cont;
                    // Number-to-text uses the current culture, the same culture SalvarOffLine uses
                    // to parse it back with Convert.ToDecimal.
                    mtxtValTotRemuAdmExer.Text = EntidadeAtual.ValorTotalRemuneracaoAdministradorExercicio.ToString();

                    // Rebinds the body grid to the loaded record's list of bodies.
                    CarregarGrid(AreaForm.Orgao);
                }
                else
                {
                    NovoItem(AreaForm.Administrador, true);
                }
            }
            else if (areaForm == AreaForm.All || areaForm == AreaForm.Orgao)
            {
                if (EntidadeOrgaoAtual != null)
                {
                    // The fields are cleared first, so nothing from the previously shown entry
                    // stays in a field.
                    LimparCampos(AreaForm.Orgao);
                    NovoItem(AreaForm.Orgao, false);

                    // The stored code is converted to int to find the matching entry in the body
                    // combo.
                    SelecionarItemCombo(cboOrgaoAdministracao, Convert.ToInt32(EntidadeOrgaoAtual.CodigoOrgaoAdministrador));

                    mtxtQuantidadeTotalMembros.Text = EntidadeOrgaoAtual.QuantidadeMembros.ToString();
                    mtxtQtdeMembrosRemunerados.Text = EntidadeOrgaoAtual.QtdMembrosRemunerados.ToString();
                    mtxtValorTotalRemuneracaoOrgao.Text = EntidadeOrgaoAtual.ValorTotalRemuneracao.ToString();

                    mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text = EntidadeOrgaoAtual.ValorFixoSalario.ToString();
                    mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = EntidadeOrgaoAtual.ValorFixoBeneficios.ToString();
                    mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text = EntidadeOrgaoAtual.ValorFixoParticipacoesComites.ToString();
                    mtxtRemuneracaoFixaAnual_Outros.Text = EntidadeOrgaoAtual.ValorFixoOutros.ToString();
                    txtRemuneracaoFixaAnual_DescricaoOutros.Text = EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesFixas.ToString();

                    mtxtRemuneracaoVariavel_Bonus.Text = EntidadeOrgaoAtual.ValorVariavelBonus.ToString();
                    mtxtRemuneracaoVariavel_ParticipacaoResultado.Text = EntidadeOrgaoAtual.ValorVariavelParticipacaoResultados.ToString();
                    mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text = EntidadeOrgaoAtual.ValorVariavelParticipacoesReunioes.ToString();
                    mtxtRemuneracaoVariavel_Comissao.Text = EntidadeOrgaoAtual.ValorVariavelComissoes.ToString();
                    mtxtRemuneracaoVariavel_Outros.Text = EntidadeOrgaoAtual.ValorVariavelOutros.ToString();
                    txtRemuneracaoVariavel_DescricaoOutros.Text = EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesVariaveis.ToString();

                    mtxtOutrosBeneficios_PosEmprego.Text = EntidadeOrgaoAtual.ValorBeneficiosPosEmprego.ToString();
                    mtxtOutrosBeneficios_CessacaoCargo.Text = EntidadeOrgaoAtual.ValorBeneficiosCessacaoCargo.ToString();
                    mtxtOutrosBeneficios_BaseadaEmAcoes.Text = EntidadeOrgaoAtual.ValorBeneficiosBaseadaAcoes.ToString();
                    txtObservacao.Text = EntidadeOrgaoAtual.Observacao.ToString();
                }
                else
                {
                    NovoItem(AreaForm.Orgao, true);
                }
            }
            // Runs for both areas, so the body group's Enabled state and the Save button are
            // recomputed after every load.
            HabilitarDesabilitarControles(this);
        }

        /// <summary>
        /// Acts only when given the form itself. The body group is disabled while the master is a
        /// new, unsaved record, so body entries can only be added under a row that exists in Lista.
        /// </summary>
        private void HabilitarDesabilitarControles(Control controlParent)
        {
            if (controlParent == this)
            {
                grpRemuneracaoPorOrgao.Enabled = !NovoItem(AreaForm.Administrador);
                bttSalvar.Enabled = HouveAlteracao;
            }
        }

        public void Excluir(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Administrador)
            {
                // The manager is told about the deletion first, then the record is removed from
                // the in-memory list that Salvar will persist.
                Gerenciador.ExcluirItemLista(EntidadeAtual);
                Lista.Remove(EntidadeAtual);

                // Fields are reloaded from the grid's current selection index, which is read
                // against the already shortened Lista.
                CarregarCampos(AreaForm.Administrador, grdAdministrador.LinhaSelecionada);
                LinhaSelecionada(AreaForm.Administrador, grdAdministrador.LinhaSelecionada);
                
                // Once the last record is gone, the form switches to new-item mode with no row
                // selected.
                if (Lista.Count == 0)
                {
                    NovoItem(AreaForm.Administrador, true);
                    LinhaSelecionada(AreaForm.Administrador, -1);
                }
                // Going through the property setter also enables the Save button.
                HouveAlteracao = true;
            }
            else if (areaForm == AreaForm.Orgao)
            {
                // Removed only from the parent's in-memory list, without a call to the manager.
                // The change reaches storage through the parent record when Salvar runs.
                ListaOrgao.Remove(EntidadeOrgaoAtual);

                CarregarCampos(AreaForm.Orgao, grdOrgao.LinhaSelecionada);
                LinhaSelecionada(AreaForm.Orgao, grdOrgao.LinhaSelecionada);

                if (ListaOrgao.Count == 0)
                {
                    NovoItem(AreaForm.Orgao, true);
                    LinhaSelecionada(AreaForm.Orgao, -1);
                }
                HouveAlteracao = true;
            }
        }

        /// <summary>
        /// Reports whether any control has a blocking error. The area argument does not change the
        /// result, and both the try and the catch return PossuiErros.
        /// </summary>
        private bool VerificarErros(AreaForm areaForm)
        {
            try
            {
                return PossuiErros;
            }
            catch
            {
                return PossuiErros;
            }
        }

        private void LimparCampos(AreaForm areaForm)
        {
            // Removes every error icon, but Erros and Alertas keep their entries, so PossuiErros
            // can stay true after a clear.
            ProvedorErro.Clear();

            if (areaForm == AreaForm.All || areaForm == AreaForm.Administrador)
            {
                cboNumExSo.ResetText();
                // "0.00" is formatted with the current culture, so under pt-BR this writes "0,00",
                // the same as the designer's default text.
                mtxtValTotRemuAdmExer.Text = Convert.ToDecimal(0).ToString("0.00");

                // Rebinds the body grid to EntidadeAtual's list, so a cleared master also shows
                // its own, possibly empty, bodies.
                CarregarGrid(AreaForm.Orgao);
            }
            // This is a separate if, not an else-if, so All clears both sections in one call.
            if (areaForm == AreaForm.All || areaForm == AreaForm.Orgao)
            {
                cboOrgaoAdministracao.ResetText();
                // Both member counts reset to "0" without decimals, unlike the money fields.
                mtxtQuantidadeTotalMembros.Text = "0";
                mtxtValorTotalRemuneracaoOrgao.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtQtdeMembrosRemunerados.Text = "0";

                mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoFixaAnual_Outros.Text = Convert.ToDecimal(0).ToString("0.00");
                txtRemuneracaoFixaAnual_DescricaoOutros.Text = string.Empty;

                mtxtRemuneracaoVariavel_Bonus.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_ParticipacaoResultado.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_Comissao.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_Outros.Text = Convert.ToDecimal(0).ToString("0.00");
                txtRemuneracaoVariavel_DescricaoOutros.Text = string.Empty;

                mtxtOutrosBeneficios_PosEmprego.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtOutrosBeneficios_CessacaoCargo.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtOutrosBeneficios_BaseadaEmAcoes.Text = Convert.ToDecimal(0).ToString("0.00");
                txtObservacao.Text = string.Empty;
            }
        }

        /// <summary>
        /// Writes the fields of one area into its entity and then into the in-memory list. Nothing
        /// is persisted until bttSalvar_Click runs.
        /// </summary>
        private void SalvarOffLine(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Administrador)
            {
                if (!VerificarErros(AreaForm.Administrador))
                {
                    if (NovoItem(AreaForm.Administrador))
                    {
                        EntidadeAtual = new RemuneracaoReconhecidaAdministradores();
                        // A new master record is stamped with the document number before it is
                        // added to Lista.
                        EntidadeAtual.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(Documento.NumeroSequencialDocumento);
                    }

                    // The cast gives null when no fiscal year is selected. A body entry saved
                    // later reads NumeroExercicioSocial from this value.
                    EntidadeAtual.DatasExerciciosSociais = ((DatasExerciciosSociais)cboNumExSo.SelectedItem);

                    // Convert.ToDecimal uses the current culture, so "1.234,56" becomes 1234.56
                    // under pt-BR. Text that does not parse throws FormatException and nothing
                    // after it is stored.
                    EntidadeAtual.ValorTotalRemuneracaoAdministradorExercicio = Convert.ToDecimal(mtxtValTotRemuAdmExer.Text);
                    
                    // The master save also copies both member counts into the body entity
                    // currently in the detail fields.
                    EntidadeOrgaoAtual.QuantidadeMembros = Convert.ToDecimal(mtxtQuantidadeTotalMembros.Text);
                    EntidadeOrgaoAtual.QtdMembrosRemunerados = Convert.ToDecimal(mtxtQtdeMembrosRemunerados.Text);

                    if (NovoItem(AreaForm.Administrador))
                    {
                        // Example: with 2 records, the new one gets index 2. The grid is rebound,
                        // row 2 is selected, and the row-selected handler is called directly so
                        // the fields and the body grid follow that row.
                        Lista.Add(EntidadeAtual);
                        CarregarGrid(AreaForm.Administrador);
                        grdAdministrador.SelecionarItem(Lista.Count - 1);
                        grdAdministrador_DataGridRowSelected(grdAdministrador, new DataGridViewRowStateChangedEventArgs(grdAdministrador.DataGridView.Rows[Lista.Count - 1], DataGridViewElementStates.Selected));

                        CarregarCampos(AreaForm.Administrador);
                    }
                    else
                    {
                        // Overwrites the row stored in _linhaSelecionada. Example: with row 1
                        // selected, Lista[1] receives the edited record.
                        Lista[LinhaSelecionada(AreaForm.Administrador)] = EntidadeAtual;
                        CarregarGrid(AreaForm.Administrador);
                        VerificarSeHouveAlteracaoOffLine();
                    }
                    LinhaSelecionada(AreaForm.Administrador, grdAdministrador.LinhaSelecionada);
                    // Going through the property setter marks the change and enables the Save
                    // button.
                    HouveAlteracao = true;
                }
            }
            else if (areaForm == AreaForm.Orgao)
            {
                // The save is skipped silently when errors exist, when no body is chosen, or when
                // the blank first entry, whose Dominio is null, is selected.
                if (!VerificarErros(AreaForm.Orgao) && cboOrgaoAdministracao.SelectedItem != null && ((DetalheDominio)cboOrgaoAdministracao.SelectedItem).Dominio != null)
                {
                    if (NovoItem(AreaForm.Orgao))
                    {
                        EntidadeOrgaoAtual = new RemuneracaoReconhecidaOrgao();

                        // A new body entry copies its parent's identifier, fiscal year and
                        // document number from EntidadeAtual. The parent therefore needs a fiscal
                        // year set.
                        EntidadeOrgaoAtual.RemuneracaoReconhecidaAdministradores = EntidadeAtual.NumeroIdentificacao;
                        EntidadeOrgaoAtual.NumeroExercicioSocial = EntidadeAtual.DatasExerciciosSociais.NumeroExercicioSocial;
                        EntidadeOrgaoAtual.NumeroSequencialDocumento = EntidadeAtual.FormularioReferencia.Documento.NumeroSequencialDocumento;
                    }

                    // The chosen option's code is stored as the body code. CarregarCampos converts
                    // it back to int to reselect the combo item.
                    EntidadeOrgaoAtual.CodigoOrgaoAdministrador = Convert.ToInt64(((DetalheDominio)cboOrgaoAdministracao.SelectedItem).Dominio.CodigoOpcao);
                    EntidadeOrgaoAtual.QuantidadeMembros = Convert.ToDecimal(mtxtQuantidadeTotalMembros.Text);
                    EntidadeOrgaoAtual.QtdMembrosRemunerados = Convert.ToDecimal(mtxtQtdeMembrosRemunerados.Text);
                    EntidadeOrgaoAtual.ValorTotalRemuneracao = Convert.ToDecimal(mtxtValorTotalRemuneracaoOrgao.Text);

                    EntidadeOrgaoAtual.ValorFixoSalario = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text);
                    EntidadeOrgaoAtual.ValorFixoBeneficios = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text);
                    EntidadeOrgaoAtual.ValorFixoParticipacoesComites = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text);
                    EntidadeOrgaoAtual.ValorFixoOutros = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_Outros.Text);
                    // The descriptions and the observation are stored as typed. The number fields
                    // above are parsed with the current culture.
                    EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesFixas = Convert.ToString(txtRemuneracaoFixaAnual_DescricaoOutros.Text);

                    EntidadeOrgaoAtual.ValorVariavelBonus = Convert.ToDecimal(mtxtRemuneracaoVariavel_Bonus.Text);
                    EntidadeOrgaoAtual.ValorVariavelParticipacaoResultados = Convert.ToDecimal(mtxtRemuneracaoVariavel_ParticipacaoResultado.Text);
                    EntidadeOrgaoAtual.ValorVariavelParticipacoesReunioes = Convert.ToDecimal(mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text);
                    EntidadeOrgaoAtual.ValorVariavelComissoes = Convert.ToDecimal(mtxtRemuneracaoVariavel_Comissao.Text);
                    EntidadeOrgaoAtual.ValorVariavelOutros = Convert.ToDecimal(mtxtRemuneracaoVariavel_Outros.Text);
                    EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesVariaveis = Convert.ToString(txtRemuneracaoVariavel_DescricaoOutros.Text);

                    EntidadeOrgaoAtual.ValorBeneficiosPosEmprego = Convert.ToDecimal(mtxtOutrosBeneficios_PosEmprego.Text);
                    EntidadeOrgaoAtual.ValorBeneficiosCessacaoCargo = Convert.ToDecimal(mtxtOutrosBeneficios_CessacaoCargo.Text);
                    EntidadeOrgaoAtual.ValorBeneficiosBaseadaAcoes = Convert.ToDecimal(mtxtOutrosBeneficios_BaseadaEmAcoes.Text);
                    EntidadeOrgaoAtual.Observacao = Convert.ToString(txtObservacao.Text);

                    if (NovoItem(AreaForm.Orgao))
                    {                        
                        // Example: with 3 entries the new one lands at index 2. It is selected and
                        // loaded the same way as a new master row.
                        ListaOrgao.Add(EntidadeOrgaoAtual);
                        CarregarGrid(AreaForm.Orgao);
                        grdOrgao.SelecionarItem(ListaOrgao.Count - 1);
                        grdOrgao_DataGridRowSelected(grdOrgao, new DataGridViewRowStateChangedEventArgs(grdOrgao.DataGridView.Rows[ListaOrgao.Count - 1], DataGridViewElementStates.Selected));

                        CarregarCampos(AreaForm.Orgao);
                    }
                    else
                    {
                        // Overwrites the body entry at the index stored for the Orgao area.
                        ListaOrgao[LinhaSelecionada(AreaForm.Orgao)] = EntidadeOrgaoAtual;
                        CarregarGrid(AreaForm.Orgao);
                        VerificarSeHouveAlteracaoOffLine();
                    }
                    LinhaSelecionada(AreaForm.Orgao, grdOrgao.LinhaSelecionada);
                    HouveAlteracao = true;
                }
            }
        }

        /// <summary>
        /// Recomputes only the Enabled states of the body group and the Save button from the
        /// current flags.
        /// </summary>
        private void VerificarSeHouveAlteracaoOffLine()
        {
            HabilitarDesabilitarControles(this);
        }

        private void TratarErrorOnLeave(Control controle, Exception ex)
        {
            // When no type is given, the problem is recorded as a warning, which does not block
            // saving.
            TratarErrorOnLeave(controle, ex, TipodeExcecao.Aviso);
        }

        private void TratarErrorOnLeave(Control controle, Exception ex, TipodeExcecao tipodeExcecao)
        {
            // A null exception clears the control's blocking error and its icon, but leaves any
            // warning for that control in Alertas.
            if (ex == null)
            {
                Erros.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                if (tipodeExcecao == TipodeExcecao.Erro)
                {
                    // The existing entry is removed before Add, because Dictionary.Add throws on a
                    // duplicate key. The latest exception for a control replaces the earlier one.
                    if (Erros.ContainsKey(controle)) Erros.Remove(controle);
                    Erros.Add(controle, ex);
                }
                else
                {
                    if (Alertas.ContainsKey(controle)) Alertas.Remove(controle);
                    Alertas.Add(controle, ex);
                }
                // The icon's tooltip shows the exception message translated as a literal key.
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Returns the fallback when the value is null or its text is empty. Example: ("", 0)
        /// returns 0, while ("5", 0) returns "5" unchanged.
        /// </summary>
        private object NullToDefault(object valor, object returnValue)
        {
            if (valor == null)
                return returnValue;
            else if (valor.ToString() == string.Empty)
                return returnValue;
            else
                return valor;
        }


        /// <summary>
        /// One-argument form with string.Empty as the fallback. Null or empty text gives
        /// string.Empty, and any other value is returned as it is.
        /// </summary>
        private object NullToDefault(object valor)
        {
            if (valor == null)
                return NullToDefault(valor, string.Empty);
            else if (valor.ToString() == string.Empty)
                return NullToDefault(valor, string.Empty);
            else
                return valor;
        }


        #endregion
    }
}
