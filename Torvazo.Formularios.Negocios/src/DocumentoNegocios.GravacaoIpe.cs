/*
 * Saves a document, with special handling for IPE and new reference form documents, and imports a
 * reference form from XML files. SalvarIpe drives the save. It stamps literal, executable and
 * field-group versions on the shared _documento, then validates and marks pending status. It then
 * takes one of four persistence paths: import, new document, new version, or in-place update.
 * Subjects, publications and resubmission reasons are written through helper methods that read the
 * same _documento and the _boolImportar flag, so _documento must be fully filled before SalvarIpe
 * runs. ManutencaoCompanhia separately realigns a company's registration data and its documents.
 */
using System;
using System.Transactions;
using System.Windows.Forms;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Forms;

namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region IDocumento Membros

        /// <summary>
        /// Clears both the subject rows and the "new" subject rows of one document. SalvarIpe's
        /// in-place update path calls this right after updating the document.
        /// </summary>
        public void ExcluirAssuntos(long numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // Both deletes run through the same data object, old table first, and are keyed on
                // the same sequence number.
                documentoDados.ExcluirAssunto(numeroSequencialDocumento);
                documentoDados.ExcluirNovoAssunto(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Returns the highest publication code as the data layer gives it. SalvarPublicacoes adds
        /// 1 to this value to build the next code, so the result is not itself a free code.
        /// </summary>
        public int SelecionarCodigoPublicacao()
        {
            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return dados.SelecionarCodigoPublicacao();
            }
        }

        /// <summary>
        /// Routes a publication by its Ordem. Ordem 2 goes to the "new" publication store and is
        /// inserted only when no matching row exists yet. Any other Ordem is saved with the code
        /// and date it already carries. The owning document is always the instance's _documento,
        /// while idDocumento is the key used for the rows.
        /// </summary>
        public void SalvarPublicacoes(object idDocumento, PublicacaoDocumento publicacao)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                if (publicacao.Ordem == 2)
                {
                    // The existence check makes repeated saves of the same Ordem 2 publication
                    // insert it only once.
                    if (!documentoDados.VerificarNovaPublicacaoExistente(idDocumento, publicacao))
                    {
                        // The code is derived from the current maximum. For example, if
                        // SelecionarCodigoPublicacao returns 41, this publication is saved with
                        // 42. That call opens its own DocumentoDados while this one is still open.
                        publicacao.CodigoPublicacao = SelecionarCodigoPublicacao() + 1;
                        documentoDados.SalvarNovaPublicacao(_documento, idDocumento, publicacao);
                    }

                }
                else
                {
                    publicacao.CodigoPublicacao = publicacao.CodigoPublicacao;
                    documentoDados.SalvarPublicacao(_documento, idDocumento, publicacao.CodigoPublicacao, publicacao.DataPublicacao);
                }
            }
        }

        /// <summary>
        /// Clears both the publication rows and the "new" publication rows of one document,
        /// mirroring ExcluirAssuntos. SalvarIpe's update path calls it after ExcluirAssuntos.
        /// </summary>
        public void ExcluirPublicacoes(long numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentoDados.ExcluirPublicacao(numeroSequencialDocumento);
                documentoDados.ExcluirNovaPublicacao(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Persists _documento and returns the id it was saved under. Versions are stamped first,
        /// then validation and pending status run, then exactly one persistence path is taken. Any
        /// exception sets _houveAlteracao to true and is rethrown. Only a full success clears it to
        /// false.
        /// </summary>
        public object SalvarIpe()
        {
            object id = null;
            try
            {

                // The dates object is loaded only for new reference form documents. The same type
                // test guards its use below, so RetornarDataInicioUltimoExSo is only reached after
                // ListarDatas has run.
                DatasExerciciosSociaisNegocios dataNegocios = new DatasExerciciosSociaisNegocios();
                if (_documento.CodigoTipoDocumento == (int)TipoDocumento.NovoFormularioReferencia)
                {
                    // Convert.ToInt32 narrows the sequence number before it is handed to the dates
                    // object.
                    dataNegocios.NumeroSequencialDocumento = Convert.ToInt32(_documento.NumeroSequencialDocumento);
                    dataNegocios.ListarDatas();
                }

                LiteralNegocios literalNegocios = new LiteralNegocios();
                // The current literal version is stamped on the document before it is saved.
                _documento.VersaoLiteral = literalNegocios.RetornarVersaoLiteralAtual();

                using (VersaoExecutavelSistemaDados versaoDados = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    // The latest executable version is stamped on the document so that it is
                    // stored with the saved document.
                    _documento.VersaoExecutavelSistema = versaoDados.SelecionarUltimaVersao();
                }

                using (VersaoGrupoQuadroCampoDados versaoDados = new VersaoGrupoQuadroCampoDados(Database, ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO))
                {
                    if (_documento.CodigoTipoDocumento == (int)TipoDocumento.NovoFormularioReferencia)
                    {
                        // New reference form documents choose the field-group version by the start
                        // year of the last fiscal year. A start in 2016 gives 1, and a start in
                        // 2017 or later gives 2. Every other document type reads its version from
                        // the data layer by type code.
                        if (dataNegocios.RetornarDataInicioUltimoExSo().Year < 2017)
                            _documento.NumeroVersaoGrupoQuadroCampo = 1;
                        else
                            _documento.NumeroVersaoGrupoQuadroCampo = 2;
                    }
                    else
                    {
                        _documento.NumeroVersaoGrupoQuadroCampo = versaoDados.Selecionar(_documento.CodigoTipoDocumento);
                    }

                    
                }

                // Validation comes before pending status and before every write in this method, so
                // a failing rule throws with nothing persisted by this call.
                ValidarAcaoSalvarIpe();
                AtribuirPendenciaDocumento();
                    

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // The file generation date is handed to the data layer only when the file is
                    // valid and the document has no pending items.
                    if (_documento.IndicadorArquivoValido && !_documento.IndicadorPendenciaDocumento)
                        documentoDados.AtribuirDataGeracaoArquivo(_documento.DataGeracaoArquivo);
                   
                    // The branch order matters. Import is tested first, so an imported document is
                    // always inserted whatever its sequence number. Otherwise, a sequence number
                    // below 1 means a new document and above 0 means an existing one.
                    if (_boolImportar)
                    {
                        // Import path: insert, then link the domain version and the registration
                        // to the new id.
                        id = documentoDados.SalvarIpe(_documento);
                        SalvarVersaoDominio(id);
                        SalvarDocumento(id, ((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                        // The new id becomes the document's sequence number before
                        // SalvarMotivosReapresentacao runs, because that method copies
                        // _documento.NumeroSequencialDocumento onto each reason. int.Parse throws
                        // if the id's text is not an integer, and that lands in the catch below.
                        _documento.NumeroSequencialDocumento = int.Parse(id.ToString(), Idioma.Cultura);
                        SalvarMotivosReapresentacao(id, _documento.NumeroVersaoDocumento);
                        



                        // Subjects and publications are written one item at a time. Each
                        // publication save opens its own data object.
                        for (int i = 0; i < _documento.AssuntoDocumento.Count; i++)
                        {
                            SalvarAssuntos(id, _documento.AssuntoDocumento[i]);
                        }
                            
                        for (int i = 0; i < _documento.PublicacaoDocumento.Count; i++)
                        {
                            SalvarPublicacoes(id, _documento.PublicacaoDocumento[i]);
                        }

                    }
                    else  if (_documento.NumeroSequencialDocumento < 1) 
                    {
                        // New document path: the related-document link is dropped and the version
                        // goes up by one before insert. For example, 0 becomes 1. Reasons are not
                        // written on this path.
                        _documento.DocumentoRelacionado = null;
                        _documento.NumeroVersaoDocumento++;
                        id = documentoDados.SalvarIpe(_documento);
                        SalvarVersaoDominio(id);

                        SalvarDocumento(id, ((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                        _documento.NumeroSequencialDocumento = int.Parse(id.ToString(), Idioma.Cultura);
                    }
                    else if (_documento.NumeroSequencialDocumento > 0)
                    {
                        // The comparison is an exact, case-sensitive string match, so any other
                        // origin falls through to the in-place update.
                        if (_documento.OrigemChamada == "_NOVOVERSAO")
                        {
                            // A new version numbers itself one past the last stored IPE version
                            // with the same classification, reference date, registration and
                            // control date. If the last version is 3, this document is saved as 4.
                            _documento.NumeroVersaoDocumento = documentoDados.SelecionarVersaoUltimoDocumentoIpe(
                                _documento.CodigoClassificacao, _documento.DataReferenciaDocumento, ((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio,
                                _documento.DataControle) + 1;
                            // Delivery protocol and related document are cleared before the
                            // insert, so the new version is stored without the previous version's
                            // values.
                            _documento.ProtocoloEntrega = null;
                            _documento.DocumentoRelacionado = null;
                            id = documentoDados.Salvar(_documento);
                            SalvarVersaoDominio(id);

                            SalvarDocumento(id, ((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                            _documento.NumeroSequencialDocumento = int.Parse(id.ToString(), Idioma.Cultura);

                            // Reasons are saved with the version number computed above, after the
                            // sequence number has been replaced by the new id.
                            SalvarMotivosReapresentacao(id, _documento.NumeroVersaoDocumento);
                        }
                        else
                        {
                            // In-place update: the document is updated twice through the data
                            // layer, then its subjects and publications are cleared.
                            documentoDados.Atualizar(_documento, _documento.NumeroSequencialDocumento);
                            documentoDados.AtualizarDocumento(_documento, _documento.NumeroSequencialDocumento);
                            ExcluirAssuntos(_documento.NumeroSequencialDocumento);
                            ExcluirPublicacoes(_documento.NumeroSequencialDocumento);
                            // The id returned on this path is the existing sequence number
                            // converted to an int through its culture-specific text.
                            id = int.Parse(_documento.NumeroSequencialDocumento.ToString(), Idioma.Cultura);
                            // Reasons are only updated when the version is above 1. A first
                            // version, with version number 1, skips this step.
                            if (_documento.NumeroVersaoDocumento > 1)
                                AtualizarMotivosReapresentacao(_documento.NumeroSequencialDocumento);
                        }
                    }

                }
                
               
            }
            catch (Exception)
            {
                // Marks the document as still changed so that callers can tell the save did not
                // complete. A bare throw keeps the original stack trace.
                _houveAlteracao = true;
                throw;
            }
            
            _houveAlteracao = false;
            return id;
        }

        /// <summary>
        /// Throws ValorInvalidoExcecao carrying translated literal text at the first rule that
        /// fails. Documents of the DocumentoValoresMobiliariosNegociados type are checked even when
        /// importing. Other types skip the required-field check on import. The rules after the
        /// type-specific block apply to every type.
        /// </summary>
        private void ValidarAcaoSalvarIpe()
        {
            // The type is matched by comparing the enum value's GetHashCode with the stored type
            // code.
            if (_documento.CodigoTipoDocumento == TipoDocumento.DocumentoValoresMobiliariosNegociados.GetHashCode())
            {
                // A reference date still at DateTime.MinValue counts as unset. It gets its own
                // message before the general required-field check.
                if (_documento.DataReferenciaDocumento == DateTime.MinValue)
                    throw new ValorInvalidoExcecao(LiteralTraduzida("DATA_REFERENCIA_INVALIDA_IPE").DescricaoLiteral);

                // Registration sequence, document type and presentation type must all be at least
                // 1, and the reference date must be set.
                if (((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio < 1 || _documento.CodigoTipoDocumento < 1 || _documento.DataReferenciaDocumento == DateTime.MinValue || _documento.CodigoTipoApresentacao < 1)
                {
                    throw new ValorInvalidoExcecao(LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoLiteral);
                }
               
                // Presentation type 2 needs at least one resubmission reason.
                if (_documento.CodigoTipoApresentacao == 2 
                    && _documento.MotivosReapresentacaoDocumento.Count == 0)
                    throw new ValorInvalidoExcecao(LiteralTraduzida("CAMPO_OBRIGATORIO_IPE").DescricaoLiteral);

                // This test only catches string.Empty. A null exigency number passes here and is
                // caught further down when not importing.
                if (_documento.CodigoTipoApresentacao == 3
                    && _documento.NumeroExigenciaReapresentacaoNorrovio == string.Empty)
                    throw new ValorInvalidoExcecao(LiteralTraduzida("CAMPO_OBRIGATORIO_IPE").DescricaoLiteral);
            }
            else
            {
                if(!_boolImportar)
                { 
                    // Same required-field rule as above, but for other document types, and only
                    // outside import.
                    if (((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio < 1 || _documento.CodigoTipoDocumento < 1 || _documento.DataReferenciaDocumento == DateTime.MinValue || _documento.CodigoTipoApresentacao < 1)
                    {
                        throw new ValorInvalidoExcecao(LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoLiteral);
                    }
                }
                

            }

            if(!_boolImportar)
            { 
                // Any presentation type other than 1 needs at least one reason when not importing.
                if (_documento.CodigoTipoApresentacao != 1 && _documento.MotivosReapresentacaoDocumento.Count < 1)
                    throw new ValorInvalidoExcecao(LiteralTraduzida("INSIRA_MOTIVO_REAPRESENTACAO_IPE").DescricaoLiteral);
            }
			
            if (_documento.CodigoTipoApresentacao != 1)
            {
                // For a document not yet saved (sequence number 0), looks for the first reason
                // that is also unsaved and has a description. That reason gets the document's
                // current version, which is what SalvarMotivosReapresentacao checks with
                // VersaoDocumento > 0. For example, with reasons [saved, unsaved "x"], the second
                // one is stamped and ok becomes true.
                if (_documento.NumeroSequencialDocumento == 0)
                {
                    bool ok = false;
                    for (int i = 0; i < _documento.MotivosReapresentacaoDocumento.Count; i++)
                    {
                        if (_documento.MotivosReapresentacaoDocumento[i].NumeroSequencialDocumento == 0 && !string.IsNullOrEmpty(_documento.MotivosReapresentacaoDocumento[i].Descricao))
                        {
                            _documento.MotivosReapresentacaoDocumento[i].VersaoDocumento = _documento.NumeroVersaoDocumento;
                            ok = true;
                            break;
                        }
                        // ok is reset on each non-matching entry. Because the loop breaks on a
                        // match, its final value tells whether any entry matched.
                        ok = false;
                    }
                    // On import, a missing qualifying reason is tolerated, though the matching
                    // entry, if any, is still stamped.
                    if (!_boolImportar)// Condição para importar documentos
                    { 
                        if (!ok)
                            throw new ValorInvalidoExcecao(LiteralTraduzida("INSIRA_MOTIVO_REAPRESENTACAO_IPE").DescricaoLiteral);
                    }
                }
                if (!_boolImportar)
                {
                    // Presentation type 3 also requires the exigency number to be neither null nor
                    // empty outside import.
                    if (_documento.CodigoTipoApresentacao == 3)
                    {
                        if (string.IsNullOrEmpty(_documento.NumeroExigenciaReapresentacaoNorrovio))
                            throw new ValorInvalidoExcecao(LiteralTraduzida("NUMERO_EXIGENCIA_REAPRESENTACAO_OBRIGATORIO_IPE").DescricaoLiteral);
                    }
                }
                
            }
                
            

            
        }

        /// <summary>
        /// Updates each reason with VersaoDocumento &gt; 0, linking it to the current document. The
        /// inner loop writes only the list entry that is the outer item, so each qualifying reason
        /// is updated once.
        /// </summary>
        private void AtualizarMotivosReapresentacao(object documentoId)
        {
            // A null reason list makes this a no-op.
            if (_documento.MotivosReapresentacaoDocumento != null)
            {
                using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                {
                    foreach (MotivoReapresentacaoDocumento motivoReapresentacaoDocumento in _documento.MotivosReapresentacaoDocumento)
                    {
                        for (int i = 0; i < _documento.MotivosReapresentacaoDocumento.Count; i++)
                        {
                            if (ReferenceEquals(_documento.MotivosReapresentacaoDocumento[i], motivoReapresentacaoDocumento) && motivoReapresentacaoDocumento.VersaoDocumento > 0)
                            {
                                // The sequence number copied here comes from _documento, so it
                                // must be current before this call. SalvarIpe only calls this on
                                // its update path, where the sequence number is already set.
                                motivoReapresentacaoDocumento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                              
                                // Each qualifying reason is written through the single data object
                                // opened above.
                                motivoReapresentacaoDocumentoDados.AtualizarIpe(_documento.MotivosReapresentacaoDocumento[i]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Links reasons with a positive version to the saved document and sets their version. If
        /// the previous protocol already has a reason row it is moved to this document; otherwise
        /// the reason being visited is inserted.
        /// </summary>
        private void SalvarMotivosReapresentacao(object documentoId, int numeroVersaoDocumento)
        {
            // A null reason list skips both the current reasons and the import block below.
            if (_documento.MotivosReapresentacaoDocumento != null)
            {
                using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                {
                    foreach (MotivoReapresentacaoDocumento motivoReapresentacaoDocumento in _documento.MotivosReapresentacaoDocumento)
                    {
                        if (motivoReapresentacaoDocumento.VersaoDocumento > 0)
                        {
                            // Relies on the caller having already set
                            // _documento.NumeroSequencialDocumento to the saved id.
                            motivoReapresentacaoDocumento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                            motivoReapresentacaoDocumento.VersaoDocumento = numeroVersaoDocumento;

                            // The previous protocol is taken from the first reason in the list,
                            // not the one being visited, and only when none is set yet. After
                            // that, every qualifying reason checks the same protocol.
                            if (_documento.NumeroProtocoloAnterior == null)
                                _documento.NumeroProtocoloAnterior = _documento.MotivosReapresentacaoDocumento[0].ProtocoloAnterior;

                            // If a reason row already exists for that protocol, it is moved to
                            // this document's sequence number. Otherwise, the visited reason is
                            // inserted.
                            if (motivoReapresentacaoDocumentoDados.VerificarMotivoIpe(_documento.NumeroProtocoloAnterior))
                            {
                                motivoReapresentacaoDocumentoDados.AlterarNumeroSequencialMotivoIpe(_documento.NumeroProtocoloAnterior, _documento.NumeroSequencialDocumento);
                            }
                            else
                            { 
                                motivoReapresentacaoDocumentoDados.SalvarIpe(_documento, motivoReapresentacaoDocumento);                            
                            }
                        }
                        
                    }

                    //Verificar Importação
                    if (_boolImportar)
                    { 
                        // On import, previous reasons are handled as well. The version test is on
                        // the document, so it gives the same answer for every entry. Each entry
                        // overwrites the previous protocol and delivery protocol on _documento, so
                        // after the loop they hold the last entry's values.
                        for (int i = 0; i < _documento.MotivosReapresentacaoDocumentoAnteriores.Count; i++)
                        {
                            if (_documento.NumeroVersaoDocumento > 0)
                            {
                                _documento.MotivosReapresentacaoDocumentoAnteriores[i].NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                                _documento.NumeroProtocoloAnterior = _documento.MotivosReapresentacaoDocumentoAnteriores[i].ProtocoloAnterior.ToString();
                                _documento.ProtocoloEntrega = _documento.MotivosReapresentacaoDocumentoAnteriores[i].ProtocoloIPE;
                                if (motivoReapresentacaoDocumentoDados.VerificarMotivoIpe(_documento.NumeroProtocoloAnterior))
                                {
                                    motivoReapresentacaoDocumentoDados.AlterarNumeroSequencialMotivoIpe(_documento.NumeroProtocoloAnterior, _documento.NumeroSequencialDocumento);
                                }
                                else
                                {
                                    motivoReapresentacaoDocumentoDados.SalvarIpe(_documento, _documento.MotivosReapresentacaoDocumentoAnteriores[i]);
                                }
                            }
                        }
                         
                    }
                }
            }
        }

        /// <summary>
        /// The company is cast to RegistroNorrovio, so a company of another runtime type throws
        /// InvalidCastException here.
        /// </summary>
        public void AtribuirCodigoNorrovio(string codigoNorrovio)
        {
            ((RegistroNorrovio)_documento.CompanhiaAberta).CodigoNorrovio = codigoNorrovio;
        }

        /// <summary>
        /// Same cast as above, setting the participant type code instead.
        /// </summary>
        public void AtribuirCodigoParticipante(int codigoParticipante)
        {
            ((RegistroNorrovio)_documento.CompanhiaAberta).CodigoTipoParticipante = codigoParticipante;
        }

        public void AtribuirControleImportarIpe(bool controleImportarIpe)
        {
            // Sets the instance's import-control flag.
            ControleImportarIpe = controleImportarIpe;
        }

        public void AtribuirControleAuto(bool controleAuto)
        {
            // Sets the instance's automatic-control flag.
            ControleAuto = controleAuto;
        }

        public void AtribuirNumeroVersao(int versao)
        {
            // Overwrites the version number. SalvarIpe may still increment or recompute it on its
            // new-document and new-version paths.
            _documento.NumeroVersaoDocumento = versao;
        }

        public VersaoLiteral SelecionarVersaoLiteral()
        {
            LiteralDados versaoLiteralDados = new LiteralDados(Database, ASSINATURA_LITERAL);
            // The assignment both stores the version on _documento and returns it.
            return _documento.VersaoLiteral = versaoLiteralDados.SelecionarVersao();
        }

        public VersaoExecutavelSistema SelecionarUltimaVersaoExecutavelSistema()
        {
            // The business object is disposed once the latest version has been read.
            using (VersaoExecutavelSistemaNegocios versaoExecutavelSistemaNegocios = new VersaoExecutavelSistemaNegocios())
            {
                return versaoExecutavelSistemaNegocios.SelecionarUltimaVersao();
            }
        }

        /// <summary>
        /// Saves the document header, then imports each reference form section from the XML files
        /// under caminhoTemporarios, keyed by documentoId. Sections run one after another in a
        /// fixed order. The first exception stops the rest and is rethrown unchanged. Pending
        /// status is updated only after every section has imported.
        /// </summary>
        private void ImportarNovoFormularioReferencia(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            try
            {
                // With a related document given, it is linked and the document is saved. Without
                // one, the document is saved unlinked only when _FCARelacionado is false. When
                // that flag is true, neither the link nor the save happens here.
                if (documentoRelacionado != null)
                {
                    _documento.DocumentoRelacionado = Convert.ToInt64(documentoRelacionado);
                    Salvar();
                }
                else 
                {
                    if (_FCARelacionado == false)
                    { 
                        _documento.DocumentoRelacionado = null;
                        Salvar();
                    }
                     
                }

                #region Cabec

                FormularioReferenciaNegocios formularioReferenciaNovoNegocios = new FormularioReferenciaNegocios();
                formularioReferenciaNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DatasExerciciosSociaisNegocios datasExerciciosSociaisNovoNegocios = new DatasExerciciosSociaisNegocios();
                datasExerciciosSociaisNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNovoNegocios = new DataUltimaInformacaoContabilNegocios();
                dataUltimaInformacaoContabilNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                EnderecoResponsavelConteudoFormularioNegocios enderecoResponsavelConteudoFormularioNovoNegocios = new EnderecoResponsavelConteudoFormularioNegocios();
                enderecoResponsavelConteudoFormularioNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNovoNegocios = new ResponsavelConteudoFormularioNegociosNovo();
                responsavelConteudoFormularioNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNovoNegocios = new AuditorFormularioReferenciaNegocios(Convert.ToInt64(documentoId));
                auditorFormularioReferenciaNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ObrigacaoNegocios obrigacaoNovoNegocios = new ObrigacaoNegocios();
                obrigacaoNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                InformacoesFinanceirasNegocios informacoesFinanceirasNovoNegocios = new InformacoesFinanceirasNegocios();
                informacoesFinanceirasNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                InfoFinSelNegocio infoFinSelNovoNegocio = new InfoFinSelNegocio();
                infoFinSelNovoNegocio.ImportarXml(caminhoTemporarios, documentoId);
                
                NivelEndividamentoEmissorNegocios NivelEndividamentoEmissorNovoNegocios = new NivelEndividamentoEmissorNegocios();
                NivelEndividamentoEmissorNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcedimentoJudicialAdministrativoRespectivoNegocios procedimentoJudicialAdministrativoRespectivoNovoNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios();
                procedimentoJudicialAdministrativoRespectivoNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                #endregion

                ProcessoJudicialNegocios processoJudicialNovoNegocios = new ProcessoJudicialNegocios();
                processoJudicialNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcessoJudicialParteContrariaAdministradorNegocios processoJudictialParteContrariaAdministradorNovoNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios();
                processoJudictialParteContrariaAdministradorNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                OperacaoReestruturacaoNegocios operacao = new OperacaoReestruturacaoNegocios();
                operacao.ImportarXml(caminhoTemporarios, documentoId);

                BensAtivosNaoCirculanteNegocios bensAtivosNaoCirculanteNovoNegocios = new BensAtivosNaoCirculanteNegocios();
                bensAtivosNaoCirculanteNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AtivosIntangiveisNegocios ativosIntangiveisNegocio = new AtivosIntangiveisNegocios();
                ativosIntangiveisNegocio.ImportarXml(caminhoTemporarios, documentoId);

                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNovoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios();
                sociedadesEmissorTenhaParticipacaoNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AdministradorMembroConselhoFiscalNovoNegocios administradorMembroConselhoFiscalNovo = new AdministradorMembroConselhoFiscalNovoNegocios();
                // This section's importer also receives the field-group version.
                administradorMembroConselhoFiscalNovo.ImportarXml(caminhoTemporarios, documentoId, _documento.NumeroVersaoGrupoQuadroCampo);

                JornaisPublicacoesNegocios jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios();
                jornaisPublicacoesNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RelacaoConjugalNegocios relacaoConjugalNovoNegocios = new RelacaoConjugalNegocios();
                relacaoConjugalNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                MembroComiteNovoNegocios membroConitevel6NovoNegocios = new MembroComiteNovoNegocios();
                // Like the member-of-board section above, this importer also receives the
                // field-group version.
                membroConitevel6NovoNegocios.ImportarXml(caminhoTemporarios, documentoId, _documento.NumeroVersaoGrupoQuadroCampo);

                HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios historicoRelacaoSubordinacaoAdministradorEmissorNovoNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios();
                historicoRelacaoSubordinacaoAdministradorEmissorNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RemuneracaoOrgaosNovoNegocios remuneracaoOrgaosNovoNegocios = new RemuneracaoOrgaosNovoNegocios();
                remuneracaoOrgaosNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RemuneracaoReconhecidaAdministradoresNovoNegocios remuneracaoReconhecidaAdministradoresNovoNegocio = new RemuneracaoReconhecidaAdministradoresNovoNegocios();
                remuneracaoReconhecidaAdministradoresNovoNegocio.ImportarXml(caminhoTemporarios, documentoId);

                // Path and id are stored on the instance just before the capital distribution
                // import. This method does not read them again.
                this.caminhoTemporarioControleAcionario = caminhoTemporarios;
                this.idDocumentoControleAcionario = documentoId;

                DistribuicaoCapitalSocialNegocios distribuicaoCapitalSocialNovoNegocios = new DistribuicaoCapitalSocialNegocios();
                distribuicaoCapitalSocialNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                TransacaoComParteRelacionadaNovoNegocios transacaoComParteRelacionadaNovoNegocios = new TransacaoComParteRelacionadaNovoNegocios();
                transacaoComParteRelacionadaNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                CapitalSocialNegocios capitalSocialNovoNegocios = new CapitalSocialNegocios();
                capitalSocialNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNovoNegocios = new AumentoCapitalEmissorNegocios();
                aumentoCapitalEmissorNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNovoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios();
                desdobramentoGrupamentoBonificacaoNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNovoNegocios = new ReducaoCapitalEmissorNegocios();
                reducaoCapitalEmissorNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DireitoClasseEspecieAcaoNovoNegocios direitoClasseEspecieAcaoNovoNegocio = new DireitoClasseEspecieAcaoNovoNegocios();
                direitoClasseEspecieAcaoNovoNegocio.ImportarXml(caminhoTemporarios, documentoId);

                CotacaoValoresMobiliariosNovoNegocios cotacaoValoresMobiliariosNovoNegocio = new CotacaoValoresMobiliariosNovoNegocios();
                cotacaoValoresMobiliariosNovoNegocio.ImportarXml(caminhoTemporarios, documentoId);

                // Field-group versions above 2 use the current importer for other securities
                // issued. Version 2 or lower uses the 2016 importer. For example, version 2 takes
                // the 2016 importer.
                if (_documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios();
                    outrosValoresMobiliariosEmitidosNegocios.ImportarXml(caminhoTemporarios, documentoId);
                }
                else
                {
                    OutrosValoresMobiliariosEmitidos2016Negocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidos2016Negocios();
                    outrosValoresMobiliariosEmitidosNegocios.ImportarXml(caminhoTemporarios, documentoId);
                }

                TitulosEmitidosNoExteriorNegocios titulosEmitidosNoExteriorNovoNegocios = new TitulosEmitidosNoExteriorNegocios();
                titulosEmitidosNoExteriorNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PlanoRecompraAcoesNegocios planoRecompraAcoesNovoNegocios = new PlanoRecompraAcoesNegocios();
                planoRecompraAcoesNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The treasury movement section always uses the 2016 importer, whatever the
                // field-group version.
                MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios movimentacaoValoresMobiliariosMantidosTesouraria2016NovoNegocios = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios();
                movimentacaoValoresMobiliariosMantidosTesouraria2016NovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                NegociacaoValoresImobiliariosNegocios negociacaoValoresImobiliariosNovoNegocios = new NegociacaoValoresImobiliariosNegocios();
                negociacaoValoresImobiliariosNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // Foreign market trading and holder counts are imported only for field-group
                // versions above 2.
                if (_documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    NegociacaoMercadosEstrangeirosNegocios negociacaoMercadosEstrangeirosNovoNegocios = new NegociacaoMercadosEstrangeirosNegocios();
                    negociacaoMercadosEstrangeirosNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                    NumeroTitularesValoresMobiliariosNegocios numeroTitularesValoresMobiliariosNovoNegocios = new NumeroTitularesValoresMobiliariosNegocios();
                    numeroTitularesValoresMobiliariosNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);
                }

                AnexoDocumentoNegocios anexoDocumentoNovoNegocios = new AnexoDocumentoNegocios();
                anexoDocumentoNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNovoNegocios = new JustificativaFaltaInformacaoNegocios();
                justificativaFaltaInformacaoNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ResponsavelEsclarecimentoDuvidasNegocios responsavelEsclarecimentoDuvidasNovoNegocios = new ResponsavelEsclarecimentoDuvidasNegocios(Convert.ToInt64(documentoId));
                responsavelEsclarecimentoDuvidasNovoNegocios.ImportarXml(caminhoTemporarios, documentoId);


                // Pending status is recorded with the flags currently on _documento.
                AtualizarPendenciaDocumentoEntregue(_documento.IndicadorPendenciaDocumento,
                                                    _documento.IndicadorArquivoValido,
                                                    Convert.ToInt64(documentoId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up a stored document's type code by its sequence number.
        /// </summary>
        public int ObterCodigoTipoDocumento(long numeroSequencialDocumento)
        {
            using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return dados.ObterCodigoTipoDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Copies the registration sequence number of the company in the return phase onto the
        /// current company. If none is found by participant type and NORROVIO code, nothing is changed.
        /// It then updates the registration, the company, its undelivered documents, and the IPE
        /// documents from the old NORROVIO code to the current one.
        /// </summary>
        public void ManutencaoCompanhia(CompanhiaAberta companhiaAtual, CompanhiaAberta companhiaFaseRegistro)
        {
            using (CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios())
            {
                CompanhiaAberta companhiaFaseDevolucao =
                    companhiaAbertaNegocios.SelecionarCompanhia(companhiaFaseRegistro.CodigoTipoParticipante,
                                                                companhiaFaseRegistro.CodigoNorrovio);

                // No company found in the return phase ends the method before any update, leaving
                // companhiaAtual unchanged.
                if (companhiaFaseDevolucao == null)
                {
                    return;
                }

                // This copy is what the updates below rely on, since they all read companhiaAtual.
                companhiaAtual.NumeroSequencialRegistroNorrovio = companhiaFaseDevolucao.NumeroSequencialRegistroNorrovio;
            }

            // The registration is updated before the company and its documents, all using the
            // sequence number just copied.
            using (RegistroNorrovioDados dados = new RegistroNorrovioDados(Database, ASSINATURA_REGISTRO_NORROVIO))
            {
                dados.Atualizar(companhiaAtual);
            }

            using (CompanhiaAbertaDados companhiaAbertaDados = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
            {
                companhiaAbertaDados.Atualizar(companhiaAtual);

                // Undelivered documents are realigned by the current registration sequence number.
                companhiaAbertaDados.AtualizarDocumentosNaoEntregues(companhiaAtual.NumeroSequencialRegistroNorrovio, companhiaAtual);
                // IPE documents are matched on the NORROVIO code of the registration-phase company and
                // moved to the current company's code.
                companhiaAbertaDados.AtualizarDocumentosIPE(companhiaAtual.CodigoNorrovio, companhiaFaseRegistro.CodigoNorrovio);
            }


        }

        #endregion





    }
}
