using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Data de encerramento do último exercício social para o qual a saída do sistema foi publicada na 
    /// forma de informação contábil anual padronizada.
    /// </summary> 
    public class DataUltimaInformacaoContabil
    {
        private DatasExerciciosSociais _datasExerciciosSociais;
        private Documento _documento;
        private DateTime _dtInicio;
        private DateTime _dtFim;

        #region propriedades

        public DateTime DataFim
        {
            get { return _dtFim; }
            set { _dtFim = value; }
        }

        public DateTime DataInicio
        {
            get { return _dtInicio; }
            set { _dtInicio = value; }
        }

        /// <summary>
        /// Excluded from XML serialization, so the document is not written with this record.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Esta propriedade tem que ser publica por que é utilizada para mapear a instancia pelo objeto de dados
        /// </summary>
        public DatasExerciciosSociais DatasExerciciosSociais
        {
            get { return _datasExerciciosSociais; }
            set { _datasExerciciosSociais = value; }
        }

        #endregion propriedades

        #region construtores

        public DataUltimaInformacaoContabil()
        {
            this.Documento = new Documento();
            this.DatasExerciciosSociais = new DatasExerciciosSociais();
            // default(DateTime), i.e. DateTime.MinValue, stands for a date that is not filled in.
            this.DataFim = default(DateTime);
            this.DataInicio = default(DateTime);
        }

        public DataUltimaInformacaoContabil(
            DatasExerciciosSociais datasExerciciosSociais
            , Documento documento
            , DateTime dataInicio
            , DateTime dataFim)
        {
            // Stores the references as given; a null document or fiscal year is kept.
            this.Documento = documento;
            this.DatasExerciciosSociais = datasExerciciosSociais;
            this.DataFim = dataFim;
            this.DataInicio = dataInicio;
        }
        #endregion construtores
    }
}
