/*
 * Handles persistence and queries for Documento records in the business layer. Most read methods
 * open a DocumentoDados over the shared Database with ASSINATURA_DOCUMENTO inside a using block
 * and return what it gives. Salvar works on the instance's _documento: it sets literal, executable
 * and field-group versions, then looks up a stored match and either inserts, inserts a new
 * version, or updates. After an insert it also records active domain versions and cadastral-form
 * data, and every branch ends by reconciling the re-presentation reasons. The Excluir methods
 * first reset the delivered-pending state of documents that point at the deleted one, and the
 * instance methods need _documento set beforehand.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.Collections;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Camada de negócios de acesso ao Documento.
    /// </summary>
    /// <remarks>
    /// Manter essa classe como parcial para que ela possa ser estendida pela infraestrutura.
    /// </remarks>
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {

        #region Métodos públicos

        /// <summary>
        /// Looks up one document by its sequential number and returns whatever the data layer
        /// yields; the local starts as null only to be overwritten.
        /// </summary>
        public Documento Selecionar(long numeroSequencialDocumento)
        {
            Documento documento = null;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documento = dados.Selecionar(numeroSequencialDocumento);
            }

            return documento;
        }

        /// <summary>
        /// Same lookup as the single-argument overload, but passes onlyEnet through to the data
        /// layer, which decides how the flag narrows the search.
        /// </summary>
        public Documento Selecionar(long numeroSequencialDocumento, bool onlyEnet)
        {
            Documento documento = null;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documento = dados.Selecionar(numeroSequencialDocumento, onlyEnet);
            }

            return documento;
        }
        
        /// <summary>
        /// Reads the document with this type, reference date, version and registry key from
        /// SelecionarDocumentoWeb and, when it carries a non-empty delivery protocol, copies
        /// protocol, delivery date and responsible login onto the local document with the same key.
        /// Returns true whenever the web copy has a protocol, even if no local document matched and
        /// nothing was updated; returns false when the web copy is null or has no protocol.
        /// </summary>
        public bool RecuperarProtocoloEntrega(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio)
        {
            Documento docDB2 = SelecionarDocumentoWeb(codigoTipo, dataReferencia, numeroVersao, numeroSequencialRegistroNorrovio);

            if (docDB2 != null && !string.IsNullOrEmpty(docDB2.ProtocoloEntrega))
            {
                Documento docLocal = SelecionarDocumento(codigoTipo, dataReferencia, numeroVersao, numeroSequencialRegistroNorrovio);

                if (docLocal != null)
                {
                    AtualizarProtocoloEntrega(docLocal.NumeroSequencialDocumento, docDB2.ProtocoloEntrega, docDB2.DataEntrega, docDB2.NomeLoginResponsavelEntrega);
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Uses the natural key of the current _documento, so _documento and its CompanhiaAberta
        /// must be non-null before this is called.
        /// </summary>
        public Documento SelecionarDocumento()
        {
            return SelecionarDocumento(_documento.CodigoTipoDocumento, _documento.DataReferenciaDocumento, _documento.NumeroVersaoDocumento, _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
        }
        
        /// <summary>
        /// The empty list is replaced by the data layer's result, so callers get exactly what
        /// ListarDocumentosSemProtocolo returns.
        /// </summary>
        public List<Documento> ListarDocumentosSemProtocolo()
        {
            List<Documento> documentos = new List<Documento>();

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentos = dados.ListarDocumentosSemProtocolo();
            }

            return documentos;
        }

        /// <summary>
        /// Takes no key at all; which document counts as the latest is decided entirely inside
        /// DocumentoDados.
        /// </summary>
        public Documento SelecionarUltimoDocumento()
        {
            Documento documento = null;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documento = dados.SelecionarUltimoDocumento();
            }

            return documento;
        }

        /// <summary>
        /// Natural-key lookup (type, reference date, version, registry number), the same one Salvar
        /// uses for cadastral and shareholder-register types.
        /// </summary>
        public Documento SelecionarDocumento(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio)
        {
            Documento documento = null;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documento = dados.Selecionar(codigoTipo,dataReferencia,numeroVersao,numeroSequencialRegistroNorrovio);
            }

            return documento;
        }

        /// <summary>
        /// Lookup by type, registry number and sequential number, routed to a different Selecionar
        /// overload of the data layer than the natural-key one.
        /// </summary>
        public Documento SelecionarDocumento(int codigoTipo, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        {
            Documento documento = null;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documento = dados.Selecionar(codigoTipo, numeroSequencialRegistroNorrovio, numeroSequencialDocumento);
            }

            return documento;
        }

        /// <summary>
        /// Returns the count reported by the data layer; the local default of 0 is never returned
        /// on its own.
        /// </summary>
        public int NumeroDocumentosDB()
        {
            int retorno = 0;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                retorno = dados.NumeroDocumentosDB();
            }

            return retorno;
        }

        /// <summary>
        /// Asks the data layer for the latest version related to the given type, registry and
        /// sequential number.
        /// </summary>
        public Documento SelecionarUltimaVersao(int codigoTipo, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        {
            Documento documento = null;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documento = dados.SelecionarUltimaVersao(codigoTipo, numeroSequencialRegistroNorrovio, numeroSequencialDocumento);
            }

            return documento;
        }

        /// <summary>
        /// Returns the highest version number the data layer finds for this type, reference date
        /// and registry.
        /// </summary>
        public int SelecionarVersaoUltimoDocumento(int codigoTipo, DateTime dataReferencia, int numeroSequencialRegistroNorrovio)
        {
            int versao = 0;

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                versao = dados.SelecionarVersaoUltimoDocumento(codigoTipo, dataReferencia, numeroSequencialRegistroNorrovio);
            }

            return versao;
        }

        /// <summary>
        /// Lists every document the data layer associates with the given registry number.
        /// </summary>
        public List<Documento> ListarPorRegistroNorrovio(int numeroSequencialRegistroNorrovio)
        {
            List<Documento> documentos = new List<Documento>();

            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentos = dados.Listar(numeroSequencialRegistroNorrovio);
            }

            return documentos;
        }

		/// <summary>
		/// Saves _documento and returns the key of the row it ended up in: a new id for an insert,
		/// or the existing id for an update. On any exception _houveAlteracao is set to true and
		/// the exception is rethrown; on success it is set to false.
		/// </summary>
		public object Salvar()
		{
            object chave = null;
            
            try
            {
                // The current literal version is stamped on the document before any lookup, so
                // every branch below stores it.
                LiteralNegocios literalNegocios = new LiteralNegocios();
                _documento.VersaoLiteral = literalNegocios.RetornarVersaoLiteralAtual();

                // Stamps the latest executable system version as reported by the data layer.
                using (VersaoExecutavelSistemaDados dados = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    _documento.VersaoExecutavelSistema = dados.SelecionarUltimaVersao();
                }                    
                
                using (VersaoGrupoQuadroCampoDados dados = new VersaoGrupoQuadroCampoDados(Database, ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO))
                {
                    // Reduced cadastral forms pick the field-group version from the year of the
                    // first date of the last fiscal year: 2016 gives 1, 2017 gives 2, 2018 or
                    // later gives 3. Every other type asks the data layer by type code, and the
                    // data object is opened even when it is not used.
                    if (_documento.CodigoTipoDocumento == (int)TipoDocumento.FormularioCadastralResumido)
                    {
                        if (_documento.PrimeiraDataUltimoExercicioSocial.Year < 2017)
                            _documento.NumeroVersaoGrupoQuadroCampo = 1;
                        else if (_documento.PrimeiraDataUltimoExercicioSocial.Year < 2018)
                            _documento.NumeroVersaoGrupoQuadroCampo = 2;
                        else
                            _documento.NumeroVersaoGrupoQuadroCampo = 3;
                    }
                    else
                    {
                        _documento.NumeroVersaoGrupoQuadroCampo = dados.Selecionar(_documento.CodigoTipoDocumento);
                    }
                }

                // Adjustment and validation run after the version fields are set and before the
                // document data layer is opened, so an exception from them leaves nothing written
                // by the steps below.
                AjustarDocumento();
                ValidarAcaoSalvar();

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // The file generation date is handed to this data-layer instance before any
                    // select or save is made through it.
                    documentoDados.AtribuirDataGeracaoArquivo(_documento.DataGeracaoArquivo);

                    Documento docLocal = null;
                    // GetHashCode on these enum members yields their underlying integer, so this
                    // compares type codes. Shareholder-register and both cadastral types are
                    // matched by natural key alone; every other type also needs the statement type
                    // and preparation criterion.
                    if (_documento.CodigoTipoDocumento == TipoDocumento.IPERegistroAcionista.GetHashCode() || _documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastral.GetHashCode() || _documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastralResumido.GetHashCode())
                    {
                        docLocal = documentoDados.Selecionar(_documento.CodigoTipoDocumento, _documento.DataReferenciaDocumento, _documento.NumeroVersaoDocumento, _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                    }
                    else
                    {
                        FormularioDemonstracaoFinanceiraNegocios _formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios();
                
                        // Financial statement data is read with the document's own sequential
                        // number; for a document not yet saved it may find nothing, and then both
                        // values passed below stay 0.
                        FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = _formularioDemonstracaoFinanceiraNegocios.Selecionar(_documento.NumeroSequencialDocumento);

                        int tipoDemonstrativo = 0;
                        long tipoCriterio = 0;
                        if (formularioDemonstracaoFinanceira != null)
                        {
                            tipoDemonstrativo = formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo;
                            tipoCriterio = formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao;
                        }

                        docLocal = documentoDados.SelecionarITRDFP(_documento.CodigoTipoDocumento, _documento.DataReferenciaDocumento, _documento.NumeroVersaoDocumento, _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio, tipoDemonstrativo, tipoCriterio);
                    }
                   
                    // Cadastrar
                    if (docLocal == null && _documento.NumeroSequencialDocumento < 1)
                    {
                        // A shareholder-register document, or one whose relation is 0, is stored
                        // with no related document.
                        if (_documento.CodigoTipoDocumento == TipoDocumento.IPERegistroAcionista.GetHashCode() || _documento.DocumentoRelacionado == 0)
                        {
                            _documento.DocumentoRelacionado = null;
                        }
                        // The key returned by the insert identifies the new row and is used for
                        // every dependent write below.
                        chave = documentoDados.Salvar(_documento);                        

                        // Only the insert branches record domain versions and cadastral-form data;
                        // the update branch further down does neither.
                        SalvarVersaoDominio(chave);

                        SalvarDocumentoFormularioCadastral(chave, _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                        // The in-memory document takes the new id so SalvarMotivosReapresentacao
                        // can compare reasons against it.
                        _documento.NumeroSequencialDocumento = int.Parse(chave.ToString(), Idioma.Cultura);
                        // Each current reason is pointed at the new row and the current version
                        // before the previous version's reasons are appended unchanged.
                        foreach (var MotivoReapresentacaoDocumento in _documento.MotivosReapresentacaoDocumento)
                        {                            
                            MotivoReapresentacaoDocumento.NumeroSequencialDocumento = Convert.ToInt64(chave);
                            MotivoReapresentacaoDocumento.VersaoDocumento = _documento.NumeroVersaoDocumento;
                        }
                        _documento.MotivosReapresentacaoDocumento.AddRange(_documento.MotivosReapresentacaoDocumentoAnteriores);
                        SalvarMotivosReapresentacao(chave);                        
                    }
                    else
                    // Atualizar documento já enviado para o banco
                    if (docLocal != null && !string.IsNullOrEmpty(docLocal.ProtocoloEntrega) && docLocal.NumeroSequencialDocumento != _documento.NumeroSequencialDocumento) 
                    {
                        // The stored row already has a delivery protocol and is a different row,
                        // so a new version is inserted instead of overwriting it: for example
                        // stored version 2 is saved as version 3. Only the current reasons get the
                        // new id and version here, and previous reasons are not appended.
                        _documento.NumeroVersaoDocumento = ++_documento.NumeroVersaoDocumento;

                        chave = documentoDados.Salvar(_documento);                        
                        
                        SalvarVersaoDominio(chave);
                        SalvarDocumentoFormularioCadastral(chave, _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                        _documento.NumeroSequencialDocumento = int.Parse(chave.ToString(), Idioma.Cultura);
                        for (int i = 0; i < _documento.MotivosReapresentacaoDocumento.Count; i++)
                        {
                            _documento.MotivosReapresentacaoDocumento[i].NumeroSequencialDocumento = Convert.ToInt64(chave);
                            _documento.MotivosReapresentacaoDocumento[i].VersaoDocumento = _documento.NumeroVersaoDocumento;
                        }
                        SalvarMotivosReapresentacao(chave);
                    }
                    else
                    {
                        // Reached when no stored match exists but _documento already has an id of
                        // 1 or more, so a placeholder carrying that id is built for Atualizar and
                        // the key is the document's own id.
                        if (docLocal == null)
                        {
                            docLocal = new Documento();
                            docLocal.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                            chave = _documento.NumeroSequencialDocumento;
                        }
                        else
                        {
                            // A match exists without a delivery protocol (otherwise the branch
                            // above would have run). If _documento was never saved and has no
                            // protocol either, saving would create a duplicate presentation, so it
                            // is rejected.
                            if (_documento.NumeroSequencialDocumento < 1 && string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                            {
                                throw new ValorInvalidoExcecao("APRESENTACAO_DOCUMENTO_EXISTENTE");
                            }
                            // The update targets the stored row's id even when _documento carries
                            // a different one.
                            chave = docLocal.NumeroSequencialDocumento;
                        }
                        
                        documentoDados.Atualizar(_documento, docLocal);                    
                        
                        // When both the incoming and the stored cadastral document name a related
                        // document and those differ, and the issuer category differs between the
                        // two related documents, all quotation, treasury-held movement and
                        // other-securities rows of the stored document are deleted.
                        if 
                        (
                            _documento.DocumentoRelacionado.HasValue &&
                            docLocal.DocumentoRelacionado.HasValue &&
                            _documento.DocumentoRelacionado != docLocal.DocumentoRelacionado &&
                            (
                                _documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastral.GetHashCode() ||
                                _documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastralResumido.GetHashCode()
                            )
                        )
                        {
                            FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios();
                            if (formularioCadastralNegocios.VerificarDiferencasCategoriaEmissorDocumentos(_documento.DocumentoRelacionado.Value, docLocal.DocumentoRelacionado.Value))
                            {
                                CotacaoValoresMobiliariosNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNegocios();
                                cotacaoValoresMobiliariosNegocios.ExcluirTodos(docLocal.NumeroSequencialDocumento);
                                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios();
                                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ExcluirTodos(docLocal.NumeroSequencialDocumento);
                                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios();
                                outrosValoresMobiliariosEmitidosNegocios.ExcluirTodos(docLocal.NumeroSequencialDocumento);
                            }
                        }
                        // Reasons are reconciled after the update in this branch as in the two
                        // insert branches.
                        SalvarMotivosReapresentacao(chave);                        
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including the validation error above, leaves the instance flagged
                // as changed before the original exception continues upward.
                _houveAlteracao = true;
                throw;
            }
            _houveAlteracao = false;
            return chave;
		}

        public void Excluir()
        {
            try
            {
                using ( DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Every document whose relation points at the one being deleted gets its
                    // delivered-pending state reset before the delete, using a second
                    // DocumentoDados opened by ListarDocumentosRelacionados.
                    foreach (Documento documento in ListarDocumentosRelacionados(_documento.NumeroSequencialDocumento))
                    {
                        AtualizarPendenciaDocumentoEntregue(true, false, documento.NumeroSequencialDocumento);
                    }
                    dados.Excluir(_documento);
                    // The shared document no longer names a stored document: the domain lists go back to the latest versions.
                    if (Documento != null && Documento.NumeroSequencialDocumento == _documento.NumeroSequencialDocumento)
                        Documento = null;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Branches on the type of the instance's _documento, not on the document with the given
        /// number, so _documento must be set. IPE documents go through ExcluirIpe, with no update
        /// of related documents.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                if (_documento.CodigoTipoDocumento != TipoDocumento.IPE.GetHashCode())
                {
                    using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                    {
                        // Same reset of related documents as in Excluir(), keyed on the number
                        // passed in.
                        foreach (Documento documento in ListarDocumentosRelacionados(numeroSequencialDocumento))
                        {
                            AtualizarPendenciaDocumentoEntregue(true, false, documento.NumeroSequencialDocumento);
                        }
                        dados.Excluir(numeroSequencialDocumento);
                    }
                }
                else
                {
                    using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                    {
                        dados.ExcluirIpe(numeroSequencialDocumento);
                    }
                }
              
            }
            catch (Exception e)
            {
                throw e;
            }
            
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Opens its own DocumentoDados and returns the list from inside the using block; callers
        /// may already hold another open instance.
        /// </summary>
        private List<Documento> ListarDocumentosRelacionados(long numeroSequencialDocumentoRelacionado)
        {
            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return dados.ListarDocumentosRelacionados(numeroSequencialDocumentoRelacionado);
            }                    
        }

        /// <summary>
        /// Copies every active domain version into domain control for the new document; with no
        /// active versions nothing is written. The key is parsed with Idioma.Cultura, so it must be
        /// an integer.
        /// </summary>
        private void SalvarVersaoDominio(object documentoId)
        {
            IList<VersaoDominio> versoes = new List<VersaoDominio>();
            
            using (VersaoDominioDados dados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
            {
                versoes = dados.ListarAtivos();
            }

            if (versoes.Count > 0)
            {

                using (ControleDominioDados dados = new ControleDominioDados(Database, ASSINATURA_CONTROLE_DOMINIO))
                {
                    dados.Salvar(versoes, int.Parse(documentoId.ToString(), Idioma.Cultura));
                }
            }
        }

        private void SalvarMotivosReapresentacao(object documentoId)
        {
            
            // A fresh DocumentoNegocios for the saved key supplies its current and previous
            // reasons, which are appended to those already in _documento.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Convert.ToInt64(documentoId));
            _documento.MotivosReapresentacaoDocumento.AddRange(documentoNegocios.RetornarMotivosReapresentacaoDocumento());
            _documento.MotivosReapresentacaoDocumento.AddRange(documentoNegocios.RetornarMotivosReapresentacaoDocumentoAnterior());
            if (_documento.MotivosReapresentacaoDocumento != null)
            {
                // Reasons belonging to another document are moved to this one and given a negated
                // random id, zero or below, so the save loop inserts them as new rows instead of
                // updating the originals: Next() returning 12345 gives -12345.
                foreach(var motivodocumento in _documento.MotivosReapresentacaoDocumento)
                {
                    if (motivodocumento.NumeroSequencialDocumento != _documento.NumeroSequencialDocumento)
                    {
                        motivodocumento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                        motivodocumento.NumeroSequencialMotivoReapresentacao = new Random().Next() * -1;
                    }
                }

                // Removes duplicates with the same description and document version, keeping the
                // earlier entry but giving it the larger id, so a stored positive id wins over a
                // temporary negative one. For example [A, v2, -77] and [A, v2, 15] become one
                // entry with id 15; j-- rechecks the item shifted into the removed slot.
                for (int i = 0; i < _documento.MotivosReapresentacaoDocumento.Count; i++)
                {
                    for (int j = i + 1; j < _documento.MotivosReapresentacaoDocumento.Count; j++)
                    {
                        if (_documento.MotivosReapresentacaoDocumento[i].Descricao == _documento.MotivosReapresentacaoDocumento[j].Descricao && 
                            _documento.MotivosReapresentacaoDocumento[i].VersaoDocumento == _documento.MotivosReapresentacaoDocumento[j].VersaoDocumento)
                        {
                            if (_documento.MotivosReapresentacaoDocumento[j].NumeroSequencialMotivoReapresentacao > _documento.MotivosReapresentacaoDocumento[i].NumeroSequencialMotivoReapresentacao)
                            {
                                _documento.MotivosReapresentacaoDocumento[i].NumeroSequencialMotivoReapresentacao = _documento.MotivosReapresentacaoDocumento[j].NumeroSequencialMotivoReapresentacao;
                            }
                            _documento.MotivosReapresentacaoDocumento.RemoveAt(j);
                            j--;
                        }                        
                    }
                }

                using (MotivoReapresentacaoDocumentoDados dados = new MotivoReapresentacaoDocumentoDados(Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                {


                    int contadorMotivos = 0;

                    for (; contadorMotivos < _documento.MotivosReapresentacaoDocumento.Count; contadorMotivos++)
                    {

                        // A language code of 0 is stored as 1.
                        if (_documento.MotivosReapresentacaoDocumento[contadorMotivos].CodigoIdioma == 0)
                        {
                            _documento.MotivosReapresentacaoDocumento[contadorMotivos].CodigoIdioma = 1;
                        }

                        MotivoReapresentacaoDocumento motivoCache = null;

                        // A positive id means the reason already exists and is updated; when a
                        // cache is present, its matching entry is taken out of it.
                        if (_documento.MotivosReapresentacaoDocumento[contadorMotivos].NumeroSequencialMotivoReapresentacao > 0)
                        {
                            if (_motivosReapresentacaoCache != null)
                            {
                                motivoCache = _motivosReapresentacaoCache.Find(mrd => mrd.NumeroSequencialMotivoReapresentacao == _documento.MotivosReapresentacaoDocumento[contadorMotivos].NumeroSequencialMotivoReapresentacao);
                                _motivosReapresentacaoCache.Remove(motivoCache);
                            }

                            dados.Atualizar(_documento.MotivosReapresentacaoDocumento[contadorMotivos]);
                        }
                        else
                        {
                            // New reasons get the key passed in and are inserted only when that
                            // key and the version are positive and the description is not empty;
                            // any other new reason is skipped without error.
                            _documento.MotivosReapresentacaoDocumento[contadorMotivos].NumeroSequencialDocumento = Convert.ToInt64(documentoId);

                            if (_documento.MotivosReapresentacaoDocumento[contadorMotivos].NumeroSequencialDocumento > 0 && _documento.MotivosReapresentacaoDocumento[contadorMotivos].VersaoDocumento > 0 && !string.IsNullOrEmpty(_documento.MotivosReapresentacaoDocumento[contadorMotivos].Descricao))
                            {
                                _documento.MotivosReapresentacaoDocumento[contadorMotivos].NumeroSequencialDocumento = int.Parse(documentoId.ToString(), Idioma.Cultura);
                                dados.Salvar(_documento.MotivosReapresentacaoDocumento[contadorMotivos]);
                            }

                        }
                    }

                    // Deletions run only when the cache was loaded, and each removed reason is
                    // deleted by its own id.
                    if (_motivosReapresentacaoCache != null)
                    {
                        foreach (MotivoReapresentacaoDocumento motivo in _motivosReapresentacaoRemovidos)
                            dados.Excluir(motivo.NumeroSequencialMotivoReapresentacao);
                    }
                }
            }
        }

        /// <summary>
        /// Preenche a lista de companhias com todas as companhias 
        /// </summary>
        public IList<CompanhiaAberta> ListarCompanhias()
        {
            // Delegates to a new CompanhiaAbertaNegocios each call.
            CompanhiaAbertaNegocios _companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
            return _companhiaAbertaNegocios.ListarCompanhias();
        }

        /// <summary>
        /// This method and the four below each return the ListarDominios detail list for one domain
        /// kind.
        /// </summary>
        public IList<DetalheDominio> ListarTiposDocumento()
        {
            return ListarDominios(TipoDominio.TipoDocumento);
        }

        public IList<DetalheDominio> ListarMoedas()
        {
            return ListarDominios(TipoDominio.Moeda);
        }

        public IList<DetalheDominio> ListarEscalasMoeda()
        {
            return ListarDominios(TipoDominio.EscalaMoeda);
        }

        public IList<DetalheDominio> ListarEscalasQuantidade()
        {
            return ListarDominios(TipoDominio.EscalaQuantidade);
        }

        public IList<DetalheDominio> ListarTiposApresentacao()
        {
            return ListarDominios(TipoDominio.TipoApresentacao);
        }

        /// <summary>
        /// Replaces _documento's previous-version reasons with what the data layer finds for this
        /// key, type, date, version and registry, and returns that same list. The insert branch of
        /// Salvar appends this list to the current reasons, so it should be loaded before saving a
        /// new document.
        /// </summary>
        public IList<MotivoReapresentacaoDocumento> ListarMotivosReapresentacaoDocumentoAnteriores(long numeroSequencialDocumento, int tipoDocumento, DateTime dataReferencia, int versaoDocumento, long numeroSequencialRegistroNORROVIO)
        {
            _documento.MotivosReapresentacaoDocumentoAnteriores = new List<MotivoReapresentacaoDocumento>();
            using (MotivoReapresentacaoDocumentoDados dados = new MotivoReapresentacaoDocumentoDados(Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
            {
                _documento.MotivosReapresentacaoDocumentoAnteriores = dados.Listar(numeroSequencialDocumento, tipoDocumento, dataReferencia, versaoDocumento, numeroSequencialRegistroNORROVIO);
            }
            return _documento.MotivosReapresentacaoDocumentoAnteriores;
        }
        #endregion
    }
}
