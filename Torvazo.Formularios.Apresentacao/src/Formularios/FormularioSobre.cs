/*
 * Builds a read-only tree of diagnostic information when the form loads: application and database
 * versions, the application folder, the database file path and size, the Windows version,
 * installed product versions found in the registry's uninstall key, and the lines of every .log
 * file in the executable's folder. The Load handler first fills the shared lists
 * (_informacoesGerais by position, the per-product lists from a registry scan) and only then reads
 * them to create child nodes, so each filler must run before its section is built. Each section
 * has its own try block, so a failure becomes an error-text node under that section and the other
 * sections still appear. Of the IFormulario members, only Validar does any work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using System.Configuration;
using Microsoft.Win32;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioSobre : FormularioBase, IFormulario
    {

        #region Atributos

        private System.Windows.Forms.TreeView tvArvore;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Each product list holds "DisplayName - DisplayVersion" strings added by
        /// RetornaVersoesSoftwares. The lists are only appended to, so every call adds to what
        /// earlier calls found. The Load handler turns each list into the children of one category
        /// node.
        /// </summary>
        private List<string> _versoesWord = new List<string>();
        private List<string> _versoesExcel = new List<string>();
        private List<string> _versoesPDF = new List<string>();
        private List<string> _versoesFramework = new List<string>();
        /// <summary>
        /// Positional store filled by RetornarInformacoesAplicativo. When the version record
        /// exists, the order is 0 release, 1 VersaoBuild setting, 2 database.script version, 3
        /// application folder, 4 database file taken from the SqlCe connection string. The Load
        /// handler reads the list by these indexes.
        /// </summary>
        private List<string> _informacoesGerais = new List<string>();
        private List<string> _versoesSQLCE = new List<string>();

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cosntrutor do form
        /// </summary>
        public FormularioSobre()
        {
            InitializeComponent();
        }

        #region Métodos

        /// <summary>
        /// Retorna a descrição pronta da informação buscada.
        /// </summary>
        /// <param name="titulo">Titulo que vai aparecer no node</param>
        /// <param name="indiceInformacoesGerais">Indice da informação na lista de informações gerais listadas</param>
        /// <returns></returns>
        private string RetornarDescricaoNodeInformacaoSistema(string titulo, int indiceInformacoesGerais)
        {
            try
            {
                // An index past the end of the list throws ArgumentOutOfRangeException. The catch
                // turns it into an error text on this one line, so the rest of the section still
                // loads.
                return titulo + _informacoesGerais[indiceInformacoesGerais];
            }
            catch (Exception ex)
            {
                return titulo + "ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message;
            }
        }
        
        /// <summary>
        /// Treats the entry at the given index as a file path and reports that file's size in whole
        /// megabytes, prefixed by the title.
        /// </summary>
        private string RetornarTamanhoBancoDeDados(string titulo, int indiceInformacoesGerais)
        {
            try
            {
                // FileInfo.Length throws FileNotFoundException when the path does not exist; the
                // catch below turns that into error text.
                FileInfo file = new FileInfo(_informacoesGerais[indiceInformacoesGerais]);
                // Integer division truncates. For example, 5,500,000 bytes / 1024 = 5371, then /
                // 1024 = 5, giving "5 MB". Any file under 1 MB shows "0 MB".
                return titulo + (file.Length > 0 ? (file.Length / 1024) / 1024  : 0) + " MB";
            }
            catch (Exception ex)
            {
                return titulo + "ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message;
            }
        }

        /// <summary>
        /// Monta os nodos de logs da aplicação mapeada até o momento.
        /// </summary>
        /// <returns></returns>
        private TreeNode RetornarNodeLogs()
        {
            // One bold root node collects a child per log file, and each of those holds the file's
            // lines.
            TreeNode nodoArvore = new TreeNode();

            #region Logs de Erro

            nodoArvore.Text = "LOG de erros";
            nodoArvore.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

            try
            {
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                // Only the folder that holds the running executable is searched. Subfolders are
                // not scanned.
                DirectoryInfo di = new DirectoryInfo(fi.Directory + @"/");
                List<FileInfo> logs = new List<FileInfo>();

                foreach (FileInfo item in di.GetFiles())
                {
                    // Uppercasing the extension makes ".log", ".Log" and ".LOG" all match.
                    if (item.Extension.ToUpper() == @".LOG")
                        logs.Add(item);
                }

                // Walks from the last file to the first, so the nodes appear in reverse of the
                // order GetFiles returned.
                for (int i = logs.Count - 1; i >= 0; i--)
                {
                    TreeNode nodoLog = new TreeNode();
                    nodoLog.Text = logs[i].Name;

                    try
                    {
                        List<string> linhas = new List<string>();
                        // The whole file is read into memory first, so the reader is closed before
                        // any node is created.
                        using (StreamReader sr = new StreamReader(logs[i].FullName))
                        {
                            while (sr.Peek() != -1)
                            {
                                linhas.Add(sr.ReadLine());
                            }
                        }

                        // Adds the lines in reverse, so the last line of the file becomes the
                        // first child. For example, lines A, B, C show as C, B, A.
                        for (int y = linhas.Count - 1; y >= 0; y--)
                        {
                            nodoLog.Nodes.Add(linhas[y]);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read failure is shown only under that file's node; the other log files
                        // still load.
                        nodoLog.Nodes.Add("ERRO AO LER O LOG - " + ex.Message);
                    }

                    nodoArvore.Nodes.Add(nodoLog);
                }
            }
            catch (Exception ex)
            {
                // Reached when the executable's folder cannot be listed; the error text replaces
                // all per-file nodes.
                nodoArvore.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
            }

            #endregion
            
            return nodoArvore;
        }

        /// <summary>
        /// Metodo para retornar as informações do aplicativo
        /// </summary>
        private void RetornarInformacoesAplicativo()
        {
            // AppSettings returns null for a missing key, so the ToString call then throws. That
            // exception escapes this method and is caught in the Load handler's
            // general-information section.
            string versao = ConfigurationManager.AppSettings["VersaoBuild"].ToString();
            VersaoExecutavelSistema verExepSistema = new VersaoExecutavelSistema();
            VersaoExecutavelSistemaNegocios verExepSistemaNegocios = new VersaoExecutavelSistemaNegocios();
            // The instance built above is replaced by the query result; null means no version
            // record was returned.
            verExepSistema = verExepSistemaNegocios.SelecionarUltimaVersao();

            if (verExepSistema != null)
            {
                _informacoesGerais.Add(verExepSistema.ReleaseVersao);
                _informacoesGerais.Add(versao);
                // Joins the two numbers with a dot. For example, 3 and 12 become "3.12".
                _informacoesGerais.Add(verExepSistema.NumeroVersaoBancoDadosSistema + "." + verExepSistema.NumeroVersaoScriptSistema);
            }
            else
                _informacoesGerais.Add("Não Encontrado");

            versao = string.Empty;

            FileInfo fi = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The application location is the parent folder of the running executable's path.
            versao = Directory.GetParent(Application.ExecutablePath).FullName;
            _informacoesGerais.Add(versao == string.Empty ? "Não Encontrado" : versao);

            versao = string.Empty;
            versao = ConfigurationManager.AppSettings["SqlCeConnectionString"].ToString();

            if (versao != string.Empty)
            {
                // Takes the text between the first '=' and the next ';'. For example, "Data
                // Source=dados.sdf;Persist Security Info=False" yields "dados.sdf". Index 4 later
                // reuses this value both as the shown path and as the file whose size is measured.
                if ((versao.Split('=')).Length > 1)
                {
                    if ((versao.Split('=')[1].Split(';')).Length > 0)
                    {
                        _informacoesGerais.Add(versao.Split('=')[1].Split(';')[0]);
                    }
                    else
                        _informacoesGerais.Add("Não Encontrado");
                }
                else
                    _informacoesGerais.Add("Não Encontrado");
            }
            else
                _informacoesGerais.Add("Não Encontrado");
        }

        /// <summary>
        /// Metodo para recuperar as versões dos softwares instalados
        /// </summary>
        private void RetornaVersoesSoftwares()
        {
            RegistryKey RegKeyLocalMachine = Registry.LocalMachine;
            // Opens the uninstall key read-only under HKEY_LOCAL_MACHINE. Each subkey there
            // describes one installed program.
            RegistryKey sk1 = RegKeyLocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");

            // Retrieve an array of string that contain all the subkey names
            string[] ArrayOfKeys = sk1.GetSubKeyNames();

            //Now we iterate through all the subkeys
            string DisplayName;
            string DisplayVersion;

            Dictionary<string, string> _nomeSoftWare = new Dictionary<string, string>();

            foreach (string SubKeyName in ArrayOfKeys)
            {
                RegistryKey sk2 = sk1.OpenSubKey(SubKeyName);
                // Only subkeys that have both a DisplayName and a DisplayVersion value are
                // considered. The value names are matched without regard to case.
                if (ValueNameExists(sk2.GetValueNames(), "DisplayName") && ValueNameExists(sk2.GetValueNames(), "DisplayVersion"))
                {
                    DisplayName = sk2.GetValue("DisplayName").ToString();
                    DisplayVersion = sk2.GetValue("DisplayVersion").ToString();

                    // IndexOf == 0 means DisplayName starts with the prefix; the comparison is
                    // case-sensitive. The checks are independent ifs, so a name goes into every
                    // list whose prefix it starts with.
                    if (DisplayName.IndexOf("Microsoft .NET Framework") == 0)
                    {
                        _versoesFramework.Add(DisplayName + " - " + DisplayVersion);
                    }

                    if (DisplayName.IndexOf("Microsoft Office Word") == 0)
                    {
                        _versoesWord.Add(DisplayName + " - " + DisplayVersion);
                    }

                    if (DisplayName.IndexOf("Microsoft Office Excel") == 0)
                    {
                        _versoesExcel.Add(DisplayName + " - " + DisplayVersion);
                    }

                    if (DisplayName.IndexOf("Adobe Reader") == 0)
                    {
                        _versoesPDF.Add(DisplayName + " - " + DisplayVersion);
                    }

                    if (DisplayName.IndexOf("Microsoft SQL Server Compact") == 0)
                    {
                        _versoesSQLCE.Add(DisplayName + " - " + DisplayVersion);
                    }
                }
                // Every subkey is closed after it is read, whether or not it matched.
                sk2.Close();
            }

            sk1.Close();
        }

        /// <summary>
        /// Retorna a versão do sistema operacional
        /// </summary>
        /// <returns></returns>
        private string RetornarVersaoOS()
        {
            // Returns the runtime's VersionString and, for known platform and version pairs,
            // appends a friendly name. For example, Win32NT 6.1 gets " - Windows 7" appended.
            // Pairs that are not listed, such as 6.2 or Major 10, return only VersionString.
            string OSInfo = "";

            OperatingSystem os = Environment.OSVersion;
            OSInfo = os.VersionString;

            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major == 3) // NT 3.51
                {
                    OSInfo += " - Windows NT 3.51";
                }
                else if (os.Version.Major == 4) // NT 4.0
                {
                    OSInfo += " - Windows NT 4.0";
                }
                else if (os.Version.Major == 5) // 2000, XP or 2003	
                {
                    if (os.Version.Minor == 0)
                    {
                        OSInfo += " - Windows 2000";
                    }
                    else if (os.Version.Minor == 1)
                    {
                        OSInfo += " - Windows XP";
                    }
                }
                else if (os.Version.Major == 6)
                {
                    if (os.Version.Minor == 0)
                    {
                        OSInfo += " - Windows Vista";
                    }
                    else if (os.Version.Minor == 1)
                    {
                        OSInfo += " - Windows 7";
                    }
                }
            }
            else if (os.Platform == PlatformID.Win32Windows)
            {
                // The Win32Windows family is told apart by the minor version alone.
                if (os.Version.Minor == 0)	        // 4.00(95)
                {
                    OSInfo += " - Windows 95";
                }
                else if (os.Version.Minor == 10)	// 4.10(98)
                {
                    if (os.Version.Revision.ToString() == "2222A")
                    {
                        OSInfo += " - Windows 98 SE";
                    }
                    else
                    {
                        OSInfo += " - Windows 98";
                    }
                }
                else if (os.Version.Minor == 90)	// 4.90(me)
                {
                    OSInfo += " - Windows ME";
                }
            }

            return OSInfo;
        }

        /// <summary>
        /// Retorna se entre os nomes informados em valuenames existe o nome da informaçã que queremos exibir
        /// </summary>
        /// <param name="valueNames">Lista de valores que esão no registro</param>
        /// <param name="valueName">Nome específico que estamos procurando e verificando se exite dentro do array</param>
        /// <returns>True caso o nome do valor esteja dentro do array, false caso contrári0</returns>
        private bool ValueNameExists(string[] valueNames, string valueName)
        {
            // A linear search that lowercases both sides. It returns true at the first match and
            // false for an empty array.
            foreach (string item in valueNames)
            {
                if (item.ToLower() == valueName.ToLower())
                    return true;
            }

            return false;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento do botao de salvar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Only closes the form; nothing is saved.
            this.Close();
        }

        /// <summary>
        /// Metodo para listar as informações consultadas dentro do formulario
        /// </summary>
        private void FormularioSobre_Load(object sender, EventArgs e)
        {
            // Runs from the Load subscription in InitializeComponent. The inner try blocks handle
            // each section; this outer catch only covers what they do not.
            try
            {
                #region Node - Informações gerais sistema

                TreeNode nodoInformacoesGerais = new TreeNode();
                nodoInformacoesGerais.Text = "EmpresasNet";
                nodoInformacoesGerais.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                try
                {
                    // Must run before the description calls below, because they read
                    // _informacoesGerais by index.
                    RetornarInformacoesAplicativo();

                    nodoInformacoesGerais.Nodes.Add(RetornarDescricaoNodeInformacaoSistema("Versão Sistema: ", 0));
                    nodoInformacoesGerais.Nodes.Add(RetornarDescricaoNodeInformacaoSistema("Versão Executável: ", 1));
                    nodoInformacoesGerais.Nodes.Add(RetornarDescricaoNodeInformacaoSistema("Versão Base de Dados: ", 2));
                    nodoInformacoesGerais.Nodes.Add(RetornarDescricaoNodeInformacaoSistema("Local da Aplicação: ", 3));
                    nodoInformacoesGerais.Nodes.Add(RetornarDescricaoNodeInformacaoSistema("Local do Banco de Dados: ", 4));
                    // Uses index 4 again, the same database file path shown on the previous line,
                    // to measure the file's size.
                    nodoInformacoesGerais.Nodes.Add(RetornarTamanhoBancoDeDados("Tamanho do Banco de Dados: ", 4));
                }
                catch (Exception ex)
                {
                    nodoInformacoesGerais.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                }


                #endregion

                #region Node - Versão do OS


                TreeNode nodoVersaoOS = new TreeNode();
                nodoVersaoOS.Text = "Sistema Operacional";
                nodoVersaoOS.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                try
                {
                    nodoVersaoOS.Nodes.Add(RetornarVersaoOS());
                }
                catch (Exception ex)
                {
                    nodoVersaoOS.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                }

                #endregion

                #region Node Bibliotecas

                TreeNode nodoBibliotecas = new TreeNode();
                nodoBibliotecas.Text = "Softwares instalados";
                nodoBibliotecas.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                #region Node Softwares
                try
                {
                    // Fills the product lists. An exception here, such as a missing uninstall key,
                    // skips all category nodes and leaves one error text under this section.
                    RetornaVersoesSoftwares();

                    TreeNode nodoExcel = new TreeNode();
                    nodoExcel.Text = "Excel";
                    nodoExcel.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                    try
                    {
                        foreach (string item in _versoesExcel)
                        {
                            nodoExcel.Nodes.Add(item);
                        }

                        // A category with no registry match gets a "Não Encontrado" child, so
                        // every category shows at least one line.
                        if (nodoExcel.Nodes.Count == 0)
                        {
                            nodoExcel.Nodes.Add("Não Encontrado");
                        }
                    }
                    catch (Exception ex)
                    {
                        nodoExcel.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                    }

                    nodoBibliotecas.Nodes.Add(nodoExcel);

                    TreeNode nodoWord = new TreeNode();
                    nodoWord.Text = "Word";
                    nodoWord.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                    try
                    {
                        foreach (string item in _versoesWord)
                        {
                            nodoWord.Nodes.Add(item);
                        }

                        if (nodoWord.Nodes.Count == 0)
                        {
                            nodoWord.Nodes.Add("Não Encontrado");
                        }
                    }
                    catch (Exception ex)
                    {
                        nodoWord.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                    }

                    nodoBibliotecas.Nodes.Add(nodoWord);

                    TreeNode nodoFramework = new TreeNode();
                    nodoFramework.Text = "Framework";
                    nodoFramework.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                    try
                    {
                        foreach (string item in _versoesFramework)
                        {
                            nodoFramework.Nodes.Add(item);
                        }

                        if (nodoFramework.Nodes.Count == 0)
                        {
                            nodoFramework.Nodes.Add("Não Encontrado");
                        }
                    }
                    catch (Exception ex)
                    {
                        nodoFramework.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                    }

                    nodoBibliotecas.Nodes.Add(nodoFramework);

                    TreeNode nodoPDF = new TreeNode();
                    nodoPDF.Text = "PDF";
                    nodoPDF.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                    try
                    {
                        foreach (string item in _versoesPDF)
                        {
                            nodoPDF.Nodes.Add(item);
                        }

                        if (nodoPDF.Nodes.Count == 0)
                        {
                            nodoPDF.Nodes.Add("Não Encontrado");
                        }
                    }
                    catch (Exception ex)
                    {
                        nodoPDF.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                    }

                    nodoBibliotecas.Nodes.Add(nodoPDF);


                    TreeNode nodoSQLCE = new TreeNode();
                    nodoSQLCE.Text = "SQL CE";
                    nodoSQLCE.NodeFont = new System.Drawing.Font(Font, FontStyle.Bold);

                    try
                    {
                        foreach (string item in _versoesSQLCE)
                        {
                            nodoSQLCE.Nodes.Add(item);
                        }

                        if (nodoSQLCE.Nodes.Count == 0)
                        {
                            nodoSQLCE.Nodes.Add("Não Encontrado");
                        }
                    }
                    catch (Exception ex)
                    {
                        nodoSQLCE.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                    }

                    nodoBibliotecas.Nodes.Add(nodoSQLCE);
                }
                catch (Exception ex)
                {

                    nodoBibliotecas.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                }
                #endregion

                #endregion

                #region Logs de Erro

                TreeNode nodoLogs = new TreeNode();

                try
                {
                    // Replaces the empty placeholder with the built node. The catch fills that
                    // placeholder only if an exception escapes RetornarNodeLogs.
                    nodoLogs = RetornarNodeLogs();
                }
                catch (Exception ex)
                {
                    nodoLogs.Text = "LOG de erros";
                    nodoLogs.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
                }

                #endregion

                #region Adiciona Nodes

                // The roots are added in a fixed order; SelectedNode below depends on the
                // general-information node being first.
                tvArvore.Nodes.Add(nodoInformacoesGerais);
                tvArvore.Nodes.Add(nodoVersaoOS);
                tvArvore.Nodes.Add(nodoBibliotecas);
                tvArvore.Nodes.Add(nodoLogs);

                #endregion
                
                #region Configura Treeview

                // Expands every node and hides the expand and collapse markers, so the tree reads
                // as a flat report that cannot be collapsed.
                tvArvore.ExpandAll();
                tvArvore.ShowLines = false;
                tvArvore.ShowNodeToolTips = false;
                tvArvore.ShowPlusMinus = false;
                tvArvore.ShowRootLines = false;
                tvArvore.SelectedNode = tvArvore.Nodes[0];

                #endregion
            }catch(Exception ex)
            {
                // Reached only when something fails outside the section try blocks. Roots added
                // before the failure stay, followed by this error line.
                tvArvore.Nodes.Add("ERRO AO BUSCAR INFORMAÇÕES - " + ex.Message);
            }
        }

        #endregion

        #region IFormulario Members

        /// <summary>
        /// Empty, because this form has nothing to save, delete or clear.
        /// </summary>
        public void Salvar()
        {

        }

        public void Excluir()
        {

        }

        public void Limpar()
        {

        }

        public void Validar()
        {
            // Delegates to the inherited Validate; this form adds no rules of its own.
            Validate();
        }

        public bool HouveAlteracao
        {
            // Always false, so callers never see pending changes on this form.
            get { return false; }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and when disposal is explicit, not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioSobre));
            this.tvArvore = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvArvore
            // 
            this.tvArvore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvArvore.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvArvore.Location = new System.Drawing.Point(3, 18);
            this.tvArvore.Name = "tvArvore";
            this.tvArvore.Size = new System.Drawing.Size(570, 415);
            this.tvArvore.TabIndex = 11;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tvArvore);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(20, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 436);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            // 
            // FormularioSobre
            // 
            this.Caption = "Sobre Sistema EmpresasNet";
            this.ClientSize = new System.Drawing.Size(616, 486);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormularioSobre";
            this.Text = "Sobre Sistema EmpresasNet";
            this.Load += new System.EventHandler(this.FormularioSobre_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
