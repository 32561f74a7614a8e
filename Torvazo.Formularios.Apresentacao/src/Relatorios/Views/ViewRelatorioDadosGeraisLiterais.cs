/*
 * Carries the caption strings printed beside the values of the general-data report. Each property
 * is a plain string with no default. Only the implicit parameterless constructor exists, so every
 * caption must be set one by one, and a caption left unassigned reads as null. Caption names
 * mostly follow Literal plus a topic, but they do not match the value property names of
 * ViewRelatorioDadosGerais exactly, so pairing captions with values cannot rely on name equality
 * alone.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Holds no values of its own and has no base class, so one filled instance can be shared by
    /// any number of ViewRelatorioDadosGerais instances.
    /// </summary>
    public class ViewRelatorioDadosGeraisLiterais
    {
        /// <summary>
        /// Twenty-four caption fields. Each is exposed by one property whose name is the field name
        /// without the underscore and with an upper-case first letter.
        /// </summary>
        private String _literalTituloRelatorio;
        private String _literalNomeEmpresarial;
        private String _literalDataInicioNomeEmpresarial;
        /// <summary>
        /// LiteralNomeEmpresarialAnterior and
        /// LiteralDataEventoQueDeterminaEncerramentoExercicioSocial have no same-named counterpart
        /// among the properties declared in ViewRelatorioDadosGerais.
        /// </summary>
        private String _literalNomeEmpresarialAnterior;
        private String _literalDataConstituicao;
        private String _literalCnpj;
        /// <summary>
        /// Upper-case NORROVIO here, against Norrovio in ViewRelatorioDadosGerais. C# names are
        /// case-sensitive, so reflection or binding by name must match each spelling exactly.
        /// </summary>
        private String _literalCodigoNORROVIO;
        private String _literalSituacaoRegistroNORROVIO;
        private String _literalDataRegistroNORROVIO;
        private String _literalPaisOrigem;
        /// <summary>
        /// Spelled ValoreMobiliarios, unlike the value property
        /// PaisEmQueValoresMobiliariosEstaoCustodiados; renaming it changes every reference to the
        /// property.
        /// </summary>
        private String _literalPaisQueValoreMobiliariosEstaoCustodiados;
        private String _literalSetorAtividade;
        private String _literalDescricaoAtividade;
        private String _literalSituacaoEmissor;
        private String _literalDataInicioSituacao;
        private String _literalEspecieControleAcionario;
        private String _literalDataUltimaAlteracaoControleAcionario;
        private String _literalDataUltimaAlteracaoExercicioSocial;
        private String _literalDiaMesEncerramentoExercicioSocial;
        private String _literalDataEventoQueDeterminaEncerramentoExercicioSocial;
        private String _literalPaginaEmissorRedeMundialComputadores;
        private String _literalCategoriaEmissor;
        private String _literalTipoParticipante;
        private String _literalDataRegistroAtualCategoria;

        /// <summary>
        /// Declared first although its field is last; property order has no effect on behaviour.
        /// </summary>
        public String LiteralDataRegistroAtualCategoria
        {
            get { return _literalDataRegistroAtualCategoria; }
            set { _literalDataRegistroAtualCategoria = value; }
        }

        public String LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public String LiteralNomeEmpresarial
        {
            get { return _literalNomeEmpresarial; }
            set { _literalNomeEmpresarial = value; }
        }

        public String LiteralDataInicioNomeEmpresarial
        {
            get { return _literalDataInicioNomeEmpresarial; }
            set { _literalDataInicioNomeEmpresarial = value; }
        }

        public String LiteralNomeEmpresarialAnterior
        {
            get { return _literalNomeEmpresarialAnterior; }
            set { _literalNomeEmpresarialAnterior = value; }
        }

        public String LiteralDataConstituicao
        {
            get { return _literalDataConstituicao; }
            set { _literalDataConstituicao = value; }
        }

        /// <summary>
        /// Only the caption; the CNPJ value itself is in ViewRelatorioDadosGerais.Cnpj.
        /// </summary>
        public String LiteralCnpj
        {
            get { return _literalCnpj; }
            set { _literalCnpj = value; }
        }

        public String LiteralCodigoNORROVIO
        {
            get { return _literalCodigoNORROVIO; }
            set { _literalCodigoNORROVIO = value; }
        }

        public String LiteralSituacaoRegistroNORROVIO
        {
            get { return _literalSituacaoRegistroNORROVIO; }
            set { _literalSituacaoRegistroNORROVIO = value; }
        }

        /// <summary>
        /// Labels a date, but the caption itself is text; the date value is a separate preformatted
        /// string.
        /// </summary>
        public String LiteralDataRegistroNORROVIO
        {
            get { return _literalDataRegistroNORROVIO; }
            set { _literalDataRegistroNORROVIO = value; }
        }

        public String LiteralPaisOrigem
        {
            get { return _literalPaisOrigem; }
            set { _literalPaisOrigem = value; }
        }

        public String LiteralPaisQueValoreMobiliariosEstaoCustodiados
        {
            get { return _literalPaisQueValoreMobiliariosEstaoCustodiados; }
            set { _literalPaisQueValoreMobiliariosEstaoCustodiados = value; }
        }

        public String LiteralSetorAtividade
        {
            get { return _literalSetorAtividade; }
            set { _literalSetorAtividade = value; }
        }

        public String LiteralDescricaoAtividade
        {
            get { return _literalDescricaoAtividade; }
            set { _literalDescricaoAtividade = value; }
        }

        public String LiteralSituacaoEmissor
        {
            get { return _literalSituacaoEmissor; }
            set { _literalSituacaoEmissor = value; }
        }

        public String LiteralDataInicioSituacao
        {
            get { return _literalDataInicioSituacao; }
            set { _literalDataInicioSituacao = value; }
        }

        public String LiteralEspecieControleAcionario
        {
            get { return _literalEspecieControleAcionario; }
            set { _literalEspecieControleAcionario = value; }
        }

        public String LiteralDataUltimaAlteracaoControleAcionario
        {
            get { return _literalDataUltimaAlteracaoControleAcionario; }
            set { _literalDataUltimaAlteracaoControleAcionario = value; }
        }

        public String LiteralDataUltimaAlteracaoExercicioSocial
        {
            get { return _literalDataUltimaAlteracaoExercicioSocial; }
            set { _literalDataUltimaAlteracaoExercicioSocial = value; }
        }

        /// <summary>
        /// Three separate captions relate to the exercício social, and each must be set on its own.
        /// </summary>
        public String LiteralDiaMesEncerramentoExercicioSocial
        {
            get { return _literalDiaMesEncerramentoExercicioSocial; }
            set { _literalDiaMesEncerramentoExercicioSocial = value; }
        }

        public String LiteralDataEventoQueDeterminaEncerramentoExercicioSocial
        {
            get { return _literalDataEventoQueDeterminaEncerramentoExercicioSocial; }
            set { _literalDataEventoQueDeterminaEncerramentoExercicioSocial = value; }
        }

        public String LiteralPaginaEmissorRedeMundialComputadores
        {
            get { return _literalPaginaEmissorRedeMundialComputadores; }
            set { _literalPaginaEmissorRedeMundialComputadores = value; }
        }

        public String LiteralCategoriaEmissor
        {
            get { return _literalCategoriaEmissor; }
            set { _literalCategoriaEmissor = value; }
        }

        /// <summary>
        /// The last property; like every other one here, it accepts null and text of any length
        /// without checks.
        /// </summary>
        public String LiteralTipoParticipante
        {
            get { return _literalTipoParticipante; }
            set { _literalTipoParticipante = value; }
        }
    }
}
