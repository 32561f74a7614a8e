/*
 * Tests of entity translation, SEC validation storage and entity equality, plus ITR screens driven
 * through FormulariosTests helpers. Three kinds of check sit here. One saves an old-format
 * shareholder department as XML, reads it back and translates it. One stores a SEC validation
 * error inside a second AppDomain whose config is the program's own, pointed at a fresh database.
 * One compares two buyback plans built separately. DadosDaEmpresaItrTests drives quadro screens
 * from the main window's tree, and each static action leaves its text under "resultado" for the
 * comparing test.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    public class EntidadesTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps folders apart between runs, and xUnit builds a new instance per test, so
        /// every test gets its own folder.
        /// </summary>
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "EntidadesTests_" + Guid.NewGuid().ToString("N"));

        public EntidadesTests() { Directory.CreateDirectory(_pasta); }

        public void Dispose() { Directory.Delete(_pasta, true); }

        /// <summary>
        /// Importing a shareholder department saved in the old file format: the file is read back
        /// with Serializador and translated to the version 2 shape under the new document number,
        /// as DepartamentoAcionistaNegocios does.
        /// </summary>
        [Fact]
        public void DepartamentoAcionistaNoFormatoAntigo_ImportadoComoVersao2NoNovoDocumento()
        {
            // The old document number 10 differs from the 77 passed to Traduzir, so the assertions
            // at the end show the number comes from that argument.
            var antigo = new Entidades.DepartamentoAcionista();
            antigo.NomeContatoDepartamentoAcionista = "Contato do Departamento";
            antigo.NumeroSequenciaDepartamentoAcionista = 3;
            antigo.FormularioCadastral.Documento.NumeroSequencialDocumento = 10;
            var endereco = new EnderecoDepartamentoAcionista();
            endereco.NomeLogradouro = "Rua das Flores";
            endereco.SiglaUnidadeFederativa.CodigoEstado = 25;
            endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
            antigo.EnderecosDepartamentoAcionista.Add(endereco);
            string arquivo = Path.Combine(_pasta, "DepartamentoAcionista.xml");
            // Written to disk and read back, so the translator receives what deserialization
            // yields rather than the object built above.
            Serializador.SerializarXml(antigo, arquivo);

            // Traduzir's result is cast to DepartamentoAcionista_v2, and 77L is the document
            // number both the department and its address are expected to carry.
            var novo = (DepartamentoAcionista_v2)Entidades.Tradutores.DepartamentoAcionista.Traduzir(
                Serializador.DeserializarXml<Entidades.DepartamentoAcionista>(arquivo), 77L);

            Assert.Equal("Contato do Departamento", novo.NomeContatoDepartamentoAcionista);
            Assert.Equal(3, novo.NumeroSequenciaDepartamentoAcionista);
            Assert.Equal(77L, novo.FormularioCadastral.Documento.NumeroSequencialDocumento);
            // Nothing here sets DataInicioAtuacao, so the translated entity is expected to keep
            // DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, novo.DataInicioAtuacao);
            // Assert.Single both checks that exactly one address came across and returns it for
            // the field checks.
            EnderecoDepartamentoAcionista lido = Assert.Single(novo.EnderecosDepartamentoAcionista);
            Assert.Equal("Rua das Flores", lido.NomeLogradouro);
            Assert.Equal(25, lido.SiglaUnidadeFederativa.CodigoEstado);
            Assert.Equal(1, lido.TipoEndereco.Dominio.CodigoOpcao);
            // The address's back-reference must lead to a department numbered 77, not the old 10.
            Assert.Equal(77L, lido.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// A securitization-form error saved by ValidacaoSECNegocios keeps the severity's name in TIPO_ERRO ("Erro"), the
        /// text the error tree later uses as its image key. Run in an AppDomain with the program's settings (the new Sec
        /// validation switched on) on a fresh database.
        /// </summary>
        [Fact]
        public void ValidacaoSec_GravaONomeDaGravidadeEmTipoErro()
        {
            string banco = BancoDadosDeTeste.Criar(_pasta);
            // The program's .config is read from beside the test assembly; only the SqlCe
            // connection string is changed, and the copy is saved into the test folder.
            string programa = Path.GetDirectoryName(typeof(EntidadesTests).Assembly.Location);
            XmlDocument configuracao = new XmlDocument();
            configuracao.Load(Path.Combine(programa, "EmpresasNet.exe.config"));
            ((XmlElement)configuracao.SelectSingleNode("/configuration/appSettings/add[@key='SqlCeConnectionString']"))
                .SetAttribute("value", "Data Source=" + banco + ";Max Database Size=2048;");
            configuracao.Save(Path.Combine(_pasta, "EmpresasNet.exe.config"));
            // ApplicationBase at the program's folder and ConfigurationFile at the edited copy
            // make ConfigurationManager inside the new domain read the copy.
            AppDomain dominio = AppDomain.CreateDomain("EmpresasNet", null,
                new AppDomainSetup { ApplicationBase = programa, ConfigurationFile = Path.Combine(_pasta, "EmpresasNet.exe.config") });
            // The callback sets pt-BR on this thread, since DoCallBack runs on the calling thread;
            // the culture is saved here and restored in finally.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                // DoCallBack takes a static CrossAppDomainDelegate, so the outcome comes back as a
                // string through SetData and GetData.
                dominio.DoCallBack(SalvarErroDaValidacaoSec);
                // The root error's TipoErro and its single child's, joined with " / ", are both
                // expected to be "Erro".
                Assert.Equal("Erro / Erro", (string)dominio.GetData("tiposErro"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
                // Unloading before Dispose deletes the folder releases what the domain loaded from
                // it.
                AppDomain.Unload(dominio);
            }
        }

        private static void SalvarErroDaValidacaoSec()
        {
            // The program runs on a machine in its configured language (PT-BR), as the data layer's dates need.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Points the business layer at the edited connection string; this instance is not used
            // again.
            new DocumentoNegocios().Database = new Database(ConfigurationManager.AppSettings["SqlCeConnectionString"]);
            CompanhiaAberta companhia = new CompanhiaAberta();
            companhia.CodigoNorrovio = "012345";
            companhia.NomeRazaoSocialCompanhiaAberta = "Securitizadora de Teste S.A.";
            companhia.NumeroCnpjCompanhiaAberta = "11222333000181";
            companhia.CodigoTipoParticipante = 1;
            companhia.CodigoCategoriaEmissor = 1;
            CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
            companhiaAbertaNegocios.AtribuirCompanhiaAbertaParaImportacao(companhia);
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documentoNegocios.AtribuirTipoDocumento((int)TipoDocumento.SEC);
            // Salvar on the company returns the registration number the new SEC document is tied
            // to.
            documentoNegocios.AtribuirRegistroNorrovio(companhiaAbertaNegocios.Salvar());
            // The date is written as dd/MM/yyyy, which is why pt-BR is set first.
            documentoNegocios.AtribuirDataReferenciaDocumento("31/03/2023", false);
            documentoNegocios.AtribuirMoeda(1);
            documentoNegocios.AtribuirEscalaMoeda(1);
            documentoNegocios.AtribuirEscalaQuantidade(1);
            documentoNegocios.AtribuirTipoApresentacao(1);
            // This number keys the root row, the validators and the Selecionar call below.
            long documento = Convert.ToInt64(documentoNegocios.Salvar());

            // The screen's root row, then the error the screen reports on one of its fields.
            const string controle = "FormularioCadastroCaracteristicaValorMobiliario";
            ValidacaoSECNegocios validacaoSec = new ValidacaoSECNegocios();
            Validacao raiz = new Validacao();
            raiz.NumeroSequencialDocumento = documento;
            raiz.CodigoTipoDocumento = (int)TipoDocumento.SEC;
            raiz.NomeControleRelacionado = controle;
            raiz.TagPagina = "6_1_2_";
            // The root goes in first with the same document, type, control and page tag that
            // SalvarValidadores and Selecionar receive next.
            validacaoSec.Salvar(new List<Validacao> { raiz });
            // One required-field validator of severity TipodeExcecao.Erro; its name, "Erro", is
            // what TipoErro should hold.
            validacaoSec.SalvarValidadores(new List<Validador> { new Validador("CAMPO_OBRIGATORIO", TipodeExcecao.Erro, controle, "6_1_2") },
                documento, (int)TipoDocumento.SEC, controle, "6_1_2_", 0, 0, 0);

            // Selecionar returns the root, and exactly one error row is expected under it and
            // exactly one row under that error.
            Validacao erro = Assert.Single(validacaoSec.Selecionar(documento, (int)TipoDocumento.SEC, 0, 0, controle, "6_1_2_", 0, 0, 0).Filhos);
            // Stored under "tiposErro" for the calling domain to read after DoCallBack returns.
            AppDomain.CurrentDomain.SetData("tiposErro", erro.TipoErro + " / " + Assert.Single(erro.Filhos).TipoErro);
        }

        /// <summary>
        /// Two buyback plans read separately, each with its own list of the same detail row: Equals finds them equal.
        /// </summary>
        [Fact]
        public void HistoricoPlanoRecompra_PlanosComAsMesmasLinhasEmListasSeparadasSaoIguais()
        {
            // Each call builds a new plan and a new detail list, so the two plans share no objects
            // and only Equals can find them equal. Both hold plan 1, deliberation 2020-01-02,
            // reserve 500, document 7 and one line with 100 shares.
            Func<HistoricoPlanoRecompra> lerPlano = delegate
            {
                HistoricoPlanoRecompra plano = new HistoricoPlanoRecompra { NumeroIdentificacaoPlanoRecompra = 1, DataDeliberacao = new DateTime(2020, 1, 2), ReservaLucrosParaRecompraAprovado = 500 };
                plano.Documento.NumeroSequencialDocumento = 7;
                // The line refers back to its own plan, so each plan's line points to a different
                // parent object.
                HistoricoPlanoRecompraClasseEspecieAcao linha = new HistoricoPlanoRecompraClasseEspecieAcao { HistoricoPlanoRecompra = plano, NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = 1, QuantidadeAcoesPrevista = 100 };
                plano.HistoricosPlanosRecompraClasseEspecieAcao.Add(linha);
                return plano;
            };

            Assert.True(lerPlano().Equals(lerPlano()));
        }
    }

    /// <summary>The ITR's Dados da Empresa quadros, driven from the main window's tree as FormulariosTests drives them.</summary>
    public class DadosDaEmpresaItrTests : TesteNoDominioDoPrograma
    {
        [Fact]
        public void ProventosEmDinheiro_ListaAsEspeciesEAsClassesDaPreferencial()
        {
            // Three "|" parts: the species list, the class list, then the saved row's species and
            // class. The leading ", " in the first two parts means their first item has an empty
            // description.
            Assert.Equal(", Ordinária, Preferencial|, Classe A, Classe B, Classe C|Preferencial Classe A", ExecutarNoDominio(SalvarProventoPreferencial));
        }

        [Fact]
        public void Resumo_MostraAsLinhasCalculadasNaExportacao()
        {
            // Each grid row is description, value and formula joined by spaces. The last part is
            // the exported ValorResumo texts: 1500 and 700 from the typed values, then zeros.
            Assert.Equal("Ativo Circulante 1500,00 1.01|Patrimônio Líquido 700,00 2.03|Passivo Circulante e Não Circulante 0,00 2.01+2.02|1500 700 0 0 0 0",
                ExecutarNoDominio(ExportarEVerResumo));
        }

        private static void SalvarProventoPreferencial()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                // The ITR's proventos quadro, matched by the form name's ending and document type
                // 3.
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir.EndsWith("FormularioDadosProventoDinheiroITR") && q.CodigoTipoDocumento == 3);
                Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)FormulariosTests.Campo(tela, "gdvProvento");
                // Incluir on the grid starts a new row before the combos are filled.
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnIncluir"));
                string listas = "";
                // Species and class lists are recorded before their own selection, as they stand
                // after the earlier combos were chosen.
                foreach (string combo in new[] { "cmbEvento", "cmbProvento", "cmbEspecieAcao", "cmbClasseAcao" })
                {
                    ComboBox opcoes = (ComboBox)FormulariosTests.Campo(tela, combo);
                    if (combo == "cmbEspecieAcao" || combo == "cmbClasseAcao")
                        listas += string.Join(", ", opcoes.Items.Cast<DetalheDominio>().Select(d => d.DescricaoOpcaoDominio)) + "|";
                    // Event takes code 4, species code 2 and the rest code 1. Species 2 is
                    // "Preferencial" in the expected result. FindIndex returns -1 when no item has
                    // the code.
                    opcoes.SelectedIndex = opcoes.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == (combo == "cmbEvento" ? 4 : combo == "cmbEspecieAcao" ? 2 : 1));
                }
                FormulariosTests.Digitar(tela, "mtxtDataAprovacao", "30/04/2023");
                FormulariosTests.Digitar(tela, "mtxtInicioPagamento", "15/05/2023");
                // Decimal comma, matching the pt-BR culture the program's domain runs under.
                FormulariosTests.Digitar(tela, "txtValorProventoAcao", "0,50000");
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(grade, "btnSalvar"));
                // The grid's Salvar commits the row, then the screen's Salvar stores the quadro.
                FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(FormulariosTests.EhErro));

                // Read back through the Gerenciador, apart from the screen, and exactly one
                // payment is expected.
                PagamentoProventoDinheiroDemonstracaoFinanceira gravado = Assert.Single(new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(quadro.NumeroSequencialDocumento).Listar());
                AppDomain.CurrentDomain.SetData("resultado", listas + gravado.CodigoEspecieAcao.DescricaoOpcaoDominio + " " + gravado.CodigoClasseAcaoPreferencial.DescricaoOpcaoDominio);
            });
        }

        /// <summary>
        /// The ITR's balance sheet: 1.01 = 1.500 (assets) and 2.03 = 700 (liabilities) typed and saved, the document
        /// exported with Formulário > Exportar (its file dialog answered with a file in the temporary folder), then the
        /// Resumo opened from the tree: its individual lines (description, value, formula) and whether the archive holds them.
        /// </summary>
        private static void ExportarEVerResumo()
        {
            FormulariosTests.Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, FormulariosTests.VigiaDeDialogos vigia)
            {
                // Each triple is the statement number in FormularioAbrir, the account and the
                // value: 2 is assets (1.01 = 1500), 3 is liabilities (2.03 = 700).
                foreach (string[] valor in new[] { new[] { "2", "1.01", "1500" }, new[] { "3", "2.03", "700" } })
                {
                    Form demonstracao = FormulariosTests.Abrir(mdi, menu, quadros.First(q => q.CodigoTipoDocumento == 3 && q.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|" + valor[0] + "|0"), vigia);
                    FormulariosTests.DigitarNaGrade(demonstracao, valor[1], "ValorColuna2", valor[2]);
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(demonstracao, "btnSalvar"));
                    demonstracao.Close();
                }
                TreeNodeGrupoQuadroCampoSubCampo resumo = quadros.First(q => q.CodigoTipoDocumento == 3 && q.FormularioAbrir.EndsWith("FormularioDadosResumoITR"));
                string arquivo = Path.Combine(Path.GetTempPath(), "Resumo_" + Guid.NewGuid().ToString("N") + ".bca");
                // Only forms of the non-public CommonDialog.DialogForm type are handed to
                // Preencher, which reaches the dialog's private fields by name.
                vigia.TelaPreenchida = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
                vigia.Preencher = delegate (Form caixa)
                {
                    FileDialog dialogo = (FileDialog)caixa.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = arquivo;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).PerformClick();
                };
                menu.SelectedNode = resumo;
                ExportacaoTests.Clicar(mdi, "Exportar_Click");
                // Polls up to 100 times at 50 ms (about 5 seconds), pumping messages so the dialog
                // can be answered and the file written.
                for (int i = 0; i < 100 && !File.Exists(arquivo); i++) { Application.DoEvents(); Thread.Sleep(50); }
                string conteudo = arquivo + "_conteudo";
                Compactador.Descompactar(arquivo, conteudo);
                // The .bca archive holds exactly one .btr archive, which is unpacked into the same
                // folder to reach the XML.
                Compactador.Descompactar(Directory.GetFiles(conteudo, "*.btr").Single(), conteudo);

                DataGridView individual = (DataGridView)FormulariosTests.Campo(FormulariosTests.Abrir(mdi, menu, resumo, vigia), "dgvIndividual");
                AppDomain.CurrentDomain.SetData("resultado", string.Join("|", individual.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))))
                    + "|" + string.Join(" ", Valores(Path.Combine(conteudo, "ResumoInformacaoFinanceiraDemonstracaoFinanceira.xml"))));
                // The archive sits in the shared temporary folder rather than a test-owned one, so
                // it and the unpacked folder are removed here.
                File.Delete(arquivo);
                Directory.Delete(conteudo, true);
            });
        }

        private static IEnumerable<string> Valores(string xml)
        {
            XmlDocument resumo = new XmlDocument();
            // The file is loaded at once, and the caller's string.Join enumerates the texts before
            // the files are deleted.
            resumo.Load(xml);
            return resumo.GetElementsByTagName("ValorResumo").Cast<XmlNode>().Select(n => n.InnerText);
        }
    }
}
