using System;
using System.Collections.Generic;
using System.IO;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
	#region Processo Judicial
	/// <summary>
	/// Holds one disclosure form's lawsuit list while it is edited on screen: the grid list, the
	/// record being typed, and the records removed from the grid. Nothing reaches the database
	/// until Salvar() runs, which deletes the removed records first and then inserts or updates the
	/// rest according to each record's TipoAcaoRealizada.
	/// </summary>
	[Serializable]
	public class ProcessoJudicialNegocios : NegociosBase
	{
		#region Atributos

		//Processo judicial recuperado do banco ou pelo arquivo
		private IList<ProcessoJudicial> _processosJudiciais;

		//Processo judicial preenchido na tela
		private ProcessoJudicial _processoJudicial;

		//Processo Judicial Selecionado
		private ProcessoJudicial _processoJudicialSelect;

		//Processo judicial que deve ser excluido da base de dados
		private IList<ProcessoJudicial> _processosJudiciaisExclusao;

		//Número Sequencial da Documento
		private long _numeroSequencialDocumento;

		//Número de identificação do procedimento judicial.
		private int _numeroIdentificacaoProcedimentoJudicial;

		//Indice selecionado no Grid
		private int _indexSelecionado = -1;

		//Versão do Domínio a ser utilizado em todo o aplicativo, sendo carregado quando a tela é iniciada
		private short _versaoDominioAtual;

		//Alteração em algum item do processo
		private bool _houveAlteracao = false;

		//Flag indicando se alteração no carregamento inicial
		private bool _carregamentoInicial = false;

		//Flag indicando se há informação digitada e não foi inclusa na lista
		private bool _alterarAntesFechar = false;

		//primeiro acesso durante a escrita
		private bool _primeiroAcesso = false;

		#endregion

		#region Constantes

		//Assinatura do processo judicial
		private const string ASSINATURA_PROCESSO_JUDICIAL = "58FF0736-475F-4fed-B841-B06DD1C0A224";

		//Assinatura do documento
		private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

		//Nome do arquivo xml do Processo Judicial
		private const string NOME_ARQUIVO_XML = "ProcessoJudicial.xml";

		#endregion

		#region Propriedades

		/// <summary>
		/// Indica se a classe está sendo chamada no carregamento inicial da tela.
		/// </summary>
		public bool CarregamentoInicial
		{
			get { return _carregamentoInicial; }
			set { _carregamentoInicial = value; }
		}

		/// <summary>
		/// Indica se houve alteração em algum item do processo.
		/// </summary>
		public bool HouveAlteracao
		{
			get { return _houveAlteracao; }
			set { _houveAlteracao = value; }
		}

		/// <summary>
		/// Indica se há informação digitada e não inclusa na lista.
		/// </summary>
		public bool AlterarAntesFechar
		{
			get { return _alterarAntesFechar; }
			set { _alterarAntesFechar = value; }
		}

		#endregion

		#region Métodos Construtores

        /// <summary>
        /// Método reponsável por trazer todos os registros de um número sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento</param>
        public ProcessoJudicialNegocios(long numeroSequencialDocumento)
        {
            var dominioNegocios = new DominioNegocios();
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios
                .RetornarDominioAtual(numeroSequencialDocumento, (int) TipoDominio.ChancePerda)
                .NumeroVersaoDominio);
            _numeroSequencialDocumento = numeroSequencialDocumento;

            _processoJudicial = new ProcessoJudicial();
            _processosJudiciais = new List<ProcessoJudicial>();
           
            _processosJudiciais = Listar(numeroSequencialDocumento);
        }

		/// <summary>
		/// Inicializa os atributos do construtor
		/// </summary>
		public ProcessoJudicialNegocios()
		{
			_processoJudicial = new ProcessoJudicial();
			_processosJudiciais = new List<ProcessoJudicial>();
		}

        /// <summary>
        /// Método reponsável por trazer o registro de um número sequencial do documento e o IdentificacaoProcedimentoJudicial
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento</param>
        /// <param name="numeroIdentificacaoProcedimentoJudicial">Identificador de Procedimento Judicial</param>
		public ProcessoJudicialNegocios(long numeroSequencialDocumento, int numeroIdentificacaoProcedimentoJudicial)
		{
            var dominioNegocios = new DominioNegocios();
			_versaoDominioAtual = Convert.ToInt16(dominioNegocios .RetornarDominioAtual(numeroSequencialDocumento, (int)TipoDominio.ChancePerda) .NumeroVersaoDominio);
			_numeroSequencialDocumento = numeroSequencialDocumento;
			_numeroIdentificacaoProcedimentoJudicial = numeroIdentificacaoProcedimentoJudicial;
			_processoJudicial = Selecionar(numeroSequencialDocumento, numeroIdentificacaoProcedimentoJudicial);
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Método que grava as alterações de processo judicial feitas no grid, na base de dados.
		/// </summary>		
		public void Salvar()
		{
			try
			{
				// AlterarAntesFechar is set by every Atribuir* call and cleared only by
				// AtribuirEntidadeLista, so true here means fields were typed that never reached
				// the grid list.
				if (AlterarAntesFechar) //Caso alguem tenha preenchido campos na tela mas modificou de quadro ou salvou
				{
					// The record is added when at least one field is filled, or when only
					// ValorProvisionado is nonzero. ValorProvisionado is left out of the all-empty
					// test, so this second clause is what lets a record with nothing but a
					// provisioned value get in. A form left completely blank adds nothing, and
					// saving still goes ahead.
					if (!(_processoJudicial.CodigoEspecieProcesso == 0
						&& _processoJudicial.CodigoTipoParteProcessoJudicial == 0
						&& _processoJudicial.CodigoTipoProcesso == 0
						&& string.IsNullOrEmpty(_processoJudicial.TextoIdentificacaoJuizoInstancia)
						&& _processoJudicial.DataInstauracaoProcesso == DateTime.MinValue
						&& string.IsNullOrEmpty(_processoJudicial.TextoParteProcesso)
						&& string.IsNullOrEmpty(_processoJudicial.ValorBemDireitoEnvolvido)
						&& string.IsNullOrEmpty(_processoJudicial.DescricaoPrincipalFato)
						&& _processoJudicial.CodigoChancePerda == 0
						&& string.IsNullOrEmpty(_processoJudicial.DescricaoAnaliseImpactoPerda)) //se nao possuir nenhum dado digitado na tela, não inclui mas permite salvar
						||
						_processoJudicial.ValorProvisionado != 0
					)
						//Caso contenha algum campo preenchido será incluido
					{					
						if (_processosJudiciais == null)
						{
							_processosJudiciais = new List<ProcessoJudicial>();
						}
						// Stamp the document number before the exclusion check below, because that
						// check matches on it.
						_processoJudicial.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
						var existeExclusao = false; //Caso item inserido antes esteja na lista de exclusao, sera alterado para edição
						if (_processosJudiciaisExclusao != null)
						{
							foreach (ProcessoJudicial processoJudicialExclusao in _processosJudiciaisExclusao)
							{
								// A record typed back in with the same document and nonzero procedure
								// number as one removed in this session is marked Encontrado and
								// is not added. The loop below skips Encontrado records, so no
								// insert or update is issued for it.
								if (processoJudicialExclusao.Documento.NumeroSequencialDocumento ==
								    _processoJudicial.Documento.NumeroSequencialDocumento &&
								    _processoJudicial.NumeroIdentificacaoProcedimentoJudicial != 0 &&
								    processoJudicialExclusao.NumeroIdentificacaoProcedimentoJudicial == _processoJudicial.NumeroIdentificacaoProcedimentoJudicial)
								{
									existeExclusao = true;
									_processoJudicial.TipoAcaoRealizada = TipoAcaoRealizada.Encontrado;
									break;
								}
							}
						}
						if (!existeExclusao)
						{
							// Duplicate-key check on species, party type, process type and filing
							// date against the whole list, skipping the position in
							// _indexSelecionado. Because the key is checked before adding, two
							// entries with the same key can never both come in through this path.
							if (ValidaRegistro(_indexSelecionado))
							{
								throw new ValorInvalidoExcecao("JA_EXISTE_UM_REGISTRO_INSERIDO_COM_MESMA_ESPECIE_PARTE_TIPO_DATA_INSTAURACAO");
							}
							// Marked Alterar rather than Incluir. The save loop then looks the
							// record up first and inserts it only if the database does not have it
							// yet.
							_processoJudicial.TipoAcaoRealizada = TipoAcaoRealizada.Alterar;						
							_processosJudiciais.Add(_processoJudicial);
						}
					}
				}
				
				// Deletes run before inserts and updates. A record removed and then added again
				// with the same key is therefore not rejected by the row that still exists.
				Excluir(_processosJudiciaisExclusao); //Caso excluido um registro

				if (_processosJudiciais != null)//Caso lista não nula chama os métodos correspondente a cada tipo de operacao a ser realizada pelo usuario
				{
					foreach (ProcessoJudicial processoJudicial in _processosJudiciais)
					{
						switch (processoJudicial.TipoAcaoRealizada)
						{
							case TipoAcaoRealizada.Incluir:
								//Msg_019
								Salvar(processoJudicial);
								break;
							case TipoAcaoRealizada.Alterar:
								// When no row is found, the Alterar record is saved as a new row.
								// This covers records typed in on screen that were never
								// persisted.
								var processoJudicialAnterior = Selecionar(processoJudicial.Documento.NumeroSequencialDocumento, processoJudicial.NumeroIdentificacaoProcedimentoJudicial);
								if (processoJudicialAnterior != null)
								{
									//Msg_020
									Atualizar(processoJudicial, processoJudicialAnterior);
								}
								else //Não encontrado
								{
									Salvar(processoJudicial);
								}
								break;
						}
						// Every processed record is reset to Encontrado, so calling Salvar() again
						// does not insert or update it a second time.
						processoJudicial.TipoAcaoRealizada = TipoAcaoRealizada.Encontrado;
					}
					// Refresh the document's pending flag once after the batch. Each per-record
					// call below already refreshes it for its own record.
					AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento); //QO59
					// Only the change flag is cleared. _processosJudiciaisExclusao is kept, so a
					// later Salvar() issues the same deletes again.
					_houveAlteracao = false;
				}
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Método que grava um processo judicial na base de dados.
		/// </summary>
		/// <param name="processoJudicial">Objeto do tipo ProcessoJudicial</param>
		public void Salvar(ProcessoJudicial processoJudicial)
		{
			try
			{
				// Each data call opens its own ProcessoJudicialDados under the lawsuit signature
				// and disposes it at once. The document flag update below uses a separate object
				// under the document signature, so the two writes are not shown sharing one
				// transaction.
				using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
				{
					processoJudicialDados.Salvar(processoJudicial);
				}
                using (var documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, processoJudicial.Documento.NumeroSequencialDocumento);
                }
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Método que exclui lista de processos judiciais na base de dados.
		/// </summary>
		/// <param name="processosJudiciaisExclusao">Lista de processos judiciais a serem excluídos.</param>
		public void Excluir(IList<ProcessoJudicial> processosJudiciaisExclusao)
		{
			try
			{
				if (processosJudiciaisExclusao != null)
				{
					foreach (ProcessoJudicial processoJudicial in processosJudiciaisExclusao)
					{
						Excluir(processoJudicial);
					}
				}
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Método que exclui um processo judicial na base de dados.
		/// </summary>
		/// <param name="processoJudicial">Processo judicial a ser excluído.</param>
		public void Excluir(ProcessoJudicial processoJudicial)
		{
			try
			{
                using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
                {
                    processoJudicialDados.Excluir(processoJudicial);
                }
                using (var documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, processoJudicial.Documento.NumeroSequencialDocumento);
                }
			}
			catch (Exception exc)
			{
				throw;
			}
		}
		/// <summary>
		/// Método que atualiza o processo judicial na base de dados.
		/// </summary>
		/// <param name="processoJudicial">Processo judicial a ser atualizado.</param>
		/// <param name="processoJudicialAnterior">Processo judicial anterior.</param>
		public void Atualizar(ProcessoJudicial processoJudicial, ProcessoJudicial processoJudicialAnterior)
		{
			try
			{
				using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
				{
					processoJudicialDados.Atualizar(processoJudicial, processoJudicialAnterior);
				}
                using (var documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // The pending flag is taken from the previous stored record, so it refers to
                    // the document the row already belongs to.
                    documentoDados.AtualizarPendenciaDocumento(true, false, processoJudicialAnterior.Documento.NumeroSequencialDocumento);
                }
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Lista os dados do processo judicial selecionado.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número do sequencial do documento de processo judicial.</param>
		/// <param name="numeroIdentificacaoProcedimentoJudicial">Número de identificação do procedimento judicial.</param>
		/// <returns>Processo judicial.</returns>
		public ProcessoJudicial Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoProcedimentoJudicial)
		{
			try
			{
				using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
				{
					// Domain descriptions are resolved with the chance-of-loss domain version that
					// the constructor read for this document.
					return processoJudicialDados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoProcedimentoJudicial, _versaoDominioAtual);
				}
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Método que lista processos judiciais, conforme o número sequencial do documento.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
		/// <returns>Lista de processos judiciais.</returns>
		public IList<ProcessoJudicial> Listar(long numeroSequencialDocumento)
		{
			try
			{
				using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
				{
					return processoJudicialDados.Listar(numeroSequencialDocumento, _versaoDominioAtual);
				}
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Seleciona o item que corresponde ao código selecionado do item de moeda.
		/// </summary>
		/// <param name="codigoMoeda">Código da Moeda.</param>
		/// <returns>Moeda.</returns>
		public string SelecionarMoeda(int codigoMoeda)
		{
			string moeda = string.Empty;
			DetalheDominio detalheDominioMoeda = ListarDominios(TipoDominio.Moeda, codigoMoeda);

			if (detalheDominioMoeda != null)
			{
				moeda = detalheDominioMoeda.DescricaoOpcaoDominio;
			}

			return moeda;
		}

		/// <summary>
		/// Seleciona o item que corresponde ao código selecionado do item de moeda escala.
		/// </summary>
		/// <param name="codigoEscalaMoeda">Código da Moeda Escala.</param>
		/// <returns>Moeda Escala.</returns>
		public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
		{
			string escalaMoeda = string.Empty;
			DetalheDominio detalheDominioEscalaMoeda = ListarDominios(TipoDominio.EscalaMoeda, codigoEscalaMoeda);

			if (detalheDominioEscalaMoeda != null)
			{
				escalaMoeda = detalheDominioEscalaMoeda.DescricaoOpcaoDominio;
			}
			return escalaMoeda;
		}

		/// <summary>
		/// Seleciona o item que corresponde ao código selecionado do item de Chance de Perda.
		/// </summary>
		/// <param name="codigoChancePerda">Código da Chance da Perda.</param>
		/// <returns>Chance de Perda.</returns>
		public string SelecionarChancePerda(int codigoChancePerda)
		{
			string chancePerda = string.Empty;
			DetalheDominio detalheDominioChancePerda = ListarDominios(TipoDominio.ChancePerda, codigoChancePerda);

			if (detalheDominioChancePerda != null)
			{
				chancePerda = detalheDominioChancePerda.DescricaoOpcaoDominio;
			}
			return chancePerda;
		}

		/// <summary>
		/// Lista os itens de Chance de Perda carregados conforme a versão do domínio.
		/// </summary>
		/// <returns>Todos os itens de Chance de Perda</returns>
		public IList<DetalheDominio> ListarChancesPerda()
		{
			return ListarDominios(0, TipoDominio.ChancePerda, TipoDominio.Nenhum, 0);
		}
        
		/// <summary>
		/// Seleciona o item que corresponde ao código selecionado do item de Espécie de Processo Judicial.
		/// </summary>
		/// <param name="codigoEspecieProcesso">Código da Espécie de Processo Judicial.</param>
		/// <returns>Espécie de Processo Judicial.</returns>
		public string SelecionarEspecieProcesso(int codigoEspecieProcesso)
		{
			string especieProcesso = string.Empty;
			DetalheDominio detalheDominioEspecieProcesso = ListarDominios(TipoDominio.EspecieProcesso, codigoEspecieProcesso);

			if (detalheDominioEspecieProcesso != null)
			{
				especieProcesso = detalheDominioEspecieProcesso.DescricaoOpcaoDominio;
			}
			return especieProcesso;
		}

		/// <summary>
		/// Lista os itens de Espécie de Processo Judicial carregados conforme a versão do domínio.
		/// </summary>
		/// <returns>Todos os itens de Espécie de Processo Judicial.</returns>
		public IList<DetalheDominio> ListarEspeciesProcesso()
		{
			return ListarDominios(0, TipoDominio.EspecieProcesso, TipoDominio.Nenhum, 0);
		}

		/// <summary>
		/// Seleciona o item que corresponde ao código selecionado do item de Parte do Processo Judicial.
		/// </summary>
		/// <param name="codigoParteProcessoJudicial">Código da Parte do Processo Judicial.</param>
		/// <returns>Descrição do Parte do Processo Judicial selecionado.</returns>
		public string SelecionarParteProcessoJudicial(int codigoParteProcessoJudicial)
		{
			string parteProcessoJudicial = string.Empty;
			DetalheDominio detalheDominioParteProcessoJudicial = ListarDominios(TipoDominio.ParteProcessoJudicial, codigoParteProcessoJudicial);

			if (detalheDominioParteProcessoJudicial != null)
			{
				parteProcessoJudicial = detalheDominioParteProcessoJudicial.DescricaoOpcaoDominio;
			}
			return parteProcessoJudicial;
		}

		/// <summary>
		/// Lista os itens de Parte do Processo Judicial carregados conforme a versão do domínio.
		/// </summary>
		/// <returns>Todos os itens de Parte do Processo Judicial.</returns>
		public IList<DetalheDominio> ListarPartesProcessoJudicial()
		{
			return ListarDominios(0, TipoDominio.ParteProcessoJudicial, TipoDominio.Nenhum, 0);
		}

		/// <summary>
		/// Seleciona o item que corresponde ao código selecionado do item de Tipo de Processo.
		/// </summary>
		/// <param name="codigoTipoProcesso">Código dos Tipos de Processo.</param>
		/// <returns>Tipo Processo.</returns>
		public string SelecionarTipoProcesso(int codigoTipoProcesso)
		{
			string tipoProcesso = string.Empty;
			DetalheDominio detalheDominioTipoProcesso = ListarDominios(TipoDominio.TipoProcesso, codigoTipoProcesso);

			if (detalheDominioTipoProcesso != null)
			{

				tipoProcesso = detalheDominioTipoProcesso.DescricaoOpcaoDominio;
			}
			return tipoProcesso;
		}

		/// <summary>
		/// Valida se existe item no grid baseando na chave da tabela
		/// </summary>
		/// <returns>Valor se é válido ou não</returns>
		public bool ValidaRegistro(int indice)
		{
			// contador follows the position in _processosJudiciais, so a caller-supplied index
			// refers to grid rows in the same order as the list.
			var contador = 0;
			// Side effect: the given index is stored and later used by ExcluirItemProcessoJudicial
			// and AlterarItemProcessoJudicial.
			_indexSelecionado = indice;
			foreach (ProcessoJudicial processoJudicial in _processosJudiciais)
			{
                // -2 means the record on screen is not in the list yet, so every list entry is
                // compared. Any other value, including -1, skips only the entry at that position.
                // With -1 no position matches, so every entry is compared as well.
                if (_indexSelecionado == -2) //Caso seja -2 quer dizer que esta fora do '_processosJudiciais' processo judicial foi preenchido mas não inserido na lista. Deve ser feita a validacao da chave na lista.
				{
					if (processoJudicial.CodigoEspecieProcesso == _processoJudicial.CodigoEspecieProcesso
						&& processoJudicial.CodigoTipoParteProcessoJudicial == _processoJudicial.CodigoTipoParteProcessoJudicial
						&& processoJudicial.CodigoTipoProcesso == _processoJudicial.CodigoTipoProcesso
						&& processoJudicial.DataInstauracaoProcesso == _processoJudicial.DataInstauracaoProcesso)
					{
						// The conflicting entry is kept in _processoJudicialSelect.
						_processoJudicialSelect = processoJudicial;
						return true;
					}
				}
				else //Caso seja alteração, faz validacao da chave no grid, com excessão do proprio registro
					if (_indexSelecionado != contador)
						if (processoJudicial.CodigoEspecieProcesso == _processoJudicial.CodigoEspecieProcesso
							&& processoJudicial.CodigoTipoParteProcessoJudicial == _processoJudicial.CodigoTipoParteProcessoJudicial
							&& processoJudicial.CodigoTipoProcesso == _processoJudicial.CodigoTipoProcesso
							&& processoJudicial.DataInstauracaoProcesso == _processoJudicial.DataInstauracaoProcesso)
						{
							_processoJudicialSelect = processoJudicial;
							return true;
						}
				contador++;
			}
			return false;
		}

		/// <summary>
		/// Lista os itens de Tipo de Processo carregados conforme a versão do domínio.
		/// </summary>
		/// <returns>Todos os itens de Tipo de Processo.</returns>
		public IList<DetalheDominio> ListarTiposProcesso()
		{
			return ListarDominios(0, TipoDominio.TipoProcesso, TipoDominio.Nenhum, 0);
		}

		/// <summary>
		/// Método que retira o processo judicial da lista de alterações, e insere na lista a ser excluída.
		/// </summary>
		/// <returns>void</returns>
		public void ExcluirItemProcessoJudicial()
		{
			if (_processosJudiciaisExclusao == null)
			{
				_processosJudiciaisExclusao = new List<ProcessoJudicial>();
			}
			// Precondition: _indexSelecionado must point to a valid row. After a reset it is -1,
			// and the list indexer then throws ArgumentOutOfRangeException.
			_processosJudiciaisExclusao.Add(_processosJudiciais[_indexSelecionado]);
			// Remove(item) takes out the first entry equal to this one. This is the indexed entry
			// unless an earlier entry compares equal to it.
			_processosJudiciais.Remove(_processosJudiciais[_indexSelecionado]);
			// The screen entity and the index are reset, so any further edit starts a new record
			// instead of changing the one just removed.
			_processoJudicial = new ProcessoJudicial();
			_indexSelecionado = -1;
			_houveAlteracao = true;
		}

		/// <summary>
		/// Método que altera o item selecionado de processo judicial.
		/// </summary>
		/// <returns>void</returns>
		public void AlterarItemProcessoJudicial()
		{
			// Replaces the grid entry with the screen entity. Neither object is copied, so later
			// Atribuir* calls also change that list entry.
			_processosJudiciais[_indexSelecionado] = _processoJudicial;
			_houveAlteracao = true;
		}        

		#endregion

		#region Métodos de Preenchimento da Entidade
		/// <summary>
		/// Método que seta os atributos da entidade processo judicial, apenas os campos principais da tabela
		/// </summary>
		/// <param name="numeroSequencialDocumento">Valor a ser setado.</param>
		public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
		{
			// During initial load, filling the screen must not count as a user change.
			// AlterarAntesFechar is still set, though.
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="numeroIdentificacaoProcedimentoJudicial">Valor a ser setado.</param>
		public void AtribuirNumeroIdentificacaoProcedimentoJudicial(int numeroIdentificacaoProcedimentoJudicial)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.NumeroIdentificacaoProcedimentoJudicial != numeroIdentificacaoProcedimentoJudicial)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.NumeroIdentificacaoProcedimentoJudicial = numeroIdentificacaoProcedimentoJudicial;
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="codigoEspecieProcesso">Valor a ser setado.</param>
		public void AtribuirCodigoEspecieProcesso(long codigoEspecieProcesso)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.CodigoEspecieProcesso != codigoEspecieProcesso)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.CodigoEspecieProcesso = codigoEspecieProcesso;
			// Right after AtribuirPrimeiroAcesso(true), the first call to this setter or to the
			// court-identification setter skips the required check once and clears the flag. This
			// lets an empty form open without raising CAMPO_OBRIGATORIO.
			if (!_primeiroAcesso)
			{
				if (_processoJudicial.CodigoEspecieProcesso == 0)
				{
					// The value has already been stored when this is thrown. Callers treat the
					// exception as a validation message, not as a rejected assignment.
					throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
				}
			}
			else
			{
				AtribuirPrimeiroAcesso(false);
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="codigoParteProcessoJudicial">Valor a ser setado.</param>
		public void AtribuirCodigoParteProcessoJudicial(long codigoParteProcessoJudicial)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.CodigoTipoParteProcessoJudicial != codigoParteProcessoJudicial)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.CodigoTipoParteProcessoJudicial = codigoParteProcessoJudicial;
			if (_processoJudicial.CodigoTipoParteProcessoJudicial == 0)
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="codigoTipoProcesso">Valor a ser setado.</param>
		public void AtribuirCodigoTipoProcesso(long codigoTipoProcesso)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.CodigoTipoProcesso != codigoTipoProcesso)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.CodigoTipoProcesso = codigoTipoProcesso;
			if (_processoJudicial.CodigoTipoProcesso == 0)
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="textoIdentificacaoJuizoInstancia">Valor a ser setado.</param>
		public void AtribuirTextoIdentificacaoJuizoInstancia(string textoIdentificacaoJuizoInstancia)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.TextoIdentificacaoJuizoInstancia != textoIdentificacaoJuizoInstancia)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.TextoIdentificacaoJuizoInstancia = textoIdentificacaoJuizoInstancia;
			if (!_primeiroAcesso)
			{
				if (string.IsNullOrEmpty(_processoJudicial.TextoIdentificacaoJuizoInstancia))
				{
					throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
				}
			}
			else
			{
				AtribuirPrimeiroAcesso(false);
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="dataInstauracaoProcesso">Valor a ser setado.</param>
		public void AtribuirDataInstauracaoProcesso(string dataInstauracaoProcesso)
		{
			// A date mask such as "  /  /    " counts as empty once the slashes are removed and it
			// is trimmed.
			if (dataInstauracaoProcesso.Replace("/", "").Trim() != "") //Verificando se campo nao esta vazio
			{
				// Keep the old date so a change can be detected. If parsing fails, the field is
				// left as it was.
				var dataProcessoJudicialAnterior = _processoJudicial.DataInstauracaoProcesso; //Armazena data do processo judicial anterior antes de atribuir nova data
				try
				{
					try
					{
						// The date is parsed with the application's configured culture.
						// VerificarErros sends dates as dd/MM/yyyy, which assumes this culture
						// reads day first.
						_processoJudicial.DataInstauracaoProcesso = DateTime.Parse(dataInstauracaoProcesso, Idioma.Cultura);
					}
					catch (Exception ex)
					{
						// Any parse failure is turned into the DATA_INVALIDA message key, and the
						// original exception is dropped.
						throw new Exception("DATA_INVALIDA");
					}

					//Valida se alguma data é menor que a data de constituicao do formulario cadastral. Caso seja, emite erro.
					var documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento);
					Documento documentoRelacionado = new Documento();
					documentoRelacionado = documentoNegocios.Selecionar(_numeroSequencialDocumento);
					// The check against the founding date runs only when this document has a
					// related registration form. Without one, any valid date is accepted.
					if (documentoRelacionado.DocumentoRelacionado != null)
					{
						var formularioCadastralNegocios = new FormularioCadastralNegocios(Convert.ToInt64(documentoRelacionado.DocumentoRelacionado));
						var dataConstituicaoEmpresa = new DateTime();
						if (!string.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
						{
							// The founding date is parsed with the current thread culture, not
							// with Idioma.Cultura. Example: a founding date of 10/03/2005 rejects
							// a filing date of 09/03/2005 and accepts 10/03/2005, because only a
							// strictly earlier filing date fails.
							dataConstituicaoEmpresa = DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa());

							if (dataConstituicaoEmpresa > _processoJudicial.DataInstauracaoProcesso)
							{
								// The rejected date stays in the entity even though this exception
								// is thrown.
								throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
							}
						}
					}
				}
				catch (Exception exception)
				{
					// Rethrowing the caught object resets its stack trace. The message key is all
					// the screen uses.
					throw exception;
				}

				if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
				{
					if (_processoJudicial.DataInstauracaoProcesso != dataProcessoJudicialAnterior)
						_houveAlteracao = true;
				}
			}
			else //Caso o campo esteja vazio, somente sera considerada como alteração, caso na classe que o chamou nao seja chamada por carregamento inicial
			{
				if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
				{
					if (_processoJudicial.DataInstauracaoProcesso != new DateTime())
						_houveAlteracao = true;
				}
				// An empty input clears the field to default(DateTime). That same value is treated
				// as "not filled" throughout the class.
				_processoJudicial.DataInstauracaoProcesso = new DateTime();
			}

			_alterarAntesFechar = true;
			// Runs for the empty case and for any parsed date equal to default(DateTime), so the
			// field is always required.
			if (_processoJudicial.DataInstauracaoProcesso == new DateTime()) //Caso seja vazio colocará mensagem de campo obrigatorio
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="textoParteProcesso">Valor a ser setado.</param>
		public void AtribuirTextoParteProcesso(string textoParteProcesso)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.TextoParteProcesso != textoParteProcesso)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.TextoParteProcesso = textoParteProcesso;
			if (string.IsNullOrEmpty(_processoJudicial.TextoParteProcesso))
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="valorBemDireitoEnvolvido">Valor a ser setado.</param>
		public void AtribuirValorBemDireitoEnvolvido(string valorBemDireitoEnvolvido)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.ValorBemDireitoEnvolvido != valorBemDireitoEnvolvido)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.ValorBemDireitoEnvolvido = valorBemDireitoEnvolvido;
			if (string.IsNullOrEmpty(_processoJudicial.ValorBemDireitoEnvolvido))
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="descricaoPrincipalFato">Valor a ser setado.</param>
		public void AtribuirDescricaoPrincipalFato(string descricaoPrincipalFato)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.DescricaoPrincipalFato != descricaoPrincipalFato)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.DescricaoPrincipalFato = descricaoPrincipalFato;
			if (string.IsNullOrEmpty(_processoJudicial.DescricaoPrincipalFato))
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="codigoChancePerda">Valor a ser setado.</param>
		public void AtribuirCodigoChancePerda(long codigoChancePerda)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.CodigoChancePerda != codigoChancePerda)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.CodigoChancePerda = codigoChancePerda;
			if (_processoJudicial.CodigoChancePerda == 0)
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="descricaoAnaliseImpactoPerda">Valor a ser setado.</param>
		public void AtribuirDescricaoAnaliseImpactoPerda(string descricaoAnaliseImpactoPerda)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.DescricaoAnaliseImpactoPerda != descricaoAnaliseImpactoPerda)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			_processoJudicial.DescricaoAnaliseImpactoPerda = descricaoAnaliseImpactoPerda;
			if (string.IsNullOrEmpty(_processoJudicial.DescricaoAnaliseImpactoPerda))
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="valorProvisionado">Valor a ser setado.</param>
		public void AtribuirValorProvisionado(decimal valorProvisionado)
		{
			if (!_carregamentoInicial) //Caso sendo chamado alguma classe de carregamento inicial ignora alteração.
			{
				if (_processoJudicial.ValorProvisionado != valorProvisionado)
					_houveAlteracao = true;
			}
			_alterarAntesFechar = true;
			// The provisioned value is optional. Zero is accepted and raises no error.
			_processoJudicial.ValorProvisionado = valorProvisionado;
		}

		/// <summary>
		/// Método que seta os atributos da entidade processo judicial.
		/// </summary>
		/// <param name="tipoAcaoRealizada">Valor a ser setado.</param>
		public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
		{
			_processoJudicial.TipoAcaoRealizada = tipoAcaoRealizada;
		}

		/// <summary>
		/// Método que atribui a entidade processo judicial a lista de processo judicial.
		/// </summary>
		public void AtribuirEntidadeLista()
		{
			// The list is marked changed even if the entity is empty. The entity keeps whatever
			// TipoAcaoRealizada it already had, so Salvar() persists it only if that is Incluir or
			// Alterar.
			_houveAlteracao = true;
			if (_processosJudiciais == null)
			{
				_processosJudiciais = new List<ProcessoJudicial>();
			}
			_processosJudiciais.Add(_processoJudicial);
			// A new instance is required here. Otherwise the next edit would change the entry just
			// added, because the list holds a reference, not a copy.
			_processoJudicial = new ProcessoJudicial(); //Zera a entidade para adicionar novos dados, ou indicar que esta nova
			_alterarAntesFechar = false;
		}

		/// <summary>
		/// Método que atribui a variavel _primeiroAcesso se é o primeiro acesso na tela.
		/// </summary>
		/// <param name="primeiroAcesso">Valor boleano</param>
		public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
		{
			_primeiroAcesso = primeiroAcesso;
		}

		/// <summary>
		/// Selects a grid row for editing. A negative index starts a blank record. The selected
		/// entry is shared by reference, so edits change the list directly.
		/// </summary>
		public void AtribuirIndexProcessoJudicial(int indexSelecionado)
		{
			_processoJudicial = new ProcessoJudicial();
			_indexSelecionado = indexSelecionado;
			if (indexSelecionado >= 0)
			{
				_processoJudicial = _processosJudiciais[_indexSelecionado];
			}
		}

		#endregion
		
        /// <summary>
        /// Inclui o item na lista conforme índice selecionado pelo usuário
        /// </summary>
		public void IncluirItem(int indice)
		{
			_indexSelecionado = indice;
			// An index past the end appends; otherwise it overwrites that position. Example: with
			// 3 rows, index 3 appends and index 1 replaces the second row.
			if (indice < _processosJudiciais.Count)
				_processosJudiciais[indice] = _processoJudicial;
			else
				_processosJudiciais.Add(_processoJudicial);
			_processoJudicial = new ProcessoJudicial();
			_indexSelecionado = -1;
		}

		public void SelecionarProcessoJudicial(int indice)
		{
			// An index outside the list leaves the current screen entity as it is. Negative
			// indices are not checked and make the indexer throw.
			if (indice < _processosJudiciais.Count)
			{
				_processoJudicial = _processosJudiciais[indice];
			}
		}

		#region Métodos da Propriedade
        
        /// <summary>
        /// Retorna o número sequencial do documento processo judicial na entidade processoJudicial.
        /// </summary>
        /// <returns>Número Sequencial do Documento</returns>
		public long RetornarNumeroSequencialDocumento()
		{
			return _processoJudicial.Documento.NumeroSequencialDocumento;
		}

        /// <summary>
        /// Retorna o número de identificação do procedimento judicial.
        /// </summary>
        /// <returns>Número de identificação do procedimento judicial</returns>
		public int RetornarNumeroIdentificacaoProcedimentoJudicial()
		{
			return _processoJudicial.NumeroIdentificacaoProcedimentoJudicial;
		}

        /// <summary>
        /// Retorna o código da espécie de processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Código de espécie de processo judicial</returns>
		public long RetornarCodigoEspecieProcesso()
		{
			return _processoJudicial.CodigoEspecieProcesso;
		}

        /// <summary>
        /// Retorna o código da parte do processo judicial selecionado da entidade processoJudicial.
        /// </summary>
        /// <returns>Código da parte do processo judicial selecionado</returns>
		public long RetornarCodigoParteProcessoJudicial()
		{
			return _processoJudicial.CodigoTipoParteProcessoJudicial;
		}

        /// <summary>
        /// Retorna o código do tipo de processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Código do tipo de processo judicial</returns>
		public long RetornarCodigoTipoProcesso()
		{
			return _processoJudicial.CodigoTipoProcesso;
		}

        /// <summary>
        /// Retorna a identificação do juízo ou instância da entidade processoJudicial.
        /// </summary>
        /// <returns>Identificação do juízo ou instância</returns>
		public string RetornarTextoIdentificacaoJuizoInstancia()
		{
			return _processoJudicial.TextoIdentificacaoJuizoInstancia;
		}

        /// <summary>
        /// Retorna a data de instauração do processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Data de instauração do processo judicial</returns>
		public DateTime RetornarDataInstauracaoProcesso()
		{
			return _processoJudicial.DataInstauracaoProcesso;
		}

        /// <summary>
        /// Retorna o texto descritivo da parte do processo, quando aplicável da entidade processoJudicial.
        /// </summary>
        /// <returns>Texto descritivo da parte do processo, quando aplicável</returns>
		public string RetornarTextoParteProcesso()
		{
			return _processoJudicial.TextoParteProcesso;
		}

        /// <summary>
        /// Retorna a informação do valor da causa (do objeto Pedido de Ação) e o(s) bem(ns) e/ou direito(s) envolvidos da entidade processoJudicial.
        /// </summary>
        /// <returns>Informação do valor da causa (do objeto Pedido de Ação) e o(s) bem(ns) e/ou direito(s) envolvidos</returns>
		public string RetornarValorBemDireitoEnvolvido()
		{
			return _processoJudicial.ValorBemDireitoEnvolvido;
		}

        /// <summary>
        /// Retorna a descrição do principal fato que originou o processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Descrição do principal fato que originou o processo judicial</returns>
		public string RetornarDescricaoPrincipalFato()
		{
			return _processoJudicial.DescricaoPrincipalFato;
		}

        /// <summary>
        /// Retorna o código da chance de a Companhia perder o processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Código da chance de a Companhia perder o processo judicial</returns>
		public long RetornarCodigoChancePerda()
		{
			return _processoJudicial.CodigoChancePerda;
		}

        /// <summary>
        /// Retorna a descrição do provável impacto sobre as demonstrações contábeis, caso a Companhia perca o processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Descrição do provável impacto sobre as demonstrações contábeis, caso a Companhia perca o processo judicial</returns>
		public string RetornarDescricaoAnaliseImpactoPerda()
		{
			return _processoJudicial.DescricaoAnaliseImpactoPerda;
		}

        /// <summary>
        /// Retorna o valor provisionado para o processo judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Valor provisionado para o processo judicial</returns>
		public decimal RetornarValorProvisionado()
		{
			return _processoJudicial.ValorProvisionado;
		}

        /// <summary>
        /// Retorna a lista de Processo Judicial da entidade processoJudicial.
        /// </summary>
        /// <returns>Lista de processoJudicial.</returns>
		public IList<ProcessoJudicial> RetornarLista()
		{
			return _processosJudiciais;
		}

		public ProcessoJudicial RetornarEntidadePreenchida()
		{
			return _processoJudicial;
		}

		#endregion

		/// <summary>
		/// Método de Exportar XML ProcessoJudicial
		/// </summary>
		/// <param name="caminhoArquivo"></param>
		public override void ExportarXml(string caminhoArquivo)
		{
			// The XML file name is always appended, so caminhoArquivo must be a folder path
			// without a trailing separator.
			caminhoArquivo += @"\" + NOME_ARQUIVO_XML;
			if (_processosJudiciais != null)
			{
				// The list is copied into a concrete List<ProcessoJudicial> so the serializer gets
				// a concrete type instead of the IList interface.
				var processos = new List<ProcessoJudicial>();
				foreach (ProcessoJudicial processoJudicial in _processosJudiciais)
				{
					processos.Add(processoJudicial);
				}
				// An empty list is still exported as an empty collection. A null list writes no
				// file.
				Serializador.SerializarXml(processos, caminhoArquivo);
			}
		}

		/// <summary>
		/// Métodos de Importar XML ProcessoJudicial
		/// </summary>
		/// <param name="caminhoArquivo"></param>
		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
		{
            // A path containing ".xml" anywhere is used as a file; anything else is treated as a
            // folder.
            if (!caminhoArquivo.Contains(".xml"))  caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
			// The document number is read into an int, so values above int.MaxValue fail to parse
			// here even though document numbers are long elsewhere.
			int numeroSequencalDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
			List<ProcessoJudicial> processos = null;

			try
			{
				// A missing file is not an error: nothing is imported and null is returned.
				if (File.Exists(caminhoArquivo))
				{
					processos = Serializador.DeserializarXml<List<ProcessoJudicial>>(caminhoArquivo);
					if (processos != null)
					{
						foreach (ProcessoJudicial processoJudicial in processos)
						{
							// The procedure number is zeroed so the stored identifier is not
							// reused, and every record is marked Incluir so Salvar() inserts it.
							processoJudicial.NumeroIdentificacaoProcedimentoJudicial = 0;
							processoJudicial.Documento.NumeroSequencialDocumento = numeroSequencalDocumento;
							processoJudicial.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;
							_processosJudiciais.Add(processoJudicial);
						}
						// Importing saves at once. The imported records are added to whatever the
						// list already holds, and Salvar() also goes through any pending screen
						// entry and deletions.
						Salvar();
					}
					else
					{
						throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
					}
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return null;
		}

		/// <summary>
		/// Métodos de Importar Quadro XML ProcessoJudicial
		/// </summary>
		/// <param name="caminhoArquivo"></param>
		public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
		{
			//ELIMINA O QUADRO PARA IMPORTAR
            using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
			{
				// All existing lawsuit rows of the document are deleted before the import. They
				// are not restored if the import fails afterwards.
				processoJudicialDados.Excluir(numeroSequencialDocto);
			}
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
		}

		public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Método para retornar os erros no quadro de processos judiciais para verificador de erros
		/// </summary>
		/// <returns></returns>
		public override IList<Validador> VerificarErros()
		{
			// Builds one Validador per failing field per record. Each field is checked by feeding
			// its value back through its Atribuir* setter and catching the exception that setter
			// throws.
			IList<Validador> listaValidadors = new List<Validador>();
			Validador validador = null;
			string tagGrupoQuadro = string.Empty;

			var arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
			var documentoSelecionado = new Documento();
			var documentoNegocio = new DocumentoNegocios();
			documentoSelecionado = documentoNegocio.Selecionar(_numeroSequencialDocumento);
			tagGrupoQuadro = arvore.SelecionarDadosGrupoQuadro(documentoSelecionado.NumeroSequencialDocumento, documentoSelecionado.CodigoTipoDocumento, "FormularioProcessoJudicial");
			var grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tagGrupoQuadro, _numeroSequencialDocumento);

			var identificacoes = new List<IdentificacaoRegistroErro>();
			identificacoes = new List<IdentificacaoRegistroErro>();

			// An empty list is reported as a single NENHUM_REGISTRO_CADASTRADO error tagged to the
			// whole group. The exception is thrown and caught only to create the message in the
			// same way.
			if (!(_processosJudiciais.Count > 0))
			{
				try
				{
					//Msg_003
					throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro;
					validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}	
			}

			// Each setter below writes into a scratch _processoJudicial and sets the change
			// flags; the screen entity and flags are restored when the loop ends.
			var processoJudicialTela = _processoJudicial;
			var houveAlteracaoTela = _houveAlteracao;
			var alterarAntesFecharTela = _alterarAntesFechar;
			_processoJudicial = new ProcessoJudicial();
			foreach (var processo in _processosJudiciais)
			{
				identificacoes = new List<IdentificacaoRegistroErro>();
				
				if (!string.IsNullOrEmpty(processo.DescricaoEspecieProcesso))
				{
					// Each error carries the record's key fields (species, party, type, filing
					// date) so the user can find the row. "-" stands for a blank field. The
					// numeric suffixes are the field tags inside the group.
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "10", processo.DescricaoEspecieProcesso));
				}
				else
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "10", "-"));
				}

				if (!string.IsNullOrEmpty(processo.DescricaoTipoParteProcessoJudicial))
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "11", processo.DescricaoTipoParteProcessoJudicial));
				}
				else
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "11", "-"));
				}

				if (!string.IsNullOrEmpty(processo.DescricaoTipoProcesso))
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "12", processo.DescricaoTipoProcesso));
				}
				else
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "12", "-"));
				}

				if (processo.DataInstauracaoProcesso != new DateTime())
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "2", processo.DataInstauracaoProcesso.ToString("dd/MM/yyyy")));
				}
				else
				{
					identificacoes.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "2", "-"));
				}

				try
				{
					// If _primeiroAcesso is still set, this call and the court-identification call
					// skip their required checks once. A zero species may then go unreported.
					AtribuirCodigoEspecieProcesso(processo.CodigoEspecieProcesso);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "10";
					// A missing value is classed as NaoAplica and a rejected value as Excecao. The
					// group's configuration maps each class to a severity.
					if (processo.CodigoEspecieProcesso == 0)
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirCodigoParteProcessoJudicial(processo.CodigoTipoParteProcessoJudicial);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "11";
					if (processo.CodigoTipoParteProcessoJudicial == 0)
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirCodigoTipoProcesso(processo.CodigoTipoProcesso);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "12";
					if (processo.CodigoTipoProcesso == 0)
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirTextoIdentificacaoJuizoInstancia(processo.TextoIdentificacaoJuizoInstancia);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "1";
					if (string.IsNullOrEmpty(processo.TextoIdentificacaoJuizoInstancia))
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					string dataInstauracaoProcesso = string.Empty;
					// DateTime.MinValue is the same as new DateTime(), so an unfilled date is
					// passed as an empty string and comes back as CAMPO_OBRIGATORIO.
					if (processo.DataInstauracaoProcesso != DateTime.MinValue)
					{
						dataInstauracaoProcesso = processo.DataInstauracaoProcesso.ToString("dd/MM/yyyy");
					}

					AtribuirDataInstauracaoProcesso(dataInstauracaoProcesso);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "2";
					if (processo.DataInstauracaoProcesso == DateTime.MinValue)
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirTextoParteProcesso(processo.TextoParteProcesso);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "3";
					if (string.IsNullOrEmpty(processo.TextoParteProcesso))
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirValorBemDireitoEnvolvido(processo.ValorBemDireitoEnvolvido);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "4";
					if (string.IsNullOrEmpty(processo.ValorBemDireitoEnvolvido))
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirDescricaoPrincipalFato(processo.DescricaoPrincipalFato);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "5";
					if (string.IsNullOrEmpty(processo.DescricaoPrincipalFato))
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirCodigoChancePerda(processo.CodigoChancePerda);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "6";
					if (processo.CodigoChancePerda == 0)
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					AtribuirDescricaoAnaliseImpactoPerda(processo.DescricaoAnaliseImpactoPerda);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "7";
					if (string.IsNullOrEmpty(processo.DescricaoAnaliseImpactoPerda))
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}

				try
				{
					// AtribuirValorProvisionado never throws, so this catch is never reached.
					AtribuirValorProvisionado(processo.ValorProvisionado);
				}
				catch (Exception exception)
				{
					validador = new Validador();
					validador.TagCampo = tagGrupoQuadro + "8";
					if (processo.ValorProvisionado == 0)
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoAplica);
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Excecao);
					}
					validador.MensagemExcecao = exception.Message;
					validador.OrigemExcecao = "ProcessoJudicial";
					validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoes);
					listaValidadors.Add(validador);
				}
			}

			_processoJudicial = processoJudicialTela;
			_houveAlteracao = houveAlteracaoTela;
			_alterarAntesFechar = alterarAntesFecharTela;

			return listaValidadors;
		}

		/// <summary>
		/// Busca a quantidade de registros do quadro de processo judicial
		/// </summary>
		/// <param name="numeroSequencialDocumento"></param>
		/// <returns></returns>
		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
		{
			try
			{
				using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
				{
					return processoJudicialDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
				}
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		#region Métodos Privados

		/// <summary>
		/// Lista os itens carregados conforme a versão do domínio.
		/// </summary>
		/// <param name="tipoDominio">Tipo do domínio.</param>
		/// <param name="codigoOpcaoDominio">Código da opção do domínio.</param>
		/// <returns>Objeto com os itens carregados.</returns>
		private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
		{
			var dominioNegocios = new DominioNegocios();
			DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, _versaoDominioAtual.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
			return detalheDominio;
		}

		/// <summary>
		/// Lista os itens carregados conforme a versão do domínio.
		/// </summary>
		/// <param name="versaoDominioRecursivo">Versão do domínio recursivo.</param>
		/// <param name="tipoDominio">Tipo do domínio.</param>
		/// <param name="tipoDominioRecursivo">Domínio Recursivo.</param>
        /// <param name="opcaoDominio">Opção do Domínio</param>
		/// <returns>Lista de itens carregados.</returns>
		private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
		{
			var dominioNegocios = new DominioNegocios();

			// The current domain version is read for each domain type on every call. The
			// single-item lookups above use instead the chance-of-loss version stored in the
			// constructor.
			short versaoAtualDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio);
			IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoAtualDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
			return dominios;

		}
		#endregion

		public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
		{
			using (var processoJudicialDados = new ProcessoJudicialDados(Database, ASSINATURA_PROCESSO_JUDICIAL))
			{
                var lista = new List<ProcessoJudicial>();
				// The previous form's rows are read with domain version 1 and the document number
				// cast to int. Each row is re-saved under the new document number without changing
				// its other fields.
				lista.AddRange(processoJudicialDados.Listar((int)numeroSequencialDocumentoAntigo, 1));
				foreach (ProcessoJudicial processoJudicial in lista)
				{
					processoJudicial.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
					processoJudicialDados.Salvar(processoJudicial);
				}
			}
		}
	}
	#endregion
}
