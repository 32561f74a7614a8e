#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Derives from FormularioBase. ProvedorErro, AtualizarLiteral, LiteralTraduzida, EscalaMoeda,
    /// SelecionarItemCombo, PosicionarScroll and DesabilitarCamposDocumentoEntregue are called
    /// without a receiver and are not declared here, so they come from the base class chain. The
    /// form reads its document from an MDI parent that must be a FormularioMdi.
    /// </summary>
    public class FormularioInformacoesFinanceirasSelecionadas : FormularioBase, IFormulario
    {
        #region Variáveis

        /// <summary>
        /// Compared with CodigoOpcao of the species combo: ordinary shares disable the class combo,
        /// preferential ones load it.
        /// </summary>
        private const int CODIGO_ACOES_ORDINARIAS = 1;
        private const int CODIGO_ACOES_PREFERENCIAIS = 2;
        /// <summary>
        /// Built in CarregarFormulario for the current document and rebuilt on every Load. All
        /// listing, date checks and the final save go through this instance, so it must exist
        /// before any handler that uses it runs.
        /// </summary>
        private InfoFinSelGerenciador _infoFinSelGerenciador;
        /// <summary>
        /// Working entity for the grid entry controls. It is either the selected row itself, set by
        /// reference in ApresentarItemSelecionado, or a fresh entity from IncluirRegistro or
        /// PopularBindingList. SetarValores writes into whichever one it is, and
        /// AdicionarInformacoesFinanceiras stores it in the current year's list.
        /// </summary>
        private InfoFinSelEspeClasAcao _infoFinSelEspeClasAcao = new InfoFinSelEspeClasAcao();
        /// <summary>
        /// Snapshot of the row on display. The combo and field handlers compare against it and
        /// write into it, so changes are detected without touching the row itself.
        /// </summary>
        private InfoFinSelEspeClasAcao _infoFinSelEspeClasAcaoTemp = new InfoFinSelEspeClasAcao();
        /// <summary>
        /// Rows removed from the grid, queued until Salvar hands them to the manager.
        /// ExcluirRegistro fills it, and it can hold entities from any fiscal year visited.
        /// </summary>
        private IList<InfoFinSelEspeClasAcao> _listaExclusaoInfoFinSelEspeClasAcao = new List<InfoFinSelEspeClasAcao>();
        /// <summary>
        /// Taken from the MDI parent's selected document. It supplies the document type and the
        /// literal and group versions for translation, the delivery protocol for disabling fields,
        /// and the document number for the currency scale and the fiscal year 1 dates.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// The fiscal year now on screen and the key of its row list in _infosFinSel. The header
        /// field setters write straight into it, and grid code indexes _infosFinSel with it, so it
        /// must be a key already present in the dictionary.
        /// </summary>
        private InfoFinSel _infoFinSel;
        /// <summary>
        /// One entry per fiscal year, holding the share rows for that year; ProcurarChave finds
        /// entries by fiscal year number.
        /// </summary>
        private Dictionary<InfoFinSel, BindingList<InfoFinSelEspeClasAcao>> _infosFinSel =
            new Dictionary<InfoFinSel, BindingList<InfoFinSelEspeClasAcao>>();
        /// <summary>
        /// Reset at the start of ValidarRegistro. Set to true by the combo, amount and payment date
        /// setters when they catch an exception, and by ValidarRegistro's own catch.
        /// </summary>
        private bool _erro = false;
        /// <summary>
        /// Backing field of HouveAlteracao; btnSalvar_Click returns without saving while it is
        /// false.
        /// </summary>
        private bool _houveAlteracao;
        /// <summary>
        /// Suppresses change detection and fiscal year repopulation while controls are being
        /// filled.
        /// </summary>
        private bool _carregamentoInicial;
        /// <summary>
        /// Mirrors the grid's selected row, -1 for none. Used to spot real selection changes and as
        /// the removal index on delete.
        /// </summary>
        private int _linhaSelecionada = -1;

        #endregion

        #region Construtores

        public FormularioInformacoesFinanceirasSelecionadas()
        {
            // Creates the controls and wires their handlers, Load included, before the language
            // event is subscribed.
            InitializeComponent();
            // Static event; labels are translated again when the language changes.
            LiteralGerenciador.IdiomaAlterado += LiteralGerenciador_IdiomaAlterado;
        }

        #endregion

        /// <summary>
        /// Salva os dados na base.
        /// </summary>
        public void Salvar()
        {
            // The manager gets the queued deletions and the whole dictionary, every fiscal year
            // visited, not only the current one. The flag is cleared only after Salvar returns, so
            // a failure leaves it set.
            _infoFinSelGerenciador.ExclusaoInfosAcao = _listaExclusaoInfoFinSelEspeClasAcao;
            _infoFinSelGerenciador.DicionarioInfo = _infosFinSel;
            _infoFinSelGerenciador.Salvar();
            _houveAlteracao = false;
        }

        /// <summary>
        /// Exclui os dados na base.
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Limpa os controles
        /// </summary>
        public void Limpar()
        {
            // Zero in the field's precision: two decimals for amounts, eight for percentage and
            // rate, e.g. "0.00000000" or "0,00000000" by Idioma.Cultura.
            txtLucroLiquidoAjustado.Text = string.Format(Idioma.Cultura, "{0:F2}", 0);
            txtPorcentagemDividendo.Text = string.Format(Idioma.Cultura, "{0:F8}", 0);
            txtTaxaRetorno.Text = string.Format(Idioma.Cultura, "{0:F8}", 0);
            txtDividendoDistribuido.Text = string.Format(Idioma.Cultura, "{0:F2}", 0);
            
            txtLucroRetido.Text = string.Format(Idioma.Cultura, "{0:F2}", 0);
            mtxtDataAprovacaoRetencao.Text = string.Empty;
            // Also resets the grid entry's amount and payment date. The combos and the in-memory
            // data are left untouched.
            LimparCamposGrid();
        }

        /// <summary>
        /// Clears only the amount, to zero with two decimals, and the payment date. Used by Limpar,
        /// by CarregarGrid when the year has no rows, and by IncluirRegistro before a new entry.
        /// </summary>
        private void LimparCamposGrid()
        {
            txtMontante.Text = string.Format(Idioma.Cultura, "{0:F2}", 0);
            mtxtDataPgtoDividendo.Text = string.Empty;
        }

        /// <summary>
        /// Valida os dados no formulário.
        /// </summary>
        public void Validar()
        {
            // Validate, inherited from ContainerControl, raises Validating and then Validated for
            // the control losing focus, so that control's setter stores the typed value. The
            // returned bool is not used here.
            Validate();
        }

        /// <summary>
        /// Set by field edits, grid saves and deletions; cleared on load, on show and after Salvar.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Evento disparado quando o formulário carrega. Carrega os dados da tela.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evendo.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void FormularioInformacoesFinanceirasSelecionadas_Load(object sender, EventArgs e)
        {
            // Recreated on every load, including the reload after btnSalvar, so in-memory state is
            // rebuilt from the manager.
            _infosFinSel = new Dictionary<InfoFinSel, BindingList<InfoFinSelEspeClasAcao>>();
            // While true, the handlers neither flag a change nor repopulate for a fiscal year; the
            // handler call below does the population skipped here.
            _carregamentoInicial = true;
            CarregarFormulario();
            _carregamentoInicial = false;
            _houveAlteracao = false;
            // Applied from the document's delivery protocol. The fiscal year combo is re-enabled
            // right after so the user can still switch years; this pair recurs wherever fields may
            // have been re-enabled.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            cmbExercicioSocial_SelectedIndexChanged(cmbExercicioSocial, EventArgs.Empty);
            cmbExercicioSocial.Enabled = true;
        }

        /// <summary>
        /// Evento disparado após o formulário estar completamente exibido.
        /// Foi criado este evento para que seja possível exibir mensagens para o usuário.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void FormularioInformacoesFinanceirasSelecionadas_Shown(object sender, EventArgs e)
        {
            _houveAlteracao = false;
        }

        /// <summary>
        /// Carrega do formulário.
        /// </summary>
        private void CarregarFormulario()
        {
            // The MDI parent must be a FormularioMdi with a selected document, or the cast or the
            // member access throws.
            _documento = ((FormularioMdi) MdiParent).DocumentoSelecionado;
            // A new manager per load, bound to the document just read. CarregarDicionario, the
            // combos and every setter use it.
            _infoFinSelGerenciador = new InfoFinSelGerenciador(_documento);
            // ConfigurarGrid takes its column headers from label texts, so the labels are
            // translated first.
            ConfigurarApresentacao();
            ConfigurarGrid();
            // The dictionary is filled before the combos, so data is there when
            // CarregarComboExerciciosSociais selects the first year. The year handler itself is
            // held back by _carregamentoInicial until Load calls it.
            CarregarDicionario();
            // Selecting the species placeholder fires its handler, which applies the delivery
            // protocol disabling before Load applies it again.
            CarregarCombos();
            // Runs last, so the amount field ends at zero even if CarregarGrid had shown a row's
            // amount.
            IniciarControles();
        }

        private void ConfigurarGrid()
        {
            BindingList<InfoFinSelEspeClasAcao> lista = new BindingList<InfoFinSelEspeClasAcao>();
            // Mirror rows hold the display texts and the backing entity. The grid is bound to
            // mirrors, never to InfoFinSelEspeClasAcao directly.
            BindingList<InfoFinSelEspeClassAcaoEspelho> listaEspelho = new BindingList<InfoFinSelEspeClassAcaoEspelho>();
            // Bound to an empty mirror list so the columns exist before they are hidden, aligned
            // and renamed below.
            dgvEspecieClasseAcao.DataGridDataSource = null;
            dgvEspecieClasseAcao.DataGridDataSource = listaEspelho;

            // Maps column name to visibility; columns not listed are left as the grid makes them.
            Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>();
            // This column carries the backing row; ExcluirRegistro reads it through
            // ObjetoExcluido.
            colunasVisiveis.Add("Entidade", false);

            dgvEspecieClasseAcao.AjustarVisibilidadeColunas(colunasVisiveis);

            // Keys are property names of InfoFinSelEspeClassAcaoEspelho.
            Dictionary<string, string> columasAGerar = new Dictionary<string, string>();
            // Headers reuse the translated label texts, so a later language change does not rename
            // them unless ConfigurarGrid runs again.
            columasAGerar.Add("DataExSo", lblExercicioSocial.Text);
            columasAGerar.Add("EspecieAcao", lblEspecieAcao.Text);
            columasAGerar.Add("ClasseAcao", lblClasseAcao.Text);
            columasAGerar.Add("Montante", lblMontante.Text);
            columasAGerar.Add("PagamentoDividendo", lblPagamentoDividendo.Text);

            // Positions follow the generated column order of the mirror type; reordering its
            // properties changes which columns are right-aligned.
            dgvEspecieClasseAcao.DataGridView.Columns[3].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            dgvEspecieClasseAcao.DataGridView.Columns[4].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            dgvEspecieClasseAcao.NomearColunas(columasAGerar);
        }

        /// <summary>
        /// Amounts use two decimals, percentage and rate eight, formatted with Idioma.Cultura
        /// before thousands separators are added.
        /// </summary>
        private void PopularCampos()
        {
            // F2 rounds to two decimals without grouping. With Idioma.Cultura set to en-US, 1234.5
            // gives "1234.50"; with pt-BR it gives "1234,50". FormatarMilharesCampoNumerico then
            // receives that text.
            txtLucroLiquidoAjustado.Text =
                Funcoes.FormatarMilharesCampoNumerico(string.Format(Idioma.Cultura, "{0:F2}", _infoFinSel.LucroLiquido));
            txtPorcentagemDividendo.Text =
                Funcoes.FormatarMilharesCampoNumerico(string.Format(Idioma.Cultura, "{0:F8}",
                                                      _infoFinSel.PercentualDividendoDistribuido));
            txtTaxaRetorno.Text =
                Funcoes.FormatarMilharesCampoNumerico(string.Format(Idioma.Cultura, "{0:F8}", _infoFinSel.TaxaRetorno));
            txtDividendoDistribuido.Text =
                Funcoes.FormatarMilharesCampoNumerico(string.Format(Idioma.Cultura, "{0:F2}", _infoFinSel.DividendoDistribuido));
            txtLucroRetido.Text =
                Funcoes.FormatarMilharesCampoNumerico(string.Format(Idioma.Cultura, "{0:F2}", _infoFinSel.LucroLiquidoRetido));

            // Cleared first so that a year without an approval date does not keep the previous
            // year's text.
            mtxtDataAprovacaoRetencao.Text = string.Empty;

            // DateTime.MinValue means no approval date, so the field stays empty.
            if (_infoFinSel.DataAprovacaoRetencao > DateTime.MinValue)
            {
                // DateTime.ToString() uses the thread culture's default date and time pattern.
                // FormatarMascaraData receives that text together with Idioma.Cultura.
                mtxtDataAprovacaoRetencao.Text = Funcoes.FormatarMascaraData(_infoFinSel.DataAprovacaoRetencao.ToString(),
                                                                             Idioma.Cultura);
            }
        }

        private void CarregarDicionario()
        {
            // One InfoFinSel per fiscal year, carrying the header values stored for it.
            IList<InfoFinSel> infosFinSel = _infoFinSelGerenciador.Listar();
            foreach (var info in infosFinSel)
            {
                // For fiscal year number 1 the start and end dates come from
                // DataUltimaInformacaoContabilGerenciador and replace those from Listar.
                // ValidarData later checks payment and approval dates against them, and the grid
                // shows the end date.
                if(info.ExercicioSocial.NumeroSequencialExercicioSocial == 1)
                {
                    // Built for the fiscal year 1 entry from the document number, converted to
                    // int, and the fiscal year number.
                    DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento), info.ExercicioSocial.NumeroSequencialExercicioSocial);
                    info.ExercicioSocial.DataInicioExercicioSocial = dataUltimaInformacaoContabilGerenciador.RetornarDataInicio();
                    info.ExercicioSocial.DataFimExercicioSocial = dataUltimaInformacaoContabilGerenciador.RetornarDataFim();
                }
                // Each call makes that year current, so after the loop the last listed year is
                // current until Load runs the fiscal year handler.
                PopularDicionario(info);
            }
        }

        private void PopularDicionario(InfoFinSel info)
        {
            // The lookup is by fiscal year number, not by dictionary key equality, so at most one
            // entry per year is added here. When the year is present, the passed instance is
            // dropped and the stored one becomes current with its unsaved values.
            InfoFinSel chave = ProcurarChave(info.ExercicioSocial.NumeroSequencialExercicioSocial);
            if (chave == null)
            {
                // A new key with an empty list; PopularBindingList fills it right away from the
                // manager.
                _infosFinSel.Add(info, new BindingList<InfoFinSelEspeClasAcao>());
                _infoFinSel = info;
                PopularBindingList(info);
            }
            else
            {
                _infoFinSel = chave;
                PopularBindingList(chave);
            }
            // Fields are refilled from whichever instance is now current.
            PopularCampos();
        }

        private void PopularBindingList(InfoFinSel info)
        {
            // The indexer throws KeyNotFoundException when info is not a key, and both callers add
            // the key first. This check only covers a null value.
            if (_infosFinSel[info] == null)
            {
                _infosFinSel[info] = new BindingList<InfoFinSelEspeClasAcao>();
            }
            // Stored rows for this fiscal year, looked up by its number rather than by the
            // InfoFinSel instance.
            IList<InfoFinSelEspeClasAcao> infosAcao =
                _infoFinSelGerenciador.ListarInfoFinSelEspeClasAcao(info.ExercicioSocial.NumeroSequencialExercicioSocial);
            if (infosAcao.Count > 0)
            {
                foreach (InfoFinSelEspeClasAcao infoAcao in infosAcao)
                {
                    // The manager's list is read again on every visit to a year. Rows equal to an
                    // in-memory row on all five fields are skipped, so revisiting a year does not
                    // add them twice.
                    if (!EncontrarBindingList(info, infoAcao))
                    {
                        // Each added row points back to the key it is stored under. CarregarGrid
                        // reads the fiscal year end date through this link.
                        infoAcao.InfoFinSel = info;
                        // Descriptions are derived from codes, and each call rereads the manager's
                        // lists. A code not found gives an empty string.
                        infoAcao.EspecieAcao = RetornarDescricaoEspecieAcao(infoAcao.CodigoEspecieAcao);
                        // Domain version 0 is passed for the class lookup here, whereas
                        // SetarValores and SalvarRegistro pass the species item's version.
                        infoAcao.ClassificacaoAcao = RetornarDescricaoClasseAcao(0, infoAcao.CodigoEspecieAcao,
                                                                                 infoAcao.CodigoClassificacaoAcao);
                        infoAcao.DividendoDistribuido =
                            RetornarDescricaoDividendoDistribuido(infoAcao.CodigoDividendoDistribuido);
                        // The masked field is written for each added row in turn. After the loop
                        // it shows the last added row's date, or nothing if that row has none.
                        // CarregarGrid may then overwrite it with the selected row.
                        if (infoAcao.DataPagamentoDividendo == DateTime.MinValue)
                        {
                            mtxtDataPgtoDividendo.Text = string.Empty;
                        } else
                        {
                            String strData = Funcoes.FormatarMascaraData(infoAcao.DataPagamentoDividendo.ToString(), Idioma.Cultura);
                            // The grid's payment column shows this text. A row without a date
                            // keeps whatever description it came with.
                            infoAcao.DescricaoDataPgtoDividendo = strData;
                            mtxtDataPgtoDividendo.Text = strData;
                        }
                        _infosFinSel[info].Add(infoAcao);
                    }
                }
            }
            else
            {
                // No stored rows: a blank entity tied to this year is prepared, so the next grid
                // save appends it.
                _infoFinSelEspeClasAcao = new InfoFinSelEspeClasAcao();
                _infoFinSelEspeClasAcao.InfoFinSel = info;
            }

            // Rebinds the grid to this year's list, which holds stored rows plus any unsaved
            // in-memory rows.
            CarregarGrid(_infosFinSel[info]);
        }

        private bool EncontrarBindingList(InfoFinSel info, InfoFinSelEspeClasAcao infoAcao)
        {
            // Linear scan. Descriptions and InfoFinSel links are not compared, only the five
            // stored values.
            foreach (InfoFinSelEspeClasAcao infoBindingList in _infosFinSel[info])
            {
                if (infoBindingList.CodigoClassificacaoAcao ==
                    infoAcao.CodigoClassificacaoAcao
                    && infoBindingList.CodigoEspecieAcao == infoAcao.CodigoEspecieAcao
                    && infoBindingList.CodigoDividendoDistribuido == infoAcao.CodigoDividendoDistribuido
                    && infoBindingList.Montante == infoAcao.Montante
                    && infoBindingList.DataPagamentoDividendo == infoAcao.DataPagamentoDividendo)
                {
                    return true;
                }
            }
            return false;
        }

        private InfoFinSel ProcurarChave(int numeroSequencialExericioSocial)
        {
            // Linear search over a copy of the keys; returns the first match or null.
            InfoFinSel[] infos = new InfoFinSel[_infosFinSel.Keys.Count];
            _infosFinSel.Keys.CopyTo(infos, 0);
            for (int i = 0; i < infos.Length; i++)
            {
                if (infos[i].ExercicioSocial.NumeroSequencialExercicioSocial == numeroSequencialExericioSocial)
                {
                    return infos[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Refreshes the labels, the save button and the scale labels in the new language. Grid
        /// headers keep the texts ConfigurarGrid copied from the labels until the next Load.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

        private void ConfigurarApresentacao()
        {
            // Looked up again on each call, so a language switch reads fresh resources.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            // Resources are picked by document type, literal version, group version and configured
            // language.
            IList<TituloGrupoQuadroCampo> insiders = grupoQuadroCampoGerenciador.ListarResources(
                _documento.CodigoTipoDocumento,
                _documento.VersaoLiteral.NumeroVersaoLiteral,
                _documento.NumeroVersaoGrupoQuadroCampo,
                Idioma.IdiomaConfigurado);

            // Every control gets the same resource list, document type and false flag; only the
            // target control differs.
            AtualizarLiteral(grpEspecieClasseAcao, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblExercicioSocial, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblLucroLiquido, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPercentualDividendoDistribuido, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblTaxaRetorno, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDividendoDistribuidoTotal, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblLucroLiquidoRetido, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataAprovacaoRetencao, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblEspecieAcao, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblClasseAcao, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDividendoDistribuido, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblMontante, false, insiders, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPagamentoDividendo, false, insiders, _documento.CodigoTipoDocumento);

            AtualizarLiteral(btnSalvar, false, insiders, _documento.CodigoTipoDocumento);

            // All four scale labels get the same text, derived by EscalaMoeda from the document
            // number.
            lblReaisMilLucroLiquido.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblReaisMilLucroRetido.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblReaisMilMontante.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblReaisMilDividendoDistribuido.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
        }

        private void IniciarControles()
        {
            // Only the amount field; the payment date and the combos keep what loading left in
            // them.
            txtMontante.Text = string.Format(Idioma.Cultura, "{0:F2}", 0);
        }

        /// <summary>
        /// Rebuilds the mirror list from infosAcao in the same order, so grid row index equals list
        /// index. With rows, the selected one is shown and _linhaSelecionada synced. With none, the
        /// index becomes -1, the entry fields are cleared and the species and dividend combos go
        /// back to their placeholders.
        /// </summary>
        private void CarregarGrid(BindingList<InfoFinSelEspeClasAcao> infosAcao)
        {
            // A new mirror list per call, so the grid is rebound rather than updated in place.
            BindingList<InfoFinSelEspeClassAcaoEspelho> listaEspelho = new BindingList<InfoFinSelEspeClassAcaoEspelho>();
            InfoFinSelEspeClassAcaoEspelho infoEspelho;
            foreach (InfoFinSelEspeClasAcao infoAcao in infosAcao)
            {
                infoEspelho = new InfoFinSelEspeClassAcaoEspelho();
                // In a custom format "/" is the current culture's date separator, so this text
                // follows the thread culture.
                infoEspelho.DataExSo = infoAcao.InfoFinSel.ExercicioSocial.DataFimExercicioSocial.ToString("dd/MM/yyyy");
                infoEspelho.ClasseAcao = infoAcao.ClassificacaoAcao;
                infoEspelho.EspecieAcao = infoAcao.EspecieAcao;
                // Must give the same text as the "#,##0.00" format in SalvarRegistro, which finds
                // the saved row by this column.
                infoEspelho.Montante = Funcoes.FormatarMilharesCampoNumerico(infoAcao.Montante.ToString());
                // TipoEvento carries the dividend event description chosen in
                // cmbDividendoDistribuido.
                infoEspelho.TipoEvento = infoAcao.DividendoDistribuido;
                infoEspelho.PagamentoDividendos = infoAcao.DescricaoDataPgtoDividendo;
                // Back-reference used on deletion, so the queued entity is the very object in the
                // row list.
                infoEspelho.Entidade = infoAcao;
                listaEspelho.Add(infoEspelho);
            }

            dgvEspecieClasseAcao.DataGridDataSource = listaEspelho;

            if (infosAcao != null && infosAcao.Count > 0)
            {
                // LinhaSelecionada is read after rebinding, so it reflects the grid's selection
                // over the new rows, or -1 when there is none.
                if (dgvEspecieClasseAcao.LinhaSelecionada > -1)
                {
                    ApresentarItemSelecionado(dgvEspecieClasseAcao.LinhaSelecionada);
                }
                // Kept equal to the grid so the row-selected handler does not treat the rebinding
                // as a new choice by the user.
                _linhaSelecionada = dgvEspecieClasseAcao.LinhaSelecionada;
            } else
            {
                // -1 tells ExcluirRegistro there is no row to remove.
                _linhaSelecionada = -1;
                LimparCamposGrid();
                SelecionarValoresIniciaisCombos();
            }
        }

        private void SelecionarValoresIniciaisCombos()
        {
            // Code 0 picks each placeholder; the class combo is left as it is.
            SelecionarItemCombo(cmbEspecieAcao, 0);
            SelecionarItemCombo(cmbDividendoDistribuido, 0);
        }

        /// <summary>
        /// The grid index is used directly on the list, relying on the order CarregarGrid keeps.
        /// The row itself becomes the entity SetarValores writes into, so a grid save edits it in
        /// place. The temporary copy is the baseline for change detection.
        /// </summary>
        private void ApresentarItemSelecionado(int indice)
        {
            // With no rows nothing is shown. Otherwise indice is not range-checked, so callers
            // pass an index from the grid over this same list.
            if (_infosFinSel[_infoFinSel].Count > 0)
            {
                _infoFinSelEspeClasAcao = _infosFinSel[_infoFinSel][indice];
                TransferirValoresParaEntidadeTemporaria();
                ApresentarInfoAcao(_infosFinSel[_infoFinSel][indice]);
            }
        }

        /// <summary>
        /// Only codes, amount and date are copied; the handlers rebuild the descriptions in the
        /// temporary entity.
        /// </summary>
        private void TransferirValoresParaEntidadeTemporaria()
        {
            _infoFinSelEspeClasAcaoTemp.CodigoEspecieAcao = _infoFinSelEspeClasAcao.CodigoEspecieAcao;
            _infoFinSelEspeClasAcaoTemp.CodigoClassificacaoAcao = _infoFinSelEspeClasAcao.CodigoClassificacaoAcao;
            _infoFinSelEspeClasAcaoTemp.CodigoDividendoDistribuido = _infoFinSelEspeClasAcao.CodigoDividendoDistribuido;
            _infoFinSelEspeClasAcaoTemp.Montante = _infoFinSelEspeClasAcao.Montante;
            _infoFinSelEspeClasAcaoTemp.DataPagamentoDividendo = _infoFinSelEspeClasAcao.DataPagamentoDividendo;
        }

        private void ApresentarInfoAcao(InfoFinSelEspeClasAcao infoFinSelEspeClasAcao)
        {
            // Suppresses change flagging while the combos are set. Species goes before class
            // because the species handler reloads the class list for preferential shares.
            _carregamentoInicial = true;
            SelecionarItemCombo(cmbEspecieAcao, infoFinSelEspeClasAcao.CodigoEspecieAcao);
            SelecionarItemCombo(cmbClasseAcao, infoFinSelEspeClasAcao.CodigoClassificacaoAcao);
            SelecionarItemCombo(cmbDividendoDistribuido, infoFinSelEspeClasAcao.CodigoDividendoDistribuido);
            // Uses the same F2 and grouping steps as the header amounts.
            txtMontante.Text = Funcoes.FormatarMilharesCampoNumerico(string.Format(Idioma.Cultura, "{0:F2}", infoFinSelEspeClasAcao.Montante));
            if (infoFinSelEspeClasAcao.DataPagamentoDividendo == DateTime.MinValue)
            {
                mtxtDataPgtoDividendo.Text = string.Empty;
            }
            else
            {
                String strData = Funcoes.FormatarMascaraData(infoFinSelEspeClasAcao.DataPagamentoDividendo.ToString(), Idioma.Cultura);
                // Writes the formatted text back onto the row, so CarregarGrid can show it in the
                // payment column.
                infoFinSelEspeClasAcao.DescricaoDataPgtoDividendo = strData;
                mtxtDataPgtoDividendo.Text = strData;
            }
            _carregamentoInicial = false;
        }

        /// <summary>
        /// Metodo de apoio para carregar os combos.
        /// </summary>
        private void CarregarCombos()
        {
            // Species and dividend combos are filled before the fiscal years. Selecting the first
            // fiscal year fires its handler, which does nothing until _carregamentoInicial is
            // cleared.
            CarregarComboEspecieAcao();
            CarregarComboDividendo();
            CarregarComboExerciciosSociais();
        }

        /// <summary>
        /// With no fiscal years the combo stays empty; otherwise the first one is selected.
        /// </summary>
        private void CarregarComboExerciciosSociais()
        {
            cmbExercicioSocial.Items.Clear();
            var infosCarregadas = new List<ExercicioSocial>();
            // Fiscal years come from their own manager call, separate from the InfoFinSel entries
            // loaded into the dictionary.
            infosCarregadas.AddRange(_infoFinSelGerenciador.ListarExercicios());
            if (infosCarregadas.Count <= 0)
            {
                // An empty combo still gets the protocol-based disabling, and the fiscal year
                // combo itself stays enabled.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                cmbExercicioSocial.Enabled = true;
            }
            else
            {
                cmbExercicioSocial.Items.AddRange(infosCarregadas.ToArray());

                int codigoSelecionado = 0;
                // 0 is below 1, so SelecionarExercicioCombo selects index 0.
                SelecionarExercicioCombo(codigoSelecionado);
                // Items show their fiscal year end date; the property is set after the selection
                // is made.
                cmbExercicioSocial.DisplayMember = "DataFimExercicioSocial";
            }           
        }

        private void CarregarComboEspecieAcao()
        {
            cmbEspecieAcao.Items.Clear();
            var infosCarregadas = new List<DetalheDominio>();
            // The blank first entry is the placeholder at index 0; SetarValores and
            // ValidarBindingList read it as code 0.
            infosCarregadas.Add(new DetalheDominio());
            infosCarregadas.AddRange(_infoFinSelGerenciador.ListarEspecieAcao());
            cmbEspecieAcao.Items.AddRange(infosCarregadas.ToArray());            
            cmbEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";

            int codigoSelecionado = 0; 
            // Selection is by code, so code 0 lands on the blank placeholder.
            SelecionarItemCombo(cmbEspecieAcao, codigoSelecionado);
        }
        
        /// <summary>
        /// Called only for preferential shares, with the species item's domain version and code.
        /// </summary>
        private void CarregarComboClasseAcao(int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            cmbClasseAcao.Items.Clear();
            // Re-enabled on every load, so callers apply the delivery protocol disabling again
            // afterwards.
            cmbClasseAcao.Enabled = true;
            var infosCarregadas = new List<DetalheDominio>();
            // This placeholder is a string, not a DetalheDominio. SetarClasseAcao skips it and
            // SetarValores maps index 0 to class 0.
            cmbClasseAcao.Items.Add(string.Empty);

            // The class list depends on both the domain version and the species code.
            infosCarregadas.AddRange(_infoFinSelGerenciador.ListarClassificacaoAcao(versaoDominioRecursivo, opcaoDominioRecursivo));

            cmbClasseAcao.Items.AddRange(infosCarregadas.ToArray());
            cmbClasseAcao.DisplayMember = "DescricaoOpcaoDominio";

            int codigoSelecionado = 0;
            // Code 0 requests the first, empty entry.
            SelecionarItemCombo(cmbClasseAcao, codigoSelecionado);           

        }
        private void CarregarComboDividendo()
        {            
            cmbDividendoDistribuido.Items.Clear();
            var infosCarregadas = new List<DetalheDominio>();
            // Blank placeholder at index 0, read as code 0 by SetarValores and ValidarBindingList.
            infosCarregadas.Add(new DetalheDominio());

            infosCarregadas.AddRange(_infoFinSelGerenciador.ListarDividendoDistribuido());

            cmbDividendoDistribuido.Items.AddRange(infosCarregadas.ToArray());

            int codigoSelecionado = 0; 
            SelecionarItemCombo(cmbDividendoDistribuido, codigoSelecionado);
            
            cmbDividendoDistribuido.DisplayMember = "DescricaoOpcaoDominio";
            
        }
        

        private void SelecionarExercicioCombo(int idExercicioSocial)
        {
            var items = new List<ExercicioSocial>();
            for (int i = 0; i < cmbExercicioSocial.Items.Count; i++)
            {
                // The cast runs outside the try, so every item in the combo must be an
                // ExercicioSocial.
                items.Add((ExercicioSocial)cmbExercicioSocial.Items[i]);
            }

            try
            {
                // Ids below 1 and ids not in the list fall back to the first item, as does any
                // error.
                if (idExercicioSocial < 1)
                {
                    // Reached only with at least one item, since CarregarComboExerciciosSociais
                    // calls this only after adding fiscal years.
                    cmbExercicioSocial.SelectedIndex = 0;
                }
                else
                {
                    // Matched by fiscal year number; the first match wins.
                    ExercicioSocial infoCombo = items.Find(e => e.NumeroSequencialExercicioSocial.Equals(idExercicioSocial));
                    if (infoCombo == null)
                    {
                        cmbExercicioSocial.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbExercicioSocial.SelectedItem = infoCombo;
                    }
                }
            } catch (Exception)
            {
                cmbExercicioSocial.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Order matters: ExcluirRegistro reads the grid's ObjetoExcluido and removes by
        /// _linhaSelecionada, the row selected before deletion. IncluirRegistro then supplies a
        /// fresh entity, so the next grid save appends instead of overwriting.
        /// </summary>
        private void dgvEspecieClasseAcao_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes.
            DialogResult result = ExibirMensagens.PerguntaSimNao(MdiParent, "EXCLUIR_ITEM", LiteralTraduzida("CERTEZA_EXCLUIR").DescricaoLiteral, false);
            if (result == DialogResult.Yes)
            {
                // Cleared before and after the rebuild, since CarregarGrid can show a row and the
                // setters it triggers can set markers.
                LimparErroGrid();
                ExcluirRegistro();
                // Rebuilds the grid from the shortened list. This refreshes _linhaSelecionada, or
                // clears the entry fields when no rows remain.
                CarregarGrid(_infosFinSel[_infoFinSel]);
                LimparErroGrid();
                // Clearing all three combos makes a following SetarValores write code 0 for
                // species, class and dividend until the user picks again.
                cmbEspecieAcao.SelectedIndex = -1;
                cmbClasseAcao.SelectedIndex = -1;
                cmbDividendoDistribuido.SelectedIndex = -1;
                IncluirRegistro();
                ProvedorErro.SetError(dgvEspecieClasseAcao, string.Empty);
                // With rows left and a row selected in the grid, ApresentarItemSelecionado
                // replaces the fresh entity from IncluirRegistro with that row and shows it in the
                // entry controls.
                if (_infosFinSel[_infoFinSel].Count > 0)
                {
                    ProvedorErro.SetError(mtxtDataPgtoDividendo, "");
                    // Resynced with the grid after the rebuild.
                    _linhaSelecionada = dgvEspecieClasseAcao.LinhaSelecionada;
                    if (!_carregamentoInicial)
                    {
                        if (dgvEspecieClasseAcao.LinhaSelecionada > -1)
                        {
                            ApresentarItemSelecionado(dgvEspecieClasseAcao.LinhaSelecionada);
                        }
                        // Showing a preferential-shares row can re-enable the class combo, so the
                        // protocol disabling is applied again.
                        DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                        cmbExercicioSocial.Enabled = true;
                    }
                }
                _houveAlteracao = true;
            }
        }

        /// <summary>
        /// Clears only the payment date and grid markers. Markers on the combos and the amount
        /// field stay until their own handlers clear them.
        /// </summary>
        private void LimparErroGrid()
        {
            ProvedorErro.SetError(mtxtDataPgtoDividendo, "");
            ProvedorErro.SetError(dgvEspecieClasseAcao, string.Empty);
        }

        private void ExcluirRegistro()
        {
            _houveAlteracao = true;
            if (_listaExclusaoInfoFinSelEspeClasAcao == null)
            {
                _listaExclusaoInfoFinSelEspeClasAcao = new List<InfoFinSelEspeClasAcao>();
            }
            // The removed row is queued here; the manager receives the queue in Salvar.
            _listaExclusaoInfoFinSelEspeClasAcao.Add(((InfoFinSelEspeClassAcaoEspelho)dgvEspecieClasseAcao.ObjetoExcluido).Entidade);
            // With no selection no row is removed from the list, though the grid's deleted object
            // is still queued.
            if (_linhaSelecionada > -1)
            {
                // Assumes list and grid rows share their order, as CarregarGrid builds them.
                _infosFinSel[_infoFinSel].RemoveAt(_linhaSelecionada);
            }
            
            // Picks up the grid's selection after the deletion.
            _linhaSelecionada = dgvEspecieClasseAcao.LinhaSelecionada;
        }

        private void dgvEspecieClasseAcao_BotaoIncluirClick(object sender, EventArgs e)
        {
            LimparErroGrid();
            // Index -1 leaves SelectedItem null, so SetarValores writes code 0 and SalvarRegistro
            // asks for the species.
            cmbEspecieAcao.SelectedIndex = -1;
            cmbClasseAcao.SelectedIndex = -1;
            cmbDividendoDistribuido.SelectedIndex = -1;
            // Gives SetarValores a fresh entity for the current year, so the next grid save
            // appends a row.
            IncluirRegistro();
            ProvedorErro.SetError(dgvEspecieClasseAcao, string.Empty);
        }

        private void dgvEspecieClasseAcao_BotaoSalvarClick(object sender, EventArgs e)
        {
            LimparErroGrid();
            try
            {
                SalvarRegistro();
            } catch (Exception ex)
            {
                // The exception message serves as the literal key for the translated text shown on
                // the grid.
                string mensagem = LiteralTraduzida(ex.Message).DescricaoLiteral;
                ProvedorErro.SetError(dgvEspecieClasseAcao, mensagem);
            }
        }

        private void ValidarRegistro()
        {
            try
            {
                _erro = false;
                // Read before the species handler runs. For preferential shares that handler
                // reloads cmbClasseAcao and resets its selection to the first item, and the next
                // line puts the previous class back.
                int cmbClasseId = 0;
                if (cmbClasseAcao.SelectedItem != null)
                {
                    cmbClasseId = ((DetalheDominio) cmbClasseAcao.SelectedItem).Dominio.CodigoOpcao;
                }

                cmbEspecieAcao_SelectedIndexChanged(cmbEspecieAcao, EventArgs.Empty);
                SelecionarItemCombo(cmbClasseAcao, cmbClasseId);
                // Each call refreshes the temporary entity from its control and can set
                // _houveAlteracao. The handlers catch their own errors, so the outer catch sees
                // only what escapes them.
                cmbClasseAcao_SelectedIndexChanged(cmbClasseAcao, EventArgs.Empty);
                cmbDividendoDistribuido_SelectedIndexChanged(cmbDividendoDistribuido, EventArgs.Empty);
                txtMontante_Validated(txtMontante, EventArgs.Empty);
                mtxtDataPgtoDividendo_Validated(mtxtDataPgtoDividendo, EventArgs.Empty);
            } catch (Exception)
            {
                _erro = true;
            }
        }

        private void SalvarRegistro()
        {
            try
            {
                // Copies the controls into the working entity first. A rejected payment date
                // throws from here to the catch at the end, before any list change.
                SetarValores();
                // Kept in a local because CarregarGrid below can call ApresentarItemSelecionado,
                // which replaces _infoFinSelEspeClasAcao with the selected row. The search after
                // the rebuild needs the entity just saved.
                InfoFinSelEspeClasAcao infoFinSelEspeClasAcao = _infoFinSelEspeClasAcao;

                // Reruns the handlers so the temporary entity and the species-dependent class list
                // follow the controls. The working entity is not touched here.
                ValidarRegistro();
                // Species is the only required field. SetarValores has already run, so on this
                // return the entity keeps the values copied from the controls.
                if (((DetalheDominio) cmbEspecieAcao.SelectedItem) == null ||
                    ((DetalheDominio) cmbEspecieAcao.SelectedItem).Dominio.CodigoOpcao <= 0)
                {
                    ProvedorErro.SetError(cmbEspecieAcao, LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoCompletaLiteral);
                    return;
                }
                int indice = -1;
                if (_infosFinSel[_infoFinSel].Count == 0)
                {
                    // First row of the year: indice -1 makes VerificarDuplicidade compare against
                    // every row, of which there are none, so the entry is appended.
                    indice = AdicionarInformacoesFinanceiras(indice);
                } else
                {
                    // A row being edited takes precedence over the selected one. The entry
                    // replaces the row at that index once ValidarBindingList finds no match among
                    // the other rows.
                    if (dgvEspecieClasseAcao.LinhaAlteracao > -1 || dgvEspecieClasseAcao.LinhaSelecionada > -1)
                    {
                        if (dgvEspecieClasseAcao.LinhaAlteracao > -1)
                        {
                            indice = dgvEspecieClasseAcao.LinhaAlteracao;
                        }
                        else
                        {
                            indice = dgvEspecieClasseAcao.LinhaSelecionada;
                        }
                        
                        if (_infosFinSel[_infoFinSel].Count > 0)
                        {
                            if (indice != -1)
                            {
                                // A match at another index throws ValorInvalidoExcecao, which the
                                // catch below shows on the payment date field.
                                ValidarBindingList(indice);
                            }

                            // When the working entity is the selected row, assigning it back at
                            // that index stores the same object again. Otherwise the row at indice
                            // is replaced by the working entity.
                            AdicionarInformacoesFinanceiras(indice);
                        }
                    } else
                    {
                        
                        // indice is still -1 here, so the entry is appended.
                        if (indice != -1)
                        {
                            ValidarBindingList(indice);
                        }
                        indice = AdicionarInformacoesFinanceiras(indice);
                    }
                }

                // Rebuilt from the binding list, so mirror rows and list keep the same order; the
                // selection below relies on that.
                CarregarGrid(_infosFinSel[_infoFinSel]);
                
                
                // The data source is the mirror list that CarregarGrid just bound.
                BindingList<InfoFinSelEspeClassAcaoEspelho> lista = (BindingList<InfoFinSelEspeClassAcaoEspelho>) dgvEspecieClasseAcao.DataGridDataSource;

                int indiceB = -1;
                
                // Finds the saved row again by its displayed texts. The payment date is not
                // compared, so among rows sharing species, class, event and amount the first one
                // is selected. The amount is compared as text: "#,##0.00" turns 1234567.5 into
                // "1,234,567.50" under en-US or "1.234.567,50" under pt-BR.
                if (lista != null && lista.Count > 0)
                {
                    int versaoDominio = 0;
                    if (cmbEspecieAcao.SelectedItem != null)
                    {
                        // The species item's domain version feeds the class description lookup,
                        // the same version SetarValores used.
                        versaoDominio = ((DetalheDominio)cmbEspecieAcao.SelectedItem).Dominio.VersaoDominio.NumeroVersaoDominio;
                    }
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].EspecieAcao == RetornarDescricaoEspecieAcao(infoFinSelEspeClasAcao.CodigoEspecieAcao)
                            && lista[i].ClasseAcao ==
                            RetornarDescricaoClasseAcao(versaoDominio,
                                                        infoFinSelEspeClasAcao.CodigoEspecieAcao, infoFinSelEspeClasAcao.CodigoClassificacaoAcao)
                            && lista[i].TipoEvento ==
                            RetornarDescricaoDividendoDistribuido(infoFinSelEspeClasAcao.CodigoDividendoDistribuido)
                            && lista[i].Montante == infoFinSelEspeClasAcao.Montante.ToString("#,##0.00"))
                        {
                            indiceB = i;
                            break;
                        }
                    }
                }
                if (indiceB != -1)
                {
                    // Selects and shows the saved row, which makes it the working entity again.
                    dgvEspecieClasseAcao.SelecionarItem(indiceB);
                    ApresentarItemSelecionado(indiceB);
                }

                // Reached only after the list has been changed; the species return and the catch
                // skip it.
                _houveAlteracao = true;
            } catch (Exception ex)
            {
                // Any failure, including a duplicate or a rejected date, is shown as the full
                // translated literal on the payment date field.
                ProvedorErro.SetError(mtxtDataPgtoDividendo, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Copies the controls into _infoFinSelEspeClasAcao. A combo with nothing selected writes
        /// code 0 and an empty description, the same as its placeholder.
        /// </summary>
        private void SetarValores()
        {
            int versaoDominio= 0;
            if (cmbEspecieAcao.SelectedItem != null)
            {
                _infoFinSelEspeClasAcao.CodigoEspecieAcao =
                    ((DetalheDominio) cmbEspecieAcao.SelectedItem).Dominio.CodigoOpcao;
                // Version of the species item, used below to look up the class description. It
                // stays 0 when no species is selected.
                versaoDominio = ((DetalheDominio)cmbEspecieAcao.SelectedItem).Dominio.VersaoDominio.NumeroVersaoDominio;
                _infoFinSelEspeClasAcao.EspecieAcao =
                    RetornarDescricaoEspecieAcao(_infoFinSelEspeClasAcao.CodigoEspecieAcao);
            }
            else
            {
                // No species gives code 0 and an empty description, which SalvarRegistro then
                // rejects as missing.
                _infoFinSelEspeClasAcao.CodigoEspecieAcao = 0;
                _infoFinSelEspeClasAcao.EspecieAcao = string.Empty;
            }

            // Class is read only while its combo is enabled, and for ordinary shares it is
            // disabled, giving class 0. Index 0 is the empty-string placeholder, also 0.
            if (cmbEspecieAcao.SelectedItem != null && cmbClasseAcao.SelectedItem != null && cmbClasseAcao.Enabled)
            {
                // Index 0 is the empty-string placeholder; any other index holds a DetalheDominio.
                if (cmbClasseAcao.SelectedIndex != 0)
                {
                    _infoFinSelEspeClasAcao.CodigoClassificacaoAcao =
                    ((DetalheDominio)cmbClasseAcao.SelectedItem).Dominio.CodigoOpcao;
                }
                else
                {
                    _infoFinSelEspeClasAcao.CodigoClassificacaoAcao = 0;
                }
                _infoFinSelEspeClasAcao.ClassificacaoAcao =
                    RetornarDescricaoClasseAcao(versaoDominio, _infoFinSelEspeClasAcao.CodigoEspecieAcao,
                                                _infoFinSelEspeClasAcao.CodigoClassificacaoAcao);
            } else
            {
                _infoFinSelEspeClasAcao.CodigoClassificacaoAcao = 0;
                _infoFinSelEspeClasAcao.ClassificacaoAcao = string.Empty;
            }

            if (cmbDividendoDistribuido.SelectedItem != null)
            {
                _infoFinSelEspeClasAcao.CodigoDividendoDistribuido =
                    ((DetalheDominio) cmbDividendoDistribuido.SelectedItem).Dominio.CodigoOpcao;
                _infoFinSelEspeClasAcao.DividendoDistribuido =
                    RetornarDescricaoDividendoDistribuido(_infoFinSelEspeClasAcao.CodigoDividendoDistribuido);
            }
            else
            {
                _infoFinSelEspeClasAcao.CodigoDividendoDistribuido = 0;
                _infoFinSelEspeClasAcao.DividendoDistribuido = string.Empty;
            }
            try {
                // decimal.Parse uses the current thread culture with NumberStyles.Number, which
                // accepts group separators; "1,234.50" reads as 1234.50 under en-US. On failure
                // the previous amount stays in the entity, only the error marker is set, and the
                // save goes on.
                _infoFinSelEspeClasAcao.Montante = decimal.Parse(txtMontante.Text);
            } catch (Exception ex) {
                // The marker uses the short translated literal, unlike the full one SalvarRegistro
                // shows.
                ProvedorErro.SetError(txtMontante, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            
            try
            {
                // With an empty field the entity keeps its previous date. VerificarDataValida runs
                // before DateTime.Parse, so an unreadable date raises the manager's message.
                // ValidarData checks the fiscal year's start and end before the value is stored,
                // and the error is passed on so the save stops.
                if (!string.IsNullOrEmpty(mtxtDataPgtoDividendo.Text.Replace("/", "").Trim()))
                {
                    String dataConvertida =
                            Funcoes.FormatarMascaraData(mtxtDataPgtoDividendo.Text, Idioma.Cultura);

                    _infoFinSelGerenciador.VerificarDataValida(dataConvertida);

                    DateTime dataPagamento = DateTime.Parse(dataConvertida);
                    _infoFinSelGerenciador.ValidarData(dataPagamento, _infoFinSel.ExercicioSocial.DataInicioExercicioSocial, _infoFinSel.ExercicioSocial.DataFimExercicioSocial);
                    _infoFinSelEspeClasAcao.DataPagamentoDividendo = dataPagamento;
                    _infoFinSelEspeClasAcao.DescricaoDataPgtoDividendo = dataConvertida;
                };
            } catch (Exception ex) {
                ProvedorErro.SetError(mtxtDataPgtoDividendo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                throw;
            }
        }

        /// <summary>
        /// Verifica a duplicidade 
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        private bool VerificarDuplicidade(int indice)
        {
            for (int i = 0; i < _infosFinSel[_infoFinSel].Count; i++)
            {
                if (indice != i)
                {
                    if (_infoFinSelEspeClasAcao.ClassificacaoAcao == _infosFinSel[_infoFinSel][i].ClassificacaoAcao
                        && _infoFinSelEspeClasAcao.CodigoClassificacaoAcao ==
                        _infosFinSel[_infoFinSel][i].CodigoClassificacaoAcao
                        && _infoFinSelEspeClasAcao.CodigoDividendoDistribuido ==
                        _infosFinSel[_infoFinSel][i].CodigoDividendoDistribuido
                        && _infoFinSelEspeClasAcao.CodigoEspecieAcao ==
                        _infosFinSel[_infoFinSel][i].CodigoEspecieAcao
                        && _infoFinSelEspeClasAcao.DataPagamentoDividendo ==
                        _infosFinSel[_infoFinSel][i].DataPagamentoDividendo
                        && _infoFinSelEspeClasAcao.DescricaoDataPgtoDividendo ==
                        _infosFinSel[_infoFinSel][i].DescricaoDataPgtoDividendo
                        && _infoFinSelEspeClasAcao.DividendoDistribuido ==
                        _infosFinSel[_infoFinSel][i].DividendoDistribuido
                        && _infoFinSelEspeClasAcao.EspecieAcao == _infosFinSel[_infoFinSel][i].EspecieAcao
                        && _infoFinSelEspeClasAcao.Montante == _infosFinSel[_infoFinSel][i].Montante)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the row at indice, or appends when indice is -1. A duplicate at any other index
        /// throws with the EXISTEM_DADOS_COM_ESTA_CONFIGURACAO key. The value returned is the last
        /// index, which names the new row only when appending; the replacing caller ignores it.
        /// </summary>
        private int AdicionarInformacoesFinanceiras(int indice)
        {
            if (!VerificarDuplicidade(indice))
            {
                if (indice > -1)
                {
                    // Replaces the row at indice. The grid catches up when the caller rebuilds it
                    // with CarregarGrid.
                    _infosFinSel[_infoFinSel][indice] = _infoFinSelEspeClasAcao;
                }
                else
                {
                    _infosFinSel[_infoFinSel].Add(_infoFinSelEspeClasAcao);
                }

                // Count - 1: after appending to a list of two rows Count is 3, so 2 is returned,
                // the new row's index.
                return _infosFinSel[_infoFinSel].Count - 1;
            } else
            {
                // The message is a literal key, translated where SalvarRegistro catches it.
                throw new Exception("EXISTEM_DADOS_COM_ESTA_CONFIGURACAO");
            }
        }

        /// <summary>
        /// A second duplicate check, taken from the controls rather than the entity, on codes, date
        /// and amount only. Placeholders at index 0 and disabled combos count as 0. Throws
        /// ValorInvalidoExcecao on a match at any index other than indice.
        /// </summary>
        private void ValidarBindingList(int indice)
        {
            int especie = 0;
            int classe = 0;
            int dividendo = 0;

            // A missing selection and the placeholder at index 0 both give 0.
            if (cmbEspecieAcao.SelectedItem != null)
            {
                if (cmbEspecieAcao.SelectedIndex != 0)
                {
                    especie = ((DetalheDominio)cmbEspecieAcao.SelectedItem).Dominio.CodigoOpcao;
                }
                else
                {
                    especie = 0;
                }
            }
            if (cmbClasseAcao.SelectedItem != null && cmbClasseAcao.Enabled)
            {
                if (cmbClasseAcao.SelectedIndex != 0)
                {
                    classe = ((DetalheDominio)cmbClasseAcao.SelectedItem).Dominio.CodigoOpcao;
                }
                else
                {
                    classe = 0;
                }
            }
            // Unlike SetarValores, the dividend code also counts as 0 while its combo is disabled.
            if (cmbDividendoDistribuido.SelectedItem != null && cmbDividendoDistribuido.Enabled)
            {
                if (cmbDividendoDistribuido.SelectedIndex != 0)
                {
                    dividendo = ((DetalheDominio)cmbDividendoDistribuido.SelectedItem).Dominio.CodigoOpcao;
                }
                else
                {
                    dividendo = 0;
                }
            }
            DateTime data = DateTime.MinValue;
            // The mask prompt "_" is stripped too, so a field showing only mask characters counts
            // as empty and compares as DateTime.MinValue, the value for no payment date.
            if (string.IsNullOrEmpty(mtxtDataPgtoDividendo.Text.Replace("/","").Replace("_","").Trim()))
            {
                data = DateTime.MinValue;
            }
            else
            {
                // Convert.ToDateTime and Convert.ToDecimal use the current culture and throw
                // FormatException on text they cannot read; SalvarRegistro shows it on the date
                // field.
                data = Convert.ToDateTime(mtxtDataPgtoDividendo.Text);
            }

            // Convert.ToDecimal parses with the current culture and accepts group separators, so
            // "1,234.50" reads as 1234.50 under en-US.
            decimal montante = 0;
            if (!string.IsNullOrEmpty(txtMontante.Text))
            {
                montante = Convert.ToDecimal(txtMontante.Text);
            }
            for (int i = 0; i < _infosFinSel[_infoFinSel].Count; i++)
            {
                if (_infosFinSel[_infoFinSel][i].CodigoEspecieAcao == especie &&
                    _infosFinSel[_infoFinSel][i].CodigoClassificacaoAcao == classe
                    && _infosFinSel[_infoFinSel][i].CodigoDividendoDistribuido == dividendo
                    && _infosFinSel[_infoFinSel][i].DataPagamentoDividendo == data
                    && _infosFinSel[_infoFinSel][i].Montante == montante)
                {
                    if (i != indice)
                    {
                        throw new ValorInvalidoExcecao("EXISTEM_DADOS_COM_ESTA_CONFIGURACAO");
                    }
                }
            }
        }

        /// <summary>
        /// The working entity is replaced with a new one for the current year, so SetarValores no
        /// longer writes into the row that was selected. Only amount and date are cleared.
        /// </summary>
        private void IncluirRegistro()
        {
            LimparCamposGrid();
            
            _infoFinSelEspeClasAcao = new InfoFinSelEspeClasAcao();
            _infoFinSelEspeClasAcao.InfoFinSel = _infoFinSel;
        }

        #region Eventos

        private void cmbExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a ComboBoxPadrao, or the cast throws.
            ComboBoxPadrao combo = (ComboBoxPadrao) sender;
            
            ProvedorErro.SetError(combo, string.Empty);
            SetarValorExercicioSocial(combo);
            PosicionarScroll();
            // Focus returns to the fiscal year combo after the screen is refilled and scrolled.
            cmbExercicioSocial.Focus();
        }

        /// <summary>
        /// Also runs on leaving the combo. PopularDicionario then finds the year already in the
        /// dictionary, switches to the stored instance and rereads the manager's rows, skipping
        /// those already present.
        /// </summary>
        private void cmbExercicioSocial_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao) sender;
            ProvedorErro.SetError(combo, string.Empty);
            SetarValorExercicioSocial(combo);
        }

        private void SetarValorExercicioSocial(ComboBoxPadrao combo)
        {
            // Runs validation for the control being left, so its Validated handler commits a
            // pending edit into the current _infoFinSel before PopularDicionario below makes
            // another fiscal year current.
            Validar();

            try
            {
                ProvedorErro.SetError(combo, string.Empty);
                // Skipped while _carregamentoInicial is set, because Load runs this handler itself
                // once loading ends.
                if (combo.SelectedItem != null && !_carregamentoInicial)
                {
                    var selecionado = (ExercicioSocial)combo.SelectedItem;

                    if (selecionado != null)
                    {
                        // This fresh InfoFinSel only carries the fiscal year. When that year is
                        // already a key, PopularDicionario switches to the stored instance
                        // instead, so unsaved values for that year survive switching away and
                        // back.
                        var infoFinSel = new InfoFinSel();

                        infoFinSel.ExercicioSocial = selecionado;
                        PopularDicionario(infoFinSel);
                    }
                }
            } catch (Exception ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtLucroLiquidoAjustado_Validated(object sender, EventArgs e)
        {
            // Each header field handler has this shape: cast the sender, clear its marker, then
            // call a setter that writes into _infoFinSel.
            TextBoxPadrao textBox = (TextBoxPadrao) sender;
            
            ProvedorErro.SetError(textBox, string.Empty);
            SetarValorLucroLiquido(textBox);

        }

        /// <summary>
        /// An empty field is rewritten as "0" and stored as 0. The change check runs only outside
        /// loading and until the first change. decimal.Parse reads with the thread culture while
        /// the field is written with Idioma.Cultura, so both must share separators for a value to
        /// round-trip. On a parse error the stored value is kept and the marker set.
        /// </summary>
        private void SetarValorLucroLiquido(TextBoxPadrao textBox)
        {
            ProvedorErro.SetError(textBox, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    // The rewritten "0" parses to zero, so an emptied field stores 0 instead of
                    // failing.
                    textBox.Text = "0";
                };

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    // decimal equality ignores scale. Stored 1500 and the text "1500.00" under
                    // en-US compare equal, so reformatting alone does not flag a change.
                    if (_infoFinSel.LucroLiquido != decimal.Parse(textBox.Text))
                    {
                        _houveAlteracao = true;
                    }
                }

                // Parsed a second time for the store. A parse failure in either call skips the
                // store and shows the marker.
                _infoFinSel.LucroLiquido = decimal.Parse(textBox.Text);

            } catch (Exception ex)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtPorcentagemDividendo_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = (TextBoxPadrao) sender;
            
            ProvedorErro.SetError(textBox, string.Empty);
            SetarPorcentagemDividendo(textBox);
            
        }

        /// <summary>
        /// Same pattern as SetarValorLucroLiquido, stored as double.
        /// </summary>
        private void SetarPorcentagemDividendo(TextBoxPadrao textBox)
        {
            ProvedorErro.SetError(textBox, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    textBox.Text = "0";
                };

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    // double comparison is exact. Stored 0.125 and "0.12500000" are equal, but a
                    // stored 0.123456789 is shown as "0.12345679" and compares unequal once parsed
                    // back.
                    if (_infoFinSel.PercentualDividendoDistribuido != double.Parse(textBox.Text))
                    {
                        _houveAlteracao = true;
                    }
                }

                _infoFinSel.PercentualDividendoDistribuido = double.Parse(textBox.Text);

            } catch (Exception ex)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtTaxaRetorno_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = (TextBoxPadrao) sender;
            ProvedorErro.SetError(textBox, string.Empty);
            SetarTaxaRetorno(textBox);

           
        }

        /// <summary>
        /// Same pattern as SetarValorLucroLiquido, stored as double.
        /// </summary>
        private void SetarTaxaRetorno(TextBoxPadrao textBox)
        {
            ProvedorErro.SetError(textBox, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    textBox.Text = "0";
                };

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    // Same exact double comparison as the percentage field.
                    if (_infoFinSel.TaxaRetorno != double.Parse(textBox.Text))
                    {
                        _houveAlteracao = true;
                    }
                }

                _infoFinSel.TaxaRetorno = double.Parse(textBox.Text);

            } catch (Exception ex)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtDividendoDistribuido_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = (TextBoxPadrao) sender;
            
            ProvedorErro.SetError(textBox, string.Empty);
            SetarDividendoDistribuidoTotal(textBox);

        }

        /// <summary>
        /// Same pattern as SetarValorLucroLiquido, stored as decimal.
        /// </summary>
        private void SetarDividendoDistribuidoTotal(TextBoxPadrao textBox)
        {
            ProvedorErro.SetError(textBox, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    textBox.Text = "0";
                };

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    // Same scale-insensitive decimal comparison as SetarValorLucroLiquido.
                    if (_infoFinSel.DividendoDistribuido != decimal.Parse(textBox.Text))
                    {
                        _houveAlteracao = true;
                    }
                }

                _infoFinSel.DividendoDistribuido = decimal.Parse(textBox.Text);

            } catch (Exception ex)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtLucroRetido_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = (TextBoxPadrao) sender;
            ProvedorErro.SetError(textBox, string.Empty);
            SetarLucroRetido(textBox);
        }

        /// <summary>
        /// Same pattern as SetarValorLucroLiquido, stored as decimal.
        /// </summary>
        private void SetarLucroRetido(TextBoxPadrao textBox)
        {
            ProvedorErro.SetError(textBox, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    textBox.Text = "0";
                };

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    if (_infoFinSel.LucroLiquidoRetido != decimal.Parse(textBox.Text))
                    {
                        _houveAlteracao = true;
                    }
                }

                _infoFinSel.LucroLiquidoRetido = decimal.Parse(textBox.Text);

            } catch (Exception ex)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataAprovacaoRetencao_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData mtextBox = (MaskedTextBoxData) sender;
            ProvedorErro.SetError(mtextBox, string.Empty);
            SetarDataAprovacaoRetencao(mtextBox);
        }

        /// <summary>
        /// An empty field stores DateTime.MinValue, which PopularCampos shows as blank. ValidarData
        /// still runs on it, so the manager decides whether a missing date is accepted.
        /// </summary>
        private void SetarDataAprovacaoRetencao(MaskedTextBoxData mtextBox)
        {
            ProvedorErro.SetError(mtextBox, string.Empty);
            try
            {
                if (!string.IsNullOrEmpty(mtextBox.Text.Replace("/","").Trim()))
                {
                    // Checked before any parse, so text the manager rejects never reaches
                    // DateTime.Parse.
                    _infoFinSelGerenciador.VerificarDataValida(Funcoes.FormatarMascaraData(mtextBox.Text, Idioma.Cultura));

                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        // The field text is reshaped and parsed again for each use.
                        if (_infoFinSel.DataAprovacaoRetencao != DateTime.Parse(Funcoes.FormatarMascaraData(mtextBox.Text, Idioma.Cultura)))
                        {
                            _houveAlteracao = true;
                        }
                    }

                    _infoFinSel.DataAprovacaoRetencao = DateTime.Parse(Funcoes.FormatarMascaraData(mtextBox.Text, Idioma.Cultura));

                    // ValidarData runs after the date is stored, so a date it rejects stays in
                    // _infoFinSel while the marker is shown.
                    _infoFinSelGerenciador.ValidarData(_infoFinSel.DataAprovacaoRetencao, _infoFinSel.ExercicioSocial.DataInicioExercicioSocial, _infoFinSel.ExercicioSocial.DataFimExercicioSocial);
                }
                else
                {
                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        if (_infoFinSel.DataAprovacaoRetencao != DateTime.MinValue)
                        {
                            _houveAlteracao = true;
                        }
                    }

                    _infoFinSel.DataAprovacaoRetencao = DateTime.MinValue;
                    _infoFinSelGerenciador.ValidarData(_infoFinSel.DataAprovacaoRetencao, _infoFinSel.ExercicioSocial.DataInicioExercicioSocial, _infoFinSel.ExercicioSocial.DataFimExercicioSocial);
                }

            } catch (Exception ex)
            {
                ProvedorErro.SetError(mtextBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// CarregarComboClasseAcao enables the class combo, so the disabling by delivery protocol
        /// is applied again and the fiscal year combo re-enabled.
        /// </summary>
        private void cmbEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao) sender;
            ProvedorErro.SetError(combo, string.Empty);
            SetarEspecieAcao(combo);
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            cmbExercicioSocial.Enabled = true;
        }

        private void SetarEspecieAcao(ComboBoxPadrao combo)
        {
            try
            {
                if (combo.SelectedItem != null)
                {
                    var itemCombo = ((DetalheDominio) combo.SelectedItem).Dominio.CodigoOpcao;

                    // Compares with the temporary entity. Once _houveAlteracao is true this check
                    // no longer runs, so it is never cleared here.
                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        _houveAlteracao = !(_infoFinSelEspeClasAcaoTemp.CodigoEspecieAcao == itemCombo);
                    }                    
                    // Goes through short.Parse; a code outside the short range throws
                    // OverflowException, caught below.
                    _infoFinSelEspeClasAcaoTemp.CodigoEspecieAcao = short.Parse(itemCombo.ToString());
                    _infoFinSelEspeClasAcaoTemp.EspecieAcao = RetornarDescricaoEspecieAcao(_infoFinSelEspeClasAcaoTemp.CodigoEspecieAcao);

                    // Ordinary shares have no class: the list is cleared and the combo disabled,
                    // so SetarValores and ValidarBindingList record class 0. Preferential shares
                    // load the classes for that species and domain version. Any other code leaves
                    // the class combo as it was.
                    if (itemCombo == CODIGO_ACOES_ORDINARIAS)
                    {
                        cmbClasseAcao.Items.Clear();
                        cmbClasseAcao.Enabled = false;
                    }
                    if (itemCombo == CODIGO_ACOES_PREFERENCIAIS)
                    {
                        int versaoDominio = ((DetalheDominio) combo.SelectedItem).Dominio.VersaoDominio.NumeroVersaoDominio;
                        // short.Parse of the int code gives the species argument for the class
                        // list.
                        CarregarComboClasseAcao(versaoDominio, short.Parse(itemCombo.ToString()));
                    }
                }
            } catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Rereads the manager's dividend list on each call. Returns the description for the code,
        /// or an empty string when none matches.
        /// </summary>
        private string RetornarDescricaoDividendoDistribuido(int opcao)
        {
            var infos = new List<DetalheDominio>();
            infos.AddRange(_infoFinSelGerenciador.ListarDividendoDistribuido());
            DetalheDominio detalheDominio = infos.Find(d => d.Dominio.CodigoOpcao == opcao);

            if (detalheDominio == null)
            {
                return string.Empty;
            } else
            {
                return detalheDominio.DescricaoOpcaoDominio;
            }
        }

        /// <summary>
        /// Reads the manager's list on every call and returns an empty string for a code not
        /// listed, the placeholder's included.
        /// </summary>
        private string RetornarDescricaoEspecieAcao(int opcao)
        {
            var infos = new List<DetalheDominio>();
            infos.AddRange(_infoFinSelGerenciador.ListarEspecieAcao());
            DetalheDominio detalheDominio = infos.Find(d => d.Dominio.CodigoOpcao == opcao);

            if (detalheDominio == null)
            {
                return string.Empty;
            } else
            {
                return detalheDominio.DescricaoOpcaoDominio;
            }
        }

        /// <summary>
        /// The class list depends on domain version and species code; opcaoRecursivo goes through
        /// short.Parse.
        /// </summary>
        private string RetornarDescricaoClasseAcao(int versaoDominio, int opcaoRecursivo, int opcao)
        {
            var infos = new List<DetalheDominio>();
            infos.AddRange(_infoFinSelGerenciador.ListarClassificacaoAcao(versaoDominio, short.Parse(opcaoRecursivo.ToString())));
            DetalheDominio detalheDominio = infos.Find(d => d.Dominio.CodigoOpcao == opcao);

            if (detalheDominio == null)
            {
                return string.Empty;
            } else
            {
                return detalheDominio.DescricaoOpcaoDominio;
            }
        }

        private void cmbClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao) sender;
            ProvedorErro.SetError(combo, string.Empty);
            SetarClasseAcao(combo);
        }


        private void SetarClasseAcao(ComboBoxPadrao combo)
        {
            try
            {
                // The empty-string placeholder is skipped, leaving the temporary class code as it
                // was.
                if (combo.SelectedItem != null && !(combo.SelectedItem is string))
                {
                    var itemCombo = ((DetalheDominio) combo.SelectedItem).Dominio.CodigoOpcao;
                    // Here the version comes from the class item, not from the species item as in
                    // SetarValores.
                    int versaoDominio = ((DetalheDominio)combo.SelectedItem).Dominio.VersaoDominio.NumeroVersaoDominio;
                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        // Compared with the baseline copied from the selected row; the first
                        // difference sets the flag.
                        _houveAlteracao = !(_infoFinSelEspeClasAcaoTemp.CodigoClassificacaoAcao == itemCombo);
                    }
                    
                    _infoFinSelEspeClasAcaoTemp.CodigoClassificacaoAcao = short.Parse(itemCombo.ToString());
                    _infoFinSelEspeClasAcaoTemp.ClassificacaoAcao =
                        RetornarDescricaoClasseAcao(versaoDominio, _infoFinSelEspeClasAcaoTemp.CodigoEspecieAcao,
                                                    _infoFinSelEspeClasAcaoTemp.CodigoClassificacaoAcao);
                }
            } catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }


        private void cmbDividendoDistribuido_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao) sender;
            ProvedorErro.SetError(combo, string.Empty);
            SetarDividendoDistribuido(combo);
        }

        private void SetarDividendoDistribuido(ComboBoxPadrao combo)
        {
            try
            {
                if (combo.SelectedItem != null)
                {
                    var itemCombo = ((DetalheDominio) combo.SelectedItem).Dominio.CodigoOpcao;

                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        // Same baseline comparison as for species and class.
                        _houveAlteracao = !(_infoFinSelEspeClasAcaoTemp.CodigoDividendoDistribuido == itemCombo);
                    }
                    
                    _infoFinSelEspeClasAcaoTemp.CodigoDividendoDistribuido = short.Parse(itemCombo.ToString());
                    _infoFinSelEspeClasAcaoTemp.DividendoDistribuido =
                        RetornarDescricaoDividendoDistribuido(_infoFinSelEspeClasAcaoTemp.CodigoDividendoDistribuido);
                }
            } catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }


        private void txtMontante_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = (TextBoxPadrao) sender;
            
            ProvedorErro.SetError(textBox, string.Empty);
            SetarMontante(textBox);

        }

        /// <summary>
        /// Updates only the temporary entity; the row gets its amount in SetarValores.
        /// </summary>
        private void SetarMontante(TextBoxPadrao textBox)
        {
            ProvedorErro.SetError(textBox, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    textBox.Text = "0";
                };

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    // Compared with the temporary amount. 0 and the text "0.00" are equal, so the
                    // zeroed field does not count as a change.
                    if (_infoFinSelEspeClasAcaoTemp.Montante != decimal.Parse(textBox.Text))
                    {
                        _houveAlteracao = true;
                    }
                }

                _infoFinSelEspeClasAcaoTemp.Montante = decimal.Parse(textBox.Text);

            } catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(textBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }


        private void mtxtDataPgtoDividendo_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData mtextBox = (MaskedTextBoxData) sender;
            
            ProvedorErro.SetError(mtextBox, string.Empty);
            SetarDataPgtoDividendo(mtextBox);
        }

        /// <summary>
        /// An empty field leaves the temporary payment date unchanged.
        /// </summary>
        private void SetarDataPgtoDividendo(MaskedTextBoxData mtextBox)
        {
            ProvedorErro.SetError(mtextBox, string.Empty);
            try
            {
                if (!string.IsNullOrEmpty(mtextBox.Text.Replace("/", "").Trim()))
                {
                    // Same order as the approval date: format check, change check, store, then
                    // range check against the current fiscal year.
                    _infoFinSelGerenciador.VerificarDataValida(Funcoes.FormatarMascaraData(mtextBox.Text, Idioma.Cultura));

                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        if (_infoFinSelEspeClasAcaoTemp.DataPagamentoDividendo != DateTime.Parse(Funcoes.FormatarMascaraData(mtextBox.Text, Idioma.Cultura)))
                        {
                            _houveAlteracao = true;
                        }
                    }
                    
                    _infoFinSelEspeClasAcaoTemp.DataPagamentoDividendo = DateTime.Parse(Funcoes.FormatarMascaraData(mtextBox.Text, Idioma.Cultura));
                    // The range check runs after the temporary date is stored. A rejection only
                    // sets the marker and _erro.
                    _infoFinSelGerenciador.ValidarData(_infoFinSelEspeClasAcaoTemp.DataPagamentoDividendo
                        , _infoFinSel.ExercicioSocial.DataInicioExercicioSocial
                        , _infoFinSel.ExercicioSocial.DataFimExercicioSocial);
                }

            } catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtextBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Nothing happens without a change. Load runs after success and failure alike and rebuilds
        /// the dictionary from the manager, so values not saved are dropped.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
                return;
            try
            {
                ((FormularioMdi) MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // If Salvar throws before clearing _houveAlteracao, the catch shows the translated
                // error and calls HabilitarDesabilitarControlesStatusStrip with false, as the
                // success path does. The reload below runs either way.
                Salvar();
                ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();
                // Title and body are translated literals, and the body starts with the form's
                // caption text.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                           Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            } catch (Exception ex) {
                // The exception message is used as the literal key, and the exception itself is
                // passed on to the error dialog.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            
            FormularioInformacoesFinanceirasSelecionadas_Load(this, EventArgs.Empty);
        }

        private void mtxtDataPgtoDividendo_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void dgvEspecieClasseAcao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The payment date marker is cleared on every notice, even when the index is
            // unchanged.
            ProvedorErro.SetError(mtxtDataPgtoDividendo, "");
            // Acts only when the selected index really changes, so repeated notices for the same
            // row do not overwrite the fields with stored values.
            if (_linhaSelecionada != dgvEspecieClasseAcao.LinhaSelecionada)
            {
                _linhaSelecionada = dgvEspecieClasseAcao.LinhaSelecionada;
                if (!_carregamentoInicial)
                {
                    if (dgvEspecieClasseAcao.LinhaSelecionada > -1)
                    {
                        ApresentarItemSelecionado(dgvEspecieClasseAcao.LinhaSelecionada);
                    }
                    // Showing a preferential-shares row enables the class combo, so the disabling
                    // is applied again.
                    DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                    cmbExercicioSocial.Enabled = true;
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// The percentage and return rate boxes are TextBoxOitoDecimais. The money fields are
        /// TextBoxValor with two decimal places and negatives accepted, as set in
        /// InitializeComponent.
        /// </summary>
        private TextBoxOitoDecimais txtPorcentagemDividendo;
        private MetroFramework.Controls.MetroLabel lblPercentualDividendoDistribuido;
        private TextBoxOitoDecimais txtTaxaRetorno;
        private MetroFramework.Controls.MetroLabel lblTaxaRetorno;
        private MaskedTextBoxData mtxtDataAprovacaoRetencao;
        private TextBoxValor txtLucroRetido;
        private MetroFramework.Controls.MetroLabel lblDataAprovacaoRetencao;
        private MetroFramework.Controls.MetroLabel lblLucroLiquidoRetido;
        private MetroFramework.Controls.MetroLabel lblReaisMilDividendoDistribuido;
        private TextBoxValor txtDividendoDistribuido;
        private MetroFramework.Controls.MetroLabel lblDividendoDistribuidoTotal;
        private MetroFramework.Controls.MetroLabel lblReaisMilLucroRetido;
        private System.Windows.Forms.GroupBox grpEspecieClasseAcao;
        private MetroFramework.Controls.MetroLabel lblMontante;
        private MaskedTextBoxData mtxtDataPgtoDividendo;
        private MetroFramework.Controls.MetroLabel lblPagamentoDividendo;
        private MetroFramework.Controls.MetroLabel lblReaisMilMontante;
        private TextBoxValor txtMontante;
        private ComboBoxPadrao cmbClasseAcao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private MetroFramework.Controls.MetroLabel lblEspecieAcao;
        private ComboBoxPadrao cmbEspecieAcao;
        private MetroFramework.Controls.MetroLabel lblDividendoDistribuido;
        private ComboBoxPadrao cmbDividendoDistribuido;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private ComboBoxPadrao cmbExercicioSocial;
        private MetroFramework.Controls.MetroLabel lblReaisMilLucroLiquido;
        private TextBoxValor txtLucroLiquidoAjustado;
        private MetroFramework.Controls.MetroLabel lblLucroLiquido;
        private ButtonPadrao btnSalvar;
        /// <summary>
        /// Custom grid that raises the include, delete, save and row-selected events handled above.
        /// It exposes LinhaSelecionada, LinhaAlteracao and ObjetoExcluido.
        /// </summary>
        private GridViewCustomizado dgvEspecieClasseAcao;
        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // The base class disposal runs after the container has been disposed.
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.lblReaisMilLucroLiquido = new MetroFramework.Controls.MetroLabel();
            this.lblLucroLiquido = new MetroFramework.Controls.MetroLabel();
            this.lblPercentualDividendoDistribuido = new MetroFramework.Controls.MetroLabel();
            this.lblTaxaRetorno = new MetroFramework.Controls.MetroLabel();
            this.lblDataAprovacaoRetencao = new MetroFramework.Controls.MetroLabel();
            this.lblLucroLiquidoRetido = new MetroFramework.Controls.MetroLabel();
            this.lblReaisMilDividendoDistribuido = new MetroFramework.Controls.MetroLabel();
            this.lblDividendoDistribuidoTotal = new MetroFramework.Controls.MetroLabel();
            this.lblReaisMilLucroRetido = new MetroFramework.Controls.MetroLabel();
            this.grpEspecieClasseAcao = new System.Windows.Forms.GroupBox();
            this.dgvEspecieClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblMontante = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataPgtoDividendo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblPagamentoDividendo = new MetroFramework.Controls.MetroLabel();
            this.lblReaisMilMontante = new MetroFramework.Controls.MetroLabel();
            this.txtMontante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.cmbClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.cmbEspecieAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblDividendoDistribuido = new MetroFramework.Controls.MetroLabel();
            this.cmbDividendoDistribuido = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtDividendoDistribuido = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtDataAprovacaoRetencao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtLucroRetido = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtTaxaRetorno = new Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais();
            this.txtPorcentagemDividendo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxOitoDecimais();
            this.txtLucroLiquidoAjustado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.cmbExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpEspecieClasseAcao.SuspendLayout();
            this.SuspendLayout();
            //
            // lblExercicioSocial
            //
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(9, 6);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
            this.lblExercicioSocial.TabIndex = 161;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblReaisMilLucroLiquido
            //
            this.lblReaisMilLucroLiquido.AutoSize = true;
            this.lblReaisMilLucroLiquido.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMilLucroLiquido.Location = new System.Drawing.Point(178, 58);
            this.lblReaisMilLucroLiquido.Name = "lblReaisMilLucroLiquido";
            this.lblReaisMilLucroLiquido.Size = new System.Drawing.Size(121, 15);
            this.lblReaisMilLucroLiquido.TabIndex = 237;
            this.lblReaisMilLucroLiquido.Tag = "1_1_4_5";
            this.lblReaisMilLucroLiquido.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMilLucroLiquido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblLucroLiquido
            //
            this.lblLucroLiquido.AutoSize = true;
            this.lblLucroLiquido.Location = new System.Drawing.Point(12, 59);
            this.lblLucroLiquido.Name = "lblLucroLiquido";
            this.lblLucroLiquido.Size = new System.Drawing.Size(155, 15);
            this.lblLucroLiquido.TabIndex = 235;
            this.lblLucroLiquido.Tag = "2";
            this.lblLucroLiquido.Text = "LUCRO_LIQUIDO_AJUSTADO";
            this.lblLucroLiquido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblPercentualDividendoDistribuido
            //
            this.lblPercentualDividendoDistribuido.AutoSize = true;
            this.lblPercentualDividendoDistribuido.Location = new System.Drawing.Point(12, 103);
            this.lblPercentualDividendoDistribuido.Name = "lblPercentualDividendoDistribuido";
            this.lblPercentualDividendoDistribuido.Size = new System.Drawing.Size(296, 15);
            this.lblPercentualDividendoDistribuido.TabIndex = 238;
            this.lblPercentualDividendoDistribuido.Tag = "3";
            this.lblPercentualDividendoDistribuido.Text = "Dividendo distribuido em relação ao lucro liquido ajustado";
            this.lblPercentualDividendoDistribuido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTaxaRetorno
            //
            this.lblTaxaRetorno.AutoSize = true;
            this.lblTaxaRetorno.Location = new System.Drawing.Point(9, 151);
            this.lblTaxaRetorno.Name = "lblTaxaRetorno";
            this.lblTaxaRetorno.Size = new System.Drawing.Size(319, 15);
            this.lblTaxaRetorno.TabIndex = 242;
            this.lblTaxaRetorno.Tag = "4";
            this.lblTaxaRetorno.Text = "Taxa de retorno em relação ao patrimônio líquido do emissor";
            this.lblTaxaRetorno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblDataAprovacaoRetencao
            //
            this.lblDataAprovacaoRetencao.AutoSize = true;
            this.lblDataAprovacaoRetencao.Location = new System.Drawing.Point(9, 294);
            this.lblDataAprovacaoRetencao.Name = "lblDataAprovacaoRetencao";
            this.lblDataAprovacaoRetencao.Size = new System.Drawing.Size(175, 15);
            this.lblDataAprovacaoRetencao.TabIndex = 246;
            this.lblDataAprovacaoRetencao.Tag = "7";
            this.lblDataAprovacaoRetencao.Text = "DATA_APROVACAO_RETENCAO";
            this.lblDataAprovacaoRetencao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblLucroLiquidoRetido
            //
            this.lblLucroLiquidoRetido.AutoSize = true;
            this.lblLucroLiquidoRetido.Location = new System.Drawing.Point(12, 246);
            this.lblLucroLiquidoRetido.Name = "lblLucroLiquidoRetido";
            this.lblLucroLiquidoRetido.Size = new System.Drawing.Size(137, 15);
            this.lblLucroLiquidoRetido.TabIndex = 245;
            this.lblLucroLiquidoRetido.Tag = "6";
            this.lblLucroLiquidoRetido.Text = "LUCRO_LIQUIDO_RETIDO";
            this.lblLucroLiquidoRetido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblReaisMilDividendoDistribuido
            //
            this.lblReaisMilDividendoDistribuido.AutoSize = true;
            this.lblReaisMilDividendoDistribuido.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMilDividendoDistribuido.Location = new System.Drawing.Point(198, 197);
            this.lblReaisMilDividendoDistribuido.Name = "lblReaisMilDividendoDistribuido";
            this.lblReaisMilDividendoDistribuido.Size = new System.Drawing.Size(121, 15);
            this.lblReaisMilDividendoDistribuido.TabIndex = 249;
            this.lblReaisMilDividendoDistribuido.Tag = "1_1_4_5";
            this.lblReaisMilDividendoDistribuido.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMilDividendoDistribuido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblDividendoDistribuidoTotal
            //
            this.lblDividendoDistribuidoTotal.AutoSize = true;
            this.lblDividendoDistribuidoTotal.Location = new System.Drawing.Point(12, 197);
            this.lblDividendoDistribuidoTotal.Name = "lblDividendoDistribuidoTotal";
            this.lblDividendoDistribuidoTotal.Size = new System.Drawing.Size(180, 15);
            this.lblDividendoDistribuidoTotal.TabIndex = 258;
            this.lblDividendoDistribuidoTotal.Tag = "5";
            this.lblDividendoDistribuidoTotal.Text = "DIVIDENDO_DISTRIBUIDO_TOTAL";
            this.lblDividendoDistribuidoTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblReaisMilLucroRetido
            //
            this.lblReaisMilLucroRetido.AutoSize = true;
            this.lblReaisMilLucroRetido.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMilLucroRetido.Location = new System.Drawing.Point(155, 246);
            this.lblReaisMilLucroRetido.Name = "lblReaisMilLucroRetido";
            this.lblReaisMilLucroRetido.Size = new System.Drawing.Size(121, 15);
            this.lblReaisMilLucroRetido.TabIndex = 260;
            this.lblReaisMilLucroRetido.Tag = "1_1_4_5";
            this.lblReaisMilLucroRetido.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMilLucroRetido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // grpEspecieClasseAcao
            //
            this.grpEspecieClasseAcao.Controls.Add(this.dgvEspecieClasseAcao);
            this.grpEspecieClasseAcao.Controls.Add(this.lblMontante);
            this.grpEspecieClasseAcao.Controls.Add(this.mtxtDataPgtoDividendo);
            this.grpEspecieClasseAcao.Controls.Add(this.lblPagamentoDividendo);
            this.grpEspecieClasseAcao.Controls.Add(this.lblReaisMilMontante);
            this.grpEspecieClasseAcao.Controls.Add(this.txtMontante);
            this.grpEspecieClasseAcao.Controls.Add(this.cmbClasseAcao);
            this.grpEspecieClasseAcao.Controls.Add(this.lblClasseAcao);
            this.grpEspecieClasseAcao.Controls.Add(this.lblEspecieAcao);
            this.grpEspecieClasseAcao.Controls.Add(this.cmbEspecieAcao);
            this.grpEspecieClasseAcao.Controls.Add(this.lblDividendoDistribuido);
            this.grpEspecieClasseAcao.Controls.Add(this.cmbDividendoDistribuido);
            this.grpEspecieClasseAcao.Location = new System.Drawing.Point(12, 346);
            this.grpEspecieClasseAcao.Name = "grpEspecieClasseAcao";
            this.grpEspecieClasseAcao.Size = new System.Drawing.Size(870, 350);
            this.grpEspecieClasseAcao.TabIndex = 7;
            this.grpEspecieClasseAcao.TabStop = false;
            this.grpEspecieClasseAcao.Tag = "8";
            this.grpEspecieClasseAcao.Text = "POR_ESPECIE_E_CLASSE_DE_ACAO";
            //
            // dgvEspecieClasseAcao
            //
            this.dgvEspecieClasseAcao.BackColor = System.Drawing.Color.Transparent;
            this.dgvEspecieClasseAcao.DataGridDataSource = null;
            this.dgvEspecieClasseAcao.EstaCarregando = false;
            this.dgvEspecieClasseAcao.Location = new System.Drawing.Point(7, 71);
            this.dgvEspecieClasseAcao.Name = "dgvEspecieClasseAcao";
            this.dgvEspecieClasseAcao.TabIndex = 269;
            this.dgvEspecieClasseAcao.UseSelectable = true;
            this.dgvEspecieClasseAcao.BotaoIncluirClick += new System.EventHandler(this.dgvEspecieClasseAcao_BotaoIncluirClick);
            this.dgvEspecieClasseAcao.BotaoExcluirClick += new System.EventHandler(this.dgvEspecieClasseAcao_BotaoExcluirClick);
            this.dgvEspecieClasseAcao.BotaoSalvarClick += new System.EventHandler(this.dgvEspecieClasseAcao_BotaoSalvarClick);
            this.dgvEspecieClasseAcao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvEspecieClasseAcao_DataGridRowSelected);
            //
            // lblMontante
            //
            this.lblMontante.AutoSize = true;
            this.lblMontante.Location = new System.Drawing.Point(557, 26);
            this.lblMontante.Name = "lblMontante";
            this.lblMontante.Size = new System.Drawing.Size(70, 15);
            this.lblMontante.TabIndex = 268;
            this.lblMontante.Tag = "12";
            this.lblMontante.Text = "MONTANTE";
            this.lblMontante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // mtxtDataPgtoDividendo
            //
            this.mtxtDataPgtoDividendo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataPgtoDividendo.Location = new System.Drawing.Point(742, 42);
            this.mtxtDataPgtoDividendo.Mask = "00/00/0000";
            this.mtxtDataPgtoDividendo.Name = "mtxtDataPgtoDividendo";
            this.mtxtDataPgtoDividendo.Size = new System.Drawing.Size(88, 22);
            this.mtxtDataPgtoDividendo.TabIndex = 4;
            this.mtxtDataPgtoDividendo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataPgtoDividendo.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mtxtDataPgtoDividendo_MaskInputRejected);
            this.mtxtDataPgtoDividendo.Validated += new System.EventHandler(this.mtxtDataPgtoDividendo_Validated);
            //
            // lblPagamentoDividendo
            //
            this.lblPagamentoDividendo.AutoSize = true;
            this.lblPagamentoDividendo.Location = new System.Drawing.Point(739, 24);
            this.lblPagamentoDividendo.Name = "lblPagamentoDividendo";
            this.lblPagamentoDividendo.Size = new System.Drawing.Size(144, 15);
            this.lblPagamentoDividendo.TabIndex = 266;
            this.lblPagamentoDividendo.Tag = "13";
            this.lblPagamentoDividendo.Text = "PAGAMENTO_DIVIDENDO";
            this.lblPagamentoDividendo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblReaisMilMontante
            //
            this.lblReaisMilMontante.AutoSize = true;
            this.lblReaisMilMontante.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMilMontante.Location = new System.Drawing.Point(628, 26);
            this.lblReaisMilMontante.Name = "lblReaisMilMontante";
            this.lblReaisMilMontante.Size = new System.Drawing.Size(121, 15);
            this.lblReaisMilMontante.TabIndex = 265;
            this.lblReaisMilMontante.Tag = "1_1_4_5";
            this.lblReaisMilMontante.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMilMontante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtMontante
            //
            this.txtMontante.CasasDecimais = 2;
            //
            //
            //
            this.txtMontante.CustomButton.Image = null;
            this.txtMontante.CustomButton.Location = new System.Drawing.Point(144, 2);
            this.txtMontante.CustomButton.Name = "";
            this.txtMontante.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtMontante.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMontante.CustomButton.TabIndex = 1;
            this.txtMontante.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMontante.CustomButton.UseSelectable = true;
            this.txtMontante.CustomButton.Visible = false;
            this.txtMontante.Lines = new string[0];
            this.txtMontante.Location = new System.Drawing.Point(560, 44);
            this.txtMontante.MaxLength = 19;
            this.txtMontante.Name = "txtMontante";
            this.txtMontante.PasswordChar = '\0';
            this.txtMontante.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMontante.SelectedText = "";
            this.txtMontante.SelectionLength = 0;
            this.txtMontante.SelectionStart = 0;
            this.txtMontante.ShortcutsEnabled = true;
            this.txtMontante.Size = new System.Drawing.Size(162, 20);
            this.txtMontante.TabIndex = 3;
            this.txtMontante.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontante.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.AceitarNegativos;
            this.txtMontante.UseSelectable = true;
            this.txtMontante.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtMontante.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMontante.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtMontante.Validated += new System.EventHandler(this.txtMontante_Validated);
            //
            // cmbClasseAcao
            //
            this.cmbClasseAcao.FormattingEnabled = true;
            this.cmbClasseAcao.ItemHeight = 19;
            this.cmbClasseAcao.Location = new System.Drawing.Point(172, 41);
            this.cmbClasseAcao.Name = "cmbClasseAcao";
            this.cmbClasseAcao.Size = new System.Drawing.Size(158, 25);
            this.cmbClasseAcao.TabIndex = 1;
            this.cmbClasseAcao.UseSelectable = true;
            this.cmbClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cmbClasseAcao_SelectedIndexChanged);
            //
            // lblClasseAcao
            //
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(169, 23);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(82, 15);
            this.lblClasseAcao.TabIndex = 263;
            this.lblClasseAcao.Tag = "10";
            this.lblClasseAcao.Text = "CLASSE_ACAO";
            this.lblClasseAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblEspecieAcao
            //
            this.lblEspecieAcao.AutoSize = true;
            this.lblEspecieAcao.Location = new System.Drawing.Point(5, 23);
            this.lblEspecieAcao.Name = "lblEspecieAcao";
            this.lblEspecieAcao.Size = new System.Drawing.Size(85, 15);
            this.lblEspecieAcao.TabIndex = 262;
            this.lblEspecieAcao.Tag = "9";
            this.lblEspecieAcao.Text = "ESPECIE_ACAO";
            this.lblEspecieAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbEspecieAcao
            //
            this.cmbEspecieAcao.FormattingEnabled = true;
            this.cmbEspecieAcao.ItemHeight = 19;
            this.cmbEspecieAcao.Location = new System.Drawing.Point(8, 41);
            this.cmbEspecieAcao.Name = "cmbEspecieAcao";
            this.cmbEspecieAcao.Size = new System.Drawing.Size(158, 25);
            this.cmbEspecieAcao.TabIndex = 0;
            this.cmbEspecieAcao.UseSelectable = true;
            this.cmbEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cmbEspecieAcao_SelectedIndexChanged);
            //
            // lblDividendoDistribuido
            //
            this.lblDividendoDistribuido.AutoSize = true;
            this.lblDividendoDistribuido.Location = new System.Drawing.Point(332, 23);
            this.lblDividendoDistribuido.Name = "lblDividendoDistribuido";
            this.lblDividendoDistribuido.Size = new System.Drawing.Size(141, 15);
            this.lblDividendoDistribuido.TabIndex = 259;
            this.lblDividendoDistribuido.Tag = "11";
            this.lblDividendoDistribuido.Text = "DIVIDENDO_DISTRIBUIDO";
            this.lblDividendoDistribuido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbDividendoDistribuido
            //
            this.cmbDividendoDistribuido.FormattingEnabled = true;
            this.cmbDividendoDistribuido.ItemHeight = 19;
            this.cmbDividendoDistribuido.Location = new System.Drawing.Point(335, 41);
            this.cmbDividendoDistribuido.Name = "cmbDividendoDistribuido";
            this.cmbDividendoDistribuido.Size = new System.Drawing.Size(220, 25);
            this.cmbDividendoDistribuido.TabIndex = 2;
            this.cmbDividendoDistribuido.UseSelectable = true;
            this.cmbDividendoDistribuido.SelectedIndexChanged += new System.EventHandler(this.cmbDividendoDistribuido_SelectedIndexChanged);
            //
            // btnSalvar
            //
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(806, 702);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 8;
            this.btnSalvar.Tag = "14";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            //
            // txtDividendoDistribuido
            //
            this.txtDividendoDistribuido.CasasDecimais = 2;
            //
            //
            //
            this.txtDividendoDistribuido.CustomButton.Image = null;
            this.txtDividendoDistribuido.CustomButton.Location = new System.Drawing.Point(219, 2);
            this.txtDividendoDistribuido.CustomButton.Name = "";
            this.txtDividendoDistribuido.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDividendoDistribuido.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDividendoDistribuido.CustomButton.TabIndex = 1;
            this.txtDividendoDistribuido.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDividendoDistribuido.CustomButton.UseSelectable = true;
            this.txtDividendoDistribuido.CustomButton.Visible = false;
            this.txtDividendoDistribuido.Lines = new string[0];
            this.txtDividendoDistribuido.Location = new System.Drawing.Point(12, 214);
            this.txtDividendoDistribuido.MaxLength = 19;
            this.txtDividendoDistribuido.Name = "txtDividendoDistribuido";
            this.txtDividendoDistribuido.PasswordChar = '\0';
            this.txtDividendoDistribuido.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDividendoDistribuido.SelectedText = "";
            this.txtDividendoDistribuido.SelectionLength = 0;
            this.txtDividendoDistribuido.SelectionStart = 0;
            this.txtDividendoDistribuido.ShortcutsEnabled = true;
            this.txtDividendoDistribuido.Size = new System.Drawing.Size(237, 20);
            this.txtDividendoDistribuido.TabIndex = 4;
            this.txtDividendoDistribuido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDividendoDistribuido.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.AceitarNegativos;
            this.txtDividendoDistribuido.UseSelectable = true;
            this.txtDividendoDistribuido.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtDividendoDistribuido.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDividendoDistribuido.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDividendoDistribuido.Validated += new System.EventHandler(this.txtDividendoDistribuido_Validated);
            //
            // mtxtDataAprovacaoRetencao
            //
            this.mtxtDataAprovacaoRetencao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataAprovacaoRetencao.Location = new System.Drawing.Point(12, 311);
            this.mtxtDataAprovacaoRetencao.Mask = "00/00/0000";
            this.mtxtDataAprovacaoRetencao.Name = "mtxtDataAprovacaoRetencao";
            this.mtxtDataAprovacaoRetencao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataAprovacaoRetencao.TabIndex = 6;
            this.mtxtDataAprovacaoRetencao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataAprovacaoRetencao.Validated += new System.EventHandler(this.mtxtDataAprovacaoRetencao_Validated);
            //
            // txtLucroRetido
            //
            this.txtLucroRetido.CasasDecimais = 2;
            //
            //
            //
            this.txtLucroRetido.CustomButton.Image = null;
            this.txtLucroRetido.CustomButton.Location = new System.Drawing.Point(219, 2);
            this.txtLucroRetido.CustomButton.Name = "";
            this.txtLucroRetido.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtLucroRetido.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtLucroRetido.CustomButton.TabIndex = 1;
            this.txtLucroRetido.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtLucroRetido.CustomButton.UseSelectable = true;
            this.txtLucroRetido.CustomButton.Visible = false;
            this.txtLucroRetido.Lines = new string[0];
            this.txtLucroRetido.Location = new System.Drawing.Point(12, 263);
            this.txtLucroRetido.MaxLength = 19;
            this.txtLucroRetido.Name = "txtLucroRetido";
            this.txtLucroRetido.PasswordChar = '\0';
            this.txtLucroRetido.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLucroRetido.SelectedText = "";
            this.txtLucroRetido.SelectionLength = 0;
            this.txtLucroRetido.SelectionStart = 0;
            this.txtLucroRetido.ShortcutsEnabled = true;
            this.txtLucroRetido.Size = new System.Drawing.Size(237, 20);
            this.txtLucroRetido.TabIndex = 5;
            this.txtLucroRetido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLucroRetido.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.AceitarNegativos;
            this.txtLucroRetido.UseSelectable = true;
            this.txtLucroRetido.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtLucroRetido.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtLucroRetido.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtLucroRetido.Validated += new System.EventHandler(this.txtLucroRetido_Validated);
            //
            // txtTaxaRetorno
            //
            //
            //
            //
            this.txtTaxaRetorno.CustomButton.Image = null;
            this.txtTaxaRetorno.CustomButton.Location = new System.Drawing.Point(219, 2);
            this.txtTaxaRetorno.CustomButton.Name = "";
            this.txtTaxaRetorno.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtTaxaRetorno.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTaxaRetorno.CustomButton.TabIndex = 1;
            this.txtTaxaRetorno.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTaxaRetorno.CustomButton.UseSelectable = true;
            this.txtTaxaRetorno.CustomButton.Visible = false;
            this.txtTaxaRetorno.Lines = new string[0];
            this.txtTaxaRetorno.Location = new System.Drawing.Point(12, 168);
            this.txtTaxaRetorno.MaxLength = 16;
            this.txtTaxaRetorno.Name = "txtTaxaRetorno";
            this.txtTaxaRetorno.PasswordChar = '\0';
            this.txtTaxaRetorno.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTaxaRetorno.SelectedText = "";
            this.txtTaxaRetorno.SelectionLength = 0;
            this.txtTaxaRetorno.SelectionStart = 0;
            this.txtTaxaRetorno.ShortcutsEnabled = true;
            this.txtTaxaRetorno.Size = new System.Drawing.Size(237, 20);
            this.txtTaxaRetorno.TabIndex = 3;
            this.txtTaxaRetorno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxaRetorno.UseSelectable = true;
            this.txtTaxaRetorno.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTaxaRetorno.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtTaxaRetorno.Validated += new System.EventHandler(this.txtTaxaRetorno_Validated);
            //
            // txtPorcentagemDividendo
            //
            //
            //
            //
            this.txtPorcentagemDividendo.CustomButton.Image = null;
            this.txtPorcentagemDividendo.CustomButton.Location = new System.Drawing.Point(219, 2);
            this.txtPorcentagemDividendo.CustomButton.Name = "";
            this.txtPorcentagemDividendo.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtPorcentagemDividendo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPorcentagemDividendo.CustomButton.TabIndex = 1;
            this.txtPorcentagemDividendo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPorcentagemDividendo.CustomButton.UseSelectable = true;
            this.txtPorcentagemDividendo.CustomButton.Visible = false;
            this.txtPorcentagemDividendo.Lines = new string[0];
            this.txtPorcentagemDividendo.Location = new System.Drawing.Point(12, 120);
            this.txtPorcentagemDividendo.MaxLength = 16;
            this.txtPorcentagemDividendo.Name = "txtPorcentagemDividendo";
            this.txtPorcentagemDividendo.PasswordChar = '\0';
            this.txtPorcentagemDividendo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPorcentagemDividendo.SelectedText = "";
            this.txtPorcentagemDividendo.SelectionLength = 0;
            this.txtPorcentagemDividendo.SelectionStart = 0;
            this.txtPorcentagemDividendo.ShortcutsEnabled = true;
            this.txtPorcentagemDividendo.Size = new System.Drawing.Size(237, 20);
            this.txtPorcentagemDividendo.TabIndex = 2;
            this.txtPorcentagemDividendo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorcentagemDividendo.UseSelectable = true;
            this.txtPorcentagemDividendo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPorcentagemDividendo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPorcentagemDividendo.Validated += new System.EventHandler(this.txtPorcentagemDividendo_Validated);
            //
            // txtLucroLiquidoAjustado
            //
            this.txtLucroLiquidoAjustado.CasasDecimais = 2;
            //
            //
            //
            this.txtLucroLiquidoAjustado.CustomButton.Image = null;
            this.txtLucroLiquidoAjustado.CustomButton.Location = new System.Drawing.Point(219, 2);
            this.txtLucroLiquidoAjustado.CustomButton.Name = "";
            this.txtLucroLiquidoAjustado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtLucroLiquidoAjustado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtLucroLiquidoAjustado.CustomButton.TabIndex = 1;
            this.txtLucroLiquidoAjustado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtLucroLiquidoAjustado.CustomButton.UseSelectable = true;
            this.txtLucroLiquidoAjustado.CustomButton.Visible = false;
            this.txtLucroLiquidoAjustado.Lines = new string[0];
            this.txtLucroLiquidoAjustado.Location = new System.Drawing.Point(12, 76);
            this.txtLucroLiquidoAjustado.MaxLength = 19;
            this.txtLucroLiquidoAjustado.Name = "txtLucroLiquidoAjustado";
            this.txtLucroLiquidoAjustado.PasswordChar = '\0';
            this.txtLucroLiquidoAjustado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLucroLiquidoAjustado.SelectedText = "";
            this.txtLucroLiquidoAjustado.SelectionLength = 0;
            this.txtLucroLiquidoAjustado.SelectionStart = 0;
            this.txtLucroLiquidoAjustado.ShortcutsEnabled = true;
            this.txtLucroLiquidoAjustado.Size = new System.Drawing.Size(237, 20);
            this.txtLucroLiquidoAjustado.TabIndex = 1;
            this.txtLucroLiquidoAjustado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLucroLiquidoAjustado.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.AceitarNegativos;
            this.txtLucroLiquidoAjustado.UseSelectable = true;
            this.txtLucroLiquidoAjustado.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtLucroLiquidoAjustado.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtLucroLiquidoAjustado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtLucroLiquidoAjustado.Validated += new System.EventHandler(this.txtLucroLiquidoAjustado_Validated);
            //
            // cmbExercicioSocial
            //
            this.cmbExercicioSocial.FormattingEnabled = true;
            this.cmbExercicioSocial.ItemHeight = 19;
            this.cmbExercicioSocial.Location = new System.Drawing.Point(12, 26);
            this.cmbExercicioSocial.Name = "cmbExercicioSocial";
            this.cmbExercicioSocial.Size = new System.Drawing.Size(237, 25);
            this.cmbExercicioSocial.TabIndex = 0;
            this.cmbExercicioSocial.UseSelectable = true;
            this.cmbExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cmbExercicioSocial_SelectedIndexChanged);
            this.cmbExercicioSocial.Validated += new System.EventHandler(this.cmbExercicioSocial_Validated);
            //
            // FormularioInformacoesFinanceirasSelecionadas
            //
            this.Caption = "INFORMACOES_FINANCEIRAS_SELECIONADAS";
            this.ClientSize = new System.Drawing.Size(923, 691);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grpEspecieClasseAcao);
            this.Controls.Add(this.lblReaisMilLucroRetido);
            this.Controls.Add(this.txtDividendoDistribuido);
            this.Controls.Add(this.lblDividendoDistribuidoTotal);
            this.Controls.Add(this.lblReaisMilDividendoDistribuido);
            this.Controls.Add(this.mtxtDataAprovacaoRetencao);
            this.Controls.Add(this.txtLucroRetido);
            this.Controls.Add(this.lblDataAprovacaoRetencao);
            this.Controls.Add(this.lblLucroLiquidoRetido);
            this.Controls.Add(this.txtTaxaRetorno);
            this.Controls.Add(this.lblTaxaRetorno);
            this.Controls.Add(this.txtPorcentagemDividendo);
            this.Controls.Add(this.lblPercentualDividendoDistribuido);
            this.Controls.Add(this.lblReaisMilLucroLiquido);
            this.Controls.Add(this.txtLucroLiquidoAjustado);
            this.Controls.Add(this.lblLucroLiquido);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.cmbExercicioSocial);
            this.Name = "FormularioInformacoesFinanceirasSelecionadas";
            this.Load += new System.EventHandler(this.FormularioInformacoesFinanceirasSelecionadas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpEspecieClasseAcao.ResumeLayout(false);
            this.grpEspecieClasseAcao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
