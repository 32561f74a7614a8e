using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using System;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Procotolo IHistoricoRelacaoSubordinacaoAdministradorEmissorNegocios
    /// </summary>
    public interface IHistoricoRelacaoSubordinacaoAdministradorEmissorNegocios : IXml
    {
        /// <summary>
        /// Atribui numero sequencial exercicio social
        /// </summary>
        /// <param name="numeroExercicioSocial">numeroExercicioSocial</param>
        void AtribuirNumeroExercicioSocial(Int32 numeroExercicioSocial);

        /// <summary>
        /// Atribui numero identificacao da relacao de subordinacao
        /// </summary>
        /// <param name="numeroIdentificacaoRelacaoSubordinacao">numeroIdentificacaoRelacaoSubordinacao</param>
        void AtribuirNumeroIdentificacaoRelacaoSubordinacao(Int32 numeroIdentificacaoRelacaoSubordinacao);

        /// <summary>
        /// Atribui codigo subordinacao
        /// </summary>
        /// <param name="codigoSubordinacao">codigoSubordinacao</param>
        void AtribuirCodigoSubordinacao(Int64 codigoSubordinacao);

        /// <summary>
        /// Atribui tipo pessoa do membro administrador
        /// </summary>
        /// <param name="administradorTipoPessoa">administradorTipoPessoa</param>
        void AtribuirAdministradorTipoPessoa(TipoPessoa administradorTipoPessoa);

        /// <summary>
        /// Atribui numero da pessoa jurica ou fisica do membro administrador 
        /// </summary>
        /// <param name="administradorNumeroPessoa">administradorNumeroPessoa</param>
        void AtribuirAdministradorNumeroPessoa(Int32 administradorNumeroPessoa);

        /// <summary>
        /// Atribui a identificacao da pessoa fisica ou jurica do membro administrador
        /// </summary>
        /// <param name="administradorNumeroIdentificacaoPessoa">administradorNumeroIdentificacaoPessoa</param>
        void AtribuirAdministradorIdentificacaoPessoa(String administradorNumeroIdentificacaoPessoa);

        /// <summary>
        /// Atribui o nome da pessoa do membro administrador
        /// </summary>
        /// <param name="administradorNomePessoa">administradorNomePessoa</param>
        void AtribuirAdminstradorNomePessoa(String administradorNomePessoa);

        /// <summary>
        /// Atribui tipo da pessoa subordinada
        /// </summary>
        /// <param name="pessoaSubordinadaTipoPessoa">pessoaSubordinadaTipoPessoa</param>
        void AtribuirPessoaSubordinadaTipoPessoa(TipoPessoa pessoaSubordinadaTipoPessoa);

        /// <summary>
        /// Atribui numero pessoa da pessoa subordinada
        /// </summary>
        /// <param name="pessoaSubordinadaNumeroPessoa">pessoaSubordinadaNumeroPessoa</param>
        void AtribuirPessoaSubordinadaNumeroPessoa(Int32 pessoaSubordinadaNumeroPessoa);

        /// <summary>
        /// Atribui o numero da identificacao da pessoa fisica ou juridica da pessoa subordinada
        /// </summary>
        /// <param name="pessoaSubordinadaNumeroIdentificacaoPessoa">pessoaSubordinadaNumeroIdentificacaoPessoa</param>
        void AtribuirPessoaSubordinadaIdentificacaoPessoa(String pessoaSubordinadaNumeroIdentificacaoPessoa);

        /// <summary>
        /// Atribui o nome da pessoa da pessoa subordinada 
        /// </summary>
        /// <param name="pessoaSubordinadaNomePessoa">pessoaSubordinadaNomePessoa</param>
        void AtribuirPessoaSubordinadaNomePessoa(String pessoaSubordinadaNomePessoa);

        /// <summary>
        /// Atribui a descrição do cargo ou da funcao do membro comite caso especificado outro
        /// </summary>
        /// <param name="descricaoCargoFuncao">descricaoCargoFuncao</param>
        void AtribuirDescricaoCargoFuncao(String descricaoCargoFuncao);

        /// <summary>
        /// Atribui a descrição do cargo ou da funcao do administrador caso especificado outro
        /// </summary>
        /// <param name="descricaoCargoFuncaoAdministrador">descricaoCargoFuncaoAdministrador</param>
        void AtribuirDescricaoCargoFuncaoAdministrador(String descricaoCargoFuncaoAdministrador);

        /// <summary>
        /// Atribui numero sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        void AtribuirNumeroSequencialDocumento(Int64 numeroSequencialDocumento);

        /// <summary>
        /// Atribui a descrição da subordinacao caso seja outro
        /// </summary>
        /// <param name="descricaoObservacao">descricaoObservacao</param>
        void AtribuirDescricaoObservacao(String descricaoObservacao);

        /// <summary>
        /// Atribui tipo acao que esta sendo realizada (Inclusao, Exclucao, Alteracao)
        /// </summary>
        /// <param name="tipoAcaoRealizada">tipoAcaoRealizada</param>
        void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada);

        /// <summary>
        /// Atribui indicador de primeiro acesso
        /// </summary>
        /// <param name="primeiroAcesso">primeiroAcesso</param>
        void AtribuirPrimeiroAcesso(Boolean primeiroAcesso);

        /// <summary>
        /// Seleciona os dados do historico da relação subordinação de um administrador ou emissor
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="numeroIdentificacaoRelacaoSubordinacaoAnterior">numeroIdentificacaoRelacaoSubordinacaoAnterior</param>
        /// <returns>HistoricoRelacaoSubordinacaoAdministradorEmissor</returns>
        HistoricoRelacaoSubordinacaoAdministradorEmissor Selecionar(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoRelacaoSubordinacaoAnterior);

        /// <summary>
        /// Atribui propriedade indice do item selecionado
        /// </summary>
        /// <param name="indexSelecionado">IndexSelecionado</param>
        void AtribuirIndex(Int32 indexSelecionado);

        /// <summary>
        /// Indica se houve alteracao antes de fechar
        /// </summary>
        bool AlterarAntesFechar { get;  set; }

        /// <summary>
        /// Indica se houve alteracao
        /// </summary>
        Boolean HouveAlteracao { get; }

        /// <summary>
        /// Salva o histórico na lista
        /// </summary>
        void Salvar();

        /// <summary>
        /// Atualizar
        /// </summary>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissor"></param>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissorAnterior"></param>
        void Atualizar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor, HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissorAnterior);

        /// <summary>
        /// Overload that persists one given history entry and returns an int. The parameterless
        /// Salvar instead stores the entry being edited into the list. The meaning of the returned
        /// number comes from the implementation.
        /// </summary>
        int Salvar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor);

        /// <summary>
        /// Retorna a entidade historico preenchida
        /// </summary>
        /// <returns>HistoricoRelacaoSubordinacaoAdministradorEmissor</returns>
        HistoricoRelacaoSubordinacaoAdministradorEmissor RetornarEntidadePreenchida();

        /// <summary>
        /// Prepara a entidade que esta em tela para realizar inclusao do item na lista de itens do cadastro
        /// </summary>
        void AtribuirEntidadeLista();

        /// <summary>
        /// Seleciona o historico na lista de itens do cadastro
        /// </summary>
        /// <param name="indice">Indice da Lista</param>
        void SelecionarHistoricoLista(Int32 indice);

        /// <summary>
        /// Ecluir itens da lista de itens do cadastro
        /// </summary>
        void ExcluirItem();

        /// <summary>
        /// Alterar item da lista de itens do cadastro
        /// </summary>
        void AlterarItem();

        /// <summary>
        /// Adiciona item na lista de itens do cadastro
        /// </summary>
        /// <param name="indice">Indice do registro que o item foi selecionado (Atraves do grid mote o cadastro)</param>
        void IncluirItem(Int32 indice);

        /// <summary>
        /// Lista de Cadastros independente das versoes
        /// </summary>
        /// <returns>IList<HistoricoRelacaoSubordinacaoAdministradorEmissor></returns>
        IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> Listar(Int64 numeroSequencialDocumento);

        /// <summary>
        ///  Lista as Exercícios Sociais preenchidos no cadastro de detalhes dos exercícios sociais do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento</param>
        /// <returns>IList<DatasExerciciosSociais></returns>
        List<DatasExerciciosSociais> ListarExerciciosSociais(Int64 numeroSequencialDocumento);

        /// <summary>
        /// Lista os dominios de subordinacao
        /// </summary>
        /// <returns></returns>
        IList<DetalheDominio> ListarSubordinacao();

        /// <summary>
        /// Seleciona a descricao do exercicio social pelo codigo
        /// </summary>
        /// <param name="codigo">codigo</param>
        /// <returns></returns>
        String SelecionarDescricaoExercicioSocial(Int32 codigo);

        /// <summary>
        /// Retorna a descricao da Subordinacao
        /// </summary>
        /// <param name="codigo">codigoSubordinacao</param>
        /// <returns>descricao da Subordinacao</returns>
        String SelecionarSubordinacao(Int32 codigo);

        /// <summary>
        /// Retorna o atributo numeroSequencialDocumento
        /// </summary>
        /// <returns></returns>
        Int64 RetornarNumeroSequencialDocumento();

        /// <summary>
        /// Retorna o atributo numeroIdentificacaoRelacaoSubordinacao
        /// </summary>
        /// <returns></returns>
        Int32 RetornarNumeroIdentificacaoRelacaoSubordinacao();

        /// <summary>
        /// Retorna o atributo numeroExercicioSocial
        /// </summary>
        /// <returns></returns>
        Int32 RetornarNumeroExercicioSocial();

        /// <summary>
        /// Retorna o atributo codigoSubordinacao
        /// </summary>
        /// <returns></returns>
        Int64 RetornarCodigoSubordinacao();

        /// <summary>
        /// Retorna o atributo administradorTipoPessoa
        /// </summary>
        /// <returns></returns>
        TipoPessoa RetornarAdministradorTipoPessoa();

        /// <summary>
        /// Retorna o atributo administradorNumeroPessoa
        /// </summary>
        /// <returns></returns>
        Int32 RetornarAdministradorNumeroPessoa();

        /// <summary>
        /// Retorna o atributo administradorIdentificacaoPessoa
        /// </summary>
        /// <returns></returns>
        String RetornarAdministradorIdentificacaoPessoa();

        /// <summary>
        /// Retorna o atributo administradorNomePessoa
        /// </summary>
        /// <returns></returns>
        String RetornarAdminstradorNomePessoa();

        /// <summary>
        /// Retorna o atributo pessoaSubordinadaTipoPessoa
        /// </summary>
        /// <returns></returns>
        TipoPessoa RetornarPessoaSubordinadaTipoPessoa();

        /// <summary>
        /// Retorna o atributo pessoaSubordinadaNumeroPessoa
        /// </summary>
        /// <returns></returns>
        Int32 RetornarPessoaSubordinadaNumeroPessoa();

        /// <summary>
        /// Retorna o atributo pessoaSubordinadaIdentificacaoPessoa
        /// </summary>
        /// <returns></returns>
        String RetornarPessoaSubordinadaIdentificacaoPessoa();

        /// <summary>
        /// Retorna o atributo pessoaSubordinadaNomePessoa
        /// </summary>
        /// <returns></returns>
        String RetornarPessoaSubordinadaNomePessoa();

        /// <summary>
        /// Retorna o atributo descricaoCargoFuncao
        /// </summary>
        /// <returns></returns>
        String RetornarDescricaoCargoFuncao();

        /// <summary>
        /// Retorna o atributo descricaoCargoFuncaoAdministrador
        /// </summary>
        /// <returns></returns>
        String RetornarDescricaoCargoFuncaoAdministrador();

        /// <summary>
        /// Retorna o atributo descricaoObservacao
        /// </summary>
        /// <returns></returns>
        String RetornarDescricaoObservacao();

        /// <summary>
        /// Retorna o histórico por rejerência
        /// </summary>
        /// <returns>HistoricoRelacaoSubordinacaoAdministradorEmissor</returns>
        HistoricoRelacaoSubordinacaoAdministradorEmissor Historico { get; }

        /// <summary>
        /// Retorna a lista da grid itens do cadastro
        /// </summary>
        /// <returns>IList<HistoricoRelacaoSubordinacaoAdministradorEmissor></returns>
        IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> RetornarLista();

        /// <summary>
        /// Exclui o historico
        /// </summary>
        /// <param name="historico">historico</param>
        void Excluir(HistoricoRelacaoSubordinacaoAdministradorEmissor historico);

        /// <summary>
        /// Excluir Item
        /// </summary>
        /// <param name="historicos">historicos</param>
        void Excluir(IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> historicos);

        /// <summary>
        /// Initial-load guard. It is exposed as read/write so the presenter can mark when data is
        /// being loaded rather than edited by the user.
        /// </summary>
        Boolean CarregamentoInicial { get; set; }

        #region Validar
        /// <summary>
        /// Método que retorna todos os erros da tela de Validacao do Form_05
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        IList<Validador> VerificarErros();

        #endregion
    }
}
