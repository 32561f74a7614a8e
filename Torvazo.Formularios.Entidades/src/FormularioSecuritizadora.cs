/*
 * A serializable holder of a Documento, created new by the parameterless constructor, and an int
 * code that starts at 0.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class FormularioSecuritizadora
    {
        private Documento _documento;
        private int _codigoTipoPeriodoFormulario;

        public FormularioSecuritizadora()
        {
            _documento = new Documento();
        }

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int CodigoTipoPeriodoFormulario
        {
            get { return _codigoTipoPeriodoFormulario; }
            set { _codigoTipoPeriodoFormulario = value; }
        }
    }
}
