/*
 * Relays a screen's reads and writes of securitized-operation data to one
 * DadosOperacaoSecuritizadoraNegocios instance, which holds the field state for the life of the
 * manager. Field setters and getters pass straight through with no scope around them. Construction
 * with a document number, XML export and import, error checks, dropdown lists and the
 * filled-entity read each run inside a using block over a new GerenciadorBD. Salvar is the only
 * method that opens GerenciadorBD with true and calls CommitTransaction on it, after the business
 * save. Because the setters only store into the business object, validation, the filled entity and
 * the save see only what was assigned before they were called.
 */
namespace Torvazo.Formularios.Gerenciador {

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Classe de Gerenciamento de Negócios dos Dados da Operação da Securitizadora
    /// </summary>
    public class DadosOperacaoSecuritizadoraGerenciador : GerenciadorBase {
        #region Atributos
        
        /// <summary>
        /// Negócio do Gerenciador
        /// </summary>
        private DadosOperacaoSecuritizadoraNegocios _dadosOperacaoSecuritizadoraNegocios;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor do Gerenciador de Indicação dos Dados da Operação da Securitizadora
        /// </summary>
        public DadosOperacaoSecuritizadoraGerenciador() {
            // The parameterless constructor opens no GerenciadorBD scope, so the business object
            // is built without one; the overloads below wrap construction in a scope.
            _dadosOperacaoSecuritizadoraNegocios = new DadosOperacaoSecuritizadoraNegocios();
        }

        /// <summary>
        /// Sobrecarga do Construtor do Gerenciador de Indicação de Dados da Operação da Securitizadora
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do Documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de Identificação do Valor Mobiliário</param>
        public DadosOperacaoSecuritizadoraGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario) {
            // The scope lives only while the business object is constructed from the document
            // number and security id. It is disposed before the constructor returns, so later
            // calls do not share it.
            using (new GerenciadorBD()) {
                _dadosOperacaoSecuritizadoraNegocios = new DadosOperacaoSecuritizadoraNegocios(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
            }  
        }

        /// <summary>
        /// Sobrecarga do Construtor do Gerenciador de Indicação de Dados da Operação da Securitizadora (Relatório)
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do Documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de Identificação do Valor Mobiliário</param>
        /// <param name="relatorio">Relatorio</param>
        public DadosOperacaoSecuritizadoraGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, bool relatorio) {
            // Same as the two-argument overload, but forwards relatorio to the business object for
            // the report case; the flag is not kept in this class.
            using (new GerenciadorBD()) {
                _dadosOperacaoSecuritizadoraNegocios = new DadosOperacaoSecuritizadoraNegocios(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario, relatorio);
            }
        }
        #endregion

        #region Métodos

        #region Métodos Padrões - ExportarXml / ImportarXml / VerificarErros

        /// <summary>
        /// Método de exportar os dados para um arquivo Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        public override void ExportarXml(string caminhoArquivo) {
            // Every XML and validation entry point opens its own short-lived GerenciadorBD around
            // a single business call, and nothing stays open between calls.
            using (new GerenciadorBD()) {
                _dadosOperacaoSecuritizadoraNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Método de importar os dados de um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        /// <param name="parametros">Parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros) {
            using (new GerenciadorBD()) {
                return _dadosOperacaoSecuritizadoraNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Método de Importar os dados de um arquivo XML quadro
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        /// <param name="numeroSequencialDocto">Número de sequencial do documento</param>
        /// <returns>Retorna se houve ou não importação</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto) {
            // The returned object is passed back unchanged. Its runtime type is decided by the
            // business object, so the caller has to cast it.
            using (new GerenciadorBD()) {
                return _dadosOperacaoSecuritizadoraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto) {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifica os erros que podem ocorrer na tela
        /// </summary>
        /// <returns>Retorna Lista de Erros</returns>
        public override IList<Validador> VerificarErros() {
            // Validation runs against whatever the setters have placed in the business object so
            // far, so the fields should be assigned before this is called.
            using (new GerenciadorBD()) {
                return _dadosOperacaoSecuritizadoraNegocios.VerificarErros();
            }
        }
        #endregion


        public void AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(int valor) {
            _dadosOperacaoSecuritizadoraNegocios.AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(valor);
        }

        /// <summary>
        /// Reads back the value set just above, through the business method named
        /// RetornarNumeroIdentificacaoValorMobiliario.
        /// </summary>
        public int RetornarNumeroIdentificacaoValorMobiliarioSecuritizadora() {
            return _dadosOperacaoSecuritizadoraNegocios.RetornarNumeroIdentificacaoValorMobiliario();
        }

        #region Métodos Atribuir Campos        
            public void AtribuirTextoInstituicaoCustodianteCredito(string textoInstituicaoCustodianteCredito) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirTextoInstituicaoCustodianteCredito(textoInstituicaoCustodianteCredito);
            }

            public void AtribuirCodigoSegmentoCreditoVinculado(int codigoSegmentoCreditoVinculado) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirCodigoSegmentoCreditoVinculado(codigoSegmentoCreditoVinculado);
            }

            public void AtribuirDescricaoOutroSegmentoCreditoVinculado(string descricaoOutroSegmentoCreditoVinculado) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirDescricaoOutroSegmentoCreditoVinculado(descricaoOutroSegmentoCreditoVinculado);
            }

            /// <summary>
            /// Money, dates and index values arrive as text and are passed on unchanged. Any
            /// conversion happens in the business object, whose matching getters return decimal and
            /// DateTime, so changes to accepted formats belong there, not here.
            /// </summary>
            public void AtribuirValorAquisicaoCredito(string valorAquisicaoCredito) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirValorAquisicaoCredito(valorAquisicaoCredito);
            }

            public void AtribuirCodigoDuracaoCarteiraAno(int codigoDuracaoCarteiraAno) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirCodigoDuracaoCarteiraAno(codigoDuracaoCarteiraAno);
            }

            /// <summary>
            /// Portfolio duration is kept as two separate codes, years and months, and each is set
            /// on its own.
            /// </summary>
            public void AtribuirCodigoDuracaoCarteiraMes(int codigoDuracaoCarteiraMes) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirCodigoDuracaoCarteiraMes(codigoDuracaoCarteiraMes);
            }

            public void AtribuirTextoTipoGarantiaCiaSecuritizadora(string textoTipoGarantiaCiaSecuritizadora) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirTextoTipoGarantiaCiaSecuritizadora(textoTipoGarantiaCiaSecuritizadora);
            }

            public void AtribuirTextoTipoGarantiaTerceiro(string textoTipoGarantiaTerceiro) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirTextoTipoGarantiaTerceiro(textoTipoGarantiaTerceiro);
            }

            public void AtribuirDataLoanToValueMedioCarteira(string dataLoanToValueMedioCarteira) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirDataLoanToValueMedioCarteira(dataLoanToValueMedioCarteira);
            }

            public void AtribuirValorIndiceLoanToValueMedioCarteira(string valorIndiceLoanToValueMedioCarteira) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirValorIndiceLoanToValueMedioCarteira(valorIndiceLoanToValueMedioCarteira);
            }

            public void AtribuirDescricaoTaxaMediaIndexadorCreditoVinculado(string descricaoTaxaMediaIndexadorCreditoVinculado) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirDescricaoTaxaMediaIndexadorCreditoVinculado(descricaoTaxaMediaIndexadorCreditoVinculado);
            }

            public void AtribuirTextoAgenteFiduciario(string textoAgenteFiduciario) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirTextoAgenteFiduciario(textoAgenteFiduciario);
            }

            public void AtribuirTextoFormaCalculoDuration(string textoFormaCalculoDuration) {
                _dadosOperacaoSecuritizadoraNegocios.AtribuirTextoFormaCalculoDuration(textoFormaCalculoDuration);
            }
        #endregion

        #region Métodos Retornar Campos
            /// <summary>
            /// Getters open no GerenciadorBD scope and only read the business object's current
            /// state.
            /// </summary>
            public string RetornarTextoInstituicaoCustodianteCredito() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarTextoInstituicaoCustodianteCredito();
            }

            public int RetornarCodigoSegmentoCreditoVinculado() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarCodigoSegmentoCreditoVinculado();
            }

            public string RetornarDescricaoOutroSegmentoCreditoVinculado() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarDescricaoOutroSegmentoCreditoVinculado();
            }

            public decimal RetornarValorAquisicaoCredito() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarValorAquisicaoCredito();
            }

            public int RetornarCodigoDuracaoCarteiraAno() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarCodigoDuracaoCarteiraAno();
            }

            public int RetornarCodigoDuracaoCarteiraMes() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarCodigoDuracaoCarteiraMes();
            }

            public string RetornarTextoTipoGarantiaCiaSecuritizadora() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarTextoTipoGarantiaCiaSecuritizadora();
            }

            public string RetornarTextoTipoGarantiaTerceiro() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarTextoTipoGarantiaTerceiro();
            }

            /// <summary>
            /// Returns a DateTime, although AtribuirDataLoanToValueMedioCarteira accepts a string.
            /// </summary>
            public DateTime RetornarDataLoanToValueMedioCarteira() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarDataLoanToValueMedioCarteira();
            }

            public decimal RetornarValorIndiceLoanToValueMedioCarteira() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarValorIndiceLoanToValueMedioCarteira();
            }

            public string RetornarDescricaoTaxaMediaIndexadorCreditoVinculado() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarDescricaoTaxaMediaIndexadorCreditoVinculado();
            }

            /// <summary>
            /// This class has no setter for this id; it can only be read from the business object.
            /// </summary>
            public int RetornarNumeroIdentificacaoDadosOperacao() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarNumeroIdentificacaoDadosOperacao();
            }

            public string RetornarTextoAgenteFiduciario() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarTextoAgenteFiduciario();
            }

            public string RetornarTextoFormaCalculoDuration() {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarTextoFormaCalculoDuration();
            }
        #endregion

        #region Métodos para DropDownList

        /// <summary>
            /// Método de Busca de Duração da Carteira(ano)
            /// </summary>
            /// <returns>DetalheDominio Especifico de Duração da Carteira Ano</returns>
            public IList<DetalheDominio> ListarDuracaoCarteiraAno() {
                // Each dropdown list is fetched in a fresh scope on every call. Nothing is cached
                // here, so every call goes back to the business object.
                using (new GerenciadorBD()) {
                    return _dadosOperacaoSecuritizadoraNegocios.ListarDuracaoCarteiraAno();
                }
            }

        /// <summary>
        /// Método de Busca de Duração da Carteira(mês)
        /// </summary>
        /// <returns>DetalheDominio Especifico de Duração da Carteira Mês</returns>
        public IList<DetalheDominio> ListarDuracaoCarteiraMes() {
            using (new GerenciadorBD()) {
                return _dadosOperacaoSecuritizadoraNegocios.ListarDuracaoCarteiraMes();
            }
        }

        /// <summary>
        /// Método de Busca de Segmento de Créditos Vinculados
        /// </summary>
        /// <returns>DetalheDominio Especifico de Segmento de Créditos Vinculados</returns>
        public IList<DetalheDominio> ListarSegmentoCreditosVinculados() {
            using (new GerenciadorBD()) {
                return _dadosOperacaoSecuritizadoraNegocios.ListarSegmentoCreditosVinculados();
            }
        }
        #endregion

        /// <summary>
        /// Opens GerenciadorBD with true and commits only after the business save returns. If
        /// Salvar throws, CommitTransaction is skipped and the using block disposes the scope
        /// without it.
        /// </summary>
        public void Salvar() {
            using (GerenciadorBD gerenciadorBDTransacao = new GerenciadorBD(true)) {
                _dadosOperacaoSecuritizadoraNegocios.Salvar();
                gerenciadorBDTransacao.CommitTransaction();
            }
        }

        /// <summary>
        /// Exposes the business object's change flag directly, with no scope.
        /// </summary>
        public bool HouveAlteracao {
            get { return _dadosOperacaoSecuritizadoraNegocios.HouveAlteracao; }
        }


        /// <summary>
        /// Retorna o objeto preenchido após validações de tela
        /// </summary>
        /// <returns>Entidade preenchida a partir da tela</returns>
        public DadosOperacaoSecuritizadora RetornarEntidadePreenchida() {
            // Unlike the plain getters, this runs inside a scope. It returns the entity exactly as
            // the business object builds it from the assigned fields.
            using (new GerenciadorBD()) {
                return _dadosOperacaoSecuritizadoraNegocios.RetornarEntidadePreenchida();
            }
        }

        #region INTERFACE
        #region Métodos de Salvar
        public void ReaproveitarDadosOperacaoSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao) {

        }
        #endregion
        #endregion
        #endregion
    }
}
