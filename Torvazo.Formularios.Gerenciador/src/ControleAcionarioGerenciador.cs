/*
 * Wraps one ControleAcionarioNegocios instance and forwards every call to it. Each forwarded call,
 * with a few exceptions, runs inside a GerenciadorBD scope that is opened just before the call and
 * disposed as soon as it returns or throws. The business object is built once by a constructor and
 * kept in a private field, so the setters, getters, list edits, validations and the save all act
 * on the same business object and share whatever state it holds between calls. Salvar opens its
 * scope with a true argument and commits before disposal. The two dictionary properties forward
 * without opening a scope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador da ControleAcionario..
    /// </summary>
    public class ControleAcionarioGerenciador : GerenciadorBase, IControleAcionarioNegocios
    {
        /// <summary>
        /// ControleAcionarioNegocios.
        /// </summary>
        private ControleAcionarioNegocios _controleAcionarioNegocios;
        #region Construtores
        /// <summary>
        /// Construtor inicial.
        /// </summary>
        public ControleAcionarioGerenciador(Documento documento)
        {
            // The business object is created while a GerenciadorBD instance is alive, so whatever
            // its constructor does runs inside that scope. The scope is disposed as soon as the
            // field has been assigned.
            using(new GerenciadorBD())
            {
                // The document is handed straight to the business object. This wrapper keeps no
                // reference of its own to it.
                this._controleAcionarioNegocios = new ControleAcionarioNegocios(documento);
            }
        }
        #endregion
        /// <summary>
        /// Builds the business object without a document, still inside a scope. One of the two
        /// constructors must run before any member is used, because every member dereferences the
        /// field they set.
        /// </summary>
        public ControleAcionarioGerenciador()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios = new ControleAcionarioNegocios();
            }
        }
        #region IControleAcionarioNegocios Members

        /// <summary>
        /// Each Atribuir method has the same shape: open a scope, pass the value unchanged, and let
        /// the using block dispose the scope. If the forwarded call throws, the scope is still
        /// disposed before the exception reaches the caller.
        /// </summary>
        public void AtribuirAcionistaControlador(short value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirAcionistaControlador(value);
            }
        }

        /// <summary>
        /// The long is forwarded as is. No range or zero check happens here, so any rule on the
        /// value lives in the business object.
        /// </summary>
        public void AtribuirClasseAcaoPorClasseAcao(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirClasseAcaoPorClasseAcao(value);
            }
        }

        /// <summary>
        /// The caller's list reference is passed directly, with no null or empty check at this
        /// level.
        /// </summary>
        public void AtribuirControlesAcionariosAcionistasFilhos(List<ControleAcionarioAcionista> value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirControlesAcionariosAcionistasFilhos(value);
            }
        }

        /// <summary>
        /// Takes the same list type as AtribuirListaPreferenciais but calls a different business
        /// method. Swapping the two calls would route the list to a different target.
        /// </summary>
        public void AtribuirControlesAcionariosPreferenciais(List<ControleAcionarioPreferencial> value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirControlesAcionariosPreferenciais(value);
            }
        }

        /// <summary>
        /// The document number arrives as a raw string. Any trimming, formatting or null handling
        /// is left to the business object, since nothing is done to it here.
        /// </summary>
        public void AtribuirCPFCNPJ(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirCPFCNPJ(value);
            }
        }

        /// <summary>
        /// The date is set as a string, while RetornarDataComposicaoCapitalSocial hands back a
        /// DateTime. The conversion between the two therefore happens inside the business object.
        /// </summary>
        public void AtribuirDataComposicaoCapitalSocial(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirDataComposicaoCapitalSocial(value);
            }
        }

        /// <summary>
        /// Like the capital date, this takes a string but is read back as a DateTime through
        /// RetornarDataUltimaAlteracao.
        /// </summary>
        public void AtribuirDataUltimaAlteracao(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirDataUltimaAlteracao(value);
            }
        }

        public void AtribuirEstado(Estado value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirEstado(value);
            }
        }

        /// <summary>
        /// The int is forwarded unchanged. It is read back through
        /// RetornarIdentificacaoAcionistaRelacionado.
        /// </summary>
        public void AtribuirIdentificacaoAcionistaRelacionado(int value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirIdentificacaoAcionistaRelacionado(value);
            }
        }

        /// <summary>
        /// The selected row index is passed without a bounds check. A negative or too-large index
        /// reaches the business object as is.
        /// </summary>
        public void AtribuirLinhaSelecionadaAcionistas(int value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirLinhaSelecionadaAcionistas(value);
            }
        }

        /// <summary>
        /// Same as the shareholder row setter, but for the preferred list. No bounds check is made
        /// here either.
        /// </summary>
        public void AtribuirLinhaSelecionadaPreferenciais(int value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirLinhaSelecionadaPreferenciais(value);
            }
        }

        /// <summary>
        /// Takes the same list type as AtribuirControlesAcionariosPreferenciais but forwards to
        /// AtribuirListaPreferenciais on the business object.
        /// </summary>
        public void AtribuirListaPreferenciais(List<ControleAcionarioPreferencial> lista)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirListaPreferenciais(lista);
            }
        }

        public void AtribuirNacionalidade(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirNacionalidade(value);
            }
        }

        /// <summary>
        /// This overload takes only a TipoPessoa. The overload below takes a whole Pessoa, and the
        /// compiler picks between them by argument type.
        /// </summary>
        public void AtribuirNomePessoa(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirNomePessoa(tipoPessoa);
            }
        }

        /// <summary>
        /// This overload receives a Pessoa. Passing null here still binds to this overload only if
        /// the argument is typed as Pessoa, because a bare null is ambiguous between the two.
        /// </summary>
        public void AtribuirNomePessoa(Pessoa pessoa)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirNomePessoa(pessoa);
            }
        }

        /// <summary>
        /// Forwards a short. It is read back through RetornarParticipanteAcionista and checked by
        /// ValidarParticipanteAcionista, which takes an object instead.
        /// </summary>
        public void AtribuirParticipanteAcionista(short value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirParticipanteAcionista(value);
            }
        }

        /// <summary>
        /// The percentage is set as a string, but RetornarPercentualAcoesOrdinarias returns a
        /// decimal and the validator takes a decimal. Parsing is therefore done by the business
        /// object.
        /// </summary>
        public void AtribuirPercentualAcoesOrdinarias(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirPercentualAcoesOrdinarias(value);
            }
        }

        /// <summary>
        /// Same string-in pattern as the other percentage setters, for the per-class percentage.
        /// </summary>
        public void AtribuirPercentualAcoesPorClasseAcao(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirPercentualAcoesPorClasseAcao(value);
            }
        }

        /// <summary>
        /// String-in percentage for preferred shares. It is read back as a decimal.
        /// </summary>
        public void AtribuirPercentualAcoesPreferenciais(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirPercentualAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// String-in total percentage. Its validator also takes the TipoControleAcionario, so the
        /// check depends on the record type.
        /// </summary>
        public void AtribuirPercentualTotalAcoes(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirPercentualTotalAcoes(value);
            }
        }

        /// <summary>
        /// Forwards the whole Pessoa object reference. It is read back with RetornarPessoa.
        /// </summary>
        public void AtribuirPessoa(Pessoa value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirPessoa(value);
            }
        }

        /// <summary>
        /// The quantity setters take long values, so counts above the int range pass through
        /// without narrowing.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinarias(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirQuantidadeAcoesOrdinarias(value);
            }
        }

        public void AtribuirQuantidadeAcoesPorClasseAcao(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirQuantidadeAcoesPorClasseAcao(value);
            }
        }

        public void AtribuirQuantidadeAcoesPreferenciais(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirQuantidadeAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// The total is set independently of the ordinary and preferred counts. Nothing here adds
        /// them up, and any consistency check is left to ValidarQuantidadeTotalAcoes.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoes(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirQuantidadeTotalAcoes(value);
            }
        }

        public void AtribuirTipoPessoa(TipoPessoa value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirTipoPessoa(value);
            }
        }

        /// <summary>
        /// Sets the record type. Both ValidarPercentualTotalAcoes and ValidarQuantidadeTotalAcoes
        /// receive a TipoControleAcionario explicitly, separate from this stored one.
        /// </summary>
        public void AtribuirTipoRegistro(TipoControleAcionario value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtribuirTipoRegistro(value);
            }
        }

        /// <summary>
        /// Takes no arguments. The refresh works only from state the business object already holds.
        /// </summary>
        public void AtualizarListaAcionistas()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtualizarListaAcionistas();
            }
        }

        public void AtualizarListaPreferenciais()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.AtualizarListaPreferenciais();
            }
        }

        /// <summary>
        /// The return expression inside each getter's using is evaluated first. The scope is then
        /// disposed before control returns to the caller, so the caller receives the value after
        /// the scope is gone.
        /// </summary>
        public ControleAcionarioAcionista ControleAcionarioAcionista
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return this._controleAcionarioNegocios.ControleAcionarioAcionista;
                }
            }
            // The setter assigns inside a scope, so anything the business property setter does
            // runs while the scope is open.
            set
            {
                using (new GerenciadorBD())
                {
                    this._controleAcionarioNegocios.ControleAcionarioAcionista = value;
                }
            }
        }

        /// <summary>
        /// Unlike the surrounding members, neither accessor of this property or the next opens a
        /// GerenciadorBD scope. Whatever the business properties do runs outside one.
        /// </summary>
        public Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> DicionarioOperacao
        {
            get
            {
                return _controleAcionarioNegocios.DicionarioOperacao;
            }
            set
            {
                _controleAcionarioNegocios.DicionarioOperacao = value;
            }
        }
        public Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada> DicionarioOperacaoAcoes
        {
            get
            {
                return _controleAcionarioNegocios.DicionarioOperacaoAcoes;
            }
            set
            {
                _controleAcionarioNegocios.DicionarioOperacaoAcoes = value;
            }
        }
        

        /// <summary>
        /// The list getter and setter each open their own scope. A read followed by a write
        /// therefore uses two separate scopes.
        /// </summary>
        public List<ControleAcionarioAcionista> ControleAcionarioAcionistas
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return this._controleAcionarioNegocios.ControleAcionarioAcionistas;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    this._controleAcionarioNegocios.ControleAcionarioAcionistas = value;
                }
            }
        }

        public List<ControleAcionarioPreferencial> ControleAcionarioPreferenciais
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return this._controleAcionarioNegocios.ControleAcionarioPreferenciais;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    this._controleAcionarioNegocios.ControleAcionarioPreferenciais = value;
                }
            }
        }

        /// <summary>
        /// Same getter and setter pattern as ControleAcionarioAcionista, for the preferred-share
        /// entity.
        /// </summary>
        public ControleAcionarioPreferencial ControleAcionarioPreferencial
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return this._controleAcionarioNegocios.ControleAcionarioPreferencial;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    this._controleAcionarioNegocios.ControleAcionarioPreferencial = value;
                }
            }
        }

        /// <summary>
        /// Takes no arguments, so which item is removed depends entirely on state the business
        /// object already holds.
        /// </summary>
        public void ExcluirItemAcionistas()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ExcluirItemAcionistas();
            }
        }

        public void ExcluirItemPreferenciais()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ExcluirItemPreferenciais();
            }
        }

        /// <summary>
        /// Also parameterless. The item added comes from the business object's current state, not
        /// from anything passed here.
        /// </summary>
        public void IncluirItemAcionistas()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.IncluirItemAcionistas();
            }
        }

        public void IncluirItemPreferenciais()
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.IncluirItemPreferenciais();
            }
        }

        /// <summary>
        /// Returns the list built by the business object for the given int. This wrapper does not
        /// inspect or change the result.
        /// </summary>
        public List<ControleAcionarioAcionista> InserirRegistrosFixosFilhos(int value)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.InserirRegistrosFixosFilhos(value);
            }
        }

        /// <summary>
        /// Preferred-share counterpart of InserirRegistrosFixosFilhos, returning a List of
        /// ControleAcionarioPreferencial.
        /// </summary>
        public List<ControleAcionarioPreferencial> InserirRegistrosFixosFilhosPreferencial(int value)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.InserirRegistrosFixosFilhosPreferencial(value);
            }
        }

        /// <summary>
        /// Loads by document sequence number. The returned list reference comes from the business
        /// object after the scope has already been disposed.
        /// </summary>
        public List<ControleAcionarioAcionista> Listar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.Listar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Takes the same sequence number as Listar but calls a separate business method. The two
        /// results are not derived from each other here.
        /// </summary>
        public List<ControleAcionarioAcionista> ListarOrganizado(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.ListarOrganizado(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Domain lists are returned as IList of DetalheDominio. Each call opens its own scope, and
        /// the result is not cached at this level.
        /// </summary>
        public IList<DetalheDominio> ListarAcionistaControlador()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.ListarAcionistaControlador();
            }
        }

        public IList<DetalheDominio> ListarClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.ListarClasseAcao();
            }
        }

        public IList<DetalheDominio> ListarParticipanteAcordoAcionista()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.ListarParticipanteAcordoAcionista();
            }
        }

        /// <summary>
        /// Returns the business object's list of Pessoa. Nothing is filtered in this wrapper.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.ListarPessoas();
            }
        }

        /// <summary>
        /// Every Retornar method reads back from the business object inside a fresh scope. No value
        /// is stored in this class between a set and a get.
        /// </summary>
        public short RetornarAcionistaControlador()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarAcionistaControlador();
            }
        }

        public long RetornarClasseAcaoPorClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarClasseAcaoPorClasseAcao();
            }
        }

        public IList<ControleAcionarioAcionista> RetornarControlesAcionariosAcionistasFilhos()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarControlesAcionariosAcionistasFilhos();
            }
        }

        public IList<ControleAcionarioPreferencial> RetornarControlesAcionariosPreferenciais()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarControlesAcionariosPreferenciais();
            }
        }

        /// <summary>
        /// Returns a DateTime even though the matching setter took a string. The business object is
        /// what converts between them.
        /// </summary>
        public DateTime RetornarDataComposicaoCapitalSocial()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarDataComposicaoCapitalSocial();
            }
        }

        public DateTime RetornarDataUltimaAlteracao()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarDataUltimaAlteracao();
            }
        }

        /// <summary>
        /// Returns the acionista entity as filled by the business object, after the scope closes.
        /// </summary>
        public ControleAcionarioAcionista RetornarEntidadeAcionistaPreenchida()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarEntidadeAcionistaPreenchida();
            }
        }

        public ControleAcionarioPreferencial RetornarEntidadePreferencialPreenchida()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarEntidadePreferencialPreenchida();
            }
        }

        public Estado RetornarEstado()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarEstado();
            }
        }

        public int RetornarIdentificacaoAcionistaRelacionado()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarIdentificacaoAcionistaRelacionado();
            }
        }

        /// <summary>
        /// Returns a List, not an IList like RetornarControlesAcionariosAcionistasFilhos. Callers
        /// relying on List members need this method.
        /// </summary>
        public List<ControleAcionarioAcionista> RetornarListaPreenchida()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarListaPreenchida();
            }
        }

        public string RetornarNacionalidade()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarNacionalidade();
            }
        }

        public short RetornarParticipanteAcionista()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarParticipanteAcionista();
            }
        }

        /// <summary>
        /// Percentage getters return decimals, matching the Validar percentage methods rather than
        /// the string setters.
        /// </summary>
        public decimal RetornarPercentualAcoesOrdinarias()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarPercentualAcoesOrdinarias();
            }
        }

        public decimal RetornarPercentualAcoesPreferenciais()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarPercentualAcoesPreferenciais();
            }
        }

        public decimal RetornarPercentualTotalAcoes()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarPercentualTotalAcoes();
            }
        }

        public Pessoa RetornarPessoa()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarPessoa();
            }
        }

        /// <summary>
        /// Quantity getters return long, matching both the setters and the validators.
        /// </summary>
        public long RetornarQuantidadeAcoesOrdinarias()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarQuantidadeAcoesOrdinarias();
            }
        }

        public long RetornarQuantidadeAcoesPreferenciais()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarQuantidadeAcoesPreferenciais();
            }
        }

        public long RetornarQuantidadeTotalAcoes()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarQuantidadeTotalAcoes();
            }
        }

        /// <summary>
        /// Returns the stored record type set through AtribuirTipoRegistro.
        /// </summary>
        public TipoControleAcionario RetornarTipoRegistro()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.RetornarTipoRegistro();
            }
        }

        /// <summary>
        /// The only member that opens its scope with a true argument and calls CommitTransaction on
        /// it.
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // The save runs first. The commit is reached only if Salvar returns normally.
                this._controleAcionarioNegocios.Salvar();
                // If Salvar throws, this line is skipped and the using block disposes the scope
                // without the commit ever being called.
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Maps an int code to a string through the business object. Each lookup opens its own
        /// scope.
        /// </summary>
        public string SelecionarAcionistaControlador(int codigo)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.SelecionarAcionistaControlador(codigo);
            }
        }

        public string SelecionarClasseAcao(int codigo)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.SelecionarClasseAcao(codigo);
            }
        }

        /// <summary>
        /// Same lookup shape, taking a currency scale code.
        /// </summary>
        public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.SelecionarEscalaMoeda(codigoEscalaMoeda);
            }
        }

        public string SelecionarMoeda(int codigoMoeda)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.SelecionarMoeda(codigoMoeda);
            }
        }

        public string SelecionarParticipanteAcordoAcionista(int codigo)
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.SelecionarParticipanteAcordoAcionista(codigo);
            }
        }

        /// <summary>
        /// Accepts object, so any type reaches the business validator unchanged. How a non-short or
        /// null input is handled is decided there.
        /// </summary>
        public void ValidarAcionistaControlador(Object value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarAcionistaControlador(value);
            }
        }

        /// <summary>
        /// The TipoControleAcionarioClasse is passed along with the raw object, so the same value
        /// can be validated differently per class type.
        /// </summary>
        public void ValidarClasseAcaoPorClasseAcao(TipoControleAcionarioClasse tipo, Object value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarClasseAcaoPorClasseAcao(tipo, value);
            }
        }

        /// <summary>
        /// Validation of the CPF/CNPJ string is keyed by TipoPessoa, which is forwarded as the
        /// first argument.
        /// </summary>
        public void ValidarCPFCNPJ(TipoPessoa tipoPessoa, string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarCPFCNPJ(tipoPessoa, value);
            }
        }

        /// <summary>
        /// The date validators also take the TipoPessoa alongside the string, and both are
        /// forwarded unchanged.
        /// </summary>
        public void ValidarDataComposicaoCapitalSocial(TipoPessoa tipoPessoa, string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarDataComposicaoCapitalSocial(tipoPessoa, value);
            }
        }

        public void ValidarDataUltimaAlteracao(TipoPessoa tipoPessoa, string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarDataUltimaAlteracao(tipoPessoa, value);
            }
        }

        public void ValidarEstado(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarEstado(value);
            }
        }

        public void ValidarNacionalidade(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarNacionalidade(value);
            }
        }

        public void ValidarNomePessoa(string value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarNomePessoa(value);
            }
        }

        public void ValidarParticipanteAcionista(Object value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarParticipanteAcionista(value);
            }
        }

        public void ValidarPercentualAcoesOrdinarias(decimal value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarPercentualAcoesOrdinarias(value);
            }
        }

        public void ValidarPercentualAcoesPorClasseAcao(decimal value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarPercentualAcoesPorClasseAcao(value);
            }
        }

        public void ValidarPercentualAcoesPreferenciais(decimal value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarPercentualAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// The record type is passed explicitly instead of being read from the stored one. A caller
        /// can therefore validate against a type other than the one set with AtribuirTipoRegistro.
        /// </summary>
        public void ValidarPercentualTotalAcoes(TipoControleAcionario tipoControleAcionario, decimal value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarPercentualTotalAcoes(tipoControleAcionario, value);
            }
        }

        public void ValidarQuantidadeAcoesOrdinarias(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarQuantidadeAcoesOrdinarias(value);
            }
        }

        public void ValidarQuantidadeAcoesPorClasseAcao(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarQuantidadeAcoesPorClasseAcao(value);
            }
        }

        public void ValidarQuantidadeAcoesPreferenciais(long value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarQuantidadeAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// Overload that validates from a whole ControleAcionarioAcionista instead of a bare long.
        /// The compiler chooses it by argument type.
        /// </summary>
        public void ValidarQuantidadeAcoesPreferenciais(ControleAcionarioAcionista value)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarQuantidadeAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// All three quantities and the type are forwarded together, so a check relating ordinary
        /// plus preferred to the total can be made in one call. Nothing is computed here.
        /// </summary>
        public void ValidarQuantidadeTotalAcoes(TipoControleAcionario tipoControleAcionario, long qtdAcoesOrdinarias, long qtdAcoesPreferenciais, long qtdTotalAcoes)
        {
            using (new GerenciadorBD())
            {
                this._controleAcionarioNegocios.ValidarQuantidadeTotalAcoes(tipoControleAcionario, qtdAcoesOrdinarias, qtdAcoesPreferenciais, qtdTotalAcoes);
            }
        }

        /// <summary>
        /// Returns the business object's boolean result directly.
        /// </summary>
        public bool VerificarPessoa()
        {
            using (new GerenciadorBD())
            {
                return this._controleAcionarioNegocios.VerificarPessoa();
            }
        }

        #endregion

        #region NegociosBase Overrides

        /// <summary>
        /// The cast makes each XML and error call go through the member as declared on
        /// NegociosBase, inside a scope like the other members.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((NegociosBase)this._controleAcionarioNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is forwarded as a single array argument, so callers' extra values reach
        /// the business object unchanged and in order.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)this._controleAcionarioNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Forwards the file path and the document sequence number unchanged.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)this._controleAcionarioNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's list of Validador results, obtained inside a scope.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)this._controleAcionarioNegocios).VerificarErros();
            }
        }

        #endregion
    }
}
