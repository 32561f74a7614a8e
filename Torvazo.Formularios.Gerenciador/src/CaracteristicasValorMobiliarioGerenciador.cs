namespace Torvazo.Formularios.Gerenciador {
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Classe de gerenciamento de negócios de Características do Valor Mobiliário.
    /// </summary>
    public class CaracteristicasValorMobiliarioGerenciador : GerenciadorBase {
        #region Atributos
        /// <summary>
        /// Negócio do Gerenciador
        /// </summary>
        private CaracteristicasValorMobiliarioNegocios _caracteristicasValorMobiliarioNegocios;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor do Gerenciador de Características do Valor Mobiliário.
        /// </summary>
        public CaracteristicasValorMobiliarioGerenciador() {
            // This constructor opens no database scope, so this business object starts with no
            // loaded document. Any method below that needs the database opens its own scope.
            _caracteristicasValorMobiliarioNegocios = new CaracteristicasValorMobiliarioNegocios();
        }

        /// <summary>
        /// Sobrecarga do Construtor do Gerenciador de Características do Valor Mobiliário.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do Documento</param>
        /// <param name="numeroIdentificacaoSerie">Número de Identificação da Série</param>
        public CaracteristicasValorMobiliarioGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoSerie) {
            // The business constructor runs inside a database scope because it receives the
            // document and series numbers. The scope is disposed as soon as construction ends, so
            // the scope does not stay open for the life of this manager.
            using (new GerenciadorBD()) {
                _caracteristicasValorMobiliarioNegocios = new CaracteristicasValorMobiliarioNegocios(numeroSequencialDocumento, numeroIdentificacaoSerie);
            }  
        }
        #endregion

        #region Métodos

        #region Atribuir Campos
            /// <summary>
            /// Atribuir Número de Serie de Identificação da Série da Emissão
            /// </summary>
            /// <param name="numeroIdentificacaoSerieEmissao">Número de Série de Identificação da Emissão</param>
        public void AtribuirNumeroIdentificacaoSerieEmissao(int numeroIdentificacaoSerieEmissao) {
            // Setters pass screen values straight to the business object and open no database
            // scope. They only change the state held by that object until Salvar runs.
            _caracteristicasValorMobiliarioNegocios.AtribuirNumeroIdentificacaoSerieEmissao(numeroIdentificacaoSerieEmissao);
        }

        public void AtribuirCodigoTipoClasse(int codigoTipoClasse) {
            _caracteristicasValorMobiliarioNegocios.AtribuirCodigoTipoClasse(codigoTipoClasse);
        }

        /// <summary>
        /// The quantity comes in as screen text, but RetornarQuantidadeCertificadoRecebivel returns
        /// a long. Any conversion of the text therefore happens in the business layer, not here.
        /// </summary>
        public void AtribuirQuantidadeCertificadoRecebivel(string quantidadeValorMobiliario) {
            _caracteristicasValorMobiliarioNegocios.AtribuirQuantidadeCertificadoRecebivel(quantidadeValorMobiliario);
        }

        /// <summary>
        /// The value comes in as text, but RetornarValorCertificadoRecebivel returns a decimal.
        /// Parsing and any rejection of bad input are left to the business layer.
        /// </summary>
        public void AtribuirValorCertificadoRecebivel(string valorValorMobiliario) {
            _caracteristicasValorMobiliarioNegocios.AtribuirValorCertificadoRecebivel(valorValorMobiliario);
        }

        public void AtribuirTextoNivelSubordinacao(string textoNivelSubordinacao) {
            _caracteristicasValorMobiliarioNegocios.AtribuirTextoNivelSubordinacao(textoNivelSubordinacao);
        }

        /// <summary>
        /// The date comes in as text, but RetornarDataVencimento returns a DateTime. An empty or
        /// badly formed string is handled by the business layer.
        /// </summary>
        public void AtribuirDataVencimento(string dataVencimento) {
            _caracteristicasValorMobiliarioNegocios.AtribuirDataVencimento(dataVencimento);
        }

        public void AtribuirTextoTaxasMediasIndexadores(string textoTaxaMediaIndexadora) {
            _caracteristicasValorMobiliarioNegocios.AtribuirTextoTaxasMediasIndexadores(textoTaxaMediaIndexadora);
        }

        public void AtribuirTextoPeriodicidadeAmortizacao(string textoPeriodicidadeAmortizacaoValorMobiliario) {
            _caracteristicasValorMobiliarioNegocios.AtribuirTextoPeriodicidadeAmortizacao(textoPeriodicidadeAmortizacaoValorMobiliario);
        }

        public void AtribuirTextoAgenciaClassificadoraRisco(string textoClassificacaoRisco) {
            _caracteristicasValorMobiliarioNegocios.AtribuirTextoAgenciaClassificadoraRisco(textoClassificacaoRisco);
        }
        #endregion

        #region Retornar Campos
        /// <summary>
        /// Getters open no database scope. They read what the business object already holds.
        /// </summary>
        public int RetornarNumeroIdentificacaoSerieEmissao() {
            return _caracteristicasValorMobiliarioNegocios.RetornarNumeroIdentificacaoSerieEmissao();
        }

        public int RetornarNumeroIdentificacaoCaracteristicaValorMobiliario() {
            return _caracteristicasValorMobiliarioNegocios.RetornarNumeroIdentificacaoCaracteristicaValorMobiliario();
        }

        public int RetornarCodigoTipoClasse() {
            return _caracteristicasValorMobiliarioNegocios.RetornarCodigoTipoClasse();
        }

        /// <summary>
        /// Returns the typed quantity, a long, for the text given to
        /// AtribuirQuantidadeCertificadoRecebivel.
        /// </summary>
        public long RetornarQuantidadeCertificadoRecebivel() {
            return _caracteristicasValorMobiliarioNegocios.RetornarQuantidadeCertificadoRecebivel();
        }

        public decimal RetornarValorCertificadoRecebivel() {
            return _caracteristicasValorMobiliarioNegocios.RetornarValorCertificadoRecebivel();
        }

        public string RetornarTextoNivelSubordinacao() {
            return _caracteristicasValorMobiliarioNegocios.RetornarTextoNivelSubordinacao();
        }

        public DateTime RetornarDataVencimento() {
            return _caracteristicasValorMobiliarioNegocios.RetornarDataVencimento();
        }

        public string RetornarTextoTaxasMediasIndexadores() {
            return _caracteristicasValorMobiliarioNegocios.RetornarTextoTaxasMediasIndexadores();
        }

        public string RetornarTextoPeriodicidadeAmortizacao() {
            return _caracteristicasValorMobiliarioNegocios.RetornarTextoPeriodicidadeAmortizacao();
        }

        public string RetornarTextoAgenciaClassificadoraRisco() {
            return _caracteristicasValorMobiliarioNegocios.RetornarTextoAgenciaClassificadoraRisco();
        }

        #endregion

        #region Métodos Padrões - ExportarXml / ImportarXml / VerificarErros

        /// <summary>
        /// Método de exportar os dados para um arquivo Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        public override void ExportarXml(string caminhoArquivo) {
            // Export runs inside a short database scope. The scope is disposed when the call
            // returns or throws.
            using (new GerenciadorBD()) {
                _caracteristicasValorMobiliarioNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Método de importar os dados de um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        /// <param name="parametros">Parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros) {
            // The return happens inside the using block. The import finishes first, and then the
            // scope is disposed before the caller gets the result.
            using (new GerenciadorBD()) {
                return _caracteristicasValorMobiliarioNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Método de Importar os dados de um arquivo XML quadro
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        /// <param name="numeroSequencialDocto">Número de sequencial do documento</param>
        /// <returns>Retorna se houve ou não importação</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto) {
            using (new GerenciadorBD()) {
                // Imports a single form section for the given document number, inside its own
                // database scope.
                return _caracteristicasValorMobiliarioNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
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
            // Validation runs inside a database scope, so checks made by the business layer can
            // read from the database.
            using (new GerenciadorBD()) {
                return _caracteristicasValorMobiliarioNegocios.VerificarErros();
            }
        }
        #endregion

        #region Métodos para DropDownList

        /// <summary>
        /// Método de Busca de Classe Sênior e Subordinada
        /// </summary>
        /// <returns>DetalheDominio Especifico de Classe Senior Subordinada</returns>
        public IList<DetalheDominio> ListarClasseSeniorSubordinada() {
            // Options for the class dropdown are read inside a fresh scope on each call. Nothing
            // is cached here.
            using (new GerenciadorBD()) {
                return _caracteristicasValorMobiliarioNegocios.ListarClasseSeniorSubordinada();
            }
        }
        #endregion

        public void Salvar() {
            // The true argument opens a scope that holds a transaction. The business layer saves
            // inside it.
            using (GerenciadorBD gerenciadorBDTransacao = new GerenciadorBD(true)) {
                _caracteristicasValorMobiliarioNegocios.Salvar();
                // The commit is reached only when Salvar returns without throwing. An exception
                // skips the commit and goes straight to dispose.
                gerenciadorBDTransacao.CommitTransaction();
            }
        }

        public CaracteristicasValorMobiliario Selecionar(int numeroIdentificacaoSerie) {
            using (new GerenciadorBD()) {
                // Loads the record for the given series inside its own scope. The numbers passed
                // to the constructor do not limit this call.
                return _caracteristicasValorMobiliarioNegocios.Selecionar(numeroIdentificacaoSerie);
            }
        }

        public bool HouveAlteracao {
            // Reads the change flag kept by the business object. No database scope is needed.
            get { return _caracteristicasValorMobiliarioNegocios.HouveAlteracao; }
        }

        /// <summary>
        /// Retorna o objeto preenchido após validações de tela
        /// </summary>
        /// <returns>Entidade preenchida a partir da tela</returns>
        public CaracteristicasValorMobiliario RetornarEntidadePreenchida() {
            using (new GerenciadorBD()) {
                // Builds the entity from the screen values inside a database scope, so the
                // business layer can consult the database while filling it.
                return _caracteristicasValorMobiliarioNegocios.RetornarEntidadePreenchida();
            }
        }


        #region INTERFACE
        #region Métodos de Salvar
        public void ReaproveitarCaracteristicasValorMobiliario(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao) {

        }
        #endregion
        #endregion
        #endregion

    }
}
