/*
 * Holds thirteen string values for the security-quotes report, each a private field behind a plain
 * get/set property with no logic. The fields have no initializer, so an unassigned value reads as
 * null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Standalone class with no base type that does not reference
    /// ViewRelatorioCotacaoValorMobiliario, so the two are filled separately.
    /// </summary>
    public class ViewRelatorioCotacaoValorMobiliarioLiterais
    {
        private string _literalTituloRelatorio;
        /// <summary>
        /// A single string for the fiscal-year text, whereas ViewRelatorioCotacaoValorMobiliario
        /// exposes the start and end dates as two separate formatted getters.
        /// </summary>
        private string _literalExercicioSocial;
        /// <summary>
        /// Text only, unrelated in code to DataFimTrimestreFormatada of
        /// ViewRelatorioCotacaoValorMobiliario, which formats the inherited date.
        /// </summary>
        private string _literalDataTerminoTrimestre;
        private string _literalValorMobiliario;
        private string _literalMercadoNegociacao;
        private string _literalEntidadeAdministradora;
        private string _literalEspecieAcao;
        private string _literalClasseAcao;
        /// <summary>
        /// Returned exactly as set, with no trimming or length limit.
        /// </summary>
        private string _literalDescricaoOutrosValoresMobiliarios;
        /// <summary>
        /// The volume and the two quotation values are strings; no numeric parsing or formatting
        /// happens here.
        /// </summary>
        private string _literalVolumeNegociado;
        private string _literalValorMaiorCotacao;
        private string _literalValorMenorCotacao;
        /// <summary>
        /// Distinct from DescricaoEscalaAcao in ViewRelatorioCotacaoValorMobiliario, so setting one
        /// leaves the other untouched.
        /// </summary>
        private string _literalEscalaAcao;

        public string LiteralTituloRelatorio {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralExercicioSocial {
            get { return _literalExercicioSocial; }
            set { _literalExercicioSocial = value; }
        }

        public string LiteralDataTerminoTrimestre {
            get { return _literalDataTerminoTrimestre; }
            set { _literalDataTerminoTrimestre = value; }
        }

        public string LiteralValorMobiliario {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }

        public string LiteralMercadoNegociacao {
            get { return _literalMercadoNegociacao; }
            set { _literalMercadoNegociacao = value; }
        }

        public string LiteralEntidadeAdministradora {
            get { return _literalEntidadeAdministradora; }
            set { _literalEntidadeAdministradora = value; }
        }

        public string LiteralEspecieAcao {
            get { return _literalEspecieAcao; }
            set { _literalEspecieAcao = value; }
        }

        public string LiteralClasseAcao {
            get { return _literalClasseAcao; }
            set { _literalClasseAcao = value; }
        }

        public string LiteralDescricaoOutrosValoresMobiliarios {
            get { return _literalDescricaoOutrosValoresMobiliarios; }
            set { _literalDescricaoOutrosValoresMobiliarios = value; }
        }

        public string LiteralVolumeNegociado {
            get { return _literalVolumeNegociado; }
            set { _literalVolumeNegociado = value; }
        }

        public string LiteralValorMaiorCotacao {
            get { return _literalValorMaiorCotacao; }
            set { _literalValorMaiorCotacao = value; }
        }

        public string LiteralValorMenorCotacao {
            get { return _literalValorMenorCotacao; }
            set { _literalValorMenorCotacao = value; }
        }

        public string LiteralEscalaAcao {
            get { return _literalEscalaAcao; }
            set { _literalEscalaAcao = value; }
        }
    }
}
