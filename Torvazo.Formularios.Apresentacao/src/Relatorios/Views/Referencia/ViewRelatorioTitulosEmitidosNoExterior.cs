/*
 * Extends the TitulosEmitidosExterior entity with four description strings and read-only texts
 * built from its dates and amounts. Dates equal to DateTime.MinValue print as empty and others
 * print as day/month/year in the current culture. Amounts are formatted with the culture named by
 * Idioma.IdiomaConfigurado. All formatted values are recomputed on each read.
 */
using System;
using System.Globalization;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioTitulosEmitidosNoExterior : TitulosEmitidosExterior
    {
        /// <summary>
        /// Descriptions default to String.Empty, so reading one before it is set yields empty text,
        /// not null.
        /// </summary>
        private string _descricaoValorMobiliario = String.Empty;
        private string _descricaoRestricao = String.Empty;
        private string _descricaoConversibilidade = String.Empty;
        private string _descricaoPossibilidade = String.Empty;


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
                // MinValue is also what an unassigned DateTime holds, so an entity whose date was
                // never filled shows a blank rather than 01/01/0001.
                if (DateEmissao.Equals(DateTime.MinValue))
                    return String.Empty;
                else
                    return this.DateEmissao.ToString("dd/MM/yyyy");
            }
        }


        public string DataVencimentoFormatada
        {
            get
            {
                if (DateVencimento.Equals(DateTime.MinValue))
                    return String.Empty;
                else
                    return this.DateVencimento.ToString("dd/MM/yyyy");
            }
        }

        public string QuantidadeValorFormatado
        {
            get
            {
                // Whole-number format with group separators; 2500000 reads 2.500.000 under pt-BR.
                // The culture lookup throws if the configured name is null or not recognised.
                return QuantidadeValor.ToString("###,###,###,###,##0", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorMobiliarioFormatado
        {
            get
            {
                return ValorMobiliario.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string SaldoDevedorEmAbertoFormatado
        {
            get
            {
                return ValorSaldoDevedor.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }
    }
}
