/*
 * Holds one member record (a person, age, profession, organ and role codes, election and
 * inauguration dates, term and CV) and checks each field as it is assigned. Most Atribuir methods
 * store the value in the entity held in _adm, mark a change when it differs from the stored one,
 * and then throw ValorInvalidoExcecao or TamanhoInvalidoExcecao when a rule fails, so a rejected
 * value is usually still stored. The Salvar overloads write through
 * AdministradorMembroConselhoFiscalDados, saving the person first where they save it at all.
 * VerificarErros reloads a document's records and replays them through the same setters, turning
 * each exception into a Validador. ExportarXml and ImportarXml move a document's records to and
 * from an XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Xml.Serialization;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class AdministradorMembroConselhoFiscalNegocios : NegociosBase, IAdministradorMembroConselhoFiscalNegocios
    {
        /// <summary>
        /// Handed to FormularioCadastralDados in ValidarDtConstituicaoExercicioSocial; ASSINATURA
        /// below is handed to every AdministradorMembroConselhoFiscalDados this class creates.
        /// </summary>
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";
        /// <summary>
        /// Appended to the folder path on export, and on import when the given path does not
        /// contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "AdministradorMembroConselhoFiscalNegocios.xml";
        /// <summary>
        /// The entity every setter writes and every getter reads. CopiarEntidade replaces it,
        /// ImportarXml points it at each imported record in turn, and the date checks replace its
        /// Documento with a fresh copy from the database.
        /// </summary>
        private AdministradorMembroConselhoFiscal _adm;
        /// <summary>
        /// Mirrors the name and CPF setters. Only the constructor taking a Documento creates it, so
        /// AtribuirNome, AtribuirCpf, IncluirPessoaFisicaMembro and the list Salvar need that
        /// constructor.
        /// </summary>
        private PessoaNegocios _pessoa;
        /// <summary>
        /// Set by setters when a new value differs from the stored one. Cleared by Salvar() and the
        /// list Salvar, or through HouveAlteracao.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// When true, the setters for age, profession, the three codes and both dates skip the
        /// change check, so loading stored values does not mark the record as changed. The term, CV
        /// and role description setters check regardless, and the name and CPF setters never touch
        /// the flag.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Set only by ExportarXmlV7 and never reset here. Every later Listar call on the same
        /// instance, including those from ExportarXml and VerificarErros, keeps passing the value
        /// chosen by the last export.
        /// </summary>
        private bool _onlyEnet;
        /// <summary>
        /// VerificarErros overwrites this with CarregarTags before using it, so a value given to
        /// SetTags does not reach the validation results.
        /// </summary>
        private TagsControlesAdministradorMembroConselhoFiscal _tagsControles;

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Starts a natural-person member: the entity's PessoaMembro and the person business object
        /// both get TipoPessoa.Fisica, which the name and CPF setters then set again. Relies on a
        /// new entity already holding a PessoaMembro.
        /// </summary>
        public AdministradorMembroConselhoFiscalNegocios(Documento documento)
        {
            _tagsControles = new TagsControlesAdministradorMembroConselhoFiscal();
            _adm = new AdministradorMembroConselhoFiscal();
            _adm.Documento = documento;
            _pessoa = new PessoaNegocios();
            _pessoa.AtribuirTipo(TipoPessoa.Fisica);
            _adm.PessoaMembro.TipoPessoa = TipoPessoa.Fisica;
        }

        /// <summary>
        /// Leaves _adm, _pessoa and _tagsControles unset. CopiarEntidade can assign _adm later, but
        /// _pessoa stays null with this constructor.
        /// </summary>
        public AdministradorMembroConselhoFiscalNegocios()
        {
        }

        #region Atribuicoes

        /// <summary>
        /// A null document is ignored and the current one kept.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
                _adm.Documento = doc;
        }

        /// <summary>
        /// Trims the name and writes it to both the entity and the person object. The entity is
        /// updated before AtribuirNomePessoa runs, so a name that object rejects is still stored,
        /// and its exception is what VerificarErros reports.
        /// </summary>
        public void AtribuirNome(string nome)
        {
            nome = nome.Trim();
            _adm.PessoaMembro.NomePessoa = nome;
            _adm.PessoaMembro.TipoPessoa = TipoPessoa.Fisica;
            _pessoa.AtribuirTipo(TipoPessoa.Fisica);
            _pessoa.AtribuirNomePessoa(nome);
        }

        /// <summary>
        /// The trimmed CPF is stored first and then handed to AtribuirCpfCnpjPermiteVazio, whose
        /// exception propagates to the caller. The stored CPF is the key IncluirPessoaFisicaMembro
        /// looks up.
        /// </summary>
        public void AtribuirCpf(string cpf)
        {
            cpf = cpf.Trim();
            _adm.PessoaMembro.IdentificacaoPessoa = cpf;
            _pessoa.AtribuirTipo(TipoPessoa.Fisica);
            _adm.PessoaMembro.TipoPessoa = TipoPessoa.Fisica;
            _pessoa.AtribuirCpfCnpjPermiteVazio(cpf);
        }

        /// <summary>
        /// Busca a pessoa pelo CPF atribuido e, se ja cadastrada, a inclui como membro.
        /// </summary>
        public void IncluirPessoaFisicaMembro()
        {
            // Uses the CPF last given to AtribuirCpf. A NumeroPessoa above zero means a stored
            // person was found, and that person replaces PessoaMembro wholesale, discarding the
            // typed name. Otherwise the typed name and CPF stay as they are.
            Pessoa pessoa = _pessoa.SelecionarPessoa(_adm.PessoaMembro.IdentificacaoPessoa);
            if (pessoa.NumeroPessoa > 0)
                _adm.PessoaMembro = pessoa;
        }

        /// <summary>
        /// Empty text and text int.TryParse rejects (for example "abc" or "12a") both leave
        /// idadeInt at 0, which is stored and reported as CAMPO_OBRIGATORIO. Any nonzero number is
        /// accepted, so "45" stores 45.
        /// </summary>
        public void AtribuirIdade(string idade)
        {
            int idadeInt = 0;
            string erros = string.Empty;

            idade = idade.Trim();
            // The comparison is textual against RetornarIdadeStr, so an unset age reads as "0".
            // Typing "045" over a stored 45 differs as text and marks a change even though it
            // parses to the same number.
            if (!_carregamentoInicial)
            {
                if (this.RetornarIdadeStr() != idade)
                {
                    _houveAlteracao = true;
                }
            }

            if (string.IsNullOrEmpty(idade))
            {
                erros = "CAMPO_OBRIGATORIO";
            }
            else
            {
                int.TryParse(idade, out idadeInt);
            }
            _adm.Idade = idadeInt;
            if (idadeInt == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else if (!string.IsNullOrEmpty(erros))
            {
                _adm.Idade = 0;
                throw new ValorInvalidoExcecao(erros);
            }
            _adm.Idade = idadeInt;
        }

        /// <summary>
        /// The profession is stored before the empty check, so an empty value replaces the previous
        /// one before the exception is thrown.
        /// </summary>
        public void AtribuirProfissao(string profissao)
        {
            profissao = profissao.Trim();
            if (!_carregamentoInicial)
            {
                if (this.RetornarDescricaoProfissao() != profissao)
                {
                    _houveAlteracao = true;
                }
            }
            _adm.DescricaoProfissao = profissao;
            if (string.IsNullOrEmpty(profissao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Zero counts as not chosen: it is stored and then rejected as CAMPO_OBRIGATORIO.
        /// </summary>
        public void AtribuirCodTipoOrgaoAdministracao(int codTipoOrgaoAdministracao)
        {
            if (!_carregamentoInicial)
            {
                if (this.RetornarCodTipoOrgaoAdministracao() != codTipoOrgaoAdministracao)
                {
                    _houveAlteracao = true;
                }
            }
            _adm.CodTipoOrgaoAdministracao = codTipoOrgaoAdministracao;

            if (codTipoOrgaoAdministracao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Must run before AtribuirDescricaoCargoFuncaoExercida, which reads this code to decide
        /// whether its description is required. Zero is stored and then rejected.
        /// </summary>
        public void AtribuirCodTipoOrgaoFuncaoExercida(int codTipoOrgaoFuncaoExercida)
        {
            if (!_carregamentoInicial)
            {
                if (this.RetornarCodTipoOrgaoFuncaoExercida() != codTipoOrgaoFuncaoExercida)
                {
                    _houveAlteracao = true;
                }
            }
            _adm.CodTipoOrgaoFuncaoExercida = codTipoOrgaoFuncaoExercida;

            if (codTipoOrgaoFuncaoExercida == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Same rule as the other codes: the value is stored first, and zero is rejected.
        /// </summary>
        public void AtribuirCodEleitoPeloControlador(int codEleitoPeloControlador)
        {
            if (!_carregamentoInicial)
            {
                if (this.RetornarCodEleitoPeloControlador() != codEleitoPeloControlador)
                {
                    _houveAlteracao = true;
                }
            }
            _adm.CodEleitoPeloControlador = codEleitoPeloControlador;
            if (codEleitoPeloControlador == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// The description is required only when the role code already in the entity is 19, 29 or
        /// 39; for other codes an empty text passes. The length check runs after that, so more than
        /// 100 characters after trimming gives TAMANHO_INVALIDO. Change tracking here ignores
        /// CarregamentoInicial.
        /// </summary>
        public void AtribuirDescricaoCargoFuncaoExercida(string descricaoCargoFuncaoExercida)
        {
            descricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida.Trim();
            if (_adm.DescricaoCargoFuncaoExercida != descricaoCargoFuncaoExercida)
            {
                _houveAlteracao = true;
            }
            _adm.DescricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida;
            if (_adm.CodTipoOrgaoFuncaoExercida == 19 || _adm.CodTipoOrgaoFuncaoExercida == 29 || _adm.CodTipoOrgaoFuncaoExercida == 39)
            {
                if (string.IsNullOrEmpty(_adm.DescricaoCargoFuncaoExercida))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            if (descricaoCargoFuncaoExercida.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Reloads the document by its sequence number, replacing _adm.Documento. If the document
        /// has a related document, that registration form is loaded and a date earlier than its
        /// company constitution date is rejected. An equal date passes, and there is no check when
        /// there is no related document or no form is found.
        /// </summary>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            DocumentoNegocios docNeg = new DocumentoNegocios(_adm.Documento.NumeroSequencialDocumento);
            _adm.Documento = docNeg.Selecionar(_adm.Documento.NumeroSequencialDocumento);
            FormularioCadastralDados dadosFormCad = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CAD);
            FormularioCadastral formCad = new FormularioCadastral();
            if (_adm.Documento.DocumentoRelacionado != null)
            {
                // DocumentoRelacionado goes through ToString and Convert.ToInt64, so its text form
                // must be a whole number.
                formCad = dadosFormCad.Selecionar(Convert.ToInt64(_adm.Documento.DocumentoRelacionado.ToString()));

                if (formCad != null)
                {
                    if (dt < formCad.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
        }

        /// <summary>
        /// Text made only of slashes and spaces, such as " / / " from an empty mask, counts as
        /// empty: the date is reset to default and CAMPO_OBRIGATORIO is thrown. Other text is
        /// parsed with Idioma.Cultura, and a parse failure becomes DATA_INVALIDA without changing
        /// the stored date.
        /// </summary>
        public void AtribuirDataEleicao(string dataEleicao)
        {
            if (dataEleicao.Replace("/", "").Trim() != "")
            {
                DateTime dtOut;
                dtOut = new DateTime();

                try
                {
                    dtOut = DateTime.Parse(dataEleicao, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_adm.DataEleicao != dtOut)
                    {
                        _houveAlteracao = true;
                    }
                }
                _adm.DataEleicao = dtOut;

                // Text that parses to the default DateTime is stored and then rejected as not
                // filled. VerificarErros relies on this for records with no election date.
                if (_adm.DataEleicao == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                // Runs after the value is stored, so a date before the constitution date stays in
                // the entity when the exception is thrown.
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

        /// <summary>
        /// Unlike the election date, an empty inauguration date is allowed: it resets the date to
        /// default without throwing.
        /// </summary>
        public void AtribuirDataPosse(string dataPosse)
        {
            if (dataPosse.Replace("/", "").Trim() != "")
            {
                DateTime dtOut;
                dtOut = new DateTime();

                try
                {
                    dtOut = DateTime.Parse(dataPosse, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_adm.DataPosse != dtOut)
                    {
                        _houveAlteracao = true;
                    }
                }
                _adm.DataPosse = dtOut;

                // Text that parses to the default date skips both checks; empty text takes the
                // other branch.
                if (_adm.DataPosse != DateTime.MinValue)
                {
                    // Compares with whatever election date the entity holds, so
                    // AtribuirDataEleicao must run first. With the election date unset, any
                    // inauguration date passes, and the same day as the election passes too.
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

        /// <summary>
        /// An empty term is stored and then rejected as CAMPO_OBRIGATORIO. More than 100 characters
        /// after trimming gives TAMANHO_INVALIDO. The change flag is set regardless of
        /// CarregamentoInicial.
        /// </summary>
        public void AtribuirPrazoMandato(string prazoMandato)
        {
            prazoMandato = prazoMandato.Trim();
            if (_adm.PrazoMandato != prazoMandato)
            {
                _houveAlteracao = true;
            }
            _adm.PrazoMandato = prazoMandato;
            if (string.IsNullOrEmpty(prazoMandato))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (prazoMandato.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Same rules as the term, but with a 4000-character limit.
        /// </summary>
        public void AtribuirDescricaoCv(string cv)
        {
            cv = cv.Trim();
            if (_adm.DescricaoCv != cv)
            {
                _houveAlteracao = true;
            }
            _adm.DescricaoCv = cv;
            if (string.IsNullOrEmpty(cv))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (cv.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Optional field: only a length over 1000 characters after trimming is rejected.
        /// </summary>
        public void AtribuirDescricaoOutroCargoFuncaoExercida(string descricaoOutroCargoFuncaoExercida)
        {
            descricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida.Trim();
            if (_adm.DescricaoOutroCargoFuncaoExercida != descricaoOutroCargoFuncaoExercida)
            {
                _houveAlteracao = true;
            }
            _adm.DescricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida;
            if(descricaoOutroCargoFuncaoExercida.Length > 1000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        #endregion

        #region Retornos

        public Pessoa RetornarPessoaMembro()
        {
            return _adm.PessoaMembro;
        }

        /// <summary>
        /// Puts an empty Pessoa in place of the member, and does nothing when _adm is unset.
        /// </summary>
        public void LimparPessoaMembro()
        {
            if (_adm != null)
            {
                _adm.PessoaMembro = new Pessoa();
            }
        }

        public string RetornarDescricaoCv()
        {
            return _adm.DescricaoCv;
        }

        public int RetornarIdade()
        {
            return _adm.Idade;
        }

        public string RetornarDescricaoProfissao()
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

        public string RetornarDescricaoCargoFuncaoExercida()
        {
            return _adm.DescricaoCargoFuncaoExercida;
        }

        /// <summary>
        /// The default date is shown as empty text, and other dates in the dd/MM/yyyy pattern,
        /// whereas the setters parse with Idioma.Cultura.
        /// </summary>
        public string RetornarDataEleicao()
        {
            if (_adm.DataEleicao == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return _adm.DataEleicao.ToString("dd/MM/yyyy");
        }

        public string RetornarDataPosse()
        {
            if (_adm.DataPosse == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return _adm.DataPosse.ToString("dd/MM/yyyy");
        }

        public DateTime RetornarDataEleicaoDt()
        {
            return _adm.DataEleicao;
        }

        public DateTime RetornarDataPosseDt()
        {
            return _adm.DataPosse;
        }
        public string RetonarPrazoMandato()
        {
            return _adm.PrazoMandato;
        }

        public string RetornarDescricaoOutroCargoFuncaoExercida()
        {
            return _adm.DescricaoOutroCargoFuncaoExercida;
        }

        /// <summary>
        /// Used by AtribuirIdade's change check; an unset age gives "0".
        /// </summary>
        public string RetornarIdadeStr()
        {
            return _adm.Idade.ToString();
        }

        #endregion

        public void SetTags(TagsControlesAdministradorMembroConselhoFiscal tagsControles)
        {
            _tagsControles = tagsControles;
        }

        /// <summary>
        /// VerificarErros appends these codes straight to the group tag with no separator. With a
        /// group tag "Q", the CPF error is tagged "Q1_2" and the inauguration date error "Q6".
        /// </summary>
        public TagsControlesAdministradorMembroConselhoFiscal CarregarTags()
        {
            TagsControlesAdministradorMembroConselhoFiscal tags = new TagsControlesAdministradorMembroConselhoFiscal();
            /*Tags de controles*/
            tags.GroupAdministrador = "1";
            tags.LblNomeMembro = "1_1";
            tags.LblCpf = "1_2";
            tags.LblIdade = "1_3";
            tags.LblProfissao = "1_4";
            tags.GroupCargoNaAdministracao = "2";
            tags.LblOrgaoAdministracao = "10";
            tags.LblCargoEletivoOcupado = "3";
            tags.LblDescricaoOutroCargoFuncao = "4";
            tags.LblDataEleicao = "5";
            tags.LblDataPosse = "6";
            tags.LblPrazoMandato = "7";
            tags.LblFoiEleitoPeloControlador = "8";
            tags.LblOutrosCargosFuncoesExercidas = "11";

            return tags;
        }

        #region Listagens para DropDowns  
        /// <summary>
        /// Looks up the document's current domain version for the type, passes it through ToString
        /// and Convert.ToInt16 and back to text, and asks DominioNegocios.Selecionar for the detail
        /// entry of the given option in the configured language.
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            DominioNegocios domNeg = new DominioNegocios();
            short valorDominio = Convert.ToInt16(domNeg.RetornarDominioAtual(_adm.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            DetalheDominio lista = domNeg.Selecionar(Idioma.IdiomaConfigurado, valorDominio.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            return lista;
        }

        /// <summary>
        /// Organ types come from the Especifico07 domain, with recursive version 0, recursive type
        /// Padrao and option 0.
        /// </summary>
        public IList<DetalheDominio> ListarTipoOrgao()
        {
            return ListarDominios((short)0, TipoDominio.Especifico07, TipoDominio.Padrao, (short)0);
        }

        /// <summary>
        /// The roles offered depend on the chosen organ type. The PadraoRecursivo domain is listed
        /// with Especifico07 (the domain ListarTipoOrgao reads) as its recursive type, recursive
        /// version 1 and the organ code, narrowed to short, as the option.
        /// </summary>
        public IList<DetalheDominio> ListarCargoOcupado(int codTipoOrgao)
        {
            return ListarDominios((short)1, TipoDominio.PadraoRecursivo, TipoDominio.Especifico07, (short)codTipoOrgao);
        }

        /// <summary>
        /// Same shape as ListarTipoOrgao, but for the Especifico08 domain.
        /// </summary>
        public IList<DetalheDominio> ListarEleitoPeloControlador()
        {
            return ListarDominios((short)0, TipoDominio.Especifico08, TipoDominio.Padrao, (short)0);
        }
        #endregion


        /// <summary>
        /// Replaces _adm with a new entity built from every field of adm; HouveAlteracao and
        /// CarregamentoInicial are left as they are.
        /// </summary>
        public void CopiarEntidade(AdministradorMembroConselhoFiscal adm)
        {
            _adm = new AdministradorMembroConselhoFiscal(adm.Numero, adm.Idade, adm.DescricaoProfissao, adm.DescricaoOutroCargoFuncaoExercida, adm.DescricaoCv, adm.PessoaMembro, adm.Documento, adm.CodTipoOrgaoAdministracao, adm.CodTipoOrgaoFuncaoExercida, adm.DescricaoCargoFuncaoExercida, adm.DataEleicao, adm.DataPosse, adm.PrazoMandato, adm.CodEleitoPeloControlador);
        }

        /// <summary>
        /// Saves the given record without consulting _adm. The person is saved first and the number
        /// PessoaNegocios.Salvar returns is written into adm.PessoaMembro, so the record is stored
        /// with that person reference. ImportarXml calls this for each record.
        /// </summary>
        public void Salvar(AdministradorMembroConselhoFiscal adm)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    PessoaNegocios pessNeg = new PessoaNegocios();
                    adm.PessoaMembro.NumeroPessoa = pessNeg.Salvar(adm.PessoaMembro);
                    dados.Salvar(adm);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves _adm: when no stored record has its Numero it goes through dados.Salvar, otherwise
        /// dados.Atualizar gets both the new and the stored version. Unlike the other Salvar
        /// overloads, this one does not save the person.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    AdministradorMembroConselhoFiscal admAlteracao = new AdministradorMembroConselhoFiscal();

                    // The stored version found here is the old value handed to Atualizar.
                    admAlteracao = dados.Selecionar(_adm.Numero);
                    if (admAlteracao == null)
                    {
                        dados.Salvar(_adm);
                    }
                    else {
                        dados.Atualizar(_adm, admAlteracao);
                    }

                    // Cleared only after the write succeeds; an exception leaves the flag set.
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

        /// <summary>
        /// Syncs a document's stored records with the list. Stored records whose Numero is not in
        /// lstAdm are deleted first. Then each item's person is saved, and the item is inserted
        /// when its Numero is 0 or updated when a stored record with that Numero exists. An item
        /// with a nonzero Numero and no stored record is skipped.
        /// </summary>
        public void Salvar(List<AdministradorMembroConselhoFiscal> lstAdm, long numeroDocumento)
        {
            AdministradorMembroConselhoFiscal tempAdm = null;

            try
            {
                using (AdministradorMembroConselhoFiscalDados administradorDados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    // Runs before the loop, so it compares only records that were stored before
                    // this call.
                    ExcluiNaoExistentes(lstAdm, numeroDocumento);
                    foreach (AdministradorMembroConselhoFiscal adm in lstAdm)
                    {
                        // Uses _pessoa, so this overload needs the constructor taking a Documento.
                        adm.PessoaMembro.NumeroPessoa = _pessoa.Salvar(adm.PessoaMembro);
                        if (adm.Numero == 0)
                        {
                            administradorDados.Salvar(adm);
                        }
                        else
                        {
                            // The stored version is read so Atualizar receives both the old and
                            // the new values.
                            tempAdm = administradorDados.Selecionar(adm.Numero);
                            if (tempAdm != null)
                            {
                                administradorDados.Atualizar(adm, tempAdm);
                            }
                            tempAdm = null;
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

        public AdministradorMembroConselhoFiscal Selecionar(int numero)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    return dados.Selecionar(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// When _onlyEnet was set by ExportarXmlV7, the flag is passed to the data layer; otherwise
        /// the one-argument Listar is used.
        /// </summary>
        public IList<AdministradorMembroConselhoFiscal> Listar(long numero)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    if (_onlyEnet)
                        return dados.Listar(numero, _onlyEnet);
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
        /// Copies every record of the old document onto the new one: each loaded record has its
        /// document number changed in memory and is written again through dados.Salvar. Persons are
        /// not saved again, so the copies keep the PessoaMembro loaded with them.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            try
            {
                using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
                {
                    List<AdministradorMembroConselhoFiscal> administradorListaAntigaList = new List<AdministradorMembroConselhoFiscal>();
                    administradorListaAntigaList.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));
                    foreach (AdministradorMembroConselhoFiscal administradorConselhoFiscal in administradorListaAntigaList)
                    {
                        administradorConselhoFiscal.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        dados.Salvar(administradorConselhoFiscal);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets _onlyEnet before exporting; the flag stays set after the export.
        /// </summary>
        public void ExportarXmlV7(string caminhoArquivo, bool onlyEnet)
        {
            _onlyEnet = onlyEnet;
            ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Writes the records of _adm's document to NOME_ARQUIVO_XML inside the given folder,
        /// joined with a backslash. A null list means nothing is written.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<AdministradorMembroConselhoFiscal> administradorList = new List<AdministradorMembroConselhoFiscal>();
            administradorList = (List<AdministradorMembroConselhoFiscal>)Listar(_adm.Documento.NumeroSequencialDocumento);
            if (administradorList != null)
            {
                Serializador.SerializarXml<List<AdministradorMembroConselhoFiscal>>(administradorList, caminhoArquivo);
            }
        }

        /// <summary>
        /// Reads a list from XML, removes duplicates and saves each record under the document
        /// number in parametros[0]. A path containing ".xml" anywhere is used as the file itself,
        /// and any other path is treated as a folder. The number is parsed as an int with
        /// Idioma.Cultura, so it must fit in an int. Returns null, and afterwards _adm holds the
        /// last imported record.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            int numeroDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            List<AdministradorMembroConselhoFiscal> lstAdministradorModel = null;
            try
            {
                lstAdministradorModel = Serializador.DeserializarXml<List<AdministradorMembroConselhoFiscal>>(caminhoArquivo);
                if (lstAdministradorModel != null)
                {
                    // Two entries count as equal when the codes, dates, descriptions, age, Numero,
                    // person name and term all match; the CPF is not compared. On a match, entry x
                    // is removed and the scan restarts from the beginning. Example: for [A, B, A2]
                    // with A2 equal to A, i=0 finds x=2, removes A2 and restarts, and the next
                    // pass finds no pair, leaving [A, B].
                    for (int i = 0; i < lstAdministradorModel.Count; i++)
                    {
                        for (int x = 0; x < lstAdministradorModel.Count; x++)
                        {
                            if (x != i)
                            {
                                if (lstAdministradorModel[i].CodEleitoPeloControlador == lstAdministradorModel[x].CodEleitoPeloControlador
                                     && lstAdministradorModel[i].CodTipoOrgaoAdministracao == lstAdministradorModel[x].CodTipoOrgaoAdministracao
                                     && lstAdministradorModel[i].CodTipoOrgaoFuncaoExercida == lstAdministradorModel[x].CodTipoOrgaoFuncaoExercida
                                     && lstAdministradorModel[i].DataEleicao == lstAdministradorModel[x].DataEleicao
                                     && lstAdministradorModel[i].DataPosse == lstAdministradorModel[x].DataPosse
                                     && lstAdministradorModel[i].DescricaoCargoFuncaoExercida == lstAdministradorModel[x].DescricaoCargoFuncaoExercida
                                     && lstAdministradorModel[i].DescricaoCv == lstAdministradorModel[x].DescricaoCv
                                     && lstAdministradorModel[i].DescricaoOutroCargoFuncaoExercida == lstAdministradorModel[x].DescricaoOutroCargoFuncaoExercida
                                     && lstAdministradorModel[i].DescricaoProfissao == lstAdministradorModel[x].DescricaoProfissao
                                     && lstAdministradorModel[i].Idade == lstAdministradorModel[x].Idade
                                     && lstAdministradorModel[i].Numero == lstAdministradorModel[x].Numero
                                     && lstAdministradorModel[i].PessoaMembro.NomePessoa == lstAdministradorModel[x].PessoaMembro.NomePessoa
                                     && lstAdministradorModel[i].PrazoMandato == lstAdministradorModel[x].PrazoMandato)
                                {
                                    lstAdministradorModel.RemoveAt(x);
                                    // Setting i to -1 makes the outer loop's increment start the
                                    // next pass at 0. The break leaves the inner loop, whose
                                    // indexes shifted after RemoveAt.
                                    i = -1;
                                    break;
                                }
                            }
                        }
                    }
                    // Each record goes through Salvar(adm), so its person is saved before it, and
                    // the Numero read from the file stays on the entity.
                    for (int xL = 0; xL < lstAdministradorModel.Count; xL++)
                    {
                        _adm = new AdministradorMembroConselhoFiscal();
                        _adm = lstAdministradorModel[xL];
                        // Every imported record is moved onto the target document, whatever
                        // document number the file carried.
                        _adm.Documento.NumeroSequencialDocumento = numeroDocumento;
                        Salvar(_adm);
                    }
                }
                else
                {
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
        /// Deletes all stored records of the document first, so the import replaces them instead of
        /// adding to them. The long document number becomes the import parameter.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA);
            dados.Excluir(numeroSequencialDocto);
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        // Verificar os erros encontrados
        public override IList<Validador> VerificarErros()
        {
            // Replays every stored record of _adm's document through the Atribuir setters and
            // turns each exception into a Validador tagged with the group tag plus the field's
            // tag. A field error is NaoPreenchido when the source value is empty or zero, and
            // Invalido otherwise. A document with no records gives one Invalido error on the group
            // tag. The replay overwrites _adm's fields, and may set _houveAlteracao, leaving the
            // last record's values behind.
            IList<Validador> lstValidador = new List<Validador>();
            Validador validador = null;
            string tagGrupo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios tagGroup = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The group tag is looked up for "FormularioCargoFuncao" on this document and its
            // type, and it prefixes every field tag below.
            tagGrupo = tagGroup.SelecionarDadosGrupoQuadro(_adm.Documento.NumeroSequencialDocumento, _adm.Documento.CodigoTipoDocumento, "FormularioCargoFuncao");
            GrupoQuadroCampoNegocios grupoQuadroCampo = new GrupoQuadroCampoNegocios(tagGrupo, _adm.Documento.NumeroSequencialDocumento);

            List<AdministradorMembroConselhoFiscal> lstAdministradorMembroConselhoFiscal = new List<AdministradorMembroConselhoFiscal>();
            _tagsControles = CarregarTags();

            // This call is affected by _onlyEnet like any other Listar call.
            lstAdministradorMembroConselhoFiscal = (List<AdministradorMembroConselhoFiscal>)Listar(_adm.Documento.NumeroSequencialDocumento);

            // Throwing and catching here turns NENHUM_REGISTRO_CADASTRADO into a Validador the
            // same way as the field errors below.
            if (lstAdministradorMembroConselhoFiscal.Count == 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo;
                    validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
            }

            // Each setter runs in its own try block, so one failing field does not stop the rest,
            // and a single record can produce several Validador entries.
            foreach (AdministradorMembroConselhoFiscal administradorMembroConselhoFiscal in lstAdministradorMembroConselhoFiscal)
            {
                try
                {
                    // Also reaches _pessoa.AtribuirCpfCnpjPermiteVazio, whose exception becomes
                    // the CPF error.
                    this.AtribuirCpf(administradorMembroConselhoFiscal.PessoaMembro.IdentificacaoPessoa);//Identificacao
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblCpf;
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.PessoaMembro.IdentificacaoPessoa))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    // An unset election date formats as the minimum date, which parses back to the
                    // minimum date and is reported as not filled.
                    AtribuirDataEleicao(administradorMembroConselhoFiscal.DataEleicao.ToString("d", Idioma.Cultura));//DataEleicao
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblDataEleicao;
                    if (administradorMembroConselhoFiscal.DataEleicao == new DateTime())
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);

                }
                try
                {
                    // Runs after the election date so that AtribuirDataPosse compares against this
                    // record's election date, not the previous record's.
                    this.AtribuirDataPosse(administradorMembroConselhoFiscal.DataPosse.ToString("d", Idioma.Cultura));//DataPosse
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblDataPosse;
                    if (administradorMembroConselhoFiscal.DataPosse == new DateTime())
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    // The age is formatted as text and parsed back, so only 0 fails here; a
                    // negative age passes.
                    this.AtribuirIdade(administradorMembroConselhoFiscal.Idade.ToString());//Idade
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblIdade;
                    if (administradorMembroConselhoFiscal.Idade == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    this.AtribuirNome(administradorMembroConselhoFiscal.PessoaMembro.NomePessoa);//NomePessoa
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblNomeMembro;
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.PessoaMembro.NomePessoa))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    this.AtribuirPrazoMandato(administradorMembroConselhoFiscal.PrazoMandato);//PrazoMandato
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblPrazoMandato;
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.PrazoMandato))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    this.AtribuirProfissao(administradorMembroConselhoFiscal.DescricaoProfissao);//DescricaoProfissao
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblProfissao;
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.DescricaoProfissao))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    this.AtribuirCodTipoOrgaoAdministracao(administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);//CodTipoOrgaoAdministracao
                }
                catch (Exception ex)//TipoOrgaoAdministracao
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblOrgaoAdministracao;
                    if (administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    // Sets the role code on _adm, which the role description check at the end of
                    // the loop reads.
                    this.AtribuirCodTipoOrgaoFuncaoExercida(administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida);//CodTipoOrgaoFuncaoExercida
                }
                catch (Exception ex)//TipoOrgaoFuncaoExercida
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblCargoEletivoOcupado;
                    if (administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    this.AtribuirDescricaoCv(administradorMembroConselhoFiscal.DescricaoCv);//DescricaoCv
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    // The CV error uses the fixed tag "12", which CarregarTags does not define.
                    validador.TagCampo = tagGrupo + "12";
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.DescricaoCv))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    this.AtribuirDescricaoOutroCargoFuncaoExercida(administradorMembroConselhoFiscal.DescricaoOutroCargoFuncaoExercida);//DescricaoOutroCargoFuncaoExercida
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblOutrosCargosFuncoesExercidas;
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.DescricaoOutroCargoFuncaoExercida))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
                try
                {
                    // Errors for DescricaoCargoFuncaoExercida are tagged with
                    // LblDescricaoOutroCargoFuncao ("4"), while the
                    // DescricaoOutroCargoFuncaoExercida errors above use
                    // LblOutrosCargosFuncoesExercidas ("11").
                    this.AtribuirDescricaoCargoFuncaoExercida(administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida);//DescricaoCargoFuncaoExercida
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupo + _tagsControles.LblDescricaoOutroCargoFuncao;
                    if (string.IsNullOrEmpty(administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida))
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPreenchido);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Invalido);
                    }
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "AdministradorMembroConselhoFiscal";
                    lstValidador.Add(validador);
                }
            }
            return lstValidador;
        }

        /// <summary>
        /// Finds the document's current version for tipoDominio, converts it to short through
        /// ToString and Convert.ToInt16, and lists the options of that version in the configured
        /// language, passing along the recursive version, recursive type and option.
        /// </summary>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios domNeg = new DominioNegocios();
            short valorDominio = Convert.ToInt16(domNeg.RetornarDominioAtual(_adm.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> dominios = domNeg.ListarDominios(Idioma.IdiomaConfigurado, valorDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return (List<DetalheDominio>)dominios;
        }

        /// <summary>
        /// Deletes each stored record of the document whose Numero matches no item in
        /// lstAdmComparacao; null entries on either side never match. An empty comparison list
        /// deletes all of the document's records.
        /// </summary>
        private void ExcluiNaoExistentes(List<AdministradorMembroConselhoFiscal> lstAdmComparacao, long numeroDocumento)
        {
            List<AdministradorMembroConselhoFiscal> admList = null;
            bool mantem = false;
            admList = new List<AdministradorMembroConselhoFiscal>();

            using (AdministradorMembroConselhoFiscalDados dados = new AdministradorMembroConselhoFiscalDados(Database, ASSINATURA))
            {
                admList = (List<AdministradorMembroConselhoFiscal>)dados.Listar(numeroDocumento);

                // Every stored record is compared against the whole list, so the work grows with
                // stored count times list count.
                foreach (AdministradorMembroConselhoFiscal a1 in admList)
                {
                    foreach (AdministradorMembroConselhoFiscal a2 in lstAdmComparacao)
                    {
                        if (a1 != null && a2 != null && a1.Numero == a2.Numero)
                        {
                            mantem = true;
                            break;
                        }
                        else if (mantem)
                        { break; }
                    }
                    if (!mantem)
                    {
                        dados.Excluir(a1.Numero, a1.Documento.NumeroSequencialDocumento);
                    }
                    // Reset so the next stored record starts as not matched.
                    mantem = false;
                }
            }
        }
    }
}
