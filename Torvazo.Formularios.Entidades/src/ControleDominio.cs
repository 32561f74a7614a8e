/*
 * Ties a document sequence number to a domain code and the domain version in use, as three plain
 * values. The parameterless constructor sets nothing, leaving all three at 0; the other
 * constructor stores its arguments as given. Because every field is numeric, none can hold null.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;

    [Serializable]
    public class ControleDominio
    {

        /// <summary>
        /// A long, unlike the int domain code and version.
        /// </summary>
        private long _numeroSequencialDocumento;
        private int _codigoDominio;
        private int _numeroVersaoDominio;

        public ControleDominio()
        {
        }

        public ControleDominio(long numeroSequencialDocumento,
                               int codigoDominio,
                               int numeroVersaoDominio)
        {
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._codigoDominio = codigoDominio;
            this._numeroVersaoDominio = numeroVersaoDominio;
        }

        public long NumeroSequencialDocumento
        {
            get
            {
                return this._numeroSequencialDocumento;
            }
            set
            {
                this._numeroSequencialDocumento = value;
            }
        }

        public int CodigoDominio
        {
            get
            {
                return this._codigoDominio;
            }
            set
            {
                this._codigoDominio = value;
            }
        }

        public int NumeroVersaoDominio
        {
            get
            {
                return this._numeroVersaoDominio;
            }
            set
            {
                this._numeroVersaoDominio = value;
            }
        }
    }
}
