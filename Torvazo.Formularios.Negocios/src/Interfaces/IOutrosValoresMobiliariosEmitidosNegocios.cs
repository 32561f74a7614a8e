/*
 * Declares the business contract for a form of other issued securities. Setters take screen input,
 * mostly as strings. Getters return values either parsed, as decimal, Int32 or DateTime, or as the
 * entered text. Other members build an OutrosValoresMobiliariosEmitidos from that input, manage
 * the list of items, persist it and report errors. The three option codes draw on domain lists.
 */
using System;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IOutrosValoresMobiliariosEmitidosNegocios:IXml
    {
        #region Atributos

        void AtribuirCondicoesAlteracaoDireitosAssegurados(String condicoesAlteracaoDireitosAssegurados);

        void AtribuirCodTipoValorMobiliarioEmitido(Int32 codTipoValorMobiliarioEmitido);

        void AtribuirIdentificacaoCaracteristicasValores(String indentificacaoCaracteristicasValores);

        void AtribuirOutrasCaracteristicasRelevantes(String outrasCaracteristicasRelevantes);

        /// <summary>
        /// Value and quantity come in as text; RetornarValorMobiliario and RetornarQuantidadeValor
        /// give decimals, and the Str getters give strings.
        /// </summary>
        void AtribuirValorMobiliario(String valorMobiliario);

        void AtribuirQuantidadeValor(String quantidadeValor);

        /// <summary>
        /// Conversibility, redemption and circulation restriction are Int32 codes matching the
        /// lists returned by ListarConversibilidade, ListarPossibilidadeResgate and
        /// ListarRestricaoCirculacao.
        /// </summary>
        void AtribuirConversibilidade(Int32 conversibilidade);

        void AtribuirDescricaoCondicaoConversibilidade(String descricaoCondicaoConversibilidade);

        void AtribuirPossibilidadeResgate(Int32 possibilidadeResgate);

        void AtribuirDescricaoHipoteseResgateCalculo(String descricaoHipoteseResgateCalculo);
       
        void AtribuirRestricaoCirculacao(Int32 restricaoCirculacao);
       
        void AtribuirDescricaoRestricaoCirculacao(String descricaoRestricaoCirculacao);

        /// <summary>
        /// Dates are set as strings; the Dt getters return them as DateTime.
        /// </summary>
        void AtribuirDateEmissao(String dateEmissao);

        void AtribuirDateVencimento(String dateVencimento);

        void AtribuirLinhaSelecionada(Int32 _linhaSelecionada);

        void AtribuirDocumento(Documento doc);

        void AtribuirDescricaoValor(String descricaoValor);

        Boolean CarregamentoInicial { get; set; }
        #endregion

        #region Metodos

        void CopiarEntidade(OutrosValoresMobiliariosEmitidos outrosValores);

        void Salvar(OutrosValoresMobiliariosEmitidos outrosValores);

        void Salvar();

        /// <summary>
        /// Receives both the edited entity and its previous state, so an update can be made with
        /// the old values at hand.
        /// </summary>
        void Atualizar(OutrosValoresMobiliariosEmitidos outrosValores, OutrosValoresMobiliariosEmitidos outrosValoresAnterior);

        IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numero);

        OutrosValoresMobiliariosEmitidos Selecionar(Int32 numero);

        /// <summary>
        /// Neither takes arguments, so whatever they act on must come from state set earlier, such
        /// as the line given to AtribuirLinhaSelecionada.
        /// </summary>
        void IncluirItem();

        void ExcluirItem();

        Int32 RetornarCodTipoValorMobiliarioEmitido();

        String RetornarCondicoesAlteracaoDireitosAssegurados();

        Int32 RetornarConversibilidade();

        String RetornarDateEmissao();

        DateTime RetornarDateEmissaoDt();

        String RetornarDateVencimento();

        DateTime RetornarDateVencimentoDt();

        String RetornarDescricaoCondicaoConversibilidade();

        String RetornarDescricaoHipoteseResgateCalculo();

        String RetornarDescricaoRestricaoCirculacao();

        String RetornarDescricaoValor();

        OutrosValoresMobiliariosEmitidos RetornarEntidadePreenchida();

        String RetornarIdentificacaoCaracteristicasValores();

        String RetornarOutrasCaracteristicasRelevantes();

        Int32 RetornarPossibilidadeResgate();

        decimal RetornarQuantidadeValor();

        String RetornarQuantidadeValorStr();

        Int32 RetornarRestricaoCirculacao();

        decimal RetornarValorMobiliario();

        String RetornarValorMobiliarioStr();

        IList<DetalheDominio> ListarRestricaoCirculacao();

        IList<DetalheDominio> ListarConversibilidade();

        IList<DetalheDominio> ListarPossibilidadeResgate();

        /// <summary>
        /// Getter only: callers can read the change flag but not reset it here.
        /// </summary>
        Boolean HouveAlteracao { get; }

        /// <summary>
        /// Método que retorna todos os erros da tela
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        IList<Validador> VerificarErros();
        
        #endregion

    }
}
