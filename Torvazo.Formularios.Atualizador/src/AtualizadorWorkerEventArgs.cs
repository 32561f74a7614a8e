/*
 * Carries one progress text from AtualizadorWorker to its ProgressChanged subscribers; the message
 * is set once in the constructor and is read-only afterwards.
 */
namespace Torvazo.Formularios.Atualizador
{
	using System;

	/// <summary>
	/// Definição do evento AtualizadorWorkerEventArgs.
	/// </summary>
	public class AtualizadorWorkerEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AtualizadorWorkerEventArgs"/> class.
		/// </summary>
		/// <param name="message">String com o percentual.</param>
		public AtualizadorWorkerEventArgs(string message)
		{
			Message = message;
		}

		// <summary>
		// Propriedade Message.
		// </summary>
		public string Message
		{
			get; 
			private set;
		}
	}
}
