namespace Torvazo.Formularios.Gerenciador {
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Classe de Gerenciamento de Negócios de Modificação da Carteira do Crédito Vinculado
    /// </summary>
    public class ModificacaoCarteiraCreditoVinculadoGerenciador : GerenciadorBase {
        #region Atributos
        /// <summary>
        /// Negócio do Gerenciador
        /// </summary>
        private ModificacaoCarteiraCreditoVinculadoNegocios _modificacaoCarteiraCreditoVinculadoNegocios;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor do Gerenciador de Modificação da Carteira do Crédito Vinculado
        /// </summary>
        public ModificacaoCarteiraCreditoVinculadoGerenciador() {
            // This constructor opens no database scope, so no existing portfolio changes are
            // loaded.
            _modificacaoCarteiraCreditoVinculadoNegocios = new ModificacaoCarteiraCreditoVinculadoNegocios();
        }

        /// <summary>
        /// Sobrecarga do Construtor do Gerenciador de Modificação da Carteira do Crédito vinculado
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do Documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de Identificação do Valor Mobiliário</param>
        public ModificacaoCarteiraCreditoVinculadoGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario) {
            // The business constructor gets the document and security numbers inside a scope. The
            // scope closes when construction ends.
            using (new GerenciadorBD()) {
                _modificacaoCarteiraCreditoVinculadoNegocios = new ModificacaoCarteiraCreditoVinculadoNegocios(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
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
            // Export runs inside a short database scope. The scope is disposed after the call,
            // even if it throws.
            using (new GerenciadorBD()) {
                _modificacaoCarteiraCreditoVinculadoNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Método de importar os dados de um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML</param>
        /// <param name="parametros">Parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros) {
            using (new GerenciadorBD()) {
                // The import result is returned from inside the using block, so the scope is
                // disposed only after the import finishes.
                return _modificacaoCarteiraCreditoVinculadoNegocios.ImportarXml(caminhoArquivo, parametros);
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
                // Imports this section for the given document number inside its own scope.
                return _modificacaoCarteiraCreditoVinculadoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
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
            using (new GerenciadorBD()) {
                // Validation runs inside a database scope so the business rules can read from the
                // database.
                return _modificacaoCarteiraCreditoVinculadoNegocios.VerificarErros();
            }
        }
        #endregion

        #region Métodos para DropDownList

        /// <summary>
        /// Método de Busca de Evento
        /// </summary>
        /// <returns>DetalheDominio Especifico de Evento</returns>
        public IList<DetalheDominio> ListarEvento() {
            using (new GerenciadorBD()) {
                // Options for the event dropdown are read again on each call, inside a fresh
                // scope.
                return _modificacaoCarteiraCreditoVinculadoNegocios.ListarEvento();
            }
        }
        #endregion

        public void Salvar() {
            // The scope opened with true holds a transaction. Every pending item of the grid is
            // saved by the business layer within it.
            using (GerenciadorBD gerenciadorBDTransacao = new GerenciadorBD(true)) {
                _modificacaoCarteiraCreditoVinculadoNegocios.Salvar();
                // The commit happens only after Salvar returns normally. An exception leaves the
                // transaction uncommitted when the scope is disposed.
                gerenciadorBDTransacao.CommitTransaction();
            }
        }

        #region "Atribuir Campos"
        public void AtribuirLinhaSelecionada(int linhaSelecionada) {
            // Sets which grid row the later item operations, SalvarItem and ExcluirItem, apply to.
            // Set it before calling them.
            _modificacaoCarteiraCreditoVinculadoNegocios.AtribuirLinhaSelecionada(linhaSelecionada);
        }

        public void AtribuirCodigoEventoModificacaoCarteira(int codigoEventoModificacaoCarteira) {
            _modificacaoCarteiraCreditoVinculadoNegocios.AtribuirCodigoEventoModificacaoCarteira(codigoEventoModificacaoCarteira);
        }

        public void AtribuirDescricaoOutroEvento(string descricaoOutroEvento) {
            _modificacaoCarteiraCreditoVinculadoNegocios.AtribuirDescricaoOutroEvento(descricaoOutroEvento);
        }

        /// <summary>
        /// The value comes in as text, but RetornarValorModificacaoCarteira returns a decimal.
        /// Parsing is done in the business layer.
        /// </summary>
        public void AtribuirValorModificacaoCarteira(string valorModificacaoCarteira) {
            _modificacaoCarteiraCreditoVinculadoNegocios.AtribuirValorModificacaoCarteira(valorModificacaoCarteira);
        }

        public void AtribuirTextoJustificativaModificacaoCarteira(string textoJustificativaModificacaoCarteira) {
            _modificacaoCarteiraCreditoVinculadoNegocios.AtribuirTextoJustificativaModificacaoCarteira(textoJustificativaModificacaoCarteira);
        }
        #endregion        


        #region "Retornar Campos"
        /// <summary>
        /// The getters read the state of the business object without opening a database scope.
        /// </summary>
        public int RetornarNumeroIdentificacaoModificacaoCarteira() {
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarNumeroIdentificacaoModificacaoCarteira();
        }

        public int RetornarNumeroIdentificacaoValorMobiliario() {
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarNumeroIdentificacaoValorMobiliario();
        }

        public int RetornarCodigoEventoModificacaoCarteira() {
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarCodigoEventoModificacaoCarteira();
        }

        public string RetornarDescricaoOutroEvento() {
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarDescricaoOutroEvento();
        }

        public decimal RetornarValorModificacaoCarteira() {
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarValorModificacaoCarteira();
        }

        public string RetornarTextoJustificativaModificacaoCarteira() {
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarTextoJustificativaModificacaoCarteira();
        }
        #endregion

        #region Métodos ItemGrid

        /// <summary>
        /// Método que salvar a entidade
        /// </summary>
        public void SalvarItem() {
            // Grid item operations open no database scope. They act on the list held in memory by
            // the business object, and only Salvar writes inside a transaction.
            _modificacaoCarteiraCreditoVinculadoNegocios.SalvarItem();
        }

        /// <summary>
        /// Método que retorna a linha selecionada
        /// </summary>
        public int RetornarLinhaSelecionada() {
            // Returns the row last set with AtribuirLinhaSelecionada, as held by the business
            // object.
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarLinhaSelecionada();
        }

        /// <summary>
        /// Método que Exclui um Item (Linha) do Grid
        /// </summary>
        public void ExcluirItem() {
            // Removes the selected row, set earlier with AtribuirLinhaSelecionada, from the list
            // in the business object.
            _modificacaoCarteiraCreditoVinculadoNegocios.ExcluirItem();
        }

        /// <summary>
        /// Método que retorna entidade espelho para preencher no grid
        /// </summary>
        /// <param name="lista">Recebe a Lista de Modificação da Carteira do Crédito Vinculado</param>
        /// <returns>Lista de Entidade Espelho</returns>
        public List<EntidadeEspelhoModificacaoCarteira> RetornarListaEntidadeEspelho(List<ModificacaoCarteiraCreditoVinculado> lista) {
            // Builds grid rows from the list passed in, not from the list held by the business
            // object.
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarListaEntidadeEspelho(lista);
        }

        /// <summary>
        /// Sobrecarga do Método que retorna lista de entidade espelho - pegando a lista da variavel do bussines
        /// </summary>
        /// <returns>Lista de Entidade Espelho</returns>
        public List<EntidadeEspelhoModificacaoCarteira> RetornarListaEntidadeEspelho() {
            // Builds grid rows from the list held by the business object itself.
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarListaEntidadeEspelho();
        }

        /// <summary>
        /// Método de Retornar Entidade Espelho
        /// </summary>
        /// <param name="valor">Classe Modificação da Carteira Credito Vinculado</param>
        /// <returns>Entidade Espelho</returns>
        public EntidadeEspelhoModificacaoCarteira RetornarEntidadeEspelho(ModificacaoCarteiraCreditoVinculado valor) {
            // Builds a single grid row from the entity passed in.
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarEntidadeEspelho(valor);
        }

        /// <summary>
        /// Sobrecarga do Método de Retornar Entidade Espelho - pegando da variavel do bussines
        /// </summary>
        /// <returns>Entidade Espelho</returns>
        public EntidadeEspelhoModificacaoCarteira RetornarEntidadeEspelho() {
            // Builds a single grid row from the current entity of the business object.
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarEntidadeEspelho();
        }

        /// <summary>
        /// Método que retorna a descricao de evento
        /// </summary>
        /// <param name="codigoOpcao">Código da Opção</param>
        public string RetornarDescricaoEvento(int codigoOpcao) {
            // Looks up the event description for an option code. No database scope is opened here.
            return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarDescricaoEvento(codigoOpcao);
        }
        #endregion

        public bool HouveAlteracao {
            // Reads the change flag kept by the business object. No database scope is needed.
            get { return _modificacaoCarteiraCreditoVinculadoNegocios.HouveAlteracao; }
        }


        /// <summary>
        /// Retorna o objeto preenchido após validações de tela
        /// </summary>
        /// <returns>Entidade preenchida a partir da tela</returns>
        public ModificacaoCarteiraCreditoVinculado RetornarEntidadePreenchida() {
            using (new GerenciadorBD()) {
                // Builds the entity from the screen values inside a database scope.
                return _modificacaoCarteiraCreditoVinculadoNegocios.RetornarEntidadePreenchida();
            }
        }


        #region INTERFACE
        #region Métodos de Salvar
        public void ReaproveitarModificacaoCarteiraCreditoVinculado(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao) {

        }
        #endregion
        #endregion
        #endregion
    }
}
