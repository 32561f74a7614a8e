using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulário inicial, aberto dentro da janela principal ao carregar o sistema: mostra o
    /// endereço da página inicial (urlPaginaInicialCliente) e o abre no navegador. A janela
    /// principal o reconhece pelo nome "FormularioWeb": com ele aberto ainda se pode validar ou
    /// excluir documentos.
    /// </summary>
    public class FormularioWeb : FormularioMetroBase
    {
        /// <summary>
        /// Indica se a tela de manutenção de entrega deve ser exibida a partir deste formulário.
        /// </summary>
        public static bool ExibirTelaManutencaoEntrega = false;

        private LinkLabel lnkPaginaInicial;

        public FormularioWeb()
        {
            this.Name = "FormularioWeb";
            string url = ConfigurationManager.AppSettings["urlPaginaInicialCliente"] ?? string.Empty;
            lnkPaginaInicial = new LinkLabel();
            lnkPaginaInicial.AutoSize = true;
            lnkPaginaInicial.Location = new Point(20, 40);
            lnkPaginaInicial.Text = url;
            lnkPaginaInicial.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkPaginaInicial_LinkClicked);
            this.Controls.Add(lnkPaginaInicial);
        }

        private void lnkPaginaInicial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(lnkPaginaInicial.Text);
        }
    }
}
