using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// Quadros of the FRE and FCA filled, saved and opened again from the main window's tree, in an AppDomain whose .config is
    /// the program's settings on a fresh database with one company and one document of each type (FormulariosTests.Executar).
    /// </summary>
    public class QuadrosTests : TesteNoDominioDoPrograma
    {
        [Fact]
        public void Desdobramentos_ReabertoMostraOTipoDoEventoSalvo()
        {
            Assert.Equal("Bonificação|Bonificação", ExecutarNoDominio(SalvarBonificacao));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Desdobramentos, Grupamentos e Bonificações" opened from the tree, a bonus
        /// issue included in its grid (date, type and the share counts before and after), the grid line and the screen saved
        /// with their buttons, the screen closed and opened again: the event type its grid line and its combo show.
        /// </summary>
        private static void SalvarBonificacao()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDesdobramentoGrupamentoBonificacao" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "gvcDesdobramento");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                FormulariosTests.Digitar(tela, "txtDataAprovacao", "15/03/2015");
                ComboBox tipos = (ComboBox)FormulariosTests.Campo(tela, "cboTipoEvento");
                tipos.SelectedIndex = tipos.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == 3);
                FormulariosTests.Digitar(tela, "cboTipoEvento", tipos.Text);
                foreach (string[] campo in new[] { new[] { "txtQuantidadeAcaoOrdinariaAntesAprovacao", "1000" }, new[] { "txtQuantidadeAcaoPreferencialAntesAprovacao", "0" },
                    new[] { "txtQuantidadeTotalAcoesAntesAprovacao", "1000" }, new[] { "txtQuantidadeAcaoOrdinariaDepoisAprovacao", "1100" },
                    new[] { "txtQuantidadeAcaoPreferencialDepoisAprovacao", "0" }, new[] { "txtQuantidadeTotalAcoesDepoisAprovacao", "1100" } })
                    FormulariosTests.Digitar(tela, campo[0], campo[1]);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                IEnumerable<DataGridViewRow> linhas = ((GridViewCustomizado)FormulariosTests.Campo(tela, "gvcDesdobramento")).DataGridView.Rows.Cast<DataGridViewRow>();
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", linhas.Select(l => l.Cells["TipoEvento"].Value)) + "|"
                    + ((ComboBox)FormulariosTests.Campo(tela, "cboTipoEvento")).Text);
            });
        }

        [Fact]
        public void JornaisEPublicacoes_LinhaSalvaApareceUmaVez()
        {
            Assert.Equal("PT-BR: 31/12/2014 Demonstrações financeiras Diário oficial SP 15/03/2015\n"
                + "EN-US: 31/12/2014 Financial statements Official gazette SP 15/03/2015\n", ExecutarNoDominio(SalvarPublicacao));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Jornais e Publicações" opened from the tree, two publications included in its
        /// grid (the last fiscal year, type, newspaper, state and date, each with the grid's Salvar), the first clicked and
        /// deleted, the screen saved with its button, closed and opened again, in Portuguese and in English: the lines its grid
        /// shows (the kept line with its own newspaper, state and date).
        /// </summary>
        private static void SalvarPublicacao()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioJornaisPublicacoes" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)FormulariosTests.Campo(tela, "dgvJornaisPublicacoes");
                foreach (string[] linha in new[] { new[] { "JORNAL ALFA", "RJ", "16/03/2015" }, new[] { "Diário oficial", "SP", "15/03/2015" } })
                {
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                    ComboBox exercicios = (ComboBox)FormulariosTests.Campo(tela, "cboExercicioSocial");
                    exercicios.SelectedIndex = exercicios.Items.Cast<ExSoEspelho>().ToList().FindIndex(e => e.NumeroExercicioSocial == 2);
                    ComboBox tipos = (ComboBox)FormulariosTests.Campo(tela, "cmbTipoPublicacaoUltimoExercicio");
                    tipos.SelectedIndex = tipos.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == 1);
                    DigitarCustomizado(tela, "txtJornal", linha[0]);
                    DigitarCustomizado(tela, "txtUF", linha[1]);
                    FormulariosTests.Digitar(tela, "mtxtDataPublicacao", linha[2]);
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                }
                // The first line clicked as the user clicks it (pressed and released on it) and deleted, its question answered Yes.
                DataGridView dados = grade.DataGridView;
                System.Drawing.Rectangle celula = dados.GetCellDisplayRectangle(dados.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible).ColumnIndex, 0, false);
                foreach (string evento in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(evento, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dados, new object[] { new MouseEventArgs(MouseButtons.Left, 1, celula.X + 2, celula.Y + 2, 0) });
                vigia.TelaPreenchida = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
                vigia.Preencher = caixa => caixa.DialogResult = DialogResult.Yes;
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnExcluir"));
                vigia.TelaPreenchida = null;
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                string resultado = "";
                foreach (string idioma in new[] { "PT-BR", "EN-US" })
                {
                    Idioma.IdiomaConfigurado = idioma;
                    tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                    IEnumerable<DataGridViewRow> linhas = ((GridViewCustomizado)FormulariosTests.Campo(tela, "dgvJornaisPublicacoes")).DataGridView.Rows.Cast<DataGridViewRow>();
                    resultado += idioma + ": " + string.Join(",", linhas.Select(l => l.Cells["Periodo"].Value + " " + l.Cells["TipoPublicacao"].Value + " "
                        + l.Cells["NomeJornal"].Value + " " + l.Cells["Uf"].Value + " " + l.Cells["DataPublicacao"].Value)) + "\n";
                    tela.Close();
                    Application.DoEvents();
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        [Fact]
        public void Endereco_SalvoFechaSemPerguntarEAlteradoPergunta()
        {
            Assert.Equal("diálogo 'Sucesso': Endereço Salvo sucesso||diálogo 'Salvar': Salvar antes de sair", ExecutarNoDominio(SalvarEnderecoSede));
        }

        /// <summary>
        /// In the program's domain: the FCA's "Endereço" opened from the tree, an address in Brazil typed and saved with the
        /// screen's button and the screen closed; opened again, a field changed and the screen closed: the dialogs of the save
        /// and of each close (the question whether to save before closing).
        /// </summary>
        private static void SalvarEnderecoSede()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioEnderecoSede" && q.CodigoTipoDocumento == 1);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control endereco = (Control)FormulariosTests.Campo(tela, "formularioEndereco");
                PreencherEndereco(endereco);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                string salvo = string.Join(" / ", vigia.Dialogos);
                vigia.Dialogos.Clear();
                tela.Close();
                Application.DoEvents();
                string fechado = string.Join(" / ", vigia.Dialogos);

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                CampoEndereco((Control)FormulariosTests.Campo(tela, "formularioEndereco"), "txtBairro").Text = "Sé";
                vigia.Dialogos.Clear();
                tela.Close();
                Application.DoEvents();
                AppDomain.CurrentDomain.SetData("resultado", salvo + "|" + fechado + "|" + string.Join(" / ", vigia.Dialogos));
            });
        }

        [Fact]
        public void Dri_ComEnderecoNoBrasilSalvoELido()
        {
            Assert.Equal("recusado|JOAO DRI|Rua A 100 Brasil SP", ExecutarNoDominio(SalvarDri));
        }

        /// <summary>
        /// In the program's domain: the FCA's "DRI ou Pessoa Equiparada" opened from the tree, a director included in its grid
        /// (name, CPF, start date and an address in Brazil), first saved in the grid without DDD, phone and e-mail (refused by
        /// the address check), then with them; the screen saved with its button, closed and opened again: the directors its
        /// grid lists and the address of the one it shows.
        /// </summary>
        private static void SalvarDri()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDRI" && q.CodigoTipoDocumento == 1);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                DigitarCustomizado(tela, "txtNome", "JOAO DRI");
                FormulariosTests.Digitar(tela, "txtCPF", "52998224725");
                FormulariosTests.Digitar(tela, "txtData", "01/01/2023");
                Control endereco = (Control)FormulariosTests.Campo(tela, "objEndereco");
                PreencherEndereco(endereco);
                foreach (string campo in new[] { "mtxtDDDTelefone", "mtxtTelefone", "txtEmail" })
                    CampoEndereco(endereco, campo).Text = "";
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                string recusado = ((ErrorProvider)FormulariosTests.Campo(tela, "ProvedorErro")).GetError(endereco) != "" ? "recusado|" : "";
                PreencherEndereco(endereco);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                IEnumerable<DataGridViewRow> linhas = ((GridViewCustomizado)FormulariosTests.Campo(tela, "dgvCustomizadoDRI")).DataGridView.Rows.Cast<DataGridViewRow>();
                FormularioEndereco lido = (FormularioEndereco)FormulariosTests.Campo(tela, "objEndereco");
                AppDomain.CurrentDomain.SetData("resultado", recusado + string.Join(",", linhas.Select(l => l.Cells["Nome"].Value)) + "|"
                    + string.Join(",", lido.RetornarListaEnderecos().Select(e => e.NomeLogradouro + " " + e.CodigoPais.NomePais + " " + e.SiglaUnidadeFederativa.SiglaEstado)));
            });
        }

        [Fact]
        public void ProcessosRepetitivos_LinhaClicadaDepoisDeSalvarEAEditada()
        {
            Assert.Equal("Cível: Motivo cível / Tributário: Motivo tributário revisto", ExecutarNoDominio(EditarProcessoRepetitivo));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Processos Repetitivos ou Conexos" opened from the tree, a Tributário line and
        /// then a Cível one included (the list query gives them back in the order of their kind) and the screen saved; the
        /// grid's Tributário line clicked, its reason changed and the screen saved: the lines read back, kind and reason.
        /// </summary>
        private static void EditarProcessoRepetitivo()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioProcedimentoJudicialAdministrativoRepetitivo" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)FormulariosTests.Campo(tela, "gvProcessosJudiciais");
                foreach (string especie in new[] { "Tributário", "Cível" })
                {
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                    ComboBox especies = (ComboBox)FormulariosTests.Campo(tela, "cboEspecieProcesso");
                    especies.SelectedIndex = especies.FindStringExact(especie);
                    ((ComboBox)FormulariosTests.Campo(tela, "cboParteNoProcessoJudicial")).SelectedIndex = 0;
                    ((ComboBox)FormulariosTests.Campo(tela, "cboTipoProcesso")).SelectedIndex = 0;
                    FormulariosTests.Digitar(tela, "txtDescricaoMotivo", "Motivo " + especie.ToLowerInvariant());
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                }
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));

                DataGridViewRow tributario = grade.DataGridView.Rows.Cast<DataGridViewRow>().First(l => "Tributário".Equals(l.Cells["DescricaoEspecieProcesso"].Value));
                grade.DataGridView.CurrentCell = tributario.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Application.DoEvents();
                FormulariosTests.Digitar(tela, "txtDescricaoMotivo", "Motivo tributário revisto");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));

                IList<ProcedimentoJudicialAdministrativoRespectivo> gravados = new ProcedimentoJudicialAdministrativoRespectivoGerenciador()
                    .Listar(quadro.NumeroSequencialDocumento);
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", gravados.Select(p => (p.CodEspecieProcesso == 1 ? "Cível" : "Tributário")
                    + ": " + p.DescricaoMotivoProcesso)));
            });
        }

        [Fact]
        public void ComposicaoDaAdministracao_SalvaFechaSemPerguntar()
        {
            Assert.Equal("FormularioCargoFuncao: |FormularioCargoFuncaoNovo: |FormularioCargoFuncaoNovo2018: |", ExecutarNoDominio(SalvarEFecharComposicao));
        }

        /// <summary>
        /// In the program's domain: each of the FRE's three "Composição da Administração" screens opened from the tree, a
        /// member included, the line and the screen saved with their buttons and the screen closed: the dialogs of the close
        /// (none: nothing changed since the save).
        /// </summary>
        private static void SalvarEFecharComposicao()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                string resultado = "";
                foreach (string formulario in new[] { "FormularioCargoFuncao", "FormularioCargoFuncaoNovo", "FormularioCargoFuncaoNovo2018" })
                {
                    Form tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == formulario), vigia);
                    Control grade = (Control)FormulariosTests.Campo(tela, "gvAdministrador");
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                    DigitarCustomizado(tela, "txtNomeAuditor", "Maria Silva");
                    EscolherItem(tela, "cmbOrgaoAdministrativo", 3);
                    EscolherItem(tela, "cmbCargoEletivo", 39);
                    EscolherItem(tela, "cmbEleitoPelo", 2);
                    foreach (string[] campo in new[] { new[] { "mtxtCpf", "52998224725" }, new[] { "mtxtIdadeMembro", "45" }, new[] { "mtxtDataNascimento", "01/01/1970" },
                        new[] { "txtProfissaoMembro", "Contadora" }, new[] { "txtCargoFuncao", "Secretária" }, new[] { "mtxtDataEleicao", "30/04/2014" },
                        new[] { "mtxtDataPosse", "02/05/2014" }, new[] { "txtPrazoMandato", "1 ano" }, new[] { "mtxtNumeroMandato", "1" }, new[] { "mtxtPercParticipacaoReuniao", "100" } })
                        if (tela.GetType().GetField(campo[0], BindingFlags.NonPublic | BindingFlags.Instance) != null)
                            FormulariosTests.Digitar(tela, campo[0], campo[1]);
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                    string erros = string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro));
                    vigia.Dialogos.Clear();
                    tela.Close();
                    Application.DoEvents();
                    resultado += formulario + ": " + erros + string.Join(" / ", vigia.Dialogos) + "|";
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        /// <summary>Chooses the item of the number in a combo of the screen's own items (Descricao, Numero).</summary>
        private static void EscolherItem(Form tela, string combo, int numero)
        {
            ComboBox lista = (ComboBox)FormulariosTests.Campo(tela, combo);
            lista.SelectedIndex = lista.Items.Cast<object>().ToList().FindIndex(i => (int)i.GetType().GetProperty("Numero").GetValue(i) == numero);
            Application.DoEvents();
        }

        [Fact]
        public void AuditorDoFre_RotuloDoEnderecoMostraASuaLegenda()
        {
            Assert.Equal("Logradouro:|Incluir", ExecutarNoDominio(RotulosDoEnderecoDoAuditor));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Identificação e Remuneração dos Auditores" opened from the tree: the text of
        /// its address control's street label and of its Incluir button.
        /// </summary>
        private static void RotulosDoEnderecoDoAuditor()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioAuditorFRE" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control endereco = (Control)FormulariosTests.Campo(tela, "formularioEndereco");
                AppDomain.CurrentDomain.SetData("resultado", CampoEndereco(endereco, "lblLogradouro").Text + "|" + ((Control)FormulariosTests.Campo(endereco, "btnIncluir")).Text);
            });
        }

        [Fact]
        public void RelacoesDeSubordinacao_CadaListaOfereceAsSuasOpcoes()
        {
            Assert.Equal("Controle, Prestação de serviço, Subordinação|Controle, Subordinação", ExecutarNoDominio(ListasDaRelacaoDeSubordinacao));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Relações de Subordinação" opened from the tree: the options of its
        /// subordination list and of its relation type list.
        /// </summary>
        private static void ListasDaRelacaoDeSubordinacao()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioRelacaoSubordinacao" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", string.Join("|", new[] { "cmbSubordinacao", "cmbTipoRelacao" }.Select(lista => string.Join(", ",
                    ((ComboBox)FormulariosTests.Campo(tela, lista)).Items.OfType<DetalheDominio>().Select(d => d.DescricaoOpcaoDominio)))));
            });
        }

        [Fact]
        public void NivelDeEndividamento_OutroIndiceReabertoMostraOTipoEADescricao()
        {
            Assert.Equal("Outro índice: Dívida bruta sobre EBITDA", ExecutarNoDominio(SalvarOutroIndice));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Nível de Endividamento" opened from the tree, a line with "Outro índice" and its
        /// description included and the screen saved, closed and opened again: the index type and description its grid shows.
        /// </summary>
        private static void SalvarOutroIndice()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioNivelEndividamentoEmissor" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)FormulariosTests.Campo(tela, "gdvNivelEndividamento");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                ComboBox exercicios = (ComboBox)FormulariosTests.Campo(tela, "cboExerciciosSociais");
                exercicios.SelectedIndex = exercicios.Items.Cast<ExSoEspelho>().ToList().FindIndex(e => e.NumeroExercicioSocial == 2);
                ComboBox tipos = (ComboBox)FormulariosTests.Campo(tela, "cboTipoDeIndice");
                tipos.SelectedIndex = tipos.FindStringExact("Outro índice");
                FormulariosTests.Digitar(tela, "mtxtIndiceEndividamento", "2,50000000");
                FormulariosTests.Digitar(tela, "textJustificativaSubstituicao", "Dívida bruta sobre EBITDA");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                IEnumerable<DataGridViewRow> linhas = ((GridViewCustomizado)FormulariosTests.Campo(tela, "gdvNivelEndividamento")).DataGridView.Rows.Cast<DataGridViewRow>();
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", linhas.Select(l => l.Cells["Indice"].Value + ": " + l.Cells["OutrosIndicesEndividamento"].Value)));
            });
        }

        [Fact]
        public void NovoFca_AnoDigitadoPerguntaNoQuartoDigito()
        {
            Assert.Equal("1", ExecutarNoDominio(DigitarAnoDoFca));
        }

        /// <summary>
        /// In the program's domain: Formulário > Novo, FCA, a past year typed key by key in Ano referência: the digit that fills
        /// the box raises TextChanged, whose handler asks whether to include a past year (Mono's box raised none for it).
        /// </summary>
        private static void DigitarAnoDoFca()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                mdi.AbrirFormulario("FormularioDocumento", "FormularioDocumento", mdi.LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral);
                Form tela = mdi.MdiChildren.Single(f => f is FormularioDocumento);
                ComboBox tipos = (ComboBox)FormulariosTests.Campo(tela, "cmbTipoDocumento");
                tipos.SelectedItem = tipos.Items.Cast<DetalheDominio>().Single(d => d.Dominio.CodigoOpcao == (int)TipoDocumento.FormularioCadastral);
                Control ano = (Control)FormulariosTests.Campo(tela, "mtxtAno");
                ano.Focus();
                vigia.Dialogos.Clear();
                foreach (char digito in "2015")
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ano, new object[] { new KeyPressEventArgs(digito) });
                Application.DoEvents();
                AppDomain.CurrentDomain.SetData("resultado", vigia.Dialogos.Count(d => d.Contains("ano inferior")).ToString());
            });
        }

        [Fact]
        public void RelatorioDaSec_SelecaoTrazAsDuasEmissoesSemExpandir()
        {
            Assert.Equal("Emissão: 1 - Série: 1 [1/1], Emissão: 2 - Série: 1 [2/1]", ExecutarNoDominio(SelecionarRelatorioDaSec));
        }

        /// <summary>
        /// In the program's domain: a second issue added to the SEC's security and saved, the tree loaded again (nothing
        /// expanded), the SEC's version selected and Formulário → Relatório: the issue nodes of the report's selection tree,
        /// with the issue and series they carry.
        /// </summary>
        private static void SelecionarRelatorioDaSec()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                long sec = quadros.First(q => q.CodigoTipoDocumento == (int)TipoDocumento.SEC).NumeroSequencialDocumento;
                ValorMobiliarioSecuritizadoraGerenciador valores = new ValorMobiliarioSecuritizadoraGerenciador(sec, true);
                valores.AtribuirLinhaSelecionada(0);
                valores.AtribuirEmissao("2", 1);
                valores.AtribuirSerie("1", 1);
                valores.SalvarItemValorMobiliarioSecuritizadora();
                valores.AtribuirNumeroSequencialDocumento(sec);
                valores.Salvar();
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                ExportacaoTests.Selecionar(mdi, ExportacaoTests.Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC));
                ExportacaoTests.Clicar(mdi, "btnRelatorio_Click");
                Form selecao = mdi.MdiChildren.OfType<Torvazo.Formularios.Apresentacao.Relatorios.SelecaoRelatorio>().Single();
                List<TreeNodeGrupoQuadroCampoSubCampo> nos = new List<TreeNodeGrupoQuadroCampoSubCampo>();
                Listar(((TreeView)FormulariosTests.Campo(selecao, "tvRelatorio")).Nodes, nos);
                AppDomain.CurrentDomain.SetData("resultado", string.Join(", ", nos.Where(n => n.Text.StartsWith("EMISS") || n.EmissaoValorMobiliario != null).Select(n => n.Text
                    + (n.SerieEmissaoValorMobiliario == null ? "" : " [" + n.EmissaoValorMobiliario.NomeEmissao + "/" + n.SerieEmissaoValorMobiliario.NomeSerie + "]"))));
            });
        }

        private static void Listar(TreeNodeCollection nos, List<TreeNodeGrupoQuadroCampoSubCampo> lista)
        {
            foreach (TreeNode no in nos)
            {
                if (no is TreeNodeGrupoQuadroCampoSubCampo)
                    lista.Add((TreeNodeGrupoQuadroCampoSubCampo)no);
                Listar(no.Nodes, lista);
            }
        }

        [Fact]
        public void EnderecoSede_ComSubTipoSedePassaNoValidar()
        {
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("QuadrosTests");
            try
            {
                Assert.Equal("Correspondência, Exterior, Sede: Sede|", BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, ValidarEnderecoSede));
            }
            finally
            {
                File.Delete(programa);
            }
        }

        /// <summary>
        /// In the program's domain, run as the program: the FCA's "Endereço" opened from the tree, an address in Brazil typed
        /// in on its "Sede" tab and saved; opened again, then Formulário → Validar on the FCA: the address control's tabs and the
        /// one shown on reopening, and what Validar notes under the quadro Endereço.
        /// </summary>
        private static void ValidarEnderecoSede()
        {
            ExportacaoTests.Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                TreeView menu = mdi.GetTreeViewAccordionMenu("01234");
                TreeNodeGrupoQuadroCampoSubCampo versao = ExportacaoTests.Versoes(mdi).Single();
                versao.Expand();
                List<TreeNodeGrupoQuadroCampoSubCampo> nos = new List<TreeNodeGrupoQuadroCampoSubCampo>();
                Listar(menu.Nodes, nos);
                TreeNodeGrupoQuadroCampoSubCampo quadro = nos.First(n => n.FormularioAbrir == "FormularioEnderecoSede");
                string abas;
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                {
                    Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                    Control endereco = (Control)FormulariosTests.Campo(tela, "formularioEndereco");
                    TabControl subTipos = (TabControl)CampoEndereco(endereco, "tabSubTipoEndereco");
                    subTipos.SelectedIndex = subTipos.TabPages.Cast<TabPage>().ToList().FindIndex(a => a.Text == "Sede");
                    PreencherEndereco(endereco);
                    foreach (string[] campo in new[] { new[] { "txtComplemento", "Sala 1" }, new[] { "txtCaixaPostal", "1234" }, new[] { "mtxtDDDFax", "11" },
                        new[] { "mtxtFax", "33335555" }, new[] { "txtContato", "Maria" } })
                        CampoEndereco(endereco, campo[0]).Text = campo[1];
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                    tela.Close();
                    Application.DoEvents();
                    tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                    subTipos = (TabControl)CampoEndereco((Control)FormulariosTests.Campo(tela, "formularioEndereco"), "tabSubTipoEndereco");
                    abas = string.Join(", ", subTipos.TabPages.Cast<TabPage>().Select(a => a.Text)) + ": " + (subTipos.SelectedTab == null ? "" : subTipos.SelectedTab.Text);
                    tela.Close();
                }
                ExportacaoTests.Selecionar(mdi, versao);
                ExportacaoTests.Clicar(mdi, "btnValidar_Click");
                TreeView arvore = (TreeView)FormulariosTests.Campo(mdi.MdiChildren.OfType<FormularioVerificarErrosNovo>().Single(), "tvVerificacao");
                List<TreeNode> quadrosEndereco = arvore.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Where(q => q.Text == "Endereço").ToList();
                return abas + "|" + string.Join(" / ", quadrosEndereco.SelectMany(q => q.Nodes.Cast<TreeNode>()).Select(c => c.Text + ": " + string.Join(", ", c.Nodes.Cast<TreeNode>().Select(m => m.Text))));
            });
        }

        /// <summary>A field of the address control (declared in FormularioEnderecoUnico).</summary>
        private static Control CampoEndereco(Control endereco, string nome)
        {
            return (Control)typeof(FormularioEnderecoUnico).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(endereco);
        }

        /// <summary>Types an address in São Paulo, Brazil, into the address control, its country, state and city chosen from their lists.</summary>
        private static void PreencherEndereco(Control endereco)
        {
            foreach (string[] campo in new[] { new[] { "txtLogradouro", "Rua A 100" }, new[] { "txtBairro", "Centro" }, new[] { "mtxtCep", "01001000" },
                new[] { "mtxtDDDTelefone", "11" }, new[] { "mtxtTelefone", "33334444" }, new[] { "txtEmail", "ri@exemplo.com.br" } })
                CampoEndereco(endereco, campo[0]).Text = campo[1];
            ComboBox pais = (ComboBox)CampoEndereco(endereco, "cboPais");
            pais.SelectedIndex = pais.Items.Cast<Pais>().ToList().FindIndex(p => p.CodigoPais == 31);
            ComboBox uf = (ComboBox)CampoEndereco(endereco, "cboUF");
            uf.SelectedIndex = uf.Items.Cast<Estado>().ToList().FindIndex(e => e.SiglaEstado == "SP");
            ComboBox municipio = (ComboBox)CampoEndereco(endereco, "cboMunicipio");
            municipio.SelectedIndex = 0;
            Application.DoEvents();
        }

        /// <summary>Types into a TextBoxCustomizado (its own Text is its inner box's) and leaves it, as the user does.</summary>
        private static void DigitarCustomizado(Form tela, string campo, string texto)
        {
            ((TextBoxCustomizado)FormulariosTests.Campo(tela, campo)).Text = texto;
            FormulariosTests.Digitar(tela, campo, texto);
        }

        [Fact]
        public void Dri_FimDaAtuacaoMantidoAoSalvarALinhaNaGradeEm2018()
        {
            Assert.Equal("31/12/2017", ExecutarNoDominio(SalvarDriComFimDaAtuacao));
        }

        /// <summary>
        /// In the program's domain: an FCA of 2018 (a filing whose rows need the end of the acting) of a company of its own;
        /// its "DRI ou Pessoa Equiparada" opened from the tree, a director included in its grid (name, CPF, start and end
        /// dates, an address in Brazil), saved in the grid and by the screen, which is closed; the screen opened again, the
        /// line it shows saved in the grid untouched and the screen saved: the end date read back in the grid opened again.
        /// </summary>
        private static void SalvarDriComFimDaAtuacao()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                CompanhiaAbertaGerenciador companhia = new CompanhiaAbertaGerenciador();
                companhia.AtribuirEntidadeCompanhiaAberta(new CompanhiaAberta { CodigoNorrovio = "020180", NomeRazaoSocialCompanhiaAberta = "COMPANHIA 2018 S.A.",
                    NumeroCnpjCompanhiaAberta = "11222333000181", CodigoTipoParticipante = 1, CodigoCategoriaEmissor = 1 });
                long documento = FormulariosTests.SalvarDocumento(companhia.Salvar(), TipoDocumento.FormularioCadastral, "31/12/2018", 0);
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                menu = mdi.GetTreeViewAccordionMenu("020180");
                quadros = new List<TreeNodeGrupoQuadroCampoSubCampo>();
                FormulariosTests.Expandir(menu.Nodes, quadros);
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDRI" && q.NumeroSequencialDocumento == documento);

                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                DigitarCustomizado(tela, "txtNome", "JOAO DRI");
                FormulariosTests.Digitar(tela, "txtCPF", "52998224725");
                FormulariosTests.Digitar(tela, "txtData", "01/01/2017");
                FormulariosTests.Digitar(tela, "mtxtDataFim", "31/12/2017");
                PreencherEndereco((Control)FormulariosTests.Campo(tela, "objEndereco"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                grade = (Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                IEnumerable<DataGridViewRow> linhas = ((GridViewCustomizado)FormulariosTests.Campo(tela, "dgvCustomizadoDRI")).DataGridView.Rows.Cast<DataGridViewRow>();
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", linhas.Select(l => l.Cells["DataFim"].Value)) + string.Join(" / ", vigia.Dialogos));
            });
        }

        [Fact]
        public void ProventosEmDinheiro_ValorNegativoRecusadoNaoESalvo()
        {
            Assert.Equal("1|0,5|", ExecutarNoDominio(SalvarProventoComValorNegativo));
        }

        /// <summary>
        /// In the program's domain: the ITR's "Proventos em Dinheiro" opened from the tree, a payment included in its grid with
        /// 0,5 per share and saved in the grid; then a negative value pasted into the value box and left (the box refuses it
        /// and empties itself), the line saved in the grid and the screen saved: the lines read back through the manager, their
        /// value per share and the text the box shows.
        /// </summary>
        private static void SalvarProventoComValorNegativo()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir.EndsWith("FormularioDadosProventoDinheiroITR") && q.CodigoTipoDocumento == 3);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "gdvProvento");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                foreach (string combo in new[] { "cmbEvento", "cmbProvento", "cmbEspecieAcao" })
                {
                    ComboBox opcoes = (ComboBox)FormulariosTests.Campo(tela, combo);
                    opcoes.SelectedIndex = opcoes.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == (combo == "cmbEvento" ? 4 : 1));
                }
                FormulariosTests.Digitar(tela, "mtxtDataAprovacao", "30/04/2023");
                FormulariosTests.Digitar(tela, "mtxtInicioPagamento", "15/05/2023");
                FormulariosTests.Digitar(tela, "txtValorProventoAcao", "0,50000");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));

                FormulariosTests.Digitar(tela, "txtValorProventoAcao", "-2,00000");
                string caixa = ((Control)FormulariosTests.Campo(tela, "txtValorProventoAcao")).Text;
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));

                List<PagamentoProventoDinheiroDemonstracaoFinanceira> gravados = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(quadro.NumeroSequencialDocumento).Listar();
                AppDomain.CurrentDomain.SetData("resultado", gravados.Count + "|" + string.Join(",", gravados.Select(g => g.ValorProventoPorAcao.ToString("0.##", Idioma.Cultura))) + "|" + caixa);
            });
        }

        [Fact]
        public void RelacoesDeSubordinacao_SoOExercicioEmCurso_AvisaSemExcecao()
        {
            Assert.Equal("diálogo 'INFORMACAO': Cadastrar exercícios sociais relação subordinação", ExecutarNoDominio(AbrirRelacaoSoComExercicioEmCurso));
        }

        /// <summary>
        /// In the program's domain: the FRE left with only fiscal year 1 (its last accounting information dates kept, the
        /// last three years deleted), its "Relações de Subordinação" opened from the tree: the dialogs shown.
        /// </summary>
        private static void AbrirRelacaoSoComExercicioEmCurso()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioRelacaoSubordinacao" && q.CodigoTipoDocumento == 2);
                DataUltimaInformacaoContabilGerenciador ultima = new DataUltimaInformacaoContabilGerenciador((int)quadro.NumeroSequencialDocumento, 1);
                ultima.AtribuirDataInicio("01/01/2015", "01/01/2015", "31/12/2015");
                ultima.AtribuirDataFim("30/06/2015", "01/01/2015", "31/12/2015");
                ultima.Salvar();
                for (int exercicio = 2; exercicio <= 4; exercicio++)
                    new DatasExerciciosSociaisGerenciador((int)quadro.NumeroSequencialDocumento).DeletarExSocial(quadro.NumeroSequencialDocumento, exercicio);
                FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", vigia.Dialogos));
            });
        }

        /// <summary>
        /// Opens the FCA's "DRI ou Pessoa Equiparada" from the tree and, after the grid's Incluir, types a director into it:
        /// name, CPF, start date and an address in Brazil.
        /// </summary>
        private static Form AbrirDriComDiretor(FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
        {
            Form tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioDRI" && q.CodigoTipoDocumento == 1), vigia);
            FormulariosTests.Clicar((Control)FormulariosTests.Campo((Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI"), "btnIncluir"));
            DigitarCustomizado(tela, "txtNome", "JOAO DRI");
            FormulariosTests.Digitar(tela, "txtCPF", "52998224725");
            FormulariosTests.Digitar(tela, "txtData", "01/01/2023");
            PreencherEndereco((Control)FormulariosTests.Campo(tela, "objEndereco"));
            return tela;
        }

        [Fact]
        public void Dri_LinhaSemInicioEscolhidaEDatadaNaoSobrescreveOutra()
        {
            Assert.Equal("MARIA DRI 01/02/2023,JOAO DRI 01/01/2023", ExecutarNoDominio(DatarDriSemInicio));
        }

        /// <summary>
        /// In the program's domain: two directors included in the FCA's DRI screen and saved; the second one's start date
        /// emptied in the database (as a file imported without it stores it); the screen opened again, that director's line
        /// chosen, a start date typed, the line saved in the grid and the screen saved: the lines read back, name and start.
        /// </summary>
        private static void DatarDriSemInicio()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = AbrirDriComDiretor(mdi, menu, quadros, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                DigitarCustomizado(tela, "txtNome", "MARIA DRI");
                FormulariosTests.Digitar(tela, "txtCPF", "11144477735");
                FormulariosTests.Digitar(tela, "txtData", "01/01/2022");
                PreencherEndereco((Control)FormulariosTests.Campo(tela, "objEndereco"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                tela.Close();
                Application.DoEvents();
                FerramentasSQL.Database banco = new FerramentasSQL.Database(System.Configuration.ConfigurationManager.AppSettings["SqlCeConnectionString"]);
                banco.CreateSqlStringCommand("UPDATE TFREDRI_PESS_EQPR SET DATA_INIC_COND_RESP = NULL WHERE DATA_INIC_COND_RESP < @Data");
                banco.AddInParameter("@Data", new DateTime(2022, 12, 31));
                banco.ExecuteNonQuery();
                banco.Close();

                tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioDRI" && q.CodigoTipoDocumento == 1), vigia);
                grade = (Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                DataGridView linhas = ((GridViewCustomizado)grade).DataGridView;
                DataGridViewRow maria = linhas.Rows.Cast<DataGridViewRow>().First(l => (string)l.Cells["Nome"].Value == "MARIA DRI");
                linhas.CurrentCell = maria.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Application.DoEvents();
                FormulariosTests.Digitar(tela, "txtData", "01/02/2023");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", linhas.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Nome"].Value + " " + l.Cells["DataInicio"].Value)));
            });
        }

        [Fact]
        public void Dri_SalvarComEnderecoRecusadoNaoAvisaSucessoNemLimpaOsCampos()
        {
            Assert.Equal("JOAO DRI|", ExecutarNoDominio(SalvarDriComEnderecoRecusado));
        }

        /// <summary>
        /// In the program's domain: a director typed into the FCA's DRI screen, his address's DDD, phone and e-mail emptied
        /// (the address check refuses it), and the screen's Salvar pressed: the name the field keeps and the dialogs shown.
        /// </summary>
        private static void SalvarDriComEnderecoRecusado()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = AbrirDriComDiretor(mdi, menu, quadros, vigia);
                foreach (string campo in new[] { "mtxtDDDTelefone", "mtxtTelefone", "txtEmail" })
                    CampoEndereco((Control)FormulariosTests.Campo(tela, "objEndereco"), campo).Text = "";
                vigia.Dialogos.Clear();
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", ((TextBoxCustomizado)FormulariosTests.Campo(tela, "txtNome")).Text + "|" + string.Join(" / ", vigia.Dialogos));
            });
        }

        [Fact]
        public void Dri_LinhaNaoSalvaContinuaPendenteDepoisDeSalvarComEnderecoRecusado()
        {
            Assert.Equal("True", ExecutarNoDominio(SalvarPelaBarraComEnderecoRecusado));
        }

        /// <summary>
        /// In the program's domain: a director typed into the FCA's DRI screen and saved in the grid; then his name changed,
        /// his address's DDD, phone and e-mail emptied and the main window's Salvar pressed (the address check refuses the
        /// fields, so nothing is stored): whether the screen still reports a change to save.
        /// </summary>
        private static void SalvarPelaBarraComEnderecoRecusado()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = AbrirDriComDiretor(mdi, menu, quadros, vigia);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo((Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI"), "btnSalvar"));
                DigitarCustomizado(tela, "txtNome", "JOAO DRI FILHO");
                foreach (string campo in new[] { "mtxtDDDTelefone", "mtxtTelefone", "txtEmail" })
                    CampoEndereco((Control)FormulariosTests.Campo(tela, "objEndereco"), campo).Text = "";
                typeof(FormularioMdi).GetMethod("btnSalvar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                AppDomain.CurrentDomain.SetData("resultado", ((Apresentacao.Interface.IFormulario)tela).HouveAlteracao.ToString());
            });
        }

        [Fact]
        public void Dri_SoOCnpjAlteradoPassaPelaGradeAoSalvar()
        {
            Assert.Equal("diálogo 'Erro': CNPJ inválido", ExecutarNoDominio(SalvarDriComCnpjAlterado));
        }

        /// <summary>
        /// In the program's domain: the FCA's DRI screen, a legal person included as Liquidante (name, CNPJ, start date, an
        /// address in Brazil), saved in the grid and by the screen; then only its CNPJ changed, mistyped in its last digit, and
        /// the screen saved: the dialogs shown.
        /// </summary>
        private static void SalvarDriComCnpjAlterado()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioDRI" && q.CodigoTipoDocumento == 1), vigia);
                GridViewCustomizado grade = (GridViewCustomizado)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                ComboBox tipos = (ComboBox)FormulariosTests.Campo(tela, "cmbTipo");
                tipos.SelectedIndex = tipos.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == 2);
                FormulariosTests.Digitar(tela, "cmbTipo", tipos.Text);
                ((RadioButton)FormulariosTests.Campo(tela, "rdbPessoaJuridica")).Checked = true;
                DigitarCustomizado(tela, "txtNome", "LIQUIDANTE LTDA");
                FormulariosTests.Digitar(tela, "mtxtCnpj", "11222333000181");
                FormulariosTests.Digitar(tela, "txtData", "01/01/2023");
                PreencherEndereco((Control)FormulariosTests.Campo(tela, "objEndereco"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                FormulariosTests.Digitar(tela, "mtxtCnpj", "11444777000162");
                vigia.Dialogos.Clear();
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", vigia.Dialogos));
            });
        }

        [Fact]
        public void Dri_NovaLinhaIncluidaAoLadoDeOutraSemInicio()
        {
            Assert.Equal("MARIA DRI 01/02/2023,JOAO DRI |", ExecutarNoDominio(IncluirDriAoLadoDeOutraSemInicio));
        }

        /// <summary>
        /// In the program's domain: a director saved in the FCA's DRI screen and his start date emptied in the database (as a
        /// file imported without it stores it); the screen opened again, a second director included (name, CPF, start date,
        /// an address in Brazil), saved in the grid and by the screen: the lines read back, name and start, and the errors shown.
        /// </summary>
        private static void IncluirDriAoLadoDeOutraSemInicio()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = AbrirDriComDiretor(mdi, menu, quadros, vigia);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo((Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI"), "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                tela.Close();
                Application.DoEvents();
                FerramentasSQL.Database banco = new FerramentasSQL.Database(System.Configuration.ConfigurationManager.AppSettings["SqlCeConnectionString"]);
                banco.CreateSqlStringCommand("UPDATE TFREDRI_PESS_EQPR SET DATA_INIC_COND_RESP = NULL");
                banco.ExecuteNonQuery();
                banco.Close();

                tela = AbrirDriComDiretor(mdi, menu, quadros, vigia);
                DigitarCustomizado(tela, "txtNome", "MARIA DRI");
                FormulariosTests.Digitar(tela, "txtCPF", "11144477735");
                FormulariosTests.Digitar(tela, "txtData", "01/02/2023");
                GridViewCustomizado grade = (GridViewCustomizado)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", grade.DataGridView.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Nome"].Value + " " + l.Cells["DataInicio"].Value))
                    + "|" + string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro)));
            });
        }

        [Fact]
        public void ComposicaoDaAdministracao2018_CondenacaoIncluidaDepoisDeSalvar_HabilitaSalvar()
        {
            Assert.Equal("True", ExecutarNoDominio(IncluirCondenacaoDepoisDeSalvar));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Composição da Administração" of 2018 opened from the tree, a member included,
        /// the line and the screen saved; a condemnation (its first type and a description) then included with its grid's
        /// Salvar: whether the screen's Salvar is enabled.
        /// </summary>
        private static void IncluirCondenacaoDepoisDeSalvar()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioCargoFuncaoNovo2018"), vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "gvAdministrador");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                DigitarCustomizado(tela, "txtNomeAuditor", "Maria Silva");
                EscolherItem(tela, "cmbOrgaoAdministrativo", 3);
                EscolherItem(tela, "cmbCargoEletivo", 39);
                EscolherItem(tela, "cmbEleitoPelo", 2);
                foreach (string[] campo in new[] { new[] { "mtxtCpf", "52998224725" }, new[] { "mtxtDataNascimento", "01/01/1970" },
                    new[] { "txtProfissaoMembro", "Contadora" }, new[] { "txtCargoFuncao", "Secretária" }, new[] { "mtxtDataEleicao", "30/04/2014" },
                    new[] { "mtxtDataPosse", "02/05/2014" }, new[] { "txtPrazoMandato", "1 ano" }, new[] { "mtxtNumeroMandato", "1" }, new[] { "mtxtPercParticipacaoReuniao", "100" } })
                    FormulariosTests.Digitar(tela, campo[0], campo[1]);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                EscolherItem(tela, "cbmCondenacao", 1);
                FormulariosTests.Digitar(tela, "txtDscCondenacao", "Processo administrativo");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo((Control)FormulariosTests.Campo(tela, "gridCondenacoes"), "btnSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", ((Control)FormulariosTests.Campo(tela, "bttSalvar")).Enabled.ToString());
            });
        }
    }
}
