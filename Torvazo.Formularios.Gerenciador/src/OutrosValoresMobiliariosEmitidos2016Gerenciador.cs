/*
 * Wraps one OutrosValoresMobiliariosEmitidos2016Negocios instance behind the
 * IOutrosValoresMobiliariosEmitidosNegocios contract, running almost every call inside its own
 * GerenciadorBD using block that is disposed when the call returns or throws. Apart from that
 * field this class keeps no state of its own, so whatever the Atribuir setters, the selected line
 * and the flags change is held by the one business object and shared by every later call on the
 * same gerenciador. The two Salvar overloads also open a TransactionScope that completes only if
 * the save returns normally, and ExcluirTodos calls CommitTransaction on its GerenciadorBD after
 * the deletion. ListarValorMobiliario is the only member that uses a second business class,
 * handing it the document held by the first.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Collections.Generic;
using System;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Screen-facing layer for the "other securities issued" quadro: the interface members are met
    /// by forwarding each call unchanged to the business object, adding only database-scope
    /// handling and, for saving, transaction handling.
    /// </summary>
    public class OutrosValoresMobiliariosEmitidos2016Gerenciador : GerenciadorBase, IOutrosValoresMobiliariosEmitidosNegocios
    {
        #region Propriedades
        
        /// <summary>
        /// The single business object that every member forwards to; it is assigned in both
        /// constructors and never replaced, so its state lasts as long as this gerenciador.
        /// </summary>
        OutrosValoresMobiliariosEmitidos2016Negocios _outrosValoresMobiliariosEmitidosNegocios;
        #endregion
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="documento"></param>
        public OutrosValoresMobiliariosEmitidos2016Gerenciador(Documento documento)
        {
            // The business object is built while a GerenciadorBD scope is open, so any database
            // access its constructor does happens inside that scope, which is disposed as soon as
            // the field is set.
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The documento passed in goes straight to the business constructor; this wrapper
                // neither checks it nor keeps its own copy.
                _outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidos2016Negocios(documento);
            }
        }
        
        
        /// <summary>
        /// Construtor
        /// </summary>
        public OutrosValoresMobiliariosEmitidos2016Gerenciador()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Built without a document; the document can be supplied later through
                // AtribuirDocumento, which forwards to this same object.
                _outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidos2016Negocios();
            }
        }
        
        #endregion

        #region Métodos
        
        /// <summary>
        /// Atribuir código do tipo de valor mobiliario emitido
        /// </summary>
        /// <param name="codTipoValorMobiliarioEmitido"></param>
        public void AtribuirCodTipoValorMobiliarioEmitido(int codTipoValorMobiliarioEmitido)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The type code is forwarded as an int with no range or domain check here, so any
                // value the caller picks reaches the business object unchanged.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirCodTipoValorMobiliarioEmitido(codTipoValorMobiliarioEmitido);
            }
        }
        
        
        /// <summary>
        /// Atribuir condições de alteração de direitos assegurados
        /// </summary>
        /// <param name="condicoesAlteracaoDireitosAssegurados"></param>
        public void AtribuirCondicoesAlteracaoDireitosAssegurados(string condicoesAlteracaoDireitosAssegurados)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Free text is forwarded as given; null or empty strings are not filtered at this
                // layer.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirCondicoesAlteracaoDireitosAssegurados(condicoesAlteracaoDireitosAssegurados);
            }
        }
        
        
        /// <summary>
        /// Atribuir conversibilidade
        /// </summary>
        /// <param name="conversibilidade"></param>
        public void AtribuirConversibilidade(int conversibilidade)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The conversibility option travels as an int code; the list of valid codes is
                // exposed separately by ListarConversibilidade.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirConversibilidade(conversibilidade);
            }
        }
        
        
        /// <summary>
        /// Atribuir data de emissão
        /// </summary>
        /// <param name="dateEmissao"></param>
        public void AtribuirDateEmissao(string dateEmissao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The issue date arrives as text; turning it into a DateTime is left to the
                // business object, whose typed form is read back through RetornarDateEmissaoDt.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDateEmissao(dateEmissao);
            }
        }
        
        
        /// <summary>
        /// Atribuir data de vencimento
        /// </summary>
        /// <param name="dateVencimento"></param>
        public void AtribuirDateVencimento(string dateVencimento)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Same pattern as the issue date: text in here, with RetornarDateVencimentoDt
                // returning the DateTime form later.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDateVencimento(dateVencimento);
            }
        }
        
        
        /// <summary>
        /// Atribuir descrição da condição de conversibilidade
        /// </summary>
        /// <param name="descricaoCondicaoConversibilidade"></param>
        public void AtribuirDescricaoCondicaoConversibilidade(string descricaoCondicaoConversibilidade)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoCondicaoConversibilidade(descricaoCondicaoConversibilidade);
            }
        }
        
        
        /// <summary>
        /// Atribuir descrição da hipotese de resgate calculo
        /// </summary>
        /// <param name="descricaoHipoteseResgateCalculo"></param>
        public void AtribuirDescricaoHipoteseResgateCalculo(string descricaoHipoteseResgateCalculo)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoHipoteseResgateCalculo(descricaoHipoteseResgateCalculo);
            }
        }
        
        
        /// <summary>
        /// Atribuir descrição da restrição de circulação
        /// </summary>
        /// <param name="descricaoRestricaoCirculacao"></param>
        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoRestricaoCirculacao(descricaoRestricaoCirculacao);
            }
        }
        
        /// <summary>
        /// Atribuir descrição de valor
        /// </summary>
        /// <param name="descricaoValor"></param>
        public void AtribuirDescricaoValor(string descricaoValor)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoValor(descricaoValor);
            }
        }
        
        /// <summary>
        /// Atribuir Documento
        /// </summary>
        /// <param name="doc"></param>
        public void AtribuirDocumento(Documento doc)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Passes a new document to the business object; ListarValorMobiliario later reads
                // the business object's Documento, so the document it holds when that list is
                // built decides which securities appear.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDocumento(doc);
            }
        }
        
        /// <summary>
        /// Atribuir identificação das característica de valores
        /// </summary>
        /// <param name="identificacaoCaracteristicasValores"></param>
        public void AtribuirIdentificacaoCaracteristicasValores(string identificacaoCaracteristicasValores)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirIdentificacaoCaracteristicasValores(identificacaoCaracteristicasValores);
            }
        }
        
        
        /// <summary>
        /// Atribuir linha selecionada
        /// </summary>
        /// <param name="_linhaSelecionada"></param>
        public void AtribuirLinhaSelecionada(int _linhaSelecionada)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The row index is forwarded as is, with no bounds check, so a negative or
                // out-of-range index reaches the business object unchanged.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirLinhaSelecionada(_linhaSelecionada);
            }
        }
        
        
        /// <summary>
        /// Atribuir outras características relevantes
        /// </summary>
        /// <param name="outrasCaracteristicasRelevantes"></param>
        public void AtribuirOutrasCaracteristicasRelevantes(string outrasCaracteristicasRelevantes)
        {
            using (GerenciadorBD dataBase=new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirOutrasCaracteristicasRelevantes(outrasCaracteristicasRelevantes);
            }
        }
        
        /// <summary>
        /// Atribuir possibilidade de resgate
        /// </summary>
        /// <param name="possibilidadeResgate"></param>
        public void AtribuirPossibilidadeResgate(int possibilidadeResgate)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // An int option code whose valid values come from ListarPossibilidadeResgate.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirPossibilidadeResgate(possibilidadeResgate);
            }
        }
        
        
        /// <summary>
        /// Atribuir quantidade em valor
        /// </summary>
        /// <param name="quantidadeValor"></param>
        public void AtribuirQuantidadeValor(string quantidadeValor)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The amount is passed as a string; RetornarQuantidadeValor and
                // RetornarQuantidadeValorStr later give decimal and text views, and no conversion
                // happens in this class.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirQuantidadeValor(quantidadeValor);
            }
        }
        
        /// <summary>
        /// Atribuir restrição circulação
        /// </summary>
        /// <param name="restricaoCirculacao"></param>
        public void AtribuirRestricaoCirculacao(int restricaoCirculacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // An int option code whose valid values come from ListarRestricaoCirculacao.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirRestricaoCirculacao(restricaoCirculacao);
            }
        }
        
        /// <summary>
        /// Atribuir valor mobiliario
        /// </summary>
        /// <param name="valorMobiliario"></param>
        public void AtribuirValorMobiliario(string valorMobiliario)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Text in; the decimal and string readings come back through
                // RetornarValorMobiliario and RetornarValorMobiliarioStr.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirValorMobiliario(valorMobiliario);
            }
        }
        
        /// <summary>
        /// Atribuir saldo devedor em aberto
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirSaldoDevedorEmAberto(string valor)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The outstanding balance is forwarded as text with no parsing or validation at
                // this layer.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirSaldoDevedorEmAberto(valor);
            }
        }
        
        /// <summary>
        /// Atribuir quantidade de pessoa fisica
        /// </summary>
        /// <param name="quantidadePessoaFisica"></param>
        public void AtribuirQuantidadePessoaFisica(string quantidadePessoaFisica)
        {
            // The scope object is not named here, but the using block still disposes it when the
            // call ends, exactly as in the named blocks above.
            using (new GerenciadorBD())
            {
                // The count is forwarded as a string, so a value such as "12" or an empty string
                // reaches the business object untouched.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirQuantidadePessoaFisica(quantidadePessoaFisica);
            }
        }
        
        /// <summary>
        /// Atribuir quantidade de pessoa juridica
        /// </summary>
        /// <param name="quantidadePessoaJuridica"></param>
        public void AtribuirQuantidadePessoaJuridica(string quantidadePessoaJuridica)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirQuantidadePessoaJuridica(quantidadePessoaJuridica);
            }
        }
        
        /// <summary>
        /// Atribuir a quantidade de pessoas não residentes
        /// </summary>
        /// <param name="quantidadePessoaInvestidor"></param>
        public void AtribuirQuantidadePessoaInvestidor(string quantidadePessoaInvestidor)
        {
            using (new GerenciadorBD())
            {
                // Forwards the third investor count, kept apart from the individual and
                // legal-entity counts set just above.
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirQuantidadePessoaInvestidor(quantidadePessoaInvestidor);
            }
        }
        
        /// <summary>
        /// Atualizar
        /// </summary>
        /// <param name="outrosValores"></param>
        /// <param name="outrosValoresAnterior"></param>
        public void Atualizar(OutrosValoresMobiliariosEmitidos outrosValores, OutrosValoresMobiliariosEmitidos outrosValoresAnterior)
        {
            using (new GerenciadorBD())
            {
                // Argument order matters: the first entity is the new data and the second the
                // previous one, and swapping them would hand the business object the two states
                // reversed.
                _outrosValoresMobiliariosEmitidosNegocios.Atualizar(outrosValores, outrosValoresAnterior);
            }
        }
        
        /// <summary>
        /// Flag kept by the business object; both the getter and the setter forward to it, each
        /// inside its own GerenciadorBD scope.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                using (new GerenciadorBD())
                {
                    // The value is read before the scope is disposed, then returned, so the caller
                    // gets the flag as it stood inside the scope.
                    return _outrosValoresMobiliariosEmitidosNegocios.CarregamentoInicial;
                }
            }
            
            set
            {
                using (new GerenciadorBD())
                {
                    // Reading and then writing this property opens two separate GerenciadorBD
                    // scopes, one per accessor.
                    _outrosValoresMobiliariosEmitidosNegocios.CarregamentoInicial = value;
                }
            }
        }
        
        /// <summary>
        /// Copiar entidade
        /// </summary>
        /// <param name="outrosValores"></param>
        public void CopiarEntidade(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            using (new GerenciadorBD())
            {
                // The given entity is forwarded for copying; whether later changes to it affect
                // the business object's data depends on the business layer.
                _outrosValoresMobiliariosEmitidosNegocios.CopiarEntidade(outrosValores);
            }
        }
        
        /// <summary>
        /// Excluir item
        /// </summary>
        public void ExcluirItem()
        {
            using (new GerenciadorBD())
            {
                // Takes no arguments, so the business object decides which item to remove from its
                // own state, such as the line set through AtribuirLinhaSelecionada.
                _outrosValoresMobiliariosEmitidosNegocios.ExcluirItem();
            }
        }
        
        /// <summary>
        /// Alertar sobre alterações nos dados
        /// </summary>
        public bool HouveAlteracao
        {
            get 
            {
                using (new GerenciadorBD())
                {
                    // Read-only here: there is no setter, so clearing the alteration flag has to
                    // happen inside the business object, for example as part of saving.
                    return _outrosValoresMobiliariosEmitidosNegocios.HouveAlteracao;
                }
            }
        }
        
        /// <summary>
        /// Incluir item
        /// </summary>
        public void IncluirItem()
        {
            using (new GerenciadorBD())
            {
                // Takes no arguments, so the item added is built from the values the business
                // object already holds after the Atribuir calls.
                _outrosValoresMobiliariosEmitidosNegocios.IncluirItem();
            }
        }
        
        /// <summary>
        /// Listar
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        public IList<OutrosValoresMobiliariosEmitidos> Listar(long numero)
        {
            using (new GerenciadorBD())
            {
                // The list is fetched inside the scope; the using block is disposed after the
                // return value is computed and before the caller receives it.
                return _outrosValoresMobiliariosEmitidosNegocios.Listar(numero);
            }
        }
        
        
        /// <summary>
        /// Listar conversibilidade
        /// </summary>
        public IList<DetalheDominio> ListarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                // Supplies the domain entries whose codes are meant for AtribuirConversibilidade.
                return _outrosValoresMobiliariosEmitidosNegocios.ListarConversibilidade();
            }
        }
        
        /// <summary>
        /// Listar possibilidade de resgate
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarPossibilidadeResgate()
        {
            using (new GerenciadorBD())
            {
                // Supplies the domain entries whose codes are meant for
                // AtribuirPossibilidadeResgate.
                return _outrosValoresMobiliariosEmitidosNegocios.ListarPossibilidadeResgate();
            }
        }
        
        /// <summary>
        /// Listar restrição de circulação
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                // Supplies the domain entries whose codes are meant for
                // AtribuirRestricaoCirculacao.
                return _outrosValoresMobiliariosEmitidosNegocios.ListarRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Listar valor mobiliario
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                // A fresh business object from another quadro is created on every call and dropped
                // afterward; it holds nothing between calls.
                ValorMobiliarioMantidoTesourariaNegocios _valoresMobiliariosNegocios = new ValorMobiliarioMantidoTesourariaNegocios();
                // The list depends on the document the current business object holds, so it
                // changes after AtribuirDocumento or when the gerenciador was built with a
                // different documento.
                return _valoresMobiliariosNegocios.ListarValorMobiliario(_outrosValoresMobiliariosEmitidosNegocios.Documento);
            }
        }

        /// <summary>
        /// Listar todo os valores mobiliarios
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            using (new GerenciadorBD())
            {
                // Unlike ListarValorMobiliario, this list comes from the quadro's own business
                // object and is not filtered by the document here.
                return _outrosValoresMobiliariosEmitidosNegocios.ListaTodosValoresMobiliario();
            }
        }
        
        /// <summary>
        /// Retornar codigo de tipo valor mobiliario emitido
        /// </summary>
        /// <returns></returns>
        public int RetornarCodTipoValorMobiliarioEmitido()
        {
            using (new GerenciadorBD())
            {
                // Returns the code last held by the business object; this class keeps no copy of
                // what AtribuirCodTipoValorMobiliarioEmitido sent.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarCodTipoValorMobiliarioEmitido();
            }
        }
        
        
        /// <summary>
        /// Retornar condições de alteração dos direitos assegurados
        /// </summary>
        /// <returns></returns>
        public string RetornarCondicoesAlteracaoDireitosAssegurados()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarCondicoesAlteracaoDireitosAssegurados();
            }
        }
        
        /// <summary>
        /// Retornar conversibilidade
        /// </summary>
        /// <returns></returns>
        public int RetornarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarConversibilidade();
            }
        }
        
        /// <summary>
        /// Retornar data de emissão 
        /// </summary>
        /// <returns></returns>
        public string RetornarDateEmissao()
        {
            using (new GerenciadorBD())
            {
                // Text form of the issue date, the counterpart of the string given to
                // AtribuirDateEmissao.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateEmissao();
            }
        }

        /// <summary>
        /// Retornar data de emissão no formato data
        /// </summary>
        /// <returns></returns>
        public DateTime RetornarDateEmissaoDt()
        {
            using (new GerenciadorBD())
            {
                // Typed form of the issue date; how a missing or unparsable date is represented is
                // decided by the business object.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateEmissaoDt();
            }
        }

        /// <summary>
        /// Retornar data de vencimento
        /// </summary>
        /// <returns></returns>
        public string RetornarDateVencimento()
        {
            using (new GerenciadorBD())
            {
                // Text form of the due date, the counterpart of AtribuirDateVencimento.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateVencimento();
            }
        }

        /// <summary>
        /// Retornar data de vencimento no formato data
        /// </summary>
        /// <returns></returns>
        public DateTime RetornarDateVencimentoDt()
        {
            using (new GerenciadorBD())
            {
                // Typed form of the due date, returned exactly as the business object produces it.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateVencimentoDt();
            }
        }
        
        /// <summary>
        /// Retornar descrição da condição de conversibilidade
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoCondicaoConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoCondicaoConversibilidade();
            }
        }
        
        
        /// <summary>
        /// Retornar descriçã da hipótese de resgate calculo
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoHipoteseResgateCalculo()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoHipoteseResgateCalculo();
            }
        }
        
        
        /// <summary>
        /// Retornar descrição da restrição de circulação
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Retornar descrição de valor
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoValor()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoValor();
            }
        }
        
        
        /// <summary>
        /// Retornar entidade preenchida
        /// </summary>
        /// <returns></returns>
        public OutrosValoresMobiliariosEmitidos RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
            {
                // Returns the entity assembled by the business object from its current field
                // values; the usual sequence is the Atribuir calls, then this, then Salvar with
                // the result.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarEntidadePreenchida();
            }
        }
        
        /// <summary>
        /// Retornar identificação das características de valores
        /// </summary>
        /// <returns></returns>
        public string RetornarIdentificacaoCaracteristicasValores()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarIdentificacaoCaracteristicasValores();
            }
        }
        
        /// <summary>
        /// Retornar outras caracteristicas relevantes
        /// </summary>
        /// <returns></returns>
        public string RetornarOutrasCaracteristicasRelevantes()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarOutrasCaracteristicasRelevantes();
            }
        }

        /// <summary>
        /// Retornar possibilidade de resgate
        /// </summary>
        /// <returns></returns>
        public int RetornarPossibilidadeResgate()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarPossibilidadeResgate();
            }
        }

        /// <summary>
        /// Retornar quantidade em valor money
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeValor()
        {
            using (new GerenciadorBD())
            {
                // Decimal reading of the amount set as text through AtribuirQuantidadeValor.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarQuantidadeValor();
            }
        }

        /// <summary>
        /// Retornar quantidade em valor string
        /// </summary>
        /// <returns></returns>
        public string RetornarQuantidadeValorStr()
        {
            using (new GerenciadorBD())
            {
                // Text reading of the same amount, for callers that redisplay what was typed
                // rather than a number.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarQuantidadeValorStr();
            }
        }

        /// <summary>
        /// Retornar restrição de circulação
        /// </summary>
        /// <returns></returns>
        public int RetornarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Retornar valor mobiliario
        /// </summary>
        /// <returns></returns>
        public decimal RetornarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                // Decimal reading of the value set as text through AtribuirValorMobiliario.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarValorMobiliario();
            }
        }

        /// <summary>
        /// Retornar valor mobiliario string
        /// </summary>
        /// <returns></returns>
        public string RetornarValorMobiliarioStr()
        {
            using (new GerenciadorBD())
            {
                // Text reading of that value, returned without any formatting by this wrapper.
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarValorMobiliarioStr();
            }
        }
        
        /// <summary>
        /// Salvar dados na base de dados
        /// </summary>
        /// <param name="outrosValores"></param>
        public void Salvar(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The TransactionScope is opened inside the GerenciadorBD block, so it is disposed
                // first; work done by Salvar in this thread takes part in that ambient
                // transaction.
                using (TransactionScope transac = new TransactionScope())
                {
                    // If this call throws, Complete below is skipped, and disposing the scope
                    // without Complete aborts the transaction so nothing it covered is committed.
                    _outrosValoresMobiliariosEmitidosNegocios.Salvar(outrosValores);
                    // Complete must be the last step in the scope; any work placed after it would
                    // still run but could no longer be added to the transaction.
                    transac.Complete();
                }
            }
        }

        /// <summary>
        /// Salvar o(s) dado(s) na base de dados
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                using (TransactionScope transac = new TransactionScope())
                {
                    // Same transaction shape as the overload above, but the business object saves
                    // the data it already holds instead of an entity passed in.
                    _outrosValoresMobiliariosEmitidosNegocios.Salvar();
                    // Reached only when the parameterless save returns normally; an exception
                    // leaves the scope uncompleted and the transaction is aborted on dispose.
                    transac.Complete();
                }
            }
        }

        /// <summary>
        /// Deletes everything tied to the given registro number, then commits through the
        /// GerenciadorBD object rather than a TransactionScope, unlike the two Salvar overloads.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            using(GerenciadorBD dataBase = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.ExcluirTodos(numeroSequencialRegistroNorrovio);
                // The commit runs only after the deletion returns; an exception skips it and goes
                // straight to disposal of the GerenciadorBD.
                dataBase.CommitTransaction();
            }
        }

        /// <summary>
        /// Selecionar String
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        public OutrosValoresMobiliariosEmitidos Selecionar(int numero)
        {
            using (new GerenciadorBD())
            {
                // The int number is forwarded unchanged; what comes back for a number with no
                // match is decided by the business object.
                return _outrosValoresMobiliariosEmitidosNegocios.Selecionar(numero);
            }
            
        }

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho físico do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // The file path is passed unchanged; writing the file and any file-system errors
                // belong to the business object and propagate out after the scope is disposed.
                _outrosValoresMobiliariosEmitidosNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho físico do arquivo</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // The params array is forwarded as the same array, so a call with only a path
                // hands the business object an empty object array rather than null.
                return _outrosValoresMobiliariosEmitidosNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar XML do quadro 
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo , long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // Imports the file into the document with the given sequential number and returns
                // the business object's result unchanged, typed only as object.
                return _outrosValoresMobiliariosEmitidosNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar XML do quadro 
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar erros
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Returns the list of Validador entries produced by the business object; this
                // wrapper adds or filters nothing.
                return _outrosValoresMobiliariosEmitidosNegocios.VerificarErros();
            }
        }

        #endregion
    }   
}
