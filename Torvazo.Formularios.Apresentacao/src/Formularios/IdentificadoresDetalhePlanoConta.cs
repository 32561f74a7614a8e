/*
 * Holds two integer codes as a plain mutable pair; each property only reads or writes its backing
 * field, so any int value is stored unchecked.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class IdentificadoresDetalhePlanoConta
    {
        /// <summary>
        /// Both backing fields start at zero until their properties are set.
        /// </summary>
        int codigoTipoInformacaoFinanceira;
        int codigoTipoDemonstracaoFinanceira;

        public int CodigoTipoInformacaoFinanceira
        {
            get { return codigoTipoInformacaoFinanceira; }
            set { codigoTipoInformacaoFinanceira = value; }
        }

        public int CodigoTipoDemonstracaoFinanceira
        {
            get { return codigoTipoDemonstracaoFinanceira; }
            set { codigoTipoDemonstracaoFinanceira = value; }
        }
    }
}
