/*
 * Holds the data objects for the shareholder control report: a row type and a captions type. The
 * row inherits the shareholder entity and adds settable display fields, which the building code
 * fills. It also adds read-only getters that format inherited numbers and dates each time they are
 * read. Those numeric getters format with the culture named by Idioma.IdiomaConfigurado, so that
 * setting must hold a name CultureInfo.GetCultureInfo accepts before any row is read. The captions
 * type is a plain holder of label strings, and every caption starts null.
 */
using System;

using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Microsoft.Reporting.WinForms;


using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Report row for a controlling shareholder. Beyond the entity's data it carries display
    /// strings, flags and the per-class share breakdown, so the same row type can serve shareholder
    /// lines, class detail lines and related-person lines.
    /// </summary>
    public class ViewRelatorioControleAcionarioNovo : ControleAcionarioAcionista
    {
        /// <summary>
        /// Display position of the row in the report. Only its public setter writes it, and nothing
        /// here ties it to IdRegistro or to the entity's own keys.
        /// </summary>
        private int _numeroRegistro;
        /// <summary>
        /// This identifier is kept apart from NumeroRegistro, which is only the display position.
        /// It lets detail rows be linked to the shareholder row they belong to.
        /// </summary>
        private int _idRegistro;
        
        /// <summary>
        /// The builder supplies this person data already in display form. These fields are shown
        /// exactly as set, with no masking or culture formatting applied here.
        /// </summary>
        private string _tipoPessoa;
        private string _nomePessoa;
        private string _cpfCnpj;
        private string _uf;
        private string _participanteEAcordoAcionistaDescricao;
        private string _acionistaEControladorDescricao;
        
        /// <summary>
        /// Type code for class detail lines. It is held apart from TipoRegistroAcionista, which
        /// always comes from the inherited TipoRegistro and cannot be set on the row.
        /// </summary>
        private int _tipoRegistroDetalheAcaoPorClasse;
        /// <summary>
        /// The class breakdown values are stored as finished strings. The total quantities and
        /// percentages are different: the getters below format them from inherited numbers. The
        /// builder must apply the same culture and patterns here, or these columns will not match
        /// the totals.
        /// </summary>
        private string _classeAcao;
        private string _quantidadeAcao;
        private string _percentualAcao;

        /// <summary>
        /// The builder sets both flags, and neither is computed from the inherited quantities.
        /// PossuiAcoesPreferenciais can therefore disagree with QuantidadeAcoesPreferenciais unless
        /// the two are set consistently.
        /// </summary>
        private bool _possuiAcionistas;
        private bool _possuiAcoesPreferenciais;
        /// <summary>
        /// The related-person fields are strings too, and the related person's date is settable
        /// text. The MinValue-to-blank rule of DataComposicaoCapitalSocialFormatada does not apply
        /// to it, so the builder must handle an unset date itself.
        /// </summary>
        private string _tipoPessoaParente;
        private string _nomePessoaParente;
        private string _cpfCnpjParente;
        private string _dataComposicaoCapitalSocialParenteFormatada;
        /// <summary>
        /// This flag selects the grouped layout for the row. It is set by the code that builds the
        /// rows, not derived here.
        /// </summary>
        private bool _imprimirComoAgrupamento;

        /// <summary>
        /// Foreign-resident and representative details are kept as display text. This includes the
        /// residence answer, which is a string rather than a flag.
        /// </summary>
        private string _acionistaResidenteNoExterior;
        private string _nomeRepresentanteMandatario;
        private string _tipoRepresentanteMandatario;
        private string _cpfCnpjRepresentanteMandatario;

        /// <summary>
        /// The plain get/set pairs that follow store and return values without checks. Null strings
        /// and zero numbers reach the report unchanged.
        /// </summary>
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

        public bool ImprimirComoAgrupamento
        {
            get { return _imprimirComoAgrupamento; }
            set { _imprimirComoAgrupamento = value; }
        }

        public bool PossuiAcionistas
        {
            get { return _possuiAcionistas; }
            set { _possuiAcionistas = value; }
        }

        public bool PossuiAcoesPreferenciais
        {
            get { return _possuiAcoesPreferenciais; }
            set { _possuiAcoesPreferenciais = value; }
        }
        
        public string TipoPessoa
        {
            get { return _tipoPessoa; }
            set { _tipoPessoa = value; }
        }

        public string TipoPessoaParente
        {
            get { return _tipoPessoaParente; }
            set { _tipoPessoaParente = value; }
        }

        public string NomePessoa
        {
            get { return _nomePessoa; }
            set { _nomePessoa = value; }
        }

        public string CpfCnpj
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        public string Uf
        {
            get { return _uf; }
            set { _uf = value; }
        }

        public string ParticipanteEAcordoAcionistaDescricao
        {
            get { return _participanteEAcordoAcionistaDescricao; }
            set { _participanteEAcordoAcionistaDescricao = value; }
        }

        public string AcionistaEControladorDescricao
        {
            get { return _acionistaEControladorDescricao; }
            set { _acionistaEControladorDescricao = value; }
        }

        /// <summary>
        /// Exposes the entity's TipoRegistro as an int, so that report expressions can compare it
        /// numerically. Convert.ToInt32 throws if the value cannot be converted.
        /// </summary>
        public int TipoRegistroAcionista
        {
            // There is no setter because the value is recomputed from TipoRegistro on every read.
            // A change to the inherited field shows up at once, and the report never sees a stale
            // copy.
            get { return Convert.ToInt32(TipoRegistro); }
        }

        public int TipoRegistroDetalheAcaoPorClasse
        {
            get { return _tipoRegistroDetalheAcaoPorClasse; }
            set { _tipoRegistroDetalheAcaoPorClasse = value; }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeAcao
        {
            get { return _quantidadeAcao; }
            set { _quantidadeAcao = value; }
        }

        public string PercentualAcao
        {
            get { return _percentualAcao; }
            set { _percentualAcao = value; }
        }

        public string NomePessoaParente
        {
            get { return _nomePessoaParente; }
            set { _nomePessoaParente = value; }
        }

        public string CpfCnpjParente
        {
            get { return _cpfCnpjParente; }
            set { _cpfCnpjParente = value; }
        }

        public string DataComposicaoCapitalSocialParenteFormatada
        {
            get { return _dataComposicaoCapitalSocialParenteFormatada; }
            set { _dataComposicaoCapitalSocialParenteFormatada = value; }
        }

        /// <summary>
        /// The value is printed as held, with no multiplication by 100, so the entity must keep
        /// percentage points. Under pt-BR, 25.5 prints as "25,500", while a fraction such as 0.255
        /// would print as "0,255". A negative value keeps its minus sign.
        /// </summary>
        public string PercentualAcoesOrdinariasFormatado
        {
            // Percentages use exactly three decimals in the configured culture, for example
            // 33.3333 shows as "33,333" under pt-BR. The value is rounded, not truncated.
            get { return PercentualAcoesOrdinarias.ToString("0.000", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }

        }

        /// <summary>
        /// Same three-decimal rule as the ordinary-share percentage. The three percentage getters
        /// share one pattern and must change together to keep the columns aligned.
        /// </summary>
        public string PercentualAcoesPreferenciaisFormatado
        {
            get { return PercentualAcoesPreferenciais.ToString("0.000", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }

        }

        public string PercentualTotalAcoesFormatado
        {
            get { return PercentualTotalAcoes.ToString("0.000", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }

        }

        /// <summary>
        /// The commas in the pattern only switch grouping on; the group sizes come from the
        /// culture. The 18 digit placeholders do not cap the length, so longer numbers still print
        /// in full. The pattern has no decimal places, so any fractional part is rounded away:
        /// 1234.6 shows as "1.235" under pt-BR.
        /// </summary>
        public string QuantidadeAcoesOrdinariasFormatado
        {
            // Share quantities are integers with a separator every three digits, for example
            // 1500000 shows as "1.500.000" under pt-BR, and zero shows as "0".
            get { return QuantidadeAcoesOrdinarias.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }

        }

        /// <summary>
        /// Uses the same integer pattern as the ordinary-share quantity, so the preferred and total
        /// columns group and round identically.
        /// </summary>
        public string QuantidadeAcoesPreferenciaisFormatado
        {
            get { return QuantidadeAcoesPreferenciais.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }

        }

        /// <summary>
        /// The total is formatted from the inherited QuantidadeTotalAcoes as stored. Nothing here
        /// checks that it equals the ordinary plus preferred quantities.
        /// </summary>
        public string QuantidadeTotalAcoesFormatado
        {
            get { return QuantidadeTotalAcoes.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }

        }

        /// <summary>
        /// No format provider is passed, so the separator comes from the current thread culture
        /// rather than from Idioma.IdiomaConfigurado, which the numeric getters use. If the two
        /// differ, dates and numbers on one row can follow different conventions.
        /// </summary>
        public string DataComposicaoCapitalSocialFormatada
        {
            get
            {
                // DateTime.MinValue marks an unset date and prints as blank instead of
                // "01/01/0001". The "dd/MM/yyyy" pattern is fixed and does not follow the
                // configured culture. Its "/" is still the culture's date separator, because the
                // separator is not escaped.
                return DataComposicaoCapitalSocial.Equals(DateTime.MinValue) ? string.Empty : this.DataComposicaoCapitalSocial.ToString("dd/MM/yyyy");
            }
        }
        
        /// <summary>
        /// Also formats with the current thread culture, not the configured language. Like the
        /// other formatted getters, it is recomputed on each read.
        /// </summary>
        public string DataUltimaAlteracaoFormatada
        {
            get
            {
                // Same rule as the capital composition date: MinValue means unset and shows as
                // blank.
                return DataUltimaAlteracao.Equals(DateTime.MinValue) ? string.Empty : this.DataUltimaAlteracao.ToString("dd/MM/yyyy");
            }
        }

        public string AcionistaResidenteNoExterior
        {
            get { return _acionistaResidenteNoExterior; }
            set { _acionistaResidenteNoExterior = value; }
        }

        public string NomeRepresentanteMandatario
        {
            get { return _nomeRepresentanteMandatario; }
            set { _nomeRepresentanteMandatario = value; }
        }

        public string TipoRepresentanteMandatario
        {
            get { return _tipoRepresentanteMandatario; }
            set { _tipoRepresentanteMandatario = value; }
        }

        public string CpfCnpjRepresentanteMandatario
        {
            get { return _cpfCnpjRepresentanteMandatario; }
            set { _cpfCnpjRepresentanteMandatario = value; }
        }
    }

    /// <summary>
    /// Caption texts for the shareholder control report, one instance per report, in the configured
    /// language. The Literal-prefixed properties label the foreign-resident and representative
    /// fields of the row.
    /// </summary>
    public class ViewRelatorioControleAcionarioNovoLiterais
    {
        #region Atributos

        /// <summary>
        /// Every caption starts null, and no member of this class fills one in, so the builder must
        /// set each caption. The class keeps no link to rows and does no translation itself.
        /// </summary>
        private string _tituloRelatorio;
        /// <summary>
        /// Scale captions describe the unit in which currency values and quantities are shown. The
        /// row values themselves are never scaled here.
        /// </summary>
        private string _escalaMoeda;
        /// <summary>
        /// Caption for the unit of the quantity columns. Like EscalaMoeda, it only labels values
        /// and does not change what the row getters print.
        /// </summary>
        private string _escalaQuantidade;
        /// <summary>
        /// Headings for the shareholder columns. Nome, CpfCnpj and Uf echo the row's NomePessoa,
        /// CpfCnpj and Uf by name, but nothing here enforces that pairing.
        /// </summary>
        private string _acionista;
        private string _nome;
        private string _cpfCnpj;
        private string _nacionalidade;
        private string _uf;
        private string _participanteAcordoAcionista;
        private string _acionistaEControlador;
        private string _composicaoCapitalSocial;
        private string _ultimaAlteracao;
        private string _detalhamentoDeAcoes;
        /// <summary>
        /// Headings for the total quantity and percentage columns. The values under them come from
        /// the row's Formatado getters, not from this class.
        /// </summary>
        private string _quantidadeAcoesOrdinarias;
        private string _percentualAcoesOrdinarias;
        private string _quantidadeAcoesPreferenciais;
        private string _percentualAcoesPreferenciais;
        private string _quantidadeTotalAcoes;
        private string _percentualTotalAcoes;
        /// <summary>
        /// Headings for the class breakdown block. They share names with the row's ClasseAcao,
        /// QuantidadeAcao and PercentualAcao, which hold prefilled strings.
        /// </summary>
        private string _detalhamentoPorClasseDeAcoes;
        private string _classeAcoes;
        private string _quantidadeAcoes;
        private string _percentualAcoes;

        /// <summary>
        /// Each of these four captions is set and read on its own. An unset one stays null while
        /// the other three are unaffected.
        /// </summary>
        private string _literalAcionistaResidenteNoExterior;
        private string _literalNomeRepresentanteMandatario;
        private string _literalTipoRepresentanteMandatario;
        private string _literalCpfCnpjRepresentanteMandatario;
        #endregion
        
        #region Propriedades

        /// <summary>
        /// All captions are plain get/set pairs with no validation, trimming or defaults. Whatever
        /// string the builder assigns, including null or empty, reaches the report unchanged.
        /// </summary>
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EscalaMoeda
        {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        public string Acionista
        {
            get { return _acionista; }
            set { _acionista = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string CpfCnpj
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        public string Nacionalidade
        {
            get { return _nacionalidade; }
            set { _nacionalidade = value; }
        }

        public string Uf
        {
            get { return _uf; }
            set { _uf = value; }
        }

        public string ParticipanteAcordoAcionista
        {
            get { return _participanteAcordoAcionista; }
            set { _participanteAcordoAcionista = value; }
        }

        public string AcionistaEControlador
        {
            get { return _acionistaEControlador; }
            set { _acionistaEControlador = value; }
        }

        public string ComposicaoCapitalSocial
        {
            get { return _composicaoCapitalSocial; }
            set { _composicaoCapitalSocial = value; }
        }

        public string UltimaAlteracao
        {
            get { return _ultimaAlteracao; }
            set { _ultimaAlteracao = value; }
        }

        public string DetalhamentoDeAcoes
        {
            get { return _detalhamentoDeAcoes; }
            set { _detalhamentoDeAcoes = value; }
        }

        public string QuantidadeAcoesOrdinarias
        {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public string PercentualAcoesOrdinarias
        {
            get { return _percentualAcoesOrdinarias; }
            set { _percentualAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais
        {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string PercentualAcoesPreferenciais
        {
            get { return _percentualAcoesPreferenciais; }
            set { _percentualAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes
        {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        public string PercentualTotalAcoes
        {
            get { return _percentualTotalAcoes; }
            set { _percentualTotalAcoes = value; }
        }

        public string DetalhamentoPorClasseDeAcoes
        {
            get { return _detalhamentoPorClasseDeAcoes; }
            set { _detalhamentoPorClasseDeAcoes = value; }
        }

        public string ClasseAcoes
        {
            get { return _classeAcoes; }
            set { _classeAcoes = value; }
        }

        public string QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public string PercentualAcoes
        {
            get { return _percentualAcoes; }
            set { _percentualAcoes = value; }
        }

        public string LiteralAcionistaResidenteNoExterior
        {
            get { return _literalAcionistaResidenteNoExterior; }
            set { _literalAcionistaResidenteNoExterior = value; }
        }

        public string LiteralNomeRepresentanteMandatario
        {
            get { return _literalNomeRepresentanteMandatario; }
            set { _literalNomeRepresentanteMandatario = value; }
        }

        public string LiteralTipoRepresentanteMandatario
        {
            get { return _literalTipoRepresentanteMandatario; }
            set { _literalTipoRepresentanteMandatario = value; }
        }

        public string LiteralCpfCnpjRepresentanteMandatario
        {
            get { return _literalCpfCnpjRepresentanteMandatario; }
            set { _literalCpfCnpjRepresentanteMandatario = value; }
        }
        #endregion Propriedades

    }
}
