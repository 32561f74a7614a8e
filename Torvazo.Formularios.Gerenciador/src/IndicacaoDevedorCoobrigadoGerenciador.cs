namespace Torvazo.Formularios.Gerenciador {

	using Torvazo.Formularios.Entidades;
	using Torvazo.Formularios.Negocios;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Classe de Gerenciamento de Negócios do Indicação dos Devedores Coobrigados 
	/// </summary>
	public class IndicacaoDevedorCoobrigadoGerenciador : GerenciadorBase {
		#region Atributos
		/// <summary>
		/// Negócio do Gerenciador
		/// </summary>
		private IndicacaoDevedorCoobrigadoNegocios _indicacaoDevedorCoobrigadoNegocios;
		#endregion

		#region Construtores
		/// <summary>
		/// Construtor do Gerenciador de Indicação dos Devedores Coobrigados.
		/// </summary>
		public IndicacaoDevedorCoobrigadoGerenciador() {
			// This constructor opens no database scope, so no debtors are loaded.
			_indicacaoDevedorCoobrigadoNegocios = new IndicacaoDevedorCoobrigadoNegocios();
		}

		/// <summary>
		/// Sobrecarga do Construtor do Gerenciador de Indicação de Devedores Coobrigados.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número do Documento</param>
		/// <param name="numeroIdentificacaoValorMobiliario">Número de Identificação do Valor Mobiliário</param>
		public IndicacaoDevedorCoobrigadoGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario) {
			using (new GerenciadorBD()) {
				// The business constructor gets the document and security numbers inside a scope.
				// The scope closes when construction ends.
				_indicacaoDevedorCoobrigadoNegocios = new IndicacaoDevedorCoobrigadoNegocios(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
			}  
		}
		#endregion

		#region Métodos

		#region Métodos Padrões - ExportarXml / ImportarXml / VerificarErros

		/// <summary>
		/// Método de exportar os dados para um arquivo Xml.
		/// </summary>
		/// <param name="caminhoArquivo">Caminho do arquivo XML</param>
		public override void ExportarXml(string caminhoArquivo) {
			using (new GerenciadorBD()) {
				// Export runs inside a short database scope that is disposed after the call.
				_indicacaoDevedorCoobrigadoNegocios.ExportarXml(caminhoArquivo);
			}
		}

		/// <summary>
		/// Método de importar os dados de um arquivo XML.
		/// </summary>
		/// <param name="caminhoArquivo">Caminho do arquivo XML</param>
		/// <param name="parametros">Parametros</param>
		public override object ImportarXml(string caminhoArquivo, params object[] parametros) {
			using (new GerenciadorBD()) {
				// The import result is returned from inside the using block, so the scope closes
				// after the import finishes.
				return _indicacaoDevedorCoobrigadoNegocios.ImportarXml(caminhoArquivo, parametros);
			}
		}

		/// <summary>
		/// Método de Importar os dados de um arquivo XML quadro
		/// </summary>
		/// <param name="caminhoArquivo">Caminho do arquivo XML</param>
		/// <param name="numeroSequencialDocto">Número de sequencial do documento</param>
		/// <returns>Retorna se houve ou não importação</returns>
		public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto) {
			using (new GerenciadorBD()) {
				// Imports this section for the given document number inside its own scope.
				return _indicacaoDevedorCoobrigadoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
			}
		}

		public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto) {
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Verifica os erros que podem ocorrer na tela
		/// </summary>
		/// <returns>Retorna Lista de Erros</returns>
		public override IList<Validador> VerificarErros() {
			using (new GerenciadorBD()) {
				// Validation runs inside a database scope so the business rules can read from the
				// database.
				return _indicacaoDevedorCoobrigadoNegocios.VerificarErros();
			}
		}
		#endregion

        public void AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(int valor) {
            // Sets the security number for the whole section on the business object. No index is
            // used.
            _indicacaoDevedorCoobrigadoNegocios.AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(valor);
        }

        public int RetornarNumeroIdentificacaoValorMobiliarioSecuritizadora(int indice) {
            // Forwards the index to the business getter, which returns the security number for
            // that indexed entry.
            return _indicacaoDevedorCoobrigadoNegocios.RetornarNumeroIdentificacaoValorMobiliario(indice);
        }

		public bool HouveAlteracao {
			get { return _indicacaoDevedorCoobrigadoNegocios.HouveAlteracao; }
		}

		public void Salvar() {
			// The scope opened with true holds a transaction for saving all the debtors together.
			using (GerenciadorBD gerenciadorBDTransacao = new GerenciadorBD(true)) {
				_indicacaoDevedorCoobrigadoNegocios.Salvar();
				// The commit is reached only if Salvar does not throw.
				gerenciadorBDTransacao.CommitTransaction();
			}
		}
        

		#region Métodos para Atribuir Campos

		public void AtribuirNumeroIdentificacaoValorMobiliario(int numeroIdentificacaoValorMobiliario) {
			// Forwards to the same business setter as
			// AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora, so both methods have the
			// same effect.
			_indicacaoDevedorCoobrigadoNegocios.AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(numeroIdentificacaoValorMobiliario);
		}

		public void AtribuirNomeDevedorCoobrigado(string nomeDevedorCoobrigado, int indice) {
			// The index chooses which debtor entry receives the name. The valid range is set by
			// the business layer.
			_indicacaoDevedorCoobrigadoNegocios.AtribuirNomeDevedorCoobrigado(nomeDevedorCoobrigado, indice);
		}

		public void AtribuirValorDividaDevedorCoobrigado(string valorDividaDevedorCoobrigado, int indice) {
			// The debt value comes in as text for the given index.
			// RetornarValorDividaDevedorCoobrigado returns it as a decimal.
			_indicacaoDevedorCoobrigadoNegocios.AtribuirValorDividaDevedorCoobrigado(valorDividaDevedorCoobrigado, indice);
		}
		#endregion

		#region Métodos para Retornar Campos

		/// <summary>
		/// Every getter in this class takes the index of the debtor entry to read.
		/// </summary>
		public int RetornarNumeroIdentificacaoIndicacaoDevedor(int indice) {
			return _indicacaoDevedorCoobrigadoNegocios.RetornarNumeroIdentificacaoIndicacaoDevedor(indice);
		}

		public int RetornarNumeroIdentificacaoValorMobiliario(int indice) {
			return _indicacaoDevedorCoobrigadoNegocios.RetornarNumeroIdentificacaoValorMobiliario(indice);
		}

		public string RetornarNomeDevedorCoobrigado(int indice) {
			return _indicacaoDevedorCoobrigadoNegocios.RetornarNomeDevedorCoobrigado(indice); 
		}

		public decimal RetornarValorDividaDevedorCoobrigado(int indice) {
			return _indicacaoDevedorCoobrigadoNegocios.RetornarValorDividaDevedorCoobrigado(indice);
		}

		/// <summary>
		/// Retorna o objeto preenchido após validações de tela
		/// </summary>
		/// <returns>Entidade preenchida a partir da tela</returns>
		public IndicacaoDevedorCoobrigado RetornarEntidadePreenchida(int indice) {
			using (new GerenciadorBD()) {
				// Builds the entity for the debtor at the given index inside a database scope.
				return _indicacaoDevedorCoobrigadoNegocios.RetornarEntidadePreenchida(indice);
			}
		}
		#endregion
		
		#region INTERFACE
		#region Métodos de Salvar
		public void ReaproveitarIndicacaoDevedorCoobrigado(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao) {

		}
		#endregion
		#endregion
		#endregion
	}
}
