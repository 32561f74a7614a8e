/*
 * Report view over a FormularioReferencia that adds six string properties, each a get/set over a
 * private field that stays null until assigned. None of them is derived from the inherited form
 * data; callers fill all six.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioHistoricoEmissor : FormularioReferencia
    {
        /// <summary>
        /// Dates and the duration are held as text, so formatting happens before assignment. The
        /// row types elsewhere in this folder format dates in their getters instead.
        /// </summary>
        private string _dataConstituicaoEmissor;
        private string _formaConstituicaoEmissor;
        private string _paisConstituicao;
        private string _prazoDuracao;
        /// <summary>
        /// Stored as text like DataConstituicaoEmissor, with no parsing or validation.
        /// </summary>
        private string _dataRegistroNorrovio;
        private string _registroSendoRequirido;

        public string DataConstituicaoEmissor
        {
            get { return _dataConstituicaoEmissor; }
            set { _dataConstituicaoEmissor = value; }
        }

        public string FormaConstituicaoEmissor
        {
            get { return _formaConstituicaoEmissor; }
            set { _formaConstituicaoEmissor = value; }
        }

        public string PaisConstituicao
        {
            get { return _paisConstituicao; }
            set { _paisConstituicao = value; }
        }

        public string PrazoDuracao
        {
            get { return _prazoDuracao; }
            set { _prazoDuracao = value; }
        }

        public string DataRegistroNorrovio
        {
            get { return _dataRegistroNorrovio; }
            set { _dataRegistroNorrovio = value; }
        }

        public string RegistroSendoRequirido
        {
            get { return _registroSendoRequirido; }
            set { _registroSendoRequirido = value; }
        }
    }
}
