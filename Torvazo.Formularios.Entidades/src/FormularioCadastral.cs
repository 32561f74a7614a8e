/*
 * Holds the company data of the registration form as a plain data object with no logic of its own.
 * Every property reads or writes its backing field directly, with no checks, so whatever a caller
 * assigns, null or out-of-range values included, is kept as given. Defaults are set only in the
 * constructor, and a setter can later replace any of them. Because the class is marked
 * Serializable, every private field is serialized with it, including the two lists and the
 * Documento and CompanhiaAberta objects, so those types must be serializable too.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Formulário cadastral: dados da empresa informados no documento. The dates use
    /// DateTime.MinValue to mean not filled in, codes are kept as text (empty when not filled in),
    /// and Documento, CompanhiaAberta and the two lists start as new empty objects rather than null.
    /// </summary>
    [Serializable]
    public class FormularioCadastral
    {
        private Documento _documento;
        private CompanhiaAberta _companhiaAberta;
        /// <summary>
        /// All eight dates below start at DateTime.MinValue, and DateTime is a value type that
        /// cannot be null, so code that reads them must test for an unfilled date by comparing with
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _dataInicioNomeEmpresa;
        private DateTime _dataConstituicaoEmpresa;
        private DateTime _dataRegistroNorrovio;
        private DateTime _dataInicioSituacaoRegistroNorrovio;
        private DateTime _dataInicioSituacaoEmissor;
        private DateTime _dataRegistroAtuacaoCategoriaEmissorNorrovio;
        private DateTime _dataUltimaAlteracaoControleAcionario;
        private DateTime _dataUltimaAlteracaoExercicioSocial;
        /// <summary>
        /// These codes and descriptions start as string.Empty, but their setters also accept null,
        /// so a test for a blank value should use string.IsNullOrEmpty to cover both cases.
        /// </summary>
        private string _codigoSetorAtividadeEmpresa;
        private string _descricaoAtividadePrincipalEmpresa;
        private string _codigoEspecieControleAcionario;
        private string _nomeAnteriorEmpresa;
        private string _nomePaginaWeb;
        private string _codigoPaisOrigemEmpresa;
        private string _descricaoPaisOrigemEmpresa;
        /// <summary>
        /// Kept apart from the country-of-origin code and description, so setting one of the three
        /// never updates the other two.
        /// </summary>
        private bool _indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa;
        private string _codigoPaisValorMobiliarioCustodiado;
        private string _descricaoPaisValorMobiliarioCustodiado;
        /// <summary>
        /// Works with the custody country code and description in the same way, and is likewise set
        /// separately from them.
        /// </summary>
        private bool _indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado;
        /// <summary>
        /// Day and month are separate long values with no range check, so a pair such as day 31 and
        /// month 2 is stored exactly as given.
        /// </summary>
        private long _encerramentoExercicioSocialDia;
        private long _encerramentoExercicioSocialMes;
        private bool _indicadorExistenciaDepartamentoAcionista;
        private bool _indicadorExistenciaPrestadorServico;
        private bool _indicadorExistenciaDri;
        private bool _indicadorExistenciaAuditor;
        /// <summary>
        /// Both lists keep items in insertion order and accept duplicates, because List adds
        /// whatever it is given.
        /// </summary>
        private List<Jornal> _jornais;
        private List<OutroPaisEstrangeiroValorMobiliarioNegociado> _outrosPaisesEstrangeirosValorMobiliarioNegociado;

        #region Construtores

        /// <summary>
        /// Day and month of the fiscal year end start at zero, which the data layer stores as
        /// NULL; the indicator flags keep the bool default of false.
        /// </summary>
        public FormularioCadastral()
        {
            // Each new form gets its own Documento and CompanhiaAberta created here, so two forms
            // built by this constructor never start out sharing these objects.
            _documento = new Documento();
            _companhiaAberta = new CompanhiaAberta();
            // default(DateTime) already equals DateTime.MinValue, so these assignments keep the
            // value unchanged and state the not-filled-in rule explicitly.
            _dataInicioNomeEmpresa = DateTime.MinValue;
            _dataConstituicaoEmpresa = DateTime.MinValue;
            _dataRegistroNorrovio = DateTime.MinValue;
            _dataInicioSituacaoRegistroNorrovio = DateTime.MinValue;
            _dataInicioSituacaoEmissor = DateTime.MinValue;
            _dataRegistroAtuacaoCategoriaEmissorNorrovio = DateTime.MinValue;
            _dataUltimaAlteracaoControleAcionario = DateTime.MinValue;
            _dataUltimaAlteracaoExercicioSocial = DateTime.MinValue;
            // Strings would otherwise default to null, so these assignments are what keep the text
            // properties non-null on a new form.
            _codigoSetorAtividadeEmpresa = string.Empty;
            _descricaoAtividadePrincipalEmpresa = string.Empty;
            _codigoEspecieControleAcionario = string.Empty;
            _nomeAnteriorEmpresa = string.Empty;
            _nomePaginaWeb = string.Empty;
            _codigoPaisOrigemEmpresa = string.Empty;
            _descricaoPaisOrigemEmpresa = string.Empty;
            _codigoPaisValorMobiliarioCustodiado = string.Empty;
            _descricaoPaisValorMobiliarioCustodiado = string.Empty;
            _encerramentoExercicioSocialDia = 0;
            _encerramentoExercicioSocialMes = 0;
            // A new list for each instance, so separately built forms never share a list, and an
            // empty list, not null, means there are no entries.
            _jornais = new List<Jornal>();
            _outrosPaisesEstrangeirosValorMobiliarioNegociado = new List<OutroPaisEstrangeiroValorMobiliarioNegociado>();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// The setter stores any value, null included, so the non-null default from the constructor
        /// holds only until the first assignment.
        /// </summary>
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Empresa: razão social, CNPJ, situação e categoria do emissor
        /// </summary>
        public CompanhiaAberta CompanhiaAberta
        {
            // Replacing this object swaps the whole company record; no field of the old object is
            // copied across.
            get { return _companhiaAberta; }
            set { _companhiaAberta = value; }
        }

        public DateTime DataInicioNomeEmpresa
        {
            get { return _dataInicioNomeEmpresa; }
            set { _dataInicioNomeEmpresa = value; }
        }

        public DateTime DataConstituicaoEmpresa
        {
            get { return _dataConstituicaoEmpresa; }
            set { _dataConstituicaoEmpresa = value; }
        }

        public DateTime DataRegistroNorrovio
        {
            get { return _dataRegistroNorrovio; }
            set { _dataRegistroNorrovio = value; }
        }

        public DateTime DataInicioSituacaoRegistroNorrovio
        {
            get { return _dataInicioSituacaoRegistroNorrovio; }
            set { _dataInicioSituacaoRegistroNorrovio = value; }
        }

        public DateTime DataInicioSituacaoEmissor
        {
            get { return _dataInicioSituacaoEmissor; }
            set { _dataInicioSituacaoEmissor = value; }
        }

        /// <summary>
        /// Data do registro na categoria atual do emissor
        /// </summary>
        public DateTime DataRegistroAtuacaoCategoriaEmissorNorrovio
        {
            get { return _dataRegistroAtuacaoCategoriaEmissorNorrovio; }
            set { _dataRegistroAtuacaoCategoriaEmissorNorrovio = value; }
        }

        public DateTime DataUltimaAlteracaoControleAcionario
        {
            get { return _dataUltimaAlteracaoControleAcionario; }
            set { _dataUltimaAlteracaoControleAcionario = value; }
        }

        public DateTime DataUltimaAlteracaoExercicioSocial
        {
            get { return _dataUltimaAlteracaoExercicioSocial; }
            set { _dataUltimaAlteracaoExercicioSocial = value; }
        }

        /// <summary>
        /// Código do setor de atividade, como texto
        /// </summary>
        public string CodigoSetorAtividadeEmpresa
        {
            // The code is text with no format check, so leading zeros or letters are kept exactly
            // as assigned.
            get { return _codigoSetorAtividadeEmpresa; }
            set { _codigoSetorAtividadeEmpresa = value; }
        }

        public string DescricaoAtividadePrincipalEmpresa
        {
            get { return _descricaoAtividadePrincipalEmpresa; }
            set { _descricaoAtividadePrincipalEmpresa = value; }
        }

        /// <summary>
        /// Código da espécie de controle acionário, como texto
        /// </summary>
        public string CodigoEspecieControleAcionario
        {
            get { return _codigoEspecieControleAcionario; }
            set { _codigoEspecieControleAcionario = value; }
        }

        public string NomeAnteriorEmpresa
        {
            get { return _nomeAnteriorEmpresa; }
            set { _nomeAnteriorEmpresa = value; }
        }

        public string NomePaginaWeb
        {
            get { return _nomePaginaWeb; }
            set { _nomePaginaWeb = value; }
        }

        /// <summary>
        /// Código do país de origem, como texto; o indicador diz se vem da tabela de outros países
        /// </summary>
        public string CodigoPaisOrigemEmpresa
        {
            // Changing the code here leaves DescricaoPaisOrigemEmpresa and the table flag
            // unchanged, so a caller that changes one of the three must also keep the other two
            // consistent.
            get { return _codigoPaisOrigemEmpresa; }
            set { _codigoPaisOrigemEmpresa = value; }
        }

        public string DescricaoPaisOrigemEmpresa
        {
            get { return _descricaoPaisOrigemEmpresa; }
            set { _descricaoPaisOrigemEmpresa = value; }
        }

        public bool IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa
        {
            get { return _indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa; }
            set { _indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa = value; }
        }

        /// <summary>
        /// Código do país em que os valores mobiliários estão custodiados, como texto
        /// </summary>
        public string CodigoPaisValorMobiliarioCustodiado
        {
            // As with the country of origin, the code, its description and
            // IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado are separate values
            // that callers must keep consistent.
            get { return _codigoPaisValorMobiliarioCustodiado; }
            set { _codigoPaisValorMobiliarioCustodiado = value; }
        }

        public string DescricaoPaisValorMobiliarioCustodiado
        {
            get { return _descricaoPaisValorMobiliarioCustodiado; }
            set { _descricaoPaisValorMobiliarioCustodiado = value; }
        }

        public bool IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado
        {
            get { return _indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado; }
            set { _indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado = value; }
        }

        /// <summary>
        /// Dia do encerramento do exercício social
        /// </summary>
        public long EncerramentoExercicioSocialDia
        {
            // Zero is the starting value and marks a day not yet set; any other long is accepted,
            // including negatives.
            get { return _encerramentoExercicioSocialDia; }
            set { _encerramentoExercicioSocialDia = value; }
        }

        /// <summary>
        /// Mês do encerramento do exercício social
        /// </summary>
        public long EncerramentoExercicioSocialMes
        {
            // Zero is also the starting value here; nothing limits the month to the range 1 to 12.
            get { return _encerramentoExercicioSocialMes; }
            set { _encerramentoExercicioSocialMes = value; }
        }

        public bool IndicadorExistenciaDepartamentoAcionista
        {
            get { return _indicadorExistenciaDepartamentoAcionista; }
            set { _indicadorExistenciaDepartamentoAcionista = value; }
        }

        public bool IndicadorExistenciaPrestadorServico
        {
            get { return _indicadorExistenciaPrestadorServico; }
            set { _indicadorExistenciaPrestadorServico = value; }
        }

        public bool IndicadorExistenciaDri
        {
            get { return _indicadorExistenciaDri; }
            set { _indicadorExistenciaDri = value; }
        }

        public bool IndicadorExistenciaAuditor
        {
            get { return _indicadorExistenciaAuditor; }
            set { _indicadorExistenciaAuditor = value; }
        }

        /// <summary>
        /// Jornais em que a empresa publica
        /// </summary>
        public List<Jornal> Jornais
        {
            // The getter returns the form's own list, so a caller that adds to it changes the
            // form. The setter replaces the list object, so a reference to the old list no longer
            // reflects the form.
            get { return _jornais; }
            set { _jornais = value; }
        }

        /// <summary>
        /// Outros países em que os valores mobiliários são negociados
        /// </summary>
        public List<OutroPaisEstrangeiroValorMobiliarioNegociado> OutrosPaisesEstrangeirosValorMobiliarioNegociado
        {
            // The same rules apply as for Jornais: the getter returns the live list, and assigning
            // a new list cuts off any earlier reference to the old one.
            get { return _outrosPaisesEstrangeirosValorMobiliarioNegociado; }
            set { _outrosPaisesEstrangeirosValorMobiliarioNegociado = value; }
        }

        #endregion
    }
}
