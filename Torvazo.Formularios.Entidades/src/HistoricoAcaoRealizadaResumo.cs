/*
 * A serializable record of one action: a SituacaoResumo, an int action code, a timestamp, a login
 * name and an observation text. The parameterless constructor creates a new SituacaoResumo and
 * sets zero, a default DateTime and two empty strings. The other constructor stores its five
 * arguments without checks.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class HistoricoAcaoRealizadaResumo
    {
        private SituacaoResumo _situacaoResumo;
        private int _codigoTipoAcaoResumo;
        private DateTime _dataAcaoResumo;
        private string _nomeLoginAnalistaExecutor;
        private string _textoObservacaoAcao;

        public HistoricoAcaoRealizadaResumo()
        {
            _situacaoResumo = new SituacaoResumo();
            _codigoTipoAcaoResumo = 0;
            // new DateTime() equals DateTime.MinValue, the same unset marker that
            // DadosOperacaoSecuritizadora and PeriodoSecuritizadora use.
            _dataAcaoResumo = new DateTime();
            _nomeLoginAnalistaExecutor = String.Empty;
            _textoObservacaoAcao = String.Empty;
        }

        /// <summary>
        /// Null arguments are kept as null. This differs from the parameterless constructor, which
        /// leaves no reference field null.
        /// </summary>
        public HistoricoAcaoRealizadaResumo(SituacaoResumo situacaoResumo,
                                            int codigoTipoAcaoResumo, DateTime dataAcaoResumo,
                                            string nomeLoginAnalistaExecutor, string textoObservacaoAcao)
        {
            _situacaoResumo = situacaoResumo;
            _codigoTipoAcaoResumo = codigoTipoAcaoResumo;
            _dataAcaoResumo = dataAcaoResumo;
            _nomeLoginAnalistaExecutor = nomeLoginAnalistaExecutor;
            _textoObservacaoAcao = textoObservacaoAcao;
        }

        #region Propriedades

        public SituacaoResumo SituacaoResumo
        {
            get { return _situacaoResumo; }
            set { _situacaoResumo = value; }
        }

        public int CodigoTipoAcaoResumo
        {
            get { return _codigoTipoAcaoResumo; }
            set { _codigoTipoAcaoResumo = value; }
        }

        public DateTime DataAcaoResumo
        {
            get { return _dataAcaoResumo; }
            set { _dataAcaoResumo = value; }
        }

        public string NomeLoginAnalistaExecutor
        {
            get { return _nomeLoginAnalistaExecutor; }
            set { _nomeLoginAnalistaExecutor = value; }
        }

        public string TextoObservacaoAcao
        {
            get { return _textoObservacaoAcao; }
            set { _textoObservacaoAcao = value; }
        }

        #endregion
    }
}
