using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
	/// <summary>
	/// Classe do Gerenciador para o Formulário do Securitizador (SEC).
	/// </summary>
	public class FormularioSecuritizadoraGerenciador : GerenciadorBase
	{
		#region Atributos

		/// <summary>
		/// Every public call is forwarded to this business object, and this class adds only the
		/// database scope around the forwarded call.
		/// </summary>
		private FormularioSecuritizadoraNegocios _formularioSecuritizadoraNegocios;

		#endregion

		#region Métodos Construtores

		/// <summary>
		/// Construtor sem parâmetro.
		/// </summary>
		public FormularioSecuritizadoraGerenciador()
		{
			_formularioSecuritizadoraNegocios = new FormularioSecuritizadoraNegocios();
		}

		/// <summary>
		/// Construtor com parâmetro.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
		public FormularioSecuritizadoraGerenciador(long numeroSequencialDocumento)
		{
			// The business object reads the stored document while it is being built, so it is
			// created inside a scope. The parameterless constructor opens no scope and loads
			// nothing here.
			using (new GerenciadorBD())
			{
				_formularioSecuritizadoraNegocios = new FormularioSecuritizadoraNegocios(numeroSequencialDocumento);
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
			// Export reads from the database, so a scope stays open until the file has been
			// written.
			using (new GerenciadorBD())
			{
				_formularioSecuritizadoraNegocios.ExportarXml(caminhoArquivo);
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
				// The return happens inside the using block, so the scope is disposed only after
				// the import result has been produced.
				return _formularioSecuritizadoraNegocios.ImportarXml(caminhoArquivo, parametros);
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
                return _formularioSecuritizadoraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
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
            // This form has no ITR/DFP board import. Any caller that reaches this override gets an
            // exception.
            throw new Exception("The method or operation is not implemented.");
        }

		/// <summary>
		/// Verificar os erros dos campos do formulário.
		/// </summary>
		public override IList<Validador> VerificarErros()
		{
			// Error checking for this form is not done through this manager, and a call to this
			// method always throws.
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Setters and getters that only touch in-memory state open no scope.
		/// </summary>
		public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
		{
			_formularioSecuritizadoraNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
		}

		public void AtribuirCodigoTipoPeriodoFormulario(int codigoTipoPeriodoFormulario)
		{
			_formularioSecuritizadoraNegocios.AtribuirCodigoTipoPeriodoFormulario(codigoTipoPeriodoFormulario);
		}

		public long RetornarNumeroSequencialDocumento()
		{
			return _formularioSecuritizadoraNegocios.RetornarNumeroSequencialDocumento();
		}

		public int RetornarCodigoTipoPeriodoFormulario()
		{
			return _formularioSecuritizadoraNegocios.RetornarCodigoTipoPeriodoFormulario();
		}

		/// <summary>
		/// Passing true to GerenciadorBD gives a transactional scope. The save persists only if
		/// CommitTransaction is reached. If Salvar throws, the scope is disposed without a commit.
		/// </summary>
		public void Salvar()
		{
			using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
			{
				_formularioSecuritizadoraNegocios.Salvar();
				// The commit must stay last inside the using block. Moving it after the block, or
				// before Salvar, would leave the save uncommitted or commit nothing.
				gerenciadorBD.CommitTransaction();
			}
		}

        /// <summary>
        /// Lista Regime Fiduciario.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarRegimeFiduciario()
        {
            // Domain lists are read from the database, so each lookup opens its own short scope.
            using (new GerenciadorBD())
            {
                return _formularioSecuritizadoraNegocios.ListarRegimeFiduciario();
            }
        }

        /// <summary>
        /// Lista Tipo Periodo Securitizadora.
        /// </summary>
        /// <returns></returns>
		public IList<DetalheDominio> ListarTipoPeriodoSecuritizadora()
		{
			using (new GerenciadorBD())
			{
				return _formularioSecuritizadoraNegocios.ListarTipoPeriodoSecuritizadora();
			}
		}

        /// <summary>
        /// Listar Valor Mobiliario Securitizadora.
        /// </summary>
        /// <returns></returns>
		public IList<DetalheDominio> ListarValorMobiliarioSecuritizadora()
		{
			using (new GerenciadorBD())
			{
				return _formularioSecuritizadoraNegocios.ListarValorMobiliarioSecuritizadora();
			}
		}

        /// <summary>
        /// Retornar Tipo Empresa.
        /// </summary>
        /// <returns></returns>
		public int RetornarTipoEmpresa()
		{
			// No scope is opened here, so the value must already be held in memory by the business
			// object.
			return _formularioSecuritizadoraNegocios.RetornarTipoEmpresa();
		}

        /// <summary>
        /// Retorna entidade preenchida.
        /// </summary>
		public FormularioSecuritizadora RetornarEntidadePreenchida()
		{
			using (new GerenciadorBD())
			{
				return _formularioSecuritizadoraNegocios.RetornarEntidadePreenchida();
			}
		}

        /// <summary>
        /// Reaproveitar Formulario Securitizadora.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número Sequencial Documento Novo.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número Sequencial Documento Antigo.</param>
        /// <param name="novaVersao">Nova Versão.</param>
		public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
		{
			using (new GerenciadorBD())
			{
				// This runs in a plain scope with no CommitTransaction call. Whatever it writes
				// depends on how the plain scope handles persistence.
				_formularioSecuritizadoraNegocios.ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
			}
		}

        /// <summary>
        /// Selecionar Siglas.
        /// </summary>
        /// <param name="codigoTabelaDominio">Código Tabela Dominio.</param>
        /// <param name="codigoOpcaoDominio">Código Opção Dominio.</param>
        /// <returns></returns>
		public DetalheDominio SelecionarSiglas(TipoDominio codigoTabelaDominio, int codigoOpcaoDominio)
		{
			// The lookup is by domain table plus option code, and it returns a single
			// DetalheDominio.
			using (new GerenciadorBD())
			{
				return _formularioSecuritizadoraNegocios.SelecionarSiglas(codigoTabelaDominio, codigoOpcaoDominio);
			}
		}

		#endregion
	}
}
