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
using Torvazo.Formularios.Utilidades;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The new-document screens (FormularioDocumento, FormularioDocumentoFSE2 for the securitizadora form, and the
    /// periodic/eventual screen for an IPE) opened by the main window as its Formulário → Novo opens them, filled and
    /// confirmed, in an AppDomain whose .config is the program's settings on a fresh database with one company.
    /// </summary>
    public class DocumentoTests : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "DocumentoTests_" + Guid.NewGuid().ToString("N"));

        public DocumentoTests()
        {
            Directory.CreateDirectory(_pasta);
            BancoDadosDeTeste.CriarComConfiguracao(_pasta);
        }

        public void Dispose()
        {
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void NovoDocumento_DeCadaTipo_SalvaEApareceNaArvore()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(CriarDocumentos);
                Assert.Equal("", dominio.GetData("falha"));
                Assert.Equal(0, dominio.GetData("erros"));
                Assert.Equal("1 3 4 6 8", dominio.GetData("tipos"));
                // The securitizadora's security, expanded down to its issue and series.
                Assert.Equal("Emissão: 1 - Série: 1", dominio.GetData("serie"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        [Fact]
        public void NovoIpe_DeCategoriaComESemTipo_SalvaEApareceNaArvore()
        {
            // The save checks the IPE at once, loading Torvazo.Formularios.Negocios.dll from the program's folder as the program
            // started as EmpresasNet.exe finds it.
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("DocumentoTests");
            try
            {
                Assert.Equal("|0|2|0|Assembleia/AGO/Edital de Convocação Fato Relevante", BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, CriarIpes));
            }
            finally
            {
                File.Delete(programa);
            }
        }

        [Fact]
        public void Idioma_TrocadoDepoisDeFecharONovoDocumento_TraduzArvoreETelaAberta()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(TrocarIdioma);
                Assert.Equal("", dominio.GetData("falha"));
                Assert.Equal(0, dominio.GetData("erros"));
                Assert.Equal("Save Name corporate FCA - Registration Form | Salvar Razão social FCA - Formulário Cadastral | ", dominio.GetData("textos"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// The new-document screen (an FCA saved) closed, Nova Companhia left open, then Ajuda → Configuração: Inglês and Salvar,
        /// then Português and Salvar; after each, the texts of the dialog's button, the open screen's label and the tree's FCA.
        /// </summary>
        private static void TrocarIdioma()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                string textos = "";
                Novo(mdi, registro, TipoDocumento.FormularioCadastral, f => Preencher(f, "mtxtAno", ano.ToString()));
                mdi.AbrirFormulario("FormularioCompanhia", "FormularioCompanhia", "");
                foreach (string idioma in new[] { "rdbIngles", "rdbPortugues" })
                {
                    textos += Configurar(mdi, idioma) + " ";
                    textos += Campo<Label>(mdi.MdiChildren.OfType<FormularioCompanhia>().Single(), "lblRazaoSocial").Text + " " + mdi.GetTreeViewAccordionMenu("01234").Nodes[1].Nodes[0].Text + " | ";
                }
                AppDomain.CurrentDomain.SetData("textos", textos);
            });
        }

        /// <summary>Ajuda → Configuração: the language chosen and Salvar; the text of the dialog's Salvar after it.</summary>
        private static string Configurar(FormularioMdi mdi, string idioma)
        {
            string salvar = null;
            // Run by the dialog's own loop, before the timer answers it.
            mdi.BeginInvoke((MethodInvoker)delegate
            {
                Form configuracao = Application.OpenForms.OfType<FormularioConfiguracoes>().Single();
                Campo<RadioButton>(configuracao, idioma).Checked = true;
                Campo<Button>(configuracao, "btnSalvar").PerformClick();
                salvar = Campo<Button>(configuracao, "btnSalvar").Text;
                configuracao.Close();
            });
            Invocar(mdi, "mnuConfiguracao_Click");
            return salvar;
        }

        [Fact]
        public void Idioma_TrocadoComUmDocumentoSelecionado_AbreAVersaoDeOutroDocumento()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(TrocarIdiomaComDocumentoSelecionado);
                Assert.Equal("", dominio.GetData("falha"));
                Assert.Equal(0, dominio.GetData("erros"));
                Assert.Equal("General Data", dominio.GetData("textos"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// An FCA and an FRE; the FRE's version selected in the tree, then Ajuda → Configuração: Inglês and Salvar; then the
        /// FCA's version, not opened before, expanded: its groups.
        /// </summary>
        private static void TrocarIdiomaComDocumentoSelecionado()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                FormulariosTests.SalvarDocumento(registro, TipoDocumento.FormularioCadastral, "31/12/2023", 0);
                FormulariosTests.SalvarDocumento(registro, TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                ExportacaoTests.Selecionar(mdi, ExportacaoTests.Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioReferencia));
                Configurar(mdi, "rdbIngles");
                TreeNodeGrupoQuadroCampoSubCampo fca = ExportacaoTests.Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioCadastral);
                fca.Expand();
                AppDomain.CurrentDomain.SetData("textos", string.Join(", ", fca.Nodes.Cast<TreeNode>().Select(n => n.Text)));
            });
        }

        [Fact]
        public void NovoIpe_ComArquivoAssuntoEPublicacao_SalvoEValido()
        {
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("DocumentoTests");
            try
            {
                Assert.Equal("|0|fato.pdf %PDF-1.4 True 1 1", BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, CriarIpeComArquivo));
            }
            finally
            {
                File.Delete(programa);
            }
        }

        /// <summary>
        /// A Fato Relevante whose file the "Arquivo IPE" dialog hands over by its full path, with a subject and a publication
        /// of the screen's lists included by their grids' Salvar; read back as the screen reopens it: the file's name and
        /// content, whether the IPE is valid and the subject's and publication's order (1, of the lists).
        /// </summary>
        private static void CriarIpeComArquivo()
        {
            string arquivo = Path.Combine((string)AppDomain.CurrentDomain.GetData("pasta"), "fato.pdf");
            File.WriteAllText(arquivo, "%PDF-1.4");
            NaJanelaPrincipal((mdi, registro, ano) => NovoIpe(mdi, registro, "11/03/" + ano, ipe =>
            {
                ipe.GetType().GetMethod("ofDialog_FileOk", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ipe, new object[] { new OpenFileDialog { FileName = arquivo }, new System.ComponentModel.CancelEventArgs() });
                Campo<ComboBox>(ipe, "cmbAssunto").SelectedIndex = 0;
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(Campo<Control>(ipe, "dgvAssuntos"), "btnSalvar"));
                Campo<ComboBox>(ipe, "cmbPublicacao").SelectedIndex = 1;
                Preencher(ipe, "mtbDataPublicacao", "12/03/" + ano);
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(Campo<Control>(ipe, "dgvPublicacoes"), "btnSalvar"));
            }, "Fato Relevante"));
            Documento salvo = new DocumentoGerenciador().RecuperarDocumento(1);
            AppDomain.CurrentDomain.SetData("resultado", AppDomain.CurrentDomain.GetData("falha") + "|" + AppDomain.CurrentDomain.GetData("erros") + "|" + string.Join(" ",
                salvo.NomeArquivoAnexo, System.Text.Encoding.ASCII.GetString(salvo.ImagemArquivoPdf), salvo.IndicadorArquivoValido,
                salvo.AssuntoDocumento.Single().Ordem, salvo.PublicacaoDocumento.Single().Ordem));
        }

        [Fact]
        public void Ipe_EntregueEReapresentado_VoltaComoVersao2()
        {
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("DocumentoTests");
            try
            {
                Assert.Equal("2 ata2.pdf Ata corrigida|Versão 1 Versão 2|", BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, Reapresentar));
            }
            finally
            {
                File.Delete(programa);
            }
        }

        /// <summary>
        /// In the program's domain, for a company with a six-digit code (the code a protocol carries): an AGO Ata IPE made, its
        /// version opened from the tree with a file attached and saved (valid), then delivered by Formulário > Manutenção entrega
        /// documento with its protocol; its Reapresentação node opened, a reason typed, a new file attached and saved; the tree
        /// loaded again as the program's start loads it. The version 2 read back (version, file, reason), the versions the tree
        /// lists and the program's errors shown.
        /// </summary>
        private static void Reapresentar()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                CompanhiaAbertaGerenciador companhia = new CompanhiaAbertaGerenciador();
                companhia.AtribuirEntidadeCompanhiaAberta(new CompanhiaAberta { CodigoNorrovio = "012345", NomeRazaoSocialCompanhiaAberta = "COMPANHIA ENTREGA S.A.",
                    NumeroCnpjCompanhiaAberta = "11222333000181", CodigoTipoParticipante = 1, CodigoCategoriaEmissor = 1 });
                NovoIpe(mdi, companhia.Salvar(), "11/03/2024", null, "Assembleia", "AGO", "Ata");
                Anexar(Abrir(mdi, vigia, "Versão 1"), "ata.pdf");

                ExportacaoTests.Selecionar(mdi, No(mdi, "Versão 1"));
                string protocolo = "012345IPE1103202401" + Funcoes.EncodeDataControleProtocolo(FormularioMetroBase.DocumentoSelecionadoBase.DataControle);
                Form entrega = null;
                vigia.TelaPreenchida = typeof(FormularioManutencaoDadosEntrega);
                vigia.Preencher = delegate (Form tela)
                {
                    entrega = tela;
                    Preencher(tela, "mtxtDataFR", "12/03/2024");
                    Preencher(tela, "txtProtocoloFR", protocolo);
                    Preencher(tela, "txtIdentificacaoUsuario", "usuario");
                    Invocar(tela, "btnSalvar_Click");
                };
                ExportacaoTests.Clicar(mdi, "mnuManutencao_Click");
                // A modal screen is only hidden when it closes: disposed while the main window, its owner, is still there.
                entrega.Dispose();

                Form reapresentacao = Abrir(mdi, vigia, "Reapresentação");
                Preencher(reapresentacao, "txtMotivoReapresentacao", "Ata corrigida");
                Anexar(reapresentacao, "ata2.pdf");

                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                TreeNodeGrupoQuadroCampoSubCampo versao = No(mdi, "Versão 2");
                Documento lido = new DocumentoGerenciador(versao.NumeroSequencialDocumento, versao.CodigoTipoDocumento, mdi).RetornarDocumento();
                AppDomain.CurrentDomain.SetData("resultado", lido.NumeroVersaoDocumento + " " + lido.NomeArquivoAnexo + " " + lido.MotivosReapresentacaoDocumento.Single().Descricao + "|"
                    + string.Join(" ", versao.Parent.Nodes.Cast<TreeNode>().Select(n => n.Text)) + "|" + string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro)));
            });
        }

        /// <summary>The file, made in the test's folder, chosen on the IPE screen (its file dialog's FileOk) and the screen saved.</summary>
        private static void Anexar(Form ipe, string nome)
        {
            string pasta = (string)AppDomain.CurrentDomain.GetData("pasta");
            File.WriteAllText(Path.Combine(pasta, nome), "%PDF-1.4\n%%EOF\n");
            typeof(FormularioInformacoesPeriodicasEventuais).GetMethod("ofDialog_FileOk", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ipe, new object[] { new OpenFileDialog { FileName = pasta + "\\" + nome }, new System.ComponentModel.CancelEventArgs() });
            Invocar(ipe, "btnSalvar_Click");
            Application.DoEvents();
        }

        /// <summary>The node opened from the tree as the user does (FormulariosTests.Abrir): the IPE screen it opens.</summary>
        private static Form Abrir(FormularioMdi mdi, FormulariosTests.VigiaDeDialogos vigia, string texto)
        {
            TreeNodeGrupoQuadroCampoSubCampo no = No(mdi, texto);
            return FormulariosTests.Abrir(mdi, no.TreeView, no, vigia);
        }

        /// <summary>The first node of the company 012345 with the text, its tree expanded down to it as the user does.</summary>
        private static TreeNodeGrupoQuadroCampoSubCampo No(FormularioMdi mdi, string texto)
        {
            return No(mdi.GetTreeViewAccordionMenu("012345").Nodes, texto);
        }

        private static TreeNodeGrupoQuadroCampoSubCampo No(TreeNodeCollection nos, string texto)
        {
            foreach (TreeNodeGrupoQuadroCampoSubCampo no in nos)
            {
                no.Expand();
                TreeNodeGrupoQuadroCampoSubCampo achado = no.Text == texto ? no : No(no.Nodes, texto);
                if (achado != null)
                    return achado;
            }
            return null;
        }

        private static void CriarDocumentos()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                    string datas = "01/01/" + ano;
                    Novo(mdi, registro, TipoDocumento.FormularioCadastral, f => Preencher(f, "mtxtAno", ano.ToString()));
                    Novo(mdi, registro, TipoDocumento.FormularioReferencia, f =>
                    {
                        Preencher(f, "mtxtDataTerminoExSoEmCurso", "31/12/" + ano);
                        Preencher(f, "mtxtDataInicioUltimoExSo", "01/01/" + (ano - 1));
                        Preencher(f, "mtxtDataTerminoUltimoExSo", "31/12/" + (ano - 1));
                    });
                    Novo(mdi, registro, TipoDocumento.InformacoesTrimestrais, f =>
                    {
                        Preencher(f, "mtxtDataInicioEmCursoItr", datas);
                        Preencher(f, "mtxtDataFimEmCursoItr", "31/12/" + ano);
                        Preencher(f, "mtxtDataInicioTrimestreItr", datas);
                        Preencher(f, "mtxtDataFimTrimestreItr", "31/03/" + ano);
                        Preencher(f, "txtNumeroTrimestreItr", "1");
                        Campo<TreeView>(f, "trvDemonstrativoModalidade").Nodes[0].Checked = true;
                    });
                    Novo(mdi, registro, TipoDocumento.DemonstracaoFinanceira, f =>
                    {
                        Preencher(f, "mtxtDataInicioUltimoDfp", "01/01/" + (ano - 1));
                        Preencher(f, "mtxtDataFimUltimoDfp", "31/12/" + (ano - 1));
                        Campo<TreeView>(f, "trvDemonstrativoModalidade").Nodes[0].Checked = true;
                    });

                    // The securitizadora form, by Formulário → Novo (btnNovo_Click) as the program's settings have it: the
                    // periodic/eventual screen, whose type list, on the securitizadora, opens the new-document screen on that type,
                    // which closes and opens FormularioDocumentoFSE2.
                    Invocar(mdi, "btnNovo_Click");
                    Escolher(mdi.MdiChildren.Single(f => f is FormularioInformacoesPeriodicasEventuais), registro, TipoDocumento.SEC);
                    Application.DoEvents();
                    Form fse = mdi.MdiChildren.Single(f => f is FormularioDocumentoFSE2);
                    Preencher(fse, "mtxtDataInicioExSo", datas);
                    Preencher(fse, "mtxtDataTerminoExSo", "31/12/" + ano);
                    Preencher(fse, "mtxtDataInicioTrimestre", datas);
                    Preencher(fse, "mtxtDataTerminoTrimestre", "31/12/" + ano);
                    Campo<ComboBox>(fse, "cmbValorMobiliario").SelectedIndex = 0;
                    Campo<ComboBox>(fse, "cmbRegimeFiduciario").SelectedIndex = 0;
                    Preencher(fse, "txtEmissao_0", "1");
                    Preencher(fse, "txtSerie_0", "1");
                    Invocar(fse, "gdvEmissaoSerie_BotaoSalvarClick");
                    Invocar(fse, "btnSalvar_Click");
            });
        }

        [Fact]
        public void Fre_SalvoDepoisDeUmSalvarRecusadoEDatasCorrigidas()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(SalvarFreDepoisDeRecusado);
                Assert.Equal("8 01/01/" + DateTime.Now.Year, dominio.GetData("documentos"));
                Assert.Equal("", dominio.GetData("falha"));
                // The refused save's box alone.
                Assert.Equal(1, dominio.GetData("erros"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// Formulário → Novo: an FRE whose last fiscal year is the year in course, Salvar (refused), the year corrected to the
        /// one before and Salvar again on the same screen; the documents stored for the company (type and reference date).
        /// </summary>
        private static void SalvarFreDepoisDeRecusado()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                mdi.AbrirFormulario("FormularioDocumento", "FormularioDocumento", mdi.LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral);
                Form formulario = mdi.MdiChildren.Single(f => f is FormularioDocumento);
                Escolher(formulario, registro, TipoDocumento.FormularioReferencia);
                Preencher(formulario, "mtxtDataTerminoExSoEmCurso", "31/12/" + ano);
                foreach (int ultimo in new[] { ano, ano - 1 })
                {
                    Preencher(formulario, "mtxtDataInicioUltimoExSo", "01/01/" + ultimo);
                    Preencher(formulario, "mtxtDataTerminoUltimoExSo", "31/12/" + ultimo);
                    Invocar(formulario, "btnSalvar_Click");
                    Application.DoEvents();
                }
                if (!formulario.IsDisposed)
                    formulario.Close();
                AppDomain.CurrentDomain.SetData("documentos", string.Join(", ", new DocumentoGerenciador().ListarPorRegistroNorrovio(registro)
                    .Select(d => d.CodigoTipoDocumento + " " + d.DataReferenciaDocumento.ToString("dd/MM/yyyy"))));
            });
        }

        [Fact]
        public void Fre_ExerciciosComPenultimoSemTermino_SalvosDeNovo()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(SalvarExerciciosDuasVezes);
                Assert.Equal("", dominio.GetData("falha"));
                Assert.Equal("01/01/2013 01/01/0001", dominio.GetData("penultimo"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// An FRE's fiscal years saved as the document screen's manager saves them, the second-to-last year with its start
        /// and no end (stored as NULL), then saved again as a second save of the screen does; the second-to-last year read back.
        /// </summary>
        private static void SalvarExerciciosDuasVezes()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                long documento = FormulariosTests.SalvarDocumento(registro, TipoDocumento.FormularioReferencia, "31/12/2015", 0);
                for (int vez = 0; vez < 2; vez++)
                {
                    DatasExerciciosSociaisGerenciador exercicios = new DatasExerciciosSociaisGerenciador(-1);
                    exercicios.AtribuirDataInicioEmCurso("01/01/2015");
                    exercicios.AtribuirDataFimEmCurso("31/12/2015");
                    exercicios.AtribuirDataInicioUltimo("01/01/2014");
                    exercicios.AtribuirDataFimUltimo("31/12/2014");
                    exercicios.AtribuirDataInicioPenultimo("01/01/2013");
                    exercicios.AtribuirDataFimPenultimo("  /  /");
                    exercicios.AtribuirNumeroSequencialDocumento((int)documento);
                    exercicios.Salvar();
                }
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                DatasExerciciosSociais penultimo = new DatasExerciciosSociaisGerenciador((int)documento).Listar().Single(d => d.NumeroExercicioSocial == 3);
                AppDomain.CurrentDomain.SetData("penultimo", penultimo.DtInicioExercicio.ToString("dd/MM/yyyy") + " " + penultimo.DtFimExercicio.ToString("dd/MM/yyyy"));
            });
        }

        [Fact]
        public void NovoFre_ReaproveitandoOAnterior_TrazAComposicaoDaAdministracao()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(ReaproveitarFreAnterior);
                Assert.Equal("", dominio.GetData("falha"));
                Assert.Equal("2024: , 2025: MARIA SILVA, 2026: MARIA SILVA", dominio.GetData("composicao"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// Formulário → Novo: an FRE of 31/12/2025 with one person put in its Composição da Administração through its manager,
        /// then one of 31/12/2026, the question "use the previous document's data" answered Yes, then one of 31/12/2024 (no
        /// filing before it, so nothing to reuse): each FRE's Composição.
        /// </summary>
        private static void ReaproveitarFreAnterior()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                foreach (int ultimo in new[] { 2024, 2025, 2023 })
                {
                    Novo(mdi, registro, TipoDocumento.FormularioReferencia, formulario =>
                    {
                        Preencher(formulario, "mtxtDataTerminoExSoEmCurso", "31/12/" + (ultimo + 1));
                        Preencher(formulario, "mtxtDataInicioUltimoExSo", "01/01/" + ultimo);
                        Preencher(formulario, "mtxtDataTerminoUltimoExSo", "31/12/" + ultimo);
                    });
                    if (ultimo == 2024)
                    {
                        Documento fre = new DocumentoGerenciador().ListarPorRegistroNorrovio(registro).Single();
                        new AdministradorMembroConselhoFiscalNovoGerenciador(fre).Salvar(
                            new AdministradorMembroConselhoFiscal { Documento = fre, PessoaMembro = new Pessoa { NomePessoa = "MARIA SILVA" } });
                    }
                }
                AppDomain.CurrentDomain.SetData("composicao", string.Join(", ", new DocumentoGerenciador().ListarPorRegistroNorrovio(registro)
                    .OrderBy(d => d.DataReferenciaDocumento).Select(d => d.DataReferenciaDocumento.Year + ": " + string.Join(" ",
                        new AdministradorMembroConselhoFiscalNovoGerenciador(d).Listar(d.NumeroSequencialDocumento).Select(a => a.PessoaMembro.NomePessoa)))));
            });
        }

        [Fact]
        public void AuditorDoFre_DataDoResponsavelDigitadaEPaisEscolhido_ListaOsEstadosDoPais()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(EscolherPaisDoResponsavel);
                Assert.Equal("SP|", dominio.GetData("resultado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// The FRE (with no related FCA) read from the database as the program's start reads it, its "Identificação e
        /// Remuneração dos Auditores" opened from the tree, "Sim", the technical responsible's start date typed and left, then
        /// Brazil chosen in the address box: whether its state list holds SP, and the errors shown.
        /// </summary>
        private static void EscolherPaisDoResponsavel()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                Form tela = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioAuditorFRE" && q.CodigoTipoDocumento == 2), vigia);
                ((RadioButton)FormulariosTests.Campo(tela, "rbtSim")).Checked = true;
                FormulariosTests.Digitar(tela, "mtxtDataInicioRespTecnicoNacional", "01/01/2024");
                Control endereco = (Control)FormulariosTests.Campo(tela, "formularioEndereco");
                ComboBox pais = (ComboBox)typeof(FormularioEnderecoUnico).GetField("cboPais", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(endereco);
                pais.SelectedIndex = pais.Items.Cast<Pais>().ToList().FindIndex(p => p.CodigoPais == 31);
                Application.DoEvents();
                ComboBox uf = (ComboBox)typeof(FormularioEnderecoUnico).GetField("cboUF", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(endereco);
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", uf.Items.Cast<Estado>().Where(e => e.SiglaEstado == "SP").Select(e => e.SiglaEstado))
                    + "|" + string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro)));
            });
        }

        [Fact]
        public void AuditorDoFre_ResponsavelSalvoComEndereco_MostradoAoReabrir()
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(ReabrirResponsavelDoAuditor);
                string responsavel = "Tecnico Um 11144477735 01/01/2015 Rua Verif 100 Brasil SP São Paulo";
                Assert.Equal(responsavel + "||" + responsavel + "|", dominio.GetData("resultado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// The FRE's "Identificação e Remuneração dos Auditores" opened from the tree, "Sim", an auditor included and saved in
        /// its grid, then a technical responsible (name, CPF, start date and an address in Brazil) saved in the lower grid and
        /// the screen saved; the screen closed and opened again: the responsible's boxes right after the save, the errors shown,
        /// and the responsible's boxes after reopening.
        /// </summary>
        private static void ReabrirResponsavelDoAuditor()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioAuditorFRE" && q.CodigoTipoDocumento == 2);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                ((RadioButton)FormulariosTests.Campo(tela, "rbtSim")).Checked = true;
                Control auditores = (Control)FormulariosTests.Campo(tela, "dgvAuditoresNacional");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(auditores, "btnIncluir"));
                ((TextBoxCustomizado)FormulariosTests.Campo(tela, "txtNomeAuditorNacional")).Text = "Auditor Um";
                FormulariosTests.Digitar(tela, "txtNomeAuditorNacional", "Auditor Um");
                FormulariosTests.Digitar(tela, "mtxtCpfNacional", "52998224725");
                FormulariosTests.Digitar(tela, "mtxtDataInicioPrestServNacional", "01/01/2015");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(auditores, "btnSalvar"));
                ((TextBoxCustomizado)FormulariosTests.Campo(tela, "txtNomeResponsavelNacional")).Text = "Tecnico Um";
                FormulariosTests.Digitar(tela, "txtNomeResponsavelNacional", "Tecnico Um");
                FormulariosTests.Digitar(tela, "mtxtCpfResponsavelTecnicoNacional", "11144477735");
                FormulariosTests.Digitar(tela, "mtxtDataInicioRespTecnicoNacional", "01/01/2015");
                foreach (string[] campo in new[] { new[] { "txtLogradouro", "Rua Verif 100" }, new[] { "txtBairro", "Centro" }, new[] { "mtxtCep", "01001000" },
                    new[] { "mtxtDDDTelefone", "11" }, new[] { "mtxtTelefone", "33334444" }, new[] { "txtEmail", "tecnico@exemplo.com.br" } })
                    CampoDoEndereco(tela, campo[0]).Text = campo[1];
                ComboBox pais = (ComboBox)CampoDoEndereco(tela, "cboPais");
                pais.SelectedIndex = pais.Items.Cast<Pais>().ToList().FindIndex(p => p.CodigoPais == 31);
                ComboBox uf = (ComboBox)CampoDoEndereco(tela, "cboUF");
                uf.SelectedIndex = uf.Items.Cast<Estado>().ToList().FindIndex(e => e.SiglaEstado == "SP");
                ((ComboBox)CampoDoEndereco(tela, "cboMunicipio")).SelectedIndex = 0;
                FormulariosTests.Clicar((Control)FormulariosTests.Campo((Control)FormulariosTests.Campo(tela, "dgvResponsaveisNacional"), "btnSalvar"));
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                string salvo = Responsavel(tela) + "|" + string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro));
                tela.Close();
                Application.DoEvents();

                tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", salvo + "|" + Responsavel(tela) + "|" + string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro)));
            });
        }

        private static Control CampoDoEndereco(Form tela, string nome)
        {
            return (Control)typeof(FormularioEnderecoUnico).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FormulariosTests.Campo(tela, "formularioEndereco"));
        }

        /// <summary>The technical responsible's name, CPF and start date, and the street, country, state and city of its address.</summary>
        private static string Responsavel(Form tela)
        {
            return string.Join(" ", new[] { ((TextBoxCustomizado)FormulariosTests.Campo(tela, "txtNomeResponsavelNacional")).Text }
                .Concat(new[] { "mtxtCpfResponsavelTecnicoNacional", "mtxtDataInicioRespTecnicoNacional" }.Select(n => ((Control)FormulariosTests.Campo(tela, n)).Text))
                .Concat(new[] { "txtLogradouro", "cboPais", "cboUF", "cboMunicipio" }.Select(n => CampoDoEndereco(tela, n).Text)));
        }

        [Fact]
        public void NovoItr_DepoisDeImportarUmItr_ListaAsEscalasESalva()
        {
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("DocumentoTests");
            try
            {
                Assert.Equal("Importado sucesso|1 1|2|", BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, NovoItrDepoisDeImportar));
            }
            finally
            {
                File.Delete(programa);
            }
        }

        [Fact]
        public void NovoFre_De2016EmDiante_EhONovoFreDaVersaoDoAnoEVoltaImportado()
        {
            string programa = BancoDadosDeTeste.CriarLinkDoPrograma("DocumentoTests");
            try
            {
                Assert.Equal("2 1 2015 FRE, 8 2 2018 FRE, 8 3 2025 FRE|Importado sucesso|8 3 2025|Nome CPF % de participação nas reuniões|",
                    BancoDadosDeTeste.ExecutarComoPrograma(_pasta, programa, NovoFreExportadoEImportado));
            }
            finally
            {
                File.Delete(programa);
            }
        }

        /// <summary>
        /// FREs made by Formulário → Novo whose last fiscal years are 2014, 2017 and 2024 (each year's dates left twice): the
        /// stored type, version and reference year, and the type item the screen showed; then the 2025 one exported, Excluir
        /// and Importar of its file: the import's message, the FRE the tree lists again, the captions of its Composição da
        /// Administração opened from the tree, and the errors shown.
        /// </summary>
        private static void NovoFreExportadoEImportado()
        {
            ExportacaoTests.Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                int registro = ExportacaoTests.Versoes(mdi).Single().NumeroSequencialRegistroNorrovio;
                List<string> itens = new List<string>();
                foreach (int ultimo in new[] { 2014, 2017, 2024 })
                {
                    ExportacaoTests.Clicar(mdi, "btnNovo_Click");
                    Escolher(mdi.MdiChildren.Single(f => f is FormularioInformacoesPeriodicasEventuais), registro, TipoDocumento.FormularioReferencia);
                    Application.DoEvents();
                    Form novo = mdi.MdiChildren.Single(f => f is FormularioDocumento);
                    Preencher(novo, "mtxtDataTerminoExSoEmCurso", "31/12/" + (ultimo + 1));
                    for (int vez = 0; vez < 2; vez++)
                    {
                        Preencher(novo, "mtxtDataInicioUltimoExSo", "01/01/" + ultimo);
                        Preencher(novo, "mtxtDataTerminoUltimoExSo", "31/12/" + ultimo);
                    }
                    itens.Add(Campo<ComboBox>(novo, "cmbTipoDocumento").Text.Substring(0, 3));
                    Invocar(novo, "btnSalvar_Click");
                    Application.DoEvents();
                    novo.Close();
                }
                Func<IEnumerable<Documento>> fres = () => new DocumentoGerenciador().ListarPorRegistroNorrovio(registro)
                    .Where(d => d.CodigoTipoDocumento != (int)TipoDocumento.FormularioCadastral).OrderBy(d => d.DataReferenciaDocumento);
                string salvos = string.Join(", ", fres().Select((d, i) => d.CodigoTipoDocumento + " " + d.NumeroVersaoGrupoQuadroCampo + " " + d.DataReferenciaDocumento.Year + " " + itens[i]));
                typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                ExportacaoTests.Selecionar(mdi, ExportacaoTests.Versoes(mdi).Single(v => v.NumeroSequencialDocumento == fres().Last().NumeroSequencialDocumento));
                ExportacaoTests.Clicar(mdi, "Exportar_Click");
                ExportacaoTests.Clicar(mdi, "btnExcluirDocumento_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.bre").Single());
                dialogos.Clear();
                ExportacaoTests.Clicar(mdi, "btnImportar_Click");
                string importacao = dialogos.Last().Substring(dialogos.Last().IndexOf(": ") + 2);
                Documento importado = fres().Last();
                TreeNodeGrupoQuadroCampoSubCampo versao = ExportacaoTests.Versoes(mdi).Single(v => v.NumeroSequencialDocumento == importado.NumeroSequencialDocumento);
                versao.ExpandAll();
                TreeNodeGrupoQuadroCampoSubCampo composicao = Todos(versao.Nodes).Single(n => n.CodigoGrupoQuadroCampo == 875);
                string textos;
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                {
                    ExportacaoTests.Selecionar(mdi, composicao);
                    Form tela = FormulariosTests.Abrir(mdi, versao.TreeView, composicao, vigia);
                    textos = string.Join(" ", new[] { "lblNomeMembro", "lblCpfMembro", "lblPercentualParticipacao" }.Select(c => Campo<Label>(tela, c).Text));
                    tela.Close();
                }
                return salvos + "|" + importacao + "|" + importado.CodigoTipoDocumento + " " + importado.NumeroVersaoGrupoQuadroCampo + " "
                    + importado.DataReferenciaDocumento.Year + "|" + textos + "|" + string.Join(" / ", dialogos.Where(FormulariosTests.EhErro));
            });
        }

        private static IEnumerable<TreeNodeGrupoQuadroCampoSubCampo> Todos(TreeNodeCollection nos)
        {
            return nos.OfType<TreeNodeGrupoQuadroCampoSubCampo>().SelectMany(n => new[] { n }.Concat(Todos(n.Nodes)));
        }

        /// <summary>
        /// An ITR made by Formulário → Novo, selected and exported, then Excluir and Importar of its file; then Formulário → Novo
        /// of an ITR for the next quarter, filled and saved: the import's message, the currency and quantity scales its lists
        /// offered, the ITRs the tree lists and the errors shown.
        /// </summary>
        private static void NovoItrDepoisDeImportar()
        {
            ExportacaoTests.Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                int registro = ExportacaoTests.Versoes(mdi).Single().NumeroSequencialRegistroNorrovio;
                CompanhiaAbertaGerenciador companhia = new CompanhiaAbertaGerenciador(registro);
                companhia.AtribuirTipoEmpresa((int)TipoEmpresa.IndustriaComercio);
                companhia.Salvar();
                NovoItr(mdi, registro, 1);
                ExportacaoTests.Selecionar(mdi, ExportacaoTests.Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.InformacoesTrimestrais));
                ExportacaoTests.Clicar(mdi, "Exportar_Click");
                ExportacaoTests.Clicar(mdi, "btnExcluirDocumento_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.btr").Single());
                ExportacaoTests.Clicar(mdi, "btnImportar_Click");
                string importacao = dialogos.Last().Substring(dialogos.Last().IndexOf(": ") + 2);
                dialogos.Clear();
                return importacao + "|" + NovoItr(mdi, registro, 2) + "|" + ExportacaoTests.Versoes(mdi).Count(v => v.CodigoTipoDocumento == (int)TipoDocumento.InformacoesTrimestrais)
                    + "|" + string.Join(" / ", dialogos.Where(FormulariosTests.EhErro));
            });
        }

        /// <summary>
        /// Formulário → Novo (btnNovo_Click) of an ITR of the company for the quarter, filled and saved, then closed; the number of
        /// currency and of quantity scales its lists offered.
        /// </summary>
        private static string NovoItr(FormularioMdi mdi, int registro, int trimestre)
        {
            ExportacaoTests.Clicar(mdi, "btnNovo_Click");
            Escolher(mdi.MdiChildren.Single(f => f is FormularioInformacoesPeriodicasEventuais), registro, TipoDocumento.InformacoesTrimestrais);
            Application.DoEvents();
            Form novo = mdi.MdiChildren.Single(f => f is FormularioDocumento);
            string escalas = Campo<ComboBox>(novo, "cmbEscalaMoeda").Items.Count + " " + Campo<ComboBox>(novo, "cmbEscalaQuantidade").Items.Count;
            Preencher(novo, "mtxtDataInicioEmCursoItr", "01/01/2026");
            Preencher(novo, "mtxtDataFimEmCursoItr", "31/12/2026");
            Preencher(novo, "mtxtDataInicioTrimestreItr", "01/0" + (3 * trimestre - 2) + "/2026");
            Preencher(novo, "mtxtDataFimTrimestreItr", new DateTime(2026, 3 * trimestre, 1).AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy"));
            Preencher(novo, "txtNumeroTrimestreItr", trimestre.ToString());
            Campo<TreeView>(novo, "trvDemonstrativoModalidade").Nodes[0].Checked = true;
            Invocar(novo, "btnSalvar_Click");
            Application.DoEvents();
            novo.Close();
            return escalas;
        }

        private static void CriarIpes()
        {
            NaJanelaPrincipal((mdi, registro, ano) =>
            {
                // A category with a type and a species, and one whose only type and species are the code-0 entries that the
                // screen selects and locks by itself.
                NovoIpe(mdi, registro, "10/03/" + ano, null, "Assembleia", "AGO", "Edital de Convocação");
                NovoIpe(mdi, registro, "11/03/" + ano, null, "Fato Relevante");
            });
            AppDomain dominio = AppDomain.CurrentDomain;
            dominio.SetData("resultado", string.Join("|", dominio.GetData("falha"), dominio.GetData("erros"), dominio.GetData("obrigatorios"), dominio.GetData("semAssunto") ?? 0, dominio.GetData("ipes")));
        }

        /// <summary>
        /// The main window, with one company made as Nova Companhia makes it, and the actions run in it; kept in the domain's
        /// data: the program's error boxes ("erros") and the IPE screen's box of required fields not filled in ("obrigatorios")
        /// counted, an IPE screen asking for a subject it offers none of ("semAssunto"), the types of the documents the tree
        /// lists under the company ("tipos") and its IPEs as category/type/species ("ipes").
        /// </summary>
        private static void NaJanelaPrincipal(Action<FormularioMdi, int, int> acoes)
        {
            try
            {
                int ano = DateTime.Now.Year;
                CompanhiaAberta companhia = new CompanhiaAberta
                {
                    CodigoNorrovio = "01234", NomeRazaoSocialCompanhiaAberta = "COMPANHIA EXEMPLO S.A.", NumeroCnpjCompanhiaAberta = "11222333000181",
                    CodigoTipoParticipante = 1, CodigoCategoriaEmissor = 1, TipoEmpresa = 1
                };
                CompanhiaAbertaGerenciador companhiaGerenciador = new CompanhiaAbertaGerenciador();
                companhiaGerenciador.AtribuirEntidadeCompanhiaAberta(companhia);
                int registro = companhiaGerenciador.Salvar();

                // As under Program.Main (TrataEx), an exception on the UI thread does not end the program: the main window's
                // Load stops at its icons, read beside Application.ExecutablePath (here the test runner); the rest of that Load
                // (the tree, the start page) is run below.
                Application.ThreadException += delegate { };
                FormularioMdi mdi = new FormularioMdi();
                int erros = 0, obrigatorios = 0;
                using (Timer respostas = new Timer { Interval = 200 })
                {
                    // The message boxes (saved, confirm the currency scale) are answered Yes, as the user answers them; the
                    // program's error boxes are counted.
                    respostas.Tick += delegate
                    {
                        foreach (Form caixa in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            erros += caixa.Text == mdi.LiteralTraduzida("ERRO").DescricaoLiteral ? 1 : 0;
                            obrigatorios += caixa.Text == mdi.LiteralTraduzida("ERRO_IPE").DescricaoLiteral ? 1 : 0;
                            caixa.DialogResult = DialogResult.Yes;
                        }
                    };
                    respostas.Start();
                    mdi.Show();
                    typeof(FormularioMdi).GetField("_ordenacaoTreeView", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mdi, "C");
                    typeof(FormularioMdi).GetMethod("LoadTreeView", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(mdi, null);
                    typeof(FormularioMdi).GetMethod("CarregaFormInicial", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, null);

                    acoes(mdi, registro, ano);

                    // The documents as the main window's tree lists them under the company, each expanded as the user does.
                    List<int> tipos = new List<int>();
                    List<string> ipes = new List<string>();
                    Listar(mdi.GetTreeViewAccordionMenu(companhia.CodigoNorrovio).Nodes, tipos, ipes);
                    AppDomain.CurrentDomain.SetData("tipos", string.Join(" ", tipos.Distinct().OrderBy(t => t)));
                    AppDomain.CurrentDomain.SetData("ipes", string.Join(" ", ipes));
                    respostas.Stop();
                    AppDomain.CurrentDomain.SetData("erros", erros);
                    AppDomain.CurrentDomain.SetData("obrigatorios", obrigatorios);
                }
                AppDomain.CurrentDomain.SetData("falha", "");
                mdi.Dispose();
            }
            catch (Exception ex)
            {
                // An exception of the program's own types would not cross back to the test's domain.
                AppDomain.CurrentDomain.SetData("falha", ex.ToString());
            }
        }

        /// <summary>Formulário → Novo (btnNovo_Click): the new-document screen, on the company and type, filled and saved.</summary>
        private static void Novo(FormularioMdi mdi, int registro, TipoDocumento tipo, Action<Form> preencher)
        {
            mdi.AbrirFormulario("FormularioDocumento", "FormularioDocumento", mdi.LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral);
            Form formulario = mdi.MdiChildren.Single(f => f is FormularioDocumento);
            Escolher(formulario, registro, tipo);
            preencher(formulario);
            Invocar(formulario, "btnSalvar_Click");
            Application.DoEvents();
            if (!formulario.IsDisposed)
                formulario.Close();
        }

        /// <summary>
        /// Formulário → Novo (btnNovo_Click): the periodic/eventual screen, on the company and the IPE type, saved with its
        /// required fields empty, then with the category, type and species chosen in its lists, the reference date typed and
        /// what "preencher" (if any) fills.
        /// </summary>
        private static void NovoIpe(FormularioMdi mdi, int registro, string data, Action<Form> preencher, params string[] classificacao)
        {
            Invocar(mdi, "btnNovo_Click");
            Form ipe = mdi.MdiChildren.Single(f => f is FormularioInformacoesPeriodicasEventuais);
            Escolher(ipe, registro, TipoDocumento.IPE);
            Invocar(ipe, "btnSalvar_Click");
            string[] listas = { "cmbCategoria", "cmbTipo", "cmbEspecie" };
            for (int i = 0; i < classificacao.Length; i++)
            {
                ComboBox lista = Campo<ComboBox>(ipe, listas[i]);
                lista.SelectedItem = lista.Items.Cast<object>().Single(d => lista.GetItemText(d) == classificacao[i]);
            }
            // A classification whose subject the screen asks for (its error on the subjects group) offers subjects to choose.
            if (((FormularioBase)ipe).ProvedorErro.GetError(Campo<GroupBox>(ipe, "grpAssuntos")) != "" && Campo<ComboBox>(ipe, "cmbAssunto").Items.Count == 0)
                AppDomain.CurrentDomain.SetData("semAssunto", 1);
            Preencher(ipe, "mtxtDataReferencia", data);
            Preencher(ipe, "mtxtAno", data.Substring(6));
            if (preencher != null)
                preencher(ipe);
            Invocar(ipe, "btnSalvar_Click");
            Application.DoEvents();
        }

        /// <summary>The company and the document type chosen in the screen's lists.</summary>
        private static void Escolher(Form formulario, int registro, TipoDocumento tipo)
        {
            ComboBox empresas = Campo<ComboBox>(formulario, "cmbEmpresas");
            empresas.SelectedItem = empresas.Items.Cast<object>().Single(c => ((CompanhiaAberta)c).NumeroSequencialRegistroNorrovio == registro);
            ComboBox tipos = Campo<ComboBox>(formulario, "cmbTipoDocumento");
            tipos.SelectedItem = tipos.Items.Cast<DetalheDominio>().Single(d => d.Dominio.CodigoOpcao == (int)tipo);
        }

        /// <summary>Types the text into the control and leaves it, as the user does.</summary>
        private static void Preencher(Form formulario, string controle, string texto)
        {
            Control caixa = Campo<Control>(formulario, controle);
            caixa.Text = texto;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caixa, new object[] { EventArgs.Empty });
        }

        private static T Campo<T>(Form formulario, string nome)
        {
            return (T)formulario.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(formulario);
        }

        private static void Invocar(Form formulario, string metodo)
        {
            formulario.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(formulario, new object[] { null, EventArgs.Empty });
        }

        private static void Listar(TreeNodeCollection nos, List<int> tipos, List<string> ipes)
        {
            foreach (TreeNodeGrupoQuadroCampoSubCampo no in nos.Cast<TreeNodeGrupoQuadroCampoSubCampo>().ToList())
            {
                no.Expand();
                if (no.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.TipoDocumento)
                    tipos.Add(no.CodigoTipoDocumento);
                if (no.SerieEmissaoValorMobiliario != null)
                    AppDomain.CurrentDomain.SetData("serie", no.Text);
                if (no.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao && no.Arvore.Documento.CodigoCategoria > 0)
                {
                    Documento ipe = no.Arvore.Documento;
                    ipes.Add(string.Join("/", new[] { ipe.DescricaoCategoria, ipe.DescricaoTipo, ipe.DescricaoEspecie }.Where(d => d != "")));
                }
                Listar(no.Nodes, tipos, ipes);
            }
        }
    }
}
