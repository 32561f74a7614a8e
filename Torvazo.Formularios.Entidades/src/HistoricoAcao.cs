/*
 * Holds one action record tied to a document: a numeric action type with its description, the
 * action date, an observation text, the login of the analyst who ran it, and the owning Documento.
 * The class holds only data and three constructors. Each constructor fills a different subset of
 * fields, so which fields can be null depends on which constructor built the object.
 */
using System;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade H_ACAO_DCMNTO_CDOC
    /// </summary>
    [Serializable]
    public class HistoricoAcao {
        private int _codigoTipoAcaoDocumento;
        private string _descricaoTipoAcaoDocumento;
        private DateTime _dataAcaoDocumento;
        private string _textoObservacaoAcao;
        private string _nomeLoginAnalistaExecutor;
        private Documento _documento;

        /// <summary>
        /// Sets every field to a non-null default: a zero code, empty strings, DateTime.MinValue
        /// for the date, and a fresh empty Documento. Documento is therefore never null after this
        /// constructor.
        /// </summary>
        public HistoricoAcao() {
            _codigoTipoAcaoDocumento = 0;
            _descricaoTipoAcaoDocumento = string.Empty;
            _dataAcaoDocumento = DateTime.MinValue;
            _textoObservacaoAcao = string.Empty;
            _nomeLoginAnalistaExecutor = string.Empty;
            _documento = new Documento();
        }

        /// <summary>
        /// The type description is not set here, so DescricaoTipoAcaoDocumento reads null until it
        /// is assigned.
        /// </summary>
        public HistoricoAcao(int codigoTipoAcaoDocumento, DateTime dataAcaoDocumento, string textoObservacaoAcao,
                             string nomeLogInAnalistaExecutor, Documento documento) {
            _codigoTipoAcaoDocumento = codigoTipoAcaoDocumento;
            _dataAcaoDocumento = dataAcaoDocumento;
            _textoObservacaoAcao = textoObservacaoAcao;
            _nomeLoginAnalistaExecutor = nomeLogInAnalistaExecutor;
            _documento = documento;
        }

        /// <summary>
        /// This form takes the description but no Documento, so Documento stays null until a caller
        /// assigns it. Code that reads Documento.* on such an object needs that assignment first.
        /// </summary>
        public HistoricoAcao(int codigoTipoAcaoDocumento, string descricaoTipoAcaoDocumento, DateTime dataAcaoDocumento,
                             string textoObservacaoAcao, string nomeLogInAnalistaExecutor) {
            _codigoTipoAcaoDocumento = codigoTipoAcaoDocumento;
            _descricaoTipoAcaoDocumento = descricaoTipoAcaoDocumento;
            _dataAcaoDocumento = dataAcaoDocumento;
            _textoObservacaoAcao = textoObservacaoAcao;
            _nomeLoginAnalistaExecutor = nomeLogInAnalistaExecutor;
        }

        public int CodigoTipoAcaoDocumento {
            get { return _codigoTipoAcaoDocumento; }
            set { _codigoTipoAcaoDocumento = value; }
        }

        public string DescricaoTipoAcaoDocumento {
            get { return _descricaoTipoAcaoDocumento; }
            set { _descricaoTipoAcaoDocumento = value; }
        }

        public DateTime DataAcaoDocumento {
            get { return _dataAcaoDocumento; }
            set { _dataAcaoDocumento = value; }
        }

        public string TextoObservacaoAcao {
            get { return _textoObservacaoAcao; }
            set { _textoObservacaoAcao = value; }
        }

        public string NomeLoginAnalistaExecutor {
            get { return _nomeLoginAnalistaExecutor; }
            set { _nomeLoginAnalistaExecutor = value; }
        }

        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }
    }
}
