/*
 * Holds an automatic-release rule for an institution and document. For both the satisfactory and
 * the unsatisfactory verification outcome, it keeps a file situation code and a site display flag,
 * plus a list of ParametroLiberacaoAutomatica entries. The default constructor creates new
 * Instituicao and Documento objects and an empty list, with codes at 0 and flags false. The
 * seven-argument constructor stores its arguments as given.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe do objeto de negócio LiberacaoAutomatica. Representa uma regra para necessidade de 
    /// aprovação de arquivo a partir dos criticas obtidas nas registros de leiautes a partir do 
    /// sistema de Valida.Id.
    /// </summary>
    [Serializable]
    public class LiberacaoAutomatica
    {
		#region atributos

		private Instituicao _instituicao;
        private Documento _documento;
        /// <summary>
        /// This code and the flag below belong to the satisfactory outcome; the next pair mirrors
        /// them for the unsatisfactory one. Swapping the pairs would reverse the rule.
        /// </summary>
        private Int64 _codigoSituacaoArquivoVerificacaoSatisfatoria;
        private bool _indicadorExibicaoSiteVerificacaoSatisfatoria;
        /// <summary>
        /// Int64, like its satisfactory counterpart, so both situation codes share the same range.
        /// </summary>
        private Int64 _codigoSituacaoArquivoVerificacaoNaoSatisfatoria;
        private bool _indicadorExibicaoSiteVerificacaoNaoSatisfatoria;
        private List<ParametroLiberacaoAutomatica> _parametrosLiberacaoAutomatica;

		#endregion atributos

		#region construtores

		/// <summary>
		/// Construtor default.
		/// Cria novas instancias de todas as propriedades do objeto atual.
		/// </summary>
		public LiberacaoAutomatica()
		{
            this._instituicao = new Instituicao();
            this._documento = new Documento();
            this._codigoSituacaoArquivoVerificacaoSatisfatoria = 0;
            this._indicadorExibicaoSiteVerificacaoSatisfatoria = false;
            this._codigoSituacaoArquivoVerificacaoNaoSatisfatoria = 0;
            this._indicadorExibicaoSiteVerificacaoNaoSatisfatoria = false;
            // The list starts empty, never null, so callers can add parameters straight away.
            this._parametrosLiberacaoAutomatica = new List<ParametroLiberacaoAutomatica>();
		}

		public LiberacaoAutomatica(Instituicao instituicao, Documento documento, Int64 codigoSituacaoArquivoVerificacaoSatisfatoria, bool indicadorExibicaoSiteVerificacaoSatisfatoria, Int64 codigoSituacaoArquivoVerificacaoNaoSatisfatoria, bool indicadorExibicaoSiteVerificacaoNaoSatisfatoria, List<ParametroLiberacaoAutomatica> parametrosLiberacaoAutomatica)
		{
            this._instituicao = instituicao;
            this._documento = documento;
            this._codigoSituacaoArquivoVerificacaoSatisfatoria = codigoSituacaoArquivoVerificacaoSatisfatoria;
            this._indicadorExibicaoSiteVerificacaoSatisfatoria = indicadorExibicaoSiteVerificacaoSatisfatoria;
            this._codigoSituacaoArquivoVerificacaoNaoSatisfatoria = codigoSituacaoArquivoVerificacaoNaoSatisfatoria;
            this._indicadorExibicaoSiteVerificacaoNaoSatisfatoria = indicadorExibicaoSiteVerificacaoNaoSatisfatoria;
            // The caller's List object itself is kept, so later changes to it through either
            // reference are seen by both; a null argument leaves the property null.
            this._parametrosLiberacaoAutomatica = parametrosLiberacaoAutomatica;
		}

		#endregion construtores

		#region propriedades

        public Instituicao Instituicao
        {
            get { return _instituicao; }
            set { _instituicao = value; }
        }

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public Int64 CodigoSituacaoArquivoVerificacaoSatisfatoria
        {
            get { return _codigoSituacaoArquivoVerificacaoSatisfatoria; }
            set { _codigoSituacaoArquivoVerificacaoSatisfatoria = value; }
        }

        public bool IndicadorExibicaoSiteVerificacaoSatisfatoria
        {
            get { return _indicadorExibicaoSiteVerificacaoSatisfatoria; }
            set { _indicadorExibicaoSiteVerificacaoSatisfatoria = value; }
        }

        public Int64 CodigoSituacaoArquivoVerificacaoNaoSatisfatoria
        {
            get { return _codigoSituacaoArquivoVerificacaoNaoSatisfatoria; }
            set { _codigoSituacaoArquivoVerificacaoNaoSatisfatoria = value; }
        }

        public bool IndicadorExibicaoSiteVerificacaoNaoSatisfatoria
        {
            get { return _indicadorExibicaoSiteVerificacaoNaoSatisfatoria; }
            set { _indicadorExibicaoSiteVerificacaoNaoSatisfatoria = value; }
        }

        /// <summary>
        /// The setter replaces the whole list reference rather than copying entries into the
        /// existing list.
        /// </summary>
        public List<ParametroLiberacaoAutomatica> ParametrosLiberacaoAutomatica
        {
            get { return _parametrosLiberacaoAutomatica; }
            set { _parametrosLiberacaoAutomatica = value; }
        }

		#endregion propriedades
	}
}
