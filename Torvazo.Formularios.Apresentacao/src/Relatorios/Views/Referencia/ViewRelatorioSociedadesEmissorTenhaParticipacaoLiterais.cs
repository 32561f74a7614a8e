/*
 * Holds the caption texts for a report on companies in which the issuer holds an interest. Every
 * member is a private string with a matching get/set property and no logic, so the class only
 * carries whatever labels a caller assigns, and unset labels stay null. The class has no access
 * modifier, so it is internal and usable only inside its own assembly.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioSociedadesEmissorTenhaParticipacaoLiterais
    {
        private string _tituloRelatorio;
        private string _moeda;
        /// <summary>
        /// Captions for the company identification columns: corporate name, CNPJ, and the country,
        /// state and municipality of the company's seat.
        /// </summary>
        private string _razaoSocial;
        private string _cnpj;
        private string _paisSede;
        private string _ufSede;
        private string _municipioSede;
        private string _descricaoAtividadeDesenvolvidas;
        /// <summary>
        /// Caption for the issuer's percentage stake; only the heading text lives here, not the
        /// percentage itself.
        /// </summary>
        private string _porcentagemParticipacaoEmissor;
        private string _tipoSociedade;
        /// <summary>
        /// Captions for whether the company is registered with the NORROVIO and for its NORROVIO code column.
        /// </summary>
        private string _possuiRegistroNorrovio;
        private string _codigoNorrovio;
        private string _razoesParaAquisicaoEManutencaoDeTalParticipacao;
        /// <summary>
        /// Market and book values each get their own date caption and value caption, so the two
        /// kinds of value can carry different reference-date headings.
        /// </summary>
        private string _dataValorMercado;
        private string _dataValorContabil;
        private string _valorMercado;
        private string _valorContabil;
        private string _valor;
        /// <summary>
        /// A fiscal-year caption plus four date captions; the field names rank them from the
        /// current year back through the three years before it.
        /// </summary>
        private string _exercicioSocial;
        private string _data_ExSoAtual;
        private string _data_ExSoUltimo;
        private string _data_ExSoPenultimo;
        private string _data_ExSoAntePenultimo;
        /// <summary>
        /// Captions for the percentage-change columns, one for book value and one for market value.
        /// </summary>
        private string _percentualVariacaoContabil;
        private string _percentualVariacaoMercado;
        /// <summary>
        /// Caption for the dividend amount received; like the others it is only text, with no
        /// amount behind it.
        /// </summary>
        private string _montanteDividendoRecebido;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }

        public string ExercicioSocial
        {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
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

        public string PaisSede
        {
            get { return _paisSede; }
            set { _paisSede = value; }
        }

        public string UfSede
        {
            get { return _ufSede; }
            set { _ufSede = value; }
        }

        public string MunicipioSede
        {
            get { return _municipioSede; }
            set { _municipioSede = value; }
        }

        public string DescricaoAtividadeDesenvolvidas
        {
            get { return _descricaoAtividadeDesenvolvidas; }
            set { _descricaoAtividadeDesenvolvidas = value; }
        }

        public string PorcentagemParticipacaoEmissor
        {
            get { return _porcentagemParticipacaoEmissor; }
            set { _porcentagemParticipacaoEmissor = value; }
        }

        public string TipoSociedade
        {
            get { return _tipoSociedade; }
            set { _tipoSociedade = value; }
        }

        public string PossuiRegistroNorrovio
        {
            get { return _possuiRegistroNorrovio; }
            set { _possuiRegistroNorrovio = value; }
        }

        public string CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }

        public string RazoesParaAquisicaoEManutencaoDeTalParticipacao
        {
            get { return _razoesParaAquisicaoEManutencaoDeTalParticipacao; }
            set { _razoesParaAquisicaoEManutencaoDeTalParticipacao = value; }
        }

        public string DataValorMercado
        {
            get { return _dataValorMercado; }
            set { _dataValorMercado = value; }
        }

        public string DataValorContabil
        {
            get { return _dataValorContabil; }
            set { _dataValorContabil = value; }
        }

        public string ValorMercado
        {
            get { return _valorMercado; }
            set { _valorMercado = value; }
        }

        public string ValorContabil
        {
            get { return _valorContabil; }
            set { _valorContabil = value; }
        }

        /// <summary>
        /// A generic value caption, distinct from ValorMercado and ValorContabil; filling only the
        /// specific ones leaves this heading null.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        /// <summary>
        /// Property names drop the inner underscore of their fields, so report bindings must use
        /// DataExSoAtual and its siblings, not the field spellings.
        /// </summary>
        public string DataExSoAtual
        {
            get { return _data_ExSoAtual; }
            set { _data_ExSoAtual = value; }
        }

        public string DataExSoUltimo
        {
            get { return _data_ExSoUltimo; }
            set { _data_ExSoUltimo = value; }
        }

        public string DataExSoPenultimo
        {
            get { return _data_ExSoPenultimo; }
            set { _data_ExSoPenultimo = value; }
        }

        public string DataExSoAntePenultimo
        {
            get { return _data_ExSoAntePenultimo; }
            set { _data_ExSoAntePenultimo = value; }
        }

        public string PercentualVariacaoContabil
        {
            get { return _percentualVariacaoContabil; }
            set { _percentualVariacaoContabil = value; }
        }

        public string PercentualVariacaoMercado
        {
            get { return _percentualVariacaoMercado; }
            set { _percentualVariacaoMercado = value; }
        }

        public string MontanteDividendoRecebido
        {
            get { return _montanteDividendoRecebido; }
            set { _montanteDividendoRecebido = value; }
        }
    }
}
