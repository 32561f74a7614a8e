/*
 * Holds the caption text for the securities quotation report. The captions cover a title, the
 * fiscal year and quarter end date, the security, its trading market and administering entity,
 * share type and class, other securities, traded volume, highest, lowest and average quotation,
 * and the share scale. No constructor sets the fields, so each is null until assigned, and the
 * setters keep values unchanged.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCotacaoValorMobiliarioNovoLiterais
    {
        private string _literalTituloRelatorio;
        private string _literalExercicioSocial;
        /// <summary>
        /// Caption for the quarter end. The date value itself is formatted by
        /// DataFimTrimestreFormatada on ViewRelatorioCotacaoValorMobiliarioNovo.
        /// </summary>
        private string _literalDataTerminoTrimestre;
        private string _literalValorMobiliario;
        private string _literalMercadoNegociacao;
        private string _literalEntidadeAdministradora;
        private string _literalEspecieAcao;
        private string _literalClasseAcao;
        private string _literalDescricaoOutrosValoresMobiliarios;
        private string _literalVolumeNegociado;
        /// <summary>
        /// The highest and lowest quotation captions are separate strings; nothing here ties them
        /// to each other or to the average caption.
        /// </summary>
        private string _literalValorMaiorCotacao;
        private string _literalValorMenorCotacao;
        /// <summary>
        /// ViewRelatorioCotacaoValorMobiliarioNovo has a DescricaoEscalaAcao property with the
        /// matching name.
        /// </summary>
        private string _literalEscalaAcao;
        /// <summary>
        /// This field and its property use the prefix "Literais" instead of "Literal" like the
        /// others. Code that binds captions by property name must use LiteraisCotacaoMedia exactly.
        /// </summary>
        private string _literaisCotacaoMedia;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }
      

        public string LiteralExercicioSocial
        {
            get { return _literalExercicioSocial; }
            set { _literalExercicioSocial = value; }
        }

        /// <summary>
        /// The this. prefix changes nothing; this property behaves like every other accessor here.
        /// </summary>
        public string LiteralDataTerminoTrimestre
        {
            get { return this._literalDataTerminoTrimestre; }
            set { this._literalDataTerminoTrimestre = value; }
        }

        public string LiteralValorMobiliario
        {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }

        public string LiteralMercadoNegociacao
        {
            get { return _literalMercadoNegociacao; }
            set { _literalMercadoNegociacao = value; }
        }

        public string LiteralEntidadeAdministradora
        {
            get { return _literalEntidadeAdministradora; }
            set { _literalEntidadeAdministradora = value; }
        }

        public string LiteralEspecieAcao
        {
            get { return _literalEspecieAcao; }
            set { _literalEspecieAcao = value; }
        }

        public string LiteralClasseAcao
        {
            get { return _literalClasseAcao; }
            set { _literalClasseAcao = value; }
        }

        public string LiteralDescricaoOutrosValoresMobiliarios
        {
            get { return _literalDescricaoOutrosValoresMobiliarios; }
            set { _literalDescricaoOutrosValoresMobiliarios = value; }
        }

        public string LiteralVolumeNegociado
        {
            get { return _literalVolumeNegociado; }
            set { _literalVolumeNegociado = value; }
        }

        public string LiteralValorMaiorCotacao
        {
            get { return _literalValorMaiorCotacao; }
            set { _literalValorMaiorCotacao = value; }
        }


        public string LiteralValorMenorCotacao
        {
            get { return _literalValorMenorCotacao; }
            set { _literalValorMenorCotacao = value; }
        }

        public string LiteralEscalaAcao
        {
            get { return _literalEscalaAcao; }
            set { _literalEscalaAcao = value; }
        }

        public string LiteraisCotacaoMedia
        {
            get { return _literaisCotacaoMedia; }
            set { _literaisCotacaoMedia = value; }
        }
    }
}
