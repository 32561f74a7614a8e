/*
 * Edits the list of justifications for missing information in one document, where each entry pairs
 * a group chosen in cbo1, an optional section chosen in cbo2 and a free text. The document's
 * identifiers are copied into _documento, either from the constructor argument or from the
 * FormularioMdi parent's selected document. On load, a JustificativaFaltaInformacaoGerenciador
 * keyed by the document number is created and holds the recorded selections, the change flag and
 * the final save. ConfigurarTela fills cbo1, translates the labels, binds the stored entries to
 * the grid and then sets up its columns. Combo and text events push values into the manager,
 * dgvRem_BotaoSalvarClick validates them and writes one entry into the grid's BindingList, and
 * btnSalvar_Click hands the whole list to the manager to persist.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioJustificativaFaltaInformacao : FormularioBase, IFormulario
    {
        #region PROPRIEDADES

        /// <summary>
        /// Set to true by any handler that catches a validation or other exception while reading a
        /// control. dgvRem_BotaoSalvarClick clears it before calling Validar and builds an entry
        /// only if it is still false, so the flag is meaningful within one validation pass. Limpar
        /// also resets it.
        /// </summary>
        public bool OcorreuErro
        {
            get { return _ocorreuErro; }
            set { _ocorreuErro = value; }
        }
       
        #endregion

        #region ATRIBUTOS
       
        /// <summary>
        /// Created in OnFormLoad, not in any constructor, so every member that uses it,
        /// HouveAlteracao included, requires the form to have loaded first.
        /// </summary>
        private JustificativaFaltaInformacaoGerenciador _remGerenciador;
        /// <summary>
        /// Holds only the identifiers this form needs: sequence number, registry number, type code,
        /// literal version, group version and, from the two-argument constructor only, the delivery
        /// protocol. It is null until a constructor or OnFormLoad fills it.
        /// </summary>
        private Documento _documento = null;
        private bool _ocorreuErro = false;
        /// <summary>
        /// When false, cbo1_SelectedIndexChanged records the group in the manager but does not
        /// rebuild cbo2. dgvRem_BotaoSalvarClick turns it off while Validar replays the cbo1
        /// handler, because CarregarCombo2 would clear the section the user picked; its finally
        /// block turns it back on.
        /// </summary>
        private bool _atualizarCombo2 = true;
        /// <summary>
        /// Pipe-delimited group codes read from app settings. A group is offered only if "|code|"
        /// occurs in the setting, so every code must have a pipe on both sides: for code 207,
        /// "|207|" matches in "|5|207|9|" but not in "|2070|". When the key is absent,
        /// CarregarCombo1 offers no groups.
        /// </summary>
        private String _justificativasPossiveisGrupo = ConfigurationManager.AppSettings["JustificativasPossiveisGrupo"];

        /// <summary>
        /// Uses the same pipe format for sections in cbo2. CarregarCombo2 calls IndexOf on it
        /// without a null check, so this key must be present.
        /// </summary>
        private String _justificativasPossiveisQuadro = ConfigurationManager.AppSettings["JustificativasPossiveisQuadro"];
        #endregion

        #region CONSTRUTORES E FINALIZADORES

        /// <summary>
        /// Copies the needed identifiers from the given document into a new Documento, then asks a
        /// DocumentoGerenciador for the type, versions and delivery protocol. Of the three
        /// constructors, only this one sets ProtocoloEntrega, which OnFormLoad and CarregarCampos
        /// pass to DesabilitarCamposDocumentoEntregue.
        /// </summary>
        public FormularioJustificativaFaltaInformacao(Documento documentoSelecionado, Form mdiParent)
        {
            InitializeComponent();
            MdiParent = mdiParent;         

            _documento = new Documento();
            _documento.NumeroSequencialDocumento = documentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = documentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio; 
            // The manager is built from the document number and this form. The calls below read
            // the document type, the literal version, the group/section version and the delivery
            // protocol.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }

        /// <summary>
        /// Leaves _documento null. OnFormLoad then fills it from MdiParent, which must be a
        /// FormularioMdi with a selected document by the time the form loads.
        /// </summary>
        public FormularioJustificativaFaltaInformacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the document at once from the parent's DocumentoSelecionado, so mdiParent must
        /// already be a FormularioMdi with a selected document when the form is constructed.
        /// </summary>
        public FormularioJustificativaFaltaInformacao(Form mdiParent)
        {
            InitializeComponent();
            MdiParent = mdiParent;
            PopularObjetos();
        }

        /// <summary>
        /// Fills _documento from the FormularioMdi parent's selected document. Unlike the
        /// two-argument constructor, it does not read the delivery protocol. The cast throws if
        /// MdiParent is null or of another form type.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();


            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio; 
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
        }


        #endregion

        #region EVENTOS

        /// <summary>
        /// The manager must exist before ConfigurarTela runs, because CarregarCombo1 and
        /// CarregarGrid both query it.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // Created by class name with no arguments, the form is given its MdiParent only after
                // the constructor, so the document is read here.
                if (_documento == null)
                    PopularObjetos();
                // The manager is keyed only by the document number; the type code and versions are
                // passed to its methods call by call.
                _remGerenciador = new JustificativaFaltaInformacaoGerenciador(_documento.NumeroSequencialDocumento);
                // CarregamentoInicial is true only while ConfigurarTela runs, including the
                // simulated row-0 click in CarregarGrid, and false for every later user action.
                _remGerenciador.CarregamentoInicial = true;
                ConfigurarTela();
                _remGerenciador.CarregamentoInicial = false;
                dgvRem.EstaCarregando = true;
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                // Save stays disabled after loading until a grid save or delete enables it.
                btnSalvar.Enabled = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 

        #region METODOS

        /// <summary>
        /// Inicializa item de combo com valor default
        /// </summary>
        private void CarregarCombo1()
        {
            cbo1.Items.Clear();

            List<GrupoQuadroCampo> lstGrupoQuadroCampo = new List<GrupoQuadroCampo>();
            // Groups for this document type and number come from the manager. Only those whose
            // code appears in JustificativasPossiveisGrupo get past the checks below.
            lstGrupoQuadroCampo.AddRange(_remGerenciador.ListarGrupoQuadroCampoSequencial(
                _documento.CodigoTipoDocumento, _documento.NumeroSequencialDocumento));
        

            List<DescricaoGrupo> lstDescricaoGrupo = new List<DescricaoGrupo>();

            // The document's financial statements entity supplies CodigoTipoCriterioElaboracao and
            // CodigoTipoDemonstrativo. A value of 0 in either one hides the matching DMPL group or
            // the consolidated/individual group, checked further down.
            FormularioDemonstracaoFinanceiraGerenciador demonstracoesFinanceirasGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(
                _documento.NumeroSequencialDocumento);

            FormularioDemonstracaoFinanceira entidadeDemonstracoesFinanceiras= new FormularioDemonstracaoFinanceira();

            entidadeDemonstracoesFinanceiras= demonstracoesFinanceirasGerenciador.RetornarEntidadePreenchida();

            if (_justificativasPossiveisGrupo != null)
            {
                foreach (var grupo in lstGrupoQuadroCampo)
                {
                    if (_justificativasPossiveisGrupo.IndexOf("|" + grupo.CodigoGrupoQuadroCampo.ToString() + "|") >= 0)
                    {
                        // Group 207 is skipped for DFP documents and group 1654 for ITR documents.
                        // Each enum member is compared with CodigoTipoDocumento through its
                        // GetHashCode, which for an int-backed enum is its numeric value.
                        if (grupo.CodigoGrupoQuadroCampo == 207 &&
                            _documento.CodigoTipoDocumento == TipoDocumento.DFP.GetHashCode()) continue;

                        if (grupo.CodigoGrupoQuadroCampo == 1654 &&
                            _documento.CodigoTipoDocumento == TipoDocumento.ITR.GetHashCode()) continue;

                        // Both the DFP and the ITR enum members are tested, so the rule applies
                        // whichever type the document has.
                        if (
                            (entidadeDemonstracoesFinanceiras.CodigoTipoCriterioElaboracao == 0) 
                            &&  
                                (grupo.CodigoGrupoQuadroCampo == (int)GruposQuadrosCamposDFP.InformacoesRelevantesDMPL 
                                || grupo.CodigoGrupoQuadroCampo == (int)GruposQuadrosCamposITR.InformacoesRelevantesDMPL)
                        ) continue;

                        if (
                            (entidadeDemonstracoesFinanceiras.CodigoTipoDemonstrativo == 0) 
                            && 
                                (grupo.CodigoGrupoQuadroCampo == (int)GruposQuadrosCamposDFP.DFsConsolidadasEIndividuais 
                                || grupo.CodigoGrupoQuadroCampo == (int)GruposQuadrosCamposITR.DFsConsolidadasEIndividuais
                                )
                        ) continue;

                        // Group 838 is also left out for ITRDestinadoApenasNorrovio documents.
                        if (_documento.CodigoTipoDocumento == TipoDocumento.ITRDestinadoApenasNorrovio.GetHashCode() &&
                            grupo.CodigoGrupoQuadroCampo == 838) continue;

                        // Any "%R%" text in the title is removed before display. The free-text
                        // flag travels with the item so that cbo2_SelectedIndexChanged can accept
                        // an empty section for this group.
                        lstDescricaoGrupo.Add(new DescricaoGrupo(grupo.CodigoGrupoQuadroCampo,
                                                                 grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", ""),
                                                                 grupo.IndicadorTextoLivre));
                    }
                }
            }

            // DisplayMember makes the combo show DescricaoGrupoCampo. The rest of the form reads
            // codes by casting SelectedItem to DescricaoGrupo, not through the value member.
            cbo1.Items.AddRange(lstDescricaoGrupo.ToArray());
            cbo1.ValueMember = "CodGrupo";
            cbo1.DisplayMember = "DescricaoGrupoCampo";

            // Nothing is preselected, so the user must pick a group; saving with no group is
            // reported as VALOR_INVALIDO by cbo1_SelectedIndexChanged.
            cbo1.SelectedIndex = -1;
        }

        /// <summary>
        /// Inicializa item de combo com valor default, e logo a parti do parametro passado habilita e preenche os campos com o grupo e subgrupo
        /// </summary>
        private void CarregarCombo2(long codCombo1)
        {
            cbo2.Items.Clear();

            List<GrupoQuadroCampo> lstGrupoQuadroCampo = new List<GrupoQuadroCampo>();
            // Sections are requested with the chosen group's code as their parent, then filtered
            // by JustificativasPossiveisQuadro and by the type rules below.
            lstGrupoQuadroCampo.AddRange(_remGerenciador.ListarGrupoQuadroCampo(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, codCombo1));

            List<DescricaoGrupo> lstDescricaoGrupo = new List<DescricaoGrupo>();

            foreach (GrupoQuadroCampo grupo in lstGrupoQuadroCampo)
            {
                if (_justificativasPossiveisQuadro.IndexOf("|" + grupo.CodigoGrupoQuadroCampo.ToString() + "|") >= 0)
                {
                    if (_documento.CodigoTipoDocumento == TipoDocumento.ITRDestinadoApenasNorrovio.GetHashCode() &&
                        grupo.CodigoGrupoQuadroCampo == 870) continue;

                    // Section 1017 is listed only for ITRDestinadoApenasNorrovio, while section 870
                    // above is hidden for that same type.
                    if (grupo.CodigoGrupoQuadroCampo == 1017)
                    {
                        if (_documento.CodigoTipoDocumento == TipoDocumento.ITRDestinadoApenasNorrovio.GetHashCode())
                        {
                            lstDescricaoGrupo.Add(new DescricaoGrupo(grupo.CodigoGrupoQuadroCampo,
                                                                     grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", ""),
                                                                     grupo.IndicadorTextoLivre));
                        }
                    }
                    else
                    {
                        lstDescricaoGrupo.Add(new DescricaoGrupo(grupo.CodigoGrupoQuadroCampo,
                                                                 grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", ""),
                                                                 grupo.IndicadorTextoLivre));
                    }
                }
            }

            cbo2.Items.AddRange(lstDescricaoGrupo.ToArray());
            cbo2.ValueMember = "CodGrupo";
            cbo2.DisplayMember = "DescricaoGrupoCampo";

            // cbo2 is enabled only when at least one section passed the filters. With none it
            // stays empty and disabled, and dgvRem_BotaoSalvarClick then saves the entry at group
            // level.
            if (cbo2.Items.Count > 0)
            {
                cbo2.Enabled = true;
                cbo2.SelectedIndex = -1;
            }
            else
            {
                cbo2.Enabled = false;
            }
        }

        /// <summary>
        /// Carrega informacoes nos controles de acordo com o registro selecioando na grid
        /// </summary>
        /// <param name="linhaSelecionada">Indica o numero da linha da grid selecionada</param>
        private void CarregarCampos(Int32 linhaSelecionada)
        {

            // A negative row index, meaning no row is chosen, empties the editors.
            if (linhaSelecionada < 0)
            {
                /* Limpa os dados */
                Limpar();
            }
            else
            {
                BindingList<JustificativaFaltaInformacao> list = dgvRem.DataGridDataSource as BindingList<JustificativaFaltaInformacao>;

                // An index past the end of the list also clears the editors instead of throwing.
                if (list.Count > linhaSelecionada)
                {
                    JustificativaFaltaInformacao rem = list[linhaSelecionada];
                    // A stored entry keeps its section code. SelecionaDb looks up its parent so
                    // cbo1 can be placed on the group through CodigoSubGrupoQuadroCampo. Selecting
                    // in cbo1 raises cbo1_SelectedIndexChanged, which records that group in the
                    // manager.
                    GrupoQuadroCampo grupo = SelecionaDb(rem);

                    SelecionarICombo(cbo1, grupo.CodigoSubGrupoQuadroCampo);
                    // cbo2 is rebuilt for the chosen group before the section is picked, because
                    // SelecionarICombo searches only the items the combo currently holds.
                    CarregarCombo2(((DescricaoGrupo)cbo1.SelectedItem).CodGrupo);

                    // When no item in cbo2 has the stored code, SelecionarICombo selects the first
                    // item, if there is one.
                    SelecionarICombo(cbo2, (Int32)rem.CodigoGrupoQuadroCampo);

                    txtDescricaoJustificativa.Text = rem.DescJustificativaFaltaInfo;
                }
                else
                {
                    Limpar();
                }
            }
            // Runs after every row load so the delivered-document state is applied again after
            // CarregarCombo2 may have re-enabled cbo2.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Translates the window title, the three labels and the save button through
        /// LiteralTraduzida. ConfigurarGrid reuses these label texts as column headers, so this
        /// must run before it.
        /// </summary>
        private void DefinirNomeControles()
        {
            this.Text = LiteralTraduzida("JUSTIFICATIVA_DOCUMENTO").DescricaoLiteral;

            lblGrupoCampo.Text = LiteralTraduzida("GRUPO").DescricaoLiteral;
            lblTipoGrupoCampo.Text = LiteralTraduzida("QUADRO").DescricaoLiteral;
            lblDescricaoJustificativa.Text = LiteralTraduzida("JUSTIFICATIVA").DescricaoLiteral;
            
            btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;
        }

        private string RetornarDescricao(ComboBox cbo, long codGrupo)
        {
            // Scans all items without stopping early and returns the text of the last
            // DescricaoGrupo whose code matches. Items of other types are ignored, and the result
            // is an empty string when nothing matches.
            string descricao = string.Empty;

            foreach (var o in cbo.Items)
            {
                DescricaoGrupo desc = o as DescricaoGrupo;
                if (desc != null)
                {
                    if (desc.CodGrupo == codGrupo)
                    {
                        descricao = desc.DescricaoGrupoCampo;
                    }
                }
            }

            return descricao;
        }

        /// <summary>
        /// Retorna a descricao do grupo no banco de dados a partir do seu codigo
        /// </summary>
        private string RetornarDescricaoCbo1(long codGrupoQuadroCampo)
        {
            // Queries the manager with the code as the parent code and returns the title of the
            // first returned row whose parent code equals it. Here the "%R%" text is kept, unlike
            // in the combos.
            string descricao = string.Empty;

            List<GrupoQuadroCampo> lstGrupoQuadroCampo = new List<GrupoQuadroCampo>();
            lstGrupoQuadroCampo.AddRange(_remGerenciador.ListarGrupoQuadroCampo(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, codGrupoQuadroCampo));

            foreach (GrupoQuadroCampo grupo in lstGrupoQuadroCampo)
            {
                if (codGrupoQuadroCampo == grupo.CodigoSubGrupoQuadroCampo)
                {
                    descricao = grupo.TituloLiteral.DescricaoLiteral;
                    break;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Retorna a descricao do grupo passando o codigo e a lista de grupos
        /// </summary>
        private string RetornarDescricaoCbo2(long cod, List<GrupoQuadroCampo> grupos)
        {
            // Returns the raw title, markers kept, of the first group in the list whose own code
            // matches, or an empty string. CarregarGrid uses it to fill the section description of
            // each entry.
            string descricao = string.Empty;
        
            foreach (GrupoQuadroCampo grupo in grupos)
            {
                GrupoQuadroCampo g = grupo as GrupoQuadroCampo;
                if (cod == g.CodigoGrupoQuadroCampo)
                {
                    descricao = g.TituloLiteral.DescricaoLiteral;
                    break;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Retorna a descricao do grupo, caso o subgrupo esteja preenchido
        /// </summary>
        private string RetornarDescricaoCbo2(long cod)
        {
            // Searches cbo2's current items. Each item is cast with "as" and then dereferenced, so
            // cbo2 must hold only DescricaoGrupo objects.
            string descricao = string.Empty;

            foreach (var o in cbo2.Items)
            {
                DescricaoGrupo desc = o as DescricaoGrupo;
                if (cod == desc.CodGrupo)
                {
                    descricao = desc.DescricaoGrupoCampo;
                    break;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Retorna a GrupoQuadroCampo (entidade) de acordo com os atributos de REM
        /// </summary>
        private GrupoQuadroCampo SelecionaDb(JustificativaFaltaInformacao just)
		{	
            // Asks the manager for the parent of the entry's section, using the entry's own type,
            // version and codes rather than those in _documento.
            GrupoQuadroCampo grupo = _remGerenciador.SelecionarPai(just.CodigoTipoDocumento, just.NumeroVersaoGrupoQuadroCampo, just.CodigoGrupoQuadroCampo,
                                                                   just.CodigoTipoGrupoQuadroCampo);
            return grupo;
        }

        /// <summary>
        /// Carrega o datagridview do formulario de REM
        /// </summary>
        private void CarregarGrid()
        {
            try
            {
                // Binds the stored entries, then simulates a click on row 0 so the editors show
                // the first entry. With an empty list, CarregarCampos(0) finds no row and calls
                // Limpar.
                BindingList<JustificativaFaltaInformacao> lstJustificativa = _remGerenciador.ListarTodos();
                dgvRem.DataGridDataSource = lstJustificativa;
                dgvRem.SelecionarItem(0);
                dgvRem_DataGridCellClick(dgvRem, new DataGridViewCellEventArgs(0, 0));
             
                // Fills each entry's two description properties. The section title comes from the
                // sections of its parent group and keeps any "%R%" text. The group title comes
                // from cbo1's stripped items, which is why CarregarCombo1 must run first.
                foreach (JustificativaFaltaInformacao just in lstJustificativa)
                {
                    GrupoQuadroCampo grupo = SelecionaDb(just);
                    List<GrupoQuadroCampo> lstGrupoQuadroCampo = new List<GrupoQuadroCampo>();
                    lstGrupoQuadroCampo.AddRange(_remGerenciador.ListarGrupoQuadroCampo(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, grupo.CodigoSubGrupoQuadroCampo));

                    string descricaoQuadro = string.Empty;

                    just.DescricaoTipoGrupoCampo = RetornarDescricaoCbo2(just.CodigoGrupoQuadroCampo, lstGrupoQuadroCampo);

                    descricaoQuadro = RetornarDescricao(cbo1, grupo.CodigoSubGrupoQuadroCampo);


                    just.DescricaoGrupoCampo = descricaoQuadro;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        
        }

        /// <summary>
        /// Configura os cabecalhos do datagridview no formulario de Justificativa Faltas de Informações, setando visibilidade de propriedades e seus titulos
        /// </summary>
        private void ConfigurarGrid()
        {
            // The designer already attached this handler, so removing it before adding it back
            // keeps a single subscription. While it is detached, any DataGridCellClick raised
            // during the column changes does not reach CarregarCampos.
            dgvRem.DataGridCellClick -= new DataGridViewCellEventHandler(dgvRem_DataGridCellClick);

            Dictionary<String, string> colNomes = new Dictionary<string, string>();
            // Headers for the three description columns reuse the translated label texts set by
            // DefinirNomeControles.
            colNomes.Add("DescJustificativaFaltaInfo", lblDescricaoJustificativa.Text);
            colNomes.Add("DescricaoTipoGrupoCampo", lblTipoGrupoCampo.Text);
            colNomes.Add("DescricaoGrupoCampo", lblGrupoCampo.Text);

            // The code and identifier columns are hidden, leaving the descriptions visible.
            // CodigoIdioma is hidden separately through the inner DataGridView, whose Columns
            // lookup must find a column of that name.
            Dictionary<String, bool> colVisiveis = new Dictionary<string, bool>();
            colVisiveis.Add("NumeroSequencialDocumento", false);
            colVisiveis.Add("CodigotipoDocumento", false);
            colVisiveis.Add("NumeroVersaoGrupoQuadroCampo", false);
            colVisiveis.Add("CodigoGrupoQuadroCampo", false);
            colVisiveis.Add("CodigoTipoGrupoQuadroCampo", false);

            dgvRem.AjustarVisibilidadeColunas(colVisiveis);
            dgvRem.NomearColunas(colNomes);
            dgvRem.DataGridView.Columns["CodigoIdioma"].Visible = false;
            dgvRem.DataGridCellClick += new DataGridViewCellEventHandler(dgvRem_DataGridCellClick);
        }

       

        /// <summary>
        /// Carrega informacoes iniciais tanto da grid e dos combos 
        /// </summary>
        private void ConfigurarTela()
        {
            // The order is required: CarregarGrid reads cbo1's items for group titles, and
            // ConfigurarGrid reads the translated label texts.
            CarregarCombo1();
            DefinirNomeControles();
            CarregarGrid();
            ConfigurarGrid();
        }

        /// <summary>
        /// Clears the old error, then records the chosen group's code in the manager and reloads
        /// cbo2 for it unless _atualizarCombo2 is off. An empty selection raises VALOR_INVALIDO,
        /// whose translated text is shown next to cbo1; other exceptions show their raw message.
        /// Either case sets OcorreuErro, which stops a pending grid save.
        /// </summary>
        private void cbo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cbo1, string.Empty);
            try
            {
                if (cbo1.SelectedItem != null)
                {
                    long coditem = ((DescricaoGrupo)cbo1.SelectedItem).CodGrupo;

                    // Codes of zero or less are neither recorded nor used to reload cbo2, and they
                    // produce no error.
                    if (coditem > 0)
                    {
                        _remGerenciador.AtribuirCodigoGrupoQuadroCampo(coditem);
                        if (_atualizarCombo2)
                        {
                            CarregarCombo2(coditem);     
                        }
                        
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (ValorInvalidoExcecao exValor)
            {
                ProvedorErro.SetError(cbo1, LiteralTraduzida(exValor.Message).DescricaoLiteral);
                OcorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo1, ex.Message);
                OcorreuErro = true;
            }
        }
      
        /// <summary>
        /// Records the chosen section's code in the manager and ignores codes of zero or less. An
        /// empty selection is judged by the chosen group, as noted below, and any error sets
        /// OcorreuErro.
        /// </summary>
        private void cbo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cbo2, string.Empty);
            try
            {
                if (cbo2.SelectedItem != null)
                {
                    long coditem = ((DescricaoGrupo)cbo2.SelectedItem).CodGrupo;

                    if (coditem > 0)
                        _remGerenciador.AtribuirCodigoTipoGrupoQuadroCampo(coditem);
                }
                else
                {
                    DescricaoGrupo descricao = (DescricaoGrupo)cbo1.SelectedItem;
                  
                    // An empty section is accepted only when the chosen group allows free text;
                    // otherwise, or with no group chosen, it counts as a validation error.
                    if (descricao == null || !descricao.IndicadorTextoLivre)
                    {
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                }
            }
            catch (ValorInvalidoExcecao exValor)
            {
                ProvedorErro.SetError(cbo2, LiteralTraduzida(exValor.Message).DescricaoLiteral);
                OcorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo1, ex.Message);
                OcorreuErro = true;
            }
        }

        /// <summary>
        /// Validated fires when focus leaves cbo1. The handler is replayed only when the combo's
        /// code differs from the code the manager holds. For example, if the manager holds 12 and
        /// the combo shows 12, nothing runs; if the combo shows 15, the group is recorded again and
        /// cbo2 is reloaded.
        /// </summary>
        private void cbo1_Validated(object sender, EventArgs e)
        {

            // The index and text checks rule out an empty selection, because the cast below needs
            // a selected item.
            if (cbo1.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo1.Text))
            {
                if (((DescricaoGrupo)cbo1.SelectedItem).CodGrupo != (_remGerenciador.RetornarCodigoGrupoQuadroCampo()))
                {
                    cbo1_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Same pattern as cbo1_Validated, comparing against the section code held by the manager.
        /// </summary>
        private void cbo2_Validated(object sender, EventArgs e)
        {

            if (cbo2.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo2.Text))
            {
                if (((DescricaoGrupo)cbo2.SelectedItem).CodGrupo != (_remGerenciador.RetornarCodigoTipoGrupoQuadroCampo()))
                {
                    cbo2_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Compares the manager's stored text with the box after trimming and upper-casing both.
        /// The text is pushed again through txtDescricaoJustificativa_Leave only if they differ or
        /// nothing is stored yet. For example, a stored "Sem dados" and a typed " SEM DADOS " count
        /// as equal.
        /// </summary>
        private void txtDescricaoJustificativa_Validated(object sender, EventArgs e)
        {
            string descricao = _remGerenciador.RetornarDescJustificativaFaltaInfo();
            if (string.IsNullOrEmpty(descricao)) txtDescricaoJustificativa_Leave(sender, e);
            else if (!descricao.Trim().ToUpperInvariant().Equals(txtDescricaoJustificativa.Text.Trim().ToUpperInvariant()))
                txtDescricaoJustificativa_Leave(sender, e);
        }

        /// <summary>
        /// Sends the box text to the manager. A ValorInvalidoExcecao from it is shown translated
        /// next to the box, any other exception with its raw message, and both set OcorreuErro.
        /// </summary>
        private void txtDescricaoJustificativa_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtDescricaoJustificativa, string.Empty);
            try
            {
                _remGerenciador.AtribuirDescJustificativaFaltaInfo(txtDescricaoJustificativa.Text);
                if (!OcorreuErro)
                    OcorreuErro = false;
            }
            catch (ValorInvalidoExcecao exValor)
            {
                ProvedorErro.SetError(txtDescricaoJustificativa, LiteralTraduzida(exValor.Message).DescricaoLiteral);
                OcorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDescricaoJustificativa, ex.Message);
                OcorreuErro = true;
            }
        }

        /// <summary>
        /// Reinicia variaveis e campos 
        /// </summary>
        public void Limpar()
        {
            // Setting -1 on a combo that had a selection raises its SelectedIndexChanged, whose
            // empty-selection branch sets an error icon and OcorreuErro. The icon resets that
            // follow and the OcorreuErro = false at the end undo those side effects, so they must
            // stay after the index changes. The manager keeps the codes it last recorded.
            cbo1.SelectedIndex = -1;
            ProvedorErro.SetError(cbo1, string.Empty);

            cbo2.SelectedIndex = -1;
            cbo2.Enabled = false;
            ProvedorErro.SetError(cbo2, string.Empty);

            txtDescricaoJustificativa.Text = "";
            ProvedorErro.SetError(txtDescricaoJustificativa, string.Empty);

            OcorreuErro = false;
        }
       
        /// <summary>
        /// Handles the grid's delete button: marks the manager as changed, reloads the editors from
        /// the row now selected and enables Save. Nothing is persisted until btnSalvar_Click.
        /// </summary>
        private void dgvRem_BotaoExcluirClick(object sender, EventArgs e)
        {
            btnSalvar.Enabled = true;
            _remGerenciador.SinalarAlteracao();
            CarregarCampos(dgvRem.LinhaSelecionada);
            HouveAlteracao = true;
        }

        /// <summary>
        /// Adding only clears the editors and marks a change. The entry itself is created when the
        /// grid's save runs dgvRem_BotaoSalvarClick.
        /// </summary>
        private void dgvRem_BotaoIncluirClick(object sender, EventArgs e)
        {
            Limpar();
            HouveAlteracao = true;
        }

        /// <summary>
        /// Runs the field handlers directly, then the form's Validate for the control that has
        /// focus.
        /// </summary>
        public void Validar()
        {
            VerificarCampos();
            Validate();
        }

      

        private void VerificarCampos()
        {
            // The handlers are called with null EventArgs to check all fields at once. cbo1 is
            // checked for every document type, but the section check is skipped for DFP and ITR,
            // so for those types an empty cbo2 never sets OcorreuErro.
            cbo1_SelectedIndexChanged(cbo1, null); 

            if( _documento.CodigoTipoDocumento != Convert.ToInt32(TipoDocumento.DFP) && 
                _documento.CodigoTipoDocumento != Convert.ToInt32(TipoDocumento.ITR))
            {
                cbo2_SelectedIndexChanged(cbo2,null);
            }

            // The text is sent again only when it differs from what the manager holds (see
            // txtDescricaoJustificativa_Validated).
            txtDescricaoJustificativa_Validated(txtDescricaoJustificativa, null);
        }

        /// <summary>
        /// Duplicate test used while a row is selected. It copies the list, removes the row being
        /// edited and reports whether any other entry has the same section code and identifier
        /// type. For example, editing row 1 of [A, B, C] compares only with A and C, so saving B
        /// unchanged is not a duplicate. If exceptIndex is past the end, it returns false without
        /// comparing.
        /// </summary>
        private bool VerificarExistenciaNaGrid(JustificativaFaltaInformacao remTemp, int exceptIndex)
        {
            bool retorno = false;
            BindingList<JustificativaFaltaInformacao> list = dgvRem.DataGridDataSource as BindingList<JustificativaFaltaInformacao>;
            BindingList<JustificativaFaltaInformacao> listNew = new BindingList<JustificativaFaltaInformacao>(new List<JustificativaFaltaInformacao>(list));

            if (listNew.Count > exceptIndex)
            {
                listNew.RemoveAt(exceptIndex);
                
                foreach (JustificativaFaltaInformacao item in listNew)
                {
                   if (item.CodigoGrupoQuadroCampo == remTemp.CodigoGrupoQuadroCampo &&
                       item.CodigoTipoGrupoQuadroCampo == remTemp.CodigoTipoGrupoQuadroCampo)
                    {
                        retorno = true;
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Duplicate test used when no row is selected: it compares against every entry in the
        /// list.
        /// </summary>
        private bool VerificarExistenciaNaGrid(JustificativaFaltaInformacao remTemp)
        {
            bool retorno = false;
            BindingList<JustificativaFaltaInformacao> list = dgvRem.DataGridDataSource as BindingList<JustificativaFaltaInformacao>;
            if (remTemp == null)
                throw new ArgumentNullException("remTemp");

            foreach (JustificativaFaltaInformacao item in list)
            {
                if (item.CodigoGrupoQuadroCampo == remTemp.CodigoGrupoQuadroCampo &&
                    item.CodigoTipoGrupoQuadroCampo == remTemp.CodigoTipoGrupoQuadroCampo)
                {
                    retorno = true;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Contains decides, through JustificativaFaltaInformacao.Equals, between replacing the
        /// selected row and appending. remTemp is always a new object built by
        /// dgvRem_BotaoSalvarClick.
        /// </summary>
        private void AdicionarAtualizaGrid(JustificativaFaltaInformacao remTemp)
        {
            
            BindingList<JustificativaFaltaInformacao> list = dgvRem.DataGridDataSource as BindingList<JustificativaFaltaInformacao>;
            
            // If the grid has no BindingList source, the list is left untouched.
            if (list == null)
            {
                return;
            }

            if (list.Contains(remTemp))
            {
                if (list.Count > dgvRem.LinhaSelecionada)
                {
                    list[dgvRem.LinhaSelecionada] = remTemp;
                }
            }
            else
            {
                list.Add(remTemp);
            }
        }

        /// <summary>
        /// Runs Validar with _atualizarCombo2 off, then, if no handler set OcorreuErro, builds an
        /// entry from the combos and text. It asks the manager to check the table, rejects
        /// duplicates, writes the entry into the grid list and reloads the editors. Exceptions,
        /// including those from the manager check, are shown translated; nothing is persisted here.
        /// </summary>
        private void dgvRem_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                _atualizarCombo2 = false;
                // Reset first so that only errors from this validation pass count.
                OcorreuErro = false;
                Validar();

                if (!OcorreuErro)
                {
                    Int64 codGrupoPai = ((DescricaoGrupo)cbo1.SelectedItem).CodGrupo;
                    Int64 codGrupoFilho = 0;
                    Int32 codIdentificador = 0;
                    // With a section chosen, the entry uses the section code and identifier 2.
                    // Without one, the group code doubles as the section code with identifier 1,
                    // and a different manager overload receives an extra leading 1. For example,
                    // group 12 with section 34 gives (34, 2), and group 12 alone gives (12, 1).
                    if ((DescricaoGrupo)cbo2.SelectedItem != null)
                    {
                        codGrupoFilho = ((DescricaoGrupo)cbo2.SelectedItem).CodGrupo;
                        codIdentificador = 2;
                        // Only an exception from this check stops the save; it goes to the catch
                        // below and is shown translated.
                        _remGerenciador.VerificarExistenciaDadosTabela(_documento.NumeroSequencialDocumento,
                                                                        _documento.CodigoTipoDocumento,
                                                                        (Int32)codGrupoFilho, 
                                                                         codIdentificador);
                    }
                    else
                    {
                        codGrupoFilho = codGrupoPai;
                        codIdentificador = 1;
                        _remGerenciador.VerificarExistenciaDadosTabela(_documento.NumeroSequencialDocumento,
                                                                        _documento.CodigoTipoDocumento,
                                                                        1,
                                                                        (Int32)codGrupoFilho,
                                                                        codIdentificador);
                    }
                        
                       
                       

                    JustificativaFaltaInformacao remTemp = new JustificativaFaltaInformacao(_documento.NumeroSequencialDocumento);

                    remTemp.CodigoGrupoQuadroCampo = codGrupoFilho;
                    remTemp.CodigoTipoGrupoQuadroCampo = (Int64)codIdentificador;
                    remTemp.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    remTemp.CodigoTipoDocumento = _documento.CodigoTipoDocumento;
                    // The group version is fetched from the manager for the document, not copied
                    // from _documento.NumeroVersaoGrupoQuadroCampo.
                    remTemp.NumeroVersaoGrupoQuadroCampo = _remGerenciador.RecuperarNumeroVersaoGrupo(remTemp.CodigoTipoDocumento, _documento.NumeroSequencialDocumento);
                    
                    remTemp.DescJustificativaFaltaInfo = txtDescricaoJustificativa.Text;

                    // The descriptions come from the combos' own items, so the grid shows the same
                    // "%R%"-stripped titles. The section description is empty when cbo2 has no
                    // item with that code, as when cbo2 is empty.
                    remTemp.DescricaoGrupoCampo = RetornarDescricao(cbo1, codGrupoPai);
                    remTemp.DescricaoTipoGrupoCampo = RetornarDescricao(cbo2, codGrupoFilho);

                    bool existeNaGrid = false;

                    // A duplicate is an entry with the same section code and identifier type. When
                    // a row is selected, that row is excluded so it can be saved again.
                    if (dgvRem.LinhaSelecionada == -1)
                    {
                        if (VerificarExistenciaNaGrid(remTemp))
                        {
                            existeNaGrid = true;  
                        }
                    }
                    else
                    {
                        if (VerificarExistenciaNaGrid(remTemp, dgvRem.LinhaSelecionada))
                        {
                            existeNaGrid = true;
                        }
                    }


                    if (existeNaGrid)
                    {
                        // Returning here leaves the grid unchanged and still runs the finally
                        // block, but it skips the HouveAlteracao assignment at the end.
                        Exception ex = new Exception(string.Format("O quadro já contém os campos {0}, {1}", remTemp.DescricaoGrupoCampo, remTemp.DescricaoTipoGrupoCampo));
                        ExibirMensagens.Erro(MdiParent, Text, ex.Message, ex);
                        return;
                    }
                    
                    AdicionarAtualizaGrid(remTemp);
                    // Reselects the row the grid reports as LinhaAlteracao, then loads it back
                    // into the editors from the list.
                    dgvRem.SelecionarItem(dgvRem.LinhaAlteracao);
                    /* Colocar sinal de alteração no gerenciador */
                    _remGerenciador.SinalarAlteracao();
                    CarregarCampos(dgvRem.LinhaSelecionada);
                    btnSalvar.Enabled = true;
                }
                
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoLiteral.Trim(), ex);
            }
            finally
            {
                _atualizarCombo2 = true;
            }
            // Reached after a success, a failed validation or a caught exception, but not after
            // the duplicate return; it marks the form as changed for btnSalvar_Click.
            HouveAlteracao = true;
        }
        
        private void dgvRem_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex clears the editors.
            CarregarCampos(e.RowIndex);
        }

        /// <summary>
        /// Seleciona item do combo passado de acordo com uma condição que está dentro do método
        /// </summary>
        private void SelecionarICombo(ComboBox combo, Int32 codigoOpcao)
        {
            // Collects every non-string item as a DescricaoGrupo. A code below 1, or one not
            // found, selects index 0; a match selects that item; an empty combo is left alone. For
            // example, with items coded 10 and 20, code 20 selects the second item, while 30 or 0
            // selects the first. Changing the selection raises the combo's SelectedIndexChanged.
            List<DescricaoGrupo> descricoes = new List<DescricaoGrupo>();

            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (!(combo.Items[i] is String))
                    descricoes.Add((DescricaoGrupo)combo.Items[i]);
            }

            try
            {
                if (descricoes.Count > 0)
                {
                    if (codigoOpcao < 1)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        DescricaoGrupo descricao = descricoes.Find(
                            (DescricaoGrupo d) => { return d.CodGrupo == codigoOpcao; });

                        if (descricao == null)
                        {
                            combo.SelectedIndex = 0;
                        }
                        else
                        {
                            combo.SelectedItem = descricao;
                        }
                    }
                }                
            }
            catch (Exception)
            {
                // If setting the selection throws, the combo falls back to index 0, provided it
                // holds items.
                if (descricoes.Count > 0)
                {
                    combo.SelectedIndex = 0;    
                }
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Validar updates the manager and error icons, but whether to save depends only on
            // HouveAlteracao; OcorreuErro is not read here.
            Validar();

            if (!HouveAlteracao)
            {
                return;
            }

            // The parent FormularioMdi's progress bar is reset and stepped around Salvar. Its
            // status-strip controls are enabled during the save and disabled again after a success
            // or a failure.
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                
                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                           "Formulário justificativa" + " " +
                                           LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // After a successful save, Save is disabled again and the selected row, if any, is
                // reloaded.
                btnSalvar.Enabled = false;

                if (dgvRem.LinhaSelecionada >= 0)
                {
                    CarregarCampos(dgvRem.LinhaSelecionada);
                }
            }
            catch (Exception ex)
            {
                // The exception message is looked up as a literal key through LiteralTraduzida
                // before it is shown.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, 
                    LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #endregion

        /// <summary>
        /// The value lives in the manager, not the form, so reading or writing it before OnFormLoad
        /// hits a null _remGerenciador.
        /// </summary>
        public bool HouveAlteracao
        {
            get { 
                return _remGerenciador.HouveAlteracao; 
            }
            set { 
                _remGerenciador.HouveAlteracao = value; 
            }
        }

        #region formularioremtreeview - metodos de remgerenciador

        /// <summary>
        /// Atribui o numero sequencial do documento e lança na classe gerenciadora para salvar
        /// </summary>
        public void Salvar()
        {
            // The document number must be set on the manager before the grid list is handed over
            // and Salvar persists it. Every entry in the grid is passed, not only changed ones.
            _remGerenciador.AtribuirNumeroSequencial(_documento.NumeroSequencialDocumento);
            _remGerenciador.AdicionarList(RetornaListaDoGrid());
            _remGerenciador.Salvar();
        }

        private List<JustificativaFaltaInformacao> RetornaListaDoGrid()
        {
            List<JustificativaFaltaInformacao> remTemp = new List<JustificativaFaltaInformacao>();

            BindingList<JustificativaFaltaInformacao> list = dgvRem.DataGridDataSource as BindingList<JustificativaFaltaInformacao>;
            foreach (JustificativaFaltaInformacao just in list)
            {
                // Each entry is stamped in place with the configured language: exactly "PT-BR"
                // maps to Portuguese, and any other value, including "pt-BR" under this
                // case-sensitive comparison, maps to English.
                just.CodigoIdioma = (Idioma.IdiomaConfigurado == "PT-BR" ? (Int32)IdLingua.Portugues : (Int32)IdLingua.Ingles); 
                remTemp.Add(just);
            }
            return remTemp;
        }
     
        /// <summary>
        /// Sinaliza uma modificacao na operacao
        /// </summary>
        public void Excluir()
        {
            // Only flags a change in the manager; it removes nothing itself.
            _remGerenciador.SinalarAlteracao();
        }

        #endregion

        #region PROPRIEDADES COMBO

            /// <summary>
            /// Item type shared by both combos: a code, the display text, and IndicadorTextoLivre,
            /// which lets cbo2_SelectedIndexChanged accept an empty section for that group.
            /// </summary>
            internal class DescricaoGrupo
            {
                #region ATRIBUTOS

                private String _descricaoGrupo;
                private long _codGrupo;
                private bool _indicadorTextoLivre;

                #endregion

                #region PROPRIEDADES

                /// <summary>
                /// DescricaoGrupoCampo and CodGrupo are named as strings in DisplayMember and
                /// ValueMember, so renaming them changes what the combos show without a compile
                /// error.
                /// </summary>
                public string DescricaoGrupoCampo { 
                    get {
                        return _descricaoGrupo;
                    }
                    set {
                        this._descricaoGrupo = value;
                    }
                }

                public Int64 CodGrupo {
                    get {
                        return _codGrupo;
                    }
                    set {
                        this._codGrupo = value;
                    }
                }

                public bool IndicadorTextoLivre {
                    get { return _indicadorTextoLivre; }
                    set {  _indicadorTextoLivre = value; }
                }

                #endregion

                #region CONSTRUTORES
                /// <summary>
                /// The code arrives as Int32 and is widened to the Int64 CodGrupo property.
                /// </summary>
                public DescricaoGrupo( Int32 codGrupo, String descricaoGrupo, bool indicadorTextoLivre)
                {
                    _codGrupo = codGrupo;
                    _descricaoGrupo = descricaoGrupo;
                    _indicadorTextoLivre = indicadorTextoLivre;
                }

                #endregion
            }

        #endregion
    }
}
