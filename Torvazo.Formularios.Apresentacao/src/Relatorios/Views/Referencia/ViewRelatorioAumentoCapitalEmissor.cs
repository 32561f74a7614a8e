/*
 * Extends HistoricoAcrescimoCapitalEmissor with five settable values and eight read-only
 * properties that turn inherited dates, amounts and share counts into text. The formatted
 * properties compute on every read from the current base values, so they never go stale after a
 * base field changes. The number formats take their separators from Idioma.Cultura. The dates pass
 * no culture argument and so use the current thread culture.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioAumentoCapitalEmissor : HistoricoAcrescimoCapitalEmissor
    {
        #region Atributos
        private int _numeroRegistro;
        private string _nomeTipoSubscricao;
        private string _nomeEscalaCotacao;
        private string _classeAcao;
        private string _quantidadeClasseAcao;
        private bool _possuiAcoesPreferenciais;

        #endregion

        #region Propriedades

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        /// <summary>
        /// Reads base DataDeliberacao; the slashes in dd/MM/yyyy are replaced by the date separator
        /// of the current culture.
        /// </summary>
        public string DataLiberacaoFormatada
        {
            get { return base.DataDeliberacao.ToString("dd/MM/yyyy"); }
        }

        public string DataEmissaoFormatada
        {
            get { return base.DataEmissao.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Two fixed decimals with grouping. For example, 1234567.5 becomes 1,234,567.50 where
        /// Idioma.Cultura groups with commas and uses a point for decimals.
        /// </summary>
        public string ValorTotalEmissaoFormatado
        {
            get { return base.ValorTotalEmissao.ToString("#,##0.00", Idioma.Cultura); }
        }

        /// <summary>
        /// Eight fixed decimals and no percent sign, so 0.125 prints as 0.12500000; the value is
        /// not multiplied by 100.
        /// </summary>
        public string PercentualSubscricaoRelacaoCapitalAnteriorFormatado
        {
            get { return base.PercentualSubscricaoRelacaoCapitalAnterior.ToString("#,##0.00000000", Idioma.Cultura); }
        }

        public string ValorPrecoEmissaoFormatado
        {
            get { return base.ValorPrecoEmissao.ToString("#,##0.00", Idioma.Cultura); }
        }

        /// <summary>
        /// Whole numbers with grouping, so 1500000 prints as 1,500,000 under comma grouping.
        /// </summary>
        public string QuantidadeAcaoOrdinariaFormatada
        {
            get { return base.QuantidadeAcaoOrdinaria.ToString("#,##0", Idioma.Cultura); }
        }

        public string QuantidadeAcaoPreferencialFormatada
        {
            get { return base.QuantidadeAcaoPreferencial.ToString("#,##0", Idioma.Cultura); }
        }

        public string QuantidadeTotalAcaoFormatada
        {
            get { return base.QuantidadeTotalAcao.ToString("#,##0", Idioma.Cultura); }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }  
        }

        public string QuantidadeClasseAcao
        {
            get { return _quantidadeClasseAcao; }
            set { _quantidadeClasseAcao = value; }
        }

        public string NomeTipoSubscricao
        {
            get { return _nomeTipoSubscricao; }
            set { _nomeTipoSubscricao = value; }
        }

        public string NomeEscalaCotacao
        {
            get { return _nomeEscalaCotacao; }
            set { _nomeEscalaCotacao = value; }
        }

        public bool PossuiAcoesPreferenciais
        {
            get { return _possuiAcoesPreferenciais; }
            set { _possuiAcoesPreferenciais = value; }
        }
        #endregion
    }
}
