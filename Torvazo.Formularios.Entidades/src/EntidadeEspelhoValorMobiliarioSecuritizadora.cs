/*
 * A holder that pairs a ValorMobiliarioSecuritizadora with three strings and two string lists
 * named Emissoes and Series. The parameterless constructor gives empty strings, ten empty slots in
 * each list and a new ValorMobiliarioSecuritizadora. The other constructor stores its six
 * arguments as given.
 */
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Formulario VALOR MOBILIÁRIO SECURITIZADORA – LISTA ESPELHO NO HTML
    /// </summary>
    public class EntidadeEspelhoValorMobiliarioSecuritizadora
    {
        private string _emissaoSerie;

        /// <summary>
        /// Starts with ten empty strings, so indexes 0 through 9 can be read or assigned directly.
        /// Index 10 throws ArgumentOutOfRangeException, and Add appends after the ten blanks as the
        /// eleventh item.
        /// </summary>
        private List<string> _emissoes = new List<string>() { "", "", "", "", "", "", "", "", "", "" };

        private string _regimeFiduciario;

        private List<string> _series = new List<string>() { "", "", "", "", "", "", "", "", "", "" };

        private string _valorMobiliario;

        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;

        public EntidadeEspelhoValorMobiliarioSecuritizadora()
        {
            _valorMobiliario = string.Empty;
            _regimeFiduciario = string.Empty;
            _emissaoSerie = string.Empty;
            // Both lists are created again here, replacing the ones from the field initializers,
            // so a default instance still has exactly ten slots in each.
            _emissoes = new List<string>() { "", "", "", "", "", "", "", "", "", "" };
            _series = new List<string>() { "", "", "", "", "", "", "", "", "", "" };
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
        }

        public EntidadeEspelhoValorMobiliarioSecuritizadora(string valorMobiliario, string regimeFiduciario,
                                                            string emissaoSerie, List<string> emissoes,
                                                            List<string> series,
                                                            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            _valorMobiliario = valorMobiliario;
            _regimeFiduciario = regimeFiduciario;
            _emissaoSerie = emissaoSerie;
            // The caller's lists are stored as they are. Their length may differ from ten, and a
            // null argument leaves the property null.
            _emissoes = emissoes;
            _series = series;
            _valorMobiliarioSecuritizadora = valorMobiliarioSecuritizadora;
        }

        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }

        public List<string> Emissoes
        {
            get { return _emissoes; }
            set { _emissoes = value; }
        }

        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }

        public List<string> Series
        {
            get { return _series; }
            set { _series = value; }
        }

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public ValorMobiliarioSecuritizadora ValorMobiliarioSecuritizadora
        {
            get { return _valorMobiliarioSecuritizadora; }
            set { _valorMobiliarioSecuritizadora = value; }
        }
    }
}
