/*
 * Starts the Windows Forms application and routes unhandled UI-thread exceptions to one handler.
 * Main registers TrataEx.Trata and sets the rendering options before creating FormularioMdi,
 * stores it in the static frmMain, and runs the message loop on it. When an exception reaches the
 * handler, it shows a message box owned by frmMain. If the exception message carries the "ERRO:"
 * marker, the box shows that text. Otherwise it shows a generic support message. The handler then
 * appends the raw message to a daily log file beside the executable.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Torvazo.Formularios.Apresentacao.Formularios;
using MetroFramework;

namespace Torvazo.Formularios.Apresentacao
{
    internal static class Program
    {
        /// <summary>
        /// Main form of the application; TrataEx uses it as the owner of its message boxes, so it
        /// is null until Main assigns it.
        /// </summary>
        public static Form frmMain;

        [STAThread]
        static void Main()
        {
            TrataEx trataEx = new TrataEx();
            // Registered before Application.Run so that exceptions thrown on the UI thread from
            // the first message onward reach Trata instead of the default error dialog.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(trataEx.Trata);
            // Windows Forms requires this call before any window is created, so it must stay ahead
            // of the FormularioMdi construction.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.EnableVisualStyles();
            //necessário para que a classe NativeTextRenderer não passe 
            //duas vezes pelo textrenderer do .NET
            System.Windows.Forms.Application.VisualStyleState =
                System.Windows.Forms.VisualStyles.VisualStyleState.NoneEnabled;
            // Sempre Inicializa mdiform - EmpresasNet
            frmMain = new FormularioMdi();

            // Blocks until the main form closes; the process ends when Main returns.
            Application.Run(frmMain);
        }
    }

    /// <summary>
    /// Classe para Tratamento de Exceptions de Threads.
    /// </summary>
    internal class TrataEx
    {
        /// <summary>
        /// Shows one error box, then writes the exception message to the log. A message containing
        /// "ERRO:" is shown with every occurrence of the marker removed and the rest trimmed, so
        /// "ERRO: Campo obrigatório" appears as "Campo obrigatório". Any other message gets the
        /// generic support text.
        /// </summary>
        public void Trata(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string ret = string.Empty;
            FileInfo fInfo = new FileInfo(Application.ExecutablePath);

            //Tratamos as Exceptions.
            if (e.Exception.Message.IndexOf("ERRO:") > -1)
            {
                ret = e.Exception.Message.Replace("ERRO:", "");
                MetroMessageBox.Show(Program.frmMain, ret.Trim(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MetroMessageBox.Show(Program.frmMain, 
                    "Erro de Processamento - Favor entrar em contato com o suporte técnico.", "ERRO", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            //Gera o Log
            try
            {
                // Opens in append mode one file per calendar day, ENET_ followed by yyyyMMdd and
                // .LOG, in the executable's folder, encoded as UTF-16; each call opens and closes
                // the file again.
                System.IO.StreamWriter arq = new System.IO.StreamWriter(
                    fInfo.Directory + "\\ENET_" + DateTime.Now.ToString("yyyyMMdd") + ".LOG"
                    , true
                    , System.Text.Encoding.Unicode);

                // Logs the original message with the "ERRO:" marker still present, prefixed by the
                // bracketed date and time.
                arq.WriteLine(DateTime.Now.ToString("[dd/MM/yyyy] [HH:mm:ss]") + " " + e.Exception.Message.Trim());
                arq.Close();
            }
            catch (Exception ex)
            {
                // If the log cannot be written, such as for a read-only folder, both the I/O error
                // and the original message are shown in a second box, so nothing is lost silently.
                MetroMessageBox.Show(Program.frmMain, "Não foi possível gerar um LOG - " +
                    ex.Message + " - " + e.Exception.Message, "ERRO", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
