/*
 * Manages the people responsible for a form's content within one document. It edits an in-memory
 * ResponsavelConteudoFormulario record with validation, saves and deletes records through
 * ResponsavelConteudoFormularioDados, and exports or imports that record as XML. Each data
 * operation opens a short-lived Dados object built from the signature constant and the current
 * document number; Excluir and Atualizar then refresh the document's pending state. VerificarErros
 * loads every stored responsible with its address, checks that each cargo option in the domain is
 * covered, and re-runs the field setters on each record, turning every exception into a Validador
 * entry. SetTags must be called before VerificarErros, which writes tags into that object.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.CompilerServices;

using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

using Database = Torvazo.Formularios.FerramentasSQL.Database;

namespace Torvazo.Formularios.Negocios
{
	/// <summary>
	/// Business layer for responsible records. The document number is fixed at construction, except
	/// when ImportarXml replaces it.
	/// </summary>
	public class ResponsavelConteudoFormularioNegocios : NegociosBase
	{
		#region Fields (8)

		/// <summary>
		/// Passed unchanged to each ResponsavelConteudoFormularioDados this class creates.
		/// </summary>
		private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";

		/// <summary>
		/// Counterpart of ASSINATURA for EnderecoResponsavelConteudoFormularioDados, used when
		/// listing and copying address links.
		/// </summary>
		private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
		/// <summary>
		/// File name appended to the folder path in ExportarXml, and in ImportarXml when the given
		/// path lacks ".xml".
		/// </summary>
		private const string NOME_ARQUIVO_XML = "ResponsavelConteudoFormularioNegocios.xml";
		/// <summary>
		/// Country code that VerificarErros compares against; any other code sets the flag passed
		/// to AtribuirMunicipio and AtribuirUF.
		/// </summary>
		private const int OPCAO_PAIS_BRASIL = 31;

		/// <summary>
		/// Document number given to every Dados object opened through this field. It is 0 with the
		/// parameterless constructor and is overwritten by ImportarXml.
		/// </summary>
		private int _numeroSequencialDocumento;
		/// <summary>
		/// Loaded through DocumentoNegocios in the numbered constructor. Its
		/// NumeroSequencialDocumento, rather than _numeroSequencialDocumento, drives pending
		/// updates, domain version lookup and the group code lookup.
		/// </summary>
		private Documento _documento;
		/// <summary>
		/// In-memory record changed by AtribuirNomeResponsavel and AtribuirDescricaoCargo, written
		/// by ExportarXml and replaced by ImportarXml. VerificarErros also overwrites its fields
		/// while checking each stored record.
		/// </summary>
		private ResponsavelConteudoFormulario _respFormulario;

		/// <summary>
		/// Assigned only through SetTags; VerificarErros fills in its tag properties.
		/// </summary>
		private TagsControlesResponsavelConteudo _tagsControles;
		/// <summary>
		/// Holds the list fetched by the most recent ListarDominios call, replaced on every call.
		/// </summary>
		private IList<DetalheDominio> _dominios;

		private bool boolImportar = false;
		/// <summary>
		/// Becomes true as soon as a setter receives a value different from the current one, even
		/// if validation then rejects it. Nothing in this class resets it.
		/// </summary>
		private bool _houveAlteracao = false;
		private bool _carregamentoInicial = false;

		#endregion Fields

		#region Propriedades

		/// <summary>
		/// Indica que a tela está no seu carregamento inicial
		/// </summary>
		public bool CarregamentoInicial
		{
			get { return _carregamentoInicial; }
			set { _carregamentoInicial = value; }
		}

		/// <summary>
		/// Read-only view of _houveAlteracao. Because nothing resets the flag, a fresh instance is
		/// the only way to start from false.
		/// </summary>
		public bool HouveAlteracao
		{
			get
			{
				return _houveAlteracao;
			}
		}

		/// <summary>
		/// Atribui Tags
		/// </summary>
		/// <param name="tagsControles"></param>
		public void SetTags(TagsControlesResponsavelConteudo tagsControles)
		{
			// Must run before VerificarErros, which reads and writes properties of this field.
			_tagsControles = tagsControles;
		}
		#endregion

		#region Constructors (2)

		/// <summary>
		/// Loads the document once here, so later calls work against the Documento state captured
		/// at construction.
		/// </summary>
		public ResponsavelConteudoFormularioNegocios(int numeroSequencialDocumento)
		{
			_numeroSequencialDocumento = numeroSequencialDocumento;
			_respFormulario = new ResponsavelConteudoFormulario();

			// Widens the int to long through its string form, because DocumentoNegocios takes a
			// long; this cannot fail for any int.
			DocumentoNegocios docNegocio = new DocumentoNegocios(long.Parse(numeroSequencialDocumento.ToString()));
			_documento = docNegocio.RetornarDocumento();
		}

		public ResponsavelConteudoFormularioNegocios()
		{
			_numeroSequencialDocumento = 0;
			_respFormulario = new ResponsavelConteudoFormulario();
			// With no document number, _documento is a new Documento. Pending updates and domain
			// lookups therefore use whatever NumeroSequencialDocumento that new object holds.
			_documento = new Documento();
		}

		#endregion Constructors

		#region Methods (15)

		/// <summary>
		/// Salva o objeto, caso sua chave primaria seja zero salva e retorna um novo codigo
		/// </summary>
		/// <param name="responsavel"></param>
		/// <returns>Código primário do responsável inserido</returns>
		public int Salvar( ResponsavelConteudoFormulario responsavel)
		{
			try
			{
				// Returns the key produced by the data layer's Salvar, and disposes the Dados
				// object on exit. Unlike Excluir and Atualizar, no pending-state refresh follows.
				using( ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados( Database, ASSINATURA, _numeroSequencialDocumento ) )
				{
					return rcfDados.Salvar(responsavel);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Exclui um registro de acordo com a chave primaria
		/// </summary>
		/// <param name="codResponsavel"></param>
		public void Excluir( int codResponsavel)
		{
			try
			{
				using (ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
				{
					rcfDados.Excluir(codResponsavel);
				}

				// Runs only after the delete succeeded. An exception from the data layer skips
				// this call and propagates to the caller.
				AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Solicita a mudança do Nome do Responsável
		/// </summary>
		/// <param name="nomeResponsavel">
		/// <para>Novo Nome do Responsável</para>
		/// </param>
		public void AtribuirNomeResponsavel(string nomeResponsavel)
		{
			//Verifica alteração 
			if (_respFormulario.NomeResponsavel != nomeResponsavel) { _houveAlteracao = true; }

			// The checks run after the change flag is set and before the assignment. An invalid
			// name therefore leaves NomeResponsavel unchanged but sets HouveAlteracao to true.
			if (String.IsNullOrEmpty(nomeResponsavel))
			{
				throw new ValorInvalidoExcecao("VALOR_INVALIDO");
			}
			// Length is measured after trimming. A 100-character name with surrounding spaces
			// passes, 101 non-space characters throw, and a whitespace-only name passes this check
			// with length 0.
			if (nomeResponsavel.Trim().Length > 100)
			{
				throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
			}
			// A failed ValidarNomes check raises the same exception type and key as the length
			// check.
			if (!Funcoes.ValidarNomes(nomeResponsavel))
			{
				throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
			}

			_respFormulario.NomeResponsavel = nomeResponsavel;
		}

		/// <summary>
		/// Solicita a mudança da descrição do cargo
		/// </summary>
		/// <param name="descricaoCargo">
		/// <para>Nova Descrição do Cargo</para>
		/// </param>
		public void AtribuirDescricaoCargo(string descricaoCargo)
		{
			//Verifica alteração 
			if (_respFormulario.DescricaoCargo != descricaoCargo) { _houveAlteracao = true; }
			// Only null or empty is rejected here. No length or content check applies, so a
			// whitespace-only cargo is accepted.
			if (String.IsNullOrEmpty(descricaoCargo))
			{
				throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
			}

			_respFormulario.DescricaoCargo = descricaoCargo;
		}

		/// <summary>
		/// Retorna o Nome do Responsável
		/// </summary>
		/// <returns>
		/// <para>Nome do Responsável</para>
		/// </returns>
		public string RetornarNomeResponsavel(string nomeResponsavel)
		{
			return _respFormulario.NomeResponsavel;
		}

		/// <summary>
		/// Retorna a descrição do cargo
		/// </summary>
		/// <returns>
		/// <para>Descrição do Cargo</para>
		/// </returns>
		public string RetornarDescricaoCargo(string descricaoCargo)
		{
			return _respFormulario.DescricaoCargo;
		}

		/// <summary>
		/// seleciona um registro de acordo com a chave primaria
		/// </summary>
		/// <param name="codResponsavel"></param>
		public ResponsavelConteudoFormulario Selecionar( int codResponsavel)
		{
			try
			{
				// Reads straight from the data layer without touching _respFormulario.
				using ( ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados( this.Database, ASSINATURA, _numeroSequencialDocumento ) )
				{
					return rcfDados.Selecionar(codResponsavel);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public IList<DetalheDominio> ListarCargosFuncoes()
		{
			// Cargo options come from the ResponsavelPorConteudoFormulario domain, and
			// VerificarErros requires each one to be covered by a stored record.
			return this.ListarDominios(TipoDominio.ResponsavelPorConteudoFormulario);
		}

		private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
		{
			// No recursive domain, and selected code 0.
			return ListarDominios(tipoDominio, TipoDominio.NenhumDominio, 0);
		}

		/// <summary>
		/// Lista os Dominios
		/// </summary>
		private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
		{
			DominioNegocios dNegocios = new DominioNegocios();
			// Takes the current domain version for this document as text and converts it to short.
			// A version outside the short range makes Convert.ToInt16 throw OverflowException.
			short versaoDominio = Convert.ToInt16(dNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

			//Buscar na base
			_dominios = dNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)versaoDominio, (int)versaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

			// The list is fetched for the configured language with the same version passed as both
			// version arguments. It is cached in _dominios before being returned.
			return _dominios;
		}

		/// <summary>
		/// atualiza um registro
		/// </summary>
		/// <param name="responsavel"></param>
        public void Atualizar(ResponsavelConteudoFormulario responsavel)
		{
			try
			{
				using (ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
				{
					rcfDados.Atualizar(responsavel);
				}

				// As in Excluir, the pending state is refreshed only after a successful update.
				AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Exporta Xml da Negociacao
		/// </summary>
		/// <param name="caminhoArquivo"></param>
		public override void ExportarXml(string caminhoArquivo)
		{
			// Joins the path with a backslash, so folder "saida" becomes
			// "saida\ResponsavelConteudoFormularioNegocios.xml". A folder that already ends in a
			// backslash yields a double one.
			caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

			// Only the in-memory record is exported, never the rows stored for the document.
			if (_respFormulario != null)
			{
				Serializador.SerializarXml<ResponsavelConteudoFormulario>(_respFormulario, caminhoArquivo);
			}
		}

		/// <summary>
		/// importa negociacao atraves de um xml
		/// </summary>
		/// <param name="caminhoArquivo"></param>
		/// <param name="parametros">0 numeroSequencialDocumento</param>
		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
		{
			// Contains is case-sensitive and matches anywhere in the string. A folder path
			// containing ".xml" is used as the file path, while "dados.XML" gets the file name
			// appended.
			if (!caminhoArquivo.Contains(".xml"))
				caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

			// The first parameter is required and is parsed from its string form with
			// Idioma.Cultura. A boxed long such as 42L parses as 42, and an empty array throws
			// IndexOutOfRangeException.
			int numeroSequencialDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);

			ResponsavelConteudoFormulario cap = null;

			try
			{
				cap = Serializador.DeserializarXml<ResponsavelConteudoFormulario>(caminhoArquivo);

				if (cap != null)
				{
					_respFormulario = cap;
					// Must be replaced before Salvar, because Salvar opens its Dados object with
					// this field.
					_numeroSequencialDocumento = numeroSequencialDocumento;
					boolImportar = true;
					Salvar(_respFormulario);
				}
				else
				{
					// A null deserialization result is reported as an exception instead of
					// silently saving nothing.
					throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
				}
			}
			catch (Exception) { throw; }

			// Always returns null; the imported record stays in _respFormulario.
			return null;
		}

		public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
		{

            // Deletes the target document's existing records before importing, calling Excluir
            // with the document number. The long is narrowed through int.Parse, which throws
            // OverflowException above Int32.MaxValue.
            using (ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, int.Parse(numeroSequencialDocto.ToString())))
			{
				rcfDados.Excluir(numeroSequencialDocto);
			}

			// The document number is boxed as long here and re-parsed inside ImportarXml.
			return this.ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
		}


		/// <summary>
		/// Verifica os erros de preenchimento dos campos do formulario
		/// </summary>
		/// <returns>Coleção de erros de preenchimento</returns>
		public override IList<Validador> VerificarErros()
		{
			// Every error is appended to this list and nothing stops the method early, so one
			// record can contribute several entries.
			IList<Validador> _validador = new List<Validador>();
			Validador _validar = null;
			string CodigoGrupoQuadroCampo = string.Empty;

			ArvoreGrupoQuadroCampoSubCampoNegocios buscaCodigo = new ArvoreGrupoQuadroCampoSubCampoNegocios();
			// Looks up the group code for the FormularioPessoasResponsaveisConteudo screen of this
			// document; the label tags below are built from it.
			CodigoGrupoQuadroCampo = buscaCodigo.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioPessoasResponsaveisConteudo");

			// Prefix for address error tags, read from the TagEndereco app setting. Each address
			// error uses this prefix plus a field number; for example, prefix "E" gives "E4" for
			// bairro.
			string TagEnderecoPais = System.Configuration.ConfigurationManager.AppSettings["TagEndereco"].ToString();

			//campos tela
			_tagsControles.CodigoGrupoQuadroCampo = CodigoGrupoQuadroCampo;
			// With group code "G", the name label tag becomes "G1" and the cargo label tag "G2".
			_tagsControles.TagLblNomeResponsavel = CodigoGrupoQuadroCampo + "1";
			_tagsControles.TagLblDescricaoCargo = CodigoGrupoQuadroCampo + "2";

			// Maps each tag and check kind to the exception type reported in each Validador.
			GrupoQuadroCampoNegocios excecao = new GrupoQuadroCampoNegocios(_tagsControles.CodigoGrupoQuadroCampo, _documento.NumeroSequencialDocumento);
			List<EnderecoResponsavelConteudoFormulario> listaResponsaveisEnderecos = new List<EnderecoResponsavelConteudoFormulario>();
			using (EnderecoResponsavelConteudoFormularioDados lista = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA_ENDERECO, _numeroSequencialDocumento))
			{
				// Loads every stored responsible with its address for the current document. The
				// cast needs Listar to return a List instance; any other IList type throws
				// InvalidCastException.
				listaResponsaveisEnderecos = (List<EnderecoResponsavelConteudoFormulario>)lista.Listar();
			}
			List<IdentificacaoRegistroErro> indentificacaoRegistroErro = null;

			// A document with no records gets one NENHUM_REGISTRO_CADASTRADO entry. The cargo loop
			// below then adds one more entry per domain option, since none can match.
			if (listaResponsaveisEnderecos.Count <= 0)
			{
				try
				{
					// Throws and catches at once so the exception's Message becomes the Validador
					// text.
					throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
				}
				catch (Exception e)
				{
					_validar = new Validador();
					_validar.TagCampo = CodigoGrupoQuadroCampo;
					_validar.TipoExcecao = excecao.RetornaExcecao(_validar.TagCampo, TipoVerificacaoErro.DadoInvalido);
					_validar.MensagemExcecao = e.Message;
					_validar.OrigemExcecao = "ResponsavelConteudoFormularioNegocios";
					_validador.Add(_validar);
				}
			}

			//valida se existe todos os diretores cadastrados
			foreach (DetalheDominio detalheDominio in ListarCargosFuncoes())
			{
				// Compares option text to stored cargo text with exact, case-sensitive equality.
				// With options A, B and C and records only for A and C, one
				// OBRIGATORIO_CADASTRO_TODOS_DIRETORES entry is added, for B.
				bool temCargoSelecionado = false;

				foreach (EnderecoResponsavelConteudoFormulario responsavelConteudo in listaResponsaveisEnderecos)
				{
					if (detalheDominio.DescricaoOpcaoDominio == responsavelConteudo.ResponsavelConteudoFormulario.DescricaoCargo)
					{
						temCargoSelecionado = true;
					}
				}

				if (!temCargoSelecionado)
				{
					try
					{
						throw new ValorInvalidoExcecao("OBRIGATORIO_CADASTRO_TODOS_DIRETORES");
					}
					catch (Exception e)
					{
						_validar = new Validador();
						_validar.TagCampo = CodigoGrupoQuadroCampo;
						_validar.TipoExcecao = excecao.RetornaExcecao(_validar.TagCampo, TipoVerificacaoErro.DadoInvalido);
						_validar.MensagemExcecao = e.Message;
						_validar.OrigemExcecao = "ResponsavelConteudoFormularioNegocios";
						_validador.Add(_validar);
					}
				}

			}

			// Checks each stored record in turn, with errors from every record collected in the
			// same list.
			foreach (EnderecoResponsavelConteudoFormulario enderecoResponsavel in listaResponsaveisEnderecos)
			{
				// A new list per record, so each address error carries only its own record's name
				// and cargo, or "-" where they are empty.
				indentificacaoRegistroErro = new List<IdentificacaoRegistroErro>();
				if (!string.IsNullOrEmpty(enderecoResponsavel.ResponsavelConteudoFormulario.NomeResponsavel)) { indentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(_tagsControles.TagLblNomeResponsavel, enderecoResponsavel.ResponsavelConteudoFormulario.NomeResponsavel)); }
				else { indentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(_tagsControles.TagLblNomeResponsavel, "-")); }
				if (!string.IsNullOrEmpty(enderecoResponsavel.ResponsavelConteudoFormulario.DescricaoCargo)) { indentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(_tagsControles.TagLblDescricaoCargo, enderecoResponsavel.ResponsavelConteudoFormulario.DescricaoCargo)); }
				else { indentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(_tagsControles.TagLblDescricaoCargo, "-")); }

				try
				{
					// Reuses the setter's validation. As a side effect, this loop overwrites
					// _respFormulario and can set HouveAlteracao.
					AtribuirNomeResponsavel(enderecoResponsavel.ResponsavelConteudoFormulario.NomeResponsavel);
				}
				catch (Exception e)
				{
					_validar = new Validador();
					_validar.TagCampo = _tagsControles.TagLblNomeResponsavel;
					// An empty value maps to RequerPreenchimento; any other rejection maps to
					// DadoInvalido.
					if (string.IsNullOrEmpty(enderecoResponsavel.ResponsavelConteudoFormulario.NomeResponsavel)) { _validar.TipoExcecao = excecao.RetornaExcecao(_validar.TagCampo, TipoVerificacaoErro.RequerPreenchimento); }
					else { _validar.TipoExcecao = excecao.RetornaExcecao(_validar.TagCampo, TipoVerificacaoErro.DadoInvalido); }
					_validar.MensagemExcecao = e.Message;
					_validar.OrigemExcecao = "ResponsavelConteudoFormularioNegocios";
					_validador.Add(_validar);
				}
				try
				{
					AtribuirDescricaoCargo(enderecoResponsavel.ResponsavelConteudoFormulario.DescricaoCargo);
				}
				catch (Exception e)
				{
					_validar = new Validador();
					_validar.TagCampo = _tagsControles.TagLblDescricaoCargo;
					if (string.IsNullOrEmpty(enderecoResponsavel.ResponsavelConteudoFormulario.DescricaoCargo)) { _validar.TipoExcecao = excecao.RetornaExcecao(_validar.TagCampo, TipoVerificacaoErro.RequerPreenchimento); }
					else { _validar.TipoExcecao = excecao.RetornaExcecao(_validar.TagCampo, TipoVerificacaoErro.DadoInvalido); }
					_validar.MensagemExcecao = e.Message;
					_validar.OrigemExcecao = "ResponsavelConteudoFormularioNegocios";
					_validador.Add(_validar);
				}

				// One EnderecoNegocios per record. Each setter is wrapped separately, so every
				// failing field is reported instead of only the first.
				EnderecoNegocios enderecoNegocios = new EnderecoNegocios();

				try
				{
				    enderecoNegocios.AtribuirBairro(enderecoResponsavel.Endereco.NomeBairro);
				}
				catch (Exception e)
				{
				    // Bairro, logradouro, CEP, municipality, country, subtype and UF errors are
				    // always reported as DadoInvalido, under the prefix plus that field's number.
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "4", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "4", indentificacaoRegistroErro));
				}

				try
				{
				    enderecoNegocios.AtribuirDDDTelefone(enderecoResponsavel.Endereco.NumeroDddTelefone);
				}
				catch (Exception e)
				{
				    // For DDD, phone, fax, e-mail and complement, a value that is blank after
				    // trimming is reported as RequerPreenchimento, and anything else as
				    // DadoInvalido.
				    if (enderecoResponsavel.Endereco.NumeroDddTelefone.Trim() == "")
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "11", TipoVerificacaoErro.RequerPreenchimento),
				                                     "EnderecoDRI", TagEnderecoPais + "11", indentificacaoRegistroErro));
				    }
				    else
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "11", TipoVerificacaoErro.DadoInvalido),
				                                     "EnderecoDRI", TagEnderecoPais + "11", indentificacaoRegistroErro));
				    }
				}

				try
				{
				    enderecoNegocios.AtribuirTelefone(enderecoResponsavel.Endereco.NumeroTelefone);
				}
				catch (Exception e)
				{
				    if (enderecoResponsavel.Endereco.NumeroTelefone.Trim() == "")
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "12", TipoVerificacaoErro.RequerPreenchimento),
				                                     "EnderecoDRI", TagEnderecoPais + "12", indentificacaoRegistroErro));
				    }
				    else
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "12", TipoVerificacaoErro.DadoInvalido),
				                                     "EnderecoDRI", TagEnderecoPais + "12", indentificacaoRegistroErro));
				    }
				}

				try
				{
				    enderecoNegocios.AtribuirDDDFax(enderecoResponsavel.Endereco.NumeroDddFax);
				}
				catch (Exception e)
				{
				    if (enderecoResponsavel.Endereco.NumeroDddFax.Trim() == "")
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "13", TipoVerificacaoErro.RequerPreenchimento),
				                                     "EnderecoDRI", TagEnderecoPais + "13", indentificacaoRegistroErro));
				    }
				    else
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "13", TipoVerificacaoErro.DadoInvalido),
				                                     "EnderecoDRI", TagEnderecoPais + "13", indentificacaoRegistroErro));
				    }
				}

				try
				{
				    enderecoNegocios.AtribuirFax(enderecoResponsavel.Endereco.NumeroFax);
				}
				catch (Exception e)
				{
				    if (enderecoResponsavel.Endereco.NumeroFax.Trim() == "")
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "14", TipoVerificacaoErro.RequerPreenchimento),
				                                     "EnderecoDRI", TagEnderecoPais + "14", indentificacaoRegistroErro));
				    }
				    else
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "14", TipoVerificacaoErro.DadoInvalido),
				                                     "EnderecoDRI", TagEnderecoPais + "14", indentificacaoRegistroErro));
				    }
				}

				try
				{
				    enderecoNegocios.AtribuirEmail(enderecoResponsavel.Endereco.TextoEnderecoEmail);
				}
				catch (Exception e)
				{
				    if (enderecoResponsavel.Endereco.TextoEnderecoEmail.Trim() == "")
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "15", TipoVerificacaoErro.RequerPreenchimento),
				                                     "EnderecoDRI", TagEnderecoPais + "15", indentificacaoRegistroErro));
				    }
				    else
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "15", TipoVerificacaoErro.DadoInvalido),
				                                     "EnderecoDRI", TagEnderecoPais + "15", indentificacaoRegistroErro));
				    }
				}

				try
				{
				    enderecoNegocios.AtribuirLogradouro(enderecoResponsavel.Endereco.NomeLogradouro);
				}
				catch (Exception e)
				{
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "2", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "2", indentificacaoRegistroErro));
				}

				try
				{
				    enderecoNegocios.AtribuirCEP(enderecoResponsavel.Endereco.CodigoCep);
				}
				catch (Exception e)
				{
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "5", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "5", indentificacaoRegistroErro));
				}

				try
				{
				    enderecoNegocios.AtribuirComplemento(enderecoResponsavel.Endereco.TextoComplementoEndereco);
				}
				catch (Exception e)
				{
				    if (enderecoResponsavel.Endereco.TextoComplementoEndereco.Trim() == "")
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "3", TipoVerificacaoErro.RequerPreenchimento),
				                                     "EnderecoDRI", TagEnderecoPais + "3", indentificacaoRegistroErro));
				    }
				    else
				    {
				        _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "3", TipoVerificacaoErro.DadoInvalido),
				                                     "EnderecoDRI", TagEnderecoPais + "3", indentificacaoRegistroErro));
				    }
				}

				try
				{
				    // The second argument is true when the country code differs from
				    // OPCAO_PAIS_BRASIL; the same flag is computed again for AtribuirUF.
				    enderecoNegocios.AtribuirMunicipio(enderecoResponsavel.Endereco.CodigoCidade, enderecoResponsavel.Endereco.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
				}
				catch (Exception e)
				{
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "10", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "10", indentificacaoRegistroErro));
				}

				try
				{
				    enderecoNegocios.AtribuirPais(enderecoResponsavel.Endereco.CodigoPais);
				}
				catch (Exception e)
				{
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "7", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "7", indentificacaoRegistroErro));
				}

				try
				{
				    // The cast to EnderecoDominio happens inside the try. An address of another
				    // type is therefore reported as a subtype error instead of ending the check.
				    enderecoNegocios.AtribuirSubTipoEndereco(((EnderecoDominio)enderecoResponsavel.Endereco).SubTipoEndereco);
				}
				catch (Exception e)
				{
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "1", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "1", indentificacaoRegistroErro));
				}

				try
				{
				    enderecoNegocios.AtribuirUF(enderecoResponsavel.Endereco.SiglaUnidadeFederativa, enderecoResponsavel.Endereco.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
				}
				catch (Exception e)
				{
				    _validador.Add(new Validador(e.Message, excecao.RetornaExcecao(TagEnderecoPais + "8", TipoVerificacaoErro.DadoInvalido),
				                                 "EnderecoDRI", TagEnderecoPais + "8", indentificacaoRegistroErro));
				}

			}

			// May be empty when every record passes all checks and every cargo option is covered.
			return _validador;
		}

		/// <summary>
		///  Reaproveita dados de determinado documento para o documento recem clonado
		/// </summary>
		/// <param name="numeroSequencialDocumentoNovo"></param>
		/// <param name="numeroSequencialDocumentoAntigo"></param>
		public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
		{
			// Both data objects are bound to the old document, so Listar reads from it while
			// Salvar receives the new document number explicitly.
			using (ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados(this.Database, ASSINATURA, (int)numeroSequencialDocumentoAntigo))
			{
				using (EnderecoResponsavelConteudoFormularioDados erfcDados = new EnderecoResponsavelConteudoFormularioDados(this.Database, ASSINATURA_ENDERECO, (int)numeroSequencialDocumentoAntigo))
				{
					int numeroSequencialResponsavel = 0;
					List<ResponsavelConteudoFormulario> responsavelConteud = new List<ResponsavelConteudoFormulario>();
					responsavelConteud.AddRange(rcfDados.Listar());

					foreach (ResponsavelConteudoFormulario rcf in responsavelConteud)
					{
						// Salvar returns the responsible's number in the new document. Its
						// addresses are then listed by the old CodResponsavel and linked to that
						// new number.
						numeroSequencialResponsavel = rcfDados.Salvar(rcf, numeroSequencialDocumentoNovo);
						List<EnderecoResponsavelConteudoFormulario> enderecoResponsavelConteud = new List<EnderecoResponsavelConteudoFormulario>();
						enderecoResponsavelConteud.AddRange(erfcDados.Listar(rcf.CodResponsavel));

						foreach (EnderecoResponsavelConteudoFormulario erf in enderecoResponsavelConteud)
						{
							// Each new link reuses the existing NumeroSequencialEndereco together
							// with the type and subtype codes read from the old document.
							erfcDados.Salvar(numeroSequencialResponsavel, erf.Endereco.NumeroSequencialEndereco, erf.CodTipoEndereco, erf.CodSubTipoEndereco, numeroSequencialDocumentoNovo);
						}

					}
				}
			}
		}

		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento )
		{
			try
			{
				// The Dados object is opened for the instance's document, while the count is
				// requested for the document number passed as the argument.
				using (ResponsavelConteudoFormularioDados rcfDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
				{
					return rcfDados.BuscarQuantidadeRegistros(numeroSequencialDocumento );
				}
			}
			catch ( Exception ) { throw; }
		}

		#endregion Methods
	}
}
