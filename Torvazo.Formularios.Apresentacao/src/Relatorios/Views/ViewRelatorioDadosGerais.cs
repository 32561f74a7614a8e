/*
 * Flattens the issuer's general registration data for the general-data report. The class extends
 * FormularioCadastral and adds only string properties, dates included, so the report receives
 * ready-to-print text and this class does no parsing, formatting or checks. Callers fill each
 * property before binding, and any property left unset reads as null.
 * ViewRelatorioDadosGeraisLiterais supplies the captions, and ViewRelatorioDadosGeraisFCA repeats
 * these same fields and adds more.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Inherited FormularioCadastral members travel with each instance, so binding can reach both
    /// the base data and the flattened strings below.
    /// </summary>
    public class ViewRelatorioDadosGerais : FormularioCadastral
    {
        /// <summary>
        /// Private backing fields; each is read and written only through the property of the same
        /// name, with no side effects.
        /// </summary>
        private String _nomeEmpresarial;
        private String _categoriaEmissor;
        private String _tipoParticipante;
        private String _cnpj;
        private String _codigoNorrovio;
        private String _situacaoRegistroNorrovio;
        private String _paisOrigem;
        private String _paisEmQueValoresMobiliariosEstaoCustodiados;
        private String _setorAtividade;
        private String _descricaoAtividade;
        private String _situacaoEmissor;
        private String _especieControleAcionario;
        private String _paginaEmissorRedeMundialComputadores;
        /// <summary>
        /// Fields ending in Texto hold dates as already-formatted strings. A date's format is
        /// whatever the caller assigned, and nothing here can compare or sort these values as
        /// dates.
        /// </summary>
        private String _dataConstituicaoEmpresaTexto;
        private String _dataInicioNomeEmpresaTexto;
        private String _dataRegistroNorrovioTexto;
        private String _dataInicioSituacaoEmissorTexto;
        private String _dataUltimaAlteracaoControleAcionarioTexto;
        private String _dataUltimaAlteracaoExercicioSocialTexto;
        private String _dataInicioSituacaoRegistroNorrovioTexto;
        private String _dataRegistroAtuacaoCategoriaEmissorNorrovioTexto;
        /// <summary>
        /// A single string; no separate day and month parts are stored.
        /// </summary>
        private String _diaMesEncerramentoExercicioSocial;

        /// <summary>
        /// Properties are declared in a different order from the fields; that order has no effect
        /// on the getters and setters.
        /// </summary>
        public String DiaMesEncerramentoExercicioSocial
        {
            get { return _diaMesEncerramentoExercicioSocial; }
            set { _diaMesEncerramentoExercicioSocial = value; }
        }

        public String DataConstituicaoEmpresaTexto
        {
            get { return _dataConstituicaoEmpresaTexto; }
            set { _dataConstituicaoEmpresaTexto = value; }
        }

        public String DataRegistroNorrovioTexto
        {
            get { return _dataRegistroNorrovioTexto; }
            set { _dataRegistroNorrovioTexto = value; }
        }

        public String DataInicioNomeEmpresaTexto
        {
            get { return _dataInicioNomeEmpresaTexto; }
            set { _dataInicioNomeEmpresaTexto = value; }
        }

        public String DataInicioSituacaoEmissorTexto
        {
            get { return _dataInicioSituacaoEmissorTexto; }
            set { _dataInicioSituacaoEmissorTexto = value; }
        }

        public String DataUltimaAlteracaoControleAcionarioTexto
        {
            get { return _dataUltimaAlteracaoControleAcionarioTexto; }
            set { _dataUltimaAlteracaoControleAcionarioTexto = value; }
        }

        public String DataUltimaAlteracaoExercicioSocialTexto
        {
            get { return _dataUltimaAlteracaoExercicioSocialTexto; }
            set { _dataUltimaAlteracaoExercicioSocialTexto = value; }
        }

        public String DataInicioSituacaoRegistroNorrovioTexto
        {
            get { return _dataInicioSituacaoRegistroNorrovioTexto; }
            set { _dataInicioSituacaoRegistroNorrovioTexto = value; }
        }

        public String DataRegistroAtuacaoCategoriaEmissorNorrovioTexto
        {
            get { return _dataRegistroAtuacaoCategoriaEmissorNorrovioTexto; }
            set { _dataRegistroAtuacaoCategoriaEmissorNorrovioTexto = value; }
        }

        public String NomeEmpresarial
        {
            get { return _nomeEmpresarial; }
            set { _nomeEmpresarial = value; }
        }

        public String CategoriaEmissor
        {
            get { return _categoriaEmissor; }
            set { _categoriaEmissor = value; }
        }

        public String TipoParticipante
        {
            get { return _tipoParticipante; }
            set { _tipoParticipante = value; }
        }

        /// <summary>
        /// CNPJ is stored as text, so any punctuation or leading zeros the caller includes are kept
        /// unchanged.
        /// </summary>
        public String Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        /// <summary>
        /// Kept as text; no numeric form of the code is held here.
        /// </summary>
        public String CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }

        public String SituacaoRegistroNorrovio
        {
            get { return _situacaoRegistroNorrovio; }
            set { _situacaoRegistroNorrovio = value; }
        }

        public String PaisOrigem
        {
            get { return _paisOrigem; }
            set { _paisOrigem = value; }
        }

        /// <summary>
        /// Separate from PaisOrigem; the two countries are set independently.
        /// </summary>
        public String PaisEmQueValoresMobiliariosEstaoCustodiados
        {
            get { return _paisEmQueValoresMobiliariosEstaoCustodiados; }
            set { _paisEmQueValoresMobiliariosEstaoCustodiados = value; }
        }

        public String SetorAtividade
        {
            get { return _setorAtividade; }
            set { _setorAtividade = value; }
        }

        public String DescricaoAtividade
        {
            get { return _descricaoAtividade; }
            set { _descricaoAtividade = value; }
        }

        /// <summary>
        /// Status text only; its start date is held separately in DataInicioSituacaoEmissorTexto.
        /// </summary>
        public String SituacaoEmissor
        {
            get { return _situacaoEmissor; }
            set { _situacaoEmissor = value; }
        }

        public String EspecieControleAcionario
        {
            get { return _especieControleAcionario; }
            set { _especieControleAcionario = value; }
        }

        /// <summary>
        /// The page address is stored as a plain string; no URI form is built or validated.
        /// </summary>
        public String PaginaEmissorRedeMundialComputadores
        {
            get { return _paginaEmissorRedeMundialComputadores; }
            set { _paginaEmissorRedeMundialComputadores = value; }
        }
    }
}
