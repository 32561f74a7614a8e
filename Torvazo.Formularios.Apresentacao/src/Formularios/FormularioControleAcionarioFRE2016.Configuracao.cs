/*
 * Sets up the shareholder-control form and keeps its controls in step with the current selection.
 * On load, CarregarFormularioEventoLoad takes the document from the MDI parent and builds the
 * managers. It reads the fiscal-year dates to choose the percentage precision, then configures
 * literals, autocompletes, combos, both tree views and both grids, and finally locks fields if the
 * document was delivered. The Leave handlers validate single fields through Gerenciador and send
 * any failure to TratarErrorOnLeave. HabilitarDesabilitarControles and the NovoItem pair decide
 * which parts are editable, from the selected shareholder, its parent, the per-area new-item flags
 * and a special "Ações em Tesouraria" row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
    {
        #region eventosCampo
        /// <summary>
        /// Validates the chosen share class against the class type of AcaoPreferencialSelecionada.
        /// A ValorInvalidoExcecao is shown as it is. Any other exception, including a
        /// NullReferenceException, is replaced by a generic VALOR_INVALIDO exception. Every failure
        /// is reported as TipodeExcecao.Informacao.
        /// </summary>
        private void cboClasseAcao_Leave(object sender, EventArgs e)
        {
            // When _validarOnLeave is false, leaving the field does nothing at all, so no
            // validation runs and the error state is not touched.
            if (!_validarOnLeave) return;
            try
            {
                // TratarErrorOnLeave is called with no exception before validating, and again with
                // the exception only if validation throws.
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarClasseAcaoPorClasseAcao(AcaoPreferencialSelecionada.TipoClasseControleAcionario, ((ComboBox)sender).SelectedItem);
            }
            catch (ValorInvalidoExcecao ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
            catch (NullReferenceException)
            {
                TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"), TipodeExcecao.Informacao);
            }
            catch
            {
                TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"), TipodeExcecao.Informacao);
            }
        }

        /// <summary>
        /// Text that Convert.ToInt64 cannot parse, such as an empty box or letters, throws a
        /// FormatException. That goes to TratarErrorOnLeave like a validation failure, without the
        /// Informacao type that the class combo passes.
        /// </summary>
        private void mtxtQuantidadeAcoes_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarQuantidadeAcoesPorClasseAcao(Convert.ToInt64(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        /// <summary>
        /// Same flow as the quantity field, but parsed with Convert.ToDecimal, which uses the
        /// current culture's decimal separator. A parse failure is reported through the same catch
        /// as a validation error.
        /// </summary>
        private void mtxtPercentualAcoes_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarPercentualAcoesPorClasseAcao(Convert.ToDecimal(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }
        #endregion eventosCampo

        #region Metodos
        /// <summary>
        /// The order matters: _documento must be set before the setup methods read it, and
        /// ListarDatas must run before RetornarDataInicioExSoUltimo is used. The cast of MdiParent
        /// throws if the form is not hosted by a FormularioMdi.
        /// </summary>
        private void CarregarFormularioEventoLoad()
        {
            using (GerenciadorGenerico gerenciadorControleAcionario = new GerenciadorGenerico())
            {
                _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
                _gerenciador = new ControleAcionarioNovoGerenciador(Documento);

                datasExerciciosSociais = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                datasExerciciosSociais.ListarDatas();
                // Chooses the grid format for percentage columns: a last fiscal year starting in
                // 2016 gives "0.000000" and one starting in 2017 gives "0.000". ConfigurarGrid
                // reads mascara, so this must run before it.
                mascara = (datasExerciciosSociais.RetornarDataInicioExSoUltimo().Year < 2017) ? "0.000000" : "0.000";

                // Literals are applied inside ConfiguracoesIniciais before ConfigurarGrid, which
                // copies label texts into column headers. tvwMenu must load before tvwMenu2,
                // because tvwMenu2 clones its root.
                ConfiguracoesIniciais();
                CarregarTreeView(tvwMenu, false);
                CarregarTreeView(tvwMenu2, false);
                ConfigurarGrid();

                // Runs last, so the lock for a delivered document comes after all the enabling
                // done above.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        private void ConfiguracoesIniciais()
        {
            // KeyPreview lets the form receive key events before the focused control does.
            KeyPreview = true;
            // Save starts disabled; HabilitarDesabilitarControles later sets it from
            // HouveAlteracao.
            btnSalvar.Enabled = false;
            ConfigurarApresentacao();
        }

        private void ConfigurarApresentacao()
        {
            ConfigurarControles();
        }

        private void ConfigurarControles()
        {
            // Uses the same 2017 threshold as mascara, so the editors and the grid agree: 6
            // decimals pairs with "0.000000" and 3 with "0.000".
            int casasDecimais = (datasExerciciosSociais.RetornarDataInicioExSoUltimo().Year < 2017) ? 6 : 3;
            mtxtPercentualAcoesOrdinarias.CasasDecimais = casasDecimais;
            mtxtPercentualAcoesPreferenciais.CasasDecimais = casasDecimais;
            mtxtPercentualTotalAcoes.CasasDecimais = casasDecimais;
            mtxtPercentualAcoes.CasasDecimais = casasDecimais;
            
            ConfigurarLiterais();
            ConfigurarAutoCompletes();
            CarregarCombos();
        }

        /// <summary>
        /// Does something only when called with the form itself; any other control passed in leaves
        /// every control unchanged.
        /// </summary>
        private void HabilitarDesabilitarControles(Control controlParent)
        {
            if (controlParent == this)
            {
                // The first flag is true unless the selected row is a Total row, or whenever a new
                // shareholder is being entered. The second is true only for an existing Acionista
                // row that is not new.
                dtgListaAcionistas.AjustarVisibilidadeBotoes((AcionistaSelecionado.TipoRegistro != TipoControleAcionario.Total) | NovoItem(AreaForm.Acionista),
                                                             AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Acionista & !NovoItem(AreaForm.Acionista), true);
                // The panel is editable only when the parent of the selection is an Acionista
                // record of type Juridica.
                pnlFormulario.Enabled = AcionistaParenteSelecionado.TipoRegistro == TipoControleAcionario.Acionista &&
                                        AcionistaParenteSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica;

                // Special case for a treasury-shares row with no person type. The group box stays
                // enabled, but inside it only mtxtDataUltimaAlteracao and controls whose name
                // contains "lbl" in any case stay enabled.
                if (AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum)
                {
                    grpbAcionista.Enabled = true;
                    foreach (Control control in grpbAcionista.Controls)
                    {
                        if (control.Name != "mtxtDataUltimaAlteracao" && !control.Name.ToLower().Contains("lbl"))
                        {
                            control.Enabled = false;
                        }
                        else
                        {
                            control.Enabled = true;
                        }
                    }
                }
                else
                {
                    grpbAcionista.Enabled = NovoItem(AreaForm.Acionista) | AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Acionista;
                }

                bool acionistaFilho = AcionistaSelecionado.ControlesAcionariosAcionistasFilhos.Exists(member => member.TipoRegistro == TipoControleAcionario.Acionista);
                txtNomeAcionista.Enabled = !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);

                // With neither radio button checked, the person type is reset to Nenhum, and the
                // checks below see that value.
                if (!rdbPessoaFisica.Checked && !rdbPessoaJuridica.Checked) AcionistaSelecionado.Pessoa.TipoPessoa = TipoPessoa.Nenhum;

                // Name and CPF/CNPJ take the enabled state of grpTipoPessoa, which is a direct
                // child of this form, not of grpbAcionista.
                txtNomeAcionista.Enabled = mtxtCpfCnpj.Enabled = grpTipoPessoa.Enabled;
                mtxtDataComposicaoCapitalSocial.Enabled = AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica;
                // Traced: enabled when the type is Juridica or Fisica, or when it is Nenhum and
                // the name is "Ações em Tesouraria", or whenever the name is null or empty. For
                // example, type Nenhum with name "X" leaves it disabled, while a new record with
                // an empty name leaves it enabled.
                mtxtDataUltimaAlteracao.Enabled = !(AcionistaSelecionado.Pessoa.TipoPessoa != TipoPessoa.Juridica &&
                                                    AcionistaSelecionado.Pessoa.TipoPessoa != TipoPessoa.Fisica &&
                                                    (!(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria") || (AcionistaSelecionado.Pessoa.TipoPessoa != TipoPessoa.Nenhum))) ||
                                                    String.IsNullOrEmpty(AcionistaSelecionado.NomeDoAcionista);

                // These five fields are disabled only for the treasury-shares row with type
                // Nenhum.
                cboControlador.Enabled = !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);
                cboParticipante.Enabled = !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);
                cmbAcionistaResidenteExterior.Enabled = !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);
                txtNacionalidade.Enabled = !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);
                txtUF.Enabled = !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);

                grpDetalhamentoAcoes.Enabled = !(AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Total);
                HabilitarDesabilitar_DetalhamentoDeAcoes();
                // Save follows HouveAlteracao each time the state is recomputed.
                btnSalvar.Enabled = HouveAlteracao;
            }
        }

        /// <summary>
        /// Because | binds tighter than &amp;&amp;, this reads as: not new, and (root-level parent
        /// or Acionista row), and no related shareholder id, and more than zero preferred shares.
        /// Quantity 500 enables it and 0 disables it. Text that Convert.ToInt64 cannot parse throws
        /// out of this method.
        /// </summary>
        private void HabilitarDesabilitar_DetalhamentoDeAcoes()
        {
            grpDetalhamentoClasseAcao.Enabled = !NovoItem(AreaForm.Acionista) && AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0 | AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Acionista && 
                                                AcionistaSelecionado.IdentificacaoAcionistaRelacionado == 0 && Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text) > 0;
            // Class, quantity and percentage are editable only for rows whose class type is
            // Acionista, and not for other class types.
            cboClasseAcao.Enabled = AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista;
            mtxtQuantidadeAcoes.Enabled = AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista;
            mtxtPercentualAcoes.Enabled = AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista;
            dtgListaAcoes.AjustarVisibilidadeBotoes((AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista) | NovoItem(AreaForm.AcoesPreferenciais),
                                                    AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista & !NovoItem(AreaForm.AcoesPreferenciais), true);
        }

        /// <summary>
        /// Loads titles for this document's type, literal version, group version and configured
        /// language, then applies them across the whole control tree.
        /// </summary>
        private void ConfigurarLiterais()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo = grupoQuadroCampoGerenciador.ListarResources(
                                                                       _documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            ConfigurarLiterais(this, listTituloGrupoQuadroCampo);

            // Set after the walk, so these four group boxes end up with empty tooltip text
            // whatever the walk assigned.
            ControleToolTip.SetToolTip(grpbAcionista, String.Empty);
            ControleToolTip.SetToolTip(grpDetalhamentoAcoes, String.Empty);
            ControleToolTip.SetToolTip(grpDetalhamentoClasseAcao, String.Empty);
            ControleToolTip.SetToolTip(grpTipoPessoa, String.Empty);

            ConfigurarScalas();
        }

        /// <summary>
        /// Depth-first walk: only controls with a non-null Tag get a literal, but untagged
        /// containers are still searched for tagged children.
        /// </summary>
        private void ConfigurarLiterais(Control control, IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo)
        {
            foreach (Control controlChild in control.Controls)
            {
                if (controlChild.Tag != null)
                {
                    AtualizarLiteral(controlChild, true, listTituloGrupoQuadroCampo, Documento.CodigoTipoDocumento);
                }
                ConfigurarLiterais(controlChild, listTituloGrupoQuadroCampo);
            }
        }

        private void ConfigurarScalas()
        {
            // Only the quantity scale text is written to labels; all four quantity editors share
            // the same scale text.
            string lblEscalaMoeda = EscalaMoeda(_documento.NumeroSequencialDocumento);
            string lblEscalaQuantidade = EscalaQuantidade(_documento.NumeroSequencialDocumento);

            lblEscalaQuantidadeAcoes.Text = lblEscalaQuantidade;
            lblEscalaQuantidadeAcoesOrdinarias.Text = lblEscalaQuantidade;
            lblEscalaQuantidadeAcoesPreferenciais.Text = lblEscalaQuantidade;
            lblEscalaQuantidadeTotalAcoes.Text = lblEscalaQuantidade;
        }

        private void ConfigurarAutoCompletes()
        {
            // Both name boxes call ListarPessoas and use the same index and column settings, so
            // they suggest from the same kind of list.
            txtNomeAcionista.DataSourceAutoComplete = Gerenciador.ListarPessoas();
            txtNomeAcionista.IndexAutoComplete = 2;
            txtNomeAcionista.ColunasAutoComplete = new int[1] { 0 };
            txtNomeAcionista.ExibeCabecalhoAutoComplete = false;

            EstadoGerenciador _estadoGerenciador = new EstadoGerenciador();
            // The state list joins two domain queries, so suggestions come from both sets in that
            // order.
            List<Estado> estados = _estadoGerenciador.ListaEstadoDominio(31, 1);
            estados.AddRange(_estadoGerenciador.ListaEstadoDominioOutros(0, 0));
            txtUF.DataSourceAutoComplete = estados;
            txtUF.IndexAutoComplete = 1;
            txtUF.ColunasAutoComplete = new int[5] { 0, 2, 3, 4, 5 };
            // Each call adds another subscription, so this method must run once per form, or the
            // handler would fire more than once.
            txtUF.AutoCompleteSelecionado += new EventHandler(txtUF_AutoCompleteSelecionado);
            txtUF.ExibeCabecalhoAutoComplete = false;

            txtNomeRepresentanteOuMandatario.DataSourceAutoComplete = Gerenciador.ListarPessoas();
            txtNomeRepresentanteOuMandatario.IndexAutoComplete = 2;
            txtNomeRepresentanteOuMandatario.ColunasAutoComplete = new int[1] { 0 };
            txtNomeRepresentanteOuMandatario.ExibeCabecalhoAutoComplete = false;
        }

        private void CarregarCombos()
        {
            PopulaComboParticipanteAcordoAcionista();
            PopulaComboAcionistaControlador();
            PopulaComboClasseAcao();
            PopularComboAcionistaResidenteNoExterior();
        }

        #region Grid
        /// <summary>
        /// AreaForm.All configures both the shareholder grid and the shares grid.
        /// </summary>
        private void ConfigurarGrid()
        {
            ConfigurarGrid(AreaForm.All);
        }

        /// <summary>
        /// For each grid, the dictionary maps bound column names to header text taken from labels,
        /// plus format and alignment. Any column not listed is hidden. Percentage columns use
        /// mascara, and quantities use "0".
        /// </summary>
        private void ConfigurarGrid(AreaForm areaForm)
        {
            Dictionary<string, ColunaGrid> dicProperties;
            if (areaForm == AreaForm.All | areaForm == AreaForm.Acionista)
            {
                dicProperties = new Dictionary<string, ColunaGrid>();
                dicProperties.Add("NomeDoAcionista", new ColunaGrid(lblNomeAcionista.Text, "", DataGridViewContentAlignment.MiddleLeft));
                dicProperties.Add("NomeTipoPessoa", new ColunaGrid(grpTipoPessoa.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("CpfCnpj", new ColunaGrid(lblCpfCnpjAcionista.Text, "", DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("Nascionalidade", new ColunaGrid(lblNacionalidade.Text, "", DataGridViewContentAlignment.MiddleLeft));
                dicProperties.Add("SiglaUf", new ColunaGrid(lblUF.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("DescricaoParticipanteAcionista", new ColunaGrid(lblParticipaAcordo.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("DescricaoAcionistaControlador", new ColunaGrid(lblAcionistaEControlador.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("IndicadorResidenteExterior", new ColunaGrid(lblAcionistaResidenteExterior.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("NomeRepresentanteOuMandatario", new ColunaGrid(lblNomeRepresentanteOuMandatario.Text, "", DataGridViewContentAlignment.MiddleLeft));
                dicProperties.Add("NomeTipoPessoaRepresentante", new ColunaGrid(grpTipoPessoaRepresentante.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("CpfCnpjRepresentante", new ColunaGrid(lblCpfCnpjRepresentante.Text, "", DataGridViewContentAlignment.BottomRight));
                dicProperties.Add("DataUltimaAlteracaoFormatada", new ColunaGrid(lblDataUltimaAlteracao.Text, "", DataGridViewContentAlignment.MiddleCenter));
                dicProperties.Add("QuantidadeAcoesOrdinariasFormatado", new ColunaGrid(lblQuantidadeAcoesOrdinarias.Text, "0", DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("QuantidadeAcoesPreferenciaisFormatado", new ColunaGrid(lblQuantidadeAcoesPreferenciais.Text, "0", DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("QuantidadeTotalAcoesFormatado", new ColunaGrid(lblQuantidadeTotalAcoes.Text, "0", DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("PercentualAcoesOrdinariasFormatado", new ColunaGrid(lblPercentualAcoesOrdinarias.Text, mascara, DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("PercentualAcoesPreferenciaisFormatado", new ColunaGrid(lblPercentualAcoesPreferenciais.Text, mascara, DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("PercentualTotalAcoesFormatado", new ColunaGrid(lblPercentualTotalAcoes.Text, mascara, DataGridViewContentAlignment.MiddleRight));

                foreach (DataGridViewColumn col in dtgListaAcionistas.DataGridView.Columns)
                {
                    col.Visible = dicProperties.ContainsKey(col.Name);
                    if (col.Visible)
                    {
                        col.HeaderText = dicProperties[col.Name].HeaderText;
                        col.DefaultCellStyle.Format = dicProperties[col.Name].DefaultCellStyle.Format;
                        col.DefaultCellStyle.Alignment = dicProperties[col.Name].DefaultCellStyle.Alignment;
                    }
                }

                // Shades trailing rows. With 5 rows and a parent id of 0, rows 2 and 3 get the
                // lighter colour and row 4 the darker colour in bold. With a non-zero parent, only
                // row 3 is light. A single row just gets the darker bold style.
                if (dtgListaAcionistas.DataGridView.Rows.Count > 0)
                {
                    if (AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0)
                    {
                        if (dtgListaAcionistas.DataGridView.Rows.Count > 2)
                        {
                            dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 3].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
                        }
                    }

                    if (dtgListaAcionistas.DataGridView.Rows.Count > 1)
                    {
                        dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 2].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
                    }

                    if (dtgListaAcionistas.DataGridView.Rows.Count > 0)
                    {
                        dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCCCCC");
                        dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 1].DefaultCellStyle.Font =
                            new Font(dtgListaAcionistas.Font.FontFamily, dtgListaAcionistas.Font.Size, FontStyle.Bold);
                    }
                }
            }

            if (areaForm == AreaForm.All | areaForm == AreaForm.AcoesPreferenciais)
            {
                dicProperties = new Dictionary<string, ColunaGrid>();
                dicProperties.Add("NomeClasseAcaoPreferencial", new ColunaGrid(lblClasseAcao.Text, "", DataGridViewContentAlignment.MiddleLeft));
                dicProperties.Add("QuantidadeAcaoFormatado", new ColunaGrid(lblQuantidadeAcoes.Text, "0", DataGridViewContentAlignment.MiddleRight));
                dicProperties.Add("PercentualAcaoFormatado", new ColunaGrid(lblPercentualAcoes.Text, mascara, DataGridViewContentAlignment.MiddleRight));

                foreach (DataGridViewColumn col in dtgListaAcoes.DataGridView.Columns)
                {
                    col.Visible = dicProperties.ContainsKey(col.Name);
                    if (col.Visible)
                    {
                        col.HeaderText = dicProperties[col.Name].HeaderText;
                        col.DefaultCellStyle.Format = dicProperties[col.Name].DefaultCellStyle.Format;
                        col.DefaultCellStyle.Alignment = dicProperties[col.Name].DefaultCellStyle.Alignment;
                    }
                }

                // In the shares grid only the last row gets the darker bold style.
                if (dtgListaAcoes.DataGridView.Rows.Count > 0)
                {
                    dtgListaAcoes.DataGridView.Rows[dtgListaAcoes.DataGridView.Rows.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCCCCC");
                    dtgListaAcoes.DataGridView.Rows[dtgListaAcoes.DataGridView.Rows.Count - 1].DefaultCellStyle.Font =
                        new Font(dtgListaAcoes.Font.FontFamily, dtgListaAcoes.Font.Size, FontStyle.Bold);
                }
            }
        }
        #endregion Grid

        #region MetodosDeApoio
        /// <summary>
        /// Returns true for AreaForm.All or any area other than Acionista and AcoesPreferenciais.
        /// </summary>
        private bool NovoItem(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Acionista) return _novoItemAcionista;
            else if (areaForm == AreaForm.AcoesPreferenciais) return _novoItemAcoesPreferenciais;
            return true;
        }

        /// <summary>
        /// Setting true replaces the selection with a fresh view and clears the fields. Setting
        /// false only changes the flag and keeps the current selection.
        /// </summary>
        private void NovoItem(AreaForm areaForm, bool value)
        {
            if (areaForm == AreaForm.Acionista)
            {
                _novoItemAcionista = value;
                if (value)
                {
                    AcionistaSelecionado = new ControleAcionarioAcionistaView();
                    // A new shareholder starts as an Acionista record, so
                    // HabilitarDesabilitarControles treats it as editable. Its preferred-share
                    // lists are emptied as well, so nothing from the previous shareholder carries
                    // over.
                    AcionistaSelecionado.TipoRegistro = TipoControleAcionario.Acionista;
                    AcionistaSelecionado.ControlesAcionariosPreferenciais.Clear();
                    ListaAcoesPreferenciais.Clear();
                    LimparCampos(areaForm);
                }
            }
            else if (areaForm == AreaForm.AcoesPreferenciais)
            {
                _novoItemAcoesPreferenciais = value;
                if (value)
                {
                    AcaoPreferencialSelecionada = new ControleAcionarioPreferencialView();
                    // A new share row starts with class type Acionista, which enables the class,
                    // quantity and percentage editors.
                    AcaoPreferencialSelecionada.TipoClasseControleAcionario = TipoControleAcionarioClasse.Acionista;
                    LimparCampos(areaForm);
                }
            }
        }
        #endregion MetodosDeApoio
        #endregion Metodos

        #region TreeView
        /// <summary>
        /// Called with tvwMenu, it rebuilds the tree from ListaGeral, reloading that list from the
        /// manager unless atualizar is true. Called with tvwMenu2, it clones tvwMenu's root, so
        /// tvwMenu must already hold a node or Nodes[0] throws. Any other tree view is left
        /// unchanged.
        /// </summary>
        private void CarregarTreeView(TreeView treeView, bool atualizar)
        {
            if (treeView == tvwMenu)
            {
                TreeNodeItem itemRoot;

                using (GerenciadorGenerico gerenciadorControleAcionario = new GerenciadorGenerico())
                {
                    if (!atualizar)
                        ListaGeral = Gerenciador.Listar(_documento.NumeroSequencialDocumento);

                    treeView.Nodes.Clear();
                    itemRoot = new TreeNodeItem();
                    itemRoot.Name = "root";
                    // The root is a synthetic Juridica Acionista labelled with the company name,
                    // and it is not taken from ListaGeral.
                    itemRoot.Text = _documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                    ControleAcionarioAcionista acionista = new ControleAcionarioAcionista();
                    acionista.TipoRegistro = TipoControleAcionario.Acionista;
                    acionista.Pessoa.TipoPessoa = TipoPessoa.Juridica;
                    itemRoot.Acionista = acionista;
                    treeView.Nodes.Add(itemRoot);
                    // SetDominio is called on the type, so the share-class list is set once for
                    // every ControleAcionarioPreferencialView before the child nodes are built.
                    ControleAcionarioPreferencialView.SetDominio(ControleAcionarioPreferencialView.ListasDominios.AcoesPreferenciais,
                                                                 new List<DetalheDominio>(Gerenciador.ListarClasseAcao()));
                    CarregarTreeView(itemRoot);
                }
            }
            else if (treeView == tvwMenu2)
            {
                treeView.Nodes.Clear();
                // TreeNode.Clone copies the whole subtree, so the second tree starts as a copy of
                // the first and is then filled and expanded by the overload.
                treeView.Nodes.Add((TreeNodeItem)tvwMenu.Nodes[0].Clone());
                CarregarTreeView((TreeNodeItem)treeView.Nodes[0]);
                treeView.Nodes[0].Expand();
            }
        }
        #endregion TreeView
    }
}
