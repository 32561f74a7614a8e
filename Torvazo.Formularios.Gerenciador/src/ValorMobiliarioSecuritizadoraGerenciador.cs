using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
	/// <summary>
	/// The manager for the issued securities and their issues and series. Most calls go through a
	/// database scope because the business object looks up domain tables and stored rows.
	/// </summary>
	public class ValorMobiliarioSecuritizadoraGerenciador :GerenciadorBase
	{
		#region Atributos
		
		/// <summary>
		/// Row selection, issue and series values, and the changed flag are all held in this
		/// business object between calls.
		/// </summary>
		private ValorMobiliarioSecuritizadoraNegocios _valorMobiliarioSecuritizadoraNegocios;
		
		#endregion

		#region Construtores
		
		/// <summary>
		/// Construtor
		/// </summary>
		public ValorMobiliarioSecuritizadoraGerenciador()
		{
			using (new GerenciadorBD())
			{
				_valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();
			}
		}
		
		/// <summary>
		/// Construtor
		/// </summary>
		/// <param name="numeroSequencialDocumento"></param>
		public ValorMobiliarioSecuritizadoraGerenciador(long numeroSequencialDocumento)
		{
			using (new GerenciadorBD())
			{
				_valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios(numeroSequencialDocumento);
            }
		}

        /// <summary>
		/// Construtor.
		/// </summary>
		/// <param name="numeroSequencialDocumento"></param>
        /// <param name="listar"></param>
        public ValorMobiliarioSecuritizadoraGerenciador(long numeroSequencialDocumento, bool listar)
        {
            using (new GerenciadorBD())
            {
                // The listar flag is handed to the business object, which uses it to decide
                // whether rows are loaded while it is being built.
                _valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios(numeroSequencialDocumento, listar);
            }
        }

        /// <summary>
		/// Construtor com validações.
		/// </summary>
		/// <param name="numeroSequencialDocumento"></param>
        /// <param name="validacoes"></param>
        public ValorMobiliarioSecuritizadoraGerenciador(long numeroSequencialDocumento, List<Validacao> validacoes)
        {
            using (new GerenciadorBD())
            {
                // The validation list is passed through to the business object, which adds
                // messages to that list.
                _valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios(numeroSequencialDocumento, validacoes);
            }
        }

        /// <summary>
		/// Construtor com validações.
		/// </summary>
		/// <param name="numeroSequencialDocumento"></param>
		/// <param name="listar"></param>
        /// <param name="validacoes"></param>
        public ValorMobiliarioSecuritizadoraGerenciador(long numeroSequencialDocumento, bool listar, List<Validacao> validacoes)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios(numeroSequencialDocumento, listar, validacoes);
            }
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="documento">Documento.</param>
        public ValorMobiliarioSecuritizadoraGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                // This constructor uses the document itself and its type code, not just the
                // sequence number.
                _valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios(documento, documento.CodigoTipo);
            }
        }
		#endregion

        /// <summary>
        /// Retorna se houve alteracao
        /// </summary>
        public bool RetornarHouveAlteracao()
        {
            // This reports whether anything held in memory differs from what was loaded, so the
            // screen can ask the user to save.
            return _valorMobiliarioSecuritizadoraNegocios.RetornarHouveAlteracao();
        }

        /// <summary>
        /// Exporta o formulario para um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioSecuritizadoraNegocios.ExportarXml(caminhoArquivo);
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
                return _valorMobiliarioSecuritizadoraNegocios.ImportarXml(caminhoArquivo, parametros);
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
                return _valorMobiliarioSecuritizadoraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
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
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar os erros dos campos do formulário.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

		#region Métodos
		/// <summary>
		/// Atribuir Numero Sequencial Documento.
		/// </summary>
		/// <param name="numeroSequencialDocumento">número sequencial do documento.</param>
		public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
		{
			_valorMobiliarioSecuritizadoraNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
		}

		/// <summary>
		/// Atribuir Codigo Tipo Valor Mobiliario.
		/// </summary>
		/// <param name="valor">Valor.</param>
		public void AtribuirCodigoTipoValorMobiliario(int valor)
		{
			_valorMobiliarioSecuritizadoraNegocios.AtribuirCodigoTipoValorMobiliario(valor);
		}

		/// <summary>
		/// Listar Valor Mobiliario Securitizadora.
		/// </summary>
		/// <param name="numeroSequencialDocumento">número sequencial do documento.</param>
		/// <param name="ordemDecrescente">a order decrescente.</param>
		public List<ValorMobiliarioSecuritizadora> Listar(long numeroSequencialDocumento, bool ordemDecrescente)
		{
			using (new GerenciadorBD())
			{
					// The third argument is fixed at 0 for every listing from this manager, so
					// callers cannot change it.
					return _valorMobiliarioSecuritizadoraNegocios.Listar(numeroSequencialDocumento, ordemDecrescente, 0);
			}
		}

		/// <summary>
		/// Atribuir Indicador Instituicao Regime Fiduciario.
		/// </summary>
		/// <param name="valor">valor.</param>
		public void AtribuirIndicadorInstituicaoRegimeFiduciario(int valor)
		{
			// Even this setter opens a scope, because setting the trust regime indicator can
			// involve a database lookup.
			using (new GerenciadorBD())
			{
				_valorMobiliarioSecuritizadoraNegocios.AtribuirIndicadorInstituicaoRegimeFiduciario(valor);
			}
		}

		/// <summary>
		/// Retornar Descricao Valor Mobiliario Securitizadora.
		/// </summary>
		/// <param name="codigoOpcao">codigo da opção.</param>
		/// <param name="sigla">a sigla.</param>
		/// <returns>A string com a descrição do valor mobiliario</returns>
		public string RetornarDescricaoValorMobiliarioSecuritizadora(int codigoOpcao, bool sigla)
		{
			using (new GerenciadorBD())
			{
				// With sigla set to true the abbreviation is requested, and otherwise the full
				// description.
				return _valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(codigoOpcao, sigla);
			}
		}

		/// <summary>
		/// Retornar Descricao Valor Mobiliario Securitizadora.
		/// </summary>
		/// <param name="codigoOpcao">codigo da opção.</param>
		/// <return>A descrição do valor mobiliário</return> 
		public string RetornarDescricaoValorMobiliarioSecuritizadora(int codigoOpcao)
		{
			using (new GerenciadorBD())
			{
				// This overload always asks for the full description, never the abbreviation.
				return _valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(codigoOpcao, false);
			}
		}

		/// <summary>
		/// Retornar Descricao Regime Fiduciario.
		/// </summary>
		/// <param name="codigoOpcao">codigo da opção.</param>
		/// <param name="sigla">a sigla.</param>
		public string RetornarDescricaoRegimeFiduciario(int codigoOpcao, bool sigla)
		{
			using (new GerenciadorBD())
			{
				return _valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoRegimeFiduciario(codigoOpcao, sigla);
			}
		}

		/// <summary>
		/// Atribuir Linha Selecionada.
		/// </summary>
		/// <param name="valor">valor.</param>
		public void AtribuirLinhaSelecionada(int valor)
		{
			using (new GerenciadorBD())
			{
				// Selecting a row opens a scope, because the business object may load the stored
				// row for that index.
				_valorMobiliarioSecuritizadoraNegocios.AtribuirLinhaSelecionada(valor);
			}
		}

		/// <summary>
		/// Atribui valor da emissao.
		/// </summary>
		/// <param name="valor"></param>
		/// <param name="indice"></param>
		public void AtribuirEmissao(string valor, int indice)
		{
			// The index selects which issue entry is set. Nothing is persisted until one of the
			// save methods runs.
			_valorMobiliarioSecuritizadoraNegocios.AtribuirEmissao(valor, indice);
		}

		/// <summary>
		/// Atribuir Serie.
		/// </summary>
		/// <param name="valor">valor.</param>
		/// <param name="indice">indice.</param>
		public void AtribuirSerie(string valor, int indice)
		{
			_valorMobiliarioSecuritizadoraNegocios.AtribuirSerie(valor, indice);
		}

		/// <summary>
		/// Retornar Emissao.
		/// </summary>
		/// <param name="indice">indice.</param>
		public string RetornarEmissao(int indice)
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarEmissao(indice);
		}

		/// <summary>
		/// Retornar Pergunta Validacao Alteracao Emissao Serie.
		/// </summary>
		/// <param name="emissao">emissao.</param>
		/// <param name="serie">serie.</param>
		/// <param name="indice">indice.</param>
		public string RetornarPerguntaValidacaoAlteracaoEmissaoSerie(string emissao, string serie, int indice)
		{
			using (new GerenciadorBD())
			{
				// This builds the confirmation question shown when the issue or series at the
				// index is changed.
				return _valorMobiliarioSecuritizadoraNegocios.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(emissao, serie, indice);
			}
		}

		/// <summary>
		/// Retornar Serie.
		/// </summary>
		/// <param name="indice">indice.</param>
		public string RetornarSerie(int indice)
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarSerie(indice);
		}

		/// <summary>
		/// Validar Duplicidade Emissoes Serie.
		/// </summary>
		public string ValidarDuplicidadeEmissoesSerie()
		{
			using (new GerenciadorBD())
			{
				// The result is a message string produced by the business object, and callers use
				// it to report duplicate issue/series pairs.
				return _valorMobiliarioSecuritizadoraNegocios.ValidarDuplicidadeEmissoesSerie();
			}
		}

		/// <summary>
		/// Validar Duplicidade Valor Mobiliario Emissoes Serie.
		/// </summary>
		public string ValidarDuplicidadeValorMobiliarioEmissoesSerie()
		{
			using (new GerenciadorBD())
			{
				// This duplicate check also takes the security type into account, not just the
				// issue and series.
				return _valorMobiliarioSecuritizadoraNegocios.ValidarDuplicidadeValorMobiliarioEmissoesSerie();
			}
		}

		/// <summary>
		/// Retornar Codigo Tipo Valor Mobiliario.
		/// </summary>
		public int RetornarCodigoTipoValorMobiliario()
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarCodigoTipoValorMobiliario();
		}

		/// <summary>
		/// Retornar Entidade Preenchida.
		/// </summary>
		/// <returns>Valor Mobiliário Securitizadora</returns>
		public ValorMobiliarioSecuritizadora RetornarEntidadePreenchida()
		{
				// No scope is opened here, so the entity is built only from in-memory state.
				return _valorMobiliarioSecuritizadoraNegocios.RetornarEntidadePreenchida();
		}

        /// <summary>
        /// Retorna entidade espelho preenchida.
        /// </summary>
        public EntidadeEspelhoValorMobiliarioSecuritizadora RetornarEntidadeEspelhoPreenchida()
        {
                return _valorMobiliarioSecuritizadoraNegocios.RetornarEntidadeEspelhoPreenchida();
        }

        /// <summary>
        /// Retorna a expressão de identificação dos dados da Série/Emissão/Assembleia.
        /// </summary>
        public string MontarTextoSerieEmissao(ValorMobiliarioSecuritizadora entidade)
        {
            using (new GerenciadorBD())
            {
                // This builds the identification text for a series/issue/assembly from the given
                // entity, and may read domain descriptions from the database.
                return _valorMobiliarioSecuritizadoraNegocios.MontarTextoSerieEmissao(entidade);
            }
        }

		/// <summary>
		/// Retornar entidade lista espelho.
		/// </summary>
		/// <returns></returns>
		public List<EntidadeEspelhoValorMobiliarioSecuritizadora> RetornarEntidadeListaEspelhoPreenchida()
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarEntidadeListaEspelhoPreenchida();
		}

		/// <summary>
		/// Retornar indicadorInstituicaoRegimeFiduciario.
		/// </summary>
		public int RetornarindicadorInstituicaoRegimeFiduciario()
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarindicadorInstituicaoRegimeFiduciario();
		}

		/// <summary>
		/// Retornar numero sequencial documento.
		/// </summary>
		/// <returns></returns>
		public long RetornarNumeroSequencialDocumento()
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarNumeroSequencialDocumento();
		}

		/// <summary>
		/// Retornar Numero Identificacao Valor Mobiliario.
		/// </summary>
		/// <returns></returns>
		public int RetornarNumeroIdentificacaoValorMobiliario()
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarNumeroIdentificacaoValorMobiliario();
		}

		/// <summary>
		/// Retornar linha selecionada.
		/// </summary>
		/// <returns></returns>
		public int RetornarLinhaSelecionada()
		{
			return _valorMobiliarioSecuritizadoraNegocios.RetornarLinhaSelecionada();
		}

		/// <summary>
		/// Salva o item, sem confirmar transação no banco.
		/// </summary>
		public void SalvarItemValorMobiliarioSecuritizadora()
		{
			using (new GerenciadorBD())
			{
				// The item is written within a plain scope without a commit. Persistence depends
				// on a later transactional Salvar.
				_valorMobiliarioSecuritizadoraNegocios.SalvarItemValorMobiliarioSecuritizadora();
			}
		}
		
		/// <summary>
		/// Remove o item selecionado.
		/// </summary>
		public void RemoverItemValorMobiliarioSecuritizadora()
		{
			using (new GerenciadorBD())
			{
				// Removal goes through a plain scope with no commit, like saving an item.
				_valorMobiliarioSecuritizadoraNegocios.RemoverItemValorMobiliarioSecuritizadora();
			}
		}
		
		/// <summary>
		/// Salva e confirma transação no banco.
		/// </summary>
		public void Salvar()
		{
			using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
			{ 
				// The commit has to follow Salvar inside the using block. If Salvar throws, the
				// scope is disposed without a commit.
				_valorMobiliarioSecuritizadoraNegocios.Salvar();				
			 	gerenciadorBD.CommitTransaction();
			}
		}
		
		/// <summary>
		/// Salva Emissoes e Series importadas de outro formulario.
		/// </summary>
		public void Salvar(List<ArquivoImportacaoSecuritizadora> listaArquivoImportacao)
		{
			using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
			{ 
				// Saves the imported issues and series in a single transaction, so a failure
				// partway through commits none of them.
				_valorMobiliarioSecuritizadoraNegocios.Salvar(listaArquivoImportacao);				
				gerenciadorBD.CommitTransaction();
			}
		}
		
        /// <summary>
        /// Adiciona Valor Mobiliario importados de arquivo de importação de Segmento compatível com o atual
        /// </summary>
		public string AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora(List<ArquivoImportacaoSecuritizadora> listaValorMobiliario)
		{
			using (new GerenciadorBD())
			{
				// This returns a string from the business object that describes the result of
				// adding the imported securities.
				return _valorMobiliarioSecuritizadoraNegocios.AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora(listaValorMobiliario);
			}
		}
		
		/// <summary>
		/// Monta listagem de ValorMobiliarioSecuritizadora para a lista de ValoresMobiliarios importados do FSE.
		/// </summary>
		public List<ArquivoImportacaoSecuritizadora> CarregarValoresMobiliariosArquivoImportacaoSecuritizadora(List<ArquivoImportacaoSecuritizadora> _listaArquivoImportacaoSecuritizadora, IList<EntidadeEspelhoValorMobiliarioSecuritizadora> _listaValoresMobiliariosFSE)
		{
			// This matches the import list against the mirror list. It opens no scope, so both
			// lists must already be loaded.
			return _valorMobiliarioSecuritizadoraNegocios.CarregarValoresMobiliariosArquivoImportacaoSecuritizadora(_listaArquivoImportacaoSecuritizadora, _listaValoresMobiliariosFSE);
		}
		
		/// <summary>
		/// Selecionar Valor Mobiliario Securitizadora.
		/// </summary>
		/// <param name="numeroSequencialDocumento">NumeroSequencialDocumento.</param>
		/// <param name="numeroIdentificacaoValorMobiliario">NumeroIdentificacaoValorMobiliario.</param>
		public ValorMobiliarioSecuritizadora Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
		{
			using (new GerenciadorBD())
			{
				return _valorMobiliarioSecuritizadoraNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
			}
		}

        /// <summary>
        /// Selecionar Emissao Valor Mobiliario.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">NumeroIdentificacaoValorMobiliario.</param>
        /// <param name="numeroIdentificacaoEmissao">NumeroIdentificacaoEmissao.</param>
		public EmissaoValorMobiliario SelecionarEmissao(int numeroIdentificacaoValorMobiliario , int numeroIdentificacaoEmissao)
		{
			using (new GerenciadorBD())
			{
				// An issue is identified by the security number together with the issue number
				// within it.
				return _valorMobiliarioSecuritizadoraNegocios.SelecionarEmissao(numeroIdentificacaoValorMobiliario,numeroIdentificacaoEmissao);
			}
        }

        /// <summary>
        /// Selecionar Serie Emissao Valor Mobiliario.
        /// </summary>
        /// <param name="numeroIdentificacaoEmissao">NumeroIdentificacaoEmissao.</param>
        /// <param name="numeroIdentificacaoSerie">NumeroIdentificacaoSerie.</param>
        public SerieEmissaoValorMobiliario SelecionarSerie(int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            using (new GerenciadorBD())
            {
                // A series is identified by the issue number together with the series number
                // within it.
                return _valorMobiliarioSecuritizadoraNegocios.SelecionarSerie(numeroIdentificacaoEmissao, numeroIdentificacaoSerie);
            }
        }

        /// <summary>
        /// Reaproveitar Valor Mobiliario Securitizadora.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número Sequencial Documento Novo.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número Sequencial Documento Antigo.</param>
        /// <param name="novaVersao">Nova Versão.</param>
		public void ReaproveitarValorMobiliarioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
		{
			using (new GerenciadorBD())
			{
				// This overload copies data from the old document to the new one without
				// committing. The one-argument overload below does commit.
				_valorMobiliarioSecuritizadoraNegocios.ReaproveitarValorMobiliarioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
			}
		}
		
        /// <summary>
        /// Reaproveitar Valor Mobiliario Securitizadora.
        /// </summary>
        /// <param name="numeroSequencialDocumentoAntigo">Número Sequencial Documento Antigo.</param>
        public void ReaproveitarValorMobiliarioSecuritizadora(long numeroSequencialDocumentoAntigo)
        {
            // This overload runs the reuse in its own transaction and commits only if the copy
            // finishes without an exception.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _valorMobiliarioSecuritizadoraNegocios.ReaproveitarValorMobiliarioSecuritizadora(numeroSequencialDocumentoAntigo);
                gerenciadorBD.CommitTransaction();
            }
        }
		#endregion
	}
}
