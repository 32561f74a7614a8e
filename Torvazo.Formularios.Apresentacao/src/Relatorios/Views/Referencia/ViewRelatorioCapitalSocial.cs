/*
 * Extends the CapitalSocial entity with report-only values: settable fields for record numbering,
 * share class, title and conversion condition, plus read-only getters that turn the inherited
 * date, amount and share counts into display strings. Each formatted getter recomputes its text
 * from the current inherited value on every read, so it stays in step with later changes to the
 * entity.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCapitalSocial : CapitalSocial
    {
        private int _numeroRegistro;
        private int _idRegistro;
        private string _tipoRegistro;
        private string _classeAcao;
        private string _quantidadeClasseAcao;
        private string _titulo;
        private string _condicaoParaConversao;
        private bool _possuiDetalhes;

        public int NumeroRegistro {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public int IdRegistro {
            get { return _idRegistro; }
            set { _idRegistro = value; }
        }

        public string TipoRegistro {
            get { return _tipoRegistro; }
            set { _tipoRegistro = value; }
        }

        public string ClasseAcao {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeClasseAcao {
            get { return _quantidadeClasseAcao; }
            set { _quantidadeClasseAcao = value; }
        }

        /// <summary>
        /// Reads the inherited DataAutorizacaoCapital. No format provider is passed, so the slash
        /// becomes the current thread culture's date separator, and no empty-date check is made.
        /// </summary>
        public string DataAprovacaoFormatada {
            get { return DataAutorizacaoCapital.ToString("dd/MM/yyyy"); }
        }

        public string ValorCapitalFormatado {
            // The commas only switch on digit grouping, and Idioma.Cultura decides the group and
            // decimal symbols; the extra # placeholders do not cap the number of digits. For
            // example, 1234567.5 becomes 1,234,567.50 in a culture that groups with commas, and
            // zero still prints as 0.00.
            get { return ValorCapitalSocial.ToString("###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcoesOrdinariasFormatado {
            get { return QuantidadeAcoesOrdinarias.ToString("###,###,###,##0", Torvazo.Formularios.Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcoesPreferenciaisFormatado {
            get { return QuantidadeAcoesPreferenciais.ToString("###,###,###,##0", Torvazo.Formularios.Entidades.Idioma.Cultura); }
        }

        public string QuantidadeTotalAcoesFormatado {
            get { return QuantidadeTotalAcoes.ToString("###,###,###,##0", Torvazo.Formularios.Entidades.Idioma.Cultura); }
        }

        public string Titulo {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public string CondicaoParaConversao {
            get { return _condicaoParaConversao; }
            set { _condicaoParaConversao = value; }
        }

        public bool PossuiDetalhes {
            get { return _possuiDetalhes; }
            set { _possuiDetalhes = value; }
        }
    }
}
