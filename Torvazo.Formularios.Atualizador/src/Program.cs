/*
 * Decides at startup whether another copy of the program is running, and if not, runs the updater
 * form and then starts EmpresasNet.exe from the startup folder if that file exists. Main makes
 * sure a Temp folder exists under the startup folder, counts running processes by upper-cased
 * name, and stores the first command-line argument for the form to read through PathXML. TrataEx
 * shows an error box, appends the exception message to a daily log beside the executable, and
 * empties that Temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Torvazo.Formularios.Atualizador
{
    static class Program
    {
        #region AtualizacaoCliente

        /// <summary>
        /// Set only in Main, before the form runs; holds an empty string when no argument was
        /// given.
        /// </summary>
        private static string paramXML;

        /// <summary>
        /// O parametro XML contém os parâmetros da atualização do cliente com os dados da requisição.
        /// </summary>
        internal static string PathXML
        {
            get { return Program.paramXML; }
        }

        private static string pathBase;

        internal static string PathBase
        {
            get { return Program.pathBase; }
        }

        /// <summary>
        /// A bare file name with no folder.
        /// </summary>
        private static string xmlInfoAtualizacao = "XmlInfoAtualizacao.xml";

        internal static string XMLInfoAtualizacao
        {
            get
            {
                return Program.xmlInfoAtualizacao;
            }
        }

        #endregion

        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Process[] ListaProcesso = Process.GetProcesses();
            Boolean ExisteInstancia = true;
            int contadorENET = 0;
            pathBase = Application.StartupPath;
            string sBuffer = string.Empty;
            if (!Directory.Exists(pathBase + "\\Temp\\"))
            {
                Directory.CreateDirectory(pathBase + "\\Temp\\");
            }

            foreach (Process p in ListaProcesso)
            {
                // A process that has ended since GetProcesses has no name left, and is not a running copy.
                try { sBuffer = p.ProcessName.ToUpper(); }
                catch (InvalidOperationException) { continue; }

                // Two ENET processes are needed to stop: the first only raises the count to 1, the
                // second to 2, which meets the check below.
                if (sBuffer == "ENET")
                    contadorENET++;

                // An EMPRESASNET process stops the start on its own, at any count.
                if (sBuffer == "EMPRESASNET" || contadorENET > 1)
                {
                    MessageBox.Show("O software já está em execução!", "EmpresasNet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ExisteInstancia = false;
                    break;
                }
            }
            if (ExisteInstancia)
            {
                paramXML = (args.Length > 0 ? args[0] : string.Empty);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormularioAtualizador());
            }

            // Reached after Application.Run returns, so EmpresasNet.exe is started only after the
            // updater form has closed.
            if (ExisteInstancia)
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "EmpresasNet.exe")))
                {
                    Process _Processo = Process.Start(Path.Combine(Application.StartupPath, "EmpresasNet.exe"));
                }
                System.Threading.Thread.Sleep(500);
                Application.Exit();
            }
        }

        #region Tratamento Exceção

        #region Classe TrataEx

        internal class TrataEx
        {
            /// <summary>
            /// Static, so every TrataEx instance adds to the same lists, and their entries are kept
            /// from one call to the next.
            /// </summary>
            internal static List<string> _arquivos = new List<string>();
            internal static List<string> _dirs = new List<string>();

            public void Trata(Exception e)
            {
                System.IO.FileInfo curFile = new System.IO.FileInfo(Application.ExecutablePath);

                MessageBox.Show("Erro de Processamento - Favor entrar em contato com o suporte técnico.", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                try
                {
                    // The name carries the current date, so each day gets its own file, and the
                    // true argument appends to it rather than overwriting.
                    StreamWriter sw = new StreamWriter(curFile.Directory + "\\ENET_" + DateTime.Now.ToString("yyyyMMdd") + ".LOG", true, Encoding.Unicode);
                    sw.WriteLine(DateTime.Now.ToString("[dd/MM/yyyy] [HH:mm:ss]") + " " + e.Message.Trim());
                    sw.Close();
                }
                catch (Exception x)
                {
                    MessageBox.Show("Não foi possível gerar um LOG - " + x.Message + " - " + e.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                try
                {
                    // The Temp folder itself is only scanned here; the deletions below remove its
                    // contents but leave the folder.
                    VarrerDiretorios(curFile.Directory.FullName + "\\Temp");

                    foreach (string file in _arquivos)
                        File.Delete(file);

                    // VarrerDiretorios adds a parent before its children, for example Temp\a
                    // before Temp\a\b, so walking backwards deletes Temp\a\b first and Temp\a is
                    // empty when Directory.Delete, which is not recursive, reaches it.
                    for (int i = _dirs.Count - 1; i >= 0; i--)
                    {
                        Directory.Delete(_dirs[i]);
                    }
                }
                catch { }
            }

            private void VarrerDiretorios(string sDir)
            {
                foreach (string f in Directory.GetFiles(sDir))
                    _arquivos.Add(f);

                foreach (string d in Directory.GetDirectories(sDir))
                {
                    _dirs.Add(d);
                    // Recursion makes the lists hold every level below sDir.
                    VarrerDiretorios(d);
                }
            }
        }

        #endregion

        #endregion
    }
}
