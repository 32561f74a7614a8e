/*
 * Records the state of a summary tied to a document and a company management-control record: a
 * numeric situation code, a flag for showing the summary on a site and a release log text. The
 * parameterless constructor builds new Documento and ControleGerenciamentoCompanhiaAberta objects,
 * sets code 0 and the flag to false explicitly, and starts with an empty log. Every property is
 * therefore readable without null checks until a setter assigns null. The shape mirrors
 * SituacaoArquivo, with a document and a control record in place of an institution.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class SituacaoResumo
    {
        private Documento _documento;
        private ControleGerenciamentoCompanhiaAberta _controleGerenciamentoCompanhiaAberta;
        private int _codigoSituacaoResumo;
        private bool _indicadorExibicaoResumoSite;
        private string _textoLogLiberacao;

        public SituacaoResumo()
        {
            _documento = new Documento();
            _controleGerenciamentoCompanhiaAberta = new ControleGerenciamentoCompanhiaAberta();
            _codigoSituacaoResumo = 0;
            _indicadorExibicaoResumoSite = false;
            _textoLogLiberacao = string.Empty;
        }

        /// <summary>
        /// Nothing is validated: the code, flag and log are taken as given, and null references are
        /// stored.
        /// </summary>
        public SituacaoResumo(Documento documento, ControleGerenciamentoCompanhiaAberta controleGerenciamentoCompanhiaAberta, int codigoSituacaoResumo, bool indicadorExibicaoResumoSite, string textoLogLiberacao)
        {
            _documento = documento;
            _controleGerenciamentoCompanhiaAberta = controleGerenciamentoCompanhiaAberta;
            _codigoSituacaoResumo = codigoSituacaoResumo;
            _indicadorExibicaoResumoSite = indicadorExibicaoResumoSite;
            _textoLogLiberacao = textoLogLiberacao;
        }

        public Documento Documento
        {
            get
            {
                return _documento;
            }
            set
            {
                _documento = value;
            }
        }

        public ControleGerenciamentoCompanhiaAberta ControleGerenciamentoCompanhiaAberta
        {
            get
            {
                return _controleGerenciamentoCompanhiaAberta;
            }
            set
            {
                _controleGerenciamentoCompanhiaAberta = value;
            }
        }

        public int CodigoSituacaoResumo
        {
            get
            {
                return _codigoSituacaoResumo;
            }
            set
            {
                _codigoSituacaoResumo = value;
            }
        }

        /// <summary>
        /// A plain bool with no link to CodigoSituacaoResumo. Changing the code leaves this flag as
        /// it was, so callers needing the two consistent must set both.
        /// </summary>
        public bool IndicadorExibicaoResumoSite
        {
            get
            {
                return _indicadorExibicaoResumoSite;
            }
            set
            {
                _indicadorExibicaoResumoSite = value;
            }
        }

        public string TextoLogLiberacao
        {
            get
            {
                return _textoLogLiberacao;
            }
            set
            {
                _textoLogLiberacao = value;
            }
        }
    }
}
