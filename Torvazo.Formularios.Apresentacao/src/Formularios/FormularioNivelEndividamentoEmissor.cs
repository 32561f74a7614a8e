/*
 * Edits the debt-level entries of one document, held in a grid, through an editor area with an
 * exercise combo, an index-type combo, an amount box, an index box and an "other index" text box.
 * Load builds the document and its managers, labels the controls from resources, collects the
 * exercise periods, fills the exercise combo and then the grid. Field handlers push each edit into
 * NivelEndividamentoEmissorGerenciador, the grid's buttons add, replace or remove rows, and
 * bttSalvar asks the manager to persist everything. Two fields tie the pieces together:
 * _carregamentoInicial makes the field handlers ignore changes made by code, and _linhaSelecionada
 * keeps the editor, the grid list and the manager's selected row on the same entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Funcoes = Torvazo.Formularios.Utilidades.Funcoes;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioNivelEndividamentoEmissor : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Set to true by any field edit or row removal. bttSalvar_Click does nothing but show a
        /// message while it is false, and Salvar resets it after a successful save.
        /// </summary>
        private bool _houveAlteracao;
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Built in PopularObjetos. Every later step of Load reads these fields, so PopularObjetos
        /// must run first.
        /// </summary>
        private Entidades.Documento _documento = null;
        private DocumentoGerenciador _documentoGerenciador = null;
        private NivelEndividamentoEmissorGerenciador _nivelEndividamentoEmissorGerenciador = null;
        /// <summary>
        /// Stays -1 until PopularObjetos copies the document's number into it. The entity managers
        /// and the grid mirrors are created with this value.
        /// </summary>
        private int _numeroSequencialDocumento = -1;

        /// <summary>
        /// Index into _nivelEndividamentoEmissorEspelhoList of the row shown in the editor, or -1
        /// for a new, blank entry. Each change is also passed to the manager through
        /// AtribuirLinhaSelecionada, so both sides point at the same row.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Display periods for exercises 1 and 2 only. CarregarExSoEspelho fills it, and the
        /// exercise combo and RetornarPeriodo read from it.
        /// </summary>
        private List<ExSoEspelho> _exsoEspelhoList = new List<ExSoEspelho>();
        /// <summary>
        /// Used as the grid's data source. Rows added to or replaced in this list are the rows the
        /// grid shows.
        /// </summary>
        private BindingList<NivelEndividamentoEmissorEspelho> _nivelEndividamentoEmissorEspelhoList = new BindingList<NivelEndividamentoEmissorEspelho>();

        /// <summary>
        /// Positions of the exercise-2 and exercise-1 entries in cboExerciciosSociais. They start
        /// at 1 because index 0 holds a blank placeholder, and each stays -1 if its exercise was
        /// not loaded.
        /// </summary>
        private int _indexUltimoExercicio = -1;
        private int _indexExercicioEmCurso = -1;

        /// <summary>
        /// While true, the Leave and SelectedIndexChanged handlers of the editor fields return
        /// before touching the manager. Load and CarregarLinhaGrid set it while they write to the
        /// controls, so those writes are not recorded as user edits.
        /// </summary>
        private bool _carregamentoInicial = false;
        
        public FormularioNivelEndividamentoEmissor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of these steps matters. The objects must exist before the labels are set, and
        /// the periods must be loaded before the combo that lists them and before the grid that
        /// displays them.
        /// </summary>
        private void FormularioNivelEndividamentoEmissor_Load(object sender, EventArgs e)
        {
            _houveAlteracao = false;
            _carregamentoInicial = true;

            // Cleared again in the Shown handler, after the first load has finished.
            gdvNivelEndividamento.EstaCarregando = true;

            PopularObjetos();

            ConfiguraControles();

            CarregarExSoEspelho();

            CarregarComboExerciciosSociais();

            PopulaGridNivelEndividamentoEmissor();

            _carregamentoInicial = false;
        }

        /// <summary>
        /// Builds the caption of lblMoeda. It looks up the plural name of the document's currency,
        /// then appends the name of its scale. For example, a plural name "REAIS" and a scale
        /// description "MIL" give "(REAIS MIL)". When no currency matches, the scale is skipped and
        /// the result is "()".
        /// </summary>
        private string EscalaMoeda()
        {
            string stEscalaMoeda = "";
            List<Entidades.DetalheDominio> moedaList = new List<Entidades.DetalheDominio>();
            moedaList.AddRange(_documentoGerenciador.ListarMoedas());
            int codMoeda = _documentoGerenciador.RetornarCodigoMoeda();
            foreach (Entidades.DetalheDominio detalheDominio in moedaList) 
            {
                // Every matching entry is appended, so two entries with the same option code would
                // have their names joined.
                if (codMoeda == detalheDominio.Dominio.CodigoOpcao)
                {
                    stEscalaMoeda += detalheDominio.DescricaoPluralOpcaoDominio;
                }
            }
            // The scale is looked up only after a currency name has been found.
            if (stEscalaMoeda.Trim().Length > 0)
	        {
                moedaList = new List<Entidades.DetalheDominio>();
                moedaList.AddRange(_documentoGerenciador.ListarEscalasMoeda());
                int codEscalaMoeda = _documentoGerenciador.RetornarEscalaMoeda();
                foreach (Entidades.DetalheDominio detalheDominio in moedaList) 
                {
                    if (codEscalaMoeda == detalheDominio.Dominio.CodigoOpcao)
                    {
                        stEscalaMoeda += " " + detalheDominio.DescricaoOpcaoDominio;
                    }
                }
	        }
           return "(" + stEscalaMoeda + ")" ;
        }

        /// <summary>
        /// Sets each label's text and tooltip from resources. A label's key is built by
        /// Funcoes.RetornarTagCampo from the document type, the MDI tree's group and frame codes,
        /// and the label's Tag. It reads _documento, so it depends on PopularObjetos.
        /// </summary>
        private void ConfiguraControles()
        {

            lblMoeda.Text = EscalaMoeda();

            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            Entidades.TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;

            int codigoTipoDocumento = 0;
            int versaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            // Called with the document type and both version numbers before the lookups below,
            // which receive only a tag key.
            ListarResources(codigoTipoDocumento, versaoLiteral, numeroVersaoGrupoQuadroCampo);


            // Each block follows the same pattern: a Tag becomes a key, and the key selects a
            // title. DescricaoLiteral becomes the visible text and DescricaoCompletaLiteral
            // becomes the tooltip.
            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), 
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblMontante_Total_Divida.Tag.ToString()));
            lblMontante_Total_Divida.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblMontante_Total_Divida, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosIndicesEndividamento.Tag != null ? string.Empty : null));
            lblOutrosIndicesEndividamento.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosIndicesEndividamento, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), 
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIndiceEndividamento.Tag.ToString()));
            lblIndiceEndividamento.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIndiceEndividamento, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), 
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblJustificativaSubstituicao.Tag.ToString()));
            lblJustificativaSubstituicao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblJustificativaSubstituicao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            // The Salvar button is labelled the same way, through its Tag "3".
            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), 
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), 
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblExerciciosSociais.Tag.ToString()));
            lblExerciciosSociais.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblExerciciosSociais, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new Entidades.TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo =
            RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), 
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoDeIndice.Tag.ToString()));
            lblTipoDeIndice.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoDeIndice, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);


        }

        /// <summary>
        /// Reads the selected document from the MDI parent, which must be a FormularioMdi. It then
        /// fills _documento through DocumentoGerenciador, creates the debt-level manager for the
        /// same document, and loads the index-type combo.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Entidades.Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // The managers and the mirrors created later take the number as an int.
            _numeroSequencialDocumento = Convert.ToInt32(_documento.NumeroSequencialDocumento);

            _nivelEndividamentoEmissorGerenciador = new NivelEndividamentoEmissorGerenciador(_numeroSequencialDocumento);

            cboTipoDeIndice.Items.Clear();
            List<Entidades.DetalheDominio> tipoDeIndice = _nivelEndividamentoEmissorGerenciador.ListarTiposDeIndice();
            // Sorted by option code so positions stay fixed. Elsewhere in the form, index 0 is the
            // plain index type and index 1 is the type that needs the "other index" text.
            tipoDeIndice.Sort((Entidades.DetalheDominio member1, Entidades.DetalheDominio member2) =>
            {
                return member1.Dominio.CodigoOpcao.CompareTo(member2.Dominio.CodigoOpcao);
            });
            cboTipoDeIndice.DataSource = tipoDeIndice;
            cboTipoDeIndice.DisplayMember = "DescricaoOpcaoDominio";
            // Selecting an item here fires cboTipoDeIndice_SelectedIndexChanged. Its calls to the
            // Leave handlers return early, because Load has already set _carregamentoInicial. A
            // list with no items cannot take index 0.
            cboTipoDeIndice.SelectedIndex = 0;


        }
        
        /// <summary>
        /// Rebuilds the exercise combo from _exsoEspelhoList and records where exercises 1 and 2
        /// end up. For example, a list [ex1, ex2] gives the items [blank, ex1, ex2], with
        /// _indexExercicioEmCurso = 1 and _indexUltimoExercicio = 2.
        /// </summary>
        private void CarregarComboExerciciosSociais()
        {
            try
            {
                cboExerciciosSociais.Items.Clear();

                // The blank first entry stands for "no exercise chosen". SalvarItemGrid rejects a
                // selected item whose NumeroExercicioSocial is 0.
                cboExerciciosSociais.Items.Add(new ExSoEspelho());

                int i = 1;
                foreach (ExSoEspelho exSoEspelho in _exsoEspelhoList)
                {
                    if (exSoEspelho.NumeroExercicioSocial == 1)
                    {
                        _indexExercicioEmCurso = i;
                    }
                    else if (exSoEspelho.NumeroExercicioSocial == 2)
                    {
                        _indexUltimoExercicio = i;
                    }
                    cboExerciciosSociais.Items.Add(exSoEspelho);
                    i +=1 ;
                }
                
                cboExerciciosSociais.DisplayMember = "Periodo";
                cboExerciciosSociais.ValueMember = "NumeroExercicioSocial";
                // Nothing is selected at first. CarregarLinhaGrid picks the entry later, and
                // _carregamentoInicial is still true at that point.
                cboExerciciosSociais.SelectedIndex = -1;

            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Turns the document's exercise dates into display periods, keeping only exercises 1 and
        /// 2. Exercise 1 uses the end date of the last accounting information and is left out when
        /// that date is DateTime.MinValue. Exercise 2 uses DtFimExercicio directly. The method
        /// appends without clearing, so a second call would add duplicates.
        /// </summary>
        private void CarregarExSoEspelho()
        {
            ExSoEspelho exsoEspelho;
            Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            List<Torvazo.Formularios.Entidades.DatasExerciciosSociais> datasExerciciosSociaisList = datasExerciciosSociaisGerenciador.Listar();
            foreach (var item in datasExerciciosSociaisList)
            {
                if (item.NumeroExercicioSocial == 1 || item.NumeroExercicioSocial == 2)
                {
                    exsoEspelho = new ExSoEspelho();
                    if (item.NumeroExercicioSocial == 1)
                    {
                        Torvazo.Formularios.Gerenciador.DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new Torvazo.Formularios.Gerenciador.DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento), item.NumeroExercicioSocial);

                        if (dataUltimaInformacaoContabilGerenciador.RetornarDataFim() != DateTime.MinValue)
                        {
                            exsoEspelho.Periodo = ConfiguraData(Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(dataUltimaInformacaoContabilGerenciador.RetornarDataFim()));
                            exsoEspelho.NumeroExercicioSocial = item.NumeroExercicioSocial;
                            exsoEspelho.DatasExerciciosSociais = item;
                            _exsoEspelhoList.Add(exsoEspelho);
                        }
                    }
                    else
                    {
                        exsoEspelho.Periodo = ConfiguraData(Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(item.DtFimExercicio));
                        exsoEspelho.NumeroExercicioSocial = item.NumeroExercicioSocial;
                        exsoEspelho.DatasExerciciosSociais = item;
                        _exsoEspelhoList.Add(exsoEspelho);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the formatted date with the form's culture and returns it with the date mask
        /// applied. If parsing fails, dtParser stays DateTime.MinValue and the result is an empty
        /// string.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dtParser;
            DateTime.TryParse(data, Entidades.Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dtParser);

            if (dtParser == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                data = Funcoes.FormatarMascaraData(dtParser.ToString(Entidades.Idioma.Cultura), Entidades.Idioma.Cultura);
            }
            return data;
        }

        /// <summary>
        /// Returns the period text of the first mirror whose exercise number matches, or an empty
        /// string when none does. The grid shows this text rather than the number.
        /// </summary>
        private string RetornarPeriodo(int numeroExercicioSocial)
        {
            string periodo = "";
            foreach (ExSoEspelho exsoEspelho in _exsoEspelhoList)
            {
                if (numeroExercicioSocial == exsoEspelho.NumeroExercicioSocial)
                {
                    periodo = exsoEspelho.Periodo;
                    break;
                }
            }
            return periodo;
        }

        /// <summary>
        /// Clears the error mark and passes the raw text to the manager. Only when the manager
        /// accepts it is the form marked as changed. Rejected text stays in the box with the
        /// translated message, or the raw exception message, shown beside it.
        /// </summary>
        private void mtxtMontanteTotalDivida_Leave(object sender, EventArgs e)
        {
            if (_carregamentoInicial) return;
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            try
            {
                _nivelEndividamentoEmissorGerenciador.AtribuirMontanteTotalDivida(textBoxPadrao.Text);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao vie_ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(vie_ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie_ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(tie_ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Works like the amount handler, but for the index box, which has 8 decimal places.
        /// </summary>
        private void mtxtIndiceEndividamento_Leave(object sender, EventArgs e)
        {
            if (_carregamentoInicial) return;
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            try
            {
                _nivelEndividamentoEmissorGerenciador.AtribuirIndiceEndividamento(textBoxPadrao.Text);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao vie_ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(vie_ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie_ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(tie_ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Saves only when something changed. The progress bar is advanced around the call to
        /// Salvar, and any exception from Salvar is shown as a translated error. The status strip
        /// is disabled again on both the success and the error paths.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            if (_houveAlteracao == false)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }

            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                
                this.Salvar();
                _houveAlteracao = false;
                
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #region Implementacao de IFormulario

        /// <summary>
        /// Asks the manager to persist the entries. On success it clears the change flag and
        /// disables bttSalvar until the next grid change. Exceptions go back to the caller, which
        /// shows them to the user.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _nivelEndividamentoEmissorGerenciador.Salvar();
                _houveAlteracao = false;
                bttSalvar.Enabled = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the exercise combo's change handler again, so the current selection is pushed into
        /// the manager. The call has no effect while _carregamentoInicial is true.
        /// </summary>
        public void VerificarGravacao()
        {
            try
            {
                cboExerciciosSociais_SelectedIndexChanged(cboExerciciosSociais, EventArgs.Empty);
            }
            catch (Exception erro)
            {

                throw erro;
            }
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
        }
        
        #endregion

        /// <summary>
        /// Passes the "other index" text to the manager in the same way as the numeric fields.
        /// cboTipoDeIndice_SelectedIndexChanged also calls it directly after it empties the box.
        /// </summary>
        private void textJustificativaSubstituicao_Leave(object sender, EventArgs e)
        {
            if (_carregamentoInicial) return;
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            try
            {
                _nivelEndividamentoEmissorGerenciador.AtribuirOutroIndiceEndividamento(textBoxPadrao.Text);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao vie_ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(vie_ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie_ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(tie_ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// After the manager removes its selected item, the selection moves up one row, or to -1
        /// when the grid list is empty, and the editor is reloaded. Row 0 stays at 0. For example,
        /// removing row 3 of 5 selects row 2.
        /// </summary>
        private void gdvNivelEndividamento_BotaoExcluirClick(object sender, EventArgs e)
        {
            _nivelEndividamentoEmissorGerenciador.RemoverItem();

            if (_nivelEndividamentoEmissorEspelhoList.Count <= 0)
            {
                _linhaSelecionada = -1;
            }
            else if (_linhaSelecionada > 0)
            {
                _linhaSelecionada -= 1;
            }

            _nivelEndividamentoEmissorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

            CarregarLinhaGrid();

            _houveAlteracao = true;
            bttSalvar.Enabled = true;
        }

        /// <summary>
        /// Moves to the -1 "new entry" state. The editor is filled with default values and the old
        /// error marks are removed.
        /// </summary>
        private void gdvNivelEndividamento_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            _nivelEndividamentoEmissorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

            CarregarLinhaGrid();

            ProvedorErro.SetError(this.cboExerciciosSociais, string.Empty);
            ProvedorErro.SetError(this.mtxtIndiceEndividamento, string.Empty);
            ProvedorErro.SetError(this.mtxtMontanteTotalDivida, string.Empty);
        }

        /// <summary>
        /// Commits the editor to the grid. Any exception is shown as a translated message instead
        /// of leaving the handler.
        /// </summary>
        private void gdvNivelEndividamento_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                SalvarItemGrid();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
            }
        }

        private void gdvNivelEndividamento_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        
        /// <summary>
        /// Wraps each stored entity in a mirror that holds the display strings and binds the list
        /// to the grid. It then sets column visibility and headers, selects the first row (or -1
        /// when the list is empty), and locks the fields if the document has a delivery protocol.
        /// </summary>
        private void PopulaGridNivelEndividamentoEmissor()
        {
            try
            {

                List<Entidades.NivelEndividamentoEmissor> nivelEndividamentoEmissorList = new List<Entidades.NivelEndividamentoEmissor>();
                nivelEndividamentoEmissorList = _nivelEndividamentoEmissorGerenciador.RetornarListaPreenchida();

                foreach (var item in nivelEndividamentoEmissorList)
                {
                    NivelEndividamentoEmissorEspelho nivelEndividamentoEmissorEspelho = new NivelEndividamentoEmissorEspelho(_numeroSequencialDocumento);

                    nivelEndividamentoEmissorEspelho.EntidadeNivelEndividamentoEmissor = item;

                    nivelEndividamentoEmissorEspelho.ExercicioSocial = RetornarPeriodo(item.ExercicioSocial.NumeroExercicioSocial);
                    nivelEndividamentoEmissorEspelho.NumeroIdentificacao = item.NumeroIdentificacao.ToString();
                    nivelEndividamentoEmissorEspelho.IndiceEndividamento = item.IndiceEndividamento.ToString();
                    // The amount is stored in the mirror with thousands separators, ready for
                    // display.
                    nivelEndividamentoEmissorEspelho.MontanteTotalDivida = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(item.MontanteTotalDivida.ToString());
                    nivelEndividamentoEmissorEspelho.OutrosIndicesEndividamento = item.OutrosIndicesEndividamento;
                  
                    _nivelEndividamentoEmissorEspelhoList.Add(nivelEndividamentoEmissorEspelho);
                }

                Dictionary<string, bool> campoOcultoMapeado = new Dictionary<string, bool>();
                Dictionary<string, string> campoTextoMapeado = new Dictionary<string, string>();

                // Each column name is mapped to a flag for AjustarVisibilidadeColunas. Only the
                // columns given true also receive a header, taken from the matching editor label.
                campoOcultoMapeado.Add("EntidadeNivelEndividamentoEmissor", false);
                campoOcultoMapeado.Add("NumeroIdentificacao", false);
                campoOcultoMapeado.Add("ExercicioSocial", true);
                campoTextoMapeado.Add("ExercicioSocial", lblExerciciosSociais.Text);
                campoOcultoMapeado.Add("Indice", true);
                campoTextoMapeado.Add("Indice", lblTipoDeIndice.Text);
                campoOcultoMapeado.Add("IndiceEndividamento", true);
                campoTextoMapeado.Add("IndiceEndividamento", lblIndiceEndividamento.Text);
                campoOcultoMapeado.Add("MontanteTotalDivida", false);
                campoOcultoMapeado.Add("OutrosIndicesEndividamento", true);
                campoTextoMapeado.Add("OutrosIndicesEndividamento", lblJustificativaSubstituicao.Text);

                gdvNivelEndividamento.DataGridDataSource = _nivelEndividamentoEmissorEspelhoList;
                // Runs after DataGridDataSource is set, because the column is looked up by name.
                gdvNivelEndividamento.DataGridView.Columns["IndiceEndividamento"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


                gdvNivelEndividamento.AjustarVisibilidadeColunas(campoOcultoMapeado);
                gdvNivelEndividamento.NomearColunas(campoTextoMapeado);



                if (_nivelEndividamentoEmissorEspelhoList.Count > 0)
                {
                    _linhaSelecionada = 0;
                    _nivelEndividamentoEmissorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                    CarregarLinhaGrid();
                }
                else
                {
                    _linhaSelecionada = -1;
                    _nivelEndividamentoEmissorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                    CarregarLinhaGrid();
                }

                // Also runs after every row selection, because loading a row can enable the text
                // box again.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Copies the selected row into the editor while _carregamentoInicial blocks the field
        /// handlers. At -1 the editor gets the blank exercise and zero values. Exercise 1 maps to
        /// _indexExercicioEmCurso and exercise 2 to _indexUltimoExercicio. Any other number is used
        /// directly as the combo index when it is in range, and otherwise the selection is left as
        /// it was.
        /// </summary>
        private void CarregarLinhaGrid()
        {
            _carregamentoInicial = true;

            if (_linhaSelecionada < 0)
            {
                cboExerciciosSociais.SelectedIndex = 0;
                mtxtIndiceEndividamento.Text = "0,00000000";
                mtxtMontanteTotalDivida.Text = "0,00";
                textJustificativaSubstituicao.Text = "";
            }
            else
            {
                if (_nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].EntidadeNivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial == 1)
                {
                    cboExerciciosSociais.SelectedIndex = _indexExercicioEmCurso;
                }
                else if (_nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].EntidadeNivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial == 2)
                {
                    cboExerciciosSociais.SelectedIndex = _indexUltimoExercicio;
                }
                else
                {
                    if (_nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].EntidadeNivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial < cboExerciciosSociais.Items.Count)
                    {
                        cboExerciciosSociais.SelectedIndex = _nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].EntidadeNivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial;
                    }
                }

                mtxtIndiceEndividamento.Text = _nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].IndiceEndividamento;
                mtxtMontanteTotalDivida.Text = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(_nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].MontanteTotalDivida);
                textJustificativaSubstituicao.Text = _nivelEndividamentoEmissorEspelhoList[_linhaSelecionada].OutrosIndicesEndividamento;
                // An empty "other index" text means the row uses the plain index type, so the text
                // box is disabled.
                if (textJustificativaSubstituicao.Text == null || textJustificativaSubstituicao.Text == string.Empty)
                {
                    textJustificativaSubstituicao.Enabled = false;
                    textJustificativaSubstituicao.Text = string.Empty;
                    // When this changes the selection, the type handler runs at once. Its Leave
                    // calls return early, but for index 1 it still disables the amount box and
                    // sets it to 0,00.
                    cboTipoDeIndice.SelectedIndex = 0;
                }
                else
                {
                    textJustificativaSubstituicao.Enabled = true;
                    cboTipoDeIndice.SelectedIndex = 1;
                }
            }

            _carregamentoInicial = false;

        }

        /// <summary>
        /// Builds a mirror from the manager's current entity and the editor values. It checks in
        /// turn that an exercise is chosen, that the amount is positive unless an "other index"
        /// text is given, that the index is positive, and that the row is not a duplicate for its
        /// type. If all checks pass, it adds or replaces the row, records it in the manager and
        /// selects it.
        /// </summary>
        private void SalvarItemGrid()
        {
            NivelEndividamentoEmissorEspelho nivelEspelho = new NivelEndividamentoEmissorEspelho(_numeroSequencialDocumento);
            nivelEspelho.EntidadeNivelEndividamentoEmissor = _nivelEndividamentoEmissorGerenciador.RetornarNivelEndividamentoEmissor();
            nivelEspelho.NumeroIdentificacao = _nivelEndividamentoEmissorGerenciador.RetornarNivelEndividamentoEmissor().NumeroIdentificacao.ToString();
            nivelEspelho.ExercicioSocial = RetornarPeriodo(((ExSoEspelho)cboExerciciosSociais.SelectedItem).NumeroExercicioSocial);
            nivelEspelho.IndiceEndividamento = mtxtIndiceEndividamento.Text;
            nivelEspelho.MontanteTotalDivida = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(mtxtMontanteTotalDivida.Text);
            nivelEspelho.OutrosIndicesEndividamento = textJustificativaSubstituicao.Text;

            // A value of 0 is the blank placeholder, so no exercise has been chosen.
            if (((ExSoEspelho)cboExerciciosSociais.SelectedItem).NumeroExercicioSocial == 0)
            {
                ExibirMensagens.Erro(MdiParent, "Validação", @"Informe o campo [" + lblExerciciosSociais.Text + @"].", new ValorInvalidoExcecao("JA_CADASTRADO"));
                return;
            }

            if (string.IsNullOrEmpty(textJustificativaSubstituicao.Text))
            {
                // For example, the default amount "0,00" converts to 0 and is rejected, but only
                // when the text box is empty.
                if (Convert.ToDecimal(mtxtMontanteTotalDivida.Text) <= 0)
                {
                    ExibirMensagens.Erro(MdiParent, "Validação", @"Informe o campo [" + lblMontante_Total_Divida.Text + @"].", new ValorInvalidoExcecao("JA_CADASTRADO"));
                    return;
                }
            }
            if (Convert.ToDecimal(mtxtIndiceEndividamento.Text) <= 0)
            {
                ExibirMensagens.Erro(MdiParent, "Validação", @"Informe o campo [" + lblIndiceEndividamento.Text + @"].", new ValorInvalidoExcecao("JA_CADASTRADO"));
                return;
            }
            // A plain index may appear only once per exercise period. Rows with the same
            // identification number are skipped, so re-saving the row being edited does not count
            // as a clash.
            if (cboTipoDeIndice.SelectedIndex == 0)
            {
                List<NivelEndividamentoEmissorEspelho> temp = new List<NivelEndividamentoEmissorEspelho>(_nivelEndividamentoEmissorEspelhoList);
                if (temp.Exists(member => string.IsNullOrEmpty(member.OutrosIndicesEndividamento) &
                    member.ExercicioSocial == nivelEspelho.ExercicioSocial &
                    member.NumeroIdentificacao != nivelEspelho.NumeroIdentificacao))
                {
                    ExibirMensagens.Erro(MdiParent, "Duplicação", LiteralTraduzida("INDICE_DE_ENDIVIDAMENTO_JA_CADASTRADO").DescricaoLiteral, new ValorInvalidoExcecao("JA_CADASTRADO"));
                    return;
                }
            }
            else if (cboTipoDeIndice.SelectedIndex == 1)
            {
                if (string.IsNullOrEmpty(textJustificativaSubstituicao.Text))
                {
                    ExibirMensagens.Erro(MdiParent, "Validação", @"Informe o campo [" + lblJustificativaSubstituicao.Text + @"].", new ValorInvalidoExcecao("JA_CADASTRADO"));
                    return;
                }
                List<NivelEndividamentoEmissorEspelho> temp = new List<NivelEndividamentoEmissorEspelho>(_nivelEndividamentoEmissorEspelhoList);
                if (temp.Exists(member => member.EntidadeNivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial == ((ExSoEspelho)cboExerciciosSociais.SelectedItem).NumeroExercicioSocial &
                    member.MontanteTotalDivida == mtxtMontanteTotalDivida.Text &
                    member.IndiceEndividamento == mtxtIndiceEndividamento.Text &
                    member.OutrosIndicesEndividamento.ToUpper().Trim() == textJustificativaSubstituicao.Text.ToUpper().Trim() &
                    member.NumeroIdentificacao != nivelEspelho.NumeroIdentificacao))
                {
                    ExibirMensagens.Erro(MdiParent, "Duplicação", "Item já cadastrado ou duplicado.", new ValorInvalidoExcecao("JA_CADASTRADO"));
                    return;
                }
            }

            // -1 means a new entry, which is appended. Otherwise the mirror replaces the row shown
            // in the editor.
            if (_linhaSelecionada < 0)
            {
                _nivelEndividamentoEmissorEspelhoList.Add(nivelEspelho);
            }
            else
            {
                _nivelEndividamentoEmissorEspelhoList[_linhaSelecionada] = nivelEspelho;
            }


            // The identification number is read again after IncluirItem and copied into the
            // mirror.
            _nivelEndividamentoEmissorGerenciador.IncluirItem();
            nivelEspelho.NumeroIdentificacao = _nivelEndividamentoEmissorGerenciador.RetornarNivelEndividamentoEmissor().NumeroIdentificacao.ToString();

            // Selects the last row, then takes the grid's own selected index as the value of
            // _linhaSelecionada.
            if (_nivelEndividamentoEmissorEspelhoList.Count > 0)
            {
                _linhaSelecionada = _nivelEndividamentoEmissorEspelhoList.Count - 1;
                gdvNivelEndividamento.SelecionarItem(_linhaSelecionada);
            }
            else
            {
                _linhaSelecionada = -1;
            }

            _linhaSelecionada = gdvNivelEndividamento.LinhaSelecionada;

            _nivelEndividamentoEmissorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

            CarregarLinhaGrid();
            bttSalvar.Enabled = true;
        }

        /// <summary>
        /// Ends the loading state that Load set on the grid.
        /// </summary>
        private void FormularioNivelEndividamentoEmissor_Shown(object sender, EventArgs e)
        {
            gdvNivelEndividamento.EstaCarregando = false;
        }

        /// <summary>
        /// Passes the selected period's exercise dates to the manager. Error marks follow the same
        /// rules as the text boxes.
        /// </summary>
        private void cboExerciciosSociais_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_carregamentoInicial) return;
            ComboBoxPadrao comboBoxPadrao = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);
            try
            {
                _nivelEndividamentoEmissorGerenciador.AtribuirExercicioSocial(((ExSoEspelho)cboExerciciosSociais.SelectedItem).DatasExerciciosSociais);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao vie_ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(vie_ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie_ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(tie_ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Keeps the form, the manager and the editor on the row the user picked. The
        /// delivered-document lock is applied again because CarregarLinhaGrid can enable the text
        /// box.
        /// </summary>
        private void gdvNivelEndividamento_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionada = gdvNivelEndividamento.LinhaSelecionada;
            _nivelEndividamentoEmissorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

            CarregarLinhaGrid();

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Switches the editor between the two index types. This handler does not check
        /// _carregamentoInicial itself, so during loading only its direct changes to the controls
        /// take effect.
        /// </summary>
        private void cboTipoDeIndice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTipoDeIndice.SelectedIndex == 0)
            {
                this.textJustificativaSubstituicao.Enabled = false;
                this.textJustificativaSubstituicao.Text = string.Empty;
                // Sends the emptied text to the manager, so its "other index" value is cleared as
                // well.
                this.textJustificativaSubstituicao_Leave(this.textJustificativaSubstituicao, EventArgs.Empty);
                this.mtxtMontanteTotalDivida.Enabled = true;
                if (string.IsNullOrEmpty(this.mtxtMontanteTotalDivida.Text)) this.mtxtMontanteTotalDivida.Text = @"0,00";
            }
            else
            {
                this.textJustificativaSubstituicao.Enabled = true;
                // Sends the current amount to the manager before the box is disabled and set to
                // 0,00. The manager therefore keeps the amount that was entered, not zero.
                this.mtxtMontanteTotalDivida_Leave(this.mtxtMontanteTotalDivida, EventArgs.Empty);
                this.mtxtMontanteTotalDivida.Enabled = false;
                this.ProvedorErro.SetError(this.mtxtMontanteTotalDivida, "");
                this.mtxtMontanteTotalDivida.Text = @"0,00";
            }
        }
    }
}
