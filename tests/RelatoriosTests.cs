using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The reports of 008: printing a document from the main window, in an AppDomain whose .config is the program's settings
    /// on a fresh database.
    /// </summary>
    public class RelatoriosTests : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "RelatoriosTests_" + Guid.NewGuid().ToString("N"));

        public RelatoriosTests()
        {
            Directory.CreateDirectory(_pasta);
            BancoDadosDeTeste.CriarComConfiguracao(_pasta);
        }

        public void Dispose()
        {
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void Imprimir_AbreOQuadroMarcadoComOsDadosDigitados()
        {
            // The statements' report reads its template from the program's folder (Application.StartupPath): run as the program.
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("RelatoriosTests");
            try
            {
                // One domain for all documents: PdfPig, which reads the report's PDF, crashes Mono when a second domain of the
                // process uses it.
                string[] relatorios = BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, ImprimirDadosGerais).Split('\f');
                Assert.Equal("", relatorios[0]);
                Assert.Contains("ListaViewRelatorioDadosGerais #1 NomeEmpresarial: COMPANHIA EXEMPLO S.A.", relatorios[1]);
                Assert.Contains("ListaViewRelatorioDadosGerais #1 NomePaginaWeb: www.exemplo.com.br", relatorios[1]);
                // Its captions are the script's report literals, which name what they caption (not their key spelled out).
                Assert.Contains("ListaViewRelatorioDadosGeraisLiterais #1 LiteralTituloRelatorio: Dados gerais", relatorios[1]);
                Assert.Contains("ListaViewRelatorioDadosGeraisLiterais #1 LiteralCnpj: CNPJ", relatorios[1]);
                // The FRE's report goes another way, and also picks the quadro by its code.
                Assert.Contains("ViewRelatorioDescreverNivelEndividamentoEmissor #1 DataExercicio: 31/12/2014", relatorios[2]);
                Assert.Contains("ViewRelatorioDescreverNivelEndividamentoEmissor #1 MontanteTotalDividaFormatado: 1.500.000,00", relatorios[2]);
                // The ITR's balance sheet goes through the statements' report, which edits its template.
                Assert.Contains("lista #1 Conta: 1.01.01", relatorios[3]);
                Assert.Contains("lista #1 Coluna1: 1.500", relatorios[3]);
                // The SEC's too, with its own accounts, each once.
                Assert.Contains("#2 Conta: 1.01", relatorios[4]);
                Assert.Contains("#2 Coluna1: 2.500", relatorios[4]);
            }
            finally
            {
                File.Delete(programa);
            }
        }

        /// <summary>
        /// In the program's domain: a company and its FCA saved through the business layer, the web page typed in as the
        /// general data screen saves it, its FRE with the fiscal years and a debt level line as their screens save them, and
        /// its ITR and its SEC with a value in the balance sheet as their screens save it; then each printed in the main window:
        /// the FCA's quadro "Identificação", the FRE's "Nível de Endividamento" and the ITR's and SEC's "Balanço Patrimonial
        /// Ativo". The dialogs and the four reports' texts come back, split by form feeds.
        /// </summary>
        private static void ImprimirDadosGerais()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            System.Windows.Forms.Timer fecharDialogos = new System.Windows.Forms.Timer { Interval = 500 };
            string dialogos = "";
            fecharDialogos.Tick += delegate
            {
                foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialogos += "diálogo: " + dialogo.Text + " ";
                    dialogo.Close();
                }
            };
            fecharDialogos.Start();
            try
            {
                CompanhiaAberta companhia = new CompanhiaAberta();
                companhia.CodigoNorrovio = "01234";
                companhia.NomeRazaoSocialCompanhiaAberta = "COMPANHIA EXEMPLO S.A.";
                companhia.NumeroCnpjCompanhiaAberta = "11222333000181";
                companhia.CodigoTipoParticipante = 1;
                companhia.CodigoCategoriaEmissor = 1;
                CompanhiaAbertaGerenciador companhiaGerenciador = new CompanhiaAbertaGerenciador();
                companhiaGerenciador.AtribuirEntidadeCompanhiaAberta(companhia);
                int registro = companhiaGerenciador.Salvar();

                long documento = FormulariosTests.SalvarDocumento(registro, TipoDocumento.FormularioCadastral, "31/12/2023", 0);
                FormularioCadastralGerenciador dadosGerais = new FormularioCadastralGerenciador(documento, registro);
                dadosGerais.AtribuirNomePaginaWeb("www.exemplo.com.br");
                dadosGerais.Salvar();
                string relatorios = "\f" + ImprimirNaJanela(documento, 25);

                documento = FormulariosTests.SalvarDocumento(registro, TipoDocumento.FormularioReferencia, "31/12/2015", 0);
                DatasExerciciosSociaisGerenciador exercicios = new DatasExerciciosSociaisGerenciador(-1);
                exercicios.AtribuirDataInicioEmCurso("01/01/2015");
                exercicios.AtribuirDataFimEmCurso("31/12/2015");
                exercicios.AtribuirDataInicioUltimo("01/01/2014");
                exercicios.AtribuirDataFimUltimo("31/12/2014");
                exercicios.AtribuirNumeroSequencialDocumento((int)documento);
                exercicios.Salvar();
                NivelEndividamentoEmissorGerenciador nivel = new NivelEndividamentoEmissorGerenciador(documento);
                nivel.AtribuirLinhaSelecionada(-1);
                nivel.AtribuirExercicioSocial(new DatasExerciciosSociaisGerenciador((int)documento).Listar().Find(e => e.NumeroExercicioSocial == 2));
                nivel.AtribuirIndiceEndividamento("2,50000000");
                nivel.AtribuirMontanteTotalDivida("1.500.000,00");
                nivel.IncluirItem();
                nivel.Salvar();
                relatorios += "\f" + ImprimirNaJanela(documento, 801);

                documento = FormulariosTests.SalvarDocumento(registro, TipoDocumento.InformacoesTrimestrais, "31/03/2023", 0);
                FormulariosTests.CadastrarDemonstracaoFinanceira(documento, companhia, true);
                InfoFinaDFinGerenciador contas = new InfoFinaDFinGerenciador(documento, false);
                List<InfoFinaDFin> balanco = contas.Listar((int)TipoEmpresa.IndustriaComercio, 3, 2, 1, 0).ToList();
                balanco.First(c => c.PlanoConta.NumeroConta == "1.01.01").ValorConta2 = 1500;
                contas.SalvarValoresPlanoConta(balanco, 0);
                relatorios += "\f" + ImprimirNaJanela(documento, 79);
                documento = FormulariosTests.SalvarDocumento(registro, TipoDocumento.SEC, "31/03/2023", 0);
                FormulariosTests.CadastrarSecuritizadora(documento);
                InfoFinaDfinSecAuxiliarGerenciador contasSec = new InfoFinaDfinSecAuxiliarGerenciador(documento,
                    new ValorMobiliarioSecuritizadoraGerenciador().Listar(documento, false)[0].NumeroIdentificacaoValorMobiliario, false);
                List<InfoFinaDfinSecAuxiliar> ativo = contasSec.Listar((int)TipoEmpresa.Securitizadora, (int)TipoDocumento.SEC, 2, 3, 0).ToList();
                ativo.First(c => c.PlanoConta.NumeroConta == "1.01").ValorConta1 = 2500;
                contasSec.SalvarValoresPlanoConta(ativo, 0);
                relatorios += "\f" + ImprimirNaJanela(documento, 45);
                AppDomain.CurrentDomain.SetData("resultado", dialogos + relatorios);
            }
            catch (Exception ex)
            {
                // An exception of the program's own types would not cross back to the test's domain.
                AppDomain.CurrentDomain.SetData("resultado", dialogos + ex);
            }
            finally
            {
                fecharDialogos.Dispose();
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        /// <summary>
        /// In the main window: the document's version selected, the report button, the quadro of the code marked in the
        /// selection and its print button; the report screen's text comes back.
        /// </summary>
        private static string ImprimirNaJanela(long documento, int codigoQuadro)
        {
            FormularioMdi mdi = null;
            try
            {
                BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
                // The main window's Load reads its icons from the folder of Application.ExecutablePath, which under the test
                // runner is the runner's folder: the window is not shown and its tree is loaded as that Load loads it. Mono
                // shows no MDI child of a hidden window, so each child gets the Load that showing it raises.
                mdi = new FormularioMdi();
                typeof(FormularioMdi).GetField("_ordenacaoTreeView", privado).SetValue(mdi, "C");
                typeof(FormularioMdi).GetMethod("LoadTreeView", privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                MethodInfo carregar = typeof(Form).GetMethod("OnLoad", privado);
                TreeView menu = mdi.GetTreeViewAccordionMenu("01234");
                TreeNodeGrupoQuadroCampoSubCampo versao = Nos(menu.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>()
                    .Single(n => n.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao && n.NumeroSequencialDocumento == documento);
                typeof(FormularioMdi).GetMethod("tvwMenu_NodeMouseClick", privado).Invoke(mdi, new object[] { menu, new TreeNodeMouseClickEventArgs(versao, MouseButtons.Left, 1, 0, 0) });
                menu.SelectedNode = versao;
                typeof(FormularioMdi).GetMethod("tvwMenu_AfterSelect", privado).Invoke(mdi, new object[] { menu, new TreeViewEventArgs(versao) });
                typeof(FormularioMdi).GetMethod("btnRelatorio_Click", privado).Invoke(mdi, new object[] { null, EventArgs.Empty });

                SelecaoRelatorio selecao = mdi.MdiChildren.OfType<SelecaoRelatorio>().Single();
                carregar.Invoke(selecao, new object[] { EventArgs.Empty });
                TreeView quadros = (TreeView)typeof(SelecaoRelatorio).GetField("tvRelatorio", privado).GetValue(selecao);
                Nos(quadros.Nodes).OfType<TreeNodeRelatorio>().Single(n => n.CodigoGrupoQuadroCampo == codigoQuadro).Checked = true;
                typeof(SelecaoRelatorio).GetMethod("btnImprimir_Click", privado).Invoke(selecao, new object[] { null, EventArgs.Empty });

                FormularioRelatorio_ relatorio = mdi.MdiChildren.OfType<FormularioRelatorio_>().Single();
                carregar.Invoke(relatorio, new object[] { EventArgs.Empty });
                Form pdf = (Form)typeof(FormularioRelatorio_).GetField("_frmRptPdf", privado).GetValue(relatorio);
                return ((TextBox)typeof(FormularioRelatorioPdf).GetField("txtConteudo", privado).GetValue(pdf)).Text;
            }
            finally
            {
                if (mdi != null)
                mdi.Dispose();
            }
        }

        [Fact]
        public void ExportarTxt_GravaOsValoresDigitadosNoBalanco()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.SetData("arquivo", Path.Combine(_pasta, "exportacao.txt"));
                dominio.DoCallBack(ExportarBalancoITR);
                Assert.Equal("1.01.01: 1.500 | 1.01.02: 2.500", dominio.GetData("resultado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// In the program's domain: two values typed into the current quarter of the ITR's individual balance sheet (assets)
        /// and saved, as the statements test types them; then, in the main window, the Excel/Txt export button, the balance
        /// sheet marked in the export selection, the file typed into its box and the text button. The file's lines of the two
        /// accounts come back as account and current quarter value.
        /// </summary>
        private static void ExportarBalancoITR()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.CodigoTipoDocumento == 3 && q.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|2|0");
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                FormulariosTests.DigitarNaGrade(tela, "1.01.01", "ValorColuna2", "1500");
                FormulariosTests.DigitarNaGrade(tela, "1.01.02", "ValorColuna2", "2500");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));

                typeof(FormularioMdi).GetMethod("btnExportarExcelTxt_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Application.DoEvents();
                SelecaoExportacaoExcelTxt selecao = mdi.MdiChildren.OfType<SelecaoExportacaoExcelTxt>().Single();
                Nos(((TreeView)FormulariosTests.Campo(selecao, "tvExportacao")).Nodes).Single(n => (string)n.Tag == quadro.FormularioAbrir).Checked = true;
                string arquivo = (string)AppDomain.CurrentDomain.GetData("arquivo");
                ((TextBox)FormulariosTests.Campo(selecao, "txtArquivo")).Text = arquivo;
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(selecao, "btnTxt"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));

                AppDomain.CurrentDomain.SetData("resultado", string.Join(" | ", File.ReadAllLines(arquivo).Select(linha => linha.Split('\t'))
                    .Where(colunas => colunas[0] == "1.01.01" || colunas[0] == "1.01.02").Select(colunas => colunas[0] + ": " + colunas[3])));
            });
        }

        [Fact]
        public void DesdobramentosGrupamentosEBonificacoes_ColunaDeQuantidadeTemOSeuTitulo()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(PrepararDesdobramentos);
                Assert.Equal("Quantidade ações preferenciais | Quantidade ações", dominio.GetData("resultado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// In the program's domain: a company and its FRE saved through the business layer, and the report of its quadro
        /// "Desdobramentos, Grupamentos e Bonificações" prepared as printing it prepares it (not shown: PdfPig, which shows it,
        /// crashes Mono in a second domain of the process). The captions of the preferred shares and of the class's share
        /// quantity that it hands the report viewer come back.
        /// </summary>
        private static void PrepararDesdobramentos()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                CompanhiaAberta companhia = new CompanhiaAberta();
                companhia.CodigoNorrovio = "01234";
                companhia.NomeRazaoSocialCompanhiaAberta = "COMPANHIA EXEMPLO S.A.";
                companhia.NumeroCnpjCompanhiaAberta = "11222333000181";
                companhia.CodigoTipoParticipante = 1;
                companhia.CodigoCategoriaEmissor = 1;
                CompanhiaAbertaGerenciador companhiaGerenciador = new CompanhiaAbertaGerenciador();
                companhiaGerenciador.AtribuirEntidadeCompanhiaAberta(companhia);
                long documento = FormulariosTests.SalvarDocumento(companhiaGerenciador.Salvar(), TipoDocumento.FormularioReferencia, "31/12/2015", 0);

                BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
                using (FormularioRelatorio_ relatorio = new FormularioRelatorio_(documento))
                {
                    typeof(FormularioRelatorio_).GetMethod("PrepararRelatorio", privado, null,
                        new[] { typeof(TreeNodeRelatorio), typeof(RelatorioFormularioReferencia.CapitalSocial.Partes.DesdobramentoGrupamentoEBonificacao) }, null)
                        .Invoke(relatorio, new object[] { new TreeNodeRelatorio(), new RelatorioFormularioReferencia.CapitalSocial.Partes.DesdobramentoGrupamentoEBonificacao() });
                    object visor = typeof(FormularioRelatorio_).GetField("reportViewer1", privado).GetValue(relatorio);
                    object localReport = visor.GetType().GetProperty("LocalReport").GetValue(visor, null);
                    object fonte = ((System.Collections.IEnumerable)localReport.GetType().GetProperty("DataSources").GetValue(localReport, null)).Cast<object>()
                        .Single(f => (string)f.GetType().GetProperty("Name").GetValue(f, null) == "literais");
                    object literais = ((System.Collections.IEnumerable)fonte.GetType().GetProperty("Value").GetValue(fonte, null)).Cast<object>().Single();
                    AppDomain.CurrentDomain.SetData("resultado", literais.GetType().GetProperty("QuantidadeAcoesPreferenciais").GetValue(literais, null) + " | "
                        + literais.GetType().GetProperty("QuantidadeAcoes").GetValue(literais, null));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void Cadastral_CabecalhoGeral_ChegaAoVisorDoRelatorio()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(PrepararCabecalhoCadastral);
                Assert.Equal("2023 | Versão", dominio.GetData("resultado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// In the program's domain: a company and its FCA of 31/12/2023 saved through the business layer, and the general
        /// header of its cadastral report prepared as its sections prepare it. The reference year and the version caption
        /// that it hands the report viewer come back.
        /// </summary>
        private static void PrepararCabecalhoCadastral()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            CompanhiaAberta companhia = new CompanhiaAberta();
            companhia.CodigoNorrovio = "01234";
            companhia.NomeRazaoSocialCompanhiaAberta = "COMPANHIA EXEMPLO S.A.";
            companhia.NumeroCnpjCompanhiaAberta = "11222333000181";
            companhia.CodigoTipoParticipante = 1;
            companhia.CodigoCategoriaEmissor = 1;
            CompanhiaAbertaGerenciador companhiaGerenciador = new CompanhiaAbertaGerenciador();
            companhiaGerenciador.AtribuirEntidadeCompanhiaAberta(companhia);
            long documento = FormulariosTests.SalvarDocumento(companhiaGerenciador.Salvar(), TipoDocumento.FormularioCadastral, "31/12/2023", 0);

            BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
            using (FormularioRelatorio_ relatorio = new FormularioRelatorio_(documento))
            {
                relatorio._tipoRelatorio = new RelatorioFormularioCadastral();
                object visor = typeof(FormularioRelatorio_).GetField("reportViewer1", privado).GetValue(relatorio);
                typeof(FormularioRelatorio_).GetMethod("PrepararRelatorioGeral", privado).Invoke(relatorio, new[] { visor });
                object localReport = visor.GetType().GetProperty("LocalReport").GetValue(visor, null);
                object literais = ((System.Collections.IEnumerable)localReport.GetType().GetProperty("DataSources").GetValue(localReport, null)).Cast<object>()
                    .SelectMany(f => ((System.Collections.IEnumerable)f.GetType().GetProperty("Value").GetValue(f, null)).Cast<object>())
                    .Single(l => l.GetType().Name == "ViewRelatorioGeralLiterais");
                AppDomain.CurrentDomain.SetData("resultado", literais.GetType().GetProperty("LiteralReferenciaValor").GetValue(literais, null) + " | "
                    + literais.GetType().GetProperty("LiteralVersao").GetValue(literais, null));
            }
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Nos(TreeNodeCollection nos)
        {
            foreach (TreeNode no in nos)
            {
                yield return no;
                foreach (TreeNode filho in Nos(no.Nodes))
                    yield return filho;
            }
        }
    }
}
