/*
 * Links a technical responsible party to a document and an auditor record, with a sequence number
 * and start and end dates of acting. The parameterless constructor fills every reference with a
 * new default object and sets both dates to new DateTime(), which is DateTime.MinValue, so an
 * unset date can be detected by comparing with that value. The full constructor stores whatever it
 * receives, including null references, and checks no relation between the two dates.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    public class ResponsavelTecnicoFCA
    {
        private Documento _documento;
        private AuditorFormularioCadastral_v2 _auditorFormularioCadastral;
        private int _numeroSequencialResponsavelTecnico;
        private Pessoa _pessoaResponsavelTecnico;
        private DateTime _dataInicialAtuacaoResponsavelTecnico;
        private DateTime _dataTerminoAtuacaoResponsavelTecnico;

        public ResponsavelTecnicoFCA()
        {
            _documento = new Documento();
            _auditorFormularioCadastral = new AuditorFormularioCadastral_v2();
            _numeroSequencialResponsavelTecnico = 0;
            _pessoaResponsavelTecnico = new Pessoa();
            // new DateTime() and default(DateTime) are the same value, DateTime.MinValue, so a
            // check against either detects the unset state.
            _dataInicialAtuacaoResponsavelTecnico = new DateTime();
            _dataTerminoAtuacaoResponsavelTecnico = new DateTime();
        }

        /// <summary>
        /// No ordering is enforced. An end date earlier than the start date, or one left at
        /// DateTime.MinValue, is stored unchanged.
        /// </summary>
        public ResponsavelTecnicoFCA(Documento documento, AuditorFormularioCadastral_v2 auditorFormularioCadastral, int numeroSequencialResponsavelTecnico, Pessoa pessoaResponsavelTecnico, DateTime dataInicialAtuacaoResponsavelTecnico, DateTime dataTerminoAtuacaoResponsavelTecnico)
        {
            _documento = documento;
            _auditorFormularioCadastral = auditorFormularioCadastral;
            _numeroSequencialResponsavelTecnico = numeroSequencialResponsavelTecnico;
            _pessoaResponsavelTecnico = pessoaResponsavelTecnico;
            _dataInicialAtuacaoResponsavelTecnico = dataInicialAtuacaoResponsavelTecnico;
            _dataTerminoAtuacaoResponsavelTecnico = dataTerminoAtuacaoResponsavelTecnico;
        }

        public Documento Documento
        {
            get
            {
                return _documento;
            }
            set
            {
                _documento = value;
            }
        }

        public AuditorFormularioCadastral_v2 AuditorFormularioCadastral
        {
            get
            {
                return _auditorFormularioCadastral;
            }
            set
            {
                _auditorFormularioCadastral = value;
            }
        }

        /// <summary>
        /// Defaults to 0 in the parameterless constructor. Nothing here checks that the number is
        /// unique within a document.
        /// </summary>
        public int NumeroSequencialResponsavelTecnico
        {
            get
            {
                return _numeroSequencialResponsavelTecnico;
            }
            set
            {
                _numeroSequencialResponsavelTecnico = value;
            }
        }

        public Pessoa PessoaResponsavelTecnico
        {
            get
            {
                return _pessoaResponsavelTecnico;
            }
            set
            {
                _pessoaResponsavelTecnico = value;
            }
        }

        public DateTime DataInicialAtuacaoResponsavelTecnico
        {
            get
            {
                return _dataInicialAtuacaoResponsavelTecnico;
            }
            set
            {
                _dataInicialAtuacaoResponsavelTecnico = value;
            }
        }

        public DateTime DataTerminoAtuacaoResponsavelTecnico
        {
            get
            {
                return _dataTerminoAtuacaoResponsavelTecnico;
            }
            set
            {
                _dataTerminoAtuacaoResponsavelTecnico = value;
            }
        }
    }
}
