/*
 * Report row over a HistoricoEventoSocietario entity. It adds caller-set identifiers, type and
 * per-class text, and a detail flag. It also formats the inherited approval date and six inherited
 * share quantities on every read. The quantities come in before and after groups of ordinary,
 * preferred and total. Each quantity uses the #,##0 pattern with Entidades.Idioma.Cultura, while
 * the date passes no provider and uses the current thread culture.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioHistoricoEventoSocietario : HistoricoEventoSocietario
    {
        /// <summary>
        /// NumeroRegistro and IdRegistro are both caller-set integers that default to 0, and
        /// nothing here ties one to the other.
        /// </summary>
        private int _numeroRegistro;
        private int _idRegistro;
        private string _tipoRegistro;
        /// <summary>
        /// The per-class before and after values are strings set by callers, separate from the six
        /// numeric quantities formatted below.
        /// </summary>
        private string _classeAcaoAntes;
        private string _quantidadeClasseAcaoAntes;
        private string _classeAcaoDepois;
        private string _quantidadeClasseAcaoDepois;   
        private string _nomeTipoEvento;
        /// <summary>
        /// Defaults to false until a caller sets it. Nothing in this class derives it from the
        /// other fields.
        /// </summary>
        private bool _possuiDetalhes;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public int IdRegistro
        {
            get { return _idRegistro; }
            set { _idRegistro = value; }
        }

        public string TipoRegistro
        {
            get { return _tipoRegistro; }
            set { _tipoRegistro = value; }
        }


        public string DataAprovacaoFormatada
        {
            // Day and month always take two digits and the year four. With no culture passed, '/'
            // becomes the current culture's date separator.
            get { return DataAprovacao.ToString("dd/MM/yyyy"); }
        }

        public string NomeTipoEvento
        {
            get { return _nomeTipoEvento; }
            set { _nomeTipoEvento = value; }
        }

        public string ClasseAcaoAntes
        {
            get { return _classeAcaoAntes; }
            set { _classeAcaoAntes = value; }
        }

        public string QuantidadeClasseAcaoAntes
        {
            get { return _quantidadeClasseAcaoAntes; }
            set { _quantidadeClasseAcaoAntes = value; }
        }

        public string ClasseAcaoDepois
        {
            get { return _classeAcaoDepois; }
            set { _classeAcaoDepois = value; }
        }

        public string QuantidadeClasseAcaoDepois
        {
            get { return _quantidadeClasseAcaoDepois; }
            set { _quantidadeClasseAcaoDepois = value; }
        }


        public string QuantidadeAcaoOrdinariaAntesAprovacaoFormatada
        {
            // Grouped integer with no decimals: under a culture grouping with dots, 1500000
            // becomes 1.500.000, and 0 prints as 0.
            get { return QuantidadeAcaoOrdinariaAntesAprovacao.ToString("#,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcaoPreferencialAntesAprovacaoFormatada
        {
            get { return QuantidadeAcaoPreferencialAntesAprovacao.ToString("#,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeTotalAcaoAntesAprovacaoFormatada
        {
            get { return QuantidadeTotalAcaoAntesAprovacao.ToString("#,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcaoOrdinariaDepoisAprovacaoFormatada
        {
            get { return QuantidadeAcaoOrdinariaDepoisAprovacao.ToString("#,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcaoPreferencialDepoisAprovacaoFormatada
        {
            get { return QuantidadeAcaoPreferencialDepoisAprovacao.ToString("#,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeTotalAcaoDepoisAprovacaoFormatada
        {
            get { return QuantidadeTotalAcaoDepoisAprovacao.ToString("#,##0", Entidades.Idioma.Cultura); }
        }

        public bool PossuiDetalhes
        {
            get { return _possuiDetalhes; }
            set { _possuiDetalhes = value; }
        }
    }
}
