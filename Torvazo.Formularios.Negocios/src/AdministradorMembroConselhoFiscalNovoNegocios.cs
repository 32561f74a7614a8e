/*
 * Manages the AdministradorMembroConselhoFiscal entries of a document. One working entity in _adm
 * is filled field by field through the Atribuir* setters. Each setter stores the value, sets
 * HouveAlteracao when the value differs, and throws ValorInvalidoExcecao or TamanhoInvalidoExcecao
 * when a rule fails. The Retornar* getters read the same entity back, and Salvar() writes it
 * through AdministradorMembroConselhoFiscalDados as an insert or an update keyed by Numero. The
 * list overload of Salvar, ImportarXml and ReaproveitarFormularioReferencia handle a document's
 * whole member list, and VerificarErros replays stored members through the setters to build a
 * Validador list before restoring the working state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Apart from the two flags, all per-member state lives in _adm and _pessoa, so one instance
    /// works on one member at a time. CopiarEntidade and CopiarEntidade2018 switch the member by
    /// replacing _adm, but they leave _pessoa and HouveAlteracao as they were.
    /// </summary>
    [Serializable]
    public class AdministradorMembroConselhoFiscalNovoNegocios : NegociosBase, IAdministradorMembroConselhoFiscalNegocios
    {

        /// <summary>
        /// Passed as the second argument when data-access objects are built. ASSINATURA_DOCUMENTO
        /// goes to DocumentoDados in ImportarXml, ASSINATURA_FORMULARIO_CAD to
        /// FormularioCadastralDados in the date check, and ASSINATURA to each
        /// AdministradorMembroConselhoFiscalDados in this class.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";

        /// <summary>
        /// The working entity: setters write here and getters read here. Salvar() persists it and
        /// CopiarEntidade replaces it. VerificarErros swaps in a copy of each stored member and
        /// then puts the original back. ImportarXml leaves it pointing at the last member it saved,
        /// when it saves any.
        /// </summary>
        private Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal _adm;

        /// <summary>
        /// Person helper that mirrors the name and CPF given to AtribuirNome and AtribuirCpf. It
        /// also looks members up by CPF in IncluirPessoaFisicaMembro and saves each person in the
        /// list overload of Salvar. Only the constructor that takes a Documento creates it.
        /// </summary>
        private PessoaNegocios _pessoa;
        /// <summary>
        /// False until ExportarXmlV7 sets it. Nothing here resets it, so it also steers every later
        /// Listar call on the same instance, including the one inside VerificarErros.
        /// </summary>
        Boolean _onlyEnet;

        /// <summary>
        /// Label suffixes used to build error tags. SetTags replaces it, but VerificarErros
        /// overwrites it with CarregarTags before reading it, so tags set from outside never reach
        /// the error list.
        /// </summary>
        private Torvazo.Formularios.Entidades.TagsControlesAdministradorMembroConselhoFiscal _tagsControles;

        /// <summary>
        /// While true, the setters for age, profession, the three codes and the three dates skip
        /// the comparison that sets HouveAlteracao, so filling the screen from stored data does not
        /// count as an edit. The setters for cargo description, prazo, CV, other cargo, mandate
        /// count and meeting percentage compare whatever this flag is.
        /// </summary>
        public Boolean CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// A setter sets this to true when the new value differs from the stored one. Salvar() and
        /// the list overload of Salvar set it back to false, but only after their writes finish
        /// without an exception.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        private Boolean _houveAlteracao = false;
        private Boolean _carregamentoInicial = false;

        #region
        /// <summary>
        /// Joined to the folder path with a backslash in ExportarXml. ImportarXml does the same
        /// when the given path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "AdministradorMembroConselhoFiscalNegocios.xml";
        #endregion
        /// <summary>
        /// Starts an empty member tied to documento and marks the person as Fisica on both the
        /// entity and the helper. The name and CPF setters set Fisica again on every call, so the
        /// two stay in step.
        /// </summary>
        public AdministradorMembroConselhoFiscalNovoNegocios(Documento documento)
        {
            _tagsControles = new TagsControlesAdministradorMembroConselhoFiscal();
            _adm = new Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal();
            _adm.Documento = documento;
            _pessoa = new PessoaNegocios();
            _pessoa.AtribuirTipo(Torvazo.Formularios.Entidades.TipoPessoa.Fisica);
            _adm.PessoaMembro.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Fisica;
        }

        /// <summary>
        /// Leaves _adm, _pessoa and _tagsControles null. Any member that reads _adm needs
        /// CopiarEntidade or CopiarEntidade2018 first, and the list overload of Salvar also needs
        /// _pessoa. Data-only calls such as Selecionar, Listar or Salvar(adm) work without either
        /// field.
        /// </summary>
        public AdministradorMembroConselhoFiscalNovoNegocios()
        {
        }



        /// <summary>
        /// A null doc is ignored and the current document is kept.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
                _adm.Documento = doc;
        }

        public void AtribuirNome(String nome)
        {
            // A null name fails here on Trim before anything is stored. This method makes no
            // emptiness check, so an empty name is stored as given and only
            // _pessoa.AtribuirNomePessoa can reject it.
            nome = nome.Trim();
            _adm.PessoaMembro.NomePessoa = nome;
            _adm.PessoaMembro.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Fisica;
            _pessoa.AtribuirTipo(Torvazo.Formularios.Entidades.TipoPessoa.Fisica);
            _pessoa.AtribuirNomePessoa(nome);

        }

        public void AtribuirCpf(String cpf)
        {
            // The trimmed CPF is written to the entity before the helper validates it. If
            // AtribuirCpfCnpjPermiteVazio throws, the entity still holds the rejected value.
            // IncluirPessoaFisicaMembro reads the CPF from the entity, so this setter must run
            // before it.
            cpf = cpf.Trim();
            _adm.PessoaMembro.IdentificacaoPessoa = cpf;
            _pessoa.AtribuirTipo(Torvazo.Formularios.Entidades.TipoPessoa.Fisica);
            _adm.PessoaMembro.TipoPessoa = Torvazo.Formularios.Entidades.TipoPessoa.Fisica;
            _pessoa.AtribuirCpfCnpjPermiteVazio(cpf);

        }

        /// <summary>
        /// Busca a pessoa pelo CPF atribuido e, se ja cadastrada, a inclui como membro.
        /// </summary>
        public void IncluirPessoaFisicaMembro()
        {
            // A result counts as found only when its NumeroPessoa is above zero. A found person
            // replaces the whole PessoaMembro, so a name typed earlier gives way to the stored
            // person's data. Otherwise the entity keeps what was typed.
            Pessoa pessoa = _pessoa.SelecionarPessoa(_adm.PessoaMembro.IdentificacaoPessoa);
            if (pessoa.NumeroPessoa > 0)
                _adm.PessoaMembro = pessoa;
        }

        public void AtribuirIdade(String idade)
        {
            int iIdade = 0;
            String erro = String.Empty;
            idade = idade.Trim();

            // Change detection compares text. With 0 stored, RetornarIdadeStr gives "0", so an
            // input of "" or "00" counts as a change while "0" does not.
            if (!_carregamentoInicial)
            {
                if (this.RetornarIdadeStr() != idade)
                {
                    _houveAlteracao = true;
                }
            }

            if (String.IsNullOrEmpty(idade))
            {
                erro = "CAMPO_OBRIGATORIO";
            }
            else
            {
                // TryParse leaves iIdade at 0 when it fails, so text such as "abc" or "4.5" ends
                // the same way as an empty input.
                int.TryParse(idade, out iIdade);
                if (iIdade == 0 || iIdade > 190)
                {
                }
            }

            // The age is stored before the zero check, so a rejected input leaves 0 in the entity.
            // Traces: "45" stores 45 and returns normally, while "" or "abc" stores 0 and throws
            // CAMPO_OBRIGATORIO just below.
            _adm.Idade = iIdade;
            if (iIdade == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            }

            if (!string.IsNullOrEmpty(erro))
            {
                _adm.Idade = 0;
                throw new ValorInvalidoExcecao(erro);
            }
            else
            {
                _adm.Idade = iIdade;
            }
        }

        public void AtribuirProfissao(String profissao)
        {
            profissao = profissao.Trim();

            // The profession text is stored before the empty check. An empty input therefore
            // clears the old value and then throws CAMPO_OBRIGATORIO.
            if (!_carregamentoInicial)
            {
                if (this.RetornarDescricaoProfissao() != profissao)
                {
                    _houveAlteracao = true;
                }
            }

            _adm.DescricaoProfissao = profissao;
            if (String.IsNullOrEmpty(profissao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            }

        }

        public void AtribuirCodTipoOrgaoAdministracao(int codTipoOrgaoAdministracao)
        {
            if (!_carregamentoInicial)
            {
                if (this.RetornarCodTipoOrgaoAdministracao() != codTipoOrgaoAdministracao)
                {
                    _houveAlteracao = true;
                }
            }

            // Zero means nothing was chosen. The code is stored before the check, so a zero still
            // overwrites the previous choice before CAMPO_OBRIGATORIO is thrown.
            _adm.CodTipoOrgaoAdministracao = codTipoOrgaoAdministracao;
            if (codTipoOrgaoAdministracao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

        }

        public void AtribuirCodTipoOrgaoFuncaoExercida(int codTipoOrgaoFuncaoExercida)
        {
            if (!_carregamentoInicial)
            {
                if (this.RetornarCodTipoOrgaoFuncaoExercida() != codTipoOrgaoFuncaoExercida)
                {
                    _houveAlteracao = true;
                }
            }

            // Same rule as the organ code: the value is stored first and a zero is rejected
            // afterwards.
            _adm.CodTipoOrgaoFuncaoExercida = codTipoOrgaoFuncaoExercida;
            if (codTipoOrgaoFuncaoExercida == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        public void AtribuirCodEleitoPeloControlador(int codEleitoPeloControlador)
        {
            if (!_carregamentoInicial)
            {
                if (this.RetornarCodEleitoPeloControlador() != codEleitoPeloControlador)
                {
                    _houveAlteracao = true;
                }
            }

            // Same store-then-reject-zero rule as the other two codes.
            _adm.CodEleitoPeloControlador = codEleitoPeloControlador;
            if (codEleitoPeloControlador == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        public void AtribuirDescricaoCargoFuncaoExercida(String descricaoCargoFuncaoExercida)
        {
            descricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida.Trim();

            // Unlike the code and date setters, this comparison ignores CarregamentoInicial, so
            // loading a different stored value marks the form as changed.
            if (_adm.DescricaoCargoFuncaoExercida != descricaoCargoFuncaoExercida)
            {
                _houveAlteracao = true;
            }

            _adm.DescricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida;
            // The requirement depends on the CodTipoOrgaoFuncaoExercida already in the entity.
            // AtribuirCodTipoOrgaoFuncaoExercida must therefore run first for codes 19, 29 and 39
            // to make this text required. For any other code an empty text passes.
            if (_adm.CodTipoOrgaoFuncaoExercida == 19 ||
                _adm.CodTipoOrgaoFuncaoExercida == 29 || _adm.CodTipoOrgaoFuncaoExercida == 39)
            {
                if (String.IsNullOrEmpty(_adm.DescricaoCargoFuncaoExercida))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }

            }
            // Length is checked after the value is stored, so a text over 100 characters stays in
            // the entity even though TamanhoInvalidoExcecao is thrown.
            if (descricaoCargoFuncaoExercida.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }



        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            // Reloads the document by its sequence number and replaces _adm.Documento with the
            // stored copy, so in-memory changes to the document object are dropped on every date
            // check. Each call costs one document read, plus one more read when there is a related
            // document.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(_adm.Documento.NumeroSequencialDocumento);
            _adm.Documento = documentoNegocios.Selecionar(_adm.Documento.NumeroSequencialDocumento);
            FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(base.Database, ASSINATURA_FORMULARIO_CAD);
            FormularioCadastral formularioCadastral = new FormularioCadastral();
            // Only a document with a related document is checked. The date must not fall before
            // DataConstituicaoEmpresa of the FormularioCadastral loaded by that number. If no form
            // comes back, the check is skipped.
            if (_adm.Documento.DocumentoRelacionado.HasValue)
            {
                formularioCadastral = formularioCadastralDados.Selecionar(Convert.ToInt64(_adm.Documento.DocumentoRelacionado.ToString()));

                if (formularioCadastral != null)
                {
                    if (dt < formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }

            }

        }

        public void AtribuirDataEleicao(String dataEleicao)
        {
            // Slashes are removed before the blank test, so an empty masked field such as "  /  /
            // " counts as blank. A blank election date is required: the stored date is cleared and
            // CAMPO_OBRIGATORIO is thrown.
            if (dataEleicao.Replace("/", "").Trim() != "")
            {
                DateTime dtDataEleicao = new DateTime();
                try
                {
                    // The text is parsed with Idioma.Cultura. If parsing fails, DATA_INVALIDA is
                    // thrown before anything is stored or flagged.
                    dtDataEleicao = DateTime.Parse(dataEleicao, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                {
                    if (_adm.DataEleicao != dtDataEleicao)
                    {
                        _houveAlteracao = true;
                    }
                }

                _adm.DataEleicao = dtDataEleicao;


                // A text that parses to the default date is treated as empty, for example the
                // minimum date's text written in Idioma.Cultura.
                if (_adm.DataEleicao == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

                // The date is already stored when this runs. A date before the company's
                // constitution therefore stays in the entity while DATA_MENOR_DATA_CONSTITUICAO is
                // thrown.
                ValidarDtConstituicaoExercicioSocial(_adm.DataEleicao);

            }
            else
            {

                if (!_carregamentoInicial)
                {
                    if (_adm.DataEleicao != new DateTime())
                    {
                        _houveAlteracao = true;
                    }
                }

                _adm.DataEleicao = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            }

        }

        public void AtribuirDataPosse(String dataPosse)
        {
            // Unlike the election date, a blank posse date is allowed. It clears the stored date
            // and returns without an exception.
            if (dataPosse.Replace("/", "").Trim() != "")
            {
                DateTime dtDataPosse = new DateTime();
                try
                {
                    dtDataPosse = DateTime.Parse(dataPosse, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                {
                    if (_adm.DataPosse != dtDataPosse)
                    {
                        _houveAlteracao = true;
                    }
                }

                _adm.DataPosse = dtDataPosse;

                if (_adm.DataPosse != new DateTime())
                {
                    // Compares with the election date already stored, so AtribuirDataEleicao must
                    // run first for this check to apply. With no election date set (the default
                    // date), any posse date passes. Example: election 10/03 with posse 05/03
                    // throws DATA_POSSE_MENOR_DATA_ELEICAO, and the posse date is already stored.
                    if (_adm.DataPosse < _adm.DataEleicao)
                    {
                        throw new ValorInvalidoExcecao("DATA_POSSE_MENOR_DATA_ELEICAO");
                    }

                    ValidarDtConstituicaoExercicioSocial(_adm.DataPosse);

                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_adm.DataPosse != new DateTime())
                    {
                        _houveAlteracao = true;
                    }
                }

                _adm.DataPosse = new DateTime();
            }

        }

        public void AtribuirPrazoMandato(String prazoMandato)
        {
            prazoMandato = prazoMandato.Trim();
            // This comparison ignores CarregamentoInicial. The value is stored before both checks,
            // so an empty text or one over 100 characters is kept while the exception is thrown.
            if (_adm.PrazoMandato != prazoMandato)
            {
                _houveAlteracao = true;
            }

            _adm.PrazoMandato = prazoMandato;
            if (String.IsNullOrEmpty(prazoMandato))

                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (prazoMandato.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

        }

        public void AtribuirDescricaoCv(String cv)
        {
            cv = cv.Trim();
            // Same pattern as the prazo setter, with a 4000-character limit. CarregamentoInicial
            // is not consulted.
            if (_adm.DescricaoCv != cv)
            {
                _houveAlteracao = true;
            }
            _adm.DescricaoCv = cv;
            if (String.IsNullOrEmpty(cv))

                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (cv.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public void AtribuirDescricaoOutroCargoFuncaoExercida(String descricaoOutroCargoFuncaoExercida)
        {
            descricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida.Trim();
            // Optional field: empty text is accepted. Only the 1000-character limit is checked,
            // and only after the value is stored.
            if (_adm.DescricaoOutroCargoFuncaoExercida != descricaoOutroCargoFuncaoExercida)
            {
                _houveAlteracao = true;
            }
            _adm.DescricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida;
            if (descricaoOutroCargoFuncaoExercida.Length > 1000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public void AtribuirCondenacao(String descricao, int opcCondenacao, string descTipoCondenacao)
        {
            Condenacao condenacao = new Condenacao();
            condenacao.TipoCondenacao = opcCondenacao;
            condenacao.DescTipoCondenacao = descTipoCondenacao;
            // A null descricao fails on Trim here, before the list is touched.
            condenacao.DescricaoCondenacao = descricao = descricao.Trim();
            // Only the first entry with the same TipoCondenacao is removed before the new entry is
            // appended. A type set twice therefore keeps only the latest description and moves to
            // the end of the list. Example: types [1, 2], setting type 1 again gives [2, 1].
            if (_adm.lstCondenacao.Where(p => p.TipoCondenacao == opcCondenacao).Count() > 0)
            {
                Condenacao _condenacao = _adm.lstCondenacao.Where(p => p.TipoCondenacao == opcCondenacao).First();
                _adm.lstCondenacao.Remove(_condenacao);
            }
            _adm.lstCondenacao.Add(condenacao);
            // The limit is checked after the entry is added, so an over-long description stays in
            // the list while TamanhoInvalidoExcecao is thrown.
            if (descricao.Trim().Length > 1000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public void AtribuirListaCondenacao(List<Condenacao> _lstCondenacoes, Boolean _exibeException)
        {
            // The given list object itself becomes the entity's list, so later changes the caller
            // makes to it show up in the entity. An empty list always throws, whatever
            // _exibeException is. A null list fails on Count.
            _adm.lstCondenacao = _lstCondenacoes;
            if (_adm.lstCondenacao.Count == 0)
            {
                throw new ValorInvalidoExcecao("Necessário informar pelo menos uma Condenação.");
            }
            String msg = string.Empty;
            foreach (Condenacao c in _adm.lstCondenacao)
            {
                // Entries whose DescTipoCondenacao is "N/A" need no description. Any other entry
                // with a blank description sets the message, which is thrown only when
                // _exibeException is true; with it false, the list is stored and blank
                // descriptions pass.
                if (c.DescTipoCondenacao != "N/A")
                    if(c.DescricaoCondenacao.Trim() == string.Empty)
                    msg = "É necessário informar a Descrição da Condenação.";
            }

            if (msg != string.Empty & _exibeException)
                throw new ValorInvalidoExcecao(msg);
        }

        public Pessoa RetornarPessoaMembro()
        {
            return _adm.PessoaMembro;
        }

        public void LimparPessoaMembro()
        {
            // Resets only the person and the conviction list. Other member fields, such as dates
            // and codes, are kept, and HouveAlteracao is not touched.
            if (_adm != null)
            {
                _adm.PessoaMembro = new Pessoa();
                _adm.lstCondenacao = new List<Condenacao>();
            }

        }

        public String RetornarDescricaoCv()
        {
            return _adm.DescricaoCv;
        }

        public int RetornarIdade()
        {
            return _adm.Idade;
        }

        public String RetornarDescricaoProfissao()
        {
            return _adm.DescricaoProfissao;
        }

        public int RetornarCodEleitoPeloControlador()
        {
            return _adm.CodEleitoPeloControlador;
        }

        public int RetornarCodTipoOrgaoAdministracao()
        {
            return _adm.CodTipoOrgaoAdministracao;
        }

        public int RetornarCodTipoOrgaoFuncaoExercida()
        {
            return _adm.CodTipoOrgaoFuncaoExercida;
        }

        public String RetornarDescricaoCargoFuncaoExercida()
        {
            return _adm.DescricaoCargoFuncaoExercida;
        }
        public List<Condenacao> RetornarCondenacao()
        {
            return _adm.lstCondenacao;
        }

        public String RetornarDataEleicao()
        {
            // An unset date (DateTime.MinValue) comes back as an empty string. Otherwise the
            // result is day/month/year, where each slash in the pattern is the current culture's
            // date separator, not a literal slash.
            return _adm.DataEleicao == DateTime.MinValue ? string.Empty : _adm.DataEleicao.ToString("dd/MM/yyyy");
        }

        public String RetornarDataPosse()
        {
            return _adm.DataPosse == DateTime.MinValue ? string.Empty : _adm.DataPosse.ToString("dd/MM/yyyy");
        }

        public DateTime RetornarDataEleicaoDt()
        {
            return _adm.DataEleicao;
        }

        public DateTime RetornarDataPosseDt()
        {
            return _adm.DataPosse;


        }

        public String RetonarPrazoMandato()
        {
            return _adm.PrazoMandato;
        }
        public String RetornarDescricaoOutroCargoFuncaoExercida()
        {
            return _adm.DescricaoOutroCargoFuncaoExercida;
        }

        /// <summary>
        /// Text form that AtribuirIdade uses for change detection. An unset age gives "0", not an
        /// empty string.
        /// </summary>
        public String RetornarIdadeStr()
        {
            return _adm.Idade.ToString();
        }

        public void SetTags(TagsControlesAdministradorMembroConselhoFiscal tagsControles)
        {
            _tagsControles = tagsControles;
        }

        /// <summary>
        /// Builds the fixed label suffixes that VerificarErros appends to the group tag. Example:
        /// with group tag "7", a CPF error gets TagCampo "71_2" and a posse-date error gets "76".
        /// </summary>
        public TagsControlesAdministradorMembroConselhoFiscal CarregarTags()
        {
            TagsControlesAdministradorMembroConselhoFiscal tagsControles = new TagsControlesAdministradorMembroConselhoFiscal();
            tagsControles.GroupAdministrador = "1";
            tagsControles.LblNomeMembro = "1_1";
            tagsControles.LblCpf = "1_2";
            tagsControles.LblIdade = "1_3";
            tagsControles.LblProfissao = "1_4";

            tagsControles.GroupCargoNaAdministracao = "2";
            tagsControles.LblOrgaoAdministracao = "10";
            tagsControles.LblCargoEletivoOcupado = "3";
            tagsControles.LblDescricaoOutroCargoFuncao = "4";
            tagsControles.LblDataEleicao = "5";
            tagsControles.LblDataPosse = "6";
            tagsControles.LblPrazoMandato = "7";
            tagsControles.LblFoiEleitoPeloControlador = "8";
            tagsControles.LblOutrosCargosFuncoesExercidas = "11";

            return tagsControles;
        }

        //DOMINIO
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            var _negocios = new DominioNegocios();
            short versaoDominio = Convert.ToInt16(_negocios.RetornarDominioAtual(this._adm.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            return _negocios.Selecionar(Idioma.IdiomaConfigurado
                                    , versaoDominio.ToString()
                                    , tipoDominio
                                    , codigoOpcaoDominio
                                    , string.Empty, string.Empty);
        }

        /// <summary>
        /// Top-level list: domain version 0, IdiomaSistema as the recursive domain and option 0.
        /// ListarTipoCondenacao and ListarEleitoPeloControlador pass the same shape.
        /// </summary>
        public IList<DetalheDominio> ListarTipoOrgao()
        {
            return this.ListarDominios((short)0, TipoDominio.CodTipoOrgao, TipoDominio.IdiomaSistema, (short)0);
        }
        public List<DetalheDominio> ListarTipoCondenacao()
        {
            return this.ListarDominios((short)0, TipoDominio.TipoCondenacao, TipoDominio.IdiomaSistema, (short)0);
        }

        public IList<DetalheDominio> ListarCargoOcupado(int codTipoOrgao)
        {
            // Passes version 1 and the chosen organ code as the option of the CodTipoOrgao domain,
            // so the result depends on the organ already picked.
            return this.ListarDominios((short)1
                                    , TipoDominio.CargoOcupado
                                    , TipoDominio.CodTipoOrgao
                                    , (short)codTipoOrgao);
        }

        public IList<DetalheDominio> ListarEleitoPeloControlador()
        {
            return this.ListarDominios((short)0, TipoDominio.ElegivelControlador, TipoDominio.IdiomaSistema, (short)0);
        }

        //Métodos que copiem a entidade.
        public void CopiarEntidade(AdministradorMembroConselhoFiscal adm)
        {
            // Builds a new entity from adm's values instead of keeping adm itself. The conviction
            // list is not among the arguments, which is the one difference from
            // CopiarEntidade2018.
            _adm = new AdministradorMembroConselhoFiscal(adm.Numero, adm.Idade, adm.DescricaoProfissao,
                        adm.DescricaoOutroCargoFuncaoExercida, adm.DescricaoCv, adm.PessoaMembro, adm.Documento,
                        adm.CodTipoOrgaoAdministracao, adm.CodTipoOrgaoFuncaoExercida, adm.DescricaoCargoFuncaoExercida,
                        adm.DataEleicao, adm.DataPosse, adm.PrazoMandato, adm.CodEleitoPeloControlador, adm.DataNascimento, adm.QteMandatosConsecutivos, adm.PercParticipacaoReunioes);

        }

        //Métodos que copiem a entidade.
        public void CopiarEntidade2018(AdministradorMembroConselhoFiscal adm)
        {
            // Same as CopiarEntidade plus lstCondenacao. VerificarErros uses this overload so the
            // conviction check sees the stored list.
            _adm = new AdministradorMembroConselhoFiscal(adm.Numero, adm.Idade, adm.DescricaoProfissao,
                        adm.DescricaoOutroCargoFuncaoExercida, adm.DescricaoCv, adm.PessoaMembro, adm.Documento,
                        adm.CodTipoOrgaoAdministracao, adm.CodTipoOrgaoFuncaoExercida, adm.DescricaoCargoFuncaoExercida,
                        adm.DataEleicao, adm.DataPosse, adm.PrazoMandato, adm.CodEleitoPeloControlador, adm.DataNascimento, adm.QteMandatosConsecutivos, adm.PercParticipacaoReunioes, adm.lstCondenacao);

        }

        
        #region Salvar / Selecionar
        /// <summary>
        /// Salva a entidade.
        /// </summary>
        /// <param name="adm"></param>
        public void Salvar(AdministradorMembroConselhoFiscal adm)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(base.Database, ASSINATURA))
                {
                    PessoaNegocios _pessoaNegocios = new PessoaNegocios();
                    // The person is saved first, and the number it returns is set on PessoaMembro
                    // before the member is written. Neither _adm nor HouveAlteracao is touched.
                    // ImportarXml calls this once per imported member.
                    adm.PessoaMembro.NumeroPessoa = _pessoaNegocios.Salvar(adm.PessoaMembro);
                    dados.Salvar(adm);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva a entidade.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    // This local _adm hides the field. It holds the stored row for
                    // this._adm.Numero, while this._adm is the edited entity. A null result means
                    // the member is inserted; otherwise Atualizar receives the edited and the
                    // stored versions. The person is not saved here, unlike in the other Salvar
                    // overloads.
                    Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal _adm = new Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal();
                    _adm = dados.Selecionar(this._adm.Numero);
                    if (_adm == null)
                    {
                        dados.Salvar(this._adm);
                    }
                    else
                    {
                        dados.Atualizar(this._adm, _adm);
                    }
                    // Reached only if the write did not throw, so a failed save leaves
                    // HouveAlteracao set.
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            return new PessoaNegocios().Pessoas(tipoPessoa);
        }

        public void Salvar(List<AdministradorMembroConselhoFiscal> lstAdm, long numeroDocumento)
        {
            AdministradorMembroConselhoFiscal _adm = null;
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    // Order matters. Stored members whose Numero is missing from lstAdm are
                    // deleted first, then every conviction of the document, and only then are the
                    // listed members written. This way, members dropped from the list do not
                    // survive the save.
                    ExcluiNaoExistentes(lstAdm, numeroDocumento);

                    dados.ExcluirCondenacoes(numeroDocumento);

                    foreach (AdministradorMembroConselhoFiscal a in lstAdm)
                    {
                        // The member's CV, convictions, profession and birth date are copied onto
                        // the person before it is saved, and the returned number is set on
                        // PessoaMembro. This uses the _pessoa field, which only the constructor
                        // taking a Documento creates.
                        a.PessoaMembro.ExperienciaProfissional = a.DescricaoCv;
                        a.PessoaMembro.ListaCondenacao = a.lstCondenacao;
                        a.PessoaMembro.Profissao = a.DescricaoProfissao;
                        a.PessoaMembro.DataNascimento = a.DataNascimento;
                        a.PessoaMembro.NumeroPessoa = _pessoa.Salvar(a.PessoaMembro);                        

                        // Numero 0 marks a new member, which is inserted. Any other number is
                        // updated against its stored row; if that row no longer exists, the member
                        // is skipped without error.
                        if (a.Numero == 0)
                        {
                            dados.Salvar(a);
                        }
                        else
                        {
                            _adm = dados.Selecionar(a.Numero);
                            if (_adm != null)
                            {                                
                                dados.Atualizar(a, _adm);
                            }
                            _adm = null;
                        }

                    }
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza a entidade.
        /// </summary>
        /// <param name="adm"></param>
        /// <param name="admAnterior"></param>
        public void Atualizar(AdministradorMembroConselhoFiscal adm, AdministradorMembroConselhoFiscal admAnterior)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    dados.Atualizar(adm, admAnterior);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona a entidade.
        /// </summary>
        /// <param name="numero"></param>
        public AdministradorMembroConselhoFiscal Selecionar(int numero)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    // Returns whatever the data layer gives. Salvar() treats a null result as a
                    // member not yet stored.
                    return dados.Selecionar(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<AdministradorMembroConselhoFiscal> Listar(long numero)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    // Which overload runs depends on _onlyEnet as the last ExportarXmlV7 call left
                    // it. Callers here cast the result to List, so the data layer must return that
                    // type.
                    if (_onlyEnet)
                        return dados.Listar(numero,_onlyEnet);
                    else
                        return dados.Listar(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Aproveitar informações inseridas no FCA para o FRE
        /// </summary>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            try
            {                
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    List<AdministradorMembroConselhoFiscal> lstAdm = new List<AdministradorMembroConselhoFiscal>();
                    
                    lstAdm.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));
                    foreach (AdministradorMembroConselhoFiscal adm in lstAdm)
                    {
                        // Each member loaded from the old document is re-pointed at the new
                        // document number and saved with the data layer's Salvar. Its person is
                        // not saved again, and its Numero stays as loaded.
                        adm.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        dados.Salvar(adm);
                    }                    
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
        #region Métodos Concretos
        public void ExportarXmlV7(String caminhoArquivo,Boolean onlyEnet)
        {
            // The flag stays set after the export, so later Listar calls on this instance also use
            // the onlyEnet overload.
            _onlyEnet = onlyEnet;
            ExportarXml(caminhoArquivo);        
        }

        public override void ExportarXml(String caminhoArquivo)
        {
            // The folder and file name are joined with a backslash. The list is read for the
            // document of _adm, and a null list writes no file.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<AdministradorMembroConselhoFiscal> _lstAdm = (List<AdministradorMembroConselhoFiscal>)Listar(this._adm.Documento.NumeroSequencialDocumento);
            if (_lstAdm != null)
            {
                Serializador.SerializarXml<List<AdministradorMembroConselhoFiscal>>(_lstAdm, caminhoArquivo);
            }
        }


        #region ImportarXml
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            String caminhoArquivoDocumento = caminhoArquivo + "\\" + new DocumentoNegocios().RetornarNomeXml();
            // The test is case-sensitive, so a path ending in ".XML" is treated as a folder and
            // gets the default file name appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // parametros[0] is required and must fit in an int. ImportarXmlQuadro passes a long,
            // so a document number above 2147483647 makes int.Parse throw OverflowException.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            int versaoQuadroGrupoCampo = parametros.Count() > 1 ? int.Parse(parametros[1].ToString(), Idioma.Cultura) : 0;
            List<AdministradorMembroConselhoFiscal> lst = null;

            try
            {

                lst = Torvazo.Formularios.Utilidades.Serializador.DeserializarXml<List<AdministradorMembroConselhoFiscal>>(caminhoArquivo);

                Torvazo.Formularios.Dados.DocumentoDados dados = new DocumentoDados(base.Database, ASSINATURA_DOCUMENTO);
                Documento documento = dados.Selecionar(numeroSequencialDocumento);

                // The version stored on the target document is the one that counts. It picks the
                // duplicate rule below and is written onto each imported member, replacing any
                // value read from parametros[1].
                versaoQuadroGrupoCampo = documento.NumeroVersaoGrupoQuadroCampo;

                if (lst != null)
                {

                    /*FCA Histórico*/
                    for (int a = 0; a < lst.Count; a++)
                    {
                        // Removes repeated members. When a match is found, the copy at outro is
                        // dropped and a is set to -1, so after the break the outer loop starts
                        // again from index 0 on the shortened list. Exact copies therefore
                        // collapse to one entry. For example, three identical entries end as one
                        // after two restarts.
                        for (int outro = 0; outro < lst.Count; outro++)
                        {
                            if (outro != a)
                            {
                                // In both branches the person is matched by NomePessoa alone, not
                                // by CPF. Below version 3 convictions are not compared either, so
                                // members that differ only in those collapse to one.
                                if (versaoQuadroGrupoCampo < 3)  // Se o FCA for menor que 14/10/2010
                                {
                                    if (lst[a].CodEleitoPeloControlador == lst[outro].CodEleitoPeloControlador &&
                                        lst[a].CodTipoOrgaoAdministracao == lst[outro].CodTipoOrgaoAdministracao &&
                                        lst[a].CodTipoOrgaoFuncaoExercida == lst[outro].CodTipoOrgaoFuncaoExercida &&
                                        lst[a].DataEleicao == lst[outro].DataEleicao && lst[a].DataPosse == lst[outro].DataPosse &&
                                        lst[a].DescricaoCargoFuncaoExercida == lst[outro].DescricaoCargoFuncaoExercida &&
                                        lst[a].DescricaoCv == lst[outro].DescricaoCv &&
                                        lst[a].DescricaoOutroCargoFuncaoExercida == lst[outro].DescricaoOutroCargoFuncaoExercida &&
                                        lst[a].DescricaoProfissao == lst[outro].DescricaoProfissao && lst[a].Idade == lst[outro].Idade
                                        && lst[a].Numero == lst[outro].Numero &&
                                        lst[a].PessoaMembro.NomePessoa == lst[outro].PessoaMembro.NomePessoa
                                        && lst[a].PrazoMandato == lst[outro].PrazoMandato
                                        && lst[a].DataNascimento == lst[outro].DataNascimento
                                        && lst[a].QteMandatosConsecutivos == lst[outro].QteMandatosConsecutivos
                                        && lst[a].PercParticipacaoReunioes == lst[outro].PercParticipacaoReunioes)
                                    {
                                        lst.RemoveAt(outro);
                                        a = -1;
                                        break;
                                    }
                                }
                                else
                                {
                                    // From version 3 on, the conviction lists are compared too,
                                    // item by item.
                                    if (lst[a].CodEleitoPeloControlador == lst[outro].CodEleitoPeloControlador &&
                                        lst[a].CodTipoOrgaoAdministracao == lst[outro].CodTipoOrgaoAdministracao &&
                                        lst[a].CodTipoOrgaoFuncaoExercida == lst[outro].CodTipoOrgaoFuncaoExercida &&
                                        lst[a].DataEleicao == lst[outro].DataEleicao && lst[a].DataPosse == lst[outro].DataPosse &&
                                        lst[a].DescricaoCargoFuncaoExercida == lst[outro].DescricaoCargoFuncaoExercida &&
                                        lst[a].DescricaoCv == lst[outro].DescricaoCv &&
                                        lst[a].DescricaoOutroCargoFuncaoExercida == lst[outro].DescricaoOutroCargoFuncaoExercida &&
                                        lst[a].DescricaoProfissao == lst[outro].DescricaoProfissao && lst[a].Idade == lst[outro].Idade
                                        && lst[a].Numero == lst[outro].Numero &&
                                        lst[a].PessoaMembro.NomePessoa == lst[outro].PessoaMembro.NomePessoa
                                        && lst[a].PrazoMandato == lst[outro].PrazoMandato
                                         && lst[a].DataNascimento == lst[outro].DataNascimento
                                        && lst[a].QteMandatosConsecutivos == lst[outro].QteMandatosConsecutivos
                                        && lst[a].PercParticipacaoReunioes == lst[outro].PercParticipacaoReunioes
                                        && MesmasCondenacoes(lst[a].lstCondenacao, lst[outro].lstCondenacao))
                                    {
                                        lst.RemoveAt(outro);
                                        a = -1;
                                        break;
                                    }
                                }

                            }
                        }
                    }
                    /*FCA Atualizado*/
                    for (int k = 0; k < lst.Count; k++)
                    {
                        this._adm = new AdministradorMembroConselhoFiscal();
                        this._adm = lst[k];
                        // Each imported member is moved to the target document and version, then
                        // saved with Salvar(adm), person first. Members keep the Numero they had
                        // in the file.
                        this._adm.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        this._adm.Documento.NumeroVersaoGrupoQuadroCampo = versaoQuadroGrupoCampo;
                        this.Salvar(this._adm);
                    }
                }
                else
                {
                    // A file that deserializes to null is rejected here. When no exception occurs,
                    // ImportarXml returns null.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }

            }
            catch (Exception)
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Reads the file first and only then deletes every member already stored for the
        /// document, so the file replaces the table's content instead of adding to it, and a file
        /// that cannot be read leaves the stored members in place.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            String caminhoXml = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (Serializador.DeserializarXml<List<AdministradorMembroConselhoFiscal>>(caminhoXml) == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");

            using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
            {
                // The delete runs in its own data-access scope before the import. If ImportarXml
                // then fails, only the members saved before the failure remain for the document.
                dados.Excluir(numeroSequencialDocto);
            }

            // Passes the original path. ImportarXml repeats the ".xml" test and reads the file a
            // second time. The long document number is boxed and parsed back as an int there.
            return ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// Builds the form's error list by running each stored member through the same Atribuir*
        /// setters the screen uses and catching what they throw. The setters write to the class
        /// field _adm, which holds a copy of each stored member while the check runs; the working
        /// entity, the person helper and HouveAlteracao are put back afterwards.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lstVal = new List<Validador>();
            Validador _val = null;

            String tagGrupo = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios _negocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Below version 3 the group tag of "FormularioCargoFuncaoNovo" is read; later versions
            // use "FormularioCargoFuncaoNovo2018". This tag prefixes every TagCampo below except
            // the conviction entry.
            if (_adm.Documento.NumeroVersaoGrupoQuadroCampo < 3)
            {
                tagGrupo = _negocios.SelecionarDadosGrupoQuadro(_adm.Documento.NumeroSequencialDocumento,
                                                        _adm.Documento.CodigoTipoDocumento,
                                                        "FormularioCargoFuncaoNovo");
            }
            else
            {
                tagGrupo = _negocios.SelecionarDadosGrupoQuadro(_adm.Documento.NumeroSequencialDocumento,
                                                        _adm.Documento.CodigoTipoDocumento,
                                                        "FormularioCargoFuncaoNovo2018");
            }

            // Turns a TagCampo and a kind of check into the severity stored in TipoExcecao.
            GrupoQuadroCampoNegocios _grupoNegocios = new GrupoQuadroCampoNegocios(tagGrupo, this._adm.Documento.NumeroSequencialDocumento);

            List<AdministradorMembroConselhoFiscal> _lstConselho = new List<AdministradorMembroConselhoFiscal>();

                        
            _tagsControles = CarregarTags();

            // Members are read from the database, so edits not yet saved through Salvar are not
            // checked. The cast requires Listar to return a List.
            _lstConselho = (List<AdministradorMembroConselhoFiscal>)Listar(_adm.Documento.NumeroSequencialDocumento);
            if (_lstConselho.Count == 0)
            {
                try
                {
                    // Thrown and caught at once so the message comes from the exception. An empty
                    // document gives one entry on the group tag, and the loop below does nothing.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo;
                    _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }
            }

            // Saves the screen's entity, helper and change flag, because the setters below write
            // into these fields. A fresh PessoaNegocios keeps the CPF and name checks from
            // altering the screen's helper.
            AdministradorMembroConselhoFiscal admEdicao = this._adm;
            PessoaNegocios pessoaEdicao = _pessoa;
            Boolean houveAlteracaoEdicao = _houveAlteracao;
            _pessoa = new PessoaNegocios();

            // The loop variable _adm hides the field. Inside the loop, _adm is the stored member,
            // used for the input values and to choose SemPreenchimento or GanhoPerda. The setters
            // write to this._adm, the copy made on the next line.
            foreach (AdministradorMembroConselhoFiscal _adm in _lstConselho)
            {
                CopiarEntidade2018(_adm);

                //CPF
                try
                {
                    AtribuirCpf(_adm.PessoaMembro.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblCpf;
                    if (String.IsNullOrEmpty(_adm.PessoaMembro.IdentificacaoPessoa))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //DataEleicao
                try
                {
                    DateTime data = _adm.DataEleicao;
                    // The date goes back through text in Idioma.Cultura's short form. An unset
                    // date becomes the minimum date's text, which is not blank, so it parses to
                    // DateTime.MinValue and AtribuirDataEleicao reports CAMPO_OBRIGATORIO.
                    AtribuirDataEleicao(data.ToString("d", Idioma.Cultura));
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblDataEleicao;
                    DateTime data = _adm.DataEleicao;
                    if (data == new DateTime())
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //DataPosse
                try
                {
                    // An unset posse date gives the minimum date's text, which parses to the
                    // default date. AtribuirDataPosse skips its checks for that value, so no entry
                    // is added. A set date is compared with the election date just stored on the
                    // copy.
                    DateTime data = _adm.DataPosse;
                    AtribuirDataPosse(data.ToString("d", Idioma.Cultura));
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblDataPosse;
                    DateTime data = _adm.DataPosse;
                    if (data == new DateTime())
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //DataNascimento
                try
                {
                    DateTime data = _adm.DataNascimento;
                    // The text is written and parsed back with Idioma.Cultura. Errors are
                    // reported under the age label (LblIdade).
                    AtribuirDataNascimento(data.ToString(Idioma.Cultura));
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblIdade;
                    // Trace for an unset birth date: its text parses to DateTime.MinValue, which
                    // passes the future-date test but is then rejected as DATA_INVALIDA. The entry
                    // is classed as SemPreenchimento.
                    if (_adm.DataNascimento == DateTime.MinValue)
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //Nome
                try
                {
                    // AtribuirNome has no emptiness check of its own, so a blank name adds an
                    // entry only if the person helper rejects it.
                    AtribuirNome(_adm.PessoaMembro.NomePessoa);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblNomeMembro;
                    if (String.IsNullOrEmpty(_adm.PessoaMembro.NomePessoa))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //Prazo Mandato
                try
                {
                    AtribuirPrazoMandato(_adm.PrazoMandato);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblPrazoMandato;
                    if (String.IsNullOrEmpty(_adm.PrazoMandato))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //Profissao
                try
                {
                    AtribuirProfissao(_adm.DescricaoProfissao);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblProfissao;
                    if (String.IsNullOrEmpty(_adm.DescricaoProfissao))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //CodTipoOrgaoAdministracao
                try
                {
                    AtribuirCodTipoOrgaoAdministracao(_adm.CodTipoOrgaoAdministracao);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblOrgaoAdministracao;
                    // As in every block here, the stored value decides the kind: zero means
                    // SemPreenchimento and anything else means GanhoPerda.
                    if (_adm.CodTipoOrgaoAdministracao == 0)
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //CodTipoOrgaoFuncaoExercida
                try
                {
                    AtribuirCodTipoOrgaoFuncaoExercida(_adm.CodTipoOrgaoFuncaoExercida);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblCargoEletivoOcupado;
                    if (_adm.CodTipoOrgaoFuncaoExercida == 0)
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //DescricaoCv
                try
                {
                    // An empty CV is filled from MembroComiteNovoNegocios by document and member
                    // number. The result is written onto the stored member before the check, so a
                    // CV kept there counts as filled.
                    if (string.IsNullOrEmpty(_adm.DescricaoCv))
                    {
                        MembroComiteNovoNegocios _membroComite = new MembroComiteNovoNegocios();
                        _adm.DescricaoCv = _membroComite.RetornarExperienciaProfissional
                            (_adm.Documento.NumeroSequencialDocumento, _adm.Numero);
                    }
                    AtribuirDescricaoCv(_adm.DescricaoCv);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    // This entry uses the literal suffix "12"; no CarregarTags field holds that
                    // value.
                    _val.TagCampo = tagGrupo + "12";
                    if (String.IsNullOrEmpty(_adm.DescricaoCv))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //DescricaoOutroCargoFuncaoExercida
                try
                {
                    AtribuirDescricaoOutroCargoFuncaoExercida(_adm.DescricaoOutroCargoFuncaoExercida);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblOutrosCargosFuncoesExercidas;
                    if (String.IsNullOrEmpty(_adm.DescricaoOutroCargoFuncaoExercida))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                //DescricaoCargoFuncaoExercida
                try
                {
                    // The copy already holds the stored CodTipoOrgaoFuncaoExercida, so codes 19,
                    // 29 and 39 make an empty description an error. The entry is tagged with
                    // LblDescricaoOutroCargoFuncao.
                    AtribuirDescricaoCargoFuncaoExercida(_adm.DescricaoCargoFuncaoExercida);
                }
                catch (Exception ex)
                {
                    _val = new Validador();
                    _val.TagCampo = tagGrupo + _tagsControles.LblDescricaoOutroCargoFuncao;
                    if (String.IsNullOrEmpty(_adm.DescricaoCargoFuncaoExercida))
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.SemPreenchimento);
                    }
                    else
                    {
                        _val.TipoExcecao = _grupoNegocios.RetornaExcecao(_val.TagCampo, TipoVerificacaoErro.GanhoPerda);
                    }
                    _val.MensagemExcecao = ex.Message;
                    _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstVal.Add(_val);
                }

                // Convictions are checked only from version 3 on. Their entry uses a fixed
                // TagCampo text and severity Erro instead of a lookup through the group.
                if (_adm.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    try
                    {
                        AtribuirListaCondenacao(_adm.lstCondenacao, true);
                    }
                    catch (Exception ex)
                    {
                        _val = new Validador();
                        _val.TagCampo = "Eventuais Condenações";
                        _val.TipoExcecao = TipodeExcecao.Erro;
                        _val.MensagemExcecao = ex.Message;
                        _val.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                        lstVal.Add(_val);
                    }
                }

            }

            // Puts back the screen's entity, helper and change flag, undoing what the setters
            // wrote during the loop.
            this._adm = admEdicao;
            _pessoa = pessoaEdicao;
            _houveAlteracao = houveAlteracaoEdicao;

            return lstVal;
        }

        private static bool MesmasCondenacoes(List<Condenacao> l1, List<Condenacao> l2)
        {
            // Two null lists match; a null list never matches a non-null one.
            if (l1 == null || l2 == null)
                return l1 == l2;
            // The lists match when their counts are equal and every entry of l1 has some entry in
            // l2 with the same type, type text and description. The search uses Any, so order does
            // not matter.
            return l1.Count == l2.Count && l1.All(c => l2.Any(d => d.TipoCondenacao == c.TipoCondenacao
                && d.DescTipoCondenacao == c.DescTipoCondenacao && d.DescricaoCondenacao == c.DescricaoCondenacao));
        }

        #endregion
        #region Métodos Particulares

        //DOMINIO
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            var _negocios = new DominioNegocios();
            // The domain version current for the document and type is read first and passed
            // through text into a short, so a version above 32767 throws OverflowException. The
            // result is cast to List, which the public Listar* methods return.
            short versaoDominio = Convert.ToInt16(_negocios.RetornarDominioAtual(this._adm.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> lista = _negocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio
                                                                                    , versaoDominioRecursivo
                                                                                    , tipoDominio
                                                                                    , tipoDominioRecursivo
                                                                                    , opcaoDominio);
            return (List<DetalheDominio>)lista;
        }

        private void ExcluiNaoExistentes(List<AdministradorMembroConselhoFiscal> lstAdmComparacao, long numeroDocumento)
        {
            List<AdministradorMembroConselhoFiscal> lAdm = null;
            bool sair = false;
            lAdm = new List<AdministradorMembroConselhoFiscal>();
            using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(base.Database, ASSINATURA))
            {
                // Stored members are compared with the new list by Numero only, and null entries
                // on either side are skipped. Example: with 5, 7 and 9 stored and a list holding 7
                // plus a new member numbered 0, members 5 and 9 are deleted.
                lAdm = (List<AdministradorMembroConselhoFiscal>)dados.Listar(numeroDocumento);
                foreach (AdministradorMembroConselhoFiscal a in lAdm)
                {
                    foreach (AdministradorMembroConselhoFiscal a1 in lstAdmComparacao)
                    {
                        if (a != null && a1 != null)
                        {
                            if (a.Numero == a1.Numero)
                            {
                                sair = true;
                                break;
                            }
                        }

                        if (sair) break;
                    }
                    if (!sair)
                    {
                        // The delete takes the document number and type from the stored row, not
                        // from numeroDocumento.
                        dados.Excluir(a.Numero, a.Documento.NumeroSequencialDocumento, a.Documento.CodigoTipoDocumento);
                    }
                    // Reset for the next stored member.
                    sair = false;
                }
            }
        }

        public void AtribuirDataNascimento(string dataNascimento)
        {
            // A blank birth date is optional: the stored date is cleared without an exception.
            if (dataNascimento.Replace("/", "").Trim() != "")
            {
                DateTime dtDataNascimento = new DateTime();
                try
                {
                    dtDataNascimento = DateTime.Parse(dataNascimento, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                // Future dates are rejected before the change check, so they neither set
                // HouveAlteracao nor get stored. Unlike the election and posse setters, this date
                // is stored only after every check passes.
                if (dtDataNascimento > DateTime.Today)
                    throw new ValorInvalidoExcecao("Data de nascimento superior a data atual.");

                if (!_carregamentoInicial)
                {
                    if (_adm.DataNascimento != dtDataNascimento)
                    {
                        _houveAlteracao = true;
                    }
                }

                // A text that parses to DateTime.MinValue is rejected instead of stored.
                if (dtDataNascimento == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                _adm.DataNascimento = dtDataNascimento;
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_adm.DataNascimento != new DateTime())
                    {
                        _houveAlteracao = true;
                    }
                }
                _adm.DataNascimento = new DateTime();
            }
        }

        public String RetornarDataNascimento()
        {
            // Same rules as RetornarDataEleicao: empty text for MinValue, and slashes that follow
            // the current culture's separator.
            return _adm.DataNascimento == DateTime.MinValue ? string.Empty : _adm.DataNascimento.ToString("dd/MM/yyyy");
        }

        public DateTime RetornarDataNascimentoDt()
        {
            return _adm.DataNascimento;
        }

        public void AtribuirNumeroMandatos(string numeroMandatos)
        {
            numeroMandatos = numeroMandatos.Trim();

            // Unlike the other text setters, the empty check comes before change detection and
            // storage, so a blank leaves the stored count untouched.
            if (String.IsNullOrEmpty(numeroMandatos))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // The comparison is textual, so "02" against a stored 2 sets the flag even though the
            // parsed value is equal. Non-numeric text makes Int32.Parse throw FormatException
            // after the flag may already be set, and the count is not stored.
            if (_adm.QteMandatosConsecutivos.ToString() != numeroMandatos)
                _houveAlteracao = true;

            _adm.QteMandatosConsecutivos = Int32.Parse(numeroMandatos);
            if (numeroMandatos.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public Int32 RetornarNumeroMandatos()
        {
            return _adm.QteMandatosConsecutivos;
        }

        public void AtribuirPercentualPartReunioes(string percentualParticipacaoReunioes)
        {
            percentualParticipacaoReunioes = percentualParticipacaoReunioes.Trim();

            // No empty check comes first, so empty or non-numeric text makes Decimal.Parse throw
            // FormatException. Decimal.Parse uses the current culture, not Idioma.Cultura, to read
            // the decimal separator. The comparison is textual, so another spelling of the same
            // number counts as a change.
            if (_adm.PercParticipacaoReunioes.ToString() != percentualParticipacaoReunioes)
                _houveAlteracao = true;

            _adm.PercParticipacaoReunioes = Decimal.Parse(percentualParticipacaoReunioes);
            if (String.IsNullOrEmpty(_adm.PercParticipacaoReunioes.ToString()))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public decimal RetornarPercentualPartReunioes()
        {
            return _adm.PercParticipacaoReunioes;
        }
        
        #endregion
    }
}
