using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
	/// <summary>
	/// Classe do Gerenciador para o Período de Formulário do Securitizador (SEC).
	/// </summary>
	public class PeriodoFormularioSecuritizadoraGerenciador : GerenciadorBase
	{
		#region Atributos

		/// <summary>
		/// The manager for the form's reporting periods. It holds one business object for the
		/// document, and all period state lives in that object.
		/// </summary>
		private PeriodoSecuritizadoraNegocios _periodoSecuritizadoraNegocios;

		#endregion

		#region Métodos Construtores

        /// <summary>
        /// Construtor.
        /// </summary>
		public PeriodoFormularioSecuritizadoraGerenciador()
		{
			// This constructor opens no scope and loads nothing, so the document number and
			// periods must be set before saving.
			_periodoSecuritizadoraNegocios = new PeriodoSecuritizadoraNegocios();
		}

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial Documento.</param>
		public PeriodoFormularioSecuritizadoraGerenciador(long numeroSequencialDocumento)
		{
			using (new GerenciadorBD())
			{
				// The periods of the given document are loaded while this scope is open.
				_periodoSecuritizadoraNegocios = new PeriodoSecuritizadoraNegocios(numeroSequencialDocumento);
			}
		}

		#endregion

		#region Métodos

        /// <summary>
        /// Listar.
        /// </summary>
		public List<PeriodoSecuritizadora> Listar()
		{
			using (new GerenciadorBD())
			{
				// Listing reads from the database, so it needs a scope.
				// RetornarNumeroSequencialDocumento returns the in-memory list instead.
				return _periodoSecuritizadoraNegocios.Listar();
			}
		}

		#endregion

		#region Implementação de membros abstratos

        /// <summary>
        /// Exporta o formulario para um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
		public override void ExportarXml(string caminhoArquivo)
		{
			using (new GerenciadorBD())
			{
				_periodoSecuritizadoraNegocios.ExportarXml(caminhoArquivo);
			}
		}

        /// <summary>
        /// Importa o formulario a partir de um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        /// <param name="parametros">Parâmetros.</param>
		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
		{
			using (new GerenciadorBD())
			{
				return _periodoSecuritizadoraNegocios.ImportarXml(caminhoArquivo, parametros);
			}
		}

        /// <summary>
        /// Importa o quadro a partir de um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento.</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _periodoSecuritizadoraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar Xml Quadro ITR DFP.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho Arquivo.</param>
        /// <param name="FormularioAbrir">Formulario Abrir.</param>
        /// <param name="numeroSequencialDocto">Número sequencial Documento.</param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Period import covers only whole-form and board XML. This override always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar os erros dos campos do formulário.
        /// </summary>
		public override IList<Validador> VerificarErros()
		{
			// Period validation is not exposed here, and a call to this method always throws.
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

        /// <summary>
        /// Atribui lista de Periodos da Securitizadora.
        /// </summary>
        /// <param name="periodos">Lista de Periodos da Securitizadora.</param>
		public void AtribuirPeriodos(List<PeriodoSecuritizadora> periodos)
		{
			// This replaces the in-memory period list. Nothing is persisted until Salvar is
			// called.
			_periodoSecuritizadoraNegocios.AtribuirPeriodos(periodos);
		}

        /// <summary>
        /// Atribuir Numero Sequencial Documento.
        /// </summary>
        /// <param name="value">Número Sequencial Documento.</param>
        public void AtribuirNumeroSequencialDocumento(long value)
		{
			_periodoSecuritizadoraNegocios.AtribuirNumeroSequencialDocumento(value);
		}

        /// <summary>
        /// Atribuir Data Inicio Exercicio Informacao.
        /// </summary>
        /// <param name="data">Data.</param>
		public void AtribuirDataInicioExercicioInformacao(string data)
		{
			// Dates are passed in as strings and converted by the business object. The Retornar
			// methods hand them back as DateTime.
			_periodoSecuritizadoraNegocios.AtribuirDataInicioExercicioInformacao(data);
		}

        /// <summary>
        /// Atribuir Data Termino Exercicio Informacao.
        /// </summary>
        /// <param name="data">Data.</param>
		public void AtribuirDataTerminoExercicioInformacao(string data)
		{
			_periodoSecuritizadoraNegocios.AtribuirDataTerminoExercicioInformacao(data);
		}

        /// <summary>
        /// Atribuir Data Inicio Trimestre Informacao.
        /// </summary>
        /// <param name="data">Data.</param>
		public void AtribuirDataInicioTrimestreInformacao(string data)
		{
			_periodoSecuritizadoraNegocios.AtribuirDataInicioTrimestreInformacao(data);
		}

        /// <summary>
        /// Atribuir Data Termino Trimestre Informacao.
        /// </summary>
        /// <param name="data">Data.</param>
		public void AtribuirDataTerminoTrimestreInformacao(string data)
		{
			_periodoSecuritizadoraNegocios.AtribuirDataTerminoTrimestreInformacao(data);
		}

        /// <summary>
        /// Atribuir Data Inicio Acumulado Informacao.
        /// </summary>
        /// <param name="data">Data.</param>
		public void AtribuirDataInicioAcumuladoInformacao(string data)
		{
			_periodoSecuritizadoraNegocios.AtribuirDataInicioAcumuladoInformacao(data);
		}
		
        /// <summary>
        /// Atribuir Data Termino Acumulado Informacao.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="codigoTipoPeriodoFormulario">Código Tipo Periodo Formulario.</param>
		public void AtribuirDataTerminoAcumuladoInformacao(string data, int codigoTipoPeriodoFormulario)
		{
			// Only the end date of the accumulated period takes the form's period type code. The
			// business object uses the code when it sets that date.
			_periodoSecuritizadoraNegocios.AtribuirDataTerminoAcumuladoInformacao(data, codigoTipoPeriodoFormulario);
		}

        /// <summary>
        /// Retornar Data Inicio Exercicio Informacao.
        /// </summary>
        /// <returns></returns>
		public DateTime RetornarDataInicioExercicioInformacao()
		{
			return _periodoSecuritizadoraNegocios.RetornarDataInicioExercicioInformacao();
		}

        /// <summary>
        /// Retornar Data Termino Exercicio Informacao.
        /// </summary>
        /// <returns></returns>
		public DateTime RetornarDataTerminoExercicioInformacao()
		{
			return _periodoSecuritizadoraNegocios.RetornarDataTerminoExercicioInformacao();
		}

        /// <summary>
        /// Retornar Data Inicio Trimestre Informacao.
        /// </summary>
        /// <returns></returns>
		public DateTime RetornarDataInicioTrimestreInformacao()
		{
			return _periodoSecuritizadoraNegocios.RetornarDataInicioTrimestreInformacao();
		}

        /// <summary>
        /// Retornar Data Termino Trimestre Informacao.
        /// </summary>
        /// <returns></returns>
		public DateTime RetornarDataTerminoTrimestreInformacao()
		{
			return _periodoSecuritizadoraNegocios.RetornarDataTerminoTrimestreInformacao();
		}

        /// <summary>
        /// Retornar Data Inicio Acumulado Informacao.
        /// </summary>
        /// <returns></returns>
		public DateTime RetornarDataInicioAcumuladoInformacao()
		{
			return _periodoSecuritizadoraNegocios.RetornarDataInicioAcumuladoInformacao();
		}

        /// <summary>
        /// Retornar Data Termino Acumulado Informacao.
        /// </summary>
        /// <returns></returns>
		public DateTime RetornarDataTerminoAcumuladoInformacao()
		{
			return _periodoSecuritizadoraNegocios.RetornarDataTerminoAcumuladoInformacao();
        }

        /// <summary>
        /// Retornar a lista de períodos.
        /// </summary>
        /// <returns></returns>
		public List<PeriodoSecuritizadora> RetornarNumeroSequencialDocumento()
		{
			// Despite its name, this method returns the in-memory list of periods, not a document
			// number. It opens no scope, so nothing is reloaded from the database.
			return _periodoSecuritizadoraNegocios.RetornarPeriodos();
		}

        /// <summary>
        /// Salvar.
        /// </summary>
		public void Salvar()
		{
			// This is a transactional scope. The period changes persist only when
			// CommitTransaction runs after Salvar returns without an exception.
			using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
			{
				_periodoSecuritizadoraNegocios.Salvar();
				gerenciadorBD.CommitTransaction();
			}
		}

        /// <summary>
        /// Selecionar Periodo Securitizadora.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial Documento.</param>
        /// <param name="numeroIndentificacaoPeriodo">Número Indentificação Periodo.</param>
        /// <returns></returns>
		public PeriodoSecuritizadora Selecionar(long numeroSequencialDocumento, int numeroIndentificacaoPeriodo)
		{
			using (new GerenciadorBD())
			{
				// A period is identified by the document number together with the period number
				// within that document.
				return _periodoSecuritizadoraNegocios.Selecionar(numeroSequencialDocumento, numeroIndentificacaoPeriodo);
			}
		}

        /// <summary>
        /// Reaproveitar Periodo Securitizadora.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número Sequencial Documento Novo.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número Sequencial Documento Antigo.</param>
        /// <param name="novaVersao">Nova Versão.</param>
		public void ReaproveitarPeriodoSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
		{
			using (new GerenciadorBD())
			{
				// This copies the periods of the old document into the new one. Here it runs
				// without a transaction commit.
				_periodoSecuritizadoraNegocios.ReaproveitarPeriodoSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
			}
		}
	}
}
