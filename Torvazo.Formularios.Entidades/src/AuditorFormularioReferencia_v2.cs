/*
 * Holds one auditor entry of a reference form as plain state: the auditor, the technical
 * responsible people, the contracted service, fees, substitution and disagreement texts, contract
 * dates, a sequence number, a type code, and the registered document's version and reference date.
 * No member computes anything, and every property reads or writes its backing field directly. The
 * constructor creates the four object-valued members up front so callers can fill nested data
 * straight away. Strings stay null and dates stay at DateTime.MinValue until they are set. The
 * link back to the owning FormularioReferencia is excluded from XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class AuditorFormularioReferencia_v2
    {
        /// <summary>
        /// Created empty in the constructor and replaced as a whole whenever PessoaAuditor is
        /// assigned.
        /// </summary>
        private Pessoa _pessoaAuditor;

        /// <summary>
        /// Starts as an empty list, so callers may Add without a null check. Assigning
        /// ResponsaveisTecnicos swaps the list reference itself, and a null assignment is stored as
        /// is.
        /// </summary>
        private List<ResponsavelTecnicoFRE> _responsaveisTecnicos;

        private RegistroNorrovio _registroNorrovio;

        private string _descricaoServicoContratado;

        private string _justificativaSubstituicao;

        private string _honorariosServicosPresta;

        private string _razaoApresentadaAuditorDiscordancia;

        /// <summary>
        /// Both contract dates default to DateTime.MinValue and are stored without any comparison
        /// between start and end.
        /// </summary>
        private DateTime _dataInicioContratacaoAuditorServico;

        private DateTime _dataFimContratacaoAuditorServico;

        private FormularioReferencia _formularioReferencia;

        private int _numeroSequencialAuditor;

        /// <summary>
        /// Kept as a long code, with no range enforced here.
        /// </summary>
        private long _tipoAuditor;

        private DateTime _dataReferenciaDocumentoCadastrado;

        private short _versaoDocumentoCadastrado;

        /// <summary>
        /// Only the four reference-type fields are instantiated. The string fields remain null,
        /// which XmlSerializer leaves out of its output by default.
        /// </summary>
        public AuditorFormularioReferencia_v2()
        {
            _pessoaAuditor = new Pessoa();
            _responsaveisTecnicos = new List<ResponsavelTecnicoFRE>();
            _formularioReferencia = new FormularioReferencia();
            _registroNorrovio = new RegistroNorrovio();
        }

        public short VersaoDocumentoCadastrado
        {
            get
            {
                return _versaoDocumentoCadastrado;
            }
            set
            {
                _versaoDocumentoCadastrado = value;
            }
        }

        public DateTime DataReferenciaDocumentoCadastrado
        {
            get
            {
                return _dataReferenciaDocumentoCadastrado;
            }
            set
            {
                _dataReferenciaDocumentoCadastrado = value;
            }
        }

        public long TipoAuditor
        {
            get
            {
                return _tipoAuditor;
            }
            set
            {
                _tipoAuditor = value;
            }
        }
        public int NumeroSequencialAuditor
        {
            get
            {
                return _numeroSequencialAuditor;
            }
            set
            {
                _numeroSequencialAuditor = value;
            }
        }
        public RegistroNorrovio RegistroNorrovio
        {
            get
            {
                return _registroNorrovio;
            }
            set
            {
                _registroNorrovio = value;
            }
        }

        /// <summary>
        /// XmlSerializer skips this property, so a deserialized instance holds the empty
        /// FormularioReferencia made by the constructor. Any link to the real form has to be
        /// assigned again after deserializing.
        /// </summary>
        [XmlIgnore()]
        public FormularioReferencia FormularioReferencia
        {
            get
            {
                return _formularioReferencia;
            }
            set
            {
                _formularioReferencia = value;
            }
        }

        public string DescricaoServicoContratado
        {
            get
            {
                return _descricaoServicoContratado;
            }
            set
            {
                _descricaoServicoContratado = value;
            }
        }
        public string JustificativaSubstituicao
        {
            get
            {
                return _justificativaSubstituicao;
            }
            set
            {
                _justificativaSubstituicao = value;
            }
        }

        public string HonorariosServicosPresta
        {
            get
            {
                return _honorariosServicosPresta;
            }
            set
            {
                _honorariosServicosPresta = value;
            }
        }

        public string RazaoApresentadaAuditorDiscordancia
        {
            get
            {
                return _razaoApresentadaAuditorDiscordancia;
            }
            set
            {
                _razaoApresentadaAuditorDiscordancia = value;
            }
        }
        public DateTime DataInicioContratacaoAuditorServico
        {
            get
            {
                return _dataInicioContratacaoAuditorServico;
            }
            set
            {
                _dataInicioContratacaoAuditorServico = value;
            }
        }
        public DateTime DataFimContratacaoAuditorServico
        {
            get
            {
                return _dataFimContratacaoAuditorServico;
            }
            set
            {
                _dataFimContratacaoAuditorServico = value;
            }
        }

        public Pessoa PessoaAuditor
        {
            get
            {
                return _pessoaAuditor;
            }
            set
            {
                _pessoaAuditor = value;
            }
        }
        /// <summary>
        /// Returns the live list, not a copy, so changes made through the getter affect this
        /// instance.
        /// </summary>
        public List<ResponsavelTecnicoFRE> ResponsaveisTecnicos
        {
            get
            {
                return _responsaveisTecnicos;
            }
            set
            {
                _responsaveisTecnicos = value;
            }
        }
    }
}
