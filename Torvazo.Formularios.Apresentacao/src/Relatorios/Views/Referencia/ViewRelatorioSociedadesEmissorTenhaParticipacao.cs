/*
 * Holds one row of a report on companies in which the issuer has a holding. The row carries the
 * company's identity, location, activity, share percentage, type, Norrovio registration text and
 * reasons for the holding, its market and book values with their dates, and four suffixed groups
 * of a date, two variation percentages and dividends received. Everything except NumeroRegistro is
 * a string stored verbatim, so nothing is parsed, range-checked or derived here. No property reads
 * another, and nothing relates the four groups to each other.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioSociedadesEmissorTenhaParticipacao
    {
        #region Variables
        /// <summary>
        /// The only non-string member; as an int it defaults to 0 rather than null, so an unset row
        /// reads 0.
        /// </summary>
        private int _numeroRegistro;
        private String _razaoSocial;
        /// <summary>
        /// Kept as text, so leading zeros and any punctuation supplied by the caller survive
        /// unchanged; no format or check digit is verified.
        /// </summary>
        private String _cnpj;
        private String _paisSede;
        /// <summary>
        /// Free string; nothing ties it to _paisSede or _municipioSede, so any combination is
        /// accepted.
        /// </summary>
        private String _ufSede;
        private String _municipioSede;
        private String _descricaoAtividadeDesenvolvidas;
        /// <summary>
        /// Percentage held as text; for example, "12,5" is stored exactly as given, and values
        /// above 100 or below 0 are not rejected.
        /// </summary>
        private String _porcentagemParticipacaoEmissor;
        private String _tipoSociedade;
        /// <summary>
        /// Kept as text, so the yes or no wording shown is whatever the caller sets, and CodigoNorrovio
        /// is printed independently of it.
        /// </summary>
        private String _possuiRegistroNorrovio;
        private String _codigoNorrovio;
        private String _razoesParaAquisicaoEManutencaoDeTalParticipacao;

        /// <summary>
        /// Each date is paired with a value below it only by name; the four are separate fields, so
        /// updating a value does not refresh its date.
        /// </summary>
        private String _dataValorMercado;
        private String _dataValorContabil;
        private String _valorMercado;
        private String _valorContabil;

        /// <summary>
        /// Four groups follow, with suffixes ExSoAtual, ExSoUltimo, ExSoPenultimo and
        /// ExSoAntePenultimo, each holding a date, book and market variation percentages, and
        /// dividends received. A new measure needs a field and property in every group.
        /// </summary>
        private String _data_ExSoAtual;
        private String _percentualVariacaoContabil_ExSoAtual;
        private String _percentualVariacaoMercado_ExSoAtual;
        private String _montanteDividendoRecebido_ExSoAtual;

        private String _data_ExSoUltimo;
        private String _percentualVariacaoContabil_ExSoUltimo;
        private String _percentualVariacaoMercado_ExSoUltimo;
        private String _montanteDividendoRecebido_ExSoUltimo;

        private String _data_ExSoPenultimo;
        private String _percentualVariacaoContabil_ExSoPenultimo;
        private String _percentualVariacaoMercado_ExSoPenultimo;
        private String _montanteDividendoRecebido_ExSoPenultimo;

        /// <summary>
        /// This suffix is spelled AntePenultimo with a capital P, and the property names below keep
        /// that spelling.
        /// </summary>
        private String _data_ExSoAntePenultimo;
        private String _percentualVariacaoContabil_ExSoAntePenultimo;
        private String _percentualVariacaoMercado_ExSoAntePenultimo;
        private String _montanteDividendoRecebido_ExSoAntePenultimo;
        #endregion

        #region Properties
        /// <summary>
        /// Accepts any int, including 0 and negatives, and nothing here enforces uniqueness across
        /// rows.
        /// </summary>
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public String RazaoSocial
        {
            get { return _razaoSocial; }
            set { _razaoSocial = value; }
        }

        public String Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        public String PaisSede
        {
            get { return _paisSede; }
            set { _paisSede = value; }
        }

        public String UfSede
        {
            get { return _ufSede; }
            set { _ufSede = value; }
        }

        public String MunicipioSede
        {
            get { return _municipioSede; }
            set { _municipioSede = value; }
        }

        public String DescricaoAtividadeDesenvolvidas
        {
            get { return _descricaoAtividadeDesenvolvidas; }
            set { _descricaoAtividadeDesenvolvidas = value; }
        }

        public String PorcentagemParticipacaoEmissor
        {
            get { return _porcentagemParticipacaoEmissor; }
            set { _porcentagemParticipacaoEmissor = value; }
        }

        public String TipoSociedade
        {
            get { return _tipoSociedade; }
            set { _tipoSociedade = value; }
        }

        /// <summary>
        /// The getter returns the stored text as is; no code here maps it to or from a boolean.
        /// </summary>
        public String PossuiRegistroNorrovio
        {
            get { return _possuiRegistroNorrovio; }
            set { _possuiRegistroNorrovio = value; }
        }

        public String CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }

        public String RazoesParaAquisicaoEManutencaoDeTalParticipacao
        {
            get { return _razoesParaAquisicaoEManutencaoDeTalParticipacao; }
            set { _razoesParaAquisicaoEManutencaoDeTalParticipacao = value; }
        }

        public String DataValorMercado
        {
            get { return _dataValorMercado; }
            set { _dataValorMercado = value; }
        }

        public String DataValorContabil
        {
            get { return _dataValorContabil; }
            set { _dataValorContabil = value; }
        }

        public String ValorMercado
        {
            get { return _valorMercado; }
            set { _valorMercado = value; }
        }

        public String ValorContabil
        {
            get { return _valorContabil; }
            set { _valorContabil = value; }
        }

        /// <summary>
        /// Property names drop the underscore that separates the suffix in the field names; for
        /// example, _data_ExSoAtual is exposed as DataExSoAtual.
        /// </summary>
        public String DataExSoAtual
        {
            get { return _data_ExSoAtual; }
            set { _data_ExSoAtual = value; }
        }

        /// <summary>
        /// Book and market variation are separate strings; neither is computed from ValorContabil
        /// or ValorMercado.
        /// </summary>
        public String PercentualVariacaoContabilExSoAtual
        {
            get { return _percentualVariacaoContabil_ExSoAtual; }
            set { _percentualVariacaoContabil_ExSoAtual = value; }
        }

        public String PercentualVariacaoMercadoExSoAtual
        {
            get { return _percentualVariacaoMercado_ExSoAtual; }
            set { _percentualVariacaoMercado_ExSoAtual = value; }
        }

        /// <summary>
        /// Stored as given, so an empty string and null stay distinct to whoever reads the row.
        /// </summary>
        public String MontanteDividendoRecebidoExSoAtual
        {
            get { return _montanteDividendoRecebido_ExSoAtual; }
            set { _montanteDividendoRecebido_ExSoAtual = value; }
        }

        public String DataExSoUltimo
        {
            get { return _data_ExSoUltimo; }
            set { _data_ExSoUltimo = value; }
        }

        /// <summary>
        /// Same three measures for the ExSoUltimo suffix, each independent of its ExSoAtual
        /// counterpart.
        /// </summary>
        public String PercentualVariacaoContabilExSoUltimo
        {
            get { return _percentualVariacaoContabil_ExSoUltimo; }
            set { _percentualVariacaoContabil_ExSoUltimo = value; }
        }

        public String PercentualVariacaoMercadoExSoUltimo
        {
            get { return _percentualVariacaoMercado_ExSoUltimo; }
            set { _percentualVariacaoMercado_ExSoUltimo = value; }
        }

        public String MontanteDividendoRecebidoExSoUltimo
        {
            get { return _montanteDividendoRecebido_ExSoUltimo; }
            set { _montanteDividendoRecebido_ExSoUltimo = value; }
        }

        public String DataExSoPenultimo
        {
            get { return _data_ExSoPenultimo; }
            set { _data_ExSoPenultimo = value; }
        }

        /// <summary>
        /// ExSoPenultimo group; no code checks it against the neighbouring groups.
        /// </summary>
        public String PercentualVariacaoContabilExSoPenultimo
        {
            get { return _percentualVariacaoContabil_ExSoPenultimo; }
            set { _percentualVariacaoContabil_ExSoPenultimo = value; }
        }

        public String PercentualVariacaoMercadoExSoPenultimo
        {
            get { return _percentualVariacaoMercado_ExSoPenultimo; }
            set { _percentualVariacaoMercado_ExSoPenultimo = value; }
        }

        public String MontanteDividendoRecebidoExSoPenultimo
        {
            get { return _montanteDividendoRecebido_ExSoPenultimo; }
            set { _montanteDividendoRecebido_ExSoPenultimo = value; }
        }

        public String DataExSoAntePenultimo
        {
            get { return _data_ExSoAntePenultimo; }
            set { _data_ExSoAntePenultimo = value; }
        }

        /// <summary>
        /// Last group, ExSoAntePenultimo; its date and figures, like all the others, are set and
        /// read with no cross-check.
        /// </summary>
        public String PercentualVariacaoContabilExSoAntePenultimo
        {
            get { return _percentualVariacaoContabil_ExSoAntePenultimo; }
            set { _percentualVariacaoContabil_ExSoAntePenultimo = value; }
        }

        public String PercentualVariacaoMercadoExSoAntePenultimo
        {
            get { return _percentualVariacaoMercado_ExSoAntePenultimo; }
            set { _percentualVariacaoMercado_ExSoAntePenultimo = value; }
        }

        /// <summary>
        /// Final member of the row; its setter, like the others, does no trimming or parsing.
        /// </summary>
        public String MontanteDividendoRecebidoExSoAntePenultimo
        {
            get { return _montanteDividendoRecebido_ExSoAntePenultimo; }
            set { _montanteDividendoRecebido_ExSoAntePenultimo = value; }
        }
        #endregion
    }
}
