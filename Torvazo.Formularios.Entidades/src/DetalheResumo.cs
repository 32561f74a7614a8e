using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar a descrição detalhada do resumo do plano de conta.
    /// </summary>
    [Serializable]
    public class DetalheResumo
    {
        /// <summary>
        /// The default constructor fills every field with an empty object or an empty string; the
        /// other constructor stores its arguments unchanged, null included.
        /// </summary>
        private ResumoPlanoConta _resumoPlanoConta;
        private Idioma _idioma;
        private string _descricaoResumo;
        /// <summary>
        /// A second text kept beside the ordinary description; the two are set separately and never
        /// derived from each other.
        /// </summary>
        private string _descricaoResumoBDI;

        /// <summary>
        /// DetalheResumo.
        /// </summary>
        public DetalheResumo()
        {
            _resumoPlanoConta = new ResumoPlanoConta();
            _idioma = new Idioma();
            _descricaoResumo = string.Empty;
            // Both descriptions start as empty strings, not null.
            _descricaoResumoBDI = string.Empty;
        }

        /// <summary>
        /// DetalheResumo.
        /// </summary>
        /// <param name="resumoPlanoConta">Código de resumo do plano de conta.</param>
        /// <param name="idioma">Código de idioma.</param>
        /// <param name="descricaoResumo">Descrição do resumo.</param>
        /// <param name="descricaoResumoBDI">Descrição do resumo que vai para o BDI.</param>
        public DetalheResumo(ResumoPlanoConta resumoPlanoConta, Idioma idioma, string descricaoResumo, string descricaoResumoBDI)
        {
            _resumoPlanoConta = resumoPlanoConta;
            _idioma = idioma;
            _descricaoResumo = descricaoResumo;
            // Nothing here checks that the two descriptions agree.
            _descricaoResumoBDI = descricaoResumoBDI;
        }

        /// <summary>
        /// ResumoPlanoConta.
        /// </summary>
        public ResumoPlanoConta ResumoPlanoConta
        {
            get { return _resumoPlanoConta; }
            set { _resumoPlanoConta = value;} 
        }// ResumoPlanoConta

        /// <summary>
        /// Idioma.
        /// </summary>
        public Idioma Idioma
        {
            get { return _idioma; }
            set  {_idioma = value; }
        }// Idioma

        /// <summary>
        /// DescricaoResumo.
        /// </summary>
        public string DescricaoResumo
        {
            get { return _descricaoResumo;}
            set { _descricaoResumo = value; }
        }// DescricaoResumo

        /// <summary>
        /// DescricaoResumoBDI
        /// </summary>
        public string DescricaoResumoBDI
        {
            get { return _descricaoResumoBDI; }
            set { _descricaoResumoBDI = value; }
        }// DescricaoResumoBDI
    }// DetalheResumo
}// Torvazo.Formularios.Entidades
