/*
 * Holds the automatic-receipt settings for one institution and document type. For each
 * verification outcome, satisfactory or not, it keeps a file situation code and a site display
 * flag. A list of ParametroRecebimentoAutomatico entries completes the settings. Properties are
 * plain pass-throughs with no validation.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class RecebimentoAutomatico
    {
        private Instituicao _instituicao;
        private Int32 _codigoTipoDocumento;
        /// <summary>
        /// Satisfactory and unsatisfactory outcomes each get their own situation code and flag;
        /// both codes start at 0 in the parameterless constructor.
        /// </summary>
        private Int32 _codigoSituacaoArquivoVerificacaoSatisfatoria;
        private bool _indicadorExibicaoSiteVerificacaoSatisfatoria;
        private Int32 _codigoSituacaoArquivoVerificacaoNaoSatisfatoria;
        private bool _indicadorExibicaoSiteVerificacaoNaoSatisfatoria;
        /// <summary>
        /// Starts as an empty list in the parameterless constructor, so callers can Add without a
        /// null check. The full constructor stores the caller's list reference itself, so later
        /// changes through either side are seen by both.
        /// </summary>
        private List<ParametroRecebimentoAutomatico> _parametrosRecebimentoAutomatico;

        // Construtores
        #region Construtores

        public RecebimentoAutomatico()
        {
            // The two display flags are not assigned here and keep false, the bool default.
            this._instituicao = new Instituicao();
            this._codigoTipoDocumento = 0;
            this._codigoSituacaoArquivoVerificacaoSatisfatoria = 0;
            this._codigoSituacaoArquivoVerificacaoNaoSatisfatoria = 0;
            this._parametrosRecebimentoAutomatico = new List<ParametroRecebimentoAutomatico>();
        }

        /// <summary>
        /// Assigns the arguments in field order with no checks; a null list or Instituicao is
        /// stored as null.
        /// </summary>
        public RecebimentoAutomatico(Instituicao instituicao, Int32 codigoTipoDocumento, Int32 codigoSituacaoArquivoVerificacaoSatisfatoria, bool
 indicadorExibicaoSiteVerificacaoSatisfatoria, Int32 codigoSituacaoArquivoVerificacaoNaoSatisfatoria, bool
 indicadorExibicaoSiteVerificacaoNaoSatisfatoria, List<ParametroRecebimentoAutomatico> parametrosRecebimentoAutomatico)
        {
            this._instituicao = instituicao;
            this._codigoTipoDocumento = codigoTipoDocumento;
            this._codigoSituacaoArquivoVerificacaoSatisfatoria = codigoSituacaoArquivoVerificacaoSatisfatoria;
            this._indicadorExibicaoSiteVerificacaoSatisfatoria = indicadorExibicaoSiteVerificacaoSatisfatoria;
            this._codigoSituacaoArquivoVerificacaoNaoSatisfatoria = codigoSituacaoArquivoVerificacaoNaoSatisfatoria;
            this._indicadorExibicaoSiteVerificacaoNaoSatisfatoria = indicadorExibicaoSiteVerificacaoNaoSatisfatoria;
            this._parametrosRecebimentoAutomatico = parametrosRecebimentoAutomatico;
        }

        #endregion

        // Propriedades
        #region Propriedades

        public Instituicao Instituicao
        {
            get { return this._instituicao; }
            set { this._instituicao = value; }
        }

        public Int32 CodigoTipoDocumento
        {
            get { return this._codigoTipoDocumento; }
            set { this._codigoTipoDocumento = value; }
        }

        public Int32 CodigoSituacaoArquivoVerificacaoSatisfatoria
        {
            get { return this._codigoSituacaoArquivoVerificacaoSatisfatoria; }
            set { this._codigoSituacaoArquivoVerificacaoSatisfatoria = value; }
        }

        public bool IndicadorExibicaoSiteVerificacaoSatisfatoria
        {
            get { return this._indicadorExibicaoSiteVerificacaoSatisfatoria; }
            set { this._indicadorExibicaoSiteVerificacaoSatisfatoria = value; }
        }

        public Int32 CodigoSituacaoArquivoVerificacaoNaoSatisfatoria
        {
            get { return this._codigoSituacaoArquivoVerificacaoNaoSatisfatoria; }
            set { this._codigoSituacaoArquivoVerificacaoNaoSatisfatoria = value; }
        }

        public bool IndicadorExibicaoSiteVerificacaoNaoSatisfatoria
        {
            get { return this._indicadorExibicaoSiteVerificacaoNaoSatisfatoria; }
            set { this._indicadorExibicaoSiteVerificacaoNaoSatisfatoria = value; }
        }

        public List<ParametroRecebimentoAutomatico> ParametrosRecebimentoAutomatico
        {
            // Returns the live list, not a copy, so callers that modify it change this object's
            // parameters.
            get { return this._parametrosRecebimentoAutomatico; }
            set { this._parametrosRecebimentoAutomatico = value; }
        }

        #endregion
    }
}
