/*
 * Records one board, directorate or committee entry of a form: the Documento it belongs to, an int
 * number, an int code and a status flag. Both constructors assign through the property setters.
 * The default constructor gives a new Documento, zeros and false. The four-argument constructor
 * copies its arguments without any checks.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Representa que pessoas fazem parte do conselho
    /// diretoria ou comite no formulario
    /// </summary>
    [Serializable]
    public class DiretoriaConselhoComite
    {
        #region attributos
        private Documento _documento;
        private int _numeroDiretoriaConselhoComite;
        private bool _isDefinidoStatusCompanhia;
        private int _codDiretoriaConselhoComite; 
        #endregion

        #region propriedades

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int NumeroDiretoriaConselhoComite
        {
            get { return _numeroDiretoriaConselhoComite; }
            set { _numeroDiretoriaConselhoComite = value; }
        }

        public bool IsDefinidoStatusCompanhia
        {
            get { return _isDefinidoStatusCompanhia; }
            set { _isDefinidoStatusCompanhia = value; }
        }

        public int CodDiretoriaConselhoComite
        {
            get { return _codDiretoriaConselhoComite; }
            set { _codDiretoriaConselhoComite = value; }
        }
        #endregion

        #region construtores

        public DiretoriaConselhoComite()
        {
            // A new Documento here means reading Documento on a default-built instance returns an
            // object rather than null.
            this.Documento = new Documento();
            // This line and the next two repeat the CLR defaults (0, false, 0), so removing them
            // would not change the starting state.
            this.NumeroDiretoriaConselhoComite = 0;
            this.IsDefinidoStatusCompanhia = false;
            this.CodDiretoriaConselhoComite = 0;
        }

        public DiretoriaConselhoComite(Documento documento, int numeroDiretoriaConselhoComite, bool isDefinidoStatusComphia, int codDiretoriaConselhoComite)
        {
            // Any null documento is stored as is; nothing here replaces it with a new Documento
            // the way the default constructor does.
            this.Documento = documento;
            this.NumeroDiretoriaConselhoComite = numeroDiretoriaConselhoComite;
            this.IsDefinidoStatusCompanhia = isDefinidoStatusComphia;
            this.CodDiretoriaConselhoComite = codDiretoriaConselhoComite;
        }


        #endregion
    }
}
