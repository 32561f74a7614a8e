/*
 * Models one shareholder in a company's control structure: identity, nationality and state,
 * common, preferred and total share counts with their percentages, controller and participant
 * flags, dates, and links to a representative. Shareholders nest through a list of child
 * shareholders, forming a tree whose depth is carried in Nivel. Each node can also hold its
 * preferred class breakdown as ControleAcionarioPreferencial items. Every count, percentage and
 * flag is stored as given; nothing recomputes totals or percentages or keeps Nivel in step with
 * the actual nesting.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable]
    public class ControleAcionarioAcionista
    {
        /// <summary>
        /// Excluded from XML by the attribute on its property, so after XML deserialization it is
        /// the fresh Documento made by the constructor.
        /// </summary>
        private Documento _documento;
        private int _numeroIdentificacaoAcionista;
        /// <summary>
        /// Previous identifier, kept beside the current one. It is left out of XML, so it survives
        /// only in memory or through runtime serialization.
        /// </summary>
        private int _numeroIdentificacaoAcionistaOld;
        /// <summary>
        /// Starts as TipoControleAcionario.NaoEspecificado, so an unset type can be told apart from
        /// any chosen one.
        /// </summary>
        private TipoControleAcionario _tipoRegistro;
        private Pessoa _pessoa;
        private string _nacionalidade;
        private Estado _estado;
        private long _quantidadeAcoesOrdinarias;
        /// <summary>
        /// Percentages are decimal, so a value such as 33.3333 keeps its exact digits. No range is
        /// checked, so callers decide the scale.
        /// </summary>
        private decimal _percentualAcoesOrdinarias;
        private long _quantidadeAcoesPreferenciais;
        private decimal _percentualAcoesPreferenciais;
        /// <summary>
        /// The total share count and total percentage are not derived: setting 600 common and 400
        /// preferred leaves this at 0 on a fresh object until 1000 is set.
        /// </summary>
        private long _quantidadeTotalAcoes;
        private decimal _percentualTotalAcoes;
        /// <summary>
        /// The participant and controller flags are shorts with a default of 0; no set of allowed
        /// values is enforced here.
        /// </summary>
        private short _participanteAcionista;
        private short _acionistaControlador;
        private DateTime _dataComposicaoCapitalSocial;
        /// <summary>
        /// Refers to another shareholder by number only; nothing here resolves or checks that
        /// reference.
        /// </summary>
        private int _identificacaoAcionistaRelacionado;
        private DateTime _dataUltimaAlteracao;
        private List<ControleAcionarioPreferencial> _controlesAcionariosPreferenciais;
        /// <summary>
        /// Children of this shareholder in the control tree. XML serialization writes them nested
        /// and cannot represent a cycle, so a node must never appear among its own descendants.
        /// </summary>
        private List<ControleAcionarioAcionista> _controlesAcionariosAcionistasFilhos;
        /// <summary>
        /// Not set by the constructor, so a new node reports level 0 regardless of where it is
        /// later attached.
        /// </summary>
        private int _nivel;
        /// <summary>
        /// Two residency indicators exist, this domain detail and the int one below, and neither
        /// updates the other.
        /// </summary>
        private DetalheDominio _indicadorAcionistaResidenteNoExterior;
        private Pessoa _pessoaRepresentanteOuMandatario;
        /// <summary>
        /// The int form of the residency indicator, 0 until set.
        /// </summary>
        private int _indicadorAcionistaResidenteExterior;
        /// <summary>
        /// Not initialized by the constructor, so it starts at 0.
        /// </summary>
        private int _codRepresentanteLegalDoAcionista;

        /// <summary>
        /// Gives every reference field a new object or an empty list and sets the type to
        /// NaoEspecificado, so a fresh node can be filled and nested without null checks. Nivel and
        /// the last two int codes keep their default of 0.
        /// </summary>
        public ControleAcionarioAcionista()
        {
            this._documento = new Documento();
            this._numeroIdentificacaoAcionista = 0;
            this._numeroIdentificacaoAcionistaOld = 0;
            this._tipoRegistro = TipoControleAcionario.NaoEspecificado;
            this._pessoa = new Pessoa();
            this._nacionalidade = string.Empty;
            this._estado = new Estado();
            this._quantidadeAcoesOrdinarias = 0;
            this._percentualAcoesOrdinarias = 0;
            this._quantidadeAcoesPreferenciais = 0;
            this._percentualAcoesPreferenciais = 0;
            this._quantidadeTotalAcoes = 0;
            this._percentualTotalAcoes = 0;
            this._participanteAcionista = 0;
            this._acionistaControlador = 0;
            this._dataComposicaoCapitalSocial = new DateTime();
            this._identificacaoAcionistaRelacionado = 0;
            this._dataUltimaAlteracao = new DateTime();
            this._controlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            this._controlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            this._indicadorAcionistaResidenteNoExterior = new DetalheDominio();
            this._pessoaRepresentanteOuMandatario = new Pessoa();
        }
        [XmlIgnore]
        public Documento Documento
        {
            get
            {
                return this._documento;
            }
            set
            {
                this._documento = value;
            }
        }
        public int NumeroIdentificacaoAcionista
        {
            get
            {
                return this._numeroIdentificacaoAcionista;
            }
            set
            {
                this._numeroIdentificacaoAcionista = value;
            }
        }
        [XmlIgnore]
        public int NumeroIdentificacaoAcionistaOld
        {
            get
            {
                return this._numeroIdentificacaoAcionistaOld;
            }
            set
            {
                this._numeroIdentificacaoAcionistaOld = value;
            }
        }
        public TipoControleAcionario TipoRegistro
        {
            get
            {
                return this._tipoRegistro;
            }
            set
            {
                this._tipoRegistro = value;
            }
        }
        public Pessoa Pessoa
        {
            get
            {
                return this._pessoa;
            }
            set
            {
                this._pessoa = value;
            }
        }
        public string Nacionalidade
        {
            get
            {
                return this._nacionalidade;
            }
            set
            {
                this._nacionalidade = value;
            }
        }
        public Estado Estado
        {
            get
            {
                return this._estado;
            }
            set
            {
                this._estado = value;
            }
        }
        public long QuantidadeAcoesOrdinarias
        {
            get
            {
                return this._quantidadeAcoesOrdinarias;
            }
            set
            {
                this._quantidadeAcoesOrdinarias = value;
            }
        }
        public decimal PercentualAcoesOrdinarias
        {
            get
            {
                return this._percentualAcoesOrdinarias;
            }
            set
            {
                this._percentualAcoesOrdinarias = value;
            }
        }
        public long QuantidadeAcoesPreferenciais
        {
            get
            {
                return this._quantidadeAcoesPreferenciais;
            }
            set
            {
                this._quantidadeAcoesPreferenciais = value;
            }
        }
        public decimal PercentualAcoesPreferenciais
        {
            get
            {
                return this._percentualAcoesPreferenciais;
            }
            set
            {
                this._percentualAcoesPreferenciais = value;
            }
        }
        public long QuantidadeTotalAcoes
        {
            get
            {
                return this._quantidadeTotalAcoes;
            }
            set
            {
                this._quantidadeTotalAcoes = value;
            }
        }
        public decimal PercentualTotalAcoes
        {
            get
            {
                return this._percentualTotalAcoes;
            }
            set
            {
                this._percentualTotalAcoes = value;
            }
        }
        public short ParticipanteAcionista
        {
            get
            {
                return this._participanteAcionista;
            }
            set
            {
                this._participanteAcionista = value;
            }
        }
        public short AcionistaControlador
        {
            get
            {
                return this._acionistaControlador;
            }
            set
            {
                this._acionistaControlador = value;
            }
        }
        public DateTime DataComposicaoCapitalSocial
        {
            get
            {
                return this._dataComposicaoCapitalSocial;
            }
            set
            {
                this._dataComposicaoCapitalSocial = value;
            }
        }
        public int IdentificacaoAcionistaRelacionado
        {
            get
            {
                return this._identificacaoAcionistaRelacionado;
            }
            set
            {
                this._identificacaoAcionistaRelacionado = value;
            }
        }
        public DateTime DataUltimaAlteracao
        {
            get
            {
                return this._dataUltimaAlteracao;
            }
            set
            {
                this._dataUltimaAlteracao = value;
            }
        }
        /// <summary>
        /// Returns the live list, so items added through it go straight into this shareholder's
        /// preferred breakdown.
        /// </summary>
        public List<ControleAcionarioPreferencial> ControlesAcionariosPreferenciais
        {
            get
            {
                return this._controlesAcionariosPreferenciais;
            }
            set
            {
                this._controlesAcionariosPreferenciais = value;
            }
        }
        /// <summary>
        /// Returns the live child list, so callers build the tree by adding to it. Setting it to
        /// null leaves a node whose children cannot be enumerated.
        /// </summary>
        public List<ControleAcionarioAcionista> ControlesAcionariosAcionistasFilhos
        {
            get
            {
                return this._controlesAcionariosAcionistasFilhos;
            }
            set
            {
                this._controlesAcionariosAcionistasFilhos = value;
            }
        }
        public int Nivel
        {
            get
            {
                return this._nivel;
            }
            set
            {
                this._nivel = value;
            }
        }
        public DetalheDominio IndicadorAcionistaResidenteNoExterior
        {
            get
            {
                return _indicadorAcionistaResidenteNoExterior;
            }
            set
            {
                _indicadorAcionistaResidenteNoExterior = value;
            }
        }
        public Pessoa PessoaRepresentanteOuMandatario
        {
            get
            {
                return _pessoaRepresentanteOuMandatario;
            }
            set
            {
                _pessoaRepresentanteOuMandatario = value;
            }
        }
        public int IndicadorAcionistaResidenteExterior
        {
            get
            {
                return _indicadorAcionistaResidenteExterior;
            }
            set
            {
                _indicadorAcionistaResidenteExterior = value;
            }
        }
        public int CodRepresentanteLegalDoAcionista
        {
            get
            {
                return _codRepresentanteLegalDoAcionista;
            }
            set
            {
                _codRepresentanteLegalDoAcionista = value;
            }
        }
    }
}
