/*
 * Extends the OutrosValoresMobiliariosEmitidos entity with description strings and read-only
 * formatted texts for its numbers and dates. Numbers use the culture named by
 * Idioma.IdiomaConfigurado, looked up again on each read, while dates use the thread's current
 * culture. Every formatted property is recomputed when read, so it reflects the inherited values
 * at that moment.
 */
using System.Globalization;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioOutrosValoresMobiliariosEmitidosNovo : OutrosValoresMobiliariosEmitidos
    {
        /// <summary>
        /// Descriptions start as empty strings rather than null, so an unset one reads as empty
        /// text; assigning null later still stores null.
        /// </summary>
        private string _descricaoValorMobiliario = string.Empty;
        private string _descricaoRestricao = string.Empty;
        private string _descricaoConversibilidade = string.Empty;
        private string _descricaoPossibilidade = string.Empty;
        
        public string QuantidadePessoaFisicaFormatado
        {
            // The commas request culture group separators, and the final 0 keeps a zero visible.
            // For example, 1234567 reads 1.234.567 under pt-BR and 1,234,567 under en-US, and 0
            // reads 0. GetCultureInfo throws if the configured name is null or not a known
            // culture.
            get { return QuantidadePessoaFisica.ToString("###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }
        
        public string QuantidadePessoaJuridicaFormatado
        {
            get { return QuantidadePessoaJuridica.ToString("###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        public string QuantidadeInvestidorFormatado
        {
            get { return QuantidadeInvestidor.ToString("###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }
        
        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set => _descricaoValorMobiliario = value;
        }

        public string DescricaoRestricao
        {
            get { return _descricaoRestricao; }
            set => _descricaoRestricao = value;
        }

        public string DescricaoConversibilidade
        {
            get { return _descricaoConversibilidade; }
            set => _descricaoConversibilidade = value;
        }

        public string DescricaoPossibilidade
        {
            get { return _descricaoPossibilidade; }
            set => _descricaoPossibilidade = value;
        }

        public string DataEmissaoFormatada
        {
            // DateTime.MinValue, the default of an unassigned DateTime, is treated as no date and
            // shown as empty; any other date prints as day/month/year, for example 05/03/2016.
            get { return DateEmissao.Equals(System.DateTime.MinValue) ? string.Empty : DateEmissao.ToString("dd/MM/yyyy"); }
        }

        public string DataVencimentoFormatada
        {
            get { return DateVencimento.Equals(System.DateTime.MinValue) ? string.Empty : DateVencimento.ToString("dd/MM/yyyy"); }
        }

        public string QuantidadeValorFormatado
        {
            get { return QuantidadeValor.ToString("###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        public string ValorMobiliarioFormatado
        {
            // Two decimal places are always printed: 1234.5 reads 1.234,50 under pt-BR.
            get { return ValorMobiliario.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        public string SaldoDevedorEmAbertoFormatado
        {
            get { return ValorSaldoDevedor.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }
    }
}
