//Classe FormularioDocumentoFSE2
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumentoFSE2 : FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        //Lista de motivos de reapresentacoes
        private void CarregarPrimeiroItemGrid()
        {
            //Carrega os dados.
            this.dgvMotivosReapresentacoes.EstaCarregando = true;
            // When the list has reasons, the first one (index 0) is shown in the text boxes and
            // marked as the entry being edited. When it is empty, the selection becomes -1 and the
            // new-item flag is set, so the next save appends instead of editing.
            if (_motivosReapresentacaoDocumento.Count > 0)
            {
                // With _novoItemMotivoReapresentacao false and index 0 selected, a later save in
                // dgvMotivosReapresentacoes_BotaoSalvarClick overwrites the first reason rather
                // than adding one.
                _linhaSelecionadaMotivosReapresentacao = 0;
                txtProtocoloIpe.Text = _motivosReapresentacaoDocumento[_linhaSelecionadaMotivosReapresentacao].ProtocoloIpe.ToString();
                txtMotivoReapresentacao.Text = _motivosReapresentacaoDocumento[_linhaSelecionadaMotivosReapresentacao].Descricao;
                _novoItemMotivoReapresentacao = false;
            }
            else
            {
                // -1 is the "nothing selected" value that the save and delete handlers test with
                // "> -1".
                _linhaSelecionadaMotivosReapresentacao = -1;
                txtProtocoloIpe.Text = string.Empty;
                txtMotivoReapresentacao.Text = string.Empty;
                _novoItemMotivoReapresentacao = true;

            }
        }

        /// <summary>
        /// Evento que ocorre após o click é executado após o click na celula para poder criar o item, sem apertar enter.
        /// </summary>
        private void dgvMotivosReapresentacoes_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Evento que ocorre após a seleção da linha. Ex: Ao clicar no datagrid, após clicar no botão adicionar.
        /// </summary>
        private void dgvMotivosReapresentacoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Copies the ProtocoloIpe and Descricao cells of the selected row into the edit boxes,
            // so the fields always mirror the clicked row.
            DataGridView grid = (DataGridView)sender;

            txtProtocoloIpe.Text = grid["ProtocoloIpe", e.Row.Index].Value.ToString();
            txtMotivoReapresentacao.Text = (grid["Descricao", e.Row.Index].Value).ToString();
            // The grid row index is stored as a position in _motivosReapresentacaoDocumento, the
            // list the grid is bound to. The save handler later uses it as an index into that
            // list.
            _linhaSelecionadaMotivosReapresentacao = e.Row.Index;
            // Clearing the flag makes the next save edit this row in place instead of appending a
            // new reason.
            _novoItemMotivoReapresentacao = false;
        }

        /// <summary>
        /// Evento que qualquer informação seja inserida o chamando sendo diferente do carregamento da página.
        /// </summary>
        private void dgvMotivosReapresentacoes_BotaoSalvarClick(object sender, EventArgs e)
        {
            // _houveAlteracao is what the HouveAlteracao property returns. It is only raised
            // outside of form loading, so filling the form in FormularioDocumentoFSE2_Load does
            // not count as a user change.
            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }
            
            // An empty reason is refused with a translated information message, and nothing is
            // added, edited or sent to the document manager.
            if (string.IsNullOrEmpty(txtMotivoReapresentacao.Text))
            {
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("INSIRA_MOTIVO_REAPRESENTACAO").DescricaoCompletaLiteral);
            }
            else
            {
                // -1 is only a starting value; each branch below replaces it before it is passed
                // to AtribuirMotivoReapresentacao.
                Int32 numeroSequencialMotivoReapresentacao = -1;
                Int32 numeroDocumentoIPE;
                numeroDocumentoIPE = 0;

                // Any text that Int32.Parse rejects leaves the protocol at 0. This includes an
                // empty box, letters such as "abc", or a number above Int32.MaxValue such as
                // "3000000000".
                try
                {
                    numeroDocumentoIPE = Int32.Parse(this.txtProtocoloIpe.Text);
                }
                catch (Exception)
                {
                }

                // There are three paths. The new-item flag appends a reason. A selected row (index
                // > -1) is edited in place. No selection also appends.
                if (_novoItemMotivoReapresentacao)
                {
                    numeroSequencialMotivoReapresentacao = AdicionarMotivoReapresentacao(numeroDocumentoIPE, txtMotivoReapresentacao.Text);
                }
                else
                {
                    if (_linhaSelecionadaMotivosReapresentacao > -1)
                    {
                        // Here the variable briefly holds a list index, not a sequence number. The
                        // later assignment from the entity replaces it.
                        numeroSequencialMotivoReapresentacao = _linhaSelecionadaMotivosReapresentacao;
                        
                        //Edita
                        try
                        {
                            _motivosReapresentacaoDocumento[numeroSequencialMotivoReapresentacao].ProtocoloIpe = numeroDocumentoIPE;
                        }
                        catch (Exception)
                        {
                            _motivosReapresentacaoDocumento[numeroSequencialMotivoReapresentacao].ProtocoloIpe = 0; 
                        }

                        // The description is written straight into the bound BindingList entry, so
                        // the grid shows the edit without rebinding.
                        _motivosReapresentacaoDocumento[numeroSequencialMotivoReapresentacao].Descricao = txtMotivoReapresentacao.Text;
                        // The document manager identifies reasons by their sequence number, not by
                        // grid position. For example, editing row 2, whose entity has number 57,
                        // sends 57. A reason added in this session sends its negative temporary
                        // number.
                        numeroSequencialMotivoReapresentacao = _motivosReapresentacaoDocumento[numeroSequencialMotivoReapresentacao].NumeroSequencialMotivoReapresentacao;
                    }
                    else
                    {
                        numeroSequencialMotivoReapresentacao = AdicionarMotivoReapresentacao(numeroDocumentoIPE, txtMotivoReapresentacao.Text);
                    }
                }

                // The reason is also registered in the document manager with a language code. The
                // code is 1 when the configured language is "PT-BR" and 2 for any other language.
                _documentoGerenciador.AtribuirMotivoReapresentacao(numeroSequencialMotivoReapresentacao, numeroDocumentoIPE, txtMotivoReapresentacao.Text, Entidades.Idioma.IdiomaConfigurado == "PT-BR" ? 1 : 2);
                // After adding a reason, the selection moves to the last row; after editing, it
                // stays on the edited row.
                if (_novoItemMotivoReapresentacao || _linhaSelecionadaMotivosReapresentacao < 0)
                {
                    // Count - 1 is the index of the entry that AdicionarMotivoReapresentacao has
                    // just appended. This test reads the new-item flag before it is cleared below.
                    _linhaSelecionadaMotivosReapresentacao = _motivosReapresentacaoDocumento.Count - 1;
                }

                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }

                // After any successful save the form is in edit mode, so pressing save again
                // updates the same reason instead of adding a duplicate.
                _novoItemMotivoReapresentacao = false;

            }
        }

        /// <summary>
        /// Exclui o item selecionado da grid.
        /// </summary>
        private void dgvMotivosReapresentacoes_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Pressing delete counts as a change even when nothing is selected, as long as the
            // form is not loading.
            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }
            //Valida se ja foi criado algum item.
            if (_linhaSelecionadaMotivosReapresentacao > -1)
            {
                // The entity comes from the grid's ObjetoExcluido rather than from
                // _linhaSelecionadaMotivosReapresentacao. Its sequence number is what the document
                // manager removes. Afterwards CarregarPrimeiroItemGrid resets the edit fields to
                // the first remaining reason.
                MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = (MotivoReapresentacaoDocumento)dgvMotivosReapresentacoes.ObjetoExcluido;
                _documentoGerenciador.RemoverMotivoReapresentacao(motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
            }
            //Carrega o item de cima.
            CarregarPrimeiroItemGrid();
            
        }

        /// <summary>
        /// Inclui um novo item.
        /// </summary>
        private void dgvMotivosReapresentacoes_BotaoIncluirClick(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }
            // Setting the flag and clearing the boxes makes the next save append a new reason.
            _novoItemMotivoReapresentacao = true;
            LimparCamposMotivos();
        }


        /// <summary>
        /// Besides clearing the text, the selection is reset to -1. Even without the new-item flag,
        /// this sends the save handler down its append path.
        /// </summary>
        private void LimparCamposMotivos()
        {
            txtProtocoloIpe.Text = string.Empty;
            txtMotivoReapresentacao.Text = string.Empty;
            _linhaSelecionadaMotivosReapresentacao = -1;
        }

        #region Carrega Combobox

        private void CarregaComboTipoDocumento()
        {
            // The items are cleared first so that reloading the combo does not duplicate its
            // options.
            cmbTipoDocumento.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(((FormularioMdi)this.MdiParent).CarregaComboTipoDocumento());
            cmbTipoDocumento.Items.AddRange((lista.ToArray()));
            cmbTipoDocumento.DisplayMember = "DescricaoOpcaoDominio";
            // For an enum value, GetHashCode returns its underlying integer, and that integer is
            // used as the domain code to preselect.
            Int32 codigoTipoDocumento = Entidades.TipoDocumento.FormularioSecuritizadora.GetHashCode();
            SelecionarItemCombo(cmbTipoDocumento, codigoTipoDocumento);
            // A document that already has a number (> 0) is persisted, so its type is locked.
            if (_numeroSequencialDocumento > 0)
            {
                cmbTipoDocumento.Enabled = false;
            }
        }

        private void CarregaComboMoeda()
        {
            cmbMoeda.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(((FormularioMdi)this.MdiParent).CarregaComboMoeda());
            cmbMoeda.Items.AddRange(lista.ToArray());
            // The currency stored in the document manager is preselected. Options come from the
            // MDI parent.
            Int32 codigoMoeda = _documentoGerenciador.RetornarCodigoMoeda();
            SelecionarItemCombo(cmbMoeda, codigoMoeda);
            cmbMoeda.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// This combo and the fiduciary-regime combo are filled from the securitization form
        /// manager without preselecting a value.
        /// </summary>
        private void CarregaComboValorMobiliarioSecuritizadora()
        {
            cmbValorMobiliario.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_formularioSecuritizadoraGerenciador.ListarValorMobiliarioSecuritizadora());
            cmbValorMobiliario.Items.AddRange(lista.ToArray());
            cmbValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
        }

        private void CarregaComboRegimeFiduciario()
        {
            cmbRegimeFiduciario.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_formularioSecuritizadoraGerenciador.ListarRegimeFiduciario());
            cmbRegimeFiduciario.Items.AddRange(lista.ToArray());
            cmbRegimeFiduciario.DisplayMember = "DescricaoOpcaoDominio";
        }

        private void CarregaComboTipoPeriodoSecuritizadora()
        {
            cmbPeriodoSecuritizadora.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_formularioSecuritizadoraGerenciador.ListarTipoPeriodoSecuritizadora());
            cmbPeriodoSecuritizadora.Items.AddRange(lista.ToArray());
            // The period type stored in the securitization form manager is preselected after the
            // options are added.
            Int32 codigoPeriodo = _formularioSecuritizadoraGerenciador.RetornarCodigoTipoPeriodoFormulario();
            SelecionarItemCombo(cmbPeriodoSecuritizadora, codigoPeriodo);
            cmbPeriodoSecuritizadora.DisplayMember = "DescricaoOpcaoDominio";
        }
        #endregion



        /// <summary>
        /// Carrega as grids do formulario.
        /// </summary>
        private void CarregarGrids()
        {
            // The reasons of the previous document version feed both the read-only history grid
            // and the report.
            CarregarGrids(this._documentoGerenciador.RetornarMotivosReapresentacaoDocumentoAnterior());
        }
        private void CarregarGrids(List<Torvazo.Formularios.Entidades.MotivoReapresentacaoDocumento> lista)
        {

            this.dgvMotivosReapresentacoes.EstaCarregando = true;
            // Binding the list makes the grid generate its columns. The Count check below guards
            // against a grid that has no columns yet, before they are hidden or renamed.
            this.dgvMotivosReapresentacoesAnteriores.DataSource = lista;

            if (dgvMotivosReapresentacoesAnteriores.Columns.Count > 0)
            {
                MotivoReapresentacaoDocumento tranferencia = new MotivoReapresentacaoDocumento();
                // Each lambda selects the entity property whose column is addressed. The two
                // sequence-number columns are hidden, and the others get translated headers.
                this.dgvMotivosReapresentacoesAnteriores.Columns[GerenciadorBase.RetornarNomePropriedade(() => tranferencia.NumeroSequencialDocumento)].Visible = false;
                this.dgvMotivosReapresentacoesAnteriores.Columns[GerenciadorBase.RetornarNomePropriedade(() => tranferencia.NumeroSequencialMotivoReapresentacao)].Visible = false;
                this.dgvMotivosReapresentacoesAnteriores.Columns[GerenciadorBase.RetornarNomePropriedade(() => tranferencia.ProtocoloIpe)].HeaderText = LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral;
                this.dgvMotivosReapresentacoesAnteriores.Columns[GerenciadorBase.RetornarNomePropriedade(() => tranferencia.VersaoDocumento)].HeaderText = LiteralTraduzida("VERSAO_ANTERIOR_DOCUMENTO").DescricaoLiteral;
                this.dgvMotivosReapresentacoesAnteriores.Columns[GerenciadorBase.RetornarNomePropriedade(() => tranferencia.Descricao)].HeaderText = LiteralTraduzida("MOTIVO_REAPRESENTACAO").DescricaoLiteral;
            }

            // ConfigurarGridCustomizado replaces _motivosReapresentacaoDocumento with a new empty
            // BindingList. It must therefore run before the loop below fills the list, or the
            // loaded reasons would be lost.
            ConfigurarGridCustomizado();
            foreach (MotivoReapresentacaoDocumento item in _documentoGerenciador.RetornarMotivosReapresentacaoDocumento())
            {
                _motivosReapresentacaoDocumento.Add(item);
            }
            // The filled list is bound again to the editable reasons grid.
            this.dgvMotivosReapresentacoes.DataGridDataSource = _motivosReapresentacaoDocumento;

            // The report is built from the same previous-version list shown in the history grid.
            MostrarRelatorioMotivosAlteracoesAnteriors(lista);

        }
       
        private void MostrarRelatorioMotivosAlteracoesAnteriors(List<MotivoReapresentacaoDocumento> listaMotivos)
        {

            // Reset clears the viewer's previous report definition and data sources, so repeated
            // calls do not pile up "lista" and "literais" sources. An empty list leaves the viewer
            // blank.
            reportViewer1.Reset();

            if (listaMotivos.Count == 0)
                return;

            reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // The executable path is upper-cased so that the executable file name in the literal
            // is matched and removed, leaving its folder. The relative report path is then
            // appended. For example, a path ending in "\APP\" plus that file name becomes
            // "\APP\Relatorios\Cadastral\...".
            reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Relatorios\Cadastral\RelatorioMotivosReapresetacoesAnteriores.rdlc";

            List<ViewRelatorioMotiReaprAnt> entidadeRelatorio = new List<ViewRelatorioMotiReaprAnt>();
            ViewRelatorioMotiReaprAntLiterais itemLiterais = new ViewRelatorioMotiReaprAntLiterais();
            List<ViewRelatorioMotiReaprAntLiterais> listaLiterais = new List<ViewRelatorioMotiReaprAntLiterais>();


            foreach (MotivoReapresentacaoDocumento item in listaMotivos)
            {

                // Only reasons from versions older than a cutoff are included. The cutoff is
                // txtVersaoAnteriorDocumento when it is not blank, otherwise the current document
                // version. With a cutoff of 3, reasons of versions 1 and 2 are kept and version 3
                // is skipped.
                if (item.VersaoDocumento < ((txtVersaoAnteriorDocumento.Text.Trim() != string.Empty ? Convert.ToInt32(txtVersaoAnteriorDocumento.Text) : _documentoGerenciador.RetornarVersaoDocumento())))
                {

                    ViewRelatorioMotiReaprAnt itemRelatorio = new ViewRelatorioMotiReaprAnt();

                    // Each property of the source entity that can be both read and written is
                    // copied by reflection into the report view object, value for value.
                    foreach (PropertyInfo propert in item.GetType().GetProperties())
                        if ((propert.CanWrite) && (propert.CanRead))
                            propert.SetValue(itemRelatorio, propert.GetValue(item, null), null);

                    entidadeRelatorio.Add(itemRelatorio);

                }
            }

            // The labels travel to the report as a single-row data set, separate from the data
            // rows.
            itemLiterais.Versao = "Versão";
            itemLiterais.ProtocoloIPE = LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral;
            itemLiterais.ObjetoAlteracao = LiteralTraduzida("DESCRICAO").DescricaoLiteral;

            listaLiterais.Add(itemLiterais);

            // The names "lista" and "literais" must match the data set names declared in the .rdlc
            // file, or the local report cannot bind them.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", entidadeRelatorio));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listaLiterais));

            // The viewer is set to normal display with the document map hidden and collapsed,
            // zoomed to page width. RefreshReport then renders it with the sources above.
            reportViewer1.DocumentMapCollapsed = true;
            reportViewer1.ShowDocumentMapButton = false;
            reportViewer1.AutoSize = false;
            reportViewer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.Normal);
            reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            reportViewer1.ZoomPercent = 100;
            this.reportViewer1.RefreshReport();
        }


        //Dominios
        private void ConfigurarGridCustomizado()
        {
            // A new BindingList replaces the field and is bound at once. Any reasons held before
            // are discarded, and callers refill it afterwards.
            _motivosReapresentacaoDocumento = new BindingList<MotivoReapresentacaoDocumento>();
            dgvMotivosReapresentacoes.DataGridDataSource = _motivosReapresentacaoDocumento;

            //Esconde as colunas Id
            Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>();
            MotivoReapresentacaoDocumento entidade = new MotivoReapresentacaoDocumento();
            
            // The dictionary is keyed by property name; false hides the document id, reason id and
            // version columns in the custom grid.
            colunasVisiveis.Add(GerenciadorBase.RetornarNomePropriedade(() => entidade.NumeroSequencialDocumento), false);
            colunasVisiveis.Add(GerenciadorBase.RetornarNomePropriedade(() => entidade.NumeroSequencialMotivoReapresentacao), false);
            colunasVisiveis.Add(GerenciadorBase.RetornarNomePropriedade(() => entidade.VersaoDocumento), false);
            
            dgvMotivosReapresentacoes.AjustarVisibilidadeColunas(colunasVisiveis);

            Dictionary<string, string> colunasNomeadas = new Dictionary<string, string>();
           
            // Only the protocol and description columns get translated headers; they are the two
            // values the user edits.
            colunasNomeadas.Add(GerenciadorBase.RetornarNomePropriedade(() => entidade.ProtocoloIpe), LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral);
            colunasNomeadas.Add(GerenciadorBase.RetornarNomePropriedade(() => entidade.Descricao), LiteralTraduzida("MOTIVO_REAPRESENTACAO").DescricaoLiteral);
            
            dgvMotivosReapresentacoes.NomearColunas(colunasNomeadas);

            // CodigoIdioma is hidden through the inner DataGridView directly rather than through
            // AjustarVisibilidadeColunas.
            dgvMotivosReapresentacoes.DataGridView.Columns[GerenciadorBase.RetornarNomePropriedade(() => entidade.CodigoIdioma)].Visible = false;

        }


        /// <summary>
        /// Insere um novo motivo de reapresentação na lista.
        /// </summary>
        private int AdicionarMotivoReapresentacao(int protocoloIpe, string motivoReapresentacao)
        {
            //Inserindo novo motivo.
            MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();
            // Random.Next returns a value from 0 up to Int32.MaxValue - 1. Multiplying by -1 gives
            // a temporary number of 0 or below, for example 12345 becomes -12345. It identifies
            // the unsaved reason until it is persisted.
            motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = new Random().Next() * -1; //Novo item.
            // The reason is tied to the form's current document number, which is 0 or less for a
            // document not yet saved.
            motivoReapresentacaoDocumento.NumeroSequencialDocumento = _numeroSequencialDocumento;
            motivoReapresentacaoDocumento.ProtocoloIpe = protocoloIpe;
            motivoReapresentacaoDocumento.Descricao = motivoReapresentacao;
            // Adding to the BindingList makes the bound grid show the new row right away.
            this._motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
            // The temporary number is returned so the caller can pass it to
            // AtribuirMotivoReapresentacao.
            return motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao;
        }

        #region IFormulario Members

        public void Salvar()
        {
            // dtini and xx measure how long the whole save takes.
            DateTime dtini = DateTime.Now;

            bool isNovoRegistro = true;

            // The new-record test must happen before _documentoGerenciador.Salvar runs, because
            // saving gives the document a positive number.
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
            {
                isNovoRegistro = false;
            }

            // Salva o documento
            object retorno = _documentoGerenciador.Salvar();

            //Salvar outras grids associadas ao formulário de securitizadora
            _formularioSecuritizadoraGerenciador.AtribuirNumeroSequencialDocumento(Convert.ToInt64(retorno));
            // The number returned by the document save is handed to each child manager before any
            // of them saves, so their records are attached to that document.
            _periodoSecuritizadoraGerenciador.AtribuirNumeroSequencialDocumento(Convert.ToInt64(retorno));
            _valorMobiliarioSecuritizadoraGerenciador.AtribuirNumeroSequencialDocumento(Convert.ToInt64(retorno));

            // The form keeps the persisted number, so later operations treat the document as
            // existing.
            _numeroSequencialDocumento = Convert.ToInt64(retorno);

            _formularioSecuritizadoraGerenciador.Salvar();
            _periodoSecuritizadoraGerenciador.Salvar();

            // The list stays null when none of the five import lists is set, and then null is what
            // the value manager's Salvar receives.
            List<ArquivoImportacaoSecuritizadora> listaDetalheImportacao = null;

            // Each non-null import list is appended in turn, and the combined list is created only
            // on the first one found.
            if (_listaRegistrosDemonstracaoFinanceiraImportacao != null)
            {
                if (listaDetalheImportacao == null)
                {
                    listaDetalheImportacao = new List<ArquivoImportacaoSecuritizadora>();
                }
                listaDetalheImportacao.AddRange(_listaRegistrosDemonstracaoFinanceiraImportacao);
            }
            if (_listaRegistrosDadosOperacaoImportacao != null)
            {
                if (listaDetalheImportacao == null)
                {
                    listaDetalheImportacao = new List<ArquivoImportacaoSecuritizadora>();
                }
                listaDetalheImportacao.AddRange(_listaRegistrosDadosOperacaoImportacao);
            }
            if (_listaRegistrosModificacaoCarteira != null)
            {
                if (listaDetalheImportacao == null)
                {
                    listaDetalheImportacao = new List<ArquivoImportacaoSecuritizadora>();
                }
                listaDetalheImportacao.AddRange(_listaRegistrosModificacaoCarteira);
            }
            if (_listaRegistrosCaracteristicasValoresMobiliarios != null)
            {
                if (listaDetalheImportacao == null)
                {
                    listaDetalheImportacao = new List<ArquivoImportacaoSecuritizadora>();
                }
                listaDetalheImportacao.AddRange(_listaRegistrosCaracteristicasValoresMobiliarios);
            }

            if (_listaRegistrosTextos != null)
            {
                if (listaDetalheImportacao == null)
                {
                    listaDetalheImportacao = new List<ArquivoImportacaoSecuritizadora>();
                }
                listaDetalheImportacao.AddRange(_listaRegistrosTextos);
            }
            
            // The value manager saves last, receiving the combined import records.
            _valorMobiliarioSecuritizadoraGerenciador.Salvar(listaDetalheImportacao);

            //Caso tenha sido criada uma nova versão, reaproveitar os valores da última, caso necessitem disto.
            TimeSpan xx;
            // This branch runs when the selected presentation code is above Original and the
            // document was new before this save. It copies data from the previous version.
            if ((((Torvazo.Formularios.Entidades.DetalheDominio)this.cmbTipoApresentacao.SelectedItem).Dominio.CodigoOpcao > (int)TipoApresentacao.Original) && isNovoRegistro)
            {
                // Carrega a entidade

                Torvazo.Formularios.Entidades.Documento documentoAnterior = new Torvazo.Formularios.Entidades.Documento();
                Torvazo.Formularios.Entidades.Documento documentoAtual = new Torvazo.Formularios.Entidades.Documento();

                long numeroSequencialDocumentoAnterior = 0;
                long numeroSequencialDocumentoAtual = 0;

                documentoAtual =_documentoGerenciador.RetornarDocumento();
                
                // The previous version is looked up by the same document type, reference date and
                // registrant, with the version number reduced by one. For example, saving version
                // 3 looks up version 2.
                documentoAnterior = _documentoGerenciador.SelecionarDocumento(documentoAtual.CodigoTipoDocumento, documentoAtual.DataReferenciaDocumento, documentoAtual.NumeroVersaoDocumento - 1,documentoAtual.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                // If either document is missing, isNovoRegistro is cleared, so no copy is
                // attempted.
                if ( documentoAtual != null && documentoAnterior != null)
                {
                    numeroSequencialDocumentoAnterior = documentoAnterior.NumeroSequencialDocumento;
                    numeroSequencialDocumentoAtual = documentoAtual.NumeroSequencialDocumento;
                }
                else
                {
                    isNovoRegistro = false;
                }
                
                // The third argument is true here and false in the other branch.
                if (isNovoRegistro)
                    ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoAtual,numeroSequencialDocumentoAnterior, true);
            }
            else
            {
                //Lógica para copiar as informações de um outro documento trimestral/vigência, copiando apenas as idócitas que serão sinalizadas para copy
                //Copia a síntese e parecer documento de auditoria independente

                if (_numeroSequencialDocumentoTrimestreAnterior > 0 && isNovoRegistro)
                {
                    // Otherwise, a new record with a known previous-quarter document number copies
                    // from that document instead.
                    Int64 numeroSequencialDocumentoAtual = _documentoGerenciador.RetornarDocumento().NumeroSequencialDocumento;

                    ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoAtual, _numeroSequencialDocumentoTrimestreAnterior, false);
                }
            }
        
            // The elapsed time is computed after both copy paths have finished.
            xx = DateTime.Now.Subtract(dtini);
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }


        /// <summary>
        /// Retorna se houve alguma alteração para chamar o autosave.
        /// </summary>
        public bool HouveAlteracao
        {
            // The value is raised by the handlers whenever _estaCarregando is false.
            get { return _houveAlteracao; }
        }
        #endregion

        public void Validar()
        { 
        }

        private void FormularioDocumentoFSE2_Load(object sender, EventArgs e)
        {
            // While _estaCarregando is true, the handlers below do not raise _houveAlteracao, so
            // filling the form does not count as a change.
            _estaCarregando = true;
            // The document to open comes from the MDI parent's selected document. The registrant
            // number is taken from it only when none was set before.
            _numeroSequencialDocumento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            if (_numeroSequencialRegistroNorrovio == 0)
            {
                _numeroSequencialRegistroNorrovio = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            }

            // An existing document (> 0) loads all four managers by its number. Otherwise empty
            // managers are created, and the value manager receives 0. In both cases it gets the
            // validation loaded from the parent's node.
            if (_numeroSequencialDocumento > 0)
            {
                _documentoGerenciador = new DocumentoGerenciador(_numeroSequencialDocumento, this);
                _formularioSecuritizadoraGerenciador = new FormularioSecuritizadoraGerenciador(_numeroSequencialDocumento);
                _periodoSecuritizadoraGerenciador = new PeriodoFormularioSecuritizadoraGerenciador(_numeroSequencialDocumento);
                _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(_numeroSequencialDocumento, this.CarregarValidacao(((FormularioMdi)this.MdiParent).RetornarNodeSec()));
            }
            else
            {
                _documentoGerenciador = new DocumentoGerenciador(this);
                _formularioSecuritizadoraGerenciador = new FormularioSecuritizadoraGerenciador();
                _periodoSecuritizadoraGerenciador = new PeriodoFormularioSecuritizadoraGerenciador();
                _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(0,this.CarregarValidacao(((FormularioMdi)this.MdiParent).RetornarNodeSec()));
            }

            dgvMotivosReapresentacoes.EstaCarregando = true;
            _documentoGerenciador.CarregamentoInicial = true; 

            // CarregarGrids runs before the combos, so the reasons list and the report are ready
            // before the fields are populated.
            CarregarGrids();
            CarregaComboEmpresas();
            CarregaComboTipoDocumento();
            CarregaComboMoeda();
            CarregaComboEscalaMoeda();
            
            CarregaComboRegimeFiduciario();
            CarregaComboValorMobiliarioSecuritizadora();
            CarregaComboTipoPeriodoSecuritizadora();

            // The mirror entities returned by the value manager are copied into a new BindingList
            // before the securities grid is configured.
            _listaValoresMobiliariosFSE = new BindingList<EntidadeEspelhoValorMobiliarioSecuritizadora>();

            foreach (EntidadeEspelhoValorMobiliarioSecuritizadora item in _valorMobiliarioSecuritizadoraGerenciador.RetornarEntidadeListaEspelhoPreenchida())
            {
                _listaValoresMobiliariosFSE.Add(item);
            }

            ConfiguraGridValoresMobiliarios();

            // Versions above 1 pass true to CarregaComboTipoApresentacao, and the first version
            // passes false.
            if (_documentoGerenciador.RetornarVersaoDocumento() > 1)
            {
                CarregaComboTipoApresentacao(true);
            }
            else
            {
                CarregaComboTipoApresentacao(false);
            }
            
            CarregaComboDocumentoRelacionado(this._numeroSequencialRegistroNorrovio);
            
            PopularCampos();

            // The company combo receives true only for a known registrant on a document not yet
            // saved, and only when neither a new version nor a new form is being created.
            if (_numeroSequencialRegistroNorrovio > 0 && _numeroSequencialDocumento <= 0 && !this._criarNovaVersao && !this._criarNovoFormulario)
            {
                SelecionarComboEmpresa(_numeroSequencialRegistroNorrovio, true);
            }
            else
            {
                SelecionarComboEmpresa(_numeroSequencialRegistroNorrovio, false);
            }

            if (_criarNovaVersao)
            {
                this.cmbTipoDocumento.Enabled = false;
            }

            _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

            PopularCamposGrid();
            // Loading ends here. From now on, handler calls mark the form as changed.
            _estaCarregando = false;
            // The delivery protocol is read now and used at the end to disable fields of a
            // delivered document.
            string protocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            //Carrega informações da ultima versao

            if (CriarNovaVersao && NumeroSequencialDocumentoAnteriorNovaVersao > 0)
            {

                // When a new version is being created, the period type and dates are taken from
                // the previous document through managers opened on its number.
                FormularioSecuritizadoraGerenciador formularioSecuritizadoraGerenciador = new FormularioSecuritizadoraGerenciador(NumeroSequencialDocumentoAnteriorNovaVersao);

                SelecionarItemCombo(cmbPeriodoSecuritizadora, formularioSecuritizadoraGerenciador.RetornarCodigoTipoPeriodoFormulario());


                PeriodoFormularioSecuritizadoraGerenciador periodoFormularioSecuritizadoraGerenciador = new PeriodoFormularioSecuritizadoraGerenciador(NumeroSequencialDocumentoAnteriorNovaVersao);

                // Each date is written as dd/MM/yyyy, and the field's Leave handler is called
                // directly so the value reaches _periodoSecuritizadoraGerenciador. Because loading
                // has ended, these calls also set _houveAlteracao.
                this.mtxtDataInicioExSo.Text = periodoFormularioSecuritizadoraGerenciador.RetornarDataInicioExercicioInformacao().ToString("dd/MM/yyyy");
                this.mtxtDataInicioExSo_Leave(this.mtxtDataInicioExSo, EventArgs.Empty);

                this.mtxtDataTerminoExSo.Text = periodoFormularioSecuritizadoraGerenciador.RetornarDataTerminoExercicioInformacao().ToString("dd/MM/yyyy");
                this.mtxtDataTerminoExSo_Leave(this.mtxtDataTerminoExSo, EventArgs.Empty);

                this.mtxtDataInicioTrimestre.Text = periodoFormularioSecuritizadoraGerenciador.RetornarDataInicioTrimestreInformacao().ToString("dd/MM/yyyy");
                this.mtxtDataInicioTrimestre_Leave(this.mtxtDataInicioTrimestre, EventArgs.Empty);

                this.mtxtDataTerminoTrimestre.Text = periodoFormularioSecuritizadoraGerenciador.RetornarDataTerminoTrimestreInformacao().ToString("dd/MM/yyyy");
                this.mtxtDataTerminoTrimestre_Leave(this.mtxtDataTerminoTrimestre, EventArgs.Empty);
            }

            // This runs last, after every field has been filled.
            DesabilitarCamposDocumentoEntregue(protocoloEntrega);
        }

        private void mtxtDataInicioExSo_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData txtData = (MaskedTextBoxData)sender;
            // The field's previous error is cleared first, so only a failure from this attempt
            // stays shown.
            ProvedorErro.SetError(txtData, string.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                // The same text sets both the exercise start and the accumulated start. If the
                // first call throws, the second is not made.
                _periodoSecuritizadoraGerenciador.AtribuirDataInicioExercicioInformacao(txtData.Text);
                _periodoSecuritizadoraGerenciador.AtribuirDataInicioAcumuladoInformacao(txtData.Text);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                // For the two custom exceptions, the message is a literal key that is translated
                // for the error icon. Any other exception shows its raw message. _mensagemErro
                // keeps the untranslated last message.
                ProvedorErro.SetError(txtData, LiteralTraduzida(tie.Message).DescricaoLiteral);
                _mensagemErro = tie.Message;
            }
            catch (ValorInvalidoExcecao ivx)
            {
                ProvedorErro.SetError(txtData, LiteralTraduzida(ivx.Message).DescricaoLiteral);
                _mensagemErro = ivx.Message;
            }
            catch (Exception fe)
            {
                ProvedorErro.SetError(txtData, fe.Message);
                _mensagemErro = fe.Message;
            }
        }

        private void mtxtDataTerminoExSo_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData txtData = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(txtData, string.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                // Only the exercise end date is set here. Errors are handled the same way as in
                // the start-date handler.
                _periodoSecuritizadoraGerenciador.AtribuirDataTerminoExercicioInformacao(txtData.Text);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(txtData, LiteralTraduzida(tie.Message).DescricaoLiteral);
                _mensagemErro = tie.Message;
            }
            catch (ValorInvalidoExcecao ivx)
            {
                ProvedorErro.SetError(txtData, LiteralTraduzida(ivx.Message).DescricaoLiteral);
                _mensagemErro = ivx.Message;
            }
            catch (Exception fe)
            {
                ProvedorErro.SetError(txtData, fe.Message);
                _mensagemErro = fe.Message;
            }
        }

        
    }
}
