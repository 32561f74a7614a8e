/*
 * Shows and edits one document's general data: an issuer category, a financial information type,
 * and start and end dates for three fiscal years. These are then inserted or updated through
 * DadosGeraisFreGerenciador. On Load the form copies the document selected in the FormularioMdi
 * parent, loads titles and tooltips keyed by each control's designer Tag, fills both combos from
 * domain lists, and then selects the stored values. Edits go through SignalsMudancaAlteracao,
 * which enables the save button, and HouveAlteracao reports that state. Saving rebuilds an entity
 * with RetornaObjetDoForm, which marks every invalid field through ProvedorErro and returns null
 * on any failure, while each date field is also checked when focus leaves it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulario responsalvel pela exibicao e edicao dos dados gerais do FRE.
    /// </summary>
    public partial class FormularioDadosGeraisFRE : FormularioBase, IFormulario
    {
        #region Atributos
        /// <summary>
        /// This is true when the loaded data held all three dates or after a successful insert, and
        /// it makes Salvar update instead of insert.
        /// </summary>
        bool _isParaAtualizarItem;
        /// <summary>
        /// Baseline for combo change detection. It is a fresh empty entity from PopulaObjetos until
        /// CarregaControles replaces it with the loaded entity, which may be null; when it is null,
        /// any combo selection counts as a change.
        /// </summary>
        private DadosGeraisFre _dadosGeraisFre;
        /// <summary>
        /// Set by SignalsMudancaAlteracao and read by VerificaHouveAlteracao and HouveAlteracao.
        /// </summary>
        private bool _houveAlteracao;
        /// <summary>
        /// Local copy of the document selected in the MDI parent, built by PopulaObjetos. Its
        /// sequential number keys every manager created in this form and its reference date feeds
        /// the cross-date check, so PopulaObjetos must run before any method that reads it.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// Used to list combo options, load the stored entity, insert and update. It is created in
        /// PopulaObjetos, so the combo fillers, CarregaControles and Salvar are only usable after
        /// that call.
        /// </summary>
        private DadosGeraisFreGerenciador _dadosGeraisFreGerenciador = null;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor Padrao
        /// </summary>
        public FormularioDadosGeraisFRE()
        {
            // Builds the controls and wires the Load, combo, date Leave and save Click handlers.
            // The data work happens in the Load handler, which reads MdiParent.
            InitializeComponent();
            _isParaAtualizarItem = false;
        }
        #endregion

        #region Eventos
        private void FormularioDadosGeraisFRE_Load(object sender, EventArgs e)
        {
            // Must run first, because it sets _documento and _dadosGeraisFreGerenciador, and every
            // following call reads one of them.
            PopulaObjetos();
            // Loads resources for the document type and versions and relabels the controls; it
            // reads _documento, hence its place after PopulaObjetos.
            ConfiguraControles();

            // The combos are filled before CarregaControles, because CarregaControles selects a
            // stored value by searching the items already present in each combo.
            PopulaComboCategoriaEmissor();
            PopulaComboInformacaoFinanceira();

            // Selects stored values and fills the date fields. It also replaces _dadosGeraisFre
            // with the loaded entity, or with null when nothing is returned.
            CarregaControles();
            // Selecting the stored values above signals changes; loading alone is no change.
            bttSalvar.Enabled = false;
        }

        private void OnComboCategoriaEmissorSelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to ComboBoxPadrao controls, as the
            // designer does for both combos.
            ComboBoxPadrao campo = (ComboBoxPadrao)sender;

            // Clears this combo's previous error first, so only a failure from the current
            // selection is shown.
            ProvedorErro.SetError(campo, string.Empty);
            try
            {

                // With a baseline entity, a selection counts as a change only when its code
                // differs from the stored one. Picking the stored code again does not disable the
                // button.
                if (_dadosGeraisFre != null)
                {
                    VerificaHouveAlteracaoCombo(cmbCategoriaEmissor, _dadosGeraisFre.CodigoCategoriaEmissor);
                }
                else
                {
                    // No stored entity exists, so any selection is a change.
                    SignalsMudancaAlteracao();
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                // Messages of ValorInvalidoExcecao are literal keys and are translated before
                // display; any other exception shows its raw message.
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }

        }

        /// <summary>
        /// Same change test as the category combo, compared against the stored financial
        /// information type code.
        /// </summary>
        private void OnComboInformacaoFinanceiraSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao campo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(campo, string.Empty);
            try
            {

                if (_dadosGeraisFre != null)
                {
                    VerificaHouveAlteracaoCombo(cmbInformacaoFinanceira, _dadosGeraisFre.CodigoTipoInformacaoFinanceira);
                }
                else
                {
                    SignalsMudancaAlteracao();
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// These text-change handlers treat any edit of a date field as a change, without comparing
        /// it with the stored dates.
        /// </summary>
        private void OnTextBoxDtIniUltimoExeTextChanged(object sender, EventArgs e)
        {
            SignalsMudancaAlteracao();
        }

        private void OnTextBoxDtTerminoUltimoExeTextChanged(object sender, EventArgs e)
        {
            SignalsMudancaAlteracao();
        }

        private void OnTextBoxDtIniPenultimoExeTextChanged(object sender, EventArgs e)
        {
            SignalsMudancaAlteracao();
        }

        private void OnTextBoxDtTerminoPenultimoExeTextChanged(object sender, EventArgs e)
        {
            SignalsMudancaAlteracao();
        }

        private void OnTextBoxDtIniAntePenultimoExeTextChanged(object sender, EventArgs e)
        {
            SignalsMudancaAlteracao();
        }

        private void OnTextBoxDtTerminoAntePenultimoExeTextChanged(object sender, EventArgs e)
        {
            SignalsMudancaAlteracao();
        }

        /// <summary>
        /// Delegates to Salvar, which catches and reports its own errors.
        /// </summary>
        private void OnSalvarClick(object sender, EventArgs e)
        {
            Salvar();
        }
        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Metodo utilizado para popular a combo de Categoria Emissor
        /// </summary>
        private void PopulaComboCategoriaEmissor()
        {
            try
            {
                // The list is fetched from the manager on every call. Clearing the items first
                // keeps a repeated call from duplicating entries.
                IList<DetalheDominio> detalheDominioLs = _dadosGeraisFreGerenciador.ListarCategoriaEmissor();
                cmbCategoriaEmissor.Items.Clear();

                for (int i = 0; i < detalheDominioLs.Count; i++)
                {
                    cmbCategoriaEmissor.Items.Add(detalheDominioLs[i]);
                }

                // Items are DetalheDominio objects. Elsewhere the form reads the code from
                // Dominio.CodigoOpcao on the selected item, not through ValueMember.
                cmbCategoriaEmissor.DisplayMember = "DescricaoOpcaoDominio";
                cmbCategoriaEmissor.ValueMember = "CodigoOpcao";
                // Starts with nothing selected, so an untouched combo fails the null check in
                // RetornaObjetDoForm until the user picks a value.
                cmbCategoriaEmissor.SelectedIndex = -1;


            }
            catch (Exception ex)
            {
                // A failure is reported in a message box with the exception message treated as a
                // literal key. The combo keeps whatever it held and loading continues.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }

        }

        /// <summary>
        /// Metodo utilizado para popular a combo de Informação Financeira
        /// </summary>
        private void PopulaComboInformacaoFinanceira()
        {
            try
            {
                // Same filling steps as the category combo, using the financial information domain
                // list.
                IList<DetalheDominio> detalheDominioLs = _dadosGeraisFreGerenciador.ListaInformacaoFinanceira();
                cmbInformacaoFinanceira.Items.Clear();

                for (int i = 0; i < detalheDominioLs.Count; i++)
                {
                    cmbInformacaoFinanceira.Items.Add(detalheDominioLs[i]);
                }

                cmbInformacaoFinanceira.DisplayMember = "DescricaoOpcaoDominio";
                cmbInformacaoFinanceira.ValueMember = "CodigoOpcao";
                cmbInformacaoFinanceira.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Metodo utilizado para montar o objeto que sera inserido no banco de dados
        /// </summary>
        /// <returns>Retorna o objeto montado</returns>
        private DadosGeraisFre RetornaObjetDoForm()
        {
            // Builds a fresh entity from the controls, or returns null if any field fails. Every
            // check runs instead of stopping at the first failure, so one pass marks all invalid
            // fields.
            DadosGeraisFre retorno = null;
            bool isOk = true;
            DetalheDominio detalheDominio = null;
            //Variaveis temporarias
            int indexUltimoExe = 1;
            // Keys 1, 2 and 3 tag the last, second-to-last and third-to-last years in the entity's
            // date list. SetaErroData uses its own codes 1 to 6, not these keys.
            int indexPenultimoExe = 2;
            int indexAntePenultimoExe = 3;
            int[] ordem = { indexUltimoExe, indexPenultimoExe, indexAntePenultimoExe };

            int i = 0;
            int numSequenciaInvalido = 0;

            // Manager for the cross-date check further down, built from the document's sequential
            // number.
            DatasExerciciosSociaisGerenciador datasExerciciosGerenciador = new DatasExerciciosSociaisGerenciador((int)_documento.NumeroSequencialDocumento);
            //Verifica se existe os 3 objetos na Lista de Datas dos Exercicios Sociais
            if (_dadosGeraisFre != null)
            {
                if (_dadosGeraisFre.LstDatasExerciciosSociais.Count == 3)
                {
                    foreach (int key in _dadosGeraisFre.LstDatasExerciciosSociais.Keys)
                    {
                        ordem[i] = key;
                        i++;
                    }
                }
            }
            retorno = new DadosGeraisFre();

            // The category code is read from the selected DetalheDominio. With no selection, the
            // combo is marked and focused and the result fails.
            if (cmbCategoriaEmissor.SelectedItem != null)
            {
                detalheDominio = (DetalheDominio)(cmbCategoriaEmissor.SelectedItem);
                retorno.CodigoCategoriaEmissor = Convert.ToInt32(detalheDominio.Dominio.CodigoOpcao);
                detalheDominio = null;
            }
            else
            {
                ProvedorErro.SetError(cmbCategoriaEmissor, LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral);
                // Each failing check moves focus in turn: category, financial type, then the date
                // fields from last year to third-to-last. The last failing control in that order
                // ends up focused.
                cmbCategoriaEmissor.Focus();
                isOk = false;
            }

            if (cmbInformacaoFinanceira.SelectedItem != null)
            {
                detalheDominio = (DetalheDominio)(cmbInformacaoFinanceira.SelectedItem);
                retorno.CodigoTipoInformacaoFinanceira = Convert.ToInt32(detalheDominio.Dominio.CodigoOpcao);
                detalheDominio = null;
            }
            else
            {
                ProvedorErro.SetError(cmbInformacaoFinanceira, LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral);
                cmbInformacaoFinanceira.Focus();
                isOk = false;
            }

            //Data inicio do ultimo exercicio
            if (ValidaData(mtxtDtIniUltimoExe))
            {
                //Data fim do ultimo exercicio
                if (ValidaData(mtxtDtTerminoUltimoExe))
                {
                    // The end date is validated only after its start date passed, and the pair is
                    // added only when both pass. The list can therefore hold fewer than three
                    // entries when the cross check runs. Both texts come from DataFormatoIdioma
                    // through Convert.ToDateTime.
                    retorno.LstDatasExerciciosSociais.Add(indexUltimoExe, new DatasExerciciosSociais(Convert.ToDateTime(mtxtDtIniUltimoExe.DataFormatoIdioma), Convert.ToDateTime(mtxtDtTerminoUltimoExe.DataFormatoIdioma)));
                }
                else
                {
                    isOk = false;
                }
            }
            else
            {
                // Start date invalid, so its end date is not validated in this pass and keeps any
                // mark it already had.
                isOk = false;
            }

            //Data inicio do penultimo exercicio
            if (ValidaData(mtxtDtIniPenultimoExe))
            {
                //Data fim do penultimo exercicio
                if (ValidaData(mtxtDtTerminoPenultimoExe))
                {
                    // The second-to-last year goes under key 2, with the same nested checks.
                    retorno.LstDatasExerciciosSociais.Add(indexPenultimoExe, new DatasExerciciosSociais(Convert.ToDateTime(mtxtDtIniPenultimoExe.DataFormatoIdioma), Convert.ToDateTime(mtxtDtTerminoPenultimoExe.DataFormatoIdioma)));
                }
                else
                {
                    isOk = false;
                }
            }
            else
            {
                isOk = false;
            }

            //Data inicio do antepenultimo exercicio
            if (ValidaData(mtxtDtIniAntePenultimoExe))
            {
                //Data fim do antepenultimo exercicio
                if (ValidaData(mtxtDtTerminoAntePenultimoExe))
                {
                    // The third-to-last year goes under key 3, with the same nested checks.
                    retorno.LstDatasExerciciosSociais.Add(indexAntePenultimoExe, new DatasExerciciosSociais(Convert.ToDateTime(mtxtDtIniAntePenultimoExe.DataFormatoIdioma), Convert.ToDateTime(mtxtDtTerminoAntePenultimoExe.DataFormatoIdioma)));
                }
                else
                {
                    isOk = false;
                }
            }
            else
            {
                isOk = false;
            }

            // The manager call sits left of && so it always runs, even after earlier failures, and
            // can still name a wrong date field; its result is then combined with isOk. It
            // receives only the pairs that passed field validation, together with the document's
            // reference date.
            isOk = datasExerciciosGerenciador.VerificaDatasExerciciosSociais(retorno.LstDatasExerciciosSociais
                                                                             , _documento.DataReferenciaDocumento
                                                                             , out numSequenciaInvalido) && isOk;
            //caso o metodo retorne um numero de datas diferente de zero (0), chama o metodo de setar a mensagem no componete
            if (numSequenciaInvalido != 0)
            {
                // A nonzero value names one of the six date fields, which SetaErroData marks. A
                // value of 0 leaves the field marks from ValidaData as they are.
                SetaErroData(numSequenciaInvalido);
            }

            if (!isOk)
            {
                // Any failure discards the whole entity. Callers treat null as nothing to save,
                // because the errors are already shown on the controls.
                retorno = null;
            }

            return retorno;
        }

        /// <summary>
        /// Seta a mensagem de erro de acordo com o campo de data validado
        /// </summary>
        /// <param name="numSequenciaInvalido">Codigo do campo de data invalido</param>
        private void SetaErroData(int numSequenciaInvalido)
        {
            // Codes follow field order. Odd numbers are start dates and even numbers end dates, in
            // pairs for the last, second-to-last and third-to-last years; for example, 4 marks the
            // end of the second-to-last year. Values outside 1 to 6 mark nothing and do not move
            // focus.
            switch (numSequenciaInvalido)
            {
                case 1:
                    ProvedorErro.SetError(mtxtDtIniUltimoExe, LiteralTraduzida("DATA_INVALIDA_INI_ULTIMO").DescricaoLiteral);
                    break;

                case 2:
                    ProvedorErro.SetError(mtxtDtTerminoUltimoExe, LiteralTraduzida("DATA_INVALIDA_FIM_ULTIMO").DescricaoLiteral);
                    break;

                case 3:
                    ProvedorErro.SetError(mtxtDtIniPenultimoExe, LiteralTraduzida("DATA_INVALIDA_INI_PENULTIMO").DescricaoLiteral);
                    break;

                case 4:
                    ProvedorErro.SetError(mtxtDtTerminoPenultimoExe, LiteralTraduzida("DATA_INVALIDA_FIM_PENULTIMO").DescricaoLiteral);
                    break;

                case 5:
                    ProvedorErro.SetError(mtxtDtIniAntePenultimoExe, LiteralTraduzida("DATA_INVALIDA_INI_ANTEPENULTIMO").DescricaoLiteral);
                    break;

                case 6:
                    ProvedorErro.SetError(mtxtDtTerminoAntePenultimoExe, LiteralTraduzida("DATA_INVALIDA_FIM_ANTEPENULTIMO").DescricaoLiteral);
                    break;
            }
        }

        /// <summary>
        /// Metodo utilizado para validar o campho de data do formulario
        /// </summary>
        /// <param name="controle">controle que sera validado</param>
        /// <returns>Retorna se o controle foi validado sem nenhum erro</returns>
        private bool ValidaData(MaskedTextBoxData controle)
        {
            // The only test here is whether controle.Validar throws. The date rules themselves
            // come from that call, and this method turns a throw into false plus an error mark.
            bool isOk = true;

            try
            {
                // The old mark is cleared before validating, so a field that now passes loses its
                // error.
                ProvedorErro.SetError(controle, string.Empty);
                controle.Validar(false, false);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                // Size and value exceptions carry literal keys that are translated. Any other
                // exception shows its message as is, and the specific catches come first so they
                // take precedence.
                ProvedorErro.SetError(controle, LiteralTraduzida(tie.Message).DescricaoLiteral);
                isOk = false;
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(vie.Message).DescricaoLiteral);
                isOk = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, ex.Message);
                isOk = false;
            }

            // Focus moves to the failing field. When several fail in one RetornaObjetDoForm pass,
            // the last one validated keeps it.
            if (!isOk) controle.Focus();

            return isOk;
        }

        /// <summary>
        /// Metodo utilizado para popular os objetos utilizados nesse form
        /// </summary>
        private void PopulaObjetos()
        {
            //Atribui a variavel global de documento o documento selecionado no controle de Arvore
            _documento = new Documento();
            // Casts MdiParent to FormularioMdi, so the form must be an MDI child of that type.
            // Only the reference date, sequential number and company registration number are
            // copied from the selected document.
            _documento.DataReferenciaDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.DataReferenciaDocumento;
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            // The document type and the two version numbers come from DocumentoGerenciador.
            // ConfiguraControles passes all three to ListarResources.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();

            //Atribui o objeto Gerenciador para a variavel global
            _dadosGeraisFreGerenciador = new DadosGeraisFreGerenciador((int)_documento.NumeroSequencialDocumento);
            // A fresh empty entity acts as the combo baseline until CarregaControles replaces it.
            _dadosGeraisFre = new DadosGeraisFre();

        }

        /// <summary>
        /// Metodo utilizado para configurar os controles do formulario de dados gerais
        /// </summary>
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            // Loads the resources for this document type and both versions before the per-control
            // lookups below.
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Each lookup key is built by Funcoes.RetornarTagCampo from the document type, the two
            // tree-view order codes read from the FormularioMdi type itself, and the control's
            // designer Tag, such as "3_2" for the start-date header. The short description becomes
            // the label text and the full description becomes its tooltip.
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDataInicioExercicio.Tag.ToString()));
            lblDataInicioExercicio.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataInicioExercicio, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDataTerminoExercicio.Tag.ToString()));
            lblDataTerminoExercicio.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataTerminoExercicio, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblUltimoExercicio.Tag.ToString()));
            lblUltimoExercicio.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblUltimoExercicio, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblPenultimoExercicio.Tag.ToString()));
            lblPenultimoExercicio.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPenultimoExercicio, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblAntePenultimoExercicio.Tag.ToString()));
            lblAntePenultimoExercicio.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblAntePenultimoExercicio, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblInformacaoFinanceira.Tag.ToString()));
            lblInformacaoFinanceira.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblInformacaoFinanceira, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblCategoriaEmissor.Tag.ToString()));
            lblCategoriaEmissor.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCategoriaEmissor, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                groupBox1.Tag.ToString()));
            // The group box gets a title but no tooltip.
            groupBox1.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            // The save button starts disabled. Load disables it again after CarregaControles,
            // since selecting stored values signals changes.
            bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Configura as datas quando apresentadas na tela
        /// </summary>
        /// <param name="data">sTRING DA DATA</param>
        private string ConfiguraData(string data)
        {
            DateTime dataConvertida;
            // The input comes from DateTime.ToString("u"), which ends in Z. AdjustToUniversal
            // keeps the parsed value in UTC instead of converting it to local time, so the clock
            // value written out is the one read back.
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dataConvertida);

            // A failed parse leaves MinValue, so both unparsable text and a stored MinValue show
            // as an empty field.
            if (dataConvertida == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                // Re-formats through the current culture and Funcoes.FormatarMascaraData so the
                // text fits the date mask.
                data = Funcoes.FormatarMascaraData(dataConvertida.ToString(Idioma.Cultura), Idioma.Cultura);
            }

            return data;
        }

        /// <summary>
        /// Carrega os controles do formulario na edicao
        /// </summary>
        private void CarregaControles()
        {
            // When the manager returns null, no control is filled, every date stays blank, both
            // combos stay unselected, and _dadosGeraisFre ends up null.
            DadosGeraisFre dadosGeraisFreRetornado = _dadosGeraisFreGerenciador.CarregarEntidade();
            int[] ordemArvore;
            int i = 0;

            if (dadosGeraisFreRetornado != null)
            {
                // Keys are copied in enumeration order, whatever their values. The first key fills
                // the last-year row, the second the second-to-last and the third the
                // third-to-last; for example, keys enumerated as 7, 8, 9 put entry 7 in the
                // last-year row.
                ordemArvore = new int[dadosGeraisFreRetornado.LstDatasExerciciosSociais.Count];
                //Atribui a array as keys da lista de datas de exercicios sociais contida nos dados gerais do fre
                foreach (int key in dadosGeraisFreRetornado.LstDatasExerciciosSociais.Keys)
                {
                    ordemArvore[i] = key;
                    i++;
                }

                //Carrega os combos do formulario
                if (dadosGeraisFreRetornado.CodigoCategoriaEmissor != 0)
                {
                    foreach (object categoriaEmissor in cmbCategoriaEmissor.Items)
                    {
                        if (((DetalheDominio)categoriaEmissor).Dominio.CodigoOpcao == dadosGeraisFreRetornado.CodigoCategoriaEmissor)
                        {
                            cmbCategoriaEmissor.SelectedItem = categoriaEmissor;
                            break;
                        }
                    }
                }

                // Same lookup for the financial type: a code of 0 is skipped, and the matching
                // item is selected by the loop.
                if (dadosGeraisFreRetornado.CodigoTipoInformacaoFinanceira != 0)
                {
                    cmbInformacaoFinanceira.SelectedValue = dadosGeraisFreRetornado.CodigoTipoInformacaoFinanceira;
                    foreach (object informacaoFinanceira in cmbInformacaoFinanceira.Items)
                    {
                        if (((DetalheDominio)informacaoFinanceira).Dominio.CodigoOpcao == dadosGeraisFreRetornado.CodigoTipoInformacaoFinanceira)
                        {
                            cmbInformacaoFinanceira.SelectedItem = informacaoFinanceira;
                            break;
                        }
                    }
                }

                //Caso exista os 3 objetos serao atualizados os itens do formulario
                if (dadosGeraisFreRetornado.LstDatasExerciciosSociais.Count == 3)
                {
                    _isParaAtualizarItem = true;
                }

                // Rows fill from the top, so with two stored entries the third-to-last row stays
                // blank and must be completed before saving passes.
                if (dadosGeraisFreRetornado.LstDatasExerciciosSociais.Count >= 1)
                {
                    mtxtDtIniUltimoExe.Text = ConfiguraData(dadosGeraisFreRetornado.LstDatasExerciciosSociais[ordemArvore[0]].DtInicioExercicio.ToString("u"));
                    mtxtDtTerminoUltimoExe.Text = ConfiguraData(dadosGeraisFreRetornado.LstDatasExerciciosSociais[ordemArvore[0]].DtFimExercicio.ToString("u"));
                }

                if (dadosGeraisFreRetornado.LstDatasExerciciosSociais.Count >= 2)
                {
                    mtxtDtIniPenultimoExe.Text = ConfiguraData(dadosGeraisFreRetornado.LstDatasExerciciosSociais[ordemArvore[1]].DtInicioExercicio.ToString("u"));
                    mtxtDtTerminoPenultimoExe.Text = ConfiguraData(dadosGeraisFreRetornado.LstDatasExerciciosSociais[ordemArvore[1]].DtFimExercicio.ToString("u"));
                }

                if (dadosGeraisFreRetornado.LstDatasExerciciosSociais.Count >= 3)
                {
                    mtxtDtIniAntePenultimoExe.Text = ConfiguraData(dadosGeraisFreRetornado.LstDatasExerciciosSociais[ordemArvore[2]].DtInicioExercicio.ToString("u"));
                    mtxtDtTerminoAntePenultimoExe.Text = ConfiguraData(dadosGeraisFreRetornado.LstDatasExerciciosSociais[ordemArvore[2]].DtFimExercicio.ToString("u"));
                }
            }

            // Assigned only after the selections above, so those selection events compared against
            // the empty baseline from PopulaObjetos. Later combo changes compare against the
            // loaded values.
            _dadosGeraisFre = dadosGeraisFreRetornado;
        }

        /// <summary>
        /// Metodo utilizado para habilitar o botao de salvar caso tenha ocorrido alguma mudanca no formulario
        /// </summary>
        private void VerificaHouveAlteracao()
        {
            // This method only ever enables the save button. Disabling it is left to Load,
            // ConfiguraControles and a successful save.
            if (_houveAlteracao)
            {
                bttSalvar.Enabled = true;
                // The flag is cleared as soon as the button is enabled. After any signal returns,
                // the field reads false again, and the pending change is kept in
                // bttSalvar.Enabled, which HouveAlteracao also reads.
                _houveAlteracao = false;
            }
        }

        /// <summary>
        /// Metodo utilizado para verificar se houve alteracao nas combos
        /// </summary>
        /// <param name="controle">controle combo</param>
        /// <param name="codigo">codigo da literal que esta salva no banco</param>
        private void VerificaHouveAlteracaoCombo(ComboBox controle, int codigo)
        {
            // A null selection, as at index -1, is never treated as a change.
            if (controle.SelectedItem != null)
            {
                // Example: with stored code 2, selecting 5 signals a change, while selecting 2
                // again signals nothing and does not undo an earlier enable.
                if (!(codigo == ((DetalheDominio)controle.SelectedItem).Dominio.CodigoOpcao))
                {
                    SignalsMudancaAlteracao();
                }
            }
        }

        /// <summary>
        /// Disparador da flag caso ocorrer alguma alteracao no formulario
        /// </summary>
        private void SignalsMudancaAlteracao()
        {
            // The flag is set and then consumed at once, so every signal leaves the save button
            // enabled.
            _houveAlteracao = true;
            VerificaHouveAlteracao();
        }
        #endregion

        #region Implementação da Interface IFormulario
        /// <summary>
        /// Metodo utilizado para salvar ou atualizar o objeto de dados gerais
        /// </summary>
        public void Salvar()
        {
            DadosGeraisFre retorno = null;
            try
            {
                // Validation failures return null after marking the fields, so nothing is saved
                // and no message box appears.
                retorno = RetornaObjetDoForm();

                if (retorno != null)
                {
                    //Verifica se deve atualizar ou inserir o item
                    if (_isParaAtualizarItem)
                    {
                        ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                        // This is the update path, chosen when the loaded data held exactly
                        // three dates or after a successful insert.
                        _dadosGeraisFreGerenciador.Atualizar(retorno);
                        // The success message and the disabling of the save button happen only
                        // when Atualizar returns without throwing. The button's state is what
                        // HouveAlteracao reports afterwards.
                        ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                        bttSalvar.Enabled = false;
                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                    }
                    else
                    {
                        ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                        // Insert path, taken when the loaded data had fewer than three dates or
                        // none at all.
                        _dadosGeraisFreGerenciador.Salvar(retorno);
                        // Later saves on this form instance update the data just inserted instead
                        // of inserting it again.
                        _isParaAtualizarItem = true;
                        ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                        bttSalvar.Enabled = false;
                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception message is treated as a literal key for translation. When the
                // manager call is what failed, the save button is still enabled, so the user can
                // retry.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(e.Message).DescricaoLiteral, e);
            }
        }

        /// <summary>
        /// Metodo utilizado para salvar ou atualizar o objeto de dados gerais
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Anything that still escapes Salvar is shown here, and the status strip controls
                // are switched back off.
                Salvar();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Metodo utilizado para excluir um objeto
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo utilizado para limpar os controles do formulario
        /// </summary>
        public void Limpar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo utilizado para validar o formulario
        /// </summary>
        public void Validar()
        {
            // Runs the full form check only for its side effects: invalid fields are marked and
            // focused, and the built entity is discarded.
            RetornaObjetDoForm();
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Propriedade que indica se ouve alteracao no form
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // After a successful save the button is disabled, so this reads false until the
                // next edit signals a change.
                return _houveAlteracao || bttSalvar.Enabled;
            }
        }
        #endregion

        #region Metodos de Validacao 

        /// <summary>
        /// Metodo utilizado para validar a data 
        /// </summary>
        /// <param name="sender">Objeto utilizado para pegar as propriedades do controle</param>
        /// <param name="e">Parametro Vazio do metodo de evento</param>
        private void mtxtDtIniUltimoExe_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData campo = (MaskedTextBoxData)sender;

            // Runs whenever focus leaves the field, independent of saving, so a bad date is
            // flagged as soon as the user moves on. The previous mark is cleared first.
            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                // A new manager is built for each check and dropped afterwards. Only the
                // exceptions its method throws affect the form.
                DatasExerciciosSociaisGerenciador ge = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // Passes campo.Text as typed, while RetornaObjetDoForm converts DataFormatoIdioma
                // instead.
                ge.AtribuirDataInicioUltimo(campo.Text);
            }
            catch (ValorInvalidoExcecao vie)
            {
                // Value and size exceptions carry literal keys and are translated; any other
                // exception shows its raw message.
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(tie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// Metodo utilizado para validar a data 
        /// </summary>
        /// <param name="sender">Objeto utilizado para pegar as propriedades do controle</param>
        /// <param name="e">Parametro Vazio do metodo de evento</param>
        private void mtxtDtIniPenultimoExe_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData campo = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                DatasExerciciosSociaisGerenciador ge = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // Same leave-time check, applied to the second-to-last year's start date.
                ge.AtribuirDataInicioPenultimo(campo.Text);
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(tie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// Metodo utilizado para validar a data 
        /// </summary>
        /// <param name="sender">Objeto utilizado para pegar as propriedades do controle</param>
        /// <param name="e">Parametro Vazio do metodo de evento</param>
        private void mtxtDtIniAntePenultimoExe_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData campo = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                DatasExerciciosSociaisGerenciador ge = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // Same leave-time check, applied to the third-to-last year's start date.
                ge.AtribuirDataInicioAntepenultimo(campo.Text);
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(tie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// Metodo utilizado para validar a data 
        /// </summary>
        /// <param name="sender">Objeto utilizado para pegar as propriedades do controle</param>
        /// <param name="e">Parametro Vazio do metodo de evento</param>
        private void mtxtDtTerminoUltimoExe_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData campo = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                DatasExerciciosSociaisGerenciador ge = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // Same leave-time check, applied to the last year's end date. It does not compare
                // that date with the start field; the cross-date rules are applied by
                // VerificaDatasExerciciosSociais during RetornaObjetDoForm.
                ge.AtribuirDataFimUltimo(campo.Text);
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(tie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// Metodo utilizado para validar a data 
        /// </summary>
        /// <param name="sender">Objeto utilizado para pegar as propriedades do controle</param>
        /// <param name="e">Parametro Vazio do metodo de evento</param>
        private void mtxtDtTerminoPenultimoExe_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData campo = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                DatasExerciciosSociaisGerenciador ge = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // Same leave-time check, applied to the second-to-last year's end date.
                ge.AtribuirDataFimPenultimo(campo.Text);
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(tie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        /// <summary>
        /// Metodo utilizado para validar a data 
        /// </summary>
        /// <param name="sender">Objeto utilizado para pegar as propriedades do controle</param>
        /// <param name="e">Parametro Vazio do metodo de evento</param>
        private void mtxtDtTerminoAntePenultimoExe_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData campo = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                DatasExerciciosSociaisGerenciador ge = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // Same leave-time check, applied to the third-to-last year's end date.
                ge.AtribuirDataFimAntepenultimo(campo.Text);
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(tie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
            }
        }

        #endregion
    }
}
