/*
 * Exposes the "outros valores mobiliários emitidos" form by forwarding each member of
 * IOutrosValoresMobiliariosEmitidosNegocios, and the GerenciadorBase XML and validation overrides,
 * to one OutrosValoresMobiliariosEmitidosNegocios held in a private field. The manager keeps no
 * state of its own, so field values, the selected line, the change flags and listed entities live
 * in that business object between calls. Nearly every call, property accessors included, runs
 * inside a using block on a new GerenciadorBD, whose Dispose runs when the delegated call returns
 * or throws. The two Salvar overloads add a TransactionScope, ExcluirTodos commits through its
 * GerenciadorBD, and ListarValorMobiliario asks a different business class.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using Torvazo.Formularios.Negocios.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Transactions;

    /// <summary>
    /// Because the manager implements the business interface itself, code typed against
    /// IOutrosValoresMobiliariosEmitidosNegocios can use it and get the GerenciadorBD scope around
    /// every call without knowing about it.
    /// </summary>
    public class OutrosValoresMobiliariosEmitidosGerenciador : GerenciadorBase, IOutrosValoresMobiliariosEmitidosNegocios
    {
        /// <summary>
        /// Assigned once by a constructor and never reassigned in this class, so everything set
        /// through the Atribuir methods accumulates in this one object for the manager's lifetime.
        /// </summary>
        private OutrosValoresMobiliariosEmitidosNegocios _outrosValoresMobiliariosEmitidosNegocios ;
        
        /// <summary>
        /// The business constructor runs while the GerenciadorBD scope object exists, and the scope
        /// is disposed as soon as construction finishes.
        /// </summary>
        public OutrosValoresMobiliariosEmitidosGerenciador(Torvazo.Formularios.Entidades.Documento documento)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios(documento);
            }
        }

        /// <summary>
        /// No Documento is passed here; AtribuirDocumento can supply one later, and
        /// ListarValorMobiliario reads whatever Documento the business object holds at the time of
        /// the call.
        /// </summary>
        public OutrosValoresMobiliariosEmitidosGerenciador()
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios();
            }
        }

        #region IOutrosValoresMobiliariosEmitidosNegocios Members
        /// <summary>
        /// Each Atribuir method hands one form value to the business object unchanged; this manager
        /// adds only the scope around the call, so any validation or conversion belongs to the
        /// business method.
        /// </summary>
        public void AtribuirCodTipoValorMobiliarioEmitido(int codTipoValorMobiliarioEmitido)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirCodTipoValorMobiliarioEmitido(codTipoValorMobiliarioEmitido);
            }
        }

        public void AtribuirCondicoesAlteracaoDireitosAssegurados(string condicoesAlteracaoDireitosAssegurados)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirCondicoesAlteracaoDireitosAssegurados(condicoesAlteracaoDireitosAssegurados);
            }
        }

        public void AtribuirConversibilidade(int conversibilidade)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirConversibilidade(conversibilidade);
            }
        }

        /// <summary>
        /// Dates arrive as strings; RetornarDateEmissao hands back text and RetornarDateEmissaoDt a
        /// DateTime, and any conversion between the two is left to the business object.
        /// </summary>
        public void AtribuirDateEmissao(string dateEmissao)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDateEmissao(dateEmissao);
            }
        }

        public void AtribuirDateVencimento(string dateVencimento)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDateVencimento(dateVencimento);
            }
        }

        public void AtribuirDescricaoCondicaoConversibilidade(string descricaoCondicaoConversibilidade)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoCondicaoConversibilidade(descricaoCondicaoConversibilidade);
            }
        }

        public void AtribuirDescricaoHipoteseResgateCalculo(string descricaoHipoteseResgateCalculo)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoHipoteseResgateCalculo(descricaoHipoteseResgateCalculo);
            }
        }

        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoRestricaoCirculacao(descricaoRestricaoCirculacao);
            }
        }

        public void AtribuirDescricaoValor(string descricaoValor)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDescricaoValor(descricaoValor);
            }
        }

        /// <summary>
        /// Replaces the document inside the business object without creating a new one, so values
        /// already set through other Atribuir calls stay in the same instance.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirDocumento(doc);
            }
        }

        public void AtribuirIdentificacaoCaracteristicasValores(string indentificacaoCaracteristicasValores)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirIdentificacaoCaracteristicasValores(indentificacaoCaracteristicasValores);
            }
        }

        /// <summary>
        /// The index is forwarded as given; the manager does not compare it with the size of any
        /// list, so any range rule is the business object's.
        /// </summary>
        public void AtribuirLinhaSelecionada(int _linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirLinhaSelecionada( _linhaSelecionada );
            }
        }

        public void AtribuirOutrasCaracteristicasRelevantes(string outrasCaracteristicasRelevantes)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirOutrasCaracteristicasRelevantes(outrasCaracteristicasRelevantes);
            }
        }

        public void AtribuirSaldoDevedorEmAberto(string valor)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirSaldoDevedorEmAberto(valor);
            }
        }

        public void AtribuirPossibilidadeResgate(int possibilidadeResgate)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirPossibilidadeResgate(possibilidadeResgate);
            }
        }

        /// <summary>
        /// Quantity is passed as text; RetornarQuantidadeValor returns it as a decimal and
        /// RetornarQuantidadeValorStr as text, both read from the business object.
        /// </summary>
        public void AtribuirQuantidadeValor(string quantidadeValor)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirQuantidadeValor(quantidadeValor);
            }
        }

        public void AtribuirRestricaoCirculacao(int restricaoCirculacao)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirRestricaoCirculacao(restricaoCirculacao);
            }
        }

        public void AtribuirValorMobiliario(string valorMobiliario)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.AtribuirValorMobiliario(valorMobiliario);
            }
        }

        /// <summary>
        /// The current and the earlier entity go over in one call; the manager compares nothing
        /// itself, and unlike Salvar this call opens no TransactionScope.
        /// </summary>
        public void Atualizar(OutrosValoresMobiliariosEmitidos outrosValores, OutrosValoresMobiliariosEmitidos outrosValoresAnterior)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.Atualizar(outrosValores, outrosValoresAnterior);
            }
        }

        /// <summary>
        /// Even the accessors open a GerenciadorBD scope, so each read or write of the flag creates
        /// and disposes one scope object.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _outrosValoresMobiliariosEmitidosNegocios.CarregamentoInicial;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _outrosValoresMobiliariosEmitidosNegocios.CarregamentoInicial = value;
                }
            }
        }

        /// <summary>
        /// Hands an entity in to the business object; RetornarEntidadePreenchida is the read in the
        /// opposite direction.
        /// </summary>
        public void CopiarEntidade(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.CopiarEntidade(outrosValores);
            }
        }

        public void ExcluirItem()
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.ExcluirItem();
            }
        }

        /// <summary>
        /// Only a getter is exposed, so callers cannot reset the change flag through this manager.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _outrosValoresMobiliariosEmitidosNegocios.HouveAlteracao;
                }
            }
        }

        public void IncluirItem()
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.IncluirItem();
            }
        }

        /// <summary>
        /// The list is produced inside the using block and the GerenciadorBD is disposed before the
        /// caller receives it; the key here is a long, while Selecionar takes an int.
        /// </summary>
        public IList<OutrosValoresMobiliariosEmitidos> Listar(long numero)
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.Listar(numero);
            }
        }

        /// <summary>
        /// This and the next two lookups go straight to the business object with no arguments and
        /// return its DetalheDominio lists unchanged.
        /// </summary>
        public IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.ListarConversibilidade();
            }
        }

        public IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarPossibilidadeResgate()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.ListarPossibilidadeResgate();
            }
        }

        public IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.ListarRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one is answered by another business class, given the
        /// Documento held by this manager's business object, so the result depends on which
        /// document that object currently has; ListaTodosValoresMobiliario below takes no document.
        /// </summary>
        public IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                // Created anew on every call and not kept, so nothing carries over between calls
                // on that class.
                var tesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios();
                return tesourariaNegocios.ListarValorMobiliario(_outrosValoresMobiliariosEmitidosNegocios.Documento);
            }
        }

        public IList<Torvazo.Formularios.Entidades.DetalheDominio> ListaTodosValoresMobiliario()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.ListaTodosValoresMobiliario();
            }
        }

        /// <summary>
        /// The Retornar methods read back the values stored by the matching Atribuir calls; several
        /// come in pairs where one returns text and the other a DateTime or decimal.
        /// </summary>
        public int RetornarCodTipoValorMobiliarioEmitido()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarCodTipoValorMobiliarioEmitido();
            }
        }

        public string RetornarCondicoesAlteracaoDireitosAssegurados()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarCondicoesAlteracaoDireitosAssegurados();
            }
        }

        public int RetornarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarConversibilidade();
            }
        }

        public string RetornarDateEmissao()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateEmissao();
            }
        }

        public DateTime RetornarDateEmissaoDt()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateEmissaoDt();
            }
        }

        public string RetornarDateVencimento()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateVencimento();
            }
        }

        public DateTime RetornarDateVencimentoDt()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDateVencimentoDt();
            }
        }

        public string RetornarDescricaoCondicaoConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoCondicaoConversibilidade();
            }
        }

        public string RetornarDescricaoHipoteseResgateCalculo()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoHipoteseResgateCalculo();
            }
        }

        public string RetornarDescricaoRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoRestricaoCirculacao();
            }
        }

        public string RetornarDescricaoValor()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarDescricaoValor();
            }
        }

        /// <summary>
        /// Returns the business object's OutrosValoresMobiliariosEmitidos entity as it stands at
        /// the time of the call.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarEntidadePreenchida();
            }
        }

        public string RetornarIdentificacaoCaracteristicasValores()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarIdentificacaoCaracteristicasValores();
            }
        }

        public string RetornarOutrasCaracteristicasRelevantes()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarOutrasCaracteristicasRelevantes();
            }
        }

        public int RetornarPossibilidadeResgate()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarPossibilidadeResgate();
            }
        }

        public decimal RetornarQuantidadeValor()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarQuantidadeValor();
            }
        }

        public string RetornarQuantidadeValorStr()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarQuantidadeValorStr();
            }
        }

        public int RetornarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarRestricaoCirculacao();
            }
        }

        public decimal RetornarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarValorMobiliario();
            }
        }

        public string RetornarValorMobiliarioStr()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.RetornarValorMobiliarioStr();
            }
        }

        /// <summary>
        /// TransactionScopeOption.Required joins an ambient transaction if one exists or starts a
        /// new one; if the business Salvar throws, Complete is never reached and disposing the
        /// scope rolls the transaction back.
        /// </summary>
        public void Salvar(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            using (new GerenciadorBD())
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    _outrosValoresMobiliariosEmitidosNegocios.Salvar(outrosValores);
                    // Marks the scope for commit; the commit itself happens when the inner using
                    // disposes the scope, which is before the outer GerenciadorBD is disposed.
                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Same transaction pattern as the overload above, but the business Salvar is called with
        /// no entity argument.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    _outrosValoresMobiliariosEmitidosNegocios.Salvar();
                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Commits through the GerenciadorBD instance instead of a TransactionScope, which is why
        /// this using keeps a named variable; CommitTransaction runs only when ExcluirTodos returns
        /// without throwing.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD gerenciadorBd = new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.ExcluirTodos(numeroSequencialRegistroNorrovio);
                gerenciadorBd.CommitTransaction();
            }

        }

        /// <summary>
        /// Takes an int key and returns the business object's result, including whatever it returns
        /// when nothing matches.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos Selecionar(int numero)
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.Selecionar(numero);
            }
        }
        #endregion

        /// <summary>
        /// The GerenciadorBase overrides hand the file path to the business object unchanged.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _outrosValoresMobiliariosEmitidosNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is forwarded as one array, so the business method receives the same
        /// elements in the same order.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's Validador list as is, without filtering or merging.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _outrosValoresMobiliariosEmitidosNegocios.VerificarErros();
            }
        }


    }
}
