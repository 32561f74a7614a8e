/*
 * Extends the ControleAcionarioAcionista entity with values for a shareholder listing. It adds
 * settable fields for record numbering, person data, related-party data, per-class share details
 * and layout flags, plus getters that format the inherited percentages, share counts and dates.
 * The formatting getters recompute on every read and take their culture from
 * Idioma.IdiomaConfigurado through CultureInfo.GetCultureInfo, so a change to that setting shows
 * on the next read. Dates equal to DateTime.MinValue print as an empty string instead of a
 * year-one date.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioControleAcionario : ControleAcionarioAcionista
    {
        private int _numeroRegistro;
        private int _idRegistro;

        private string _tipoPessoa;
        private string _nomePessoa;
        private string _cpfCnpj;
        private string _uf;
        private string _participanteEAcordoAcionistaDescricao;
        private string _acionistaEControladorDescricao;

        /// <summary>
        /// Held as an int of its own, independent of TipoRegistroAcionista, which is derived from
        /// the inherited TipoRegistro instead.
        /// </summary>
        private int _tipoRegistroDetalheAcaoPorClasse;
        private string _classeAcao;
        private string _quantidadeAcao;
        private string _percentualAcao;

        /// <summary>
        /// Both flags default to false and are never set inside this class.
        /// </summary>
        private bool _possuiAcionistas;
        private bool _possuiAcoesPreferenciais;

        /// <summary>
        /// Related-party fields. The date here is a stored string, whereas
        /// DataComposicaoCapitalSocialFormatada below is computed from an inherited date.
        /// </summary>
        private string _tipoPessoaParente;
        private string _nomePessoaParente;
        private string _cpfCnpjParente;
        private string _dataComposicaoCapitalSocialParenteFormatada;
        /// <summary>
        /// Defaults to false, and only callers set it.
        /// </summary>
        private bool _imprimirComoAgrupamento;

        public int NumeroRegistro {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public int IdRegistro {
            get { return _idRegistro; }
            set { _idRegistro = value; }
        }

        public bool ImprimirComoAgrupamento {
            get { return _imprimirComoAgrupamento; }
            set { _imprimirComoAgrupamento = value; }
        }

        public bool PossuiAcionistas {
            get { return _possuiAcionistas; }
            set { _possuiAcionistas = value; }
        }

        public bool PossuiAcoesPreferenciais {
            get { return _possuiAcoesPreferenciais; }
            set { _possuiAcoesPreferenciais = value; }
        }

        public string TipoPessoa {
            get { return _tipoPessoa; }
            set { _tipoPessoa = value; }
        }

        public string TipoPessoaParente {
            get { return _tipoPessoaParente; }
            set { _tipoPessoaParente = value; }
        }

        public string NomePessoa {
            get { return _nomePessoa; }
            set { _nomePessoa = value; }
        }

        public string CpfCnpj {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        public string Uf {
            get { return _uf; }
            set { _uf = value; }
        }

        public string ParticipanteEAcordoAcionistaDescricao {
            get { return _participanteEAcordoAcionistaDescricao; }
            set { _participanteEAcordoAcionistaDescricao = value; }
        }

        public string AcionistaEControladorDescricao {
            get { return _acionistaEControladorDescricao; }
            set { _acionistaEControladorDescricao = value; }
        }

        /// <summary>
        /// Converted on every read and never cached. Convert.ToInt32 returns 0 for null and throws
        /// when the value cannot be converted, for example text that is not a whole number.
        /// </summary>
        public int TipoRegistroAcionista {
            get { return System.Convert.ToInt32(TipoRegistro); }
        }

        public int TipoRegistroDetalheAcaoPorClasse {
            get { return _tipoRegistroDetalheAcaoPorClasse; }
            set { _tipoRegistroDetalheAcaoPorClasse = value; }
        }

        public string ClasseAcao {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeAcao {
            get { return _quantidadeAcao; }
            set { _quantidadeAcao = value; }
        }

        public string PercentualAcao {
            get { return _percentualAcao; }
            set { _percentualAcao = value; }
        }

        public string NomePessoaParente {
            get { return _nomePessoaParente; }
            set { _nomePessoaParente = value; }
        }

        public string CpfCnpjParente {
            get { return _cpfCnpjParente; }
            set { _cpfCnpjParente = value; }
        }

        public string DataComposicaoCapitalSocialParenteFormatada {
            get { return _dataComposicaoCapitalSocialParenteFormatada; }
            set { _dataComposicaoCapitalSocialParenteFormatada = value; }
        }

        public string PercentualAcoesOrdinariasFormatado {
            // Rounds to three decimals: 12.3456 shows as 12.346, or as 12,346 in a culture with a
            // comma decimal mark. GetCultureInfo throws CultureNotFoundException if the configured
            // value names no known culture.
            get { return PercentualAcoesOrdinarias.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string PercentualAcoesPreferenciaisFormatado {
            get { return PercentualAcoesPreferenciais.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string PercentualTotalAcoesFormatado {
            get { return PercentualTotalAcoes.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string QuantidadeAcoesOrdinariasFormatado {
            // Applies grouping only: the extra # placeholders do not limit the digit count, and
            // zero prints as 0. For example, 1500000 becomes 1,500,000 or 1.500.000 depending on
            // the configured culture.
            get { return QuantidadeAcoesOrdinarias.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string QuantidadeAcoesPreferenciaisFormatado {
            get { return QuantidadeAcoesPreferenciais.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string QuantidadeTotalAcoesFormatado {
            get { return QuantidadeTotalAcoes.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string DataComposicaoCapitalSocialFormatada {
            // A date equal to DateTime.MinValue yields an empty string. Other values use
            // dd/MM/yyyy with the current thread culture's date separator, not the configured
            // culture's, because no provider is passed.
            get { return DataComposicaoCapitalSocial.Equals(System.DateTime.MinValue) ? string.Empty : DataComposicaoCapitalSocial.ToString("dd/MM/yyyy"); }
        }

        public string DataUltimaAlteracaoFormatada {
            get { return DataUltimaAlteracao.Equals(System.DateTime.MinValue) ? string.Empty : DataUltimaAlteracao.ToString("dd/MM/yyyy"); }
        }
    }
}
