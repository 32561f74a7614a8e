/*
 * Keeps the restructuring-operation entries of one document in memory and persists them through
 * OperacaoReestruturacaoDados. One entry is edited at a time: the Atribuir and Retornar methods
 * work on a working copy (_cloneEntidadeSelecionada), and SalvarItem copies that into the entry
 * held in _lista or appends it as a new entry. Removed entries wait in a stack until Salvar, which
 * deletes them, inserts or updates the rest, and reloads the list. VerificarErros runs the same
 * validators over every entry and collects failures as Validador objects instead of throwing. XML
 * export writes the whole list, and XML import rebuilds it, resets sequence numbers and saves it
 * for the document given as a parameter.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// The overridden members (VerificarErros, Dispose and the XML import and export methods) come
    /// from NegociosBase, so callers can reach them through the base type.
    /// </summary>
    public class OperacaoReestruturacaoNegocios : NegociosBase
    {
        /// <summary>
        /// Appended after a backslash to a folder path by ExportarXml, and by both imports when the
        /// given path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "OperacaoReestruturacao.xml";
        /// <summary>
        /// Passed unchanged to every OperacaoReestruturacaoDados constructor in this class.
        /// </summary>
        private const string ASSINATURA = "{B7CF4154-FECF-434b-BE5E-4B734ABA610D}";
        /// <summary>
        /// Passed only to VersaoDominioDados in ListarDominios.
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        /// <summary>
        /// Set to true by SalvarItem and ExcluirItem, and set back to false by the document-taking
        /// constructors and by a Salvar that completes.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Only read and written through CarregamentoInicial; nothing else in this class consults
        /// it.
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Compared verbatim with the incoming text. The mask survives the slash-stripping
        /// emptiness check ("__/__/____" becomes "________"), so it reaches this comparison and is
        /// reported as a required-field error.
        /// </summary>
        private const string DATA_VAZIA = "__/__/____";
        /// <summary>
        /// These constants are message keys, not display text; they become exception messages, and
        /// VerificarErros copies them into Validador.MensagemExcecao.
        /// </summary>
        private const string MSG_ERRO_CAMPO_OBRIGATORIO = "CAMPO_OBRIGATORIO";
        private const string MSG_ERRO_TAMANHO_INVALIDO = "TAMANHO_INVALIDO";
        private const string MSG_ERRO_DATA_INVALIDA = "DATA_INVALIDA";

        /// <summary>
        /// Filled by ListarPorDocumento, extended by SalvarItem, shrunk by ExcluirItem, and written
        /// and then reloaded by Salvar. Salvar treats every entry in it as something to insert or
        /// update.
        /// </summary>
        private List<OperacaoReestruturacao> _lista;
        /// <summary>
        /// The Atribuir methods write to this copy and the Retornar methods read from it.
        /// SelecionarItem fills it by copying values, but Selecionar and VerificarErros assign a
        /// list entry to it directly, and in that case edits land on the list entry itself.
        /// </summary>
        private OperacaoReestruturacao _cloneEntidadeSelecionada;

        /// <summary>
        /// The target of SalvarItem. It is either the list entry found by SelecionarItem or a fresh
        /// entity created by IncluirItem that is not yet in _lista.
        /// </summary>
        private OperacaoReestruturacao _entidadeSelecionada;
        /// <summary>
        /// Filled by ExcluirItem and emptied by Salvar. Because it is a stack, the entry removed
        /// last is deleted first.
        /// </summary>
        private Stack<OperacaoReestruturacao> _listaExclusao;
        /// <summary>
        /// Supplies the document sequence number used by every query and the ControlesDominio list
        /// read by ListarDominios.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// A plain flag with no side effects; setting it changes nothing else in this class.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _carregamentoInicial;
            }
            set
            {
                _carregamentoInicial = value;
            }
        }

        /// <summary>
        /// Callers can read whether unsaved edits exist, but only this class can change the value.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            private set
            {
                _houveAlteracao = value;
            }
        }

        /// <summary>
        /// Becomes true after IncluirItem and false after an existing entry is selected or a new
        /// entry is added. SalvarItem uses it to decide between appending to the list and only
        /// updating an entry already there.
        /// </summary>
        private bool _novoItem = false;

        /// <summary>
        /// Only the sequence number of the given document is used; the full document is fetched
        /// again through DocumentoNegocios. _documento must be assigned before ListarPorDocumento
        /// runs, because that call reads its number.
        /// </summary>
        public OperacaoReestruturacaoNegocios(Documento documento)
        {
            DocumentoNegocios negocios = new DocumentoNegocios(documento.NumeroSequencialDocumento);
            _documento = negocios.RetornarDocumento();
            _lista = ListarPorDocumento();

            _listaExclusao = new Stack<OperacaoReestruturacao>();
            _cloneEntidadeSelecionada = new OperacaoReestruturacao();
            _entidadeSelecionada = new OperacaoReestruturacao();

            HouveAlteracao = false;

        }

        /// <summary>
        /// Same steps as the other document constructor, except that onlyEnet is passed on to
        /// DocumentoNegocios, which decides what it changes.
        /// </summary>
        public OperacaoReestruturacaoNegocios(Documento documento, Boolean onlyEnet)
        {
            DocumentoNegocios negocios = new DocumentoNegocios(documento.NumeroSequencialDocumento, onlyEnet);
            _documento = negocios.RetornarDocumento();
            _lista = ListarPorDocumento();

            _listaExclusao = new Stack<OperacaoReestruturacao>();
            _cloneEntidadeSelecionada = new OperacaoReestruturacao();
            _entidadeSelecionada = new OperacaoReestruturacao();

            HouveAlteracao = false;
        }

        /// <summary>
        /// Only the three editing fields are set. _documento and _lista stay null until ImportarXml
        /// assigns both, so methods that read either of them need that to happen first.
        /// </summary>
        public OperacaoReestruturacaoNegocios()
        {
            _listaExclusao = new Stack<OperacaoReestruturacao>();
            _cloneEntidadeSelecionada = new OperacaoReestruturacao();
            _entidadeSelecionada = new OperacaoReestruturacao();

        }

        #region Atribuir

        /// <summary>
        /// Validation parses with Idioma.Cultura, while Convert.ToDateTime uses the current thread
        /// culture. Nothing is assigned unless the validator returns without throwing.
        /// </summary>
        public void AtribuirDataOperacaoReestruturacao(string dataEvento)
        {
            ValidarDataOperacaoReestruturacao(dataEvento);
            DateTime dataOperacao = Convert.ToDateTime(dataEvento);
            _cloneEntidadeSelecionada.DataOperacaoReestruturacao = dataOperacao;
        }

        /// <summary>
        /// Sets the event code on the working copy and keeps the free-text flag and description
        /// consistent with it.
        /// </summary>
        public void AtribuirCodigoEventoSocietario(int codigoEvento)
        {
            _cloneEntidadeSelecionada.CodigoEventoSocietario = codigoEvento;
            // Only code 999 turns on the free-text event; any other code clears the free-text
            // description so it is not saved with a regular event.
            _cloneEntidadeSelecionada.UtilizacaoOutroEventoSocietario = Equals(codigoEvento, 999);
            if (!_cloneEntidadeSelecionada.UtilizacaoOutroEventoSocietario)
            {
                _cloneEntidadeSelecionada.DescricaoOutroEvento = string.Empty;
            }
        }

        /// <summary>
        /// Stored without validation; VerificarErros does not check this field either.
        /// </summary>
        public void AtribuirDescricaoEventoSocietario(string descricaoEventoSocietario)
        {
            _cloneEntidadeSelecionada.DescricaoEventoSocietario = descricaoEventoSocietario;
        }

        /// <summary>
        /// Whether empty text is accepted depends on the flag already on the working copy. With the
        /// flag set, an empty value throws CAMPO_OBRIGATORIO.
        /// </summary>
        public void AtribuirDescricaoOutroEvento(string descricaoOutroEvento)
        {
            ValidarOutroEventoSocietario(descricaoOutroEvento);
            // An empty description is validated but not stored, leaving the previous text and code
            // on the clone.
            if (!string.IsNullOrEmpty(descricaoOutroEvento))
            {
                _cloneEntidadeSelecionada.DescricaoOutroEvento = descricaoOutroEvento;
                // A lookup that finds no match gives a code that the private Salvar treats as -1
                // and answers by inserting the text; nothing is inserted here.
                using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
                {
                    _cloneEntidadeSelecionada.CodigoOutroEvento = dados.SelecionarCodigoOutroEventoSocietarioPelaDescricao(descricaoOutroEvento);
                }
            }
        }

        /// <summary>
        /// The code is set before the call with 999. That call leaves the flag true, so the
        /// free-text description is kept.
        /// </summary>
        public void AtribuirCodigoOutroEvento(int codigoOutroEvento)
        {
            _cloneEntidadeSelecionada.CodigoOutroEvento = codigoOutroEvento;
            // Setting an other-event code forces the event code to 999, which also marks the item
            // as using a free-text event.
            AtribuirCodigoEventoSocietario(999);
        }

        /// <summary>
        /// The text is stored before it is validated, so an invalid description stays on the
        /// working copy even though the exception reaches the caller.
        /// </summary>
        public void AtribuirDescricaoOperacaoReestruturacao(string descricao)
        {
            _cloneEntidadeSelecionada.DescricaoOperacaoReestruturacao = descricao;
            ValidarDescricaoOperacaoReestruturacao(descricao);
        }

        #endregion

        #region Retornar

        /// <summary>
        /// This and the other Retornar accessors read the working copy, so they return unsaved
        /// edits rather than what is stored in the list entry.
        /// </summary>
        public DateTime RetornarDataOperacaoReestruturacao()
        {
            return _cloneEntidadeSelecionada.DataOperacaoReestruturacao;
        }

        public int RetornarCodigoEvento()
        {
            return _cloneEntidadeSelecionada.CodigoEventoSocietario;
        }

        public string RetornarDescricaoOutroEvento()
        {
            return _cloneEntidadeSelecionada.DescricaoOutroEvento;
        }

        public int RetornarCodigoOutroEvento()
        {
            return _cloneEntidadeSelecionada.CodigoOutroEvento;
        }
        public string RetornarDescricaoOperacaoReestruturacao()
        {
            return _cloneEntidadeSelecionada.DescricaoOperacaoReestruturacao;
        }

        /// <summary>
        /// Each returned entity is built by CopiarValores, so it keeps no time of day and does not
        /// get the NumeroSequencialOperacaoReestruturacao of its source. Changing these copies does
        /// not affect _lista.
        /// </summary>
        public List<OperacaoReestruturacao> RetornarListaClonada()
        {
            return ClonarLista();
        }

        public List<OperacaoReestruturacao> RetornarLista()
        {
            // Returns the live list, so anything a caller adds or removes is written by the next
            // Salvar.
            return _lista;
        }

        public OperacaoReestruturacao RetornarEntidadeSelecionada()
        {
            // Returns the working-copy object itself, not a copy, so caller changes act like
            // Atribuir calls.
            return _cloneEntidadeSelecionada;
        }

        #endregion

        /// <summary>
        /// Retorna os dominios de eventos societários para operações de reestruturação,
        /// na versão de domínio controlada pelo documento.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarEventosSocietariosDominio()
        { 
            // Delegates to ListarDominios for the event domain type, which picks the document's
            // version or the latest one.
            return ListarDominios(TipoDominio.EventoSocietario);
        }

        public DataTable ListarOutroEventoSocietario()
        {
            DataTable dt;
            // The data object is disposed when the using block ends, but the DataTable it returned
            // is kept and handed to the caller.
            using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                dt = dados.ListarOutroEventoSocietario();
            }

            return dt;
        }

        /// <summary>
        /// Needs both _documento and _lista to be set. If any delete or write throws, the method
        /// stops there, so HouveAlteracao stays true and the list is not reloaded.
        /// </summary>
        public void Salvar()
        {
            OperacaoReestruturacao item = null;
            // Deletions run before inserts and updates, so rows removed in the form are gone
            // before the remaining items are written.
            while (_listaExclusao.Count > 0)
            {
                using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
                {
                    OperacaoReestruturacao clone = _listaExclusao.Pop();
                    // Excluir opens its own data object for each queued entry.
                    Excluir(_documento.NumeroSequencialDocumento, clone.NumeroSequencialOperacaoReestruturacao);
                }
            }

            for (int i = 0; i < _lista.Count; i++)
            {
                item = _lista[i];
                using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
                {
                    // Every written item is pointed at the same Documento instance held in
                    // _documento.
                    item.FormularioReferencia.Documento = _documento;
                    // A sequence number of 0 marks an item never stored, so it is inserted; any
                    // other value is updated in place.
                    if (item.NumeroSequencialOperacaoReestruturacao == 0)
                    {
                        Salvar(item, dados);
                    }
                    else
                    {
                        Atualizar(item, dados);
                    }
                }
            }

            // Reached only after all deletes and writes have returned. It is called with the
            // current document's number, and the two flags are interpreted by that method.
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            HouveAlteracao = false;
            // The list is reloaded from the database so newly inserted items carry the sequence
            // numbers assigned on save.
            _lista.Clear();
            // The existing list object is refilled rather than replaced, so a reference obtained
            // from RetornarLista now shows the reloaded entries. _entidadeSelecionada and the
            // working copy still point to the entities from before the reload.
            _lista.AddRange(ListarPorDocumento());
        }

        /// <summary>
        /// Linear search on the document number and the operation number. A miss gives null, and
        /// that null becomes the working copy. The found entry itself, not a copy, becomes the
        /// working copy.
        /// </summary>
        public OperacaoReestruturacao Selecionar(long numeroSequencialDocumento, int numeroSequencialOperacaoReestruturacao)
        {
            OperacaoReestruturacao item = _lista.Find(delegate(OperacaoReestruturacao o)
            {
                return o.FormularioReferencia.Documento.NumeroSequencialDocumento == numeroSequencialDocumento &&
                        o.NumeroSequencialOperacaoReestruturacao.Equals(numeroSequencialOperacaoReestruturacao);
            });
            _cloneEntidadeSelecionada = item;
            return item;
        }

        /// <summary>
        /// Queries the database for the current document and does not look at _lista.
        /// </summary>
        public List<OperacaoReestruturacao> SelecionarDatasPorDocumento()
        {
            List<OperacaoReestruturacao> lista = null;
            using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                lista = new List<OperacaoReestruturacao>();
                lista = dados.SelecionarDatasPorDocumento(_documento.NumeroSequencialDocumento);
            }
            return lista;
        }
        /// <summary>
        /// Lists entries of every document, not only the current one, and replaces a null result
        /// with an empty list.
        /// </summary>
        private List<OperacaoReestruturacao> Listar()
        {
            List<OperacaoReestruturacao> lista;
            using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                lista = dados.Listar();
            }
            if (Equals(null, lista))
            {
                lista = new List<OperacaoReestruturacao>();
            }
            return lista;
        }

        /// <summary>
        /// Unlike Listar, this returns the data-layer result as it is, with no null replacement.
        /// The constructors and Salvar store it as _lista.
        /// </summary>
        public List<OperacaoReestruturacao> ListarPorDocumento()
        {
            List<OperacaoReestruturacao> lista = null;
            using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                lista = new List<OperacaoReestruturacao>();
                lista = dados.ListarPorDocumento(_documento.NumeroSequencialDocumento);
            }

            return lista;
        }

        /// <summary>
        /// Verifica os erros do formulario
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            List<Validador> listaInformacoesService = new List<Validador>();
            Validador informacao = null;

            string tagGrupoQuadro = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The group tag is looked up by document number, document type and the fixed form
            // name. Field indexes are appended to it further down.
            tagGrupoQuadro = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioOperacaoReestruturacaoFRE");
            GrupoQuadroCampoNegocios negociosTrata = new GrupoQuadroCampoNegocios(tagGrupoQuadro, _documento.NumeroSequencialDocumento);
            // Kept so the working copy can be put back after the loop points it at each entry in
            // turn.
            OperacaoReestruturacao cloneAnterior = _cloneEntidadeSelecionada;

            if (this._lista.Count > 0)
            {
                for (int i = 0; i < this._lista.Count; i++)
                {
                    // Each item becomes the selected clone in turn, because
                    // ValidarOutroEventoSocietario reads UtilizacaoOutroEventoSocietario from that
                    // field. The previous selection is restored after the loop.
                    _cloneEntidadeSelecionada = this._lista[i];

                    try
                    {
                        // The stored DateTime is turned into text with the current culture and
                        // parsed again with Idioma.Cultura; the two must agree on format for a
                        // valid date to pass.
                        ValidarDataOperacaoReestruturacao(_cloneEntidadeSelecionada.DataOperacaoReestruturacao.ToString());
                    }
                    catch (Exception ex)
                    {
                        informacao = new Validador();
                        informacao.MensagemExcecao = ex.Message;
                        informacao.OrigemExcecao = "OperacaoReestruturacao";
                        // The field tag is the group tag plus a field index: 1 is the date, 3 the
                        // other-event text, 4 the description.
                        informacao.TagCampo = tagGrupoQuadro + "1";
                        // The error kind is always CampoVazio for this field, even when the date
                        // was rejected for being invalid or too early.
                        informacao.TipoExcecao = negociosTrata.RetornaExcecao(informacao.TagCampo, TipoVerificacaoErro.CampoVazio);

                        listaInformacoesService.Add(informacao);
                    }

                    try
                    {
                        // The required check inside reads the flag of the entry under test,
                        // because the working copy now points at that entry.
                        ValidarOutroEventoSocietario(_cloneEntidadeSelecionada.DescricaoOutroEvento);
                    }
                    catch (Exception ex)
                    {
                        informacao = new Validador();
                        informacao.MensagemExcecao = ex.Message;
                        informacao.OrigemExcecao = "OperacaoReestruturacao";
                        informacao.TagCampo = tagGrupoQuadro + "3";
                        // TamanhoMinimoMaximo is used even when the failure was the required-text
                        // error.
                        informacao.TipoExcecao = negociosTrata.RetornaExcecao(informacao.TagCampo, TipoVerificacaoErro.TamanhoMinimoMaximo);

                        listaInformacoesService.Add(informacao);
                    }

                    try
                    {
                        // The validator throws ValorInvalidoExcecao for empty text and
                        // TamanhoInvalidoExcecao for a bad length; both are caught here by the
                        // general Exception handler.
                        ValidarDescricaoOperacaoReestruturacao(_cloneEntidadeSelecionada.DescricaoOperacaoReestruturacao);
                    }
                    catch (Exception ex)
                    {
                        informacao = new Validador();
                        informacao.MensagemExcecao = ex.Message;
                        informacao.OrigemExcecao = "OperacaoReestruturacao";
                        informacao.TagCampo = tagGrupoQuadro + "4";
                        informacao.TipoExcecao = negociosTrata.RetornaExcecao(informacao.TagCampo, TipoVerificacaoErro.TamanhoMinimoMaximo);

                        listaInformacoesService.Add(informacao);
                    }
                }
                _cloneEntidadeSelecionada = cloneAnterior;
            }
            else
            {
                try
                {
                    // Throwing and catching at once lets the empty-list case produce its Validador
                    // through the same path as the field errors.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    informacao = new Validador();
                    informacao.MensagemExcecao = ex.Message;
                    informacao.OrigemExcecao = "OperacaoReestruturacao";
                    // The empty-list error carries the bare group tag with no field index.
                    informacao.TagCampo = tagGrupoQuadro;
                    informacao.TipoExcecao = negociosTrata.RetornaExcecao(informacao.TagCampo, TipoVerificacaoErro.CampoVazio);

                    listaInformacoesService.Add(informacao);
                }
            }

            return listaInformacoesService;
        }

        /// <summary>
        /// Reaproveita os formulários do numeroSequencialDocumentoAntigo para o numeroSequencialDocumentoNovo
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                List<OperacaoReestruturacao> lista = dados.ListarPorDocumento(numeroSequencialDocumentoAntigo);
                foreach (OperacaoReestruturacao item in lista)
                {
                    item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    dados.Salvar(item);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // IsDisposed makes repeated calls do nothing in this class, while base.Dispose is
            // still called every time.
            if (!IsDisposed)
            {
                IsDisposed = true;
                if (disposing)
                {
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Retorna os dominios do tipo informado, na versão controlada pelo documento
        /// ou, se o documento não a controla, na última versão do domínio.
        /// </summary>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int versaoDominio = 0;
            ControleDominio controleDominio = null;
            // The domain version fixed on the document wins; without one, the latest version of
            // that domain is used.
            controleDominio = _documento.ControlesDominio.Find(delegate(ControleDominio cd)
                                                                       {
                                                                           return cd.CodigoDominio == (int)tipoDominio;
                                                                       });


            if (controleDominio == null)
            {
                VersaoDominio versao = new VersaoDominio();
                using (VersaoDominioDados dados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    // The returned version is used as it is; versaoDominio is then taken from its
                    // NumeroVersaoDominio.
                    versao = dados.SelecionarUltimaVersao(tipoDominio);
                }
                versaoDominio = versao.NumeroVersaoDominio;
            }
            else
            {
                versaoDominio = controleDominio.NumeroVersaoDominio;
            }

            DominioNegocios negocios = new DominioNegocios();
            // The configured language selects the text of the returned items; the version chosen
            // above fixes which domain entries are listed.
            IList<DetalheDominio> lista = negocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, 0, tipoDominio, TipoDominio.VariosDominios, 0);

            return lista;
        }

        private void Excluir(long numeroSequencialDocumento, int numeroSequencialOperacaoReestruturacao)
        {
            // Each deletion uses its own data object, separate from the write loop in Salvar.
            using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                dados.Excluir(numeroSequencialDocumento, numeroSequencialOperacaoReestruturacao);
            }
        }

        private void Salvar(OperacaoReestruturacao evento, OperacaoReestruturacaoDados dados)
        {
            // Code 999 means a free-text "other" event. Its description must exist in the
            // other-event table first, so it is looked up by text and inserted when the lookup
            // returns -1.
            if (evento.CodigoEventoSocietario == 999)
            {
                // With -1 the text is inserted straight away, and passing by ref lets the data
                // layer update the entity. Any other code is not trusted: it is looked up again by
                // text, and the text is inserted only if that lookup gives -1.
                if (evento.CodigoOutroEvento == -1)
                    dados.SalvarOutroEventoSocietario(ref evento);
                else
                {
                    evento.CodigoOutroEvento = dados.SelecionarCodigoOutroEventoSocietarioPelaDescricao(evento.DescricaoOutroEvento);
                    if (evento.CodigoOutroEvento == -1)
                        dados.SalvarOutroEventoSocietario(ref evento);
                    // The flag is forced true only on the lookup branch. On the direct -1 insert
                    // it keeps whatever value it had.
                    evento.UtilizacaoOutroEventoSocietario = true;
                }
            }
            // The entry is inserted only after its other-event text, when needed, already exists.
            dados.Salvar(evento);
        }

        private void Atualizar(OperacaoReestruturacao evento, OperacaoReestruturacaoDados dados)
        {
            // Here the lookup runs for any non-empty other-event text, whatever the event code. A
            // result such as 0 or -1 causes the text to be inserted before the update.
            if (!string.IsNullOrEmpty(evento.DescricaoOutroEvento))
            {
                evento.CodigoOutroEvento = dados.SelecionarCodigoOutroEventoSocietarioPelaDescricao(evento.DescricaoOutroEvento);
                // A code of 0 or less means the description was not found, so it is stored before
                // the update.
                if (evento.CodigoOutroEvento <= 0)
                {
                    dados.SalvarOutroEventoSocietario(ref evento);
                }
            }
            dados.Atualizar(evento);
        }

        /// <summary>
        /// Empty input, or input made only of slashes and spaces such as "  /  /    ", passes
        /// without any error. A mask with underscores fails as required, and any other text is
        /// parsed and checked against the fiscal years.
        /// </summary>
        private void ValidarDataOperacaoReestruturacao(string dataEvento)
        {
            if (!string.IsNullOrEmpty(dataEvento.Replace("/", "").Trim()))
            {
                if (string.Equals(DATA_VAZIA, dataEvento))
                    throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO);
                try
                {
                    // Parsing uses the configured culture, so the same text can be valid under one
                    // language setting and invalid under another.
                    DateTime dt = DateTime.Parse(dataEvento, Idioma.Cultura);

                    // The document number is narrowed to int for this call, and the fiscal-year
                    // list is read again on every validation.
                    DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                    List<DatasExerciciosSociais> ListaExerciciosSociais = new List<DatasExerciciosSociais>();
                    ListaExerciciosSociais.AddRange(datasExerciciosSociaisNegocios.Listar());
                    DateTime dataExercicioMenor = DateTime.MaxValue;
                    if (ListaExerciciosSociais != null)
                    {
                        foreach (DatasExerciciosSociais listaAntepenultimo in ListaExerciciosSociais)
                        {
                            // Finds the earliest DtInicioExercicio. For example, with fiscal years
                            // starting in year X and year X+1, a date in year X-1 throws
                            // DATA_MENOR_DATA_INICIO_ANTEPEN_EX_SOCIAL.
                            if (listaAntepenultimo.DtInicioExercicio < dataExercicioMenor)
                            {
                                dataExercicioMenor = listaAntepenultimo.DtInicioExercicio;
                            }
                        }

                        // The date must not be before the earliest fiscal-year start of the
                        // document. With no fiscal years listed, the minimum stays
                        // DateTime.MaxValue and every parsed date fails this check.
                        if (dt < dataExercicioMenor)
                        {
                            throw new ValorInvalidoExcecao("DATA_MENOR_DATA_INICIO_ANTEPEN_EX_SOCIAL");
                        }
                    }
                }
                catch (ValorInvalidoExcecao)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao(MSG_ERRO_DATA_INVALIDA);
                }
            }
        }

        /// <summary>
        /// The required rule reads the flag from the working copy, not from the argument, so
        /// callers must point the working copy at the right entry first. For example, 50 characters
        /// pass and 51 fail.
        /// </summary>
        private void ValidarOutroEventoSocietario(string outroEvento)
        {
            try
            {
                // The text is required only when the clone is flagged as using a free-text event;
                // at most 50 characters are allowed.
                if (_cloneEntidadeSelecionada.UtilizacaoOutroEventoSocietario && string.IsNullOrEmpty(outroEvento))
                    throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO); ;
                if (!string.IsNullOrEmpty(outroEvento) && outroEvento.Length > 50)
                    throw new ValorInvalidoExcecao(MSG_ERRO_TAMANHO_INVALIDO);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Null and empty both give CAMPO_OBRIGATORIO. A length failure uses a different exception
        /// type, TamanhoInvalidoExcecao, with the TAMANHO_INVALIDO key.
        /// </summary>
        private static void ValidarDescricaoOperacaoReestruturacao(string descricaoOperacao)
        {
            try
            {
                if (string.IsNullOrEmpty(descricaoOperacao))
                    throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO);
                // Description must be between 5 and 4000 characters; for example 4 characters or
                // 4001 characters fail.
                if (descricaoOperacao.Length > 4000 || descricaoOperacao.Length < 5)
                    throw new TamanhoInvalidoExcecao(MSG_ERRO_TAMANHO_INVALIDO); ;
            }
            catch
            {
                throw;
            }
        }
        
        #region Acoes de Interface

        #region Exportar/Importar

        /// <summary>
        /// The whole list is serialized, not just the working copy. Nothing is written when the
        /// working copy is null.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_cloneEntidadeSelecionada != null)
            {
                Serializador.SerializarXml(_lista, caminhoArquivo);
            }
        }

        /// <summary>
        /// parametros[0] must convert to a long document number; that document is loaded into
        /// _documento before the file is read. The method returns null on success.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                if (!(caminhoArquivo.Contains(".xml")))
                    caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

                DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                _documento = documentoNegocios.Selecionar(Convert.ToInt64(parametros[0].ToString()));

                List<OperacaoReestruturacao> listaOperacaoReestruturacao = null;

                listaOperacaoReestruturacao = Serializador.DeserializarXml<List<OperacaoReestruturacao>>(caminhoArquivo);

                // When deserialization returns null the import stops with an empty-import error.
                if (listaOperacaoReestruturacao != null)
                {
                    // Entries already in memory are discarded and only the file's distinct entries
                    // are kept. Database rows are not removed here, so rows already saved for the
                    // document stay.
                    _lista = new List<OperacaoReestruturacao>();
                }
                else
                {
                    throw new ValorInvalidoExcecao("OPERACAO_REESTRUTURACAO_NAO_IMPORTADO_VAZIO");
                }

                foreach (OperacaoReestruturacao opRe in listaOperacaoReestruturacao)
                {
                    bool isOperacaoReestruturacaoEncontrada = false;
                    // An imported entry equal in every compared field to one already taken from
                    // the same file is added only once.
                    foreach (OperacaoReestruturacao opReAux in _lista)
                    {
                        //Critério de ocorrência da operação de reestruturação
                        if (opRe.CodigoEventoSocietario == opReAux.CodigoEventoSocietario &&
                            opRe.CodigoOutroEvento == opReAux.CodigoOutroEvento &&
                            opRe.DataOperacaoReestruturacao == opReAux.DataOperacaoReestruturacao &&
                            opRe.DescricaoEventoSocietario == opReAux.DescricaoEventoSocietario &&
                            opRe.DescricaoOperacaoReestruturacao == opReAux.DescricaoOperacaoReestruturacao &&
                            opRe.DescricaoOutroEvento == opReAux.DescricaoOutroEvento &&
                            opRe.UtilizacaoOutroEventoSocietario == opReAux.UtilizacaoOutroEventoSocietario)
                        {
                            isOperacaoReestruturacaoEncontrada = true;
                            break;
                        }
                    }

                    if (!isOperacaoReestruturacaoEncontrada)
                    {
                        _lista.Add(opRe);
                    }
                }

                if (_lista != null)
                {
                    // Sequence numbers are reset to 0 so Salvar inserts every imported entry as
                    // new for the selected document.
                    foreach (OperacaoReestruturacao op in _lista)
                    {
                        op.NumeroSequencialOperacaoReestruturacao = 0;
                    }
                    // Salvar reloads from the database, so afterwards _lista holds every stored
                    // entry of the document, not only the imported ones.
                    Salvar();
                }
                else
                {
                    throw new ValorInvalidoExcecao("OPERACAO_REESTRUTURACAO_NAO_IMPORTADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The same path completion is repeated inside ImportarXml, which receives the original
            // path.
            string caminhoVerificado = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The file is deserialized here only to reject a null result before anything is
            // deleted, and ImportarXml deserializes it again.
            if (Serializador.DeserializarXml<List<OperacaoReestruturacao>>(caminhoVerificado) == null)
                throw new ValorInvalidoExcecao("OPERACAO_REESTRUTURACAO_NAO_IMPORTADO_VAZIO");
            using (OperacaoReestruturacaoDados opReEventoSocietarioDados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
            {
                // All existing entries of the document are removed first, so importing a section
                // replaces it instead of appending.
                opReEventoSocietarioDados.Excluir(numeroSequencialDocto);
            }
            // The document number is passed as parametros[0], which ImportarXml converts back to a
            // long.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);

        }

        /// <summary>
        /// Always throws Exception; this class has no import for that form.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Starts a new entry. Both the target and the working copy are fresh entities with the
        /// default values of OperacaoReestruturacao.
        /// </summary>
        public void IncluirItem()
        {
            _entidadeSelecionada = new OperacaoReestruturacao();
            // The clone holds the edits and the selected entity is only written from it on
            // SalvarItem, so cancelling leaves the list unchanged.
            _cloneEntidadeSelecionada = new OperacaoReestruturacao();
            _novoItem = true;
        }

        public void ExcluirItem()
        {
            // The item is queued for database deletion on the next Salvar; a never-saved item has
            // number 0 and is still queued.
            _listaExclusao.Push(_entidadeSelecionada);
            // If the target was a new entry not yet in the list, Remove finds nothing, yet the
            // entry was still pushed for deletion above.
            _lista.Remove(_entidadeSelecionada);
            HouveAlteracao = true;
            // After a removal the editing state is reset to a blank new entry.
            IncluirItem();
        }

        /// <summary>
        /// The entity may come from a sorted view held by the caller. It is matched with Equals.
        /// When found, its values are copied into the working copy; otherwise a new entry is
        /// started.
        /// </summary>
        public void SelecionarItem(OperacaoReestruturacao entidadeSelecionadaListaOrdenada)
        {
            if (EntidadeExternaExisteNaListaInterna(entidadeSelecionadaListaOrdenada))
            {
                SelecionarEntidadeInterna(entidadeSelecionadaListaOrdenada);
            }
            else
            {
                IncluirItem();
            }
        }

        public void SalvarItem()
        {
            // Edits are copied into the entity that is in the list, so for an existing item the
            // list entry changes in place.
            CopiarValores(_cloneEntidadeSelecionada, _entidadeSelecionada);
            if (_novoItem)
            {
                bool isOperacaoReestruturacaoEncontrada = false;
                // The duplicate check runs only for new entries and compares six fields, not
                // DescricaoEventoSocietario. An edited existing entry is never checked against the
                // others.
                foreach (OperacaoReestruturacao opRe in _lista)
                {
                    //Critério de ocorrência da operação de reestruturação
                    if (_entidadeSelecionada.CodigoEventoSocietario == opRe.CodigoEventoSocietario &&
                        _entidadeSelecionada.CodigoOutroEvento == opRe.CodigoOutroEvento &&
                        _entidadeSelecionada.DataOperacaoReestruturacao == opRe.DataOperacaoReestruturacao &&
                        _entidadeSelecionada.DescricaoOperacaoReestruturacao == opRe.DescricaoOperacaoReestruturacao &&
                        _entidadeSelecionada.DescricaoOutroEvento == opRe.DescricaoOutroEvento &&
                        _entidadeSelecionada.UtilizacaoOutroEventoSocietario == opRe.UtilizacaoOutroEventoSocietario)
                    {
                        isOperacaoReestruturacaoEncontrada = true;
                        break;
                    }
                }
                if (!isOperacaoReestruturacaoEncontrada)
                {
                    _lista.Add(_entidadeSelecionada);
                    _novoItem = false;
                }
                else
                {
                    // The duplicate is not added and _novoItem stays true, so the user can change
                    // the values and save again.
                    throw new Exception("EXISTEM_DADOS_COM_ESTA_CONFIGURACAO");
                }
            }
            HouveAlteracao = true;
        }

        /// <summary>
        /// The count comes from the database for the given document number, not from _lista, so
        /// unsaved additions or removals are not included.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (OperacaoReestruturacaoDados dados = new OperacaoReestruturacaoDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Acoes Internas

        private void SelecionarEntidadeInterna(OperacaoReestruturacao entidadeExterna)
        {
            int indiceEncontrado = PesquisarIndiceEntidade(entidadeExterna);
            // The index is checked against the list bounds before use; a miss falls back to
            // starting a new item.
            if (indiceEncontrado > -1 && indiceEncontrado < _lista.Count)
            {
                _entidadeSelecionada = _lista[indiceEncontrado];
                // Copying into the working copy keeps the list entry unchanged until SalvarItem
                // copies the edits back.
                CopiarValores(_entidadeSelecionada, _cloneEntidadeSelecionada);
                _novoItem = false;
            }
            else
            {
                IncluirItem();
            }
        }

        /// <summary>
        /// Builds new entities in the same order as _lista, using CopiarValores for each one.
        /// </summary>
        private List<OperacaoReestruturacao> ClonarLista()
        {
            List<OperacaoReestruturacao> listaClone = new List<OperacaoReestruturacao>();
            OperacaoReestruturacao opReAux;

            foreach (OperacaoReestruturacao opRe in _lista)
            {
                opReAux = ClonarEntidade(opRe);
                listaClone.Add(opReAux);
            }

            return listaClone;
        }

        private void CopiarValores(OperacaoReestruturacao origem, OperacaoReestruturacao destino)
        {
            // NumeroSequencialOperacaoReestruturacao is not copied, so a list entry keeps its own
            // number when SalvarItem copies edits into it.
            destino.CodigoEventoSocietario = origem.CodigoEventoSocietario;
            destino.CodigoOutroEvento = origem.CodigoOutroEvento;
            DateTime data = origem.DataOperacaoReestruturacao;
            // Only the date part is copied, so any time of day is dropped on copy.
            destino.DataOperacaoReestruturacao = new DateTime(data.Year, data.Month, data.Day);
            destino.DescricaoOperacaoReestruturacao = origem.DescricaoOperacaoReestruturacao;
            destino.DescricaoOutroEvento = origem.DescricaoOutroEvento;
            destino.DescricaoEventoSocietario = origem.DescricaoEventoSocietario;
            // Only the document number is written, into the destination's existing Documento
            // object; the Documento reference itself is not replaced.
            destino.FormularioReferencia.Documento.NumeroSequencialDocumento = origem.FormularioReferencia.Documento.NumeroSequencialDocumento;
            destino.UtilizacaoOutroEventoSocietario = origem.UtilizacaoOutroEventoSocietario;
        }

        private OperacaoReestruturacao ClonarEntidade(OperacaoReestruturacao origem)
        {
            OperacaoReestruturacao destino = new OperacaoReestruturacao();
            CopiarValores(origem, destino);
            return destino;
        }

        /// <summary>
        /// Returns the index of the first match or -1. For example, in a list [A, B, C] a search
        /// equal to B returns 1, and a search matching nothing returns -1.
        /// </summary>
        private int PesquisarIndiceEntidade(OperacaoReestruturacao entidadePesquisada)
        {
            int indice = 0;
            bool isEntidadeEncontrada = false;
            while (indice < _lista.Count && !isEntidadeEncontrada)
            {
                OperacaoReestruturacao opRe = _lista[indice];
                // Matching uses OperacaoReestruturacao.Equals, which decides whether an item from
                // a sorted view is found here.
                if (opRe.Equals(entidadePesquisada))
                {
                    isEntidadeEncontrada = true;
                }
                else
                {
                    indice++;
                }
            }
            if (!isEntidadeEncontrada)
            {
                indice = -1;
            }

            return indice;
        }

        private bool EntidadeExternaExisteNaListaInterna(OperacaoReestruturacao entidadeSelecionadaListaOrdenada)
        {
            // True for any index from 0 up, meaning Equals matched some entry in _lista.
            int indiceEntidadeEncontrada = PesquisarIndiceEntidade(entidadeSelecionadaListaOrdenada);
            return indiceEntidadeEncontrada >= 0;
        }
        #endregion




    }
}
