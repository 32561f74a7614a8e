/*
 * Extends OutrosValoresMobiliariosEmitidos with description strings, a display flag and read-only
 * formatted views of the base dates and amounts. Dates become dd/MM/yyyy, or empty text when the
 * base holds DateTime.MinValue. The quantity and money amounts are grouped by thousands in the
 * culture that CultureInfo.GetCultureInfo returns for Idioma.IdiomaConfigurado, so the same value
 * can print differently under another configured culture.
 */
using System;
using Torvazo.Formularios.Entidades;
using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioOutrosValoresMobiliariosEmitidos : OutrosValoresMobiliariosEmitidos
    {
        private string _descricaoValorMobiliario = string.Empty;
        /// <summary>
        /// Defaults to false until the caller sets it.
        /// </summary>
        private bool _exibir;

        private string _descricaoRestricao = string.Empty;
        private string _descricaoConversibilidade = string.Empty;
        private string _descricaoPossibilidade = string.Empty;

        private string _saldoDevedorFormatado = string.Empty;

        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }
        public string DescricaoRestricao
        {
            get { return _descricaoRestricao; }
            set { _descricaoRestricao = value; } 
        }
        public string DescricaoConversibilidade
        {
            get { return _descricaoConversibilidade; }
            set { _descricaoConversibilidade = value; }
        }
        public string DescricaoPossibilidade
        {
            get { return _descricaoPossibilidade; }
            set { _descricaoPossibilidade = value; }
        }
        public string DataEmissaoFormatada
        {
            get 
            { 
                return DateEmissao.Equals(System.DateTime.MinValue) ? string.Empty : DateEmissao.ToString("dd/MM/yyyy"); 
            }
        }
        public string DataVencimentoFormatada
        {
            get 
            { 
                return DateVencimento.Equals(System.DateTime.MinValue) ? string.Empty : DateVencimento.ToString("dd/MM/yyyy"); 
            }
        }
        public string QuantidadeValorFormatado
        {
            get 
            { 
                // An integer pattern with thousands grouping that always keeps at least one digit,
                // so 0 prints as 0 and 1234567 prints as 1.234.567 in a culture whose group
                // separator is a dot. GetCultureInfo throws if the configured culture cannot be
                // found, so each of the three amount getters fails in that case.
                return QuantidadeValor.ToString("###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); 
            }
        }
        public string ValorMobiliarioFormatado
        {
            // Uses the same grouping with two fixed decimals; for example, 1234.5 prints as
            // 1,234.50 in en-US.
            get { return ValorMobiliario.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }
        public string SaldoDevedorFormatado
        {
            get { return ValorSaldoDevedor.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        public bool Exibir
        {
            get { return _exibir; }
            set { _exibir = value; }
        }
    }
}
