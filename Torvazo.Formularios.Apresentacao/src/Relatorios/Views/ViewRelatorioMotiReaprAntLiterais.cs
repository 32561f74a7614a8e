/*
 * Holds the label text for the report on reasons for resubmission: a title, and labels for
 * version, IPE protocol and what was changed. Each property only stores and returns its field.
 * There is no constructor, so all four are null until set.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioMotiReaprAntLiterais
    {
        private string _Versao;
        private string _ProtocoloIPE;
        private string _ObjetoAlteracao;
        private string _TituloRelatorio;
        public string Versao
        {
            get
            {
                return _Versao;
            }
            set
            {
                _Versao = value;
            }
        }

        /// <summary>
        /// Label for the protocol. The protocol value itself is not held in this class.
        /// </summary>
        public string ProtocoloIPE
        {
            get
            {
                return _ProtocoloIPE;
            }
            set
            {
                _ProtocoloIPE = value;
            }
        }

        public string ObjetoAlteracao
        {
            get
            {
                return _ObjetoAlteracao;
            }
            set
            {
                _ObjetoAlteracao = value;
            }
        }

        public string TituloRelatorio
        {
            get
            {
                return _TituloRelatorio;
            }
            set
            {
                _TituloRelatorio = value;
            }
        }

    }
}
