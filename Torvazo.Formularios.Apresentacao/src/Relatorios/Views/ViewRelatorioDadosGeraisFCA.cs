/*
 * Flattens the issuer's general data for the FCA variant of the general-data report. It carries
 * the same string properties as ViewRelatorioDadosGerais, also on top of FormularioCadastral, plus
 * newspaper fields, list fields and a document sequence number. As in that class, dates are
 * preformatted strings, nothing is parsed or checked, and unset strings read as null. Captions
 * come from ViewRelatorioDadosGeraisLiteraisFCA, whose TituloLista, Pais and DataAdmissao share
 * names with properties here.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Not derived from ViewRelatorioDadosGerais, so a change to a shared field must be made in
    /// both classes to keep the two reports aligned.
    /// </summary>
    public class ViewRelatorioDadosGeraisFCA : FormularioCadastral
    {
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
        private String _dataConstituicaoEmpresaTexto;
        private String _dataInicioNomeEmpresaTexto;
        private String _dataRegistroNorrovioTexto;
        private String _dataInicioSituacaoEmissorTexto;
        private String _dataUltimaAlteracaoControleAcionarioTexto;
        private String _dataUltimaAlteracaoExercicioSocialTexto;
        private String _dataInicioSituacaoRegistroNorrovioTexto;
        private String _dataRegistroAtuacaoCategoriaEmissorNorrovioTexto;
        private String _diaMesEncerramentoExercicioSocial;
        /// <summary>
        /// The three newspaper values are independent strings; nothing here keeps NomeJornal and
        /// EstadoJornal consistent with the text in JornaisQuaisEmissorDivulgaSuasInformacoes.
        /// </summary>
        private String _jornaisQuaisEmissorDivulgaSuasInformacoes;
        private String _estadoJornal;
        private String _nomeJornal;
        /// <summary>
        /// TituloLista, Pais and DataAdmissao are strings like the rest; DataAdmissao is a date
        /// held as text and is never parsed.
        /// </summary>
        private String _tituloLista;
        private String _pais;
        private String _dataAdmissao;
        /// <summary>
        /// The only non-string field. A long defaults to 0 when never set, while the strings
        /// default to null.
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Returns 0 for an instance whose number was never assigned, so here a real 0 cannot be
        /// told apart from an unset value.
        /// </summary>
        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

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
        /// Stores the text as given; comparing two admission dates here would compare strings, not
        /// dates.
        /// </summary>
        public String DataAdmissao
        {
            get { return _dataAdmissao; }
            set { _dataAdmissao = value; }
        }

        /// <summary>
        /// Reads as null when unset, as every string property in this class does.
        /// </summary>
        public String JornaisQuaisEmissorDivulgaSuasInformacoes
        {
            get { return _jornaisQuaisEmissorDivulgaSuasInformacoes; }
            set { _jornaisQuaisEmissorDivulgaSuasInformacoes = value; }
        }

        public String NomeJornal
        {
            get { return _nomeJornal; }
            set { _nomeJornal = value; }
        }

        public String EstadoJornal
        {
            get { return _estadoJornal; }
            set { _estadoJornal = value; }
        }

        /// <summary>
        /// Kept as a single string, in the same form as in ViewRelatorioDadosGerais.
        /// </summary>
        public String DiaMesEncerramentoExercicioSocial
        {
            get { return _diaMesEncerramentoExercicioSocial; }
            set { _diaMesEncerramentoExercicioSocial = value; }
        }

        /// <summary>
        /// From here on the properties match ViewRelatorioDadosGerais by name and type, so code
        /// that copies between the two classes can map them one to one.
        /// </summary>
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

        /// <summary>
        /// None of the date-as-text properties has a DateTime counterpart in this class, so any
        /// date logic must work on the source data before it is turned into text.
        /// </summary>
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
        /// CNPJ is kept as text, so formatting characters and leading zeros stay exactly as
        /// assigned.
        /// </summary>
        public String Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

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
        /// A plain string; the address is neither built into a URI nor validated.
        /// </summary>
        public String PaginaEmissorRedeMundialComputadores
        {
            get { return _paginaEmissorRedeMundialComputadores; }
            set { _paginaEmissorRedeMundialComputadores = value; }
        }
    }
}
