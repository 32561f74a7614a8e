using Torvazo.Formularios.Entidades;
using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Debt level row for the report. It adds text fields and formatted copies of the base figures,
    /// which are recomputed on every read.
    /// </summary>
    public class ViewRelatorioDescreverNivelEndividamentoEmissor : NivelEndividamentoEmissor
    {
        private int _numeroExercicioSocial;

        /// <summary>
        /// Descrição do tipo do índice de endividamento
        /// </summary>
        private string _descricaoTipoIndice;

        public string DescricaoTipoIndice
        {
            get { return _descricaoTipoIndice; }
            set { _descricaoTipoIndice = value; }
        }

        /// <summary>
        /// Número do exercício social
        /// Foi criado pois o atributo de base não retornava informação
        /// </summary>
        public int NumeroExercicioSocial
        {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }

        /// <summary>
        /// Data do exercício
        /// </summary>
        private string _dataExercicio = string.Empty;

        public string DataExercicio
        {
            get { return _dataExercicio; }
            set { _dataExercicio = value; }
        }

        /// <summary>
        /// Montante total da dívida formatado com duas casas de decimal
        /// </summary>
        public string MontanteTotalDividaFormatado
        {
            get
            {
                // Formatted on every read in the culture named by Idioma.IdiomaConfigurado; a null
                // or unknown name makes GetCultureInfo throw. The commas only turn grouping on,
                // while group size and separators come from the culture. Example: 1234567.5 prints
                // "1,234,567.50" in en-US and "1.234.567,50" in pt-BR, and zero prints "0.00".
                return base.MontanteTotalDivida.ToString("###,###,###,###,##0.00",
                    CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
            }
        }

        /// <summary>
        /// Indice de endividamento formatado com oito casas de decimal
        /// </summary>
        public string IndiceEndividamentoFormatado
        {
            get
            {
                // The same culture rule applies with eight decimals: 0.5 prints "0.50000000" in
                // en-US. Digits past the eighth are rounded, not cut.
                return base.IndiceEndividamento.ToString("###,###,###,###,##0.00000000",
                    CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
            }
        }

        /// <summary>
        /// Starts empty like DataExercicio, so a row with no other index prints blank rather than
        /// null. DescricaoTipoIndice has no initial value and stays null until set.
        /// </summary>
        private string _outroIndiceEndividamento = string.Empty;

        public string OutroIndiceEndividamento
        {
            get { return _outroIndiceEndividamento; }
            set { _outroIndiceEndividamento = value; }
        }
    }
}
