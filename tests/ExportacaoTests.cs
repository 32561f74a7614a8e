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
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// Checking ("Validar"), exporting and importing a document as the main window's menu starts them, in an AppDomain whose
    /// .config is the program's settings on a fresh database with one company and its FCA (incomplete: only its web page).
    /// The check loads Torvazo.Formularios.Negocios.dll and its icons from the folder of Application.ExecutablePath,
    /// upper-cased, as the program started as EmpresasNet.exe finds them: the process's first argument is set to the
    /// executable under an upper-case link to the program's folder for the run, as a start from the installed folder gives it.
    /// </summary>
    public class ExportacaoTests : IDisposable
    {
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "ExportacaoTests_" + Guid.NewGuid().ToString("N"));
        private readonly string _programa = BancoDadosDeTeste.CriarLinkDoPrograma("ExportacaoTests");

        public ExportacaoTests()
        {
            Directory.CreateDirectory(_pasta);
            BancoDadosDeTeste.CriarComConfiguracao(_pasta);
        }

        public void Dispose()
        {
            File.Delete(_programa);
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void Validar_ListaOsErrosDoDocumentoIncompleto()
        {
            string resultado = ExecutarNoDominio(Validar);
            Assert.StartsWith("COMPANHIA EXEMPLO S.A. - 2023 - V1\nDados Gerais [Erro]\n", resultado);
            Assert.Contains("\nEscriturador de Ações [Erro]: Não há escriturador ativo.\n", resultado);
            Assert.Contains("\nAuditor [Atencao]: Sem auditor ativo\n", resultado);
        }

        [Fact]
        public void TelaEValidar_MostramALegendaDoCampoECadaGrupoUmaVez()
        {
            Assert.Equal("Nome Empresarial:\nDados Gerais\nIdentificação, Endereço, Valores Mobiliários, Auditor, Escriturador de Ações, DRI ou Pessoa Equiparada, "
                + "Departamento de Acionistas\nData de Constituição: [Atencao]: Campo obrigatório", ExecutarNoDominio(LegendaEValidar));
        }

        [Fact]
        public void Exportar_GravaOArquivoDoDocumento()
        {
            Assert.Equal("001234202312310101.bca: Documento.xml FormularioCadastral.xml", ExecutarNoDominio(Exportar));
        }

        [Fact]
        public void Importar_TrazDeVoltaODocumentoExportadoEExcluido()
        {
            Assert.Equal("Importado sucesso|FCA www.exemplo.com.br", ExecutarNoDominio(Importar));
        }

        [Fact]
        public void Validar_ItrDfpESec_AbremATelaDeVerificacaoComSeusGrupos()
        {
            Assert.Equal("Trimestre atual 31/03/2023, Exercício anterior 31/12/2022; "
                + "Acumulado do atual exercício 01/01/2023 a 31/03/2023, Acumulado do exercício anterior 01/01/2022 a 31/03/2022\n"
                + "COMPANHIA EXEMPLO S.A. - 31/03/2023 - V1: Dados da Empresa, DFs Individuais, DFs Consolidadas; "
                + "Demonstração das Mutações do Patrimônio Líquido [Sucesso]\n"
                + "Balanço Patrimonial Ativo [Atencao]: Dados período não preenchido; DMPL - Exercício Atual: DMPL - Exercício Atual\n"
                + "COMPANHIA EXEMPLO S.A. - 31/12/2025 - V1: Dados da Empresa, DFs Individuais, DFs Consolidadas; "
                + "Demonstração das Mutações do Patrimônio Líquido [Sucesso]\n"
                + "COMPANHIA EXEMPLO S.A. - SEC - 31/03/2026 - V1: Características Gerais, Dados da Securitizadora; Dados da Operação []\n",
                ExecutarNoDominio(ValidarItrDfpESec));
        }

        /// <summary>
        /// A new ITR, DFP and SEC of the company (the ITR with its statements' criteria and periods, the SEC with the checks its
        /// document screen saves, built from the main window's tree as Validar builds them); 1000 typed in 1.01.01 of the ITR's
        /// individual balance sheet (assets) and saved; the value columns' headings of that screen and of the ITR's individual
        /// income statement, each with its period's dates; each selected in the tree; Formulário → Validar: the check screen's
        /// root, its groups, and the last quadro of the DFs Individuais (the DMPL) or the SEC's first quadro; for the ITR, the
        /// balance sheet's note (the value read, the previous year's period empty) and the DMPL's first period.
        /// </summary>
        private static void ValidarItrDfpESec()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                int registro = Versoes(mdi).Single().NumeroSequencialRegistroNorrovio;
                long itr = FormulariosTests.SalvarDocumento(registro, TipoDocumento.InformacoesTrimestrais, "31/03/2023", 0);
                FormulariosTests.CadastrarDemonstracaoFinanceira(itr, new CompanhiaAberta { NomeRazaoSocialCompanhiaAberta = "COMPANHIA EXEMPLO S.A.", NumeroCnpjCompanhiaAberta = "11222333000181" }, true);
                FormulariosTests.SalvarDocumento(registro, TipoDocumento.DemonstracaoFinanceira, "31/12/2025", 0);
                long sec = FormulariosTests.SalvarDocumento(registro, TipoDocumento.SEC, "31/03/2026", 0);
                FormulariosTests.CadastrarSecuritizadora(sec);
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                new ValidacaoSecGerenciador().Salvar((List<Validacao>)typeof(FormularioMdi).GetMethod("CarregarValidacao", Privado).Invoke(mdi, new object[] { mdi.RetornarNodeSec(), sec }));

                TreeView menu = mdi.GetTreeViewAccordionMenu("01234");
                TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).First(v => v.CodigoTipoDocumento == 3);
                Selecionar(mdi, versao);
                versao.Expand();
                string titulos;
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                {
                    Form tela = FormulariosTests.Abrir(mdi, menu, Nos(menu.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(n => n.CodigoTipoDocumento == 3 && n.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|2|0"), vigia);
                    FormulariosTests.DigitarNaGrade(tela, "1.01.01", "ValorColuna2", "1000");
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                    titulos = Titulos(tela);
                    tela.Close();
                    tela = FormulariosTests.Abrir(mdi, menu, Nos(menu.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(n => n.CodigoTipoDocumento == 3 && n.FormularioAbrir == "ITR.FormularioDemonstracaoFinanceiraITR|1|4|0"), vigia);
                    titulos += "; " + Titulos(tela);
                    tela.Close();
                }

                // The save's "Sucesso" box is answered by whichever watcher's timer comes first: only Validar's boxes count.
                dialogos.Clear();
                string resultado = titulos + "\n";
                foreach (TipoDocumento tipo in new[] { TipoDocumento.InformacoesTrimestrais, TipoDocumento.DemonstracaoFinanceira, TipoDocumento.SEC })
                {
                    Selecionar(mdi, Nos(menu.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(v => v.CodigoTipoDocumento == (int)tipo && v.Text == "Versão 1"));
                    Clicar(mdi, "btnValidar_Click");
                    Form verificacao = mdi.MdiChildren.Single();
                    TreeNode raiz = ((TreeView)verificacao.GetType().GetField("tvVerificacao", Privado).GetValue(verificacao)).Nodes[0];
                    TreeNode quadro = tipo == TipoDocumento.SEC ? raiz.Nodes[0].Nodes[0] : raiz.Nodes[1].LastNode;
                    resultado += string.Join(" / ", dialogos) + raiz.Text + ": " + string.Join(", ", raiz.Nodes.Cast<TreeNode>().Select(g => g.Text)) + "; "
                        + quadro.Text + " [" + quadro.ImageKey + "]\n";
                    if (tipo == TipoDocumento.InformacoesTrimestrais)
                    {
                        TreeNode ativo = raiz.Nodes[1].FirstNode, dmpl = raiz.Nodes[1].LastNode.FirstNode;
                        resultado += ativo.Text + " [" + ativo.ImageKey + "]: " + ativo.FirstNode.Text + "; " + dmpl.Text + ": " + dmpl.FirstNode.Text + "\n";
                    }
                    verificacao.Close();
                }
                return resultado;
            });
        }

        [Fact]
        public void ValidarSec_ErroLogoAbaixoDaRaiz_DeixaODocumentoPendente()
        {
            Assert.Equal("Erro|False", ExecutarNoDominio(ValidarSecComErroNaRaiz));
        }

        /// <summary>
        /// A new SEC of the company; Formulário → Validar: the check screen's tree walk run again on a new root (as the
        /// document's root) with one failed check straight under it, where the document-level checks stand: that check's
        /// icon and what the walk returns, which the screen records as "no pending errors" when true.
        /// </summary>
        private static void ValidarSecComErroNaRaiz()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                int registro = Versoes(mdi).Single().NumeroSequencialRegistroNorrovio;
                long sec = FormulariosTests.SalvarDocumento(registro, TipoDocumento.SEC, "31/03/2026", 0);
                FormulariosTests.CadastrarSecuritizadora(sec);
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                new ValidacaoSecGerenciador().Salvar((List<Validacao>)typeof(FormularioMdi).GetMethod("CarregarValidacao", Privado).Invoke(mdi, new object[] { mdi.RetornarNodeSec(), sec }));
                TreeView menu = mdi.GetTreeViewAccordionMenu("01234");
                Selecionar(mdi, Nos(menu.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC && v.Text == "Versão 1"));
                Clicar(mdi, "btnValidar_Click");
                Form verificacao = mdi.MdiChildren.Single();
                TreeNode raiz = new TreeNode { ImageKey = "Versao" };
                Validacao erro = new Validacao { DescricacaoGrupoQuadroCampo = "Documento", TipoErro = "Erro" };
                bool semErros = (bool)verificacao.GetType().GetMethod("CarregarNodes", Privado).Invoke(verificacao, new object[] { new List<Validacao> { erro }, raiz });
                verificacao.Close();
                return raiz.LastNode.ImageKey + "|" + semErros;
            });
        }

        /// <summary>Formulário → Validar on the FCA's version: the check screen's tree, its first group's quadros and their first notice.</summary>
        private static void Validar()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Clicar(mdi, "btnValidar_Click");
                TreeView arvore = (TreeView)typeof(FormularioVerificarErrosNovo).GetField("tvVerificacao", Privado).GetValue(mdi.MdiChildren.OfType<FormularioVerificarErrosNovo>().Single());
                TreeNode grupo = arvore.Nodes[0].Nodes[0];
                return string.Join(" / ", dialogos) + arvore.Nodes[0].Text + "\n" + grupo.Text + " [" + grupo.ImageKey + "]\n"
                    + string.Join("", grupo.Nodes.Cast<TreeNode>().Select(q => q.Text + " [" + q.ImageKey + "]: " + q.Nodes[0].Text + "\n"));
            });
        }

        /// <summary>
        /// FCA > Dados Gerais > Identificação opened from the tree: the caption its tagged label (lblNomeEmpresarial, Tag "1")
        /// shows; then Formulário → Validar: the groups, the group's quadros and the first field noted under Identificação.
        /// </summary>
        private static void LegendaEValidar()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                TreeView menu = mdi.GetTreeViewAccordionMenu("01234");
                Versoes(mdi).Single().Expand();
                TreeNodeGrupoQuadroCampoSubCampo identificacao = Nos(menu.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(n => n.FormularioAbrir == "FormularioDadosGerais");
                Form tela;
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                    tela = FormulariosTests.Abrir(mdi, menu, identificacao, vigia);
                string legenda = ((Control)typeof(FormularioDadosGerais).GetField("lblNomeEmpresarial", Privado).GetValue(tela)).Text;
                tela.Close();
                Clicar(mdi, "btnValidar_Click");
                TreeView arvore = (TreeView)typeof(FormularioVerificarErrosNovo).GetField("tvVerificacao", Privado).GetValue(mdi.MdiChildren.OfType<FormularioVerificarErrosNovo>().Single());
                TreeNode grupo = arvore.Nodes[0].Nodes[0], campo = grupo.Nodes[0].Nodes[0];
                return string.Join(" / ", dialogos) + legenda + "\n" + string.Join(", ", arvore.Nodes[0].Nodes.Cast<TreeNode>().Select(g => g.Text)) + "\n"
                    + string.Join(", ", grupo.Nodes.Cast<TreeNode>().Select(q => q.Text)) + "\n" + campo.Text + " [" + campo.ImageKey + "]: " + campo.Nodes[0].Text;
            });
        }

        /// <summary>Formulário → Exportar on the FCA's version, saved in the test's folder under the name proposed; the files the archive holds.</summary>
        private static void Exportar()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Clicar(mdi, "Exportar_Click");
                string arquivo = Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.bca").Single();
                string conteudo = Path.Combine(Path.GetDirectoryName(arquivo), "conteudo");
                Compactador.Descompactar(arquivo, conteudo);
                return Path.GetFileName(arquivo) + ": " + string.Join(" ", Directory.GetFiles(conteudo).Select(Path.GetFileName)
                    .Where(n => n == "Documento.xml" || n == "FormularioCadastral.xml").OrderBy(n => n));
            });
        }

        /// <summary>
        /// Exportar, then Excluir (the document, and the company left without documents), then Importar of the exported
        /// file: the import's message and the document the tree lists again, with its web page read back.
        /// </summary>
        private static void Importar()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Clicar(mdi, "Exportar_Click");
                Clicar(mdi, "btnExcluirDocumento_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.bca").Single());
                dialogos.Clear();
                Clicar(mdi, "btnImportar_Click");
                TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).Single();
                return dialogos.Last().Substring(dialogos.Last().IndexOf(": ") + 2) + "|" + (versao.CodigoTipoDocumento == (int)TipoDocumento.FormularioCadastral ? "FCA " : "")
                    + new FormularioCadastralGerenciador(versao.NumeroSequencialDocumento, versao.NumeroSequencialRegistroNorrovio).RetornarNomePaginaWeb();
            });
        }

        [Fact]
        public void Importar_DoFcaAindaGuardado_PerguntaESubstitui()
        {
            Assert.Equal("diálogo 'Documento FCA já existe': Deseja substituir documento / diálogo 'Importado': Importado sucesso|1", ExecutarNoDominio(ReimportarFca));
        }

        /// <summary>
        /// Exportar, then Importar of the exported file while the FCA is still stored: the import's dialogs and the FCAs the
        /// tree lists.
        /// </summary>
        private static void ReimportarFca()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Clicar(mdi, "Exportar_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.bca").Single());
                dialogos.Clear();
                Clicar(mdi, "btnImportar_Click");
                return string.Join(" / ", dialogos) + "|" + Versoes(mdi).Count(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioCadastral);
            });
        }

        [Fact]
        public void ImportarFre_MostraImportadoSucesso()
        {
            Assert.Equal("diálogo 'Importado': Importado sucesso|1", ExecutarNoDominio(ImportarFre));
        }

        /// <summary>An FRE selected and exported, then Excluir and Importar of its file: the import's dialogs and the FREs the tree lists again.</summary>
        private static void ImportarFre()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                Selecionar(mdi, Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioReferencia));
                Clicar(mdi, "Exportar_Click");
                Clicar(mdi, "btnExcluirDocumento_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.bre").Single());
                dialogos.Clear();
                Clicar(mdi, "btnImportar_Click");
                return string.Join(" / ", dialogos) + "|" + Versoes(mdi).Count(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioReferencia);
            });
        }

        [Fact]
        public void ImportarQuadroOperacaoReestruturacaoFre_TrazALinhaDeVolta()
        {
            Assert.Equal("diálogo 'Atenção': Deseja importar o quadro, as informações existentes serão substituidas? / "
                + "diálogo 'Importação do Quadro': Importação do Quadro realizada com sucesso.|Incorporação", ExecutarNoDominio(ImportarQuadroOperacaoReestruturacao));
        }

        /// <summary>
        /// An FRE with one row saved in Operações de reestruturação; the quadro selected in the tree, Exportar → Quadro, then
        /// Importar of the exported file on the quadro: the import's dialogs and the rows the quadro holds again.
        /// </summary>
        private static void ImportarQuadroOperacaoReestruturacao()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                long fre = FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
                OperacaoReestruturacaoGerenciador operacoes = new OperacaoReestruturacaoGerenciador(new Documento { NumeroSequencialDocumento = fre });
                operacoes.IncluirItem();
                operacoes.AtribuirDataOperacaoReestruturacao("01/06/2015");
                operacoes.AtribuirCodigoEventoSocietario(operacoes.ListarEventosSocietariosDominio().First().Dominio.CodigoOpcao);
                operacoes.AtribuirDescricaoOperacaoReestruturacao("Incorporação");
                operacoes.SalvarItem();
                operacoes.Salvar();
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioReferencia);
                Selecionar(mdi, versao);
                versao.ExpandAll();
                Selecionar(mdi, Nos(versao.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(n => n.FormularioAbrir == "FormularioOperacaoReestruturacaoFRE"));
                Clicar(mdi, "menuExportarQuadro_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Path.Combine((string)AppDomain.CurrentDomain.GetData("pasta"), "FormularioOperacaoReestruturacaoFRE.xml"));
                dialogos.Clear();
                Clicar(mdi, "btnImportar_Click");
                return string.Join(" / ", dialogos) + "|" + string.Join(", ", new OperacaoReestruturacaoGerenciador(new Documento { NumeroSequencialDocumento = fre })
                    .RetornarLista().Select(o => o.DescricaoOperacaoReestruturacao));
            });
        }

        [Fact]
        public void ImportarQuadroComposicaoDaAdministracao_ArquivoIlegivelGuardaOsMembros()
        {
            Assert.Equal("erro|MARIA SILVA|importado|MARIASILVA", ExecutarNoDominio(ImportarQuadroComposicaoDaAdministracao));
        }

        /// <summary>
        /// An FRE with one member saved in its Composição da Administração; a quadro import of a file that is no quadro, then
        /// of the quadro's exported file with a control character in the name: each import's outcome and the names held after it.
        /// </summary>
        private static void ImportarQuadroComposicaoDaAdministracao()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                long fre = FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
                Documento documento = new DocumentoGerenciador().Selecionar(fre);
                new AdministradorMembroConselhoFiscalNovoGerenciador(documento).Salvar(
                    new AdministradorMembroConselhoFiscal { Documento = documento, PessoaMembro = new Pessoa { NomePessoa = "MARIA SILVA" } });
                string pasta = (string)AppDomain.CurrentDomain.GetData("pasta"), resultado = "";
                new AdministradorMembroConselhoFiscalNovoGerenciador(documento).ExportarXml(pasta);
                string exportado = Directory.GetFiles(pasta, "AdministradorMembroConselhoFiscal*.xml").Single(), ilegivel = Path.Combine(pasta, "Ilegivel.xml");
                File.WriteAllText(ilegivel, "nenhum quadro");
                File.WriteAllText(exportado, File.ReadAllText(exportado).Replace("MARIA SILVA", "MARIA&#x1;SILVA"));
                foreach (string arquivo in new[] { ilegivel, exportado })
                {
                    try
                    {
                        new AdministradorMembroConselhoFiscalNovoGerenciador(documento).ImportarXmlQuadro(arquivo, fre);
                        resultado += "importado|";
                    }
                    catch (Exception)
                    {
                        resultado += "erro|";
                    }
                    resultado += string.Join(" ", new AdministradorMembroConselhoFiscalNovoGerenciador(documento).Listar(fre).Select(a => a.PessoaMembro.NomePessoa)) + "|";
                }
                return resultado.TrimEnd('|');
            });
        }

        [Fact]
        public void ImportarQuadroRemuneracaoReconhecidaFre_TrazALinhaDeVolta()
        {
            Assert.Equal("diálogo 'Atenção': Deseja importar o quadro, as informações existentes serão substituidas? / "
                + "diálogo 'Importação do Quadro': Importação do Quadro realizada com sucesso.|1500", ExecutarNoDominio(ImportarQuadroRemuneracaoReconhecida));
        }

        /// <summary>
        /// As ImportarQuadroOperacaoReestruturacao, on the FRE 2015's Remuneração reconhecida (one year's total saved): the
        /// import's dialogs and the totals the quadro holds again.
        /// </summary>
        private static void ImportarQuadroRemuneracaoReconhecida()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                long fre = FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
                RemuneracaoReconhecidaAdministradoresGerenciador remuneracoes = new RemuneracaoReconhecidaAdministradoresGerenciador(new Documento { NumeroSequencialDocumento = fre });
                RemuneracaoReconhecidaAdministradores remuneracao = new RemuneracaoReconhecidaAdministradores();
                remuneracao.FormularioReferencia.Documento.NumeroSequencialDocumento = fre;
                remuneracao.DatasExerciciosSociais = new DatasExerciciosSociaisGerenciador((int)fre).Listar().First();
                remuneracao.ValorTotalRemuneracaoAdministradorExercicio = 1500;
                remuneracoes.ListaEntidade.Add(remuneracao);
                remuneracoes.Salvar();
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.FormularioReferencia);
                Selecionar(mdi, versao);
                versao.ExpandAll();
                Selecionar(mdi, Nos(versao.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(n => n.FormularioAbrir == "FormularioRemuneracaoReconhecidaAdministradores"));
                Clicar(mdi, "menuExportarQuadro_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Path.Combine((string)AppDomain.CurrentDomain.GetData("pasta"), "FormularioRemuneracaoReconhecidaAdministradores.xml"));
                dialogos.Clear();
                Clicar(mdi, "btnImportar_Click");
                return string.Join(" / ", dialogos) + "|" + string.Join(", ", new RemuneracaoReconhecidaAdministradoresGerenciador(new Documento { NumeroSequencialDocumento = fre })
                    .Listar().Select(r => r.ValorTotalRemuneracaoAdministradorExercicio.ToString("0")));
            });
        }

        [Fact]
        public void ImportarSec_TrazAArvoreDeVerificacaoUmaVez()
        {
            Assert.Equal("Importado sucesso|0|Características Gerais, Dados da Securitizadora", ExecutarNoDominio(ImportarSec));
        }

        /// <summary>
        /// A SEC (with the checks its document screen saves) selected and exported, then Excluir and Importar of its file: the
        /// import's message and Validar's groups on the imported SEC; the check rows it has more than the exported SEC had.
        /// </summary>
        private static void ImportarSec()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                long sec = FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.SEC, "31/03/2026", 0);
                FormulariosTests.CadastrarSecuritizadora(sec);
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                new ValidacaoSecGerenciador().Salvar((List<Validacao>)typeof(FormularioMdi).GetMethod("CarregarValidacao", Privado).Invoke(mdi, new object[] { mdi.RetornarNodeSec(), sec }));
                int exportadas = Contar(new ValidacaoSecGerenciador().Listar(sec));

                Selecionar(mdi, Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC));
                Clicar(mdi, "Exportar_Click");
                Clicar(mdi, "btnExcluirDocumento_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.bec").Single());
                dialogos.Clear();
                Clicar(mdi, "btnImportar_Click");
                string importacao = dialogos.Last().Substring(dialogos.Last().IndexOf(": ") + 2);
                TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC);
                int importadas = Contar(new ValidacaoSecGerenciador().Listar(versao.NumeroSequencialDocumento));
                Selecionar(mdi, versao);
                Clicar(mdi, "btnValidar_Click");
                Form verificacao = mdi.MdiChildren.Single();
                TreeNode raiz = ((TreeView)verificacao.GetType().GetField("tvVerificacao", Privado).GetValue(verificacao)).Nodes[0];
                return importacao + "|" + (importadas - exportadas) + "|" + string.Join(", ", raiz.Nodes.Cast<TreeNode>().Select(g => g.Text));
            });
        }

        [Fact]
        public void ValidarSec_ErroDeValorMobiliarioComDuasEmissoes_ListadoUmaVez()
        {
            Assert.Equal("1", ExecutarNoDominio(ErroDeValorMobiliarioComDuasEmissoes));
        }

        /// <summary>
        /// A SEC whose security has two issues, with the checks its document screen saves and, under its first quadro, one
        /// check of that security (no issue): the times the check listing holds that check.
        /// </summary>
        private static void ErroDeValorMobiliarioComDuasEmissoes()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                long sec = FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.SEC, "31/03/2026", 0);
                FormulariosTests.CadastrarSecuritizadora(sec, 2);
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                List<Validacao> validacoes = (List<Validacao>)typeof(FormularioMdi).GetMethod("CarregarValidacao", Privado).Invoke(mdi, new object[] { mdi.RetornarNodeSec(), sec });
                Validacao quadro = validacoes[0].Filhos[0];
                quadro.Filhos.Add(new Validacao { NumeroSequencialDocumento = sec, CodigoTipoDocumento = quadro.CodigoTipoDocumento, NomeControleRelacionado = quadro.NomeControleRelacionado,
                    TagPagina = "1_1", TipoErro = "Atencao", DescricacaoGrupoQuadroCampo = "Erro do valor mobiliário", DescricaoErro = "",
                    NumeroIdentificacaoValorMobiliario = new ValorMobiliarioSecuritizadoraGerenciador().Listar(sec, false).Single().NumeroIdentificacaoValorMobiliario });
                new ValidacaoSecGerenciador().Salvar(validacoes);
                return Listadas(new ValidacaoSecGerenciador().Listar(sec)).Count(v => v.DescricacaoGrupoQuadroCampo == "Erro do valor mobiliário").ToString();
            });
        }

        private static IEnumerable<Validacao> Listadas(List<Validacao> validacoes)
        {
            return validacoes.SelectMany(v => new[] { v }.Concat(Listadas(v.Filhos)));
        }

        [Fact]
        public void ItrCriadoDeArquivoDeValores_TrazOValorDaConta()
        {
            Assert.Equal("1500", ExecutarNoDominio(ImportarValoresItr));
        }

        /// <summary>
        /// Formulário → Novo: an ITR (2024, first quarter, individual statements) saved, then the screen's import of a values
        /// file, the cash flow method confirmed: 1.01.01 in the current quarter's column of the individual balance sheet
        /// (assets), read as its screen reads it.
        /// </summary>
        private static void ImportarValoresItr()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Form novo = Novo(mdi, TipoDocumento.InformacoesTrimestrais);
                FormulariosTests.Digitar(novo, "mtxtDataInicioEmCursoItr", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataFimEmCursoItr", "31/12/2024");
                FormulariosTests.Digitar(novo, "mtxtDataInicioTrimestreItr", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataFimTrimestreItr", "31/03/2024");
                FormulariosTests.Digitar(novo, "txtNumeroTrimestreItr", "1");
                ((TreeView)FormulariosTests.Campo(novo, "trvDemonstrativoModalidade")).Nodes[0].Checked = true;
                Invocar(novo, "btnSalvar_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Arquivo("itr.csv", "Demonstracao;Conta;Descricao;Trimestre Atual;Exercicio Anterior",
                    "DF Ind. - Ativo;1.01.01;Caixa e Equivalentes de Caixa;1500;1200"));
                Invocar(novo, "btnImportacaoArquivoItrDfp_Click");
                long itr = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.InformacoesTrimestrais).NumeroSequencialDocumento;
                return new InfoFinaDFinGerenciador(itr, false).Listar((int)TipoEmpresa.IndustriaComercio, 3, 2, 1, 0)
                    .Single(c => c.PlanoConta.NumeroConta == "1.01.01").ValorConta2.ToString("0.##", Idioma.Cultura);
            });
        }

        [Fact]
        public void SecCriadoDeArquivoDeValores_TrazOValorDaConta()
        {
            Assert.Equal("150000", ExecutarNoDominio(ImportarValoresSec));
        }

        /// <summary>
        /// Formulário → Novo: a SEC (first quarter of 2024) whose security, issue, series and balance sheet come from a values
        /// file imported on its screen, then saved: account 1 of the security's balance sheet (assets), read as its screen reads it.
        /// </summary>
        private static void ImportarValoresSec()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Form novo = Novo(mdi, TipoDocumento.SEC);
                ComboBox periodos = (ComboBox)FormulariosTests.Campo(novo, "cmbPeriodoSecuritizadora");
                periodos.SelectedItem = periodos.Items.Cast<DetalheDominio>().Single(d => d.Dominio.CodigoOpcao == (int)TipoPeriodoSecuritizadora.Trimestral);
                FormulariosTests.Digitar(novo, "mtxtDataInicioExSo", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataTerminoExSo", "31/12/2024");
                FormulariosTests.Digitar(novo, "mtxtDataInicioTrimestre", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataTerminoTrimestre", "31/03/2024");
                AppDomain.CurrentDomain.SetData("arquivo", Arquivo("sec.csv", "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;NUM_CONTA;DESCRICAO_CONTA;VALOR_CONTA",
                    "CRI;1;1;S;31/03/2024;1;Ativo Total;150000"));
                Invocar(novo, "btnImportacaoArquivoSec_Click");
                Invocar(novo, "btnSalvar_Click");
                long sec = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC).NumeroSequencialDocumento;
                return new InfoFinaDfinSecAuxiliarGerenciador(sec, new ValorMobiliarioSecuritizadoraGerenciador().Listar(sec, false).Single().NumeroIdentificacaoValorMobiliario, false)
                    .Listar((int)TipoEmpresa.Securitizadora, (int)TipoDocumento.SEC, 2, 3, 0).Single(c => c.PlanoConta.NumeroConta == "1").ValorConta1.ToString("0.##", Idioma.Cultura);
            });
        }

        [Fact]
        public void SecCriadoDeArquivoDeValores_GuardaCadaContaNaSuaDemonstracao()
        {
            Assert.Equal("2 1.02 C1=111; 3 2.01 C1=222; 10 3.03 C4=333; 11 4.01 C2=444", ExecutarNoDominio(ImportarQuatroDemonstracoesSec));
        }

        /// <summary>
        /// Formulário → Novo: a SEC (first quarter of 2024) whose values file holds one account of each of the security's four
        /// statements (Balanço Patrimonial Ativo 2, Passivo 3, Movimentação Financeira do Período 10, Créditos Vinculados 11),
        /// imported on its screen and saved: each statement's accounts with a value, as its screen reads them.
        /// </summary>
        private static void ImportarQuatroDemonstracoesSec()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Form novo = Novo(mdi, TipoDocumento.SEC);
                ComboBox periodos = (ComboBox)FormulariosTests.Campo(novo, "cmbPeriodoSecuritizadora");
                periodos.SelectedItem = periodos.Items.Cast<DetalheDominio>().Single(d => d.Dominio.CodigoOpcao == (int)TipoPeriodoSecuritizadora.Trimestral);
                FormulariosTests.Digitar(novo, "mtxtDataInicioExSo", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataTerminoExSo", "31/12/2024");
                FormulariosTests.Digitar(novo, "mtxtDataInicioTrimestre", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataTerminoTrimestre", "31/03/2024");
                AppDomain.CurrentDomain.SetData("arquivo", Arquivo("sec4.csv", "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;NUM_CONTA;DESCRICAO_CONTA;VALOR_CONTA",
                    "CRI;1;1;S;31/03/2024;1.02;Ativo Não Circulante;111", "CRI;1;1;S;31/03/2024;2.01;Passivo Circulante;222",
                    "CRI;1;1;S;31/03/2024;3.03;Pagamentos;333", "CRI;1;1;S;31/03/2024;4.01;Créditos Adimplentes;444"));
                Invocar(novo, "btnImportacaoArquivoSec_Click");
                Invocar(novo, "btnSalvar_Click");
                long sec = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC).NumeroSequencialDocumento;
                InfoFinaDfinSecAuxiliarGerenciador contas = new InfoFinaDfinSecAuxiliarGerenciador(sec, new ValorMobiliarioSecuritizadoraGerenciador().Listar(sec, false).Single().NumeroIdentificacaoValorMobiliario, false);
                return string.Join("; ", new[] { 2, 3, 10, 11 }.SelectMany(d => contas.Listar((int)TipoEmpresa.Securitizadora, (int)TipoDocumento.SEC, d, 3, 0)
                    .SelectMany(c => new[] { c.ValorConta1, c.ValorConta2, c.ValorConta3, c.ValorConta4 }.Select((v, i) => v == 0 ? null
                        : d + " " + c.PlanoConta.NumeroConta + " C" + (i + 1) + "=" + v.ToString("0.##", Idioma.Cultura)).Where(t => t != null))));
            });
        }

        [Fact]
        public void MovimentacaoFinanceiraSec_GuardaEMostraDeNovoOValorDigitado()
        {
            Assert.Equal("ValorColuna4 (Acumulado do atual exercício 01/01/2023 a 31/03/2023): 700", ExecutarNoDominio(DigitarMovimentacaoSec));
        }

        /// <summary>
        /// A SEC (quarter and accumulated period 01/01-31/03/2023, with the checks its document screen saves) selected in the
        /// tree; its security's "Movimentação Financeira do Período" opened, 700 typed in account 3.02 under the value column
        /// and saved with the screen's button, then the screen closed and opened again: the value column it shows (the
        /// accumulated period's, headed with its dates) and the value there, after the errors its screen reported.
        /// </summary>
        private static void DigitarMovimentacaoSec()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                long sec = FormulariosTests.SalvarDocumento(Versoes(mdi).Single().NumeroSequencialRegistroNorrovio, TipoDocumento.SEC, "31/03/2023", 0);
                FormulariosTests.CadastrarSecuritizadora(sec);
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                new ValidacaoSecGerenciador().Salvar((List<Validacao>)typeof(FormularioMdi).GetMethod("CarregarValidacao", Privado).Invoke(mdi, new object[] { mdi.RetornarNodeSec(), sec }));
                TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.SEC);
                Selecionar(mdi, versao);
                versao.ExpandAll();
                TreeView menu = versao.TreeView;
                TreeNodeGrupoQuadroCampoSubCampo quadro = Nos(versao.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>().First(n => n.FormularioAbrir == "FormularioDemonstracaoFinanceiraSEC|3|10|0");
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                {
                    Form tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                    FormulariosTests.DigitarNaGrade(tela, "3.02", "ValorColuna4", "700");
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                    tela.Close();
                    string erros = string.Join(" / ", vigia.Dialogos.Where(FormulariosTests.EhErro));
                    tela = FormulariosTests.Abrir(mdi, menu, quadro, vigia);
                    DataGridView dados = ((GridViewEditavelSecuritizadora)FormulariosTests.Campo(tela, "gdvDemonstracaoFinanceira")).DataGridView;
                    DataGridViewColumn coluna = dados.Columns.Cast<DataGridViewColumn>().Single(c => c.Visible && c.Name.StartsWith("ValorColuna"));
                    string mostrado = coluna.Name + " (" + coluna.HeaderText + "): " + dados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CodigoConta"].Value == "3.02").Cells[coluna.Index].FormattedValue;
                    tela.Close();
                    return erros + mostrado;
                }
            });
        }

        [Fact]
        public void ComposicaoCapitalItr_MostraOTotalESaiNaExportacao()
        {
            Assert.Equal("1500|1000 500 1500", ExecutarNoDominio(ComposicaoCapitalItr));
        }

        /// <summary>
        /// Formulário → Novo: an ITR (first quarter of 2024) saved; its Dados da Empresa → Composição do Capital opened from the
        /// tree, 1000 ordinary and 500 preferred shares paid in typed and saved: the total shown; then Exportar, Excluir and
        /// Importar of its file, and the quadro opened again on the imported ITR: the quantities it shows.
        /// </summary>
        private static void ComposicaoCapitalItr()
        {
            Executar(delegate (FormularioMdi mdi, List<string> dialogos)
            {
                Form novo = Novo(mdi, TipoDocumento.InformacoesTrimestrais);
                FormulariosTests.Digitar(novo, "mtxtDataInicioEmCursoItr", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataFimEmCursoItr", "31/12/2024");
                FormulariosTests.Digitar(novo, "mtxtDataInicioTrimestreItr", "01/01/2024");
                FormulariosTests.Digitar(novo, "mtxtDataFimTrimestreItr", "31/03/2024");
                FormulariosTests.Digitar(novo, "txtNumeroTrimestreItr", "1");
                ((TreeView)FormulariosTests.Campo(novo, "trvDemonstrativoModalidade")).Nodes[0].Checked = true;
                Invocar(novo, "btnSalvar_Click");
                novo.Close();
                string total;
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                {
                    Form tela = AbrirComposicao(mdi, vigia);
                    FormulariosTests.Digitar(tela, "txtOrdinariasCapitalIntegralizado", "1000");
                    FormulariosTests.Digitar(tela, "txtPreferenciaisCapitalIntegralizado", "500");
                    total = ((Control)FormulariosTests.Campo(tela, "txtTotalCapitalIntegralizado")).Text;
                    FormulariosTests.Clicar((Control)FormulariosTests.Campo(tela, "btnSalvar"));
                    tela.Close();
                }
                // Exported, deleted and imported with no watcher running: its timer, when it came before the one of Executar,
                // closed the file dialog or answered Excluir's question No.
                typeof(FormularioMdi).GetMethod("LoadTreeView", Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                Selecionar(mdi, Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.InformacoesTrimestrais));
                Clicar(mdi, "Exportar_Click");
                Clicar(mdi, "btnExcluirDocumento_Click");
                AppDomain.CurrentDomain.SetData("arquivo", Directory.GetFiles((string)AppDomain.CurrentDomain.GetData("pasta"), "*.btr").Single());
                Clicar(mdi, "btnImportar_Click");
                using (FormulariosTests.VigiaDeDialogos vigia = new FormulariosTests.VigiaDeDialogos())
                {
                    Form tela = AbrirComposicao(mdi, vigia);
                    return total + "|" + string.Join(" ", new[] { "txtOrdinariasCapitalIntegralizado", "txtPreferenciaisCapitalIntegralizado", "txtTotalCapitalIntegralizado" }
                        .Select(c => ((Control)FormulariosTests.Campo(tela, c)).Text));
                }
            });
        }

        /// <summary>The ITR's version selected and expanded in the tree, and its Composição do Capital opened as a double click opens it.</summary>
        private static Form AbrirComposicao(FormularioMdi mdi, FormulariosTests.VigiaDeDialogos vigia)
        {
            TreeNodeGrupoQuadroCampoSubCampo versao = Versoes(mdi).Single(v => v.CodigoTipoDocumento == (int)TipoDocumento.InformacoesTrimestrais);
            Selecionar(mdi, versao);
            versao.ExpandAll();
            return FormulariosTests.Abrir(mdi, versao.TreeView, Nos(versao.Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>()
                .First(n => n.FormularioAbrir == "ITR.FormularioDadosComposicaoCapitalITR"), vigia);
        }

        /// <summary>
        /// Formulário → Novo on the company, an industrial one as Nova Companhia saves it: the company and the document type
        /// chosen in the first screen's lists, which opens the type's new-document screen.
        /// </summary>
        private static Form Novo(FormularioMdi mdi, TipoDocumento tipo)
        {
            CompanhiaAbertaGerenciador companhia = new CompanhiaAbertaGerenciador(1);
            companhia.AtribuirTipoEmpresa((int)TipoEmpresa.IndustriaComercio);
            companhia.Salvar();
            Clicar(mdi, "btnNovo_Click");
            Form primeira = mdi.MdiChildren.Single(f => f is FormularioInformacoesPeriodicasEventuais);
            ComboBox empresas = (ComboBox)FormulariosTests.Campo(primeira, "cmbEmpresas"), tipos = (ComboBox)FormulariosTests.Campo(primeira, "cmbTipoDocumento");
            empresas.SelectedIndex = empresas.Items.Count - 1;
            tipos.SelectedItem = tipos.Items.Cast<DetalheDominio>().Single(d => d.Dominio.CodigoOpcao == (int)tipo);
            Application.DoEvents();
            return mdi.MdiChildren.Single(f => f is FormularioDocumento || f is FormularioDocumentoFSE2);
        }

        private static void Invocar(Form tela, string metodo)
        {
            tela.GetType().GetMethod(metodo, Privado).Invoke(tela, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>A values file with the lines, in the test's folder.</summary>
        private static string Arquivo(string nome, params string[] linhas)
        {
            string arquivo = Path.Combine((string)AppDomain.CurrentDomain.GetData("pasta"), nome);
            File.WriteAllLines(arquivo, linhas);
            return arquivo;
        }

        /// <summary>The headings of the value columns that a statement's screen shows.</summary>
        private static string Titulos(Form tela)
        {
            DataGridView dados = (DataGridView)FormulariosTests.Campo((Control)FormulariosTests.Campo(tela, "gdvDemonstracaoFinanceira"), "dgvEditavel");
            return string.Join(", ", dados.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Name.StartsWith("ValorColuna")).Select(c => c.HeaderText));
        }

        private static int Contar(List<Validacao> validacoes)
        {
            return validacoes.Sum(v => 1 + Contar(v.Filhos));
        }

        internal string ExecutarNoDominio(CrossAppDomainDelegate acao)
        {
            return BancoDadosDeTeste.ExecutarComoPrograma(_pasta, _programa, acao);
        }

        internal delegate string AcaoNaJanela(FormularioMdi mdi, List<string> dialogos);

        /// <summary>
        /// In the program's domain: the company and its FCA saved through the business layer, the main window shown with its
        /// tree (loaded as its Load loads it) and the FCA's version selected as a click selects it; the action's text is left
        /// under "resultado" while a timer answers the dialogs.
        /// </summary>
        internal static void Executar(AcaoNaJanela acao)
        {
            List<string> dialogos = new List<string>();
            System.Windows.Forms.Timer respostas = new System.Windows.Forms.Timer { Interval = 200 };
            respostas.Tick += delegate { Responder(dialogos); };
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            FormularioMdi mdi = null;
            try
            {
                CompanhiaAberta companhia = new CompanhiaAberta
                {
                    CodigoNorrovio = "01234", NomeRazaoSocialCompanhiaAberta = "COMPANHIA EXEMPLO S.A.", NumeroCnpjCompanhiaAberta = "11222333000181",
                    CodigoTipoParticipante = 1, CodigoCategoriaEmissor = 1
                };
                CompanhiaAbertaGerenciador companhiaGerenciador = new CompanhiaAbertaGerenciador();
                companhiaGerenciador.AtribuirEntidadeCompanhiaAberta(companhia);
                int registro = companhiaGerenciador.Salvar();
                DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador();
                documentoGerenciador.AtribuirTipoDocumento((int)TipoDocumento.FormularioCadastral);
                documentoGerenciador.AtribuirRegistroNorrovio(registro);
                documentoGerenciador.AtribuirDataReferenciaDocumento("31/12/2023", false);
                documentoGerenciador.AtribuirMoeda(1);
                documentoGerenciador.AtribuirEscalaMoeda(1);
                documentoGerenciador.AtribuirEscalaQuantidade(1);
                documentoGerenciador.AtribuirTipoApresentacao(1);
                long documento = Convert.ToInt64(documentoGerenciador.Salvar());
                FormularioCadastralGerenciador dadosGerais = new FormularioCadastralGerenciador(documento, registro);
                dadosGerais.AtribuirNomePaginaWeb("www.exemplo.com.br");
                dadosGerais.Salvar();

                // The main window's Load (icons, start page) is left out, as in FormulariosTests: the tree, texts and
                // literals are loaded as it loads them.
                mdi = new FormularioMdi();
                mdi.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mdi, "formularioMdiArvoreGrupoQuadroCampoSubCampo_Load");
                mdi.Show();
                typeof(FormularioMdi).GetField("_ordenacaoTreeView", Privado).SetValue(mdi, "C");
                foreach (string metodo in new[] { "LoadTreeView", "Globalizacao", "CarregarLiterais" })
                    typeof(FormularioMdi).GetMethod(metodo, Privado, null, Type.EmptyTypes, null).Invoke(mdi, null);
                Application.DoEvents();

                Selecionar(mdi, Versoes(mdi).Single());
                respostas.Start();
                AppDomain.CurrentDomain.SetData("resultado", acao(mdi, dialogos));
            }
            catch (Exception ex)
            {
                // An exception of the program's own types would not cross back to the test's domain.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", dialogos) + ex);
            }
            finally
            {
                respostas.Dispose();
                if (mdi != null)
                    mdi.Dispose();
            }
        }

        /// <summary>The document's version selected in the main window's tree, as a click selects it.</summary>
        internal static void Selecionar(FormularioMdi mdi, TreeNodeGrupoQuadroCampoSubCampo versao)
        {
            TreeView menu = versao.TreeView;
            typeof(FormularioMdi).GetMethod("tvwMenu_NodeMouseClick", Privado).Invoke(mdi, new object[] { menu, new TreeNodeMouseClickEventArgs(versao, MouseButtons.Left, 1, 0, 0) });
            menu.SelectedNode = versao;
            typeof(FormularioMdi).GetMethod("tvwMenu_AfterSelect", Privado).Invoke(mdi, new object[] { menu, new TreeViewEventArgs(versao) });
        }

        internal static void Clicar(FormularioMdi mdi, string metodo)
        {
            typeof(FormularioMdi).GetMethod(metodo, Privado).Invoke(mdi, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        internal static IEnumerable<TreeNodeGrupoQuadroCampoSubCampo> Versoes(FormularioMdi mdi)
        {
            return Nos(mdi.GetTreeViewAccordionMenu("01234").Nodes).OfType<TreeNodeGrupoQuadroCampoSubCampo>()
                .Where(n => n.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao);
        }

        /// <summary>
        /// Answers the modal dialogs: a message box Yes, its text noted; Mono's file dialog (a form whose owner is the
        /// FileDialog) gets typed the file set under "arquivo", or the name it proposes in the test's folder, and its
        /// save/open button clicked.
        /// </summary>
        private static void Responder(List<string> dialogos)
        {
            foreach (Form caixa in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
            {
                FieldInfo dono = caixa.GetType().GetField("owner", Privado);
                FileDialog arquivo = dono == null ? null : dono.GetValue(caixa) as FileDialog;
                if (arquivo != null)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Privado).GetValue(arquivo)).Text = (string)AppDomain.CurrentDomain.GetData("arquivo")
                        ?? Path.Combine((string)AppDomain.CurrentDomain.GetData("pasta"), Path.GetFileName(arquivo.FileName));
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Privado).GetValue(arquivo)).PerformClick();
                    continue;
                }
                dialogos.Add("diálogo '" + caixa.Text + "': " + string.Join(" ", caixa.GetType().GetFields(Privado)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(caixa)).Where(t => !string.IsNullOrEmpty(t))));
                caixa.DialogResult = DialogResult.Yes;
            }
        }

        private static IEnumerable<TreeNode> Nos(TreeNodeCollection nos)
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
