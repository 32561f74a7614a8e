/*
 * Holds the caption text for the report on positions and functions of committee members. The
 * captions cover a title, the member's personal data, the position and body, the election and
 * posse dates and term, other positions and functions, the curriculum, consecutive terms, meeting
 * attendance and a conviction's type and description. Each property stores and returns its field
 * without checks. No constructor is declared, so every caption is null until assigned, unlike
 * ViewRelatorioCargoFuncoesMembrosComiteNovo2018, whose own string fields start as empty strings.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCargoFuncoesMembrosComiteNovo2018Literais
    {
        /// <summary>
        /// There are twenty-one caption fields, all strings. A new caption for this report needs
        /// both a field and a property added here.
        /// </summary>
        private string _literalTituloRelatorio;
        private string _literalAdministrador;
        private string _literalNomeMembro;
        private string _literalCpf;
        private string _literalDataNascimentoMembro;
        private string _literalProfissaoMembro;
        private string _literalCargoAdministracao;
        private string _literalOrgaoAdministracao;
        private string _literalCargoEletivoOcupado;
        private string _literalDescricaoOutrosCargosEletivosOcupados;
        /// <summary>
        /// LiteralDataEleicao and LiteralDataPosse hold only caption text. The value classes in
        /// this folder expose DataEleicaoFormatada and DataPosseFormatada, which return "" for
        /// DateTime.MinValue.
        /// </summary>
        private string _literalDataEleicao;
        private string _literalDataPosse;
        private string _literalPrazoMandato;
        private string _literalEleitoPeloControlador;
        private string _literalOutrosCargoFuncaoExercida;
        private string _literalCurriculoMembro;
        private string _literalNumeroMandatosConsecutivos;
        /// <summary>
        /// Caption only; no percentage value or number format is held in this class.
        /// </summary>
        private string _literalPercentualParticipacaoReunioes;
        private string _literalCargoFuncaoExercida;
        /// <summary>
        /// LiteralDescricaoTipoCondenacao and LiteralDescricaoCondenacao have the same names as the
        /// only two properties of ViewRelatorioCondenacaoLiterais.
        /// </summary>
        private string _literalDescricaoTipoCondenacao;
        private string _literalDescricaoCondenacao;


        /// <summary>
        /// The report title is a caption like the rest. A title never assigned stays null, because
        /// nothing supplies a default.
        /// </summary>
        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralAdministrador
        {
            get { return _literalAdministrador; }
            set { _literalAdministrador = value; }
        }
       

        public string LiteralNomeMembro
        {
            get { return _literalNomeMembro; }
            set { _literalNomeMembro = value; }
        }


        public string LiteralCpf
        {
            get { return _literalCpf; }
            set { _literalCpf = value; }
        }


        public string LiteralDataNascimentoMembro
        {
            get { return _literalDataNascimentoMembro; }
            set { _literalDataNascimentoMembro = value; }
        }

        public string LiteralProfissaoMembro
        {
            get { return _literalProfissaoMembro; }
            set { _literalProfissaoMembro = value; }
        }

        public string LiteralCargoAdministracao
        {
            get { return _literalCargoAdministracao; }
            set { _literalCargoAdministracao = value; }
        }

        public string LiteralOrgaoAdministracao
        {
            get { return _literalOrgaoAdministracao; }
            set { _literalOrgaoAdministracao = value; }
        }

        /// <summary>
        /// The this. prefix on some accessors makes no difference; they read and write their fields
        /// exactly like the ones without it.
        /// </summary>
        public string LiteralCargoEletivoOcupado
        {
            get { return this._literalCargoEletivoOcupado; }
            set { this._literalCargoEletivoOcupado = value; }
        }

        public string LiteralDescricaoOutrosCargosEletivosOcupados
        {
            get { return _literalDescricaoOutrosCargosEletivosOcupados; }
            set { _literalDescricaoOutrosCargosEletivosOcupados = value; }
        }

        public string LiteralDataEleicao
        {
            get { return this._literalDataEleicao; }
            set { this._literalDataEleicao = value; }
        }

        public string LiteralDataPosse
        {
            get { return this._literalDataPosse; }
            set { this._literalDataPosse = value; }
        }

        public string LiteralPrazoMandato
        {
            get { return _literalPrazoMandato; }
            set { _literalPrazoMandato = value; }
        }

        public string LiteralEleitoPeloControlador
        {
            get { return _literalEleitoPeloControlador; }
            set { _literalEleitoPeloControlador = value; }
        }
        
       

        public string LiteralOutrosCargoFuncaoExercida
        {
            get { return _literalOutrosCargoFuncaoExercida; }
            set { _literalOutrosCargoFuncaoExercida = value; }
        }

        public string LiteralCurriculoMembro
        {
            get { return this._literalCurriculoMembro; }
            set { this._literalCurriculoMembro = value; }
        }

        /// <summary>
        /// Caption for the count of consecutive terms; the count itself is not stored in this
        /// class.
        /// </summary>
        public string LiteralNumeroMandatosConsecutivos
        {
            get { return this._literalNumeroMandatosConsecutivos; }
            set { this._literalNumeroMandatosConsecutivos = value; }
        }

        public string LiteralPercentualParticipacaoReunioes
        {
            get { return this._literalPercentualParticipacaoReunioes; }
            set { this._literalPercentualParticipacaoReunioes = value; }
        }

        public string LiteralCargoFuncaoExercida
        {
            get { return _literalCargoFuncaoExercida; }
            set { _literalCargoFuncaoExercida = value; }
        }

        public string LiteralDescricaoTipoCondenacao
        {
            get { return _literalDescricaoTipoCondenacao; }
            set { _literalDescricaoTipoCondenacao = value; }
        }

        public string LiteralDescricaoCondenacao
        {
            get { return _literalDescricaoCondenacao; }
            set { _literalDescricaoCondenacao = value; }
        }
    }
}
