/*
 * Holds one committee member being edited, in _comite, plus the list of members of a document, and
 * turns form input into that entity. Many Atribuir setters trim and parse their text, raise
 * _houveAlteracao when the value differs, store it, and only then throw ValorInvalidoExcecao or
 * TamanhoInvalidoExcecao, so the entity keeps the rejected value. The Retornar methods read the
 * same entity back. Persistence goes through MembroComiteDados and PessoaNegocios, with a member's
 * person record saved before the member row. ImportarXml deserializes a member list, drops
 * duplicates, reconciles the two cargo descriptions and saves each member; VerificarErros reloads
 * the document's members and replays them through the setters to build Validador entries.
 */
#region "using(s)"
using System;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Dados;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.FerramentasSQL;

#endregion "using(s)"

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Business object for the committee-member form of a document. The field setters and getters
    /// act on the single _comite instance, so a member is chosen or created first
    /// (NovoMembroComite, SelecionarMembroComite or CopiarEntidade) and the setters are called
    /// afterwards. The persistence and import methods open a MembroComiteDados in a using block for
    /// each call.
    /// </summary>
    [Serializable]
    public class MembroComiteNovoNegocios : NegociosBase, IMembroComiteNegocios
    {
        #region "Atributos privados"

        /// <summary>
        /// Armazena a assinatura
        /// </summary>
        private const string ASSINATURA = "2EAA8E6B-2396-4c33-BB52-55783CAE8CC9";
        /// <summary>
        /// Armazena o nome do arquivo XML
        /// </summary>
        private const string NOME_ARQUIVO_XML = "MembroComiteNegocios.xml";

        /// <summary>
        /// Dirty flag. Most setters raise it when the incoming value differs from the stored one,
        /// and the list and current-member Salvar overloads clear it after they write. It is
        /// exposed through HouveAlteracao.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// While true, the guarded setters (idade, profissão, tipo de comitê, tipo de auditoria,
        /// tipo de cargo and the three dates) skip the comparison that raises _houveAlteracao. The
        /// other setters ignore it and still flag differences.
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Members of _documento, read at construction; which query fills it depends on the
        /// constructor used. SelecionarMembroComite indexes into it.
        /// </summary>
        private List<MembroComite> _listaMembrosComite;
        /// <summary>
        /// The member that every Atribuir and Retornar method works on. It can be a fresh entity,
        /// an element of _listaMembrosComite shared by reference, or the element being saved during
        /// ImportarXml.
        /// </summary>
        private MembroComite _comite;
        
        /// <summary>
        /// Document given to the constructors. NovoMembroComite copies it into the new member, and
        /// the domain lookups, exports and pendência refreshes read its NumeroSequencialDocumento.
        /// The parameterless constructor leaves it null.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Label tags used as TagCampo on Validador entries. VerificarErros rebuilds them from the
        /// document's group code on each run, and SetTags can replace the object.
        /// </summary>
        private TagsControlesMembroComite _tagsControles;

        #endregion
        
        #region constructors        
        
        /// <summary>
        /// Construtor a partir do documento
        /// </summary>
        /// <param name="documento"></param>
        public MembroComiteNovoNegocios(Documento documento)
        {
            _tagsControles = new TagsControlesMembroComite();
            _documento = documento;
            // NovoMembroComite reads _documento, so it must run after the assignment above. It
            // leaves _comite as an empty natural-person member.
            NovoMembroComite();
            // Documents above version 2 use the overload that also takes the version; version 2 or
            // lower uses the single-argument Listar. Both results are cast to List<MembroComite>,
            // so the data layer must hand back that concrete type or the cast throws
            // InvalidCastException.
            if (documento.NumeroVersaoGrupoQuadroCampo > 2)
            {
                ListaMembrosComite = (List<MembroComite>) Listar(documento.NumeroSequencialDocumento, documento.NumeroVersaoGrupoQuadroCampo);
            }
            else
            {
                ListaMembrosComite = (List<MembroComite>)Listar(documento.NumeroSequencialDocumento);
            }
            
        }

        /// <summary>
        /// antigo selects the data source: false loads through Listar with the document version,
        /// and true loads through ListarAntigo.
        /// </summary>
        public MembroComiteNovoNegocios(Documento documento, bool antigo)
        {
            _tagsControles = new TagsControlesMembroComite();
            _documento = documento;
            NovoMembroComite();
            if (!antigo)
            {
                ListaMembrosComite = (List<MembroComite>)Listar(documento.NumeroSequencialDocumento, documento.NumeroVersaoGrupoQuadroCampo);
            }
            else
            {
                ListaMembrosComite = (List<MembroComite>) ListarAntigo(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// There are three routes. antigo false uses Listar without a version. antigo true with
        /// onlyEnet true passes the flag on to ListarAntigo. antigo true with onlyEnet false uses
        /// the plain ListarAntigo. onlyEnet has no effect when antigo is false.
        /// </summary>
        public MembroComiteNovoNegocios(Documento documento, bool antigo, bool onlyEnet)
        {
            _tagsControles = new TagsControlesMembroComite();
            _documento = documento;
            NovoMembroComite();
            if (!antigo)
                ListaMembrosComite = (List<MembroComite>)Listar(documento.NumeroSequencialDocumento);
            else 
                if(onlyEnet)
                    ListaMembrosComite = (List<MembroComite>)ListarAntigo(documento.NumeroSequencialDocumento, onlyEnet);
                else
                    ListaMembrosComite = (List<MembroComite>)ListarAntigo(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Leaves _comite, _documento and _tagsControles null. Setters, getters and VerificarErros
        /// then raise NullReferenceException until a member is supplied, for example through
        /// CopiarEntidade, and methods that read _documento keep failing.
        /// </summary>
        public MembroComiteNovoNegocios()
        {

        }

        /// <summary>
        /// Cria um novo comite
        /// </summary>
        public void NovoMembroComite()
        {
            _comite = new MembroComite();
            _comite.Documento = _documento;
            // Accessing PessoaMembro directly relies on the MembroComite constructor creating the
            // person. New members start as TipoPessoa.Fisica.
            _comite.PessoaMembro.TipoPessoa = TipoPessoa.Fisica;
            // An empty condenação list lets AtribuirCondenacao search and add without a null
            // check.
            _comite.lstCondenacao = new List<Condenacao>();
        }
        
        public void SelecionarMembroComite(int index)
        {
            // _comite becomes the list element itself, not a copy, so later setters change the
            // entry inside ListaMembrosComite. An index outside 0..Count-1 throws
            // ArgumentOutOfRangeException, and a null list throws NullReferenceException.
            _comite = ListaMembrosComite[index];
        }

        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            set
            {
                _houveAlteracao = value;
            }
        }
        /// <summary>
        /// While true, the guarded setters do not raise _houveAlteracao. This class never changes
        /// the value itself; only the property setter does.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _carregamentoInicial;
            }
            set
            {
                _carregamentoInicial = value;
            }
        }
        

        #endregion

        #region "Metodo(s) Públicos & Sobreescrito(s)"
        /// <summary>
        /// Atribui o documento
        /// </summary>
        /// <param name="doc"></param>
        public void AtribuirDocumento(Documento doc)
        {
            // A null document is ignored and the member keeps its current one. _documento is not
            // changed here.
            if(doc != null) _comite.Documento = doc;
        }
        /// <summary>
        /// The constructors replace this list wholesale. The setter stores the reference it is
        /// given, so later changes made through that reference show up here.
        /// </summary>
        public List<MembroComite> ListaMembrosComite
        {
            get { return _listaMembrosComite; }
            set { _listaMembrosComite = value; }
        }

        /// <summary>
        /// Atribui a pessoa ao membro do comite
        /// </summary>
        public void AtribuirPessoaMembro(Pessoa pessoa)
        {
            // Replaces the whole person reference, so a name or CPF set earlier through
            // AtribuirNome or AtribuirCpf is gone unless the new Pessoa carries it.
            _comite.PessoaMembro = pessoa;
        }

        /// <summary>
        /// Atribui o nome do membro do comite
        /// </summary>
        public void AtribuirNome(string nome)
        {
            // Trim on a null argument throws NullReferenceException; the same holds for every
            // setter here that trims its string first.
            nome = nome.Trim();
            // A temporary natural-person PessoaNegocios checks and normalises the name. Any
            // exception it throws propagates before _comite changes, and this setter never touches
            // _houveAlteracao.
            using (PessoaNegocios pessoa = new PessoaNegocios(TipoPessoa.Fisica))
            {
                pessoa.AtribuirNomePessoa(nome);
                _comite.PessoaMembro.NomePessoa = pessoa.RetornarNomePessoa();
            }
        }

        /// <summary>
        /// Atribui o CPF do membro
        /// </summary>
        public void AtribuirCpf(string cpf)
        {
            cpf = cpf.Trim();
            using (PessoaNegocios pessoa = new PessoaNegocios(TipoPessoa.Fisica))
            {
                // The CPF goes through AtribuirCpfCnpjPermiteVazio, and the member keeps the value
                // that RetornarIdentificacaoPessoa hands back. If the call throws, the stored
                // identification is left unchanged.
                pessoa.AtribuirCpfCnpjPermiteVazio(cpf);
                _comite.PessoaMembro.IdentificacaoPessoa = pessoa.RetornarIdentificacaoPessoa();
            }
        }

        /// <summary>
        /// Atribui a idade
        /// </summary>
        public void AtribuirIdade(string idade)
        {
            // Traces: " 42 " trims to "42" and stores 42. "" sets msg, but the zero check below
            // throws first with CAMPO_OBRIGATORIO. "abc" fails TryParse, leaves 0 and throws the
            // same. "-5" parses and is kept.
            int idadeNumeric = 0;
            string msg = string.Empty;
            idade = idade.Trim();
            if (!_carregamentoInicial)
            {
                // The change test compares text. Stored 0 against input "0" is not a change, while
                // stored 42 against "042" counts as one.
                if (RetornarIdadeStr() != idade)
                {
                    _houveAlteracao = true;
                }
            }

            if (string.IsNullOrEmpty(idade))
            {
                msg = "CAMPO_OBRIGATORIO";
            }
            else
            {
                int.TryParse(idade, out idadeNumeric);
            }
            // Idade is written before the checks, so a rejected input leaves 0 in the entity
            // rather than the previous age.
            _comite.Idade = idadeNumeric;

            // Zero covers empty input, non-numeric input and a literal "0" alike, and all three
            // are reported as a required field.
            if (idadeNumeric == 0)
            {
			    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            //Verifica se ocorreu algum erro. E lançar a mensagem de erro após passar os dados pra entidade
            if (!String.IsNullOrEmpty(msg))
            {
                _comite.Idade = 0;
                throw new ValorInvalidoExcecao(msg);
            }

            _comite.Idade = idadeNumeric;

        }

        /// <summary>
        /// Atribui a profissão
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
            // Stored before the emptiness test, so an empty profissão stays in the entity even
            // though the call throws.
            _comite.DescricaoProfissao = profissao;

            if (string.IsNullOrEmpty(profissao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Atribui o código do tipo do comitê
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
            // Stored first; 0 means no selection and is rejected after storing.
            // AtribuirTipoAuditoria and AtribuirDescricaoOutroComite read this stored code, so the
            // committee type has to be set before them.
            _comite.CodTipoComite = tipoComite;

            if (tipoComite == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

        }

        /// <summary>
        /// Atribui o código do tipo de auditoria
        /// </summary>
        public void AtribuirTipoAuditoria(int codTipoAuditoria)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarTipoAuditoria() != codTipoAuditoria)
                {
                    _houveAlteracao = true;
                }
            }
            _comite.CodTipoAuditoria = codTipoAuditoria;

            // Auditoria is required only when the committee type already in _comite is 1. For any
            // other type, a 0 is stored and accepted.
            if(_comite.CodTipoComite == 1){
                if (codTipoAuditoria == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Atribui o tipo do cargo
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
            // 0 means no selection. AtribuirDescricaoOutroCargoOcupado reads this stored code to
            // decide whether its description is mandatory.
            _comite.CodTipoCargo = tipoCargo;

            if (tipoCargo == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        public void AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(string descricaoOutroCargo)
        {
			descricaoOutroCargo = descricaoOutroCargo.Trim();
            // This setter does not consult _carregamentoInicial, so it raises _houveAlteracao
            // during initial loading as well; the text setters below behave the same way.
            if (_comite.DescricaoOutroCargo != descricaoOutroCargo)
            {
                _houveAlteracao = true;
            }
            _comite.DescricaoOutroCargo = descricaoOutroCargo;

            // There is only an upper bound, so empty is valid. A 1001-character value after
            // trimming is stored and then rejected.
            if (descricaoOutroCargo.Length > 1000) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }
		
		public void AtribuirDescricaoExperienciaProfissional(string descricao)
        {
			descricao = descricao.Trim();
            if (_comite.ExperienciaProfissional != descricao)
            {
                _houveAlteracao = true;
            }
            _comite.ExperienciaProfissional = descricao;

            // Experiência is mandatory and capped at 4000 characters, and both checks run after
            // the value is stored.
            if (string.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricao.Length > 4000)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        public void AtribuirDataEleicao(string dataEleicao)
        {
            // Only slashes and whitespace count as empty, so a masked field such as "  /  /    "
            // goes to the else branch.
            if (dataEleicao.Replace("/", "").Trim() != "")
            {
                DateTime dt = new DateTime();

                try
                {
                    // Parsed with Idioma.Cultura. Any parse failure becomes DATA_INVALIDA and
                    // leaves DataEleicao untouched.
                    dt = DateTime.Parse(dataEleicao, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_comite.DataEleicao != dt)
                    {
                        _houveAlteracao = true;
                    }
                }
                

                // DateTime.MinValue is treated as not filled. The parsed date stays stored even
                // when the constitution check below throws.
                _comite.DataEleicao = dt;
                if (_comite.DataEleicao == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                // Makes a database round trip and, as a side effect, replaces _comite.Documento
                // with a freshly selected copy.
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
                // An empty election date resets DataEleicao to default(DateTime) and is always
                // rejected, so this field is mandatory.
                _comite.DataEleicao = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Rejects dates on or before the constitution date of the related cadastral form. With
        /// constitution on day D, a date on day D throws DATA_MENOR_DATA_CONSTITUICAO and day D+1
        /// passes. Nothing is checked when the document has no DocumentoRelacionado or no form is
        /// found for it.
        /// </summary>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        { 
            FormularioCadastralDados ds = new FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");
            FormularioCadastral cad = new FormularioCadastral();

            DocumentoNegocios documentoNegocios = new DocumentoNegocios(_comite.Documento.NumeroSequencialDocumento);
            // Reloads the document through DocumentoNegocios and stores it on the member,
            // overwriting whatever Documento object the member held.
            _comite.Documento = documentoNegocios.Selecionar(_comite.Documento.NumeroSequencialDocumento);
            if (_comite.Documento.DocumentoRelacionado != null)
            {
                // DocumentoRelacionado is converted to Int64 through its string form, so it must
                // print as a number or Convert throws FormatException.
                cad = ds.Selecionar(Convert.ToInt64(_comite.Documento.DocumentoRelacionado.ToString()));
                if (cad != null)
                {
                    if (dt <= cad.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the election date, an empty posse date is allowed: it resets DataPosse to
        /// default(DateTime) without throwing.
        /// </summary>
        public void AtribuirDataPosse(string dataPosse)
        {
            if (dataPosse.Replace("/", "").Trim() != "")
            {
                DateTime dt = new DateTime();

                try
                {
                    dt = DateTime.Parse(dataPosse, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_comite.DataPosse != dt)
                    {
                        _houveAlteracao = true;
                    }
                }
                _comite.DataPosse = dt;
                // Compared with the DataEleicao already in _comite, so AtribuirDataEleicao must
                // run first for the same member. Equal dates pass, while posse one day before
                // eleição throws DATA_POSSE_MENOR_DATA_ELEICAO. While eleição is still
                // default(DateTime), any parsed posse passes this check.
                if (_comite.DataPosse < _comite.DataEleicao)
                {
                    throw new ValorInvalidoExcecao("DATA_POSSE_MENOR_DATA_ELEICAO");
                }
                // The constitution check runs only when posse is not before eleição.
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

        public void AtribuirPrazoMandato(string prazoMandato)
        {
            prazoMandato = prazoMandato.Trim();
            if (_comite.PrazoMandato != prazoMandato)
            {
                _houveAlteracao = true;
            }
            _comite.PrazoMandato = prazoMandato;
            // Prazo is mandatory and capped at 100 characters after trimming, and both checks run
            // after storing.
            if (string.IsNullOrEmpty(prazoMandato)) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (prazoMandato.Length > 100) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public void AtribuirDescricaoOutroCargoOcupado(string descricaoCargo)
        {
			descricaoCargo = descricaoCargo.Trim();
            if (_comite.DescricaoCargo != descricaoCargo)
            {
                _houveAlteracao = true;
            }
            _comite.DescricaoCargo = descricaoCargo;
            // The description is required only for the Outros cargo code. That case throws
            // TamanhoInvalidoExcecao carrying CAMPO_NAO_PREENCHIDO, and the 100-character cap
            // below applies to every cargo code.
            if (_comite.CodTipoCargo == (Int32)TipoCargoComiteMembro.Outros)
            {
                if (string.IsNullOrEmpty(_comite.DescricaoCargo))
                {
                    throw new TamanhoInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            if (descricaoCargo.Length > 100) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public void AtribuirDescricaoOutroComite(string descricaoOutroComite)
        {
			descricaoOutroComite = descricaoOutroComite.Trim();
            if (_comite.DescricaoOutroComite != descricaoOutroComite)
            {
                _houveAlteracao = true;
            }

            _comite.DescricaoOutroComite = descricaoOutroComite;

            // Both rules apply only when the committee type is Outros; for any other type, text of
            // any length is stored and accepted.
            if (_comite.CodTipoComite == (Int32)TipComite.Outros)
            {
                if (string.IsNullOrEmpty(_comite.DescricaoOutroComite))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }

                if (descricaoOutroComite.Length > 100)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
        }

        public void AtribuirDataNascimento(string dataNascimento)
        {
            // The birth date is optional: blank input resets it to default(DateTime) without
            // error.
            if (dataNascimento.Replace("/", "").Trim() != "")
            {
                DateTime dt = new DateTime();

                try
                {
                    dt = DateTime.Parse(dataNascimento, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                // Future dates are rejected before anything is stored, using a literal message
                // rather than a resource key. A date equal to today passes.
                if (dt > DateTime.Today) throw new ValorInvalidoExcecao("Data de nascimento superior a data atual.");
                if (!_carregamentoInicial)
                {
                    if (_comite.DataNascimento != dt)
                    {
                        _houveAlteracao = true;
                    }
                }
                // Unlike the other date setters, invalid dates here throw before DataNascimento is
                // stored, so the previous value stays.
                if (dt == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                _comite.DataNascimento = dt;
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_comite.DataNascimento != new DateTime())
                    {
                        _houveAlteracao = true;
                    }
                }
                _comite.DataNascimento = new DateTime();
            }
        }

        public void AtribuirNumeroMandatos(string numeroMandatos)
        {
            numeroMandatos = numeroMandatos.Trim();
            // Empty input is rejected before the change test and before storing, so the previous
            // count remains.
            if(string.IsNullOrEmpty(numeroMandatos)) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            // The comparison is textual: stored 3 against "03" counts as a change.
            if (_comite.QteMandatosConsecutivos.ToString() != numeroMandatos)
                _houveAlteracao = true;
            
           // Int32.Parse uses the current culture. Non-numeric text throws FormatException and
           // values beyond Int32 throw OverflowException, so the length check below is reached
           // only by text that parses.
           _comite.QteMandatosConsecutivos = Int32.Parse(numeroMandatos);           
            if (numeroMandatos.Length > 100) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        public void AtribuirPercentualPartReunioes(string PercParticipacaoReunioes)
        {
            PercParticipacaoReunioes = PercParticipacaoReunioes.Trim();
            // Textual comparison against the decimal's ToString: stored 75 against input "075"
            // counts as a change even though it parses to the same value.
            if (_comite.PercParticipacaoReunioes.ToString() != PercParticipacaoReunioes)
            {
                _houveAlteracao = true;
            }

            // Parsing uses Idioma.Cultura, like the date setters; an empty value is reported as
            // not filled before parsing.
            if (string.IsNullOrEmpty(PercParticipacaoReunioes))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
            // decimal.Parse throws FormatException on text Idioma.Cultura cannot read. No range
            // check follows, so 150 or -1 are stored as given.
            _comite.PercParticipacaoReunioes = decimal.Parse(PercParticipacaoReunioes, Idioma.Cultura);

            if (string.IsNullOrEmpty(_comite.PercParticipacaoReunioes.ToString()))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Keeps one entry per TipoCondenacao by removing an existing entry of the same type and
        /// appending the new one at the end. Example: a list of [type 1, type 2] called with type 1
        /// becomes [type 2, new type 1].
        /// </summary>
        public void AtribuirCondenacao(string descricao, int opcCondenacao, string descTipoCondenacao)
        {
            Condenacao condenacao = new Condenacao();
            condenacao.TipoCondenacao = opcCondenacao;
            condenacao.DescTipoCondenacao = descTipoCondenacao;

            descricao = descricao.Trim();

            condenacao.DescricaoCondenacao = descricao;
            // Only the first match is removed, so if the list already held two entries of this
            // type, one of them remains.
            if (_comite.lstCondenacao.Where(p => p.TipoCondenacao == opcCondenacao).Count() > 0)
            {
                var tipoCondenacaoIndex = _comite.lstCondenacao.Where(p => p.TipoCondenacao == opcCondenacao).First();
                _comite.lstCondenacao.Remove(tipoCondenacaoIndex);
            }
             
            _comite.lstCondenacao.Add(condenacao);          

            // The length check runs after the entry is added, so an over-long description stays in
            // the list when TamanhoInvalidoExcecao is thrown.
            if (descricao.Trim().Length > 1000) throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

        }
        
        public void AtribuirListaCondenacao(List<Condenacao> _lstCondenacoes, bool _exibeException)
        {
            string msg = string.Empty;
            // The caller's list reference becomes the member's list, so later changes made through
            // either are shared.
            _comite.lstCondenacao = _lstCondenacoes;

            // An empty list throws even when _exibeException is false, and a null list throws
            // NullReferenceException on Count.
            if (_comite.lstCondenacao.Count == 0)
            {
                throw new ValorInvalidoExcecao("Necessário informar pelo menos uma Condenação.");
            }

            msg = string.Empty;
            // Entries whose DescTipoCondenacao is exactly "N/A" need no description; for the
            // others a blank description sets the message. The loop does not stop, so one message
            // covers any number of such entries.
            foreach (Condenacao c in _comite.lstCondenacao)
            {
                if (c.DescTipoCondenacao != "N/A")
                    if (c.DescricaoCondenacao.Trim() == string.Empty)
                        msg = "É necessário informar a Descrição da Condenação.";
            }
            // With _exibeException false, a missing description is accepted silently and the list
            // stays assigned.
            if (msg != string.Empty & _exibeException) throw new ValorInvalidoExcecao(msg);

        }

        /// <summary>
        /// Retorna a pessoa do membro
        /// </summary>
        /// <returns></returns>
        public Pessoa RetornarPessoaMembro()
        {
            return _comite.PessoaMembro;
        }

        /// <summary>
        /// Retorna a idade
        /// </summary>
        /// <returns></returns>
        public int RetornarIdade()
        {
            return _comite.Idade;
        }

        /// <summary>
        /// Retorna a descrição da profissão
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoProfissao()
        {
            return _comite.DescricaoProfissao;
        }

        /// <summary>
        /// Retorna o tipo do comitê
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoComite()
        {
            return _comite.CodTipoComite;
        }

        /// <summary>
        /// Retorna o tipo do cargo
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoCargo()
        {
            return _comite.CodTipoCargo;
        }

        /// <summary>
        /// Retorna o tipo da auditoria
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoAuditoria()
        {
            return _comite.CodTipoAuditoria;
        }

        public List<Condenacao> RetornarCondenacao()
        {
            return _comite.lstCondenacao;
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
		/// Returns empty for an unset date; otherwise it uses the "u" universal sortable pattern,
		/// the same one VerificarErros uses before replaying AtribuirDataEleicao.
		/// </summary>
		public string RetornarDataEleicao()
        {
            if (_comite.DataEleicao == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return _comite.DataEleicao.ToString("u");
        }

        public string RetornarCpf()
        {
            return _comite.PessoaMembro.IdentificacaoPessoa;
        }

        /// <summary>
        /// Same rule as RetornarDataEleicao: empty when unset, otherwise the "u" pattern.
        /// </summary>
        public string RetornarDataPosse()
        {
            if (_comite.DataPosse == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return _comite.DataPosse.ToString("u");
        }

        /// <summary>
        /// Raw values, default(DateTime) when unset, for callers that compare dates rather than
        /// display them.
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
        /// Text form used by AtribuirIdade's change test; an unset age prints as "0", not empty.
        /// </summary>
        public string RetornarIdadeStr()
        {
            return _comite.Idade.ToString();
        }

        /// <summary>
        /// Empty when unset. Otherwise day/month/year, where "/" in a custom format is replaced by
        /// the current culture's date separator.
        /// </summary>
        public string RetornarDataNascimento()
        {
            if (_comite.DataNascimento == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return _comite.DataNascimento.ToString("dd/MM/yyyy");
        }

        public DateTime RetornarDataNascimentoDt()
        {
            return _comite.DataNascimento;
        }

        public int RetornarNumeroMandatos()
        {
            return _comite.QteMandatosConsecutivos;
        }


        public decimal RetornarPercentualPartReunioes()
        {
            return _comite.PercParticipacaoReunioes;
        }

        /// <summary>
        /// Returns the live entity, so changes made by the caller apply to _comite directly.
        /// </summary>
        public MembroComite RetornarComite()
        {
            return _comite;
        }

        public void SetTags(TagsControlesMembroComite tagsControles)
        {
            _tagsControles = tagsControles;
        }

        /// <summary>
        /// Looks up one option of a domain: it reads the domain version current for _documento,
        /// then selects the option in the configured language. Code 0 returns an empty
        /// DetalheDominio, but only after the version lookup has already run.
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, Int32 codigoOpcaoDominio)
        {
            DominioNegocios dominiosNegocios = new DominioNegocios();
            Int16 versaoDominioAtual = Convert.ToInt16(dominiosNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (Int32)tipoDominio).NumeroVersaoDominio.ToString());
            if (codigoOpcaoDominio == 0)
            {
                return new DetalheDominio();
            }
            else
            {
                DetalheDominio detalheDominio = dominiosNegocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominioAtual.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
                return detalheDominio;
            }
        }

        /// <summary>
        /// Drop-down lists: each asks the private ListarDominios for one domain type, with
        /// Referencia255 as the recursive type and recursive version and option 0.
        /// </summary>
        public IList<DetalheDominio> ListarTipoComite()
        {
            return ListarDominios(0, TipoDominio.Referencia67, TipoDominio.Referencia255, 0);
        }

        public IList<DetalheDominio> ListarCargoOcupado()
        {
            return ListarDominios(0, TipoDominio.Referencia68, TipoDominio.Referencia255, 0);
        }

        public IList<DetalheDominio> ListarCondenacao()
        {
            return ListarDominios(0, TipoDominio.Referencia112, TipoDominio.Referencia255, 0);
        }

        /// <summary>
        /// Uses the overload that resolves the domain version with document number 0 instead of
        /// _documento, so it does not need a loaded document.
        /// </summary>
        public IList<DetalheDominio> ListarCondenacao(bool Cadastral)
        {
            return ListarDominios(0, TipoDominio.Referencia112, TipoDominio.Referencia255, 0, Cadastral);
        }

        /// <summary>
        /// Appends a blank option with code 0 at the end, which AtribuirTipoAuditoria accepts
        /// unless the committee type is 1. This relies on ListarDominios returning a list that
        /// accepts Add.
        /// </summary>
        public IList<DetalheDominio> ListarTipoAuditoria()
        {
            IList<DetalheDominio> detalheDominios = ListarDominios(0, TipoDominio.Referencia113, TipoDominio.Referencia255, 0);

            DetalheDominio sd = new DetalheDominio();
            sd.Dominio.CodigoOpcao = 0;
            sd.DescricaoOpcaoDominio = string.Empty;
            detalheDominios.Add(sd);

            return detalheDominios;
        }
        
        /// <summary>
        /// Rebuilds _comite from comite's fields through the MembroComite constructor, so the
        /// member is a new object while Documento and PessoaMembro are passed as references.
        /// CodTipoAuditoria and lstCondenacao are not among the constructor arguments.
        /// </summary>
        public void CopiarEntidade(MembroComite comite)
        {
            _comite = new MembroComite(comite.Numero, comite.Documento, comite.PessoaMembro, comite.Idade, comite.DescricaoProfissao, comite.CodTipoComite, comite.DescricaoOutroComite,
                                        comite.CodTipoCargo, comite.DescricaoCargo, comite.DataEleicao, comite.DataPosse, comite.PrazoMandato, comite.DescricaoOutroCargo, comite.ExperienciaProfissional, comite.DataNascimento, comite.QteMandatosConsecutivos, comite.PercParticipacaoReunioes);
        }

        /// <summary>
        /// Saves the person first, then the member row. NumeroPessoa is set to 0 before
        /// SalvarPessoa, and the number it returns is written back so the member row is stored with
        /// it. The member is always written through membroComiteDados.Salvar, with no lookup of an
        /// existing row.
        /// </summary>
        public void Salvar(MembroComite comite)
        {
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    using (PessoaNegocios pessoa = new PessoaNegocios())
                    {
                        comite.PessoaMembro.NumeroPessoa = 0;
                        comite.PessoaMembro.NumeroPessoa = pessoa.SalvarPessoa(comite.PessoaMembro);                        
                    }

                    membroComiteDados.Salvar(comite, (int)TipoDocumento.MembroComite);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Upsert of the current member: a lookup by _comite.Numero decides between insert and
        /// update, and the stored copy is passed to Atualizar as the previous state. The person
        /// record is not saved here. Afterwards the dirty flag clears and the pendência is
        /// refreshed through _documento, which therefore must have been set by a constructor.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    MembroComite membroComite = membroComiteDados.Selecionar(_comite.Numero);
                    if (membroComite == null)
                    {
                        membroComiteDados.Salvar(_comite, (int)TipoDocumento.MembroComite);
                    }
                    else
                    {
                        membroComiteDados.Atualizar(_comite, membroComite, (int)TipoDocumento.MembroComite);
                    }
                    _houveAlteracao = false;
                }

                 // Runs after the data object has been disposed. An exception during the save
                 // skips it and leaves _houveAlteracao set.
                 AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            PessoaNegocios pessoaNegocios = new PessoaNegocios();
            return pessoaNegocios.Pessoas(tipoPessoa);
        }
        
        /// <summary>
        /// Synchronises the stored members of numeroDocumento with lstComite. Rows whose Numero is
        /// absent from the list are deleted first, then each entry is saved. Numero 0 means new and
        /// is inserted; any other Numero is updated only if a stored row with that number still
        /// exists, and otherwise the entry is skipped without error.
        /// </summary>
        public void Salvar(List<MembroComite> lstComite, long numeroDocumento)
        {
            MembroComite membroComiteAnterior = null;
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    ExcluiNaoExistentes(lstComite, numeroDocumento);
                    foreach (MembroComite comite in lstComite)
                    {
                        // Copies member data that also lives on the person (experiência,
                        // condenações, profissão and nascimento) onto PessoaMembro so the person
                        // save receives it.
                        comite.PessoaMembro.ExperienciaProfissional = comite.ExperienciaProfissional;
                        comite.PessoaMembro.ListaCondenacao = comite.lstCondenacao;
                        comite.PessoaMembro.Profissao = comite.DescricaoProfissao;
                        comite.PessoaMembro.DataNascimento = comite.DataNascimento;
                        using (PessoaNegocios pessoa = new PessoaNegocios(TipoPessoa.Fisica))
                        {
                            // The number returned by the person save is stored on PessoaMembro
                            // before the member row is written, so the row refers to that person.
                            comite.PessoaMembro.NumeroPessoa = pessoa.Salvar(comite.PessoaMembro);
                        }
                        if (comite.Numero == 0)
                        {
                            membroComiteDados.Salvar(comite, (int)TipoDocumento.MembroComite);
                        }
                        else
                        {
                            membroComiteAnterior = membroComiteDados.Selecionar(comite.Numero);
                            if (membroComiteAnterior != null)
                            {
                                membroComiteDados.Atualizar(comite, membroComiteAnterior, (int)TipoDocumento.MembroComite);
                            }
                            // Cleared so the next iteration starts without the previous member's
                            // stored state.
                            membroComiteAnterior = null;
                        }

                    }
                    
                    // Reached only when every entry has been saved; an exception leaves the flag
                    // as it was.
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Atualizar(MembroComite comite, MembroComite comiteAnterior)
        {
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    membroComiteDados.Atualizar(comite, comiteAnterior, (int)TipoDocumento.MembroComite);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the option's description for a domain code. Code 0 yields whatever description
        /// an empty DetalheDominio carries, without a lookup, and a null selection yields an empty
        /// string.
        /// </summary>
        public string SelecionarDescricao(int codigo, TipoDominio tipoDominio)
        {
            string retorno = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(tipoDominio, codigo);
            if (detalheDominio != null)
            {
                retorno = detalheDominio.DescricaoOpcaoDominio;
            }
            return retorno;
        }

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
        /// Reads the experiência text for a document and member from the database, independently of
        /// _comite. VerificarErros uses it to refresh each member before validating.
        /// </summary>
        public string RetornarExperienciaProfissional(long _numSeqDocumento, int _numIdtMembCmte)
        {
            try
            {
                using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
                {
                    return membroComiteDados.SelecionarDadosCurriculo(_numSeqDocumento, _numIdtMembCmte);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<MembroComite> Listar(long numero, int NumeroVersaoGrupoQuadroCampo)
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
        /// Copies every member of the old document to the new one. Each loaded entity has its
        /// document number switched to the new document and is saved through the overload that also
        /// receives the old number. The old rows are not removed here.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
            {
                List<MembroComite> lstMembroComite = new List<MembroComite>();
                lstMembroComite.AddRange(membroComiteDados.Listar(numeroSequencialDocumentoAntigo));

                foreach (MembroComite membroComite in lstMembroComite)
                {
                    membroComite.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    membroComiteDados.Salvar(membroComite, (int)TipoDocumento.MembroComite, numeroSequencialDocumentoAntigo);
                }
            }
        }

        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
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
        #endregion "Metodo(s) Públicos & Sobreescrito(s)"

        #region "Metodo(s) Serialzação/Deserialzação"

        /// <summary>
        /// Writes the document's current members to NOME_ARQUIVO_XML inside the given folder,
        /// joined with a backslash. An empty list is still written; only a null result is skipped.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            List<MembroComite> membroComiteImportar = (List<MembroComite>)Listar(_documento.NumeroSequencialDocumento, _documento.NumeroVersaoGrupoQuadroCampo);
            if (membroComiteImportar != null)//evita de serializar o nada
            {
                Serializador.SerializarXml<List<MembroComite>>(membroComiteImportar, caminhoArquivo);
            }
        }

        /// <summary>
        /// Same as ExportarXml but reads through ListarAntigo; the overload below passes onlyEnet
        /// on to it.
        /// </summary>
        public void ExportarXmlAntigo(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            List<MembroComite> membroComiteImportar = (List<MembroComite>)ListarAntigo(_documento.NumeroSequencialDocumento);
            if (membroComiteImportar != null)//evita de serializar o nada
            {
                Serializador.SerializarXml<List<MembroComite>>(membroComiteImportar, caminhoArquivo);
            }
        }

        public void ExportarXmlAntigo(string caminhoArquivo, bool onlyEnet)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            List<MembroComite> membroComiteImportar = (List<MembroComite>)ListarAntigo(_documento.NumeroSequencialDocumento, onlyEnet);
            if (membroComiteImportar != null)//evita de serializar o nada
            {
                Serializador.SerializarXml<List<MembroComite>>(membroComiteImportar, caminhoArquivo);
            }
        }

        /// <summary>
        /// Loads a member list from XML and saves it into the document whose number is
        /// parametros[0]. parametros[1], when present, is the target version; 0 or absent means the
        /// version is taken from the exported document XML next to the file, or else from
        /// _comite.Documento. Returns null whenever it does not throw.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
                // Path of the exported document XML, built from the same prefix and the name from
                // DocumentoNegocios.RetornarNomeXml. It is read only when the version has to be
                // discovered.
                string xml = caminhoArquivo + @"" + new DocumentoNegocios().RetornarNomeXml();

                // A path that already contains ".xml" is used as is; otherwise the member file
                // name is appended.
                if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + @"" + NOME_ARQUIVO_XML;

                // parametros[0] is parsed as Int32 through its string form, so a document number
                // above Int32.MaxValue throws OverflowException and an empty array throws
                // IndexOutOfRangeException.
                int i = int.Parse(parametros[0].ToString(), Idioma.Cultura);
                int versao = parametros.Count() > 1 ? int.Parse(parametros[1].ToString(), Idioma.Cultura) : 0;

                List<MembroComite> lstListaMembroComite = null;
                Int32 contador = 0;
                try
                {
                    // Deserialisation errors propagate unchanged through the rethrowing catch
                    // below.
                    lstListaMembroComite = Serializador.DeserializarXml<List<MembroComite>>(caminhoArquivo);

                    // Version 0 means discovery: the exported Documento's version is used when its
                    // XML exists, and otherwise the version of the current member's document.
                    if (versao == 0)
                    {
                        if (System.IO.File.Exists(xml))
                        {
                            Documento documentoOrigem = Serializador.DeserializarXml<Documento>(xml);
                            versao = documentoOrigem.NumeroVersaoGrupoQuadroCampo;
                        }
                        else
                        {
                            versao = _comite.Documento.NumeroVersaoGrupoQuadroCampo;
                        }
                    }
						
		                // Removes duplicates pairwise. On a match, entry z is removed and x is set
		                // to -1, so after the break the outer x++ restarts the scan at 0 on the
		                // shorter list. Example: [A, B, A2] with A2 equal to A: at x=0, z=2
		                // matches and A2 is removed, and the rescan finds no pair, leaving [A, B].
		                // The earliest copy of each group survives.
		                if (lstListaMembroComite != null)
                    {
                        for(int x = 0; x <lstListaMembroComite.Count ; x++)
                        {
                            for (int z = 0; z < lstListaMembroComite.Count; z++)
                            {
                                if(x != z)
                                {
                                    // Versions below 3 compare fifteen fields. The person is
                                    // compared by NomePessoa only, and tipo de auditoria and the
                                    // condenação lists are compared only from version 3 on.
                                    if(versao < 3)
                                    {
                                        if (lstListaMembroComite[x].CodTipoCargo == lstListaMembroComite[z].CodTipoCargo
                                        && lstListaMembroComite[x].CodTipoComite == lstListaMembroComite[z].CodTipoComite
                                        && lstListaMembroComite[x].DataEleicao == lstListaMembroComite[z].DataEleicao
                                        && lstListaMembroComite[x].DataPosse == lstListaMembroComite[z].DataPosse
                                        && lstListaMembroComite[x].DescricaoCargo == lstListaMembroComite[z].DescricaoCargo
                                        && lstListaMembroComite[x].DescricaoOutroCargo == lstListaMembroComite[z].DescricaoOutroCargo
                                        && lstListaMembroComite[x].ExperienciaProfissional == lstListaMembroComite[z].ExperienciaProfissional
                                        && lstListaMembroComite[x].DescricaoOutroComite == lstListaMembroComite[z].DescricaoOutroComite
                                        && lstListaMembroComite[x].DescricaoProfissao == lstListaMembroComite[z].DescricaoProfissao
                                        && lstListaMembroComite[x].Idade == lstListaMembroComite[z].Idade
                                        && lstListaMembroComite[x].PessoaMembro.NomePessoa == lstListaMembroComite[z].PessoaMembro.NomePessoa
                                        && lstListaMembroComite[x].PrazoMandato == lstListaMembroComite[z].PrazoMandato
                                        && lstListaMembroComite[x].DataNascimento == lstListaMembroComite[z].DataNascimento
                                        && lstListaMembroComite[x].QteMandatosConsecutivos == lstListaMembroComite[z].QteMandatosConsecutivos
                                        && lstListaMembroComite[x].PercParticipacaoReunioes == lstListaMembroComite[z].PercParticipacaoReunioes)
                                        {
                                            // Removing at z and then restarting keeps the indexes
                                            // valid; each removal costs a fresh scan from the
                                            // start.
                                            lstListaMembroComite.RemoveAt(z);
                                            x = -1;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // lstCondenacao is compared item by item, so two
                                        // deserialized members whose condenação lists hold equal
                                        // items count as equal here.
                                        if (lstListaMembroComite[x].CodTipoCargo == lstListaMembroComite[z].CodTipoCargo
                                        && lstListaMembroComite[x].CodTipoComite == lstListaMembroComite[z].CodTipoComite
                                        && lstListaMembroComite[x].DataEleicao == lstListaMembroComite[z].DataEleicao
                                        && lstListaMembroComite[x].DataPosse == lstListaMembroComite[z].DataPosse
                                        && lstListaMembroComite[x].DescricaoCargo == lstListaMembroComite[z].DescricaoCargo
                                        && lstListaMembroComite[x].DescricaoOutroCargo == lstListaMembroComite[z].DescricaoOutroCargo
                                        && lstListaMembroComite[x].ExperienciaProfissional == lstListaMembroComite[z].ExperienciaProfissional
                                        && lstListaMembroComite[x].DescricaoOutroComite == lstListaMembroComite[z].DescricaoOutroComite
                                        && lstListaMembroComite[x].DescricaoProfissao == lstListaMembroComite[z].DescricaoProfissao
                                        && lstListaMembroComite[x].Idade == lstListaMembroComite[z].Idade
                                        && lstListaMembroComite[x].PessoaMembro.NomePessoa == lstListaMembroComite[z].PessoaMembro.NomePessoa
                                        && lstListaMembroComite[x].PrazoMandato == lstListaMembroComite[z].PrazoMandato
                                        && lstListaMembroComite[x].DataNascimento == lstListaMembroComite[z].DataNascimento
                                        && lstListaMembroComite[x].QteMandatosConsecutivos == lstListaMembroComite[z].QteMandatosConsecutivos
                                        && lstListaMembroComite[x].PercParticipacaoReunioes == lstListaMembroComite[z].PercParticipacaoReunioes 
                                        && lstListaMembroComite[x].CodTipoAuditoria == lstListaMembroComite[z].CodTipoAuditoria
                                        && CondenacoesIguais(lstListaMembroComite[x].lstCondenacao, lstListaMembroComite[z].lstCondenacao))
                                        {
                                            lstListaMembroComite.RemoveAt(z);
                                            x = -1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }


                        // Second pass: prepares and saves each surviving member in list order.
                        for (int count = 0; count < lstListaMembroComite.Count; count++)
                        {
                            // _comite ends up as the list element itself, replacing the fresh
                            // entity just created. Edits through lstListaMembroComite[count] below
                            // therefore also change _comite.
                            _comite = new MembroComite();
                            _comite.lstCondenacao = new List<Condenacao>();
                            _comite = lstListaMembroComite[count];
                            // Each imported member is moved to the target document number and
                            // version before saving.
                            _comite.Documento.NumeroSequencialDocumento = Convert.ToInt64(i); ;
                            _comite.Documento.NumeroVersaoGrupoQuadroCampo = versao; 

                            string outroCargo = lstListaMembroComite[count].DescricaoOutroCargo;
                            string descCargo = lstListaMembroComite[count].DescricaoCargo;

                            // Reconciles the two cargo texts. Cargo code 9 keeps a text in
                            // DescricaoCargo; any other code moves text into DescricaoOutroCargo
                            // and clears DescricaoCargo.
                            if (!string.IsNullOrEmpty(lstListaMembroComite[count].DescricaoCargo) && !string.IsNullOrEmpty(lstListaMembroComite[count].DescricaoOutroCargo))
                            {
                                // Both texts filled and cargo not 9: DescricaoOutroCargo gets
                                // outroCargo, unless only descCargo exceeds 100 trimmed
                                // characters, in which case descCargo takes its place. Example: an
                                // outroCargo of 20 characters and a descCargo of 150 give
                                // DescricaoOutroCargo = descCargo and DescricaoCargo = "".
                                if (lstListaMembroComite[count].CodTipoCargo != 9)
                                {
                                    if (outroCargo.Trim().Length > 100)
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = outroCargo;
                                        lstListaMembroComite[count].DescricaoCargo = "";
                                    }
                                    else if (descCargo.Trim().Length > 100)
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = descCargo;
                                        lstListaMembroComite[count].DescricaoCargo = "";
                                    }
                                    else
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = outroCargo;
                                        lstListaMembroComite[count].DescricaoCargo = "";
                                    }
                                }
                                else
                                {
                                    // Cargo 9 with both filled: a text over 100 characters goes to
                                    // DescricaoOutroCargo and the other, trimmed, to
                                    // DescricaoCargo. When neither exceeds 100, both stay in
                                    // place, with DescricaoCargo trimmed.
                                    if (outroCargo.Trim().Length > 100)
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = outroCargo;
                                        lstListaMembroComite[count].DescricaoCargo = descCargo.Trim();
                                    }
                                    else if (descCargo.Trim().Length > 100)
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = descCargo;
                                        lstListaMembroComite[count].DescricaoCargo = outroCargo.Trim();
                                    }
                                    else
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = outroCargo;
                                        lstListaMembroComite[count].DescricaoCargo = descCargo.Trim();
                                    }
                                }                                
                            }
                            else
                            {
                                // At most one text filled and cargo not 9: the filled one lands in
                                // DescricaoOutroCargo, preferring outroCargo. With both empty,
                                // DescricaoOutroCargo receives descCargo as it is.
                                if (lstListaMembroComite[count].CodTipoCargo != 9)
                                {
                                    if (!string.IsNullOrEmpty(outroCargo))
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = outroCargo;
                                        lstListaMembroComite[count].DescricaoCargo = "";
                                    }
                                    else
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = descCargo;
                                        lstListaMembroComite[count].DescricaoCargo = "";
                                    }
                                }
                                else
                                {
                                    // Cargo 9 with at most one text: that text goes to
                                    // DescricaoCargo and DescricaoOutroCargo is cleared.
                                    // outroCargo is cut to its first 100 trimmed characters, so
                                    // 130 characters keep 100, while descCargo is only trimmed.
                                    if (!string.IsNullOrEmpty(outroCargo))
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = "";
                                        lstListaMembroComite[count].DescricaoCargo = outroCargo.Trim().Length > 100 ? outroCargo.Trim().Substring(0, 100) : outroCargo.Trim();
                                    }
                                    else
                                    {
                                        lstListaMembroComite[count].DescricaoOutroCargo = "";
                                        lstListaMembroComite[count].DescricaoCargo = descCargo.Trim();
                                    }
                                }                                
                            }

                            // Goes through Salvar(MembroComite), which saves the person and then
                            // inserts the member row.
                            Salvar(_comite);
                            contador++;
                        }
                    }
                    else
                    {
                        // A null deserialisation result is reported as OBJETO_DESERIALIZADO_VAZIO;
                        // an empty list passes and saves nothing.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return null;
        }

        #endregion "Metodo(s) Serialzação/Deserialzação"

        /// <summary>
        /// Deletes every stored member of the document before importing, using a separate data
        /// object. If the import then fails, the deleted rows are not restored here. The long
        /// number reaches ImportarXml as an object and is parsed there as Int32.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
            {
                membroComiteDados.Excluir(numeroSequencialDocto);
            }
            return this.ImportarXml(caminhoArquivo, new object[]{numeroSequencialDocto});
        }

        /// <summary>
        /// Returns null without reading the file.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            return null;
        }

        #region "Verificando erros"

        /// <summary>
        /// Validates the stored members of _comite.Documento by replaying each field through the
        /// Atribuir setters and turning every exception into a Validador entry. Those setters write
        /// into _comite, so afterwards _comite holds values from the last member processed, and
        /// _houveAlteracao may be raised when _carregamentoInicial is false.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> validadores = new List<Validador>();
            Validador validador = null;

            string grupo = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios agqcsn = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Versions below 3 read the group code for the form name FormularioMembrosNovo, and
            // later versions read it for FormularioMembrosNovo2018.
            if (_comite.Documento.NumeroVersaoGrupoQuadroCampo < 3)
            {
                grupo = agqcsn.SelecionarDadosGrupoQuadro(_comite.Documento.NumeroSequencialDocumento, _comite.Documento.CodigoTipoDocumento, "FormularioMembrosNovo");
            }
            else
            { 
                grupo = agqcsn.SelecionarDadosGrupoQuadro(_comite.Documento.NumeroSequencialDocumento, _comite.Documento.CodigoTipoDocumento, "FormularioMembrosNovo2018");
            }

            // Each field tag is the group code followed by a field number, so a group G gives G2
            // for the CPF label. The two mandate labels below take bare numbers without the group
            // prefix.
            _tagsControles.LblCpfMembro = grupo + "2";
            _tagsControles.LblDataEleicao = grupo + "14";
            _tagsControles.LblDataPosse = grupo + "15";
            _tagsControles.LblCargoFuncao = grupo + "5";
            _tagsControles.LblOutrosCargos = grupo + "13";
            _tagsControles.LblDescricaoOutrosComite = grupo + "11";
            _tagsControles.LblIdadeMembro = grupo + "3";
            _tagsControles.LblNomeMembro = grupo + "1";
            _tagsControles.LblPrazoMandato = grupo + "16";
            _tagsControles.LblProfissaoMembro = grupo + "4";
            _tagsControles.LblCargoOcupado = grupo + "12";
            _tagsControles.LblTipoComite = grupo + "10";
            _tagsControles.LblExperienciaProfissional = grupo + "17";
            _tagsControles.LblNumeroMandatosConsecutivo = "18";
            _tagsControles.LblPercentualParticipacaoReunioes = "19";
            // The auditoria and condenação labels are plain texts, set only for versions above 2,
            // which are the versions that validate those fields.
            if (_comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
            {
                _tagsControles.LblTipoAuditoria = "Tipo de Auditoria";
                _tagsControles.LblCondenacao = "Eventuais Condenações";
            }
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(grupo, _comite.Documento.NumeroSequencialDocumento);
            _tagsControles.CodigoGrupoQuadroCampo = grupo;

            List<MembroComite> lstComite = new List<MembroComite>();

            // Members are reloaded from the database rather than taken from ListaMembrosComite, so
            // the saved data is what gets validated.
            lstComite = (List<MembroComite>)Listar(_comite.Documento.NumeroSequencialDocumento, _comite.Documento.NumeroVersaoGrupoQuadroCampo);

            try
            {
                // An empty list throws inside its own try, so it becomes a single Validador for
                // the whole group, and the loop below then has nothing to check.
                if (!(lstComite.Count > 0))
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
            }
            catch (Exception igfe)
            {
                validadores.Add(new Validador(igfe.Message, grupoQuadroCampoNegocios.RetornaExcecao(grupo, TipoVerificacaoErro.ErroCampo), "MembroComite", grupo));
            }

            // Each check has its own try/catch so one failing field does not hide the others. The
            // error kind is ErroGrupo when the source field is empty or zero, and ErroCampo when
            // it holds a rejected value. Order matters: eleição runs before posse and tipo de
            // comitê before auditoria and outro comitê, because the later setters read values the
            // earlier ones stored.
            foreach (MembroComite comite in lstComite)
            {
                try
                {
                    AtribuirCpf(comite.PessoaMembro.IdentificacaoPessoa);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblCpfMembro;
                    if (string.IsNullOrEmpty(comite.PessoaMembro.NomePessoa))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }
                try
                {
                    // Replaying the "u" text re-parses it with Idioma.Cultura and also runs the
                    // constitution-date check against the database.
                    AtribuirDataEleicao(comite.DataEleicao.ToString("u"));
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblDataEleicao;
                    if (comite.DataEleicao == DateTime.MinValue)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    AtribuirDataPosse(comite.DataPosse.ToString("u"));
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblDataPosse;
                    if (comite.DataPosse == DateTime.MinValue)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    // DataNascimento is formatted with Idioma.Cultura, the culture its setter
                    // parses with, and errors here are tagged on the idade label.
                    AtribuirDataNascimento(comite.DataNascimento.ToString("d", Idioma.Cultura));
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblIdadeMembro;
                    if (comite.DataNascimento == DateTime.MinValue)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    // Name errors come from PessoaNegocios; an empty name is classed as ErroGrupo.
                    AtribuirNome(comite.PessoaMembro.NomePessoa);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblNomeMembro;
                    if(string.IsNullOrEmpty(comite.PessoaMembro.NomePessoa))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    AtribuirPrazoMandato(comite.PrazoMandato);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblPrazoMandato ;
                    if (string.IsNullOrEmpty(comite.PrazoMandato))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    AtribuirProfissao(comite.DescricaoProfissao);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblProfissaoMembro;
                    if (string.IsNullOrEmpty(comite.DescricaoProfissao))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    AtribuirTipoCargo(comite.CodTipoCargo);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblCargoOcupado;
                    if (comite.CodTipoCargo == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    AtribuirTipoComite(comite.CodTipoComite);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblTipoComite;
                    if (comite.CodTipoComite == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    // The cargo-description check depends on the CodTipoCargo that
                    // AtribuirTipoCargo stored just above.
                    AtribuirDescricaoOutroCargoOcupado(comite.DescricaoCargo);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblOutrosCargos;
                    if (string.IsNullOrEmpty(comite.DescricaoCargo))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(comite.DescricaoOutroCargo);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblCargoFuncao;
                    if (string.IsNullOrEmpty(comite.DescricaoOutroCargo))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    // Depends on the CodTipoComite stored by AtribuirTipoComite earlier in this
                    // iteration.
                    AtribuirDescricaoOutroComite(comite.DescricaoOutroComite);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblDescricaoOutrosComite;
                    if (string.IsNullOrEmpty(comite.DescricaoOutroComite))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                try
                {
                    // Experiência is refreshed from the curriculum data first. The reloaded text
                    // is kept on the loop's member and then validated.
                    comite.ExperienciaProfissional = RetornarExperienciaProfissional(comite.Documento.NumeroSequencialDocumento, comite.Numero);
                    AtribuirDescricaoExperienciaProfissional(comite.ExperienciaProfissional);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = _tagsControles.LblExperienciaProfissional;
                    if (string.IsNullOrEmpty(comite.ExperienciaProfissional))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                    }
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "MembroComite";
                    validadores.Add(validador);
                }

                // The auditoria and condenação checks run only for documents above version 2.
                if (_comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    try
                    {
                        AtribuirTipoAuditoria(comite.CodTipoAuditoria);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        validador.TagCampo = _tagsControles.LblTipoAuditoria;
                        if (comite.CodTipoAuditoria == 0)
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroGrupo);
                        }
                        else
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroCampo);
                        }
                        validador.MensagemExcecao = e.Message;
                        validador.OrigemExcecao = "MembroComite";
                        validadores.Add(validador);
                    }

                    try
                    {
                        if (comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                        {
                            // Called with _exibeException true, so missing descriptions are
                            // reported as well as an empty list.
                            AtribuirListaCondenacao(comite.lstCondenacao, true);
                        }                        
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        validador.TagCampo = _tagsControles.LblCondenacao;
                        // Condenação problems always map to TipodeExcecao.Erro, whether the list
                        // was empty or a description was missing.
                        validador.TipoExcecao = TipodeExcecao.Erro;
                        validador.MensagemExcecao = e.Message;
                        validador.OrigemExcecao = "MembroComite";
                        validadores.Add(validador);
                    }
                }
            }
            return validadores;
        }

        #endregion "Verificando erros"

        /// <summary>
        /// Lists all options of a domain in the configured language, using the version current for
        /// _documento. The cast requires the domain layer to return a List&lt;DetalheDominio&gt;.
        /// </summary>
        private List<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            DominioNegocios dominiosNegocios = new DominioNegocios();
            Int16 versaoDominioAtual = Convert.ToInt16(dominiosNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (Int32)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> detalheDominios = dominiosNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return (List<DetalheDominio>)detalheDominios;
        }

        /// <summary>
        /// Same lookup, but the current version is requested for document number 0 instead of
        /// _documento.
        /// </summary>
        private List<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio, bool cadastral)
        {
            DominioNegocios dominiosNegocios = new DominioNegocios();
            Int16 versaoDominioAtual = Convert.ToInt16(dominiosNegocios.RetornarDominioAtual(0, (Int32)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> detalheDominios = dominiosNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return (List<DetalheDominio>)detalheDominios;
        }
        /// <summary>
        /// Order-sensitive comparison of two condenação lists. Two nulls count as equal and one
        /// null as different; otherwise every position must match on type, type description and
        /// text. Example: [type 1, type 2] and [type 2, type 1] are different.
        /// </summary>
        private static bool CondenacoesIguais(List<Condenacao> a, List<Condenacao> b)
        {
            if (a == null || b == null) return a == b;
            if (a.Count != b.Count) return false;
            for (int k = 0; k < a.Count; k++)
            {
                if (a[k].TipoCondenacao != b[k].TipoCondenacao
                    || a[k].DescTipoCondenacao != b[k].DescTipoCondenacao
                    || a[k].DescricaoCondenacao != b[k].DescricaoCondenacao) return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes stored members of numeroDocumento that have no entry with the same Numero in
        /// lstComiteComparacao. Example: stored members 10, 11 and 12 with a list holding 11 and a
        /// new member numbered 0 leaves only 11, deleting 10 and 12. The pendência refresh
        /// afterwards uses _documento, not numeroDocumento.
        /// </summary>
        private void ExcluiNaoExistentes(List<MembroComite> lstComiteComparacao, long numeroDocumento)
        {
            List<MembroComite> lstComite = null;
            bool doisIguais = false;

            lstComite = new List<MembroComite>();
            using (MembroComiteDados membroComiteDados = new MembroComiteDados(Database, ASSINATURA))
            {
                lstComite = (List<MembroComite>)membroComiteDados.Listar(numeroDocumento);

                foreach (MembroComite comite in lstComite)
                {
                    foreach (MembroComite comVal in lstComiteComparacao)
                    {
                        // Null entries on either side never match.
                        if (comite != null && comVal != null && comite.Numero == comVal.Numero)
                        {
                            doisIguais = true;
                            break;
                        }
                        if (doisIguais)
                        {
                            break;
                        }
                    }
                    if (doisIguais == false)
                    {
                        membroComiteDados.Excluir(comite.Numero, comite.Documento.NumeroSequencialDocumento);
                    }
                    // Reset for each stored member so a match for one does not protect the next.
                    doisIguais = false;
                }
            }

            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }
    }
}
