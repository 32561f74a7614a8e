/*
 * Holds one record of values in private fields behind get/set properties, extending
 * ArquivoImportacaoSecuritizadora. NumeroConta, DescricaoConta and ValorConta start as empty
 * strings, while the two codes and ValorConta2 to ValorConta4 start as null, so readers must
 * handle either case depending on which property they read.
 */
namespace Torvazo.Formularios.Entidades
{
    public class ArquivoImportacaoDemonstracaoFinanceira:ArquivoImportacaoSecuritizadora
    {
        /// <summary>
        /// Initialized to an empty string, so NumeroConta on a new instance returns an empty
        /// string, not null, until a value is assigned.
        /// </summary>
        private string _numeroConta = "";
        private string _descricaoConta = "";
        private string _valorConta = "";
        /// <summary>
        /// Although named as a code, it is stored as a string, not an int, and has no initializer,
        /// so it reads null until set.
        /// </summary>
        private string _codigoTipoInformacaoFinanceira;
        private string _codigoTipoDemonstracaoFinanceira;
        /// <summary>
        /// ValorConta2 to ValorConta4 are separate fields from ValorConta and default to null;
        /// setting one does not touch the others.
        /// </summary>
        private string _valorConta2;
        private string _valorConta3;
        private string _valorConta4;

        /// <summary>
        /// NumeroConta.
        /// </summary>
        public string NumeroConta
        {
            get { return _numeroConta; }
            set { _numeroConta = value; }
        }// NumeroConta

        /// <summary>
        /// DescricaoConta.
        /// </summary>
        public string DescricaoConta
        {
            get { return _descricaoConta; }
            set { _descricaoConta = value; }
        }// DescricaoConta

        /// <summary>
        /// ValorConta.
        /// </summary>
        public string ValorConta
        {
            get { return _valorConta; }
            set { _valorConta = value; }
        }// ValorConta

        /// <summary>
        /// CodigoTipoInformacaoFinanceira.
        /// </summary>
        public string CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }// CodigoTipoInformacaoFinanceira

        /// <summary>
        /// CodigoTipoDemonstracaoFinanceira.
        /// </summary>
        public string CodigoTipoDemonstracaoFinanceira
        {
            get { return _codigoTipoDemonstracaoFinanceira; }
            set { _codigoTipoDemonstracaoFinanceira = value; }
        }// CodigoTipoDemonstracaoFinanceira

        /// <summary>
        /// ValorConta2.
        /// </summary>
        public string ValorConta2
        {
            get { return _valorConta2; }
            set { _valorConta2 = value; }
        }// ValorConta2

        /// <summary>
        /// ValorConta3.
        /// </summary>
        public string ValorConta3
        {
            get { return _valorConta3; }
            set { _valorConta3 = value; }
        }// ValorConta3

        /// <summary>
        /// ValorConta4.
        /// </summary>
        public string ValorConta4
        {
            get { return _valorConta4; }
            set { _valorConta4 = value; }
        }// ValorConta4
    }// ArquivoImportacaoDemonstracaoFinanceira
}// Torvazo.Formularios.Entidades
