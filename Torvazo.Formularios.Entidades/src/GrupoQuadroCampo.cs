using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Grupo, quadro ou campo da árvore de um tipo de documento (tabela TFREGRUP_QDRO_CAMP): código,
    /// tipo (G, Q ou C, como texto), grupo pai, ordem na árvore e o nome do controle relacionado
    /// (o formulário que o quadro abre).
    /// </summary>
    [Serializable]
    public class GrupoQuadroCampo
    {
        private VersaoGrupoQuadroCampo _versaoGrupoQuadroCampo;
        private int _codigoGrupoQuadroCampo;
        private string _codigoTipoGrupoQuadroCampo;
        private int _codigoSubGrupoQuadroCampo;
        private int _numeroOrdemControle;
        private string _nomeControleRelacionado;
        private string _codigoTabelaDominio;
        private bool _indicadorItemMenu;
        private bool _indicadorTextoLivre;
        private int _numeroIdentificadorAjuda;
        private TituloLiteral _tituloLiteral;
        private List<GrupoQuadroCampo> _gruposQuadroCampo;

        /// <summary>
        /// Texts start empty, the version and title start as empty objects and the list of sub
        /// groups starts empty; the numbers start at zero, which means "not set".
        /// </summary>
        public GrupoQuadroCampo()
        {
            _versaoGrupoQuadroCampo = new VersaoGrupoQuadroCampo();
            _codigoGrupoQuadroCampo = 0;
            _codigoTipoGrupoQuadroCampo = string.Empty;
            _codigoSubGrupoQuadroCampo = 0;
            _numeroOrdemControle = 0;
            _nomeControleRelacionado = string.Empty;
            _codigoTabelaDominio = string.Empty;
            _numeroIdentificadorAjuda = 0;
            _tituloLiteral = new TituloLiteral();
            _gruposQuadroCampo = new List<GrupoQuadroCampo>();
        }

        /// <summary>
        /// Tipo de documento e versão da árvore
        /// </summary>
        public VersaoGrupoQuadroCampo VersaoGrupoQuadroCampo { get { return _versaoGrupoQuadroCampo; } set { _versaoGrupoQuadroCampo = value; } }

        /// <summary>
        /// Código do grupo, quadro ou campo
        /// </summary>
        public int CodigoGrupoQuadroCampo { get { return _codigoGrupoQuadroCampo; } set { _codigoGrupoQuadroCampo = value; } }

        /// <summary>
        /// Tipo: grupo, quadro ou campo
        /// </summary>
        public string CodigoTipoGrupoQuadroCampo { get { return _codigoTipoGrupoQuadroCampo; } set { _codigoTipoGrupoQuadroCampo = value; } }

        /// <summary>
        /// Código do grupo a que este pertence
        /// </summary>
        public int CodigoSubGrupoQuadroCampo { get { return _codigoSubGrupoQuadroCampo; } set { _codigoSubGrupoQuadroCampo = value; } }

        /// <summary>
        /// Ordem na árvore
        /// </summary>
        public int NumeroOrdemControle { get { return _numeroOrdemControle; } set { _numeroOrdemControle = value; } }

        /// <summary>
        /// Nome do controle (formulário) relacionado
        /// </summary>
        public string NomeControleRelacionado { get { return _nomeControleRelacionado; } set { _nomeControleRelacionado = value; } }

        public string CodigoTabelaDominio { get { return _codigoTabelaDominio; } set { _codigoTabelaDominio = value; } }

        public bool IndicadorItemMenu { get { return _indicadorItemMenu; } set { _indicadorItemMenu = value; } }

        public bool IndicadorTextoLivre { get { return _indicadorTextoLivre; } set { _indicadorTextoLivre = value; } }

        public int NumeroIdentificadorAjuda { get { return _numeroIdentificadorAjuda; } set { _numeroIdentificadorAjuda = value; } }

        /// <summary>
        /// Título (literal) no idioma corrente
        /// </summary>
        public TituloLiteral TituloLiteral { get { return _tituloLiteral; } set { _tituloLiteral = value; } }

        /// <summary>
        /// Grupos, quadros ou campos abaixo deste
        /// </summary>
        public List<GrupoQuadroCampo> GruposQuadroCampo { get { return _gruposQuadroCampo; } set { _gruposQuadroCampo = value; } }
    }
}
