using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The main window (EmpresasNet.exe) in an AppDomain whose .config is the program's settings on a fresh database of its own.
    /// </summary>
    public class ApresentacaoTests : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "ApresentacaoTests_" + Guid.NewGuid().ToString("N"));

        public ApresentacaoTests()
        {
            Directory.CreateDirectory(_pasta);
            string banco = BancoDadosDeTeste.Criar(_pasta);
            // A backslash before the file name, as the build writes it: the window takes the database folder from the part before it.
            string conexao = "Data Source=" + _pasta + "\\" + Path.GetFileName(banco) + ";Max Database Size=2048;";
            File.WriteAllText(Path.Combine(_pasta, "EmpresasNet.exe.config"),
                "<configuration><appSettings><add key=\"SqlCeConnectionString\" value=\"" + conexao + "\" />" +
                "<add key=\"Idioma\" value=\"PT-BR\" /><add key=\"TreeViewNew\" value=\"1\" /><add key=\"VersaoBuild\" value=\"13.0\" />" +
                "<add key=\"CodigoGrupoQuadroCampoEndereco\" value=\"3\" /></appSettings></configuration>");

            Database database = new Database(conexao);
            database.CreateSqlStringCommand("INSERT INTO TFREREG_NORROVIO (COD_NORROVIO, COD_TIPO_PAR, IND_NORROVIO_VLDO, IND_SA_ATVA) VALUES ('01234', 1, 1, 1)");
            database.ExecuteNonQuery();
            database.CreateSqlStringCommand("INSERT INTO TFRECOAB (NUM_SEQ_REG_NORROVIO, NOME_RSOC_COAB, NUM_CNPJ_COAB, COD_TIPO_EMP) VALUES (1, 'COMPANHIA EXEMPLO S.A.', '11222333000181', 1)");
            database.ExecuteNonQuery();
            database.CreateSqlStringCommand("INSERT INTO TFREDOCM (COD_TIPO_DOCM, NUM_SEQ_REG_NORROVIO, DATA_REF_DOCM, NUM_VERS_DOCM, NUM_VERS_LITE, NUM_VERS_GRUP_QDRO_CAMP, DATA_CONTROLE) " +
                "VALUES (1, 1, @DataReferencia, 1, 1, 1, @DataReferencia)");
            database.AddInParameter("@DataReferencia", new DateTime(2023, 12, 31));
            database.ExecuteNonQuery();
            database.Close();
        }

        public void Dispose()
        {
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void FormularioMdi_MontaOMenuDeCompanhiasEDocumentosDoBanco()
        {
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(FormularioMdi).Assembly.Location),
                ConfigurationFile = Path.Combine(_pasta, "EmpresasNet.exe.config")
            };
            AppDomain dominio = AppDomain.CreateDomain("EmpresasNet", null, setup);
            try
            {
                dominio.DoCallBack(MontarMenu);
                Assert.Equal("01234 COMPANHIA EXEMPLO S.A.", dominio.GetData("companhia"));
                string nos = (string)dominio.GetData("nos");
                Assert.Contains("FCA - Formulário Cadastral", nos);
                Assert.Contains("Versão 1", nos);
                // The company's fold, unfolded as a click on its header unfolds it, with its FCA expanded: as tall as the four nodes its tree shows.
                Assert.InRange((int)dominio.GetData("linhas"), 4, int.MaxValue);
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        [Fact]
        public void Justificativa_SalvaPeloMenuEVoltaAoReabrir()
        {
            // The main window as ExportacaoTests runs it (the program's settings, its folder as Application.ExecutablePath).
            using (ExportacaoTests programa = new ExportacaoTests())
            {
                string resultado = programa.ExecutarNoDominio(Justificar);
                // Salvar with no group: the screen's own message beside Grupo.
                Assert.StartsWith("sem grupo: Valor inválido\n", resultado);
                Assert.Contains("\n2: 870 2 Assembleia sem jornais | 12. Assembleia e Administração | Jornais e Publicações | Assembleia sem jornais\n", resultado);
                Assert.Contains("\n3: 1017 2 Sem proventos no trimestre | Dados da Empresa | Proventos em Dinheiro | Sem proventos no trimestre\n", resultado);
                Assert.Contains("\n4: 870 2 Sem proventos no exercício | Dados da Empresa | Proventos em Dinheiro | Sem proventos no exercício\n", resultado);
                Assert.DoesNotContain("'Erro'", resultado);
                Assert.DoesNotContain("'ERRO'", resultado);
            }
        }

        /// <summary>
        /// In the program's domain, with the company's FCA: an FRE, an ITR and a DFP, each selected in the tree; Formulário →
        /// Justificativa, a group and a quadro chosen, the text typed, the line and the screen saved; then the screen reopened
        /// from the menu and its saved line, group, quadro and text read.
        /// </summary>
        private static void Justificar()
        {
            ExportacaoTests.Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                int registro = ExportacaoTests.Versoes(mdi).Single().NumeroSequencialRegistroNorrovio;
                FormulariosTests.SalvarDocumento(registro, TipoDocumento.FormularioReferencia, "31/12/2015", 0);
                FormulariosTests.SalvarDocumento(registro, TipoDocumento.InformacoesTrimestrais, "31/03/2023", 0);
                FormulariosTests.SalvarDocumento(registro, TipoDocumento.DemonstracaoFinanceira, "31/12/2025", 0);
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);

                string resultado = "";
                foreach (object[] justificativa in new[] { new object[] { TipoDocumento.FormularioReferencia, 838, 870, "Assembleia sem jornais" },
                                                           new object[] { TipoDocumento.InformacoesTrimestrais, 207, 1017, "Sem proventos no trimestre" },
                                                           new object[] { TipoDocumento.DemonstracaoFinanceira, 1654, 870, "Sem proventos no exercício" } })
                {
                    ExportacaoTests.Selecionar(mdi, ExportacaoTests.Versoes(mdi).First(v => v.CodigoTipoDocumento == (int)justificativa[0]));
                    Form tela = AbrirJustificativa(mdi);
                    Control grade = (Control)FormulariosTests.Campo(tela, "dgvRem");
                    ComboBox grupos = (ComboBox)FormulariosTests.Campo(tela, "cbo1");
                    ComboBox quadros = (ComboBox)FormulariosTests.Campo(tela, "cbo2");
                    if (resultado == "")
                    {
                        ((Button)FormulariosTests.Campo(grade, "btnSalvar")).PerformClick();
                        resultado = "sem grupo: " + ((FormularioBase)tela).ProvedorErro.GetError(grupos) + "\n";
                    }
                    grupos.SelectedItem = grupos.Items.Cast<object>().First(g => Codigo(g) == (int)justificativa[1]);
                    quadros.SelectedItem = quadros.Items.Cast<object>().First(q => Codigo(q) == (int)justificativa[2]);
                    Control texto = (Control)FormulariosTests.Campo(tela, "txtDescricaoJustificativa");
                    texto.Text = (string)justificativa[3];
                    typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(texto, new object[] { EventArgs.Empty });
                    ((Button)FormulariosTests.Campo(grade, "btnSalvar")).PerformClick();
                    ((Button)FormulariosTests.Campo(tela, "btnSalvar")).PerformClick();
                    Application.DoEvents();
                    tela.Close();

                    tela = AbrirJustificativa(mdi);
                    JustificativaFaltaInformacao salva = ((BindingList<JustificativaFaltaInformacao>)((GridViewCustomizado)FormulariosTests.Campo(tela, "dgvRem")).DataGridDataSource).Single();
                    resultado += (int)justificativa[0] + ": " + salva.CodigoGrupoQuadroCampo + " " + salva.CodigoTipoGrupoQuadroCampo + " "
                        + salva.DescJustificativaFaltaInfo + " | " + ((ComboBox)FormulariosTests.Campo(tela, "cbo1")).Text + " | " + ((ComboBox)FormulariosTests.Campo(tela, "cbo2")).Text
                        + " | " + ((Control)FormulariosTests.Campo(tela, "txtDescricaoJustificativa")).Text + "\n";
                    tela.Close();
                }
                return resultado + string.Join(" / ", dialogos);
            });
        }

        /// <summary>Formulário → Justificativa on the selected document: the screen it opens.</summary>
        private static Form AbrirJustificativa(FormularioMdi mdi)
        {
            ExportacaoTests.Clicar(mdi, "mnuJustificativa_Click");
            return mdi.MdiChildren.OfType<FormularioJustificativaFaltaInformacao>().Single();
        }

        /// <summary>The code of a group or quadro the screen's lists offer (their items are of a class private to the screen).</summary>
        private static long Codigo(object item)
        {
            return (long)item.GetType().GetProperty("CodGrupo").GetValue(item, null);
        }

        /// <summary>
        /// In the program's domain: the main window, built as Program.Main builds it, loads its menu as its Load does; then the
        /// company's fold is unfolded and its FCA expanded.
        /// </summary>
        private static void MontarMenu()
        {
            FormularioMdi formulario = new FormularioMdi();
            try
            {
                typeof(FormularioMdi).GetField("_ordenacaoTreeView", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(formulario, "C");
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(formulario, null);

                TreeView menu = formulario.GetTreeViewAccordionMenu("01234");
                AppDomain.CurrentDomain.SetData("companhia", ((OVT.CustomControls.CollapsiblePanel)menu.Tag).HeaderText);
                List<string> nos = new List<string>();
                Listar(menu.Nodes, nos);
                AppDomain.CurrentDomain.SetData("nos", string.Join("\n", nos));

                OVT.CustomControls.CollapsiblePanel painel = (OVT.CustomControls.CollapsiblePanel)menu.Tag;
                painel.Collapse = false;
                TreeNode padronizados = menu.Nodes.Cast<TreeNode>().Single(n => n.Text == "Formulários Padronizados");
                padronizados.Expand();
                padronizados.Nodes.Cast<TreeNode>().Single(n => n.Text == "FCA - Formulário Cadastral").Expand();
                AppDomain.CurrentDomain.SetData("linhas", (painel.Height - painel.HeaderHeight) / menu.ItemHeight);
            }
            finally
            {
                formulario.Dispose();
            }
        }

        private static void Listar(TreeNodeCollection nos, List<string> textos)
        {
            foreach (TreeNode no in nos)
            {
                textos.Add(no.Text);
                Listar(no.Nodes, textos);
            }
        }

        /// <summary>Runs the action in the program's domain on a fresh database of its own (FormulariosTests.Executar's) and returns its "resultado".</summary>
        private string ExecutarNoPrograma(CrossAppDomainDelegate acao)
        {
            string pasta = Path.Combine(_pasta, "programa");
            Directory.CreateDirectory(pasta);
            BancoDadosDeTeste.CriarComConfiguracao(pasta);
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(pasta);
            try
            {
                dominio.DoCallBack(acao);
                return (string)dominio.GetData("resultado");
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        [Fact]
        public void Dri_CadaDiretorIncluidoDepoisDoOutroGuardaOSeuEndereco()
        {
            Assert.Equal("JOAO DRI: Rua A 100 | MARIA DRI: Rua B 200", ExecutarNoPrograma(SalvarDoisDiretores));
        }

        /// <summary>
        /// In the program's domain: the FCA's "DRI ou Pessoa Equiparada" opened from the tree; two directors, each included
        /// with the grid's Incluir (which empties the fields) and an address of his own, saved in the grid; the screen saved,
        /// closed and opened again: each grid line clicked, its name and the streets of the addresses the control then holds.
        /// </summary>
        private static void SalvarDoisDiretores()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDRI" && q.CodigoTipoDocumento == 1);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "dgvCustomizadoDRI");
                Control endereco = (Control)FormulariosTests.Campo(tela, "objEndereco");
                foreach (string[] diretor in new[] { new[] { "JOAO DRI", "52998224725", "Rua A 100" }, new[] { "MARIA DRI", "11144477735", "Rua B 200" } })
                {
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                    ((TextBoxCustomizado)FormulariosTests.Campo(tela, "txtNome")).Text = diretor[0];
                    FormulariosTests.Digitar(tela, "txtNome", diretor[0]);
                    FormulariosTests.Digitar(tela, "txtCPF", diretor[1]);
                    FormulariosTests.Digitar(tela, "txtData", "01/01/2023");
                    foreach (string[] campo in new[] { new[] { "txtLogradouro", diretor[2] }, new[] { "txtBairro", "Centro" }, new[] { "mtxtCep", "01001000" },
                        new[] { "mtxtDDDTelefone", "11" }, new[] { "mtxtTelefone", "33334444" }, new[] { "txtEmail", "ri@exemplo.com.br" } })
                        CampoEndereco(endereco, campo[0]).Text = campo[1];
                    ComboBox pais = (ComboBox)CampoEndereco(endereco, "cboPais");
                    pais.SelectedIndex = pais.Items.Cast<Pais>().ToList().FindIndex(p => p.CodigoPais == 31);
                    ComboBox uf = (ComboBox)CampoEndereco(endereco, "cboUF");
                    uf.SelectedIndex = uf.Items.Cast<Estado>().ToList().FindIndex(e => e.SiglaEstado == "SP");
                    ((ComboBox)CampoEndereco(endereco, "cboMunicipio")).SelectedIndex = 0;
                    Application.DoEvents();
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                }
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                DataGridView linhas = ((GridViewCustomizado)FormulariosTests.Campo(tela, "dgvCustomizadoDRI")).DataGridView;
                FormularioEndereco lido = (FormularioEndereco)FormulariosTests.Campo(tela, "objEndereco");
                List<string> diretores = new List<string>();
                foreach (DataGridViewRow linha in linhas.Rows)
                {
                    linhas.CurrentCell = linha.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Application.DoEvents();
                    diretores.Add(linha.Cells["Nome"].Value + ": " + string.Join(", ", lido.RetornarListaEnderecos().Select(e => e.NomeLogradouro)));
                }
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" | ", diretores) + string.Join(" / ", vigia.Dialogos));
            });
        }

        [Fact]
        public void Idioma_TrocadoDepoisDeFecharAsTelas_SemCaixaDeErro()
        {
            Assert.Equal("", ExecutarNoPrograma(TrocarIdiomaDepoisDeFechar));
        }

        /// <summary>
        /// In the program's domain: Manutenção cadastro de pessoas, Nova Companhia and each quadro of the screens that follow the
        /// language switch opened and closed; then Ajuda → Configuração, Inglês and Salvar, and again with Português: the
        /// dialogs that the switches show.
        /// </summary>
        private static void TrocarIdiomaDepoisDeFechar()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
                foreach (string tela in new[] { "FormularioAuditorFRE", "FormularioControleAcionarioFRENovo", "FormularioControleAcionarioFRE2016",
                    "FormularioTransacoesPartesRelacionadasNovo", "FormularioInformacoesFinanceirasSelecionadas", "FormularioRemuneracaoReconhecidaAdministradores",
                    "FormularioRemuneracaoReconhecidaAdministradoresNovo" })
                    foreach (TreeNodeGrupoQuadroCampoSubCampo quadro in quadros.Where(q => q.FormularioAbrir == tela).Take(1))
                    {
                        FormulariosTests.Abrir(mdi, menu, quadro, vigia).Close();
                        Application.DoEvents();
                    }
                foreach (string metodo in new[] { "mnuManutencaoPessoa_Click", "btnNovoEmissor_Click" })
                {
                    typeof(FormularioMdi).GetMethod(metodo, privado).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    mdi.MdiChildren.Single().Close();
                    Application.DoEvents();
                }
                vigia.Dialogos.Clear();
                foreach (string idioma in new[] { "rdbIngles", "rdbPortugues" })
                {
                    vigia.TelaPreenchida = typeof(FormularioConfiguracoes);
                    vigia.Preencher = delegate (Form configuracao)
                    {
                        ((RadioButton)FormulariosTests.Campo(configuracao, idioma)).Checked = true;
                        ((Button)FormulariosTests.Campo(configuracao, "btnSalvar")).PerformClick();
                    };
                    typeof(FormularioMdi).GetMethod("mnuConfiguracao_Click", privado).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    Application.DoEvents();
                }
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", vigia.Dialogos));
            });
        }

        [Fact]
        public void FluxoDeCaixa_CaixaDoMetodoComALetraAcentuada()
        {
            Assert.Equal("Método", ExecutarNoPrograma(LerCaixaDoMetodo));
        }

        /// <summary>In the program's domain: the ITR's individual cash flow opened from the tree: the caption of its method box.</summary>
        private static void LerCaixaDoMetodo()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|99|0"), vigia);
                AppDomain.CurrentDomain.SetData("resultado", ((Control)FormulariosTests.Campo(tela, "gbxFluxoCaixa")).Text);
            });
        }

        /// <summary>A field of the address control (declared in FormularioEnderecoUnico).</summary>
        private static Control CampoEndereco(Control endereco, string nome)
        {
            return (Control)typeof(FormularioEnderecoUnico).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(endereco);
        }

        [Fact]
        public void Ajuda_AbreODocumentoDaEntradaComOSeuTexto()
        {
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("ApresentacaoTests");
            try
            {
                Assert.Equal("Formulário de Referência", BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, AbrirAjuda).Trim());
            }
            finally
            {
                File.Delete(programa);
            }
        }

        /// <summary>
        /// In the program's domain: the main window's Ajuda menu, built as its Load builds it, and its entry Preenchimento de
        /// Formulários > Formulário de Referência clicked; the text of the document screen it opens.
        /// </summary>
        private static void AbrirAjuda()
        {
            BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
            FormularioMdi formulario = new FormularioMdi();
            try
            {
                typeof(FormularioMdi).GetMethod("MontarMenuAjuda", privado, null, Type.EmptyTypes, null).Invoke(formulario, null);
                ToolStripMenuItem ajuda = (ToolStripMenuItem)typeof(FormularioMdi).GetField("mnuAjuda", privado).GetValue(formulario);
                ToolStripMenuItem preenchimento = ajuda.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Preenchimento de Formulários");
                preenchimento.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Formulário de Referência").PerformClick();
                FormularioRelatorioPdf documento = formulario.MdiChildren.OfType<FormularioRelatorioPdf>().Single();
                AppDomain.CurrentDomain.SetData("resultado", ((TextBox)typeof(FormularioRelatorioPdf).GetField("txtConteudo", privado).GetValue(documento)).Text);
            }
            finally
            {
                formulario.Dispose();
            }
        }

        [Fact]
        public void Justificativa_AbertaPeloNomeDaClasse_LeODocumentoSelecionado()
        {
            using (ExportacaoTests programa = new ExportacaoTests())
            {
                Assert.Equal("aberta no documento selecionado: True", programa.ExecutarNoDominio(AbrirJustificativaPeloNome));
            }
        }

        /// <summary>
        /// In the program's domain, with the company's FCA selected: the justification screen opened as the main window opens
        /// a quadro's screen, by its class name (the parameterless constructor, the main window set as its parent before
        /// Show): whether it opened on the selected document, and the dialogs shown.
        /// </summary>
        private static void AbrirJustificativaPeloNome()
        {
            ExportacaoTests.Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                mdi.AbrirFormulario("JUSTIFICATIVA", "FormularioJustificativaFaltaInformacao", "Justificativa");
                Application.DoEvents();
                FormularioJustificativaFaltaInformacao tela = mdi.MdiChildren.OfType<FormularioJustificativaFaltaInformacao>().SingleOrDefault();
                return (tela == null ? "não aberta" : "aberta no documento selecionado: "
                    + (((Documento)FormulariosTests.Campo(tela, "_documento")).NumeroSequencialDocumento == mdi.DocumentoSelecionado.NumeroSequencialDocumento))
                    + string.Join(" / ", dialogos);
            });
        }
    }
}
