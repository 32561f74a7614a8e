/*
 * Holds the string fields of one issuer debt-level record for display, alongside its entity, and
 * exposes a derived Indice label. The first instance built loads two domain option details through
 * NivelEndividamentoEmissorGerenciador and caches them in static fields shared by every later
 * instance.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{

	public class NivelEndividamentoEmissorEspelho
	{

		#region Propriedades

		private string _exercicioSocial;
		private string _numeroIdentificacao;
		private string _montanteTotalDivida;
		private string _indiceEndividamento;
		private string _outrosIndicesEndividamento;
		private NivelEndividamentoEmissor _entidadeNivelEndividamentoEmissor;
		/// <summary>
		/// Shared by all instances and set only in the constructor, from the listed option whose
		/// CodigoOpcao is 1.
		/// </summary>
		private static DetalheDominio _dominioIndiceEndividamento;
		private static DetalheDominio _dominioOutroIndice;


		public NivelEndividamentoEmissor EntidadeNivelEndividamentoEmissor
		{
			get { return _entidadeNivelEndividamentoEmissor; }
			set { _entidadeNivelEndividamentoEmissor = value; }
		}

		public string ExercicioSocial
		{
			get { return _exercicioSocial; }
			set { _exercicioSocial = value; }
		}

		public string NumeroIdentificacao
		{
			get { return _numeroIdentificacao; }
			set { _numeroIdentificacao = value; }
		}

		public string MontanteTotalDivida
		{
			get { return _montanteTotalDivida; }
			set { _montanteTotalDivida = value; }
		}

		public string Indice
		{
			get
			{
				// Gives option 2's description when OutrosIndicesEndividamento has text, otherwise
				// option 1's. An option that was never loaded yields an empty string instead of
				// throwing.
				return String.IsNullOrEmpty(OutrosIndicesEndividamento) ?
					(_dominioIndiceEndividamento == null ? String.Empty : _dominioIndiceEndividamento.DescricaoOpcaoDominio)
					: (_dominioOutroIndice == null ? String.Empty : _dominioOutroIndice.DescricaoOpcaoDominio);
			}
		}

		public string IndiceEndividamento
		{
			get { return _indiceEndividamento; }
			set { _indiceEndividamento = value; }
		}

		public string OutrosIndicesEndividamento
		{
			get { return _outrosIndicesEndividamento; }
			set { _outrosIndicesEndividamento = value; }
		}

		#endregion

		public NivelEndividamentoEmissorEspelho(long numeroSequencialDocumento)
		{
			// The lookup runs again whenever either cached option is still null, so a list lacking
			// either code triggers a new load on every construction.
			if (_dominioIndiceEndividamento == null || _dominioOutroIndice == null)
			{
				var ger = new NivelEndividamentoEmissorGerenciador(numeroSequencialDocumento);
				var lista = ger.ListarTiposDeIndice();
				_dominioIndiceEndividamento = lista.Find(member => member.Dominio.CodigoOpcao == 1);
				_dominioOutroIndice = lista.Find(member => member.Dominio.CodigoOpcao == 2);
			}
		}
	}

}
