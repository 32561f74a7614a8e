using System;

using Torvazo.Formularios.Entidades.Interfaces;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Serializable so instances can be stored or passed as whole objects; every field, including
    /// the auxiliary-table flag, becomes part of that serialized state.
    /// </summary>
    [Serializable]
    public class Pais : IPais
    {
        private int _codigoPais;
        private string _nomePais;
        private Boolean _indicadorUtilizacaoTabelaAuxiliar;

        /// <summary>
        /// Name starts as an empty string, not null. The auxiliary flag is not set here, so it
        /// stays false and the country is left out of the auxiliary listing.
        /// </summary>
        public Pais()
        {
            _codigoPais = 0;
            _nomePais = string.Empty;
        }

        public Pais(int codigoPais, string nomePais, Boolean indicadorPaisAuxiliar)
        {
            _codigoPais = codigoPais;
            _nomePais = nomePais;
            _indicadorUtilizacaoTabelaAuxiliar = indicadorPaisAuxiliar;
        }

        /// <summary>
        /// Código do Pais
        /// </summary>
        public int CodigoPais { get { return _codigoPais; } set { _codigoPais = value; } }

        /// <summary>
        /// Nome do Pais
        /// </summary>
        public string NomePais { get { return _nomePais; } set { _nomePais = value; } }

        /// <summary>
        /// Indica se o país será utilizado nos cadastros, e assim listado na tela de auxiliares
        /// </summary>
        public Boolean IndicadorUtilizacaoTabelaAuxiliar { get { return _indicadorUtilizacaoTabelaAuxiliar; } set { _indicadorUtilizacaoTabelaAuxiliar = value; } }
    }
}
