using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios;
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
                "<add key=\"Idioma\" value=\"PT-BR\" /><add key=\"TreeViewNew\" value=\"1\" /><add key=\"VersaoBuild\" value=\"7.0\" />" +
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
    }
}
