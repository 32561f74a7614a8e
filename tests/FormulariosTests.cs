using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Gerenciador;
using Xunit;
using Xunit.Abstractions;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The screens of 008 opened from the main window's
    /// tree, in an AppDomain whose .config is the program's settings on a fresh database with one company and one document of
    /// each type.
    /// </summary>
    public class FormulariosTests : TesteNoDominioDoPrograma
    {
        private readonly ITestOutputHelper _saida;

        public FormulariosTests(ITestOutputHelper saida)
        {
            _saida = saida;
        }

        [Fact]
        public void Formularios_AbremPelaArvoreDaJanelaPrincipal()
        {
            string resultado = ExecutarNoDominio(AbrirFormulariosDaArvore);
            _saida.WriteLine(resultado);
            Assert.StartsWith("Falhas:\n\n", resultado);
        }

        [Fact]
        public void DadosDaOperacao_SalvaOQueSeDigitaNaTela()
        {
            Assert.Equal("BANCO FIDUCIARIO S.A.|Alienação fiduciária de imóveis", ExecutarNoDominio(SalvarDadosDaOperacao));
        }

        [Fact]
        public void NivelDeEndividamento_SalvaALinhaIncluidaNaGrade()
        {
            Assert.Equal("1|2,5|1500000", ExecutarNoDominio(SalvarNivelDeEndividamento));
        }

        [Fact]
        public void Dividas_SalvaALinhaIncluidaNaGrade()
        {
            Assert.Equal("1|2|Garantia real|1000000", ExecutarNoDominio(SalvarDividas));
        }

        /// <summary>
        /// In the program's domain, for each quadro of the tree: opened by a double click on its node as the user opens it,
        /// saved with its own save button (PerformClick does nothing on a disabled one, as on a screen with no change), and
        /// closed. A message box of the program's error kind, or an exception on the UI thread, is a failure; other message
        /// boxes (notices that data is missing) are listed apart.
        /// </summary>
        private static void AbrirFormulariosDaArvore()
        {
            List<string> falhas = new List<string>();
            List<string> abertos = new List<string>();
            List<string> avisos = new List<string>();
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                foreach (TreeNodeGrupoQuadroCampoSubCampo quadro in quadros)
                {
                    string nome = "tipo " + quadro.CodigoTipoDocumento + " v" + quadro.NumeroVersaoGrupoQuadroCampo + " " + quadro.FormularioAbrir + " (" + quadro.Text + ")";
                    List<string> erros = new List<string>();
                    try
                    {
                        Form tela = Abrir(mdi, menu, quadro, vigia);
                        erros.AddRange(vigia.Dialogos.Where(EhErro));
                        avisos.AddRange(vigia.Dialogos.Where(d => !EhErro(d)).Select(d => nome + ": " + d));
                        if (tela == null)
                            erros.Add("não abriu");
                        else
                            abertos.Add(nome + " -> " + tela.GetType().Name + (tela.Visible ? "" : " (não visível)"));
                        // Saved with the screen's own button, as the user saves it.
                        vigia.Dialogos.Clear();
                        Button salvar = tela == null ? null : BotaoSalvar(tela);
                        if (tela != null)
                            abertos[abertos.Count - 1] += salvar == null ? " (sem botão salvar)" : salvar.Enabled ? "" : " (salvar desabilitado)";
                        if (salvar != null)
                            Clicar(salvar);
                        erros.AddRange(vigia.Dialogos.Where(EhErro).Select(d => "ao salvar: " + d));
                        avisos.AddRange(vigia.Dialogos.Where(d => !EhErro(d)).Select(d => nome + " ao salvar: " + d));
                        // On closing, a screen may ask whether to save (answered by closing the question): only errors count.
                        vigia.Dialogos.Clear();
                        if (tela != null)
                        {
                            tela.Close();
                            Application.DoEvents();
                        }
                        erros.AddRange(vigia.Dialogos.Where(EhErro).Select(d => "ao fechar: " + d));
                    }
                    catch (Exception ex)
                    {
                        Exception erro = ex is TargetInvocationException ? ex.InnerException : ex;
                        erros.Add("exceção " + erro.GetType().Name + ": " + erro.Message + " " + PrimeiraLinha(erro.StackTrace));
                    }
                    if (erros.Count > 0)
                        falhas.Add(nome + ": " + string.Join(" / ", erros));
                }
            });
            AppDomain.CurrentDomain.SetData("resultado", "Falhas:\n" + string.Join("\n", falhas)
                + "\n\nAvisos:\n" + string.Join("\n", avisos)
                + "\n\nAbertas (" + abertos.Count + "):\n" + string.Join("\n", abertos));
        }

        /// <summary>
        /// In the program's domain: the SEC's "Dados da Operação" of the security opened from the tree, two of its text
        /// fields typed (each left, as the user leaves it), saved with the screen's button and read back through the manager.
        /// </summary>
        private static void SalvarDadosDaOperacao()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioCadastroDadosOperacao");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Digitar(tela, "txtAgenteFiduciario", "BANCO FIDUCIARIO S.A.");
                Digitar(tela, "txtTiposGarantias", "Alienação fiduciária de imóveis");
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                DadosOperacaoSecuritizadoraGerenciador gravado = new DadosOperacaoSecuritizadoraGerenciador(quadro.NumeroSequencialDocumento,
                    quadro.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);
                AppDomain.CurrentDomain.SetData("resultado", gravado.RetornarTextoAgenteFiduciario() + "|" + gravado.RetornarTextoTipoGarantiaCiaSecuritizadora());
            });
        }

        /// <summary>
        /// In the program's domain: the FRE's "Nível de Endividamento" opened from the tree, a line included in its grid (the
        /// last fiscal year, an index and a total), the grid line and the screen saved with their buttons and read back
        /// through the manager.
        /// </summary>
        private static void SalvarNivelDeEndividamento()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioNivelEndividamentoEmissor" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvNivelEndividamento");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ComboBox exercicios = (ComboBox)Campo(tela, "cboExerciciosSociais");
                exercicios.SelectedIndex = exercicios.Items.Cast<ExSoEspelho>().ToList().FindIndex(e => e.NumeroExercicioSocial == 2);
                Digitar(tela, "mtxtIndiceEndividamento", "2,50000000");
                Digitar(tela, "mtxtMontanteTotalDivida", "1.500.000,00");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                List<NivelEndividamentoEmissor> gravados = new NivelEndividamentoEmissorGerenciador(quadro.NumeroSequencialDocumento).RetornarListaPreenchida();
                AppDomain.CurrentDomain.SetData("resultado", gravados.Count + "|" + gravados[0].IndiceEndividamento.ToString("0.##", Idioma.Cultura)
                    + "|" + gravados[0].MontanteTotalDivida.ToString("0.##", Idioma.Cultura));
            });
        }

        /// <summary>
        /// In the program's domain: the FRE's "Obrigações" opened from the tree (on its last fiscal year), a debt included
        /// in its grid (its type and the amount due within a year), the grid line and the screen saved with their buttons
        /// and read back through the manager.
        /// </summary>
        private static void SalvarDividas()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDividasNovo" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvDivida");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ComboBox tipos = (ComboBox)Campo(tela, "cboTipoDivida");
                tipos.SelectedIndex = tipos.Items.Cast<DetalheDominio>().ToList().FindIndex(t => t.Dominio.CodigoOpcao == 1);
                Digitar(tela, "mtxtValorInferiorUmAno", "1.000.000,00");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                List<Divida> gravadas = new DividasGerenciador(quadro.NumeroSequencialDocumento).ListarTodasDividas();
                AppDomain.CurrentDomain.SetData("resultado", gravadas.Count + "|" + gravadas[0].ExercicioSocial.NumeroExercicioSocial + "|"
                    + gravadas[0].CodigoTipoDivida.DescricaoOpcaoDominio + "|" + gravadas[0].ValorDividaInferiorAUmAno.ToString("0.##", Idioma.Cultura));
            });
        }

        internal delegate void AcaoNaJanela(FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia);

        /// <summary>
        /// In the program's domain: a company with one document of each type, the main window shown with its tree loaded, and
        /// the action run on its quadros; an exception of the program's own types is handed back as text, since
        /// it would not cross back to the test's domain.
        /// </summary>
        internal static void Executar(AcaoNaJanela acao)
        {
            FormularioMdi mdi = new FormularioMdi();
            try
            {
                using (VigiaDeDialogos vigia = new VigiaDeDialogos())
                {
                    string codigo = CadastrarCompanhiaEDocumentos();
                    // The main window's Load reads its icons from the folder of Application.ExecutablePath, which under the
                    // test runner is the runner's folder: the window is shown without that handler, and the tree, texts and
                    // literals are loaded as that Load loads them.
                    mdi.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mdi, "formularioMdiArvoreGrupoQuadroCampoSubCampo_Load");
                    mdi.Show();
                    typeof(FormularioMdi).GetField("_ordenacaoTreeView", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mdi, "C");
                    foreach (string metodo in new[] { "LoadTreeView", "Globalizacao", "CarregarLiterais" })
                        typeof(FormularioMdi).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                    Application.DoEvents();

                    TreeView menu = mdi.GetTreeViewAccordionMenu(codigo);
                    List<TreeNodeGrupoQuadroCampoSubCampo> quadros = new List<TreeNodeGrupoQuadroCampoSubCampo>();
                    Expandir(menu.Nodes, quadros);
                    acao(mdi, menu, quadros, vigia);
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("resultado", ex.ToString());
            }
            // After a failure too: left to the finalizers, the window's controls failed at the domain's unload, which ended the run.
            mdi.Dispose();
        }

        /// <summary>
        /// Opens the quadro as a double click by the user does (a click, the selection, which loads the document, and the
        /// double click) and returns the screen it opened, or null; the dialogs noted while opening stay in the vigia.
        /// </summary>
        internal static Form Abrir(FormularioMdi mdi, TreeView menu, TreeNodeGrupoQuadroCampoSubCampo quadro, VigiaDeDialogos vigia)
        {
            vigia.Dialogos.Clear();
            Form[] antes = mdi.MdiChildren;
            Escolher(mdi, menu, quadro);
            typeof(FormularioMdi).GetMethod("tvwMenu_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mdi, new object[] { menu, new TreeNodeMouseClickEventArgs(quadro, MouseButtons.Left, 2, 0, 0) });
            Application.DoEvents();
            return mdi.MdiChildren.FirstOrDefault(f => !antes.Contains(f));
        }

        /// <summary>Chooses the quadro in the tree as the user does: a click and the selection, which loads its document.</summary>
        private static void Escolher(FormularioMdi mdi, TreeView menu, TreeNodeGrupoQuadroCampoSubCampo quadro)
        {
            typeof(FormularioMdi).GetMethod("tvwMenu_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mdi, new object[] { menu, new TreeNodeMouseClickEventArgs(quadro, MouseButtons.Left, 1, 0, 0) });
            menu.SelectedNode = quadro;
        }

        internal static object Campo(Control dono, string nome)
        {
            return dono.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dono);
        }

        /// <summary>The screen's own save button: a Button field of the screen (or of a base screen) named bttSalvar, btnSalvar, buttonCapitalSocialSalvar, ...</summary>
        private static Button BotaoSalvar(Form tela)
        {
            for (Type tipo = tela.GetType(); tipo != typeof(Form); tipo = tipo.BaseType)
                foreach (FieldInfo campo in tipo.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (typeof(Button).IsAssignableFrom(campo.FieldType) && System.Text.RegularExpressions.Regex.IsMatch(campo.Name, "^(bt[tn]?|button)\\w*Salvar$"))
                        return (Button)campo.GetValue(tela);
            return null;
        }

        /// <summary>Types the text into the screen's field and leaves it, as the user does.</summary>
        internal static void Digitar(Form tela, string campo, string texto)
        {
            Control controle = (Control)Campo(tela, campo);
            controle.Focus();
            controle.Text = texto;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        internal static void Clicar(Control botao)
        {
            ((IButtonControl)botao).PerformClick();
            Application.DoEvents();
        }

        /// <summary>An error shown by the screen (the program's error box) or an exception; notices are not errors.</summary>
        internal static bool EhErro(string dialogo)
        {
            return dialogo.StartsWith("exceção") || dialogo.Contains("'Erro'") || dialogo.Contains("'ERRO'");
        }

        private static string PrimeiraLinha(string texto)
        {
            return texto == null ? "" : texto.Split('\n')[0].Trim();
        }

        /// <summary>
        /// Expands every node as the user does (loading the documents' quadros) and gathers the quadros; the ITR's and DFP's
        /// DMPL (named 0|1|0|0 or 0|2|0|0) opens no screen itself, its periods do.
        /// </summary>
        internal static void Expandir(TreeNodeCollection nos, List<TreeNodeGrupoQuadroCampoSubCampo> quadros)
        {
            foreach (TreeNode no in nos.Cast<TreeNode>().ToList())
            {
                no.Expand();
                TreeNodeGrupoQuadroCampoSubCampo quadro = no as TreeNodeGrupoQuadroCampoSubCampo;
                if (quadro != null && quadro.NumeroSequencialDocumento > 0 && !string.IsNullOrEmpty(quadro.FormularioAbrir)
                    && quadro.TipoItem != TreeNodeGrupoQuadroCampoSubCampo.Tipo.Documento && !quadro.FormularioAbrir.StartsWith("0|"))
                    quadros.Add(quadro);
                Expandir(no.Nodes, quadros);
            }
        }

        /// <summary>
        /// A company and its documents, saved through the business layer as the document screen saves them: FCA, FRE, ITR,
        /// DFP, SEC and the new FRE in its three quadro versions (chosen by the start of the last fiscal year).
        /// </summary>
        private static string CadastrarCompanhiaEDocumentos()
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

            SalvarDocumento(registro, TipoDocumento.FormularioCadastral, "31/12/2023", 0);
            SalvarDocumento(registro, TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
            CadastrarDemonstracaoFinanceira(SalvarDocumento(registro, TipoDocumento.InformacoesTrimestrais, "31/03/2023", 0), companhia, true);
            CadastrarDemonstracaoFinanceira(SalvarDocumento(registro, TipoDocumento.DemonstracaoFinanceira, "31/12/2023", 0), companhia, false);
            CadastrarSecuritizadora(SalvarDocumento(registro, TipoDocumento.SEC, "31/03/2023", 0));
            SalvarDocumento(registro, TipoDocumento.NovoFormularioReferencia, "31/12/2017", 2016);
            SalvarDocumento(registro, TipoDocumento.NovoFormularioReferencia, "31/12/2018", 2017);
            SalvarDocumento(registro, TipoDocumento.NovoFormularioReferencia, "31/12/2019", 2018);
            return companhia.CodigoNorrovio;
        }

        /// <summary>
        /// The financial statements form and periods of an ITR or DFP, saved as the document screen (FormularioDocumento)
        /// saves them: an industrial company with both individual and consolidated statements.
        /// </summary>
        internal static void CadastrarDemonstracaoFinanceira(long documento, CompanhiaAberta companhia, bool itr)
        {
            FormularioDemonstracaoFinanceiraGerenciador formulario = new FormularioDemonstracaoFinanceiraGerenciador();
            formulario.AtribuirNumeroSequencialDocumento(documento);
            formulario.AtribuirNomeRazaoSocialCompanhiaAberta(companhia.NomeRazaoSocialCompanhiaAberta);
            formulario.AtribuirNumeroCnpjCompanhiaAberta(companhia.NumeroCnpjCompanhiaAberta);
            formulario.AtribuirTipoEmpresa((int)TipoEmpresa.IndustriaComercio);
            IList<DetalheDominio> modalidades = formulario.ListarTipoModalidade();
            formulario.AtribuirCodigoTipoCriterioElaboracao(true, modalidades[0].Dominio.CodigoOpcao);
            formulario.AtribuirCodigoTipoDemonstrativo(true, modalidades[1].Dominio.CodigoOpcao);
            formulario.Salvar();

            PeriodoDemonstracaoFinanceiraGerenciador periodos = new PeriodoDemonstracaoFinanceiraGerenciador();
            if (itr)
            {
                periodos.AtribuirNumeroTrimestreItr("1");
                periodos.AtribuirDataInicioEmCursoItr("01/01/2023");
                periodos.AtribuirDataFimEmCursoItr("31/12/2023");
                periodos.AtribuirDataInicioTrimestreItr("01/01/2023");
                periodos.AtribuirDataFimTrimestreItr("31/03/2023");
                periodos.AtribuirDataInicioAnteriorItr("01/01/2022");
                periodos.AtribuirDataFimAnteriorItr("31/12/2022");
            }
            else
            {
                periodos.AtribuirDataInicioUltimoDfp("01/01/2023");
                periodos.AtribuirDataFimUltimoDfp("31/12/2023");
                periodos.AtribuirDataInicioPenultimoDfp("01/01/2022");
                periodos.AtribuirDataFimPenultimoDfp("31/12/2022");
                periodos.AtribuirDataInicioAntepenultimoDfp("01/01/2021");
                periodos.AtribuirDataFimAntepenultimoDf("31/12/2021");
            }
            periodos.AtribuirNumeroSequencialDocumento(documento);
            periodos.Salvar();
        }

        /// <summary>
        /// The securitisation filing's own rows, saved as its document screen (FormularioDocumentoFSE2) saves them: the form
        /// with its period type, the periods, and one security (CRI, with a trustee regime) with one issue and one series (or as
        /// many issues as asked, each with one series).
        /// </summary>
        internal static void CadastrarSecuritizadora(long documento, int emissoes = 1)
        {
            FormularioSecuritizadoraGerenciador formulario = new FormularioSecuritizadoraGerenciador();
            formulario.AtribuirCodigoTipoPeriodoFormulario((int)TipoPeriodoSecuritizadora.Trimestral);
            formulario.AtribuirNumeroSequencialDocumento(documento);
            formulario.Salvar();

            PeriodoFormularioSecuritizadoraGerenciador periodos = new PeriodoFormularioSecuritizadoraGerenciador();
            periodos.AtribuirDataInicioExercicioInformacao("01/01/2023");
            periodos.AtribuirDataInicioAcumuladoInformacao("01/01/2023");
            periodos.AtribuirDataTerminoExercicioInformacao("31/12/2023");
            periodos.AtribuirDataInicioTrimestreInformacao("01/01/2023");
            periodos.AtribuirDataTerminoTrimestreInformacao("31/03/2023");
            periodos.AtribuirDataTerminoAcumuladoInformacao("31/03/2023", (int)TipoPeriodoSecuritizadora.Trimestral);
            periodos.AtribuirNumeroSequencialDocumento(documento);
            periodos.Salvar();

            ValorMobiliarioSecuritizadoraGerenciador valores = new ValorMobiliarioSecuritizadoraGerenciador();
            valores.AtribuirLinhaSelecionada(-1);
            valores.AtribuirCodigoTipoValorMobiliario((int)ValoresMobiliariosFSE.CRI);
            valores.AtribuirIndicadorInstituicaoRegimeFiduciario((int)RegimeFiduciario.Sim);
            for (int i = 0; i < emissoes; i++)
            {
                valores.AtribuirEmissao((i + 1).ToString(), i);
                valores.AtribuirSerie("1", i);
            }
            valores.SalvarItemValorMobiliarioSecuritizadora();
            valores.AtribuirNumeroSequencialDocumento(documento);
            valores.Salvar(null);
        }

        internal static long SalvarDocumento(int registro, TipoDocumento tipo, string dataReferencia, int anoUltimoExercicio)
        {
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador();
            documentoGerenciador.AtribuirTipoDocumento((int)tipo);
            documentoGerenciador.AtribuirRegistroNorrovio(registro);
            documentoGerenciador.AtribuirDataReferenciaDocumento(dataReferencia, false);
            documentoGerenciador.AtribuirMoeda(1);
            documentoGerenciador.AtribuirEscalaMoeda(1);
            documentoGerenciador.AtribuirEscalaQuantidade(1);
            documentoGerenciador.AtribuirTipoApresentacao(1);
            if (anoUltimoExercicio > 0)
                documentoGerenciador.AtribuirPrimeiraDataUltimoExerciciosocial(new DateTime(anoUltimoExercicio, 1, 1));
            long documento = Convert.ToInt64(documentoGerenciador.Salvar());
            if (anoUltimoExercicio > 0)
            {
                // The reference form and the fiscal years of an FRE, as the document screen (FormularioDocumento) saves them.
                FormularioReferenciaGerenciador formularioReferencia = new FormularioReferenciaGerenciador(-1);
                formularioReferencia.AtribuirCodigoCategoriaEmissor(1);
                formularioReferencia.AtribuirIndicadorExistenciaRegistroDistribuicaoPublica(false);
                formularioReferencia.AtribuirDocumento(new Documento { NumeroSequencialDocumento = documento });
                formularioReferencia.Salvar();

                DatasExerciciosSociaisGerenciador exercicios = new DatasExerciciosSociaisGerenciador(-1);
                exercicios.AtribuirDataInicioEmCurso("01/01/" + (anoUltimoExercicio + 1));
                exercicios.AtribuirDataFimEmCurso("31/12/" + (anoUltimoExercicio + 1));
                exercicios.AtribuirDataInicioUltimo("01/01/" + anoUltimoExercicio);
                exercicios.AtribuirDataFimUltimo("31/12/" + anoUltimoExercicio);
                exercicios.AtribuirDataInicioPenultimo("01/01/" + (anoUltimoExercicio - 1));
                exercicios.AtribuirDataFimPenultimo("31/12/" + (anoUltimoExercicio - 1));
                exercicios.AtribuirDataInicioAntepenultimo("01/01/" + (anoUltimoExercicio - 2));
                exercicios.AtribuirDataFimAntepenultimo("31/12/" + (anoUltimoExercicio - 2));
                exercicios.AtribuirNumeroSequencialDocumento((int)documento);
                exercicios.Salvar();
            }
            return documento;
        }

        /// <summary>
        /// Closes each modal dialog (message box or form) that comes up on this thread, noting its title and text, so that
        /// a screen that reports an error does not stop the run.
        /// </summary>
        internal sealed class VigiaDeDialogos : IDisposable
        {
            public readonly List<string> Dialogos = new List<string>();
            private readonly Timer _timer = new Timer { Interval = 100 };

            /// <summary>
            /// A modal screen of this type is left open for the test: once it is the only modal form open (the message boxes
            /// of its Load closed), it is handed once to Preencher, and closed after it if it is still open.
            /// </summary>
            public Type TelaPreenchida;
            public Action<Form> Preencher;

            public VigiaDeDialogos()
            {
                _timer.Tick += Verificar;
                // As Program.Main does, an exception on the UI thread (such as one thrown by a screen's Load) goes to a
                // ThreadException handler, which the program shows in a message box: here it is noted.
                Application.ThreadException += Registrar;
                _timer.Start();
            }

            private void Verificar(object sender, EventArgs e)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
                {
                    if (form.GetType() == TelaPreenchida)
                    {
                        Action<Form> preencher = Preencher;
                        if (preencher != null && Application.OpenForms.Cast<Form>().Count(f => f.Modal && !f.IsDisposed) == 1)
                        {
                            Preencher = null;
                            // Run after this tick, so that this timer (not fired again while its tick runs) closes the
                            // message boxes the screen shows meanwhile.
                            form.BeginInvoke((MethodInvoker)delegate
                            {
                                preencher(form);
                                if (!form.IsDisposed)
                                    form.Close();
                            });
                        }
                        continue;
                    }
                    // The message of a message box is kept in a field of its form.
                    string texto = string.Join(" ", form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(t => !string.IsNullOrEmpty(t)));
                    Dialogos.Add("diálogo '" + form.Text + "': " + texto);
                    form.Close();
                }
            }

            private void Registrar(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                Dialogos.Add("exceção " + e.Exception.GetType().Name + ": " + e.Exception.Message + " " + PrimeiraLinha(e.Exception.StackTrace));
            }

            public void Dispose()
            {
                Application.ThreadException -= Registrar;
                _timer.Dispose();
            }
        }

        [Fact]
        public void ProventosEmDinheiro_SalvaOPagamentoIncluidoNaGrade()
        {
            Assert.Equal("1|Dividendo|Assembleia geral ordinária|30/04/2023|0,5", ExecutarNoDominio(SalvarProventoEmDinheiro));
        }

        /// <summary>
        /// In the program's domain: the DFP's "Proventos em Dinheiro" opened from the tree, a payment included in its grid
        /// (event, approval date, kind, start of payment, share species and value per share), the grid line and the screen
        /// saved with their buttons and read back through the manager.
        /// </summary>
        [Fact]
        public void DataInexistente_RecusadaComAMensagemDeDataEApagada()
        {
            Assert.Equal("1|", ExecutarNoDominio(DigitarDataInexistente));
        }

        /// <summary>
        /// In the program's domain: a date that does not exist typed into the DFP's cash dividends screen and left: the date
        /// box shows its error box on the screen (a parent of this program's product) and empties itself.
        /// </summary>
        private static void DigitarDataInexistente()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir.EndsWith("FormularioDadosProventoDinheiroITR") && q.CodigoTipoDocumento == 4), vigia);
                Clicar((Control)Campo((Control)Campo(tela, "gdvProvento"), "btnIncluir"));
                Digitar(tela, "mtxtDataAprovacao", "31/02/2023");
                AppDomain.CurrentDomain.SetData("resultado", vigia.Dialogos.Count(d => d.Contains("01/01/1753")) + "|"
                    + ((Control)Campo(tela, "mtxtDataAprovacao")).Text.Replace("/", "").Replace("_", "").Trim());
            });
        }

        private static void SalvarProventoEmDinheiro()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir.EndsWith("FormularioDadosProventoDinheiroITR") && q.CodigoTipoDocumento == 4);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvProvento");
                Clicar((Control)Campo(grade, "btnIncluir"));
                foreach (string combo in new[] { "cmbEvento", "cmbProvento", "cmbEspecieAcao" })
                {
                    ComboBox opcoes = (ComboBox)Campo(tela, combo);
                    opcoes.SelectedIndex = opcoes.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == (combo == "cmbEvento" ? 4 : 1));
                }
                Digitar(tela, "mtxtDataAprovacao", "30/04/2023");
                Digitar(tela, "mtxtInicioPagamento", "15/05/2023");
                Digitar(tela, "txtValorProventoAcao", "0,50000");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                List<PagamentoProventoDinheiroDemonstracaoFinanceira> gravados = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(quadro.NumeroSequencialDocumento).Listar();
                AppDomain.CurrentDomain.SetData("resultado", gravados.Count + "|" + gravados[0].TipoProvento.DescricaoOpcaoDominio + "|"
                    + gravados[0].EventoOrigemProvento.DescricaoOpcaoDominio + "|" + gravados[0].DataAprovacaoProvento.ToString("dd/MM/yyyy")
                    + "|" + gravados[0].ValorProventoPorAcao.ToString("0.##", Idioma.Cultura));
            });
        }

        [Fact]
        public void DemonstracaoFinanceiraITR_SalvaOValorDigitadoNaGrade()
        {
            Assert.Equal("1500", ExecutarNoDominio(SalvarBalancoPatrimonialITR));
        }

        [Fact]
        public void DemonstracaoFinanceiraDFP_SalvaOFluxoDeCaixaDoMetodoEscolhido()
        {
            Assert.Equal("7|2500", ExecutarNoDominio(SalvarFluxoCaixaDFP));
        }

        /// <summary>
        /// In the program's domain: the ITR's individual balance sheet (assets) opened from the tree, a value typed into the
        /// current quarter column of an account line, text pasted over it, the grid checked with its own button, saved with the
        /// screen's button and read back through the manager.
        /// </summary>
        private static void SalvarBalancoPatrimonialITR()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.CodigoTipoDocumento == 3 && q.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|2|0");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                DigitarNaGrade(tela, "1.01.01", "ValorColuna2", "1500");
                // Text that is no number, pasted (Ctrl+V) into the same cell, is not taken, and the grid's own check runs.
                Control grade = (Control)Campo(tela, "gdvDemonstracaoFinanceira");
                DataGridView dados = (DataGridView)Campo(grade, "dgvEditavel");
                dados.BeginEdit(true);
                Clipboard.SetText("abc");
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dados.EditingControl, new object[] { new KeyEventArgs(Keys.Control | Keys.V) });
                dados.EndEdit();
                Clicar((Control)Campo(grade, "btnValidar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                InfoFinaDFin gravada = new InfoFinaDFinGerenciador(quadro.NumeroSequencialDocumento, false)
                    .Listar((int)TipoEmpresa.IndustriaComercio, 3, 2, 1, 0).First(i => i.PlanoConta.NumeroConta == "1.01.01");
                AppDomain.CurrentDomain.SetData("resultado", gravada.ValorConta2.ToString("0.##", Idioma.Cultura));
            });
        }

        /// <summary>
        /// In the program's domain: the DFP's individual cash flow statement opened from the tree, the indirect method
        /// chosen, a value typed into the last year's column of an account line, saved with the screen's button and read
        /// back through the manager as the screen reads it when opened again (either method, 99).
        /// </summary>
        private static void SalvarFluxoCaixaDFP()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.CodigoTipoDocumento == 4 && q.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|99|0");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                ((RadioButton)Campo(tela, "rbtIndireto")).Checked = true;
                Application.DoEvents();
                DigitarNaGrade(tela, "6.01.01", "ValorColuna1", "2500");
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                InfoFinaDFin gravada = new InfoFinaDFinGerenciador(quadro.NumeroSequencialDocumento, false)
                    .Listar((int)TipoEmpresa.IndustriaComercio, 4, 99, 1, 0).First(i => i.PlanoConta.NumeroConta == "6.01.01");
                AppDomain.CurrentDomain.SetData("resultado", gravada.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira + "|"
                    + gravada.ValorConta1.ToString("0.##", Idioma.Cultura));
            });
        }

        /// <summary>Types the text into the cell of the account's line in the statement grid, as the user edits a cell.</summary>
        internal static void DigitarNaGrade(Form tela, string conta, string coluna, string texto)
        {
            DataGridView dados = (DataGridView)Campo((Control)Campo(tela, "gdvDemonstracaoFinanceira"), "dgvEditavel");
            dados.CurrentCell = dados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CodigoConta"].Value == conta).Cells[coluna];
            dados.BeginEdit(true);
            dados.EditingControl.Text = texto;
            dados.EndEdit();
            Application.DoEvents();
        }

        [Fact]
        public void InformacoesFinanceirasFRE_SalvaOValorDigitadoNaLinhaDaConta()
        {
            Assert.Equal("1500", ExecutarNoDominio(SalvarInformacaoFinanceiraFRE));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Informações Financeiras" opened from the tree, the line of account "b" chosen
        /// in its grid, a value typed for the last fiscal year, the line and the screen saved with their buttons and read
        /// back through the manager.
        /// </summary>
        private static void SalvarInformacaoFinanceiraFRE()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioInformacaoFinanceira" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "dgvInformacoesFinanceiras");
                DataGridView dados = (DataGridView)Campo(grade, "dgvCustomizado");
                dados.CurrentCell = dados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CodigoConta"].Value == "b").Cells["Descricao"];
                Application.DoEvents();
                Digitar(tela, "mtxtValorUltimoExercicio", "1.500,00");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                InformacoesFinanceiras gravada = new InformacoesFinanceirasGerenciador(quadro.NumeroSequencialDocumento).Listar()
                    .First(i => i.DetalhePlanoConta.PlanoConta.NumeroConta == "b" && i.DatasExerciciosSociais.NumeroExercicioSocial == 2);
                AppDomain.CurrentDomain.SetData("resultado", gravada.ValorConta.ToString("0.##", Idioma.Cultura));
            });
        }

        [Fact]
        public void DireitosDasAcoes_SalvaALinhaIncluidaNaGrade()
        {
            Assert.Equal("1|1|Dividendo mínimo de 25%", ExecutarNoDominio(SalvarDireitoDasAcoes));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Direitos das Ações" opened from the tree, a line included in its grid (the
        /// species and the dividend right), the grid line and the screen saved with their buttons and read back through the
        /// manager.
        /// </summary>
        private static void SalvarDireitoDasAcoes()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDireitoClasseEspecieAcaoNovo2" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "dtgDireitos");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ComboBox especies = (ComboBox)Campo(tela, "cboEspecieAcoesCda");
                especies.SelectedIndex = especies.Items.Cast<object>().ToList().FindIndex(d => d is DetalheDominio && ((DetalheDominio)d).Dominio.CodigoOpcao == 1);
                Digitar(tela, "txtTextoDireitoDividendo", "Dividendo mínimo de 25%");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<DireitoClasseEspecieAcao> gravados = new DireitoClasseEspecieAcaoGerenciador(quadro.NumeroSequencialDocumento).RetornarLista();
                AppDomain.CurrentDomain.SetData("resultado", gravados.Count + "|" + gravados[0].CodigoEspecieAcao + "|" + gravados[0].TextoDireitoDividendo);
            });
        }

        [Fact]
        public void CadastroDePessoas_SalvaAsPessoasIncluidasNaGrade()
        {
            Assert.Equal("2|Maria Silva 52998224725 15/03/1980|Joao Souza 11144477735 20/07/1975", ExecutarNoDominio(SalvarPessoas));
        }

        /// <summary>
        /// In the program's domain: "Manutenção cadastro de pessoas" opened from the main window's menu (a document
        /// selected in the tree), two persons included in its grid one after the other (name, CPF and birth date), each line
        /// and then the screen saved with their buttons, and the screen opened again from the menu: the persons its grid lists.
        /// </summary>
        private static void SalvarPessoas()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // The menu opens the screen for the company of the document selected in the tree.
                Abrir(mdi, menu, quadros.First(), vigia).Close();
                ToolStripMenuItem manutencaoPessoa = (ToolStripMenuItem)Campo(mdi, "mnuManutencaoPessoa");
                manutencaoPessoa.PerformClick();
                Form tela = mdi.MdiChildren.OfType<FormularioCadastroPessoa>().Single();
                Control grade = (Control)Campo(tela, "dgvPessoas");
                foreach (string[] pessoa in new[] { new[] { "Maria Silva", "52998224725", "15/03/1980" }, new[] { "Joao Souza", "11144477735", "20/07/1975" } })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((Control)Campo((Control)Campo(tela, "txtNome"), "txtCustomizado")).Text = pessoa[0];
                    Digitar(tela, "mtxtCpf", pessoa[1]);
                    Digitar(tela, "mtxtDtNascimento", pessoa[2]);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                tela.Close();
                Application.DoEvents();

                manutencaoPessoa.PerformClick();
                List<Pessoa> lidas = ((GridViewCustomizado)Campo(mdi.MdiChildren.OfType<FormularioCadastroPessoa>().Single(), "dgvPessoas"))
                    .DataGridView.Rows.Cast<DataGridViewRow>().Select(r => (Pessoa)r.DataBoundItem).ToList();
                AppDomain.CurrentDomain.SetData("resultado", lidas.Count + "|" + string.Join("|", lidas.Select(p => p.NomePessoa + " "
                    + p.IdentificacaoPessoa + " " + p.DataNascimento.ToString("dd/MM/yyyy"))));
            });
        }

        [Fact]
        public void ManutencaoEntrega_SalvaDataEProtocoloDoDocumentoValidado()
        {
            Assert.Equal("012345ITR310320230100000001-70|15/05/2023|usuario|diálogo '': Formulário entregue", ExecutarNoDominio(SalvarDadosDeEntrega));
        }

        /// <summary>
        /// In the program's domain: an ITR of a company with a six-digit code (the code a protocol carries), recorded as
        /// validated as the check screen records a document without errors and chosen in the tree; Formulário > Manutenção
        /// entrega documento, the delivery date, a protocol of that ITR and the user typed on its screen and saved with its
        /// button; the document read back, and the menu asked again for the document chosen again (the tree reloaded).
        /// </summary>
        private static void SalvarDadosDeEntrega()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                CompanhiaAbertaGerenciador companhia = new CompanhiaAbertaGerenciador();
                companhia.AtribuirEntidadeCompanhiaAberta(new CompanhiaAberta { CodigoNorrovio = "012345", NomeRazaoSocialCompanhiaAberta = "COMPANHIA ENTREGA S.A.",
                    NumeroCnpjCompanhiaAberta = "11222333000181", CodigoTipoParticipante = 1, CodigoCategoriaEmissor = 1 });
                long documento = SalvarDocumento(companhia.Salvar(), TipoDocumento.InformacoesTrimestrais, "31/03/2023", 0);
                new DocumentoGerenciador().AtualizarPendenciaDocumento(false, true, documento);
                Form entrega = null;
                vigia.TelaPreenchida = typeof(FormularioManutencaoDadosEntrega);
                vigia.Preencher = delegate (Form tela)
                {
                    entrega = tela;
                    Digitar(tela, "mtxtDataFR", "15/05/2023");
                    Digitar(tela, "txtProtocoloFR", ((FormularioManutencaoDadosEntrega)tela).GerarProtocolo("012345", 3, new DateTime(2023, 3, 31), new DateTime(2023, 3, 31), 1, 1));
                    Digitar(tela, "txtIdentificacaoUsuario", "usuario");
                    Clicar((Control)Campo(tela, "btnSalvar"));
                };
                PedirManutencaoEntrega(mdi, documento);
                // A modal screen is only hidden when it closes: disposed while the main window, its owner, is still there.
                if (entrega != null)
                    entrega.Dispose();
                Documento gravado = new DocumentoGerenciador(documento, mdi).RetornarDocumento();

                vigia.Dialogos.Clear();
                PedirManutencaoEntrega(mdi, documento);
                AppDomain.CurrentDomain.SetData("resultado", gravado.ProtocoloEntrega + "|" + gravado.DataEntrega.ToString("dd/MM/yyyy") + "|"
                    + gravado.NomeLoginResponsavelEntrega + "|" + string.Join(" / ", vigia.Dialogos));
            });
        }

        /// <summary>The tree reloaded, a quadro of the document chosen in it (a click and the selection) and Formulário > Manutenção entrega documento.</summary>
        private static void PedirManutencaoEntrega(FormularioMdi mdi, long documento)
        {
            typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
            TreeView menu = mdi.GetTreeViewAccordionMenu("012345");
            List<TreeNodeGrupoQuadroCampoSubCampo> quadros = new List<TreeNodeGrupoQuadroCampoSubCampo>();
            Expandir(menu.Nodes, quadros);
            Escolher(mdi, menu, quadros.First(q => q.NumeroSequencialDocumento == documento));
            Application.DoEvents();
            typeof(FormularioMdi).GetMethod("mnuManutencao_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void InformacoesFinanceirasFRE_GradeListaTodasAsContas()
        {
            Assert.Equal("a b c d e f g h i|a b c d e f g h i", ExecutarNoDominio(ListarContasInformacaoFinanceiraFRE));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Informações Financeiras" opened from the tree; the accounts its grid lists, and
        /// those of the rows the manager reads.
        /// </summary>
        private static void ListarContasInformacaoFinanceiraFRE()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioInformacaoFinanceira" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                DataGridView dados = (DataGridView)Campo((Control)Campo(tela, "dgvInformacoesFinanceiras"), "dgvCustomizado");
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IEnumerable<string> contas = new InformacoesFinanceirasGerenciador(quadro.NumeroSequencialDocumento).Listar()
                    .Select(i => i.DetalhePlanoConta.PlanoConta.NumeroConta).Distinct();
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" ", dados.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["CodigoConta"].Value))
                    + "|" + string.Join(" ", contas));
            });
        }

        [Fact]
        public void RevisaoEspecial_EscolhaDoArquivoCancelada_NaoDizQueAnexouEFicaAberta()
        {
            Assert.Equal("0|True", ExecutarNoDominio(RevisaoEspecialSemArquivo));
        }

        /// <summary>
        /// In the program's domain: an ITR chosen in the tree and its special review report's screen of options shown as the
        /// main window shows it (this database's ITR lists no attachment quadro), a report type chosen, OK, and the file
        /// dialog closed without a file: the success notices met, and whether the screen of options was still open after OK.
        /// </summary>
        private static void RevisaoEspecialSemArquivo()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Escolher(mdi, menu, quadros.First(q => q.CodigoTipoDocumento == 3));
                bool aberta = false;
                vigia.TelaPreenchida = typeof(FormularioOpcoesArquivoRevisaoEspecial);
                vigia.Preencher = delegate (Form opcoes)
                {
                    ((ComboBox)Campo(opcoes, "cmbTipoRelatorio")).SelectedIndex = 1;
                    Clicar((Control)Campo(opcoes, "btnOk"));
                    aberta = opcoes.Visible;
                };
                vigia.Dialogos.Clear();
                new FormularioOpcoesArquivoRevisaoEspecial(mdi.DocumentoSelecionado, "Relatório da Revisão Especial", Path.GetTempPath(), "RevisaoEspecial",
                    "0", "0", "0", "0", "0", mdi).ShowDialog();
                vigia.TelaPreenchida = null;
                AppDomain.CurrentDomain.SetData("resultado", vigia.Dialogos.Count(d => d.Contains("Arquivo anexado sucesso")) + "|" + aberta);
            });
        }

        [Fact]
        public void Securitizadora_TelaDoDocumentoFechada_LiberaSeusControles()
        {
            Assert.Equal("True|True", ExecutarNoDominio(FecharTelaDaSecuritizadora));
        }

        /// <summary>
        /// In the program's domain: the SEC's document screen opened from the tree and closed; whether the screen and its
        /// save button were released.
        /// </summary>
        private static void FecharTelaDaSecuritizadora()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = AbrirSecuritizadora(mdi, menu, quadros, vigia);
                Control salvar = (Control)Campo(tela, "btnSalvar");
                tela.Close();
                Application.DoEvents();
                AppDomain.CurrentDomain.SetData("resultado", tela.IsDisposed + "|" + salvar.IsDisposed);
            });
        }

        /// <summary>
        /// The SEC's document screen (FormularioDocumentoFSE2), opened as the user opens it: a double click on the SEC's
        /// document in the tree, whose screen (FormularioDocumento) hands it on to it.
        /// </summary>
        private static Form AbrirSecuritizadora(FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
        {
            TreeNodeGrupoQuadroCampoSubCampo documento = quadros.First(q => q.CodigoTipoDocumento == (int)TipoDocumento.SEC);
            while (documento.FormularioAbrir != "FormularioDocumento")
                documento = (TreeNodeGrupoQuadroCampoSubCampo)documento.Parent;
            Abrir(mdi, menu, documento, vigia);
            Application.DoEvents();
            return mdi.MdiChildren.Single(f => f is FormularioDocumentoFSE2);
        }

        [Fact]
        public void Securitizadora_DadosDaOperacaoImportadosDeNovoComOutroRegime_GuardaOsDois()
        {
            Assert.Equal("S N|", ExecutarNoDominio(ImportarDadosDaOperacaoComDoisRegimes));
        }

        /// <summary>
        /// In the program's domain: the SEC's document screen opened from the tree, and two files of operation data imported
        /// one after the other with its button (its file dialog answered with the file), each with one line of the same
        /// security, issue, series and values, the first under a trustee regime and the second without: the regimes of the
        /// operation data the screen keeps, and the errors shown.
        /// </summary>
        private static void ImportarDadosDaOperacaoComDoisRegimes()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = AbrirSecuritizadora(mdi, menu, quadros, vigia);
                ((TabControl)Campo(tela, "tabFSE")).SelectedTab = (TabPage)Campo(tela, "tabPage2");
                Application.DoEvents();
                vigia.Dialogos.Clear();
                foreach (string regime in new[] { "S", "N" })
                {
                    string arquivo = Path.Combine(Path.GetTempPath(), "DadosOperacao_" + Guid.NewGuid().ToString("N") + ".txt");
                    File.WriteAllLines(arquivo, new[] { "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;AGENTE_FIDUCIARIO;INSTITUICOES_CUSTODIANTES;"
                        + "SEGMENTO_CREDITOS_VINCULADOS;VALOR_AQUISICAO_CREDITOS;DURATION_CARTEIRA_CREDITOS_ANO;DURATION_CARTEIRA_CREDITOS_MES;FORMA_CALCULO_DURATION;"
                        + "TAXAS_MEDIAS_INDEXADORAS_CREDITOS_VINCULADOS;TIPOS_GARANTIA_CIA_SECURITIZADORA;TIPOS_GARANTIA_TERCEIROS;LTV_DATA;LTV_INDICE;"
                        + "VALOR_DEVEDOR_COOBRIGADO1;VALOR_DEVEDOR_COOBRIGADO2;VALOR_DEVEDOR_COOBRIGADO3;VALOR_DEVEDOR_COOBRIGADO4;VALOR_DEVEDOR_COOBRIGADO5",
                        "CRI;1;1;" + regime + ";31/03/2023;BANCO FIDUCIARIO S.A.;BANCO CUSTODIANTE S.A.;Financeiro;1000;1;6;Linear;IPCA;Aval;Fiança;31/03/2023;80;0;0;0;0;0" },
                        System.Text.Encoding.Default);
                    vigia.TelaPreenchida = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
                    vigia.Preencher = delegate (Form caixa)
                    {
                        FileDialog dialogo = (FileDialog)caixa.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = arquivo;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).PerformClick();
                    };
                    Clicar((Control)Campo(tela, "btnImportacaoArquivoSec"));
                    File.Delete(arquivo);
                }
                vigia.TelaPreenchida = null;
                List<ArquivoImportacaoSecuritizadora> importados = (List<ArquivoImportacaoSecuritizadora>)Campo(tela, "_listaRegistrosDadosOperacaoImportacao");
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" ", importados.Select(i => i.RegimeFiduciario)) + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        [Fact]
        public void InformacoesFinanceirasFRE_ReaproveitadasDoAnterior_ValorFicaNoExercicioDigitado()
        {
            Assert.Equal("1=0 2=1500 3=0 4=0", ExecutarNoDominio(SalvarInformacaoFinanceiraReaproveitada));
        }

        /// <summary>
        /// In the program's domain: an FRE of the year before with its financial information, reused for the FRE in the tree
        /// as a new FRE reuses the one before it (its last and second-to-last years become the second-to-last and
        /// third-to-last); that FRE's "Informações Financeiras" opened from the tree, a value typed for the last fiscal year
        /// in the line of account "b" and the line saved, the line of "c" chosen and then that of "b" again, the line and the
        /// screen saved; the values of "b" read back for each fiscal year.
        /// </summary>
        private static void SalvarInformacaoFinanceiraReaproveitada()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioInformacaoFinanceira" && q.CodigoTipoDocumento == 2);
                long anterior = SalvarDocumento(new DocumentoGerenciador(quadro.NumeroSequencialDocumento, mdi).RetornarNumeroSequencialRegistroNorrovio(),
                    TipoDocumento.FormularioReferencia, "31/12/2014", 2013);
                new InformacoesFinanceirasGerenciador(anterior).VerificarExistenciaPlanoConta();
                new DocumentoGerenciador().ReaproveitarFormularioReferencia(quadro.NumeroSequencialDocumento, anterior);

                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "dgvInformacoesFinanceiras");
                DataGridView dados = (DataGridView)Campo(grade, "dgvCustomizado");
                Action<string> escolher = conta =>
                {
                    dados.CurrentCell = dados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CodigoConta"].Value == conta).Cells["Descricao"];
                    Application.DoEvents();
                };
                escolher("b");
                Digitar(tela, "mtxtValorUltimoExercicio", "1.500,00");
                Clicar((Control)Campo(grade, "btnSalvar"));
                escolher("c");
                escolher("b");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<InformacoesFinanceiras> gravadas = new InformacoesFinanceirasGerenciador(quadro.NumeroSequencialDocumento).Listar();
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" ", gravadas.Where(i => i.DetalhePlanoConta.PlanoConta.NumeroConta == "b").OrderBy(i => i.DatasExerciciosSociais.NumeroExercicioSocial)
                    .Select(i => i.DatasExerciciosSociais.NumeroExercicioSocial + "=" + i.ValorConta.ToString("0.##", Idioma.Cultura))));
            });
        }

        [Fact]
        public void InformacoesFinanceirasFRE_ValorInteiroDigitadoSalvoSoComOBotaoDaTela()
        {
            Assert.Equal("1500", ExecutarNoDominio(SalvarInformacaoFinanceiraInteira));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Informações Financeiras" opened from the tree, the line of account "f" (an
        /// integer value) chosen, a value typed for the last fiscal year and only the screen's button pressed: read back.
        /// </summary>
        private static void SalvarInformacaoFinanceiraInteira()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioInformacaoFinanceira" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                DataGridView dados = (DataGridView)Campo((Control)Campo(tela, "dgvInformacoesFinanceiras"), "dgvCustomizado");
                dados.CurrentCell = dados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CodigoConta"].Value == "f").Cells["Descricao"];
                Application.DoEvents();
                Digitar(tela, "mtxtValorUltimoExercicioNumerico", "1500");
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                AppDomain.CurrentDomain.SetData("resultado", new InformacoesFinanceirasGerenciador(quadro.NumeroSequencialDocumento).Listar()
                    .First(i => i.DetalhePlanoConta.PlanoConta.NumeroConta == "f" && i.DatasExerciciosSociais.NumeroExercicioSocial == 2).ValorConta.ToString("0.##", Idioma.Cultura));
            });
        }

        [Fact]
        public void CadastroDePessoas_CondenacaoIncluida_PerguntaAoFecharSeSalva()
        {
            Assert.Equal("diálogo 'Salvar': Salvar antes de sair", ExecutarNoDominio(FecharCadastroDePessoasComCondenacao));
        }

        /// <summary>
        /// In the program's domain: "Manutenção cadastro de pessoas" opened from the menu, a condemnation (its first type and a
        /// description) included with its grid's Salvar, and the screen closed: the questions asked on closing.
        /// </summary>
        private static void FecharCadastroDePessoasComCondenacao()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Abrir(mdi, menu, quadros.First(), vigia).Close();
                ((ToolStripMenuItem)Campo(mdi, "mnuManutencaoPessoa")).PerformClick();
                Form tela = mdi.MdiChildren.OfType<FormularioCadastroPessoa>().Single();
                ((ComboBox)Campo(tela, "cmbCondenacao")).SelectedIndex = 0;
                Digitar(tela, "txtDscCondenacao", "Processo administrativo");
                Clicar((Control)Campo((Control)Campo(tela, "gridCondenacao"), "btnSalvar"));
                vigia.Dialogos.Clear();
                tela.Close();
                Application.DoEvents();
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", vigia.Dialogos));
            });
        }
    }
}
