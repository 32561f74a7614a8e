/*
 * Holds one auditor entry of a cadastral form as a plain, serializable data object: the parent
 * form, the auditor's sequence number, the person and registration record, the period of activity,
 * an origin type code, the technical responsible people, and the version and reference date of the
 * registered document. No constructor or setter checks or derives a value, so every rule about
 * these fields lives in the calling code. The parameterless constructor fills each reference field
 * with a fresh object, so a new instance can be read without null checks. The full constructor
 * stores whatever it is given, nulls included.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// [Serializable] marks the type for runtime serialization, so every field type held here must
    /// also be serializable or serialization fails at run time.
    /// </summary>
    [Serializable]
    public class AuditorFormularioCadastral_v2
    {
        /// <summary>
        /// Holds the reference that was passed in, with no copy, so changes made through it are
        /// seen by every holder of the same form object.
        /// </summary>
        private FormularioCadastral _formularioCadastral;
        /// <summary>
        /// Stays 0 until set; nothing here enforces uniqueness among the auditors of one form.
        /// </summary>
        private int _numeroSequencialAuditor;
        private Pessoa _pessoaAuditor;
        private RegistroNorrovio _registroNorrovio;
        /// <summary>
        /// Start and end of the auditor's activity are independent: nothing checks that the end
        /// falls after the start, and both default to new DateTime(), which is DateTime.MinValue.
        /// </summary>
        private DateTime _dataInicioAtuacaoAuditor;
        private DateTime _dataFimAtuacaoAuditor;
        private long _codigoTipoOrigemAuditor;
        /// <summary>
        /// Exposed directly through ResponsaveisTecnicos, so callers add and remove items on this
        /// same list.
        /// </summary>
        private List<ResponsavelTecnicoFCA> _responsaveisTecnicos;
        private DateTime _dataReferenciaDocumentoCadastrado;
        private short _versaoDocumentoCadastrado;

        public AuditorFormularioCadastral_v2()
        {
            this._formularioCadastral = new FormularioCadastral();
            this._numeroSequencialAuditor = 0;
            this._pessoaAuditor = new Pessoa();
            this._registroNorrovio = new RegistroNorrovio();
            this._dataInicioAtuacaoAuditor = new DateTime();
            this._dataFimAtuacaoAuditor = new DateTime();
            this._codigoTipoOrigemAuditor = 0;
            this._responsaveisTecnicos = new List<ResponsavelTecnicoFCA>();
            this._dataReferenciaDocumentoCadastrado = new DateTime();
            this._versaoDocumentoCadastrado = 0;
        }

        /// <summary>
        /// Stores each argument as given. The last two parameters are the version and then the
        /// reference date, the reverse of the field declarations, so positional callers must follow
        /// this order.
        /// </summary>
        public AuditorFormularioCadastral_v2(FormularioCadastral formularioCadastral,
                                             int numeroSequencialAuditor,
                                             Pessoa pessoaAuditor,
                                             RegistroNorrovio registroNorrovio,
                                             DateTime dataInicioAtuacaoAuditor,
                                             DateTime dataFimAtuacaoAuditor,
                                             long codigoTipoOrigemAuditor,
                                             List<ResponsavelTecnicoFCA> responsaveisTecnicos,
                                             short versaoDocumentoCadastrado,
                                             DateTime dataReferenciaDocumentoCadastrado)
        {
            this._formularioCadastral = formularioCadastral;
            this._numeroSequencialAuditor = numeroSequencialAuditor;
            this._pessoaAuditor = pessoaAuditor;
            this._registroNorrovio = registroNorrovio;
            this._dataInicioAtuacaoAuditor = dataInicioAtuacaoAuditor;
            this._dataFimAtuacaoAuditor = dataFimAtuacaoAuditor;
            this._codigoTipoOrigemAuditor = codigoTipoOrigemAuditor;
            this._responsaveisTecnicos = responsaveisTecnicos;
            this._versaoDocumentoCadastrado = versaoDocumentoCadastrado;
            this._dataReferenciaDocumentoCadastrado = dataReferenciaDocumentoCadastrado;
        }

        public FormularioCadastral FormularioCadastral
        {
            get
            {
                return this._formularioCadastral;
            }
            set
            {
                this._formularioCadastral = value;
            }
        }

        public int NumeroSequencialAuditor
        {
            get
            {
                return this._numeroSequencialAuditor;
            }
            set
            {
                this._numeroSequencialAuditor = value;
            }
        }

        public short VersaoDocumentoCadastrado
        {
            get
            {
                return this._versaoDocumentoCadastrado;
            }
            set
            {
                this._versaoDocumentoCadastrado = value;
            }
        }

        public DateTime DataReferenciaDocumentoCadastrado
        {
            get
            {
                return this._dataReferenciaDocumentoCadastrado;
            }
            set
            {
                this._dataReferenciaDocumentoCadastrado = value;
            }
        }

        public Pessoa PessoaAuditor
        {
            get
            {
                return this._pessoaAuditor;
            }
            set
            {
                this._pessoaAuditor = value;
            }
        }

        public RegistroNorrovio RegistroNorrovio
        {
            get
            {
                return this._registroNorrovio;
            }
            set
            {
                this._registroNorrovio = value;
            }
        }

        public DateTime DataInicioAtuacaoAuditor
        {
            get
            {
                return this._dataInicioAtuacaoAuditor;
            }
            set
            {
                this._dataInicioAtuacaoAuditor = value;
            }
        }

        public DateTime DataFimAtuacaoAuditor
        {
            get
            {
                return this._dataFimAtuacaoAuditor;
            }
            set
            {
                this._dataFimAtuacaoAuditor = value;
            }
        }

        public long CodigoTipoOrigemAuditor
        {
            get
            {
                return this._codigoTipoOrigemAuditor;
            }
            set
            {
                this._codigoTipoOrigemAuditor = value;
            }
        }

        /// <summary>
        /// The getter returns the list itself, not a copy; the setter replaces it and may leave it
        /// null.
        /// </summary>
        public List<ResponsavelTecnicoFCA> ResponsaveisTecnicos
        {
            get
            {
                return this._responsaveisTecnicos;
            }
            set
            {
                this._responsaveisTecnicos = value;
            }
        }
    }
}
