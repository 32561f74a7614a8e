/*
 * Applies translated texts to this document form's labels, group boxes, radio buttons and buttons,
 * fills its reapresentation-reason grids and the local report of earlier reasons, and loads fiscal
 * year, ITR/DFP period and accounting dates into masked text boxes. Texts are applied in two
 * phases: CarregarControlePorLiteral only records control/key pairs, then CarregarLiterais
 * resolves the whole list in one call to RetornarLiterais and writes each result back to the
 * control with the same Name. Date text from the manager classes goes through ConfiguraData, which
 * turns missing or unparsable dates into an empty string. CarregarGrids depends on
 * ConfigurarGridCustomizado creating a new, empty reason list before the current reasons are added
 * to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        private void ConfigurarApresentacao()
        {
            // The window title uses the full description (DescricaoCompletaLiteral), while the
            // grid headers below use the short DescricaoLiteral.
            this.Text = LiteralTraduzida("TITULO_DOCUMENTO").DescricaoCompletaLiteral;

            // These registrations use fixed literal keys; from the exerciseos sociais block down,
            // the key comes from each control's designer Tag instead.
            CarregarControlePorLiteral(lblEmpresas, "EMPRESAS");
            CarregarControlePorLiteral(lblTipoDocumento, "TIPO_DOCUMENTO");
            CarregarControlePorLiteral(lblMoeda, "MOEDA");
            CarregarControlePorLiteral(lblEscalaMoeda, "ESCALA_MOEDA");
            CarregarControlePorLiteral(lblEscalaQuantidade, "ESCALA_QUANTIDADE");
            CarregarControlePorLiteral(lblTipoApresentacao, "TIPO_APRESENTACAO");
            CarregarControlePorLiteral(lblVersaoAnteriorDocumento, "VERSAO_ANTERIOR_DOCUMENTO");
            CarregarControlePorLiteral(lblDocumentoRelacionado, "DOCUMENTO_RELACIONADO");
            CarregarControlePorLiteral(lblTipoEmpresa, "TIPO_EMPRESA");
            CarregarControlePorLiteral(lblProtocoloIpe, "MOTIVO_REAPRESENTACAO_NOVO");
            CarregarControlePorLiteral(lblMotivoReapresentacao, "MOTIVO_REAPRESENTACAO");
            CarregarControlePorLiteral(lblMotivosReapresentacoesAnteriores, "MOTIVOS_REAPRESENTACOES_ANTERIORES");
            CarregarControlePorLiteral(lblNumeroExigencia, "NUMERO_EXIGENCIA");
            CarregarControlePorLiteral(btnSalvar, "SALVAR");
            CarregarControlePorLiteral(lblProtocoloEntrega, "PROTOCOLO_ENTREGA");
            CarregarControlePorLiteral(lblDataEntrega, "DATA_ENTREGA");
            CarregarControlePorLiteral(lblResponsavelEntrega, "RESPONSAVEL_ENTREGA");

            // The literal key is read from the control's Tag, so every control in this block needs
            // a non-null Tag; otherwise ToString throws a NullReferenceException.
            CarregarControlePorLiteral(lblCategoriaEmissor, this.lblCategoriaEmissor.Tag.ToString());
            CarregarControlePorLiteral(gbxExerciciosSociais, this.gbxExerciciosSociais.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioExerciciosSociais, this.lblDataInicioExerciciosSociais.Tag.ToString());
            CarregarControlePorLiteral(lblDataTerminoExerciciosSociais, this.lblDataTerminoExerciciosSociais.Tag.ToString());
            CarregarControlePorLiteral(lblEmCurso, this.lblEmCurso.Tag.ToString());
            CarregarControlePorLiteral(lblUltimo, this.lblUltimo.Tag.ToString());
            CarregarControlePorLiteral(lblPenultimo, this.lblPenultimo.Tag.ToString());
            CarregarControlePorLiteral(lblAntepenultimo, this.lblAntepenultimo.Tag.ToString());

            CarregarControlePorLiteral(gbxRegistro, this.gbxRegistro.Tag.ToString());
            CarregarControlePorLiteral(lblReapresentacao, this.lblReapresentacao.Tag.ToString());
            CarregarControlePorLiteral(rbtSim, this.rbtSim.Tag.ToString());
            CarregarControlePorLiteral(rbtNao, this.rbtNao.Tag.ToString());
            CarregarControlePorLiteral(lblInforme, this.lblInforme.Tag.ToString());

            CarregarControlePorLiteral(lblDataInicioInforme, this.lblDataInicioInforme.Tag.ToString());
            CarregarControlePorLiteral(lblDataTerminoInforme, this.lblDataTerminoInforme.Tag.ToString());
            CarregarControlePorLiteral(gbxPeriodosItr, this.gbxPeriodosItr.Tag.ToString());
            CarregarControlePorLiteral(gbxItrEmCurso, this.gbxItrEmCurso.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioEmCursoItr, this.lblDataInicioEmCursoItr.Tag.ToString());
            CarregarControlePorLiteral(lblDataFimEmCursoItr, this.lblDataFimEmCursoItr.Tag.ToString());
            CarregarControlePorLiteral(gbxItrTrimestreAtual, this.gbxItrTrimestreAtual.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioTrimestreItr, this.lblDataInicioTrimestreItr.Tag.ToString());
            CarregarControlePorLiteral(lblDataFimTrimestreItr, this.lblDataFimTrimestreItr.Tag.ToString());
            CarregarControlePorLiteral(lblNumeroTrimestreItr, this.lblNumeroTrimestreItr.Tag.ToString());
            CarregarControlePorLiteral(gbxItrAnterior, this.gbxItrAnterior.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioAnteriorItr, this.lblDataInicioAnteriorItr.Tag.ToString());
            CarregarControlePorLiteral(lblDataFimAnteriorItr, this.lblDataFimAnteriorItr.Tag.ToString());
            CarregarControlePorLiteral(gbxPeriodosDfp, this.gbxPeriodosDfp.Tag.ToString());
            CarregarControlePorLiteral(gbxDfpUltimo, this.gbxDfpUltimo.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioUltimoDfp, this.lblDataInicioUltimoDfp.Tag.ToString());
            CarregarControlePorLiteral(lblDataFimUltimoDfp, this.lblDataFimUltimoDfp.Tag.ToString());
            CarregarControlePorLiteral(gbxDfpPenultimo, this.gbxDfpPenultimo.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioPenultimoDfp, this.lblDataInicioPenultimoDfp.Tag.ToString());
            CarregarControlePorLiteral(lblDataFimPenultimoDfp, this.lblDataFimPenultimoDfp.Tag.ToString());
            CarregarControlePorLiteral(gbxDfpAntepenultimo, this.gbxDfpAntepenultimo.Tag.ToString());
            CarregarControlePorLiteral(lblDataInicioAntepenultimoDfp, this.lblDataInicioAntepenultimoDfp.Tag.ToString());
            CarregarControlePorLiteral(lblDataFimAntepenultimoDfp, this.lblDataFimAntepenultimoDfp.Tag.ToString());
            CarregarControlePorLiteral(lblDemonstrativoModalidade, this.lblDemonstrativoModalidade.Tag.ToString());

            // Must run after every registration above, because it resolves the whole accumulated
            // _controlePorLiterais list in one batch; a control registered afterwards would keep
            // its designer text.
            CarregarLiterais();

            // Runs after CarregarLiterais, so each tooltip copies the translated label text; a
            // later change to a label's Text does not update its tooltip.
            ControleToolTip.SetToolTip(lblNumeroExigencia, lblNumeroExigencia.Text);
            ControleToolTip.SetToolTip(lblMotivoReapresentacao, lblMotivoReapresentacao.Text);
            ControleToolTip.SetToolTip(lblMotivosReapresentacoesAnteriores, lblMotivosReapresentacoesAnteriores.Text);
            ControleToolTip.SetToolTip(lblProtocoloIpe, lblProtocoloIpe.Text);
            ControleToolTip.SetToolTip(lblDocumentoRelacionado, lblDocumentoRelacionado.Text);
            ControleToolTip.SetToolTip(lblVersaoAnteriorDocumento, lblVersaoAnteriorDocumento.Text);
            ControleToolTip.SetToolTip(lblEscalaQuantidade, lblEscalaQuantidade.Text);
            ControleToolTip.SetToolTip(lblEscalaMoeda, lblEscalaMoeda.Text);
            ControleToolTip.SetToolTip(lblMoeda, lblMoeda.Text);
            ControleToolTip.SetToolTip(lblEmpresas, lblEmpresas.Text);
            ControleToolTip.SetToolTip(lblTipoDocumento, lblTipoDocumento.Text);
            ControleToolTip.SetToolTip(lblTipoApresentacao, lblTipoApresentacao.Text);
            ControleToolTip.SetToolTip(lblTipoEmpresa, lblTipoEmpresa.Text);
        }

        /// <summary>
        /// Records one control/key pair without translating anything. The control goes into
        /// _controles and a ControlePorLiteral holding its Name and key goes into
        /// _controlePorLiterais. Nothing checks for duplicates, so registering the same control
        /// twice adds two entries and it is written twice.
        /// </summary>
        private void CarregarControlePorLiteral(Control controle, string literal)
        {
            ControlePorLiteral controlePorLiteral = new ControlePorLiteral();

            // The pair holds the control's Name rather than a reference, so CarregarLiterais later
            // matches controls by name; two controls with the same Name would both map to
            // whichever one Find returns first.
            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = literal;

            this._controles.Add(controle);
            this._controlePorLiterais.Add(controlePorLiteral);
        }

        private void CarregarLiterais()
        {
            // The returned list replaces the registered one, and its Literal values are the texts
            // written to the controls below; this call's results are what turn the keys into
            // display text.
            this._controlePorLiterais = RetornarLiterais(this._controlePorLiterais);

            foreach (ControlePorLiteral controle in this._controlePorLiterais)
            {
                // Looks the control up by Name in the registered controls; if no control has that
                // name the entry is skipped.
                Control controleEncontrado = this._controles.Find(delegate(Control controleLocal) { return controleLocal.Name == controle.Controle; });

                if (controleEncontrado != null)
                {
                    // Only Label, RadioButton, GroupBox, Button and ButtonPadrao get their Text
                    // set; a registered control of any other type is left unchanged.
                    if (controleEncontrado is Label)
                    {
                        ((Label)controleEncontrado).Text = controle.Literal;
                    }
                    else if (controleEncontrado is RadioButton)
                    {
                        ((RadioButton)controleEncontrado).Text = controle.Literal;
                    }
                    else if (controleEncontrado is GroupBox)
                    {
                        ((GroupBox)controleEncontrado).Text = controle.Literal;
                    }
                    else if (controleEncontrado is Button)
                    {
                        ((Button)controleEncontrado).Text = controle.Literal;
                    }
                    else if (controleEncontrado is ButtonPadrao)
                    {
                        ((ButtonPadrao)(controleEncontrado)).Text = controle.Literal;
                    }
                }
            }
        }
        /// <summary>
        /// Empties the two reason inputs and sets _linhaSelecionada to -1, the value this code uses
        /// for "no grid row selected".
        /// </summary>
        private void LimparCamposMotivos()
        {
            txtProtocoloIpe.Text = string.Empty;
            txtMotivoReapresentacao.Text = string.Empty;
            _linhaSelecionada = -1;
        }

        /// <summary>
        /// Sets the grid's EstaCarregando flag and does not clear it here. With at least one
        /// reason, row 0 is shown in the text boxes and _novoItemMotivoReapresentacao is false;
        /// with an empty list the inputs are cleared, the row index is -1 and the form is put in
        /// new-item mode.
        /// </summary>
        private void CarregarPrimeiroItemGrid()
        {
            dgvMotivosReapresentacoes.EstaCarregando = true;
            if (_motivosReapresentacaoDocumento.Count > 0)
            {
                _linhaSelecionada = 0;
                txtProtocoloIpe.Text = _motivosReapresentacaoDocumento[_linhaSelecionada].ProtocoloIpe.ToString();
                txtMotivoReapresentacao.Text = _motivosReapresentacaoDocumento[_linhaSelecionada].Descricao;
                _novoItemMotivoReapresentacao = false;
            }
            else
            {
                _linhaSelecionada = -1;
                txtProtocoloIpe.Text = string.Empty;
                txtMotivoReapresentacao.Text = string.Empty;
                _novoItemMotivoReapresentacao = true;
            }
        }

        /// <summary>
        /// Overload without arguments: takes the earlier-version reasons from the document manager.
        /// </summary>
        private void CarregarGrids()
        {
            CarregarGrids(_documentoGerenciador.RetornarMotivosReapresentacaoDocumentoAnterior());
        }

        /// <summary>
        /// Binds the earlier reasons to the read-only grid, rebuilds the current-reasons list from
        /// the manager, binds it, and renders the report from the same earlier-reasons list.
        /// </summary>
        private void CarregarGrids(List<MotivoReapresentacaoDocumento> lista)
        {
            dgvMotivosReapresentacoes.EstaCarregando = true;
            this.dgvMotivosReapresentacoesAnteriores.DataSource = lista;

            // Column names are property names of MotivoReapresentacaoDocumento, so the renaming
            // and hiding only run once the binding has generated columns.
            if (this.dgvMotivosReapresentacoesAnteriores.Columns.Count > 0)
            {
                MotivoReapresentacaoDocumento motivoReapresentacaoDocAnt = new MotivoReapresentacaoDocumento();
                this.dgvMotivosReapresentacoesAnteriores.Columns["NumeroSequencialDocumento"].Visible = false;
                this.dgvMotivosReapresentacoesAnteriores.Columns["NumeroSequencialMotivoReapresentacao"].Visible = false;
                this.dgvMotivosReapresentacoesAnteriores.Columns["ProtocoloIpe"].HeaderText = LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral;
                this.dgvMotivosReapresentacoesAnteriores.Columns["VersaoDocumento"].HeaderText = LiteralTraduzida("VERSAO_ANTERIOR_DOCUMENTO").DescricaoLiteral;
                this.dgvMotivosReapresentacoesAnteriores.Columns["Descricao"].HeaderText = LiteralTraduzida("MOTIVO_REAPRESENTACAO_NOVO").DescricaoLiteral;
            }

            // Replaces _motivosReapresentacaoDocumento with a new empty BindingList, so the loop
            // below fills a fresh list and calling CarregarGrids again does not duplicate reasons.
            ConfigurarGridCustomizado();

            foreach (MotivoReapresentacaoDocumento motivoReapresentacaoDocumento in _documentoGerenciador.RetornarMotivosReapresentacaoDocumento())
            {
                _motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
            }

            // Rebinds after the items are added, pointing the grid at the filled list.
            dgvMotivosReapresentacoes.DataGridDataSource = _motivosReapresentacaoDocumento;

            MostrarRelatorioMotivosAlteracoesAnteriors(lista);
        }

        /// <summary>
        /// Rebuilds the local report of earlier reapresentation reasons. Reset runs first so data
        /// sources from a previous call are cleared; with an empty list the method returns there
        /// and the viewer stays empty.
        /// </summary>
        private void MostrarRelatorioMotivosAlteracoesAnteriors( List<MotivoReapresentacaoDocumento> listaMotivos)
        {
            reportViewer1.Reset();

            if (listaMotivos.Count == 0)
                return;

            reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;

            // The folder comes from removing the executable name from the upper-cased full
            // executable path, e.g. C:\APP\EMPRESASNET.EXE gives C:\APP\, to which the relative
            // .rdlc path is appended.
            reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Relatorios\Cadastral\RelatorioMotivosReapresetacoesAnteriores.rdlc";

            List<Relatorios.Views.ViewRelatorioMotiReaprAnt> listaRelatorio = new List<Relatorios.Views.ViewRelatorioMotiReaprAnt>();
            Relatorios.Views.ViewRelatorioMotiReaprAntLiterais literais = new Relatorios.Views.ViewRelatorioMotiReaprAntLiterais();
            List<Relatorios.Views.ViewRelatorioMotiReaprAntLiterais> listaLiteriasRelatorio = new List<Relatorios.Views.ViewRelatorioMotiReaprAntLiterais>();

            foreach (var item in listaMotivos)
            {
                // Keeps only reasons with a version lower than a limit: the typed previous-version
                // number when the field is not blank, otherwise the document's version from the
                // manager. With "3" typed, versions 1 and 2 are listed and 3 is not. Non-numeric
                // text makes Convert.ToInt32 throw a FormatException.
                if (item.VersaoDocumento < (this.txtVersaoAnteriorDocumento.Text.Trim() != string.Empty ? Convert.ToInt32(this.txtVersaoAnteriorDocumento.Text) : _documentoGerenciador.RetornarVersaoDocumento()))
                {
                    Relatorios.Views.ViewRelatorioMotiReaprAnt relatorio = new Relatorios.Views.ViewRelatorioMotiReaprAnt();
                    // Copies each readable and writable property value by reflection. The
                    // PropertyInfo objects come from the item's type but are applied to relatorio,
                    // so relatorio must be an instance of the type declaring each property, or
                    // SetValue throws.
                    foreach (var prop in item.GetType().GetProperties())
                        if (prop.CanWrite && prop.CanRead)
                            prop.SetValue(relatorio, prop.GetValue(item, null), null);

                    listaRelatorio.Add(relatorio);
                }
            }

            // The version header is a fixed Portuguese string; the other two headers come from
            // translated literals.
            literais.Versao = "Versão";
            literais.ProtocoloIPE = LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral;
            literais.ObjetoAlteracao = LiteralTraduzida("DESCRICAO").DescricaoLiteral;
            listaLiteriasRelatorio.Add(literais);

            // The names "lista" and "literais" have to match the dataset names defined in the
            // .rdlc file for the report to find its data.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", listaRelatorio));
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listaLiteriasRelatorio));


            reportViewer1.DocumentMapCollapsed = true;
            reportViewer1.ShowDocumentMapButton = false;
            reportViewer1.AutoSize = false;
            reportViewer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.Normal);
            reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            reportViewer1.ZoomPercent = 100;

            // Renders the report with the data sources and display settings applied above.
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// ListarDatas runs first, since the getters below return the dates it loaded. The two
        /// Leave handlers are called directly with EventArgs.Empty, so whatever runs when the user
        /// leaves those termination fields also runs after programmatic filling; the other date
        /// fields get no such call.
        /// </summary>
        private void CarregarDatasExso()
        {
            _exerciciosSociaisGerenciador.ListarDatas();

            mtxtDataTerminoExSoEmCurso.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso()));
            mtxtDataTerminoExSoEmCurso_Leave(mtxtDataTerminoExSoEmCurso, EventArgs.Empty);

            mtxtDataInicioUltimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataInicioExSoUltimo()));
            mtxtDataTerminoUltimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo()));
            mtxtDataTerminoUltimoExSo_Leave(mtxtDataTerminoUltimoExSo, EventArgs.Empty);

            mtxtDataInicioPenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataInicioExSoPenultimo()));
            mtxtDataTerminoPenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo()));

            mtxtDataInicioAntePenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataInicioExSoAntePenultimo()));
            mtxtDataTerminoAntePenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_exerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo()));
        }

        private void CarregarPeriodosItrDfp()
        {
            // GetHashCode on an int-based enum value returns its underlying integer, so this
            // compares the document type code with the ITR value. Documents that are neither ITR
            // nor DFP leave all period fields untouched.
            if (_documentoGerenciador.RetornarTipoDocumento() == TipoDocumentos.ITR.GetHashCode())
            {
                _periodoDemonstracaoFinanceiraGerenciador.ListarDatas();

                mtxtDataInicioEmCursoItr.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioEmCursoItr()));
                mtxtDataFimEmCursoItr.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimEmCursoItr()));

                mtxtDataInicioTrimestreItr.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioTrimestreItr()));
                mtxtDataFimTrimestreItr.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimTrimestreItr()));
                // The quarter number is written as plain text and does not go through
                // ConfiguraData.
                txtNumeroTrimestreItr.Text = _periodoDemonstracaoFinanceiraGerenciador.RetornarNumeroTrimestreItr().ToString();

                mtxtDataInicioAnteriorItr.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioAnteriorItr()));
                mtxtDataFimAnteriorItr.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimAnteriorItr()));
            }
            else if (_documentoGerenciador.RetornarTipoDocumento() == TipoDocumentos.DFP.GetHashCode())
            {
                _periodoDemonstracaoFinanceiraGerenciador.ListarDatas();

                mtxtDataInicioUltimoDfp.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioUltimoDfp()));
                mtxtDataFimUltimoDfp.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimUltimoDfp()));

                mtxtDataInicioPenultimoDfp.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioPenultimoDfp()));
                mtxtDataFimPenultimoDfp.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimPenultimoDfp()));

                mtxtDataInicioAntepenultimoDfp.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioAntepenultimoDfp()));
                mtxtDataFimAntepenultimoDfp.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimAntepenultimoDfp()));
            }
        }

        private void CarregarDataUltimaInformacaoContabil()
        {
            // Runs only for a document with a positive sequence number; otherwise the quarter date
            // fields keep their current text.
            if (_numeroSequencialDocumento > 0)
            {
                DataUltimaInformacaoContabil dataUltimaInfContabil = new DataUltimaInformacaoContabil();

                // Tipo daInformacao contabil igual a 1 para trimestre
                dataUltimaInfContabil = _dataUltimaInformacaoContabilGerenciador.Selecionar(Convert.ToInt32(_numeroSequencialDocumento), 1);

                // When no record comes back, the masked quarter fields are left as they were.
                if (dataUltimaInfContabil != null)
                {
                    mtxtDataTerminoTrimestre.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(dataUltimaInfContabil.DataFim));
                    mtxtDataInicioTrimestre.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(dataUltimaInfContabil.DataInicio));
                }
            }
        }

        /// <summary>
        /// Parses the formatted date text with the culture in Idioma.Cultura. A failed parse leaves
        /// the DateTime at MinValue, which yields an empty string, so an empty or unparsable input
        /// clears the masked field rather than throwing. A valid date is re-rendered through
        /// FormatarMascaraData for the mask.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dataFormatada;
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dataFormatada);

            // A date that parses to exactly DateTime.MinValue is also treated as missing.
            if (dataFormatada == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                data = Funcoes.FormatarMascaraData(dataFormatada.ToString(Idioma.Cultura), Idioma.Cultura);
            }

            return data;
        }

        /// <summary>
        /// Creates and binds a new empty BindingList of current reasons, passes a false flag for
        /// four columns to AjustarVisibilidadeColunas, and gives the Descricao column a translated
        /// header. Callers that want data in the grid must add items to
        /// _motivosReapresentacaoDocumento after this runs.
        /// </summary>
        private void ConfigurarGridCustomizado()
        {
            _motivosReapresentacaoDocumento = new BindingList<MotivoReapresentacaoDocumento>();
            dgvMotivosReapresentacoes.DataGridDataSource = _motivosReapresentacaoDocumento;

            Dictionary<string, bool> ColunasOcultas = new Dictionary<string, bool>();

            ColunasOcultas.Add("NumeroSequencialDocumento", false);
            ColunasOcultas.Add("NumeroSequencialMotivoReapresentacao", false);
            ColunasOcultas.Add("VersaoDocumento", false);
            ColunasOcultas.Add("ProtocoloIpe", false);

            dgvMotivosReapresentacoes.AjustarVisibilidadeColunas(ColunasOcultas);

            Dictionary<string, string> nomesColunas = new Dictionary<string, string>();

            nomesColunas.Add("Descricao", LiteralTraduzida("MOTIVO_REAPRESENTACAO_NOVO").DescricaoLiteral);

            dgvMotivosReapresentacoes.NomearColunas(nomesColunas);

            // CodigoIdioma is hidden directly on the inner DataGridView, and the lookup by name
            // requires that column to exist.
            dgvMotivosReapresentacoes.DataGridView.Columns["CodigoIdioma"].Visible = false;
        }

        /// <summary>
        /// Disables every direct child of the form except Labels. Only the top level of
        /// this.Controls is visited; controls inside a container are not set individually.
        /// </summary>
        private void DesabilitarControles()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                Control controle = this.Controls[i];
                if (!(controle is Label))
                {
                    controle.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles the company form's creation event, where sender is the new company's sequence
        /// number as a boxed int; a sender of any other type makes the cast throw. Nothing happens
        /// unless this form has an MDI parent. A positive number reloads the company combo and
        /// selects that company, -1 returns focus here, and 0 or other negatives do nothing.
        /// </summary>
        private void formularioCompanhia_CompanhiaCriada(object sender, EventArgs e)
        {
            if (this.MdiParent != null)
            {
                int numeroSequencialEmpresaCriada = (int)sender;

                if (numeroSequencialEmpresaCriada > 0)
                {
                    /*Atualiza o combo de Empresas*/
                    CarregaComboEmpresas(true);

                    SelecionarComboEmpresa(numeroSequencialEmpresaCriada, true);
                }

                if (numeroSequencialEmpresaCriada == -1)
                    this.Focus();
            }
        }

        /// <summary>
        /// Drops the reference to the company form once it has closed, so the field no longer
        /// points at a closed form.
        /// </summary>
        private void formularioCompanhia_FormClosed(object sender, FormClosedEventArgs e)
        {
            formularioCompanhia = null;
        }
    }
}
