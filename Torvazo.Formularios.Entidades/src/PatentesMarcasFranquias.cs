/*
 * Holds one entry tied to a numbered document, with a type code, a type description and five text
 * fields. The four constructors all funnel through the private InicializarVariaveis overloads.
 * Each overload narrows its input down to a document number, and the long overload stores it and
 * blanks the strings. Id and CodigoTipo are never touched by that chain and stay at 0 until set
 * through their properties.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class PatentesMarcasFranquias
    {
        private long _numeroSequencialDocumento;
        private int _id;
        private int _codigoTipo;
        private string _descricaoTipo;
        private string _ativo;
        private string _territorioAfetado;
        private string _eventosPodemCausarPerdas;
        private string _duracao;
        private string _consequenciasPerdas;

        /// <summary>
        /// Sets the values through the property setters rather than the fields, so every text
        /// property starts as an empty string instead of null.
        /// </summary>
        private void InicializarStrings()
        {
            Ativo = string.Empty;
            ConsequenciasPerdas = string.Empty;
            DescricaoTipo = string.Empty;
            Duracao = string.Empty;
            EventosPodemCausarPerdas = string.Empty;
            TerritorioAfetado = string.Empty;
        }

        /// <summary>
        /// Reads formulario.Documento and passes it on. A null formulario, or a null Documento on
        /// it, throws NullReferenceException before anything is stored.
        /// </summary>
        private void InicializarVariaveis(FormularioReferencia formulario)
        {
            InicializarVariaveis(formulario.Documento);
        }

        private void InicializarVariaveis(Documento documento)
        {
            InicializarVariaveis(documento.NumeroSequencialDocumento);
        }

        private void InicializarVariaveis()
        {
            InicializarVariaveis(0);
        }

        /// <summary>
        /// This is the end of the chain. For example, new PatentesMarcasFranquias(documento) with a
        /// document number of 42 reaches here with 42, stores it, and then empties the six strings.
        /// </summary>
        private void InicializarVariaveis(long numeroSequencialDocumento)
        {
            NumeroSequencialDocumento = numeroSequencialDocumento;
            InicializarStrings();
        }

        public PatentesMarcasFranquias()
        {
            InicializarVariaveis();
        }

        public PatentesMarcasFranquias(FormularioReferencia formulario)
        {
            InicializarVariaveis(formulario);
        }

        public PatentesMarcasFranquias(Documento documento)
        {
            InicializarVariaveis(documento);
        }

        public PatentesMarcasFranquias(long numeroSequencialDocumento)
        {
            InicializarVariaveis(numeroSequencialDocumento);
        }

        //Numero do Formulario de Referencia
        public long NumeroSequencialDocumento { get { return _numeroSequencialDocumento; } set { _numeroSequencialDocumento = value; } }
        public int Id { get { return _id; } set { _id = value; } }
        public int CodigoTipo { get { return _codigoTipo; } set { _codigoTipo = value; } }
        public string DescricaoTipo { get { return _descricaoTipo; } set { _descricaoTipo = value; } }
        public string Ativo { get { return _ativo; } set { _ativo = value; } }
        public string TerritorioAfetado { get { return _territorioAfetado; } set { _territorioAfetado = value; } }
        public string Duracao { get { return _duracao; } set { _duracao = value; } }
        public string EventosPodemCausarPerdas { get { return _eventosPodemCausarPerdas; } set { _eventosPodemCausarPerdas = value; } }
        public string ConsequenciasPerdas { get { return _consequenciasPerdas; } set { _consequenciasPerdas = value; } }
    }
}
