/*
 * Stores one change of subscribed share capital inside a financial statements form. It holds the
 * change's identification number, date, resulting capital and change amount, plus an origin type
 * with free text for other origins, and the quantity and unit value of the shares issued. It is
 * serializable and purely a data holder: both constructors only fill fields, and the properties
 * read and write them directly. No value is derived from another, so callers must keep the amounts
 * consistent themselves.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: CAP_SOC_ALTERAC_DEMONST
    /// Data:           18/10/2006
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira
    {
        #region Declaracoes

        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        private int _numeroIdentificacaoAlteracao;
        private DateTime _dataAlteracao;
        private decimal _valorCapitalSocial;
        /// <summary>
        /// Kept separate from _valorCapitalSocial; the class never adds one to the other or
        /// subtracts one from the other.
        /// </summary>
        private decimal _valorAlteracaoCapitalSocial;
        private int _tipoOrigemAlteracao;
        /// <summary>
        /// Free text that goes with _tipoOrigemAlteracao. The class does not tie it to any code
        /// value and stores it whatever the code is.
        /// </summary>
        private string _descricaoOrigemAlteracaoOutros;
        /// <summary>
        /// Decimal rather than an integer type, so fractional quantities are accepted. Setting
        /// QuantidadeAcaoEmitida to 1000 and ValorPorAcaoEmissao to 2.50 leaves
        /// ValorAlteracaoCapitalSocial unchanged rather than making it 2500.
        /// </summary>
        private decimal _quantidadeAcaoEmitida;
        private decimal _valorPorAcaoEmissao;

        #endregion

        #region Construtores

        /// <summary>
        /// Gives every field an explicit zero, default date or empty string, and creates the form
        /// object so that the reference is not null after this constructor.
        /// </summary>
        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira()
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            _numeroIdentificacaoAlteracao = 0;
            // default(DateTime) is DateTime.MinValue.
            _dataAlteracao = default(DateTime);
            _valorCapitalSocial = default(decimal);
            _valorAlteracaoCapitalSocial = default(decimal);
            _tipoOrigemAlteracao = 0;
            _descricaoOrigemAlteracaoOutros = string.Empty;
            _quantidadeAcaoEmitida = default(decimal);
            _valorPorAcaoEmissao = default(decimal);
        }

        /// <summary>
        /// Assigns all nine arguments with no checks, so a null form or a null description is kept.
        /// </summary>
        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, int numeroIdentificacaoAlteracao, DateTime dataAlteracao, decimal valorCapitalSocial, decimal valorAlteracaoCapitalSocial, int tipoOrigemAlteracao, string descricaoOrigemAlteracaoOutros, decimal quantidadeAcaoEmitida, decimal valorPorAcaoEmissao)
        {
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            _numeroIdentificacaoAlteracao = numeroIdentificacaoAlteracao;
            _dataAlteracao = dataAlteracao;
            _valorCapitalSocial = valorCapitalSocial;
            _valorAlteracaoCapitalSocial = valorAlteracaoCapitalSocial;
            _tipoOrigemAlteracao = tipoOrigemAlteracao;
            _descricaoOrigemAlteracaoOutros = descricaoOrigemAlteracaoOutros;
            _quantidadeAcaoEmitida = quantidadeAcaoEmitida;
            _valorPorAcaoEmissao = valorPorAcaoEmissao;
        }

        #endregion

        #region Propriedades

        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }

        public int NumeroIdentificacaoAlteracao
        {
            get { return _numeroIdentificacaoAlteracao; }
            set { _numeroIdentificacaoAlteracao = value; }
        }

        public DateTime DataAlteracao
        {
            get { return _dataAlteracao; }
            set { _dataAlteracao = value; }
        }

        public decimal ValorCapitalSocial
        {
            get { return _valorCapitalSocial; }
            set { _valorCapitalSocial = value; }
        }

        public decimal ValorAlteracaoCapitalSocial
        {
            get { return _valorAlteracaoCapitalSocial; }
            set { _valorAlteracaoCapitalSocial = value; }
        }

        public int TipoOrigemAlteracao
        {
            get { return _tipoOrigemAlteracao; }
            set { _tipoOrigemAlteracao = value; }
        }

        public string DescricaoOrigemAlteracaoOutros
        {
            get { return _descricaoOrigemAlteracaoOutros; }
            set { _descricaoOrigemAlteracaoOutros = value; }
        }

        public decimal QuantidadeAcaoEmitida
        {
            get { return _quantidadeAcaoEmitida; }
            set { _quantidadeAcaoEmitida = value; }
        }
        public decimal ValorPorAcaoEmissao
        {
            get { return _valorPorAcaoEmissao; }
            set { _valorPorAcaoEmissao = value; }
        }
        #endregion
    }
}
