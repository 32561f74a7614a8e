/*
 * Extends EnderecoPrestadorServicoEscrituracaoAcao with display values for the share bookkeeping
 * service provider. These are: whether there is one, company name, CNPJ, responsible person, city,
 * state, country and service period. The period is held twice, once as text and once as start and
 * end DateTime values, and nothing in this class keeps the two in step. The strings are null until
 * set.
 */
using System;
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioPrestadorServicoEscrituracaoAcoes : EnderecoPrestadorServicoEscrituracaoAcao
    {
        /// <summary>
        /// Stored as text rather than bool, so the caller chooses the yes or no wording.
        /// </summary>
        private string _possuiPrestador;
        private string _razaoSocial;
        private string _cnpj;
        private string _nomeResponsavel;
        private string _nomeCidade;
        private string _nomeEstado;
        private string _nomePais;
        private string _periodoPrestacaoServico;
        /// <summary>
        /// As a DateTime, this reads as default(DateTime), which is DateTime.MinValue, until it is
        /// set. A report that reads it unassigned gets that value, not an empty cell.
        /// </summary>
        private DateTime _periodoPrestacaoInicio;
        private DateTime _periodoPrestacaoFim;

        public string PeriodoPrestacaoServico
        {
            get { return _periodoPrestacaoServico; }
            set { _periodoPrestacaoServico = value; }
        }

        public string PossuiPrestador
        {
            get { return _possuiPrestador; }
            set { _possuiPrestador = value; }
        }

        public string RazaoSocial
        {
            get { return _razaoSocial; }
            set { _razaoSocial = value; }
        }

        public string Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        public string NomeResponsavel
        {
            get { return _nomeResponsavel; }
            set { _nomeResponsavel = value; }
        }

        public string NomeCidade
        {
            get { return _nomeCidade; }
            set { _nomeCidade = value; }
        }

        public string NomeEstado
        {
            get { return _nomeEstado; }
            set { _nomeEstado = value; }
        }

        public string NomePais
        {
            get { return _nomePais; }
            set { _nomePais = value; }
        }

        public DateTime PeriodoPrestacaoInicio
        {
            get { return _periodoPrestacaoInicio; }
            set { _periodoPrestacaoInicio = value; }
        }

        public DateTime PeriodoPrestacaoFim
        {
            get { return _periodoPrestacaoFim; }
            set { _periodoPrestacaoFim = value; }
        }

    }
}
