using System;

using Torvazo.Formularios.Entidades.Interfaces;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Unidade federativa (estado), lida do domínio de UF ou da tabela auxiliar de outros estados.
    /// </summary>
    [Serializable]
    public class Estado : IEstado
    {
        private int _codigoEstado;
        private string _siglaEstado;
        private string _nomeEstado;
        private Pais _pais;
        private Boolean _indicadorUtilizacaoTabelaAuxiliar;
        private Boolean _indicadorUtilizacaoTabelaAuxiliarPais;

        /// <summary>
        /// Texts start empty and the country starts as an empty object, so Pais.CodigoPais can be
        /// set at once. Both auxiliary flags stay false.
        /// </summary>
        public Estado()
        {
            _codigoEstado = 0;
            _siglaEstado = string.Empty;
            _nomeEstado = string.Empty;
            _pais = new Pais();
        }

        /// <summary>
        /// Builds a state from its domain option; the last argument is the option code of the
        /// parent domain, the country.
        /// </summary>
        public Estado(int codigoEstado, string siglaEstado, string nomeEstado, int codigoPais)
        {
            _codigoEstado = codigoEstado;
            _siglaEstado = siglaEstado;
            _nomeEstado = nomeEstado;
            _pais = new Pais();
            _pais.CodigoPais = codigoPais;
        }

        /// <summary>
        /// Código do Estado
        /// </summary>
        public int CodigoEstado { get { return _codigoEstado; } set { _codigoEstado = value; } }

        /// <summary>
        /// Sigla do Estado (UF)
        /// </summary>
        public string SiglaEstado { get { return _siglaEstado; } set { _siglaEstado = value; } }

        /// <summary>
        /// Nome do Estado
        /// </summary>
        public string NomeEstado { get { return _nomeEstado; } set { _nomeEstado = value; } }

        /// <summary>
        /// País do Estado
        /// </summary>
        public Pais Pais { get { return _pais; } set { _pais = value; } }

        /// <summary>
        /// Indica se o estado vem da tabela auxiliar
        /// </summary>
        public Boolean IndicadorUtilizacaoTabelaAuxiliar { get { return _indicadorUtilizacaoTabelaAuxiliar; } set { _indicadorUtilizacaoTabelaAuxiliar = value; } }

        /// <summary>
        /// Indica se o país do estado vem da tabela auxiliar
        /// </summary>
        public Boolean IndicadorUtilizacaoTabelaAuxiliarPais { get { return _indicadorUtilizacaoTabelaAuxiliarPais; } set { _indicadorUtilizacaoTabelaAuxiliarPais = value; } }
    }
}
