/*
 * Holds one record's description, location (country, state, municipality) and company-type
 * description and code as a mutable value type, with a field-backed property for each value.
 */
using System;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// As a struct it is copied on assignment and when passed by value, so setting a property on a
    /// copy leaves the original unchanged; default instances have null strings and a code of 0.
    /// </summary>
    public struct BensAtivosNaoCirculantesEspelho
    {
        private string _descricao;
        private string _pais;
        private string _estado;
        private string _municipio;

        private string _descricaoTipoSociedade;
        private int _codigoTipoSociedade;

        /// <summary>
        /// Callers must pass the four string arguments in the order descricao, pais, estado,
        /// municipio, since they share one type and a swap would not be caught by the compiler.
        /// </summary>
        public BensAtivosNaoCirculantesEspelho(string descricao, string pais, string estado, string municipio, String descricaoTipoSociedade, int codigoTipoSociedade)
        {
            this._pais = pais;
            this._estado = estado;
            this._descricao = descricao;
            this._municipio = municipio;

            this._descricaoTipoSociedade = descricaoTipoSociedade;
            this._codigoTipoSociedade = codigoTipoSociedade;
        }

        public String Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public String Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        public String Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public String Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        public String DescricaoTipoSociedade
        {
            get { return _descricaoTipoSociedade; }
            set { _descricaoTipoSociedade = value; }
        }

        /// <summary>
        /// The setter applies no range check, so any int, including zero or negative values, is
        /// stored as given.
        /// </summary>
        public Int32 CodigoTipoSociedade
        {
            get { return _codigoTipoSociedade; }
            set { _codigoTipoSociedade = value; }
        }
    }
}
