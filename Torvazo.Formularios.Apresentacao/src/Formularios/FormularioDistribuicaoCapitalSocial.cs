/*
 * Loads, edits and saves the capital distribution record of the document selected in the MDI
 * parent: shareholder counts, last assembly date, outstanding share quantities and percentages,
 * and a grid of per-class share entries. Load runs CarregarTelaInicio, which builds a
 * DistribuicaoCapitalSocialGerenciador for the document, resets the fields, applies translated
 * titles, reads the stored record and fills the grid. Each field's Validated handler checks the
 * text through the manager and compares it with the loaded record to set _houveAlteracao and
 * enable the save button. Grid rows are added or removed in the manager's current list. The save
 * button then builds an entity from the fields, hands it to the manager and reloads the whole
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Espelhos;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDistribuicaoCapitalSocial : FormularioBase, IFormulario
    {
        #region VARIAVEIS
        /// <summary>
        /// Built again on every CarregarTelaInicio, including after each successful save. All
        /// reads, validations and grid staging go through this one instance, so the grid and its
        /// row indices reflect this instance's current list.
        /// </summary>
        private DistribuicaoCapitalSocialGerenciador _distribuicaoCapitalSocialGerenciador;
        /// <summary>
        /// The record returned by Selecionar(true), or null when nothing is stored. When it is
        /// null, every Validated handler counts any value as a change.
        /// </summary>
        private DistribuicaoCapitalSocial _distribuicaoCapitalSocial;
        /// <summary>
        /// True only when Selecionar returned no record. SalvarInformacoes receives it alongside
        /// the entity built from the screen.
        /// </summary>
        private bool _inclusao;
        /// <summary>
        /// Set by the field handlers and by grid include, exclude and save. Salvar does nothing
        /// while it is false. CarregarTelaInicio resets it, and HouveAlteracao exposes it to
        /// callers.
        /// </summary>
        private bool _houveAlteracao;
        /// <summary>
        /// True from construction until Shown. Only mtxtQuantidadeAcionistasPessoaFisica_Validated
        /// checks it; the other handlers run during loading as well.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Grid entry currently being edited, used as the reference in the class-field change
        /// checks. Null after the include button is pressed, so any value typed then counts as
        /// different.
        /// </summary>
        private ClasseAcoes _classeAcoes;
        #endregion

        #region FORMULARIO
        public FormularioDistribuicaoCapitalSocial()
        {
            InitializeComponent();
            // Subscribes to language changes so labels are retranslated while the form is open;
            // the designer's Dispose removes this same handler.
            LiteralGerenciador.IdiomaAlterado += new Gerenciador.LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
            this._loading = true;
        }

        private void FormularioDistribuicaoCapitalSocial_Load(object sender, EventArgs e)
        {
            // Marks the grid as loading for the whole initial fill; Shown clears the flag once the
            // form is visible.
            dgvClasseAcao.EstaCarregando = true;
            CarregarTelaInicio();
        }

        private void FormularioDistribuicaoCapitalSocial_Shown(object sender, EventArgs e)
        {
            dgvClasseAcao.EstaCarregando = false;
            // From here on, the first field's Validated handler tracks changes like the others do.
            _loading = false;
            mtxtQuantidadeAcionistasPessoaFisica.Select();
        }

        #endregion

        #region LITERAIS
        //Evento de alteração de idioma, que chama o método para troca dos rótulos/mensagens da tela
        private void LiteralGerenciador_IdiomaAlterado()
        {
            // Reapplies every translated title and rebinds the class combo in the newly selected
            // language.
            ConfigurarApresentacao();
        }

        /// <summary>
        /// Configura os títulos, caso o idioma selecionado na toolbar seja diferente
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Titles are looked up by document type, literal version, group/frame/field version
            // and configured language. Each AtualizarLiteral call below replaces one control's
            // text from that list. The grid column headers are not refreshed here, because
            // ConfigurarGrid copies label text only when it runs.
            var grupoQuadroTituloGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> gruposTitulo = grupoQuadroTituloGerenciador.ListarResources(documento.CodigoTipoDocumento, (int)documento.VersaoLiteral.NumeroVersaoLiteral, documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            AtualizarLiteral(lblQuantidadeAcionistasPessoaFisica, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeAcionistasPessoaJuridica, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeInvestidoresInstitucionais, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataComposicaoCapitalSocial, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(grpAcoesCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeAcoesOrdinariasCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPercentualAcoesOrdinariasCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeAcoesPreferenciaisCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPercentualAcoesPreferenciaisCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeTotalAcoesCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPercentualTotalAcoesCirculacao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(grpProClasseAcoes, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblClasseAcao, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeAcoes, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPercentualAcoes, true, gruposTitulo, documento.CodigoTipoDocumento);
            AtualizarLiteral(bttSalvar, true, gruposTitulo, documento.CodigoTipoDocumento);

            // This label has an empty Tag in the designer, so its text is set directly from a
            // named literal rather than through AtualizarLiteral.
            lblAcoesEmCirculacaoDescritivo.Text = LiteralTraduzida("ACOES_EM_CIRCULACAO_CORRESPONDENTE_MANTIDO_EM_TESOURARIA").DescricaoLiteral;
            // The scale text is computed once from the document's sequential number and copied to
            // the other six scale labels, so all seven quantity fields always show the same scale.
            lblEscalaQuantidadeAcionistasPessoaFisica.Text = EscalaQuantidade(documento.NumeroSequencialDocumento);
            lblEscalaQuantidadeAcionistasPessoaJuridica.Text = lblEscalaQuantidadeAcionistasPessoaFisica.Text;
            lblEscalaQuantidadeAcoes.Text = lblEscalaQuantidadeAcionistasPessoaFisica.Text;
            lblEscalaQuantidadeAcoesOrdinariasCirculacao.Text = lblEscalaQuantidadeAcionistasPessoaFisica.Text;
            lblEscalaQuantidadeAcoesPreferenciaisCirculacao.Text = lblEscalaQuantidadeAcionistasPessoaFisica.Text;
            lblEscalaQuantidadeInvestidoresInstitucionais.Text = lblEscalaQuantidadeAcionistasPessoaFisica.Text;
            lblEscalaQuantidadeTotalAcoesCirculacao.Text = lblEscalaQuantidadeAcionistasPessoaFisica.Text;

            // The combo items are DetalheDominio objects. No ValueMember is set, so SelectedValue
            // returns the item itself; ObterClasseAcoesTela relies on that when it casts
            // SelectedValue to DetalheDominio.
            IList<DetalheDominio> detalhesDominio = _distribuicaoCapitalSocialGerenciador.ListarClasseAcao();
            cboClasseAcao.DataSource = detalhesDominio;
            cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
        }
        #endregion

        #region MÉTODAS DE VALIDAÇÃO
        /// <summary>
        /// Overload for TextBoxValor, used by the per-class quantity field. The error is cleared
        /// first so a fixed value removes an earlier error. A ValorInvalidoExcecao message is
        /// treated as a literal key and translated; any other message is shown as is.
        /// </summary>
        private void ValidarTextBoxNumerico(TextBoxValor mtxt)
        {
            ProvedorErro.SetError(mtxt, string.Empty);
            try
            {
                _distribuicaoCapitalSocialGerenciador.ValidarValoresQuantidade(mtxt.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, ex.Message);
            }
        }

        /// <summary>
        /// Same check as the TextBoxValor overload, for the TextBoxNumerico quantity fields, which
        /// are a different control type.
        /// </summary>
        private void ValidarTextBoxNumerico(TextBoxNumerico mtxt)
        {
            ProvedorErro.SetError(mtxt, string.Empty);
            try
            {
                _distribuicaoCapitalSocialGerenciador.ValidarValoresQuantidade(mtxt.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, ex.Message);
            }
        }

        /// <summary>
        /// Percentage fields go through ValidarValoresPercentuais instead. The error-clearing and
        /// message rules match the quantity overloads.
        /// </summary>
        private void ValidarTextBoxValor(TextBoxValor mtxt)
        {
            ProvedorErro.SetError(mtxt, string.Empty);
            try
            {
                _distribuicaoCapitalSocialGerenciador.ValidarValoresPercentuais(mtxt.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, ex.Message);
            }
        }

        private void ValidarTextBoxData(MaskedTextBoxData mtxt)
        {
            ProvedorErro.SetError(mtxt, string.Empty);

            try
            {
                // The control's own check runs before the manager's date rule. Whichever one
                // throws first stops the other, and its message is translated as a literal key.
                mtxt.Validar(true, false);
                _distribuicaoCapitalSocialGerenciador.ValidarData(mtxt.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        #endregion

        #region MÉTODOS PRIVADOS
        /// <summary>
        /// Read on every access from the MDI parent's selected document, so the form only works
        /// once MdiParent is a FormularioMdi. Each reload therefore picks up whichever document is
        /// selected at that moment.
        /// </summary>
        private Entidades.Documento documento
        {
            get { return ((FormularioMdi)MdiParent).DocumentoSelecionado; }
        }

        private void ConfigurarGrid()
        {
            // An empty typed list is bound first so the grid has columns named after
            // ClasseAcaoEspelho's properties before visibility, headers and alignment are applied
            // to them.
            dgvClasseAcao.DataGridDataSource = new System.ComponentModel.BindingList<ClasseAcaoEspelho>();
            
            Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
            Dictionary<string, string> nomeColunas = new Dictionary<string, string>();

            visibilidadeColunas.Add("Documento", false);
            visibilidadeColunas.Add("ClasseAcao", false);

            visibilidadeColunas.Add("DescricaoClasseAcao", true);
            // Header texts come from the labels, which CarregarTelaInicio has already translated
            // by calling ConfigurarApresentacao before this runs.
            nomeColunas.Add("DescricaoClasseAcao", lblClasseAcao.Text);

            visibilidadeColunas.Add("PercentualAcoes", true);
            nomeColunas.Add("PercentualAcoes", lblPercentualAcoes.Text);

            visibilidadeColunas.Add("QuantidadeAcoes", true);
            nomeColunas.Add("QuantidadeAcoes", lblQuantidadeAcoes.Text);

            dgvClasseAcao.AjustarVisibilidadeColunas(visibilidadeColunas);
            dgvClasseAcao.NomearColunas(nomeColunas);

            // The column lookups by name only succeed while ClasseAcaoEspelho keeps these property
            // names.
            dgvClasseAcao.DataGridView.Columns["PercentualAcoes"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvClasseAcao.DataGridView.Columns["QuantidadeAcoes"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void ObtemDadosDistribuicao()
        {
            // The grid columns are configured before the record is read, so the grid is usable
            // even when no record exists.
            ConfigurarGrid();

            _distribuicaoCapitalSocial = _distribuicaoCapitalSocialGerenciador.Selecionar(true);

            if (_distribuicaoCapitalSocial != null)
            {
                this.PopularCampos(_distribuicaoCapitalSocial);
                _inclusao = false;

                // The grid is filled here only when a class list is present; CarregarTelaInicio
                // calls ObterGrid again afterwards in every case.
                if (_distribuicaoCapitalSocial.LsClasseAcoes != null)
                {
                    this.ObterGrid();
                }
            }
            else
            {
                // No stored record, so the next save is passed true as the insert flag.
                _inclusao = true;
            }
        }

        /// <summary>
        /// Método responsável por popular os campos com as informações oriundas da base de dados
        /// </summary>
        /// <param name="distribuicaoCapitalSocial"></param>
        private void PopularCampos(Entidades.DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            if (distribuicaoCapitalSocial != null)
            {
                mtxtQuantidadeAcionistasPessoaFisica.Text = distribuicaoCapitalSocial.QuantidadeAcionistasPessoaFisica.ToString();
                mtxtQuantidadeAcionistasPessoaJuridica.Text = distribuicaoCapitalSocial.QuantidadeAcionistasPessoaJuridica.ToString();
                mtxtQuantidadeInvestidoresInstitucionais.Text = distribuicaoCapitalSocial.QuantidadeInvestidoresInstitucionais.ToString();
                // DateTime.MinValue stands for "no assembly date" and leaves the masked field
                // empty. The date handler parses an empty mask back to MinValue, so an unset date
                // does not register as a change.
                if (distribuicaoCapitalSocial.UltimaAssembleia != DateTime.MinValue)
                {
                    mtxtDataComposicaoCapitalSocial.Text = distribuicaoCapitalSocial.UltimaAssembleia.ToString("dd/MM/yyyy");
                }
                else
                {
                    mtxtDataComposicaoCapitalSocial.Text = string.Empty;
                }
                mtxtQuantidadeAcoesOrdinariasCirculacao.Text = distribuicaoCapitalSocial.QuantidadeAcoesOrdinarias.ToString();
                // Percentages are shown with six decimals to match the controls' CasasDecimais of
                // 6, using the current culture's separator. For example, 12.5 becomes 12.500000,
                // or 12,500000 in a culture with a decimal comma.
                mtxtPercentualAcoesOrdinariasCirculacao.Text = string.Format("{0:F6}", distribuicaoCapitalSocial.PercentualAcoesOrdinarias);
                mtxtQuantidadeAcoesPreferenciaisCirculacao.Text = distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais.ToString();
                mtxtPercentualAcoesPreferenciaisCirculacao.Text = string.Format("{0:F6}", distribuicaoCapitalSocial.PercentualAcoesPreferenciais);
                mtxtQuantidadeTotalAcoesCirculacao.Text = distribuicaoCapitalSocial.QuantidadeTotalAcoes.ToString();
                mtxtPercentualTotalAcoesCirculacao.Text = string.Format("{0:F6}", distribuicaoCapitalSocial.PercentualTotalAcoes);
            }
        }

        private void PopularCamposGrid(ClasseAcoes classeAcoes)
        {
            // The two-argument SelecionarItemCombo selects the combo entry for the entry's class
            // code before the quantity and percentage are written.
            SelecionarItemCombo(cboClasseAcao, classeAcoes.ClasseAcao);
            mtxtPercentualAcoes.Text = string.Format("{0:F6}", classeAcoes.PercentualAcoes);
            mtxtQuantidadeAcoes.Text = classeAcoes.QuantidadeAcoes.ToString();
        }

        /// <summary>
        /// Limpa os campos de toda a tela.
        /// </summary>
        private void LimparCampos()
        {
            // Quantities are reset to "0" and percentages to zero with six decimals, so a document
            // without a stored record shows zeros instead of blanks.
            mtxtQuantidadeAcionistasPessoaFisica.Text = "0";
            mtxtQuantidadeAcionistasPessoaJuridica.Text = "0";
            mtxtQuantidadeInvestidoresInstitucionais.Text = "0";
            mtxtDataComposicaoCapitalSocial.Text = string.Empty;
            mtxtQuantidadeAcoesOrdinariasCirculacao.Text = "0";
            mtxtPercentualAcoesOrdinariasCirculacao.Text = Convert.ToDouble(0).ToString("0.000000");
            mtxtQuantidadeAcoesPreferenciaisCirculacao.Text = "0";
            mtxtPercentualAcoesPreferenciaisCirculacao.Text = Convert.ToDouble(0).ToString("0.000000");
            mtxtQuantidadeTotalAcoesCirculacao.Text = "0";
            mtxtPercentualTotalAcoesCirculacao.Text = Convert.ToDouble(0).ToString("0.000000");

            LimparCamposClasseAcoes();
        }

        private void LimparCamposClasseAcoes()
        {
            mtxtQuantidadeAcoes.Text = "0";
            // Only the per-class input fields are reset; the grid rows and _classeAcoes are left
            // as they are.
            mtxtPercentualAcoes.Text = Convert.ToDouble(0).ToString("0.000000");
        }

        /// <summary>
        /// Obtém a lista de classes de ações e adiciona na grid
        /// </summary>
        private void ObterGrid()
        {
            // The binding list is rebuilt from the manager's current list on every call, so grid
            // row i is always list entry i. ObterClasseAcoesGrid, the row-selected handler and the
            // exclude handler all index by that rule.
            IList<ClasseAcoes> caList = _distribuicaoCapitalSocialGerenciador.ListarValoresCorrentes();
            System.ComponentModel.BindingList<ClasseAcaoEspelho> dataSource = new System.ComponentModel.BindingList<ClasseAcaoEspelho>();

            foreach (var cA in caList)
            {
                ClasseAcaoEspelho espelho = new ClasseAcaoEspelho();
                espelho.Documento = cA.Documento;
                espelho.ClasseAcao = cA.ClasseAcao;
                // Quantities are displayed with group separators. For example, 1234567 becomes
                // 1,234,567 in a culture that groups with commas.
                espelho.QuantidadeAcoes = cA.QuantidadeAcoes.ToString("#,##0");
                espelho.PercentualAcoes = string.Format("{0:F6}", cA.PercentualAcoes);
                // Each row's description is resolved through the manager from its class code.
                espelho.DescricaoClasseAcao = _distribuicaoCapitalSocialGerenciador.ObterDescricaoClasseAcao(cA.ClasseAcao);
                dataSource.Add(espelho);
            }

            dgvClasseAcao.DataGridDataSource = dataSource;
        }

        /// <summary>
        /// Obtém o objeto da tela
        /// </summary>
        /// <returns></returns>
        private DistribuicaoCapitalSocial ObterDistribuicaoCapitalSocialTela()
        {
            // Empty fields are skipped and leave the entity's default values. Quantity text has
            // "." removed before Convert.ToInt64, so 1.234.567 becomes 1234567. Text that is still
            // not numeric throws, and bttSalvar_Click reports the exception as an error.
            DistribuicaoCapitalSocial distribuicaoCapitalSocial = new DistribuicaoCapitalSocial();
            distribuicaoCapitalSocial.Documento = documento;

            if (!string.IsNullOrEmpty(mtxtQuantidadeAcionistasPessoaFisica.Text))
                distribuicaoCapitalSocial.QuantidadeAcionistasPessoaFisica = Convert.ToInt64(mtxtQuantidadeAcionistasPessoaFisica.Text.Replace(".", ""));
            if (!string.IsNullOrEmpty(mtxtQuantidadeAcionistasPessoaJuridica.Text))
                distribuicaoCapitalSocial.QuantidadeAcionistasPessoaJuridica = Convert.ToInt64(mtxtQuantidadeAcionistasPessoaJuridica.Text.Replace(".", ""));
            if (!string.IsNullOrEmpty(mtxtQuantidadeInvestidoresInstitucionais.Text))
                distribuicaoCapitalSocial.QuantidadeInvestidoresInstitucionais = Convert.ToInt64(mtxtQuantidadeInvestidoresInstitucionais.Text.Replace(".", ""));

            // Mask literals and placeholders are stripped only to test for emptiness. An untouched
            // mask like "  /  /" leaves nothing behind, so the date is not set. Otherwise the full
            // text is parsed by Convert.ToDateTime in the current culture.
            string data = mtxtDataComposicaoCapitalSocial.Text.Replace("/", "").Replace("_", "").Trim();
            if (!string.IsNullOrEmpty(data))
            {
                distribuicaoCapitalSocial.UltimaAssembleia = Convert.ToDateTime(mtxtDataComposicaoCapitalSocial.Text.Replace(".", ""));
            }

            if (!string.IsNullOrEmpty(mtxtQuantidadeAcoesOrdinariasCirculacao.Text))
                distribuicaoCapitalSocial.QuantidadeAcoesOrdinarias = Convert.ToInt64(mtxtQuantidadeAcoesOrdinariasCirculacao.Text.Replace(".", ""));
            // Percentages are converted without removing ".", so they are read as plain numbers in
            // the current culture.
            if (!string.IsNullOrEmpty(mtxtPercentualAcoesOrdinariasCirculacao.Text))
                distribuicaoCapitalSocial.PercentualAcoesOrdinarias = Convert.ToDouble(mtxtPercentualAcoesOrdinariasCirculacao.Text);
            if (!string.IsNullOrEmpty(mtxtQuantidadeAcoesPreferenciaisCirculacao.Text))
                distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais = Convert.ToInt64(mtxtQuantidadeAcoesPreferenciaisCirculacao.Text.Replace(".", ""));
            if (!string.IsNullOrEmpty(mtxtPercentualAcoesPreferenciaisCirculacao.Text))
                distribuicaoCapitalSocial.PercentualAcoesPreferenciais = Convert.ToDouble(mtxtPercentualAcoesPreferenciaisCirculacao.Text);
            if (!string.IsNullOrEmpty(mtxtQuantidadeTotalAcoesCirculacao.Text))
                distribuicaoCapitalSocial.QuantidadeTotalAcoes = Convert.ToInt64(mtxtQuantidadeTotalAcoesCirculacao.Text.Replace(".", ""));
            if (!string.IsNullOrEmpty(mtxtPercentualTotalAcoesCirculacao.Text))
                distribuicaoCapitalSocial.PercentualTotalAcoes = Convert.ToDouble(mtxtPercentualTotalAcoesCirculacao.Text);

            return distribuicaoCapitalSocial;
        }

        private void CarregarTelaInicio()
        {
            // The manager is created first because ConfigurarApresentacao needs it to list the
            // share classes.
            _distribuicaoCapitalSocialGerenciador = new DistribuicaoCapitalSocialGerenciador(documento, true);
            _houveAlteracao = false;

            // Clearing comes before loading, so fields with no stored value show zeros instead of
            // the previous document's data.
            LimparCampos();

            ConfigurarApresentacao();

            // This must follow ConfigurarApresentacao, because ConfigurarGrid copies the already
            // translated label texts into the grid headers.
            ObtemDadosDistribuicao();

            ObterGrid();

            // Fills the per-class fields from the grid when a row is selected, or blanks them
            // otherwise.
            PopularCamposGridSelecionado();

            // Sets the same button state that is restored after a grid row is saved or the last
            // row is removed.
            dgvClasseAcao.AjustarVisibilidadeBotoes(false, true, true);

            // Applied last, so the delivery-protocol check sees every field already filled.
            DesabilitarCamposDocumentoEntregue(documento.ProtocoloEntrega);
        }

        private void SelecionarItemCombo(ClasseAcoes classeAcoes)
        {
            // Matches an entry of the loaded record by document sequential number and class code.
            // The loaded record and its LsClasseAcoes must be non-null, because a List cannot be
            // built from a null collection.
            ClasseAcoes ca = new List<ClasseAcoes>(_distribuicaoCapitalSocial.LsClasseAcoes).Find(iClasseAcoes => iClasseAcoes.Documento.NumeroSequencialDocumento == classeAcoes.Documento.NumeroSequencialDocumento && iClasseAcoes.ClasseAcao == classeAcoes.ClasseAcao);

            if (ca != null)
            {
                int index = -1;
                // Linear search of the combo items for the matching domain code. If none matches,
                // the current selection is left unchanged.
                for (int i = 0; i < cboClasseAcao.Items.Count; i++)
                {
                    DetalheDominio dd = (DetalheDominio)cboClasseAcao.Items[i];
                    if (dd.Dominio.CodigoOpcao == ca.ClasseAcao)
                    {
                        index = i;
                        break;
                    }
                }
                if (index >= 0) cboClasseAcao.SelectedIndex = index;
            }
        }

        private void PopularCamposGridSelecionado()
        {
            if (dgvClasseAcao.LinhaSelecionada != -1)
            {
                // Uses entry 0 of the manager's current list to fill the class fields.
                ClasseAcoes ca = this.ObterClasseAcoesGrid(0);
                this.PopularCamposGrid(ca);
            }
            else
            {
                // The fields are left empty here, not "0" as LimparCamposClasseAcoes would set
                // them.
                mtxtQuantidadeAcoes.Text = string.Empty;
                mtxtPercentualAcoes.Text = string.Empty;
            }
        }

        private ClasseAcoes ObterClasseAcoesGrid(int indice)
        {
            // Reads straight from the manager's current list, so the index must follow the row
            // order ObterGrid builds.
            return _distribuicaoCapitalSocialGerenciador.ListarValoresCorrentes()[indice];
        }

        private void SelecionarItemGrid(ClasseAcoes classeAcoes)
        {
            // Finds the entry's position through the manager, selects that grid row and records
            // the entry as the reference for change checks.
            int i = _distribuicaoCapitalSocialGerenciador.ObterIndiceClasseAcoes(classeAcoes);
            dgvClasseAcao.SelecionarItem(i);
            _classeAcoes = classeAcoes;
        }

        private ClasseAcoes ObterClasseAcoesTela()
        {
            ClasseAcoes classeAcoes = new ClasseAcoes();
            classeAcoes.Documento = documento;
            // This throws if the combo has no selection, because SelectedValue is then null.
            // dgvClasseAcao_BotaoSalvarClick catches it and shows the error.
            classeAcoes.ClasseAcao = ((DetalheDominio)cboClasseAcao.SelectedValue).Dominio.CodigoOpcao;
            double valor = 0;

            // When parsing fails, TryParse sets the value to 0, so non-numeric text is stored as
            // zero. The quantity is kept as a double, like the percentage.
            double.TryParse(mtxtPercentualAcoes.Text, out valor);
            classeAcoes.PercentualAcoes = valor;

            valor = 0;
            double.TryParse(mtxtQuantidadeAcoes.Text, out valor);
            classeAcoes.QuantidadeAcoes = valor;

            return classeAcoes;
        }
        #endregion

        #region EVENTOS TEXTBOX
        private void mtxtQuantidadeAcionistasPessoaFisica_Validated(object sender, EventArgs e)
        {
            // The only handler skipped while loading, so focus moves during load do not mark the
            // form as changed through this field.
            if (!_loading)
            {
                TextBoxNumerico mtxt = (TextBoxNumerico)sender;
                // A validation error does not stop the change check below; the field can show an
                // error and still enable saving.
                this.ValidarTextBoxNumerico(mtxt);

                double valorComparacao = 0;
                double.TryParse(mtxt.Text, out valorComparacao);
                // If the text does not parse, it counts as 0, so an unparsable field only marks a
                // change when the stored value is non-zero. With no loaded record, every
                // validation counts as a change.
                if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.QuantidadeAcionistasPessoaFisica != valorComparacao)
                {
                    _houveAlteracao = true;
                    bttSalvar.Enabled = true;
                }
            }
        }

        private void mtxtQuantidadeAcionistasPessoaJuridica_Validated(object sender, EventArgs e)
        {
            // Same validate-then-compare pattern as the first field, without the loading guard.
            TextBoxNumerico mtxt = (TextBoxNumerico)sender;
            this.ValidarTextBoxNumerico(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.QuantidadeAcionistasPessoaJuridica != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtQuantidadeInvestidoresInstitucionais_Validated(object sender, EventArgs e)
        {
            // Compared with the loaded record's institutional-investor count; a parse failure
            // counts as 0.
            TextBoxNumerico mtxt = (TextBoxNumerico)sender;
            this.ValidarTextBoxNumerico(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.QuantidadeInvestidoresInstitucionais != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtDataComposicaoCapitalSocial_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
            this.ValidarTextBoxData(mtxt);

            // The untouched mask "  /  /" is reduced to an empty string so TryParse fails and
            // yields MinValue. That matches the MinValue stored for a missing date, so leaving the
            // field empty on a dateless record is no change.
            string data = mtxt.Text;
            if (data == "  /  /")
                data = data.Replace("/", "").Trim();

            DateTime valorComparacao = DateTime.MinValue;
            DateTime.TryParse(data, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.UltimaAssembleia != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtQuantidadeAcoesOrdinariasCirculacao_Validated(object sender, EventArgs e)
        {
            TextBoxNumerico mtxt = (TextBoxNumerico)sender;
            // Compared with the stored ordinary-share quantity; the check does not depend on
            // whether validation found an error.
            this.ValidarTextBoxNumerico(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.QuantidadeAcoesOrdinarias != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtPercentualAcoesOrdinariasCirculacao_Validated(object sender, EventArgs e)
        {
            TextBoxValor mtxt = (TextBoxValor)sender;
            // The check is exact double equality against the stored value, while the field shows
            // only six decimals. For example, a stored 33.3333333 shown as 33.333333 parses back
            // to a different number and marks a change.
            this.ValidarTextBoxValor(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.PercentualAcoesOrdinarias != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtQuantidadeAcoesPreferenciaisCirculacao_Validated(object sender, EventArgs e)
        {
            TextBoxNumerico mtxt = (TextBoxNumerico)sender;
            // Compared with the stored preferred-share quantity.
            this.ValidarTextBoxNumerico(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtPercentualAcoesPreferenciaisCirculacao_Validated(object sender, EventArgs e)
        {
            TextBoxValor mtxt = (TextBoxValor)sender;
            // Same six-decimal round-trip rule as the ordinary-share percentage.
            this.ValidarTextBoxValor(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.PercentualAcoesPreferenciais != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtQuantidadeTotalAcoesCirculacao_Validated(object sender, EventArgs e)
        {
            TextBoxNumerico mtxt = (TextBoxNumerico)sender;
            // Compared with the stored total share quantity.
            this.ValidarTextBoxNumerico(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.QuantidadeTotalAcoes != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }

        private void mtxtPercentualTotalAcoesCirculacao_Validated(object sender, EventArgs e)
        {
            TextBoxValor mtxt = (TextBoxValor)sender;
            // Same six-decimal round-trip rule, applied to the total percentage.
            this.ValidarTextBoxValor(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_distribuicaoCapitalSocial == null || _distribuicaoCapitalSocial.PercentualTotalAcoes != valorComparacao)
            {
                _houveAlteracao = true;
                bttSalvar.Enabled = true;
            }
        }
        #endregion

        #region EVENTOS ASSISTIDOS
        private void mtxtQuantidadeAcoes_Validated(object sender, EventArgs e)
        {
            TextBoxValor mtxt = (TextBoxValor)sender;
            // Uses the TextBoxValor overload of the quantity validation. A change here only
            // switches the grid buttons to their edit state; the form's save flag is set when the
            // row is saved in the grid.
            this.ValidarTextBoxNumerico(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_classeAcoes == null || _classeAcoes.QuantidadeAcoes != valorComparacao)
            {
                dgvClasseAcao.AjustarVisibilidadeBotoes(true, true, false);
            }
        }

        private void mtxtPercentualAcoes_Validated(object sender, EventArgs e)
        {
            TextBoxValor mtxt = (TextBoxValor)sender;
            // Compared with the selected grid entry rather than the loaded record. After an
            // include, _classeAcoes is null, so any value switches the buttons.
            this.ValidarTextBoxValor(mtxt);

            double valorComparacao = 0;
            double.TryParse(mtxt.Text, out valorComparacao);
            if (_classeAcoes == null || _classeAcoes.PercentualAcoes != valorComparacao)
            {
                dgvClasseAcao.AjustarVisibilidadeBotoes(true, true, false);
            }
        }

        private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only while an existing entry is being edited. With _classeAcoes null, for
            // example after an include, changing the class does nothing here.
            if (_classeAcoes != null && _classeAcoes.ClasseAcao != ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao)
            {
                dgvClasseAcao.AjustarVisibilidadeBotoes(true, true, false);
            }
        }

        #endregion

        #region EVENTOS DE CONTROLE
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // If Salvar throws, for example on a conversion failure, the success message and
                // the reload are skipped and the exception message is shown translated as a
                // literal key.
                this.Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                //A mudança de tela/título não é executada caso ocorra alguma exceção na tarefa normal acima
                ExibirMensagens.Informacao((IWin32Window)MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                bttSalvar.Enabled = false;
                // The reload creates a new manager, reads the record again and resets
                // _houveAlteracao, so the next save uses the insert flag derived from the freshly
                // read record.
                CarregarTelaInicio();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro((IWin32Window)MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void dgvClasseAcao_BotaoExcluirClick(object sender, EventArgs e)
        {
            int linhaAlteracao = dgvClasseAcao.LinhaAlteracao;
            // The entry is found by the grid's change row in the manager's current list, removed
            // there, and the grid is rebuilt from what remains.
            _distribuicaoCapitalSocialGerenciador.RemoverRegistroGrid(ObterClasseAcoesGrid(linhaAlteracao));
            ObterGrid();
            _houveAlteracao = true;
            bttSalvar.Enabled = true;

            // After a removal the previous row is selected. For example, removing row 2 selects
            // row 1. Removing row 0 selects the new row 0, or clears the fields when the list is
            // empty.
            if (linhaAlteracao - 1 >= 0)
            {
                ClasseAcoes ca = ObterClasseAcoesGrid(linhaAlteracao - 1);
                PopularCamposGrid(ca);
                SelecionarItemGrid(ca);
            }
            else
            {
                if (_distribuicaoCapitalSocialGerenciador.ListaCorrenteVazia())
                {
                    LimparCamposClasseAcoes();
                    dgvClasseAcao.AjustarVisibilidadeBotoes(false, true, true);
                }
                else
                {
                    dgvClasseAcao.SelecionarItem(0);
                    // In this branch the fields are filled through the manager's
                    // ObterCLasseAcoesGrid, and _classeAcoes is not reassigned.
                    PopularCamposGrid(_distribuicaoCapitalSocialGerenciador.ObterCLasseAcoesGrid(0));
                }
            }
        }

        private void dgvClasseAcao_BotaoIncluirClick(object sender, EventArgs e)
        {
            LimparCamposClasseAcoes();

            // With no reference entry, the class-field handlers treat any input as a change.
            _classeAcoes = null;
            dgvClasseAcao.AjustarVisibilidadeBotoes(true, false, false);
        }

        private void dgvClasseAcao_BotaoSalvarClick(object sender, EventArgs e)
        {
            int linhaSelecionada = -1;

            // The row is captured before AdicionarRegistroGrid runs; -1 means a new entry is being
            // added rather than an existing one replaced.
            linhaSelecionada = dgvClasseAcao.LinhaSelecionada;
            bool saiu = false;

            try
            {
                _distribuicaoCapitalSocialGerenciador.AdicionarRegistroGrid(ObterClasseAcoesTela(), dgvClasseAcao.LinhaSelecionada);
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the grid stays in edit state; the reselection
                // below still runs.
                ExibirMensagens.Erro((IWin32Window)MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                saiu = true;
            }

            if (!saiu)
            {
                dgvClasseAcao.AjustarVisibilidadeBotoes(false, true, true);
                bttSalvar.Enabled = true;
                // Rebuilding the grid makes the staged entry visible, and the form's save button
                // becomes enabled.
                this.ObterGrid();
                _houveAlteracao = true;
            }
            else
            {
                dgvClasseAcao.AjustarVisibilidadeBotoes(true, true, false);
            }

            if (linhaSelecionada == -1)
            {
                // A new entry is selected as the last row. For example, with 3 existing rows the
                // list now has 4 and row 3 is selected. The cast holds because ConfigurarGrid and
                // ObterGrid always bind this list type.
                linhaSelecionada = (((System.ComponentModel.BindingList<ClasseAcaoEspelho>)dgvClasseAcao.DataGridDataSource).Count - 1);
            }

            dgvClasseAcao.SelecionarItem(linhaSelecionada);
        }

        /// <summary>
        /// Metodo que realiza chamada no Gerenciador para salvar qualquer alteração nos controles do formulário
        /// </summary>
        public void Salvar()
        {
            // Does nothing unless a change was recorded. Otherwise it builds the entity from the
            // fields and passes it with the insert flag.
            if (_houveAlteracao)
            {
                try
                {
                    _distribuicaoCapitalSocialGerenciador.SalvarInformacoes(ObterDistribuicaoCapitalSocialTela(), _inclusao);
                }
                catch (Exception)
                {
                    // Rethrows with the stack intact so bttSalvar_Click can report the failure.
                    throw;
                }
            }
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método que realiza todas as validações de preenchimento nos controles do formulário
        /// </summary>
        public void Validar()
        {
            // Form.Validate raises Validating and Validated for the control losing focus, so only
            // that field's handler runs, not every field's.
            this.Validate();
        }

        /// <summary>
        /// Verifica se houve alterações no formulário.
        /// </summary>
        public bool HouveAlteracao
        {
            // Callers can read the flag or clear it; clearing it makes Salvar skip the save.
            get { return _houveAlteracao; }
            set
            {
                _houveAlteracao = value;
            }
        }
        #endregion

        private void dgvClasseAcao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The selected row index is used directly against the manager's current list, which
            // matches the grid because ObterGrid builds rows in list order. The entry becomes the
            // reference for the class-field change checks.
            _classeAcoes = _distribuicaoCapitalSocialGerenciador.ListarValoresCorrentes()[dgvClasseAcao.LinhaSelecionada];
            PopularCamposGrid(_classeAcoes);

            //Desabilita controles se o documento foi entregue
            DesabilitarCamposDocumentoEntregue(documento.ProtocoloEntrega);
        }
    }
}
