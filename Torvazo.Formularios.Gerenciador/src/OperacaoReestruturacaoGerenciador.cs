using System;
using System.Collections.Generic;
using System.Transactions;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Data;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe Gerenciador Base Operacao Reestruturacao
    /// </summary>
    public class OperacaoReestruturacaoGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The same instance is also exposed through the Negocios property, so callers can reach it
        /// directly.
        /// </summary>
        private OperacaoReestruturacaoNegocios _negocios;

        /// <summary>
        /// Instancia da classe Negócios referente à essa classe Operacao Reestruturacao
        /// </summary>
        public OperacaoReestruturacaoNegocios Negocios
        {
            // Returns the live business object, not a copy. Changes made through it bypass the
            // database scopes this class opens.
            get { return _negocios; }
        }

        /// <summary>
        /// Variável para verificar se houve alterações.
        /// </summary>
        public bool HouveAlteracao
        {
            get {

                // Read with no database scope, as it only reflects business-layer state.
                return _negocios.HouveAlteracao;
            }
        }

        /// <summary>
        /// Propriedade que seta a variável auxiliar CarregamentoInicial na Negócios
        /// </summary>
        public bool CarregamentoInicial
        {
            // The get and set pass straight through to the business layer without a scope. Set it
            // before loading, so the business layer can tell loading from user edits.
            get { return _negocios.CarregamentoInicial; }
            set { _negocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Construtor de Operacao de Reestruturação
        /// </summary>
        public OperacaoReestruturacaoGerenciador(Documento documento)
        {
            // The document is handed to the business layer while a scope is open.
            using (new GerenciadorBD())
            {
                _negocios = new OperacaoReestruturacaoNegocios(documento);
            }
        }
        /// <summary>
        /// Parameterless constructor. The business object is created without a document.
        /// </summary>
        public OperacaoReestruturacaoGerenciador()
        {
            using (new GerenciadorBD())
            {
                _negocios = new OperacaoReestruturacaoNegocios();
            }
        }


        

        #region Métodos Públicos

        /// <summary>
        /// Atribui a data selecionada pelo o usuário à data do evento termos e condições.
        /// </summary>
        /// <param name="dataEvento">Data do evento tipo string.</param>
        public void AtribuirDataOperacaoReestruturacao(string dataEvento)
        {
            using (new GerenciadorBD())
            {
                // The date arrives as a string. Parsing it is left to the business layer.
                _negocios.AtribuirDataOperacaoReestruturacao(dataEvento);
            }
        }
        
        /// <summary>
        /// Atribui o código do evento seleciona ao código do evento.
        /// </summary>
        /// <param name="codigoEvento">Código do evento.</param>
        public void AtribuirCodigoEventoSocietario(int codigoEvento)
        {
            using (new GerenciadorBD())
            {
                _negocios.AtribuirCodigoEventoSocietario(codigoEvento);
            }
        }

        /// <summary>
        /// Atribui a descrição do outro evento à propriedade DescricaoOutroEvento 
        /// do objeto corrente na Grid.
        /// </summary>
        /// <param name="descricaoOutroEvento">Descrição do outro evento.</param>
        public void AtribuirOutroEvento(string descricaoOutroEvento)
        {
            using (new GerenciadorBD())
            {
                // The method name differs from the business call it forwards to
                // (AtribuirDescricaoOutroEvento).
                _negocios.AtribuirDescricaoOutroEvento(descricaoOutroEvento);
            }
        }

        /// <summary>
        /// Atribui a descrição da Operação de Reestruturação para persistência no objeto corrente
        /// </summary>
        /// <param name="descricao">Descrição da operação de reestruturação.</param>
        public void AtribuirDescricaoOperacaoReestruturacao(string descricao)
        {
            using (new GerenciadorBD())
            {
                _negocios.AtribuirDescricaoOperacaoReestruturacao(descricao);
            }
        }

        /// <summary>
        /// Retorna a data da operação de reestruturação
        /// </summary>
        /// <returns>Data do evento tipo DateTime.</returns>
        public DateTime RetornarDataOperacaoReestruturacao()
        {
            using (new GerenciadorBD())
            {
                // Returns a DateTime, so the caller must handle whatever value the business layer
                // uses when no date is set.
                return _negocios.RetornarDataOperacaoReestruturacao();
            }
        }

        /// <summary>
        /// Retorna o código do evento que esta sendo exibido na grid.
        /// </summary>
        /// <returns>Código do evento - Tipo int.</returns>
        public int RetornarCodigoEvento()
        {
            using (new GerenciadorBD())
            {
                return _negocios.RetornarCodigoEvento();
            }
        }

        /// <summary>
        /// Retorna a descrição do Outro evento.
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoOutroEvento()
        {
            using (new GerenciadorBD())
            {
                return _negocios.RetornarDescricaoOutroEvento();
            }
        }

        /// <summary>
        /// Retorna a descrição da operação para exibição na GridView da tela de pesquisa de Operação de Reestruturação
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoOperacaoReestruturacao()
        {
            using (new GerenciadorBD())
            {
                return _negocios.RetornarDescricaoOperacaoReestruturacao();
            }
        }

        /// <summary>
        /// Retorna a operação de reestruturação da lista em negócios
        /// </summary>
        /// <returns></returns>
        public OperacaoReestruturacao RetornarEntidadeSelecionada()
        {
            using (new GerenciadorBD())
            {
                return _negocios.RetornarEntidadeSelecionada();
            }
        }

        /// <summary>
        /// Lista todos os eventos de outro evento para ser exibido no Grid
        /// </summary>
        /// <returns></returns>
        public DataTable ListarOutroEventoSocietario()
        {
            using (new GerenciadorBD())
            {
                // Returns an ADO.NET DataTable for direct grid binding, rather than entities.
                return _negocios.ListarOutroEventoSocietario();
            }
        }

        /// <summary>
        /// Lista os dominios de eventos societários
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarEventosSocietariosDominio()
        {
            using (new GerenciadorBD())
            {
                return _negocios.ListarEventosSocietariosDominio();
            }
        }
		
        /// <summary>
        /// Função que Persiste dados no DataBase
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // RequiresNew always starts a transaction of its own, even if an ambient one
                    // exists, so this save commits or rolls back independently of any caller's
                    // transaction. The transaction is opened inside the database scope and
                    // disposed before it.
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.RequiresNew))
                    {
                        _negocios.Salvar();
                        // Complete is reached only when Salvar returns normally. Any exception
                        // skips it, and disposing the scope then rolls the work back.
                        scope.Complete();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows after both scopes have been disposed, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Selecionar(GERENCIADOR)
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroSequencialOperacaoReestruturacao">Número sequencial desta classe operacao reestruturacao</param>
        /// <returns>Operacao de Reestruturação</returns>
        public OperacaoReestruturacao Selecionar(long numeroSequencialDocumento, int numeroSequencialOperacaoReestruturacao)
        {
            using (new GerenciadorBD())
            {
                // The record is identified by the document number together with the operation
                // sequence number.
                return _negocios.Selecionar(numeroSequencialDocumento, numeroSequencialOperacaoReestruturacao);
            }
        }
        #endregion


        #region [Public]

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _negocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _negocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar Xml Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // The import is bound to the document given by numeroSequencialDocto.
                return _negocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar Xml Quadro ITRDFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Verificar se campo quadro está correto
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _negocios.VerificarErros();
            }
        }

        /// <summary>
        /// Seleciona o item informado na lista em negócios
        /// </summary>
        /// <param name="entidadeSelecionadaListaOrdenada"></param>
        public void SelecionarItem(OperacaoReestruturacao entidadeSelecionadaListaOrdenada)
        {
            using (new GerenciadorBD())
            {
                // Makes the given entity the current item. Later Atribuir and Retornar calls act
                // on it.
                _negocios.SelecionarItem(entidadeSelecionadaListaOrdenada);
            }
        }
        #endregion

        /// <summary>
        /// Método para retornar a lista clonada
        /// </summary>
        /// <returns> lista clonada preenchida pelo usuário</returns>
        public List<OperacaoReestruturacao> RetornarListaClonada()
        {
            using (new GerenciadorBD())
            {
                // Returns the cloned working list, which differs from the main list until
                // SalvarItem copies it back.
                return _negocios.RetornarListaClonada();
            }
        }

        /// <summary>
        /// Método para retornar a lista preenchida pelo usuário
        /// </summary>
        /// <returns>List<OperacaoReestruturacao> </returns>
        public List<OperacaoReestruturacao> RetornarLista()
        {
            using (new GerenciadorBD())
            {
               // Returns the main list, not the clone.
               return _negocios.RetornarLista();
            }
        }


        /// <summary>
        /// Salva os itens da lista clonada na lista principal quando acionado o botão de voltar.
        /// </summary>
        public void SalvarItem()
        {
            // No database scope is opened. This only copies the clone into the main list, and
            // nothing is persisted until Salvar.
            _negocios.SalvarItem();
        }

        /// <summary>
        /// Inclui um item na lista quando acionado o botão de adicionar na Grid.
        /// </summary>
        public void IncluirItem()
        {
            // Works on the in-memory list only, with no scope.
            _negocios.IncluirItem();
        }

        /// <summary>
        /// Exclui o item  da lista que esta sendo exibido na grid quano acionado o botão de excluir na Grid.
        /// </summary>
        public void ExcluirItem()
        {
            // Removes the item currently shown. Nothing is deleted from the database until Salvar.
            _negocios.ExcluirItem();
        }

        /// <summary>
        /// Atribui a string DescricaoEventoSocietario para persistir no query DetalheDominio
        /// </summary>
        /// <param name="descricaoEventoSocietario"></param>
        public void AtribuirDescricaoEventoSocietario(string descricaoEventoSocietario)
        {
            // No scope is opened. The value is only held until it is persisted later.
            _negocios.AtribuirDescricaoEventoSocietario(descricaoEventoSocietario);

        }
    }
}
