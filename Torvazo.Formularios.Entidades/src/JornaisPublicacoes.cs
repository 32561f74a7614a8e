using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Objeto de persistência da tabela JornalmPublicacao
    /// </summary>   
    public class JornaisPublicacoes
    {
        #region attributes

        private int _codigoJornal;
        private Jornal _jornal;
        private Documento _documento;
        private DatasExerciciosSociais _datasExercicioSociais;
        private DetalheDominio _codTipoPublicacao;
        private DateTime _dataPublicacao;

        #endregion attributes

        #region Properties
        /// <summary>
        /// Retorna ou seta o jornal onde foi realizada a publicacao
        /// </summary>
        public Jornal Jornal
        {
            get { return _jornal; }
            set { _jornal = value; }
        }

        /// <summary>
        /// Retorna ou seta o codido de um jornal, onde foi realizada a publicacao, seja ela uma convocacao ou publicacao
        /// </summary>
        public int CodigoJornal
        {
            get { return _codigoJornal; }
            set { _codigoJornal = value; }
        }

        /// <summary>
        /// Retorna ou seta a data de publicacao... convocacao, resultado de assembléia, etc.
        /// </summary>
        public DateTime DataPublicacao
        {
            get { return _dataPublicacao; }
            set { _dataPublicacao = value; }
        }

        /// <summary>
        /// Retorna ou seta o tipo da publicação realizada: convocação ou resultado
        /// </summary>
        public DetalheDominio TipoPublicacao
        {
            get { return _codTipoPublicacao; }
            set { _codTipoPublicacao = value; }
        }

        /// <summary>
        /// Retorna ou seta os dados de exercicio social
        /// </summary>
        public DatasExerciciosSociais DatasExerciciosSociais
        {
            get { return _datasExercicioSociais; }
            set { _datasExercicioSociais = value; }
        }

        /// <summary>
        /// Retorna ou seta o documento correspondendo a publicacao
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        #endregion Properties

        #region Construtor(es)
        /// <summary>
        /// Construtor default.
        /// </summary>
        public JornaisPublicacoes()
        {
            // -1 marks a newspaper code that was never set, since 0 might be a valid code.
            this._codigoJornal = -1;
            this._codTipoPublicacao = new DetalheDominio();
            // DateTime.MinValue marks a publication date that was never set.
            this._dataPublicacao = DateTime.MinValue;
            this._datasExercicioSociais = new DatasExerciciosSociais();
            this._documento = new Documento();
            this._jornal = new Jornal();
        }

        /// <summary>
        /// Constutor recebendo todos os parametros
        /// </summary>
        /// <param name="codigoJornal"></param>
        /// <param name="jornal"></param>
        /// <param name="datasExerciciosSociais"></param>
        /// <param name="dtPublicacao"></param>
        /// <param name="documento"></param>
        /// <param name="tipoPublicacao"></param>
        public JornaisPublicacoes(int codigoJornal, Jornal jornal, DatasExerciciosSociais datasExerciciosSociais, DateTime dtPublicacao, Documento documento, DetalheDominio tipoPublicacao)
        {
            // Unlike the default constructor, this one stores whatever references it gets, nulls
            // included.
            this._codigoJornal = codigoJornal;
            this._jornal = jornal;
            this._codTipoPublicacao = tipoPublicacao;
            this._dataPublicacao = dtPublicacao;
            this._datasExercicioSociais = datasExerciciosSociais;
            this._documento = documento;
        }
        #endregion Construtor(es)
    }
}
