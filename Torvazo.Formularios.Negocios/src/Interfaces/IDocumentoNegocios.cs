using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Business contract behind the document screen. It holds one current document: the Atribuir
    /// methods fill it, the Retornar methods read it, and Salvar persists it. Through IXml it also
    /// takes part in XML import and export.
    /// </summary>
    public interface IDocumentoNegocios : IXml
    {
        #region Importar/Exportar - Xml
        /// <summary>
        /// Writes the current document to the given file path as XML. It is the export side of the
        /// IXml import contract.
        /// </summary>
        void ExportarXml(String caminhoArquivo);

        /// <summary>
        /// Change flag for the document screen. It is settable, so callers can set it after a save
        /// or load as well as read it.
        /// </summary>
        bool HouveAlteracao { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Retorna: Tipo Documento
        /// </summary>
        /// <returns>Codigo tipo Documento</returns>
        int RetornarTipoDocumento();

        /// <summary>
        /// Retorna: Moeda
        /// </summary>
        /// <returns>Codigo Moeda</returns>
        int RetornarCodigoMoeda();

        /// <summary>
        /// Retorna: EscalaMoeda
        /// </summary>
        /// <returns>Codigo EscalaMoeda</returns>
        int RetornarEscalaMoeda();

        /// <summary>
        /// Retorna: EscalaQuantidade
        /// </summary>
        /// <returns>Codigo EscalaQuantidade</returns>
        int RetornarEscalaQuantidade();

        /// <summary>
        /// Retorna: DataGeracaoArquivo
        /// </summary>
        /// <returns>Data Geracao Arquivo</returns>
        string RetornarDataGeracaoArquivo();

        /// <summary>
        /// Metodo utilizado para atualizar data da Geracao do Arquivo
        /// caso o documento jah tenha sido salvo
        /// </summary>
        void AtualizarDataGeracaoArquivo();

        /// <summary>
        /// Seleciona a ultima versao do documento do tipo e data de referencia
        /// </summary>
        /// <param name="codigoTipo">Tipo do Documento</param>
        /// <param name="dataReferencia">Data de Referencia</param>
        /// <returns>Numero da Versao</returns>
        int SelecionarVersaoUltimoDocumento(int codigoTipo, DateTime dataReferencia, int numeroSequencialRegistroNorrovio);

        /// <summary>
        /// Retorna: DataReferenciaDocumento
        /// </summary>
        /// <returns>Data Referencia</returns>
        string RetornarDataReferenciaDocumento();

        /// <summary>
        /// Retorna: DataReferencia com DateTime
        /// </summary>
        /// <returns>Data Referencia</returns>
        DateTime RetornarDataReferencia();

        /// <summary>
        /// Retorna: DocumentoRelacionado
        /// </summary>
        /// <returns>Numero Sequencial Documento Referencia</returns>
        long RetornarDocumentoRelacionado();

        /// <summary>
        /// Retorna: NumeroSequencialDocumento
        /// </summary>
        /// <returns>Numero Sequencial Documento</returns>
        long RetornarNumeroSequencialDocumento();

        /// <summary>
        /// Retorna: NumeroSequencialRegistroNorrovio
        /// </summary>
        /// <returns>Numero Sequencial Registro Norrovio</returns>
        int RetornarNumeroSequencialRegistroNorrovio();

        /// <summary>
        /// Retorna: NumeroVersaoGrupoQuadroCampo
        /// </summary>
        /// <returns>Versao Grupo</returns>
        int RetornarNumeroVersaoGrupoQuadroCampo();

        /// <summary>
        /// Retorna: NumeroVersaoLiteral
        /// </summary>
        /// <returns>Versao Literal</returns>
        short RetornarNumeroVersaoLiteral();

        /// <summary>
        /// Retorna: NumeroExigenciaReapresentacaoNorrovio
        /// </summary>
        /// <returns>Numero Exigencia</returns>
        string RetornarNumeroExigenciaReapresentacaoNorrovio();

        /// <summary>
        /// Retorna: PendenciaDocumento
        /// </summary>
        /// <returns>Indicador de pendencia</returns>
        bool RetornarPendenciaDocumento();

        /// <summary>
        /// Retorna: TipoApresentacaoFormulario
        /// </summary>
        /// <returns>Tipo Apresentacao</returns>
        int RetornarTipoApresentacao();

        /// <summary>
        /// Retorna: VersaoDocumento
        /// </summary>
        /// <returns>Versao Documento</returns>
        int RetornarVersaoDocumento();

        /// <summary>
        /// Atribui: Tipo Documento
        /// </summary>
        /// <param name="codigoTipoDocumento">Tipo Documento</param>
        void AtribuirTipoDocumento(int codigoTipoDocumento);

        /// <summary>
        /// Atribui: Moeda
        /// </summary>
        /// <param name="codigoMoeda">Tipo Moeda</param>
        void AtribuirMoeda(int codigoMoeda);

        /// <summary>
        /// Atribui: EscalaMoeda
        /// </summary>
        /// <param name="codigoEscalaMoeda">Escala Moeda</param>
        void AtribuirEscalaMoeda(int codigoEscalaMoeda);

        /// <summary>
        /// Atribui: EscalaQuantidade
        /// </summary>
        /// <param name="codigoEscalaQuantidade">Escala Quantidade</param>
        void AtribuirEscalaQuantidade(int codigoEscalaQuantidade);

        /// <summary>
        /// Atribui: DataGeracaoArquivo
        /// </summary>
        /// <param name="dataGeracaoArquivo">Data Geracao Arquivo</param>
        void AtribuirDataGeracaoArquivo(String dataGeracaoArquivo);

        /// <summary>
        /// Atribui: DataReferencia
        /// </summary>
        /// <param name="dataReferenciaDocumento">Data Referencia Documento</param>
        void AtribuirDataReferenciaDocumento(String dataReferenciaDocumento, Boolean anoReferencia);

        /// <summary>
        /// Atribui: RegistroNorrovio
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Numero Sequencial Registro Norrovio</param>
        void AtribuirRegistroNorrovio(int numeroSequencialRegistroNorrovio);

        /// <summary>
        /// Atribui: VersaoAnteriorDocumento
        /// </summary>
        /// <param name="versaoAnteriorDocumento">Versao Anterior Documento</param>
        void AtribuirVersaoAnteriorDocumento(int versaoAnteriorDocumento);

        /// <summary>
        /// Atribui: DocumentoRelacionado
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial Documento Referencia</param>
        void AtribuirDocumentoRelacionado(long numeroSequencialDocumento);
        
        /// <summary>
        /// Atribui: NumeroExigenciaReapresentacaoNorrovio
        /// </summary>
        /// <param name="numeroExigenciaReapresentacaoNorrovio">Numero Exigencia Reapresentacao Norrovio</param>
        void AtribuirNumeroExigenciaReapresentacaoNorrovio(String numeroExigenciaReapresentacaoNorrovio);

        /// <summary>
        /// Atribui: TipoApresentacaoFormulario
        /// </summary>
        /// <param name="codigoTipoApresentacao">Tipo Apresentacao</param>
        void AtribuirTipoApresentacao(int codigoTipoApresentacao);

        // Data Entrega

        /// <summary>
        /// Retorna a Data de Entrega do Documento entregue
        /// </summary>
        /// <returns>Data Entrega</returns>
        String RetornarDataEntrega();

        /// <summary>
        /// Retorna o Protocolo de Entrega do Documento entregue
        /// </summary>
        /// <returns>Protocolo Entrega</returns>
        String RetornarNumeroProtocoloEntrega();

        /// <summary>
        /// Retorna o NomeLogin do Responsavel pela Entrega do Documento
        /// </summary>
        /// <returns>NomeLogin Responsavel</returns>
        String RetornarNomeLoginResponsavelEntrega();

        /// <summary>
        /// Atualiza o Protocolo de Entrega do Documento entregue
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial Documento</param>
        /// <param name="protocoloEntrega">Protocolo Entrega</param>
        /// <param name="dataEntrega">Data Entrega</param>
        /// <param name="nomeResponsavelEntrega">Nome Responsavel Entrega</param>
        void AtualizarProtocoloEntrega(long numeroSequencialDocumento, String protocoloEntrega, DateTime dataEntrega, String nomeResponsavelEntrega);

        /// <summary>
        /// Atribui: NomeResponsavelEntrega
        /// </summary>
        /// <param name="nome">Nome Responsavel Entrega</param>
        void AtribuirNomeResponsavelEntrega(String nome);

        /// <summary>
        /// Atribui: DataEntregaDocumento
        /// </summary>
        /// <param name="data">Data Entrega Documento</param>
        void AtribuirDataEntregaDocumento(String data);

        //Motivo Reapresentação

        /// <summary>
        /// Atribui um Motivo de Reapresentacao a lista de motivos de Reapresentacao do objeto documento
        /// </summary>
        /// <param name="numeroSequencialMotivoRepresentacao">Numero Sequencial Motivo Representacao</param>
        /// <param name="protocoloIpe">Numero Protocolo IPE</param>
        /// <param name="motivoReapresentacao">Descricao Motivo</param>
        /// <param name="codigoIdioma">Idioma do motivo de reapresentacao</param>
        void AtribuirMotivoReapresentacao(Int32 numeroSequencialMotivoRepresentacao, Int32 protocoloIpe, String motivoReapresentacao, Int32 codigoIdioma);

        /// <summary>
        /// Retorna a lista de Motivos de Reapresentacao do objeto documento
        /// </summary>
        /// <returns>Lista de Motivos de Reapresentacao</returns>
        IList<MotivoReapresentacaoDocumento> RetornarMotivosReapresentacaoDocumento();

        /// <summary>
        /// Remove um motivo de Reapresentacao da lista de motivos de Reapresentacao do objeto documento
        /// </summary>
        /// <param name="numeroSequencialMotivoReapresentacao">Numero Sequencial Motivo Reapresentacao a ser removido</param>
        void RemoverMotivoReapresentacao(int numeroSequencialMotivoReapresentacao);

        /// <summary>
        /// Retorna o objeto Documento preenchido
        /// </summary>
        /// <returns>Objeto Documento</returns>
        Documento RetornarDocumento();

        /// <summary>
        /// Persists the current document. The result is typed as object, so callers must know the
        /// concrete type that the implementation returns.
        /// </summary>
        object Salvar();

        /// <summary>
        /// Seleciona um documento atraves do tipo do documento e da data de referencia
        /// </summary>
        /// <param name="codigoTipo">Codigo do tipo do documento</param>
        /// <param name="numeroSequencialRegistroNorrovio">Numero Sequencial do Registro NORROVIO</param>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento</param>
        /// Retorna o documento selecionado
        Documento SelecionarDocumento(int codigoTipo, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento);

        /// <summary>
        /// Seleciona o documento corrente
        /// </summary>
        /// <returns>Documento selecionado</returns>
        Documento SelecionarDocumento();

        /// <summary>
        /// Retorna a lista de Motivos de Reapresentacao do objeto documento anterior
        /// </summary>
        /// <returns>Lista de Motivos de Reapresentacao anterior</returns>
        List<MotivoReapresentacaoDocumento> RetornarMotivosReapresentacaoDocumentoAnterior();

        /// <summary>
        /// Retorna e atribui ao objeto documento do Hot a instancia do objeto documento do hot anterior
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"> numero sequencial do documento novo </param>
        /// <param name="numeroSequencialDocumentoAntigo"> numero sequencial do documento antigo </param>
        void ReaproveitarFormularioCadastral(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo);

        /// <summary>
        /// Retorna a e a atribui os campos de Referencia do objeto documento do Hot antigo ao objeto documento do hot novo 
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"> numero sequencial do documento novo </param>
        /// <param name="numeroSequencialDocumentoAntigo"> numero sequencial do documento antigo </param>
        void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo);

        /// <summary>
        /// Recupera protocolo de entrega de documento já entregue 
        /// </summary>
        /// <param name="codigoTipo"> Codigo do Tipo do Documento </param>
        /// <param name="dataReferencia"> Data de Referencia do Documento </param>
        /// <param name="numeroVersao"> Numero da Versao do Documento </param>
        /// <param name="numeroSequencialRegistroNorrovio"> Numero Sequencial do Registro Norrovio do Documento </param>
        /// <returns></returns>
        bool RecuperarProtocoloEntrega(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio);

        /// <summary>
        /// Verifica a existencia do documento contido no arquivo
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo</param>
        /// <param name="parametros">parametros</param>
        /// <returns> Numero sequencial do documento </returns>
        long VerificarExistenciaDocumento(String caminhoArquivo, params object[] parametros);

        /// <summary>
        /// Seleciona documento anterior de mesmo tipo e data do documento que esta sendo retificado
        /// </summary>
        /// <param name="codigoTipo"> Tipo do documento </param>
        /// <param name="dataReferencia"> Data de referencia do documento </param>
        /// <param name="numeroVersao"> Versao do documento selecionado </param>
        /// <param name="numeroSequencialRegistroNorrovio"></param>
        /// <returns></returns>
        Documento SelecionarDocumento(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio);

        /// <summary>
        /// Seleciona o documento pelo numero sequencial
        /// </summary>
        /// <param name="numeroSequencialDocumento"> numero sequencial do documento </param>
        /// <returns> Documento</returns>
        Documento Selecionar(Int64 numeroSequencialDocumento);

        /// <summary>
        /// Retorna a lista de tipo de documentos 
        /// </summary>
        /// <returns> Lista de tipo de documentos</returns>
        IList<DetalheDominio> ListarTiposDocumento();

        /// <summary>
        /// Retorna a lista de Tipos de apresentacao
        /// </summary>
        /// <returns> Lista de tipo de apresentacao</returns>
        IList<DetalheDominio> ListarTiposApresentacao();

        /// <summary>
        /// Retorna a lista de Escalas da Moeda
        /// </summary>
        /// <returns> Lista de Escalas da Moeda</returns>
        IList<DetalheDominio> ListarEscalasMoeda();

        /// <summary>
        /// Retorna a lista de Escalas da Quantidades
        /// </summary>
        /// <returns> Lista de Escalas da Quantidades</returns>
        IList<DetalheDominio> ListarEscalasQuantidade();

        /// <summary>
        /// Retorna a lista dos dominios de Moedas
        /// </summary>
        /// <returns> Lista de Moedas</returns>
        IList<DetalheDominio> ListarMoedas();

        /// <summary>
        /// Retorna a lista de Motivos de Reapresentacao ordenadas pela descricao do objeto dominio
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento</param>
        /// <param name="tipoDocumento">Tipo de Documento</param>
        /// <param name="dataReferencia">Data Referencia</param>
        /// <param name="versaoDocumento">Versao do Documento</param>
        /// <param name="numeroSequencialRegistroNORROVIO">Numero Sequencial Registro NORROVIO</param>
        /// <returns>Lista de Motivos de Reapresentacao</returns>
        IList<MotivoReapresentacaoDocumento> ListarMotivosReapresentacaoDocumentoAnteriores
            (Int64 numeroSequencialDocumento, Int32 tipoDocumento, DateTime dataReferencia, Int32 versaoDocumento, 
        Int64 numeroSequencialRegistroNORROVIO);

        /// <summary>
        /// Lista todas as versoes dos documentos selecionados
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Numero Sequencial do Registro Norrovio</param>
        /// <returns>Lista de documentos</returns>
        List<Documento> ListarPorRegistroNorrovio(int numeroSequencialRegistroNorrovio);

        /// <summary>
        /// Retorna a lista de Companhias
        /// </summary>
        /// <returns>Lista de Companhias</returns>
        IList<CompanhiaAberta> ListarCompanhias();

        /// <summary>
        /// Limpa a data de refrencia do documento.
        /// </summary>
        void LimparDataReferenciaDocumento();

        /// <summary>
        /// Limpa o numero sequencial registro norrovio do documento.
        /// </summary>
        void LimparRegistroNorrovio();

        /// <summary>
        /// Retorna se documento possui arquivo de backup para restauração
        /// </summary>
        /// <returns>booleano (true: caso exista o arquivo xml de backup</returns>
        Boolean ExisteArquivoBackup();

        /// <summary>
        /// controle para garantir que a importação aconteça em tempo de execução do método properties do presenter doc - para 
        /// solução de bug em negocios.
        /// </summary>
        Boolean CarregamentoInicial { get; set; }

        /// <summary>
        /// Excluir documento da base e do sistema de arquivos
        /// </summary>
        void Excluir();

        /// <summary>
        /// Importa o documento a partir do arquivo de backup
        /// </summary>
        /// <param name="arquivoBackup">caminho do arquivo de backup</param> 
        /// <returns>Booleano (true: caso o documento seja importado)</returns>
        bool ImportarDocumento(string arquivoBackup);

        /// <summary>
        /// Implementa recuperação de arquivo xml.
        /// </summary>
        /// <returns>Booleano (true: caso o arquivo seja recuperado com sucesso)</returns>
        bool RetornarArquivoValido();

        /// <summary>
        /// Implementa importação de Documento completo a partir do xml e verificação de pendencias para evitar duplicação.
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo</param>
        /// <returns>Booleano (true: caso o documento já exista (haja pendencia)</returns>
        bool ImportarDocumentoEntregue(string caminhoArquivo);

        #endregion


        #region Validar
        /// <summary>
        /// Método que retorna todos os erros da tela de Documento
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        IList<Validador> VerificarErros();

        #endregion
    }
}
