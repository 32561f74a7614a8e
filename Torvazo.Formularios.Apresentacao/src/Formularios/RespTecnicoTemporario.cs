/*
 * Carries a responsible technician's name, identification and start and end dates as strings,
 * together with a ResponsavelTecnicoFCA entity, through get/set properties that only store and
 * return their backing fields.
 */
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using MetroFramework.Forms;
using OVT.CustomControls.Controles;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    internal class RespTecnicoTemporario
    {
        private string _nomeResponsavel;
        private string _identificacaoResponsavel;
        /// <summary>
        /// Both dates are raw strings with no parsing, so an empty or malformed value is stored
        /// exactly as given.
        /// </summary>
        private string _dataInicio;
        private string _dataFim;
        /// <summary>
        /// Null until assigned, and independent of the string fields above.
        /// </summary>
        private ResponsavelTecnicoFCA _entidade;

        public string NomeResponsavel
        {
            get { return _nomeResponsavel; }
            set { _nomeResponsavel = value; }
        }
        public string IdentificacaoResponsavel
        {
            get { return _identificacaoResponsavel; }
            set { _identificacaoResponsavel = value; }
        }
        public string DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }
        public string DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; }
        }
        public ResponsavelTecnicoFCA Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }

    }
}
