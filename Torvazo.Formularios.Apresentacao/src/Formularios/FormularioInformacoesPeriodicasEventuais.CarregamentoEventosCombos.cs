/*
 * Loads a stored document into the form and handles the form's combo, grid and button events.
 * CarregarCamposTela fetches the document through DocumentoGerenciador and copies its values into
 * the screen controls, into the working `_documento` and into form fields such as the attachment
 * names and competence dates. It also rebuilds a local report of resubmission reasons and fills
 * the subject and publication grids, filtered by status. The selection handlers form a chain: a
 * category loads types, a type loads species, and a species applies ControlaCampos and empties
 * both grids. Choosing the company combo's "include new company" literal opens one non-modal
 * FormularioCompanhia whose events reload and select the company or reset the combo. Most handlers
 * clear the ProvedorErro marker they relate to, and many set `_HouveAtualizacao` to true.
 */
#region

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, Interface.IFormulario
    {

        /// <summary>
        /// Método que preenche os campos do formulário conforme os Documentos retornados do serviço do gerenciador.
        /// </summary>
        /// <param name="pNumSequencialDocumento"></param>
        private void CarregarCamposTela(long pNumSequencialDocumento)
        {
            /// Retornando objeto completo
            DocumentoGerenciador _gerenciador = new DocumentoGerenciador();
            // The requested key is kept in the form field as well as being used for the lookup
            // below.
            _NumeroSequencialDocumento = pNumSequencialDocumento;
            /// Para essa busca precisa do numeroSequencialDocumento (objeto nativo)
            Documento _objDoc = _gerenciador.RecuperarDocumento(pNumSequencialDocumento);

            // The delivered protocol is saved as the previous protocol whatever the call origin.
            // The protocol text box itself is filled only in the closed-version branch.
            _protocoloAnterior = _objDoc.ProtocoloEntrega;

            //Quando a subOrigem da chamada pelo formulario for de uma versão existente ou documentos
            if (_SubOrigemChamada.Equals("_VERSAO_EXISTENTE_FECHADA"))
            {
                // Delivery fields are filled only when the sub-origin is an existing closed
                // version. Other origins leave these controls as they were.
                txtProtocoloEntrega.Text = _objDoc.ProtocoloEntrega;
                txtResponsavelEntregaArquivo.Text = _objDoc.NomeResponsavel;

                // DateTime.MinValue marks an unset delivery date, so it shows as empty text rather
                // than a year-one date. A "/" inside a .NET date format string is the culture's
                // date separator. With "/" as separator, 5 Feb 2024 09:07 shows "05/02/2024
                // 09:07".
                mtbDataEntregaArquivo.Text = _objDoc.DataEntrega != DateTime.MinValue ?
                    _objDoc.DataEntrega.ToString("dd/MM/yyyy HH:mm") : string.Empty;
            }

            //----- Campos de Associação -----
            SelecionarComboTipoApresentacao(_objDoc.CodigoTipoApresentacao);
            txtNumeroExigenciaCmv.Text = _objDoc.NumeroExigenciaReapresentacaoNorrovio;


            // The format code chooses the reference date layout: 0 is month and year, 1 is the
            // full date, 2 is the full date plus the hour field. Any other value leaves the field
            // hidden and unchanged. For example, 15 March 2024 at 14:30 shows as "03/2024" with
            // code 0 and as "15/03/2024" with codes 1 and 2.
            switch (_objDoc.TipoFormatoDataReferencia)
            {
                case 0:
                    mtxtDataReferencia.Text = _objDoc.DataReferenciaDocumento.ToString("MM/yyyy");
                    mtxtDataReferencia.Visible = true;
                    break;
                case 1:
                    mtxtDataReferencia.Text = _objDoc.DataReferenciaDocumento.ToString("dd/MM/yyyy");
                    mtxtDataReferencia.Visible = true;
                    break;
                case 2:
                    mtxtDataReferencia.Text = _objDoc.DataReferenciaDocumento.ToString("dd/MM/yyyy");
                    mtxtDataReferencia.Visible = true;
                    // Only format 2 makes the hour box visible. Codes 0 and 1 do not touch its
                    // visibility here.
                    mtbHoraMinutoAssociacao.Visible = true;
                    break;
            }
    
            // The hour text is written for every format code, even when the hour box stays hidden,
            // and it uses the culture from Idioma. For example, 14:30 gives "14:30".
            string strHora = _objDoc.DataReferenciaDocumento.ToString("HH:mm", Idioma.Cultura);
            mtbHoraMinutoAssociacao.Text = strHora;

            //Limpar os campos da Data Referencia
            ProvedorErro.SetError(lblDdMmAaaa, string.Empty);
            // Error markers on the reference date and hour labels are cleared, so messages from an
            // earlier load do not stay beside the newly filled values.
            ProvedorErro.SetError(lblHhMm, string.Empty);

            // Both competence bounds are kept in form fields, but only the end date feeds the
            // visible controls below.
            _DataInicioCompetencia = _objDoc.DataInicioCompetenciaArquivo;
            _DataFimCompetencia = _objDoc.DataFimCompetenciaArquivo;

            //Limpar os campos da Data Referencia
            ProvedorErro.SetError(lblDDmmaaaaCompetencia, string.Empty);

            // TipoDataCompetencia picks the layout: 1 shows only the year, 2 shows month/year, and
            // any other value shows the culture's short date. With an end date of 31 Dec 2023
            // these give "2023", "12/2023", or the short date such as "31/12/2023".
            if (_objDoc.TipoDataCompetencia == 1)
            {
                //dados obtidos do arquivo importado que possui delimitadores de data
                mtxtAno.Text = _DataFimCompetencia.Year.ToString();
                // The box shows only when the end-date flag is exactly "N"; any other flag, null
                // included, hides it. In every branch the box is disabled, so the competence is
                // read-only here.
                mtxtAno.Visible = _objDoc.FlagDataFimCompetencia == "N" ? true : false;
                mtxtAno.Enabled = false;
                mtxtDataCompetencia.Visible = false;
            }
            else if (_objDoc.TipoDataCompetencia == 2)
            {
                //dados obtidos do arquivo importado que possui delimitadores de data
                mtxtDataCompetencia.Text = _DataFimCompetencia.ToString(("MM/yyyy"));
                mtxtDataCompetencia.Visible = _objDoc.FlagDataFimCompetencia == "N" ? true : false; 
                mtxtDataCompetencia.Enabled = false;
                // The box for the other layout is hidden, so at most one competence box is
                // visible.
                mtxtAno.Visible = false;
            }
            else
            {
                //dados obtidos do arquivo importado que possui delimitadores de data
                mtxtDataCompetencia.Text = _DataFimCompetencia.ToShortDateString();
                mtxtDataCompetencia.Visible = _objDoc.FlagDataFimCompetencia == "N" ? true : false; 
                mtxtDataCompetencia.Enabled = false;
                mtxtAno.Visible = false;
            }

            // The PDF image goes both to the form field and to the working `_documento`.
            _ArqAnexoPDF = _objDoc.ImagemArquivoPdf;
            _documento.ImagemArquivoPdf = _ArqAnexoPDF;

            _ArqAnexoOriginal = _objDoc.ImagemArquivoOriginal;
            // The original file image is kept only in the form field. The working `_documento`
            // gets null for it.
            _documento.ImagemArquivoOriginal = null;

            _NomeArquivo = _objDoc.NomeArquivoAnexo;
            _documento.NomeArquivoAnexo = _NomeArquivo;

            // The PDF name and the extension are set only when a file name exists. The PDF name
            // comes from Funcoes.TrocarExtensao with "pdf". With a null or empty name,
            // `_NomeArquivoPDF` and `_documento.ExtensaoArquivo` keep their previous values.
            if (_NomeArquivo != string.Empty && _NomeArquivo != null)
            {
                _NomeArquivoPDF = Funcoes.TrocarExtensao(_NomeArquivo, "pdf");
                _documento.ExtensaoArquivo = _objDoc.ExtensaoArquivo;
            }

            // The generation path is shown on screen and also copied, together with the file size,
            // into `_documento`.
            txtCaminhoArquivoOriginal.Text = _objDoc.TextoCaminhoGeracaoArquivo;
            _documento.TextoCaminhoGeracaoArquivo = _objDoc.TextoCaminhoGeracaoArquivo;
            _documento.TamanhoArquivo = _objDoc.TamanhoArquivo;

            // Outside a new-version call, the document's first reason fills the text box. For a
            // new version that reason goes into the report list instead. An empty reason list
            // leaves the box unchanged.
            if (!_SubOrigemChamada.Equals("_NOVOVERSAO"))
            {
               if (_objDoc.MotivosReapresentacaoDocumento.Count > 0)
                   txtMotivoReapresentacao.Text = _objDoc.MotivosReapresentacaoDocumento[0].Descricao;
            }

            // The control date is kept in a form field, apart from `_documento`.
            _DataControle = _objDoc.DataControle;

            /* RELATÓRIO DE MOTIVOS DE REAPRESENTACAO */
            List<MotivoReapresentacaoDocumento>  listaMotivosReapresentacao = new List<MotivoReapresentacaoDocumento>();

            // For a new version, the current first reason heads the report list, ahead of all
            // earlier reasons.
            if (_SubOrigemChamada.Equals("_NOVOVERSAO"))
            {
                if (_objDoc.MotivosReapresentacaoDocumento.Count > 0)
                    listaMotivosReapresentacao.Add(_objDoc.MotivosReapresentacaoDocumento[0]);
            }

            // The report is rebuilt only when the earlier-reasons list is not null. When it is
            // null, the viewer is left as it was, even if a current reason was added above.
            if (_objDoc.MotivosReapresentacaoDocumentoAnteriores != null)
            {
                for (int j = 0; j < _objDoc.MotivosReapresentacaoDocumentoAnteriores.Count; j++)
                {
                    // Earlier reasons are appended in their stored order after any current reason.
                    listaMotivosReapresentacao.Add(_objDoc.MotivosReapresentacaoDocumentoAnteriores[j]);
                }
                
                
                #region RELATORIO

                // Retirar o "Print Layout"
                reportViewer1.Reset();

                // Local processing reads the .rdlc definition from disk and fills it from the data
                // sources added below, without a report server.
                reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                // The report path is built from the executable path: it is uppercased, the
                // executable file name text is removed, and the relative .rdlc path is appended.
                reportViewer1.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Relatorios\Cadastral\RelatorioMotivosReapresetacoesAnteriores.rdlc";

                List<ViewRelatorioMotiReaprAnt> listaParaImpressao = new List<ViewRelatorioMotiReaprAnt>();

                ViewRelatorioMotiReaprAntLiterais literais = new ViewRelatorioMotiReaprAntLiterais();
                List<ViewRelatorioMotiReaprAntLiterais> listaliterais = new List<ViewRelatorioMotiReaprAntLiterais>();

                foreach (MotivoReapresentacaoDocumento item in listaMotivosReapresentacao)
                {
                    ViewRelatorioMotiReaprAnt add = new ViewRelatorioMotiReaprAnt();
                    // Each reason is copied into a view object by reflection, one readable and
                    // writable property at a time. A PropertyInfo taken from the reason's runtime
                    // type can set values only on an object of that type or a type derived from
                    // it, so the view type must meet that condition.
                    foreach (PropertyInfo propriedade in item.GetType().GetProperties())
                        if (propriedade.CanWrite && propriedade.CanRead)
                            propriedade.SetValue(add, propriedade.GetValue(item, null), null);

                    listaParaImpressao.Add(add);
                }

                // "Versão" is fixed text, while the other two captions come from LiteralTraduzida.
                literais.Versao = "Versão";
                literais.ProtocoloIPE = LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral;
                literais.ObjetoAlteracao = LiteralTraduzida("DESCRICAO").DescricaoLiteral;

                // The captions are passed to the report as a one-row list.
                listaliterais.Add(literais);

                // The names "lista" and "literais" must match the dataset names declared in the
                // .rdlc file, or the report cannot bind the data.
                reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", listaParaImpressao));
                reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listaliterais));

                // The document map is collapsed and its button hidden, so the viewer shows only
                // the report body.
                reportViewer1.DocumentMapCollapsed = true;
                reportViewer1.ShowDocumentMapButton = false;

                reportViewer1.AutoSize = false;
                reportViewer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.Normal);
                reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
                reportViewer1.ZoomPercent = 100;
                // RefreshReport renders with the path and data sources set above, so it has to
                // come after them.
                reportViewer1.RefreshReport();
                #endregion
            }
            
            // When the association status is "A" or empty, active subjects are always added.
            // Inactive ones are added only for a closed version ("S"); otherwise they are skipped
            // and `_InfosInativas` becomes true. Any other status adds every subject. For example,
            // status "A", flag "N" and subjects A, I, A give two rows, and `_InfosInativas` is set
            // to true.
            if (_objDoc.AssuntoDocumento != null)
            {
                for (int i = 0; i < _objDoc.AssuntoDocumento.Count; i++)
                {
                    if (_StatusAssociacaoAtual == "A" || string.IsNullOrEmpty(_StatusAssociacaoAtual))
                    {
                        if (_objDoc.AssuntoDocumento[i].StatusAssunto == "A")
                        {
                            // Values are passed in grid column order: description, code, order.
                            dgvAssuntos.DataGridView.Rows.Add(_objDoc.AssuntoDocumento[i].DescricaoAssunto,
                                                              _objDoc.AssuntoDocumento[i].CodigoAssunto,
                                                              _objDoc.AssuntoDocumento[i].Ordem);

                            // Adding a row removes the missing-subject error on the group.
                            ProvedorErro.SetError(grpAssuntos, string.Empty);                          
                        }
                        else
                        {
                            if (_FlagVersaoFechada == "S")
                            {
                                dgvAssuntos.DataGridView.Rows.Add(_objDoc.AssuntoDocumento[i].DescricaoAssunto,
                                                              _objDoc.AssuntoDocumento[i].CodigoAssunto,
                                                              _objDoc.AssuntoDocumento[i].Ordem);
                                ProvedorErro.SetError(grpAssuntos, string.Empty);
                            }
                            else
                            {
                                _InfosInativas = true;
                            }
                        }
                    }
                    else
                    {
                        dgvAssuntos.DataGridView.Rows.Add(_objDoc.AssuntoDocumento[i].DescricaoAssunto,
                                                          _objDoc.AssuntoDocumento[i].CodigoAssunto,
                                                          _objDoc.AssuntoDocumento[i].Ordem);
                        ProvedorErro.SetError(grpAssuntos, string.Empty);
                    }
                }
            }

            // Publications follow the same status rule as the subjects above and also set
            // `_InfosInativas` when an inactive one is skipped.
            if (_objDoc.PublicacaoDocumento != null)
            {
                for (int i = 0; i < _objDoc.PublicacaoDocumento.Count; i++)
                {
                    if (_StatusAssociacaoAtual == "A" || string.IsNullOrEmpty(_StatusAssociacaoAtual) )
                    {
                        if (_objDoc.PublicacaoDocumento[i].StatusPublicacao == "A")
                        {
                            // The publication date uses ToShortDateString, so its text follows the
                            // current culture. The following values are description, state, code
                            // and order, in grid column order.
                            dgvPublicacoes.DataGridView.Rows.Add(_objDoc.PublicacaoDocumento[i].DataPublicacao.ToShortDateString(),
                                                                 _objDoc.PublicacaoDocumento[i].DescricaoPublicacao,
                                                                 _objDoc.PublicacaoDocumento[i].UF,
                                                                 _objDoc.PublicacaoDocumento[i].CodigoPublicacao,
                                                                 _objDoc.PublicacaoDocumento[i].Ordem);
                            ProvedorErro.SetError(grpPublicacoes, string.Empty);
                        }
                        else
                        {
                            if (_FlagVersaoFechada == "S")
                            {
                                dgvPublicacoes.DataGridView.Rows.Add(_objDoc.PublicacaoDocumento[i].DataPublicacao.ToShortDateString(),
                                                                     _objDoc.PublicacaoDocumento[i].DescricaoPublicacao,
                                                                     _objDoc.PublicacaoDocumento[i].UF,
                                                                     _objDoc.PublicacaoDocumento[i].CodigoPublicacao,
                                                                     _objDoc.PublicacaoDocumento[i].Ordem);
                                ProvedorErro.SetError(grpPublicacoes, string.Empty);   
                            }
                            else
                            {
                                _InfosInativas = true;    
                            }
                        }
                    }
                    else
                    {
                        dgvPublicacoes.DataGridView.Rows.Add(_objDoc.PublicacaoDocumento[i].DataPublicacao.ToShortDateString(),
                                                                 _objDoc.PublicacaoDocumento[i].DescricaoPublicacao,
                                                                 _objDoc.PublicacaoDocumento[i].UF,
                                                                 _objDoc.PublicacaoDocumento[i].CodigoPublicacao,
                                                                 _objDoc.PublicacaoDocumento[i].Ordem);
                        ProvedorErro.SetError(grpPublicacoes, string.Empty);
                    }
                }                
            }

            
        }

        /// <summary>
        /// Hides every reference and competence date control and label, disables and empties the
        /// subject combo, and clears both grids. Texts in the date boxes and any error markers are
        /// left as they are.
        /// </summary>
        private void InibirCamposTela()
        {
            lblDdMmAaaa.Visible = false;
            lblDescricaoAssociacao.Visible = false;
            mtxtDataReferencia.Visible = false;
            mtbHoraMinutoAssociacao.Visible = false;
            lblHhMm.Visible = false;
            lblDataCompetencia.Visible = false;
            mtxtDataCompetencia.Visible = false;
            mtxtAno.Visible = false;
            lblDDmmaaaaCompetencia.Visible = false;
            cmbAssunto.Enabled = false;
            cmbAssunto.Items.Clear();
            dgvAssuntos.DataGridView.Rows.Clear();
            dgvPublicacoes.DataGridView.Rows.Clear();
        }
        
        /// <summary>
        /// Método que seleciona o combo de Empresas.
        /// </summary>
        private void SelecionarComboEmpresa()
        {
            // Selects the combo company whose number matches the one the manager currently holds.
            // If nothing matches, the selection is unchanged. Every combo item is cast to
            // CompanhiaAberta.
            int numeroSequencialRegistroNorrovio = _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio();
            for (int i = 0; i < cmbEmpresas.Items.Count; i++)
            {
                CompanhiaAberta cmpItem = (CompanhiaAberta)cmbEmpresas.Items[i];
                if (cmpItem.NumeroSequencialRegistroNorrovio == numeroSequencialRegistroNorrovio)
                {
                    cmbEmpresas.SelectedItem = cmpItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Método que seleciona o combo de Empresas a fim de emitir notícias informada.
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Código do Emissor a ser localizado no combo.</param>
        /// <param name="comboHabiliatado">Variável que informa se o combo deve ser habilitado ou desabilitado.</param>
        private void SelecionarComboEmpresa(int numeroSequencialRegistroNorrovio, bool comboHabiliatado)
        {
            /// Só altera caso o codigoNORROVIO seja maior que 0.
            if (numeroSequencialRegistroNorrovio > 0)
            {
                /// Percorre todas as empresas do combo.
                for (int i = 0; i < cmbEmpresas.Items.Count; i++)
                {
                    /// Cria RegistroNORROVIO para comparar.
                    CompanhiaAberta regNorrovio = (CompanhiaAberta)cmbEmpresas.Items[i];

                    /// Verifica se o codigo norrovio é o mesmo para, após, selecioná-la.
                    if (regNorrovio.NumeroSequencialRegistroNorrovio == numeroSequencialRegistroNorrovio)
                    {
                        /// Seleciona o item.
                        cmbEmpresas.SelectedItem = regNorrovio;

                        /// Habilita ou desabilita o combo.
                        cmbEmpresas.Enabled = comboHabiliatado;
                        // The first match wins, and Enabled changes only on a match. A number of
                        // zero or less, or one not in the list, leaves both the selection and
                        // Enabled unchanged.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Choosing a different document type opens another form through the MDI parent and then
        /// closes this one; choosing the same type does nothing. DadosARS_PSI_3 opens
        /// "FormularioDocumentoFSE2" with the current document sequence number, and any other type
        /// opens "FormularioDocumento" with "-1".
        /// </summary>
        private void cmbTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            int codTipo = ((DetalheDominio)cbb.SelectedItem).Dominio.CodigoOpcao;

            if (codTipo != _TipoDocumento)
            {
                Text = "FECHAR";

                if (codTipo != (int)TipoDocumento.DadosARS_PSI_3)
                    ((FormularioMdi)MdiParent).AbrirFormulario("-1", "FormularioDocumento", LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral, _NumeroSequencialRegistroNORROVIO, codTipo);
                else
                    ((FormularioMdi)MdiParent).AbrirFormulario(_documentoGerenciador.RetornarNumeroSequencialDocumento().ToString(), "FormularioDocumentoFSE2", LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral, _NumeroSequencialRegistroNORROVIO, codTipo);

                // The change flag is cleared just before Close, so this form closes with no
                // pending change recorded.
                _HouveAtualizacao = false;
                Close();
            }
        }

        /// <summary>
        /// A null selection, for example while the combo is being reloaded, is ignored. Otherwise
        /// the category's types are loaded through CarregarTipos.
        /// </summary>
        private void cmbCategoria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Documento)cmbCategoria.SelectedItem) != null)
            {
                int codCategoria = ((Documento)cmbCategoria.SelectedItem).CodigoCategoria;

                ProvedorErro.SetError(cmbCategoria, string.Empty);

                CarregarTipos(codCategoria);
            }
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The category is read before the type is checked, so cmbCategoria must have a
            // selected item whenever the type changes.
            int codCategoria = ((Documento)cmbCategoria.SelectedItem).CodigoCategoria;

            if (((Documento)cmbTipo.SelectedItem) != null)
            {
                int codTipo = ((Documento)cmbTipo.SelectedItem).CodigoTipo;

                ProvedorErro.SetError(cmbTipo, string.Empty);

                CarregarEspecies(codCategoria, codTipo);
            }
        }

        /// <summary>
        /// Clears all five publication error markers first. Index 0 is the free-text "other
        /// publication" entry: it enables and empties the description, date and state fields, moves
        /// focus there, and disables the standard date and state.
        /// </summary>
        private void cmbPublicacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtbDataPublicacao, string.Empty);
            ProvedorErro.SetError(mtbDataOutraPublicacao, string.Empty);
            ProvedorErro.SetError(txtDescOutraPublicacao, string.Empty);
            ProvedorErro.SetError(txtOutroUf, string.Empty);
            ProvedorErro.SetError(cmbPublicacao, string.Empty);

            if (cmbPublicacao.SelectedIndex == 0)
            {
                txtDescOutraPublicacao.Text = string.Empty;
                txtDescOutraPublicacao.Enabled = true;
                txtDescOutraPublicacao.Focus();
                mtbDataOutraPublicacao.Text = string.Empty;
                mtbDataOutraPublicacao.Enabled = true;
                txtOutroUf.Text = string.Empty;
                txtOutroUf.Enabled = true;
                mtbDataPublicacao.Text = string.Empty;
                mtbDataPublicacao.Enabled = false;
                txtUfPublicacao.Text = string.Empty;
                txtUfPublicacao.Enabled = false;
            }
            else
            {
                // Any other selection takes the state from the chosen PublicacaoDocumento. Index
                // -1, meaning nothing is selected, clears it instead.
                if (cmbPublicacao.SelectedIndex != -1)
                    txtUfPublicacao.Text = ((PublicacaoDocumento)cmbPublicacao.SelectedItem).UF.ToString();
                else
                    txtUfPublicacao.Text = string.Empty;

                mtbDataPublicacao.Enabled = true;
                txtDescOutraPublicacao.Text = string.Empty;
                txtDescOutraPublicacao.Enabled = false;
                mtbDataOutraPublicacao.Enabled = false;
                mtbDataOutraPublicacao.Text = string.Empty;
                txtOutroUf.Text = string.Empty;
                txtOutroUf.Enabled = false;
            }

            dgvPublicacoes.AjustarVisibilidadeBotoes(true, true, true);
        }

        /// <summary>
        /// Needs both category and type selected. Picking a species removes any attached file,
        /// applies ControlaCampos, empties both grids, enables browsing and marks the form as
        /// changed.
        /// </summary>
        private void cmbEspecie_SelectedIndexChanged(object sender, EventArgs e)
        {
            int codCategoria = ((Documento)cmbCategoria.SelectedItem).CodigoCategoria;
            int codTipo = ((Documento)cmbTipo.SelectedItem).CodigoTipo;

            if (((Documento)cmbEspecie.SelectedItem) != null)
            {
                int codEspecie = ((Documento)cmbEspecie.SelectedItem).CodigoEspecie;

                ProvedorErro.SetError(cmbEspecie, string.Empty);

                if (!string.IsNullOrEmpty(txtCaminhoArquivoOriginal.Text))
                {
                    // The attachment is removed only when a path is shown, so a new species starts
                    // with no file from the previous one.
                    Anexo("remover");
                }

                ControlaCampos(codCategoria, codTipo, codEspecie);

                dgvAssuntos.DataGridView.Rows.Clear();
                dgvPublicacoes.DataGridView.Rows.Clear();

                btnBrowse.Enabled = true;

                _HouveAtualizacao = true;

                // A stored reference date (not MinValue) is written back in the `formatoData`
                // layout.
                if (dtReferencia != DateTime.MinValue)
                {
                    // Any format other than 0 or 1 falls to the last branch, unlike the load
                    // switch, which ignores unknown codes. For 7 Mar 2024 08:05: format 0 gives
                    // "03/2024" ("0#" pads the month to two digits), format 1 gives "07/03/2024",
                    // and the others give "07/03/2024" plus "08:05".
                    if (formatoData == 0)
                    {
                        mtxtDataReferencia.Text = dtReferencia.Month.ToString("0#") + "/" + dtReferencia.Year.ToString();
                        mtxtDataReferencia.Enabled = true;
                    }
                    else if (formatoData == 1)
                    {
                        mtxtDataReferencia.Text = dtReferencia.ToString("dd/MM/yyyy");
                        mtxtDataReferencia.Enabled = true;
                    }
                    else
                    {
                        mtxtDataReferencia.Text = dtReferencia.ToString("dd/MM/yyyy");
                        mtxtDataReferencia.Enabled = true;
                        mtbHoraMinutoAssociacao.Text = dtReferencia.ToString("HH:mm");
                        mtbHoraMinutoAssociacao.Enabled = true;
                    }

                    ProvedorErro.SetError(lblDdMmAaaa, string.Empty);
                    ProvedorErro.SetError(lblHhMm, string.Empty);
                }
            }
        }

        private void cmbAssunto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index check runs first, so with no selection (-1) SelectedItem is never read.
            // The item is compared with a fixed text, not a translated literal.
            if (cmbAssunto.SelectedIndex == 0 && cmbAssunto.SelectedItem.Equals("Outro Assunto"))
            {
                txtDescOutroAssunto.Text = string.Empty;
                txtDescOutroAssunto.Enabled = true;
                txtDescOutroAssunto.Focus();
            }
            else
            {
                txtDescOutroAssunto.Enabled = false;
                txtDescOutroAssunto.Text = string.Empty;
            }

            // The grid buttons are re-shown after every subject selection, whichever branch ran.
            dgvAssuntos.AjustarVisibilidadeBotoes(true, true, true);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // These markers only flag missing subjects or publications and do not stop the
                // rest of the method. Flag 'I' waives the subject check and 'P' waives the
                // publication check.
                if ( _documento.FlagAssunto != 'I' && dgvAssuntos.DataGridView.Rows.Count == 0)
                    ProvedorErro.SetError(dgvAssuntos, LiteralTraduzida("ASSUNTO_OBRIGATORIO_IPE").DescricaoLiteral);

                if ( _documento.FlagPublicacao != 'P' && dgvPublicacoes.DataGridView.Rows.Count == 0)
                    ProvedorErro.SetError(dgvPublicacoes, LiteralTraduzida("PUBLICACAO_OBRIGATORIA_IPE").DescricaoLiteral);

                string estadoAnexo;
                // The attachment opens as read-only "Visualizar" when a protocol exists or when
                // the status is not null and not "A". A null status gives "Alterar", but an empty
                // string gives "Visualizar", unlike the load rule that treats empty like "A".
                if (!string.IsNullOrEmpty(txtProtocoloEntrega.Text) || (_StatusAssociacaoAtual != null && _StatusAssociacaoAtual != "A") )
                {
                    estadoAnexo = "Visualizar";
                }
                else
                {
                    estadoAnexo = "Alterar";
                }

                // With a file already attached, the options dialog opens modally and its chosen
                // option is passed to Anexo. Without a file, the file picker opens only while
                // there is no delivery protocol.
                if (!string.IsNullOrEmpty(txtCaminhoArquivoOriginal.Text))
                {
                    FormularioOpcoesAbrirImportarArquivoIPE formularioOpcoes = new FormularioOpcoesAbrirImportarArquivoIPE(estadoAnexo);
                    formularioOpcoes.ShowDialog();
                    Anexo(formularioOpcoes.opcao);
                }
                else
                {
                    if (string.IsNullOrEmpty(txtProtocoloEntrega.Text))
                        CreateOpenFileDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message under the MDI parent instead of escaping the
                // click handler.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO_IPE").DescricaoLiteral, ex.Message, ex);
            }
        }

        /// <summary>
        /// The sender carries the new company's number as a boxed int, not the form. A positive
        /// number reloads the combo and selects that company. -1 only returns focus, and 0 or other
        /// negative values do nothing.
        /// </summary>
        private void FrmNovaCompanhia_CompanhiaCriada(object sender, EventArgs e)
        {
            if (MdiParent != null)
            {
                /// O evento apanha o número sequencial da nova empresa para o combo
                int idRegistroNORROVIO = (int)sender;
                if (idRegistroNORROVIO > 0)
                {
                    /// Recarrega o combo
                    CarregarEmpresas(true);

                    // Seleciona a empresa ou fundo recém patrocinado
                    SelecionarComboEmpresa(idRegistroNORROVIO);
                }

                //Cancelar a Criação da notícia (ultimo item do combo selecionado)
                if (idRegistroNORROVIO == -1)
                    Focus();
            }
        }

        /// <summary>
        /// Clearing `_FrmNovaCompanhia` lets the next choice of the special item create a fresh
        /// form. Resetting the index to -1 means choosing that item again raises
        /// SelectedIndexChanged.
        /// </summary>
        private void FrmNovaCompanhia_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiParent != null)
            {
                //Limpo o evento mesmo sem ter criado uma nova empresa, 
                //para quando o usuário selecionar esta opção seja realizado tudo dinovo...

                string strCodigoNorrovio = ((CompanhiaAberta)cmbEmpresas.SelectedItem).CodigoNorrovio;
                if (strCodigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                {
                    cmbEmpresas.SelectedIndex = -1;
                }

                _FrmNovaCompanhia = null;
            }
        }

        private void cmbEmpresas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEmpresas.SelectedIndex != -1)
            {
                string strCodigoNorrovio = ((CompanhiaAberta)cmbEmpresas.SelectedItem).CodigoNorrovio;
                // The number is stored for every selected item, the special item included.
                _NumeroSequencialRegistroNORROVIO = ((CompanhiaAberta)cmbEmpresas.SelectedItem).NumeroSequencialRegistroNorrovio;
                if (strCodigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                {
                    // An already open FormularioCompanhia child is brought forward. A new one is
                    // created only when this form holds none, so this form opens at most one at a
                    // time.
                    foreach (Form Formulario in this.MdiParent.MdiChildren)
                    {
                        if (Formulario is FormularioCompanhia)
                        {
                            Formulario.Activate();
                            break;
                        }
                    }

                    if (_FrmNovaCompanhia == null)
                    {
                        _FrmNovaCompanhia = new FormularioCompanhia();
                        _FrmNovaCompanhia.Text = LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral;

                        /// Binda o formulario para MDI do formulário atual.
                        _FrmNovaCompanhia.MdiParent = MdiParent;

                        /// Evento para setar a empresa criada no controle.    
                        _FrmNovaCompanhia.CompanhiaCriada += FrmNovaCompanhia_CompanhiaCriada;
                        // Both handlers are attached before Show, so neither the creation event
                        // nor the close event can be missed.
                        _FrmNovaCompanhia.FormClosed += FrmNovaCompanhia_FormClosed;

                        /// Desativa os botões de minimizar, maximizar e fechar.
                        _FrmNovaCompanhia.ControlBox = false;
                        _FrmNovaCompanhia.MinimizeBox = false;
                        _FrmNovaCompanhia.MaximizeBox = false;

                        /// Maximizar a tela.
                        _FrmNovaCompanhia.WindowState = FormWindowState.Maximized;

                        /// Exibe tela sem modal.
                        _FrmNovaCompanhia.Show();
                    }
                }
                // Any real selection, the special item included, marks the form as changed. Index
                // -1 changes nothing.
                _HouveAtualizacao = true;
            }
        }

        /// <summary>
        /// A null selection or the special item resets the manager's registry to 0. A real company
        /// whose registry number in the manager is below 1 re-runs the selection handler to store
        /// it again.
        /// </summary>
        private void cmbEmpresas_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                string codigoNorrovio = string.Empty;

                if (combo.SelectedItem != null)
                {
                    codigoNorrovio = ((CompanhiaAberta)combo.SelectedItem).CodigoNorrovio;
                }

                if (combo.SelectedItem == null || codigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                {
                    _documentoGerenciador.AtribuirRegistroNorrovio(0);
                }
                else
                {
                    int codigo = _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio();
                    if (codigo < 1)
                    {
                        cmbEmpresas_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // For ValorInvalidoExcecao the message is a literal key and is translated. Other
                // exceptions show their raw message on the combo.
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
            }
        }


        /// <summary>
        /// The include handler runs first with the same arguments, then the first selected row is
        /// deselected. An empty grid gets the missing-subject error unless FlagAssunto on
        /// `objDadosAssociacao` is 'I'.
        /// </summary>
        private void dgvAssuntos_BotaoExcluirClick(object sender, EventArgs e)
        {
            dgvAssuntos_BotaoIncluirClick(sender, e);

            if (dgvAssuntos.DataGridView.SelectedRows.Count > 0)
            {
                dgvAssuntos.DataGridView.SelectedRows[0].Selected = false;
            }

            if (dgvAssuntos.DataGridView.Rows.Count < 1 && objDadosAssociacao.FlagAssunto != 'I')
                ProvedorErro.SetError(grpAssuntos, LiteralTraduzida("ASSUNTO_NAO_INFORMADO_IPE").DescricaoLiteral);

            _HouveAtualizacao = true;
        }
    }
}
