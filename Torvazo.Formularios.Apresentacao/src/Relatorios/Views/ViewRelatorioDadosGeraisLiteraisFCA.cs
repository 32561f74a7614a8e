/*
 * Carries the caption strings for the FCA general-data report. It repeats all twenty-four captions
 * of ViewRelatorioDadosGeraisLiterais and adds three newspaper captions plus TituloLista, Pais and
 * DataAdmissao. Every property is a plain string with no default, and only the implicit
 * parameterless constructor exists, so each caption must be assigned before use or it reads as
 * null. The class does not derive from ViewRelatorioDadosGeraisLiterais, so the shared captions
 * are separate copies that must be filled on their own.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Has no base class, so it cannot be passed where ViewRelatorioDadosGeraisLiterais is
    /// expected, and code that fills captions has to handle each type separately.
    /// </summary>
    public class ViewRelatorioDadosGeraisLiteraisFCA
    {
        /// <summary>
        /// These twenty-four fields match ViewRelatorioDadosGeraisLiterais name for name; a caption
        /// added or renamed there must be repeated here to stay in step.
        /// </summary>
        private String _literalTituloRelatorio;
        private String _literalNomeEmpresarial;
        private String _literalDataInicioNomeEmpresarial;
        private String _literalNomeEmpresarialAnterior;
        private String _literalDataConstituicao;
        private String _literalCnpj;
        private String _literalCodigoNORROVIO;
        private String _literalSituacaoRegistroNORROVIO;
        private String _literalDataRegistroNORROVIO;
        private String _literalPaisOrigem;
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
        /// Newspaper captions for the FCA variant, each matching by topic a value in
        /// ViewRelatorioDadosGeraisFCA.
        /// </summary>
        private String _literalJornaisQuaisEmissorDivulgaSuasInformacoes;
        private String _literalEstadoJornal;
        private String _literalNomeJornal;
        /// <summary>
        /// Unlike every other field here, these three lack the literal prefix. Their properties
        /// share exact names with ViewRelatorioDadosGeraisFCA.TituloLista, Pais and DataAdmissao,
        /// so code that binds by name must state which object it reads.
        /// </summary>
        private String _tituloLista;
        private String _pais;
        private String _dataAdmissao;

        /// <summary>
        /// Declared first and follows the same getter-setter pattern as the rest: it stores and
        /// returns whatever string is assigned, null included.
        /// </summary>
        public String TituloLista
        {
            get { return _tituloLista; }
            set { _tituloLista = value; }
        }

        public String Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        /// <summary>
        /// Holds text, not a date; nothing here parses it.
        /// </summary>
        public String DataAdmissao
        {
            get { return _dataAdmissao; }
            set { _dataAdmissao = value; }
        }

        /// <summary>
        /// The first of the newspaper captions; ViewRelatorioDadosGeraisFCA has value properties
        /// with the same names minus the Literal prefix.
        /// </summary>
        public String LiteralJornaisQuaisEmissorDivulgaSuasInformacoes
        {
            get { return _literalJornaisQuaisEmissorDivulgaSuasInformacoes; }
            set { _literalJornaisQuaisEmissorDivulgaSuasInformacoes = value; }
        }

        public String LiteralNomeJornal
        {
            get { return _literalNomeJornal; }
            set { _literalNomeJornal = value; }
        }

        public String LiteralEstadoJornal
        {
            get { return _literalEstadoJornal; }
            set { _literalEstadoJornal = value; }
        }

        /// <summary>
        /// From here on the properties mirror ViewRelatorioDadosGeraisLiterais in both name and
        /// order.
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

        public String LiteralCnpj
        {
            get { return _literalCnpj; }
            set { _literalCnpj = value; }
        }

        /// <summary>
        /// Upper-case NORROVIO in the caption name, against Norrovio in the FCA value class. Names
        /// are case-sensitive, so lookups by name must match exactly.
        /// </summary>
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
        /// Labels a date whose value is held as preformatted text in DataRegistroNorrovioTexto.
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

        /// <summary>
        /// Spelled ValoreMobiliarios, as in the non-FCA caption class; renaming it changes every
        /// reference to this property.
        /// </summary>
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
        /// The value it labels is a single string in
        /// ViewRelatorioDadosGeraisFCA.DiaMesEncerramentoExercicioSocial.
        /// </summary>
        public String LiteralDiaMesEncerramentoExercicioSocial
        {
            get { return _literalDiaMesEncerramentoExercicioSocial; }
            set { _literalDiaMesEncerramentoExercicioSocial = value; }
        }

        /// <summary>
        /// No value property with this name is declared in ViewRelatorioDadosGeraisFCA.
        /// </summary>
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
        /// The last caption; like the rest, it accepts null or any text with no checks.
        /// </summary>
        public String LiteralTipoParticipante
        {
            get { return _literalTipoParticipante; }
            set { _literalTipoParticipante = value; }
        }
    }
}
