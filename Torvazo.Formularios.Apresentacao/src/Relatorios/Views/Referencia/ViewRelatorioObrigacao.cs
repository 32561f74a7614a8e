/*
 * Extends Divida with nine settable values and four read-only properties that format the inherited
 * maturity-bucket amounts as text. The bucket properties compute on each read from the base values
 * and use the current thread culture, since no culture is passed. ValorObrigacaoFormatado,
 * DataExercicioSocialFormatado and Total are plain strings, so whatever fills a row must supply
 * them already formatted.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Internal, so only code in this assembly can build these rows.
    /// </summary>
    class ViewRelatorioObrigacao : Divida
    {
        #region Atributos
        private int _numeroRegistro;
        private string _descricaoTipoObrigacao;
        private string _descricaoTipoGarantia;
        private string _descricaoPrazoVencimento;
        private string _valorObrigacaoFormatado;
        private string _dataExercicioSocial;
        private string _total;
        private int _numeroExercicioSocial;
        private string _descricaoOutrasGarantias;

        #endregion

        #region Propriedades
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public string DescricaoTipoObrigacao
        {
            get { return _descricaoTipoObrigacao; }
            set { _descricaoTipoObrigacao = value; }
        }

        public string DescricaoTipoGarantia
        {
            get { return _descricaoTipoGarantia; }
            set { _descricaoTipoGarantia = value; }
        }

        public string DescricaoPrazoVencimento
        {
            get { return _descricaoPrazoVencimento; }
            set { _descricaoPrazoVencimento = value; }
        }

        public string ValorObrigacaoFormatado
        {
            get { return _valorObrigacaoFormatado; }
            set { _valorObrigacaoFormatado = value; }
        }

        /// <summary>
        /// Backed by _dataExercicioSocial; the getter returns the stored text with no formatting.
        /// </summary>
        public string DataExercicioSocialFormatado
        {
            get { return _dataExercicioSocial; }
            set { _dataExercicioSocial = value; }  
        }

        public string ValorObrigacaoInferiorAUmAnoFormatado
        {
            // The long run of # behaves like #,##0.00, grouping every three digits with two fixed
            // decimals. For example, 1234567.891 prints as 1,234,567.89 under en-US and
            // 1.234.567,89 under pt-BR.
            get { return ValorDividaInferiorAUmAno.ToString("###,###,###,###,###,##0.00"); }
        }

        public string ValorObrigacaoUmATresAnosFormatado
        {
            get { return ValorDividaUmATresAnos.ToString("###,###,###,###,###,##0.00"); }
        }

        public string ValorObrigacaoTresACincoAnosFormatado
        {
            get { return ValorDividaTresACincoAnos.ToString("###,###,###,###,###,##0.00"); }
        }

        public string ValorObrigacaoSuperiorACincoAnosFormatdo
        {
            get { return ValorDividaSuperiorACincoAnos.ToString("###,###,###,###,###,##0.00"); }
        }

        public string Total
        {
            get { return _total; }
            set { _total = value; }  
        }

        /// <summary>
        /// An int, so it reads 0 until set.
        /// </summary>
        public int NumeroExercicioSocial
        {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }

        public string DescricaoOutrasGarantias
        {
            get { return _descricaoOutrasGarantias; }
            set { _descricaoOutrasGarantias = value; }
        }

        #endregion
    }
}
