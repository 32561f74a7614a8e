using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using System;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Protocolo de Implementacao dos negocios do Form_13
    /// </summary>
    public interface IProcessoJudicialParteContrariaAdministradorNegocios:IXml
    {

        /// <summary>
        /// Atribui all NumeroSequencialDocumento
        /// </summary>
        void AtribuirNumeroSequencialDocumento(Int64 numeroSequencialDocumento);

        /// <summary>
        /// Atribui all TipoAcaoRealizada
        /// </summary>
        void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada);

        /// <summary>
        /// Atribui all NumeroIdentificacaoProcessoParteContraria
        /// </summary>
        void AtribuirNumeroIdentificacaoProcessoParteContraria(Int32 numeroIdentificacaoProcessoParteContraria);

        /// <summary>
        /// Atribui all CodigoChancePerda
        /// </summary>
        void AtribuirCodigoChancePerda(Int64 codigoChancePerda);

        /// <summary>
        /// Atribui all ValorProvisionado
        /// </summary>
        void AtribuirValorProvisionado(Decimal valorProvisionado);

        /// <summary>
        /// Atribui all CodigoTipoProcesso
        /// </summary>
        void AtribuirCodigoTipoProcesso(Int64 codigoTipoProcesso);

        /// <summary>
        /// Atribui all CodigoParteContrariaProcessoJudicial
        /// </summary>
        void AtribuirCodigoParteContrariaProcessoJudicial(Int64 codigoParteContrariaProcessoJudicial);
                
        /// <summary>
        /// Atribui all CodigoParteProcessoJudicial
        /// </summary>
        void AtribuirCodigoParteProcessoJudicial(Int64 codigoParteProcessoJudicial);
                
        /// <summary>
        /// Atribui all DescricaoPrincipalFato
        /// </summary>
        void AtribuirDescricaoPrincipalFato(String descricaoPrincipalFato);
                
        /// <summary>
        /// Atribui all ValorBemDireitoEnvolvido
        /// </summary>
        void AtribuirValorBemDireitoEnvolvido(String valorBemDireitoEnvolvido);
                
        /// <summary>
        /// Atribui all CodigoEspecieProcesso
        /// </summary>
        void AtribuirCodigoEspecieProcesso(Int64 codigoEspecieProcesso);

        /// <summary>
        /// Atribui all DataInstauracaoProcessoParteContraria
        /// </summary>
        void AtribuirDataInstauracaoProcessoParteContraria(String dataInstauracaoProcessoParteContraria);
        
        /// <summary>
        /// Atribui all DescricaoAnaliseImpactoPerda
        /// </summary>
        void AtribuirDescricaoAnaliseImpactoPerda(String descricaoAnaliseImpactoPerda);

        /// <summary>
        /// Atribui all TextoIdentificacaoJuizoInstancia
        /// </summary>
        void AtribuirTextoIdentificacaoJuizoInstancia(String textoIdentificacaoJuizoInstancia);
        
        /// <summary>
        /// Atribui all TextoParteProcesso
        /// </summary>
        void AtribuirTextoParteProcesso(String textoParteProcesso);

        /// <summary>
        /// Atribui all EntidadeLista
        /// </summary>
        void AtribuirEntidadeLista();
        
        /// <summary>
        /// Atribui all IndexProcessoJudicial
        /// </summary>
        void AtribuirIndexProcessoJudicial(Int32 indexSelecionado);

        /// <summary>
        /// Atribui all PrimeiroAcesso
        /// </summary>
        void AtribuirPrimeiroAcesso(Boolean primeiroAcesso);

        /// <summary>
        /// Selecionar Processo
        /// </summary>
        /// <param name="indice">Indice da lista</param>
        void SelecionarProcessoJudicial(Int32 indice);

        /// <summary>
        /// Seleciona o Processo Judicial
        /// </summary>
        /// <param name="numeroSequencialDocumento">numero Sequencial Documento</param>
        /// <param name="numeroIdentificacaoProcessoParteContraria">numero Identificacao Processo Parte Contraria</param>
        /// <returns>Processo Judicial selecionado</returns>
        ProcessoJudicialParteContrariaAdministrador Selecionar(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoProcessoParteContraria);

        /// <summary>
        /// Alterar
        /// </summary>
        void AlterarItemProcessoJudicial();
        
        /// <summary>
        /// Atribui all AlterarAntesFechar
        /// </summary>
        Boolean AlterarAntesFechar { set; get; }

        /// <summary>
        /// Controle do carregamento inicial
        /// </summary>
        Boolean CarregamentoInicial { get; set; }

        /// <summary>
        /// Indica se houve alteracao
        /// </summary>
        Boolean HouveAlteracao { get; }

        /// <summary>
        /// Incluir na lista do cadastro
        /// </summary>
        /// <param name="indice">Indice do registro que o item foi selecionado (Atraves do grid mote o cadastro)</param>
        void IncluirItem(Int32 indice);

        /// <summary>
        /// Exluir item da lista do cadastro
        /// </summary>
        void ExcluirItemProcessoJudicial();

        /// <summary>
        /// Atualizar EntityProcessoJudicialParteContrariaAdministrador
        /// </summary>
        void Atualizar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador, ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministradorAnterior);

        /// <summary>
        /// Salva na lista da entidade ProcessoJudicialParteContrariaAdministrador
        /// </summary>
        void Salvar();

        /// <summary>
        /// Salva 
        /// </summary>
        void Salvar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador);

        /// <summary>
        /// Exclui 
        /// </summary>
        void Excluir(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador);

        /// <summary>
        /// Excluir
        /// </summary>
        void Excluir(IList<ProcessoJudicialParteContrariaAdministrador> processosJudiciaisParteContrariaAdministradorExclusao);

        /// <summary>
        /// Retorna EntidadePreenchida
        /// </summary>
        /// <returns></returns>
        ProcessoJudicialParteContrariaAdministrador RetornarEntidadePreenchida();

        /// <summary>
        /// Retorna os Dados Da Lista do cadastro
        /// </summary>
        /// <returns></returns>
        IList<ProcessoJudicialParteContrariaAdministrador> RetornarLista();

        /// <summary>
        /// Lista
        /// </summary>
        /// <returns></returns>
        IList<ProcessoJudicialParteContrariaAdministrador> Listar(Int64 numeroSequencialDocumento);

        /// <summary>
        /// Retorna o codigo de Identificacao do ProcessoParteContraria
        /// </summary>
        /// <returns></returns>
        Int32 RetornarNumeroIdentificacaoProcessoParteContraria();

        /// <summary>
        /// Retorna o codigo do NumeroSequencialDocumento
        /// </summary>
        /// <returns></returns>
        Int64 RetornarNumeroSequencialDocumento();

        /// <summary>
        /// Retorna o codigo do ValorProvisionado
        /// </summary>
        /// <returns></returns>
        Decimal RetornarValorProvisionado();

        /// <summary>
        /// Retorna o codigo do CodigoChancePerda
        /// </summary>
        /// <returns></returns>
        Int64 RetornarCodigoChancePerda();

        /// <summary>
        /// Retorna o codigo do CodigoEspecieProcesso
        /// </summary>
        /// <returns></returns>
        Int64 RetornarCodigoEspecieProcesso();

        /// <summary>
        /// Retorna o codigo do CodigoTipoProcesso 
        /// </summary>
        /// <returns></returns>
        Int64 RetornarCodigoTipoProcesso();

        /// <summary>
        /// Retorna o codigo do CodigoParteContrariaProcessoJudicial
        /// </summary>
        /// <returns></returns>
        Int64 RetornarCodigoParteContrariaProcessoJudicial();

        /// <summary>
        /// Retorna o codigo do CodigoParteProcessoJudicial
        /// </summary>
        /// <returns></returns>
        Int64 RetornarCodigoParteProcessoJudicial();

        /// <summary>
        /// Retorna o codigo do DescricaoPrincipalFato
        /// </summary>
        /// <returns></returns>
        String RetornarDescricaoPrincipalFato();

        /// <summary>
        /// Retorna o codigo do ValorBemDireitoEnvolvido
        /// </summary>
        /// <returns></returns>
        String RetornarValorBemDireitoEnvolvido();

        /// <summary>
        /// Retorna o codigo do DataInstauracaoProcesso
        /// </summary>
        /// <returns></returns>
        DateTime RetornarDataInstauracaoProcesso();

        /// <summary>
        /// Retorna o codigo do DescricaoAnaliseImpactoPerda
        /// </summary>
        /// <returns></returns>
        String RetornarDescricaoAnaliseImpactoPerda();

        /// <summary>
        /// Retorna o codigo do TextoIdentificacaoJuizoInstancia
        /// </summary>
        /// <returns></returns>
        String RetornarTextoIdentificacaoJuizoInstancia();

        /// <summary>
        /// Retorna o codigo do TextoParteProcesso 
        /// </summary>
        /// <returns></returns>
        String RetornarTextoParteProcesso();

        /// <summary>
        /// Seleciona a Moeda
        /// </summary>
        /// <param name="codigoMoeda">codigoMoeda</param>
        /// <returns></returns>
        String SelecionarMoeda(Int32 codigoMoeda);
        
        /// <summary>
        /// Seleciona a Escala da Moeda
        /// </summary>
        /// <param name="codigoEscalaMoeda">codigoEscalaMoeda</param>
        /// <returns></returns>
        String SelecionarEscalaMoeda(Int32 codigoEscalaMoeda);
                        
        /// <summary>
        /// Lista Partes do ProcessoJudicial
        /// </summary>
        /// <returns></returns>
        IList<DetalheDominio> ListarPartesProcessoJudicial();

        /// <summary>
        /// Seleciona Parte ProcessoJudicial
        /// </summary>
        /// <param name="codigoParteProcessoJudicial">codigoParteProcessoJudicial</param>
        /// <returns></returns>
        String SelecionarParteProcessoJudicial(Int32 codigoParteProcessoJudicial);

        /// <summary>
        /// Lista Partes Contraria do ProcessoJudicial
        /// </summary>
        /// <returns></returns>
        IList<DetalheDominio> ListarPartesContrariaProcessoJudicial();

        /// <summary>
        /// Seleciona Parte Contraria ProcessoJudicial
        /// </summary>
        /// <param name="codigoParteContrariaProcessoJudicial">codigoParteContrariaProcessoJudicial</param>
        /// <returns></returns>
        String SelecionarParteContrariaProcessoJudicial(Int32 codigoParteContrariaProcessoJudicial);

        /// <summary>
        /// Lista EspeciesProcesso
        /// </summary>
        /// <returns></returns>
        IList<DetalheDominio> ListarEspeciesProcesso();

        /// <summary>
        /// Seleciona EspecieProcesso
        /// </summary>
        /// <param name="codigoEspecieProcesso">codigoEspecieProcesso</param>
        /// <returns></returns>
        String SelecionarEspecieProcesso(Int32 codigoEspecieProcesso);

        /// <summary>
        /// Lista Chances Perda
        /// </summary>
        /// <returns></returns>
        IList<DetalheDominio> ListarChancesPerda();

        /// <summary>
        /// Seleciona  ChancePerda
        /// </summary>
        /// <param name="codigoChancePerda">codigoChancePerda</param>
        /// <returns></returns>
        String SelecionarChancePerda(Int32 codigoChancePerda);
        
        /// <summary>
        /// Lista Tipos de Processo
        /// </summary>
        /// <returns></returns>
        IList<DetalheDominio> ListarTiposProcesso();

        /// <summary>
        /// Seleciona  TipoProcesso
        /// </summary>
        /// <param name="codigoTipoProcesso">CodigoTipoProcesso</param>
        /// <returns></returns>
        String SelecionarTipoProcesso(Int32 codigoTipoProcesso);
        
        /// <summary>
        /// Valida the Registro
        /// </summary>
        /// <param name="indice">indice</param>
        /// <returns>returno do metodo</returns>
        Boolean ValidaRegistro(Int32 indice);

        #region Validar
        /// <summary>
        /// Método que retorna todos os erros da tela de Validacao do Form_13
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        IList<Validador> VerificarErros();

        #endregion

    }
}
