using System;
using System.Configuration;
using System.Globalization;

namespace Torvazo.Formularios.Entidades {
    /// <summary> 
    /// Classe responsável por representar a entidade Idioma. 
    /// </summary> 
    [Serializable]
    public class Idioma {

        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Idioma() {
            // The code is left at 0 here; only the name and the operating-system code get empty
            // strings.
            _nomeIdioma = string.Empty;
            _codigoIdiomaSistemaOperacional = string.Empty;
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Idioma(int codigoIdioma, string nomeIdioma, string codigoIdiomaSistemaOperacional) {
            _codigoIdioma = codigoIdioma;
            _nomeIdioma = nomeIdioma;
            _codigoIdiomaSistemaOperacional = codigoIdiomaSistemaOperacional;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private int _codigoIdioma;
        private string _nomeIdioma;
        private string _codigoIdiomaSistemaOperacional;

        /// <summary>
        /// Both statics are shared by the whole process and cached on first read, so a later change
        /// to the config file is not picked up.
        /// </summary>
        private static string _idiomaConfigurado;
        private static CultureInfo _cultura;

        /// <summary> 
        /// Propriedade que contém o valor do atributo CodigoIdioma
        /// </summary> 
        public int CodigoIdioma {
            get { return _codigoIdioma; }
            set { _codigoIdioma = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo NomeIdioma
        /// </summary> 
        public string NomeIdioma {
            get { return _nomeIdioma; }
            set { _nomeIdioma = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo CodigoIdiomaSistemaOperacional
        /// </summary> 
        public string CodigoIdiomaSistemaOperacional {
            get { return _codigoIdiomaSistemaOperacional; }
            set { _codigoIdiomaSistemaOperacional = value; }
        }

        /// <summary>
        /// Propriedade que contém o Idioma configurado
        /// </summary>
        public static string IdiomaConfigurado {
            // The config is read only while the cached value is null or empty; assigning an empty
            // string forces a reread on the next access.
            get {
                if (string.IsNullOrEmpty(_idiomaConfigurado)) {
                    System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    if (configuration.AppSettings.Settings["Idioma"] == null) {
                        // Without an "Idioma" app setting the language falls back to "PT-BR".
                        _idiomaConfigurado = "PT-BR";
                    }
                    else {
                        _idiomaConfigurado = configuration.AppSettings.Settings["Idioma"].Value;
                    }
                }
                return _idiomaConfigurado;
            }
            set { _idiomaConfigurado = value; }
        }
        
        /// <summary>
        /// Propriedade que contém a cultura configurada para o Idioma
        /// </summary>
        public static CultureInfo Cultura {
            get {
                // The culture is built once from IdiomaConfigurado; changing IdiomaConfigurado
                // afterwards does not rebuild it unless Cultura is also reset to null.
                if (_cultura==null) {
                    // An invalid culture name in the setting makes this constructor throw on the
                    // first read of Cultura.
                    _cultura= new CultureInfo(IdiomaConfigurado);
                }
                return _cultura;
            }
            set { _cultura = value; }
        }

        #endregion

        #endregion

    }
}
