/*
 * Pairs a document type code with a SituacaoArquivo, a site display flag and a group-action
 * description, forming a serializable settings record exposed through read-write properties.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ParametroSituacaoDocumento
    {
        private string _codigoTipoDocumento;
        private SituacaoArquivo _situacaoArquivo;
        //indica se o arquivo aparecerá na tela do site
        private bool _indicadorExibicaoSite;
        private String _descricaoGrupoAcaoDocumento;

        /// <summary>
        /// The site display flag keeps its bool default of false. Both strings start empty, and the
        /// file situation gets a new instance rather than null.
        /// </summary>
        public ParametroSituacaoDocumento()
        {
            _situacaoArquivo = new SituacaoArquivo();
            _codigoTipoDocumento = String.Empty;
            _descricaoGrupoAcaoDocumento = String.Empty;
        }

        /// <summary>
        /// Copies the four arguments as given, so null strings or a null situation are kept as
        /// null.
        /// </summary>
        public ParametroSituacaoDocumento(string codigoTipoDocumento, SituacaoArquivo situacaoArquivo, bool indicadorExibicaoSite, String descricaoGrupoAcaoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            _situacaoArquivo = situacaoArquivo;
            _indicadorExibicaoSite = indicadorExibicaoSite;
            _descricaoGrupoAcaoDocumento = descricaoGrupoAcaoDocumento;
        }

        public String CodigoTipoDocumento { get { return _codigoTipoDocumento; } set { _codigoTipoDocumento = value; } }
        public SituacaoArquivo SituacaoArquivo { get { return _situacaoArquivo; } set { _situacaoArquivo = value; } }
        public bool IndicadorExibicaoSite { get { return _indicadorExibicaoSite; } set { _indicadorExibicaoSite = value; } }
        public String DescricaoGrupoAcaoDocumento { get { return _descricaoGrupoAcaoDocumento; } set { _descricaoGrupoAcaoDocumento = value; } }
    }
}
