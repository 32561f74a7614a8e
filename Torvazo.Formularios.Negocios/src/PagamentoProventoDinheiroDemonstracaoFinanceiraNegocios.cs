/*
 * Business rules for the cash payment (provento) rows of a financial-statement document. The class
 * loads the document's rows into an in-memory list, keeps one working item that is edited field by
 * field, and writes inserts, updates and deletions back through the data-access class only when
 * Salvar runs. A form picks a row (or a negative index for a new one) with
 * AtribuirLinhaSelecionada, fills the working item through the Atribuir setters, and commits it
 * with AdicionarNaLista or RemoverNaLista. Each setter stores its value and then throws when the
 * value breaks a rule. VerificarErros replays every row through the same setters and turns their
 * exceptions into Validador entries. XML export and import and copying rows to a new document all
 * share the list, the working item and the selected index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe com regras de negócio referente ao Formulário Dados do Pagamento de Provento em Dinheiro (ITR)
    /// </summary>
    public class PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios : NegociosBase
    {
        #region Campos

        /// <summary>
        /// Document number given to the numbered constructors. It is readonly, so ImportarXml and
        /// ReaproveitarFormularioITRDFP do not change it when they replace _documento, and
        /// VerificarErros keeps reading this original number. The parameterless constructor leaves
        /// it at 0.
        /// </summary>
        private readonly long _numeroSequencialDocumento;
        /// <summary>
        /// Document whose rows Listar() loads and whose pending state Salvar updates. Listar()
        /// reads its NumeroSequencialDocumento, so it must be set before the first load, which is
        /// why the constructors select it before calling Listar.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Working item that the Atribuir setters write to and the Retornar getters read from.
        /// After AdicionarNaLista it is the same object held in the list, so further setter calls
        /// change that row directly until AtribuirLinhaSelecionada replaces it.
        /// </summary>
        private PagamentoProventoDinheiroDemonstracaoFinanceira _proventoDinheiro;
        /// <summary>
        /// In-memory rows of the section. Salvar inserts those whose NumeroIdentificacaoPagamento
        /// is 0, updates the rest, and then reloads the list from the database unless an import is
        /// running.
        /// </summary>
        private List<PagamentoProventoDinheiroDemonstracaoFinanceira> _listaProventosDinheiro;
        /// <summary>
        /// Rows removed through RemoverNaLista. They wait here for Salvar, which deletes them
        /// before the remaining rows are written and then empties the list.
        /// </summary>
        private List<PagamentoProventoDinheiroDemonstracaoFinanceira> _listaProventosDinheiroExclusao;
        /// <summary>
        /// File name that ExportarXml appends to a folder path. The import methods also append it
        /// when the given path has no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.xml";
        /// <summary>
        /// Index into _listaProventosDinheiro of the row being edited, or a negative value for a
        /// new row. No constructor sets it, so it starts at 0; call AtribuirLinhaSelecionada before
        /// AdicionarNaLista or RemoverNaLista.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Passed unchanged to every PagamentoProventoDinheiroDemonstracaoFinanceiraDados this
        /// class creates.
        /// </summary>
        private const string ASSINATURA_PROVENTO_DINHEIRO = "733411D5-E457-4c25-8508-6477449AB9CA";
        #endregion

        #region Construtores

        /// <summary>
        /// Contrutor da classe de negocios Dados do Pagamento de Provento em Dinheiro (ITR), recebendo o número sequencial do documento como parâmetro
        /// </summary>
        /// <param name="documento"></param>
        public PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(Int64 documento)
        {
            // Order matters here. _documento is selected first because the Listar() call below
            // reads its NumeroSequencialDocumento, and the same document is handed to the base
            // class through the Documento property.
            _numeroSequencialDocumento = documento;
            _documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            Documento = _documento;
            _listaProventosDinheiro = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();
            _listaProventosDinheiroExclusao = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();

            // Loads the saved rows with their domain codes resolved to full entries. The working
            // item created next stays empty until AtribuirLinhaSelecionada is called.
            _listaProventosDinheiro = Listar();

            _proventoDinheiro = new PagamentoProventoDinheiroDemonstracaoFinanceira();
        }

        /// <summary>
        /// Same sequence as the constructor above, except that onlyEnet is forwarded to
        /// DocumentoNegocios.Selecionar.
        /// </summary>
        public PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(Int64 documento, Boolean onlyEnet)
        {
            _numeroSequencialDocumento = documento;
            _documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento, onlyEnet);
            Documento = _documento;
            _listaProventosDinheiro = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();
            _listaProventosDinheiroExclusao = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();

            _listaProventosDinheiro = Listar();

            _proventoDinheiro = new PagamentoProventoDinheiroDemonstracaoFinanceira();
        }


        /// <summary>
        /// Builds empty lists and an empty Documento without reading the database.
        /// _proventoDinheiro stays null here, so the Atribuir and Retornar methods need
        /// AtribuirLinhaSelecionada first. The import methods assign _documento themselves.
        /// </summary>
        public PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios()
        {
            _listaProventosDinheiro = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();
            _listaProventosDinheiroExclusao = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();
            _documento = new Documento();
        }

        #endregion

        #region Métodos de Cross-cuting

        /// <summary>
        /// Método que retorna como lista a estrutura do domínio Evento do provento
        /// </summary>
        /// <returns></returns>
        public List<DetalheDominio> ListarEventoProvento()
        {
            // Copies the EventoProvento domain entries into a new list. Listar calls this once for
            // every row to match that row's event code.
            List<DetalheDominio> saida = new List<DetalheDominio>();
            saida.AddRange(ListarDominios(TipoDominio.EventoProvento));
            return saida;
        }

        /// <summary>
        /// Método que retorna como lista a estrutura do domínio Tipo do provento
        /// </summary>
        /// <returns></returns>
        public List<DetalheDominio> ListarTipoProvento()
        {
            List<DetalheDominio> saida = new List<DetalheDominio>();
            saida.AddRange(ListarDominios(TipoDominio.TipoProvento));
            return saida;
        }

        /// <summary>
        /// Método que retorna como lista a estrutura do domínio Espécie do Ação
        /// </summary>
        /// <returns></returns>
        public List<DetalheDominio> ListarCodigoEspecieAcao()
        {
            // Uses the four-argument ListarDominios overload with the GrupoAcao and EspecieAcao
            // domains and the fixed option 1. Listar matches each row's species code against this
            // result, and an unmatched code becomes an empty DetalheDominio.
            List<DetalheDominio> saida = new List<DetalheDominio>();
            saida.AddRange(ListarDominios(TipoDominio.GrupoAcao, TipoDominio.EspecieAcao, QuantidadeValoresPossiveisDominio.SomenteUm, 1));
            return saida;
        }

        /// <summary>
        /// Método que retorna como lista a estrutura do domínio Classe do Ação
        /// </summary>
        /// <returns></returns>
        public List<DetalheDominio> ListarClasseAcao(int opcao)
        {
            List<DetalheDominio> saida = new List<DetalheDominio>();
            // The class list depends on the species code passed as opcao, so Listar resolves the
            // species before the class. Convert.ToInt16 throws OverflowException when opcao is
            // outside the short range, for example 40000.
            saida.AddRange(ListarDominios(TipoDominio.ClasseAcao, TipoDominio.GrupoAcao, QuantidadeValoresPossiveisDominio.SomenteUm, Convert.ToInt16(opcao)));
            return saida;
        }

        #endregion

        #region Métodos da classe / Database

        /// <summary>
        /// Método que persiste os dados presentes na lista no banco
        /// </summary>
        public void Salvar()
        {
            //atualiza a pendência do documento
            AtualizarPendenciaDocumento(true, false, _documento);
            // Deletions run before inserts and updates, each through the separate data-access
            // object that Excluir opens. A row that was added and then removed before saving is
            // queued here too, because RemoverNaLista queues the working item whatever the
            // selection.
            foreach (PagamentoProventoDinheiroDemonstracaoFinanceira provento in _listaProventosDinheiroExclusao)
            {
                Excluir(provento);
            }

            using(PagamentoProventoDinheiroDemonstracaoFinanceiraDados dados = new
                                                      PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database, ASSINATURA_PROVENTO_DINHEIRO))
            {
                foreach (var provento in _listaProventosDinheiro)
                {
                    // A NumeroIdentificacaoPagamento of 0 marks a row that was never saved, so the
                    // row is inserted; any other value updates the existing row. Import and
                    // ReaproveitarFormularioITRDFP set it to 0 to force inserts.
                    if (provento.NumeroIdentificacaoPagamento == 0)
                    {
                        dados.Salvar(provento);
                    }
                    else
                    {
                        dados.Atualizar(provento);
                    }
                }
            }
            // Both lists are emptied after writing, so queued deletions are not repeated on the
            // next Salvar.
            _listaProventosDinheiro.Clear();
            _listaProventosDinheiroExclusao.Clear();
           
            
            // During an import _importar is true, so the list is left empty instead of being
            // reloaded from the database.
            if (!_importar)
            {
                _listaProventosDinheiro = Listar();
            }
        }

        // Flag usada na importação, para impedir que os registros sejam alterados 
        // após inserir/recarregar os dados após a importação
        private bool _importar = false;
        
        /// <summary>
        /// Método que exclui o provento recebido como parâmetro
        /// </summary>
        /// <param name="provento"></param>
        public void Excluir(PagamentoProventoDinheiroDemonstracaoFinanceira provento)
        {
            // Deletes one row through a new data-access object that is disposed right after.
            // Salvar calls this for each queued row.
            using(PagamentoProventoDinheiroDemonstracaoFinanceiraDados dados = new
                                                      PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database, ASSINATURA_PROVENTO_DINHEIRO))
            {
                dados.Excluir(provento);
            }
        }

        /// <summary>
        /// Metodo que retorna a lista de Dados do Pagamento do Provento em Dinheiro (ITR) para o documento em questão
        /// </summary>
        /// <returns></returns>
        public List<PagamentoProventoDinheiroDemonstracaoFinanceira> Listar()
        {
            List<PagamentoProventoDinheiroDemonstracaoFinanceira> lista = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();

            using(PagamentoProventoDinheiroDemonstracaoFinanceiraDados dados = new
                                                      PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database, ASSINATURA_PROVENTO_DINHEIRO))
            {
                // Reads the rows of _documento. With the parameterless constructor, this is the
                // Documento created there.
                lista.AddRange(dados.Listar(_documento.NumeroSequencialDocumento));
            }

            // Each row arrives holding only its domain codes. Every code is replaced by the
            // matching full entry from its domain list, which gives the form and VerificarErros
            // the descriptions. The domain lists are fetched again for every row.
            foreach (var provento in lista)
            {
                // A code with no matching entry becomes an empty DetalheDominio rather than null,
                // so later code that reads these four fields never gets null from this load.
                provento.CodigoEspecieAcao = ListarCodigoEspecieAcao().Find(member => member.Dominio.CodigoOpcao == provento.CodigoEspecieAcao.Dominio.CodigoOpcao);
                if (provento.CodigoEspecieAcao == null)
                {
                    provento.CodigoEspecieAcao = new DetalheDominio();
                }

                // Resolved after the species because the class list is fetched with the species
                // code. For example, a row with species code 2 is matched against
                // ListarClasseAcao(2). If its species was not found, the lookup uses the code of
                // the empty entry.
                provento.CodigoClasseAcaoPreferencial = ListarClasseAcao(provento.CodigoEspecieAcao.Dominio.CodigoOpcao).Find(member => member.Dominio.CodigoOpcao == provento.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao);
                if (provento.CodigoClasseAcaoPreferencial == null)
                {
                    provento.CodigoClasseAcaoPreferencial = new DetalheDominio();
                }

                provento.EventoOrigemProvento = ListarEventoProvento().Find(member => member.Dominio.CodigoOpcao == provento.EventoOrigemProvento.Dominio.CodigoOpcao);
                if (provento.EventoOrigemProvento == null)
                {
                    provento.EventoOrigemProvento = new DetalheDominio();
                }

                provento.TipoProvento = ListarTipoProvento().Find(member => member.Dominio.CodigoOpcao == provento.TipoProvento.Dominio.CodigoOpcao);
                if (provento.TipoProvento == null)
                {
                    provento.TipoProvento = new DetalheDominio();
                }
            }

            return lista;
        }

        /// <summary>
        /// Metodo que retorna a lista de Dados do Pagamento do Provento em Dinheiro (ITR) para o documento em questão
        /// </summary>
        /// <returns></returns>
        public List<PagamentoProventoDinheiroDemonstracaoFinanceira> Listar(Int64 numeroSequencialDocumento)
        {
            // Same load and code resolution as Listar(), but for the document number given.
            // ReaproveitarFormularioITRDFP uses it to read the rows of the previous document. It
            // does not touch _listaProventosDinheiro.
            List<PagamentoProventoDinheiroDemonstracaoFinanceira> lista = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();

            using (PagamentoProventoDinheiroDemonstracaoFinanceiraDados dados = new
                                                      PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database, ASSINATURA_PROVENTO_DINHEIRO))
            {
                lista.AddRange(dados.Listar(numeroSequencialDocumento));
            }

            // Same per-row resolution as in Listar(): species first, then class filtered by
            // species, then event and type, with unmatched codes becoming empty DetalheDominio
            // entries.
            foreach (var provento in lista)
            {
                provento.CodigoEspecieAcao = ListarCodigoEspecieAcao().Find(member => member.Dominio.CodigoOpcao == provento.CodigoEspecieAcao.Dominio.CodigoOpcao);
                if (provento.CodigoEspecieAcao == null)
                {
                    provento.CodigoEspecieAcao = new DetalheDominio();
                }

                provento.CodigoClasseAcaoPreferencial = ListarClasseAcao(provento.CodigoEspecieAcao.Dominio.CodigoOpcao).Find(member => member.Dominio.CodigoOpcao == provento.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao);
                if (provento.CodigoClasseAcaoPreferencial == null)
                {
                    provento.CodigoClasseAcaoPreferencial = new DetalheDominio();
                }

                provento.EventoOrigemProvento = ListarEventoProvento().Find(member => member.Dominio.CodigoOpcao == provento.EventoOrigemProvento.Dominio.CodigoOpcao);
                if (provento.EventoOrigemProvento == null)
                {
                    provento.EventoOrigemProvento = new DetalheDominio();
                }

                provento.TipoProvento = ListarTipoProvento().Find(member => member.Dominio.CodigoOpcao == provento.TipoProvento.Dominio.CodigoOpcao);
                if (provento.TipoProvento == null)
                {
                    provento.TipoProvento = new DetalheDominio();
                }
            }

            return lista;
        }

        #endregion

        #region Métodos da classe / Manutenção da lista

        /// <summary>
        /// Método que recebe a linha a ser atualizada
        /// </summary>
        /// <param name="linha"></param>
        public void AtribuirLinhaSelecionada(int linha)
        {
            // The index is stored even when negative. AdicionarNaLista and RemoverNaLista treat
            // every negative value as a new row.
            _linhaSelecionada = linha;
            if (linha >= 0)
            {
                PagamentoProventoDinheiroDemonstracaoFinanceira item = new PagamentoProventoDinheiroDemonstracaoFinanceira();
                // An index at or past the list's Count makes the List indexer throw
                // ArgumentOutOfRangeException, and _linhaSelecionada is already set to that index
                // when it does.
                item = _listaProventosDinheiro[_linhaSelecionada];

                // Cria objeto separado para não alterar os dados na lista antes de validar
                _proventoDinheiro = new PagamentoProventoDinheiroDemonstracaoFinanceira();
                // The copy goes field by field into a new object, so a setter can reject a value
                // without touching the row. The DetalheDominio entries are the same instances the
                // row holds; the setters replace them rather than change them.
                _proventoDinheiro.CodigoClasseAcaoPreferencial = item.CodigoClasseAcaoPreferencial;
                _proventoDinheiro.CodigoEspecieAcao = item.CodigoEspecieAcao;
                _proventoDinheiro.DataAprovacaoProvento = item.DataAprovacaoProvento;
                _proventoDinheiro.DataInicioPagamento = item.DataInicioPagamento;
                _proventoDinheiro.EventoOrigemProvento = item.EventoOrigemProvento;
                _proventoDinheiro.FormularioDemonstracaoFinanceira = item.FormularioDemonstracaoFinanceira;
                _proventoDinheiro.NumeroIdentificacaoPagamento = item.NumeroIdentificacaoPagamento;
                _proventoDinheiro.TipoProvento = item.TipoProvento;
                _proventoDinheiro.ValorProventoPorAcao = item.ValorProventoPorAcao;
            }
            else
            {
                // A new row starts empty and is linked to the current document. RemoverNaLista
                // also ends in this state.
                _proventoDinheiro = new PagamentoProventoDinheiroDemonstracaoFinanceira();
                _proventoDinheiro.FormularioDemonstracaoFinanceira.Documento = _documento;
            }
        }

        /// <summary>
        /// Rejects the working item when another row has the same seven values: class, species,
        /// event and type codes, both dates, and value per share. With rows at indexes 0 and 1 and
        /// _linhaSelecionada 1, only row 0 is compared; with -1 every row is compared, because i
        /// never equals it.
        /// </summary>
        private void ValidaLista()
        {
            int i = 0;
            foreach (PagamentoProventoDinheiroDemonstracaoFinanceira lista in _listaProventosDinheiro)
            {
                // Pula item que está em edição, pois nesse momento está validando o item para inserir na lista
                if (i == _linhaSelecionada)
                {
                    i++;
                    continue;
                }

                // Verifica se já existe registro com as mesmas informações que estão sendo inseridas
                if (lista.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao == _proventoDinheiro.CodigoClasseAcaoPreferencial.Dominio.CodigoOpcao 
                    && lista.CodigoEspecieAcao.Dominio.CodigoOpcao == _proventoDinheiro.CodigoEspecieAcao.Dominio.CodigoOpcao
                    && lista.DataAprovacaoProvento == _proventoDinheiro.DataAprovacaoProvento 
                    && lista.DataInicioPagamento == _proventoDinheiro.DataInicioPagamento
                    && lista.EventoOrigemProvento.Dominio.CodigoOpcao == _proventoDinheiro.EventoOrigemProvento.Dominio.CodigoOpcao
                    && lista.TipoProvento.Dominio.CodigoOpcao == _proventoDinheiro.TipoProvento.Dominio.CodigoOpcao 
                    && lista.ValorProventoPorAcao == _proventoDinheiro.ValorProventoPorAcao)
                {
                    // This is a plain Exception carrying a message key, not a
                    // ValorInvalidoExcecao. The list is unchanged, because callers validate before
                    // they write.
                    throw new Exception("JA_EXISTE_REGISTRO_CADASTRADO_COM_ESSAS_INFORMACOES");
                }

                i++;
            }
        }

        /// <summary>
        /// Método que adiciona na linha selecionada os dados preenchidos no formulário
        /// </summary>
        public void AdicionarNaLista()
        {
            // Evento para atualização
            if (_linhaSelecionada >= 0)
            {
                // Validation runs before the row is replaced, so a duplicate leaves the list as it
                // was. After the replacement the list holds _proventoDinheiro itself, not a copy.
                ValidaLista();
                _listaProventosDinheiro[_linhaSelecionada] = _proventoDinheiro;
            }
            else // Evento para inserção de novo item
            {
                ValidaLista();
                // _linhaSelecionada stays negative after the append. Calling AdicionarNaLista
                // again without a new selection therefore throws the duplicate error, because the
                // appended object now matches itself in the list.
                _listaProventosDinheiro.Add(_proventoDinheiro);
            }
        }

        /// <summary>
        /// Método que remove da lista o provento selecionado
        /// </summary>
        public void RemoverNaLista()
        {
            // The working item is queued for deletion even when no row is selected. For an item
            // that was never saved, Salvar later passes it to Excluir with
            // NumeroIdentificacaoPagamento 0.
            _listaProventosDinheiroExclusao.Add(_proventoDinheiro);
            if (_linhaSelecionada >= 0)
            {
                _listaProventosDinheiro.RemoveAt(_linhaSelecionada);
            }

            // Resets to the new-row state, so the next setter calls fill a fresh item tied to
            // _documento.
            AtribuirLinhaSelecionada(-1);
        }

        #endregion

        #region Métodos da classe / Atribuição de propriedades do formulário

        /// <summary>
        /// Método que atribui o valor da data de aprovação do provento
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirDataAprovacaoProvento(string valor)
        {
            DateTime auxData = new DateTime();
            // Removing slashes and spaces makes a blank masked entry such as "  /  /    " count as
            // empty; that case stores DateTime.MinValue and throws CAMPO_NAO_PREENCHIDO. A null
            // valor throws NullReferenceException here.
            if (!string.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    // Parsing follows Entidades.Idioma.Cultura. A failure stores MinValue and
                    // throws a plain Exception with DATA_INVALIDA, which VerificarErros reports
                    // through its general catch rather than the ValorInvalidoExcecao one.
                    auxData = DateTime.Parse(valor, Entidades.Idioma.Cultura);
                }
                catch (Exception)
                {
                    _proventoDinheiro.DataAprovacaoProvento = DateTime.MinValue;
                    throw new Exception("DATA_INVALIDA");
                }

                // The parsed date is stored before the checks below, so it is kept even when an
                // exception follows.
                _proventoDinheiro.DataAprovacaoProvento = auxData;

                // Reached when the text parses to DateTime.MinValue. This is how VerificarErros
                // replays a row with no approval date, provided the culture's short date parses
                // back to MinValue. The message depends on the event already stored in the working
                // item, so the event must be assigned before this date.
                if (auxData == DateTime.MinValue)
                {
                    // Document type 4 with the PREVISTO_NO_ESTATUTO event gives
                    // CAMPO_NAO_PREENCHIDO, and so does the stock-options or GENERICO event for
                    // any document type. Every other event gives
                    // CAMPO_OBRIGATORIO_EXCETO_EVENTOS_PREVISTO_NO_ESTATUTO_E_PROPOSTA. All three
                    // are ValorInvalidoExcecao, and VerificarErros raises the first two cases to
                    // Erro.
                    if ((_documento.CodigoTipoDocumento == 4) // ITR
                        && (_proventoDinheiro.EventoOrigemProvento.Dominio.CodigoOpcao == (short)EventoProvento.PREVISTO_NO_ESTATUTO.GetHashCode()))
                    {
                        throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                    }
                    else if ((_proventoDinheiro.EventoOrigemProvento.Dominio.CodigoOpcao == (short)EventoProvento.PROPOSTA_DA_ADMINISTRAÇÃO_PARA_STOCK_OPTIONS.GetHashCode())
                        || (_proventoDinheiro.EventoOrigemProvento.Dominio.CodigoOpcao == (short)EventoProvento.GENERICO.GetHashCode()))
                    {
                        throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                    }
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO_EXCETO_EVENTOS_PREVISTO_NO_ESTATUTO_E_PROPOSTA");
                }
            }
            else
            {
                _proventoDinheiro.DataAprovacaoProvento = DateTime.MinValue;
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Método que atribui o valor da data de início do procento
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirDataInicioPagamento(string valor)
        {
            DateTime auxData = new DateTime();
            // Same blank-mask test and parsing as AtribuirDataAprovacaoProvento. Blank text stores
            // MinValue and throws CAMPO_NAO_PREENCHIDO; unparseable text stores MinValue and
            // throws a plain Exception with DATA_INVALIDA.
            if (!string.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    auxData = DateTime.Parse(valor, Entidades.Idioma.Cultura);
                }
                catch (Exception)
                {
                    _proventoDinheiro.DataInicioPagamento = DateTime.MinValue;
                    throw new Exception("DATA_INVALIDA");
                }
            }
            else
            {
                _proventoDinheiro.DataInicioPagamento = DateTime.MinValue;
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
            
            // The value is stored only after the parse succeeds, then checked.
            _proventoDinheiro.DataInicioPagamento = auxData;
            // A parse that yields MinValue counts as not filled in, whatever the event.
            if (_proventoDinheiro.DataInicioPagamento == DateTime.MinValue)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
            else if (_proventoDinheiro.DataInicioPagamento < _proventoDinheiro.DataAprovacaoProvento)
            {
                // Compared with the approval date already in the working item, so that date must
                // be set first. An approval on the 10th with a start on the 5th of the same month
                // throws, equal dates pass, and an approval date of MinValue lets any start date
                // pass. This is a plain Exception, so VerificarErros reports it through its
                // general catch.
                throw new Exception("DATA_INICIO_PAGAMENTO_DEVERA_SER_MAIOR_OU_IGUAL_DATA_APROVACAO");
            }
        }

        /// <summary>
        /// Método que atribui o valor de código da classe de ação prefencial
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirCodigoClasseAcaoPreferencial(DetalheDominio valor)
        {
            // A null choice is replaced by an empty DetalheDominio, so the value stored and
            // checked below is never null.
            if (valor == null)
            {
                valor = new DetalheDominio();
            }

            _proventoDinheiro.CodigoClasseAcaoPreferencial = valor;
            // The class is required only when the species code already stored is greater than 1,
            // so the species must be assigned first. For example, species 1 with class 0 passes,
            // while species 2 with class 0 throws CAMPO_NAO_PREENCHIDO.
            if ((valor.Dominio.CodigoOpcao == 0) && (_proventoDinheiro.CodigoEspecieAcao.Dominio.CodigoOpcao > 1))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Método que atribui o valor de código da espécie de ação
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirCodigoEspecieAcao(DetalheDominio valor)
        {
            if (valor == null)
            {
                valor = new DetalheDominio();
            }

            _proventoDinheiro.CodigoEspecieAcao = valor;
            // Code 0 counts as no choice. The value is stored before the check, so the empty
            // choice stays in the working item.
            if (valor.Dominio.CodigoOpcao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Método que atribui o valor do evento de origem do provento
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirEventoOrigemProvento(DetalheDominio valor)
        {
            // Null becomes an empty DetalheDominio, and code 0 throws CAMPO_NAO_PREENCHIDO after
            // being stored; the catch passes the same exception on. The stored event is what
            // AtribuirDataAprovacaoProvento reads to choose its message.
            try
            {
                if (valor == null)
                {
                    valor = new DetalheDominio();
                }

                _proventoDinheiro.EventoOrigemProvento = valor;
                if (valor.Dominio.CodigoOpcao == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// Método que atribui o valor de tipo do provento
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirTipoProvento(DetalheDominio valor)
        {
            // Same null handling and code-0 check as the event setter, applied to the payment
            // type.
            try
            {
                if (valor == null)
                {
                    valor = new DetalheDominio();
                }

                _proventoDinheiro.TipoProvento = valor;
                if (valor.Dominio.CodigoOpcao == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// Método que atribui o valor do provento
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirValorProventoPorAcao(decimal valor)
        {
            // Stored before the check. Only exactly 0 is rejected, so negative values are accepted
            // here.
            _proventoDinheiro.ValorProventoPorAcao = valor;
            if (_proventoDinheiro.ValorProventoPorAcao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        #endregion

        #region Métodos da classe / Recuperar propriedades do formulário

        /// <summary>
        /// Método que retorna o valor da propriedade data de aprovação do provento
        /// </summary>
        /// <returns></returns>
        public DateTime RetornarDataAprovacaoProvento()
        {
            // This getter and those below read the working item, not the list, so they show
            // unsaved edits. They need a working item, which the parameterless constructor does
            // not create.
            return _proventoDinheiro.DataAprovacaoProvento;
        }

        /// <summary>
        /// Método que retorna o valor da propriedade data de início de pagamento
        /// </summary>
        /// <returns></returns>
        public DateTime RetornarDataInicioPagamento()
        {
            return _proventoDinheiro.DataInicioPagamento;
        }

        /// <summary>
        /// Método que retorna o valor do código da classe de ação
        /// </summary>
        /// <returns></returns>
        public DetalheDominio RetornarCodigoClasseAcaoPreferencial()
        {
            return _proventoDinheiro.CodigoClasseAcaoPreferencial;
        }

        /// <summary>
        /// Método que retorna o valor do código da espécie de ação
        /// </summary>
        /// <returns></returns>
        public DetalheDominio RetornarCodigoEspecieAcao()
        {
            return _proventoDinheiro.CodigoEspecieAcao;
        }

        /// <summary>
        /// Método que retorna o valor do evento de origem do provento
        /// </summary>
        /// <returns></returns>
        public DetalheDominio RetornarEventoOrigemProvento()
        {
            return _proventoDinheiro.EventoOrigemProvento;
        }

        /// <summary>
        /// Método que retorna o valor do tipo de provento
        /// </summary>
        /// <returns></returns>
        public DetalheDominio RetornarTipoProvento()
        {
            return _proventoDinheiro.TipoProvento;
        }

        /// <summary>
        /// Método que retorna o valor do provento por ação
        /// </summary>
        /// <returns></returns>
        public decimal RetornarValorProventoPorAcao()
        {
            return _proventoDinheiro.ValorProventoPorAcao;
        }

        /// <summary>
        /// Método que retornar a lista com os proventos cadastratos
        /// </summary>
        /// <returns></returns>
        public List<PagamentoProventoDinheiroDemonstracaoFinanceira> RetornarListaProventoDinheiro()
        {
            // Returns the list itself, not a copy, so changes made by the caller are what Salvar
            // and ExportarXml will write.
            return _listaProventosDinheiro;
        }

        /// <summary>
        /// Quantidade de pagamentos de proventos em dinheiro do documento (a justificativa de falta de informação do quadro
        /// só é aceita sem nenhum)
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            using (PagamentoProventoDinheiroDemonstracaoFinanceiraDados dados = new
                                                      PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database, ASSINATURA_PROVENTO_DINHEIRO))
            {
                // Counts the rows saved in the database for the given document. Rows added to the
                // list but not yet saved are not counted.
                return dados.Listar(numeroSequencialDocumento).Count;
            }
        }

        #endregion

        #region Métodos de importação e exportação XML

        /// <summary>
        /// Método que exporta os dados do formulário para um arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The path is treated as a folder, and the fixed file name is appended after a
            // backslash. A folder path X becomes X\NOME_ARQUIVO_XML.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_listaProventosDinheiro != null)
            {
                // Writes the in-memory list, including edits not yet saved. Nothing is written
                // when the list is null.
                Serializador.SerializarXml(_listaProventosDinheiro, caminhoArquivo);
            }
        }

        /// <summary>
        /// Método que importa o arquivo para o formulário
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" anywhere is used as the file itself. Otherwise it is
            // taken as a folder and the fixed file name is appended.
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            
            try
            {
                // The deserialized rows replace the in-memory list outright. A null result throws
                // AUDITOR_NAO_IMPORTADO_VAZIO, and any failure is rethrown as is.
                _listaProventosDinheiro = Serializador.DeserializarXml<List<PagamentoProventoDinheiroDemonstracaoFinanceira>>(caminhoArquivo);
                if (_listaProventosDinheiro != null)
                {
                    DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                    // parametros[0] must hold the target document number in a form whose ToString
                    // converts with Convert.ToInt64; ImportarXmlQuadro passes a long. An empty
                    // parametros array throws IndexOutOfRangeException.
                    _documento = documentoNegocios.Selecionar(Convert.ToInt64(parametros[0].ToString()));
                    foreach (PagamentoProventoDinheiroDemonstracaoFinanceira provento in _listaProventosDinheiro)
                    {
                        // Zeroing the id makes Salvar insert every imported row instead of
                        // updating it, and each row is pointed at the target document.
                        provento.NumeroIdentificacaoPagamento = 0;
                        provento.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    }
                    // The flag stops Salvar from reloading the list, so the list is empty after an
                    // import. Any deletions queued earlier are also carried out by this Salvar.
                    _importar = true;
                    Salvar();
                    _importar = false;
                }
                else
                {
                    throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;    
            }

            // Returns null whenever the import succeeds.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The file is read first; once it is readable and not empty, all rows of the target
            // document are removed so the import replaces the section rather than adding to it.
            string caminhoVerificacao = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The file is deserialized here only as a check, and ImportarXml reads it again.
            if (Serializador.DeserializarXml<List<PagamentoProventoDinheiroDemonstracaoFinanceira>>(caminhoVerificacao) == null)
            {
                throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
            }
            // Deletes by document number rather than row by row, before the rows from the file are
            // inserted.
            new PagamentoProventoDinheiroDemonstracaoFinanceiraDados(Database, ASSINATURA_PROVENTO_DINHEIRO).Excluir(numeroSequencialDocto);
            // The long document number travels as parametros[0] and is converted back in
            // ImportarXml.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Métodos de Cross-cuting (LRN)

        /// <summary>
        /// Reaproveitar quadro quando cria nova ITR/DFP
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioITRDFP(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            _documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The new document becomes _documento, so the reload at the end of Salvar reads from
            // it, while the rows are read from the old document.
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumentoNovo);
            Documento = _documento;
            _listaProventosDinheiro = new List<PagamentoProventoDinheiroDemonstracaoFinanceira>();
            // Rows from the old document get their domain entries resolved, then are repointed at
            // the new document with id 0. Salvar therefore inserts copies and updates no old row.
            _listaProventosDinheiro = Listar(numeroSequencialDocumentoAntigo);
            foreach (var provento in _listaProventosDinheiro)
            {
                provento.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                                                                                numeroSequencialDocumentoNovo;
                provento.NumeroIdentificacaoPagamento = 0;
            }
            // This also deletes anything queued by RemoverNaLista, then reloads the list from the
            // new document.
            Salvar();
        }

        #endregion

        #region Metodos de Cross-cuting (Validacao)

        /// <summary>
        /// Metodo que realiza a validacao dos dados do quadro
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> arrayRetorno = new List<Validador>();
            String tag = String.Empty;

            // Recupera as mensagen de alerta criticas e nao criticas cadastradas
            ArvoreGrupoQuadroCampoSubCampoNegocios objetoArvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            DocumentoNegocios documentoNegocio = new DocumentoNegocios();
            // The document is selected again from the constructor's number rather than taken from
            // _documento, so its type and tag follow that number.
            Documento documento = documentoNegocio.Selecionar(_numeroSequencialDocumento);
            List<IdentificacaoRegistroErro> registroErro = null; 

            registroErro = new List<IdentificacaoRegistroErro>();

            // Recupera a Tag do Quadro
            tag = objetoArvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento,
                                                                                          documento.CodigoTipoDocumento, 
                "ITR.FormularioDadosProventoDinheiroITR");

            // The section tag comes from the document's number and type plus a fixed form key.
            // Field tags are this tag with "1" to "7" appended, in the order event, approval date,
            // type, start date, species, class and value.
            GrupoQuadroCampoNegocios objetoGrupoQuadro = new GrupoQuadroCampoNegocios(tag, _numeroSequencialDocumento);
            
            // An empty list yields a single NENHUM_REGISTRO_CADASTRADO entry, tagged with the
            // section tag itself; the throw and catch only produce its message.
            if (_listaProventosDinheiro.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception excecao)
                {
                    Validador item = new Validador();
                    item.MensagemExcecao = excecao.Message;
                    item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                    item.TagCampo = tag;
                    item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                    // True means the entry is not yet in the list. The scan matches tag, message
                    // and severity, and arrayRetorno is still empty at this point.
                    bool itemRepetido = true;
                    foreach (Validador val in arrayRetorno)
                    {
                        // Se já existir o item na lista, nao inclui
                        if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                        {
                            itemRepetido = false;
                            break;
                        }
                    }
                    if (itemRepetido)
                    {
                        arrayRetorno.Add(item);    
                    }
                }
            }
            else
            {
                // Starts at -1 and is incremented before use, so the first row is selected as
                // index 0.
                int i = -1;
                foreach (PagamentoProventoDinheiroDemonstracaoFinanceira provento in _listaProventosDinheiro)
                {
                    registroErro = new List<IdentificacaoRegistroErro>();

                    if (!string.IsNullOrEmpty(provento.EventoOrigemProvento.DescricaoOpcaoDominio))
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "1", provento.EventoOrigemProvento.DescricaoOpcaoDominio));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "1", "-"));
                    }

                    if (provento.DataAprovacaoProvento != DateTime.MinValue)
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "2", provento.DataAprovacaoProvento.ToString("dd/MM/yyyy")));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "2", "-"));
                    }

                    if (!string.IsNullOrEmpty(provento.TipoProvento.DescricaoOpcaoDominio))
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "3", provento.TipoProvento.DescricaoOpcaoDominio));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "3", "-"));
                    }

                    if (provento.DataInicioPagamento != DateTime.MinValue)
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "4", provento.DataInicioPagamento.ToString("dd/MM/yyyy")));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "4", "-"));
                    }

                    if (!string.IsNullOrEmpty(provento.CodigoEspecieAcao.DescricaoOpcaoDominio))
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "5", provento.CodigoEspecieAcao.DescricaoOpcaoDominio));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "5", "-"));
                    }

                    if (!string.IsNullOrEmpty(provento.CodigoClasseAcaoPreferencial.DescricaoOpcaoDominio))
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "6", provento.CodigoClasseAcaoPreferencial.DescricaoOpcaoDominio));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "6", "-"));
                    }

                    if (!string.IsNullOrEmpty(provento.ValorProventoPorAcao.ToString()))
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "7", provento.ValorProventoPorAcao.ToString()));
                    }
                    else
                    {
                        registroErro.Add(new IdentificacaoRegistroErro(tag + "7", "-"));
                    }    

                    i++;
                    // Each row is loaded into a fresh working copy, so the setters below check it
                    // without changing the row. When the loop ends, the selection and the working
                    // item are left on the last row.
                    AtribuirLinhaSelecionada(i);

                    try
                    {
                        // The event is replayed first because the approval-date check reads it
                        // from the working item.
                        AtribuirEventoOrigemProvento(provento.EventoOrigemProvento);
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "1";
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }

                    try
                    {
                        // A stored MinValue is formatted and parsed back, so an empty approval
                        // date reaches the event-dependent branch of the setter, not its
                        // blank-text branch; "d" output is never empty.
                        AtribuirDataAprovacaoProvento(provento.DataAprovacaoProvento.ToString("d", Entidades.Idioma.Cultura));
                    }
                    catch (ValorInvalidoExcecao excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "2";

                        // Empty approval dates in the required cases are forced to Erro,
                        // overriding the configured severity for this tag.
                        if ((documento.CodigoTipoDocumento == 4) // ITR
                            && (provento.EventoOrigemProvento.Dominio.CodigoOpcao == (short)EventoProvento.PREVISTO_NO_ESTATUTO.GetHashCode()))
                        {
                            item.TipoExcecao = TipodeExcecao.Erro;
                        }
                        else if ((provento.EventoOrigemProvento.Dominio.CodigoOpcao == (short)EventoProvento.PROPOSTA_DA_ADMINISTRAÇÃO_PARA_STOCK_OPTIONS.GetHashCode())
                            || (provento.EventoOrigemProvento.Dominio.CodigoOpcao == (short)EventoProvento.GENERICO.GetHashCode()))
                        {
                            item.TipoExcecao = TipodeExcecao.Erro;
                        }
                        else
                        {
                            // Every other event keeps the severity configured for the
                            // approval-date tag.
                            item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);
                        }

                        // Two rows that both lack an approval date under the same event produce
                        // the same tag, message and severity, so only one entry is added for them.
                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "2";
                        // Any other failure, such as an unparseable date, is reported as
                        // Aviso.
                        item.TipoExcecao = TipodeExcecao.Aviso;

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }

                    try
                    {
                        AtribuirTipoProvento(provento.TipoProvento);
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "3";
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }

                    try
                    {
                        // Runs after the approval-date replay, which left this row's approval date
                        // (or MinValue) in the working item, so the start-date comparison uses
                        // this row's own values.
                        AtribuirDataInicioPagamento(provento.DataInicioPagamento.ToString("d", Entidades.Idioma.Cultura));
                    }
                    catch (ValorInvalidoExcecao excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "4";
                        // Blank or MinValue start dates are looked up with
                        // TipoVerificacaoErro.Opcional instead of 0. An unparseable date, or one
                        // before the approval date, falls to the general catch below, which uses
                        // 0.
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Opcional);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "4";
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }

                    try
                    {
                        // Species is replayed before class because the class check reads the
                        // species code from the working item.
                        AtribuirCodigoEspecieAcao(provento.CodigoEspecieAcao);
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "5";
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }

                    try
                    {
                        // For example, a row with species 2 and no class gets CAMPO_NAO_PREENCHIDO
                        // under tag + "6"; with species 1 it gets nothing.
                        AtribuirCodigoClasseAcaoPreferencial(provento.CodigoClasseAcaoPreferencial);
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "6";
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }

                    try
                    {
                        // Only a value of exactly 0 produces an entry under tag + "7".
                        AtribuirValorProventoPorAcao(provento.ValorProventoPorAcao);
                    }
                    catch (Exception excecao)
                    {
                        Validador item = new Validador();
                        item.MensagemExcecao = excecao.Message;
                        item.OrigemExcecao = "DadosPagamentoProventoDinheiroITR";
                        item.TagCampo = tag + "7";
                        item.TipoExcecao = objetoGrupoQuadro.RetornaExcecao(item.TagCampo, 0);

                        bool itemRepetido = true;
                        foreach (Validador val in arrayRetorno)
                        {
                            // Se já existir o item na lista, nao inclui
                            if (val.TagCampo == item.TagCampo && val.MensagemExcecao == item.MensagemExcecao && val.TipoExcecao == item.TipoExcecao)
                            {
                                itemRepetido = false;
                                break;
                            }
                        }
                        if (itemRepetido)
                        {
                            arrayRetorno.Add(item);
                        }
                    }
                }
            }

            // Entries keep the order in which problems were found: row by row, fields 1 to 7
            // within each row, skipping repeats.
            return arrayRetorno;
        }

        #endregion

        #region IDispose

        /// <summary>
        /// Drops only the reference to the working item; the lists and the document are not
        /// touched. Later setter or getter calls need AtribuirLinhaSelecionada again.
        /// </summary>
        public void Dispose()
        {
            if (_proventoDinheiro != null)
            {
                _proventoDinheiro = null;      
            }
        }

        #endregion
    }
}
