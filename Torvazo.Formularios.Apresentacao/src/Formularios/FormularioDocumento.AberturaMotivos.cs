/*
 * Sets up the document-entry form when it loads, and handles the company-type combo and the grid
 * of resubmission reasons. On Load it reads the current document number from the MDI parent. It
 * then creates a set of manager objects: bound to that document when the number is positive, or
 * built for a new one (with -1 or no argument) otherwise. Next it fills grids and combos,
 * populates the fields and loads each date section. When a new version is created from an earlier
 * document, that document's dates are copied into the masked fields and their Leave handlers are
 * replayed, so the field logic runs as if the values had been typed. _estaCarregando and the
 * managers' CarregamentoInicial flags are raised at the start of Load and cleared in Shown, so
 * handlers fired during setup do not set HouveAlteracao or prompt the user.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulário responsável pela tela de inserção de documento e de seções de dados 
    /// relacionados como perguntas e informações contábeis
    /// </summary>
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        #region Eventos

        #region Load

        /// <summary>
        /// Evento chamado no carregamento do formulário 
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">EventArgs argumentos de eventos</param>
        private void FormularioDocumento_Load(object sender, EventArgs e)
        {
            // Raised before any combo or grid is filled, because filling them fires change
            // handlers that check this flag. FormularioDocumento_Shown lowers it, and two
            // new-version branches below lower it earlier.
            _estaCarregando = true;
            //Carrega os grids setando seu tamanho, campos, categoria dos campos...
            _numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            // Keeps the number the form was opened with in a separate field from the working one.
            _numeroSequencialDocumentoAnterior = _numeroSequencialDocumento;

            // The registry number is taken from the selected document's company only when it is
            // still 0, so a value already set on the field before Load is kept.
            if(_numeroSequencialRegistroNorrovio == 0)
            {
                // Assumes CompanhiaAberta actually holds a RegistroNorrovio; the explicit cast
                // throws if it holds another type.
                _numeroSequencialRegistroNorrovio = ((RegistroNorrovio)((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio;
            }

            // A positive number means an existing document, and every manager is bound to it. Zero
            // or a negative number means a new document, and the managers are built with -1 or
            // with no argument.
            if (_numeroSequencialDocumento > 0)
            {
                _dataInferior = true;

                _documentoGerenciador = new DocumentoGerenciador(_numeroSequencialDocumento, this);                
                _exerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(
                    Convert.ToInt32(_numeroSequencialDocumento));
                _formularioReferenciaGerenciador = new FormularioReferenciaGerenciador(_numeroSequencialDocumento);
                // The second argument, 1, is also passed when this manager is built for a new
                // document and when the earlier version is read below.
                _dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(
                    Convert.ToInt32(_numeroSequencialDocumento), 1);
                _formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumento);
                _periodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumento);
            }
            else
            {
                _documentoGerenciador = new DocumentoGerenciador(this);
                _exerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(-1);
                _formularioReferenciaGerenciador = new FormularioReferenciaGerenciador(-1);
                _dataUltimaInformacaoContabilGerenciador = 
                    new DataUltimaInformacaoContabilGerenciador(-1, 1);
                _formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador();
                _periodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador();
            }

            // These flags stay up until Shown, so changes made while the form is being filled are
            // not tracked as user edits.
            dgvMotivosReapresentacoes.EstaCarregando = true;
            _documentoGerenciador.CarregamentoInicial = true;
            _exerciciosSociaisGerenciador.CarregamentoInicial = true;

            // Grids and combos are filled before PopularCampos and before the SelecionarItemCombo
            // calls below, so those calls have items to pick from.
            CarregarGrids();
            CarregaComboEmpresas();
            CarregaComboTipoDocumento();
            CarregaComboMoeda();
            CarregaComboEscalaMoeda();
            CarregaComboEscalaQuantidade();
            CarregarComboCategoriaEmissor();
            CarregaComboTipoApresentacao(false);
            CarregarComboTipoEmpresa();
            // The related-document combo is filtered by the registry number resolved above.
            CarregaComboDocumentoRelacionado(_numeroSequencialRegistroNorrovio);

            PopularCampos();
            CarregarPrimeiroItemGrid();

            // True is passed only for a brand-new document whose company is already known and
            // which is neither a new version nor a new form. Every other case passes false.
            if (_numeroSequencialRegistroNorrovio > 0 && _numeroSequencialDocumento <= 0 &&
               !_criarNovaVersao && !_criarNovoFormulario)
            {
                SelecionarComboEmpresa(_numeroSequencialRegistroNorrovio, true);
            }
            else
            {
                SelecionarComboEmpresa(_numeroSequencialRegistroNorrovio, false);
            }
            
            // Each date section reads from the managers created above, so these calls must come
            // after them.
            CarregarDatasExso();
            CarregarFormularioReferencia();
            CarregarPeriodosItrDfp();
            CarregarDataUltimaInformacaoContabil();

            // A non-empty delivery protocol number is the condition for locking the form.
            string protocoloIpe = _documentoGerenciador.RetornarNumeroProtocoloEntrega();
            
            //Se o documento já tiver enviado para o IPE, todos os campos devem ser desabilitados
            if (!string.IsNullOrEmpty(protocoloIpe))
            {
                // Every control is disabled first, and then the reasons panel is enabled again.
                // Its grid buttons get DesabilitarBotoes(true) and its text boxes become
                // read-only, so the reasons stay visible.
                DesabilitarControles();

                pnlMotivoReapresentacao.Enabled = true;
                dgvMotivosReapresentacoes.DesabilitarBotoes(true);
                txtProtocoloIpe.ReadOnly = true;
                txtMotivoReapresentacao.ReadOnly = true;
            }

            // A type code of 0 means no type is stored. In that case the type combo is left as
            // filled and the panel keeps its position.
            if (_documentoGerenciador.RetornarTipoDocumento() != 0)
            {
                SelecionarItemCombo(cmbTipoDocumento,
                                    _documentoGerenciador.RetornarTipoDocumento());

                //E se o documento for DFP ou ITR, posicionar o panel de motivos na área superior da tela
                if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.DFP ||
                    _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.ITR)
                {
                    //Deve ficar serna parte superior do tab control
                    pnlMotivoReapresentacao.Location = new Point(1, 1);
                }
            }

            // Resets the flag to false after all loading so that no earlier step leaves it set.
            _excluirInformacaoContabil = false;

            //Se o documento for tipo DFP ou ITR o campo protocoloIpe deve ficar invisivel 
            //pois estes documentos só são inseridos através do menu e este campo não é necessario
            if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.DFP || 
                _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.ITR)
            {
                txtProtocoloIpe.Enabled = false;
            }



            // Runs only when a new version is being created, no document exists yet, and an
            // earlier document number is known. Data is copied from the earlier document according
            // to its type code.
            if (_criarNovaVersao && _numeroSequencialDocumento == 0 && _numeroSequencialDocumentoAnteriorNovaVersao > 0)
            {
                Documento documentoAnterior = new Documento();
                documentoAnterior = _documentoGerenciador.Selecionar(_numeroSequencialDocumentoAnteriorNovaVersao);
                int documentoAnteriorCodigoTipo = documentoAnterior.CodigoTipoDocumento;

                // For FormRef, only the year of the reference date is copied, and focus moves to
                // the protocol box.
                if (documentoAnterior.CodigoTipoDocumento == (int)TipoDocumento.FormRef)
                {
                    mtxtAno.Text = documentoAnterior.DataReferenciaDocumento.Year.ToString();
                    txtProtocoloIpe.Focus();
                }
                else if (documentoAnteriorCodigoTipo == (int)TipoDocumento.FormRefCanc ||
                    documentoAnteriorCodigoTipo == (int)TipoDocumento.DFPParcial)
                {
                    // When the earlier document is DFPParcial, the new version gets FormRefCanc as
                    // its type. When it is FormRefCanc, the type stays the same.
                    if (documentoAnteriorCodigoTipo == (int)TipoDocumento.DFPParcial)
                    {
                        SelecionarItemCombo(cmbTipoDocumento, (int)TipoDocumento.FormRefCanc);
                    }
                    else
                    {
                        SelecionarItemCombo(cmbTipoDocumento, documentoAnterior.CodigoTipoDocumento);
                    }

                    // The handler is called directly so that whatever the type change prepares is
                    // in place before the date fields below are filled.
                    cmbTipoDocumento_SelectedIndexChanged(cmbTipoDocumento, EventArgs.Empty);
                    
                    // A separate manager bound to the earlier document is used to read its dates,
                    // while _exerciciosSociaisGerenciador stays bound to the new document.
                    DatasExerciciosSociaisGerenciador datasExSoGerenciador = new DatasExerciciosSociaisGerenciador(
                        Convert.ToInt32(_numeroSequencialDocumentoAnteriorNovaVersao));
                    // The initial-load flag on the form's manager is cleared here, ahead of Shown,
                    // before the Leave handlers below are replayed.
                    _exerciciosSociaisGerenciador.CarregamentoInicial = false;

                    // Each date is formatted by FormatarDataDDMMAAAA and passed through
                    // ConfiguraData before it is placed in its masked box. This field's Leave
                    // handler runs right after it is set.
                    mtxtDataTerminoExSoEmCurso.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataTerminoExSoEmCurso()));
                    this.mtxtDataTerminoExSoEmCurso_Leave(mtxtDataTerminoExSoEmCurso, EventArgs.Empty);
                    
                    // Both dates of the last period are set before that period's end-date Leave
                    // handler runs.
                    mtxtDataInicioUltimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataInicioExSoUltimo()));
                    mtxtDataTerminoUltimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataTerminoExSoUltimo()));
                    this.mtxtDataTerminoUltimoExSo_Leave(mtxtDataTerminoUltimoExSo, EventArgs.Empty);
                    
                    mtxtDataInicioPenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataInicioExSoPenultimo()));
                    mtxtDataTerminoPenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataTerminoExSoPenultimo()));

                    mtxtDataInicioAntePenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataInicioExSoAntePenultimo()));
                    mtxtDataTerminoAntePenultimoExSo.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(datasExSoGerenciador.RetornarDataTerminoExSoAntePenultimo()));

                    // The remaining Leave handlers run only after all period fields are filled, so
                    // each one sees its neighbouring dates already set.
                    this.mtxtDataInicioUltimoExSo_Leave(mtxtDataInicioUltimoExSo, EventArgs.Empty);
                    this.mtxtDataInicioPenultimoExSo_Leave(mtxtDataInicioPenultimoExSo, EventArgs.Empty);
                    this.mtxtDataTerminoPenultimoExSo_Leave(mtxtDataTerminoPenultimoExSo, EventArgs.Empty);
                    this.mtxtDataInicioAntePenultimoExSo_Leave(mtxtDataInicioAntePenultimoExSo, EventArgs.Empty);
                    this.mtxtDataTerminoAntePenultimoExSo_Leave(mtxtDataTerminoAntePenultimoExSo, EventArgs.Empty);

                    // The public-distribution indicator is read from the earlier document, and the
                    // radio pair is set so exactly one button is checked.
                    FormularioReferenciaGerenciador formularioReferenciaGerenciador2 = new FormularioReferenciaGerenciador(_numeroSequencialDocumentoAnteriorNovaVersao);
                    formularioReferenciaGerenciador2.RetornarIndicadorExistenciaRegistroDistribuicaoPublica();

                    if (formularioReferenciaGerenciador2.RetornarIndicadorExistenciaRegistroDistribuicaoPublica())
                    {
                        rbtNao.Checked = false;
                        rbtSim.Checked = true;
                    }
                    else
                    {
                        rbtNao.Checked = true;
                        rbtSim.Checked = false;
                    }
                    

                    DataUltimaInformacaoContabil dataUltimaInformacaoContabil = new DataUltimaInformacaoContabil();

                    // Reads the earlier document's last accounting-information dates. When the
                    // result is null, both quarter date fields keep whatever they held.
                    dataUltimaInformacaoContabil = _dataUltimaInformacaoContabilGerenciador.Selecionar(
                        Convert.ToInt32(_numeroSequencialDocumentoAnteriorNovaVersao), 1);
                    
                    if (dataUltimaInformacaoContabil != null)
                    {
                        mtxtDataTerminoTrimestre.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(dataUltimaInformacaoContabil.DataFim));
                        mtxtDataInicioTrimestre.Text = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(dataUltimaInformacaoContabil.DataInicio));
                    }

                    // In this branch the reasons panel is moved to a different fixed position.
                    pnlMotivoReapresentacao.Location = new Point(300, 190);                    
                }                
                else if (documentoAnterior.CodigoTipoDocumento == (int)TipoDocumento.DFP)
                {
                    // Lowered here, ahead of Shown, so the type-change and Leave handlers called
                    // in this branch run with the form no longer marked as loading.
                    _estaCarregando = false;
                    List<PeriodoDemonstracaoFinanceira> periodoDemonstracaoFinanceira = new List<PeriodoDemonstracaoFinanceira>();
                    PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador = 
                        new PeriodoDemonstracaoFinanceiraGerenciador(documentoAnterior.NumeroSequencialDocumento);
                    periodoDemonstracaoFinanceira.AddRange(periodoDemonstracaoFinanceiraGerenciador.Listar());

                    // The new version takes the DFP type of the earlier document, and the handler
                    // is invoked directly, as in the branch above.
                    SelecionarItemCombo(cmbTipoDocumento, documentoAnterior.CodigoTipoDocumento);
                    cmbTipoDocumento_SelectedIndexChanged(cmbTipoDocumento, EventArgs.Empty);

                    PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador2
                        = new PeriodoDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoAnteriorNovaVersao);
                    // ListarDatas is called on the manager bound to the earlier document before
                    // its date getters are read below.
                    periodoDemonstracaoFinanceiraGerenciador2.ListarDatas();
                    

                    // Start and end of the last DFP period are set, and then only the end field's
                    // Leave handler is replayed.
                    mtxtDataInicioUltimoDfp.Text = ConfiguraData(
                        Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraGerenciador2.RetornarDataInicioUltimoDfp()));
                    mtxtDataFimUltimoDfp.Text = ConfiguraData(
                        Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraGerenciador2.RetornarDataFimUltimoDfp()));
                    this.mtxtDataFimUltimoDfp_Leave(mtxtDataFimUltimoDfp, EventArgs.Empty);
                }
                else
                {
                    // Covers every other earlier type. The four ITR dates are copied, each
                    // followed by its own Leave handler, and then the quarter number.
                    _estaCarregando = false;
                    List<PeriodoDemonstracaoFinanceira> periodoDemonstracaoFinanceira = new List<PeriodoDemonstracaoFinanceira>();
                    PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador =
                        new PeriodoDemonstracaoFinanceiraGerenciador(documentoAnterior.NumeroSequencialDocumento);
                    periodoDemonstracaoFinanceira.AddRange(periodoDemonstracaoFinanceiraGerenciador.Listar());

                    SelecionarItemCombo(cmbTipoDocumento, documentoAnterior.CodigoTipoDocumento);
                    cmbTipoDocumento_SelectedIndexChanged(cmbTipoDocumento, EventArgs.Empty);

                    PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador2
                        = new PeriodoDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumentoAnteriorNovaVersao);
                    periodoDemonstracaoFinanceiraGerenciador2.ListarDatas();

                    mtxtDataInicioEmCursoItr.Text = ConfiguraData(
                        Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraGerenciador2.RetornarDataInicioEmCursoItr()));
                    mtxtDataInicioEmCursoItr_Leave(mtxtDataInicioEmCursoItr, EventArgs.Empty);
                    mtxtDataFimEmCursoItr.Text = ConfiguraData(
                        Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraGerenciador2.RetornarDataFimEmCursoItr()));
                    mtxtDataFimEmCursoItr_Leave(mtxtDataFimEmCursoItr, EventArgs.Empty);
                    mtxtDataInicioTrimestreItr.Text = ConfiguraData(
                        Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraGerenciador2.RetornarDataInicioTrimestreItr()));
                    mtxtDataInicioTrimestreItr_Leave(mtxtDataInicioTrimestreItr, EventArgs.Empty);
                    mtxtDataFimTrimestreItr.Text = ConfiguraData(
                        Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraGerenciador2.RetornarDataFimTrimestreItr()));
                    mtxtDataFimTrimestreItr_Leave(mtxtDataFimTrimestreItr, EventArgs.Empty);

                    // The quarter number is written as plain text, with no Leave handler.
                    txtNumeroTrimestreItr.Text = periodoDemonstracaoFinanceiraGerenciador2.RetornarNumeroTrimestreItr().ToString();
                }                
            }

            // A new version keeps the type chosen above, so the user cannot change it.
            if (_criarNovaVersao)
            {
                cmbTipoDocumento.Enabled = false;
            }                       

            //Estiliza metroTooltip
            metroToolTip.Style = (MetroFramework.MetroColorStyle)15;
            // The StyleManager is detached, and explicit back and fore colours are set on the
            // tooltip.
            metroToolTip.StyleManager = null;
            metroToolTip.BackColor = Color.FromArgb(0, 178, 234);
            metroToolTip.ForeColor = Color.White;

            metroToolTip.SetToolTip(btnImportacaoArquivoItrDfp, "Importar Dados");
        }

        /// <summary>
        /// Rebuilds the modality tree. Each node's key is the option code as text, and the
        /// company-type handler matches node names against stored codes. Index 1 supplies
        /// _codigoConsolidado and every other index overwrites _codigoIndividual. So for a two-item
        /// list [A, B], A is individual and B is consolidated; with three items, the third
        /// overwrites individual.
        /// </summary>
        private void CarregarTreeviewModalidades(int codigoTipoEmpresa)
        {           
            IList<DetalheDominio> lista = new List<DetalheDominio>();
            
            // A company type of 0, the blank combo entry, leaves the list empty, so the tree is
            // only cleared. Otherwise the list comes from the manager and is not filtered by this
            // argument.
            if (codigoTipoEmpresa != 0)
            {
                lista = _formularioDemonstracaoFinanceiraGerenciador.ListarTipoModalidade();
            }

            trvDemonstrativoModalidade.Nodes.Clear();

            for (int i = 0; i < lista.Count; i++)
            {
                trvDemonstrativoModalidade.Nodes.Add(
                    lista[i].Dominio.CodigoOpcao.ToString(), lista[i].DescricaoOpcaoDominio);

                if(i == 1)
                {
                    _codigoConsolidado = lista[i].Dominio.CodigoOpcao;
                }
                else
                {                    
                    _codigoIndividual = lista[i].Dominio.CodigoOpcao;
                }                
            }

            trvDemonstrativoModalidade.ExpandAll();
        }

        /// <summary>
        /// Returns a new List filled with the manager's modalities, so adding to or removing from
        /// it does not change the collection the manager returned.
        /// </summary>
        private List<DetalheDominio> ListarModalidade(short codigoTipoModalidade)
        {
            List<DetalheDominio> listaNode = new List<DetalheDominio>();
            listaNode.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarModalidade());
            return listaNode;
        }

        /// <summary>
        /// The combo error is cleared first. While loading, the handler only rebuilds the tree.
        /// Afterwards, a blank choice (code 0) throws CAMPO_NAO_PREENCHIDO, which the catch turns
        /// into a translated error on the combo. Choosing a type different from the manager's
        /// stored one can trigger a confirmation, and HouveAlteracao is set unless the user
        /// declines.
        /// </summary>
        private void cmbTipoEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ProvedorErro.SetError(cmbTipoEmpresa, string.Empty);

                if (!_estaCarregando)
                {
                    if (((DetalheDominio)cmbTipoEmpresa.SelectedItem).Dominio.CodigoOpcao == 0)
                    {
                        throw new Exception("CAMPO_NAO_PREENCHIDO");
                    }

                    //Se esta sendo carregada alguma informação dos tramites de dados, perguntar ao usuário se ele confirma a mudança do tipo de empresa
                    //e se confirmar limpar informações referentes a abrangencia e modalidade

                    if (_formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() !=
                        ((DetalheDominio)cmbTipoEmpresa.SelectedItem).Dominio.CodigoOpcao)
                    {
                        //Se o documento tenha sido carregado, tem que perguntar se ele deseja confirmar a exclusão dos 
                        //registros relacionados caso ele tenha alterado a informação de "Tipo de Empresa"
                        if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 &&
                            _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() != 0)
                        {
                            if (ExibirMensagens.PerguntaSimNao(
                                this, string.Empty,
                                LiteralTraduzida("DESEJA_EXCLUIR_OS_REGISTROS_RELACIONADOS_TIPO_EMPRESA").DescricaoCompletaLiteral, false) != DialogResult.Yes)
                            {
                                // When the user does not answer Yes, the combo goes back to the
                                // stored type and the tree check marks are restored from the saved
                                // entity.
                                SelecionarItemCombo(cmbTipoEmpresa,
                                                    _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa());

                                FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
                                formularioDemonstracaoFinanceira = _formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();

                                // Scans every child of every top-level node. A child is checked
                                // when its name equals the stored elaboration-criterion code or
                                // the stored statement code, and all other children are left
                                // unchanged.
                                for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                                {
                                    for (int j = 0; j < trvDemonstrativoModalidade.Nodes[i].Nodes.Count; j++)
                                    {
                                        if (trvDemonstrativoModalidade.Nodes[i].Nodes[j].Name ==
                                            formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao.ToString())
                                        {
                                            trvDemonstrativoModalidade.Nodes[i].Nodes[j].Checked = true;
                                        }
                                        else if (trvDemonstrativoModalidade.Nodes[i].Nodes[j].Name ==
                                            formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo.ToString())
                                        {
                                            trvDemonstrativoModalidade.Nodes[i].Nodes[j].Checked = true;
                                        }
                                    }
                                }
                                // Returning here skips AtribuirTipoEmpresa, the tree rebuild and
                                // HouveAlteracao, so a declined change leaves the form unmodified.
                                return;
                            }

                        }

                        // The manager takes the new type before the tree is rebuilt, so the next
                        // comparison above uses this value.
                        _formularioDemonstracaoFinanceiraGerenciador.AtribuirTipoEmpresa(
                            ((DetalheDominio)cmbTipoEmpresa.SelectedItem).Dominio.CodigoOpcao);

                        CarregarTreeviewModalidades(
                            ((DetalheDominio)cmbTipoEmpresa.SelectedItem).Dominio.CodigoOpcao);
                    }

                    HouveAlteracao = true;
                }
                else
                {
                    CarregarTreeviewModalidades(
                            ((DetalheDominio)cmbTipoEmpresa.SelectedItem).Dominio.CodigoOpcao);
                }
            }
            catch (Exception ex)
            {
                // The exception message doubles as the literal key for the translated text, and it
                // is also kept in _mensagemErro.
                _mensagemErro = ex.Message;
                ProvedorErro.SetError(cmbTipoEmpresa,
                    LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Modelagem de Acesso a Dados - Tratamento do dominio 74 - Tipo Empresa
        /// </summary>
        private void CarregarComboTipoEmpresa()
        {
            // A blank first item with code 0 lets the combo start empty, and it is the value the
            // SelectedIndexChanged handler rejects as unfilled.
            List<DetalheDominio> lista = new List<DetalheDominio>();
            DetalheDominio dominio = new DetalheDominio();
            dominio.DescricaoOpcaoDominio = string.Empty;
            dominio.Dominio.CodigoOpcao = 0;

            lista.Add(dominio);

            lista.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarTipoEmpresa());

            cmbTipoEmpresa.DataSource = lista;
            cmbTipoEmpresa.DisplayMember = "DescricaoOpcaoDominio";
            cmbTipoEmpresa.Enabled = true;
        }

        /// <summary>
        /// Sets the radio pair from the document's public-distribution indicator so exactly one
        /// button is checked.
        /// </summary>
        private void CarregarFormularioReferencia()
        {
            _formularioReferenciaGerenciador.RetornarIndicadorExistenciaRegistroDistribuicaoPublica();

            if (_formularioReferenciaGerenciador.RetornarIndicadorExistenciaRegistroDistribuicaoPublica())
            {
                rbtNao.Checked = false;
                rbtSim.Checked = true;
            }
            else
            {
                rbtNao.Checked = true;
                rbtSim.Checked = false;
            }
        }

        /// <summary>
        /// Evento chamado no carregamento do formulário 
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">EventArgs argumentos de eventos</param>
        private void FormularioDocumento_Shown(object sender, EventArgs e)
        {
            // Clears every loading flag raised in Load once the form is on screen. From here on,
            // grid and combo handlers treat changes as user edits.
            dgvMotivosReapresentacoes.EstaCarregando = false;
            _documentoGerenciador.CarregamentoInicial = false;
            _exerciciosSociaisGerenciador.CarregamentoInicial = false;
            _estaCarregando = false;
        }

        /// <summary>
        /// Evento chamado no ato da seleção de uma linha da grid 
        /// onde são inseridos os motivos de reapresentação
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">DataGridViewCellEventArgs argumentos de eventos</param>
        private void dgvMotivosReapresentacoes_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Evento chamado no ato da seleção de uma linha da grid 
        /// onde são inseridos os motivos de reapresentação
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">DataGridViewRowStateChangedEventArgs argumentos de eventos</param>
        private void dgvMotivosReapresentacoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Copies the selected row's protocol and description into the edit boxes and records
            // its index. It also switches to edit mode, so the next save updates this row instead
            // of adding one.
            DataGridView dtgrid = (DataGridView)sender;            
            txtProtocoloIpe.Text = dtgrid["ProtocoloIpe", e.Row.Index].Value.ToString();
            txtMotivoReapresentacao.Text = dtgrid["Descricao", e.Row.Index].Value.ToString();
            _linhaSelecionada = e.Row.Index;
            _novoItemMotivoReapresentacao = false;
        }

        /// <summary>
        /// Método responsável pelo evento ao clicar no botão salvar da grid
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">EventArgs argumentos de eventos</param>
        private void dgvMotivosReapresentacoes_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Marks the form as changed, outside of loading, before anything else is checked.
            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            // An empty description shows a message and nothing is saved.
            if (string.IsNullOrEmpty(txtMotivoReapresentacao.Text))
            {
                ExibirMensagens.Informacao(MdiParent, string.Empty,
                    LiteralTraduzida("INSIRA_MOTIVO_REAPRESENTACAO").DescricaoCompletaLiteral);
            }
            else
            {
                int linhaSelecionada = -1;
                int protocoloIpe = 0;

                // Igualar a "0" caso o campo protocolo IPE esteja em branco ou com algum erro ao inserir novo dado
                try
                {
                    // A blank, non-numeric or out-of-range protocol makes int.Parse throw. The
                    // exception is swallowed, so the protocol stays 0.
                    protocoloIpe = int.Parse(txtProtocoloIpe.Text);
                }
                catch (Exception)
                {
                }

                // In both branches, linhaSelecionada ends up holding the value passed first to
                // AtribuirMotivoReapresentacao. For a new item it is what
                // AdicionarMotivoReapresentacao returns; for an edit it is the edited item's
                // NumeroSequencialMotivoReapresentacao.
                if (_novoItemMotivoReapresentacao)
                {                 
                    linhaSelecionada = AdicionarMotivoReapresentacao(protocoloIpe, 
                                                        txtMotivoReapresentacao.Text);
                }
                else
                {
                    // In edit mode with no row selected (index -1), the reason is added as a new
                    // one instead.
                    if (_linhaSelecionada > -1)
                    {
                        linhaSelecionada = _linhaSelecionada;

                        try
                        {
                            // The protocol and description of the in-memory item at the selected
                            // index are updated in place.
                            _motivosReapresentacaoDocumento[linhaSelecionada].ProtocoloIpe = protocoloIpe;
                        }
                        catch (Exception)
                        {
                            _motivosReapresentacaoDocumento[linhaSelecionada].ProtocoloIpe = 0;
                        }
                        
                        _motivosReapresentacaoDocumento[linhaSelecionada].Descricao = txtMotivoReapresentacao.Text;
                        linhaSelecionada = _motivosReapresentacaoDocumento[linhaSelecionada].NumeroSequencialMotivoReapresentacao;
                    }
                    else
                    {
                        linhaSelecionada = AdicionarMotivoReapresentacao(protocoloIpe, 
                                                            txtMotivoReapresentacao.Text);
                    }
                }
                                
                // The language code passed is 1 when the configured language is "PT-BR" and 2 for
                // any other value.
                _documentoGerenciador.AtribuirMotivoReapresentacao(linhaSelecionada, 
                    protocoloIpe, txtMotivoReapresentacao.Text, 
                    (Idioma.IdiomaConfigurado == "PT-BR" ? 1 : 2));                
                // After adding a reason, the selection moves to the last row; after editing, it
                // stays on the edited row.
                if (_novoItemMotivoReapresentacao || _linhaSelecionada < 0)
                {
                    _linhaSelecionada = _motivosReapresentacaoDocumento.Count - 1;
                }
                
                if(!_estaCarregando)
                {
                    HouveAlteracao = true;
                }
                // Cleared so the next save edits the current row unless Incluir is pressed again.
                _novoItemMotivoReapresentacao = false; 
            }                                              

        }

        /// <summary>
        /// Método responsável pelo evento ao clicar no botão excluir da grid
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">EventArgs argumentos de eventos</param>
        private void dgvMotivosReapresentacoes_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Marks the form as changed, outside of loading, even when no row is selected.
            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            if (_linhaSelecionada > -1)
            {
                // The item removed is the grid's ObjetoExcluido, and the manager deletes it by its
                // NumeroSequencialMotivoReapresentacao.
                MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = (MotivoReapresentacaoDocumento)dgvMotivosReapresentacoes.ObjetoExcluido;

                _documentoGerenciador.RemoverMotivoReapresentacao(motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
            }

            // Runs whether or not anything was removed, so the selection and edit boxes are
            // reloaded from the grid's first item.
            CarregarPrimeiroItemGrid();
        }

        /// <summary>
        /// Método responsável pelo evento ao clicar no botão incluir da grid
        /// </summary>
        /// <param name="sender">object objeto o qual está sendo controlado pelo evento</param>
        /// <param name="e">EventArgs argumentos de eventos</param>
        private void dgvMotivosReapresentacoes_BotaoIncluirClick(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            // Switches to new-item mode and clears the edit boxes, so the next save click adds a
            // reason instead of editing the selected one.
            _novoItemMotivoReapresentacao = true;
            LimparCamposMotivos();
        }

        #endregion
        
        #endregion

    }
}
