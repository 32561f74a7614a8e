/*
 * Holds one IRegistroNorrovio record: a sequence number, a participant type code, the
 * CodigoNorrovio text and the IndicadorSociedadeAnonimaAtiva flag. Properties are plain
 * pass-throughs with no validation.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;
    using Torvazo.Formularios.Entidades.Interfaces;

    /// <summary>
    /// Registration of a participant with the regulator, exposed through IRegistroNorrovio.
    /// </summary>
    [Serializable]
    public class RegistroNorrovio : IRegistroNorrovio
    {
        private Int32 _numeroSequencialRegistroNorrovio;
        private Int32 _codigoTipoParticipante;
        /// <summary>
        /// Kept as text, not a number, so leading zeros or letters in the code stay exactly as
        /// given.
        /// </summary>
        private String _codigoNorrovio;
        private bool _indicadorSociedadeAnonimaAtiva;

        // Construtores
        #region Construtores

        public RegistroNorrovio()
        {
            // Unlike the full constructor, this gives CodigoNorrovio an empty string, so reads on
            // a default instance never return null; the numbers start at 0 and the flag at false.
            this._numeroSequencialRegistroNorrovio = 0;
            this._codigoTipoParticipante = 0;
            this._codigoNorrovio = String.Empty;
            this._indicadorSociedadeAnonimaAtiva = false;
        }
        /// <summary>
        /// Stores values as given; a null codigoNorrovio is kept as null.
        /// </summary>
        public RegistroNorrovio(Int32 numeroSequencialRegistroNorrovio, Int32 codigoTipoParticipante, String codigoNorrovio, bool indicadorSociedadeAnonimaAtiva)
        {
            this._numeroSequencialRegistroNorrovio = numeroSequencialRegistroNorrovio;
            this._codigoTipoParticipante = codigoTipoParticipante;
            this._codigoNorrovio = codigoNorrovio;
            this._indicadorSociedadeAnonimaAtiva = indicadorSociedadeAnonimaAtiva;
        }
        #endregion

        // Propriedades
        #region Propriedades

        public Int32 NumeroSequencialRegistroNorrovio
        {
            get { return this._numeroSequencialRegistroNorrovio; }
            set { this._numeroSequencialRegistroNorrovio = value; }
        }

        public Int32 CodigoTipoParticipante
        {
            get { return this._codigoTipoParticipante; }
            set { this._codigoTipoParticipante = value; }
        }

        public String CodigoNorrovio
        {
            get { return this._codigoNorrovio; }
            // The setter accepts null as well, so consumers of IRegistroNorrovio cannot assume a
            // non-null code.
            set { this._codigoNorrovio = value; }
        }

        public bool IndicadorSociedadeAnonimaAtiva
        {
            get { return this._indicadorSociedadeAnonimaAtiva; }
            set { this._indicadorSociedadeAnonimaAtiva = value; }
        }
        #endregion
    }
}
