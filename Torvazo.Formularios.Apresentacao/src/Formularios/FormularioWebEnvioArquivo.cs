using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulário de envio de arquivos: mostra o endereço de envio (url) e o abre no navegador.
    /// Sem conexão de rede (conexao = false) mostra apenas o aviso. conexao e url são definidos
    /// depois de criado o formulário, por isso só são lidos ao carregar.
    /// </summary>
    public class FormularioWebEnvioArquivo : FormularioMetroBase
    {
        public static bool conexao = false;

        public static string url = string.Empty;

        public static bool ExibirTelaManutencaoEntrega = false;

        private LinkLabel lnkEnvioArquivo;

        public FormularioWebEnvioArquivo()
        {
            this.Name = "FormularioWebEnvioArquivo";
            lnkEnvioArquivo = new LinkLabel();
            lnkEnvioArquivo.AutoSize = true;
            lnkEnvioArquivo.Location = new Point(20, 40);
            lnkEnvioArquivo.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkEnvioArquivo_LinkClicked);
            this.Controls.Add(lnkEnvioArquivo);
            this.Load += new EventHandler(FormularioWebEnvioArquivo_Load);
        }

        private void FormularioWebEnvioArquivo_Load(object sender, EventArgs e)
        {
            if (conexao)
            {
                lnkEnvioArquivo.Text = url;
                lnkEnvioArquivo.LinkArea = new LinkArea(0, url.Length);
            }
            else
            {
                lnkEnvioArquivo.Text = "Sem conexão com a internet.";
                lnkEnvioArquivo.LinkArea = new LinkArea(0, 0);
            }
        }

        private void lnkEnvioArquivo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(url);
        }
    }
}
