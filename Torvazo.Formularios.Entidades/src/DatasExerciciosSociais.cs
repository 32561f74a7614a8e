using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Objeto de persistência para aTabela ExercicioSocialCampoQuadro.
    /// </summary>
    public class DatasExerciciosSociais
    {
        #region attributes
        private int _numeroExercicioSocial;
        private DateTime _dtInicioExercicio;
        private DateTime _dtFimExercicio;
        private string _intervalos;
        private string _observacaoDividas;

        /// <summary>
        /// propriedade da query
        /// </summary>
        public int NumeroExercicioSocial
        {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }

        /// <summary>
        /// propriedade da query
        /// </summary>
        public DateTime DtInicioExercicio
        {
            get { return _dtInicioExercicio; }
            set { _dtInicioExercicio = value; }
        }

        /// <summary>
        /// propriedade da query
        /// </summary>
        public DateTime DtFimExercicio
        {
            get { return _dtFimExercicio; }
            set { _dtFimExercicio = value; }
        }

        /// <summary>
        /// propriedade da query
        /// </summary>
        public string Intervalos
        {
            get { return _intervalos; }
            set { _intervalos = value; }
        }

        /// <summary>
        /// propriedade da query
        /// </summary>
        public string ObservacaoDividas
        {
            get { return _observacaoDividas; }
            set { _observacaoDividas = value; }
        }
        #endregion attributes

        #region construtor(es)

        /// <summary>
        /// Construtor default
        /// </summary>
        public DatasExerciciosSociais()
        {
            this._numeroExercicioSocial = -1;
            this._dtInicioExercicio = DateTime.MinValue;
            this._dtFimExercicio = DateTime.MinValue;
            // ObservacaoDividas starts as an empty string rather than null, but Intervalos stays
            // null in every constructor.
            this._observacaoDividas = string.Empty;
        }

        /// <summary>
        /// COnstrutor com parametros
        /// </summary>
        /// <param name="numeroExercicioSocial"></param>
        /// <param name="dtInicioExercicio"></param>
        /// <param name="dtFimExercicio"></param>
        /// <param name="observacaoDividas"></param>
        public DatasExerciciosSociais(int numeroExercicioSocial, DateTime dtInicioExercicio, DateTime dtFimExercicio, string observacaoDividas)
        {
            this._numeroExercicioSocial = numeroExercicioSocial;
            this._dtInicioExercicio = dtInicioExercicio;
            this._dtFimExercicio = dtFimExercicio;
            this._observacaoDividas = observacaoDividas;
        }

        /// <summary>
        /// Construtor com o numero exerc, data inicio e fim
        /// </summary>
        /// <param name="numeroExercicioSocial"></param>
        /// <param name="dtInicioExercicio"></param>
        /// <param name="dtFimExercicio"></param>
        public DatasExerciciosSociais(int numeroExercicioSocial, DateTime dtInicioExercicio, DateTime dtFimExercicio)
        {
            this._numeroExercicioSocial = numeroExercicioSocial;
            this._dtInicioExercicio = dtInicioExercicio;
            this._dtFimExercicio = dtFimExercicio;
            this._observacaoDividas = string.Empty;
        }

        /// <summary>
        /// Constutor com as datas de fim e inicio
        /// </summary>
        /// <param name="dtInicioExercicio"></param>
        /// <param name="dtFimExercicio"></param>
        public DatasExerciciosSociais(DateTime dtInicioExercicio, DateTime dtFimExercicio)
        {
            this._numeroExercicioSocial = -1;
            this._dtInicioExercicio = dtInicioExercicio;
            this._dtFimExercicio = dtFimExercicio;
            this._observacaoDividas = string.Empty;
        }
        #endregion 
    }
}
