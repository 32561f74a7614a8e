using System;
using System.Windows.Forms;
using MetroFramework;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixas de mensagem padrão do sistema (erro, aviso, informação e perguntas Sim/Não), abertas
    /// sobre a janela dona. O título e a mensagem são exibidos como recebidos: quem chama já passa
    /// o texto traduzido.
    /// </summary>
    public static class ExibirMensagens
    {
        /// <summary>
        /// Exibe uma mensagem de erro.
        /// </summary>
        /// <param name="dono">Janela sobre a qual a mensagem é aberta.</param>
        /// <param name="titulo">Título da janela.</param>
        /// <param name="mensagem">Texto exibido.</param>
        /// <param name="excecao">Exceção que originou o erro.</param>
        public static void Erro(IWin32Window dono, string titulo, string mensagem, Exception excecao)
        {
            MetroMessageBox.Show(dono, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Exibe um aviso.
        /// </summary>
        public static void Exclamacao(IWin32Window dono, string titulo, string mensagem)
        {
            MetroMessageBox.Show(dono, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Exibe uma mensagem informativa.
        /// </summary>
        public static void Informacao(IWin32Window dono, string titulo, string mensagem)
        {
            MetroMessageBox.Show(dono, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Exibe uma mensagem informativa longa; altura é a altura pedida para a janela, que a
        /// caixa de mensagem comum ajusta sozinha ao texto.
        /// </summary>
        public static void Informacao(IWin32Window dono, string titulo, string mensagem, Exception excecao, int altura)
        {
            Informacao(dono, titulo, mensagem);
        }

        /// <summary>
        /// Faz uma pergunta Sim/Não.
        /// </summary>
        public static DialogResult PerguntaSimNao(IWin32Window dono, string titulo, string mensagem)
        {
            return PerguntaSimNao(dono, titulo, mensagem, false);
        }

        /// <summary>
        /// Faz uma pergunta Sim/Não, ou Sim/Não/Cancelar quando exibirCancelar é verdadeiro.
        /// </summary>
        public static DialogResult PerguntaSimNao(IWin32Window dono, string titulo, string mensagem, bool exibirCancelar)
        {
            return MetroMessageBox.Show(dono, mensagem, titulo, exibirCancelar ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Pergunta Sim/Não antes de excluir documentos ou empresas, com o ícone de alerta.
        /// </summary>
        public static DialogResult PerguntaSimNaoExclusaoDocumento(IWin32Window dono, string titulo, string mensagem)
        {
            return MetroMessageBox.Show(dono, mensagem, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
