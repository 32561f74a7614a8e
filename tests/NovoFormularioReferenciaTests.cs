/*
 * Drives the new FRE's quadro screens inside the program's application domain. Each private
 * scenario finds a quadro node by the form it opens, opens it through FormulariosTests.Abrir,
 * fills its fields and presses the grid's and the screen's buttons, then reads the stored data
 * back through the quadro's manager class. The scenario leaves its outcome as one string in the
 * domain data "resultado", and the Fact beside it asserts the string that ExecutarNoDominio
 * returns. Escolher picks combo items by their domain option code, so the scenarios depend on
 * codes, not on list positions or captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Xunit;
using static Torvazo.Formularios.Testes.FormulariosTests;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The new FRE's screens, opened from the main window's tree on the test set's new
    /// FREs (FormulariosTests: 2017, 2018 and 2019, quadro versions 1 to 3) and driven through their buttons.
    /// </summary>
    public class NovoFormularioReferenciaTests : TesteNoDominioDoPrograma
    {
        [Fact]
        public void RemuneracaoPorOrgao_LinhaEditadaSubstituiAPrimeiraEGuardaOsMembrosRemunerados()
        {
            // Expected "1|1|3": after two grid saves the grid holds one line, because the second
            // save edits the line rather than adding one. One line is read back, and its paid
            // members are 3, the count typed last.
            Assert.Equal("1|1|3", ExecutarNoDominio(RemuneracaoPorOrgao));
        }

        /// <summary>
        /// "Remuneração total por órgão": a line included and saved in the grid, its paid members edited and saved again,
        /// the screen saved: the grid's lines, and the lines read back with their paid members.
        /// </summary>
        private static void RemuneracaoPorOrgao()
        {
            // Executar gives the scenario the main window, its tree, the quadro nodes taken from
            // the tree, and the watcher of the dialogs that are shown.
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // First throws if no quadro node opens this form, so a renamed form fails here
                // rather than later.
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioRemuneracaoOrgaoNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                // Cast to GridViewCustomizado because its DataGridView rows are counted below; the
                // other scenarios only need the grid's buttons.
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dgvRem");
                // Incluir comes before any field is filled, so the values typed next belong to the
                // new line.
                Clicar((Control)Campo(grade, "btnIncluir"));
                ((ComboBox)Campo(tela, "cboExercicioSocial")).SelectedIndex = 0;
                // Option code 1 of the administrative body list, chosen by code through Escolher.
                Escolher(tela, "cmbOrgadoAdm", 1);
                // First pass saves the line with 2 paid members, second pass saves it again with
                // 3. The expected single line shows the second grid Salvar replaced the first
                // rather than adding to it.
                foreach (string membros in new[] { "2", "3" })
                {
                    // The quantity stays 3 in both passes, so only the paid members change between
                    // the saves.
                    Digitar(tela, "mtxtQuantidade", "3");
                    Digitar(tela, "mtxtMembrosRemunerados", membros);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // Counted before the screen's Salvar, so the number reflects only what the grid's
                // own Salvar left.
                int linhas = grade.DataGridView.Rows.Count;
                Clicar((Control)Campo(tela, "bttSalvar"));
                // Reads straight from storage through the manager for the quadro's document,
                // independent of what the screen shows.
                IList<RemuneracaoOrgaoDiretoria> lidas = new RemuneracaoOrgaosNovoGerenciador(quadro.NumeroSequencialDocumento).ListarRemuneracoes();
                // Builds "rows|stored|members", the members joined by " / " and formatted "0" with
                // no decimals. One row, one stored line with 3 members gives "1|1|3".
                AppDomain.CurrentDomain.SetData("resultado", linhas + "|" + lidas.Count + "|" + string.Join(" / ", lidas.Select(r => r.QtdMembrosRemunerados.ToString("0"))));
            });
        }

        [Fact]
        public void Cotacoes_ValorMedioDaCotacaoGuardado()
        {
            // 12,50 typed is read back as 12.5. "0.##" drops the trailing zero, and Idioma.Cultura
            // supplies the comma, giving "12,5".
            Assert.Equal("12,5", ExecutarNoDominio(CotacoesValorMedio));
        }

        /// <summary>"Volume de negociação e cotações": a line of shares with its average price, saved: the average read back.</summary>
        private static void CotacoesValorMedio()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioCotacoesValoresMobiliariosNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvCotacoes");
                Clicar((Control)Campo(grade, "btnIncluir"));
                // The security, market, administering entity and share species are all chosen by
                // option code (1, 3, 1, 1). An absent code makes FindIndex return -1, which leaves
                // the combo empty.
                Escolher(tela, "cboValorMobiliario", 1);
                Escolher(tela, "cboMercadoNegociados", 3);
                Escolher(tela, "cboEntidadeAdministradora", 1);
                Escolher(tela, "cboEspecieAcao", 1);
                // The quarter's end date is taken from the fiscal year the combo already has
                // selected. This keeps it inside that year whatever year the data starts on,
                // written dd/MM/yyyy for the masked box.
                Digitar(tela, "mtxtDataTerminoTrimestre", ((ExercicioSocial)((ComboBox)Campo(tela, "cboExercicioSocial")).SelectedItem).DataFimExercicioSocial.ToString("dd/MM/yyyy"));
                Digitar(tela, "txtQuantidade", "1000");
                // A comma decimal, as the culture's number format expects.
                Digitar(tela, "txtValorMediaCotacao", "12,50");
                Clicar((Control)Campo(grade, "btnSalvar"));
                // This screen's own save button is named btnSalvar; most other screens here use
                // bttSalvar.
                Clicar((Control)Campo(tela, "btnSalvar"));
                // The manager needs only a Documento carrying the sequential number.
                List<CotacaoValoresMobiliarios> lidos = new CotacaoValoresMobiliariosNovoGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).RetornarLista();
                // Each stored average is formatted "0.##" in the program's culture and joined with
                // " / ".
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", lidos.Select(c => c.CotacaoMedia.ToString("0.##", Idioma.Cultura))));
            });
        }

        [Fact]
        public void MembrosDosComites_CombosEmBrancoNaoGuardamOPrimeiroItem()
        {
            // Expected "0 0 True": the second member's committee and post codes stay 0 rather than
            // taking the first list item, and the printed report lists that member.
            Assert.Equal("0 0 True", ExecutarNoDominio(MembrosDosComites));
        }

        /// <summary>
        /// "Membros dos comitês" (2018 on): a member with a committee and a post chosen, saved; Incluir and a second one
        /// with only a name, saved: the second's committee and post read back, and the quadro printed with it.
        /// </summary>
        private static void MembrosDosComites()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // Several quadro nodes open FormularioMembrosNovo2018, one per version; the
                // version filter picks version 3.
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioMembrosNovo2018" && q.NumeroVersaoGrupoQuadroCampo == 3);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gvMembrosComite");
                // Both members start with Incluir and end with the grid's Salvar. Only the first
                // also gets a committee (code 2) and a post (code 3), so the second leaves both
                // combos blank.
                foreach (string nome in new[] { "MEMBRO UM", "MEMBRO DOIS" })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text = nome;
                    if (nome == "MEMBRO UM")
                    {
                        Escolher(tela, "cmbDiretoriaConselhoComite", 2);
                        Escolher(tela, "cmbCargo", 3);
                    }
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Clicar((Control)Campo(tela, "bttSalvar"));
                // Read back before printing. First throws if the second member was not stored
                // under that name.
                MembroComite segundo = new MembroComiteNovoGerenciador().Listar(quadro.NumeroSequencialDocumento).First(m => m.PessoaMembro.NomePessoa == "MEMBRO DOIS");
                // Then the quadro printed (Formulário > Relatório): the member without a committee or post is listed.
                BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
                // OnLoad is protected on Form, so it is fetched once by reflection. Below it runs
                // the Load work of the selection form and the report form directly.
                MethodInfo carregar = typeof(Form).GetMethod("OnLoad", privado);
                // Two levels above the quadro node sits the document version node, which the
                // report command works on.
                TreeNode versao = quadro.Parent.Parent;
                // Replays, in order, a left click on the version node, its selection and the
                // AfterSelect handler, so the main window records the version as the user's choice
                // before Relatório is pressed.
                typeof(FormularioMdi).GetMethod("tvwMenu_NodeMouseClick", privado).Invoke(mdi, new object[] { menu, new TreeNodeMouseClickEventArgs(versao, MouseButtons.Left, 1, 0, 0) });
                menu.SelectedNode = versao;
                typeof(FormularioMdi).GetMethod("tvwMenu_AfterSelect", privado).Invoke(mdi, new object[] { menu, new TreeViewEventArgs(versao) });
                // Opens the report selection as an MDI child. Single below throws if none or more
                // than one is open.
                typeof(FormularioMdi).GetMethod("btnRelatorio_Click", privado).Invoke(mdi, new object[] { null, EventArgs.Empty });
                SelecaoRelatorio selecao = mdi.MdiChildren.OfType<SelecaoRelatorio>().Single();
                carregar.Invoke(selecao, new object[] { EventArgs.Empty });
                TreeView relatorios = (TreeView)Campo(selecao, "tvRelatorio");
                // Declared null first so the lambda can call itself. It flattens the tree
                // depth-first, listing each node before its descendants.
                Func<TreeNodeCollection, IEnumerable<TreeNode>> nos = null;
                nos = c => c.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(nos(n.Nodes)));
                // Ticks the report node of this quadro, matched by its group-quadro code, so only
                // this quadro is printed.
                nos(relatorios.Nodes).OfType<TreeNodeRelatorio>().First(n => n.CodigoGrupoQuadroCampo == quadro.CodigoGrupoQuadroCampo).Checked = true;
                typeof(SelecaoRelatorio).GetMethod("btnImprimir_Click", privado).Invoke(selecao, new object[] { null, EventArgs.Empty });
                // Imprimir opened the report as another MDI child, which is loaded the same way.
                FormularioRelatorio_ relatorio = mdi.MdiChildren.OfType<FormularioRelatorio_>().Single();
                carregar.Invoke(relatorio, new object[] { EventArgs.Empty });
                // The printed text is read from the inner PDF form's content box.
                string texto = ((TextBox)Campo((Form)Campo(relatorio, "_frmRptPdf"), "txtConteudo")).Text;
                // Joins the two codes and whether the report text holds the second member's name
                // line.
                AppDomain.CurrentDomain.SetData("resultado", segundo.CodTipoComite + " " + segundo.CodTipoCargo + " " + texto.Contains("NomeMembro: MEMBRO DOIS"));
            });
        }

        [Fact]
        public void MembrosDosComites_TodosExcluidosEUmNovoDigitadoSalvaONovo()
        {
            // Only the member typed after the delete is stored; the deleted one is gone.
            Assert.Equal("MEMBRO DOIS", ExecutarNoDominio(MembrosExcluidosENovoDigitado));
        }

        /// <summary>
        /// "Membros dos comitês" (quadro version 1): a member included by the grid's Salvar and deleted (its question answered
        /// Yes), then a second member's name typed and the screen saved with its button: the members read back.
        /// </summary>
        private static void MembrosExcluidosENovoDigitado()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // No version filter here: the first node opening FormularioMembrosNovo is used.
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioMembrosNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gvMembrosComite");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text = "MEMBRO UM";
                Clicar((Control)Campo(grade, "btnSalvar"));
                // The watcher is told to fill the MessageBox's non-public dialog form, and
                // Preencher answers it Yes, so the delete question is confirmed.
                vigia.TelaPreenchida = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
                vigia.Preencher = caixa => caixa.DialogResult = DialogResult.Yes;
                Clicar((Control)Campo(grade, "btnExcluir"));
                // Cleared right after the delete, so later message boxes are not answered by this
                // rule.
                vigia.TelaPreenchida = null;
                ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text = "MEMBRO DOIS";
                // The second name is stored by the screen's Salvar alone, with no grid Salvar
                // before it.
                Clicar((Control)Campo(tela, "bttSalvar"));
                // Stored member names joined by commas; the expected result is just "MEMBRO DOIS".
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", new MembroComiteNovoGerenciador().Listar(quadro.NumeroSequencialDocumento)
                    .Select(m => m.PessoaMembro.NomePessoa)));
            });
        }

        [Fact]
        public void Composicao_DataDaEleicaoVaziaNaoTomaADoMembroAnterior()
        {
            // Per form, Join(" - ") of "30/04/2014" and "" gives "30/04/2014 - ". Then " ADMIN
            // DOIS" and "|" follow, hence the double space before the name.
            Assert.Equal("FormularioCargoFuncao: 30/04/2014 -  ADMIN DOIS|FormularioCargoFuncaoNovo2018: 30/04/2014 -  ADMIN DOIS|", ExecutarNoDominio(ComposicaoDataEleicao));
        }

        /// <summary>
        /// "Composição da Administração" (the old FRE's and the new one's of 2018 on): a member with an election date and a
        /// second with none, saved: the dates read back (none for the second); the first deleted: the name shown.
        /// </summary>
        private static void ComposicaoDataEleicao()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                string resultado = "";
                // The same steps run on the old FRE's screen and on the new one of 2018 on.
                foreach (string formulario in new[] { "FormularioCargoFuncao", "FormularioCargoFuncaoNovo2018" })
                {
                    TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == formulario);
                    Form tela = Abrir(mdi, menu, quadro, vigia);
                    Control grade = (Control)Campo(tela, "gvAdministrador");
                    // Each array holds name, CPF and election date; the second member's date is
                    // empty.
                    foreach (string[] membro in new[] { new[] { "ADMIN UM", "52998224725", "30/04/2014" }, new[] { "ADMIN DOIS", "39053344705", "" } })
                    {
                        Clicar((Control)Campo(grade, "btnIncluir"));
                        ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text = membro[0];
                        Digitar(tela, "mtxtCpf", membro[1]);
                        Digitar(tela, "mtxtDataEleicao", membro[2]);
                        Clicar((Control)Campo(grade, "btnSalvar"));
                    }
                    Clicar((Control)Campo(tela, "bttSalvar"));
                    // Each screen's data is read through its own manager: the old one by document
                    // number, the new one also given a Documento.
                    IEnumerable<AdministradorMembroConselhoFiscal> lidos = formulario == "FormularioCargoFuncao"
                        ? new AdministradorMembroConselhoFiscalGerenciador().Listar(quadro.NumeroSequencialDocumento)
                        : new AdministradorMembroConselhoFiscalNovoGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).Listar(quadro.NumeroSequencialDocumento);
                    // A missing election date comes back as DateTime.MinValue and is shown as an
                    // empty entry.
                    resultado += formulario + ": " + string.Join(" - ", lidos.Select(a => a.DataEleicao == DateTime.MinValue ? "" : a.DataEleicao.ToString("dd/MM/yyyy")));
                    // The first deleted: the other member is shown for editing.
                    GradeTests.Excluir((GridViewCustomizado)grade, 0, vigia);
                    // After row 0 is deleted, the name field shows the member left in the grid.
                    resultado += " " + ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text + "|";
                    // Closed and its messages processed before the next form opens from the same
                    // tree.
                    tela.Close();
                    Application.DoEvents();
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        [Fact]
        public void DireitosDasAcoes2016_ResgatavelGuardadoVotoRestritoEClassesPreferenciais()
        {
            // Expected: 3 classes offered for species code 2; the description box disabled for
            // "Sem direito" and enabled for "Restrito"; redeemable option code 1 with its cases.
            Assert.Equal("3|Sem direito False Restrito True |1 Resgate a pedido", ExecutarNoDominio(DireitosDasAcoes2016));
        }

        /// <summary>
        /// "Direitos das ações" (2016 on): a preferred share (the classes offered), "Restrito" chosen (its description
        /// enabled), redeemable with its cases, saved: the offered classes, the description's state, the redeemable read back.
        /// </summary>
        private static void DireitosDasAcoes2016()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDireitoClasseEspecieAcao2016");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Clicar((Control)Campo((Control)Campo(tela, "dtgDireitos"), "btnIncluir"));
                // Species code 2 is picked before the class list is counted, since the classes
                // offered depend on it.
                Escolher(tela, "cboEspecieAcoesCda", 2);
                ComboBox classes = (ComboBox)Campo(tela, "cboClasseAcao");
                // OfType counts only domain items, so any item of another type in the list is left
                // out.
                int oferecidas = classes.Items.OfType<DetalheDominio>().Count();
                Escolher(tela, "cboClasseAcao", 1);
                ComboBox voto = (ComboBox)Campo(tela, "cboDireitoVoto");
                string descricao = "";
                foreach (string direito in new[] { "Sem direito", "Restrito" })
                {
                    // Chosen by description, not code. DoEvents then lets the selection handler
                    // set the description box before Enabled is read.
                    voto.SelectedIndex = voto.Items.Cast<object>().ToList().FindIndex(i => i is DetalheDominio && ((DetalheDominio)i).DescricaoOpcaoDominio == direito);
                    Application.DoEvents();
                    // Each pass appends "name Enabled " with a trailing space, which the expected
                    // string keeps.
                    descricao += direito + " " + ((Control)Campo(tela, "txtDescricaoVotoRestrito")).Enabled + " ";
                }
                Digitar(tela, "txtDescricaoVotoRestrito", "Voto restrito");
                Escolher(tela, "cboResgatavel", 1);
                Digitar(tela, "txtHipotesesResgateFormulaCalculoValorResgate", "Resgate a pedido");
                Clicar((Control)Campo((Control)Campo(tela, "dtgDireitos"), "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                // Each stored right gives its redeemable option code and its redemption text,
                // joined by " / ".
                AppDomain.CurrentDomain.SetData("resultado", oferecidas + "|" + descricao + "|" + string.Join(" / ", new DireitoClasseEspecieAcaoNovoGerenciador(quadro.NumeroSequencialDocumento)
                    .Listar(quadro.NumeroSequencialDocumento).Select(d => d.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao + " " + d.DescHipotesedeResgate)));
            });
        }

        [Fact]
        public void MovimentacaoTesouraria2016_PrimeiraDeDuasExcluidaGuardaAOutra()
        {
            // Expected "1|1|1": one line in the grid after the delete and save, one after
            // reopening, one in storage.
            Assert.Equal("1|1|1", ExecutarNoDominio(MovimentacaoTesouraria2016));
        }

        /// <summary>
        /// "Movimentação dos valores mantidos em tesouraria" (2016 on): two lines saved, the first deleted and the screen
        /// saved again: the grid's lines, those of the screen opened again, and the lines read back.
        /// </summary>
        private static void MovimentacaoTesouraria2016()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "grdMovimentacaoValores");
                // Fiscal year indexes 1 and 2, so the two lines differ in year and both are
                // accepted.
                foreach (int exercicio in new[] { 1, 2 })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((ComboBox)Campo(tela, "cmbExercicioSocial")).SelectedIndex = exercicio;
                    Escolher(tela, "cmbValorMobiliario", 2);
                    Digitar(tela, "txbQuantidadeFisicaSaldoInicial", "100");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // The first screen save stores both lines; the delete and the second save must
                // then remove one from storage.
                Clicar((Control)Campo(tela, "btnSalvar"));
                GradeTests.Excluir(grade, 0, vigia);
                Clicar((Control)Campo(tela, "btnSalvar"));
                // Taken after the second save, before the screen is closed and reopened.
                int linhas = grade.DataGridView.Rows.Count;
                tela.Close();
                Application.DoEvents();
                // Reopened so the grid is loaded from storage rather than kept from the edit.
                tela = Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", linhas + "|" + ((GridViewCustomizado)Campo(tela, "grdMovimentacaoValores")).DataGridView.Rows.Count + "|"
                    + new MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(quadro.NumeroSequencialDocumento).ListarMovimentacaoValoresMobiliarios().Count);
            });
        }

        [Fact]
        public void MovimentacaoTesouraria2016_LinhaUnicaNaoEhDuplicadaNaVerificacao()
        {
            // A quadro holding one line must give no REGISTRO_DUPLICADO_NA_LISTA error.
            Assert.Equal("0", ExecutarNoDominio(MovimentacaoTesouraria2016Verificada));
        }

        /// <summary>
        /// "Movimentação dos valores mantidos em tesouraria" (2016 on): one line saved, then the quadro checked: the number
        /// of its errors that call a line a repeat of another.
        /// </summary>
        private static void MovimentacaoTesouraria2016Verificada()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "grdMovimentacaoValores");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ((ComboBox)Campo(tela, "cmbExercicioSocial")).SelectedIndex = 1;
                Escolher(tela, "cmbValorMobiliario", 2);
                Digitar(tela, "txbQuantidadeFisicaSaldoInicial", "100");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                // Closed before checking, so the check reads only what was saved.
                tela.Close();
                Application.DoEvents();
                // Counts only the errors whose message key is REGISTRO_DUPLICADO_NA_LISTA; other
                // errors the check may raise are ignored.
                AppDomain.CurrentDomain.SetData("resultado", new MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(quadro.NumeroSequencialDocumento)
                    .VerificarErros().Count(v => v.MensagemExcecao == "REGISTRO_DUPLICADO_NA_LISTA").ToString());
            });
        }

        [Fact]
        public void Composicao2017_MostraOsTitulosDosCampos()
        {
            // The captions of the group box, four labels and Salvar, then the grid's name column
            // header, all joined by "|".
            Assert.Equal("Administrador|Nome|CPF|Foi eleito pelo controlador|% de participação nas reuniões|Salvar|Nome", ExecutarNoDominio(Composicao2017));
        }

        /// <summary>
        /// "Composição da Administração" of the FRE 2017 (quadro version 1, FormularioCargoFuncaoNovo) opened from the tree:
        /// the captions of its member box, two of its fields, its Salvar and its grid's name column.
        /// </summary>
        private static void Composicao2017()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioCargoFuncaoNovo"), vigia);
                // Control texts are taken in the listed order, and the column is found by its name
                // DescricaoNomeMembro.
                AppDomain.CurrentDomain.SetData("resultado", string.Join("|", new[] { "grpAdministrador", "lblNomeMembro", "lblCpfMembro", "lblEleitoPeloControlador", "lblPercentualParticipacao", "bttSalvar" }
                    .Select(c => ((Control)Campo(tela, c)).Text)) + "|" + ((GridViewCustomizado)Campo(tela, "gvAdministrador")).DataGridView.Columns["DescricaoNomeMembro"].HeaderText);
            });
        }

        [Fact]
        public void MembrosDosComites2018_CondenacaoIncluidaDepoisDeSalvar_MarcaAlteracao()
        {
            // The screen must report a change after a condemnation is added, even though it was
            // saved just before.
            Assert.Equal("True", ExecutarNoDominio(IncluirCondenacaoDoMembroDepoisDeSalvar));
        }

        /// <summary>
        /// "Membros dos comitês" (2018 on): a member included with a name and the screen saved; a condemnation (criminal,
        /// with a description) then included with its grid's Salvar: whether the screen reports a change to save.
        /// </summary>
        private static void IncluirCondenacaoDoMembroDepoisDeSalvar()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioMembrosNovo2018" && q.NumeroVersaoGrupoQuadroCampo == 3), vigia);
                Control grade = (Control)Campo(tela, "gvMembrosComite");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text = "MEMBRO UM";
                Clicar((Control)Campo(grade, "btnSalvar"));
                // Saved first so the screen starts with nothing pending; only the condemnation
                // added next can set the change flag.
                Clicar((Control)Campo(tela, "bttSalvar"));
                // The enum value is cast to int and used as the domain option code.
                Escolher(tela, "cmbCondenacao", (int)EnumCondenacao.Criminal);
                Digitar(tela, "txtDscCondenacao", "Processo criminal");
                Clicar((Control)Campo((Control)Campo(tela, "gridCondenacao"), "btnSalvar"));
                // The cast to FormularioMembrosNovo2018 gives access to HouveAlteracao, the
                // screen's pending-change flag.
                AppDomain.CurrentDomain.SetData("resultado", ((FormularioMembrosNovo2018)tela).HouveAlteracao.ToString());
            });
        }

        /// <summary>
        /// Selects the domain item whose option code equals codigo; items of other types are
        /// skipped.
        /// </summary>
        private static void Escolher(Form tela, string combo, int codigo)
        {
            ComboBox lista = (ComboBox)Campo(tela, combo);
            // With no match FindIndex gives -1, and SelectedIndex = -1 clears the selection rather
            // than throwing.
            lista.SelectedIndex = lista.Items.Cast<object>().ToList().FindIndex(i => i is DetalheDominio && ((DetalheDominio)i).Dominio.CodigoOpcao == codigo);
            // Lets the selection's event handlers run before the caller reads or types dependent
            // fields.
            Application.DoEvents();
        }
    }
}
