/*
 * Exposes document operations by wrapping one DocumentoNegocios instance and forwarding each call
 * to the business method of the same name. Almost every method opens a GerenciadorBD in a using
 * block around the forwarded call, so the scope is disposed whether the call returns or throws.
 * Some writes are atomic: they either build GerenciadorBD(true) and call CommitTransaction, or
 * open a System.Transactions TransactionScope and call Complete, and in both cases an exception
 * skips the commit. Document state, change flags and the form object live in the business instance
 * chosen by the constructor, so every getter and setter on one manager works on the same document.
 * Two import flags are also kept locally.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Entidades;
using System.Data.SqlClient;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// IDocumentoNegocios is satisfied by delegation to the wrapped instance. The GerenciadorBase
    /// overrides (ExportarXml, the ImportarXml family and VerificarErros) are called through a
    /// NegociosBase cast.
    /// </summary>
    public class  DocumentoGerenciador : GerenciadorBase, Torvazo.Formularios.Negocios.Interfaces.IDocumentoNegocios 
    {
        #region Declaração de Classes e Variáveis

        /// <summary>
        /// Assigned in every constructor and never replaced afterwards. Each member below depends
        /// on it, so a manager is bound for life to the document and form the chosen constructor
        /// loaded or attached.
        /// </summary>
        private DocumentoNegocios _documentoNegocios;

        /// <summary>
        /// Starts false. The only code here that changes it is the two-argument ImportarDocumento,
        /// which sets it to true and never resets it, so later imports on the same manager still
        /// see true.
        /// </summary>
        private Boolean _importarAuto;


        /// <summary>
        /// Plain accessor over _importarAuto. Setting it here does not reach the business object.
        /// Only the two-argument ImportarDocumento pushes the value down through
        /// AtribuirControleAuto.
        /// </summary>
        public bool ImportarAuto
        {
            get { return _importarAuto; }
            set { _importarAuto = value; }
        }
        /// <summary>
        /// Local copy of the import-control flag. It is written by the two-argument
        /// ImportarDocumento and by AtribuirControleImportarIpe, but only the former also forwards
        /// it to the business object.
        /// </summary>
        private bool ControleImportarIpe = false;
        #endregion

        /// <summary>
        /// Exposes the private ControleImportarIpe field under an underscored public name. Reads
        /// and writes touch only this manager, not the business instance.
        /// </summary>
        public bool _ControleImportarIpe
        {
            get { return ControleImportarIpe; }
            set { ControleImportarIpe = value; }
        }

        /// <summary>
        /// Runs a script through the business layer inside a committing database scope. It returns
        /// the business result when the call and the commit both succeed. It returns false when the
        /// business call returns false, and also when the call or the commit throws, because the
        /// exception is caught here and not rethrown.
        /// </summary>
        public bool RodarScript(string script)
        {
            // Starts false so that any exception before the assignment below leaves the method
            // returning false.
            bool flag = false;

            string retorno = string.Empty;

            try
            {
                // The true argument is passed here and in ImportarDocumento, Salvar and SalvarIpe,
                // each of which then calls CommitTransaction on success.
                using (GerenciadorBD bd = new GerenciadorBD(true))
                {
                    flag = _documentoNegocios.RodarScript(script);
                    // Reached only if RodarScript returned without throwing. If the business call
                    // throws, control jumps to the catch and the scope is disposed without this
                    // commit.
                    bd.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                retorno = ex.Message;
            }
            retorno = retorno + "ERRO";

            return flag;
        }

        /// <summary>
        /// Creates an empty business object with no form attached. formularioPrincipal stays at
        /// whatever the DocumentoNegocios constructor leaves it.
        /// </summary>
        public DocumentoGerenciador()
        {
            _documentoNegocios = new DocumentoNegocios();
        }

        /// <summary>
        /// Construtor para enviar um formulário
        /// </summary>
        /// <param name="formulario"></param>
        public DocumentoGerenciador(object formulario)
        {
            // The business object must exist before the form can be assigned, which is why
            // construction comes before the assignment below.
            _documentoNegocios = new DocumentoNegocios();
            _documentoNegocios.formularioPrincipal = formulario;
        }

        /// <summary>
        /// Construtor para enviar seletar o documento que foi selecionado na árvore
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="formulario"></param>
        public DocumentoGerenciador(long numeroSequencialDocumento, object formulario)
        {
            // The business constructor taking the sequence number runs inside a database scope.
            // Whatever it reads during construction therefore happens while that scope is open,
            // and the form is attached only after the object exists.
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento);
                _documentoNegocios.formularioPrincipal = formulario;
            }
        }

        /// <summary>
        /// Same as the previous constructor, but the document type code is also passed to the
        /// business constructor, so both identify the document that is loaded.
        /// </summary>
        public DocumentoGerenciador(long numeroSequencialDocumento, int codigoTipoDocumento,object formulario)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento, codigoTipoDocumento);
                _documentoNegocios.formularioPrincipal = formulario;
            }
        }

        /// <summary>
        /// Método utilizado nos quadros.  A partir do aplicativo principal com a seleção do documento pelo numero sequêncial, buscamos as informações na base e atribuimos à classe documento no mundo de negócios.
        /// </summary>
        /// <param name="doc"></param>
        public void AtribuirDocumentoBase(Torvazo.Formularios.Entidades.Documento doc)
        {
            // No database scope is opened here. The entity is handed straight to the business
            // object, so any database work it triggers runs under whatever scope the caller
            // already holds.
            _documentoNegocios.AtribuirDocumentoBase(doc);
        }

        /// <summary>
        /// Método que faz a atribuição do validador de interesse para carga do documento
        /// </summary>
        /// <param name="_documento"></param>
        public void AtribuirDocumento(Torvazo.Formularios.Entidades.Documento _documento)
        {
            // Like AtribuirDocumentoBase, this forwards without opening a GerenciadorBD, unlike
            // the setters that follow.
            _documentoNegocios.AtribuirDocumento(_documento);
        }

        /// <summary>
        /// This and the Atribuir setters below follow one pattern: open a GerenciadorBD, forward
        /// the value and dispose. None of them commits or opens a TransactionScope, so nothing here
        /// persists the value. Persisting is left to Salvar or SalvarIpe.
        /// </summary>
        public void AtribuirDataEntregaDocumento(string data)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirDataEntregaDocumento(data);
            }
        }

        public void AtribuirDataGeracaoArquivo(string dataGeracaoArquivo)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirDataGeracaoArquivo(dataGeracaoArquivo);
            }
        }

        /// <summary>
        /// The flag travels unchanged alongside the date string. How it changes the interpretation
        /// of the date is decided in the business layer.
        /// </summary>
        public void AtribuirDataReferenciaDocumento(string dataReferenciaDocumento, bool anoReferencia)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirDataReferenciaDocumento(dataReferenciaDocumento, anoReferencia);
            }
        }

        public void AtribuirDocumentoRelacionado(long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirDocumentoRelacionado(numeroSequencialDocumento);
            }
        }

        public void AtribuirEscalaMoeda(int codigoEscalaMoeda)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirEscalaMoeda(codigoEscalaMoeda);
            }
        }

        public void AtribuirEscalaQuantidade(int codigoEscalaQuantidade)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirEscalaQuantidade(codigoEscalaQuantidade);
            }
        }

        public void AtribuirMoeda(int codigoMoeda)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirMoeda(codigoMoeda);
            }
        }

        /// <summary>
        /// The four values are forwarded in the same order: motive sequence number, IPE protocol,
        /// motive text, then language code.
        /// </summary>
        public void AtribuirMotivoReapresentacao(int numeroSequencialMotivoRepresentacao ,int protocoloIpe, string motivoReapresentacao, int codigoIdioma)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirMotivoReapresentacao(numeroSequencialMotivoRepresentacao, protocoloIpe, motivoReapresentacao, codigoIdioma);
            }
        }

        public void AtribuirNomeResponsavelEntrega(String nome)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirNomeResponsavelEntrega(nome);
            }
        }

        /// <summary>
        /// When called with no argument, manual defaults to false, so
        /// AtualizaQuantidadeDocumentos() forwards false. The boolean result comes straight from
        /// the business layer.
        /// </summary>
        public bool AtualizaQuantidadeDocumentos(bool manual = false)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.AtualizaQuantidadeDocumentos(manual);
            }
        }

        public void AtribuirNumeroExigenciaReapresentacaoNorrovio(string numeroExigenciaReapresentacaoNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirNumeroExigenciaReapresentacaoNorrovio(numeroExigenciaReapresentacaoNorrovio);
            }
        }

        public void AtribuirRegistroNorrovio(int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirRegistroNorrovio(numeroSequencialRegistroNorrovio);
            }
        }

        public void AtribuirTipoApresentacao(int codigoTipoApresentacao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirTipoApresentacao(codigoTipoApresentacao);
            }
        }

        public void AtribuirTipoDocumento(int codigoTipoDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirTipoDocumento(codigoTipoDocumento);
            }
        }

        public void AtribuirNumeroVersaoGrupoQuadroCampo(int versao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirNumeroVersaoGrupoQuadroCampo(versao);
            }
        }
          public void AtribuirPrimeiraDataUltimoExerciciosocial(DateTime data)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirPrimeiraDataUltimoExerciciosocial(data);
            }
        }
        public void AtribuirVersaoAnteriorDocumento(int versaoAnteriorDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirVersaoAnteriorDocumento(versaoAnteriorDocumento);
            }
        }

        /// <summary>
        /// Takes no argument, unlike AtribuirDataGeracaoArquivo. The business object derives the
        /// value itself for the document it currently holds.
        /// </summary>
        public void AtualizarDataGeracaoArquivo()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtualizarDataGeracaoArquivo();
            }
        }

        /// <summary>
        /// The document is named by its sequence number rather than taken from the loaded one. No
        /// commit or TransactionScope is used here.
        /// </summary>
        public void AtualizarProtocoloEntrega(long numeroSequencialDocumento, string protocoloEntrega, DateTime dataEntrega, string nomeResponsavelEntrega)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtualizarProtocoloEntrega( numeroSequencialDocumento,  protocoloEntrega,  dataEntrega,  nomeResponsavelEntrega);
            }
        }

        /// <summary>
        /// Read and write go straight to the business object, so the value is shared with anything
        /// else that holds the same DocumentoNegocios.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _documentoNegocios.CarregamentoInicial; }
            set { _documentoNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// The parameterless overload acts on the document already held by the business object. The
        /// overload below names the document by sequence number instead. Neither one commits here.
        /// </summary>
        public void Excluir()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.Excluir();
            }
        }

        public void Excluir(long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.Excluir(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Runs the check in the business layer inside a database scope and returns its answer as
        /// is.
        /// </summary>
        public bool ExisteArquivoBackup()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ExisteArquivoBackup();
            }
        }

        /// <summary>
        /// Pass-through to the business object's change flag. It can be read after edits and reset
        /// by assigning false.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _documentoNegocios.HouveAlteracao; }
            set { _documentoNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Records the import control in both this manager and the business object, forces
        /// automatic mode on, then runs the ordinary import. For example, ImportarDocumento(path,
        /// true) leaves ControleImportarIpe = true and ImportarAuto = true here, and the business
        /// object receives true for both flags before the import starts.
        /// </summary>
        public bool ImportarDocumento(string arquivoBackup, bool controleImportar )
        {
            // The flags are set before the call on the last line so the import already sees them.
            // Calling the one-argument overload directly skips this step and uses whatever values
            // the business object already holds.
            ControleImportarIpe = controleImportar;
            ImportarAuto = true;
            _documentoNegocios.AtribuirControleImportarIpe(controleImportar);
            _documentoNegocios.AtribuirControleAuto(ImportarAuto);           
            return ImportarDocumento(arquivoBackup);
        }

        public bool ImportarDocumento(string arquivoBackup)
        {
            bool result = false;
            // The import runs inside a committing scope. If the business import throws,
            // CommitTransaction is skipped and the exception propagates after the scope is
            // disposed.
            using (GerenciadorBD bd = new GerenciadorBD(true))
            {
                result = _documentoNegocios.ImportarDocumento(arquivoBackup);
            bd.CommitTransaction();
            // Returning inside the using still disposes the scope. The value is captured after the
            // commit and handed back once Dispose has run.
            return result;
            }
        }

        public void ImportarControleAcionario()
        {
            // Unlike the other committing methods, this one builds GerenciadorBD with false, yet
            // still calls CommitTransaction after the business import succeeds.
            using (GerenciadorBD bd = new GerenciadorBD(false))
            {
                _documentoNegocios.ImportarControleAcionario();
                bd.CommitTransaction();

            }
        }

        /// <summary>
        /// Read-only view of the business object's flag. There is no setter on this manager.
        /// </summary>
        public bool CarregarTreeView
        {
            get { return _documentoNegocios.CarregarTreeView; }
        }

        public bool ImportarDocumentoEntregue(string caminhoArquivo)
        {
            // The GerenciadorBD is created first and the TransactionScope second, so on exit the
            // scope is disposed before the database object. The scope uses Required, so it joins
            // any ambient transaction the caller already has.
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                bool retorno = _documentoNegocios.ImportarDocumentoEntregue(caminhoArquivo);
                // Complete marks the transaction to commit when the scope is disposed. If
                // ImportarDocumentoEntregue throws, Complete is never reached and disposing the
                // scope rolls the transaction back.
                scope.Complete();
                return retorno;
            }
        }

        /// <summary>
        /// Same Required-scope pattern as ImportarDocumentoEntregue. The path string returned by
        /// the business layer is handed back only after Complete has been called.
        /// </summary>
        public String DownloadAutomaticoDocumento(long numeroSequencialDocumentoWeb)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                String caminho = _documentoNegocios.DownloadAutomaticoDocumento(numeroSequencialDocumentoWeb);
                scope.Complete();
                return caminho;
            }
        }

        /// <summary>
        /// Clears the reference date on the business object's document. Like the setters, it does
        /// not commit.
        /// </summary>
        public void LimparDataReferenciaDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.LimparDataReferenciaDocumento();
            }
        }

        /// <summary>
        /// Clears the registration on the business object's document with the same non-committing
        /// pattern.
        /// </summary>
        public void LimparRegistroNorrovio()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.LimparRegistroNorrovio();
            }
        }

        /// <summary>
        /// This and the lookups that follow are read-only. They open a scope, return the business
        /// layer's list unchanged and dispose the scope.
        /// </summary>
        public IList<CompanhiaAberta> ListarCompanhias()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarCompanhias();
            }
        }

        public IList<DetalheDominio> ListarEscalasMoeda()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarEscalasMoeda();
            }
        }

        public IList<DetalheDominio> ListarEscalasQuantidade()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarEscalasQuantidade();
            }
        }

        public IList<DetalheDominio> ListarMoedas()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarMoedas();
            }
        }

        /// <summary>
        /// Five filters are forwarded in order: document, type, reference date, version, NORROVIO
        /// registration.
        /// </summary>
        public IList<MotivoReapresentacaoDocumento> ListarMotivosReapresentacaoDocumentoAnteriores(long numeroSequencialDocumento, int tipoDocumento, DateTime dataReferencia, int versaoDocumento, long numeroSequencialRegistroNORROVIO)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarMotivosReapresentacaoDocumentoAnteriores(numeroSequencialDocumento, tipoDocumento, dataReferencia, versaoDocumento, numeroSequencialRegistroNORROVIO);
            }
        }

        public List<Torvazo.Formularios.Entidades.Documento> ListarPorRegistroNorrovio(int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarPorRegistroNorrovio(numeroSequencialRegistroNorrovio);
            }
        }

        public IList<DetalheDominio> ListarTiposApresentacao()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarTiposApresentacao();
            }
        }

        public IList<DetalheDominio> ListarTiposDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarTiposDocumento();
            }
        }

        /// <summary>
        /// The Reaproveitar methods copy data from an old document into a new one, both named by
        /// sequence number. Each runs inside its own Required TransactionScope, so the copy is
        /// completed or rolled back as a unit.
        /// </summary>
        public void  ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                _documentoNegocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
                scope.Complete();
            }
        }

        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                _documentoNegocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
                scope.Complete();
            }
        }

        public void ReaproveitarNovoFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, int codigoTipoDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                // The extra type code is forwarded as the third argument after the new and old
                // sequence numbers.
                _documentoNegocios.ReaproveitarNovoFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, codigoTipoDocumento);
                scope.Complete();
            }
        }

        /// <summary>
        /// Convenience overload that disables balance-sheet compatibilisation.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, long numeroSequencialDocumentoITRAnoAnterior, long numeroSequencialDocumentoDFPAnterior)
        {
            // For example, ReaproveitarFormularioITRDFP(10, 7, 3, 5) becomes a call to the
            // six-argument overload with (10, 7, 3, 5, false, '\0'). The null character stands for
            // "no compatibilisation type".
            ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, numeroSequencialDocumentoITRAnoAnterior, numeroSequencialDocumentoDFPAnterior, false, '\0');
        }

        /// <summary>
        /// Unlocking and locking below forward the sequence number inside a plain scope, without a
        /// commit or TransactionScope.
        /// </summary>
        public void DestravarDocumento(long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.DestravarDocumento(numeroSequencialDocumento);
            }
        }

        public void TravarDocumento(long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.TravarDocumento(numeroSequencialDocumento);
            }
        }


        /// <summary>
        /// All four sequence numbers, the compatibilisation flag and the type character are
        /// forwarded in order inside a Required TransactionScope. An exception skips Complete and
        /// rolls the transaction back.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, long numeroSequencialDocumentoITRAnoAnterior, long numeroSequencialDocumentoDFPAnterior, bool compatibilizarBalancos, char tipoCompatibilizacao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                _documentoNegocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, numeroSequencialDocumentoITRAnoAnterior, numeroSequencialDocumentoDFPAnterior, compatibilizarBalancos, tipoCompatibilizacao);
                scope.Complete();
            }
        }

        /// <summary>
        /// The novaVersao flag is forwarded as the third argument. The scope handling matches the
        /// other Reaproveitar methods.
        /// </summary>
        public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                _documentoNegocios.ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
                scope.Complete();
            }
        }

        /// <summary>
        /// The boolean result comes directly from the business layer. The four filters are
        /// forwarded in the order received.
        /// </summary>
        public bool RecuperarProtocoloEntrega(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RecuperarProtocoloEntrega(codigoTipo, dataReferencia, numeroVersao, numeroSequencialRegistroNorrovio);
            }
        }

        public void RemoverMotivoReapresentacao(int numeroSequencialMotivoReapresentacao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.RemoverMotivoReapresentacao(numeroSequencialMotivoReapresentacao);
            }
        }

        public bool RetornarArquivoValido()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarArquivoValido();
            }
        }

        /// <summary>
        /// This and the Retornar getters that follow read one value from the business object's
        /// current document inside a short-lived scope. They return whatever the business layer
        /// returns, including its defaults when no document is loaded.
        /// </summary>
        public int RetornarCodigoMoeda()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarCodigoMoeda();
            }
        }

        /// <summary>
        /// método que retorna dados do documento para comparação e carregamento do formulário somente para leitura. Utilizado em quadros e validador 
        /// </summary>
        /// <returns></returns>
        public string RetornarDataEntrega()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDataEntrega();
            }
        }

        public string RetornarDataGeracaoArquivo()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDataGeracaoArquivo();
            }
        }

        public DateTime RetornarDataReferencia()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDataReferencia();
            }
        }

        public string RetornarDataReferenciaDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDataReferenciaDocumento();
            }
        }

        public Torvazo.Formularios.Entidades.Documento RetornarDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDocumento();
            }
        }

        public long RetornarDocumentoRelacionado()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDocumentoRelacionado();
            }
        }

        public int RetornarEscalaMoeda()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarEscalaMoeda();
            }
        }

        public int RetornarEscalaQuantidade()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarEscalaQuantidade();
            }
        }

        public IList<MotivoReapresentacaoDocumento> RetornarMotivosReapresentacaoDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarMotivosReapresentacaoDocumento();
            }
        }

        public List<MotivoReapresentacaoDocumento> RetornarMotivosReapresentacaoDocumentoAnterior()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarMotivosReapresentacaoDocumentoAnterior();
            }
        }

        public string RetornarNomeLoginResponsavelEntrega()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNomeLoginResponsavelEntrega();
            }
        }

        public string RetornarNumeroExigenciaReapresentacaoNorrovio()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNumeroExigenciaReapresentacaoNorrovio();
            }
        }

        public string RetornarNumeroProtocoloEntrega()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNumeroProtocoloEntrega();
            }
        }

        public long RetornarNumeroSequencialDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNumeroSequencialDocumento();
            }
        }

        public int RetornarNumeroSequencialRegistroNorrovio()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNumeroSequencialRegistroNorrovio();
            }
        }

        public int RetornarNumeroVersaoGrupoQuadroCampo()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNumeroVersaoGrupoQuadroCampo();
            }
        }

        public int NumeroDocumentosDB()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.NumeroDocumentosDB();
            }
        }

        /// <summary>
        /// Returns a short, unlike RetornarVersaoDocumento, which returns an int.
        /// </summary>
        public short RetornarNumeroVersaoLiteral()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarNumeroVersaoLiteral();
            }
        }

        public bool RetornarPendenciaDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarPendenciaDocumento();
            }
        }

        public int RetornarTipoApresentacao()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarTipoApresentacao();
            }
        }

        public int RetornarTipoDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarTipoDocumento();
            }
        }

        public int RetornarVersaoDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarVersaoDocumento();
            }
        }

        /// <summary>
        /// Saves the business object's document inside a committing scope and returns the business
        /// layer's result object.
        /// </summary>
        public Object Salvar()
        {
            using (GerenciadorBD bd = new GerenciadorBD(true))
            {              
                Object result = new Object();
                // The value returned by the business Salvar replaces the placeholder created on
                // the previous line.
                result = _documentoNegocios.Salvar();
                // Runs only if Salvar returned normally. An exception propagates without a commit,
                // and the scope is still disposed.
                bd.CommitTransaction();
                return result;
            }
        }

        /// <summary>
        /// Looks a document up by sequence number and returns it. The business object's own current
        /// document is not necessarily changed by this call.
        /// </summary>
        public Torvazo.Formularios.Entidades.Documento Selecionar(long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.Selecionar(numeroSequencialDocumento);
            }
        }

        public Torvazo.Formularios.Entidades.Documento SelecionarUltimoDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarUltimoDocumento();
            }
        }

        /// <summary>
        /// This overload selects by type, NORROVIO registration and document number, while the later
        /// overload selects by type, date, version and registration.
        /// </summary>
        public Torvazo.Formularios.Entidades.Documento SelecionarDocumento(int codigoTipo, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarDocumento(codigoTipo, numeroSequencialRegistroNorrovio, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Takes the same three arguments, in the same order, as the three-argument
        /// SelecionarDocumento, but forwards them to SelecionarUltimaVersao.
        /// </summary>
        public Torvazo.Formularios.Entidades.Documento SelecionarUltimaVersao(int codigoTipo, int numeroSequencialRegistroNorrovio, long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarUltimaVersao(codigoTipo, numeroSequencialRegistroNorrovio, numeroSequencialDocumento);
            }
        }

        public Torvazo.Formularios.Entidades.Documento SelecionarDocumento(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarDocumento(codigoTipo, dataReferencia, numeroVersao, numeroSequencialRegistroNorrovio);
            }
        }

        public List<Torvazo.Formularios.Entidades.Documento> ListarDocumentosSemProtocolo()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.ListarDocumentosSemProtocolo();
            }
        }

        /// <summary>
        /// The parameterless overload leaves the choice of document to the business object's
        /// current state.
        /// </summary>
        public Torvazo.Formularios.Entidades.Documento SelecionarDocumento()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarDocumento();
            }
        }

        /// <summary>
        /// The version number is looked up by type, reference date and NORROVIO registration.
        /// </summary>
        public int SelecionarVersaoUltimoDocumento(int codigoTipo, DateTime dataReferencia, int numeroSequencialRegistroNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarVersaoUltimoDocumento(codigoTipo, dataReferencia, numeroSequencialRegistroNorrovio);
            }
        }

        /// <summary>
        /// The params array is forwarded as is. A call with only the path passes an empty array,
        /// not null.
        /// </summary>
        public long VerificarExistenciaDocumento(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.VerificarExistenciaDocumento(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// The cast makes the call resolve against NegociosBase's ExportarXml, so that is the
        /// member used even if DocumentoNegocios declares its own with new.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                ((NegociosBase)_documentoNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Forwards the path and the params array through the NegociosBase cast and returns the
        /// business result.
        /// </summary>
        public override Object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return ((NegociosBase)_documentoNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Imports a single board's XML for the given document number through NegociosBase.
        /// </summary>
        public override Object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return ((NegociosBase)_documentoNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto );
            }
        }

        /// <summary>
        /// Forwards to the same NegociosBase.ImportarXmlQuadro as the previous method, passing only
        /// the path and the document number.
        /// </summary>
        public override Object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return ((NegociosBase)_documentoNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Returns the list of Validador entries produced by NegociosBase.VerificarErros.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return ((NegociosBase)_documentoNegocios).VerificarErros();
            }
        }

        /// <summary>
        /// Both out parameters are assigned by the business call before the method returns. The
        /// returned list and the two outputs therefore come from the same call.
        /// </summary>
        public IList<Validador> VerificarErrosWeb(out long numeroSequencialDocumentoWeb, out List<Torvazo.Formularios.Entidades.Documento> documentosEntregues)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.VerificarErrosWeb(out numeroSequencialDocumentoWeb, out documentosEntregues);
            }
        }

        /// <summary>
        /// The pending flag, the valid-file flag and the sequence number are forwarded in that
        /// order to NegociosBase.AtualizarPendenciaDocumentoEntregue, whose name differs from this
        /// method's.
        /// </summary>
        public void AtualizarPendenciaDocumento(Boolean pendente, bool arquivoValido, Int64 numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                ((NegociosBase)_documentoNegocios).AtualizarPendenciaDocumentoEntregue(pendente, arquivoValido, numeroSequencialDocumento);
            }
        }

        #region GerarProtocolo
        /// <summary>
        /// Gera o número de protocolo do documento para salvar na IPE
        /// </summary>
        /// <param name="codigoNorrovio"></param>
        /// <param name="tipoDocumento"></param>
        /// <param name="dataReferenciaInicial"></param>
        /// <param name="dataReferenciaFinal"></param>
        /// <param name="versao"></param>
        /// <param name="numeroSequencial"></param>
        /// <returns></returns>
        public string GerarProtocolo(string codigoNorrovio, int tipoDocumento, DateTime dataReferenciaInicial, DateTime dataReferenciaFinal, int versao, long numeroSequencial)
        {
            // The six values are forwarded in the order received, and the protocol string is built
            // entirely in the business layer.
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.GerarProtocolo(codigoNorrovio, tipoDocumento, dataReferenciaInicial, dataReferenciaFinal, versao, numeroSequencial);
            }
        }
        #endregion

        #region retornarDocumentoProtocolo
        /// <summary>
        /// Looks up a document by its protocol string and returns it as given by the business
        /// layer.
        /// </summary>
        public Documento RetornarDocumentoAtravesProtocolo(string protocolo)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RetornarDocumentoAtravesProtocolo(protocolo);
            }
        }
        #endregion

        /// <summary>
        /// The form object is passed in explicitly here instead of using the one attached to the
        /// business object at construction.
        /// </summary>
        public int TravarDocumentosEntreguesWeb(object formulario, string identificacaoUsuario, long numSeqDocumento, int codigoTipoDocumento)
        {
            using(GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.TravarDocumentosEntreguesWeb(formulario, identificacaoUsuario, numSeqDocumento, codigoTipoDocumento);
            }
        }

        #region Salvar_Protocolo
        /// <summary>
        /// Gerar e salvar o protocolo do documento enviado para web
        /// </summary>
        /// <param name="protocolo"></param>
        /// <param name="data"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="identificacaoUsuario"></param>
        /// <returns></returns>
        public  int Salvar_Protocolo(string protocolo, DateTime data,int codigoTipoDocumento, string identificacaoUsuario)
        {
            // The integer result comes straight from the business layer. It runs in a plain scope
            // with no commit.
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.Salvar_Protocolo(protocolo, data, codigoTipoDocumento, identificacaoUsuario);
            }
        }
        #endregion

        #region Salvar_ProtocoloIpe
        /// <summary>
        /// Gerar e salvar o protocolo da IPE
        /// </summary>
        /// <param name="protocolo"></param>
        /// <param name="data"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="identificacaoUsuario"></param>
        /// <returns></returns>
        public int Salvar_ProtocoloIpe(string protocolo, DateTime data, int codigoTipoDocumento, string identificacaoUsuario, string dataControle)
        {
            // Differs from Salvar_Protocolo only by the extra dataControle string, which is
            // forwarded last.
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.Salvar_ProtocoloIpe(protocolo, data, codigoTipoDocumento, identificacaoUsuario, dataControle);
            }
        }
        #endregion

        #region IPE - Carregar Dados do Documento
        /// <summary>
        /// The IPE lookups narrow step by step. Categories take no argument, types take a category,
        /// kinds take category and type, and subjects take all three codes.
        /// </summary>
        public List<Documento> CarregarCategoria()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarCategoria();
            }
        }

        public List<Documento> CarregarTipo(int intCodigoCategoria)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarTipo(intCodigoCategoria);
            }
        }

        public List<Documento> CarregarEspecie(int intCodigoCategoria, int intCodigoTipo)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarEspecie(intCodigoCategoria, intCodigoTipo);
            }
        }

        public List<PublicacaoDocumento> CarregarPublicacao()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarPublicacao();
            }
        }

        public List<AssuntoDocumento> CarregarAssunto(int intCodigoCategoria, int intCodigoTipo, int intCodigoEspecie)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarAssunto(intCodigoCategoria, intCodigoTipo, intCodigoEspecie);
            }
        }

        /// <summary>
        /// Second CarregarAssunto overload, which lists subjects by document sequence number
        /// instead of by classification codes.
        /// </summary>
        public List<AssuntoDocumento> CarregarAssunto(long numeroSequencialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarAssunto(numeroSequencialDocumento);
            }
        }

        public Documento CarregarInformacoesAssociacao(int intCodigoCategoria, int intCodigoTipo, int intCodigoEspecie)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarInformacoesAssociacao(intCodigoCategoria, intCodigoTipo, intCodigoEspecie);
            }
        }

        /// <summary>
        /// Overload that identifies the association by a single classification code instead of
        /// category, type and kind.
        /// </summary>
        public Documento CarregarInformacoesAssociacao(int codigoClassificacao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarInformacoesAssociacao(codigoClassificacao);
            }
        }
        #endregion

        /// <summary>
        /// Returns the document found for the given sequence number, read inside a plain scope.
        /// </summary>
        public Documento RecuperarDocumento(long numeroSequncialDocumento)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.RecuperarDocumento(numeroSequncialDocumento);
            }
        }

        /// <summary>
        /// Version, reference date, classification code and NORROVIO code are forwarded in that order.
        /// </summary>
        public bool CheckVersaoExistente(int pNumeroVersao, DateTime pDataReferencia, int pCodClassificacao, string codigoNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CheckVersaoExistente(pNumeroVersao, pDataReferencia, pCodClassificacao, codigoNorrovio);
            }
        }

        /// <summary>
        /// No database scope is opened. Both path strings go straight to the business object.
        /// </summary>
        public void SalvaArquivoOriginalPathSistema(String pArquivoOriginal, string pArquivoIPE)
        {
            _documentoNegocios.SalvaArquivoOriginalPathSistema(pArquivoOriginal, pArquivoIPE);
        }

        /// <summary>
        /// Forwards the file name to the business object without opening a database scope.
        /// </summary>
        public void ExcluiArquivosDiretorio(string nomeArquivo)
        {
            _documentoNegocios.ExcluiArquivosDiretorio(nomeArquivo);
        }

        public List<PublicacaoDocumento> CarregarEstados()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.CarregarEstados();
            }
        }

        /// <summary>
        /// The list is handed over by reference to the business object. No save happens here.
        /// </summary>
        public void AtribuirListaAssuntos(List<AssuntoDocumento> ListaAssuntos)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirListaAssuntos(ListaAssuntos);
            }
        }

        public void AtribuirListaPublicacao(List<PublicacaoDocumento> ListaPublicacao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirListaPublicacao(ListaPublicacao);
            }
        }

        #region Passa a data de controle para atribuir a mesma data no salvar somente na Ipe
        public string RetornarDataControle()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
               return _documentoNegocios.RetornarDataControle();
            }
        }
        #endregion

        #region AtualizarEnvioipe
        /// <summary>
        /// Atualiza a data de envio do doecumento para a IPE
        /// </summary>
        public void AtualizarEnvioIpe()
        {
            // Updates the IPE send data for the business object's current document and does not
            // commit.
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtualizarEnvioIpe();
            }
        }
        #endregion

        #region AtribuirdadosResponsável

        /// <summary>
        /// Forwards without a database scope, like AtribuirDocumento.
        /// </summary>
        public void AtribuirDadosResponsavel(Torvazo.Formularios.Entidades.Documento documento)
        {
            _documentoNegocios.AtribuirDadosResponsavel(documento);
        }
        #endregion

        #region Atualizar Protocolo de Entrega da IPE
        /// <summary>
        /// atualiza protocolo da Ipe
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="protocoloEntrega"></param>
        /// <param name="dataEntrega"></param>
        /// <param name="nomeResponsavelEntrega"></param>
        public void AtualizarProtocoloIpe(long numeroSequencialDocumento, string protocoloEntrega, DateTime dataEntrega, string nomeResponsavelEntrega)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                // Same arguments as AtualizarProtocoloEntrega, but the call goes to the business
                // layer's IPE-specific update.
                _documentoNegocios.AtualizarProtocoloIpe(numeroSequencialDocumento, protocoloEntrega, dataEntrega, nomeResponsavelEntrega);
            }
        }
        #endregion

        /// <summary>
        /// Committing counterpart of Salvar for the IPE path. The result is captured,
        /// CommitTransaction runs only if SalvarIpe returned normally, and the scope is disposed
        /// before the value is returned.
        /// </summary>
        public Object SalvarIpe()
        {
            using (GerenciadorBD bd = new GerenciadorBD(true))
            {
                Object result = new Object();
                result = _documentoNegocios.SalvarIpe();
                bd.CommitTransaction();
                return result;
            }
        }

        #region Salvar Assuntos IPE
        /// <summary>
        /// The document identifier is typed as object and forwarded with one subject. No commit is
        /// issued here.
        /// </summary>
        public void SalvarAssuntos(object idDocumento, AssuntoDocumento assuntos)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.SalvarAssuntos(idDocumento, assuntos);
            }
        }
        #endregion

        #region Salvar Publicacoes IPE
        /// <summary>
        /// Forwards one publication for the given document identifier, with the same non-committing
        /// pattern.
        /// </summary>
        public void SalvarPublicacoes(object idDocumento, PublicacaoDocumento publicacao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.SalvarPublicacoes(idDocumento, publicacao);
            }
        }
        #endregion

        public void AtribuirCodigoNorrovio(string codigoNorrovio)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirCodigoNorrovio(codigoNorrovio);
            }
        }

        /// <summary>
        /// Only this manager's field is written. The business object's flag is left unchanged,
        /// unlike in the two-argument ImportarDocumento, which also calls
        /// AtribuirControleImportarIpe on the business object.
        /// </summary>
        public void AtribuirControleImportarIpe(bool controleImportarIpe)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                ControleImportarIpe = controleImportarIpe;
            }
        }

        public void AtribuirNumeroVersao(int versao)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                _documentoNegocios.AtribuirNumeroVersao(versao);
            }
        }

        /// <summary>
        /// Uses a fresh VersaoExecutavelSistemaNegocios for each call instead of
        /// _documentoNegocios, so the result does not depend on the loaded document.
        /// </summary>
        public Torvazo.Formularios.Entidades.VersaoExecutavelSistema RetornarVersaoExecutavelSistema(bool executa)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                VersaoExecutavelSistemaNegocios versaoExeNegocios = new VersaoExecutavelSistemaNegocios();
                return versaoExeNegocios.SelecionarUltimaVersao(executa);
            }
        }

        public Torvazo.Formularios.Entidades.VersaoLiteral SelecionarVersaoLiteral()
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.SelecionarVersaoLiteral();
            }
        }

        /// <summary>
        /// Passes the given form object to the business layer and returns its boolean result.
        /// </summary>
        public bool TravarProtocolos(object formulario)
        {
            using (GerenciadorBD bd = new GerenciadorBD())
            {
                return _documentoNegocios.TravarProtocolos(formulario);
            }
        }
    }
}
