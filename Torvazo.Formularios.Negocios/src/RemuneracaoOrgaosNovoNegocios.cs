using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Linq;

namespace Torvazo.Formularios.Negocios
{
	public class RemuneracaoOrgaosNovoNegocios : NegociosBase
	{
		#region CONSTANTES

		private bool _carregamentoInicial;
		private List<RemuneracaoOrgaoDiretoria> _listaRem;
		private List<DatasExerciciosSociais> _datasExercicio;

		/// <summary>
		/// Nome do arquivo xml.
		/// </summary>
		private const string NOME_ARQUIVO_XML = "RemuneracaoOrgaos.xml";
		/// <summary>
		/// Assinatura a classe RemuneracaoOrgaos.
		/// </summary>
		private const string ASSINATURA = "098411BC-AB73-4104-95C2-073872943F8A";
		/// <summary>
		/// Assinatura a classe DatasExerciciosSociaisDados.
		/// </summary>
		private const string ASSINATURA_DATAS_EXERCICIOS_SOCIAIS = "E3BC677D-5911-4605-9B25-D00338E37E50";
		/// <summary>
		/// Assinatura do metodo ListarDataUltimasInformacoesContabeis.
		/// </summary>
		private const string ASSINATURA_DATA_ULT_INFO_CONTABIL = "228B5971-54E4-4dcd-9F67-4FAF9A34716E";

		/// <summary>
		/// Assinatura da classe VersaoDominioDadosstrada, responsável pela obtenção da última versão dos dominios de um formulário.
		/// </summary>
		private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
		
		#endregion

		#region PROPRIEDADES

		public bool HouveAlteracao {
			get{return _houveAlteracao;}
		}

		public bool CarregamentoInicial {
			get { return _carregamentoInicial; }
			set { _carregamentoInicial = value; }
		}
		#endregion

		private bool _houveAlteracao = false;
		private Documento _documento = new Documento();
		private string _valorMaiorRemuneracao = "0,00";
		private string _valorMenorRemuneracao = "0,00";
		private string _valorMediaRemuneracao = "0,00";
		private long _numeroSequencial = 0;
		private string _codigoOrgaoAdministracao = "0";
		private string _quantidadeMembroOrgao = "0";
		private int _numeroExercicioSocial = 0;
		private string _descricaoRemuneracaoOrgao = string.Empty;
		private string _QtdMembrosRemunerados = "0";		


		/// <summary>
		/// Construtor da classe.
		/// </summary>
        public RemuneracaoOrgaosNovoNegocios(long numeroSequencialDocumento)
		{
			_documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
			ListarTodos();
		}

        public RemuneracaoOrgaosNovoNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            ListarTodos();
        }

		/// <summary>
		/// Construtor da classe.
		/// </summary>
		public RemuneracaoOrgaosNovoNegocios()
		{
			_documento = new Documento();
		}

		/// <summary>
		/// Recupera o identificador de escala do documento de acordo com o codigo do documento
		/// </summary>
		/// <returns>Descrição da escala do documento</returns>
		public string RecuperarEscalaMoeda()
		{
			// Find returns null when no option matches the document's currency scale code, and
			// reading DescricaoOpcaoDominio then throws NullReferenceException.
			List<DetalheDominio> listaDet = new List<DetalheDominio>(ListarDominios(TipoDominio.EscalaMoeda));
			DetalheDominio detalhe = listaDet.Find(d => d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda);
			return detalhe.DescricaoOpcaoDominio;
		}

		/// <summary>
		/// Reaproveita o formulario referencia passado no parametro caso exista outra versão do formulario.
		/// </summary>
		/// <param name="numeroSequencialDocumentoNovo">Número sequencial do documento novo.</param>
		/// <param name="numeroSequencialDocumentoAntigo">Número sequencial do formulário referência.</param>
		public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
		{
			// Must run before the loop, since the ExisteExecicioSocial3 and ExisteExecicioSocial4
			// flags read below are set by this call.
			VerificarExercicioSocial(numeroSequencialDocumentoNovo);

			using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
			{
				List<RemuneracaoOrgaoDiretoria> listaAntiga = new List<RemuneracaoOrgaoDiretoria>();
				listaAntiga.AddRange(remDados.Listar(new RemuneracaoOrgaoDiretoria(numeroSequencialDocumentoAntigo)));
					
				foreach (RemuneracaoOrgaoDiretoria rem in listaAntiga)
				{
					// The same check runs for every row, and with identical arguments. When it is
					// true, every row is copied to the new document with its fiscal year number
					// unchanged.
					if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
					{
						rem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
						remDados.Salvar(rem, TipoDocumento.FormularioReferencia.GetHashCode());
					}
					else
					{
						// Otherwise only rows for fiscal year 2 or 3 are carried over, each moved
						// one year later, and only if that later year exists. Rows for any other
						// year are not copied.
						if (rem.DatasExerciciosSociais.NumeroExercicioSocial == 2 && ExisteExecicioSocial3)
						{
							rem.DatasExerciciosSociais.NumeroExercicioSocial++;
	
							rem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
							remDados.Salvar(rem, TipoDocumento.FormularioReferencia.GetHashCode());
						}
						else if (rem.DatasExerciciosSociais.NumeroExercicioSocial == 3 && ExisteExecicioSocial4)
						{
							rem.DatasExerciciosSociais.NumeroExercicioSocial++;

							rem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
							remDados.Salvar(rem, TipoDocumento.FormularioReferencia.GetHashCode());
						}
					}
				}
			}
		}

		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
		{
			try
			{
				using (RemuneracaoOrgaosDados remOrgao = new RemuneracaoOrgaosDados(Database, ASSINATURA))
				{
					return remOrgao.BuscarQuantidadeRegistros(numeroSequencialDocumento);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Método para remover do bindingList o registro da tela.
		/// </summary>
		/// <param name="indice">Índice do registro na lista.</param>
		public void ExcluirDaLista(int indice)
		{
			// Throws ArgumentOutOfRangeException when indice is outside the list. The change flag
			// is raised only after a successful removal.
			_listaRem.RemoveAt(indice);
			_houveAlteracao = true;
		}

        public void ExcluirLista(RemuneracaoOrgaoDiretoria rem)
        {
            // Removes only the first row whose administrative body code, document number and
            // fiscal year number all match. The loop breaks right after Remove, because continuing
            // to enumerate a list after changing it throws.
            foreach (var item in _listaRem)
            {
                if (item.CodigoOrgaoAdministrador == rem.CodigoOrgaoAdministrador &&
                    item.FormularioReferencia.Documento.NumeroSequencialDocumento == rem.FormularioReferencia.Documento.NumeroSequencialDocumento &&
                    item.DatasExerciciosSociais.NumeroExercicioSocial == rem.DatasExerciciosSociais.NumeroExercicioSocial)
                {
                    _listaRem.Remove(item);
                    _houveAlteracao = true;
                    break;
                }
            }
        }

		/// <summary>
		/// Método para adicionar a lista da tela.
		/// </summary>
		/// <param name="rem">Remuneração do Orgão.</param>
		public void AdicionarLista(RemuneracaoOrgaoDiretoria rem, int indice)
		{
			RemuneracaoOrgaoDiretoria remuneracao = null;
			// An index outside 0..Count-1, such as -1 for a new row, leaves remuneracao null and
			// appends rem as a new row instead of updating one.
			if (indice < _listaRem.Count && indice > -1)
				remuneracao = _listaRem[indice];
			if (remuneracao == null)
			{
				// Se não existe na lista, adiciona
				_houveAlteracao = true;
				_listaRem.Add(rem);
			}
			else
			{
				// Se existe na lista verifica existe alteração de valores, nos campos, se existir indica que houve alteração
				if (IndicarAlteracaoValor(_listaRem[indice].Observacao, rem.Observacao)
						|| IndicarAlteracaoValor(_listaRem[indice].QuantidadeMembros, rem.QuantidadeMembros)
						|| IndicarAlteracaoValor(_listaRem[indice].QtdMembrosRemunerados, rem.QtdMembrosRemunerados)
						|| IndicarAlteracaoValor(_listaRem[indice].ValorMaiorRemuneracao, rem.ValorMaiorRemuneracao)
						|| IndicarAlteracaoValor(_listaRem[indice].ValorMenorRemuneracao, rem.ValorMenorRemuneracao)
						|| IndicarAlteracaoValor(_listaRem[indice].CodigoOrgaoAdministrador, rem.CodigoOrgaoAdministrador)
						|| IndicarAlteracaoValor(_listaRem[indice].DatasExerciciosSociais.NumeroExercicioSocial, rem.DatasExerciciosSociais.NumeroExercicioSocial)
						|| IndicarAlteracaoValor(_listaRem[indice].ValorMedioRemuneracao, rem.ValorMedioRemuneracao))
				{
					_houveAlteracao = true;
				}

				// The existing row object is updated field by field rather than replaced, so other
				// references to it keep seeing the new values.
				_listaRem[indice].DescricaoOrgaoAdministrador = rem.DescricaoOrgaoAdministrador;
				_listaRem[indice].Observacao = rem.Observacao;
				_listaRem[indice].QuantidadeMembros = rem.QuantidadeMembros;
				_listaRem[indice].QtdMembrosRemunerados = rem.QtdMembrosRemunerados;
				_listaRem[indice].ValorMaiorRemuneracao = rem.ValorMaiorRemuneracao;
				_listaRem[indice].ValorMenorRemuneracao = rem.ValorMenorRemuneracao;
				_listaRem[indice].ValorMedioRemuneracao = rem.ValorMedioRemuneracao;
				_listaRem[indice].DatasExerciciosSociais.NumeroExercicioSocial = rem.DatasExerciciosSociais.NumeroExercicioSocial;
				_listaRem[indice].CodigoOrgaoAdministrador = rem.CodigoOrgaoAdministrador;
			}
		}

		/// <summary>
		/// Indica que houve alteração na pagina.
		/// </summary>
		public void SinalarAlteracao()
		{
			_houveAlteracao = true;
		}

		/// <summary>
		/// Atribui o número sequencial do documento.
		/// </summary>
		/// <param name="value">Número sequêncial do documento.</param>
		public void AtribuirNumeroSequencial(long value)
		{
			// The parameter is not used; the number is always taken from the loaded document.
			_numeroSequencial = _documento.NumeroSequencialDocumento;
		}

		/// <summary>
		/// Retorna o número sequencial do documento.
		/// </summary>
		/// <returns>Número sequencial do documento.</returns>
		public long RetornarNumeroSequencial()
		{
			return _numeroSequencial;
		}

		/// <summary>
		/// Atribui o código da administração.
		/// </summary>
		/// <param name="valor">Código da administração.</param>
		public void AtribuirCodigoAdministracao(string valor)
		{
			// The required-field check is skipped during initial load. VerificarErros relies on
			// this exception to report a missing value.
			if (!CarregamentoInicial && string.IsNullOrEmpty(valor))
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

			_codigoOrgaoAdministracao = valor;
		}

		/// <summary>
		/// Retorna o código do orgão da administração.
		/// </summary>
		/// <returns>Código do orgão da administração.</returns>
		public string RetornarCodigoOrgaoAdministracao()
		{
			return _codigoOrgaoAdministracao;
		}

		/// <summary>
		/// Atribui a quantidade de membro do orgão.
		/// </summary>
		/// <param name="valor">Quantidade de membros do orgão.</param>
		public void AtribuirQuantidadeMembroOrgao(string valor)
		{
			if (!CarregamentoInicial && string.IsNullOrEmpty(valor))
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

			_quantidadeMembroOrgao = valor;
		}

		/// <summary>
		/// Retorna quantidade de membros do orgão.
		/// </summary>
		/// <returns>quantidade de membros do orgão.</returns>
		public string RetornarQuantidadeMembroOrgao()
		{
			return _quantidadeMembroOrgao;
		}

		/// <summary>
		/// Atribui valor da maior remuneração.
		/// </summary>
		/// <param name="valor">Valor da maior remuneração.</param>
		public void AtribuirValorMaiorRemuneracao(string valor)
		{
			_valorMaiorRemuneracao = valor;
		}

		/// <summary>
		/// Retorna valor da maior remuneração.
		/// </summary>
		/// <returns>Valor da maior remuneração.</returns>
		public string RetornarValorMaiorRemuneracao()
		{
			return _valorMaiorRemuneracao;
		}

		/// <summary>
		/// Retorna valor da menor remuneração.
		/// </summary>
		/// <returns>Valor da menor remuneração.</returns>
		public string RetornarValorMenorRemuneracao()
		{
			return _valorMenorRemuneracao;
		}		
		
		/// <summary>
		/// Retorna valor da media remuneração.
		/// </summary>
		/// <returns>Valor da media remuneração.</returns>
		public string RetornarValorMediaRemuneracao()
		{
			return _valorMediaRemuneracao;
		}
		/// <summary>
		/// Atribui valor da menor remuneração.
		/// </summary>
		/// <param name="valor">Valor da menor remuneração.</param>
		public void AtribuirValorMenorRemuneracao(string valor)
		{
			_valorMenorRemuneracao = valor;
		}

		/// <summary>
		/// Atribui valor da media remuneração.
		/// </summary>
		/// <param name="valor">Valor da media remuneração.</param>
		public void AtribuirValorMediaRemuneracao(string valor)
		{
			_valorMediaRemuneracao = valor;
		}

		/// <summary>
		/// Atribui número exercicio social.
		/// </summary>
		/// <param name="valor">numero de exercício social.</param>
		public void AtribuirNumeroExercicioSocial(int valor)
		{
			_numeroExercicioSocial = valor;
		}

		/// <summary>
		/// Retorna número exercicio social.
		/// </summary>
		/// <returns>numero de exercício social.</returns>
		public int RetornarNumeroExercicioSocial()
		{
			return _numeroExercicioSocial;
		}

		/// <summary>
		/// Atribui descricao da remuneração.
		/// </summary>
		/// <param name="valor">Descricao da remuneração.</param>
		public void AtribuirDescricaoRemuneracaoOrgao(string valor)
		{
			_descricaoRemuneracaoOrgao = valor;
		}

		/// <summary>
		/// Retorna descricao da remuneração.
		/// </summary>
		/// <returns>Descricao da remuneração.</returns>
		public string RetornarDescricaoRemuneracaoOrgao()
		{
			return _descricaoRemuneracaoOrgao;
		}

		/// <summary>
		/// Atribui quantidade Membros do orgão.
		/// </summary>
		/// <param name="valor">Quantidade Membros do orgão.</param>
		public void AtribuirQtdMembrosRemuneradosOrgao(string valor)
		{
			if (!CarregamentoInicial && string.IsNullOrEmpty(valor))
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

			_QtdMembrosRemunerados = valor;
		}

		/// <summary>
		/// Retorna quantidade de membros remunerados do orgão.
		/// </summary>
		/// <returns>quantidade de membros remunerados do orgão.</returns>
		public string RetornarQtdMembrosRemuneradosOrgao()
		{
			return _QtdMembrosRemunerados;
		}

		/// <summary>
		/// Lista o tipo de orgao da administração.
		/// </summary>
		/// <returns>Lista de Tipo de orgao administrador.</returns>
		public BindingList<DetalheDominio> ListarTipoOrgaoAdministracao()
		{
			BindingList<DetalheDominio> lista = new BindingList<DetalheDominio>();
			foreach (DetalheDominio detalheDominio in ListarDominios(TipoDominio.TipoOrgaoAdministracao))
				lista.Add(detalheDominio);

			return lista;
		}

		/// <summary>
		/// Metodo responsavel por buscar os dominios.
		/// </summary>
		/// <param name="tipoDominio"></param>
		/// <returns>Retornar a listagem dos dominios</returns>
		private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
		{
			int versaoDominio = 0;
			ControleDominio controleDominio = null;

			// Uses the domain version recorded in the document when one exists, so an existing
			// form keeps the options it was filled with. Only a domain with no recorded version
			// falls back to the latest version.
			controleDominio = _documento.ControlesDominio.Find(delegate(ControleDominio cd)
						{
							return cd.CodigoDominio == (int)tipoDominio;
						});

			if (controleDominio == null)
			{
				VersaoDominio vd = new VersaoDominio();

				// Busca versão atual do controle de dominio
				using (VersaoDominioDados versaoDados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
				{
					vd = versaoDados.SelecionarUltimaVersao(tipoDominio);
				}

				versaoDominio = vd.NumeroVersaoDominio;

			}
			else
			{
				versaoDominio = controleDominio.NumeroVersaoDominio;
			}

			DominioNegocios dominioNegocios = new DominioNegocios();
			IList<DetalheDominio> detalhesDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, 0, tipoDominio);

			return detalhesDominios;
		}

		/// <summary>
		/// Marca se existe alteração entre os dados do banco e os novos dados a serem salvos.
		/// </summary>
		/// <param name="valorPersistido">Valor que veio do banco</param>
		/// <param name="valorNovo">Valor digitado pelo usuário</param>
		/// <returns>Se existe alteração ou não</returns>
		private bool IndicarAlteracaoValor(object valorPersistido, object valorNovo)
		{
			// Returns false while loading or once a change is already flagged, so the comparisons
			// stop at the first difference. valorNovo must not be null, since Equals is called on
			// it.
			return (!_carregamentoInicial && !_houveAlteracao && !valorNovo.Equals(valorPersistido));
		}
		/// <summary>
		/// Lista todas as remuneracoes que estão no BindingList
		/// </summary>
		public IList<RemuneracaoOrgaoDiretoria> ListarRemuneracoes()
		{
			IList<RemuneracaoOrgaoDiretoria> lista = new List<RemuneracaoOrgaoDiretoria>();

			foreach (RemuneracaoOrgaoDiretoria exercicio in _listaRem)
			{
				lista.Add(exercicio);
			}
			return lista;
		}

		/// <summary>
		/// Lista todos os itens para remuneração do Orgao.
		/// </summary>
		/// <returns>lista de itens para remuneração de orgao.</returns>
		public BindingList<RemuneracaoOrgaoDiretoria> ListarTodos()
		{
			_listaRem = new List<RemuneracaoOrgaoDiretoria>();
			BindingList<RemuneracaoOrgaoDiretoria> listaRemuneracaoOrgaoDiretoria;

			using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
			{
				RemuneracaoOrgaoDiretoria filtro = new RemuneracaoOrgaoDiretoria();
				filtro.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;

				// The BindingList wraps the list returned by Listar, while _listaRem receives a
				// separate copy of the items. Removing a row from one list does not remove it from
				// the other.
				listaRemuneracaoOrgaoDiretoria = new BindingList<RemuneracaoOrgaoDiretoria>(remDados.Listar(filtro));
				if (listaRemuneracaoOrgaoDiretoria != null)
				{
					foreach (RemuneracaoOrgaoDiretoria item in listaRemuneracaoOrgaoDiretoria)
						_listaRem.Add(item);
				}
			}
			return listaRemuneracaoOrgaoDiretoria;
		}

		/// <summary>
		/// Lista todas as datas dos exercicios sociais.
		/// </summary>
		/// <returns>lista de datas de exercicios sociais.</returns>
		public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
		{
			BindingList<DatasExerciciosSociais> lista = new BindingList<DatasExerciciosSociais>();
			_datasExercicio = new List<DatasExerciciosSociais>();
            // The document number is narrowed to int; numbers above int.MaxValue wrap around.
            int numerodoc = (int)_documento.NumeroSequencialDocumento;
            int numeroExercico = 0;
            DatasExerciciosSociais exercico;
            DataUltimaInformacaoContabil ultimaInformacaoContabil;
            StringBuilder intervalo;

			using (DataUltimaInformacaoContabilDados dadosDataUltimaInformacaoContabil = new DataUltimaInformacaoContabilDados(Database, ASSINATURA_DATA_ULT_INFO_CONTABIL, numerodoc, numeroExercico))
			{
                intervalo = new StringBuilder();
                ultimaInformacaoContabil = dadosDataUltimaInformacaoContabil.SelecionarUltima(numerodoc);                          
                
                if (ultimaInformacaoContabil != null)
                {
                    exercico = new DatasExerciciosSociais(ultimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial,
                                                                ultimaInformacaoContabil.DataInicio,
                                                                ultimaInformacaoContabil.DataFim);

                    // An entry is added only when it has a start date. Its label is "Atual" when
                    // there is no end date, and otherwise the end date, for example "31/12/2023".
                    if (!DateTime.MinValue.Equals(exercico.DtInicioExercicio))
                    {
                        if (DateTime.MinValue.Equals(exercico.DtFimExercicio))
                            intervalo.Append("Atual");
                        else
                            intervalo.Append(exercico.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                    }

                    if (!0.Equals(intervalo.Length))
                    {
                        exercico.Intervalos = intervalo.ToString();
                        _datasExercicio.Add(exercico);
                    }
                }
			}
			using (DatasExerciciosSociaisDados dados = new DatasExerciciosSociaisDados(Database, ASSINATURA_DATAS_EXERCICIOS_SOCIAIS, numerodoc))
			{
                intervalo = new StringBuilder();
                List<DatasExerciciosSociais> listaMembro = dados.Listar(1, false);
                
                if (listaMembro != null)
                {
                    // From the fiscal-year list only year number 2 is taken. The
                    // last-accounting-information year comes first in the result.
                    exercico = listaMembro.Find(delegate(DatasExerciciosSociais member) { return member.NumeroExercicioSocial == 2; });
                    if (exercico != null)
                    {
                        if (!DateTime.MinValue.Equals(exercico.DtInicioExercicio))
                        {
                            if (DateTime.MinValue.Equals(exercico.DtFimExercicio))
                                intervalo.Append("Atual");
                            else
                                intervalo.Append(exercico.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                        }

                        if (!0.Equals(intervalo.Length))
                        {
                            exercico.Intervalos = intervalo.ToString();
                            _datasExercicio.Add(exercico);
                        }
                        // This assignment is not read afterwards.
                        numeroExercico = exercico.NumeroExercicioSocial;
                    }                                        
                }
			}

            lista = new BindingList<DatasExerciciosSociais>(_datasExercicio);
			return lista;
		}

		/// <summary>
		/// Adiciona Remuneacao Orgao
		/// </summary>
		/// <param name="remOrgao">Remuneração Orgao.</param>
		public void AdicionarList(List<RemuneracaoOrgaoDiretoria> remOrgao)
		{
			if (remOrgao == null)
			{
				throw new ArgumentNullException("remOrgao");
			}

			_listaRem = new List<RemuneracaoOrgaoDiretoria>(remOrgao);
		}

		/// <summary>
		/// Faz a rotina para salvar as informações de remuneração no banco.
		/// </summary>	
		public void Salvar()
		{
			try
			{
				using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
				{
					//Exclui todos os registros da lista
					RemuneracaoOrgaoDiretoria filtro = new RemuneracaoOrgaoDiretoria();
					filtro.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
					remDados.Excluir(filtro);

					//Adiciona os registros na lista
					foreach (RemuneracaoOrgaoDiretoria itemOrgao in _listaRem)
					{
						remDados.Salvar(itemOrgao, TipoDocumento.FormularioReferencia.GetHashCode());
					}
				}

				//Atualiza Pendência
				AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
			}
			catch (Exception ex)
			{
				// Any exception here skips the reset below, so HouveAlteracao stays true when
				// saving fails.
				throw ex;
			}
			_houveAlteracao = false;
		}

		public override void ExportarXml(string caminhoArquivo)
		{
			// caminhoArquivo is expected to be a folder; the fixed file name is appended to it.
			// Nothing is written when the list is null.
			caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
			if (_listaRem != null)
			{
				Serializador.SerializarXml(_listaRem, caminhoArquivo);
			}

		}

		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
		{
			// Any path that does not contain ".xml" is treated as a folder and gets the fixed file
			// name appended.
			if (!caminhoArquivo.Contains(".xml"))
				caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

			FileInfo fi = new FileInfo(caminhoArquivo);
			// A missing file is ignored, and the method returns null either way.
			if (fi.Exists)
			{
				try
				{
					_listaRem = Serializador.DeserializarXml<List<RemuneracaoOrgaoDiretoria>>(caminhoArquivo);

					if (_listaRem != null)
					{
						// parametros[0] must hold the target document number. Each imported row is
						// moved to that document before saving, and the save then replaces the
						// rows already stored for it.
						_documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0].ToString());

						foreach (RemuneracaoOrgaoDiretoria remuneracao in _listaRem)
						{
							remuneracao.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
						}

						Salvar();
						
					}
					else
					{
						throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
					}
				}
				catch (Exception)
				{
					throw;
				}
			}

			return null;
		}
		public override object ImportarXmlQuadro(string caminhoArquivo,
											long numeroSequencialDocto)
		{
			return ImportarXml(caminhoArquivo, numeroSequencialDocto);
		}

		public override object ImportarXmlQuadroITRDFP(string caminhoArquivo,
													string FormularioAbrir,
													long numeroSequencialDocto)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public override IList<Validador> VerificarErros()
		{
			Validador validador = null;
			List<Validador> validadores = new List<Validador>();
			string tagAnterior = string.Empty;

			ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
			tagAnterior = arvore.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioRemuneracaoOrgaoNovo");

			GrupoQuadroCampoNegocios grupo = new GrupoQuadroCampoNegocios(tagAnterior, _documento.NumeroSequencialDocumento);

			// Verifica se tem registros na lista.
			if (_listaRem.Count <= 0)
			{
				try
				{
					throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "RemuneracaoOrgaos";
					validador.TagCampo = tagAnterior;
					validador.TipoExcecao = grupo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Manual);
					validadores.Add(validador);
				}
			}

			// Verifica os erros.
			for (int i = 0; i < _listaRem.Count; i++)
			{
				RemuneracaoOrgaoDiretoria itemRem = _listaRem[i];

				// Each row is checked through the setters with CarregamentoInicial as it currently
				// is, so nothing is reported while it is true. As a side effect, the instance
				// fields keep the values of the last row checked.
				try
				{
					AtribuirCodigoAdministracao(itemRem.CodigoOrgaoAdministrador.ToString());
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "CodigoOrgaoAdministracao";
					// Field tags are the group tag plus a suffix: 1 for body code, 2 for fiscal
					// year, 3 for members, 9 for paid members. Only the body-code error gets
					// TipoExcecao set.
					validador.TagCampo = tagAnterior + "1";
					validador.TipoExcecao = grupo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Manual);
					validadores.Add(validador);
				}

				try
				{
					// AtribuirNumeroExercicioSocial never throws, so no error is ever added for
					// the fiscal year.
					AtribuirNumeroExercicioSocial(itemRem.DatasExerciciosSociais.NumeroExercicioSocial);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "NumeroExercicioSocial";
					validador.TagCampo = tagAnterior + "2";
					validadores.Add(validador);
				}

				try
				{
					AtribuirQuantidadeMembroOrgao(itemRem.QuantidadeMembros.ToString());
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "QuantidadeMembroOrgao";
					validador.TagCampo = tagAnterior + "3";
					validadores.Add(validador);
				}

				try
				{
					AtribuirQtdMembrosRemuneradosOrgao(itemRem.QtdMembrosRemunerados.ToString());
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "QtdMembrosRemuneradosOrgao";
					validador.TagCampo = tagAnterior + "9";
					validadores.Add(validador);
				}
			}

			return validadores;
		}
	}
}
