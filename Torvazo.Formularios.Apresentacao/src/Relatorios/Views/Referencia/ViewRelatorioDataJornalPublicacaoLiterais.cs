/*
 * Holds a set of report values as strings, each exposed through a get/set property over a private
 * backing field with no checks or conversion. Every value starts as null and keeps whatever the
 * caller assigns, so filling and reading it is left to other code.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDataJornalPublicacaoLiterais
    {
        private string _tituloRelatorio;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        private string _exSocial;

        public string ExSocial
        {
            get { return _exSocial; }
            set { _exSocial = value; }
        }
        /// <summary>
        /// The four DataEx properties are separate strings: nothing here keeps them in any order or
        /// format, so a caller can set DataExAtual and leave the others null.
        /// </summary>
        private string _dataExAtual;

        public string DataExAtual
        {
            get { return _dataExAtual; }
            set { _dataExAtual = value; }
        }
        private string _dataExUltimo;

        public string DataExUltimo
        {
            get { return _dataExUltimo; }
            set { _dataExUltimo = value; }
        }
        private string _dataExPenultimo;

        public string DataExPenultimo
        {
            get { return _dataExPenultimo; }
            set { _dataExPenultimo = value; }
        }
        private string _dataExAntePenultimo;

        public string DataExAntePenultimo
        {
            get { return _dataExAntePenultimo; }
            set { _dataExAntePenultimo = value; }
        }
        private string _publicacao;

        public string Publicacao
        {
            get { return _publicacao; }
            set { _publicacao = value; }
        }
        private string _jornalestado;

        public string Jornalestado
        {
            get { return _jornalestado; }
            set { _jornalestado = value; }
        }
        /// <summary>
        /// Data is also plain text, so no date parsing happens here and an empty or malformed value
        /// passes through unchanged.
        /// </summary>
        private string _data;

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

    }
}
