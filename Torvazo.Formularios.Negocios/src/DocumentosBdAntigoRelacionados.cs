/*
 * Holds four 64-bit sequence numbers with no logic of their own, as two old/new pairs: one pair
 * for a document and one for a related document.
 */
using System;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Plain holder: each property only reads or writes its backing field, and no value is checked
    /// or converted.
    /// </summary>
    class DocumentosBdAntigoRelacionados
    {
        private Int64 _numeroSequencialDocumentoAntigo;
        public Int64 NumeroSequencialDocumentoAntigo
        {
            get { return _numeroSequencialDocumentoAntigo; }
            set { _numeroSequencialDocumentoAntigo = value; }
        }

        private Int64 _numeroSequencialDocumentoNovo;
        public Int64 NumeroSequencialDocumentoNovo
        {
            get { return _numeroSequencialDocumentoNovo; }
            set { _numeroSequencialDocumentoNovo = value; }
        }

        private Int64 _numeroSequencialDocumentoRelacionadoAntigo;
        public Int64 NumeroSequencialDocumentoRelacionadoAntigo
        {
            get { return _numeroSequencialDocumentoRelacionadoAntigo; }
            set { _numeroSequencialDocumentoRelacionadoAntigo = value; }
        }

        private Int64 _numeroSequencialDocumentoRelacionadoNovo;
        public Int64 NumeroSequencialDocumentoRelacionadoNovo
        {
            get { return _numeroSequencialDocumentoRelacionadoNovo; }
            set { _numeroSequencialDocumentoRelacionadoNovo = value; }
        }
    }
}
