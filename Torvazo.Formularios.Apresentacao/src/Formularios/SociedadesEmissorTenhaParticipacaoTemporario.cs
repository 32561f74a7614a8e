/*
 * Holds one stake that an issuer has in another company as plain settable fields, so a form can
 * show and edit it. The full constructor copies identifiers, country, state and municipality codes
 * with their names, descriptive texts, market and book valuations, and up to four yearly records
 * from a SociedadesEmissorTenhaParticipacao. The parameterless constructor leaves every field at
 * its type default. Yearly records are kept in four numbered field groups, suffix 0 to 3, which
 * match positions 0 to 3 of the entity's list.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Every property below reads and writes its backing field directly, with no checks or
    /// conversion. A value set from the form is kept exactly as given, such as a negative
    /// percentage or a date left at DateTime.MinValue, so any range rule must be enforced by the
    /// caller.
    /// </summary>
    internal class SociedadesEmissorTenhaParticipacaoTemporario
    {
        /// <summary>
        /// Ids and codes start at 0. The full constructor overwrites them all from the entity
        /// except the municipality code, which stays 0 when the entity has no municipality; the
        /// parameterless constructor keeps 0 for all of them.
        /// </summary>
        private int _idSoemParticipante = 0;
        private int _idPessoaParticipante = 0;
        /// <summary>
        /// String fields default to null. The full constructor sets the municipality name to ""
        /// rather than null when the entity has no municipality, so a reader may meet either null
        /// or an empty string depending on which constructor was used.
        /// </summary>
        private string _razaoSocial;
        private string _cnpj;
        private int _codigoPais = 0;
        private string _descricaoPais;
        private int _codigoUF = 0;
        private string _descricaoUF;
        private int _codigoMunicipio = 0;
        private string _descricaoMunicipio;
        private string _descricaoAtividadesDesenvolvidas;
        private string _razoesAquisicao;
        private string _descricaoTipoSociedade;
        /// <summary>
        /// Holds caller-supplied display text for the registration flag, kept apart from the
        /// numeric code in _codigoPossuiRegistroNORROVIO; nothing here keeps the two in step if
        /// only one is changed later.
        /// </summary>
        private string _descricaoPossuiRegistroNORROVIO;
        private int _codigoTipoSociedade = 0;
        private int _codigoPossuiRegistroNORROVIO = 0;
        private decimal _participacaoEmissor = 0.0M;

        /// <summary>
        /// An unset DateTime holds DateTime.MinValue, which is what these dates contain after the
        /// parameterless constructor.
        /// </summary>
        private DateTime _dataValorMercado;
        private decimal _valorMercado = 0.0M;
        private DateTime _dataValorContabil;
        private decimal _valorContabil = 0.0M;

        /// <summary>
        /// Group 0 mirrors the first entry of ListaValorContabilParticipacao, and groups 1 to 3
        /// mirror the second to fourth. A group whose index is past the end of the list keeps
        /// DateTime.MinValue and 0.0M, so it cannot be told apart from a real record of zeros dated
        /// at the minimum.
        /// </summary>
        private DateTime _dataEncerramento_0;
        private decimal _valorContabilVariacao_0 = 0.0M;
        private decimal _valorMercadoVariacao_0 = 0.0M;
        private decimal _montanteDividendosRecebidos_0 = 0.0M;

        /// <summary>
        /// Fields here are declared market before book, unlike the other groups, but the
        /// constructor assigns each by name, so the declaration order has no effect on the values.
        /// </summary>
        private DateTime _dataEncerramento_1;
        private decimal _valorMercadoVariacao_1 = 0.0M;
        private decimal _valorContabilVariacao_1 = 0.0M;
        private decimal _montanteDividendosRecebidos_1 = 0.0M;

        private DateTime _dataEncerramento_2;
        private decimal _valorContabilVariacao_2 = 0.0M;
        private decimal _valorMercadoVariacao_2 = 0.0M;
        private decimal _montanteDividendosRecebidos_2 = 0.0M;

        private DateTime _dataEncerramento_3;
        private decimal _valorContabilVariacao_3 = 0.0M;
        private decimal _valorMercadoVariacao_3 = 0.0M;
        private decimal _montanteDividendosRecebidos_3 = 0.0M;


        public int IdSoemParticipante
        {
            get { return _idSoemParticipante; }
            set { _idSoemParticipante = value; }
        }
        public int IdPessoaParticipante
        {
            get { return _idPessoaParticipante; }
            set { _idPessoaParticipante = value; }
        }
        
        public string RazaoSocial
        {
            get { return _razaoSocial; }
            set { _razaoSocial = value; }
        }
        public string Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }
        public int CodigoPais
        {
            get { return _codigoPais; }
            set { _codigoPais = value; }
        }
        public string DescricaoPais
        {
            get { return _descricaoPais; }
            set { _descricaoPais = value; }
        }
        public int CodigoUF
        {
            get { return _codigoUF; }
            set { _codigoUF = value; }
        }
        public string DescricaoUF
        {
            get { return _descricaoUF; }
            set { _descricaoUF = value; }
        }
        public int CodigoMunicipio
        {
            get { return _codigoMunicipio; }
            set { _codigoMunicipio = value; }
        }
        public string DescricaoMunicipio
        {
            get { return _descricaoMunicipio; }
            set { _descricaoMunicipio = value; }
        }
        public string DescricaoAtividadesDesenvolvidas
        {
            get { return _descricaoAtividadesDesenvolvidas; }
            set { _descricaoAtividadesDesenvolvidas = value; }
        }
        /// <summary>
        /// Copied unchanged from PercentualParticipacaoEmissor with no scaling, so it uses whatever
        /// percentage convention the entity uses, whether 0 to 1 or 0 to 100.
        /// </summary>
        public decimal ParticipacaoEmissor
        {
            get { return _participacaoEmissor; }
            set { _participacaoEmissor = value; }
        }
        public int CodigoTipoSociedade
        {
            get { return _codigoTipoSociedade; }
            set { _codigoTipoSociedade = value; }
        }
        public string DescricaoTipoSociedade
        {
            get { return _descricaoTipoSociedade; }
            set { _descricaoTipoSociedade = value; }
        }
        public int CodigoPossuiRegistroNORROVIO
        {
            get { return _codigoPossuiRegistroNORROVIO; }
            set { _codigoPossuiRegistroNORROVIO = value; }
        }
        public string DescricaoPossuiRegistroNORROVIO
        {
            get { return _descricaoPossuiRegistroNORROVIO; }
            set { _descricaoPossuiRegistroNORROVIO = value; }
        }
        public string RazoesAquisicao
        {
            get { return _razoesAquisicao; }
            set { _razoesAquisicao = value; }
        }
        public DateTime DataValorMercado
        {
            get { return _dataValorMercado; }
            set { _dataValorMercado = value; }
        }
        public decimal ValorMercado
        {
            get { return _valorMercado; }
            set { _valorMercado = value; }
        }
        public DateTime DataValorContabil
        {
            get { return _dataValorContabil; }
            set { _dataValorContabil = value; }
        }
        public decimal ValorContabil
        {
            get { return _valorContabil; }
            set { _valorContabil = value; }
        }
        /// <summary>
        /// Receives DataFimExercicioSocial of list entry 0 when that entry exists; the numbered
        /// properties that follow keep this same index mapping.
        /// </summary>
        public DateTime DataEncerramento_0
        {
            get { return _dataEncerramento_0; }
            set { _dataEncerramento_0 = value; }
        }
        public decimal ValorContabilVariacao_0
        {
            get { return _valorContabilVariacao_0; }
            set { _valorContabilVariacao_0 = value; }
        }
        public decimal ValorMercadoVariacao_0
        {
            get { return _valorMercadoVariacao_0; }
            set { _valorMercadoVariacao_0 = value; }
        }
        public decimal MontanteDividendosRecebidos_0
        {
            get { return _montanteDividendosRecebidos_0; }
            set { _montanteDividendosRecebidos_0 = value; }
        }
        public DateTime DataEncerramento_1
        {
            get { return _dataEncerramento_1; }
            set { _dataEncerramento_1 = value; }
        }
        public decimal ValorContabilVariacao_1
        {
            get { return _valorContabilVariacao_1; }
            set { _valorContabilVariacao_1 = value; }
        }
        public decimal ValorMercadoVariacao_1
        {
            get { return _valorMercadoVariacao_1; }
            set { _valorMercadoVariacao_1 = value; }
        }
        public decimal MontanteDividendosRecebidos_1
        {
            get { return _montanteDividendosRecebidos_1; }
            set { _montanteDividendosRecebidos_1 = value; }
        }
        public DateTime DataEncerramento_2
        {
            get { return _dataEncerramento_2; }
            set { _dataEncerramento_2 = value; }
        }
        public decimal ValorContabilVariacao_2
        {
            get { return _valorContabilVariacao_2; }
            set { _valorContabilVariacao_2 = value; }
        }
        public decimal ValorMercadoVariacao_2
        {
            get { return _valorMercadoVariacao_2; }
            set { _valorMercadoVariacao_2 = value; }
        }
        public decimal MontanteDividendosRecebidos_2
        {
            get { return _montanteDividendosRecebidos_2; }
            set { _montanteDividendosRecebidos_2 = value; }
        }
        public DateTime DataEncerramento_3
        {
            get { return _dataEncerramento_3; }
            set { _dataEncerramento_3 = value; }
        }
        public decimal ValorContabilVariacao_3
        {
            get { return _valorContabilVariacao_3; }
            set { _valorContabilVariacao_3 = value; }
        }
        public decimal ValorMercadoVariacao_3
        {
            get { return _valorMercadoVariacao_3; }
            set { _valorMercadoVariacao_3 = value; }
        }
        public decimal MontanteDividendosRecebidos_3
        {
            get { return _montanteDividendosRecebidos_3; }
            set { _montanteDividendosRecebidos_3 = value; }
        }

        /// <summary>
        /// Copies one stake from the entity into flat fields so the form can bind to it and edit
        /// it. The display texts for the company type and the NORROVIO registration flag come from the
        /// caller. The caller must also pass the name and CNPJ, because they are not read from
        /// soem. Later edits to this object never flow back into soem. soem and
        /// PessoaSoemParticipante must not be null.
        /// </summary>
        public SociedadesEmissorTenhaParticipacaoTemporario(SociedadesEmissorTenhaParticipacao soem, string razaoSocial, string cnpj, string descricaoTipoSociedade, string descricaoPossuiRegistroNORROVIO)
        {
            _idSoemParticipante = soem.IdSoemParticipante;
            // PessoaSoemParticipante is dereferenced without a check, so a null person throws a
            // NullReferenceException before any later field is set.
            _idPessoaParticipante = soem.PessoaSoemParticipante.NumeroPessoa;
            _razaoSocial = razaoSocial;
            _cnpj = cnpj;
            // Pais and Uf are dereferenced without a null check, unlike Municipio just below, so
            // the entity must always carry a country and a state.
            _codigoPais = soem.Pais.CodigoPais;
            _descricaoPais = soem.Pais.NomePais;
            _codigoUF = soem.Uf.CodigoEstado;
            _descricaoUF = soem.Uf.NomeEstado;
            // The municipality is optional. When it is null the code becomes 0 and the name "", so
            // the form gets a blank value instead of the constructor failing.
            _codigoMunicipio = soem.Municipio == null ? 0 : soem.Municipio.CodigoMunicipio;
            _descricaoMunicipio = soem.Municipio == null ? "" : soem.Municipio.NomeMunicipio;
            _descricaoAtividadesDesenvolvidas = soem.AtividadesDesenvolvidas;
            _razoesAquisicao = soem.RazaoAquisicaoManutencao;
            // Only the codes come from the entity; the matching descriptions come from the
            // constructor arguments on the following lines, so callers are responsible for passing
            // texts that agree with these codes.
            _codigoTipoSociedade = soem.CodigoTipoSociedade;
            _codigoPossuiRegistroNORROVIO = soem.PossuiRegistroNORROVIO;
            _participacaoEmissor = soem.PercentualParticipacaoEmissor;
            _descricaoTipoSociedade = descricaoTipoSociedade;
            _descricaoPossuiRegistroNORROVIO = descricaoPossuiRegistroNORROVIO;

            // The valuation dates and amounts are copied as they stand; there is no check that a
            // date is set or that an amount is non-negative.
            _dataValorMercado = soem.DataValorMercado;
            _valorMercado = soem.ValorMercado;
            _dataValorContabil = soem.DataValorContabil;
            _valorContabil = soem.ValorContabil;

            // The list itself is dereferenced, so it must not be null, though it may be empty.
            // Each block tests Count before indexing, so a short list fills only the leading
            // groups. For example, with three entries the blocks at Count >= 1, 2 and 3 run and
            // the Count >= 4 block is skipped, leaving group 3 at its defaults.
            if (soem.ListaValorContabilParticipacao.Count >= 1)
            {
                // Entries are taken in list order, not sorted by DataFimExercicioSocial, so group
                // 0 is whichever record the entity placed first.
                _dataEncerramento_0 = soem.ListaValorContabilParticipacao[0].DataFimExercicioSocial;
                // The book-value and market-value percentage changes are stored separately;
                // swapping these two source properties would silently exchange the values the form
                // shows.
                _valorContabilVariacao_0 = soem.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorContabil;
                _valorMercadoVariacao_0 = soem.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado;
                _montanteDividendosRecebidos_0 = soem.ListaValorContabilParticipacao[0].ValorMontanteDividendoRecebido;
            }
            if (soem.ListaValorContabilParticipacao.Count >= 2)
            {
                _dataEncerramento_1 = soem.ListaValorContabilParticipacao[1].DataFimExercicioSocial;
                _valorContabilVariacao_1 = soem.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorContabil;
                _valorMercadoVariacao_1 = soem.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado;
                _montanteDividendosRecebidos_1 = soem.ListaValorContabilParticipacao[1].ValorMontanteDividendoRecebido;
            }
            if (soem.ListaValorContabilParticipacao.Count >= 3)
            {
                _dataEncerramento_2 = soem.ListaValorContabilParticipacao[2].DataFimExercicioSocial;
                _valorContabilVariacao_2 = soem.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorContabil;
                _valorMercadoVariacao_2 = soem.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado;
                _montanteDividendosRecebidos_2 = soem.ListaValorContabilParticipacao[2].ValorMontanteDividendoRecebido;
            }
            // Entries after the fourth are never read, so a list with six records yields the same
            // object as one holding only its first four.
            if (soem.ListaValorContabilParticipacao.Count >= 4)
            {
                _dataEncerramento_3 = soem.ListaValorContabilParticipacao[3].DataFimExercicioSocial;
                _valorContabilVariacao_3 = soem.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorContabil;
                _valorMercadoVariacao_3 = soem.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado;
                _montanteDividendosRecebidos_3 = soem.ListaValorContabilParticipacao[3].ValorMontanteDividendoRecebido;
            }

        }

        /// <summary>
        /// Leaves ints and decimals at zero, strings null and dates at DateTime.MinValue, giving an
        /// empty record that the form can fill through the setters.
        /// </summary>
        public SociedadesEmissorTenhaParticipacaoTemporario() { }

    }

}
