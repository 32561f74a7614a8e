/*
 * Lists the PartEmprCemp records tied to the logged-in user's Cnpj and IdDocumento in a WinForms
 * grid, and shows one record's details in text boxes, combos and currency labels. A query through
 * gerenciadorFormulario fills DadosPartEmprCemp, and atualizarDataGriViewSociedades binds that
 * list to gridViewSociedades. Selecting a row outside modoConsulta copies it into the controls
 * through CarregarCampos(pec) and enables btnSalvar. The list is reloaded on first Load, in
 * CarregarFormulario, after the save button and after the confirmation in gerenciarEntidade.
 * Clicking column 3 sorts the list by RazSociEmprParti and rebinds it, so DadosPartEmprCemp and
 * usuarioLogado are the state every path shares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Linq;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioSociedadesEmissorTenhaParticipacao : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Read from FormularioPrincipal.usuario when the instance is constructed. Its Cnpj and
        /// IdDocumento key every query and every record built here, and its IdMoeda decides whether
        /// the currency labels start out visible.
        /// </summary>
        Usuario usuarioLogado = FormularioPrincipal.usuario;
        /// <summary>
        /// Record that carries only the user's Cnpj and SeqDoctEmpr; it is rebuilt each time
        /// InicializarCampos runs.
        /// </summary>
        PartEmprCemp objPartEmprCemp;

        #region Inicializacao
        public FormularioSociedadesEmissorTenhaParticipacao()
        {
            // The designer controls are created before inicializa is called, so anything it does
            // with them finds them non-null.
            InitializeComponent();
            this.inicializa();
        }

        /// <summary>
        /// Resets the form to an empty state. An empty list is bound to the grid, so no rows show
        /// until a load replaces DadosPartEmprCemp, and btnSalvar stays disabled until a grid row
        /// is selected.
        /// </summary>
        protected override void InicializarCampos()
        {
            this.objPartEmprCemp = new PartEmprCemp();
            this.objPartEmprCemp.Cnpj = this.usuarioLogado.Cnpj;
            this.objPartEmprCemp.SeqDoctEmpr = this.usuarioLogado.IdDocumento;

            // The list starts empty rather than null, so Clear in CarregarListaPartEmprCemp and
            // Count in CarregarCampos() do not dereference null.
            this.DadosPartEmprCemp = new List<PartEmprCemp>();
            this.atualizarDataGriViewSociedades();

            this.btnSalvar.Enabled = false;
            this.limpaCampos();
        }
        #endregion

        #region Carregamento
        /// <summary>
        /// Returns true whatever data is loaded.
        /// </summary>
        protected override bool VerificaFormularioDependente()
        {
            return true;
        }

        /// <summary>
        /// Loads first and rebinds second. If the query is rejected, false is returned and the grid
        /// keeps whatever it was bound to before.
        /// </summary>
        protected override bool CarregarFormulario()
        {
            if (!this.CarregarListaPartEmprCemp())
                return false;

            this.atualizarDataGriViewSociedades();
            return true;
        }

        /// <summary>
        /// Rebinds the grid to the current DadosPartEmprCemp. CarregarListaPartEmprCemp and
        /// ordenarPorID replace or reorder the list without touching the grid, so this rebind is
        /// what makes their results visible.
        /// </summary>
        private void atualizarDataGriViewSociedades()
        {
            // The source is set to null before the configuration is replaced, so the new column
            // setup is not applied to rows that are still bound, and the assignment below always
            // counts as a change.
            this.gridViewSociedades.DataGridDataSource = null;
            this.gridViewSociedades.DataGridConfiguration = formatagridViewSociedades();
            this.gridViewSociedades.DataGridDataSource = this.DadosPartEmprCemp;
            this.gridViewSociedades.EstaCarregando = false;
            // The handler is removed before it is added, so there is exactly one subscription.
            // This method runs on every load and sort; without the removal, each call would add
            // another handler, and one click would run OrdenarLista several times.
            this.gridViewSociedades.DataGridColumnClick -= new DataGridViewCellEventHandler(gridViewSociedades_DataGridColumnClick);
            this.gridViewSociedades.DataGridColumnClick += new DataGridViewCellEventHandler(gridViewSociedades_DataGridColumnClick);
        }

        /// <summary>
        /// Queries by the user's SeqDoctEmpr and Cnpj, replaces DadosPartEmprCemp with the result
        /// and sets StatusDigitacao from it. It returns false only when ExecucaoRetornouSucesso
        /// rejects the result, and in that case the list and the status are left unchanged.
        /// </summary>
        private bool CarregarListaPartEmprCemp()
        {
            PartEmprCemp pec = new PartEmprCemp();
            pec.SeqDoctEmpr = this.usuarioLogado.IdDocumento;
            pec.Cnpj = this.usuarioLogado.Cnpj;
            // Starts empty, so a result without an Entidade still produces an empty list instead
            // of null.
            List<Entidade> listaEntidades = new List<Entidade>();
            EntidadeResultado retorno = this.gerenciadorFormulario.ExecutarConsulta(pec);

            if (!this.ExecucaoRetornouSucesso(retorno)) return false;

            // Lista is taken only when the result's Entidade is non-null. Otherwise the empty list
            // from above is used, and the grid is emptied on its next rebind.
            if (((EntidadeResultadoFormulario)retorno).Entidade != null)
                listaEntidades = ((EntidadeResultadoFormulario)retorno).Lista;

            // The old list is cleared in place before it is replaced, so any holder of the
            // previous reference, such as a grid still bound to it, also sees it empty.
            this.DadosPartEmprCemp.Clear();

            this.DadosPartEmprCemp = new List<PartEmprCemp>();
            if (listaEntidades != null)
            {
                // The foreach casts each element to PartEmprCemp, so an element of any other
                // Entidade type throws InvalidCastException.
                foreach (PartEmprCemp item in listaEntidades)
                    this.DadosPartEmprCemp.Add(item);
            }

            // For example, three records returned give EstaGravado, while an empty or null Lista
            // gives NaoIniciado.
            if (this.DadosPartEmprCemp != null && this.DadosPartEmprCemp.Count > 0)
                this.StatusDigitacao = EstadoDigitacao.EstaGravado;
            else
                this.StatusDigitacao = EstadoDigitacao.NaoIniciado;

            return true;
        }
        #endregion

        #region Interface
        public string ObterMensagemInicioItem()
        {
            // Returns a message key in the same upper-case style as the keys passed to
            // FormularioMensagens below, not display text.
            return "INICIAR_DEMONSTRACOES_SOCIEDADE_PARTICIPACAO_OU_DECLARAR_SEM_DEMONSTRACOES_ATRAVES_DO_CHECK_BOX_NA_PARTE_INFERIOR_DESTA_TELA";
        }

        public bool ExecutarRotinaAntesSalvar(FormularioBase formularioPai)
        {
            // No work is done before saving; the parent is always told to continue.
            return true;
        }

        /// <summary>
        /// Saving is always allowed, both on its own and as a dependent form.
        /// </summary>
        public bool PermitirSalvar()
        {
            return true;
        }

        public bool PermitirSalvarEhDependente()
        {
            return true;
        }

        public bool PermiteGravarParcialmente()
        {
            // Partial saving is always refused.
            return false;
        }
        #endregion

        #region Eventos
        private void FormularioSociedadesEmissorTenhaParticipacao_Load(object sender, EventArgs e)
        {
            // inicializaControle makes this body run only once per instance. The list has to be
            // loaded before CarregarCampos(), which reads DadosPartEmprCemp. The boolean result of
            // the load is not checked, so if the query is rejected, the list that was already held
            // is shown.
            if (!this.inicializaControle)
            {
                this.inicializaControle = true;
                this.CarregarListaPartEmprCemp();
                this.CarregarCampos();
            }
        }

        #region gridViewSociedades

        void gridViewSociedades_DataGridColumnClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every cell click goes here with the grid as sender. OrdenarLista decides from the
            // column index whether anything happens.
            this.OrdenarLista(sender);
        }

        private void gridViewSociedades_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Acts only when a row becomes selected, outside modoConsulta and with rows present.
            // Deselection events and consulta mode leave the fields and btnSalvar as they are.
            if (e.StateChanged == DataGridViewElementStates.Selected && !this.modoConsulta && !this.gridViewSociedades.EstaVazio())
            {
                PartEmprCemp pec = (PartEmprCemp)this.gridViewSociedades.RetornaItemSelecionado();
                this.CarregarCampos(pec);
                // Saving is enabled only after a row has been loaded into the fields.
                this.btnSalvar.Enabled = true;
                this.gridViewSociedades.EstaCarregando = false;
            }
        }

        #endregion
        #region Salvar

        private void salvar()
        {
            // Stops as soon as ValidaCampos rejects the input. Otherwise it builds a record from
            // the selected row and then reloads the list, so the grid reflects whatever the query
            // returns afterwards.
            if (!ValidaCampos())
                return;

            PartEmprCemp objCamposPrenchidos = obterPartEmprCemp();
            this.CarregarListaPartEmprCemp();
        }
        #endregion

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            salvar();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Builds a new record keyed to the logged-in user. When a row is selected, it copies that
        /// row's scalar fields and its DemContParti values into the new record; with no selection,
        /// only Cnpj and SeqDoctEmpr are set. The values come from the grid item, not from the text
        /// boxes.
        /// </summary>
        private PartEmprCemp obterPartEmprCemp()
        {
            PartEmprCemp partEmprCemp = new PartEmprCemp();

            partEmprCemp.Cnpj = this.usuarioLogado.Cnpj;
            partEmprCemp.SeqDoctEmpr = this.usuarioLogado.IdDocumento;

            PartEmprCemp pec = ((PartEmprCemp)this.gridViewSociedades.RetornaItemSelecionado());

            if (pec != null)
            {
                partEmprCemp.DescBreveAtivdDesen = pec.DescBreveAtivdDesen;
                partEmprCemp.IndNacBrasi = pec.IndNacBrasi;
                partEmprCemp.IndPossiRegisNorrovio = pec.IndPossiRegisNorrovio;
                partEmprCemp.MotivAquisManutParti = pec.MotivAquisManutParti;
                partEmprCemp.MunicSede = pec.MunicSede;
                partEmprCemp.NomeComercialAuditor = pec.NomeComercialAuditor;
                // Null stays null; any other value is left-padded with '0' to TamanhoNumero.CNPJ
                // characters. If that size were 14, a 13-character value would gain one leading
                // zero, and a value that already has 14 characters or more is returned unchanged.
                partEmprCemp.NumCnpjAuditr = pec.NumCnpjAuditr == null ? null : pec.NumCnpjAuditr.PadLeft(TamanhoNumero.CNPJ, '0');
                partEmprCemp.NumPercParti = pec.NumPercParti;
                partEmprCemp.PaisSede = pec.PaisSede;
                partEmprCemp.SiglaPaisAuditor = pec.SiglaPaisAuditor;
                partEmprCemp.SiglaUf = pec.SiglaUf;
                partEmprCemp.TipoSoceParti = pec.TipoSoceParti;
                
                
                // Writes into the CodNorrovio and DemContParti objects of the new record, so the
                // PartEmprCemp constructor must create them. The same members of the selected row
                // are also read without null checks.
                partEmprCemp.CodNorrovio.Numero = pec.CodNorrovio.Numero;
                
                partEmprCemp.DemContParti.DtEncflBp = pec.DemContParti.DtEncflBp;
                partEmprCemp.DemContParti.DtEncflIndc = pec.DemContParti.DtEncflIndc;
                partEmprCemp.DemContParti.DtEncflDemRes = pec.DemContParti.DtEncflDemRes;
                partEmprCemp.DemContParti.DtEncflDva = pec.DemContParti.DtEncflDva;
                partEmprCemp.DemContParti.MoedaVarPatrLiq = pec.DemContParti.MoedaVarPatrLiq;
                partEmprCemp.DemContParti.PercVarPatrLiq = pec.DemContParti.PercVarPatrLiq;
                partEmprCemp.DemContParti.ValrVarPatrLiq = pec.DemContParti.ValrVarPatrLiq;
                partEmprCemp.DemContParti.MoedaVarLucLiqui = pec.DemContParti.MoedaVarLucLiqui;
                partEmprCemp.DemContParti.PercVarLucLiqui = pec.DemContParti.PercVarLucLiqui;
                partEmprCemp.DemContParti.ValrVarLucLiqui = pec.DemContParti.ValrVarLucLiqui;
                partEmprCemp.DemContParti.MoedaVarPatrLiq_1 = pec.DemContParti.MoedaVarPatrLiq_1;
                partEmprCemp.DemContParti.PercVarPatrLiq_1 = pec.DemContParti.PercVarPatrLiq_1;
                partEmprCemp.DemContParti.ValrVarPatrLiq_1 = pec.DemContParti.ValrVarPatrLiq_1;
                partEmprCemp.DemContParti.MoedaVarLucLiqui_1 = pec.DemContParti.MoedaVarLucLiqui_1;
                partEmprCemp.DemContParti.PercVarLucLiqui_1 = pec.DemContParti.PercVarLucLiqui_1;
                partEmprCemp.DemContParti.ValrVarLucLiqui_1 = pec.DemContParti.ValrVarLucLiqui_1;
                partEmprCemp.DemContParti.MoedaExerAnt = pec.DemContParti.MoedaExerAnt;
                partEmprCemp.DemContParti.ValrVariBp = pec.DemContParti.ValrVariBp;
                partEmprCemp.DemContParti.PercVarBp = pec.DemContParti.PercVarBp;
                partEmprCemp.DemContParti.MoedaBpSegu = pec.DemContParti.MoedaBpSegu;
                partEmprCemp.DemContParti.MoedaExerAtu = pec.DemContParti.MoedaExerAtu;
                partEmprCemp.DemContParti.ActTotlSegu = pec.DemContParti.ActTotlSegu;
                partEmprCemp.DemContParti.MoedaAtivTotlSegu = pec.DemContParti.MoedaAtivTotlSegu;

                // Dividend entries are appended in the selected row's order. That order is what
                // CarregarCampos uses to place entries 0 to 3 into the four dividend boxes.
                foreach (var dc in pec.DemContParti.ListDemContDivd) {
                    partEmprCemp.DemContParti.ListDemContDivd.Add(dc);
                }
                partEmprCemp.DemContParti.QtdAcoOrd = pec.DemContParti.QtdAcoOrd;
            }

            
            return partEmprCemp;
        }

        /// <summary>
        /// Shows the saved-successfully message, with the button set chosen by BotaoOk_OrDesativado
        /// from modoConsulta. Only an OK or None result goes on to update the typing status,
        /// refresh the open main form and reload the list; any other result leaves all of them as
        /// they are.
        /// </summary>
        private void gerenciarEntidade()
        {
            DialogResult retornoDialog = FormularioMensagens.exibirMensagemConfirmacao("MENSAGEM_INFORMACOES_ENTIDADE_SALVO_SUCESSO", "TITULO_INFORMACOES", null,
                                                                                           OpcoesMsgForm.BotaoOk_OrDesativado(this.modoConsulta));
            if (retornoDialog == DialogResult.None ||
                retornoDialog == DialogResult.OK)
            {
                // Passes true for OK and false for None, so the two accepted results are still
                // told apart.
                this.GerenciarStatusDigitacaoFormulario(retornoDialog == DialogResult.OK, new EventArgsEscrever(false, false));
                this.AtualizarFormularioPrincipalAberto();
                this.CarregarListaPartEmprCemp();
            }
        }

        /// <summary>
        /// Copies one record into every detail control. Several controls are written more than
        /// once: mtxtCpf, the country, UF and municipality boxes, the four date boxes and the
        /// dividend boxes. The last assignment wins, so the order of the steps decides what is
        /// shown.
        /// </summary>
        private void CarregarCampos(PartEmprCemp pec)
        {
            this.txtRazaoSocial.Text = pec.RazSociEmprParti;
            // The search value pairs NomeComercialEmprParti with RazSociEmprParti, while the
            // visible text is RazSociEmprParti alone.
            this.txtRazaoSocial.ValorPesquisa = new Par<String>(pec.NomeComercialEmprParti, pec.RazSociEmprParti);

            // Keeps only the digits of NumCnpjEmprParti, so "12.345/67-8" becomes "12345678", and
            // null becomes empty. If NomeComercialEmprParti is null or empty, the box is emptied
            // instead. This value is replaced further down by NumCnpjAuditr.
            this.mtxtCpf.Text = (pec.NomeComercialEmprParti == null) || (pec.NomeComercialEmprParti == "") ? "" : new string((pec.NumCnpjEmprParti ?? "").Where(char.IsDigit).ToArray());

            // Selects the combo item whose Value equals the string form of TipoSoceParti. With no
            // match, FirstOrDefault gives null and the selection is cleared.
            this.cmbTipoSociedade.SelectedItem = this.cmbTipoSociedade.Items.OfType<ItemCombo>().FirstOrDefault(d => d.Value.Equals(pec.TipoSoceParti.ToString()));

            // The percentage is round-tripped through a string. ToString uses the current culture
            // but the parse uses Constantes.cultureInfo, so both must agree on separators; for
            // example, 25.5 parses back and shows as 25.50 under "N" with the current culture's
            // default decimal count.
            this.txtPercentualParticipacaoEmissor.Text = decimal.Parse(pec.NumPercParti.ToString(), CultureInfo.GetCultureInfo(Constantes.cultureInfo)).ToString("N");
            this.txtDescricaoAtividadeDesenvolvida.Text = pec.DescBreveAtivdDesen;

            this.txtPaisBensAtivosNaoCirculante.Text = pec.PaisSede;
            this.txtUFBensAtivosNaoCirculante.Text = pec.SiglaUf;
            this.txtMunicipioBemAtivoNaoCirculante.Text = pec.MunicSede;

            
            this.txtRazoesAquisicao.Text = pec.MotivAquisManutParti;

            // Replaces the digits set above with NumCnpjAuditr as stored, so this is the number
            // left on screen.
            this.mtxtCpf.Text = pec.NumCnpjAuditr;

            // Replaces the country text set from PaisSede with IndNacBrasi: empty when it is null,
            // otherwise its string form. The "BR" branch yields the same text as the general
            // branch.
            if (pec.IndNacBrasi == null)
            {
                this.txtPaisBensAtivosNaoCirculante.Text = "";
            }
            else
            {
                if (pec.IndNacBrasi.Equals("BR"))
                    this.txtPaisBensAtivosNaoCirculante.Text = "BR";
                else
                    this.txtPaisBensAtivosNaoCirculante.Text = pec.IndNacBrasi.ToString();
            }

            // Sets the UF and municipality again, this time showing a null UF as empty.
            if (pec.SiglaUf == null)
                this.txtUFBensAtivosNaoCirculante.Text = "";
            else
                this.txtUFBensAtivosNaoCirculante.Text = pec.SiglaUf.ToString();

            this.txtMunicipioBemAtivoNaoCirculante.Text = pec.MunicSede;

            // A null CodNorrovio, or a null or empty Numero, selects the combo item whose Value is
            // empty and clears the code box. Otherwise the combo follows IndPossiRegisNorrovio and
            // the box shows OnlyNumbers(false) of the code.
            if (pec.CodNorrovio == null || pec.CodNorrovio.Numero == null || pec.CodNorrovio.Numero == "")
            {
                this.cmbPossuiRegistroNORROVIO.SelectedItem = this.cmbPossuiRegistroNORROVIO.Items.OfType<ItemCombo>().FirstOrDefault(d => d.Value.Equals(""));
                this.mtxtCodigoNorrovioAuditor.Text = "";
            }
            else
            {
                this.cmbPossuiRegistroNORROVIO.SelectedItem = this.cmbPossuiRegistroNORROVIO.Items.OfType<ItemCombo>().FirstOrDefault(d => d.Value.Equals(pec.IndPossiRegisNorrovio.ToString()));
                this.mtxtCodigoNorrovioAuditor.Text = pec.CodNorrovio.OnlyNumbers(false);
            }

            // Everything inside requires DemContParti. Dates are shown through
            // DateTimeToStringFormatDateBR, and numbers as "N" in Constantes.cultureInfo, with
            // most null numbers shown as a formatted zero.
            if (pec.DemContParti != null)
            {
                if (pec.DemContParti.DtEncflBp == null)
                {
                    this.txbDataEncerramento_1.Text = "";
                }
                else
                {
                    // DtEncflBp is first written to all four date boxes. The later checks on
                    // DtEncflIndc, DtEncflDemRes and DtEncflDva rewrite boxes 0, 2 and 3 in both
                    // of their branches, so only box 1 keeps DtEncflBp.
                    this.txbDataEncerramento_1.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflBp).ToString();
                    this.txbDataEncerramento_0.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflBp).ToString();
                    this.txbDataEncerramento_2.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflBp).ToString();
                    this.txbDataEncerramento_3.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflBp).ToString();
                }

                // A null PercVarBp shows zero in the configured culture, for example "0,00" where
                // that culture uses a comma as the decimal separator.
                if (pec.DemContParti.PercVarBp == null)
                {
                    this.txbValorMercadoVariacao_0.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorMercadoVariacao_0.Text = Convert.ToDecimal(pec.DemContParti.PercVarBp).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.ValrVariBp == null)
                {
                    this.txbValorContabilVariacao_0.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                {
                    this.txbValorContabilVariacao_0.Text = Convert.ToDecimal(pec.DemContParti.ValrVariBp).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                // The four dividend boxes written in this block are all written again from
                // ListDemContDivd further down whenever DemContParti is present, so the values set
                // here never stay on screen.
                if (pec.DemContParti.PercVarLucLiqui == null)
                {
                    this.txbMontanteDividendosRecebidos_0.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbMontanteDividendosRecebidos_0.Text = Convert.ToDecimal(pec.DemContParti.ValrVarLucLiqui).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.DtEncflIndc == null)
                {
                    this.txbDataEncerramento_0.Text = "";
                }
                else
                {
                    this.txbDataEncerramento_0.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflIndc).ToString();
                }

                // Row 1 takes PercVarPatrLiq and ValrVarPatrLiq, and row 2 takes their _1
                // counterparts.
                if (pec.DemContParti.PercVarPatrLiq == null)
                {
                    this.txbValorMercadoVariacao_1.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorMercadoVariacao_1.Text = Convert.ToDecimal(pec.DemContParti.PercVarPatrLiq).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.ValrVarPatrLiq == null)
                {
                    this.txbValorContabilVariacao_1.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorContabilVariacao_1.Text = Convert.ToDecimal(pec.DemContParti.ValrVarPatrLiq).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.PercVarLucLiqui == null)
                {
                    this.txbMontanteDividendosRecebidos_1.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbMontanteDividendosRecebidos_1.Text = Convert.ToDecimal(pec.DemContParti.PercVarLucLiqui).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.DtEncflDemRes == null)
                {
                    this.txbDataEncerramento_2.Text = "";
                }
                else
                {
                    this.txbDataEncerramento_2.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflDemRes).ToString();
                }

                if (pec.DemContParti.PercVarPatrLiq_1 == null)
                {
                    this.txbValorMercadoVariacao_2.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorMercadoVariacao_2.Text = Convert.ToDecimal(pec.DemContParti.PercVarPatrLiq_1).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.ValrVarPatrLiq_1 == null)
                {
                    this.txbValorContabilVariacao_2.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorContabilVariacao_2.Text = Convert.ToDecimal(pec.DemContParti.ValrVarPatrLiq_1).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.PercVarLucLiqui_1 == null)
                {
                    this.txbMontanteDividendosRecebidos_2.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbMontanteDividendosRecebidos_2.Text = Convert.ToDecimal(pec.DemContParti.PercVarLucLiqui_1).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.DtEncflDva == null)
                {
                    this.txbDataEncerramento_3.Text = "";
                }
                else
                {
                    this.txbDataEncerramento_3.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.DtEncflDva).ToString();
                }

                // Row 3 reads the same PercVarPatrLiq_1 and ValrVarPatrLiq_1 fields as row 2, so
                // both rows show the same figures.
                if (pec.DemContParti.PercVarPatrLiq_1 == null)
                {
                    this.txbValorMercadoVariacao_3.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorMercadoVariacao_3.Text = Convert.ToDecimal(pec.DemContParti.PercVarPatrLiq_1).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.ValrVarPatrLiq_1 == null)
                {
                    this.txbValorContabilVariacao_3.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbValorContabilVariacao_3.Text = Convert.ToDecimal(pec.DemContParti.ValrVarPatrLiq_1).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                if (pec.DemContParti.ValrVarLucLiqui == null)
                {
                    this.txbMontanteDividendosRecebidos_3.Text = Convert.ToDecimal(0).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }
                else
                {
                    this.txbMontanteDividendosRecebidos_3.Text = Convert.ToDecimal(pec.DemContParti.ValrVarLucLiqui).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
                }

                // A non-null CodDtEspcAtivTotl is cast to DateTime, so it must hold a DateTime or
                // the cast throws. The same holds for CodDtEspcVlrMerc below.
                if (pec.DemContParti.CodDtEspcAtivTotl == null)
                {
                    this.mtxtDataValorContabil.Text = "";
                }
                else
                {
                    this.mtxtDataValorContabil.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.CodDtEspcAtivTotl).ToString();
                }

                // No null check is made here; Convert.ToDecimal turns a null into 0, so a missing
                // ActTotlSegu is shown as a formatted zero.
                this.mtxtValorContabil.Text = Convert.ToDecimal(pec.DemContParti.ActTotlSegu).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));

                if (pec.DemContParti.CodDtEspcVlrMerc == null)
                {
                    this.mtbValorMerdadoData.Text = "";
                }
                else
                {
                    this.mtbValorMerdadoData.Text = UtilidadesString.DateTimeToStringFormatDateBR((DateTime)pec.DemContParti.CodDtEspcVlrMerc).ToString();
                }

                this.txbValorMercado.Text = Convert.ToDecimal(pec.DemContParti.VlrMerc).ToString("N", CultureInfo.GetCultureInfo(Constantes.cultureInfo));
            }

            // An IdMoeda of zero hides all six currency labels, and any other value shows them.
            // The checks below can still hide a label whose currency is null, but none of them
            // shows a label hidden here.
            if (usuarioLogado.IdMoeda == new decimal(0))
            {
                this.lblMoeda1.Visible = false;
                this.lblMoeda2.Visible = false;
                this.lblMoeda3.Visible = false;
                this.lblMoeda4.Visible = false;
                this.lblMoeda5.Visible = false;
                this.lblMoeda6.Visible = false;
            }
            else
            {
                this.lblMoeda1.Visible = true;
                this.lblMoeda2.Visible = true;
                this.lblMoeda3.Visible = true;
                this.lblMoeda4.Visible = true;
                this.lblMoeda5.Visible = true;
                this.lblMoeda6.Visible = true;
            }

            // These checks dereference DemContParti outside the null guard above, so they require
            // it to be non-null. A non-null currency is wrapped in parentheses; for example, "USD"
            // shows as "(USD)".
            if (pec.DemContParti.MoedaVarPatrLiq == null)
            {
                this.lblMoeda1.Text = "";
                this.lblMoeda1.Visible = false;
            }
            else
            {
                this.lblMoeda1.Text = "(" + pec.DemContParti.MoedaVarPatrLiq + ")";
            }

            if (pec.DemContParti.MoedaVarLucLiqui == null)
            {
                this.lblMoeda2.Text = "";
                this.lblMoeda2.Visible = false;
            }
            else
            {
                this.lblMoeda2.Text = "(" + pec.DemContParti.MoedaVarLucLiqui + ")";
            }

            if (pec.DemContParti.MoedaVarPatrLiq_1 == null)
            {
                this.lblMoeda3.Text = "";
                this.lblMoeda3.Visible = false;
            }
            else
            {
                this.lblMoeda3.Text = "(" + pec.DemContParti.MoedaVarPatrLiq_1 + ")";
            }

            if (pec.DemContParti.MoedaVarLucLiqui_1 == null)
            {
                this.lblMoeda4.Text = "";
                this.lblMoeda4.Visible = false;
            }
            else
            {
                this.lblMoeda4.Text = "(" + pec.DemContParti.MoedaVarLucLiqui_1 + ")";
            }

            if (pec.DemContParti.MoedaExerAnt == null)
            {
                this.lblMoeda5.Text = "";
                this.lblMoeda5.Visible = false;
            }
            else
            {
                this.lblMoeda5.Text = "(" + pec.DemContParti.MoedaExerAnt + ")";
            }

            // Dividend boxes follow ListDemContDivd by position. Entry i goes to box i, boxes past
            // the end of the list show zero, and entries after the fourth are not shown. For
            // example, two entries of 100 and 50 give 100, 50, 0 and 0, formatted with
            // Constantes.FORMATO_MOEDA.
            if (pec.DemContParti != null)
            {
                if (pec.DemContParti.ListDemContDivd == null || pec.DemContParti.ListDemContDivd.Count == 0)
                {
                    txbMontanteDividendosRecebidos_0.Text = (new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                    txbMontanteDividendosRecebidos_1.Text = (new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                    txbMontanteDividendosRecebidos_2.Text = (new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                    txbMontanteDividendosRecebidos_3.Text = (new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                }
                else
                {                    
                    txbMontanteDividendosRecebidos_0.Text = ((decimal)pec.DemContParti.ListDemContDivd[0].MontDivd).ToString(Constantes.FORMATO_MOEDA);
                    txbMontanteDividendosRecebidos_1.Text = (pec.DemContParti.ListDemContDivd.Count > 1 ? (decimal)pec.DemContParti.ListDemContDivd[1].MontDivd : new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                    txbMontanteDividendosRecebidos_2.Text = (pec.DemContParti.ListDemContDivd.Count > 2 ? (decimal)pec.DemContParti.ListDemContDivd[2].MontDivd : new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                    txbMontanteDividendosRecebidos_3.Text = (pec.DemContParti.ListDemContDivd.Count > 3 ? (decimal)pec.DemContParti.ListDemContDivd[3].MontDivd : new decimal(0)).ToString(Constantes.FORMATO_MOEDA);
                }
            }

            // Any non-null MoedaExerAtu shows the fixed text "REAIS", not the value itself.
            if (pec.DemContParti.MoedaExerAtu == null)
            {
                this.lblMoeda6.Text = "";
                this.lblMoeda6.Visible = false;
            }
            else
            {
                this.lblMoeda6.Text = "REAIS";
            }
        }

        /// <summary>
        /// Loads, in turn, every record whose SeqDoctEmpr matches the user's IdDocumento. When
        /// several records match, the controls end up showing the last one in list order, and when
        /// none match, they keep their current contents.
        /// </summary>
        private void CarregarCampos()
        {
            if (this.DadosPartEmprCemp.Count > 0)
            {
                foreach (var pec in this.DadosPartEmprCemp)
                {
                    if (pec.SeqDoctEmpr == this.usuarioLogado.IdDocumento)
                    {
                        CarregarCampos(pec);
                    }
                }
            }           
        }

        private void OrdenarLista(object sender)
        {
            // The cast assumes the sender is the DataGridView that raised the click.
            DataGridView dataGrid = (DataGridView)sender;

            int colunas = dataGrid.Columns.Count;

            // Clicks in the last two columns return here; with six columns, for example, indexes 4
            // and 5 are ignored. This check runs before the index-3 case, so in a grid of five or
            // fewer columns, index 3 falls among those last two and never sorts.
            if (dataGrid.CurrentCell.ColumnIndex >= colunas - 2)//Para as ultimas colunas, que são botões
            {
                return;
            }

            // Columns 0 to 2 do nothing. From index 3 up, OrdenacaoDaColunaSelecionada is cleared
            // first, and only index 3 sets it again through ordenarPorID; any other index leaves
            // it null.
            if (dataGrid.CurrentCell.ColumnIndex >= 3)
            {
                OrdenacaoDaColunaSelecionada = null;

                switch (dataGrid.CurrentCell.ColumnIndex)
                {
                    case 3:
                        // EstaCarregando stays true while the list is sorted and rebound, and is
                        // set back to false afterwards.
                        gridViewSociedades.EstaCarregando = true;
                        this.DadosPartEmprCemp = ordenarPorID(DadosPartEmprCemp);
                        gridViewSociedades.EstaCarregando = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Sorts the given list in place by RazSociEmprParti, marks the first of three column
        /// flags, rebinds the grid and returns the same list. The rebind already shows the new
        /// order because the caller passes DadosPartEmprCemp itself. The comparison is
        /// culture-sensitive and the sort is unstable, so equal names may swap places. A null
        /// RazSociEmprParti on the left side of a comparison makes the sort throw.
        /// </summary>
        private List<PartEmprCemp> ordenarPorID(List<PartEmprCemp> pecs)
        {
            pecs.Sort(delegate(PartEmprCemp p1, PartEmprCemp p2) { return p1.RazSociEmprParti.CompareTo(p2.RazSociEmprParti); });
            OrdenacaoDaColunaSelecionada = new bool[] { true, false, false };

            this.atualizarDataGriViewSociedades();
            return pecs;
        }
        #endregion

        #region Designer

        /// <summary>
        /// These controls are created by InitializeComponent. The _0 to _3 suffixes line up the
        /// date, market-variation, book-variation and dividend boxes that CarregarCampos fills by
        /// the same index.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private System.Windows.Forms.GroupBox grpValorContabil;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorContabil;
        private MetroFramework.Controls.MetroLabel lblValorContabilData;
        private System.Windows.Forms.MaskedTextBox mtxtDataValorContabil;
        private MetroFramework.Controls.MetroLabel lblMoeda2;
        private MetroFramework.Controls.MetroLabel lblValorContabilValor;
        private System.Windows.Forms.GroupBox gpbSociedadeEmissor;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtPercentualParticipacaoEmissor;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtRazaoSocial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtPaisBensAtivosNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtUFBensAtivosNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtMunicipioBemAtivoNaoCirculante;
        private MetroFramework.Controls.MetroLabel lblMunicipioSede;
        private MetroFramework.Controls.MetroLabel lblUFSede;
        private MetroFramework.Controls.MetroLabel lblPaisSede;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtRazoesAquisicao;
        private MetroFramework.Controls.MetroLabel lblRazoesAquisicao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio mtxtCodigoNorrovioAuditor;
        private MetroFramework.Controls.MetroLabel lblCodigoNorrovioAuditor;
        private MetroFramework.Controls.MetroLabel lblPossuiRegistroNORROVIO;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbPossuiRegistroNORROVIO;
        private MetroFramework.Controls.MetroLabel lblTipoSociedade;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbTipoSociedade;
        private MetroFramework.Controls.MetroLabel lblPercentualParticipacaoEmissor;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoAtividadeDesenvolvida;
        private MetroFramework.Controls.MetroLabel lblDescricaoAtividadeDesenvolvida;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCpfCnpjAuditor;
        private MetroFramework.Controls.MetroLabel lblRazaoSocial;
        private System.Windows.Forms.GroupBox gpbValorMercado;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorMercado;
        private MetroFramework.Controls.MetroLabel lblValorMerdadoData;
        private System.Windows.Forms.MaskedTextBox mtbValorMerdadoData;
        private MetroFramework.Controls.MetroLabel lblMoeda1;
        private MetroFramework.Controls.MetroLabel lblValorMercadoValor;
        private System.Windows.Forms.GroupBox grpValorizacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbMontanteDividendosRecebidos_3;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbMontanteDividendosRecebidos_2;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbMontanteDividendosRecebidos_1;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbMontanteDividendosRecebidos_0;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorContabilVariacao_0;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorContabilVariacao_3;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorContabilVariacao_2;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorContabilVariacao_1;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorMercadoVariacao_3;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorMercadoVariacao_2;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorMercadoVariacao_1;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorMercadoVariacao_0;
        private MetroFramework.Controls.MetroLabel lblMoeda6;
        private MetroFramework.Controls.MetroLabel lblMoeda5;
        private MetroFramework.Controls.MetroLabel lblMoeda4;
        private MetroFramework.Controls.MetroLabel lblMoeda3;
        private MetroFramework.Controls.MetroLabel lblValorizacaoMontante;
        private MetroFramework.Controls.MetroLabel lblValorizacaoValorMercadoVariacao;
        private MetroFramework.Controls.MetroLabel lblValorizacaoDataEncerramento;
        private MetroFramework.Controls.MetroLabel lblValorizacaoValorContabilVariacao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txbDataEncerramento_0;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txbDataEncerramento_3;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txbDataEncerramento_2;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txbDataEncerramento_1;
        /// <summary>
        /// Bound to DadosPartEmprCemp by atualizarDataGriViewSociedades. Its row-selected and
        /// column-click events drive loading the detail fields and sorting.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gridViewSociedades;
        #endregion
    }
}
