/*
 * Extends the OperacaoReestruturacao entity with a record number, text fields and a formatted date
 * for the restructuring operations report. The string fields start as string.Empty, and
 * NumeroRegistro starts at 0 until set.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioOperacaoReestruturacao : OperacaoReestruturacao
    {
        private int _numeroRegistro;
        private string _eventoSocietario = string.Empty;
        private string _outroEventoSocietario = string.Empty;
        private string _descricaoOperacaoReestruturacao = string.Empty;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public string EventoSocietario
        {
            get { return _eventoSocietario; }
            set { _eventoSocietario = value; }
        }

        public string DataOperacao
        {
            // Formats the base DataOperacaoReestruturacao as dd/MM/yyyy with no DateTime.MinValue
            // check, so whatever date the base holds is printed.
            get { return DataOperacaoReestruturacao.ToString("dd/MM/yyyy"); }
        }

        public string OutroEventoSocietario
        {
            get { return _outroEventoSocietario; }
            set { _outroEventoSocietario = value; }
        }

        public string DescricaoOperacaoReestruturacao
        {
            get { return _descricaoOperacaoReestruturacao; }
            set { _descricaoOperacaoReestruturacao = value; }
        }
    }
}
