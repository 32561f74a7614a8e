using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar a descrição da conta da informação financeira da demonstração financeira.
    /// </summary>
    [Serializable]
    public class DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira
    {
        /// <summary>
        /// The defaults are empty objects and an empty string, not null; the three-argument
        /// constructor stores its arguments as given, null included.
        /// </summary>
        InformacaoFinanceiraDemonstracaoFinanceira _informacaoFinanceiraDemonstracaoFinanceira;
        Idioma _idioma;
        String _descricaoConta;

        /// <summary>
        /// DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira.
        /// </summary>
        public DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira()
        {
            // Creating an empty parent object here means a default instance can be read without
            // null checks on the parent.
            _informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
            // The default language is an empty Idioma object rather than null.
            _idioma = new Idioma();
            _descricaoConta = string.Empty;
        }

        /// <summary>
        /// DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraConstrutor.
        /// </summary>
        /// <param name="informacaoFinanceiraDemonstracaoFinanceira">Código de informação financeira da demonstração financeira.</param>
        /// <param name="idioma">Código de idioma.</param>
        /// <param name="descricaoConta">Descrição da conta.</param>
        public DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira, Idioma idioma, String descricaoConta)
        {
            _informacaoFinanceiraDemonstracaoFinanceira = informacaoFinanceiraDemonstracaoFinanceira;
            _idioma = idioma;
            // The description is not validated, so null or empty text is stored unchanged.
            _descricaoConta = descricaoConta;
        }// DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira

        /// <summary>
        /// InformacaoFinanceiraDemonstracaoFinanceira.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira InformacaoFinanceiraDemonstracaoFinanceira
        {
            get { return _informacaoFinanceiraDemonstracaoFinanceira; }
            set { _informacaoFinanceiraDemonstracaoFinanceira = value; }
        }// InformacaoFinanceiraDemonstracaoFinanceira

        /// <summary>
        /// Idioma.
        /// </summary>
        public Idioma Idioma
        {
            get { return _idioma; }
            set { _idioma = value; }
        }// Idioma

        /// <summary>
        /// DescricaoConta.
        /// </summary>
        public string DescricaoConta
        {
            get { return _descricaoConta; }
            set { _descricaoConta = value; }
        }// DescricaoConta
    }// DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira
}// Torvazo.Formularios.Entidades
