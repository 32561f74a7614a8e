namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa de valores com cinco casas decimais (valor do provento por ação).
    /// </summary>
    public class TextBoxCincoDecimais : TextBoxValor
    {
        private bool _aceitaNegativo;

        public TextBoxCincoDecimais()
        {
            this.CasasDecimais = 5;
        }

        /// <summary>
        /// Indica se o sinal de menos é aceito.
        /// </summary>
        public bool AceitaNegativo
        {
            get { return _aceitaNegativo; }
            set { _aceitaNegativo = value; }
        }

        protected override bool PermiteValorNegativo
        {
            get { return _aceitaNegativo; }
        }
    }
}
