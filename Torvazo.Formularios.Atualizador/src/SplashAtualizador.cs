namespace Torvazo.Formularios.Atualizador
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Tela de apresentação do Atualizador: mostra a versão instalada e o andamento da atualização.
	/// </summary>
	public partial class SplashAtualizador : Form
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SplashAtualizador"/> class.
		/// </summary>
		public SplashAtualizador()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Mostra uma mensagem do AtualizadorWorker. "@versao " seguido de texto troca a versão mostrada,
		/// "##" limpa as mensagens, "." acrescenta um ponto na linha atual e as demais entram em uma linha nova.
		/// </summary>
		/// <param name="mensagem">Mensagem a ser mostrada.</param>
		public void UpdateProgress(string mensagem)
		{
			// A tela roda em outra thread (FormularioAtualizador.ShowSplashScreen).
			if (InvokeRequired)
			{
				Invoke(new Action<string>(UpdateProgress), mensagem);
				return;
			}

			if (mensagem.StartsWith("@versao "))
				lblVersao.Text = mensagem.Substring("@versao ".Length);
			else if (mensagem == "##")
				txtProgresso.Text = string.Empty;
			else if (mensagem == ".")
				txtProgresso.Text += mensagem;
			else
				txtProgresso.Text += (txtProgresso.Text.Length > 0 ? Environment.NewLine : string.Empty) + mensagem.Replace("\n", Environment.NewLine);

			if (txtProgresso.IsHandleCreated)
			{
				txtProgresso.SelectionStart = txtProgresso.Text.Length;
				txtProgresso.ScrollToCaret();
			}
		}
	}
}
