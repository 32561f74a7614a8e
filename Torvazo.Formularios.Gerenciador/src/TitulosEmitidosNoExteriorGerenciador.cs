/*
 * Gives a screen layer one facade over a TitulosEmitidosNoExteriorNegocios object that holds the
 * entry being edited: setters store field values, getters read them back, and list, save, delete,
 * XML and validation calls pass through to it. Each member except ImportarXmlQuadroITRDFP opens
 * its own GerenciadorBD in a using block, makes one call, and disposes the GerenciadorBD on exit,
 * including when the call throws. Because each call has its own scope, a run of setters followed
 * by Salvar is not one unit. Only the two Salvar overloads and ExcluirTodos add transaction
 * handling, and they do it in different ways.
 */
using System;

using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Extends GerenciadorBase and overrides its XML export, import and error-check members, so
    /// code that holds only the base type reaches this form's logic through those overrides.
    /// </summary>
    public class TitulosEmitidosNoExteriorGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The one business object for this form, assigned in a constructor and never replaced.
        /// State that persists between calls, such as the assigned document, selected row and
        /// initial-load flag, is read and written through this object, not stored here.
        /// </summary>
        private TitulosEmitidosNoExteriorNegocios _TitulosEmitidosNoExteriorNegocios;

        /// <summary>
        /// Builds the business object for a known document inside a GerenciadorBD scope, so any
        /// database work its constructor does runs under that scope.
        /// </summary>
        public TitulosEmitidosNoExteriorGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios = new TitulosEmitidosNoExteriorNegocios(documento);
            }
        }

        /// <summary>
        /// Builds the business object with no document. AtribuirDocumento can supply one later. It
        /// should be set before ListarValorMobiliario, which passes the business object's Documento
        /// on.
        /// </summary>
        public TitulosEmitidosNoExteriorGerenciador()
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios = new TitulosEmitidosNoExteriorNegocios();
            }
        }

        /// <summary>
        /// Each Atribuir method hands one raw value to the business object inside its own
        /// short-lived scope. No validation or conversion happens at this layer.
        /// </summary>
        public void AtribuirCodTipoValorMobiliarioEmitido(int codTipoValorMobiliarioEmitido)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirCodTipoValorMobiliarioEmitido(codTipoValorMobiliarioEmitido);
            }
        }

        public void AtribuirCondicoesAlteracaoDireitosAssegurados(string condicoesAlteracaoDireitosAssegurados)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirCondicoesAlteracaoDireitosAssegurados(
                    condicoesAlteracaoDireitosAssegurados);
            }
        }

        public void AtribuirConversibilidade(int conversibilidade)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirConversibilidade(conversibilidade);
            }
        }

        /// <summary>
        /// The issue date arrives as text. RetornarDateEmissao returns a string and
        /// RetornarDateEmissaoDt returns a DateTime, and both come from the business object.
        /// </summary>
        public void AtribuirDateEmissao(string dateEmissao)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDateEmissao(dateEmissao);
            }
        }

        /// <summary>
        /// Same string-in pattern as the issue date. RetornarDateVencimento and
        /// RetornarDateVencimentoDt give the text and DateTime views.
        /// </summary>
        public void AtribuirDateVencimento(string dateVencimento)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDateVencimento(dateVencimento);
            }
        }

        public void AtribuirDescricaoCondicaoConversibilidade(string descricaoCondicaoConversibilidade)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDescricaoCondicaoConversibilidade(
                    descricaoCondicaoConversibilidade);
            }
        }

        public void AtribuirDescricaoHipoteseResgateCalculo(string descricaoHipoteseResgateCalculo)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDescricaoHipoteseResgateCalculo(
                    descricaoHipoteseResgateCalculo);
            }
        }

        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDescricaoRestricaoCirculacao(descricaoRestricaoCirculacao);
            }
        }

        public void AtribuirDescricaoValor(string descricaoValor)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDescricaoValor(descricaoValor);
            }
        }

        /// <summary>
        /// Replaces the document held by the business object. ListarValorMobiliario reads that
        /// Documento, so its result follows whatever was assigned last.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirDocumento(doc);
            }
        }

        public void AtribuirIdentificacaoCaracteristicasValores(string identificacaoCaracteristicasValores)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirIdentificacaoCaracteristicasValores(
                    identificacaoCaracteristicasValores);
            }
        }

        /// <summary>
        /// Passes the row index on unchanged. The parameter name keeps its leading underscore even
        /// though it is a parameter, not a field.
        /// </summary>
        public void AtribuirLinhaSelecionada(int _linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirLinhaSelecionada(_linhaSelecionada);
            }
        }

        public void AtribuirOutrasCaracteristicasRelevantes(string outrasCaracteristicasRelevantes)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirOutrasCaracteristicasRelevantes(
                    outrasCaracteristicasRelevantes);
            }
        }

        public void AtribuirPossibilidadeResgate(int possibilidadeResgate)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirPossibilidadeResgate(possibilidadeResgate);
            }
        }

        /// <summary>
        /// The quantity is passed as a string here. RetornarQuantidadeValor returns a decimal and
        /// RetornarQuantidadeValorStr returns a string, so both getters read what this setter
        /// supplies.
        /// </summary>
        public void AtribuirQuantidadeValor(string quantidadeValor)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirQuantidadeValor(quantidadeValor);
            }
        }

        public void AtribuirRestricaoCirculacao(int restricaoCirculacao)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirRestricaoCirculacao(restricaoCirculacao);
            }
        }

        /// <summary>
        /// Takes the amount as a string. RetornarValorMobiliario returns a decimal and
        /// RetornarValorMobiliarioStr returns a string.
        /// </summary>
        public void AtribuirValorMobiliario(string valorMobiliario)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirValorMobiliario(valorMobiliario);
            }
        }

        public void AtribuirSaldoDevedorEmAberto(string valor)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.AtribuirSaldoDevedorEmAberto(valor);
            }
        }

        /// <summary>
        /// Passes both the new and the previous entity, so the business object receives the before
        /// and after values in the same call.
        /// </summary>
        public void Atualizar(TitulosEmitidosExterior outrosValores,
                              TitulosEmitidosExterior outrosValoresAnterior)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.Atualizar(outrosValores, outrosValoresAnterior);
            }
        }

        /// <summary>
        /// The getter and the setter each open their own GerenciadorBD. Reading and then writing
        /// the flag therefore uses two separate scopes.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return (_TitulosEmitidosNoExteriorNegocios.CarregamentoInicial);
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _TitulosEmitidosNoExteriorNegocios.CarregamentoInicial = value;
                }
            }
        }

        public void CopiarEntidade(TitulosEmitidosExterior outrosValores)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.CopiarEntidade(outrosValores);
            }
        }

        public void ExcluirItem()
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.ExcluirItem();
            }
        }

        /// <summary>
        /// Read-only. The business object computes the change flag on each get, inside a fresh
        /// scope.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return (_TitulosEmitidosNoExteriorNegocios.HouveAlteracao);
                }
            }
        }

        public void IncluirItem()
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.IncluirItem();
            }
        }

        /// <summary>
        /// Takes an Int64 key, while Selecionar takes an int. The list is obtained inside the scope
        /// and returned after the scope is disposed.
        /// </summary>
        public IList<TitulosEmitidosExterior> Listar(Int64 numero)
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.Listar(numero);
            }
        }

        /// <summary>
        /// Returns the domain entries for the conversibility field. The int stored by
        /// AtribuirConversibilidade is expected to match one of them.
        /// </summary>
        public IList<DetalheDominio> ListarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.ListarConversibilidade();
            }
        }

        public IList<DetalheDominio> ListarPossibilidadeResgate()
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.ListarPossibilidadeResgate();
            }
        }

        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.ListarRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Unlike the other list methods, this one creates a new
        /// ValorMobiliarioMantidoTesourariaNegocios for each call and passes it the held business
        /// object's Documento. The choices therefore depend on the document currently assigned, and
        /// that helper object lives only for this call.
        /// </summary>
        public IList<DetalheDominio> ListarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                return new ValorMobiliarioMantidoTesourariaNegocios().ListarValorMobiliario(
                    _TitulosEmitidosNoExteriorNegocios.Documento);
            }
        }

        /// <summary>
        /// Asks the held business object, with no document argument, whereas ListarValorMobiliario
        /// goes through a separate business class and passes the document.
        /// </summary>
        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.ListaTodosValoresMobiliario();
            }
        }

        public int RetornarCodTipoValorMobiliarioEmitido()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarCodTipoValorMobiliarioEmitido());
            }
        }

        public string RetornarCondicoesAlteracaoDireitosAssegurados()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarCondicoesAlteracaoDireitosAssegurados());
            }
        }

        public int RetornarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarConversibilidade());
            }
        }

        public string RetornarDateEmissao()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDateEmissao());
            }
        }

        public DateTime RetornarDateEmissaoDt()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDateEmissaoDt());
            }
        }

        public string RetornarDateVencimento()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDateVencimento());
            }
        }

        public DateTime RetornarDateVencimentoDt()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDateVencimentoDt());
            }
        }

        public string RetornarDescricaoCondicaoConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDescricaoCondicaoConversibilidade());
            }
        }

        public string RetornarDescricaoHipoteseResgateCalculo()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDescricaoHipoteseResgateCalculo());
            }
        }

        public string RetornarDescricaoRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDescricaoRestricaoCirculacao());
            }
        }

        public string RetornarDescricaoValor()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarDescricaoValor());
            }
        }

        /// <summary>
        /// Returns the entity as filled in by the business object from the values set through the
        /// Atribuir methods.
        /// </summary>
        public TitulosEmitidosExterior RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarEntidadePreenchida());
            }
        }

        public string RetornarIdentificacaoCaracteristicasValores()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarIdentificacaoCaracteristicasValores());
            }
        }

        public string RetornarOutrasCaracteristicasRelevantes()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarOutrasCaracteristicasRelevantes());
            }
        }

        public int RetornarPossibilidadeResgate()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarPossibilidadeResgate());
            }
        }

        public decimal RetornarQuantidadeValor()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarQuantidadeValor());
            }
        }

        public string RetornarQuantidadeValorStr()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarQuantidadeValorStr());
            }
        }

        public int RetornarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarRestricaoCirculacao());
            }
        }

        public decimal RetornarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarValorMobiliario());
            }
        }

        public string RetornarValorMobiliarioStr()
        {
            using (new GerenciadorBD())
            {
                return (_TitulosEmitidosNoExteriorNegocios.RetornarValorMobiliarioStr());
            }
        }

        /// <summary>
        /// Nests a TransactionScope with Required inside the GerenciadorBD scope. Required joins an
        /// ambient transaction if the caller has one, or starts a new one. If Salvar throws,
        /// Complete is skipped and disposing the scope rolls the transaction back.
        /// </summary>
        public void Salvar(TitulosEmitidosExterior outrosValores)
        {
            using (new GerenciadorBD())
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    _TitulosEmitidosNoExteriorNegocios.Salvar(outrosValores);
                    // Complete is the last step inside the scope, so it is reached only after the
                    // save returns normally. Under an outer ambient transaction, the outer scope
                    // still decides the final commit.
                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Saves the state already held by the business object, with the same Required
        /// TransactionScope and Complete-after-success order as the overload above.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {

                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    _TitulosEmitidosNoExteriorNegocios.Salvar();
                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Uses GerenciadorBD's own CommitTransaction rather than a TransactionScope, so this
        /// delete does not take part in an ambient System.Transactions transaction the way Salvar
        /// does.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.ExcluirTodos(numeroSequencialRegistroNorrovio);
                // Reached only if ExcluirTodos returns without throwing. On an exception the
                // commit is skipped and the GerenciadorBD is disposed without it.
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Takes an int key, narrower than the Int64 used by Listar. The entity is returned after
        /// the scope closes.
        /// </summary>
        public TitulosEmitidosExterior Selecionar(int numero)
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.Selecionar(numero);
            }
        }

        #region Exportar XML

        /// <summary>
        /// Writes the form's data to the given path through the business object inside one scope.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _TitulosEmitidosNoExteriorNegocios.ExportarXml(caminhoArquivo);
            }
        }

        #endregion

        #region Importar XML

        /// <summary>
        /// Forwards the params array unchanged and returns the business object's result as object,
        /// so callers must cast to the type they expect.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Imports into the document whose sequence number is given, returning the business
        /// object's result as object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Throws a plain Exception on every call, before any GerenciadorBD is created, so callers
        /// that reach this override through GerenciadorBase get an exception, not data.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Verificar Erros

        /// <summary>
        /// Returns the business object's list of Validador entries, computed inside one scope.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _TitulosEmitidosNoExteriorNegocios.VerificarErros();
            }
        }

        #endregion
    }
}
