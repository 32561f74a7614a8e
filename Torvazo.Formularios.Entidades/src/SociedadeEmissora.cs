/*
 * Holds identifying and registration data for an issuing company, mostly as strings, with two
 * integer codes and a RegistroNorrovio reference. The parameterless constructor gives a new
 * RegistroNorrovio, empty strings and zero codes. The full constructor takes ten positional
 * arguments and stores each without validation. Because several consecutive parameters are
 * strings, swapping two arguments still compiles and stores the values in the wrong properties.
 */
namespace Torvazo.Formularios.Entidades
{
    public class SociedadeEmissora
    {
        private RegistroNorrovio _registroNorrovio;
        private string _nomeRazaoSocialSociedadeEmissora;
        private string _nomeDenominacaoComercialSociedadeEmissora;
        /// <summary>
        /// The tax number is a string, so leading zeros and any punctuation are kept exactly as
        /// given. A numeric type would drop a leading zero, turning 01234 into 1234.
        /// </summary>
        private string _numeroCnpjSociedadeEmissora;
        /// <summary>
        /// The company code is text as well, so equality is an ordinal string comparison in which
        /// "10" and "010" differ.
        /// </summary>
        private string _codigoSociedadeEmissora;
        private string _nomePregao;
        private int _codigoClassificacaoSociedadeEmissora;
        /// <summary>
        /// Day and month of the fiscal-year close are separate strings, never combined or parsed
        /// here. "31" and "12" are kept as written, and an impossible pair such as "31" and "02" is
        /// not rejected.
        /// </summary>
        private string _textoDiaEncerramentoExercicioSocial;
        private string _textoMesEncerramentoExercicioSocial;
        /// <summary>
        /// Defaults to 0 in the parameterless constructor, and no range of valid codes is checked.
        /// </summary>
        private int _codigoSituacaoRegistroBolsa;

        public SociedadeEmissora()
        {
            _registroNorrovio = new RegistroNorrovio();
            _nomeRazaoSocialSociedadeEmissora = string.Empty;
            _nomeDenominacaoComercialSociedadeEmissora = string.Empty;
            _numeroCnpjSociedadeEmissora = string.Empty;
            _codigoSociedadeEmissora = string.Empty;
            _nomePregao = string.Empty;
            _codigoClassificacaoSociedadeEmissora = 0;
            _textoDiaEncerramentoExercicioSocial = string.Empty;
            _textoMesEncerramentoExercicioSocial = string.Empty;
            _codigoSituacaoRegistroBolsa = 0;
        }

        /// <summary>
        /// Each parameter goes to its matching field and nothing is trimmed, so surrounding spaces
        /// in names survive. ResponsavelConteudoFormulario, by contrast, trims its text.
        /// </summary>
        public SociedadeEmissora(RegistroNorrovio registroNorrovio, string nomeRazaoSocialSociedadeEmissora, string nomeDenominacaoComercialSociedadeEmissora, string numeroCnpjSociedadeEmissora, string codigoSociedadeEmissora, string nomePregao, int codigoClassificacaoSociedadeEmissora, string textoDiaEncerramentoExercicioSocial, string textoMesEncerramentoExercicioSocial, int codigoSituacaoRegistroBolsa)
        {
            _registroNorrovio = registroNorrovio;
            _nomeRazaoSocialSociedadeEmissora = nomeRazaoSocialSociedadeEmissora;
            _nomeDenominacaoComercialSociedadeEmissora = nomeDenominacaoComercialSociedadeEmissora;
            _numeroCnpjSociedadeEmissora = numeroCnpjSociedadeEmissora;
            _codigoSociedadeEmissora = codigoSociedadeEmissora;
            _nomePregao = nomePregao;
            _codigoClassificacaoSociedadeEmissora = codigoClassificacaoSociedadeEmissora;
            _textoDiaEncerramentoExercicioSocial = textoDiaEncerramentoExercicioSocial;
            _textoMesEncerramentoExercicioSocial = textoMesEncerramentoExercicioSocial;
            _codigoSituacaoRegistroBolsa = codigoSituacaoRegistroBolsa;
        }

        public RegistroNorrovio RegistroNorrovio
        {
            get
            {
                return _registroNorrovio;
            }
            set
            {
                _registroNorrovio = value;
            }
        }

        public string NomeRazaoSocialSociedadeEmissora
        {
            get
            {
                return _nomeRazaoSocialSociedadeEmissora;
            }
            set
            {
                _nomeRazaoSocialSociedadeEmissora = value;
            }
        }

        public string NomeDenominacaoComercialSociedadeEmissora
        {
            get
            {
                return _nomeDenominacaoComercialSociedadeEmissora;
            }
            set
            {
                _nomeDenominacaoComercialSociedadeEmissora = value;
            }
        }

        public string NumeroCnpjSociedadeEmissora
        {
            get
            {
                return _numeroCnpjSociedadeEmissora;
            }
            set
            {
                _numeroCnpjSociedadeEmissora = value;
            }
        }

        public string CodigoSociedadeEmissora
        {
            get
            {
                return _codigoSociedadeEmissora;
            }
            set
            {
                _codigoSociedadeEmissora = value;
            }
        }

        /// <summary>
        /// Setters throughout the class accept null. Only the parameterless constructor guarantees
        /// non-null starting strings.
        /// </summary>
        public string NomePregao
        {
            get
            {
                return _nomePregao;
            }
            set
            {
                _nomePregao = value;
            }
        }

        public int CodigoClassificacaoSociedadeEmissora
        {
            get
            {
                return _codigoClassificacaoSociedadeEmissora;
            }
            set
            {
                _codigoClassificacaoSociedadeEmissora = value;
            }
        }

        public string TextoDiaEncerramentoExercicioSocial
        {
            get
            {
                return _textoDiaEncerramentoExercicioSocial;
            }
            set
            {
                _textoDiaEncerramentoExercicioSocial = value;
            }
        }

        public string TextoMesEncerramentoExercicioSocial
        {
            get
            {
                return _textoMesEncerramentoExercicioSocial;
            }
            set
            {
                _textoMesEncerramentoExercicioSocial = value;
            }
        }

        public int CodigoSituacaoRegistroBolsa
        {
            get
            {
                return _codigoSituacaoRegistroBolsa;
            }
            set
            {
                _codigoSituacaoRegistroBolsa = value;
            }
        }
    }
}
