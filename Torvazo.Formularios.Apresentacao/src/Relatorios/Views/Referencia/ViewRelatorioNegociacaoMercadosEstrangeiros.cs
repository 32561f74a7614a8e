/*
 * Extends the NegociacaoMercadosEstrangeiros entity with report values that are all stored as
 * given: each property simply reads or writes its private field. Most are strings, including both
 * dates, so any formatting has to be done by whoever assigns them. Codes and descriptions come in
 * separate pairs, such as CodSegmento with DescSegmento and CodBancoDepositario with
 * DescBancoDepositario. The class does not keep the two halves of a pair consistent.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioNegociacaoMercadosEstrangeiros : NegociacaoMercadosEstrangeiros
    {
        private string _numeroIdentificacao;
        private string _descValorMobiliario;
        private string _descMercadoNegociacao;
        private string _descEntidadeAdministrativa;
        private string _paisNegociacao;
        /// <summary>
        /// Both date fields are strings, so no parsing or validation happens here; an unset one
        /// reads as null.
        /// </summary>
        private string _dataEmissao;
        private string _dataInicioListagem;
        /// <summary>
        /// The only numeric field. As a Decimal it defaults to 0, so an unset volume cannot be told
        /// apart from a real zero when read back.
        /// </summary>
        private Decimal _percentualVolume;
        /// <summary>
        /// Each Cod field has a matching Desc field; setting one leaves the other untouched, so a
        /// caller changing a code must set its description as well.
        /// </summary>
        private string _codSegmento;
        private string _descSegmento;
        private string _codPropCertificados;
        private string _descPropCertificados;
        private string _codBancoDepositario;
        private string _descBancoDepositario;
        private string _codInstituicaoCustodiante;
        private string _descInstituicaoCustodiante;

        /// <summary>
        /// Declared apart from the other fields but handled the same way: a plain string with no
        /// default.
        /// </summary>
        private string _identificadorValorMobiliario;

        public string NumeroIdentificacao
        {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }

        public string DescValorMobiliario
        {
            get { return _descValorMobiliario; }
            set { _descValorMobiliario = value; }
        }

        public string DescMercadoNegociacao
        {
            get { return _descMercadoNegociacao; }
            set { _descMercadoNegociacao = value; }
        }

        public string DescEntidadeAdministrativa
        {
            get { return _descEntidadeAdministrativa; }
            set { _descEntidadeAdministrativa = value; }
        }

        public string PaisNegociacao
        {
            get { return _paisNegociacao; }
            set { _paisNegociacao = value; }
        }

        public string DataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        public string DataInicioListagem
        {
            get { return _dataInicioListagem; }
            set { _dataInicioListagem = value; }
        }

        public Decimal PercentualVolume
        {
            get { return _percentualVolume; }
            set { _percentualVolume = value; }
        }

        public string CodSegmento
        {
            get { return _codSegmento; }
            set { _codSegmento = value; }
        }

        public string DescSegmento
        {
            get { return _descSegmento; }
            set { _descSegmento = value; }
        }

        public string CodPropCertificados
        {
            get { return _codPropCertificados; }
            set { _codPropCertificados = value; }
        }

        public string CodBancoDepositario
        {
            get { return _codBancoDepositario; }
            set { _codBancoDepositario = value; }
        }

        public string DescBancoDepositario
        {
            get { return _descBancoDepositario; }
            set { _descBancoDepositario = value; }
        }

        public string CodInstituicaoCustodiante
        {
            get { return _codInstituicaoCustodiante; }
            set { _codInstituicaoCustodiante = value; }
        }

        public string DescInstituicaoCustodiante
        {
            get { return _descInstituicaoCustodiante; }
            set { _descInstituicaoCustodiante = value; }
        }

        /// <summary>
        /// DescPropCertificados is exposed after the other pairs; member order has no effect on how
        /// the properties behave.
        /// </summary>
        public string DescPropCertificados
        {
            get
            {
                return _descPropCertificados;
            }
            set
            {
                _descPropCertificados = value;
            }
        }

        public string IdentificadorValorMobiliario
        {
            get
            {
                return _identificadorValorMobiliario;
            }
            set
            {
                _identificadorValorMobiliario = value;
            }
        }
    }
}
