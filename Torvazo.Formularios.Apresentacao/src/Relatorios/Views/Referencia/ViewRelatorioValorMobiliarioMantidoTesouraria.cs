/*
 * Supplies rows and captions for a report of securities held in treasury. The row class extends
 * the held-security entity with a sequence number and display strings that the caller must format
 * and assign itself. The one exception is the acquisition date, which is computed on each read
 * from the inherited DataAquisicaoMantido. The literal class carries one heading per column, and
 * both classes have no access modifier, so they are internal to their assembly.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioValorMobiliarioMantidoTesouraria : ValorMobiliarioMantidoTesouraria
    {
        /// <summary>
        /// Row sequence number, 0 until assigned.
        /// </summary>
        private int _numValorMobiliarioMantido;
        private string _descricaoValorMobiliario;
        private string _descricaoEspecieValorMobiliario;
        private string _descricaoEspecieAcao;
        private string _descricaoClasseAcao;
        private string _descricaoAcao;
        /// <summary>
        /// The fields ending in Formatado are plain setters: whatever text the caller stores is
        /// printed as is, so number formatting and culture must be handled before assignment.
        /// </summary>
        private string _quantidadeValorMantidoFormatado;
        private string _valorPrecoMedioMantidoFormatado;
        private string _descricaoFatorCotacao;
        private string _percentualRelacaoFormatado;
        
        public int NumValorMobiliarioMantido
        {
            get { return _numValorMobiliarioMantido; }
            set { _numValorMobiliarioMantido = value; }
        }

        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }

        public string DescricaoEspecieValorMobiliario
        {
            get { return _descricaoEspecieValorMobiliario; }
            set { _descricaoEspecieValorMobiliario = value; }
        }

        public string DescricaoEspecieAcao
        {
            get { return _descricaoEspecieAcao; }
            set { _descricaoEspecieAcao = value; }
        }

        public string DescricaoClasseAcao
        {
            get { return _descricaoClasseAcao; }
            set { _descricaoClasseAcao = value; }
        }

        public string DescricaoAcao
        {
            get { return _descricaoAcao; }
            set { _descricaoAcao = value; }
        }

       
        public string QuantidadeValorMantidoFormatado
        {
            get { return _quantidadeValorMantidoFormatado; }
            set { _quantidadeValorMantidoFormatado = value; }
        }

        public string ValorPrecoMedioMantidoFormatado
        {
            get { return _valorPrecoMedioMantidoFormatado; }
            set { _valorPrecoMedioMantidoFormatado = value; }
        }

        public string DescricaoFatorCotacao
        {
            get { return _descricaoFatorCotacao; }
            set { _descricaoFatorCotacao = value; }
        }

        /// <summary>
        /// The minimum DateTime is also the default of an unassigned date, so a row whose
        /// acquisition date was never set prints an empty cell instead of that minimum date. Any
        /// other date prints as day/month/year, with '/' replaced by the current culture's date
        /// separator, since no culture is passed.
        /// </summary>
        public string DataAquisicaoMantidoFormatado
        {
            get { return DataAquisicaoMantido.Equals(DateTime.MinValue) ? string.Empty : DataAquisicaoMantido.ToString("dd/MM/yyyy"); }
        }

        public string PercentualRelacaoFormatado
        {
            get { return _percentualRelacaoFormatado; }
            set { _percentualRelacaoFormatado = value; }
        }
    }

    /// <summary>
    /// Heading texts for the treasury-holdings columns, each left null until assigned.
    /// </summary>
    class ViewRelatorioValorMobiliarioMantidoTesourariaLiteral
    {
        private string _descricaoValorMobiliario;
        private string _descricaoEspecieValorMobiliario;
        private string _descricaoEspecieAcao;
        private string _descricaoClasseAcao;
        private string _descricaoAcao;
        private string _quantidadeValorMantido;
        private string _valorPrecoMedioMantido;
        private string _descricaoFatorCotacao;
        private string _dataAquisicaoMantido;
        private string _percentualRelacao;
        /// <summary>
        /// Unlike the other literal classes in these reports, the title caption here is named
        /// LiteralTituloRelatorio, so bindings must use this name rather than TituloRelatorio.
        /// </summary>
        private string _literalTituloRelatorio;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }

        public string DescricaoEspecieValorMobiliario
        {
            get { return _descricaoEspecieValorMobiliario; }
            set { _descricaoEspecieValorMobiliario = value; }
        }

        public string DescricaoEspecieAcao
        {
            get { return _descricaoEspecieAcao; }
            set { _descricaoEspecieAcao = value; }
        }

        public string DescricaoClasseAcao
        {
            get { return _descricaoClasseAcao; }
            set { _descricaoClasseAcao = value; }
        }

        public string DescricaoAcao
        {
            get { return _descricaoAcao; }
            set { _descricaoAcao = value; }
        }

        public string QuantidadeValorMantido
        {
            get { return _quantidadeValorMantido; }
            set { _quantidadeValorMantido = value; }
        }

        public string ValorPrecoMedioMantido
        {
            get { return _valorPrecoMedioMantido; }
            set { _valorPrecoMedioMantido = value; }
        }

        public string DescricaoFatorCotacao
        {
            get { return _descricaoFatorCotacao; }
            set { _descricaoFatorCotacao = value; }
        }

        /// <summary>
        /// Here DataAquisicaoMantido is a heading string, not the inherited date of the same name
        /// on the row class, which is read through DataAquisicaoMantidoFormatado.
        /// </summary>
        public string DataAquisicaoMantido
        {
            get { return _dataAquisicaoMantido; }
            set { _dataAquisicaoMantido = value; }
        }

        public string PercentualRelacao
        {
            get { return _percentualRelacao; }
            set { _percentualRelacao = value; }
        }
    }
}
