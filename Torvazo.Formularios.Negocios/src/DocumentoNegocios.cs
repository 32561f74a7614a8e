/*
 * Wraps one Documento entity with the rules for loading, editing and reading it. Each loading
 * constructor fetches a document by its sequence number through several data-access objects:
 * documents, resubmission reasons, domain controls, the company and the executable version. Each
 * of these objects is opened in a using block with its own signature constant and disposed right
 * after use. The Atribuir methods validate one field at a time and write it into the shared
 * _documento. Unless CarregamentoInicial is set, they also record in HouveAlteracao whether that
 * write changed the stored value. The Retornar methods read the same instance back, formatting
 * dates through Idioma.Cultura, while removed resubmission reasons are moved to a separate list so
 * they are kept apart from the document's own list.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region Propriedades
        public object formularioPrincipal { get; set; }

        /// <summary>
        /// File name handed out by RetornarNomeXml.
        /// </summary>
        const string NOME_ARQUIVO_XML = "Documento.xml";
        const string NOME_ARQUIVO_XML_IPE = "InformacoesPeriodicasEventuais.xml";

        /// <summary>
        /// Signature passed to every DocumentoDados instance created here; the other signature
        /// constants play the same role for their matching data-access classes, such as the one for
        /// resubmission reasons and the one for domain controls.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_CONTROLE_DOMINIO = "D26E6D44-81EB-4697-B475-68DC3B996615";
        private const string ASSINATURA_MOTIVO_REAPRESENTACAO = "74CCD01C-91CC-45e9-AE8C-64E0A337B8A3";
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        private const string ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO = "21721D1C-3B8C-41ed-A26E-A8F6E92722C4";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        private const string ASSINATURA_LITERAL = "2C975A60-0FD6-4fe9-A8BC-E1F43F0F69DB";
        private const string ASSINATURA_REGISTRO_NORROVIO = "BAF4D287-3702-4fcf-BA97-E738C499FA51";
        private const string ASSINATURA_COMPANHIA_ABERTA = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";

        private Boolean _FCARelacionado = false;

        private long _idFCARelacionado = 0;

        private List<Documento> _documentosRelacionadosFCAExcluido = new List<Documento>();

        private int _codigoTipoDocumento = 0;

        /// <summary>
        /// Change flag written by the Atribuir methods. Most setters overwrite it with the result
        /// of their own comparison instead of combining it with earlier results, so it reflects the
        /// latest assignment. For example, changing the currency sets it true, and then assigning
        /// an unchanged scale sets it back to false.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// While true, the setters skip change tracking, and AtribuirRegistroNorrovio also skips
        /// its range check. This lets values read from storage be pushed through the setters
        /// without being reported as edits or rejected.
        /// </summary>
        private bool _carregamentoInicial = false;

        private bool _carregarTreeView = true;

        private bool _boolImportar = false;

        /// <summary>
        /// The entity that every Atribuir and Retornar method reads or writes. The loading
        /// constructors leave it null when no record is found; RetornarDocumento then returns null,
        /// and the other accessors would dereference null.
        /// </summary>
        private Documento _documento;
        private Documento _documentoEntregueFCA;
        private Documento _documentoEntregueFRE;
        private Documento _documentoEntregueITR;
        private Documento _documentoEntregueDFP;
        private Documento _documentoEntregueSEC;
        private Documento _documentoEntregueIPE;

        private string caminhoTemporarioControleAcionario;
        private Object idDocumentoControleAcionario;
        private bool _controleImportarIpe;

        /// <summary>
        /// Resubmission reasons as first read from storage, held in a list separate from the
        /// document's own list and built from a second Listar call. Only the (long, bool) and
        /// (long) constructors fill it, so it stays null after the other constructors.
        /// </summary>
        private List<MotivoReapresentacaoDocumento> _motivosReapresentacaoCache = null;
        /// <summary>
        /// Receives each reason that RemoverMotivoReapresentacao takes out of the document's list,
        /// so those reasons stay reachable after removal.
        /// </summary>
        private List<MotivoReapresentacaoDocumento> _motivosReapresentacaoRemovidos = null;

        /// <summary>
        /// Static, so these two dates are shared by every instance in the process rather than held
        /// per document.
        /// </summary>
        public static DateTime _dtIniUltExSocial;
        public static DateTime _dtFimUltExSocial;

        private bool _controleAuto;

        public bool CarregarTreeView
        {
            get { return _carregarTreeView; }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        public bool ControleImportarIpe
        {
            get { return _controleImportarIpe; }
            set { _controleImportarIpe = value; }
        }

        public bool ControleAuto
        {
            get { return _controleAuto; }
            set { _controleAuto = value; }
        }
        #endregion

        #region WcfInit
        /// <summary>
        /// Starts a new, unsaved document at version 1 without touching storage; the cache of
        /// loaded reasons stays null.
        /// </summary>
        public DocumentoNegocios()
        {
            this._documento = new Documento();
            this._documento.NumeroVersaoDocumento = 1;
            _motivosReapresentacaoRemovidos = new List<MotivoReapresentacaoDocumento>();
        }

        /// <summary>
        /// Wraps the given entity as is, with no loading or validation. The caller holds the same
        /// object, so edits made through the setters are visible to it.
        /// </summary>
        public DocumentoNegocios(Documento documento)
        {
            this._documento = documento;
            _motivosReapresentacaoRemovidos = new List<MotivoReapresentacaoDocumento>();
        }

        public string RetornarNomeXml()
        {
            return NOME_ARQUIVO_XML;
        }

        /// <summary>
        /// Passes the script straight to DocumentoDados and returns its result; the data object is
        /// disposed as soon as the call returns.
        /// </summary>
        public Boolean RodarScript(string script)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.RodarScript(script);
            }
        }


        /// <summary>
        /// Same pass-through pattern as RodarScript, with the manual flag forwarded unchanged.
        /// </summary>
        public Boolean AtualizaQuantidadeDocumentos(Boolean manual)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.AtualizaQuantidadeDocumentos(manual);
            }
        }

        /// <summary>
        /// Construtor com o número sequencial do documento e somente os XMLs ENVIADOS pela ENET
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public DocumentoNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            // This placeholder is replaced at once by the result of Selecionar, which may be null.
            this._documento = new Documento();
            _motivosReapresentacaoRemovidos = new List<MotivoReapresentacaoDocumento>();

            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                this._documento = documentoDados.Selecionar(numeroSequencialDocumento, onlyEnet);

            }

            // When nothing was found, every step below is skipped, so the instance ends up holding
            // a null document.
            if (this._documento != null)
            {
                using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(this.Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                {
                    // The cache and the document each get their own list, built from a separate
                    // Listar call. Adding to or removing from the document's list therefore does
                    // not change the cache list.
                    this._motivosReapresentacaoCache = new List<MotivoReapresentacaoDocumento>(motivoReapresentacaoDocumentoDados.Listar(this._documento.NumeroSequencialDocumento));
                    this._documento.MotivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>(motivoReapresentacaoDocumentoDados.Listar(this._documento.NumeroSequencialDocumento));
                }

                using (ControleDominioDados controleDominioDados = new ControleDominioDados(this.Database, ASSINATURA_CONTROLE_DOMINIO))
                {
                    // AddRange appends to the ControlesDominio list already on the entity, so this
                    // step relies on Selecionar returning an entity with that list created.
                    this._documento.ControlesDominio.AddRange(controleDominioDados.Listar(this._documento.NumeroSequencialDocumento));
                }

                using (CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios())
                {
                    // The company on the entity is replaced only when the lookup finds one.
                    // Otherwise the entity keeps the company object that came with Selecionar,
                    // whose registration number is the one used for the lookup.
                    CompanhiaAberta _companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                    if (_companhiaAberta != null)
                        _documento.CompanhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                }

                // The inherited Documento property is set only while it is still null, so a value
                // already held there is kept.
                if (Documento == null)
                {
                    this.Documento = this._documento;
                }

            }
        }

        /// <summary>
        /// Loads the same way as the (long, bool) constructor but calls Selecionar without the ENET
        /// filter, and it also attaches an executable version.
        /// </summary>
        public DocumentoNegocios(long numeroSequencialDocumento)
        {
            this._documento = new Documento();
            _motivosReapresentacaoRemovidos = new List<MotivoReapresentacaoDocumento>();

            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                this._documento = documentoDados.Selecionar(numeroSequencialDocumento);
            }

            if (this._documento != null)
            {
                using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(this.Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                {
                    this._motivosReapresentacaoCache = new List<MotivoReapresentacaoDocumento>(motivoReapresentacaoDocumentoDados.Listar(this._documento.NumeroSequencialDocumento));
                    this._documento.MotivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>(motivoReapresentacaoDocumentoDados.Listar(this._documento.NumeroSequencialDocumento));
                }

                using (ControleDominioDados controleDominioDados = new ControleDominioDados(this.Database, ASSINATURA_CONTROLE_DOMINIO))
                {
                    this._documento.ControlesDominio.AddRange(controleDominioDados.Listar(this._documento.NumeroSequencialDocumento));
                }

                using (CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios())
                {
                    CompanhiaAberta _companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                    if (_companhiaAberta != null)
                        _documento.CompanhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                }
                using (VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(this.Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    VersaoExecutavelSistema _versaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                    // The attached version is the latest one in storage, not a version read from
                    // this document's record.
                    this._documento.VersaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                }
                if (Documento == null)
                {
                    this.Documento = this._documento;
                }


            }
        }

        /// <summary>
        /// Loads through RecuperarDocumento and also reads the subject and publication. Instead of
        /// the full reason history, it picks IPE reasons by control date and version.
        /// </summary>
        public DocumentoNegocios(long numeroSequencialDocumento, int codigoTipoDocumento)
        {
            this._documento = new Documento();
            _motivosReapresentacaoRemovidos = new List<MotivoReapresentacaoDocumento>();

            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                this._documento = documentoDados.RecuperarDocumento(numeroSequencialDocumento);

                if (this._documento != null)
                {
                    // An entity whose sequence number is 0 is treated as not found and discarded,
                    // so a document loaded by this constructor always has a nonzero number.
                    if (this._documento.NumeroSequencialDocumento != 0)
                    {
                        // Subject and publication are read through the same open DocumentoDados
                        // before it is disposed, using the number passed in rather than the one on
                        // the entity.
                        this._documento.AssuntoDocumento = documentoDados.CarregarAssunto(numeroSequencialDocumento);
                        this._documento.PublicacaoDocumento = documentoDados.CarregarPublicacao(numeroSequencialDocumento);

                        using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(this.Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                        {
                            // Current reasons are looked up by DataControle and
                            // NumeroVersaoDocumento. If that returns an empty list, the earlier
                            // IPE reasons for the same version and date are used instead. If the
                            // first reason then carries a previous protocol, that protocol's
                            // reasons go into MotivosReapresentacaoDocumentoAnteriores.
                            this._documento.MotivosReapresentacaoDocumento = motivoReapresentacaoDocumentoDados.ListarMotivoAtualIpe(_documento.DataControle, _documento.NumeroVersaoDocumento);

                            if (this._documento.MotivosReapresentacaoDocumento.Count == 0)
                                this._documento.MotivosReapresentacaoDocumento = motivoReapresentacaoDocumentoDados.ListarMotivosAnterioresIPE(_documento.NumeroVersaoDocumento, _documento.DataControle);

                                //se encontrou o motivo atual e protocolo anterior for diferente de null, então busca os motivos do anterior
                            if (this._documento.MotivosReapresentacaoDocumento.Count > 0)
                                if (_documento.MotivosReapresentacaoDocumento[0].ProtocoloAnterior != null)
                                    this._documento.MotivosReapresentacaoDocumentoAnteriores = motivoReapresentacaoDocumentoDados.ListarMotivosIPE(_documento.MotivosReapresentacaoDocumento[0].ProtocoloAnterior, _documento.NumeroVersaoDocumento);
                        }
                    }
                    else
                        this._documento = null;
                }
            }

            // From here on, the domain-control, company and version steps match those of the
            // (long) constructor.
            if (this._documento != null)
            {
                using (ControleDominioDados controleDominioDados = new ControleDominioDados(this.Database, ASSINATURA_CONTROLE_DOMINIO))
                {
                    this._documento.ControlesDominio.AddRange(controleDominioDados.Listar(this._documento.NumeroSequencialDocumento));
                }

                using (CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios())
                {
                    CompanhiaAberta _companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                    if (_companhiaAberta != null)
                        _documento.CompanhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                }
                using (VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(this.Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    VersaoExecutavelSistema _versaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                    this._documento.VersaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                }
                if (Documento == null)
                {
                    this.Documento = this._documento;
                }
            }
        }
        #endregion

        #region RetornarDocumento
        /// <summary>
        /// Returns the live entity, not a copy, so changes made by the caller bypass the setters'
        /// validation and change tracking.
        /// </summary>
        public Documento RetornarDocumento()
        {
            return this._documento;
        }

        /// <summary>
        /// Writes the inherited Documento property, not _documento; the two are separate, and this
        /// method does not keep them in step.
        /// </summary>
        public void AtribuirDocumentoBase(Documento doc)
        {
            this.Documento = doc;
        }
        #endregion

        #region AtribuirDocumento
        /// <summary>
        /// Replaces the working entity without validation and without touching HouveAlteracao or
        /// the removed-reasons list.
        /// </summary>
        public void AtribuirDocumento(Documento documento)
        {
            this._documento = documento;
        }

        /// <summary>
        /// Clears the date directly, bypassing validation and change tracking.
        /// RetornarDataReferenciaDocumento then returns an empty string, because default(DateTime)
        /// equals DateTime.MinValue.
        /// </summary>
        public void LimparDataReferenciaDocumento()
        {
            this._documento.DataReferenciaDocumento = default(DateTime);
        }
        /// <summary>
        /// Sets 0, a value that AtribuirRegistroNorrovio rejects outside initial load, without
        /// raising the change flag.
        /// </summary>
        public void LimparRegistroNorrovio()
        {
            this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = 0;
        }

        /// <summary>
        /// Outside initial load, the change flag is updated first, and then a value below 1 throws
        /// before anything is stored. For example, with 5 stored, passing 0 sets the flag true,
        /// throws, and leaves 5 in place. During initial load, any value, including 0 or a negative
        /// one, is stored without a check.
        /// </summary>
        public void AtribuirRegistroNorrovio(int numeroSequencialRegistroNorrovio)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio != numeroSequencialRegistroNorrovio);

                if (numeroSequencialRegistroNorrovio < 1)
                {
                    throw new ValorInvalidoExcecao("SELECIONE_EMPRESA");
                }
            }
            this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = numeroSequencialRegistroNorrovio;
        }

        /// <summary>
        /// Unlike the registration setter, this stores the code before checking it, and it checks
        /// even during initial load. A code of 0 therefore remains on the entity when the exception
        /// is raised.
        /// </summary>
        public void AtribuirTipoDocumento(int codigoTipoDocumento)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.CodigoTipoDocumento != codigoTipoDocumento);
            }
            this._documento.CodigoTipoDocumento = codigoTipoDocumento;
            if (codigoTipoDocumento < 1)
            {
                throw new ValorInvalidoExcecao("TIPO_DOCUMENTO_INVALIDO_DOCUMENTO");
            }
        }

        /// <summary>
        /// Stored as given, with no validation and no change tracking.
        /// </summary>
        public void AtribuirPrimeiraDataUltimoExerciciosocial(DateTime data)
        {
            this._documento.PrimeiraDataUltimoExercicioSocial = data;
        }

        /// <summary>
        /// Stored as given, with no validation and no change tracking.
        /// </summary>
        public void AtribuirNumeroVersaoGrupoQuadroCampo(int versao)
        {
            this._documento.NumeroVersaoGrupoQuadroCampo = versao;
        }

        public void AtribuirDataReferenciaDocumento(string dataReferenciaDocumento, bool anoReferencia)
        {
            // Inputs shorter than ten characters are rejected before parsing; anoReferencia only
            // chooses which message key the exception carries. A nine-character string fails here
            // whether or not it is a valid date.
            if (dataReferenciaDocumento.Length < 10)
            {
                if (anoReferencia)
                {
                    throw new ValorInvalidoExcecao("ANO_REFERENCIA_INVALIDO_DOCUMENTO");
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_REFERENCIA_INVALIDA_DOCUMENTO");
                }
            }

            DateTime dataReferencia;
            // Cleared before parsing, so any failure below leaves the date empty rather than
            // keeping the previous value.
            this._documento.DataReferenciaDocumento = default(DateTime);

            try
            {
                dataReferencia = DateTime.Parse(dataReferenciaDocumento, Idioma.Cultura);

                // Years more than two past the current one are rejected. With current year Y, a
                // date in Y+2 is accepted and a date in Y+3 is refused.
                if (dataReferencia.Year > DateTime.Now.Year + 2)
                {
                    throw new ValorInvalidoExcecao("ANO_REFERENCIA_MAIOR_QUE_ATUAL_DOCUMENTO");
                }
            }
            catch (ValorInvalidoExcecao)
            {
                // Rethrown as is, so the year-range message is not replaced by the generic format
                // message of the next catch.
                throw;
            }
            catch (Exception ex)
            {
                // Any other parse failure, such as a FormatException, becomes the same message-key
                // exception as the length check.
                if (anoReferencia)
                {
                    throw new ValorInvalidoExcecao("ANO_REFERENCIA_INVALIDO_DOCUMENTO");
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_REFERENCIA_INVALIDA_DOCUMENTO");
                }
            }

            if (!_carregamentoInicial)
            {
                // The stored date was cleared above, so this comparison is made against
                // default(DateTime), and any successfully parsed date counts as a change.
                _houveAlteracao = (_documento.DataReferenciaDocumento != dataReferencia);
            }

            this._documento.DataReferenciaDocumento = dataReferencia;
        }

        /// <summary>
        /// Stores the code before validating it, so a code below 1 stays on the entity when the
        /// exception is thrown. The check also runs during initial load, when only the change
        /// tracking is skipped.
        /// </summary>
        public void AtribuirMoeda(int codigoMoeda)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.CodigoMoeda != codigoMoeda);
            }

            this._documento.CodigoMoeda = codigoMoeda;

            if (codigoMoeda < 1)
            {
                throw new ValorInvalidoExcecao("MOEDA_INVALIDA");
            }
        }

        /// <summary>
        /// Same store-then-check order as AtribuirMoeda: an invalid scale code is kept on the
        /// entity when the exception is thrown.
        /// </summary>
        public void AtribuirEscalaMoeda(int codigoEscalaMoeda)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.CodigoEscalaMoeda != codigoEscalaMoeda);
            }

            this._documento.CodigoEscalaMoeda = codigoEscalaMoeda;

            if (codigoEscalaMoeda < 1)
            {
                throw new ValorInvalidoExcecao("ESCALA_MOEDA_INVALIDA");
            }
        }

        /// <summary>
        /// Same store-then-check order as AtribuirMoeda, applied to the quantity scale code.
        /// </summary>
        public void AtribuirEscalaQuantidade(int codigoEscalaQuantidade)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.CodigoEscalaQuantidade != codigoEscalaQuantidade);
            }

            this._documento.CodigoEscalaQuantidade = codigoEscalaQuantidade;

            if (codigoEscalaQuantidade < 1)
            {
                throw new ValorInvalidoExcecao("ESCALA_QUANTIDADE_INVALIDA");
            }
        }

        /// <summary>
        /// Same store-then-check order as AtribuirMoeda.
        /// AtribuirNumeroExigenciaReapresentacaoNorrovio reads this code, so it should be assigned
        /// before that method is called.
        /// </summary>
        public void AtribuirTipoApresentacao(int codigoTipoApresentacao)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.CodigoTipoApresentacao != codigoTipoApresentacao);
            }

            this._documento.CodigoTipoApresentacao = codigoTipoApresentacao;

            if (codigoTipoApresentacao < 1)
            {
                throw new ValorInvalidoExcecao("TIPO_APRESENTACAO_INVALIDO_DOCUMENTO");
            }
        }

        /// <summary>
        /// Sets the document's current version number. Reasons are stamped with the version current
        /// when they are added, and RetornarMotivosReapresentacaoDocumento filters on it. For
        /// example, a reason added at version 2 is no longer returned after the version is set to
        /// 3.
        /// </summary>
        public void AtribuirVersaoAnteriorDocumento(int versaoAnteriorDocumento)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.NumeroVersaoDocumento != versaoAnteriorDocumento);
            }

            this._documento.NumeroVersaoDocumento = versaoAnteriorDocumento;

            if (versaoAnteriorDocumento < 1)
            {
                throw new ValorInvalidoExcecao("VERSAO_ANTERIOR_INVALIDO_DOCUMENTO");
            }
        }

        /// <summary>
        /// Looks the reason up by its sequence number. An existing reason is updated in place, and
        /// a missing one is appended. Either way, the reason is stamped with the document's current
        /// number and version.
        /// </summary>
        public void AtribuirMotivoReapresentacao(int numeroSequencialMotivoRepresentacao, int protocoloIpe, string motivoReapresentacao, int codigoIdioma)
        {
            MotivoReapresentacaoDocumento motivo = _documento.MotivosReapresentacaoDocumento.Find(delegate(MotivoReapresentacaoDocumento item) { return item.NumeroSequencialMotivoReapresentacao == numeroSequencialMotivoRepresentacao; });

            if (motivo != null)
            {
                if (!_carregamentoInicial)
                {
                    // Any of the five fields differing counts as a change, including a document
                    // number or version that moved since the reason was stamped.
                    _houveAlteracao = (motivo.Descricao != motivoReapresentacao || motivo.ProtocoloIpe != protocoloIpe ||
                        motivo.NumeroSequencialDocumento != _documento.NumeroSequencialDocumento || motivo.VersaoDocumento != _documento.NumeroVersaoDocumento ||
                        motivo.CodigoIdioma != codigoIdioma);
                }

                motivo.Descricao = motivoReapresentacao;
                motivo.ProtocoloIpe = protocoloIpe;
                motivo.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                motivo.VersaoDocumento = _documento.NumeroVersaoDocumento;
                motivo.CodigoIdioma = codigoIdioma;
            }
            else
            {
                // Outside initial load, adding a reason always counts as a change.
                if (!_carregamentoInicial)
                {
                    _houveAlteracao = true;
                }

                MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

                motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = numeroSequencialMotivoRepresentacao;
                motivoReapresentacaoDocumento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
                motivoReapresentacaoDocumento.VersaoDocumento = this._documento.NumeroVersaoDocumento;
                motivoReapresentacaoDocumento.Descricao = motivoReapresentacao;
                motivoReapresentacaoDocumento.ProtocoloIpe = protocoloIpe;
                motivoReapresentacaoDocumento.CodigoIdioma = codigoIdioma;
                this._documento.MotivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
            }

        }

        public void RemoverMotivoReapresentacao(int numeroSequencialMotivoReapresentacao)
        {
            // An unknown number does nothing. A found reason raises the change flag even during
            // initial load, because this method does not check CarregamentoInicial.
            MotivoReapresentacaoDocumento motivo = _documento.MotivosReapresentacaoDocumento.Find(delegate(MotivoReapresentacaoDocumento item) { return item.NumeroSequencialMotivoReapresentacao == numeroSequencialMotivoReapresentacao; });

            if (motivo != null)
            {
                _houveAlteracao = true;

                // Removed reasons are kept in a separate list so they can be deleted from storage
                // later; every constructor creates this list.
                _motivosReapresentacaoRemovidos.Add(motivo);
                _documento.MotivosReapresentacaoDocumento.Remove(motivo);
            }
        }

        /// <summary>
        /// The value is stored first and becomes required only when CodigoTipoApresentacao is 3 at
        /// the time of the call. Assigning the presentation type afterwards does not recheck this
        /// value.
        /// </summary>
        public void AtribuirNumeroExigenciaReapresentacaoNorrovio(string numeroExigenciaReapresentacaoNorrovio)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.NumeroExigenciaReapresentacaoNorrovio != numeroExigenciaReapresentacaoNorrovio);
            }

            this._documento.NumeroExigenciaReapresentacaoNorrovio = numeroExigenciaReapresentacaoNorrovio;

            if (_documento.CodigoTipoApresentacao == 3)
            {
                if (String.IsNullOrEmpty(numeroExigenciaReapresentacaoNorrovio))
                {
                    throw new ValorInvalidoExcecao("NUMERO_EXIGENCIA_INVALIDO_DOCUMENTO");
                }
            }
        }

        /// <summary>
        /// Stores the number before checking it, so a value below 1 remains on the entity when the
        /// exception is raised.
        /// </summary>
        public void AtribuirDocumentoRelacionado(long numeroSequencialDocumento)
        {
            if (!_carregamentoInicial)
            {
                _houveAlteracao = (_documento.DocumentoRelacionado != numeroSequencialDocumento);
            }

            this._documento.DocumentoRelacionado = numeroSequencialDocumento;

            if (numeroSequencialDocumento < 1)
            {
                throw new ValorInvalidoExcecao("SELECIONAR_DOCUMENTO_RELACIONADO_DOCUMENTO");
            }
        }
        #endregion

        #region Retornar
        public int RetornarNumeroSequencialRegistroNorrovio()
        {
            return this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
        }

        public int RetornarTipoDocumento()
        {
            return this._documento.CodigoTipoDocumento;
        }

        public DateTime RetornarPrimeiraDataUltimoExercicioSocial()
        {
            return this._documento.PrimeiraDataUltimoExercicioSocial;
        }

        /// <summary>
        /// A missing related document is reported as 0 instead of null.
        /// </summary>
        public long RetornarDocumentoRelacionado()
        {
            if (!_documento.DocumentoRelacionado.HasValue)
            {
                return 0;
            }
            return Convert.ToInt64(_documento.DocumentoRelacionado);
        }

        /// <summary>
        /// Empty when the date is unset. Otherwise the date is written in its sortable date-only
        /// form, parsed back, rendered in Idioma.Cultura and passed through the date mask.
        /// </summary>
        public String RetornarDataReferenciaDocumento()
        {
            if (this._documento.DataReferenciaDocumento == DateTime.MinValue)
            {
                return String.Empty;
            }

            // UniversalSortableDateTimePattern has a date part and a time part separated by a
            // space, so element 0 keeps only the year-month-day pattern.
            string[] format = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string masterFormat = format[0];
            string dataRecebida = this._documento.DataReferenciaDocumento.ToString(masterFormat);
            // The year-month-day text is parsed with the thread's current culture, yielding
            // midnight of that day. It is then rendered in Idioma.Cultura's default date-and-time
            // form before FormatarMascaraData is applied.
            string dataConvertida = DateTime.Parse(dataRecebida).ToString(Idioma.Cultura);
            string dataFormatada = Funcoes.FormatarMascaraData(dataConvertida, Idioma.Cultura);
            return dataFormatada;
        }

        public DateTime RetornarDataReferencia()
        {
            return this._documento.DataReferenciaDocumento;
        }

        public int RetornarCodigoMoeda()
        {
            return this._documento.CodigoMoeda;
        }

        public int RetornarEscalaMoeda()
        {
            return this._documento.CodigoEscalaMoeda;
        }

        public int RetornarEscalaQuantidade()
        {
            return this._documento.CodigoEscalaQuantidade;
        }

        public int RetornarTipoApresentacao()
        {
            return this._documento.CodigoTipoApresentacao;
        }

        public int RetornarVersaoDocumento()
        {
            return this._documento.NumeroVersaoDocumento;
        }

        public string RetornarNomeLoginResponsavelEntrega()
        {
            return this._documento.NomeLoginResponsavelEntrega;
        }

        public long RetornarNumeroSequencialDocumento()
        {
            return this._documento.NumeroSequencialDocumento;
        }

        public IList<MotivoReapresentacaoDocumento> RetornarMotivosReapresentacaoDocumento()
        {
            // Keeps only the reasons stamped with the current document number and version. Reasons
            // carried over from other versions stay in the entity's list but are left out of the
            // result.
            List<MotivoReapresentacaoDocumento> motivosDaVersaoCorrente = _documento.MotivosReapresentacaoDocumento.FindAll(delegate(MotivoReapresentacaoDocumento mrd) { return mrd.NumeroSequencialDocumento == _documento.NumeroSequencialDocumento && mrd.VersaoDocumento == _documento.NumeroVersaoDocumento; });
            return motivosDaVersaoCorrente;
        }

        public List<MotivoReapresentacaoDocumento> RetornarMotivosReapresentacaoDocumentoAnterior()
        {
            // The cast requires the list returned by
            // ListarMotivosReapresentacaoDocumentoAnteriores to be a List; any other IList
            // implementation would throw InvalidCastException here.
            return (List<MotivoReapresentacaoDocumento>)ListarMotivosReapresentacaoDocumentoAnteriores(this._documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, _documento.DataReferenciaDocumento, _documento.NumeroVersaoDocumento, this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
        }

        public string RetornarNumeroExigenciaReapresentacaoNorrovio()
        {
            return this._documento.NumeroExigenciaReapresentacaoNorrovio;
        }

        public Int16 RetornarNumeroVersaoLiteral()
        {
            // Relies on VersaoLiteral being set on the entity.
            return this._documento.VersaoLiteral.NumeroVersaoLiteral;
        }

        public int RetornarNumeroVersaoGrupoQuadroCampo()
        {
            return this._documento.NumeroVersaoGrupoQuadroCampo;
        }

        public string RetornarNumeroProtocoloEntrega()
        {
            return this._documento.ProtocoloEntrega;
        }

        public String RetornarDataEntrega()
        {
            // Follows the same formatting path as RetornarDataReferenciaDocumento, returning an
            // empty string when the delivery date is DateTime.MinValue.
            string dataEntrega = String.Empty;
            if (this._documento.DataEntrega == DateTime.MinValue)
            {
                return dataEntrega;
            }

            string[] format = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string masterFormat = format[0];
            string dataRecebida = this._documento.DataEntrega.ToString(masterFormat);
            string dataConvertida = DateTime.Parse(dataRecebida).ToString(Idioma.Cultura);
            dataEntrega = Funcoes.FormatarMascaraData(dataConvertida, Idioma.Cultura);
            return dataEntrega;
        }

        public String RetornarDataGeracaoArquivo()
        {
            // Follows the same formatting path as RetornarDataReferenciaDocumento, applied to the
            // file generation date.
            string dataGeracaoArquivo = String.Empty;
            if (this._documento.DataGeracaoArquivo == DateTime.MinValue)
            {
                return dataGeracaoArquivo;
            }

            string[] format = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string masterFormat = format[0];
            string dataRecebida = this._documento.DataGeracaoArquivo.ToString(masterFormat);
            string dataConvertida = DateTime.Parse(dataRecebida).ToString(Idioma.Cultura);
            dataGeracaoArquivo = Funcoes.FormatarMascaraData(dataConvertida, Idioma.Cultura);
            return dataGeracaoArquivo;
        }

        public void AtribuirDataGeracaoArquivo(string dataGeracaoArquivo)
        {
            // Cleared first so a failed parse leaves the default date. Unlike the reference date,
            // there is no length or year check and no change tracking.
            this._documento.DataGeracaoArquivo = default(DateTime);
            DateTime dataGeracao;

            try
            {
                dataGeracao = DateTime.Parse(dataGeracaoArquivo, Idioma.Cultura);
            }
            catch (Exception ex)
            {
                // Any parse failure is reported through a single message key, whatever the
                // underlying exception was.
                throw new ValorInvalidoExcecao("DATA_GERACAO_ARQUIVO_INVALIDA_DOCUMENTO");
            }

            this._documento.DataGeracaoArquivo = dataGeracao;
        }

        public Boolean RetornarArquivoValido()
        {
            return this._documento.IndicadorArquivoValido;
        }

        public Boolean RetornarPendenciaDocumento()
        {
            return this._documento.IndicadorPendenciaDocumento;
        }

        public bool ExisteArquivoBackup()
        {
            // Only tests for presence: any non-null image counts, even one of zero bytes.
            bool existArquivo = false;
            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                byte[] imagem = documentoDados.SelecionarImagem(this._documento.NumeroSequencialDocumento);
                if (imagem != null)
                {
                    existArquivo = true;
                }
            }
            return existArquivo;
        }
        #endregion
    }
}
