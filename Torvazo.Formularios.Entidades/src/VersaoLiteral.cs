#region .NET
using System;

#endregion .NET


namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa a versao do literal
    /// </summary>
    [Serializable]
    public class VersaoLiteral
    {

        /// <summary>
        /// Stored as a short, so the version number is limited to 32767.
        /// </summary>
        private short _numeroVersaoLiteral;
        /// <summary>
        /// Defaults to false, so a literal version made with the default constructor is inactive.
        /// </summary>
        private bool _indicadorVersaoLiteralAtivo;
        /// <summary>
        /// Construtor Default
        /// </summary>
        public VersaoLiteral()
        {
        }

        /// <summary>
        /// Construtor de Inicialização
        /// </summary>
        public VersaoLiteral(short numeroVersaoLiteral, bool indicadorVersaoLiteralAtivo)
        {
            _numeroVersaoLiteral = numeroVersaoLiteral;
            _indicadorVersaoLiteralAtivo = indicadorVersaoLiteralAtivo;
        }

        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public short NumeroVersaoLiteral
        {
            get { return _numeroVersaoLiteral; }
            set { _numeroVersaoLiteral = value; }
        }
        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public bool IndicadorVersaoLiteralAtivo
        {
            get { return _indicadorVersaoLiteralAtivo; }
            set { _indicadorVersaoLiteralAtivo = value; }
        }


    }
}
