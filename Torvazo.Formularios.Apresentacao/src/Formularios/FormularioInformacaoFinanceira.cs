/*
 * Shows and edits one document's financial account values across up to four reporting periods,
 * with one grid row per account and detail boxes above the grid. Load gets the document through
 * the MDI parent and reads the fiscal years, which fix four exercise numbers. It then groups the
 * stored entities into mirror rows keyed by those numbers and shows the first row. Picking a row
 * copies its values into one of three box sets, chosen by account code. The grid save and the main
 * save buttons write the boxes back into the entities held by that row and queue them with the
 * manager. Two flags shared by the handlers, _carregamentoInicial and _houveAlteracao, track
 * loading and pending edits, and a delivery protocol locks all input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Each grid row is one account. The boxes above show the selected account's values for up to
    /// four periods: the interim period and the last three fiscal years.
    /// </summary>
    public class FormularioInformacaoFinanceira : FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        /// <summary>
        /// Its DataGridDataSource is the mirror list, so a grid row index is also a list index.
        /// LinhaSelecionada and DataGridRowSelected feed _linhaSelecionada.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvInformacoesFinanceiras;
        private MetroFramework.Controls.MetroLabel lblAntepenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblPenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblUltimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataAntepenultimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataPenultimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataUltimoExercicio;
        private MetroFramework.Controls.MetroLabel lblDescricaoConta;
        /// <summary>
        /// Two-decimal boxes, one per period. Each one's Leave handler goes through
        /// ValidarCampoValor, which writes "0" back into an emptied box.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorUltimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorPenultimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorAntepenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblValorUltimoExercicio;
        private MetroFramework.Controls.MetroLabel lblValorPenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblValorAntepenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblMoedaPenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblMoedaUltimoExercicio;
        private MetroFramework.Controls.MetroLabel lblMoedaAntepenultimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoConta;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCodigoConta;
        private MetroFramework.Controls.MetroLabel lblCodigoConta;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblInformacaoFinanceira;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbInformacaoFinanceira;
        private MetroFramework.Controls.MetroLabel lblMoedaTrimestre;
        private MetroFramework.Controls.MetroLabel lblValorTrimestre;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorTrimestre;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataTerminoTrimestre;
        private MetroFramework.Controls.MetroLabel lblTrimestre;
        /// <summary>
        /// Eight-decimal boxes for accounts "g" and "h". Each sits at the same spot as the
        /// two-decimal box of its period and uses the same period Leave handler.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais mtxtValorTrimestrePorcentagem;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais mtxtValorUltimoExercicioPorcentagem;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais mtxtValorPenultimoExercicioPorcentagem;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais mtxtValorAntepenultimoExercicioPorcentagem;
        /// <summary>
        /// Integer boxes for account "f". Their Leave handler only sets the change flag, and Load
        /// makes them refuse negatives.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtValorTrimestreNumerico;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtValorUltimoExercicioNumerico;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtValorPenultimoExercicioNumerico;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtValorAntepenultimoExercicioNumerico;
        /// <summary>
        /// One 150-pixel group box per period: groupBox1 is the interim period, then the last,
        /// penultimate and antepenultimate years. ConfiguraGrid hides and shifts them.
        /// </summary>
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Torvazo.Formularios.Entidades.InformacoesFinanceiras _informacoesFinanceiras = null;
        /// <summary>
        /// Created in Load only when fiscal years exist. It lists the stored rows, checks typed
        /// values and queues the entities that Salvar writes.
        /// </summary>
        private Torvazo.Formularios.Gerenciador.InformacoesFinanceirasGerenciador _informacoesFinanceirasGerenciador = null;
        /// <summary>
        /// Built in PopularObjetos. Its type code picks the no-value account code, and a non-empty
        /// ProtocoloEntrega locks the form.
        /// </summary>
        private Torvazo.Formularios.Entidades.Documento _documento = null;
        private Torvazo.Formularios.Gerenciador.DocumentoGerenciador _documentoGerenciador = null;
        /// <summary>
        /// Holds the information type chosen in the combo. Salvar writes it after the account
        /// values.
        /// </summary>
        private Torvazo.Formularios.Gerenciador.FormularioReferenciaGerenciador _referenciaGerenciador = null;
        /// <summary>
        /// Null until CarregarEspelhos builds it, and each call replaces it with a new list. An
        /// entry's position equals its grid row index.
        /// </summary>
        private List<InformacoesFinanceirasEspelho> _informacoesFinanceirasEspelhoList = null;
        private List<Torvazo.Formularios.Entidades.InformacoesFinanceiras> _informacoesFinanceirasAlteracaoList = null;
        /// <summary>
        /// This is -1 until a row is chosen. SelecionarCampo picks 0 when rows exist.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// True when the interim end date is not DateTime.MinValue. It is only read to decide
        /// whether _indiceEmCursoES takes the first year's number.
        /// </summary>
        private bool _indicadorExistenciaUltimaInformacaoContabil = false;
        /// <summary>
        /// These hold exercise numbers, not list positions. A value of -1 means the period is
        /// absent and never matches a row.
        /// </summary>
        private int _indiceEmCursoES = -1;
        private int _indiceUltimoES = -1;
        private int _indicePenultimoES = -1;
        private int _indiceAntepenultimoES = -1;
        /// <summary>
        /// Set by edits and by the grid save path, and cleared at the end of Load, in Shown and
        /// after a successful save. bttSalvar_Click reads it through HouveAlteracao.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// True during Load. Value and combo Leave handlers do nothing while it is set.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Set after the first ConfiguraGrid, so the group box shift for a missing interim period
        /// happens only once.
        /// </summary>
        private bool _tamanhoDescontado = false;
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All setup that needs the document waits until Load, because PopularObjetos reads
        /// MdiParent, which is not set while the constructor runs.
        /// </summary>
        public FormularioInformacaoFinanceira()
        {
            // Creates and places every control and wires the Leave, grid, Load and Shown handlers.
            // No data is read yet.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, on the form's first Load. Every later grid rebuild goes through
        /// bttSalvar_Click.
        /// </summary>
        private void FormularioInformacaoFinanceira_Load(object sender, EventArgs e)
        {
            // The grid stays flagged as loading until Shown. _carregamentoInicial stays set until
            // the end of Load, so the Leave handlers ignore the initial filling.
            this.dgvInformacoesFinanceiras.EstaCarregando = true;
            _carregamentoInicial = true;
            // Order matters. PopularObjetos creates the document and the managers that later steps
            // read. ConfigurarControles translates the labels that ConfiguraGrid reuses as column
            // headers.
            PopularObjetos();
            ConfigurarControles();
            // Integer-type boxes refuse negative input.
            this.mtxtValorTrimestreNumerico.PermitirNegativo(false);
            this.mtxtValorUltimoExercicioNumerico.PermitirNegativo(false);
            this.mtxtValorPenultimoExercicioNumerico.PermitirNegativo(false);
            this.mtxtValorAntepenultimoExercicioNumerico.PermitirNegativo(false);
            // Period indices must be set before the rows are built, because CarregarEspelhos
            // matches each row by exercise number.
            if (CarregarDatasExerciciosSociais())
            {
                // The manager is keyed by the document sequence number. It exists only inside this
                // branch, so with no fiscal years it stays null.
                _informacoesFinanceirasGerenciador = new Torvazo.Formularios.Gerenciador.InformacoesFinanceirasGerenciador(_documento.NumeroSequencialDocumento);
                // Called before any row is listed, so the plan check runs ahead of
                // CarregarEspelhos.
                _informacoesFinanceirasGerenciador.VerificarExistenciaPlanoConta();
                // The reference form type uses "i" as the account shown without values. Other
                // document types use "j".
                if (_documento.CodigoTipoDocumento == Torvazo.Formularios.Entidades.TipoDocumentos.FormularioReferencia.GetHashCode())
                    CarregarEntidadesEspelho();
                else
                    CarregarEntidadesEspelhoNovoFRE();
                // Needs the mirror list just built and the date boxes filled by
                // CarregarDatasExerciciosSociais, since hidden columns and group boxes follow
                // those dates.
                ConfiguraGrid();
                // Must run before SelecionarComboTipoPublicacao, which searches the combo items
                // this adds.
                CarregarCombo();
                // With a non-empty list this selects row 0 and fills the detail boxes. With an
                // empty list the boxes keep their designer values.
                SelecionarCampo();
                // The stored type code is read back from the reference manager. A code of zero or
                // less leaves no domain entry selected.
                SelecionarComboTipoPublicacao(_referenciaGerenciador.RetornarCodigoTipoInformacaoFinanceira());
            }
            // A delivery protocol locks every input. The protocol is also passed on to
            // DesabilitarCamposDocumentoEntregue.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                // SelecionarCampo also locks on a protocol. This call also covers the path with no
                // fiscal years, where SelecionarCampo never runs.
                Desabilita_Campos();
            }
            // Called whether or not a protocol exists.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            // The flags are reset last, so nothing set while filling fields during load counts as
            // a change.
            _carregamentoInicial = false;
            _houveAlteracao = false;
        }

        /// <summary>
        /// Selects the combo entry whose domain code equals codigo. A code of zero or less means no
        /// type is stored.
        /// </summary>
        private void SelecionarComboTipoPublicacao(int codigo)
        {
            if (codigo > 0)
            {
                // A linear search that stops at the first matching domain code. If nothing
                // matches, the current selection is left as it was.
                for (int indice = 0; indice < this.cmbInformacaoFinanceira.Items.Count; indice++)
                {
                    // Skips the blank entry at index 0, which is a string and cannot be cast to
                    // DetalheDominio.
                    if (!string.IsNullOrEmpty(this.cmbInformacaoFinanceira.Items[indice].ToString()))
                    {
                        // Every non-blank entry was added by CarregarCombo as a DetalheDominio, so
                        // this cast holds for them.
                        Torvazo.Formularios.Entidades.DetalheDominio detalhe = (Torvazo.Formularios.Entidades.DetalheDominio)this.cmbInformacaoFinanceira.Items[indice];
                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            this.cmbInformacaoFinanceira.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                this.cmbInformacaoFinanceira.SelectedItem = 0;
            }
        }

        private void CarregarCombo()
        {
            // Domain entries for the information types. Each one is shown through its description
            // and compared through Dominio.CodigoOpcao.
            IList<Torvazo.Formularios.Entidades.DetalheDominio> tiposInformacao = _informacoesFinanceirasGerenciador.ListarTipoInformacoesFinanceiras();
            for (int indice = 0; indice < tiposInformacao.Count; indice++)
            {
                this.cmbInformacaoFinanceira.Items.Add(tiposInformacao[indice]);
            }
            // The combo text comes from DescricaoOpcaoDominio on each DetalheDominio item.
            this.cmbInformacaoFinanceira.DisplayMember = "DescricaoOpcaoDominio";
            this.cmbInformacaoFinanceira.ValueMember = "CodigoOpcao";
            // Inserted after the domain items, so index 0 is a blank choice.
            // cmbInformacaoFinanceira_Leave stores a blank selection as code 0.
            this.cmbInformacaoFinanceira.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// Needs MdiParent to be a FormularioMdi with a selected document. Builds the document from
        /// its sequence number and creates the managers used by the rest of the form.
        /// </summary>
        private void PopularObjetos()
        {
            // A new entity is filled field by field. Only the sequence number comes from the MDI
            // parent's selected document.
            _documento = new Torvazo.Formularios.Entidades.Documento();
            // The cast throws InvalidCastException if MdiParent is another form type, and a null
            // MdiParent throws NullReferenceException, so this form must be opened as an MDI child
            // of FormularioMdi.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _referenciaGerenciador = new Torvazo.Formularios.Gerenciador.FormularioReferenciaGerenciador(_documento.NumeroSequencialDocumento);
            // This manager also receives this form. The calls below read the type, literal
            // version, group/quadro/field version, reference date and delivery protocol through
            // it.
            _documentoGerenciador = new Torvazo.Formularios.Gerenciador.DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            // The literal version and the field-group version are passed to ListarResources in
            // ConfigurarControles to load the label titles.
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            // An empty protocol leaves the form editable. Any other value makes Load and
            // SelecionarCampo lock every input.
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();
            // Starts empty for each Load.
            _informacoesFinanceirasAlteracaoList = new List<Torvazo.Formularios.Entidades.InformacoesFinanceiras>();

            // These limits replace the designer values: 20 characters for two-decimal boxes, 17
            // for integer boxes and 26 for eight-decimal boxes.
            this.mtxtValorAntepenultimoExercicio.MaxLength = 20;
            this.mtxtValorPenultimoExercicio.MaxLength = 20;
            this.mtxtValorUltimoExercicio.MaxLength = 20;
            this.mtxtValorTrimestre.MaxLength = 20;
            this.mtxtValorAntepenultimoExercicioNumerico.setarMaxLength(17);
            this.mtxtValorPenultimoExercicioNumerico.setarMaxLength(17);
            this.mtxtValorUltimoExercicioNumerico.setarMaxLength(17);
            this.mtxtValorTrimestreNumerico.setarMaxLength(17);
            this.mtxtValorAntepenultimoExercicioPorcentagem.setarMaxLength(26);
            this.mtxtValorPenultimoExercicioPorcentagem.setarMaxLength(26);
            this.mtxtValorUltimoExercicioPorcentagem.setarMaxLength(26);
            this.mtxtValorTrimestrePorcentagem.setarMaxLength(26);
        }

        /// <summary>
        /// Reads the fiscal years. Position 0 is the in-progress year, and positions 1 to 3 are the
        /// last, penultimate and antepenultimate years. A missing position leaves its index at -1
        /// and disables its boxes. Returns false only when the list is empty.
        /// </summary>
        private bool CarregarDatasExerciciosSociais()
        {
            // Listar returns the years in the order this method relies on: the year at position 0
            // is the in-progress one.
            Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador datasGerenciador = new Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            List<Torvazo.Formularios.Entidades.DatasExerciciosSociais> datas = datasGerenciador.Listar();

            // With no fiscal years the whole form is disabled, and Load skips building the grid,
            // so _informacoesFinanceirasEspelhoList stays null.
            if (datas.Count == 0)
            {
                // The message text is the translated literal for the key shown, with an empty
                // title.
                Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Exclamacao(MdiParent, "", LiteralTraduzida("CADASTRAR_EXERCICIOS_SOCIAIS").DescricaoLiteral);
                this.txtCodigoConta.Enabled = false;
                this.txtDescricaoConta.Enabled = false;
                EnableTxtValoresAntepenultimo(false);
                EnableTxtValoresPenultimo(false);
                EnableTxtValoresUltimo(false);
                this.dgvInformacoesFinanceiras.Enabled = false;
                this.bttSalvar.Enabled = false;
                return false;
            }

            // The interim period belongs to the in-progress year, so its end date is looked up
            // with the exercise number at position 0.
            Torvazo.Formularios.Gerenciador.DataUltimaInformacaoContabilGerenciador ultimaInformacaoGerenciador = new Torvazo.Formularios.Gerenciador.DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento), datas[0].NumeroExercicioSocial);

            // A DateTime.MinValue end date means there is no interim period. Its boxes are
            // disabled and _indiceEmCursoES stays -1, so no row maps to that column.
            if (ultimaInformacaoGerenciador.RetornarDataFim().Date != DateTime.MinValue)
            {
                // The date is written as day/month/year into the masked box. ConfiguraGrid later
                // reads the box text both to decide visibility and as the column header.
                this.mtxtDataTerminoTrimestre.Text = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(ultimaInformacaoGerenciador.RetornarDataFim());
                _indicadorExistenciaUltimaInformacaoContabil = true;
            }
            else
            {
                this.mtxtDataTerminoTrimestre.Text = "";
                EnableTxtValoresTrimestre(false);
                _indicadorExistenciaUltimaInformacaoContabil = false;
            }
            if (_indicadorExistenciaUltimaInformacaoContabil)
            {
                // Only the in-progress year's number links rows to the interim column. Without an
                // interim date its rows match no column and no box.
                _indiceEmCursoES = datas[0].NumeroExercicioSocial;
            }

            // Example with two years listed: position 1 fills the last-year date and index, while
            // the penultimate and antepenultimate boxes stay empty and disabled with indices of
            // -1, so ConfiguraGrid hides groupBox3 and groupBox4.
            if (datas.Count > 1)
            {
                this.mtxtDataUltimoExercicio.Text = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(datas[1].DtFimExercicio);
                // Exercise numbers come from the data, so the four indices can be any values. Only
                // equality with a row's number matters.
                _indiceUltimoES = datas[1].NumeroExercicioSocial;
            }
            else
            {
                EnableTxtValoresUltimo(false);
            }

            if (datas.Count > 2)
            {
                this.mtxtDataPenultimoExercicio.Text = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(datas[2].DtFimExercicio);
                _indicePenultimoES = datas[2].NumeroExercicioSocial;
            }
            else
            {
                EnableTxtValoresPenultimo(false);
            }

            if (datas.Count > 3)
            {
                this.mtxtDataAntepenultimoExercicio.Text = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(datas[3].DtFimExercicio);
                _indiceAntepenultimoES = datas[3].NumeroExercicioSocial;
            }
            else
            {
                EnableTxtValoresAntepenultimo(false);
            }

            // True even when only position 0 exists, in which case just the interim period can
            // show values.
            return true;
        }

        /// <summary>
        /// Builds the unit caption for the value labels: the plural currency name and, unless the
        /// scale code is 1, the scale description, in parentheses. With plural "X" and scale "Y"
        /// the result is "(X Y)". With no matching currency the scale is skipped and the result is
        /// "()".
        /// </summary>
        private string EscalaMoeda()
        {
            string escalaMoeda = "";
            List<Torvazo.Formularios.Entidades.DetalheDominio> dominios = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
            // The currency list is copied into a local list so the same variable can be reused for
            // the scale list below.
            dominios.AddRange(_documentoGerenciador.ListarMoedas());
            int codigoMoeda = _documentoGerenciador.RetornarCodigoMoeda();
            // Every currency whose domain code equals the document's code adds its plural
            // description.
            foreach (Torvazo.Formularios.Entidades.DetalheDominio moeda in dominios)
            {
                if (codigoMoeda == moeda.Dominio.CodigoOpcao)
                {
                    escalaMoeda += moeda.DescricaoPluralOpcaoDominio;
                }
            }

            // The scale is looked up only when some currency matched, so a caption is never the
            // scale alone.
            if (escalaMoeda.Trim().Length > 0)
            {
                dominios = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
                dominios.AddRange(_documentoGerenciador.ListarEscalasMoeda());
                int codigoEscala = _documentoGerenciador.RetornarEscalaMoeda();
                foreach (Torvazo.Formularios.Entidades.DetalheDominio escala in dominios)
                {
                    // A scale code of 1 adds no text, so the caption holds just the currency's
                    // plural name.
                    if (codigoEscala != 1 && codigoEscala == escala.Dominio.CodigoOpcao)
                    {
                        escalaMoeda = escalaMoeda + " " + escala.DescricaoOpcaoDominio;
                    }
                }
            }
            // The same caption goes to all four currency labels through ConfigurarControles.
            return "(" + escalaMoeda + ")";
        }

        /// <summary>
        /// Loads the selected grid row into the detail boxes. On the first call with a non-empty
        /// list, row 0 is chosen. An empty list leaves the boxes untouched.
        /// </summary>
        private void SelecionarCampo()
        {
            // The list must already be built. In Load this method runs only after
            // CarregarEspelhos, and the row-clearing path runs it after the list exists.
            if (_linhaSelecionada == -1 && _informacoesFinanceirasEspelhoList.Count > 0)
            {
                _linhaSelecionada = 0;
            }

            if (_linhaSelecionada > -1)
            {
                // _linhaSelecionada is a list index, taken from the grid's LinhaSelecionada on row
                // changes.
                InformacoesFinanceirasEspelho espelho = _informacoesFinanceirasEspelhoList[_linhaSelecionada];
                // The account code is never editable, because it is what ties the row to its
                // entities.
                this.txtCodigoConta.ReadOnly = true;
                // Fixed accounts keep their description, and only other accounts allow editing it.
                this.txtDescricaoConta.ReadOnly = espelho.IndicadorContaFixa;
                this.txtDescricaoConta.Enabled = !espelho.IndicadorContaFixa;
                this.txtCodigoConta.Text = espelho.CodigoConta;
                this.txtDescricaoConta.Text = espelho.Descricao;
                // All twelve boxes are cleared first, so a period this account has no row for does
                // not keep the previous account's value.
                LimparCamposValor();

                // The code is trimmed before comparison, so padding from the stored account number
                // does not stop "f", "g" or "h" from matching.
                string codigoConta = espelho.CodigoConta.Trim();
                // The three box sets share one position in each group box, and only one set is
                // made visible. "f" uses the integer boxes, "g" and "h" use the eight-decimal
                // boxes, and the rest use the two-decimal boxes.
                if (codigoConta == "f")
                {
                    HabilitarCampos(false);
                    HabilitarCamposPorcentagem(false);
                    HabilitarCamposNumerico(true);
                    PreencherCamposNumerico(espelho.ListInformacoesFinanceirasExercicioSocialEspelho);
                }
                else if (codigoConta == "g" || codigoConta == "h")
                {
                    HabilitarCampos(false);
                    HabilitarCamposPorcentagem(true);
                    HabilitarCamposNumerico(false);
                    PreencherCamposPorcentagem(espelho.ListInformacoesFinanceirasExercicioSocialEspelho);
                }
                else
                {
                    // Only the document type picks between "i" and "j". Codes "f", "g" and "h" are
                    // handled the same for both types.
                    bool documentoNovo = _documento.CodigoTipoDocumento == Torvazo.Formularios.Entidades.TipoDocumento.FormularioReferenciaNovo.GetHashCode();
                    // The no-value account shows no boxes at all, and which code that is depends
                    // on the document type.
                    bool contaSemValor = (codigoConta == "i" && !documentoNovo) || (codigoConta == "j" && documentoNovo);
                    // The no-value account has its boxes hidden and cleared, so a save through
                    // BotaoSalvarClick reads empty boxes and writes each of its periods as 0.
                    if (contaSemValor)
                    {
                        HabilitarCampos(false);
                        HabilitarCamposPorcentagem(false);
                        HabilitarCamposNumerico(false);
                    }
                    else
                    {
                        HabilitarCampos(true);
                        HabilitarCamposPorcentagem(false);
                        HabilitarCamposNumerico(false);
                        // The two-decimal set fills only the periods whose exercise numbers match
                        // the four indices. Boxes of missing periods stay empty from
                        // LimparCamposValor.
                        PreencherCampos(espelho.ListInformacoesFinanceirasExercicioSocialEspelho);
                    }
                }
            }

            // This runs after every selection because the steps above re-enable the description
            // box.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                Desabilita_Campos();
            }
        }

        /// <summary>
        /// Puts each period value into the box of the period with the same exercise number. Rows
        /// with other exercise numbers are ignored.
        /// </summary>
        private void PreencherCampos(List<InformacoesFinanceirasExercicioSocialEspelho> lista)
        {
            foreach (InformacoesFinanceirasExercicioSocialEspelho exercicio in lista)
            {
                // The decimal value is first turned into comma text by VerificarZerosDecimal, for
                // example 1500 into "1500,00", and then passed to FormatarMilharesCampoNumerico.
                string valor = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(VerificarZerosDecimal(exercicio.Valor.ToString()));
                // The else-if chain puts each row into at most one box, checked in the order
                // interim, last, penultimate, antepenultimate.
                if (exercicio.NumeroExercicioSocial == _indiceEmCursoES)
                    this.mtxtValorTrimestre.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indiceUltimoES)
                    this.mtxtValorUltimoExercicio.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indicePenultimoES)
                    this.mtxtValorPenultimoExercicio.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indiceAntepenultimoES)
                    this.mtxtValorAntepenultimoExercicio.Text = valor;
            }
        }

        /// <summary>
        /// Same period matching as PreencherCampos, but writes the eight-decimal boxes through
        /// VerificarZerosPorcentagem.
        /// </summary>
        private void PreencherCamposPorcentagem(List<InformacoesFinanceirasExercicioSocialEspelho> lista)
        {
            foreach (InformacoesFinanceirasExercicioSocialEspelho exercicio in lista)
            {
                // For 0.125 the text passed on is "0,12500000", and for zero it is "0".
                string valor = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(VerificarZerosPorcentagem(exercicio.Valor.ToString()));
                if (exercicio.NumeroExercicioSocial == _indiceEmCursoES)
                    this.mtxtValorTrimestrePorcentagem.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indiceUltimoES)
                    this.mtxtValorUltimoExercicioPorcentagem.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indicePenultimoES)
                    this.mtxtValorPenultimoExercicioPorcentagem.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indiceAntepenultimoES)
                    this.mtxtValorAntepenultimoExercicioPorcentagem.Text = valor;
            }
        }

        /// <summary>
        /// Same period matching as PreencherCampos, but writes the integer boxes through
        /// VerificarZerosInteiros.
        /// </summary>
        private void PreencherCamposNumerico(List<InformacoesFinanceirasExercicioSocialEspelho> lista)
        {
            foreach (InformacoesFinanceirasExercicioSocialEspelho exercicio in lista)
            {
                // For 42 the text passed on is "42", and for zero it is "0".
                string valor = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(VerificarZerosInteiros(exercicio.Valor.ToString()));
                if (exercicio.NumeroExercicioSocial == _indiceEmCursoES)
                    this.mtxtValorTrimestreNumerico.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indiceUltimoES)
                    this.mtxtValorUltimoExercicioNumerico.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indicePenultimoES)
                    this.mtxtValorPenultimoExercicioNumerico.Text = valor;
                else if (exercicio.NumeroExercicioSocial == _indiceAntepenultimoES)
                    this.mtxtValorAntepenultimoExercicioNumerico.Text = valor;
            }
        }

        /// <summary>
        /// Sets Enabled on all three box sets of the interim period at once, so a disabled period
        /// stays disabled whichever set is visible.
        /// </summary>
        private void EnableTxtValoresTrimestre(bool value)
        {
            this.mtxtValorTrimestre.Enabled = value;
            this.mtxtValorTrimestreNumerico.Enabled = value;
            this.mtxtValorTrimestrePorcentagem.Enabled = value;
        }

        /// <summary>
        /// Same as the interim version, for the last fiscal year's three boxes.
        /// </summary>
        private void EnableTxtValoresUltimo(bool value)
        {
            this.mtxtValorUltimoExercicio.Enabled = value;
            this.mtxtValorUltimoExercicioPorcentagem.Enabled = value;
            this.mtxtValorUltimoExercicioNumerico.Enabled = value;
        }

        /// <summary>
        /// Same as the interim version, for the penultimate year's three boxes.
        /// </summary>
        private void EnableTxtValoresPenultimo(bool value)
        {
            this.mtxtValorPenultimoExercicioNumerico.Enabled = value;
            this.mtxtValorPenultimoExercicioPorcentagem.Enabled = value;
            this.mtxtValorPenultimoExercicio.Enabled = value;
        }

        /// <summary>
        /// Same as the interim version, for the antepenultimate year's three boxes.
        /// </summary>
        private void EnableTxtValoresAntepenultimo(bool value)
        {
            this.mtxtValorAntepenultimoExercicio.Enabled = value;
            this.mtxtValorAntepenultimoExercicioNumerico.Enabled = value;
            this.mtxtValorAntepenultimoExercicioPorcentagem.Enabled = value;
        }

        /// <summary>
        /// Toggles visibility, not Enabled. Enabling per period is done by the EnableTxtValores
        /// methods.
        /// </summary>
        private void HabilitarCampos(bool opcao)
        {
            this.mtxtValorTrimestre.Visible = opcao;
            this.mtxtValorUltimoExercicio.Visible = opcao;
            this.mtxtValorPenultimoExercicio.Visible = opcao;
            this.mtxtValorAntepenultimoExercicio.Visible = opcao;
        }

        /// <summary>
        /// Visibility of the eight-decimal set. SelecionarCampo makes sure at most one set is
        /// visible.
        /// </summary>
        private void HabilitarCamposPorcentagem(bool opcao)
        {
            this.mtxtValorTrimestrePorcentagem.Visible = opcao;
            this.mtxtValorUltimoExercicioPorcentagem.Visible = opcao;
            this.mtxtValorPenultimoExercicioPorcentagem.Visible = opcao;
            this.mtxtValorAntepenultimoExercicioPorcentagem.Visible = opcao;
        }

        /// <summary>
        /// Visibility of the integer set, which is shown only for account "f".
        /// </summary>
        private void HabilitarCamposNumerico(bool opcao)
        {
            this.mtxtValorTrimestreNumerico.Visible = opcao;
            this.mtxtValorUltimoExercicioNumerico.Visible = opcao;
            this.mtxtValorPenultimoExercicioNumerico.Visible = opcao;
            this.mtxtValorAntepenultimoExercicioNumerico.Visible = opcao;
        }

        /// <summary>
        /// Clears every box of every set, visible or not. An empty box is later read as zero by the
        /// grid save path.
        /// </summary>
        private void LimparCamposValor()
        {
            this.mtxtValorTrimestre.Text = string.Empty;
            this.mtxtValorTrimestrePorcentagem.Text = string.Empty;
            this.mtxtValorTrimestreNumerico.Text = string.Empty;
            this.mtxtValorUltimoExercicio.Text = string.Empty;
            this.mtxtValorUltimoExercicioPorcentagem.Text = string.Empty;
            this.mtxtValorUltimoExercicioNumerico.Text = string.Empty;
            this.mtxtValorPenultimoExercicio.Text = string.Empty;
            this.mtxtValorPenultimoExercicioPorcentagem.Text = string.Empty;
            this.mtxtValorPenultimoExercicioNumerico.Text = string.Empty;
            this.mtxtValorAntepenultimoExercicio.Text = string.Empty;
            this.mtxtValorAntepenultimoExercicioPorcentagem.Text = string.Empty;
            this.mtxtValorAntepenultimoExercicioNumerico.Text = string.Empty;
        }

        private void ConfigurarControles()
        {
            // Built once per Load. bttSalvar_Click does not call ConfigurarControles, so the
            // caption does not change after a save.
            string escalaMoeda = EscalaMoeda();
            this.lblMoedaAntepenultimoExercicio.Text = escalaMoeda;
            this.lblMoedaPenultimoExercicio.Text = escalaMoeda;
            this.lblMoedaUltimoExercicio.Text = escalaMoeda;
            this.lblMoedaTrimestre.Text = escalaMoeda;

            // Loads the titles for this document type and its versions. RetornarResource below
            // looks them up, so this call must come first.
            ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo);

            // Each control's designer Tag, such as "8" for the account label, picks its title. The
            // designer Text is only a key that this loop replaces.
            Control[] controlesTraduzidos = new Control[]
            {
                this.lblCodigoConta,
                this.lblDescricaoConta,
                this.lblValorAntepenultimoExercicio,
                this.lblValorPenultimoExercicio,
                this.lblValorUltimoExercicio,
                this.lblAntepenultimoExercicio,
                this.lblPenultimoExercicio,
                this.lblUltimoExercicio,
                this.bttSalvar,
                this.lblTrimestre,
                this.lblValorTrimestre,
                this.lblInformacaoFinanceira
            };

            foreach (Control controle in controlesTraduzidos)
            {
                // The lookup key combines the document type, the group and quadro order selected
                // in the MDI tree, and the control's Tag. A control without a Tag would throw
                // here.
                Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo titulo = RetornarResource(Torvazo.Formularios.Utilidades.Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()));
                // The short literal becomes the visible text, and the complete literal becomes the
                // tooltip.
                controle.Text = titulo.TituloLiteral.DescricaoLiteral;
                ControleToolTip.SetToolTip(controle, titulo.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Runs in Load and after every successful save. The group box moves happen only on the
        /// first call.
        /// </summary>
        private void ConfiguraGrid()
        {
            // The column keys used below are property names of InformacoesFinanceirasEspelho, so
            // renaming a property breaks the header and visibility lookups.
            this.dgvInformacoesFinanceiras.DataGridDataSource = _informacoesFinanceirasEspelhoList;
            Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
            Dictionary<string, string> nomesColunas = new Dictionary<string, string>();

            // Code and description are always shown, while each value column depends on its
            // period's date box.
            visibilidadeColunas.Add("CodigoConta", true);
            // Headers reuse the translated label texts, so ConfigurarControles must run before
            // this method.
            nomesColunas.Add("CodigoConta", this.lblCodigoConta.Text);
            visibilidadeColunas.Add("Descricao", true);
            nomesColunas.Add("Descricao", this.lblDescricaoConta.Text);

            // With no interim date, its 150-pixel group box is hidden and the three year boxes
            // move left by that width. For example, groupBox2 moves from X 530 to 380.
            int deslocamento = 0;
            // Slashes and underscores from the date mask are removed before testing whether a date
            // is present.
            if (string.IsNullOrEmpty(this.mtxtDataTerminoTrimestre.Text.Replace("/", "").Replace("_", "").Trim()))
            {
                visibilidadeColunas.Add("ValorEmCurso", false);
                deslocamento = 150;
                this.groupBox1.Visible = false;
            }
            else
            {
                visibilidadeColunas.Add("ValorEmCurso", true);
                this.groupBox1.Visible = true;
            }
            // Each value column is headed by the end date of its period.
            nomesColunas.Add("ValorEmCurso", this.mtxtDataTerminoTrimestre.Text);

            if (string.IsNullOrEmpty(this.mtxtDataUltimoExercicio.Text.Replace("/", "").Replace("_", "").Trim()))
            {
                visibilidadeColunas.Add("ValorUltimo", false);
                this.groupBox2.Visible = false;
            }
            else if (!_tamanhoDescontado)
            {
                visibilidadeColunas.Add("ValorUltimo", true);
                this.groupBox2.Visible = true;
                // Moves by the interim box's width only when that box is hidden. For example,
                // groupBox3 goes from X 684 to 534 and groupBox4 from 840 to 690.
                this.groupBox2.Location = new System.Drawing.Point(this.groupBox2.Location.X - deslocamento, this.groupBox2.Location.Y);
            }
            // A missing year still gets a header entry, holding the empty mask text, while its
            // visibility entry is false.
            nomesColunas.Add("ValorUltimo", this.mtxtDataUltimoExercicio.Text);

            if (string.IsNullOrEmpty(this.mtxtDataPenultimoExercicio.Text.Replace("/", "").Replace("_", "").Trim()))
            {
                visibilidadeColunas.Add("ValorPenultimo", false);
                this.groupBox3.Visible = false;
            }
            else if (!_tamanhoDescontado)
            {
                visibilidadeColunas.Add("ValorPenultimo", true);
                this.groupBox3.Visible = true;
                // On later calls a present year adds no visibility entry and its group box keeps
                // its current place and visibility.
                this.groupBox3.Location = new System.Drawing.Point(this.groupBox3.Location.X - deslocamento, this.groupBox3.Location.Y);
            }
            nomesColunas.Add("ValorPenultimo", this.mtxtDataPenultimoExercicio.Text);

            if (string.IsNullOrEmpty(this.mtxtDataAntepenultimoExercicio.Text.Replace("/", "").Replace("_", "").Trim()))
            {
                visibilidadeColunas.Add("ValorAntepenultimo", false);
                this.groupBox4.Visible = false;
            }
            else if (!_tamanhoDescontado)
            {
                visibilidadeColunas.Add("ValorAntepenultimo", true);
                this.groupBox4.Visible = true;
                this.groupBox4.Location = new System.Drawing.Point(this.groupBox4.Location.X - deslocamento, this.groupBox4.Location.Y);
            }
            nomesColunas.Add("ValorAntepenultimo", this.mtxtDataAntepenultimoExercicio.Text);

            // The fixed-account flag rides along in each mirror row for SelecionarCampo but is
            // never shown.
            visibilidadeColunas.Add("IndicadorContaFixa", false);

            // Starting at column 2 skips code and description, so only the value columns are
            // right-aligned. This relies on those two coming first.
            for (int coluna = 2; coluna < this.dgvInformacoesFinanceiras.DataGridView.Columns.Count; coluna++)
            {
                this.dgvInformacoesFinanceiras.DataGridView.Columns[coluna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // Headers are the translated label texts and the period end dates set earlier.
            this.dgvInformacoesFinanceiras.NomearColunas(nomesColunas);
            this.dgvInformacoesFinanceiras.AjustarVisibilidadeColunas(visibilidadeColunas);
            // Rows cannot be deleted from the grid. The clear button goes through
            // BotaoExcluirClick, which blanks values instead.
            this.dgvInformacoesFinanceiras.HabilitarExclusao(false);
            this.dgvInformacoesFinanceiras.AjustarVisibilidadeBotoes(true, true, false);
            // Marks the one-time layout shift as done.
            _tamanhoDescontado = true;
        }

        /// <summary>
        /// Grid text for one cell, following the same account-code rules as the detail boxes. The
        /// account with no values gets an empty cell. Before the thousands formatting, 1234.5 on a
        /// two-decimal account gives "1.234,50" under a comma-decimal culture.
        /// </summary>
        private string FormatarValorEspelho(string codigoConta, decimal valor, string codigoContaSemValor)
        {
            // The caller passes "i" or "j" depending on the document type, so only that account
            // gets blank cells.
            if (codigoConta == codigoContaSemValor)
                return string.Empty;
            // Integer accounts go through the same trimming as their detail boxes, so 42 shows as
            // "42".
            if (codigoConta == "f")
                return Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(VerificarZerosInteiros(valor.ToString()));
            // Eight decimals with group separators: 0.125 becomes "0,12500000" under a
            // comma-decimal culture.
            if (codigoConta == "g" || codigoConta == "h")
                return Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(valor.ToString("#,##0.00000000"));
            // Rounds to two places, so 1234.567 becomes "1.234,57" under a comma-decimal culture.
            return Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(valor.ToString("#,##0.00"));
        }

        /// <summary>
        /// The reference form type marks "i" as the account without values.
        /// </summary>
        private void CarregarEntidadesEspelho()
        {
            CarregarEspelhos("i");
        }

        /// <summary>
        /// Any other document type marks "j" as the account without values.
        /// </summary>
        private void CarregarEntidadesEspelhoNovoFRE()
        {
            CarregarEspelhos("j");
        }

        /// <summary>
        /// Groups the stored rows into one grid row per account. A new grid row starts whenever the
        /// account code or the description differs from the previous row, so rows of one account
        /// must arrive together. Each entity is kept in Info so later edits can be written back to
        /// it.
        /// </summary>
        private void CarregarEspelhos(string codigoContaSemValor)
        {
            InformacoesFinanceirasEspelho espelho = null;
            List<InformacoesFinanceirasExercicioSocialEspelho> exercicios = null;
            // Starting from empty strings makes the first entity always open a new row.
            string codigoContaAnterior = "";
            string descricaoContaAnterior = "";
            // Replaced on every call. _linhaSelecionada is not reset, so the same position stays
            // selected after a reload.
            _informacoesFinanceirasEspelhoList = new List<InformacoesFinanceirasEspelho>();

            // Listar decides the grid order. A code and description that come back apart produce
            // two separate rows.
            foreach (Torvazo.Formularios.Entidades.InformacoesFinanceiras informacao in _informacoesFinanceirasGerenciador.Listar())
            {
                // Raw values are compared here. Only SelecionarCampo and the save path trim the
                // code.
                string codigoConta = informacao.DetalhePlanoConta.PlanoConta.NumeroConta;
                string descricaoConta = informacao.DetalhePlanoConta.DescricaoConta;
                // The description takes part in the test, so one account code with two different
                // descriptions becomes two grid rows.
                if (codigoConta != codigoContaAnterior || descricaoConta != descricaoContaAnterior)
                {
                    // When the next account begins, the periods gathered so far are attached and
                    // the finished account is added to the list.
                    if (espelho != null)
                    {
                        espelho.ListInformacoesFinanceirasExercicioSocialEspelho = exercicios;
                        _informacoesFinanceirasEspelhoList.Add(espelho);
                    }
                    espelho = new InformacoesFinanceirasEspelho();
                    espelho.CodigoConta = informacao.DetalhePlanoConta.PlanoConta.NumeroConta;
                    espelho.Descricao = informacao.DetalhePlanoConta.DescricaoConta;
                    espelho.IndicadorContaFixa = informacao.DetalhePlanoConta.PlanoConta.IndicadorContaFixa;
                    exercicios = new List<InformacoesFinanceirasExercicioSocialEspelho>();
                    codigoContaAnterior = codigoConta;
                    descricaoContaAnterior = descricaoConta;
                }

                // One period object per stored entity. SelecionarCampo and BotaoSalvarClick match
                // it to a box by NumeroExercicioSocial.
                InformacoesFinanceirasExercicioSocialEspelho exercicio = new InformacoesFinanceirasExercicioSocialEspelho();
                exercicio.NumeroExercicioSocial = informacao.DatasExerciciosSociais.NumeroExercicioSocial;
                exercicio.Valor = informacao.ValorConta;
                // Keeps a reference to the stored entity, not a value. BotaoSalvarClick changes
                // this same object and queues it.
                exercicio.Info = informacao;

                // Each period fills only the grid column whose exercise number matches. A period
                // index of -1 matches nothing.
                int numeroExercicio = informacao.DatasExerciciosSociais.NumeroExercicioSocial;
                // These are separate ifs, not else-ifs. An entity whose year matches no index
                // still joins the row's period list without filling a cell.
                if (_indiceEmCursoES == numeroExercicio)
                    espelho.ValorEmCurso = FormatarValorEspelho(codigoConta, informacao.ValorConta, codigoContaSemValor);
                if (_indiceUltimoES == numeroExercicio)
                    espelho.ValorUltimo = FormatarValorEspelho(codigoConta, informacao.ValorConta, codigoContaSemValor);
                if (_indicePenultimoES == numeroExercicio)
                    espelho.ValorPenultimo = FormatarValorEspelho(codigoConta, informacao.ValorConta, codigoContaSemValor);
                if (_indiceAntepenultimoES == numeroExercicio)
                    espelho.ValorAntepenultimo = FormatarValorEspelho(codigoConta, informacao.ValorConta, codigoContaSemValor);

                // Added after the grid cells are set, so every entity of the account ends up in
                // the row's list, in Listar order.
                exercicios.Add(exercicio);
            }
            // The last account has no next account to finish it, so it is attached and added here.
            if (espelho != null)
            {
                espelho.ListInformacoesFinanceirasExercicioSocialEspelho = exercicios;
                _informacoesFinanceirasEspelhoList.Add(espelho);
            }
        }

        /// <summary>
        /// Produces the shortest text for an integer-type account. Zero yields "0".
        /// </summary>
        private string VerificarZerosInteiros(string valor)
        {
            string resultado;
            // The string came from decimal.ToString under the current culture and is read back
            // under that culture, so it converts back to the same value.
            if (Convert.ToDecimal(valor) == decimal.Zero)
            {
                resultado = "0";
            }
            else
            {
                // Eight fixed decimals give a known tail to trim. For 42 the text starts as
                // "42,00000000".
                resultado = Convert.ToDecimal(valor).ToString("0.00000000");
                // Strips trailing zeros and then a bare trailing comma, so "42,0000" becomes "42".
                // The value is first written with eight decimals (a whole number read back from the
                // database has none), so the trimming always finds a comma decimal part.
                while (resultado[resultado.Length - 1] == '0')
                {
                    resultado = resultado.Substring(0, resultado.Length - 1);
                }
                if (resultado[resultado.Length - 1] == ',')
                {
                    resultado = resultado.Substring(0, resultado.Length - 1);
                }
            }
            return resultado;
        }

        private string VerificarZerosPorcentagem(string valor)
        {
            string resultado;
            // Zero returns "0" rather than the eight-place form that any other whole number gets.
            if (Convert.ToDecimal(valor) == decimal.Zero)
            {
                resultado = "0";
            }
            else
            {
                // For 3 this gives "3,00000000". The strip leaves "3," and the padding below
                // brings it back to "3,00000000".
                resultado = Convert.ToDecimal(valor).ToString("0.00000000");
                // Trailing zeros are stripped first so the padding below starts from the last
                // significant digit.
                while (resultado[resultado.Length - 1] == '0')
                {
                    resultado = resultado.Substring(0, resultado.Length - 1);
                }
                // Pads with zeros until eight digits follow the comma. For "0,1250" the stripped
                // text "0,125" becomes "0,12500000". A zero value returns "0" without padding.
                while (resultado.Length - resultado.IndexOf(",") <= 8)
                {
                    resultado += "0";
                }
            }
            return resultado;
        }

        private string VerificarZerosDecimal(string valor)
        {
            string resultado;
            // A zero value returns the two-decimal form used as the boxes' designer text.
            if (Convert.ToDecimal(valor) == decimal.Zero)
            {
                resultado = "0,00";
            }
            else
            {
                // For 1234.567 the text is "1234,56700000", which strips to "1234,567". Four
                // characters already follow the comma, so no padding is added and three decimals
                // remain.
                resultado = Convert.ToDecimal(valor).ToString("0.00000000");
                while (resultado[resultado.Length - 1] == '0')
                {
                    resultado = resultado.Substring(0, resultado.Length - 1);
                }
                // Pads to exactly two digits after the comma. For "1500,0000" the strip leaves
                // "1500,", and two zeros then give "1500,00". A zero value returns "0,00".
                while (resultado.Length - resultado.IndexOf(",") <= 2)
                {
                    resultado += "0";
                }
            }
            return resultado;
        }

        /// <summary>
        /// Locks every input and the grid buttons.
        /// </summary>
        private void Desabilita_Campos()
        {
            // The combo and the description box are locked with the values, so the type and any
            // descriptions cannot change after delivery.
            this.cmbInformacaoFinanceira.Enabled = false;
            this.txtCodigoConta.Enabled = false;
            this.txtDescricaoConta.Enabled = false;
            this.mtxtDataTerminoTrimestre.Enabled = false;
            EnableTxtValoresTrimestre(false);
            this.mtxtDataUltimoExercicio.Enabled = false;
            EnableTxtValoresUltimo(false);
            this.mtxtDataPenultimoExercicio.Enabled = false;
            EnableTxtValoresPenultimo(false);
            EnableTxtValoresAntepenultimo(false);
            this.mtxtValorAntepenultimoExercicio.Enabled = false;
            // Passes true to the grid so its row buttons stop accepting clicks.
            this.dgvInformacoesFinanceiras.DesabilitarBotoes(true);
            this.bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Writes the queued entity changes first, then the reference form data that carries the
        /// information type.
        /// </summary>
        public void Salvar()
        {
            // Writes every entity queued through AdicionarListaAlteracao. The grid save path
            // queues every period of a row, changed or not.
            _informacoesFinanceirasGerenciador.AtualizarLista();
            // Runs after the account values, so a failure in the values skips the type and is
            // reported by bttSalvar_Click.
            _referenciaGerenciador.Salvar();
        }

        /// <summary>
        /// Has no body, so calling it does nothing. Rows are cleared through BotaoExcluirClick
        /// instead.
        /// </summary>
        public void Excluir()
        {
        }

        /// <summary>
        /// Has no body, so calling it does nothing.
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Has no body. Checking happens per box in ValidarCampoValor and in the combo's Leave
        /// handler.
        /// </summary>
        public void Validar()
        {
        }

        /// <summary>
        /// Read by bttSalvar_Click to skip saving when nothing is pending.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Loading mode ends only here, once the form is displayed. The change flag is reset again
        /// for anything raised while showing.
        /// </summary>
        private void FormularioInformacaoFinanceira_Shown(object sender, EventArgs e)
        {
            // Handlers that fired while the form was first painted do not count as edits.
            this.dgvInformacoesFinanceiras.EstaCarregando = false;
            _houveAlteracao = false;
        }

        /// <summary>
        /// Clearing a row blanks the description when it is editable and empties the value boxes,
        /// then saves through the grid save path, which stores empty boxes as zero. SelecionarCampo
        /// then refills the boxes from the updated row.
        /// </summary>
        private void dgvInformacoesFinanceiras_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The box is disabled for fixed accounts and after delivery, so those descriptions are
            // kept.
            if (this.txtDescricaoConta.Enabled)
            {
                this.txtDescricaoConta.Text = "";
            }
            LimparCamposValor();
            // Runs the same write-back as the grid save button, so the change flag is set and
            // every period is queued with value 0.
            dgvInformacoesFinanceiras_BotaoSalvarClick(sender, e);
            // Refills the boxes from the row just updated: each period now shows its zero form,
            // such as "0,00" on a two-decimal account.
            SelecionarCampo();
            // Redraws the grid so the cells show the zero values.
            this.dgvInformacoesFinanceiras.Refresh();
        }

        /// <summary>
        /// Has no body, so the grid's add button does nothing here. Rows come only from the stored
        /// data.
        /// </summary>
        private void dgvInformacoesFinanceiras_BotaoIncluirClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the detail boxes of the selected row back into every period entity of that
        /// account and queues each entity with the manager. Requires _linhaSelecionada to point at
        /// a row. The change flag is set even when no value differs. Selecting another row refills
        /// the boxes from the grid data, so box values reach the entities through this method.
        /// </summary>
        private void dgvInformacoesFinanceiras_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Throws ArgumentOutOfRangeException when _linhaSelecionada is -1, which happens when
            // the list is empty.
            InformacoesFinanceirasEspelho espelho = _informacoesFinanceirasEspelhoList[_linhaSelecionada];
            foreach (InformacoesFinanceirasExercicioSocialEspelho exercicio in espelho.ListInformacoesFinanceirasExercicioSocialEspelho)
            {
                Torvazo.Formularios.Entidades.InformacoesFinanceiras informacao = exercicio.Info;
                // Every period entity of the account gets the same description, as does the mirror
                // row.
                informacao.DescricaoConta = this.txtDescricaoConta.Text;
                espelho.Descricao = this.txtDescricaoConta.Text;

                // Picks the box set by the same code rules as SelecionarCampo, so it reads the set
                // that is visible.
                string codigoConta = espelho.CodigoConta.Trim();
                string valorUltimo;
                string valorPenultimo;
                string valorAntepenultimo;
                string valorTrimestre;
                if (codigoConta == "f")
                {
                    valorAntepenultimo = this.mtxtValorAntepenultimoExercicioNumerico.Text;
                    valorPenultimo = this.mtxtValorPenultimoExercicioNumerico.Text;
                    valorUltimo = this.mtxtValorUltimoExercicioNumerico.Text;
                    valorTrimestre = this.mtxtValorTrimestreNumerico.Text;
                }
                else if (codigoConta == "g" || codigoConta == "h")
                {
                    valorAntepenultimo = this.mtxtValorAntepenultimoExercicioPorcentagem.Text;
                    valorPenultimo = this.mtxtValorPenultimoExercicioPorcentagem.Text;
                    valorUltimo = this.mtxtValorUltimoExercicioPorcentagem.Text;
                    valorTrimestre = this.mtxtValorTrimestrePorcentagem.Text;
                }
                else
                {
                    valorAntepenultimo = this.mtxtValorAntepenultimoExercicio.Text;
                    valorPenultimo = this.mtxtValorPenultimoExercicio.Text;
                    valorUltimo = this.mtxtValorUltimoExercicio.Text;
                    valorTrimestre = this.mtxtValorTrimestre.Text;
                }

                // The checks run antepenultimate first, but each exercise number matches at most
                // one index, so the order does not change the result.
                if (exercicio.NumeroExercicioSocial == _indiceAntepenultimoES)
                {
                    // An empty box is stored as zero, since Convert.ToDecimal throws on an empty
                    // string.
                    if (string.IsNullOrEmpty(valorAntepenultimo))
                        valorAntepenultimo = "0";
                    // Convert.ToDecimal reads the current culture and accepts group separators, so
                    // "1.234,50" becomes 1234.50 under a comma-decimal culture. Text that is not a
                    // number throws FormatException here.
                    informacao.ValorConta = Convert.ToDecimal(valorAntepenultimo);
                    // Keeps the mirror period equal to the entity, so choosing this row again
                    // shows the edited value.
                    exercicio.Valor = Convert.ToDecimal(valorAntepenultimo);
                    // The grid cell is built from the box text as typed, not from
                    // FormatarValorEspelho.
                    espelho.ValorAntepenultimo = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(valorAntepenultimo);
                }
                else if (exercicio.NumeroExercicioSocial == _indicePenultimoES)
                {
                    if (string.IsNullOrEmpty(valorPenultimo))
                        valorPenultimo = "0";
                    informacao.ValorConta = Convert.ToDecimal(valorPenultimo);
                    exercicio.Valor = Convert.ToDecimal(valorPenultimo);
                    espelho.ValorPenultimo = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(valorPenultimo);
                }
                else if (exercicio.NumeroExercicioSocial == _indiceUltimoES)
                {
                    if (string.IsNullOrEmpty(valorUltimo))
                        valorUltimo = "0";
                    informacao.ValorConta = Convert.ToDecimal(valorUltimo);
                    exercicio.Valor = Convert.ToDecimal(valorUltimo);
                    espelho.ValorUltimo = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(valorUltimo);
                }
                else if (exercicio.NumeroExercicioSocial == _indiceEmCursoES)
                {
                    if (string.IsNullOrEmpty(valorTrimestre))
                        valorTrimestre = "0";
                    informacao.ValorConta = Convert.ToDecimal(valorTrimestre);
                    exercicio.Valor = Convert.ToDecimal(valorTrimestre);
                    espelho.ValorEmCurso = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(valorTrimestre);
                }

                // Queues the entity with the manager. Salvar writes it only when the main save
                // runs.
                _informacoesFinanceirasGerenciador.AdicionarListaAlteracao(informacao);
            }
            // Set after the loop, even for a row with no periods.
            _houveAlteracao = true;
        }

        /// <summary>
        /// Runs when a two- or eight-decimal box loses focus. An empty box is written back as "0".
        /// An invalid value clears the box, while a length error keeps the text, and both show the
        /// translated message beside the box.
        /// </summary>
        private void ValidarCampoValor(Torvazo.Formularios.Apresentacao.Controles.TextBoxValor campo)
        {
            // The Leave handlers check this too. This check also covers any direct call made while
            // loading.
            if (_carregamentoInicial)
                return;

            // The earlier error is cleared first, so a corrected value removes the icon.
            ProvedorErro.SetError(campo, string.Empty);
            // Any exception from the conversion, the manager or the box's own Validar goes to one
            // of the catches below, so focus changes never crash the form.
            try
            {
                // An emptied box becomes "0" on screen, and that zero is what gets checked and
                // later saved.
                if (string.IsNullOrEmpty(campo.Text))
                {
                    campo.Text = "0";
                }
                // The manager checks the value; its exception types match the catches below.
                // Conversion uses the current culture, as in the save path.
                _informacoesFinanceirasGerenciador.AtribuirValorConta(Convert.ToDecimal(campo.Text));
                // The box runs its own check after the manager accepts the value.
                campo.Validar(true);
                // Set only when every check passes, so a rejected value does not mark the form as
                // changed.
                _houveAlteracao = true;
            }
            catch (Torvazo.Formularios.Excecoes.ValorInvalidoExcecao ex)
            {
                // Clearing the box means that a save before any correction stores this period as
                // 0.
                campo.Text = string.Empty;
                ProvedorErro.SetError(campo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Torvazo.Formularios.Excecoes.TamanhoInvalidoExcecao ex)
            {
                // The text stays so the user can shorten it. The error icon shows the translated
                // message.
                ProvedorErro.SetError(campo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                // For example, text that is not a number makes Convert.ToDecimal throw
                // FormatException, and its message is shown as is, untranslated.
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// The same handler serves the two-decimal and eight-decimal antepenultimate boxes, since
        /// both are TextBoxValor.
        /// </summary>
        private void mtxtValorAntepenultimoExercicio_Leave(object sender, EventArgs e)
        {
            if (!_carregamentoInicial)
                ValidarCampoValor((Torvazo.Formularios.Apresentacao.Controles.TextBoxValor)sender);
        }

        private void mtxtValorPenultimoExercicio_Leave(object sender, EventArgs e)
        {
            if (!_carregamentoInicial)
                ValidarCampoValor((Torvazo.Formularios.Apresentacao.Controles.TextBoxValor)sender);
        }

        private void mtxtValorUltimoExercicio_Leave(object sender, EventArgs e)
        {
            if (!_carregamentoInicial)
                ValidarCampoValor((Torvazo.Formularios.Apresentacao.Controles.TextBoxValor)sender);
        }

        private void mtxtValorTrimestre_Leave(object sender, EventArgs e)
        {
            if (!_carregamentoInicial)
                ValidarCampoValor((Torvazo.Formularios.Apresentacao.Controles.TextBoxValor)sender);
        }

        /// <summary>
        /// The integer boxes are no TextBoxValor, so leaving one only sets the change flag; the
        /// eight-decimal boxes share the period handlers above.
        /// </summary>
        private void mtxtValorNumerico_Leave(object sender, EventArgs e)
        {
            // No validation runs for the integer boxes. Their text is converted only in the grid
            // save path.
            if (!_carregamentoInicial)
                _houveAlteracao = true;
        }

        /// <summary>
        /// Works from any row: the open row's boxes are written back first, then every queued
        /// change is saved.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // Without a pending change nothing is saved and only a notice is shown.
            if (!HouveAlteracao)
            {
                Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }

            // Every step below is inside the try, so a failure in the write-back, the save or the
            // reload goes to the error message.
            try
            {
                // Moves the open row's box values into the change list before Salvar runs.
                dgvInformacoesFinanceiras_BotaoSalvarClick(sender, e);
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // The queued values are written first and then the information type.
                Salvar();
                // Reloads the rows after saving so the grid shows the stored values. The same
                // document-type split as in Load picks the account code that has no values.
                if (_documento.CodigoTipoDocumento == Torvazo.Formularios.Entidades.TipoDocumentos.FormularioReferencia.GetHashCode())
                    CarregarEntidadesEspelho();
                else
                    CarregarEntidadesEspelhoNovoFRE();
                // _tamanhoDescontado is already true here, so the group boxes are not shifted a
                // second time.
                ConfiguraGrid();
                // Cleared only after save and reload both succeed. On failure the flag stays set,
                // so another click tries again.
                _houveAlteracao = false;
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // The exception message is used as a translation key, with the exception itself
                // passed along to the error dialog.
                Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        private void cmbInformacaoFinanceira_Leave(object sender, EventArgs e)
        {
            // During Load the combo is filled and selected by code, and none of that is sent to
            // the manager.
            if (_carregamentoInicial)
                return;

            Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao combo = (Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao)sender;
            // A corrected choice clears the earlier error icon before the new value is checked.
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                // The blank entry is a string, so it is mapped to code 0 rather than cast.
                if (combo.SelectedItem != null && !string.IsNullOrEmpty(combo.SelectedItem.ToString()))
                {
                    // Only the domain code is kept. Salvar writes it through the reference
                    // manager.
                    _referenciaGerenciador.AtribuirCodigoTipoInformacaoFinanceira(((Torvazo.Formularios.Entidades.DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao);
                }
                else
                {
                    // Code 0 is sent when the selection is the blank entry or nothing at all.
                    _referenciaGerenciador.AtribuirCodigoTipoInformacaoFinanceira(0);
                }
            }
            catch (Torvazo.Formularios.Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Torvazo.Formularios.Excecoes.TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
            }
        }

        /// <summary>
        /// Fired by the grid when the selected row changes, including the initial selection while
        /// the grid shows EstaCarregando.
        /// </summary>
        private void dgvInformacoesFinanceiras_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Moving between rows only reloads the boxes. The change flag is saved and restored
            // around the reload, so browsing never alters it.
            bool houveAlteracao = _houveAlteracao;
            // Taken straight from the grid. Unsaved box edits of the row left behind are
            // overwritten by the refill below unless the grid save button ran first.
            _linhaSelecionada = this.dgvInformacoesFinanceiras.LinhaSelecionada;
            // Also reapplies visibility and the delivery lock for the newly selected account's
            // code.
            SelecionarCampo();
            _houveAlteracao = houveAlteracao;
        }

        /// <summary>
        /// Necessária para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvInformacoesFinanceiras = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblAntepenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblPenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblUltimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataAntepenultimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataPenultimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataUltimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDescricaoConta = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorUltimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtValorPenultimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtValorAntepenultimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorUltimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblValorPenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblValorAntepenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaPenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaUltimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaAntepenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoConta = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtCodigoConta = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCodigoConta = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblInformacaoFinanceira = new MetroFramework.Controls.MetroLabel();
            this.cmbInformacaoFinanceira = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblMoedaTrimestre = new MetroFramework.Controls.MetroLabel();
            this.lblValorTrimestre = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorTrimestre = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtDataTerminoTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblTrimestre = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorTrimestrePorcentagem = new Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais();
            this.mtxtValorUltimoExercicioPorcentagem = new Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais();
            this.mtxtValorPenultimoExercicioPorcentagem = new Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais();
            this.mtxtValorAntepenultimoExercicioPorcentagem = new Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais();
            this.mtxtValorTrimestreNumerico = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtValorUltimoExercicioNumerico = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtValorPenultimoExercicioNumerico = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtValorAntepenultimoExercicioNumerico = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvInformacoesFinanceiras
            // 
            this.dgvInformacoesFinanceiras.AutoSize = true;
            this.dgvInformacoesFinanceiras.BackColor = System.Drawing.Color.Transparent;
            this.dgvInformacoesFinanceiras.DataGridDataSource = null;
            this.dgvInformacoesFinanceiras.EstaCarregando = false;
            this.dgvInformacoesFinanceiras.Location = new System.Drawing.Point(7, 114);
            this.dgvInformacoesFinanceiras.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvInformacoesFinanceiras.Name = "dgvInformacoesFinanceiras";
            this.dgvInformacoesFinanceiras.Size = new System.Drawing.Size(827, 424);
            this.dgvInformacoesFinanceiras.TabIndex = 11;
            this.dgvInformacoesFinanceiras.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvInformacoesFinanceiras.UseSelectable = true;
            this.dgvInformacoesFinanceiras.BotaoIncluirClick += new System.EventHandler(this.dgvInformacoesFinanceiras_BotaoIncluirClick);
            this.dgvInformacoesFinanceiras.BotaoExcluirClick += new System.EventHandler(this.dgvInformacoesFinanceiras_BotaoExcluirClick);
            this.dgvInformacoesFinanceiras.BotaoSalvarClick += new System.EventHandler(this.dgvInformacoesFinanceiras_BotaoSalvarClick);
            this.dgvInformacoesFinanceiras.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvInformacoesFinanceiras_DataGridRowSelected);
            // 
            // lblAntepenultimoExercicio
            // 
            this.lblAntepenultimoExercicio.AutoSize = true;
            this.lblAntepenultimoExercicio.Location = new System.Drawing.Point(3, 13);
            this.lblAntepenultimoExercicio.Name = "lblAntepenultimoExercicio";
            this.lblAntepenultimoExercicio.Size = new System.Drawing.Size(159, 15);
            this.lblAntepenultimoExercicio.TabIndex = 55;
            this.lblAntepenultimoExercicio.Tag = "4";
            this.lblAntepenultimoExercicio.Text = "ANTEPENULTIMO_EXERCICIO";
            // 
            // lblPenultimoExercicio
            // 
            this.lblPenultimoExercicio.AutoSize = true;
            this.lblPenultimoExercicio.Location = new System.Drawing.Point(6, 13);
            this.lblPenultimoExercicio.Name = "lblPenultimoExercicio";
            this.lblPenultimoExercicio.Size = new System.Drawing.Size(130, 15);
            this.lblPenultimoExercicio.TabIndex = 54;
            this.lblPenultimoExercicio.Tag = "3";
            this.lblPenultimoExercicio.Text = "PENULTIMO_EXERCICIO";
            // 
            // lblUltimoExercicio
            // 
            this.lblUltimoExercicio.AutoSize = true;
            this.lblUltimoExercicio.Location = new System.Drawing.Point(9, 13);
            this.lblUltimoExercicio.Name = "lblUltimoExercicio";
            this.lblUltimoExercicio.Size = new System.Drawing.Size(108, 15);
            this.lblUltimoExercicio.TabIndex = 53;
            this.lblUltimoExercicio.Tag = "2";
            this.lblUltimoExercicio.Text = "ULTIMO_EXERCICIO";
            // 
            // mtxtDataAntepenultimoExercicio
            // 
            this.mtxtDataAntepenultimoExercicio.BackColor = System.Drawing.SystemColors.Control;
            this.mtxtDataAntepenultimoExercicio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataAntepenultimoExercicio.Location = new System.Drawing.Point(7, 30);
            this.mtxtDataAntepenultimoExercicio.Mask = "00/00/0000";
            this.mtxtDataAntepenultimoExercicio.Name = "mtxtDataAntepenultimoExercicio";
            this.mtxtDataAntepenultimoExercicio.ReadOnly = true;
            this.mtxtDataAntepenultimoExercicio.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataAntepenultimoExercicio.TabIndex = 995;
            this.mtxtDataAntepenultimoExercicio.TabStop = false;
            this.mtxtDataAntepenultimoExercicio.ValidatingType = typeof(System.DateTime);
            // 
            // mtxtDataPenultimoExercicio
            // 
            this.mtxtDataPenultimoExercicio.BackColor = System.Drawing.SystemColors.Control;
            this.mtxtDataPenultimoExercicio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataPenultimoExercicio.Location = new System.Drawing.Point(9, 30);
            this.mtxtDataPenultimoExercicio.Mask = "00/00/0000";
            this.mtxtDataPenultimoExercicio.Name = "mtxtDataPenultimoExercicio";
            this.mtxtDataPenultimoExercicio.ReadOnly = true;
            this.mtxtDataPenultimoExercicio.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataPenultimoExercicio.TabIndex = 996;
            this.mtxtDataPenultimoExercicio.TabStop = false;
            this.mtxtDataPenultimoExercicio.ValidatingType = typeof(System.DateTime);
            // 
            // mtxtDataUltimoExercicio
            // 
            this.mtxtDataUltimoExercicio.BackColor = System.Drawing.SystemColors.Control;
            this.mtxtDataUltimoExercicio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataUltimoExercicio.Location = new System.Drawing.Point(9, 30);
            this.mtxtDataUltimoExercicio.Mask = "00/00/0000";
            this.mtxtDataUltimoExercicio.Name = "mtxtDataUltimoExercicio";
            this.mtxtDataUltimoExercicio.ReadOnly = true;
            this.mtxtDataUltimoExercicio.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataUltimoExercicio.TabIndex = 997;
            this.mtxtDataUltimoExercicio.TabStop = false;
            this.mtxtDataUltimoExercicio.ValidatingType = typeof(System.DateTime);
            // 
            // lblDescricaoConta
            // 
            this.lblDescricaoConta.AutoSize = true;
            this.lblDescricaoConta.Location = new System.Drawing.Point(71, 59);
            this.lblDescricaoConta.Name = "lblDescricaoConta";
            this.lblDescricaoConta.Size = new System.Drawing.Size(112, 15);
            this.lblDescricaoConta.TabIndex = 63;
            this.lblDescricaoConta.Tag = "9";
            this.lblDescricaoConta.Text = "DESCRICAO_CONTA";
            this.lblDescricaoConta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtValorUltimoExercicio
            // 
            this.mtxtValorUltimoExercicio.CasasDecimais = 2;
            this.mtxtValorUltimoExercicio.CustomButton.Image = null;
            this.mtxtValorUltimoExercicio.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorUltimoExercicio.CustomButton.Name = "";
            this.mtxtValorUltimoExercicio.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorUltimoExercicio.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorUltimoExercicio.CustomButton.TabIndex = 1;
            this.mtxtValorUltimoExercicio.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorUltimoExercicio.CustomButton.UseSelectable = true;
            this.mtxtValorUltimoExercicio.CustomButton.Visible = false;
            this.mtxtValorUltimoExercicio.Lines = new string[] {
        "0,00"};
            this.mtxtValorUltimoExercicio.Location = new System.Drawing.Point(9, 70);
            this.mtxtValorUltimoExercicio.MaxLength = 23;
            this.mtxtValorUltimoExercicio.Name = "mtxtValorUltimoExercicio";
            this.mtxtValorUltimoExercicio.PasswordChar = '\0';
            this.mtxtValorUltimoExercicio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorUltimoExercicio.SelectedText = "";
            this.mtxtValorUltimoExercicio.SelectionLength = 0;
            this.mtxtValorUltimoExercicio.SelectionStart = 0;
            this.mtxtValorUltimoExercicio.ShortcutsEnabled = true;
            this.mtxtValorUltimoExercicio.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorUltimoExercicio.TabIndex = 6;
            this.mtxtValorUltimoExercicio.Text = "0,00";
            this.mtxtValorUltimoExercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorUltimoExercicio.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Valor;
            this.mtxtValorUltimoExercicio.UseSelectable = true;
            this.mtxtValorUltimoExercicio.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
            this.mtxtValorUltimoExercicio.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorUltimoExercicio.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorUltimoExercicio.Leave += new System.EventHandler(this.mtxtValorUltimoExercicio_Leave);
            // 
            // mtxtValorPenultimoExercicio
            // 
            this.mtxtValorPenultimoExercicio.CasasDecimais = 2;
            this.mtxtValorPenultimoExercicio.CustomButton.Image = null;
            this.mtxtValorPenultimoExercicio.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorPenultimoExercicio.CustomButton.Name = "";
            this.mtxtValorPenultimoExercicio.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorPenultimoExercicio.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorPenultimoExercicio.CustomButton.TabIndex = 1;
            this.mtxtValorPenultimoExercicio.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorPenultimoExercicio.CustomButton.UseSelectable = true;
            this.mtxtValorPenultimoExercicio.CustomButton.Visible = false;
            this.mtxtValorPenultimoExercicio.Lines = new string[] {
        "0,00"};
            this.mtxtValorPenultimoExercicio.Location = new System.Drawing.Point(4, 70);
            this.mtxtValorPenultimoExercicio.MaxLength = 23;
            this.mtxtValorPenultimoExercicio.Name = "mtxtValorPenultimoExercicio";
            this.mtxtValorPenultimoExercicio.PasswordChar = '\0';
            this.mtxtValorPenultimoExercicio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorPenultimoExercicio.SelectedText = "";
            this.mtxtValorPenultimoExercicio.SelectionLength = 0;
            this.mtxtValorPenultimoExercicio.SelectionStart = 0;
            this.mtxtValorPenultimoExercicio.ShortcutsEnabled = true;
            this.mtxtValorPenultimoExercicio.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorPenultimoExercicio.TabIndex = 8;
            this.mtxtValorPenultimoExercicio.Text = "0,00";
            this.mtxtValorPenultimoExercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorPenultimoExercicio.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Valor;
            this.mtxtValorPenultimoExercicio.UseSelectable = true;
            this.mtxtValorPenultimoExercicio.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
            this.mtxtValorPenultimoExercicio.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorPenultimoExercicio.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorPenultimoExercicio.Leave += new System.EventHandler(this.mtxtValorPenultimoExercicio_Leave);
            // 
            // mtxtValorAntepenultimoExercicio
            // 
            this.mtxtValorAntepenultimoExercicio.CasasDecimais = 2;
            this.mtxtValorAntepenultimoExercicio.CustomButton.Image = null;
            this.mtxtValorAntepenultimoExercicio.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorAntepenultimoExercicio.CustomButton.Name = "";
            this.mtxtValorAntepenultimoExercicio.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorAntepenultimoExercicio.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorAntepenultimoExercicio.CustomButton.TabIndex = 1;
            this.mtxtValorAntepenultimoExercicio.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorAntepenultimoExercicio.CustomButton.UseSelectable = true;
            this.mtxtValorAntepenultimoExercicio.CustomButton.Visible = false;
            this.mtxtValorAntepenultimoExercicio.Lines = new string[] {
        "0,00"};
            this.mtxtValorAntepenultimoExercicio.Location = new System.Drawing.Point(7, 70);
            this.mtxtValorAntepenultimoExercicio.MaxLength = 23;
            this.mtxtValorAntepenultimoExercicio.Name = "mtxtValorAntepenultimoExercicio";
            this.mtxtValorAntepenultimoExercicio.PasswordChar = '\0';
            this.mtxtValorAntepenultimoExercicio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorAntepenultimoExercicio.SelectedText = "";
            this.mtxtValorAntepenultimoExercicio.SelectionLength = 0;
            this.mtxtValorAntepenultimoExercicio.SelectionStart = 0;
            this.mtxtValorAntepenultimoExercicio.ShortcutsEnabled = true;
            this.mtxtValorAntepenultimoExercicio.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorAntepenultimoExercicio.TabIndex = 10;
            this.mtxtValorAntepenultimoExercicio.Text = "0,00";
            this.mtxtValorAntepenultimoExercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorAntepenultimoExercicio.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Valor;
            this.mtxtValorAntepenultimoExercicio.UseSelectable = true;
            this.mtxtValorAntepenultimoExercicio.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
            this.mtxtValorAntepenultimoExercicio.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorAntepenultimoExercicio.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorAntepenultimoExercicio.Leave += new System.EventHandler(this.mtxtValorAntepenultimoExercicio_Leave);
            // 
            // lblValorUltimoExercicio
            // 
            this.lblValorUltimoExercicio.AutoSize = true;
            this.lblValorUltimoExercicio.Location = new System.Drawing.Point(6, 54);
            this.lblValorUltimoExercicio.Name = "lblValorUltimoExercicio";
            this.lblValorUltimoExercicio.Size = new System.Drawing.Size(149, 15);
            this.lblValorUltimoExercicio.TabIndex = 0;
            this.lblValorUltimoExercicio.Tag = "5";
            this.lblValorUltimoExercicio.Text = "VALOR_ULTIMO_EXERCICIO";
            // 
            // lblValorPenultimoExercicio
            // 
            this.lblValorPenultimoExercicio.AutoSize = true;
            this.lblValorPenultimoExercicio.Location = new System.Drawing.Point(6, 54);
            this.lblValorPenultimoExercicio.Name = "lblValorPenultimoExercicio";
            this.lblValorPenultimoExercicio.Size = new System.Drawing.Size(171, 15);
            this.lblValorPenultimoExercicio.TabIndex = 0;
            this.lblValorPenultimoExercicio.Tag = "6";
            this.lblValorPenultimoExercicio.Text = "VALOR_PENULTIMO_EXERCICIO";
            // 
            // lblValorAntepenultimoExercicio
            // 
            this.lblValorAntepenultimoExercicio.AutoSize = true;
            this.lblValorAntepenultimoExercicio.Location = new System.Drawing.Point(7, 54);
            this.lblValorAntepenultimoExercicio.Name = "lblValorAntepenultimoExercicio";
            this.lblValorAntepenultimoExercicio.Size = new System.Drawing.Size(200, 15);
            this.lblValorAntepenultimoExercicio.TabIndex = 0;
            this.lblValorAntepenultimoExercicio.Tag = "7";
            this.lblValorAntepenultimoExercicio.Text = "VALOR_ANTEPENULTIMO_EXERCICIO";
            // 
            // lblMoedaPenultimoExercicio
            // 
            this.lblMoedaPenultimoExercicio.AutoSize = true;
            this.lblMoedaPenultimoExercicio.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaPenultimoExercicio.Location = new System.Drawing.Point(67, 53);
            this.lblMoedaPenultimoExercicio.Name = "lblMoedaPenultimoExercicio";
            this.lblMoedaPenultimoExercicio.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaPenultimoExercicio.TabIndex = 70;
            this.lblMoedaPenultimoExercicio.Tag = "";
            this.lblMoedaPenultimoExercicio.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaPenultimoExercicio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMoedaUltimoExercicio
            // 
            this.lblMoedaUltimoExercicio.AutoSize = true;
            this.lblMoedaUltimoExercicio.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaUltimoExercicio.Location = new System.Drawing.Point(72, 54);
            this.lblMoedaUltimoExercicio.Name = "lblMoedaUltimoExercicio";
            this.lblMoedaUltimoExercicio.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaUltimoExercicio.TabIndex = 71;
            this.lblMoedaUltimoExercicio.Tag = "";
            this.lblMoedaUltimoExercicio.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaUltimoExercicio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMoedaAntepenultimoExercicio
            // 
            this.lblMoedaAntepenultimoExercicio.AutoSize = true;
            this.lblMoedaAntepenultimoExercicio.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaAntepenultimoExercicio.Location = new System.Drawing.Point(70, 54);
            this.lblMoedaAntepenultimoExercicio.Name = "lblMoedaAntepenultimoExercicio";
            this.lblMoedaAntepenultimoExercicio.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaAntepenultimoExercicio.TabIndex = 72;
            this.lblMoedaAntepenultimoExercicio.Tag = "";
            this.lblMoedaAntepenultimoExercicio.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaAntepenultimoExercicio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDescricaoConta
            // 
            this.txtDescricaoConta.CustomButton.Image = null;
            this.txtDescricaoConta.CustomButton.Location = new System.Drawing.Point(279, 1);
            this.txtDescricaoConta.CustomButton.Name = "";
            this.txtDescricaoConta.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtDescricaoConta.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoConta.CustomButton.TabIndex = 1;
            this.txtDescricaoConta.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoConta.CustomButton.UseSelectable = true;
            this.txtDescricaoConta.CustomButton.Visible = false;
            this.txtDescricaoConta.Lines = new string[0];
            this.txtDescricaoConta.Location = new System.Drawing.Point(71, 76);
            this.txtDescricaoConta.MaxLength = 100;
            this.txtDescricaoConta.Multiline = true;
            this.txtDescricaoConta.Name = "txtDescricaoConta";
            this.txtDescricaoConta.PasswordChar = '\0';
            this.txtDescricaoConta.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoConta.SelectedText = "";
            this.txtDescricaoConta.SelectionLength = 0;
            this.txtDescricaoConta.SelectionStart = 0;
            this.txtDescricaoConta.ShortcutsEnabled = true;
            this.txtDescricaoConta.Size = new System.Drawing.Size(299, 21);
            this.txtDescricaoConta.TabIndex = 2;
            this.txtDescricaoConta.UseSelectable = true;
            this.txtDescricaoConta.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoConta.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtCodigoConta
            // 
            this.txtCodigoConta.CustomButton.Image = null;
            this.txtCodigoConta.CustomButton.Location = new System.Drawing.Point(35, 1);
            this.txtCodigoConta.CustomButton.Name = "";
            this.txtCodigoConta.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtCodigoConta.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCodigoConta.CustomButton.TabIndex = 1;
            this.txtCodigoConta.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCodigoConta.CustomButton.UseSelectable = true;
            this.txtCodigoConta.CustomButton.Visible = false;
            this.txtCodigoConta.Lines = new string[0];
            this.txtCodigoConta.Location = new System.Drawing.Point(10, 76);
            this.txtCodigoConta.MaxLength = 32767;
            this.txtCodigoConta.Multiline = true;
            this.txtCodigoConta.Name = "txtCodigoConta";
            this.txtCodigoConta.PasswordChar = '\0';
            this.txtCodigoConta.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCodigoConta.SelectedText = "";
            this.txtCodigoConta.SelectionLength = 0;
            this.txtCodigoConta.SelectionStart = 0;
            this.txtCodigoConta.ShortcutsEnabled = true;
            this.txtCodigoConta.Size = new System.Drawing.Size(55, 21);
            this.txtCodigoConta.TabIndex = 999;
            this.txtCodigoConta.UseSelectable = true;
            this.txtCodigoConta.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCodigoConta.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblCodigoConta
            // 
            this.lblCodigoConta.AutoSize = true;
            this.lblCodigoConta.Location = new System.Drawing.Point(9, 59);
            this.lblCodigoConta.Name = "lblCodigoConta";
            this.lblCodigoConta.Size = new System.Drawing.Size(46, 15);
            this.lblCodigoConta.TabIndex = 75;
            this.lblCodigoConta.Tag = "8";
            this.lblCodigoConta.Text = "CONTA";
            this.lblCodigoConta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(761, 543);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 12;
            this.bttSalvar.Tag = "10";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // lblInformacaoFinanceira
            // 
            this.lblInformacaoFinanceira.AutoSize = true;
            this.lblInformacaoFinanceira.Location = new System.Drawing.Point(9, 11);
            this.lblInformacaoFinanceira.Name = "lblInformacaoFinanceira";
            this.lblInformacaoFinanceira.Size = new System.Drawing.Size(154, 15);
            this.lblInformacaoFinanceira.TabIndex = 0;
            this.lblInformacaoFinanceira.Tag = "14";
            this.lblInformacaoFinanceira.Text = "INFORMACAO_FINANCEIRA";
            // 
            // cmbInformacaoFinanceira
            // 
            this.cmbInformacaoFinanceira.FormattingEnabled = true;
            this.cmbInformacaoFinanceira.ItemHeight = 19;
            this.cmbInformacaoFinanceira.Location = new System.Drawing.Point(10, 29);
            this.cmbInformacaoFinanceira.Name = "cmbInformacaoFinanceira";
            this.cmbInformacaoFinanceira.Size = new System.Drawing.Size(358, 25);
            this.cmbInformacaoFinanceira.TabIndex = 1;
            this.cmbInformacaoFinanceira.UseSelectable = true;
            this.cmbInformacaoFinanceira.Leave += new System.EventHandler(this.cmbInformacaoFinanceira_Leave);
            // 
            // lblMoedaTrimestre
            // 
            this.lblMoedaTrimestre.AutoSize = true;
            this.lblMoedaTrimestre.ForeColor = System.Drawing.Color.Red;
            this.ProvedorErro.SetIconAlignment(this.lblMoedaTrimestre, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.lblMoedaTrimestre.Location = new System.Drawing.Point(69, 54);
            this.lblMoedaTrimestre.Name = "lblMoedaTrimestre";
            this.lblMoedaTrimestre.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaTrimestre.TabIndex = 236;
            this.lblMoedaTrimestre.Tag = "";
            this.lblMoedaTrimestre.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // lblValorTrimestre
            // 
            this.lblValorTrimestre.AutoSize = true;
            this.lblValorTrimestre.Location = new System.Drawing.Point(6, 54);
            this.lblValorTrimestre.Name = "lblValorTrimestre";
            this.lblValorTrimestre.Size = new System.Drawing.Size(245, 15);
            this.lblValorTrimestre.TabIndex = 0;
            this.lblValorTrimestre.Tag = "11";
            this.lblValorTrimestre.Text = "VALOR_ULTIMAS_INFORMACOES_CONTABEIS";
            // 
            // mtxtValorTrimestre
            // 
            this.mtxtValorTrimestre.CasasDecimais = 2;
            this.mtxtValorTrimestre.CustomButton.Image = null;
            this.mtxtValorTrimestre.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorTrimestre.CustomButton.Name = "";
            this.mtxtValorTrimestre.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorTrimestre.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorTrimestre.CustomButton.TabIndex = 1;
            this.mtxtValorTrimestre.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorTrimestre.CustomButton.UseSelectable = true;
            this.mtxtValorTrimestre.CustomButton.Visible = false;
            this.mtxtValorTrimestre.Lines = new string[] {
        "0,00"};
            this.mtxtValorTrimestre.Location = new System.Drawing.Point(6, 70);
            this.mtxtValorTrimestre.MaxLength = 23;
            this.mtxtValorTrimestre.Name = "mtxtValorTrimestre";
            this.mtxtValorTrimestre.PasswordChar = '\0';
            this.mtxtValorTrimestre.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorTrimestre.SelectedText = "";
            this.mtxtValorTrimestre.SelectionLength = 0;
            this.mtxtValorTrimestre.SelectionStart = 0;
            this.mtxtValorTrimestre.ShortcutsEnabled = true;
            this.mtxtValorTrimestre.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorTrimestre.TabIndex = 4;
            this.mtxtValorTrimestre.Text = "0,00";
            this.mtxtValorTrimestre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTrimestre.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Valor;
            this.mtxtValorTrimestre.UseSelectable = true;
            this.mtxtValorTrimestre.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
            this.mtxtValorTrimestre.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorTrimestre.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorTrimestre.Leave += new System.EventHandler(this.mtxtValorTrimestre_Leave);
            // 
            // mtxtDataTerminoTrimestre
            // 
            this.mtxtDataTerminoTrimestre.BackColor = System.Drawing.SystemColors.Control;
            this.mtxtDataTerminoTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoTrimestre.Location = new System.Drawing.Point(9, 30);
            this.mtxtDataTerminoTrimestre.Mask = "00/00/0000";
            this.mtxtDataTerminoTrimestre.Name = "mtxtDataTerminoTrimestre";
            this.mtxtDataTerminoTrimestre.ReadOnly = true;
            this.mtxtDataTerminoTrimestre.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataTerminoTrimestre.TabIndex = 997;
            this.mtxtDataTerminoTrimestre.TabStop = false;
            this.mtxtDataTerminoTrimestre.ValidatingType = typeof(System.DateTime);
            // 
            // lblTrimestre
            // 
            this.lblTrimestre.AutoSize = true;
            this.lblTrimestre.Location = new System.Drawing.Point(6, 13);
            this.lblTrimestre.Name = "lblTrimestre";
            this.lblTrimestre.Size = new System.Drawing.Size(187, 15);
            this.lblTrimestre.TabIndex = 231;
            this.lblTrimestre.Tag = "13";
            this.lblTrimestre.Text = "ULTIMA_INFORMACAO_CONTABIL";
            // 
            // mtxtValorTrimestrePorcentagem
            // 
            this.mtxtValorTrimestrePorcentagem.CustomButton.Image = null;
            this.mtxtValorTrimestrePorcentagem.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorTrimestrePorcentagem.CustomButton.Name = "";
            this.mtxtValorTrimestrePorcentagem.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorTrimestrePorcentagem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorTrimestrePorcentagem.CustomButton.TabIndex = 1;
            this.mtxtValorTrimestrePorcentagem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorTrimestrePorcentagem.CustomButton.UseSelectable = true;
            this.mtxtValorTrimestrePorcentagem.CustomButton.Visible = false;
            this.mtxtValorTrimestrePorcentagem.Lines = new string[0];
            this.mtxtValorTrimestrePorcentagem.Location = new System.Drawing.Point(6, 70);
            this.mtxtValorTrimestrePorcentagem.MaxLength = 25;
            this.mtxtValorTrimestrePorcentagem.Name = "mtxtValorTrimestrePorcentagem";
            this.mtxtValorTrimestrePorcentagem.PasswordChar = '\0';
            this.mtxtValorTrimestrePorcentagem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorTrimestrePorcentagem.SelectedText = "";
            this.mtxtValorTrimestrePorcentagem.SelectionLength = 0;
            this.mtxtValorTrimestrePorcentagem.SelectionStart = 0;
            this.mtxtValorTrimestrePorcentagem.ShortcutsEnabled = true;
            this.mtxtValorTrimestrePorcentagem.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorTrimestrePorcentagem.TabIndex = 2;
            this.mtxtValorTrimestrePorcentagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTrimestrePorcentagem.UseSelectable = true;
            this.mtxtValorTrimestrePorcentagem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorTrimestrePorcentagem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorTrimestrePorcentagem.Leave += new System.EventHandler(this.mtxtValorTrimestre_Leave);
            // 
            // mtxtValorUltimoExercicioPorcentagem
            // 
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Image = null;
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Name = "";
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.TabIndex = 1;
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.UseSelectable = true;
            this.mtxtValorUltimoExercicioPorcentagem.CustomButton.Visible = false;
            this.mtxtValorUltimoExercicioPorcentagem.Lines = new string[0];
            this.mtxtValorUltimoExercicioPorcentagem.Location = new System.Drawing.Point(9, 70);
            this.mtxtValorUltimoExercicioPorcentagem.MaxLength = 25;
            this.mtxtValorUltimoExercicioPorcentagem.Name = "mtxtValorUltimoExercicioPorcentagem";
            this.mtxtValorUltimoExercicioPorcentagem.PasswordChar = '\0';
            this.mtxtValorUltimoExercicioPorcentagem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorUltimoExercicioPorcentagem.SelectedText = "";
            this.mtxtValorUltimoExercicioPorcentagem.SelectionLength = 0;
            this.mtxtValorUltimoExercicioPorcentagem.SelectionStart = 0;
            this.mtxtValorUltimoExercicioPorcentagem.ShortcutsEnabled = true;
            this.mtxtValorUltimoExercicioPorcentagem.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorUltimoExercicioPorcentagem.TabIndex = 3;
            this.mtxtValorUltimoExercicioPorcentagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorUltimoExercicioPorcentagem.UseSelectable = true;
            this.mtxtValorUltimoExercicioPorcentagem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorUltimoExercicioPorcentagem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorUltimoExercicioPorcentagem.Leave += new System.EventHandler(this.mtxtValorUltimoExercicio_Leave);
            // 
            // mtxtValorPenultimoExercicioPorcentagem
            // 
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Image = null;
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Name = "";
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.TabIndex = 1;
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.UseSelectable = true;
            this.mtxtValorPenultimoExercicioPorcentagem.CustomButton.Visible = false;
            this.mtxtValorPenultimoExercicioPorcentagem.Lines = new string[0];
            this.mtxtValorPenultimoExercicioPorcentagem.Location = new System.Drawing.Point(4, 70);
            this.mtxtValorPenultimoExercicioPorcentagem.MaxLength = 25;
            this.mtxtValorPenultimoExercicioPorcentagem.Name = "mtxtValorPenultimoExercicioPorcentagem";
            this.mtxtValorPenultimoExercicioPorcentagem.PasswordChar = '\0';
            this.mtxtValorPenultimoExercicioPorcentagem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorPenultimoExercicioPorcentagem.SelectedText = "";
            this.mtxtValorPenultimoExercicioPorcentagem.SelectionLength = 0;
            this.mtxtValorPenultimoExercicioPorcentagem.SelectionStart = 0;
            this.mtxtValorPenultimoExercicioPorcentagem.ShortcutsEnabled = true;
            this.mtxtValorPenultimoExercicioPorcentagem.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorPenultimoExercicioPorcentagem.TabIndex = 3;
            this.mtxtValorPenultimoExercicioPorcentagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorPenultimoExercicioPorcentagem.UseSelectable = true;
            this.mtxtValorPenultimoExercicioPorcentagem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorPenultimoExercicioPorcentagem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorPenultimoExercicioPorcentagem.Leave += new System.EventHandler(this.mtxtValorPenultimoExercicio_Leave);
            // 
            // mtxtValorAntepenultimoExercicioPorcentagem
            // 
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Image = null;
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Name = "";
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.TabIndex = 1;
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.UseSelectable = true;
            this.mtxtValorAntepenultimoExercicioPorcentagem.CustomButton.Visible = false;
            this.mtxtValorAntepenultimoExercicioPorcentagem.Lines = new string[0];
            this.mtxtValorAntepenultimoExercicioPorcentagem.Location = new System.Drawing.Point(7, 70);
            this.mtxtValorAntepenultimoExercicioPorcentagem.MaxLength = 25;
            this.mtxtValorAntepenultimoExercicioPorcentagem.Name = "mtxtValorAntepenultimoExercicioPorcentagem";
            this.mtxtValorAntepenultimoExercicioPorcentagem.PasswordChar = '\0';
            this.mtxtValorAntepenultimoExercicioPorcentagem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorAntepenultimoExercicioPorcentagem.SelectedText = "";
            this.mtxtValorAntepenultimoExercicioPorcentagem.SelectionLength = 0;
            this.mtxtValorAntepenultimoExercicioPorcentagem.SelectionStart = 0;
            this.mtxtValorAntepenultimoExercicioPorcentagem.ShortcutsEnabled = true;
            this.mtxtValorAntepenultimoExercicioPorcentagem.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorAntepenultimoExercicioPorcentagem.TabIndex = 3;
            this.mtxtValorAntepenultimoExercicioPorcentagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorAntepenultimoExercicioPorcentagem.UseSelectable = true;
            this.mtxtValorAntepenultimoExercicioPorcentagem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorAntepenultimoExercicioPorcentagem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorAntepenultimoExercicioPorcentagem.Leave += new System.EventHandler(this.mtxtValorAntepenultimoExercicio_Leave);
            // 
            // mtxtValorTrimestreNumerico
            // 
            this.mtxtValorTrimestreNumerico.CustomButton.Image = null;
            this.mtxtValorTrimestreNumerico.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorTrimestreNumerico.CustomButton.Name = "";
            this.mtxtValorTrimestreNumerico.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorTrimestreNumerico.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorTrimestreNumerico.CustomButton.TabIndex = 1;
            this.mtxtValorTrimestreNumerico.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorTrimestreNumerico.CustomButton.UseSelectable = true;
            this.mtxtValorTrimestreNumerico.CustomButton.Visible = false;
            this.mtxtValorTrimestreNumerico.Lines = new string[0];
            this.mtxtValorTrimestreNumerico.Location = new System.Drawing.Point(6, 70);
            this.mtxtValorTrimestreNumerico.MaxLength = 23;
            this.mtxtValorTrimestreNumerico.Name = "mtxtValorTrimestreNumerico";
            this.mtxtValorTrimestreNumerico.PasswordChar = '\0';
            this.mtxtValorTrimestreNumerico.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorTrimestreNumerico.SelectedText = "";
            this.mtxtValorTrimestreNumerico.SelectionLength = 0;
            this.mtxtValorTrimestreNumerico.SelectionStart = 0;
            this.mtxtValorTrimestreNumerico.ShortcutsEnabled = true;
            this.mtxtValorTrimestreNumerico.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorTrimestreNumerico.TabIndex = 3;
            this.mtxtValorTrimestreNumerico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTrimestreNumerico.UseSelectable = true;
            this.mtxtValorTrimestreNumerico.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorTrimestreNumerico.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorTrimestreNumerico.Leave += new System.EventHandler(this.mtxtValorNumerico_Leave);
            // 
            // mtxtValorUltimoExercicioNumerico
            // 
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Image = null;
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Name = "";
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorUltimoExercicioNumerico.CustomButton.TabIndex = 1;
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorUltimoExercicioNumerico.CustomButton.UseSelectable = true;
            this.mtxtValorUltimoExercicioNumerico.CustomButton.Visible = false;
            this.mtxtValorUltimoExercicioNumerico.Lines = new string[0];
            this.mtxtValorUltimoExercicioNumerico.Location = new System.Drawing.Point(9, 70);
            this.mtxtValorUltimoExercicioNumerico.MaxLength = 23;
            this.mtxtValorUltimoExercicioNumerico.Name = "mtxtValorUltimoExercicioNumerico";
            this.mtxtValorUltimoExercicioNumerico.PasswordChar = '\0';
            this.mtxtValorUltimoExercicioNumerico.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorUltimoExercicioNumerico.SelectedText = "";
            this.mtxtValorUltimoExercicioNumerico.SelectionLength = 0;
            this.mtxtValorUltimoExercicioNumerico.SelectionStart = 0;
            this.mtxtValorUltimoExercicioNumerico.ShortcutsEnabled = true;
            this.mtxtValorUltimoExercicioNumerico.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorUltimoExercicioNumerico.TabIndex = 2;
            this.mtxtValorUltimoExercicioNumerico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorUltimoExercicioNumerico.UseSelectable = true;
            this.mtxtValorUltimoExercicioNumerico.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorUltimoExercicioNumerico.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorUltimoExercicioNumerico.Leave += new System.EventHandler(this.mtxtValorNumerico_Leave);
            // 
            // mtxtValorPenultimoExercicioNumerico
            // 
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Image = null;
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Name = "";
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.TabIndex = 1;
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.UseSelectable = true;
            this.mtxtValorPenultimoExercicioNumerico.CustomButton.Visible = false;
            this.mtxtValorPenultimoExercicioNumerico.Lines = new string[0];
            this.mtxtValorPenultimoExercicioNumerico.Location = new System.Drawing.Point(4, 70);
            this.mtxtValorPenultimoExercicioNumerico.MaxLength = 23;
            this.mtxtValorPenultimoExercicioNumerico.Name = "mtxtValorPenultimoExercicioNumerico";
            this.mtxtValorPenultimoExercicioNumerico.PasswordChar = '\0';
            this.mtxtValorPenultimoExercicioNumerico.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorPenultimoExercicioNumerico.SelectedText = "";
            this.mtxtValorPenultimoExercicioNumerico.SelectionLength = 0;
            this.mtxtValorPenultimoExercicioNumerico.SelectionStart = 0;
            this.mtxtValorPenultimoExercicioNumerico.ShortcutsEnabled = true;
            this.mtxtValorPenultimoExercicioNumerico.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorPenultimoExercicioNumerico.TabIndex = 2;
            this.mtxtValorPenultimoExercicioNumerico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorPenultimoExercicioNumerico.UseSelectable = true;
            this.mtxtValorPenultimoExercicioNumerico.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorPenultimoExercicioNumerico.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorPenultimoExercicioNumerico.Leave += new System.EventHandler(this.mtxtValorNumerico_Leave);
            // 
            // mtxtValorAntepenultimoExercicioNumerico
            // 
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Image = null;
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Name = "";
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.TabIndex = 1;
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.UseSelectable = true;
            this.mtxtValorAntepenultimoExercicioNumerico.CustomButton.Visible = false;
            this.mtxtValorAntepenultimoExercicioNumerico.Lines = new string[0];
            this.mtxtValorAntepenultimoExercicioNumerico.Location = new System.Drawing.Point(7, 70);
            this.mtxtValorAntepenultimoExercicioNumerico.MaxLength = 23;
            this.mtxtValorAntepenultimoExercicioNumerico.Name = "mtxtValorAntepenultimoExercicioNumerico";
            this.mtxtValorAntepenultimoExercicioNumerico.PasswordChar = '\0';
            this.mtxtValorAntepenultimoExercicioNumerico.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorAntepenultimoExercicioNumerico.SelectedText = "";
            this.mtxtValorAntepenultimoExercicioNumerico.SelectionLength = 0;
            this.mtxtValorAntepenultimoExercicioNumerico.SelectionStart = 0;
            this.mtxtValorAntepenultimoExercicioNumerico.ShortcutsEnabled = true;
            this.mtxtValorAntepenultimoExercicioNumerico.Size = new System.Drawing.Size(132, 20);
            this.mtxtValorAntepenultimoExercicioNumerico.TabIndex = 2;
            this.mtxtValorAntepenultimoExercicioNumerico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorAntepenultimoExercicioNumerico.UseSelectable = true;
            this.mtxtValorAntepenultimoExercicioNumerico.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorAntepenultimoExercicioNumerico.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorAntepenultimoExercicioNumerico.Leave += new System.EventHandler(this.mtxtValorNumerico_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTrimestre);
            this.groupBox1.Controls.Add(this.mtxtDataTerminoTrimestre);
            this.groupBox1.Controls.Add(this.mtxtValorTrimestre);
            this.groupBox1.Controls.Add(this.lblValorTrimestre);
            this.groupBox1.Controls.Add(this.lblMoedaTrimestre);
            this.groupBox1.Controls.Add(this.mtxtValorTrimestrePorcentagem);
            this.groupBox1.Controls.Add(this.mtxtValorTrimestreNumerico);
            this.groupBox1.Location = new System.Drawing.Point(374, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 102);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblUltimoExercicio);
            this.groupBox2.Controls.Add(this.mtxtDataUltimoExercicio);
            this.groupBox2.Controls.Add(this.mtxtValorUltimoExercicio);
            this.groupBox2.Controls.Add(this.lblValorUltimoExercicio);
            this.groupBox2.Controls.Add(this.lblMoedaUltimoExercicio);
            this.groupBox2.Controls.Add(this.mtxtValorUltimoExercicioNumerico);
            this.groupBox2.Controls.Add(this.mtxtValorUltimoExercicioPorcentagem);
            this.groupBox2.Location = new System.Drawing.Point(530, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 102);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblPenultimoExercicio);
            this.groupBox3.Controls.Add(this.mtxtDataPenultimoExercicio);
            this.groupBox3.Controls.Add(this.mtxtValorPenultimoExercicio);
            this.groupBox3.Controls.Add(this.lblValorPenultimoExercicio);
            this.groupBox3.Controls.Add(this.mtxtValorPenultimoExercicioNumerico);
            this.groupBox3.Controls.Add(this.lblMoedaPenultimoExercicio);
            this.groupBox3.Controls.Add(this.mtxtValorPenultimoExercicioPorcentagem);
            this.groupBox3.Location = new System.Drawing.Point(684, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(150, 102);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblAntepenultimoExercicio);
            this.groupBox4.Controls.Add(this.mtxtDataAntepenultimoExercicio);
            this.groupBox4.Controls.Add(this.mtxtValorAntepenultimoExercicio);
            this.groupBox4.Controls.Add(this.mtxtValorAntepenultimoExercicioNumerico);
            this.groupBox4.Controls.Add(this.lblValorAntepenultimoExercicio);
            this.groupBox4.Controls.Add(this.mtxtValorAntepenultimoExercicioPorcentagem);
            this.groupBox4.Controls.Add(this.lblMoedaAntepenultimoExercicio);
            this.groupBox4.Location = new System.Drawing.Point(840, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 102);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            // 
            // FormularioInformacaoFinanceira
            // 
            this.Caption = "INFORMACAO_FINANCEIRA";
            this.ClientSize = new System.Drawing.Size(1003, 512);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblInformacaoFinanceira);
            this.Controls.Add(this.cmbInformacaoFinanceira);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtCodigoConta);
            this.Controls.Add(this.lblCodigoConta);
            this.Controls.Add(this.txtDescricaoConta);
            this.Controls.Add(this.lblDescricaoConta);
            this.Controls.Add(this.dgvInformacoesFinanceiras);
            this.Name = "FormularioInformacaoFinanceira";
            this.Load += new System.EventHandler(this.FormularioInformacaoFinanceira_Load);
            this.Shown += new System.EventHandler(this.FormularioInformacaoFinanceira_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed resources are released only when disposing is true, that is on an explicit
			// Dispose call and not from a finalizer.
			if (disposing&&components!=null)
			{
				components.Dispose();
			}
			// The base form then releases its own resources, including the child controls added in
			// InitializeComponent.
			base.Dispose(disposing);
		}
    }
}
