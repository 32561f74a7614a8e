/*
 * Records the state of a received file: the institution it relates to, a numeric situation code, a
 * flag for showing the file on a site and a log text from automatic receipt. The parameterless
 * constructor sets the institution, code and text but not the flag, which keeps the CLR default of
 * false. Because the class is Serializable, runtime serializers carry the Instituicao reference
 * along with the scalar fields.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class SituacaoArquivo
    {
        private int _codigoSituacaoArquivo;
        private bool _indicadorExibicaoArquivoSite;
        private Instituicao _instituicao;
        private string _textoLogRecebimentoAutomatico;

        public SituacaoArquivo()
        {
            _instituicao = new Instituicao();
            _codigoSituacaoArquivo = 0;
            _textoLogRecebimentoAutomatico = string.Empty;
        }

        /// <summary>
        /// Passes the log text straight in, so a null string is stored as null, unlike the empty
        /// default from the other constructor.
        /// </summary>
        public SituacaoArquivo(Instituicao instituicao, int codigoSituacaoArquivo, bool indicadorExibicaoArquivoSite, string textoLogRecebimentoAutomatico)
        {
            _instituicao = instituicao;
            _codigoSituacaoArquivo = codigoSituacaoArquivo;
            _indicadorExibicaoArquivoSite = indicadorExibicaoArquivoSite;
            _textoLogRecebimentoAutomatico = textoLogRecebimentoAutomatico;
        }

        public int CodigoSituacaoArquivo
        {
            get
            {
                return _codigoSituacaoArquivo;
            }
            set
            {
                _codigoSituacaoArquivo = value;
            }
        }

        public bool IndicadorExibicaoArquivoSite
        {
            get
            {
                return _indicadorExibicaoArquivoSite;
            }
            set
            {
                _indicadorExibicaoArquivoSite = value;
            }
        }

        public Instituicao Instituicao
        {
            get
            {
                return _instituicao;
            }
            set
            {
                _instituicao = value;
            }
        }

        public string TextoLogRecebimentoAutomatico
        {
            get
            {
                return _textoLogRecebimentoAutomatico;
            }
            set
            {
                _textoLogRecebimentoAutomatico = value;
            }
        }
    }
}
