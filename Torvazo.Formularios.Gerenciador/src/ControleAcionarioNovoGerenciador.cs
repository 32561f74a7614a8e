/*
 * Exposes one shareholder-control form to callers, both its fields and its two child lists, by
 * forwarding every call to a single ControleAcionarioNovoNegocios instance. Each forwarded call
 * runs inside a GerenciadorBD scope created in a using block, so the scope is disposed when the
 * call returns or throws. The business object holds all form state between calls, and this class
 * only adds the scope around each call. Atribuir, Incluir, Excluir and Atualizar calls change that
 * shared state. Retornar, Listar and the properties read it back. Salvar opens a scope built with
 * true, calls the business Salvar and then CommitTransaction.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Inherits from GerenciadorBase, whose XML import/export and VerificarErros members it
    /// overrides, and implements IControleAcionarioNegocios. It adds no logic of its own beyond
    /// opening a scope per call, so behaviour changes belong in the business class.
    /// </summary>
    public class ControleAcionarioNovoGerenciador : GerenciadorBase, IControleAcionarioNegocios
    {
        #region Atributos
        /// <summary>
        /// The one business object for this manager's lifetime. It is assigned only in the two
        /// constructors and then dereferenced by every member, so the manager has no usable state
        /// apart from it.
        /// </summary>
        private Torvazo.Formularios.Negocios.ControleAcionarioNovoNegocios _controleAcionarioNegocios;
        #endregion

        /// <summary>
        /// Builds the business object for the given Documento inside a scope, so construction-time
        /// work in the business layer runs with a GerenciadorBD active. If that constructor throws,
        /// the using block disposes the scope and no manager is returned.
        /// </summary>
        public ControleAcionarioNovoGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios = new ControleAcionarioNovoNegocios(documento);
            }
        }

        /// <summary>
        /// Same as the Documento overload but uses the parameterless business constructor, so no
        /// document is passed at creation time.
        /// </summary>
        public ControleAcionarioNovoGerenciador()
        {
            using (new GerenciadorBD())
            { 
                _controleAcionarioNegocios = new ControleAcionarioNovoNegocios();
            }
        }

        #region Métodos Atribuir

        /// <summary>
        /// The Atribuir methods all follow one pattern: open a scope, pass the argument unchanged
        /// to the same-named business method, then dispose the scope. For example,
        /// AtribuirAcionistaControlador(1) forwards the short 1 as is. The value ends up in the
        /// business object, not in this class.
        /// </summary>
        public void AtribuirAcionistaControlador(short value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirAcionistaControlador(value);
            }
        }

        /// <summary>
        /// The class is given as a long here, while SelecionarClasseAcao below takes an int code.
        /// Any narrowing between the two happens outside this method.
        /// </summary>
        public void AtribuirClasseAcaoPorClasseAcao(long value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirClasseAcaoPorClasseAcao(value);
            }
        }

        /// <summary>
        /// Hands the caller's list object to the business layer. Whether it is kept or copied is
        /// decided there.
        /// </summary>
        public void AtribuirControlesAcionariosAcionistasFilhos(List<ControleAcionarioAcionista> value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirControlesAcionariosAcionistasFilhos(value);
            }
        }

        /// <summary>
        /// The preferred-share list setter. AtribuirListaPreferenciais below takes the same list
        /// type, and each call goes to its own distinct business method.
        /// </summary>
        public void AtribuirControlesAcionariosPreferenciais(List<ControleAcionarioPreferencial> value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirControlesAcionariosPreferenciais(value);
            }
        }

        /// <summary>
        /// Runs no validation itself. ValidarCPFCNPJ and ValidarCPFCNPJInformado are separate
        /// calls, and the caller decides whether to make them before or after this one.
        /// </summary>
        public void AtribuirCPFCNPJ(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirCPFCNPJ(value);
            }
        }

        /// <summary>
        /// Dates come in as strings, but RetornarDataComposicaoCapitalSocial gives back a DateTime.
        /// Any parsing between the two is done by the business object, not here.
        /// </summary>
        public void AtribuirDataComposicaoCapitalSocial(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirDataComposicaoCapitalSocial(value);
            }
        }

        /// <summary>
        /// String in, DateTime out through RetornarDataUltimaAlteracao, as with the capital
        /// composition date.
        /// </summary>
        public void AtribuirDataUltimaAlteracao(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirDataUltimaAlteracao(value);
            }
        }
        
        /// <summary>
        /// Takes an Estado object, whereas ValidarEstado checks a string value. The two are
        /// separate calls on the business object.
        /// </summary>
        public void AtribuirEstado(Estado value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirEstado(value);
            }
        }

        /// <summary>
        /// Stored as Int32 and read back unchanged in type through
        /// RetornarIdentificacaoAcionistaRelacionado.
        /// </summary>
        public void AtribuirIdentificacaoAcionistaRelacionado(Int32 value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirIdentificacaoAcionistaRelacionado(value);
            }
        }

        /// <summary>
        /// Records a row index for the shareholder list in the business object. The int is
        /// forwarded without any range check here, so an index of -1 or past the end reaches the
        /// business layer as given.
        /// </summary>
        public void AtribuirLinhaSelecionadaAcionistas(int value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirLinhaSelecionadaAcionistas(value);
            }
        }

        /// <summary>
        /// Row index for the preferred-share list, forwarded unchecked in the same way as the
        /// shareholder index.
        /// </summary>
        public void AtribuirLinhaSelecionadaPreferenciais(int value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirLinhaSelecionadaPreferenciais(value);
            }
        }

        /// <summary>
        /// Second entry point that takes a preferred-share list. It goes to
        /// AtribuirListaPreferenciais, not to AtribuirControlesAcionariosPreferenciais.
        /// </summary>
        public void AtribuirListaPreferenciais(List<ControleAcionarioPreferencial> lista)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirListaPreferenciais(lista);
            }
        }

        public void AtribuirNacionalidade(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirNacionalidade(value);
            }
        }

        /// <summary>
        /// Overload keyed by TipoPessoa. The overload below takes a Pessoa, and C# picks between
        /// them by the argument's static type.
        /// </summary>
        public void AtribuirNomePessoa(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirNomePessoa(tipoPessoa);
            }
        }

        /// <summary>
        /// Pessoa-based overload. Passing a null literal here would not compile, because null fits
        /// both overloads and the call is ambiguous.
        /// </summary>
        public void AtribuirNomePessoa(Pessoa pessoa)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirNomePessoa(pessoa);
            }
        }

        /// <summary>
        /// Takes a short, matching the Int16 that RetornarParticipanteAcionista returns.
        /// </summary>
        public void AtribuirParticipanteAcionista(short value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirParticipanteAcionista(value);
            }
        }

        /// <summary>
        /// Percentages arrive as strings. RetornarPercentualAcoesOrdinarias returns a Decimal and
        /// ValidarPercentualAcoesOrdinarias takes one, so the business layer owns any
        /// text-to-number conversion.
        /// </summary>
        public void AtribuirPercentualAcoesOrdinarias(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirPercentualAcoesOrdinarias(value);
            }
        }

        /// <summary>
        /// String percentage for the per-class share entry, with the same string-in,
        /// Decimal-validate pattern.
        /// </summary>
        public void AtribuirPercentualAcoesPorClasseAcao(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirPercentualAcoesPorClasseAcao(value);
            }
        }

        /// <summary>
        /// String percentage for preferred shares. It is read back as Decimal through
        /// RetornarPercentualAcoesPreferenciais.
        /// </summary>
        public void AtribuirPercentualAcoesPreferenciais(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirPercentualAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// String total percentage. Its validator also takes a TipoControleAcionario, so the record
        /// type set through AtribuirTipoRegistro is passed in separately there.
        /// </summary>
        public void AtribuirPercentualTotalAcoes(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirPercentualTotalAcoes(value);
            }
        }

        /// <summary>
        /// Stores a whole Pessoa object. RetornarPessoa reads it back and VerificarPessoa returns a
        /// bool about it.
        /// </summary>
        public void AtribuirPessoa(Pessoa value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirPessoa(value);
            }
        }

        /// <summary>
        /// Share counts are long (Int64) throughout, so counts above the Int32 limit pass through
        /// these wrappers without narrowing.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinarias(long value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirQuantidadeAcoesOrdinarias(value);
            }
        }

        /// <summary>
        /// Per-class count, with the same long type as the other quantity setters.
        /// </summary>
        public void AtribuirQuantidadeAcoesPorClasseAcao(long value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirQuantidadeAcoesPorClasseAcao(value);
            }
        }

        /// <summary>
        /// Preferred-share count. It has two validator overloads below, one for a raw Int64 and one
        /// for a whole entity.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciais(long value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirQuantidadeAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// Total count. ValidarQuantidadeTotalAcoes receives the ordinary, preferred and total
        /// counts together, so the three can be checked against each other there.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoes(long value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirQuantidadeTotalAcoes(value);
            }
        }

        /// <summary>
        /// Person type used elsewhere as the first argument of the CPF/CNPJ and date validators.
        /// </summary>
        public void AtribuirTipoPessoa(TipoPessoa value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirTipoPessoa(value);
            }
        }

        /// <summary>
        /// Record type read back by RetornarTipoRegistro. ValidarPercentualTotalAcoes and
        /// ValidarQuantidadeTotalAcoes receive it as an explicit argument.
        /// </summary>
        public void AtribuirTipoRegistro(TipoControleAcionario value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtribuirTipoRegistro(value);
            }
        }
        #endregion

        #region Métodos Atualizar
        /// <summary>
        /// Takes no arguments, so the business object rebuilds the list from its own current state.
        /// </summary>
        public void AtualizarListaAcionistas()
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtualizarListaAcionistas();
            }
        }

        /// <summary>
        /// The preferred-share counterpart of AtualizarListaAcionistas, also argument-free.
        /// </summary>
        public void AtualizarListaPreferenciais()
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.AtualizarListaPreferenciais();
            }
        }
        #endregion

        #region Prôpriedades
        /// <summary>
        /// Both accessors open their own scope, so a read followed by a write creates two separate
        /// scopes. For a getter, the return value is taken first and the scope is disposed before
        /// the caller receives it.
        /// </summary>
        public ControleAcionarioAcionista ControleAcionarioAcionista
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _controleAcionarioNegocios.ControleAcionarioAcionista;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _controleAcionarioNegocios.ControleAcionarioAcionista = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, both accessors pass straight through without opening a
        /// GerenciadorBD scope. The dictionary maps each shareholder entry to a TipoAcaoRealizada.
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

        /// <summary>
        /// The preferred-share counterpart of DicionarioOperacao, also read and written with no
        /// scope around the access.
        /// </summary>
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
        /// The full shareholder list as held by the business object. Assigning it replaces what the
        /// business object holds, inside a scope.
        /// </summary>
        public List<ControleAcionarioAcionista> ControleAcionarioAcionistas
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _controleAcionarioNegocios.ControleAcionarioAcionistas;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _controleAcionarioNegocios.ControleAcionarioAcionistas = value;
                }
            }
        }

        /// <summary>
        /// The full preferred-share list, with get and set each wrapped in a scope.
        /// </summary>
        public List<ControleAcionarioPreferencial> ControleAcionarioPreferenciais
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _controleAcionarioNegocios.ControleAcionarioPreferenciais;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _controleAcionarioNegocios.ControleAcionarioPreferenciais = value;
                }
            }
        }

        /// <summary>
        /// The single preferred-share entry held by the business object. It sits alongside the list
        /// property and is set separately.
        /// </summary>
        public ControleAcionarioPreferencial ControleAcionarioPreferencial
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _controleAcionarioNegocios.ControleAcionarioPreferencial;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _controleAcionarioNegocios.ControleAcionarioPreferencial = value;
                }
            }
        }
        #endregion

        #region Métodos Excluir
        /// <summary>
        /// No argument is passed, so which item is removed is decided by business state, such as
        /// the row index set through AtribuirLinhaSelecionadaAcionistas.
        /// </summary>
        public void ExcluirItemAcionistas()
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ExcluirItemAcionistas();
            }
        }

        /// <summary>
        /// Removes a preferred-share item chosen by business state. This wrapper passes nothing
        /// that would pick the row.
        /// </summary>
        public void ExcluirItemPreferenciais()
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ExcluirItemPreferenciais();
            }
        }
        #endregion

        #region Métodos Incluir

        /// <summary>
        /// Adds a shareholder item from whatever the business object currently holds. No entity is
        /// passed in.
        /// </summary>
        public void IncluirItemAcionistas()
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.IncluirItemAcionistas();
            }
        }

        /// <summary>
        /// Adds a preferred-share item from business state in the same argument-free way.
        /// </summary>
        public void IncluirItemPreferenciais()
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.IncluirItemPreferenciais();
            }
        }

        /// <summary>
        /// The int argument is forwarded unchanged, and the business method's resulting list is
        /// returned after the scope closes.
        /// </summary>
        public List<ControleAcionarioAcionista> InserirRegistrosFixosFilhos(int value)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.InserirRegistrosFixosFilhos(value);
            }
        }

        /// <summary>
        /// The preferred-share version, which returns a list of ControleAcionarioPreferencial for
        /// the given int.
        /// </summary>
        public List<ControleAcionarioPreferencial> InserirRegistrosFixosFilhosPreferencial(int value)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.InserirRegistrosFixosFilhosPreferencial(value);
            }
        }
        #endregion

        #region Métodos Listar
        /// <summary>
        /// Keyed by a document's Int64 sequence number, not by the Documento given to the
        /// constructor. The caller therefore picks which document to list.
        /// </summary>
        public List<ControleAcionarioAcionista> Listar(Int64 numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.Listar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Same key as Listar but goes to ListarOrganizado, so any ordering or grouping comes from
        /// the business layer.
        /// </summary>
        public List<ControleAcionarioAcionista> ListarOrganizado(Int64 numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ListarOrganizado(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The Listar…() methods without arguments return IList&lt;DetalheDominio&gt; option lists,
        /// each from its own business method.
        /// </summary>
        public IList<DetalheDominio> ListarAcionistaControlador()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ListarAcionistaControlador();
            }
        }

        /// <summary>
        /// Option list for share classes. SelecionarClasseAcao resolves a single int code to its
        /// text.
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ListarClasseAcao();
            }
        }

        /// <summary>
        /// Option list for shareholder-agreement participants, paired with
        /// SelecionarParticipanteAcordoAcionista for single codes.
        /// </summary>
        public IList<DetalheDominio> ListarParticipanteAcordoAcionista()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ListarParticipanteAcordoAcionista();
            }
        }

        /// <summary>
        /// Option list with no matching Selecionar method in this class.
        /// </summary>
        public IList<DetalheDominio> ListarAcionistaResidenteNoExterior()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ListarAcionistaResidenteNoExterior();
            }
        }

        /// <summary>
        /// Returns IList&lt;Pessoa&gt; rather than DetalheDominio, unlike the other option lists.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ListarPessoas();
            }
        }
        #endregion

        #region Métodos Retornar

        /// <summary>
        /// The Retornar methods read back what the business object holds, each inside its own
        /// scope. This one returns the Int16 form of the value set through
        /// AtribuirAcionistaControlador.
        /// </summary>
        public Int16 RetornarAcionistaControlador()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarAcionistaControlador();
            }
        }

        /// <summary>
        /// Returns the long class value set through AtribuirClasseAcaoPorClasseAcao.
        /// </summary>
        public long RetornarClasseAcaoPorClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarClasseAcaoPorClasseAcao();
            }
        }

        /// <summary>
        /// Returned as IList, while the ControleAcionarioAcionistas property exposes a List. These
        /// are separate business members.
        /// </summary>
        public IList<ControleAcionarioAcionista> RetornarControlesAcionariosAcionistasFilhos()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarControlesAcionariosAcionistasFilhos();
            }
        }

        /// <summary>
        /// IList view of the preferred-share entries, from its own business method.
        /// </summary>
        public IList<ControleAcionarioPreferencial> RetornarControlesAcionariosPreferenciais()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarControlesAcionariosPreferenciais();
            }
        }

        /// <summary>
        /// DateTime result for a value that was set as a string, so the conversion has already
        /// happened in the business layer.
        /// </summary>
        public DateTime RetornarDataComposicaoCapitalSocial()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarDataComposicaoCapitalSocial();
            }
        }

        /// <summary>
        /// DateTime counterpart of AtribuirDataUltimaAlteracao.
        /// </summary>
        public DateTime RetornarDataUltimaAlteracao()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarDataUltimaAlteracao();
            }
        }

        /// <summary>
        /// Returns a single shareholder entity built by the business object from its current field
        /// values.
        /// </summary>
        public ControleAcionarioAcionista RetornarEntidadeAcionistaPreenchida()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarEntidadeAcionistaPreenchida();
            }
        }

        /// <summary>
        /// The preferred-share counterpart, returning one ControleAcionarioPreferencial.
        /// </summary>
        public ControleAcionarioPreferencial RetornarEntidadePreferencialPreenchida()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarEntidadePreferencialPreenchida();
            }
        }

        /// <summary>
        /// Returns the Estado object stored through AtribuirEstado.
        /// </summary>
        public Estado RetornarEstado()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarEstado();
            }
        }

        /// <summary>
        /// Int32 counterpart of AtribuirIdentificacaoAcionistaRelacionado.
        /// </summary>
        public Int32 RetornarIdentificacaoAcionistaRelacionado()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarIdentificacaoAcionistaRelacionado();
            }
        }

        /// <summary>
        /// Returns a List of shareholder entries from RetornarListaPreenchida, a separate business
        /// call from the ControleAcionarioAcionistas property.
        /// </summary>
        public List<ControleAcionarioAcionista> RetornarListaPreenchida()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarListaPreenchida();
            }
        }

        /// <summary>
        /// String counterpart of AtribuirNacionalidade.
        /// </summary>
        public String RetornarNacionalidade()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarNacionalidade();
            }
        }

        /// <summary>
        /// Int16 counterpart of AtribuirParticipanteAcionista.
        /// </summary>
        public Int16 RetornarParticipanteAcionista()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarParticipanteAcionista();
            }
        }

        /// <summary>
        /// Returns a Decimal, although the setter took a string.
        /// </summary>
        public Decimal RetornarPercentualAcoesOrdinarias()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarPercentualAcoesOrdinarias();
            }
        }

        /// <summary>
        /// Decimal form of the preferred-share percentage.
        /// </summary>
        public Decimal RetornarPercentualAcoesPreferenciais()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarPercentualAcoesPreferenciais();
            }
        }

        /// <summary>
        /// Decimal form of the total percentage.
        /// </summary>
        public Decimal RetornarPercentualTotalAcoes()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarPercentualTotalAcoes();
            }
        }

        /// <summary>
        /// Returns the Pessoa stored through AtribuirPessoa.
        /// </summary>
        public Pessoa RetornarPessoa()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarPessoa();
            }
        }

        /// <summary>
        /// Int64 ordinary-share count, the same type the setter received as long.
        /// </summary>
        public Int64 RetornarQuantidadeAcoesOrdinarias()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarQuantidadeAcoesOrdinarias();
            }
        }
       
        /// <summary>
        /// Int64 preferred-share count.
        /// </summary>
        public Int64 RetornarQuantidadeAcoesPreferenciais()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarQuantidadeAcoesPreferenciais();
            }
        }

        /// <summary>
        /// Int64 total count.
        /// </summary>
        public Int64 RetornarQuantidadeTotalAcoes()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarQuantidadeTotalAcoes();
            }
        }

        /// <summary>
        /// Returns the TipoControleAcionario set through AtribuirTipoRegistro.
        /// </summary>
        public TipoControleAcionario RetornarTipoRegistro()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.RetornarTipoRegistro();
            }
        }
        #endregion

        #region Métodos Salvar
        /// <summary>
        /// Método que realiza a gravação no formulário
        /// </summary>
        public void Salvar()
        {
            // The only place a GerenciadorBD is built with the argument true and kept in a
            // variable. The variable is needed because CommitTransaction is called on it.
            using (GerenciadorBD ger = new GerenciadorBD(true))
            {
                // Runs first, so CommitTransaction is reached only if the business Salvar returns
                // normally. If Salvar throws, the commit is skipped and the using block only
                // disposes ger.
                _controleAcionarioNegocios.Salvar();
                // Called on the same scope object before the using block disposes it. Moving it
                // after the block would call it on a disposed object.
                ger.CommitTransaction();
            }
        }
        #endregion

        #region Métodos Selecionar

        /// <summary>
        /// The Selecionar methods map an int code to its display string through the business
        /// object, one scope per lookup.
        /// </summary>
        public String SelecionarAcionistaControlador(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.SelecionarAcionistaControlador(codigo);
            }
        }

        /// <summary>
        /// Int code lookup for a share class, even though the class setter elsewhere takes a long.
        /// </summary>
        public String SelecionarClasseAcao(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.SelecionarClasseAcao(codigo);
            }
        }

        /// <summary>
        /// Looks up a currency-scale code. No setter in this class stores it.
        /// </summary>
        public String SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.SelecionarEscalaMoeda(codigoEscalaMoeda);
            }
        }

        /// <summary>
        /// Looks up a currency code, also with no matching setter in this class.
        /// </summary>
        public String SelecionarMoeda(int codigoMoeda)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.SelecionarMoeda(codigoMoeda);
            }
        }

        /// <summary>
        /// Int code lookup matching the ListarParticipanteAcordoAcionista options.
        /// </summary>
        public String SelecionarParticipanteAcordoAcionista(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.SelecionarParticipanteAcordoAcionista(codigo);
            }
        }
        #endregion

        #region Métodos Validar

        /// <summary>
        /// The Validar methods return void, so a rejected value can only surface as an exception or
        /// as state kept by the business object. An exception passes through the using block after
        /// the scope is disposed.
        /// </summary>
        public void ValidarAcionistaControlador(object value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarAcionistaControlador(value);
            }
        }

        /// <summary>
        /// Takes a TipoControleAcionarioClasse as well as an untyped object value, and forwards
        /// both in that order.
        /// </summary>
        public void ValidarClasseAcaoPorClasseAcao(TipoControleAcionarioClasse tipo, object value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarClasseAcaoPorClasseAcao(tipo, value);
            }
        }

        /// <summary>
        /// Checks the raw string against a person type. Calling it with a type that does not match
        /// the number leaves the decision to the business layer.
        /// </summary>
        public void ValidarCPFCNPJ(TipoPessoa tipoPessoa, string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarCPFCNPJ(tipoPessoa, value);
            }
        }
        
        /// <summary>
        /// Date check that takes the raw string plus the person type, so the same text can be
        /// judged differently per TipoPessoa.
        /// </summary>
        public void ValidarDataComposicaoCapitalSocial(TipoPessoa tipoPessoa, string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarDataComposicaoCapitalSocial(tipoPessoa, value);
            }
        }

        /// <summary>
        /// Same shape as ValidarDataComposicaoCapitalSocial, for the last-change date.
        /// </summary>
        public void ValidarDataUltimaAlteracao(TipoPessoa tipoPessoa, string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarDataUltimaAlteracao(tipoPessoa, value);
            }
        }

        /// <summary>
        /// Validates a string state value, whereas the setter takes an Estado object.
        /// </summary>
        public void ValidarEstado(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarEstado(value);
            }
        }

        /// <summary>
        /// Validates the nationality string.
        /// </summary>
        public void ValidarNacionalidade(string value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarNacionalidade(value);
            }
        }

        /// <summary>
        /// Validates a name string. It is independent of the two AtribuirNomePessoa overloads.
        /// </summary>
        public void ValidarNomePessoa(String value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarNomePessoa(value);
            }
        }

        /// <summary>
        /// Takes an untyped object, like ValidarAcionistaControlador, so any type test on the value
        /// is done by the business object.
        /// </summary>
        public void ValidarParticipanteAcionista(object value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarParticipanteAcionista(value);
            }
        }

        /// <summary>
        /// Decimal check for the ordinary-share percentage.
        /// </summary>
        public void ValidarPercentualAcoesOrdinarias(Decimal value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarPercentualAcoesOrdinarias(value);
            }
        }

        /// <summary>
        /// Decimal check for the per-class percentage.
        /// </summary>
        public void ValidarPercentualAcoesPorClasseAcao(Decimal value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarPercentualAcoesPorClasseAcao(value);
            }
        }

        /// <summary>
        /// Decimal check for the preferred-share percentage.
        /// </summary>
        public void ValidarPercentualAcoesPreferenciais(Decimal value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarPercentualAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// Record type first, then value. Both are forwarded in that order to the business method.
        /// </summary>
        public void ValidarPercentualTotalAcoes(TipoControleAcionario tipoControleAcionario, Decimal value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarPercentualTotalAcoes(tipoControleAcionario, value);
            }
        }

        /// <summary>
        /// Int64 check for the ordinary-share count.
        /// </summary>
        public void ValidarQuantidadeAcoesOrdinarias(Int64 value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarQuantidadeAcoesOrdinarias(value);
            }
        }

        /// <summary>
        /// Int64 check for the per-class count.
        /// </summary>
        public void ValidarQuantidadeAcoesPorClasseAcao(Int64 value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarQuantidadeAcoesPorClasseAcao(value);
            }
        }

        /// <summary>
        /// Int64 overload. The entity overload below is chosen when a ControleAcionarioAcionista is
        /// passed.
        /// </summary>
        public void ValidarQuantidadeAcoesPreferenciais(Int64 value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarQuantidadeAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// Entity overload, which validates the preferred-share quantity from a whole shareholder
        /// entry rather than a bare number.
        /// </summary>
        public void ValidarQuantidadeAcoesPreferenciais(ControleAcionarioAcionista value)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarQuantidadeAcoesPreferenciais(value);
            }
        }

        /// <summary>
        /// Forwards all four arguments in the same order. Swapping the ordinary and preferred
        /// counts would compile, because both are Int64, but the business method would receive them
        /// transposed.
        /// </summary>
        public void ValidarQuantidadeTotalAcoes(TipoControleAcionario tipoControleAcionario, Int64 qtdAcoesOrdinarias, Int64 qtdAcoesPreferenciais, Int64 qtdTotalAcoes)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarQuantidadeTotalAcoes(tipoControleAcionario, qtdAcoesOrdinarias, qtdAcoesPreferenciais, qtdTotalAcoes);
            }
        }

        /// <summary>
        /// Returns the business object's bool answer about the stored person, read inside a scope.
        /// </summary>
        public bool VerificarPessoa()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.VerificarPessoa();
            }
        }
        #endregion

        #region Exportar e Importar
        /// <summary>
        /// Overrides the GerenciadorBase export and forwards the file path to the business object,
        /// which does the writing.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is passed on as the array itself, so the business ImportarXml receives
        /// the same arguments the caller supplied. The result comes back typed as object.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ImportarXml(caminhoArquivo,parametros);
            }
        }

        /// <summary>
        /// Imports one form section for the given Int64 document number and returns the business
        /// result as object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Verificar Erros

        /// <summary>
        /// Overrides the base error check. The returned list of Validador items comes from the
        /// business object's current state.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _controleAcionarioNegocios.VerificarErros();
            }
        }
        #endregion

        #region Validações de Lista
        /// <summary>
        /// Arguments go to the business method in the order cpfCnpj, codigoOpcao, tipoPessoa,
        /// inside a single scope.
        /// </summary>
        public void ValidarCPFCNPJInformado(string cpfCnpj, int codigoOpcao, TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _controleAcionarioNegocios.ValidarCPFCNPJInformado(cpfCnpj, codigoOpcao, tipoPessoa);
            }
        }
        #endregion
    }
}
