/*
 * Keeps and edits the committee-member records attached to one document, checks them field by
 * field, and loads, saves, exports and imports them. A constructor loads the document's member
 * list and starts an empty working record in `_comite`. The Atribuir methods validate text from
 * the screen and write it into `_comite`. Unless `_carregamentoInicial` is set, they also raise
 * `_houveAlteracao` when a value differs from what was there. The CRUD methods hand records to
 * `MembroComiteDados` and `PessoaNegocios`, and `VerificarErros` reruns every setter over each
 * stored member to collect errors. The XML methods serialize the document's list to a fixed file
 * name under a folder, or read that file back, drop repeated entries, reshape the cargo texts and
 * save each entry.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Negocios
{
	/// <summary>
	/// Serializable business object that holds one working record (`_comite`) plus the list loaded
	/// for the document. Almost every Atribuir and Retornar method reads or writes `_comite`, so
	/// one of the constructors, `NovoMembroComite`, `SelecionarMembroComite` or `CopiarEntidade`
	/// must run before them.
	/// </summary>
	[Serializable]
	public class MembroComiteNegocios : NegociosBase, IMembroComiteNegocios
	{
		#region Propriedades
		/// <summary>
		/// While true, the setters that check this flag store values without touching
		/// `_houveAlteracao`, so filling the screen from stored data does not count as an edit.
		/// </summary>
		public bool CarregamentoInicial { get { return _carregamentoInicial; } set { _carregamentoInicial = value; } }
		/// <summary>
		/// Raised by the setters when a new value differs from the stored one. It is cleared by
		/// `Salvar()` and `Salvar(list, long)`, and `VerificarErros` puts back its earlier value.
		/// </summary>
		public bool HouveAlteracao { get { return _houveAlteracao; } set { _houveAlteracao = value; } }
		/// <summary>
		/// Filled by the constructors from the data layer; `SelecionarMembroComite` indexes into
		/// it.
		/// </summary>
		public List<MembroComite> ListaMembrosComite { get { return _listaMembrosComite; } set { _listaMembrosComite = value; } }
		#endregion

		#region Atributos
		/// <summary>
		/// Atributo que armazena a ASSINATURA
		/// </summary>
		private const string ASSINATURA = "2EAA8E6B-2396-4c33-BB52-55783CAE8CC9";
		/// <summary>
		/// File name appended to the folder given to the export and import methods, after a
		/// backslash separator.
		/// </summary>
		private const string NOME_ARQUIVO_XML = "MembroComiteNegocios.xml";
		/// <summary>
		/// Backing list for `ListaMembrosComite`; entries are the objects returned by the data
		/// layer.
		/// </summary>
		private List<MembroComite> _listaMembrosComite;
		/// <summary>
		/// Working record that every Atribuir and Retornar method acts on; it may be a list entry
		/// itself (after `SelecionarMembroComite`) or a separate instance (after `NovoMembroComite`
		/// or `CopiarEntidade`).
		/// </summary>
		private MembroComite _comite;
		/// <summary>
		/// Document whose sequence number is used for listing, domain-version lookups, exports and
		/// the pendency update after saves.
		/// </summary>
		private Documento _documento;
		/// <summary>
		/// Holds the field tags; `VerificarErros` overwrites its label properties on every run,
		/// whichever object `SetTags` put here.
		/// </summary>
		private TagsControlesMembroComite _tagsControles;
		private bool _houveAlteracao = false;
		/// <summary>
		/// Starts false, so the setters track changes unless a caller sets it first.
		/// </summary>
		private bool _carregamentoInicial = false;
		#endregion

		#region Construtor
		/// <summary>
		/// `_documento` must be assigned before `NovoMembroComite` so the new working record gets
		/// this document. The list is then read with `Listar` for the document's sequence number.
		/// </summary>
		public MembroComiteNegocios(Documento documento)
		{
			this._tagsControles = new TagsControlesMembroComite();
			this._documento = documento;
			this.NovoMembroComite();
			this.ListaMembrosComite = (List<MembroComite>)this.Listar(documento.NumeroSequencialDocumento);
		}

		/// <summary>
		/// Same setup as the single-argument constructor; `antigo` picks `ListarAntigo` instead of
		/// `Listar` as the source of the member list.
		/// </summary>
		public MembroComiteNegocios(Documento documento, bool antigo)
		{
			_tagsControles = new TagsControlesMembroComite();
			_documento = documento;
			this.NovoMembroComite();
           
            if (!antigo)
            {
                ListaMembrosComite = (List<MembroComite>)this.Listar(documento.NumeroSequencialDocumento);
            }
            else
            {
                ListaMembrosComite = (List<MembroComite>)ListarAntigo(documento.NumeroSequencialDocumento);
            }	

		}

        /// <summary>
        /// With `antigo` false the third flag is ignored and `Listar` is used. With `antigo` true,
        /// `onlyEnet` chooses between the two `ListarAntigo` overloads.
        /// </summary>
        public MembroComiteNegocios(Documento documento, bool antigo, bool onlyEnet)
        {
            _tagsControles = new TagsControlesMembroComite();
            _documento = documento;
            this.NovoMembroComite();

            if (!antigo)
                ListaMembrosComite = (List<MembroComite>)this.Listar(documento.NumeroSequencialDocumento);
            else if (onlyEnet)
                ListaMembrosComite = (List<MembroComite>)ListarAntigo(documento.NumeroSequencialDocumento, onlyEnet);
            else
                ListaMembrosComite = (List<MembroComite>)ListarAntigo(documento.NumeroSequencialDocumento);
            

        }

		/// <summary>
		/// Leaves every field at its default, so `_comite` and `_documento` stay null until
		/// assigned. Most instance methods need `NovoMembroComite` or `CopiarEntidade` first, and
		/// those that read `_documento` need a constructor that sets it.
		/// </summary>
		public MembroComiteNegocios()
		{
		}
		#endregion

		#region Métodos Atribuir
		/// <summary>
		/// Replaces the working record with a blank one tied to `_documento`. It relies on a new
		/// `MembroComite` already holding a `PessoaMembro` object, since it sets that object's
		/// person type to physical.
		/// </summary>
		public void NovoMembroComite()
		{
			_comite = new MembroComite();
			_comite.Documento = _documento;
			_comite.PessoaMembro.TipoPessoa = TipoPessoa.Fisica;
		}

		/// <summary>
		/// `_comite` becomes the list entry itself, not a copy, so later Atribuir calls change that
		/// entry in place. An index outside the list throws `ArgumentOutOfRangeException`.
		/// </summary>
		public void SelecionarMembroComite(int index)
		{
			_comite = ListaMembrosComite[index];
		}

		public void AtribuirDocumento(Documento doc)
		{
			// A null document is ignored and the current one is kept.
			if (doc != null)
				_comite.Documento = doc;
		}

		/// <summary>
		/// Replaces the member's whole person object without validation and without raising the
		/// change flag.
		/// </summary>
		public void AtribuirPessoaMembro(Pessoa pessoa)
		{
			_comite.PessoaMembro = pessoa;
		}

		/// <summary>
		/// Validation is delegated to a `PessoaNegocios` for a physical person; if it throws,
		/// `_comite` is left unchanged. This setter never touches `_houveAlteracao`.
		/// </summary>
		public void AtribuirNome(string nome)
		{
			nome = nome.Trim();
			using (PessoaNegocios pessoaNegocios = new PessoaNegocios(TipoPessoa.Fisica))
			{
				pessoaNegocios.AtribuirNomePessoa(nome);
				_comite.PessoaMembro.NomePessoa = pessoaNegocios.RetornarNomePessoa();
			}
		}

		/// <summary>
		/// The identification text goes through the same person rules and is stored as
		/// `PessoaNegocios` returns it. An exception from the person layer leaves `_comite`
		/// untouched, and the change flag is never raised here.
		/// </summary>
		public void AtribuirCpf(string cpf)
		{
			cpf = cpf.Trim();
			using (PessoaNegocios pessoaNegocios = new PessoaNegocios(TipoPessoa.Fisica))
			{
				pessoaNegocios.AtribuirCpfCnpjPermiteVazio(cpf);
				_comite.PessoaMembro.IdentificacaoPessoa = pessoaNegocios.RetornarIdentificacaoPessoa();
			}
		}

		/// <summary>
		/// Blank, non-numeric and zero input all end in `CAMPO_OBRIGATORIO` with `Idade` stored as
		/// 0. For example, "abc" fails `TryParse`, `vIdade` stays 0, `Idade` becomes 0 and the
		/// method throws.
		/// </summary>
		public void AtribuirIdade(string idade)
		{
			int vIdade = 0;
			String vmsg = String.Empty;
			idade = idade.Trim();
			// The comparison is made as text against `RetornarIdadeStr`. On a fresh record that
			// returns "0", so entering "" counts as a change but entering "0" does not.
			if (!_carregamentoInicial)
			{
				if (RetornarIdadeStr() != idade)
				{
					_houveAlteracao = true;
				}
			}
			if (String.IsNullOrEmpty(idade))
			{
			    vmsg = "CAMPO_OBRIGATORIO";
			}
			else
			{
			    int.TryParse(idade, out vIdade);
			}

			_comite.Idade = vIdade;
			// Reached with 0 both for empty input and for text that does not parse, so the `vmsg`
			// branch below never decides the outcome on its own.
			if (vIdade == 0)
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
			if (!string.IsNullOrEmpty(vmsg))
			{
				_comite.Idade = 0;
				throw new ValorInvalidoExcecao(vmsg);
			}
			_comite.Idade = vIdade;
		}

		/// <summary>
		/// The trimmed value is stored before the empty check, so a blank profession stays in
		/// `_comite` even though the call throws.
		/// </summary>
		public void AtribuirProfissao(string profissao)
		{
			profissao = profissao.Trim();
			if (!_carregamentoInicial)
			{
				if (RetornarDescricaoProfissao() != profissao)
				{
					_houveAlteracao = true;
				}
			}
			_comite.DescricaoProfissao = profissao;
			if (String.IsNullOrEmpty(profissao))
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Code 0 means nothing chosen; it is stored and then rejected, so `RetornarTipoComite`
		/// returns 0 after the failure.
		/// </summary>
		public void AtribuirTipoComite(int tipoComite)
		{
			if (!_carregamentoInicial)
			{
				if (RetornarTipoComite() != tipoComite)
				{
					_houveAlteracao = true;
				}
			}
			// The stored comité code controls the later rules in
			// `AtribuirDescricaoExperienciaProfissional` (code 1) and
			// `AtribuirDescricaoOutroComite` (code 9), so it must be set before those descriptions
			// are checked.
			_comite.CodTipoComite = tipoComite;
			if (tipoComite == 0)
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// The stored cargo code controls `AtribuirDescricaoOutroCargoOcupado`, which requires a
		/// text when the code is 9; set the code first.
		/// </summary>
		public void AtribuirTipoCargo(int tipoCargo)
		{
			if (!_carregamentoInicial)
			{
				if (RetornarTipoCargo() != tipoCargo)
				{
					_houveAlteracao = true;
				}
			}
			_comite.CodTipoCargo = tipoCargo;
			if (tipoCargo == 0)
			{
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Unlike the age, profession, type, date setters, this one raises `_houveAlteracao` even
		/// while `_carregamentoInicial` is true. The value is stored before the length check, so
		/// text longer than 1000 characters stays in `_comite` after the exception.
		/// </summary>
		public void AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(string descricaoOutroCargo)
		{
			descricaoOutroCargo = descricaoOutroCargo.Trim();
			if (_comite.DescricaoOutroCargo != descricaoOutroCargo)
			{
				_houveAlteracao = true;
			}
			_comite.DescricaoOutroCargo = descricaoOutroCargo;
			if (descricaoOutroCargo.Length > 1000) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
		}

		/// <summary>
		/// Required only when the comité code already in `_comite` is 1; any other code accepts an
		/// empty text. The 4000-character limit applies in every case. The change flag is raised
		/// regardless of `_carregamentoInicial`.
		/// </summary>
		public void AtribuirDescricaoExperienciaProfissional(string descricao)
		{
			descricao = descricao.Trim();
			if (_comite.ExperienciaProfissional != descricao)
			{
				_houveAlteracao = true;
			}
			_comite.ExperienciaProfissional = descricao;
            if (_comite.CodTipoComite == 1)
            {
                if (string.IsNullOrEmpty(descricao)) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
			if (descricao.Length > 4000) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
		}

		/// <summary>
		/// Slashes are removed before the blank test, so a mask left unfilled such as "  /  /    "
		/// counts as empty. A blank date is mandatory: the stored date is reset to the default
		/// value and `CAMPO_OBRIGATORIO` is thrown.
		/// </summary>
		public void AtribuirDataEleicao(string dataEleicao)
		{
			if (dataEleicao.Replace("/", "").Trim() != "")
			{
				DateTime dtEleicao = new DateTime();
				try
				{
					// Parsing follows `Idioma.Cultura`, so the expected day/month order depends on
					// that configured culture; any parse failure becomes `DATA_INVALIDA` and the
					// stored date is not changed.
					dtEleicao = DateTime.Parse(dataEleicao, Idioma.Cultura);
				}
				catch (Exception)
				{
					throw new ValorInvalidoExcecao("DATA_INVALIDA");
				}
				if (!_carregamentoInicial)
				{
					if (_comite.DataEleicao != dtEleicao)
					{
						_houveAlteracao = true;
					}
				}
				_comite.DataEleicao = dtEleicao;
				// A text that parses to the default `DateTime` value (for example the `"u"` text
				// of an unset date that `VerificarErros` feeds back) is stored and then rejected
				// as missing.
				if (_comite.DataEleicao == new DateTime())
				{
					throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
				}
				// Runs last, so the date is already stored in `_comite` when this check throws.
				ValidarDtConstituicaoExercicioSocial(_comite.DataEleicao);
			}
			else
			{
				if (!_carregamentoInicial)
				{
					if (_comite.DataEleicao != new DateTime())
					{
						_houveAlteracao = true;
					}
				}
				_comite.DataEleicao = new DateTime();
				throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			}
		}

		/// <summary>
		/// Re-reads the document through `DocumentoNegocios` and replaces `_comite.Documento` with
		/// the result. If that document has a related one, its registration form is loaded and the
		/// date must fall strictly after the company constitution date. A date on the same day as
		/// the constitution date is rejected because the test is `&lt;=`. With no related document,
		/// or no form found, nothing is checked.
		/// </summary>
		private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
		{
			FormularioCadastralDados dados = new FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");
			FormularioCadastral formulario = new FormularioCadastral();
			DocumentoNegocios documentoNegocios = new DocumentoNegocios(_comite.Documento.NumeroSequencialDocumento);
			_comite.Documento = documentoNegocios.Selecionar(_comite.Documento.NumeroSequencialDocumento);

			if (_comite.Documento.DocumentoRelacionado.HasValue)
			{
				// The related number is turned to text and back into a long before the lookup.
				formulario = dados.Selecionar(Convert.ToInt64(_comite.Documento.DocumentoRelacionado.ToString()));
				if (formulario != null)
				{
					if (dt <= formulario.DataConstituicaoEmpresa)
					{
						throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
					}
				}
			}
		}

		/// <summary>
		/// Unlike the election date, a blank inauguration date is accepted: it is reset to the
		/// default value and no exception is thrown.
		/// </summary>
		public void AtribuirDataPosse(string dataPosse)
		{
			if (dataPosse.Replace("/", "").Trim() != "")
			{
				DateTime dtPosse = new DateTime();
				try
				{
					dtPosse = DateTime.Parse(dataPosse, Idioma.Cultura);
				}
				catch (Exception)
				{
					throw new ValorInvalidoExcecao("DATA_INVALIDA");
				}
				if (!_carregamentoInicial)
				{
					if (_comite.DataPosse != dtPosse)
					{
						_houveAlteracao = true;
					}
				}
				_comite.DataPosse = dtPosse;
				// The comparison uses whatever election date is already in `_comite`, so the
				// election date should be assigned first. An inauguration date equal to the
				// election date passes, and only an earlier one is rejected.
				if (_comite.DataPosse < _comite.DataEleicao)
				{ 
					throw new ValorInvalidoExcecao("DATA_POSSE_MENOR_DATA_ELEICAO");
				}
				// Also held to the constitution-date rule, and this check runs after the date has
				// been stored.
				ValidarDtConstituicaoExercicioSocial(_comite.DataPosse);
			}
			else
			{
				if (!_carregamentoInicial)
				{
					if (_comite.DataPosse != new DateTime())
					{
						_houveAlteracao = true;
					}
				}
				_comite.DataPosse = new DateTime();
			}
		}

		/// <summary>
		/// Both rules run after the value is stored: empty throws `CAMPO_OBRIGATORIO`, and more
		/// than 100 characters throws `TamanhoInvalidoExcecao`. The change flag is raised even
		/// during initial loading.
		/// </summary>
		public void AtribuirPrazoMandato(string prazoMandato)
		{
			prazoMandato = prazoMandato.Trim();
			if (_comite.PrazoMandato != prazoMandato)
			{
				_houveAlteracao = true;
			}
			_comite.PrazoMandato = prazoMandato;
            if(String.IsNullOrEmpty(prazoMandato)) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
			if (prazoMandato.Length > 100) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
		}

		/// <summary>
		/// When the cargo code already in `_comite` is 9, an empty text is rejected with
		/// `CAMPO_NAO_PREENCHIDO`. Other codes accept empty text, and the 100-character limit
		/// applies to all codes.
		/// </summary>
		public void AtribuirDescricaoOutroCargoOcupado(string descricaoCargo)
		{
			descricaoCargo = descricaoCargo.Trim();
			if (_comite.DescricaoCargo != descricaoCargo)
			{
				_houveAlteracao = true;
			}
			_comite.DescricaoCargo = descricaoCargo;
            if (_comite.CodTipoCargo == 9)
            {
                if (string.IsNullOrEmpty(_comite.DescricaoCargo))
                {
                    throw new TamanhoInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
			if (descricaoCargo.Length > 100) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
		}

		/// <summary>
		/// Mirrors the cargo rule for the comité: code 9 makes the text required, and every code
		/// limits it to 100 characters. The value is stored before either check.
		/// </summary>
		public void AtribuirDescricaoOutroComite(string descricaoOutroComite)
		{
			descricaoOutroComite = descricaoOutroComite.Trim();
			if (_comite.DescricaoOutroComite != descricaoOutroComite)
			{
				_houveAlteracao = true;
			}
			_comite.DescricaoOutroComite = descricaoOutroComite;
            if (_comite.CodTipoComite == 9)
            {
                if (string.IsNullOrEmpty(_comite.DescricaoOutroComite))
                {
                    throw new TamanhoInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
			if (descricaoOutroComite.Length > 100) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
		}
		#endregion Métodos Atribuir

		#region Métodos Retornar
		public Pessoa RetornarPessoaMembro()
		{
			return _comite.PessoaMembro;
		}

		public int RetornarIdade()
		{
			return _comite.Idade;
		}

		public string RetornarDescricaoProfissao()
		{
			return _comite.DescricaoProfissao;
		}

		public int RetornarTipoComite()
		{
			return _comite.CodTipoComite;
		}

		public int RetornarTipoCargo()
		{
			return _comite.CodTipoCargo;
		}

		public string RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor()
		{
			return _comite.DescricaoOutroCargo;
		}

		public string RetornarDescricaoExperienciaProfissional()
		{
			return _comite.ExperienciaProfissional;
		}

		/// <summary>
		/// Returns an empty string for an unset date, otherwise the universal sortable `"u"`
		/// pattern (year-month-day, 24-hour time, trailing Z).
		/// </summary>
		public string RetornarDataEleicao()
		{
			if (_comite.DataEleicao == DateTime.MinValue)
			{
				return String.Empty;
			}
			return _comite.DataEleicao.ToString("u");
		}
		public string RetornarCpf()
		{
			return _comite.PessoaMembro.IdentificacaoPessoa;
		}

		/// <summary>
		/// Same formatting rule as `RetornarDataEleicao`, applied to the inauguration date.
		/// </summary>
		public string RetornarDataPosse()
		{
			if (_comite.DataPosse == DateTime.MinValue)
			{
				return String.Empty;
			}
			return _comite.DataPosse.ToString("u");
		}

		/// <summary>
		/// Raw value; an unset date comes back as `DateTime.MinValue` here instead of an empty
		/// string.
		/// </summary>
		public DateTime RetornarDataEleicaoDt()
		{
			return _comite.DataEleicao;
		}

		public DateTime RetornarDataPosseDt()
		{
			return _comite.DataPosse;
		}

		public string RetonarPrazoMandato()
		{
			return _comite.PrazoMandato;
		}

		public string RetornarDescricaoOutroCargoOcupado()
		{
			return _comite.DescricaoCargo;
		}

		public string RetornarDescricaoOutroComite()
		{
			return _comite.DescricaoOutroComite;
		}

		/// <summary>
		/// An unset age comes back as "0"; `AtribuirIdade` uses this text for its change
		/// comparison.
		/// </summary>
		public string RetornarIdadeStr()
		{
			return _comite.Idade.ToString();
		}

		/// <summary>
		/// The object passed in is kept by reference, so `VerificarErros` later writes the label
		/// tags into the caller's instance.
		/// </summary>
		public void SetTags(TagsControlesMembroComite tagsControles)
		{
			this._tagsControles = tagsControles;
		}
		#endregion

		#region Métodos Listar Combos
		/// <summary>
		/// Looks up the domain version current for this document and type, then fetches one option.
		/// Code 0 returns an empty `DetalheDominio` without the option lookup, but the version
		/// lookup has already run.
		/// </summary>
		private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
		{
			DominioNegocios negocios = new DominioNegocios();
			// The version number is turned to text and parsed into a 16-bit value; a version above
			// `Int16.MaxValue` would make `Convert.ToInt16` throw `OverflowException`.
			Int16 versaoDominio = Convert.ToInt16(negocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

			if (codigoOpcaoDominio == 0)
			{
				return new DetalheDominio();
			}
			DetalheDominio dominio = negocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominio.ToString(), tipoDominio, codigoOpcaoDominio, String.Empty, String.Empty);
			return dominio;
		}

		/// <summary>
		/// Uses the list overload with no recursive domain, version 0 and option 0, so all options
		/// of the comité-type domain for the document's current version come back.
		/// </summary>
		public IList<DetalheDominio> ListarTipoComite()
		{
			return ListarDominios(0, TipoDominio.TipodeComite, TipoDominio.Nenhum, 0);
		}

		/// <summary>
		/// Same call as `ListarTipoComite`, for the cargo domain.
		/// </summary>
		public IList<DetalheDominio> ListarCargoOcupado()
		{
			return ListarDominios(0, TipoDominio.CargoOcupado, TipoDominio.Nenhum, 0);
		}
		#endregion

		/// <summary>
		/// Copia todos os dados de uma entidade de membro de comite para essa negócio
		/// </summary>
		/// <param name="comite"></param>
		public void CopiarEntidade(MembroComite comite)
		{
			// Builds a new working record from the given member's values. `Documento` and
			// `PessoaMembro` are passed to the constructor as they are, and the remaining values
			// are the member's scalar fields and strings.
			_comite = new MembroComite(
				comite.Numero,
				comite.Documento,
				comite.PessoaMembro,
				comite.Idade,
				comite.DescricaoProfissao,
				comite.CodTipoComite,
				comite.DescricaoOutroComite,
				comite.CodTipoCargo,
				comite.DescricaoCargo,
				comite.DataEleicao,
				comite.DataPosse,
				comite.PrazoMandato,
				comite.DescricaoOutroCargo,
				comite.ExperienciaProfissional);
		}

		#region Métodos CRUD
		/// <summary>
		/// Saves the person first, then the member row, so the member is written with the person
		/// number just returned.
		/// </summary>
		public void Salvar(MembroComite comite)
		{
			try
			{
				using(MembroComiteDados membro = new MembroComiteDados(Database, ASSINATURA))
				{
					using(PessoaNegocios pessoaNegocios = new PessoaNegocios())
					{
						// The person number is cleared before `SalvarPessoa` is called, and the
						// number it returns replaces it.
						comite.PessoaMembro.NumeroPessoa = 0;
						comite.PessoaMembro.NumeroPessoa = pessoaNegocios.SalvarPessoa(comite.PessoaMembro);
					}

					membro.Salvar(comite);
					
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Inserts or updates the working record depending on whether a row with its `Numero`
		/// exists. It then clears the change flag and updates the document's pendency. Unlike
		/// `Salvar(MembroComite)`, the person is not saved here.
		/// </summary>
		public void Salvar()
		{
			try
			{
				using(MembroComiteDados membro = new MembroComiteDados(Database, ASSINATURA))
				{
					//Verica se é um comite novo para realizar UPDATE
					MembroComite comiteExistente = membro.Selecionar(_comite.Numero);

					//Se a consulta trouxer uma entidada, realiza update, se não novo registro
					if (comiteExistente == null)
					{
						membro.Salvar(_comite);
					}
					else
					{
						// The stored row is passed along with the new values, so the data layer
						// receives both the old and the new state.
						membro.Atualizar(_comite, comiteExistente);
					}
					//Atribui false pois salvou, os campos receberam essa alteração
					_houveAlteracao = false;
				}
				// Runs only after the `using` block has closed the data object, and only if the
				// insert or update did not throw.
				AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Lista pessoas (Membros) já cadastradas.
		/// </summary>
		public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
		{
			// Pessoas of the given type, as returned by `PessoaNegocios`.
			return new PessoaNegocios().Pessoas(tipoPessoa);
		}

		/// <summary>
		/// Metodo que ira atualizar uma lista de membros de comite
		/// </summary>
		/// <param name="lstComite">Lista de Membros</param>
		/// <param name="numeroDocumento">Número do documento</param>
		public void Salvar(List<MembroComite> lstComite, long numeroDocumento)
		{
			// Synchronises the database with the list shown to the user. Rows missing from the
			// list are deleted first, then each entry's person is saved and the member is inserted
			// when `Numero` is 0 or updated when a row with that number exists. An entry with a
			// nonzero `Numero` and no matching row is skipped.
			MembroComite membroComite = null;
			try
			{
				using(MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
				{
					//Dados removidos do grid do usuário
					ExcluiNaoExistentes(lstComite, numeroDocumento);

					foreach (MembroComite membro in lstComite)
					{
						using (PessoaNegocios pessoaNegocios = new PessoaNegocios(TipoPessoa.Fisica)) 
						{
							membro.PessoaMembro.NumeroPessoa = pessoaNegocios.Salvar(membro.PessoaMembro);
						}

						// A `Numero` of 0 marks an entry never saved, so it goes straight to
						// insert without a lookup.
						if (membro.Numero == 0)
						{
							membroComiteDados.Salvar(membro);
						}
						else
						{
							membroComite = membroComiteDados.Selecionar(membro.Numero);

							if (membroComite != null)
							{
								membroComiteDados.Atualizar(membro, membroComite);
							}
							// Reset so a lookup result from one entry cannot reach the next one.
							membroComite = null;
						}
					}
					// Cleared only after every entry has been written; an exception leaves the
					// flag as it was.
					_houveAlteracao = false;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Passes both states straight to the data layer and rethrows any failure unchanged.
		/// </summary>
		public void Atualizar(MembroComite comite, MembroComite comiteAnterior)
		{
			try
			{
				using (MembroComiteDados membro = new MembroComiteDados(Database, ASSINATURA))
				{
					membro.Atualizar(comite, comiteAnterior);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns the option's description for the given code, or an empty string when the lookup
		/// yields null. For code 0 the lookup returns an empty `DetalheDominio`, so the result is
		/// that object's description.
		/// </summary>
		public String SelecionarDescricao(int codigo, TipoDominio tipoDominio)
		{
			String descricao = String.Empty;
			DetalheDominio dominio = ListarDominios(tipoDominio, codigo);
			if (dominio != null)
			{
				descricao = dominio.DescricaoOpcaoDominio;
			}
			return descricao;
		}

		/// <summary>
		/// Returns whatever the data layer returns for the number, including null when no row
		/// exists, as `Salvar()` relies on.
		/// </summary>
		public MembroComite Selecionar(int numero)
		{
			try
			{
				using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
				{
					return membroComiteDados.Selecionar(numero);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// All members stored for the given document sequence number. The constructors,
		/// `VerificarErros` and `ExportarXml` cast the result to `List&lt;MembroComite&gt;`.
		/// </summary>
		public IList<MembroComite> Listar(long numero)
		{
			try
			{
				using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
				{
					return membroComiteDados.Listar(numero);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
        /// <summary>
        /// Reads members through the data layer's `ListarAntigo` with the `onlyEnet` flag passed on
        /// unchanged.
        /// </summary>
        public IList<MembroComite> ListarAntigo(long numero, bool onlyEnet)
        {
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    return membroComiteDados.ListarAntigo(numero, onlyEnet);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads members through the data layer's `ListarAntigo` without the extra flag.
        /// </summary>
        public IList<MembroComite> ListarAntigo(long numero)
        {
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    return membroComiteDados.ListarAntigo(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Reaproveita um formulário com os mesmos campos, somente muda o seu número sequencial do documento de origem
		/// </summary>
		/// <param name="numeroSequencialDocumentoNovo">número seqüencial do novo documento</param>
		/// <param name="numeroSequencialDocumentoAntigo">número seqüencial do documento de origem</param>
		public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
		{
			// Reads every member of the source document and inserts each again under the new
			// document number. The number is written into each member's `Documento` object before
			// its insert, and no person record is saved. Existing rows of the new document are not
			// deleted first.
			using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
			{
				List<MembroComite> lstMembroComite = new List<MembroComite>();
				lstMembroComite.AddRange(membroComiteDados.Listar(numeroSequencialDocumentoAntigo));

				foreach (MembroComite mcomite in lstMembroComite)
				{
					mcomite.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
					membroComiteDados.Salvar(mcomite);
				}
			}
		}

		/// <summary>
		/// Row count as returned by the data layer for the document.
		/// </summary>
		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
		{
			try
			{
				using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
				{
					return membroComiteDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion 

		#region [ Import/Export ]
		/// <summary>
		/// Método que gera o arquivo XML do quadro.
		/// </summary>
		/// <param name="caminhoArquivo">Caminho que será gerado o arquivo XML.</param>
		public override void ExportarXml(String caminhoArquivo)
		{
			// A backslash is always added, so a folder path that already ends with one produces a
			// doubled separator.
			caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
			List<MembroComite> comite = (List<MembroComite>)Listar(_documento.NumeroSequencialDocumento);
			// A null list writes no file and raises no error.
			if (comite != null)
			{
				Serializador.SerializarXml<List<MembroComite>>(comite, caminhoArquivo);
			}
		}

		public void ExportarXmlAntigo(string caminhoArquivo)
		{
			caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
			// Same as `ExportarXml` but reads the list through `ListarAntigo`.
			List<MembroComite> comite = (List<MembroComite>)ListarAntigo(_documento.NumeroSequencialDocumento);
			if (comite != null)
			{
				Serializador.SerializarXml<List<MembroComite>>(comite, caminhoArquivo);
			}
		}

        public void ExportarXmlAntigo(string caminhoArquivo, bool onlyEnet)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // Same as the previous overload with the `onlyEnet` flag passed to `ListarAntigo`.
            List<MembroComite> comite = (List<MembroComite>)ListarAntigo(_documento.NumeroSequencialDocumento, onlyEnet);
            if (comite != null)
            {
                Serializador.SerializarXml<List<MembroComite>>(comite, caminhoArquivo);
            }
        }


		/// <summary>
		/// Método que realizar a leitura das informações contida no XML.
		/// </summary>
		/// <param name="caminhoArquivo">Caminho do arquivo.</param>
		/// <returns>O objeto a ser importado e tratado no método Importar(objeto).</returns>
		public override object ImportarXml(String caminhoArquivo, params object[] parametros)
		{
			// The file name is appended only when the path does not contain ".xml"; the test is
			// case-sensitive, so a path ending in ".XML" still gets the name added.
			if (!caminhoArquivo.Contains(".xml"))
				caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
			// The first extra argument must hold the target document number. It is parsed as an
			// `int`, so a number above `int.MaxValue` throws `OverflowException` and a missing
			// argument throws `IndexOutOfRangeException`.
			int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
			List<MembroComite> membroComite = null;
            int contador = 0;
			try
			{
				membroComite = Serializador.DeserializarXml<List<MembroComite>>(caminhoArquivo);
				if (membroComite != null)
				{
                    //Verifica se tem membros repetidos na lista do xml
                    for (int i = 0; i < membroComite.Count; i++)
                    {
                        // Two entries count as repeated when the twelve compared fields match; the
                        // identification number is not among them. On a match, the entry at `z` is
                        // removed and `i` is set to -1, which becomes 0 after the increment, so
                        // the scan restarts from the top. Because each restart finds the lowest
                        // matching pair first, `z` is always after `i` and the first copy is kept.
                        // For example A, B, A' with A' equal to A becomes A, B.
                        for (int z = 0; z < membroComite.Count; z++)
                        {
                            if (i != z)
                            {
                                if (membroComite[i].CodTipoCargo == membroComite[z].CodTipoCargo &&
                                    membroComite[i].CodTipoComite == membroComite[z].CodTipoComite &&
                                    membroComite[i].DataEleicao == membroComite[z].DataEleicao &&
                                    membroComite[i].DataPosse == membroComite[z].DataPosse &&
                                    membroComite[i].DescricaoCargo == membroComite[z].DescricaoCargo &&
                                    membroComite[i].DescricaoOutroCargo == membroComite[z].DescricaoOutroCargo &&
                                    membroComite[i].ExperienciaProfissional == membroComite[z].ExperienciaProfissional &&
                                    membroComite[i].DescricaoOutroComite == membroComite[z].DescricaoOutroComite &&
                                    membroComite[i].DescricaoProfissao == membroComite[z].DescricaoProfissao &&
                                    membroComite[i].Idade == membroComite[z].Idade &&
                                    membroComite[i].PessoaMembro.NomePessoa == membroComite[z].PessoaMembro.NomePessoa &&
                                    membroComite[i].PrazoMandato == membroComite[z].PrazoMandato)
                                {
                                    membroComite.RemoveAt(z);
                                    i = -1;
                                    break;
                                }
                            }
                        }
                    }
					for (int i = 0; i < membroComite.Count; i++)
					{
                        
						// The new instance is discarded at once: `_comite` ends up pointing at the
						// deserialized entry itself, so the cargo edits below on `membroComite[i]`
						// are the ones `Salvar` writes. The entry's `Documento` must be present in
						// the XML, because its number is overwritten here.
						_comite = new MembroComite();
						_comite = membroComite[i];
						_comite.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        string descricaooutrocargo = membroComite[i].DescricaoOutroCargo;
                        string descricaocargo = membroComite[i].DescricaoCargo;
                        // When both cargo texts are filled and the cargo code is not 9, the
                        // longer-than-100 text (if any, with `DescricaoOutroCargo` checked first)
                        // goes to `DescricaoOutroCargo` and `DescricaoCargo` is cleared. With code
                        // 9 both are kept, but a `DescricaoCargo` over 100 characters is swapped
                        // into `DescricaoOutroCargo`. For example, code 9 with a 150-character
                        // `DescricaoCargo` and a 20-character `DescricaoOutroCargo` ends with the
                        // 150 characters in `DescricaoOutroCargo` (limit 1000) and the 20 in
                        // `DescricaoCargo` (limit 100).
                        if (!String.IsNullOrEmpty(membroComite[i].DescricaoCargo) && !String.IsNullOrEmpty(membroComite[i].DescricaoOutroCargo))
                        {
                            //verificando qual um dos cargos contém o outro cargo selecionado, caso sim, 
                            //verifica se há mais de 100 caracteres e monta o conteúdo para a classe membroscomite
                            if (membroComite[i].CodTipoCargo != 9)
                            {
                                if (descricaooutrocargo.Trim().Length > 100)
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaooutrocargo;
                                    membroComite[i].DescricaoCargo = "";
                                }
                                else if (descricaocargo.Trim().Length > 100)
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaocargo;
                                    membroComite[i].DescricaoCargo = "";
                                }
                                else
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaooutrocargo;
                                    membroComite[i].DescricaoCargo = "";
                                }
                            }
                            else
                            {
                                if (descricaooutrocargo.Trim().Length > 100)
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaooutrocargo;
                                    membroComite[i].DescricaoCargo = descricaocargo;
                                }
                                else if (descricaocargo.Trim().Length > 100)
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaocargo;
                                    membroComite[i].DescricaoCargo = descricaooutrocargo;
                                }
                                else
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaooutrocargo;
                                    membroComite[i].DescricaoCargo = descricaocargo;
                                }
                            }

                        }
                        else
                        {
                            // With at most one text filled, a code other than 9 puts the filled
                            // text in `DescricaoOutroCargo` and clears `DescricaoCargo`. Code 9
                            // moves it to `DescricaoCargo` and clears `DescricaoOutroCargo`.
                            // `DescricaoOutroCargo` wins when it is non-empty, which in this
                            // branch means `DescricaoCargo` is empty.
                            if (membroComite[i].CodTipoCargo != 9)
                            {
                                if (!string.IsNullOrEmpty(descricaooutrocargo))
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaooutrocargo;
                                    membroComite[i].DescricaoCargo = "";
                                }
                                else
                                {
                                    membroComite[i].DescricaoOutroCargo = descricaocargo;
                                    membroComite[i].DescricaoCargo = "";
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(descricaooutrocargo))
                                {
                                    membroComite[i].DescricaoOutroCargo = "";
                                    membroComite[i].DescricaoCargo = descricaooutrocargo;
                                }
                                else
                                {
                                    membroComite[i].DescricaoOutroCargo = "";
                                    membroComite[i].DescricaoCargo = descricaocargo;
                                }
                            }
                        }
						// Each entry is saved through `Salvar(MembroComite)`, so its person is
						// saved first; none of the Atribuir validations run on imported data.
						Salvar(_comite);
                        contador++;
					}
				}
				else
				{
					// A file that deserializes to null is reported with this key instead of being
					// treated as an empty import.
					throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
				}
			}
			catch (Exception)
			{
				throw;
			}
			// Always returns null; the imported members are only written to the database.
			return null;
		}
		/// <summary>
		/// Deletes every member of the document and then imports the file into it. The delete
		/// finishes before `ImportarXml` starts, so an import error does not bring the deleted rows
		/// back here. The long number is passed as the parameter that `ImportarXml` parses as an
		/// `int`.
		/// </summary>
		public override object ImportarXmlQuadro(String caminhoArquivo, long numeroSequencialDocto)
		{
			using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
			{
				membroComiteDados.Excluir(numeroSequencialDocto);
			}
			return ImportarXml(caminhoArquivo, numeroSequencialDocto);
		}

		public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion [ Import/Export ]

		#region Validadores
		/// <summary>
		/// Collects one `Validador` per failing field of every stored member. Field tags are built
		/// from the group code returned for the "FormularioMembros" group plus a fixed suffix, for
		/// example the code followed by "14" for the election date. The checks work by running each
		/// stored value back through its Atribuir setter and catching what it throws. An empty or
		/// zero source value is classified with `Desabilitado`, while a filled but rejected value
		/// uses `ErroBloqueante`.
		/// </summary>
		public override IList<Validador> VerificarErros()
		{
			IList<Validador> listaValidadores = new List<Validador>();
			Validador validador = null;
			String CodigoGrupoQuadroCampo = String.Empty;
			ArvoreGrupoQuadroCampoSubCampoNegocios negocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
			// The group code depends on the document and the document type held in
			// `_comite.Documento`, so the working record must carry a document.
			CodigoGrupoQuadroCampo = negocios.SelecionarDadosGrupoQuadro(_comite.Documento.NumeroSequencialDocumento,
				_comite.Documento.CodigoTipoDocumento,
				"FormularioMembros");
			_tagsControles.LblCpfMembro = CodigoGrupoQuadroCampo + "2";
			_tagsControles.LblDataEleicao = CodigoGrupoQuadroCampo + "14";
			_tagsControles.LblDataPosse = CodigoGrupoQuadroCampo + "15";
			_tagsControles.LblCargoFuncao = CodigoGrupoQuadroCampo + "5";
			_tagsControles.LblOutrosCargos = CodigoGrupoQuadroCampo + "13";
			_tagsControles.LblDescricaoOutrosComite = CodigoGrupoQuadroCampo + "11";
			_tagsControles.LblIdadeMembro = CodigoGrupoQuadroCampo + "3";
			_tagsControles.LblNomeMembro = CodigoGrupoQuadroCampo + "1";
			_tagsControles.LblPrazoMandato = CodigoGrupoQuadroCampo + "16";
			_tagsControles.LblProfissaoMembro = CodigoGrupoQuadroCampo + "4";
			_tagsControles.LblCargoOcupado = CodigoGrupoQuadroCampo + "12";
			_tagsControles.LblTipoComite = CodigoGrupoQuadroCampo + "10";
			_tagsControles.LblExperienciaProfissional = CodigoGrupoQuadroCampo + "17";

			// Built once and reused by every validator below to map a tag and severity to its
			// exception type.
			GrupoQuadroCampoNegocios grupoQuadroCampo = new GrupoQuadroCampoNegocios(CodigoGrupoQuadroCampo, _comite.Documento.NumeroSequencialDocumento);
			_tagsControles.CodigoGrupoQuadroCampo = CodigoGrupoQuadroCampo;

			List<MembroComite> membrosComite = new List<MembroComite>();
			membrosComite = (List<MembroComite>)Listar(_comite.Documento.NumeroSequencialDocumento);

			try
			{
				// An empty member list is turned into a blocking validator through a throw caught
				// at once, so the message comes from the exception. Validation then continues with
				// the loop, which does nothing.
				if (membrosComite.Count <= 0)
				{
					throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
				}
			}
			catch (Exception ex)
			{
				listaValidadores.Add(new Validador(ex.Message, grupoQuadroCampo.RetornaExcecao(CodigoGrupoQuadroCampo, TipoVerificacaoErro.ErroBloqueante), "MembroComite", CodigoGrupoQuadroCampo));
			}

			MembroComite comiteEditado = _comite;
			// The setters below raise `_houveAlteracao` whenever a value differs, because
			// `_carregamentoInicial` is not changed here, so its value is saved for the restore
			// after the loop.
			bool houveAlteracaoEditado = _houveAlteracao;
			foreach (MembroComite membroComite in membrosComite)
			{
				CopiarEntidade(membroComite);
				try
				{
					// These calls overwrite _comite field by field, so each member is checked on a
					// copy and the record being edited is put back after the loop.
					AtribuirCpf(membroComite.PessoaMembro.IdentificacaoPessoa);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblCpfMembro;
					// A null name or identification makes `Trim` throw `NullReferenceException`
					// inside the setter, which is caught and reported like any other failure on
					// this field.
					if (String.IsNullOrEmpty(membroComite.PessoaMembro.NomePessoa))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}

				try
				{
					// The date is sent as `"u"` text and parsed back with `Idioma.Cultura`, so
					// this check covers the mandatory rule and the constitution-date rule. The
					// latter reloads the document for every member.
					AtribuirDataEleicao(membroComite.DataEleicao.ToString("u"));
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblDataEleicao;
					if (membroComite.DataEleicao == new DateTime())
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					// Runs after the election date has been put in the copy, so the
					// inauguration-after-election rule compares against this member's own election
					// date.
					AtribuirDataPosse(membroComite.DataPosse.ToString("u"));
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblDataPosse;
					if (membroComite.DataPosse == new DateTime())
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					// An age of 0 becomes "0", which `AtribuirIdade` rejects as missing; that
					// failure is classified as `Desabilitado`.
					AtribuirIdade(membroComite.Idade.ToString());
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblIdadeMembro;
					if (membroComite.Idade == 0)
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					AtribuirNome(membroComite.PessoaMembro.NomePessoa);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblNomeMembro;
					if (String.IsNullOrEmpty(membroComite.PessoaMembro.NomePessoa))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					AtribuirPrazoMandato(membroComite.PrazoMandato);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblPrazoMandato;
					if (String.IsNullOrEmpty(membroComite.PrazoMandato))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					AtribuirProfissao(membroComite.DescricaoProfissao);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblProfissaoMembro;
					if (String.IsNullOrEmpty(membroComite.DescricaoProfissao))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					// The cargo and comité codes are assigned before the description checks below,
					// which read those codes from `_comite` to decide whether a text is required.
					AtribuirTipoCargo(membroComite.CodTipoCargo);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					// The cargo code is reported under the tag ending in "12", while the cargo
					// description uses "13" and the other-cargo description uses "5".
					validador.TagCampo = _tagsControles.LblCargoOcupado;
					if (membroComite.CodTipoCargo == 0)
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					AtribuirTipoComite(membroComite.CodTipoComite);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblTipoComite;
					if (membroComite.CodTipoComite ==0)
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					// With cargo code 9 an empty description throws `CAMPO_NAO_PREENCHIDO`, and
					// the empty value then selects the `Desabilitado` severity.
					AtribuirDescricaoOutroCargoOcupado(membroComite.DescricaoCargo);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblOutrosCargos;
					if (String.IsNullOrEmpty(membroComite.DescricaoCargo))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(membroComite.DescricaoOutroCargo);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblCargoFuncao;
					if (String.IsNullOrEmpty(membroComite.DescricaoOutroCargo))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					// Required only when the comité code just assigned is 9; the 100-character
					// limit applies to every member.
					AtribuirDescricaoOutroComite(membroComite.DescricaoOutroComite);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblDescricaoOutrosComite;
					if (String.IsNullOrEmpty(membroComite.DescricaoOutroComite))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
				try
				{
					// Required only for comité code 1; text over 4000 characters is reported with
					// `ErroBloqueante` because the value is not empty.
					AtribuirDescricaoExperienciaProfissional(membroComite.ExperienciaProfissional);
				}
				catch (Exception ex)
				{
					validador = new Validador();
					validador.TagCampo = _tagsControles.LblExperienciaProfissional;
					if (String.IsNullOrEmpty(membroComite.ExperienciaProfissional))
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Desabilitado); ;
					}
					else
					{
						validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroBloqueante);
					}
					validador.MensagemExcecao = ex.Message;
					validador.OrigemExcecao = "MembroComite";
					listaValidadores.Add(validador);
				}
			}
			// Puts back the record and flag that were current before validation, so a screen in
			// the middle of an edit keeps its state.
			_comite = comiteEditado;
			_houveAlteracao = houveAlteracaoEditado;
			return listaValidadores;
		}
		#endregion

		/// <summary>
		/// Lists all options of a domain for the version current for this document and type. The
		/// result is cast from `IList` to `List`, so the domain layer must return a
		/// `List&lt;DetalheDominio&gt;`.
		/// </summary>
		private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
		{
            DominioNegocios negocios = new DominioNegocios();
            short versaoDominio = Convert.ToInt16(negocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> dominios = negocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return (List<DetalheDominio>)dominios;
		}

		/// <summary>
		/// Verificar se registros foram removidos na tela do usuário, desta forma, deve-se remover no 
		/// banco de dados, para que não ocorra conflitos.
		/// </summary>
		/// <param name="lstComiteComparacao">Lista de permissão da página do usuário</param>
		/// <param name="numeroDocumento">Número do documento</param>
		private void ExcluiNaoExistentes(List<MembroComite> lstComiteComparacao, long numeroDocumento)
		{
			// Deletes every stored member of the document whose `Numero` is not in the given list,
			// then updates the document's pendency. List entries with `Numero` 0 never match a
			// stored row, so they protect nothing. For example, stored 5, 7, 9 against a list 5,
			// 9, 0 deletes 7.
			List<MembroComite> lstComiteConsulta = null;
			Boolean existeMembro = false;
			
			//Lista de controladores atualmente cadastrado 
			lstComiteConsulta = new List<MembroComite>();
			using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
			{
				lstComiteConsulta = (List<MembroComite>)membroComiteDados.Listar(numeroDocumento);

				foreach (MembroComite comiteConsulta in lstComiteConsulta)
				{
					foreach (MembroComite comiteComparacao in lstComiteComparacao)
					{
						// Null entries on either side are skipped instead of being compared.
						if (comiteConsulta != null && comiteComparacao != null && comiteConsulta.Numero == comiteComparacao.Numero)
						{
							existeMembro = true;
							break;
						}
						if (existeMembro)
						{
							break;
						}
					}
					if (!existeMembro)
					{
						// The delete uses the stored row's own document number, not the
						// `numeroDocumento` argument.
						membroComiteDados.Excluir(comiteConsulta.Numero, comiteConsulta.Documento.NumeroSequencialDocumento);
					}
					// Reset for the next stored row; without it, one match would stop every later
					// row from being deleted.
					existeMembro = false;
				}
			}
            // Runs even when nothing was deleted, and uses `_documento` instead of the
            // `numeroDocumento` argument.
            AtualizarPendenciaDocumento(true,false,_documento.NumeroSequencialDocumento);

		}



	}
}
