/*
 * Debt report row over a Divida entity. Four inherited amounts are formatted on each read with two
 * decimals and the current thread culture. Everything else is stored as a value a caller assigns:
 * row number, type and term descriptions, a formatted amount, fiscal-year text, a total and a year
 * number. The class has no access modifier, so it is internal to its assembly.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioDivida : Divida
    {
        private int _numeroRegistro;
        private string _descricaoTipoDivida;
        private string _descricaoPrazoVencimento;
        private string _valorDividaFormatado;
        private string _dataExercicioSocial;
        private string _total;
        private int _numeroExercicioSocial;

        public int NumeroRegistro
        {
            set { _numeroRegistro = value; }
            get { return _numeroRegistro; }
        }

        public string DescricaoTipoDivida
        {
            set { _descricaoTipoDivida = value; }
            get { return _descricaoTipoDivida; }
        }

        public string DescricaoPrazoVencimento
        {
            set { _descricaoPrazoVencimento = value; }
            get { return _descricaoPrazoVencimento; }
        }

        /// <summary>
        /// ValorDividaFormatado and Total are not computed from the four inherited amounts. They
        /// return whatever text a caller set, null by default.
        /// </summary>
        public string ValorDividaFormatado
        {
            set { _valorDividaFormatado = value; }
            get { return _valorDividaFormatado; }
        }

        /// <summary>
        /// Returns the stored string unchanged. No date formatting happens in this class, so
        /// callers assign ready text.
        /// </summary>
        public string DataExercicioSocialFormatado
        {
            get { return _dataExercicioSocial; }
            set { _dataExercicioSocial = value; }
        }

        public string ValorDividaInferiorAUmAnoFormatado
        {
            // No culture is passed, so the current thread culture picks the separators. 1234.5
            // reads 1,234.50 under a culture with comma grouping and dot decimals, and 0 reads
            // 0.00.
            get { return ValorDividaInferiorAUmAno.ToString("###,###,###,###,###,##0.00"); }
        }

        public string ValorDividaUmATresAnosFormatado
        {
            get { return ValorDividaUmATresAnos.ToString("###,###,###,###,###,##0.00");}
        }

        public string ValorDividaTresACincoAnosFormatado
        {
            get { return ValorDividaTresACincoAnos.ToString("###,###,###,###,###,##0.00");}
        }
        public string ValorDividaSuperiorACincoAnosFormatdo
        {
            get { return ValorDividaSuperiorACincoAnos.ToString("###,###,###,###,###,##0.00");}
        }

        public string Total
        {
            set { _total = value; }
            get { return _total; }
        }

        /// <summary>
        /// An integer kept apart from the DataExercicioSocialFormatado string. The two are not
        /// linked here, and the integer defaults to 0.
        /// </summary>
        public int NumeroExercicioSocial
        {
            set { _numeroExercicioSocial = value; }
            get { return _numeroExercicioSocial; }
        }

    }
}
