/*
 * Hidden host form that runs the update check when it loads. HandleFormLoad starts a second thread
 * that shows the splash and pumps messages until done is set. It then runs AtualizadorWorker
 * synchronously and forwards each progress message to the splash. When the worker signals
 * completion, done becomes true and this form closes, and the splash thread closes and disposes
 * the splash.
 */
namespace Torvazo.Formularios.Atualizador
{
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using Atualizador;
	
	/// <summary>
	/// Formulário Atualizador.
	/// </summary>
	public partial class FormularioAtualizador : Form
	{
		/// <summary>
		/// Variável splashScreen do tipo SplashAtualizador.
		/// </summary>
		SplashAtualizador splashScreen;

		/// <summary>
		/// Variável DONE.
		/// </summary>
		public bool done = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormularioAtualizador"/> class.
		/// </summary>
		public FormularioAtualizador()
		{
			InitializeComponent();
			this.Load += new EventHandler(this.HandleFormLoad);
			// The splash is created here on the form's thread but shown and closed on the splash
			// thread.
			this.splashScreen = new SplashAtualizador();
		}
		
		/// <summary>
		/// Evento de carregamento do formulário.
		/// </summary>
		/// <param name="sender">Objeto invocador.</param>
		/// <param name="e">Evento de argumento do evento.</param>
		private void HandleFormLoad(object sender, EventArgs e)
		{
			// Hides the form, which the designer also makes fully transparent and keeps out of the
			// taskbar.
			this.Hide();
			var splashThread = new Thread(new ThreadStart(ShowSplashScreen));
			splashThread.Start();

			var doWork = new AtualizadorWorker();
			doWork.ProgressChanged += (o, ex) =>
			{
				splashScreen.UpdateProgress(ex.Message);
			};
			doWork.AtualizadorWorkDone += (o, ex) =>
			{
				done = true;
				Close();
			};
			// Blocks the load handler until the whole update flow ends; the worker's events run on
			// this thread.
			doWork.DoAtualizadorWork();
		}

		/// <summary>
		/// Mostra a SplashScreen.
		/// </summary>
		private void ShowSplashScreen()
		{
			splashScreen.Show();

			// Spins on DoEvents with no wait until the worker's done handler sets the flag.
			while (!done)
			{
				Application.DoEvents();
			}

			splashScreen.Close();
			splashScreen.Dispose();
		}
	}
}
