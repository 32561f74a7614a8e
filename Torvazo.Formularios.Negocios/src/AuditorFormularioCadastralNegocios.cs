/*
 * Keeps the auditors of a registration form in two lists, one Nacional and one Estrangeiro, each
 * auditor carrying its own technical responsibles, and moves them between the interface, the
 * database and XML files. A constructor loads both lists for one document. The interface then
 * selects a row with an AtribuirLinhaSelecionada method, which fills an edit buffer. The Atribuir
 * setters validate values, write them into that buffer and raise a sticky change flag, and a
 * SalvarItem method commits the buffer back into its list. Salvar rebuilds a combined list and
 * writes every auditor and responsible. VerificarErros replays the setters over every stored row
 * to collect Validador entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Derives from NegociosBase. Its Database member is handed to every data-access object here,
    /// and its ExportarXml, ImportarXml, ImportarXmlQuadro, VerificarErros and Dispose members are
    /// overridden below.
    /// </summary>
    public class AuditorFormularioCadastralNegocios : NegociosBase
    {
        #region Constantes

        /// <summary>
        /// File name that ExportarXml writes and that ImportarXml tries first. When this file is
        /// absent or holds no auditors, ImportarXml falls back to the older name on the next line.
        /// </summary>
        const string NOME_ARQUIVO_XML_V2 = "AuditorFormularioCadastral_v2.xml";
        /// <summary>
        /// Older file name, read as a list of AuditorFormularioCadastral and converted item by item
        /// into AuditorFormularioCadastral_v2 during import.
        /// </summary>
        const string NOME_ARQUIVO_XML = "AuditorFormularioCadastral.xml";
        /// <summary>
        /// Passed unchanged to the AuditorFormularioCadastralDados constructor each time one is
        /// created. The three constants below are handed in the same way to the form, document and
        /// responsible data classes.
        /// </summary>
        const string ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL = "B1C35353-FBF1-4427-9317-AB874635BD46";
        const string ASSINATURA_FORMULARIO_CADASTRAL = "E3BC677D-5911-4605-9B25-D00338E37E50";
        const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        const string ASSINTAURA_RESPONSAVEL_TECNICO_FCA = "FF89876E-592A-483b-BB5E-2DA56B7F9FB0";

        #endregion
        #region Variaveis

        /// <summary>
        /// Combined list that Salvar writes and ExportarXml serializes. It is filled from the two
        /// interface lists in the constructors and in ValidarAcaoSalvar, or replaced wholesale by
        /// ImportarXml.
        /// </summary>
        List<AuditorFormularioCadastral_v2> _auditoresFormularioCadastralExportarImportar; //Todos os auditores
        /// <summary>
        /// Edit buffer for the Nacional auditor being changed. Every Nacional auditor setter writes
        /// here, and SalvarItemAuditorNacional places it into the list. It stays null until a row
        /// is selected or Limpar runs.
        /// </summary>
        private AuditorFormularioCadastral_v2 _auditorFormularioCadastralNacional;
        /// <summary>
        /// Edit buffer for the Nacional responsible being changed. The responsible setters write
        /// here, and SalvarItemResponsavelNacional places it into the selected auditor's
        /// responsible list.
        /// </summary>
        private ResponsavelTecnicoFCA _responsavelTecnicoFCANacional;
        /// <summary>
        /// Nacional auditors as shown on screen. Its index positions are the values held by
        /// _linhaSelecionadaAuditorNacional.
        /// </summary>
        private List<AuditorFormularioCadastral_v2> _auditoresFormularioCadastralNacional = new List<AuditorFormularioCadastral_v2>();//Lista de auditores sendo manipulados na interface
        /// <summary>
        /// Edit buffer for the Estrangeiro auditor. It follows the same rules as the Nacional
        /// buffer and is committed by SalvarItemAuditorEstrangeiro.
        /// </summary>
        private AuditorFormularioCadastral_v2 _auditorFormularioCadastralEstrangeiro;
        /// <summary>
        /// Edit buffer for an Estrangeiro responsible, committed by
        /// SalvarItemResponsavelEstrangeiro into the selected Estrangeiro auditor's list.
        /// </summary>
        private ResponsavelTecnicoFCA _responsavelTecnicoFCAEstrangeiro;
        /// <summary>
        /// Estrangeiro auditors as shown on screen, indexed by _linhaSelecionadaAuditorEstrangeiro.
        /// </summary>
        List<AuditorFormularioCadastral_v2> _auditoresFormularioCadastralEstrangeiro = new List<AuditorFormularioCadastral_v2>();//Lista de auditores sendo manipulados na interface
        /// <summary>
        /// Person helper that receives the auditor name, type and identification as the setters
        /// run. SalvarAuditor replaces it with a new instance before saving each auditor.
        /// </summary>
        private PessoaNegocios _pessoaAuditorNegocios;
        /// <summary>
        /// Person helper for responsibles. It starts with TipoPessoa.Fisica, and SalvarAuditor
        /// replaces it with a default-built instance.
        /// </summary>
        private PessoaNegocios _pessoaResponsavelTecnicoNegocios;

        /// <summary>
        /// Document key used by every query, import and save in this class.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Source of the company founding date, which acts as the lower bound for every start date
        /// the setters accept.
        /// </summary>
        private FormularioCadastralNegocios _formularioCadastralNegocios;
        /// <summary>
        /// Loaded document. When the year of its DataReferenciaDocumento is before 2019,
        /// responsible end dates are copied and checked and the overlap checks run. ImportarXml
        /// rereads it.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Three states: null until read or set, true when the form declares an auditor, false when
        /// it declares none. Salvar writes it back, and VerificarErros branches on it.
        /// </summary>
        private Nullable<Boolean> _possuiAuditor = null;


        /// <summary>
        /// Selected Nacional auditor row. A value of -1, or any index at or past Count, means a new
        /// auditor is being entered.
        /// </summary>
        private int _linhaSelecionadaAuditorNacional;

        /// <summary>
        /// Read and written directly by the interface. Setting it here does not refill the edit
        /// buffer, unlike AtribuirLinhaSelecionadaAuditorNacional.
        /// </summary>
        public int LinhaSelecionadaAuditorNacional
        {
            get { return _linhaSelecionadaAuditorNacional; }
            set { _linhaSelecionadaAuditorNacional = value; }
        }
        /// <summary>
        /// Selected Estrangeiro auditor row, with the same -1 and past-the-end meaning as the
        /// Nacional one.
        /// </summary>
        private int _linhaSelecionadaAuditorEstrangeiro;

        /// <summary>
        /// Plain access to the Estrangeiro selection. It leaves the Estrangeiro buffer as it is.
        /// </summary>
        public int LinhaSelecionadaAuditorEstrangeiro
        {
            get { return _linhaSelecionadaAuditorEstrangeiro; }
            set { _linhaSelecionadaAuditorEstrangeiro = value; }
        }

        /// <summary>
        /// Selected responsible inside the selected Nacional auditor's ResponsaveisTecnicos list.
        /// </summary>
        private int _linhaSelecionadaResponsavelNacional;

        /// <summary>
        /// Plain access to the Nacional responsible selection. It does not copy the row into
        /// _responsavelTecnicoFCANacional.
        /// </summary>
        public int LinhaSelecionadaResponsavelNacional
        {
            get { return _linhaSelecionadaResponsavelNacional; }
            set { _linhaSelecionadaResponsavelNacional = value; }
        }

        /// <summary>
        /// Selected responsible inside the selected Estrangeiro auditor's list.
        /// </summary>
        private int _linhaSelecionadaResponsavelEstrangeiro;

        public int LinhaSelecionadaResponsavelEstrangeiro
        {
            get { return _linhaSelecionadaResponsavelEstrangeiro; }
            set { _linhaSelecionadaResponsavelEstrangeiro = value; }
        }

        /// <summary>
        /// While true, every setter skips change tracking, so filling the screen from stored data
        /// does not mark the form as changed.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Becomes true on the first setter call whose value differs from the buffer, stays true
        /// through later calls, and is cleared by Salvar or by the interface through this property.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Auditors removed from the Nacional list, held here until Salvar deletes each one through
        /// ExcluirAuditor.
        /// </summary>
        List<AuditorFormularioCadastral_v2> _auditoresExcluirNacional = new List<AuditorFormularioCadastral_v2>();
        /// <summary>
        /// Receives each responsible removed by RemoverItemRespTecnicoNacional.
        /// </summary>
        List<ResponsavelTecnicoFCA> _respTecnicoExcluirNacional = new List<ResponsavelTecnicoFCA>();

        /// <summary>
        /// Auditors removed from the Estrangeiro list, deleted from the database by Salvar.
        /// </summary>
        List<AuditorFormularioCadastral_v2> _auditoresExcluirEstrangeiro = new List<AuditorFormularioCadastral_v2>();
        List<ResponsavelTecnicoFCA> _respTecnicoExcluirEstrangeiro = new List<ResponsavelTecnicoFCA>();

        /// <summary>
        /// Delivery protocol number read at construction and returned as is by
        /// RetornarNumeroProtocoloEntrega.
        /// </summary>
        string _numeroProtocoloEntrega = string.Empty;
        bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        /// <summary>
        /// True only while ImportarXml saves into a document that already has a delivery protocol.
        /// In that state Salvar and SalvarAuditor do not stamp version or reference date from the
        /// current document.
        /// </summary>
        private bool _importandoDocumentoEntregue = false;

        #endregion
        #region constructors
        /// <summary>
        /// Usado na Tela principal dos Negócios para criação
        /// </summary>
        /// <param name="numeroSequencialDocumento"> Numero Sequencial do Documento</param>
        /// <param name="onlyEnet">true ou false que indica se existe ou não versao anterior de cadastro do documento</param>
        public AuditorFormularioCadastralNegocios(Int64 numeroSequencialDocumento, Boolean onlyEnet)
        {
            // The combined list is created first so the AddRange calls at the end of the load have
            // a target.
            _auditoresFormularioCadastralExportarImportar = new List<AuditorFormularioCadastral_v2>();

            _auditoresFormularioCadastralNacional = new List<AuditorFormularioCadastral_v2>();
            // The responsible buffers get empty objects at once, so the responsible setters have
            // an object before any selection. The auditor buffers stay null until a row is
            // selected or Limpar runs.
            _responsavelTecnicoFCANacional = new ResponsavelTecnicoFCA();

            _auditoresFormularioCadastralEstrangeiro = new List<AuditorFormularioCadastral_v2>();
            _responsavelTecnicoFCAEstrangeiro = new ResponsavelTecnicoFCA();

            _pessoaAuditorNegocios = new PessoaNegocios();
            // The responsible person helper is built for natural persons, the same type
            // AtribuirCpfCnpjPessoaResponsavelNacional sets again before each identification.
            _pessoaResponsavelTecnicoNegocios = new PessoaNegocios(TipoPessoa.Fisica);

            _numeroSequencialDocumento = numeroSequencialDocumento;
            // The form business object is built with the same onlyEnet flag as the document query
            // below.
            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento, onlyEnet);

            // This empty document is replaced by the one DocumentoNegocios selects a few lines
            // below.
            _documento = new Documento();
            
            // The form data object stays open for the whole load because the two loops query it
            // once per auditor.
            using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
            {
                // The document helper supplies the selected document, the Documento attached to
                // every loaded auditor's form, and the delivery protocol number.
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet))
                {
                    _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento, onlyEnet);

                    using (ResponsavelTecnicoFCADados responsavelTecnicoFCADados = new ResponsavelTecnicoFCADados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FCA))
                    {
                        // The stored indicator is read before the lists, so
                        // RetornarIndicadorExistenciaAuditor answers even when the document has no
                        // auditors.
                        _possuiAuditor = formularioCadastralDados.SelecionarIndicadorExistenciaAuditor(_numeroSequencialDocumento);
                        using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
                        {
                            // Two queries split the stored auditors by origin type. Each list's
                            // order becomes the row numbering used by the selection fields.
                            _auditoresFormularioCadastralNacional = auditorFormularioCadastralDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Nacional);
                            _auditoresFormularioCadastralEstrangeiro = auditorFormularioCadastralDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Estrangeiro);
                        }

                        // Each Nacional auditor receives the form read again for this document,
                        // that form's Documento from the document helper, and the responsibles
                        // stored under this document and the auditor's sequence number.
                        foreach (AuditorFormularioCadastral_v2 item in _auditoresFormularioCadastralNacional)
                        {
                            item.FormularioCadastral = formularioCadastralDados.Selecionar(_numeroSequencialDocumento);
                            item.FormularioCadastral.Documento = documentoNegocios.RetornarDocumento();
                            item.ResponsaveisTecnicos = responsavelTecnicoFCADados.Listar(_numeroSequencialDocumento, item.NumeroSequencialAuditor);
                        }

                        // Same enrichment for the Estrangeiro auditors, so both lists carry form,
                        // document and responsibles before any screen reads them.
                        foreach (AuditorFormularioCadastral_v2 item in _auditoresFormularioCadastralEstrangeiro)
                        {
                            item.FormularioCadastral = formularioCadastralDados.Selecionar(_numeroSequencialDocumento);
                            item.FormularioCadastral.Documento = documentoNegocios.RetornarDocumento();
                            item.ResponsaveisTecnicos = responsavelTecnicoFCADados.Listar(_numeroSequencialDocumento, item.NumeroSequencialAuditor);
                        }
                        if (_auditoresFormularioCadastralNacional != null)
                        {
                            // The combined list starts as all Nacional auditors followed by all
                            // Estrangeiro ones, holding references to the same objects as the two
                            // interface lists.
                            _auditoresFormularioCadastralExportarImportar.AddRange(_auditoresFormularioCadastralNacional);
                        }
                        if (_auditoresFormularioCadastralEstrangeiro != null)
                        {
                            _auditoresFormularioCadastralExportarImportar.AddRange(_auditoresFormularioCadastralEstrangeiro);
                        }
                        // The protocol number is read last, inside the document helper's using
                        // block, and kept for RetornarNumeroProtocoloEntrega.
                        _numeroProtocoloEntrega = documentoNegocios.RetornarNumeroProtocoloEntrega();                       
                    }
                }
            }
        }

        /// <summary>
        /// Usado na Tela que mostra as versões quando critica
        /// </summary>
        /// <param name="numeroSequencialDocumento"> Numero Sequencial do Documento</param>
        /// Ultima alteração: 13/05/2011 - foi retirado o Onlyenet da consulta
        public AuditorFormularioCadastralNegocios(Int64 numeroSequencialDocumento)
        {
            // This constructor performs the same load as the two-argument one. The only difference
            // is that FormularioCadastralNegocios and DocumentoNegocios are built and queried
            // without the onlyEnet flag.
            _auditoresFormularioCadastralExportarImportar = new List<AuditorFormularioCadastral_v2>();

            _auditoresFormularioCadastralNacional = new List<AuditorFormularioCadastral_v2>();
            _responsavelTecnicoFCANacional = new ResponsavelTecnicoFCA();

            _auditoresFormularioCadastralEstrangeiro = new List<AuditorFormularioCadastral_v2>();
            _responsavelTecnicoFCAEstrangeiro = new ResponsavelTecnicoFCA();

            _pessoaAuditorNegocios = new PessoaNegocios();
            _pessoaResponsavelTecnicoNegocios = new PessoaNegocios(TipoPessoa.Fisica);

            _numeroSequencialDocumento = numeroSequencialDocumento;
            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento);

            _documento = new Documento();

            using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
            {
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento))
                {
                    // Document selection without onlyEnet. The rest of the load matches the other
                    // constructor step by step.
                    _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
                    using (ResponsavelTecnicoFCADados responsavelTecnicoFCADados = new ResponsavelTecnicoFCADados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FCA))
                    {
                        _possuiAuditor = formularioCadastralDados.SelecionarIndicadorExistenciaAuditor(_numeroSequencialDocumento);
                        using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
                        {
                            // Nacional and Estrangeiro auditors are listed separately, as in the
                            // two-argument constructor.
                            _auditoresFormularioCadastralNacional = auditorFormularioCadastralDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Nacional);
                            _auditoresFormularioCadastralEstrangeiro = auditorFormularioCadastralDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Estrangeiro);
                        }

                        // Each auditor is given its form, document and responsibles exactly as in
                        // the other constructor.
                        foreach (AuditorFormularioCadastral_v2 item in _auditoresFormularioCadastralNacional)
                        {
                            item.FormularioCadastral = formularioCadastralDados.Selecionar(_numeroSequencialDocumento);
                            item.FormularioCadastral.Documento = documentoNegocios.RetornarDocumento();
                            item.ResponsaveisTecnicos = responsavelTecnicoFCADados.Listar(_numeroSequencialDocumento, item.NumeroSequencialAuditor);
                        }

                        foreach (AuditorFormularioCadastral_v2 item in _auditoresFormularioCadastralEstrangeiro)
                        {
                            item.FormularioCadastral = formularioCadastralDados.Selecionar(_numeroSequencialDocumento);
                            item.FormularioCadastral.Documento = documentoNegocios.RetornarDocumento();
                            item.ResponsaveisTecnicos = responsavelTecnicoFCADados.Listar(_numeroSequencialDocumento, item.NumeroSequencialAuditor);
                        }
                        if (_auditoresFormularioCadastralNacional != null)
                        {
                            // Same Nacional-then-Estrangeiro order in the combined list.
                            _auditoresFormularioCadastralExportarImportar.AddRange(_auditoresFormularioCadastralNacional);
                        }
                        if (_auditoresFormularioCadastralEstrangeiro != null)
                        {
                            _auditoresFormularioCadastralExportarImportar.AddRange(_auditoresFormularioCadastralEstrangeiro);
                        }
                        _numeroProtocoloEntrega = documentoNegocios.RetornarNumeroProtocoloEntrega();
                    }
                }
            }
        }

        #endregion
        #region metodos Auditor Nacional

        /// <summary>
        /// Usado na interface que fecha ao clicar em salvar
        /// </summary>
        /// <param name="linhaSelecionada">Linha do Auditor Nacional selecionada</param>
        public void AtribuirLinhaSelecionadaAuditorNacional(int linhaSelecionada)
        {
            // The index is stored even when out of range. SalvarItemAuditorNacional later reads it
            // to choose between replacing that row and appending a new one.
            _linhaSelecionadaAuditorNacional = linhaSelecionada;
            // The edit buffer is a new object, but its reference fields (person, NORROVIO record, form,
            // responsible list) still point into the list item. Edits to those reach the stored
            // item before SalvarItemAuditorNacional runs, and only the scalar date and code fields
            // stay isolated.
            if (_linhaSelecionadaAuditorNacional > -1 && _linhaSelecionadaAuditorNacional < _auditoresFormularioCadastralNacional.Count)
            {
                // NumeroSequencialAuditor, VersaoDocumentoCadastrado and
                // DataReferenciaDocumentoCadastrado are copied with the rest, so a replaced row
                // keeps its database identity and its original version stamps.
                _auditorFormularioCadastralNacional = new AuditorFormularioCadastral_v2();
                _auditorFormularioCadastralNacional.CodigoTipoOrigemAuditor = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].CodigoTipoOrigemAuditor;
                _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].DataFimAtuacaoAuditor;
                _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].DataInicioAtuacaoAuditor;
                _auditorFormularioCadastralNacional.FormularioCadastral = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].FormularioCadastral;
                _auditorFormularioCadastralNacional.NumeroSequencialAuditor = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].NumeroSequencialAuditor;
                _auditorFormularioCadastralNacional.PessoaAuditor = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].PessoaAuditor;
                _auditorFormularioCadastralNacional.RegistroNorrovio = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].RegistroNorrovio;
                _auditorFormularioCadastralNacional.ResponsaveisTecnicos = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos;
                _auditorFormularioCadastralNacional.DataReferenciaDocumentoCadastrado = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].DataReferenciaDocumentoCadastrado;
                _auditorFormularioCadastralNacional.VersaoDocumentoCadastrado = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].VersaoDocumentoCadastrado;
            }
            else
            {
                // For -1, or for any index at or past Count, the buffer starts empty, and
                // SalvarItemAuditorNacional will later append it as a new auditor.
                _auditorFormularioCadastralNacional = new AuditorFormularioCadastral_v2();
            }
        }

        /// <summary>
        /// Estrangeiro twin of the Nacional row selection. It copies the same ten members from the
        /// Estrangeiro list, or starts an empty buffer for an out-of-range index.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorEstrangeiro(int linhaSelecionada)
        {
            _linhaSelecionadaAuditorEstrangeiro = linhaSelecionada;
            // Bounds test against the Estrangeiro list. A negative value other than -1 also fails
            // it and yields an empty buffer.
            if (_linhaSelecionadaAuditorEstrangeiro > -1 && _linhaSelecionadaAuditorEstrangeiro < _auditoresFormularioCadastralEstrangeiro.Count)
            {
                _auditorFormularioCadastralEstrangeiro = new AuditorFormularioCadastral_v2();
                _auditorFormularioCadastralEstrangeiro.CodigoTipoOrigemAuditor = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].CodigoTipoOrigemAuditor;
                _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DataFimAtuacaoAuditor;
                _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DataInicioAtuacaoAuditor;
                _auditorFormularioCadastralEstrangeiro.FormularioCadastral = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].FormularioCadastral;
                _auditorFormularioCadastralEstrangeiro.NumeroSequencialAuditor = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].NumeroSequencialAuditor;
                _auditorFormularioCadastralEstrangeiro.PessoaAuditor = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].PessoaAuditor;
                _auditorFormularioCadastralEstrangeiro.RegistroNorrovio = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].RegistroNorrovio;
                _auditorFormularioCadastralEstrangeiro.ResponsaveisTecnicos = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos;
                _auditorFormularioCadastralEstrangeiro.DataReferenciaDocumentoCadastrado = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DataReferenciaDocumentoCadastrado;
                _auditorFormularioCadastralEstrangeiro.VersaoDocumentoCadastrado = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].VersaoDocumentoCadastrado;
            }
            else
            {
                // The empty buffer means SalvarItemAuditorEstrangeiro will append instead of
                // replace.
                _auditorFormularioCadastralEstrangeiro = new AuditorFormularioCadastral_v2();
            }
        }

        /// <summary>
        /// Utilizado Quando troca o documento por meio do combo
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumentoAuditorNacional(long numeroSequencialDocumento) 
        {
            // This is the change-tracking pattern every setter uses. Nothing is tracked during
            // initial load, and a flag already true is left alone. Otherwise the flag becomes true
            // when the new value differs from the buffer's current one.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.FormularioCadastral.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            // The number is written into the Documento reached through the buffer's
            // FormularioCadastral, so the buffer must already carry a form with a document.
            _auditorFormularioCadastralNacional.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Utilizado Quando troca o documento por meio do combo
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumentoAuditorEstrangeiro(long numeroSequencialDocumento)
        {
            // Same tracking and write as the Nacional version, through the Estrangeiro buffer's
            // form.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralEstrangeiro.FormularioCadastral.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            _auditorFormularioCadastralEstrangeiro.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Atribui o indicador de existencia de auditor
        /// </summary>
        /// <param name="indicadorExistenciaAuditor">Por padrão, true</param>
        public void AtribuirIndicadorExistenciaAuditor(Boolean indicadorExistenciaAuditor)
        {
            // Setting the indicator to false is refused while any Nacional auditor is still open,
            // meaning its DataFimAtuacaoAuditor equals MinValue. Estrangeiro auditors are not
            // looked at, and setting it to true needs no check.
            if (!indicadorExistenciaAuditor)
            {
                bool encerradoData = _auditoresFormularioCadastralNacional.Exists(a => { return a.DataFimAtuacaoAuditor == DateTime.MinValue; });

                if (!indicadorExistenciaAuditor & encerradoData)
                {
                    // A plain Exception carries the message key, unlike the ValorInvalidoExcecao
                    // used by most setters.
                    throw new Exception("ENCERRE_DATA_FIM_PRESTACAO_SERVICO");
                }
            }
            // The indicator is stored only when the check above passes.
            _possuiAuditor = indicadorExistenciaAuditor;
        }

        /// <summary>
        /// Atribui o código NORROVIO do auditor
        /// </summary>
        /// <param name="codigoNorrovioAuditor">Código NORROVIO do auditor</param>
        public void AtribuirCodigoNorrovioAuditorNacional(String codigoNorrovioAuditor)
        {
            // Tracking compares the code held in the buffer's NORROVIO record with the new value,
            // as plain strings without trimming.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.RegistroNorrovio.CodigoNorrovio != codigoNorrovioAuditor;
            // The code is stored before it is validated, so a rejected code remains in the
            // buffer's NORROVIO record even though the call throws.
            _auditorFormularioCadastralNacional.RegistroNorrovio.CodigoNorrovio = codigoNorrovioAuditor;

            // Null or empty clears the code without validation. The checks apply only to a
            // non-empty value, for example "12345" fails with TAMANHO_INVALIDO before the check
            // digit is looked at.
            if (!String.IsNullOrEmpty(codigoNorrovioAuditor))
            {
                // A NORROVIO auditor code must have exactly 6 characters, and its check digit is
                // verified by Funcoes.ValidarDigitoCodigoNorrovio.
                const Int32 TAMANHO_VALIDO_CODIGO_NORROVIO_AUDITOR = 6;
                if (codigoNorrovioAuditor.Length != TAMANHO_VALIDO_CODIGO_NORROVIO_AUDITOR)
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

                if (!Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovioAuditor))
                    throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
            }

        }

        /// <summary>
        /// Atribui o código NORROVIO do auditor
        /// </summary>
        /// <param name="codigoNorrovioAuditor">Código NORROVIO do auditor</param>
        public void AtribuirCodigoNorrovioAuditorEstrangeiro(String codigoNorrovioAuditor)
        {
            // Estrangeiro twin of the NORROVIO setter: tracking, then storage, then validation.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralEstrangeiro.RegistroNorrovio.CodigoNorrovio != codigoNorrovioAuditor;
            _auditorFormularioCadastralEstrangeiro.RegistroNorrovio.CodigoNorrovio = codigoNorrovioAuditor;

            // An empty or null code is accepted as is. The block below repeats the Nacional length
            // and check-digit rule for this buffer.
            if (!String.IsNullOrEmpty(codigoNorrovioAuditor))
            {
                const Int32 TAMANHO_VALIDO_CODIGO_NORROVIO_AUDITOR = 6;
                if (codigoNorrovioAuditor.Length != TAMANHO_VALIDO_CODIGO_NORROVIO_AUDITOR)
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

                if (!Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovioAuditor))
                    throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui o Nome/Razao Social da pessoa jurídica do auditor
        /// </summary>
        /// <param name="nomeRazaoSocialPessoaAuditor">Nome/Razao Social da pessoa</param>
        public void AtribuirNomeRazaoSocialPessoaAuditorNacional(String nomeRazaoSocialPessoaAuditor)
        {
            // Both sides are trimmed before the comparison, so "Name " against "Name" counts as
            // unchanged. A null name on either side would throw on Trim.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.PessoaAuditor.NomePessoa.Trim() != nomeRazaoSocialPessoaAuditor.Trim();
            // The helper call comes before the buffer write. If it throws, the buffer keeps its
            // old name while the change flag may already be true.
            _pessoaAuditorNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaAuditor);
            _auditorFormularioCadastralNacional.PessoaAuditor.NomePessoa = nomeRazaoSocialPessoaAuditor;
        }

        /// <summary>
        /// Atribui o Nome/Razao Social da pessoa jurídica do auditor
        /// </summary>
        /// <param name="nomeRazaoSocialPessoaAuditor">Nome/Razao Social da pessoa</param>
        public void AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(String nomeRazaoSocialPessoaAuditor)
        {
            // Estrangeiro version of the name setter, sharing the same auditor person helper as
            // the Nacional one.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralEstrangeiro.PessoaAuditor.NomePessoa.Trim() != nomeRazaoSocialPessoaAuditor.Trim();
            _pessoaAuditorNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaAuditor);
            _auditorFormularioCadastralEstrangeiro.PessoaAuditor.NomePessoa = nomeRazaoSocialPessoaAuditor;
        }

        /// <summary>
        /// Atribui o Tipo da pessoa Auditor
        /// </summary>
        /// <param name="tipoPessoa">Tipo da Pessoa do auditor
        /// <example><see cref="TipoPessoa"/> </example></param>
        public void AtribuirTipoPessoaAuditorNacional(TipoPessoa tipoPessoa)
        {
            // The type comparison is tracked first. The try block below decides whether the change
            // is kept.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.PessoaAuditor.TipoPessoa != tipoPessoa;
            // The helper call comes first. When it throws, the catch below sets the flag to false
            // and rethrows, so a rejected type does not update the buffer.
            try
            {
                _pessoaAuditorNegocios.AtribuirTipo(tipoPessoa);
                _auditorFormularioCadastralNacional.PessoaAuditor.TipoPessoa = tipoPessoa;
            }
            catch (Exception)
            {
                // The flag is cleared outright, not restored to its value before the call.
                _houveAlteracao = false;
                throw;
            }
        }

        /// <summary>
        /// Atribui o Tipo da pessoa Auditor
        /// </summary>
        /// <param name="tipoPessoa">Tipo da Pessoa do auditor
        /// <example><see cref="TipoPessoa"/> </example></param>
        public void AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa tipoPessoa)
        {
            // Same type handling for the Estrangeiro buffer, including the flag cleared on
            // failure.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralEstrangeiro.PessoaAuditor.TipoPessoa != tipoPessoa;
            try
            {
                _pessoaAuditorNegocios.AtribuirTipo(tipoPessoa);
                _auditorFormularioCadastralEstrangeiro.PessoaAuditor.TipoPessoa = tipoPessoa;
            }
            catch (Exception)
            {
                _houveAlteracao = false;
                throw;
            }
        }

        /// <summary>
        /// Atribui o Cpf ou cnpj do auditor da sociedade auditora
        /// </summary>
        /// <param name="cpfCnpjPessoaAuditor">CNPJ ou Cnpj do auditor da sociedade auditora</param>
        public void AtribuirCpfCnpjPessoaAuditorNacional(String cpfCnpjPessoaAuditor)
        {
            // Trimmed comparison of the identification, as in the name setter. A null value on
            // either side throws.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.PessoaAuditor.IdentificacaoPessoa.Trim() != cpfCnpjPessoaAuditor.Trim();
            // The helper receives the raw string, and the buffer stores it only when the helper
            // returns normally.
            _pessoaAuditorNegocios.AtribuirCpfCnpj(cpfCnpjPessoaAuditor);
            _auditorFormularioCadastralNacional.PessoaAuditor.IdentificacaoPessoa = cpfCnpjPessoaAuditor;
        }

        /// <summary>
        /// Atribui a data de inicio da atuação do auditor
        /// </summary>
        /// <param name="dataInicioAtuacaoAuditor">data de inicio da atuação/prestação de serviço do auditor</param>
        public void AtribuirDataInicioAtuacaoAuditorNacional(String dataInicioAtuacaoAuditor)
        {
            // A default DateTime equals DateTime.MinValue, which this class treats everywhere as
            // an empty date.
            DateTime data = new DateTime();

            // Slashes and spaces are removed only for the emptiness test, so a blank masked field
            // such as "  /  /    " counts as empty. The original text is what gets parsed, with
            // the Idioma.Cultura formats.
            if (!String.IsNullOrEmpty(dataInicioAtuacaoAuditor.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(dataInicioAtuacaoAuditor, Idioma.Cultura);
                }
                catch (Exception)
                {
                    // Any parse failure becomes DATA_INVALIDA, and the original exception is
                    // discarded.
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor != data;
            // The value is stored before the checks below, so a rejected date still stays in the
            // buffer.
            _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor = data;

            // An empty input clears the stored start date and is then reported as
            // CAMPO_NAO_PREENCHIDO.
            if (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor == DateTime.MinValue)
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            // The founding date comes back as text. When present, it is parsed with the current
            // culture, not Idioma.Cultura, and a start earlier than it is rejected.
            if (!String.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor <
                    DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
            }

            // Four working dates for the overlap scan. MinValue here means "empty" until the year
            // checks fill them in.
            DateTime dataInicioInserida = DateTime.MinValue;
            DateTime dataFimInserida = DateTime.MinValue;
            DateTime dataInicioVerificacao = DateTime.MinValue;
            DateTime dataFimVerificacao = DateTime.MinValue;
            dataInicioInserida = _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor;
            
            // The inserted end is read only for reference years before 2019. Otherwise it stays
            // MinValue.
            if (Documento.DataReferenciaDocumento.Year < 2019)
                dataFimInserida = _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor;
            

            // Every listed auditor is compared, including the row under edit, which the index test
            // below skips.
            for (int x = 0; x < _auditoresFormularioCadastralNacional.Count; ++x)
            {
                dataInicioVerificacao = _auditoresFormularioCadastralNacional[x].DataInicioAtuacaoAuditor;

                if (Documento.DataReferenciaDocumento.Year < 2019)
                    dataFimVerificacao = _auditoresFormularioCadastralNacional[x].DataFimAtuacaoAuditor;

                // Rows whose start equals their end are skipped, and so is every row when the
                // inserted start equals its end. From 2019 the end values stay MinValue and the
                // year test below skips all comparisons, so only the empty-date and founding-date
                // rules apply.
                if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserida == dataFimInserida)
                    continue;

                if (Documento.DataReferenciaDocumento.Year < 2019)
                {
                    // An open row with no end date is treated as running to DateTime.MaxValue.
                    if (dataFimVerificacao == DateTime.MinValue)
                    {
                        dataFimVerificacao = DateTime.MaxValue;
                    }
                    // The row under edit is skipped, so an auditor never collides with its own
                    // stored copy. For a new auditor the selection is -1 or past the end, and no
                    // row is skipped.
                    if (_linhaSelecionadaAuditorNacional != x)
                    {
                        // Starting on the same day as another row, or on the day another row ends,
                        // is a collision.
                        if (dataInicioVerificacao == dataInicioInserida
                        || dataFimVerificacao == dataInicioInserida)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                        // Example with rows counted in days: an existing row from day 1 to day 30
                        // and a new start on day 15 with no end. Day 15 lies strictly inside,
                        // neither record has equal start and end, so
                        // JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO is thrown.
                        if ((dataInicioInserida > dataInicioVerificacao && dataInicioInserida < dataFimVerificacao) &&
                            (dataInicioInserida != dataFimInserida && dataInicioVerificacao != dataFimVerificacao))
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                    }
                }

            }
        }

        /// <summary>
        /// Atribui a data de inicio da atuação do auditor
        /// </summary>
        /// <param name="dataInicioAtuacaoAuditor">data de inicio da atuação/prestação de serviço do auditor</param>
        public void AtribuirDataInicioAtuacaoAuditorEstrangeiro(String dataInicioAtuacaoAuditor)
        {
            // Estrangeiro twin of the start-date setter. It applies the same parsing, storage,
            // empty check, founding-date bound and pre-2019 overlap scan to the Estrangeiro buffer
            // and list.
            DateTime data = new DateTime();

            // Masked blanks count as empty here too. The text is parsed with Idioma.Cultura.
            if (!String.IsNullOrEmpty(dataInicioAtuacaoAuditor.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(dataInicioAtuacaoAuditor, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            // Change tracking compares against the Estrangeiro buffer's current start date.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor != data;
            // Stored before validation, like the Nacional start.
            _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor = data;

            // An empty start clears the stored date and then throws CAMPO_NAO_PREENCHIDO.
            if (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor == DateTime.MinValue)
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            // The same founding-date lower bound, parsed with the current culture.
            if (!String.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor <
                    DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
            }

            DateTime dataInicioInserida = DateTime.MinValue;
            DateTime dataFimInserida = DateTime.MinValue;
            DateTime dataInicioVerificacao = DateTime.MinValue;
            DateTime dataFimVerificacao = DateTime.MinValue;
            dataInicioInserida = _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor;
            
            // Only documents dated before 2019 read the inserted end date.
            if (Documento.DataReferenciaDocumento.Year < 2019)
                dataFimInserida = _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor;

            // Scans all Estrangeiro rows, skipping the selected one inside the year block.
            for (int x = 0; x < _auditoresFormularioCadastralEstrangeiro.Count; ++x)
            {
                dataInicioVerificacao = _auditoresFormularioCadastralEstrangeiro[x].DataInicioAtuacaoAuditor;
                
                if (Documento.DataReferenciaDocumento.Year < 2019)
                    dataFimVerificacao = _auditoresFormularioCadastralEstrangeiro[x].DataFimAtuacaoAuditor;

                // From 2019 the year test below skips every comparison.
                if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserida == dataFimInserida)
                    continue;

                if (Documento.DataReferenciaDocumento.Year < 2019)
                {
                    // Open Estrangeiro rows run to MaxValue for the comparisons below.
                    if (dataFimVerificacao == DateTime.MinValue)
                    {
                        dataFimVerificacao = DateTime.MaxValue;
                    }
                    // The selected Estrangeiro row is excluded, so editing a row does not collide
                    // with itself.
                    if (_linhaSelecionadaAuditorEstrangeiro != x)
                    {
                        if (dataInicioVerificacao == dataInicioInserida
                        || dataFimVerificacao == dataInicioInserida)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                        // Collision when the new start falls strictly inside another row's range,
                        // as in the Nacional example.
                        if ((dataInicioInserida > dataInicioVerificacao && dataInicioInserida < dataFimVerificacao) &&
                            (dataInicioInserida != dataFimInserida && dataInicioVerificacao != dataFimVerificacao))
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                    }
                }

            }
        }

        /// <summary>
        /// Atribui a data a data de termino da atuação/prestação de serviço do auditor
        /// </summary>
        /// <param name="dataFimAtuacaoAuditor">data de inicio da atuação/prestação de serviço do auditor</param>
        public void AtribuirDataFimAtuacaoAuditorNacional(String dataFimAtuacaoAuditor)
        {
            // The outer try only rethrows. Validation messages and any other exception both reach
            // the caller.
            try
            {
                // A default DateTime, that is MinValue, stands for an empty end, meaning the
                // auditor is still active.
                DateTime data = new DateTime();

                // Masked blanks count as empty, so clearing the field reopens the auditor.
                if (!String.IsNullOrEmpty(dataFimAtuacaoAuditor.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(dataFimAtuacaoAuditor, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        // Unparseable text becomes DATA_INVALIDA.
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }
                }

                // Tracking compares the new end with the buffer's end before storing it.
                if (!_carregamentoInicial)
                    if (!_houveAlteracao)
                        _houveAlteracao = _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor != data;
                // The end is stored before the checks, so a rejected end still stays in the
                // buffer.
                _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor = data;

                // An end before the start is rejected unless the end is empty, since MinValue is
                // earlier than any real start.
                if (_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor < _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor
                    && _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor != DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");
                }

                // A missing start is reported as DATA_INVALIDA. The new end is already stored at
                // this point.
                if (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                DateTime dataInicioInserido = DateTime.MinValue;
                DateTime dataFimInserido = DateTime.MinValue;
                DateTime dataInicioVerificacao = DateTime.MinValue;
                DateTime dataFimVerificacao = DateTime.MinValue;
                dataInicioInserido = _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor;
                dataFimInserido = _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor;

                // An open end counts as MaxValue, so the inserted range becomes unbounded.
                // Example: start on day 10 with no end gives day 10 to MaxValue.
                if (dataFimInserido == DateTime.MinValue)
                {
                    dataFimInserido = DateTime.MaxValue;
                }

                // Unlike the start setter, both dates of every listed row are read here for every
                // reference year. Only the checks inside are limited to years before 2019.
                for (int x = 0; x < _auditoresFormularioCadastralNacional.Count; ++x)
                {
                    dataInicioVerificacao = _auditoresFormularioCadastralNacional[x].DataInicioAtuacaoAuditor;
                    dataFimVerificacao = _auditoresFormularioCadastralNacional[x].DataFimAtuacaoAuditor;

                    // Rows with equal start and end are skipped, and so is the whole scan when the
                    // inserted start equals its end, a one-day record.
                    if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserido == dataFimInserido)
                        continue;

                    // Open rows run to MaxValue, matching the treatment of the inserted end.
                    if (dataFimVerificacao == DateTime.MinValue)
                    {
                        dataFimVerificacao = DateTime.MaxValue;
                    }

                    // Verifica se as datas digitadas são iguais
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        // The row under edit is excluded from the comparison.
                        if (_linhaSelecionadaAuditorNacional != x)
                        {
                            // Any shared boundary collides: equal starts, equal ends, or one
                            // range's start equal to the other's end. The later enclosure test
                            // catches a new range that starts before a row and ends after that
                            // row's start. Example: row day 10 to day 20 with an edit from day 5
                            // to day 25 is rejected.
                            if (dataInicioVerificacao == dataInicioInserido
                            || dataInicioVerificacao == dataFimInserido
                            || dataFimVerificacao == dataFimInserido
                            || dataFimVerificacao == dataInicioInserido)
                                throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                            // verifica se o intervalo do auditor ja cadastrado não satisfaz a troca de data digitada
                            if ((dataInicioInserido > dataInicioVerificacao && dataInicioInserido < dataFimVerificacao) &&
                                (dataInicioInserido != dataFimInserido && dataInicioVerificacao != dataFimVerificacao))
                                throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                            // caso o data inicial da regra de agrupamento inicial é maior que a data de inicio do auditor verificado
                            // verifica se o  data inicial da regra for menor que a data de fim de auditor verificado e a data de fim da regra
                            // for  maior ao data de inicio do auditor verificado ocorre conflito de intervalos
                            if (dataInicioInserido < dataInicioVerificacao && dataFimInserido > dataInicioVerificacao)
                                throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao )
            {
                // Validation errors are rethrown, keeping the message key that the interface and
                // VerificarErros show.
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribui a data a data de termino da atuação/prestação de serviço do auditor
        /// </summary>
        /// <param name="dataFimAtuacaoAuditor">data de inicio da atuação/prestação de serviço do auditor</param>
        public void AtribuirDataFimAtuacaoAuditorEstrangeiro(String dataFimAtuacaoAuditor)
        {
            // Estrangeiro twin of the end-date setter. Here the overlap comparisons below run for
            // every reference year, since no year test wraps them.
            try
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(dataFimAtuacaoAuditor.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(dataFimAtuacaoAuditor, Idioma.Cultura);
                    }
                    catch (Exception )
                    {
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }
                }

                // Tracking happens before the store, as in the Nacional version.
                if (!_carregamentoInicial)
                    if (!_houveAlteracao)
                        _houveAlteracao = _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor != data;
                _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor = data;

                // An end before the start is rejected unless the end is empty.
                if (_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor < _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor
                    && _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor != DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");
                }

                if (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                DateTime dataInicioInserido = DateTime.MinValue;
                DateTime dataFimInserido = DateTime.MinValue;
                DateTime dataInicioVerificacao = DateTime.MinValue;
                DateTime dataFimVerificacao = DateTime.MinValue;
                dataInicioInserido = _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor;
                dataFimInserido = _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor;

                // An open inserted end becomes MaxValue for the scan.
                if (dataFimInserido == DateTime.MinValue)
                {
                    dataFimInserido = DateTime.MaxValue;
                }

                for (int x = 0; x < _auditoresFormularioCadastralEstrangeiro.Count; ++x)
                {
                    dataInicioVerificacao = _auditoresFormularioCadastralEstrangeiro[x].DataInicioAtuacaoAuditor;
                    dataFimVerificacao = _auditoresFormularioCadastralEstrangeiro[x].DataFimAtuacaoAuditor;

                    // One-day records, whether the stored row or the inserted range, are left out
                    // of the scan.
                    if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserido == dataFimInserido)
                        continue;

                    if (dataFimVerificacao == DateTime.MinValue)
                    {
                        dataFimVerificacao = DateTime.MaxValue;
                    }

                    // Verifica se as datas digitadas são iguais
                    if (_linhaSelecionadaAuditorEstrangeiro != x)
                    {
                        // Same four boundary collisions as the Nacional end setter, followed by
                        // the inside test and the enclosure test.
                        if (dataInicioVerificacao == dataInicioInserido
                            || dataInicioVerificacao == dataFimInserido
                            || dataFimVerificacao == dataFimInserido
                            || dataFimVerificacao == dataInicioInserido)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                        // verifica se o intervalo do auditor ja cadastrado não satisfaz a troca de data digitada
                        if ((dataInicioInserido > dataInicioVerificacao && dataInicioInserido < dataFimVerificacao) &&
                            (dataInicioInserido != dataFimInserido && dataInicioVerificacao != dataFimVerificacao))
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                        // caso o data inicial da regra de agrupamento inicial é maior que a data de inicio do auditor verificado
                        // verifica se o  data inicial da regra for menor que a data de fim de auditor verificado e a data de fim da regra
                        // for  maior ao data de inicio do auditor verificado ocorre conflito de intervalos
                        if (dataInicioInserido < dataInicioVerificacao && dataFimInserido > dataInicioVerificacao)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }
            catch (ValorInvalidoExcecao )
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribui a origem desse auditor (Nacional/Estrangeiro)
        /// </summary>
        /// <param name="tipoAuditor">Nacional/Estrangeiro
        /// <example><see cref="TipoAuditor"/></example></param>
        public void AtribuirTipoOrigemAuditorNacional(TipoAuditor tipoAuditor)
        {
            // Convert.ToInt32 yields the enum's numeric value, which is the form
            // CodigoTipoOrigemAuditor holds and which later checks compare with
            // TipoAuditor.Nacional.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralNacional.CodigoTipoOrigemAuditor != Convert.ToInt32(tipoAuditor);
            // SalvarItemAuditorNacional overwrites this code with Nacional anyway, so a value set
            // here only lasts until the commit.
            _auditorFormularioCadastralNacional.CodigoTipoOrigemAuditor = Convert.ToInt32(tipoAuditor);
        }

        /// <summary>
        /// Atribui a origem desse auditor (Nacional/Estrangeiro)
        /// </summary>
        /// <param name="tipoAuditor">Nacional/Estrangeiro
        /// <example><see cref="TipoAuditor"/></example></param>
        public void AtribuirTipoOrigemoAuditorEstrangeiro(TipoAuditor tipoAuditor)
        {
            // The Estrangeiro commit also forces its own origin code, replacing whatever this
            // setter stored.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _auditorFormularioCadastralEstrangeiro.CodigoTipoOrigemAuditor != Convert.ToInt32(tipoAuditor);
            _auditorFormularioCadastralEstrangeiro.CodigoTipoOrigemAuditor = Convert.ToInt32(tipoAuditor);
        }

        #endregion
        #region metodos Reponsaveis Tecnicos Nacional
        /// <summary>
        /// Usado na interface que fecha ao clicar em salvar
        /// </summary>
        /// <param name="linhaSelecionada">Linha do Auditor Nacional selecionada</param>
        public void AtribuirLinhaSelecionadaResponsavelTecnicoNacional(int linhaSelecionada)
        {
            // A selected auditor (index above -1) is required before the auditor list is indexed.
            // An auditor index at or past Count throws ArgumentOutOfRangeException here.
            _linhaSelecionadaResponsavelNacional = linhaSelecionada;
            if (_linhaSelecionadaResponsavelNacional > -1 && _linhaSelecionadaAuditorNacional > -1
            && _linhaSelecionadaResponsavelNacional < _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count)
            {
                // A new object, so SalvarItemResponsavelNacional can put it into the list as a
                // replacement. The auditor, document and person references remain shared with the
                // stored responsible.
                _responsavelTecnicoFCANacional = new ResponsavelTecnicoFCA();
                _responsavelTecnicoFCANacional.AuditorFormularioCadastral = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].AuditorFormularioCadastral;
                _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataInicialAtuacaoResponsavelTecnico;
                // The end date is copied only for reference years before 2019. Later documents
                // leave the buffer's end at its default, MinValue.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataTerminoAtuacaoResponsavelTecnico;
                _responsavelTecnicoFCANacional.Documento = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].Documento;
                _responsavelTecnicoFCANacional.NumeroSequencialResponsavelTecnico = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].NumeroSequencialResponsavelTecnico;
                _responsavelTecnicoFCANacional.PessoaResponsavelTecnico = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico;
            }
            else
            {
                // An out-of-range responsible index gives an empty buffer, which
                // SalvarItemResponsavelNacional will append.
                _responsavelTecnicoFCANacional = new ResponsavelTecnicoFCA();
            }
        }

        /// <summary>
        /// Usado na interface que fecha ao clicar em salvar
        /// </summary>
        /// <param name="linhaSelecionada">Linha do Auditor Nacional selecionada</param>
        public void AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(int linhaSelecionada)
        {
            // Estrangeiro version of the responsible selection. It needs a selected Estrangeiro
            // auditor and copies the same members.
            _linhaSelecionadaResponsavelEstrangeiro = linhaSelecionada;
            if (_linhaSelecionadaResponsavelEstrangeiro > -1 && _linhaSelecionadaAuditorEstrangeiro > -1
            && _linhaSelecionadaResponsavelEstrangeiro < _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count)
            {
                // New buffer object whose references remain shared with the stored Estrangeiro
                // responsible.
                _responsavelTecnicoFCAEstrangeiro = new ResponsavelTecnicoFCA();
                _responsavelTecnicoFCAEstrangeiro.AuditorFormularioCadastral = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].AuditorFormularioCadastral;
                _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataInicialAtuacaoResponsavelTecnico;
                // As in the Nacional copy, the end date is carried only before 2019.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataTerminoAtuacaoResponsavelTecnico;
                _responsavelTecnicoFCAEstrangeiro.Documento = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].Documento;
                _responsavelTecnicoFCAEstrangeiro.NumeroSequencialResponsavelTecnico = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].NumeroSequencialResponsavelTecnico;
                _responsavelTecnicoFCAEstrangeiro.PessoaResponsavelTecnico = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico;
            }
            else
            {
                // Empty buffer for a new Estrangeiro responsible.
                _responsavelTecnicoFCAEstrangeiro = new ResponsavelTecnicoFCA();
            }
        }

        /// <summary>
        /// Utilizado Quando troca o documento por meio do combo
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumentoResponsavelNacional(long numeroSequencialDocumento)
        {
            // Tracks and writes the document number on the responsible buffer's Documento, which
            // the buffer must already carry.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCANacional.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            // The write goes into the Documento object the buffer references, so a copied buffer
            // changes the stored responsible's document too.
            _responsavelTecnicoFCANacional.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Utilizado Quando troca o documento por meio do combo
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumentoResponsavelEstrangeiro(long numeroSequencialDocumento)
        {
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCAEstrangeiro.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            _responsavelTecnicoFCAEstrangeiro.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Utilizado Quando troca o documento por meio do combo
        /// </summary>
        /// <param name="numeroSequencialAuditor">Numero Sequencial do auditor</param>
        public void AtribuirNumeroSequencialAuditorResponsavelNacional(int numeroSequencialAuditor)
        {
            // The auditor sequence number is written through the buffer's
            // AuditorFormularioCadastral reference. SalvarAuditor later overwrites it with the
            // saved auditor's number.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCANacional.AuditorFormularioCadastral.NumeroSequencialAuditor != numeroSequencialAuditor;
            // When the buffer came from a stored row, this write reaches the shared auditor
            // object.
            _responsavelTecnicoFCANacional.AuditorFormularioCadastral.NumeroSequencialAuditor = numeroSequencialAuditor;
        }

        /// <summary>
        /// Utilizado Quando troca o documento por meio do combo
        /// </summary>
        /// <param name="numeroSequencialAuditor">Numero Sequencial do auditor</param>
        public void AtribuirNumeroSequencialAuditorResponsavelEstrangeiro(int numeroSequencialAuditor)
        {
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCAEstrangeiro.AuditorFormularioCadastral.NumeroSequencialAuditor != numeroSequencialAuditor;
            _responsavelTecnicoFCAEstrangeiro.AuditorFormularioCadastral.NumeroSequencialAuditor = numeroSequencialAuditor;
        }

        /// <summary>
        /// Atribui a data de inicio da atuação do Reponsavel Tecnico
        /// </summary>
        /// <param name="dataInicioAtuacaoResponsavel">data de inicio da atuação/prestação de serviço do Responsavel Tecnico</param>
        public void AtribuirDataInicioAtuacaoResponsavelNacional(String dataInicioAtuacaoResponsavel)
        {
            // Start setter for the Nacional responsible. It parses, stores, checks the founding
            // date, scans sibling responsibles of the selected auditor, and finally requires the
            // start to lie inside the auditor buffer's range.
            DateTime data = new DateTime();

            // A blank masked field counts as empty and leads to CAMPO_NAO_PREENCHIDO below.
            if (!String.IsNullOrEmpty(dataInicioAtuacaoResponsavel.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(dataInicioAtuacaoResponsavel, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            // Change tracking against the responsible buffer's current start.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico != data;
            // Stored before validation, so a rejected start still stays in the buffer.
            _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico = data;

            // Empty starts are not allowed for responsibles either.
            if (_responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            // Same founding-date lower bound used for auditors, parsed with the current culture.
            if (!String.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico <
                    DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
            }

            DateTime dataInicioInserida = DateTime.MinValue;
            DateTime dataFimInserida = DateTime.MinValue;
            DateTime dataInicioVerificacao = DateTime.MinValue;
            DateTime dataFimVerificacao = DateTime.MinValue;
            dataInicioInserida = _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico;
            
            // The inserted end is read only before 2019. Otherwise it stays MinValue.
            if (_documento.DataReferenciaDocumento.Year < 2019)
                dataFimInserida = _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico;

            // Without a selected auditor (index -1) no siblings are compared, and only the
            // auditor-range check at the end runs.
            if (_linhaSelecionadaAuditorNacional >= 0)
            {
                for (int x = 0; x < _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count; ++x)
                {
                    dataInicioVerificacao = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[x].DataInicialAtuacaoResponsavelTecnico;
                    
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                        dataFimVerificacao = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[x].DataTerminoAtuacaoResponsavelTecnico;

                    // Equal start and end on either side skips the comparison with that sibling.
                    if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserida == dataFimInserida)
                        continue;

                    // Open ends become MaxValue only before 2019. From 2019 a sibling's end stays
                    // MinValue, so of the checks below only an identical start still collides: two
                    // responsibles starting on day 5 are rejected, while day 5 and day 6 pass.
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        if (dataFimVerificacao == DateTime.MinValue)
                        {
                            dataFimVerificacao = DateTime.MaxValue;
                        }
                    }
                    // The sibling checks run for every reference year. The selected responsible is
                    // skipped so it does not collide with itself.
                    if (_linhaSelecionadaResponsavelNacional != x)
                    {
                        if (dataInicioVerificacao == dataInicioInserida
                        || dataFimVerificacao == dataInicioInserida)
                            throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");

                        if ((dataInicioInserida > dataInicioVerificacao && dataInicioInserida < dataFimVerificacao) &&
                            (dataInicioInserida != dataFimInserida && dataInicioVerificacao != dataFimVerificacao))
                            throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }

            // The start must fall inside the auditor buffer's range: not before its start and,
            // when the auditor has an end, not after it. Example: auditor from day 1 to day 30 and
            // responsible start on day 31 gives RESPONSAVEL_FORA_INTERVALO_AUDITOR. Because the
            // buffer is read, the auditor must be selected first.
            if ((_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor > dataInicioInserida)
                || ((_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor != DateTime.MinValue && _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor < dataInicioInserida)))
            {
                throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
            }
        }

        /// <summary>
        /// Atribui a data de inicio da atuação do Reponsavel Tecnico
        /// </summary>
        /// <param name="dataInicioAtuacaoResponsavel">data de inicio da atuação/prestação de serviço do Responsavel Tecnico</param>
        public void AtribuirDataInicioAtuacaoResponsavelEstrangeiro(String dataInicioAtuacaoResponsavel)
        {
            // Estrangeiro twin of the responsible start setter, reading the Estrangeiro buffers
            // and the selected Estrangeiro auditor's responsibles.
            DateTime data = new DateTime();

            if (!String.IsNullOrEmpty(dataInicioAtuacaoResponsavel.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(dataInicioAtuacaoResponsavel, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico != data;
            // Stored before validation, as in the Nacional version.
            _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico = data;

            if (_responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            if (!String.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico <
                    DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
            }

            DateTime dataInicioInserida = DateTime.MinValue;
            DateTime dataFimInserida = DateTime.MinValue;
            DateTime dataInicioVerificacao = DateTime.MinValue;
            DateTime dataFimVerificacao = DateTime.MinValue;
            dataInicioInserida = _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico;
            
            // The inserted end is only filled in for documents before 2019.
            if (_documento.DataReferenciaDocumento.Year < 2019)
                dataFimInserida = _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico;

            // The sibling scan needs a selected Estrangeiro auditor.
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
            {
                for (int x = 0; x < _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count; ++x)
                {
                    dataInicioVerificacao = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[x].DataInicialAtuacaoResponsavelTecnico;
                    
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                        dataFimVerificacao = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[x].DataTerminoAtuacaoResponsavelTecnico;

                    // One-day records on either side are not compared.
                    if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserida == dataFimInserida)
                        continue;

                    // Here an open sibling end becomes MaxValue for every reference year, with no
                    // year test.
                    if (dataFimVerificacao == DateTime.MinValue)
                    {
                        dataFimVerificacao = DateTime.MaxValue;
                    }
                    // The selected responsible is excluded from its own comparison.
                    if (_linhaSelecionadaResponsavelEstrangeiro != x)
                    {
                        if (dataInicioVerificacao == dataInicioInserida
                        || dataFimVerificacao == dataInicioInserida)
                            throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");

                        if ((dataInicioInserida > dataInicioVerificacao && dataInicioInserida < dataFimVerificacao) &&
                            (dataInicioInserida != dataFimInserida && dataInicioVerificacao != dataFimVerificacao))
                            throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }

            // Same containment rule against the Estrangeiro auditor buffer: the start must lie
            // between the auditor's start and, when set, its end.
            if ((_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor > dataInicioInserida)
                || ((_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor != DateTime.MinValue && _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor < dataInicioInserida)))
            {
                throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
            }
        }

        /// <summary>
        /// Atribui a data a data de termino da atuação/prestação de serviço do Responsavel Tecnico
        /// </summary>
        /// <param name="dataFimAtuacaoResponsavel">data de inicio da atuação/prestação de serviço do Responsavel Tecnico</param>
        public void AtribuirDataFimAtuacaoResponsavelNacional(String dataFimAtuacaoResponsavel)
        {
            // End setter for the Nacional responsible. It parses, tracks, stores only before 2019,
            // scans siblings, then checks the responsible's range against the auditor buffer.
            try
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(dataFimAtuacaoResponsavel.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(dataFimAtuacaoResponsavel, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }
                }

                // The change flag is computed for every reference year, even though the store
                // below happens only before 2019.
                if (!_carregamentoInicial)
                    if (!_houveAlteracao)
                        _houveAlteracao = _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico != data;

                // Before 2019 the end is stored and must not precede the start unless empty. From
                // 2019 the parsed value is dropped, and the buffer keeps the end it had, which the
                // row selection does not copy for such documents.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico = data;

                    if (_responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico < _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico != DateTime.MinValue)
                    {
                        throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");
                    }
                }

                DateTime dataInicioInserida = DateTime.MinValue;
                DateTime dataFimInserida = DateTime.MinValue;
                DateTime dataInicioVerificacao = DateTime.MinValue;
                DateTime dataFimVerificacao = DateTime.MinValue;

                // The comparisons use the buffer's dates, so from 2019 the inserted end is the
                // buffer's untouched end, not the text just parsed.
                dataInicioInserida = _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico;
                dataFimInserida = _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico;

                // An empty end runs to MaxValue.
                if (dataFimInserida == DateTime.MinValue)
                {
                    dataFimInserida = DateTime.MaxValue;
                }

                // Siblings are scanned only with a selected auditor.
                if (_linhaSelecionadaAuditorNacional >= 0)
                {
                    for (int x = 0; x < _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count; ++x)
                    {
                        dataInicioVerificacao = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[x].DataInicialAtuacaoResponsavelTecnico;
                        dataFimVerificacao = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[x].DataTerminoAtuacaoResponsavelTecnico;

                        // Both sibling dates are read for every year here, unlike the start
                        // setter.
                        if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserida == dataFimInserida)
                            continue;

                        if (dataFimVerificacao == DateTime.MinValue)
                        {
                            dataFimVerificacao = DateTime.MaxValue;
                        }

                        if (_linhaSelecionadaResponsavelNacional != x)
                        {
                            // Any shared boundary with a sibling collides. The tests that follow
                            // also reject a start strictly inside a sibling and a range enclosing
                            // a sibling's start.
                            if (dataInicioVerificacao == dataInicioInserida
                            || dataInicioVerificacao == dataFimInserida
                            || dataFimVerificacao == dataFimInserida
                            || dataFimVerificacao == dataInicioInserida)
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");

                            if ((dataInicioInserida > dataInicioVerificacao && dataInicioInserida < dataFimVerificacao) &&
                                (dataInicioInserida != dataFimInserida && dataInicioVerificacao != dataFimVerificacao))
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");

                            // caso o data inicial da regra de agrupamento inicial é maior que a data de inicio do auditor verificado
                            // verifica se o  data inicial da regra for menor que a data de fim de auditor verificado e a data de fim da regra
                            // for  maior ao data de inicio do auditor verificado ocorre conflito de intervalos
                            if (dataInicioInserida < dataInicioVerificacao && dataFimInserida > dataInicioVerificacao)
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                        }
                    }
                }

                // The responsible must sit inside the auditor range, and a closed auditor cannot
                // keep an open responsible. Example: auditor from day 1 to day 30 with an open
                // responsible makes the inserted end MaxValue, and the last clause throws
                // RESPONSAVEL_FORA_INTERVALO_AUDITOR.
                if (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor > dataInicioInserida
                    || _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor > dataFimInserida
                    || (_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor != DateTime.MinValue
                        && _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor < dataFimInserida)
                    || (_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor != DateTime.MinValue
                        && (dataFimInserida == DateTime.MinValue || dataFimInserida == DateTime.MaxValue)))
                {
                    throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Validation errors and other exceptions are both passed on to the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Atribui a data a data de termino da atuação/prestação de serviço do Responsavel Tecnico
        /// </summary>
        /// <param name="dataFimAtuacaoResponsavel">data de inicio da atuação/prestação de serviço do Responsavel Tecnico</param>
        public void AtribuirDataFimAtuacaoResponsavelEstrangeiro(String dataFimAtuacaoResponsavel)
        {
            // Estrangeiro responsible end setter. Unlike the Nacional one, the parsed value is
            // stored for every reference year, and only the end-before-start test is limited to
            // years before 2019.
            try
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(dataFimAtuacaoResponsavel.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(dataFimAtuacaoResponsavel, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }
                }

                if (!_carregamentoInicial)
                    if (!_houveAlteracao)
                        _houveAlteracao = _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico != data;
                // Stored before the checks, so a rejected end remains in the buffer.
                _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico = data;

                // The end-before-start rejection applies only before 2019 and only to a non-empty
                // end.
                if (_responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico < _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico != DateTime.MinValue
                    && _documento.DataReferenciaDocumento.Year < 2019)
                {
                    throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");
                }

                DateTime dataInicioInserida = DateTime.MinValue;
                DateTime dataFimInserida = DateTime.MinValue;
                DateTime dataInicioVerificacao = DateTime.MinValue;
                DateTime dataFimVerificacao = DateTime.MinValue;

                dataInicioInserida = _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico;
                
                // From 2019 the stored end is ignored for the comparisons, so the inserted range
                // runs from its start to MaxValue.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    dataFimInserida = _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico;

                // An empty end is treated as running to MaxValue.
                if (dataFimInserida == DateTime.MinValue)
                {
                    dataFimInserida = DateTime.MaxValue;
                }

                // The sibling scan requires a selected Estrangeiro auditor.
                if (_linhaSelecionadaAuditorEstrangeiro >= 0)
                {
                    for (int x = 0; x < _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count; ++x)
                    {
                        dataInicioVerificacao = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[x].DataInicialAtuacaoResponsavelTecnico;
                        
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                            dataFimVerificacao = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[x].DataTerminoAtuacaoResponsavelTecnico;

                        // The sibling end is read only before 2019. From then on it stays MinValue
                        // and becomes MaxValue just below.
                        if (dataInicioVerificacao == dataFimVerificacao || dataInicioInserida == dataFimInserida)
                            continue;

                        if (dataFimVerificacao == DateTime.MinValue)
                        {
                            dataFimVerificacao = DateTime.MaxValue;
                        }

                        if (_linhaSelecionadaResponsavelEstrangeiro != x)
                        {
                            // Shared boundaries, a start inside a sibling, or a range enclosing a
                            // sibling's start all raise
                            // JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO.
                            if (dataInicioVerificacao == dataInicioInserida
                            || dataInicioVerificacao == dataFimInserida
                            || dataFimVerificacao == dataFimInserida
                            || dataFimVerificacao == dataInicioInserida)
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");

                            if ((dataInicioInserida > dataInicioVerificacao && dataInicioInserida < dataFimVerificacao) &&
                                (dataInicioInserida != dataFimInserida && dataInicioVerificacao != dataFimVerificacao))
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");

                            // caso a data inicial da regra de agrupamento inicial é maior que a data de inicio do auditor verificado
                            // verifica se a data inicial da regra for menor que a data de fim de auditor verificado e a data de fim da regra
                            // for  maior ao data de inicio do auditor verificado ocorre conflito de intervalos
                            if (dataInicioInserida < dataInicioVerificacao && dataFimInserida > dataInicioVerificacao)
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                        }
                    }
                }

                // Same containment rule as the Nacional responsible end, against the Estrangeiro
                // auditor buffer.
                if (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor > dataInicioInserida
                    || _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor > dataFimInserida
                    || (_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor != DateTime.MinValue
                        && _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor < dataFimInserida)
                    || (_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor != DateTime.MinValue
                        && (dataFimInserida == DateTime.MinValue || dataFimInserida == DateTime.MaxValue)))
                {
                    throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribui o Nome/Razao Social da pessoa jurídica do Responsavel Tecnico
        /// </summary>
        /// <param name="nomeRazaoSocialPessoaResponsavel">Nome/Razao Social da pessoa</param>
        public void AtribuirNomeRazaoSocialPessoaResponsavelNacional(String nomeRazaoSocialPessoaResponsavel)
        {
            // Trimmed comparison of the responsible's name. A null name on either side throws on
            // Trim.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCANacional.PessoaResponsavelTecnico.NomePessoa.Trim() != nomeRazaoSocialPessoaResponsavel.Trim();
            // The buffer changes only when the helper call returns normally.
            _pessoaResponsavelTecnicoNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaResponsavel);
            _responsavelTecnicoFCANacional.PessoaResponsavelTecnico.NomePessoa = nomeRazaoSocialPessoaResponsavel;
        }

        /// <summary>
        /// Atribui o Nome/Razao Social da pessoa jurídica do Responsavel Tecnico
        /// </summary>
        /// <param name="nomeRazaoSocialPessoaResponsavel">Nome/Razao Social da pessoa</param>
        public void AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(String nomeRazaoSocialPessoaResponsavel)
        {
            // Estrangeiro responsible name, using the same person helper as the Nacional
            // responsible.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCAEstrangeiro.PessoaResponsavelTecnico.NomePessoa.Trim() != nomeRazaoSocialPessoaResponsavel.Trim();
            _pessoaResponsavelTecnicoNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaResponsavel);
            _responsavelTecnicoFCAEstrangeiro.PessoaResponsavelTecnico.NomePessoa = nomeRazaoSocialPessoaResponsavel;
        }

        /// <summary>
        /// Atribui o Cpf do Responsavel tecnico
        /// </summary>
        /// <param name="cpfCnpjPessoaResponsavel">Cpf do Responsavel tecnico</param>
        public void AtribuirCpfCnpjPessoaResponsavelNacional(String cpfCnpjPessoaResponsavel)
        {
            // Only the Nacional responsible has an identification setter, and VerificarErros
            // checks identification only for Nacional responsibles.
            if (!_carregamentoInicial)
                if (!_houveAlteracao)
                    _houveAlteracao = _responsavelTecnicoFCANacional.PessoaResponsavelTecnico.IdentificacaoPessoa.Trim() != cpfCnpjPessoaResponsavel.Trim();
            // The helper's type is set to Fisica right before the number, so the identification is
            // always handled under that type even if the helper's type was changed.
            _pessoaResponsavelTecnicoNegocios.AtribuirTipo(TipoPessoa.Fisica);
            _pessoaResponsavelTecnicoNegocios.AtribuirCpfCnpj(cpfCnpjPessoaResponsavel);
            // Stored only after both helper calls return normally.
            _responsavelTecnicoFCANacional.PessoaResponsavelTecnico.IdentificacaoPessoa = cpfCnpjPessoaResponsavel;
        }

        #endregion
        #region retornadores Auditor
        

        /// <summary>
        /// Value read by the constructor. It stays empty when the constructor found none.
        /// </summary>
        public String RetornarNumeroProtocoloEntrega()
        {
            return _numeroProtocoloEntrega;
        }

        /// <summary>
        /// Null means the indicator was never read from the database nor set.
        /// </summary>
        public Nullable<Boolean> RetornarIndicadorExistenciaAuditor()
        {
            return _possuiAuditor;
        }

        /// <summary>
        /// Reads the edit buffer, so a row must have been selected or Limpar called first.
        /// Otherwise the buffer is null.
        /// </summary>
        public String RetornarCodigoNorrovioAuditorNacional()
        {
            return _auditorFormularioCadastralNacional.RegistroNorrovio.CodigoNorrovio;
        }

        /// <summary>
        /// Estrangeiro buffer read. It needs a selection or Limpar for the same reason.
        /// </summary>
        public String RetornarCodigoNorrovioAuditorEstrangeiro()
        {
            return _auditorFormularioCadastralEstrangeiro.RegistroNorrovio.CodigoNorrovio;
        }

        /// <summary>
        /// Returns the name as held by the buffer's person, untrimmed.
        /// </summary>
        public String RetornarNomeAuditorNacional()
        {
            return _auditorFormularioCadastralNacional.PessoaAuditor.NomePessoa;
        }

        public String RetornarNomeAuditorEstrangeiro()
        {
            return _auditorFormularioCadastralEstrangeiro.PessoaAuditor.NomePessoa;
        }

        /// <summary>
        /// Type held by the buffer's person object.
        /// </summary>
        public TipoPessoa RetornarTipoPessoaAuditorNacional()
        {
            return _auditorFormularioCadastralNacional.PessoaAuditor.TipoPessoa;
        }

        public TipoPessoa RetornarTipoPessoaAuditorEstrangeiro()
        {
            return _auditorFormularioCadastralEstrangeiro.PessoaAuditor.TipoPessoa;
        }

        /// <summary>
        /// Identification of the Nacional buffer's person. There is no Estrangeiro counterpart.
        /// </summary>
        public String RetornarCpfCnpjAuditorNacional()
        {
            return _auditorFormularioCadastralNacional.PessoaAuditor.IdentificacaoPessoa;
        }

        /// <summary>
        /// An empty date returns an empty string instead of the minimum date's text.
        /// </summary>
        public String RetornarDataInicioAuditorNacional()
        {
            if (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor == DateTime.MinValue)
                return string.Empty;

            // UniversalSortableDateTimePattern has a date part and a time part separated by a
            // space, and index 0 keeps the year-month-day part.
            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');

            // Example: the first of March of a year is written as its year followed by "-03-01", a
            // form DateTime.Parse reads in any common culture.
            string data = _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor.ToString(formatoData[0]);

            // The text is parsed back with the current culture and written with Idioma.Cultura's
            // general format, which includes a time part. FormatarMascaraData then shapes that
            // into the screen's date mask.
            string dataFormatadaBrasil =  DateTime.Parse(data).ToString(Idioma.Cultura);

            // The masked text is what the interface shows.
            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// Same formatting chain for the Estrangeiro buffer's start date.
        /// </summary>
        public String RetornarDataInicioAuditorEstrangeiro()
        {
            if (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor == DateTime.MinValue)
                return string.Empty;

            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');

            string data = _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// Empty end means an active auditor, shown as an empty field. Any other end is formatted
        /// like the start date.
        /// </summary>
        public String RetornarDataFimAtuacaoAuditorNacional()
        {
            if (_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor == DateTime.MinValue)
                return string.Empty;

            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
           
            string data = _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// Estrangeiro end date, formatted the same way.
        /// </summary>
        public String RetornarDataFimAtuacaoAuditorEstrangeiro()
        {
            if (_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor == DateTime.MinValue)
                return string.Empty;
            
            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            
            string data = _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }
        #endregion
        #region retornadores Responsavel Tecnico

        /// <summary>
        /// Reads from the list, not the buffer, at the selected auditor and responsible indexes. A
        /// selection of -1 on either throws ArgumentOutOfRangeException.
        /// </summary>
        public int RetornarNumeroSequencialAuditorResponsavelNacional()
        {
            return _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].AuditorFormularioCadastral.NumeroSequencialAuditor;
        }

        /// <summary>
        /// Same list lookup for Estrangeiro selections, with the same index requirement.
        /// </summary>
        public int RetornarNumeroSequencialAuditorResponsavelEstrangeiro()
        {
            return _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].AuditorFormularioCadastral.NumeroSequencialAuditor;
        }

        /// <summary>
        /// Reads the stored responsible, not the edit buffer, so unsaved edits are not reflected.
        /// </summary>
        public String RetornarDataInicioResponsavelNacional()
        {
            if (_auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                return string.Empty;

            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');

            string data = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataInicialAtuacaoResponsavelTecnico.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// Estrangeiro stored responsible's start, formatted through the same chain.
        /// </summary>
        public String RetornarDataInicioResponsavelEstrangeiro()
        {
            if (_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                return string.Empty;

            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');

            string data = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataInicialAtuacaoResponsavelTecnico.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// The empty result is reserved for reference years before 2019. From 2019 a MinValue end
        /// is formatted like any other date, giving the year-one date.
        /// </summary>
        public String RetornarDataFimAtuacaoResponsavelNacional()
        {
            if (_auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue &&
                _documento.DataReferenciaDocumento.Year < 2019)
                return string.Empty;

            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');

            // Same ISO-style round trip used by the other date getters.
            string data = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataTerminoAtuacaoResponsavelTecnico.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// Here an empty end always gives an empty string, whatever the reference year.
        /// </summary>
        public String RetornarDataFimAtuacaoResponsavelEstrangeiro()
        {
            if (_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                return string.Empty;

            string[] formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');

            string data = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataTerminoAtuacaoResponsavelTecnico.ToString(formatoData[0]);

            string dataFormatadaBrasil = DateTime.Parse(data).ToString(Idioma.Cultura);

            string dataFormatadaCultura = Funcoes.FormatarMascaraData(dataFormatadaBrasil, Idioma.Cultura);

            return dataFormatadaCultura;
        }

        /// <summary>
        /// Name of the stored responsible at the selected indexes.
        /// </summary>
        public String RetornarNomeResponsavelTecnicoNacional()
        {
            return _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.NomePessoa;
        }

        public String RetornarNomeResponsavelTecnicoEstrangeiro()
        {
            return _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico.NomePessoa;
        }

        /// <summary>
        /// Identification of the stored Nacional responsible.
        /// </summary>
        public String RetornarCpfCnpjResponsavelTecnicoNacional()
        {
            return _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.IdentificacaoPessoa;
        }

        #endregion

        /// <summary>
        /// Retorna toda lista de auditores da sociedade
        /// </summary>
        /// <returns><see cref="List<T>"/> de <see cref="AuditorFormularioCadastral"/></returns>
        public List<AuditorFormularioCadastral_v2> RetornarAuditoresNacionais()
        {
            // Returns the live list, not a copy, so changes made by the caller change this
            // object's state.
            return _auditoresFormularioCadastralNacional;
        }

        /// <summary>
        /// Retorna toda lista de auditores da sociedade
        /// </summary>
        /// <returns><see cref="List<T>"/> de <see cref="AuditorFormularioCadastral"/></returns>
        public List<AuditorFormularioCadastral_v2> RetornarAuditoresEstrangeiro()
        {
            // Live Estrangeiro list, shared with the caller.
            return _auditoresFormularioCadastralEstrangeiro;
        }

        /// <summary>
        /// Retorna o <see cref="AuditorFormularioCadastral"/>
        /// </summary>
        /// <returns><see cref="AuditorFormularioCadastral"/></returns>
        public AuditorFormularioCadastral_v2 RetornarAuditorNacional()
        {
            // Returns the edit buffer itself, so the caller can change it directly.
            return _auditorFormularioCadastralNacional;
        }

        /// <summary>
        /// Retorna o <see cref="AuditorFormularioCadastral"/>
        /// </summary>
        /// <returns><see cref="AuditorFormularioCadastral"/></returns>
        public AuditorFormularioCadastral_v2 RetornarAuditorEstrangeiro()
        {
            return _auditorFormularioCadastralEstrangeiro;
        }

        /// <summary>
        /// Retorna a lista de todos os Responsaveis do auditor
        /// </summary>
        /// <returns><see cref="List<T>"/> de <see cref="ResponsavelTecnicoFCA"/></returns>
        public List<ResponsavelTecnicoFCA> RetornarResponsaveisNacionais()
        {
            // With no auditor selected, a new empty list is returned, and adding to it changes
            // nothing here.
            if (_linhaSelecionadaAuditorNacional >= 0)
                return _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos;
            else
                return new List<ResponsavelTecnicoFCA>();
        }

        /// <summary>
        /// Retorna a lista de todos os Responsaveis do auditor
        /// </summary>
        /// <returns><see cref="List<T>"/> de <see cref="ResponsavelTecnicoFCA"/></returns>
        public List<ResponsavelTecnicoFCA> RetornarResponsaveisEstrangeiro()
        {
            // Same live-list-or-empty rule for the selected Estrangeiro auditor.
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
                return _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos;
            else
                return new List<ResponsavelTecnicoFCA>();
        }

        /// <summary>
        /// Retorna o <see cref="ResponsavelTecnicoFCA"/>
        /// </summary>
        /// <returns><see cref="ResponsavelTecnicoFCA"/></returns>
        public ResponsavelTecnicoFCA RetornarResponsavelNacional()
        {
            // The buffer object itself, shared with the caller.
            return _responsavelTecnicoFCANacional;
        }

        /// <summary>
        /// Retorna o <see cref="ResponsavelTecnicoFCA"/>
        /// </summary>
        /// <returns><see cref="ResponsavelTecnicoFCA"/></returns>
        public ResponsavelTecnicoFCA RetornarResponsavelEstrangeiro()
        {
            return _responsavelTecnicoFCAEstrangeiro;
        }

        /// <summary>
        /// Retorna o objeto <see cref="AuditorFormularioCadastral"/> com todos os dados preenchidos.
        /// Utilizado na tela de crítica
        /// </summary>
        /// <param name="numeroSequencialDocumento">Código do sequencial do documento em aberto</param>
        /// <param name="numeroSequencialAuditor">Código do sequencial do auditor</param>
        /// <returns><see cref="AuditorFormularioCadastral"/></returns>
        public AuditorFormularioCadastral_v2 SelecionarAuditorFormularioCadastral(Int64 numeroSequencialDocumento, int numeroSequencialAuditor)
        {
            // Reads one auditor straight from the database, ignoring the in-memory lists.
            // Responsibles are attached only when the auditor exists, and null is returned
            // otherwise.
            AuditorFormularioCadastral_v2 retorno = null;

            using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
            {
                retorno = auditorFormularioCadastralDados.Selecionar(numeroSequencialDocumento, numeroSequencialAuditor);

                // A null result skips the responsible query and is returned as is.
                if (retorno != null)
                {
                    using (ResponsavelTecnicoFCADados responsavelTecnicoFCADados = new ResponsavelTecnicoFCADados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FCA))
                    {
                        retorno.ResponsaveisTecnicos = responsavelTecnicoFCADados.Listar(numeroSequencialDocumento, retorno.NumeroSequencialAuditor);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Metodo utilizado para retornar um contador de registro para defini se a 
        /// insercao da arvore Hierarquica poder ser feita.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns>numero de registros existentes</returns>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // Count taken from the database for the given document, not from the in-memory lists.
            try
            {
                using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
                {
                    return auditorFormularioCadastralDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region metodos Import Export

        public override void ExportarXml(string caminhoArquivo)
        {
            // Clone returns the same string as an object, and the + concatenation turns it back
            // into text. A folder named Export becomes Export\AuditorFormularioCadastral_v2.xml.
            caminhoArquivo = caminhoArquivo.Clone() + "\\" + NOME_ARQUIVO_XML_V2;
            // The combined list is the one from construction, import or the last Salvar.
            // ExportarXml does not rebuild it from the two interface lists.
            if (_auditoresFormularioCadastralExportarImportar != null)
            {
                Serializador.SerializarXml<List<AuditorFormularioCadastral_v2>>(_auditoresFormularioCadastralExportarImportar, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            string caminhoArquivoCalculado = String.Empty;
            // The document is reread here. A non-empty delivery protocol switches Salvar into the
            // mode that keeps the imported version stamps.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
                _importandoDocumentoEntregue = true;
            
            // A path without ".xml" is treated as a folder, and the v2 file name is appended. A
            // path containing ".xml" is used as is for both attempts.
            if(!caminhoArquivo.Contains(".xml"))
                caminhoArquivoCalculado = caminhoArquivo + "\\" + NOME_ARQUIVO_XML_V2;
            else
                caminhoArquivoCalculado = caminhoArquivo;

            if (File.Exists(caminhoArquivoCalculado))
            {
                try
                {
                    // The deserialized list replaces the combined list outright.
                    _auditoresFormularioCadastralExportarImportar = Serializador.DeserializarXml<List<AuditorFormularioCadastral_v2>>(caminhoArquivoCalculado);
                    // A v2 file with at least one auditor is saved at once and ends the import. A
                    // null or empty list falls through to the older file name.
                    if (_auditoresFormularioCadastralExportarImportar != null && _auditoresFormularioCadastralExportarImportar.Count > 0)
                    {
                        Salvar();
                        _importandoDocumentoEntregue = false;
                        return null;
                    }                    
                }
                catch (Exception)
                {

                    throw;
                }
            }

            // Second attempt with the older file name in the same folder.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivoCalculado = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            else
                caminhoArquivoCalculado = caminhoArquivo;

            if (File.Exists(caminhoArquivoCalculado))
            {
                try
                {
                    // The older records use AuditorFormularioCadastral, which has no responsible
                    // list, so each one is converted below.
                    List<AuditorFormularioCadastral> auditorFormularioCadastralExportarImportar = new List<AuditorFormularioCadastral>();
                    auditorFormularioCadastralExportarImportar = Serializador.DeserializarXml<List<AuditorFormularioCadastral>>(caminhoArquivoCalculado);
                    AuditorFormularioCadastral_v2 novo_formulario = new AuditorFormularioCadastral_v2();
                    _auditoresFormularioCadastralExportarImportar = new List<AuditorFormularioCadastral_v2>();

                    foreach (AuditorFormularioCadastral item in auditorFormularioCadastralExportarImportar)
                    {
                        novo_formulario = new AuditorFormularioCadastral_v2();
                        // The cast hash code of TipoAuditor.Nacional becomes the origin code, so
                        // every auditor from the older format is taken as Nacional.
                        novo_formulario.CodigoTipoOrigemAuditor = (Int64)TipoAuditor.Nacional.GetHashCode();
                        novo_formulario.DataFimAtuacaoAuditor = item.DataFimAtuacaoAuditor;
                        novo_formulario.DataInicioAtuacaoAuditor = item.DataInicioAtuacaoAuditor;
                        novo_formulario.FormularioCadastral = item.FormularioCadastral;
                        // The sequence number starts at 0. SalvarAuditor overwrites it with the
                        // value returned by the data layer's Salvar.
                        novo_formulario.NumeroSequencialAuditor = 0;
                        novo_formulario.PessoaAuditor = item.PessoaAuditor;
                        novo_formulario.RegistroNorrovio = item.RegistroNorrovio;

                        novo_formulario.ResponsaveisTecnicos = new List<ResponsavelTecnicoFCA>();

                        // The single responsible person of an older record becomes one
                        // ResponsavelTecnicoFCA whose start copies the auditor's start, and whose
                        // end copies the auditor's end only before 2019.
                        ResponsavelTecnicoFCA responsavelTecnicoFCANacional_temp = new ResponsavelTecnicoFCA();
                        responsavelTecnicoFCANacional_temp.AuditorFormularioCadastral = novo_formulario;
                        responsavelTecnicoFCANacional_temp.DataInicialAtuacaoResponsavelTecnico = item.DataInicioAtuacaoAuditor;
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                            responsavelTecnicoFCANacional_temp.DataTerminoAtuacaoResponsavelTecnico = item.DataFimAtuacaoAuditor;
                        // The responsible is tied to the document being imported into, not to any
                        // number carried by the file.
                        responsavelTecnicoFCANacional_temp.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        responsavelTecnicoFCANacional_temp.NumeroSequencialResponsavelTecnico = 0;
                        // The older record's PessoaResponsavelTecnicoAuditoria becomes the
                        // responsible's person.
                        responsavelTecnicoFCANacional_temp.PessoaResponsavelTecnico = item.PessoaResponsavelTecnicoAuditoria;

                        novo_formulario.ResponsaveisTecnicos.Add(responsavelTecnicoFCANacional_temp);
                        _auditoresFormularioCadastralExportarImportar.Add(novo_formulario);

                        // Any converted auditor with no end date sets the indicator to true.
                        // Otherwise the indicator keeps its earlier value.
                        if (novo_formulario.DataFimAtuacaoAuditor == DateTime.MinValue)
                        {
                            _possuiAuditor = true;
                        }
                    }
                    // Salvar runs only when the older file yielded at least one auditor.
                    if (_auditoresFormularioCadastralExportarImportar != null && _auditoresFormularioCadastralExportarImportar.Count > 0)
                    {
                        Salvar();
                    }                    
                }
                catch (Exception)
                {
                    throw;
                }
            }
            // The delivered-document mode is switched off on every path that returns normally. An
            // exception from Salvar leaves it set.
            _importandoDocumentoEntregue = false;
            return null;
        }

        /// <summary>
        /// Clears the stored auditor records of the given document through the data layer, then
        /// runs the ordinary import.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
            {
                auditorFormularioCadastralDados.Excluir(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region métodos Save

        /// <summary>
        /// The order matters. Validation comes first. The indicator is written next, and the stored
        /// relationships are removed so every auditor in the combined list is written again. Queued
        /// removals are deleted after that, the indicator is written once more, and the document's
        /// pending state is updated.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Validation runs before anything is written, so a rejected list leaves the
                // database untouched.
                ValidarAcaoSalvar();
                // The indicator is written now and again after the deletions below.
                AtualizarIndicadorFormularioCadastral();

                Documento documento = new Documento();
                DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

                using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
                {
                    // Called before the loop so the stored relationships of this document are
                    // removed before each auditor is saved again.
                    auditorFormularioCadastralDados.ExcluirRelacionamentos(_numeroSequencialDocumento);
                }

                AuditorFormularioCadastral_v2 item;
                for (int i = 0; i < _auditoresFormularioCadastralExportarImportar.Count; ++i)
                {
                    item = _auditoresFormularioCadastralExportarImportar[i];
                    // With a non-zero document number, missing version and reference-date stamps
                    // are filled from _documento, except while a delivered document is imported.
                    // Convert.ToInt16 throws OverflowException for a version above 32767.
                    if (_numeroSequencialDocumento != 0)
                    {
                        if (!_importandoDocumentoEntregue)
                        {
                            if (item.VersaoDocumentoCadastrado <= 0)
                            {
                                // Example: an item with version 0 on a document at version 3 is
                                // stamped 3.
                                item.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                            }
                            if (item.DataReferenciaDocumentoCadastrado == DateTime.MinValue)
                            {
                                item.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                            }
                        }
                        // Every item is pointed at this document before it is written.
                        item.FormularioCadastral.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                    }

                    // SalvarAuditor writes the person, the auditor and its responsibles for this
                    // item.
                    SalvarAuditor(item);
                }

                if (_auditoresExcluirNacional != null)
                {
                    // Each pass deletes the first queued auditor. For an item with the Nacional
                    // origin code, ExcluirAuditor removes it from this list at index i, and the
                    // i-- cancels the loop increment so index 0 is read again until the list is
                    // empty.
                    for (int i = 0; i < _auditoresExcluirNacional.Count; ++i)
                    {
                        AuditorFormularioCadastral_v2 auditorExclusao = _auditoresExcluirNacional[i];
                        ExcluirAuditor(auditorExclusao, i);
                        i--;
                    }
                }


                // Same removal loop for the Estrangeiro queue.
                if (_auditoresExcluirEstrangeiro != null)
                {
                    for (int i = 0; i < _auditoresExcluirEstrangeiro.Count; ++i)
                    {
                        AuditorFormularioCadastral_v2 auditorExclusao = _auditoresExcluirEstrangeiro[i];
                        ExcluirAuditor(auditorExclusao, i);
                        i--;
                    }
                }

                // Second write of the indicator, after the auditors are saved and the removals are
                // done.
                AtualizarIndicadorFormularioCadastral();

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Runs only after every write above succeeded. An exception anywhere earlier
                    // skips it and leaves _houveAlteracao set.
                    documentoDados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached only on success, since the catch rethrows.
            _houveAlteracao = false;
        }

        /// <summary>
        /// The person is saved first because the auditor row needs the returned person number. With
        /// a number of 0 or less, neither the auditor nor its responsibles are written, but the
        /// form indicator is still set to true.
        /// </summary>
        private void SalvarAuditor(AuditorFormularioCadastral_v2 auditor)
        {
            // A new helper is created for each auditor saved.
            _pessoaAuditorNegocios = new PessoaNegocios();
            auditor.PessoaAuditor.NumeroPessoa = _pessoaAuditorNegocios.SalvarPessoa(auditor.PessoaAuditor);
            auditor.FormularioCadastral.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
            {
                // A positive person number is the precondition for writing the auditor.
                if (auditor.PessoaAuditor.NumeroPessoa > 0)
                {
                    // While a delivered document is being imported, the stamps carried by the
                    // auditor are kept even when unset.
                    if (!_importandoDocumentoEntregue)
                    {
                        // Both stamps are filled together when either one is missing. A row with a
                        // date but version 0 gets both the current date and the current version.
                        if (auditor.DataReferenciaDocumentoCadastrado == DateTime.MinValue || auditor.VersaoDocumentoCadastrado == 0)
                        {
                            auditor.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                            auditor.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                        }
                    }

                    // The returned sequence number is written back so the responsibles below refer
                    // to the saved auditor.
                    auditor.NumeroSequencialAuditor = auditorFormularioCadastralDados.Salvar(auditor);

                    using (ResponsavelTecnicoFCADados responsavelTecnicoFCADados = new ResponsavelTecnicoFCADados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FCA))
                    {
                        // A new responsible person helper is created per auditor, replacing the
                        // Fisica-typed one from construction.
                        _pessoaResponsavelTecnicoNegocios = new PessoaNegocios();

                        foreach (ResponsavelTecnicoFCA responsavel in auditor.ResponsaveisTecnicos)
                        {
                            // For each responsible, the person is saved, then the document and
                            // auditor numbers are set, and the number returned by the responsible
                            // save is kept on the object.
                            responsavel.PessoaResponsavelTecnico.NumeroPessoa = _pessoaResponsavelTecnicoNegocios.SalvarPessoa(responsavel.PessoaResponsavelTecnico);
                            responsavel.Documento.NumeroSequencialDocumento = auditor.FormularioCadastral.Documento.NumeroSequencialDocumento;
                            // The responsible's auditor reference receives the number just saved,
                            // so it stays consistent with its parent.
                            responsavel.AuditorFormularioCadastral.NumeroSequencialAuditor = auditor.NumeroSequencialAuditor;
                            responsavel.NumeroSequencialResponsavelTecnico = responsavelTecnicoFCADados.Salvar(responsavel);
                        }
                    }
                }
            }

            using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
            {
                // The indicator is set to true for the auditor's document even when the person
                // number was not positive and no auditor was written.
                formularioCadastralDados.AtualizarIndicadorExistenciaAuditor(true, auditor.FormularioCadastral.Documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Método utilizado para validar estrutura hierárquica de AuditorFormularioCadastral e Responsáveis Técnicos.
        /// </summary>
        private void ValidarAcaoSalvar()
        {
            // The combined list is rebuilt only when an interface list has items. When both are
            // empty, it keeps its earlier content, such as auditors loaded from an import file.
            if (_auditoresFormularioCadastralNacional.Count > 0 ||
                _auditoresFormularioCadastralEstrangeiro.Count > 0)
            {
                _auditoresFormularioCadastralExportarImportar = new List<AuditorFormularioCadastral_v2>();
                _auditoresFormularioCadastralExportarImportar.AddRange(_auditoresFormularioCadastralNacional);
                _auditoresFormularioCadastralExportarImportar.AddRange(_auditoresFormularioCadastralEstrangeiro);
            }

            // Caso o Formulário seja não declarar continua salvando
            // caso contrario se a lista estiver vazia ele estoura uma exceção caso contrário valida normalmente.
            if (_possuiAuditor.HasValue && _possuiAuditor.Value)
            {
                // A declared auditor requires at least one auditor in the combined list.
                if (_auditoresFormularioCadastralExportarImportar.Count < 1)
                {
                    throw new ValorInvalidoExcecao("MINIMO_UM_AUDITOR");
                }
            }

            // valida se a propriedade pessoa de AuditorFormularioCadastral e a propriedade attribude de PessoaResponsavelTecnicoAuditoria
            // são nulo caso , caso são lança uma exceção. Caso contrário, passa normalmente
            bool validarAuditor = false;
            // && binds tighter than ||: an empty name rejects any auditor, while an empty
            // identification rejects only a Nacional one. GetHashCode on the enum gives the value
            // the origin code is compared with.
            validarAuditor = _auditoresFormularioCadastralExportarImportar
                .Exists(a => { return String.IsNullOrEmpty(a.PessoaAuditor.NomePessoa) || String.IsNullOrEmpty(a.PessoaAuditor.IdentificacaoPessoa) && a.CodigoTipoOrigemAuditor == TipoAuditor.Nacional.GetHashCode(); });

            if (validarAuditor)
            {
                throw new ValorInvalidoExcecao("AUDITOR_RESPONSAVEL_TECNICO_NOME_CPF_INVALIDO");
            }
            // valida se a pessoa de cada responsável técnico do auditor possui nome e identificação
            // caso não possua lança uma exceção. Caso contrário, passa normalmente
            foreach (AuditorFormularioCadastral_v2 auditor in _auditoresFormularioCadastralExportarImportar)
            {
                // Within each auditor, a responsible with an empty name is rejected for any
                // origin, and one with an empty identification only when the auditor is Nacional.
                validarAuditor = auditor.ResponsaveisTecnicos
                    .Exists(a => { return String.IsNullOrEmpty(a.PessoaResponsavelTecnico.NomePessoa) || String.IsNullOrEmpty(a.PessoaResponsavelTecnico.IdentificacaoPessoa) && auditor.CodigoTipoOrigemAuditor == TipoAuditor.Nacional.GetHashCode(); });

                if (validarAuditor)
                {
                    throw new ValorInvalidoExcecao("AUDITOR_RESPONSAVEL_TECNICO_NOME_CPF_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Writes the nullable indicator as is for this document, null included.
        /// </summary>
        private void AtualizarIndicadorFormularioCadastral()
        {
            using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
            {
                formularioCadastralDados.AtualizarIndicadorExistenciaAuditor(_possuiAuditor, _numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Sets the indicator without the open-auditor check that
        /// AtribuirIndicadorExistenciaAuditor makes.
        /// </summary>
        public void AtribuirPossuiAuditor(Boolean possui)
        {
            _possuiAuditor = possui;
        }

        /// <summary>
        /// Same value as RetornarIndicadorExistenciaAuditor.
        /// </summary>
        public Nullable<Boolean> RetornarPossuiAuditor()
        {
            return _possuiAuditor;
        }

        #endregion

        ///<summary>
        /// Reaproveita o formulario cadastral passado no numeroSequencialDocumentoAntigo para o numeroSequencialDocumentoNovo
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"> Novo Numero sequencial do formulario cadastral que dera pra cair o reaproveitamento</param>
        /// <param name="numeroSequencialDocumentoAntigo">Numero Sequencial do mais recente formulario cadastral do documento cartola que possui algum</param>
        ///
        public void ReaproveitarFormularioCadastral(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            // Copies an older document's auditors into a new one. Only auditors that are open
            // after the end-date adjustment are saved, each with only its responsibles that have
            // no end date.
            List<AuditorFormularioCadastral_v2> listaAuditorFormularioCadastral = new List<AuditorFormularioCadastral_v2>();
            using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
            {
                using (ResponsavelTecnicoFCADados responsavelTecnicoFCADados = new ResponsavelTecnicoFCADados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FCA))
                {
                    // RetornaTodos lists auditors of both origins in a single query.
                    listaAuditorFormularioCadastral.AddRange(auditorFormularioCadastralDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumentoAntigo, TipoAuditor.RetornaTodos));
                    foreach (AuditorFormularioCadastral_v2 item in listaAuditorFormularioCadastral)
                    {
                        foreach (ResponsavelTecnicoFCA responsavel in responsavelTecnicoFCADados.Listar(numeroSequencialDocumentoAntigo, item.NumeroSequencialAuditor))
                        {
                            // Only responsibles with no end date are carried over to the new
                            // document.
                            if (responsavel.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                item.ResponsaveisTecnicos.Add(responsavel);
                            }

                        }
                        // The copied auditor is repointed at the new document before saving.
                        item.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        // An end today or later is cleared, using the run day's DateTime.Today. An
                        // auditor ending tomorrow becomes open and is saved, while one that ended
                        // yesterday is skipped.
                        if (item.DataFimAtuacaoAuditor >= DateTime.Today)
                        {
                            item.DataFimAtuacaoAuditor = DateTime.MinValue;
                        }
                        if (item.DataFimAtuacaoAuditor == DateTime.MinValue)
                        {
                            
                                // SalvarAuditor stamps version and reference date from _documento,
                                // the document this instance was built for, when the copied
                                // auditor lacks them.
                                SalvarAuditor(item);
                            
                        }              
                    }
                }
            }
        }

        ///<summary>
        /// Metodo utilizado para Salvar o Item na Interface com o mesmo nome de uma forma mais simples sem estruturas complexas
        /// </summary>
        ///<returns>
        /// Retorna o index do item salvo
        ///</returns>
        public int SalvarItemAuditorNacional()
        {
            try
            {
                // The selected row decides the outcome: a valid index replaces that row, and
                // anything else appends.
                int indexNovo = _linhaSelecionadaAuditorNacional;
                // The origin code is forced to Nacional whatever the origin setter stored.
                _auditorFormularioCadastralNacional.CodigoTipoOrigemAuditor = Convert.ToInt32(TipoAuditor.Nacional);
                // Replacement needs an index from 0 to Count - 1.
                if (indexNovo < _auditoresFormularioCadastralNacional.Count && indexNovo >= 0)
                {
                    // When the edit closes an auditor that was open in the list, every open
                    // responsible of the stored row gets the auditor's end date, before 2019 only.
                    // Example: an auditor closed on day 30 passes day 30 to its open responsibles.
                    if (_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor != DateTime.MinValue && _auditoresFormularioCadastralNacional[indexNovo].DataFimAtuacaoAuditor == DateTime.MinValue)
                    {
                        foreach (ResponsavelTecnicoFCA responsavelTecnico in _auditoresFormularioCadastralNacional[indexNovo].ResponsaveisTecnicos)
                        {
                            if (responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue &&
                                _documento.DataReferenciaDocumento.Year < 2019)
                            {
                                responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico = _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor;
                            }
                        }
                    }

                    // The buffer object itself becomes the list element, so later buffer edits
                    // reach this row directly.
                    _auditoresFormularioCadastralNacional[indexNovo] = _auditorFormularioCadastralNacional;
                }
                else
                {
                    // A new auditor is stamped with the current document's version and reference
                    // date.
                    _auditorFormularioCadastralNacional.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                    _auditorFormularioCadastralNacional.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                    _auditoresFormularioCadastralNacional.Add(_auditorFormularioCadastralNacional);
                    indexNovo = _auditoresFormularioCadastralNacional.Count - 1;
                }

                // Dates are checked after the list already holds the change. If ChecarDatasAuditor
                // throws, the list keeps the new or replaced row.
                ChecarDatasAuditor(_auditoresFormularioCadastralNacional);

                // The returned index lets the caller keep the row selected.
                // SalvarItemResponsavelNacional stores it as the auditor selection.
                return indexNovo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void VerificarRegistroAuditor(AuditorFormularioCadastral_v2 auditor)
        {
        }

        ///<summary>
        /// Metodo utilizado para Salvar o Item na Interface com o mesmo nome de uma forma mais simples sem estruturas complexas
        /// </summary>
        ///<returns>
        /// Retorna o index do item salvo
        ///</returns>
        public int SalvarItemAuditorEstrangeiro()
        {
            try
            {
                // Same replace-or-append logic as the Nacional commit, over the Estrangeiro list.
                int indexNovo = _linhaSelecionadaAuditorEstrangeiro;
                _auditorFormularioCadastralEstrangeiro.CodigoTipoOrigemAuditor = Convert.ToInt32(TipoAuditor.Estrangeiro);
                if (indexNovo < _auditoresFormularioCadastralEstrangeiro.Count && indexNovo >= 0)
                {
                    // Closing an open Estrangeiro auditor passes its end date to open responsibles
                    // before 2019.
                    if (_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor != DateTime.MinValue && _auditoresFormularioCadastralEstrangeiro[indexNovo].DataFimAtuacaoAuditor == DateTime.MinValue)
                    {
                        foreach (ResponsavelTecnicoFCA responsavelTecnico in _auditoresFormularioCadastralEstrangeiro[indexNovo].ResponsaveisTecnicos)
                        {
                            if (responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue &&
                                _documento.DataReferenciaDocumento.Year < 2019)
                                responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico = _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor;
                        }
                    }

                    // The buffer becomes the list element.
                    _auditoresFormularioCadastralEstrangeiro[indexNovo] = _auditorFormularioCadastralEstrangeiro;
                }
                else
                {
                    // New Estrangeiro auditors get the current document's stamps.
                    _auditorFormularioCadastralEstrangeiro.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                    _auditorFormularioCadastralEstrangeiro.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                    _auditoresFormularioCadastralEstrangeiro.Add(_auditorFormularioCadastralEstrangeiro);
                    indexNovo = _auditoresFormularioCadastralEstrangeiro.Count - 1;
                }

                // Checked after the change is in the list, like the Nacional commit.
                ChecarDatasAuditor(_auditoresFormularioCadastralEstrangeiro);

                return indexNovo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void ChecarAuditorResponsavelAtivo(List<AuditorFormularioCadastral_v2> auditoresFormularioCadastral)
        {
            bool estaAtivo = false;
            bool responsaveisEstaoAtivos = false;
            int auditoresAtivos = 0;
            int responsaveisAtivos = 0;

            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                foreach (AuditorFormularioCadastral_v2 auditorFormularioCadastral_v2 in auditoresFormularioCadastral)
                {
                    if (auditorFormularioCadastral_v2.DataFimAtuacaoAuditor == DateTime.MinValue)
                    {
                        estaAtivo = true;
                        ++auditoresAtivos;
                        if (auditoresAtivos > 1)
                        {
                            throw new Exception("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                        }
                        responsaveisAtivos = 0;
                        foreach (ResponsavelTecnicoFCA responsavelTecnicoFCA in auditorFormularioCadastral_v2.ResponsaveisTecnicos)
                        {
                            if (responsavelTecnicoFCA.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                responsaveisEstaoAtivos = true;
                                ++responsaveisAtivos;
                                if (responsaveisAtivos > 1)
                                {
                                    throw new Exception("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (ResponsavelTecnicoFCA responsavelTecnicoFCA in auditorFormularioCadastral_v2.ResponsaveisTecnicos)
                        {
                            if (responsavelTecnicoFCA.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                if (responsaveisAtivos > 1)
                                {
                                    throw new Exception("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                                }
                            }
                        }
                    }
                    if (estaAtivo != responsaveisEstaoAtivos)
                    {
                        throw new Exception("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for reference years before 2019. The first pass allows at most one open
        /// auditor, which must have the latest start. The second pass rejects a buffer of the
        /// element's origin that overlaps a listed auditor.
        /// </summary>
        private void ChecarDatasAuditor(List<AuditorFormularioCadastral_v2> auditoresFormularioCadastral)
        {
            bool estaIndefinido = false;
            DateTime dataSalvaIndefinido = DateTime.MinValue;
            DateTime ultimaData = DateTime.MinValue;
            bool errorfound = false;

            // From 2019 nothing is checked, and the method returns without errors.
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                for (int i = 0; i < auditoresFormularioCadastral.Count; ++i)
                {
                    // One-day records are left out of both the latest-start and the open-auditor
                    // counts.
                    if (auditoresFormularioCadastral[i].DataInicioAtuacaoAuditor == auditoresFormularioCadastral[i].DataFimAtuacaoAuditor)
                        continue;

                    // Tracks the latest start among the remaining rows.
                    if (auditoresFormularioCadastral[i].DataInicioAtuacaoAuditor > ultimaData)
                    {
                        ultimaData = auditoresFormularioCadastral[i].DataInicioAtuacaoAuditor;
                    }

                    if (_documento.DataReferenciaDocumento.Year < 2019)
                        if (auditoresFormularioCadastral[i].DataFimAtuacaoAuditor == DateTime.MinValue)
                        {
                            // A second open auditor stops the scan, and
                            // ENCERRE_DATA_FIM_PRESTACAO_SERVICO is thrown below.
                            if (estaIndefinido)
                            {
                                errorfound = true;
                                break;
                            }
                            else
                            {
                                estaIndefinido = true;
                                dataSalvaIndefinido = auditoresFormularioCadastral[i].DataInicioAtuacaoAuditor;
                            }
                        }

                }

                // Both failure cases raise the same message key.
                if (errorfound)
                {
                    throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_PRESTACAO_SERVICO");
                }
                else if (estaIndefinido)
                {
                    // The single open auditor must also be the latest to start. An open auditor
                    // from day 1 beside a closed one from day 10 gives a latest start of day 10,
                    // which is later than day 1, and the check throws.
                    if (ultimaData > dataSalvaIndefinido)
                    {
                        throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_PRESTACAO_SERVICO");
                    }
                }

                // Exists runs the lambda on each element until one returns true. The lambda turns
                // an open end into MaxValue and restores MinValue before every return, so each
                // element it evaluates ends unchanged.
                bool estaPreenchidoCorretamente = auditoresFormularioCadastral.
                Exists(a =>
                {
                    bool encontradoMaisDeUm = false;

                    if (_documento.DataReferenciaDocumento.Year < 2019)
                        if (a.DataFimAtuacaoAuditor == DateTime.MinValue)
                        {
                            a.DataFimAtuacaoAuditor = DateTime.MaxValue;
                        }

                    // The buffer compared against depends on the element's origin code, not on
                    // which list was passed.
                    if (a.CodigoTipoOrigemAuditor == Convert.ToInt32(TipoAuditor.Nacional))
                    {
                        if (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor == _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor)
                        {
                            if (a.DataFimAtuacaoAuditor == DateTime.MaxValue)
                            {
                                // When the edited auditor has equal start and end dates, an
                                // open-ended element has its end restored to MinValue here,
                                // before the early return, and keeps its start date.
                                a.DataFimAtuacaoAuditor = DateTime.MinValue;
                            }
                            return false;
                        }
                        // Overlap means the buffer's end falls in [a.start, a.end) or its start in
                        // (a.start, a.end]. The buffer is the element just stored, and against
                        // itself both strict comparisons fail, so it never matches itself. A
                        // buffer running from day 1 to day 20 beside a row from day 10 to day 40
                        // matches.
                        encontradoMaisDeUm = (_auditorFormularioCadastralNacional.DataFimAtuacaoAuditor >= a.DataInicioAtuacaoAuditor && _auditorFormularioCadastralNacional.DataFimAtuacaoAuditor < a.DataFimAtuacaoAuditor) ||
                                            (_auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor > a.DataInicioAtuacaoAuditor && _auditorFormularioCadastralNacional.DataInicioAtuacaoAuditor <= a.DataFimAtuacaoAuditor);
                    }
                    else
                    {
                        // Estrangeiro buffer branch, with the same early return for a one-day
                        // buffer.
                        if (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor == _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor)
                        {
                            if (a.DataFimAtuacaoAuditor == DateTime.MaxValue)
                            {
                                a.DataFimAtuacaoAuditor = DateTime.MinValue;
                            }
                            return false;
                        }
                        // Same overlap test against the Estrangeiro buffer.
                        encontradoMaisDeUm = (_auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor >= a.DataInicioAtuacaoAuditor && _auditorFormularioCadastralEstrangeiro.DataFimAtuacaoAuditor < a.DataFimAtuacaoAuditor) ||
                                            (_auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor > a.DataInicioAtuacaoAuditor && _auditorFormularioCadastralEstrangeiro.DataInicioAtuacaoAuditor <= a.DataFimAtuacaoAuditor);
                    }
                    // The temporary MaxValue is undone before the result is returned.
                    if (a.DataFimAtuacaoAuditor == DateTime.MaxValue)
                    {
                        a.DataFimAtuacaoAuditor = DateTime.MinValue;
                    }
                    return encontradoMaisDeUm;
                });

                // Any match raises AUDITOR_MESMO_INTERVALO_DATAS.
                if (estaPreenchidoCorretamente)
                {
                    throw new ValorInvalidoExcecao("AUDITOR_MESMO_INTERVALO_DATAS");
                }
            }
        }

        ///<summary>
        /// Metodo utilizado para Salvar o Item na Interface com o mesmo nome de uma forma mais simples sem estruturas complexas
        /// </summary>
        ///<returns>
        /// Retorna o index do item salvo
        ///</returns>
        public int SalvarItemResponsavelNacional()
        {
            try
            {
                // The responsible row index is captured before SalvarItemAuditorNacional runs,
                // because that call commits the auditor buffer and returns its index, which
                // becomes the auditor selection.
                int indexNovo = _linhaSelecionadaResponsavelNacional;
                // The origin code on the responsible's auditor reference decides which responsible
                // buffer ChecarDatasResponsavel compares against when it reaches this element.
                _responsavelTecnicoFCANacional.AuditorFormularioCadastral.CodigoTipoOrigemAuditor = Convert.ToInt32(TipoAuditor.Nacional);

                // The auditor is committed first, so a new auditor exists in the list before its
                // responsible is added.
                _linhaSelecionadaAuditorNacional = SalvarItemAuditorNacional();

                // A valid responsible index replaces that responsible, and anything else appends.
                if (indexNovo < _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count &&
                    indexNovo >= 0)
                {
                    _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[indexNovo] =
                        _responsavelTecnicoFCANacional;
                }
                else
                {
                    _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Add(
                        _responsavelTecnicoFCANacional);
                    indexNovo = _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count - 1;
                }

                // Dates are checked after the responsible is in the list. A failure leaves it
                // there.
                ChecarDatasResponsavel(_auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos);

                return indexNovo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        ///<summary>
        /// Metodo utilizado para Salvar o Item na Interface com o mesmo nome de uma forma mais simples sem estruturas complexas
        /// </summary>
        ///<returns>
        /// Retorna o index do item salvo
        ///</returns>
        public int SalvarItemResponsavelEstrangeiro()
        {
            try
            {
                // Captured before the Estrangeiro auditor commit replaces the auditor selection.
                int indexNovo = _linhaSelecionadaResponsavelEstrangeiro;
                _responsavelTecnicoFCAEstrangeiro.AuditorFormularioCadastral.CodigoTipoOrigemAuditor = Convert.ToInt32(TipoAuditor.Estrangeiro);

                // The Estrangeiro auditor is committed first, so the responsible always has a list
                // row to join.
                _linhaSelecionadaAuditorEstrangeiro = SalvarItemAuditorEstrangeiro();

                if (indexNovo < _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count &&
                    indexNovo >= 0)
                {
                    _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[indexNovo] =
                        _responsavelTecnicoFCAEstrangeiro;
                }
                else
                {
                    _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Add(
                        _responsavelTecnicoFCAEstrangeiro);
                    indexNovo = _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count - 1;
                }

                ChecarDatasResponsavel(_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos);

                return indexNovo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true only when both inserted dates lie within [dataInicio, dataFim], bounds
        /// included. A range from day 5 to day 8 inside day 1 to day 30 gives true, and an inserted
        /// end on day 31 gives false.
        /// </summary>
        public bool VerificarIntervaloData(DateTime dataInicioInserida, DateTime dataFimInserida, DateTime dataInicio, DateTime dataFim)
        {
            bool retorno = true; //o valor é valido

            //verificar se está entre os intervalos
            if (dataInicioInserida < dataInicio || dataInicioInserida > dataFim)
                return false;

            if (dataFimInserida < dataInicio || dataFimInserida > dataFim)
                return false;

            return retorno;
        }

        /// <summary>
        /// Runs only for reference years before 2019. It checks empty starts first, then rejects
        /// any responsible overlapping the responsible buffer of its auditor's origin.
        /// </summary>
        private void ChecarDatasResponsavel(List<ResponsavelTecnicoFCA> responsaveisTecnicos)
        {
            bool estaIndefinido = false;
            DateTime dataSalvaIndefinido = DateTime.MinValue;
            DateTime ultimaData = DateTime.MinValue;
            bool errorfound = false;

            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                for (int i = 0; i < responsaveisTecnicos.Count; ++i)
                {
                    // Tracks the latest start date among all responsibles.
                    if (responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico > ultimaData)
                    {
                        ultimaData = responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                    }

                    // Counts responsibles with an empty start. A second one stops the scan with
                    // ENCERRE_DATA_FIM_ATUC_RESP.
                    if (responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                    {
                        if (estaIndefinido)
                        {
                            errorfound = true;
                            break;
                        }
                        else
                        {
                            estaIndefinido = true;
                            dataSalvaIndefinido = responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                        }
                    }

                }

                if (errorfound)
                {
                    throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_ATUC_RESP");
                }
                else if (estaIndefinido)
                {
                    // The saved value is MinValue, so a single empty start fails whenever another
                    // responsible has a start. A lone responsible with no start passes.
                    if (ultimaData > dataSalvaIndefinido)
                    {
                        throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_ATUC_RESP");
                    }
                }

                // The same temporary MaxValue-and-restore pattern as ChecarDatasAuditor, comparing
                // each responsible with the responsible buffer of its auditor's origin.
                bool estaPreenchidoCorretamente = responsaveisTecnicos.
                Exists(a =>
                {
                    bool encontradoMaisDeUm = false;

                    if (a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                    {
                        a.DataTerminoAtuacaoResponsavelTecnico = DateTime.MaxValue;
                    }

                    // The origin is read from each responsible's own auditor reference.
                    if (a.AuditorFormularioCadastral.CodigoTipoOrigemAuditor == Convert.ToInt32(TipoAuditor.Nacional))
                    {
                        // The buffer's end in [a.start, a.end) or its start in (a.start, a.end]
                        // counts as overlap. The buffer, already stored in the list, never matches
                        // itself.
                        encontradoMaisDeUm = (_responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico >= a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFCANacional.DataTerminoAtuacaoResponsavelTecnico < a.DataTerminoAtuacaoResponsavelTecnico) ||
                                            (_responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico > a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFCANacional.DataInicialAtuacaoResponsavelTecnico <= a.DataTerminoAtuacaoResponsavelTecnico);
                    }
                    else
                    {
                        encontradoMaisDeUm = (_responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico >= a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFCAEstrangeiro.DataTerminoAtuacaoResponsavelTecnico < a.DataTerminoAtuacaoResponsavelTecnico) ||
                                            (_responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico > a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFCAEstrangeiro.DataInicialAtuacaoResponsavelTecnico <= a.DataTerminoAtuacaoResponsavelTecnico);
                    }
                    // The open end is restored before the result is returned.
                    if (a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MaxValue)
                    {
                        a.DataTerminoAtuacaoResponsavelTecnico = DateTime.MinValue;
                    }

                    return encontradoMaisDeUm;
                });

                if (estaPreenchidoCorretamente)
                {
                    throw new ValorInvalidoExcecao("RESPONSAVEL_MESMO_INTERVALO_DATAS");
                }
            }

        }

        public void RemoverItemAuditorNacional()
        {
            try
            {
                // The removed auditor is queued for Salvar to delete from the database. The
                // selection is then reset to -1, which also gives an empty edit buffer.
                int remove = _linhaSelecionadaAuditorNacional;
                // The flag is set even when the test below removes nothing.
                _houveAlteracao = true;

                // A row must be selected. Only the upper bound is tested here.
                if (_auditoresFormularioCadastralNacional.Count > remove)
                {
                    // The object is queued before it leaves the list, so Salvar can still delete
                    // it by its stored data.
                    _auditoresExcluirNacional.Add(_auditoresFormularioCadastralNacional[remove]);

                    _auditoresFormularioCadastralNacional.RemoveAt(remove);

                    // Resetting through the selection method refreshes the buffer, not only the
                    // index.
                    AtribuirLinhaSelecionadaAuditorNacional(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void RemoverItemAuditorEstrangeiro()
        {
            try
            {
                // Estrangeiro removal. It queues the auditor for deletion and resets the selection
                // and buffer.
                int remove = _linhaSelecionadaAuditorEstrangeiro;
                _houveAlteracao = true;

                if (_auditoresFormularioCadastralEstrangeiro.Count > remove)
                {
                    _auditoresExcluirEstrangeiro.Add(_auditoresFormularioCadastralEstrangeiro[remove]);

                    _auditoresFormularioCadastralEstrangeiro.RemoveAt(remove);

                    AtribuirLinhaSelecionadaAuditorEstrangeiro(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void RemoverItemRespTecnicoNacional()
        {
            try
            {
                // Removes the selected responsible from the selected Nacional auditor. Both
                // selections must be valid indexes.
                int remove = _linhaSelecionadaResponsavelNacional;
                _houveAlteracao = true;

                // Only the upper bound of the responsible index is tested.
                if (_auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count > remove)
                {
                    // The removed responsible is kept in the removal list before it leaves the
                    // auditor.
                    _respTecnicoExcluirNacional.Add(_auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[remove]);

                    _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.RemoveAt(remove);
                    AtribuirLinhaSelecionadaResponsavelTecnicoNacional(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void RemoverItemRespTecnicoEstrangeiro()
        {
            try
            {
                int remove = _linhaSelecionadaResponsavelEstrangeiro;
                _houveAlteracao = true;

                if (_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count > remove)
                {
                    _respTecnicoExcluirEstrangeiro.Add(_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[remove]);

                    _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.RemoveAt(remove);
                    AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método utilizado para limpar os dados do modelo quando a entidade Auditor da sociedade é criada.
        /// </summary>
        public void Limpar()
        {
            // Both auditor buffers become empty objects. Selections, lists and responsible buffers
            // are left as they are.
            _auditorFormularioCadastralNacional = new AuditorFormularioCadastral_v2();
            _auditorFormularioCadastralEstrangeiro = new AuditorFormularioCadastral_v2();
        }

        #region validação
        /// <summary>
        /// Verificação dos erros presentes no formulario cadastral. 
        /// Utilizado no processo de criação da estrutura de árvore hierarquica para construção da tela de crítica.
        /// </summary>
        /// <returns>lista de erros encontrados</returns>
        public override IList<Validador> VerificarErros()
        {
            // Collects Validador entries instead of throwing. Each check calls a setter inside
            // try/catch and turns the exception message into an entry tagged with a field code.
            List<Validador> listaValidador = new List<Validador>();
            Validador validador = null;
            String tag = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            // The tag of the FormularioAuditorNovo group comes from the tree service. Its last
            // character is cut off for group-level entries, and the full tag takes field suffixes
            // such as 13_8.
            tag = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento,
                                                                                    documento.CodigoTipoDocumento,
                                                                                    "FormularioAuditorNovo");
            // Built with the shortened tag, and asked below which exception type each field tag
            // and level maps to.
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocio = new GrupoQuadroCampoNegocios(tag.Substring(0, tag.Length - 1), _numeroSequencialDocumento);

            // With the indicator true, at least one auditor of either origin must be active.
            if (_possuiAuditor.HasValue && _possuiAuditor.Value)
            {
                if (_possuiAuditor.Value)
                {
                    // An auditor counts as active when it has no end date or ends after today. An
                    // end tomorrow counts, and one yesterday does not.
                    AuditorFormularioCadastral_v2 auditorFormularioCadastralNacional = _auditoresFormularioCadastralNacional.Find(a => { return (a.DataFimAtuacaoAuditor == DateTime.MinValue || a.DataFimAtuacaoAuditor > DateTime.Today); });
                    AuditorFormularioCadastral_v2 auditorFormularioCadastralEstrangeiro = _auditoresFormularioCadastralEstrangeiro.Find(a => { return (a.DataFimAtuacaoAuditor == DateTime.MinValue || a.DataFimAtuacaoAuditor > DateTime.Today); });

                    // Only the absence of an active auditor in both lists produces this entry.
                    if (auditorFormularioCadastralEstrangeiro == null && auditorFormularioCadastralNacional == null)
                    {
                        // Verifica se ao menos um dos auditores esta ativo
                        validador = new Validador();
                        validador.MensagemExcecao = "SEM_AUDITOR_ATIVO";
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag.Substring(0, tag.Length - 1);
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                        validador.TipoExcecao = TipodeExcecao.Erro;
                        listaValidador.Add(validador);
                    }
                }
            }
            else if (_possuiAuditor.HasValue && !_possuiAuditor.Value)
            {
                // A declared "no auditor" yields a single Aviso entry and returns at once, with no
                // auditor rows checked.
                validador = new Validador();
                validador.MensagemExcecao = "SEM_AUDITOR_ATIVO";
                validador.OrigemExcecao = "Auditor";
                validador.TagCampo = tag.Substring(0, tag.Length - 1);
                validador.TipoExcecao = TipodeExcecao.Aviso;
                listaValidador.Add(validador);
                return listaValidador;
            }


            // From here the checks run when the indicator is true or null.
            if (!(_auditoresFormularioCadastralNacional.Count > 0))
            {
                // The throw and catch only carry the message key into the same entry-building code
                // the other checks use.
                try
                {
                    //verifica se uma pessoa nacional foi adicionada
                    throw new Exception("NENHUM_REGISTRO_AUDITOR_NACIONAL");
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag + "13";
                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    listaValidador.Add(validador);
                }
            }

            // Each stored Nacional row is replayed through the setters in turn.
            for (int x = 0; x < _auditoresFormularioCadastralNacional.Count; x++)
            {
                // The row index becomes the selection and the row object becomes the buffer, so
                // each setter validates and writes into the stored row, and its overlap scan skips
                // this row.
                _linhaSelecionadaAuditorNacional = x;
                AuditorFormularioCadastral_v2 auditorFormularioCadastral = _auditoresFormularioCadastralNacional[x];
                _auditorFormularioCadastralNacional = auditorFormularioCadastral;

                try
                {
                    // The NORROVIO check reports under the bare tag.
                    AtribuirCodigoNorrovioAuditorNacional(auditorFormularioCadastral.RegistroNorrovio.CodigoNorrovio);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag;
                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    listaValidador.Add(validador);
                }

                try
                {
                    // MinValue formats as the minimum date, which parses back to MinValue, so an
                    // empty date runs through the same path as a blank field.
                    AtribuirDataFimAtuacaoAuditorNacional(auditorFormularioCadastral.DataFimAtuacaoAuditor.ToString("d", Idioma.Cultura));
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag + "13_8";
                    // Empty values ask RetornaExcecao for the Aviso level and filled ones for
                    // Preenchimento. The same split is used for most fields below.
                    if (auditorFormularioCadastral.DataFimAtuacaoAuditor == DateTime.MinValue)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    }
                    listaValidador.Add(validador);
                }

                try
                {
                    // The start is replayed after the end. The end setter already needed the row's
                    // start, which the buffer, being the row itself, supplies.
                    AtribuirDataInicioAtuacaoAuditorNacional(auditorFormularioCadastral.DataInicioAtuacaoAuditor.ToString("d", Idioma.Cultura));
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag + "13_7";
                    if (auditorFormularioCadastral.DataInicioAtuacaoAuditor == DateTime.MinValue)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    }
                    listaValidador.Add(validador);
                }

                try
                {
                    // A type rejected by the helper is always reported at the Preenchimento level.
                    AtribuirTipoPessoaAuditorNacional(auditorFormularioCadastral.PessoaAuditor.TipoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag + "13_3";
                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    listaValidador.Add(validador);
                }

                try
                {
                    // Identification is compared with "" to pick the Aviso level.
                    AtribuirCpfCnpjPessoaAuditorNacional(auditorFormularioCadastral.PessoaAuditor.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag + "13_6";
                    if (auditorFormularioCadastral.PessoaAuditor.IdentificacaoPessoa == "")
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    }
                    listaValidador.Add(validador);
                }

                try
                {
                    // Name replay. An empty name is reported as Aviso.
                    AtribuirNomeRazaoSocialPessoaAuditorNacional(auditorFormularioCadastral.PessoaAuditor.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Auditor";
                    validador.TagCampo = tag + "13_2";
                    if (auditorFormularioCadastral.PessoaAuditor.NomePessoa == "")
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                    }
                    listaValidador.Add(validador);
                }

                // An auditor without responsibles always gives an Erro entry.
                if (!(auditorFormularioCadastral.ResponsaveisTecnicos.Count > 0))
                {
                    //verifica se o auditor possui responsáveis técnicos
                    try
                    {
                        throw new Exception("RESPONSAVEL_TECNICO_OBRIGATORIO");
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag;
                        validador.TipoExcecao = TipodeExcecao.Erro;
                        listaValidador.Add(validador);
                    }

                }
                else
                {
                    // Each responsible of the row is replayed through the Nacional responsible
                    // setters.
                    for (int y = 0; y < auditorFormularioCadastral.ResponsaveisTecnicos.Count; y++)
                    {
                        // The responsible index becomes the selection so the date setters' sibling
                        // scans skip this responsible.
                        _linhaSelecionadaResponsavelNacional = y;
                        ResponsavelTecnicoFCA responavelTecnicoFCA = new ResponsavelTecnicoFCA();
                        responavelTecnicoFCA = auditorFormularioCadastral.ResponsaveisTecnicos[y];

                        try
                        {
                            AtribuirCpfCnpjPessoaResponsavelNacional(responavelTecnicoFCA.PessoaResponsavelTecnico.IdentificacaoPessoa);
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "Auditor";
                            validador.TagCampo = tag + "13_12";
                            if (responavelTecnicoFCA.PessoaResponsavelTecnico.IdentificacaoPessoa == "")
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                            }
                            else
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                            }
                            listaValidador.Add(validador);
                        }

                        try
                        {
                            AtribuirNomeRazaoSocialPessoaResponsavelNacional(responavelTecnicoFCA.PessoaResponsavelTecnico.NomePessoa);
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "Auditor";
                            validador.TagCampo = tag + "13_11";
                            if (responavelTecnicoFCA.PessoaResponsavelTecnico.NomePessoa == "")
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                            }
                            else
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                            }
                            listaValidador.Add(validador);
                        }

                        try
                        {
                            // Start date of the responsible, reported under 13_8 with the usual
                            // Aviso or Preenchimento split.
                            AtribuirDataInicioAtuacaoResponsavelNacional(responavelTecnicoFCA.DataInicialAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "Auditor";
                            validador.TagCampo = tag + "13_8";
                            if (responavelTecnicoFCA.DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                            }
                            else
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                            }
                            listaValidador.Add(validador);
                        }

                        try
                        {
                            // End date of the responsible, reported under 13_9.
                            AtribuirDataFimAtuacaoResponsavelNacional(responavelTecnicoFCA.DataTerminoAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "Auditor";
                            validador.TagCampo = tag + "13_9";
                            if (responavelTecnicoFCA.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                            }
                            else
                            {
                                validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                            }
                            listaValidador.Add(validador);
                        }
                    }

                    try
                    {
                        // The whole responsible list of this auditor is checked for overlaps. A
                        // failure is reported as an Erro under the bare tag.
                        ChecarDatasResponsavel(auditorFormularioCadastral.ResponsaveisTecnicos);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag;
                        validador.TipoExcecao = TipodeExcecao.Erro;
                        listaValidador.Add(validador);
                    }
                }
            }

            // Estrangeiro auditors are checked only when the company's participant type is
            // CEMAutogerida or Autogerida, compared through the enum's hash code.
            if (_documento.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.CEMAutogerida.GetHashCode() ||
                _documento.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.Autogerida.GetHashCode())
            {
                // For those participant types an empty Estrangeiro list is reported under tag 14.
                if (!(_auditoresFormularioCadastralEstrangeiro.Count > 0))
                {
                    try
                    {
                        //verifica se uma pessoa estrangeira foi adicionada
                        throw new Exception("NENHUM_REGISTRO_AUDITOR_ESTRANGEIRO");
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag + "14";
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                        listaValidador.Add(validador);
                    }
                }

                // Each Estrangeiro row is replayed the same way, with the row becoming both the
                // selection and the buffer.
                for (int x = 0; x < _auditoresFormularioCadastralEstrangeiro.Count; x++)
                {
                    // Selecting the row lets the Estrangeiro overlap scans skip it.
                    _linhaSelecionadaAuditorEstrangeiro = x;
                    AuditorFormularioCadastral_v2 auditorFormularioCadastral = _auditoresFormularioCadastralEstrangeiro[x];
                    _auditorFormularioCadastralEstrangeiro = auditorFormularioCadastral;

                    try
                    {
                        // The end date is replayed only for reference years before 2019.
                        if(Documento.DataReferenciaDocumento.Year < 2019)
                            AtribuirDataFimAtuacaoAuditorEstrangeiro(auditorFormularioCadastral.DataFimAtuacaoAuditor.ToString("d", Idioma.Cultura));
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag + "14_7";
                        if (auditorFormularioCadastral.DataFimAtuacaoAuditor == DateTime.MinValue)
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                        }
                        else
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                        }
                        listaValidador.Add(validador);
                    }

                    try
                    {
                        // The start date is replayed for every year, reported under 14_6.
                        AtribuirDataInicioAtuacaoAuditorEstrangeiro(auditorFormularioCadastral.DataInicioAtuacaoAuditor.ToString("d", Idioma.Cultura));
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag + "14_6";
                        if (auditorFormularioCadastral.DataInicioAtuacaoAuditor == DateTime.MinValue)
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                        }
                        else
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                        }
                        listaValidador.Add(validador);
                    }

                    try
                    {
                        // Type replay for the Estrangeiro auditor.
                        AtribuirTipoPessoaAuditorEstrangeiro(auditorFormularioCadastral.PessoaAuditor.TipoPessoa);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag + "14_3";
                        validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                        listaValidador.Add(validador);
                    }

                    try
                    {
                        // Name replay. There is no NORROVIO or identification replay for
                        // Estrangeiro auditors.
                        AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(auditorFormularioCadastral.PessoaAuditor.NomePessoa);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "Auditor";
                        validador.TagCampo = tag + "14_2";
                        if (auditorFormularioCadastral.PessoaAuditor.NomePessoa == "")
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                        }
                        else
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                        }
                        listaValidador.Add(validador);
                    }

                    if (!(auditorFormularioCadastral.ResponsaveisTecnicos.Count > 0))
                    {
                        //verifica se o auditor possui responsáveis técnicos
                        try
                        {
                            throw new Exception("RESPONSAVEL_TECNICO_OBRIGATORIO");
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "Auditor";
                            validador.TagCampo = tag;
                            validador.TipoExcecao = TipodeExcecao.Erro;
                            listaValidador.Add(validador);
                        }

                    }
                    else
                    {
                        // Estrangeiro responsibles are replayed for name, start and end only.
                        for (int y = 0; y < auditorFormularioCadastral.ResponsaveisTecnicos.Count; y++)
                        {
                            _linhaSelecionadaResponsavelEstrangeiro = y;
                            ResponsavelTecnicoFCA responavelTecnicoFCA = new ResponsavelTecnicoFCA();
                            responavelTecnicoFCA = auditorFormularioCadastral.ResponsaveisTecnicos[y];

                            try
                            {
                                // Name of the Estrangeiro responsible, reported under 14_11.
                                AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(responavelTecnicoFCA.PessoaResponsavelTecnico.NomePessoa);
                            }
                            catch (Exception ex)
                            {
                                validador = new Validador();
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "Auditor";
                                validador.TagCampo = tag + "14_11";
                                if (responavelTecnicoFCA.PessoaResponsavelTecnico.NomePessoa == "")
                                {
                                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                                }
                                else
                                {
                                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                                }
                                listaValidador.Add(validador);
                            }

                            try
                            {
                                // Start of the Estrangeiro responsible, reported under 14_9.
                                AtribuirDataInicioAtuacaoResponsavelEstrangeiro(responavelTecnicoFCA.DataInicialAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                            }
                            catch (Exception ex)
                            {
                                validador = new Validador();
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "Auditor";
                                validador.TagCampo = tag + "14_9";
                                if (responavelTecnicoFCA.DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                                {
                                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                                }
                                else
                                {
                                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                                }
                                listaValidador.Add(validador);
                            }

                            try
                            {
                                // End of the Estrangeiro responsible, reported under 14_10.
                                AtribuirDataFimAtuacaoResponsavelEstrangeiro(responavelTecnicoFCA.DataTerminoAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                            }
                            catch (Exception ex)
                            {
                                validador = new Validador();
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "Auditor";
                                validador.TagCampo = tag + "14_10";
                                if (responavelTecnicoFCA.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                                {
                                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Aviso);
                                }
                                else
                                {
                                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                                }
                                listaValidador.Add(validador);
                            }
                        }

                        try
                        {
                            // The overlap check for this auditor's responsibles is reported as an
                            // Erro.
                            ChecarDatasResponsavel(auditorFormularioCadastral.ResponsaveisTecnicos);
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "Auditor";
                            validador.TagCampo = tag;
                            validador.TipoExcecao = TipodeExcecao.Erro;
                            listaValidador.Add(validador);
                        }
                    }
                }
            }
            // The list may be empty, meaning no problems were found.
            return listaValidador;
        }
        #endregion

        /// <summary>
        /// Método utilizado para listar os Tipos Pessoas para combo.
        /// </summary>
        /// <returns>lita de pessoas</returns>
        public IList<Pessoa> ListarPessoas()
        {
            // A new helper supplies the list on each call.
            return new PessoaNegocios().Pessoas();
        }

        /// <summary>
        /// Método utilizado para Atualizar Pessoa Auditor
        /// </summary>
        public void IncluirAlteracaoPessoaAuditor()
        {
            // Acts on the helper fed by the auditor setters. After SalvarAuditor runs, that helper
            // is a new instance.
            _pessoaAuditorNegocios.IncluirAlteracaoPessoa();
        }

        /// <summary>
        /// Método utilizado para Atualizar Pessoa Responsável Técnico.
        /// </summary>
        public void IncluirAlteracaoPessoaResponsavelTecnico()
        {
            // Acts on the responsible person helper, which SalvarAuditor also replaces.
            _pessoaResponsavelTecnicoNegocios.IncluirAlteracaoPessoa();
        }

        private void AtualizarAuditor(AuditorFormularioCadastral_v2 auditor)
        {
            using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
            {
                auditorFormularioCadastralDados.Atualizar(auditor);
            }
        }

        private void AjustarListaAuditorNacional()
        {
            if (!_auditoresFormularioCadastralNacional.Contains(_auditorFormularioCadastralNacional))
            {
                if (!String.IsNullOrEmpty(_auditorFormularioCadastralNacional.PessoaAuditor.NomePessoa) &&
                    !String.IsNullOrEmpty(_auditorFormularioCadastralNacional.PessoaAuditor.IdentificacaoPessoa))
                {
                    _auditoresFormularioCadastralNacional.Add(_auditorFormularioCadastralNacional);
                }
            }
        }

        private void AjustarListaAuditorEstrangeiro()
        {
            if (!_auditoresFormularioCadastralNacional.Contains(_auditorFormularioCadastralEstrangeiro))
            {
                if (!String.IsNullOrEmpty(_auditorFormularioCadastralEstrangeiro.PessoaAuditor.NomePessoa) &&
                    !String.IsNullOrEmpty(_auditorFormularioCadastralEstrangeiro.PessoaAuditor.IdentificacaoPessoa))
                {
                    _auditoresFormularioCadastralNacional.Add(_auditorFormularioCadastralEstrangeiro);
                }
            }
        }

        private void AjustarListaResponsavelNacional()
        {
            if (!_auditoresFormularioCadastralNacional[_linhaSelecionadaResponsavelNacional]
                .ResponsaveisTecnicos.Contains(_responsavelTecnicoFCANacional))
            {
                if (!String.IsNullOrEmpty(_auditoresFormularioCadastralNacional[_linhaSelecionadaResponsavelNacional]
                .ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.NomePessoa) &&
                    !String.IsNullOrEmpty(_auditoresFormularioCadastralNacional[_linhaSelecionadaResponsavelNacional]
                .ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.IdentificacaoPessoa))
                {
                    _auditoresFormularioCadastralNacional[_linhaSelecionadaResponsavelNacional]
                        .ResponsaveisTecnicos.Add(_responsavelTecnicoFCANacional);
                }
            }
        }

        private void AjustarListaResponsavelEstrangeiro()
        {
            if (!_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro]
                .ResponsaveisTecnicos.Contains(_responsavelTecnicoFCAEstrangeiro))
            {
                if (!String.IsNullOrEmpty(_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro]
                .ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico.NomePessoa) &&
                    !String.IsNullOrEmpty(_auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro]
                .ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico.IdentificacaoPessoa))
                {
                    _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro]
                        .ResponsaveisTecnicos.Add(_responsavelTecnicoFCAEstrangeiro);
                }
            }
        }

        /// <summary>
        /// Deletes the auditor through the data layer, then removes the entry at the given index
        /// from the exclusion list that matches its origin code. Salvar's loops depend on this
        /// removal to advance.
        /// </summary>
        private void ExcluirAuditor(AuditorFormularioCadastral_v2 auditorExclusao, int contadorAuditoresCache)
        {
            using (AuditorFormularioCadastralDados auditorFormularioCadastralDados = new AuditorFormularioCadastralDados(Database, ASSINATURA_AUDITOR_FORMULARIO_CADASTRAL))
            {
                // The database delete happens before the queue entry is removed, so a failed
                // delete leaves the auditor queued.
                auditorFormularioCadastralDados.Excluir(auditorExclusao);

                // The origin code picks which queue loses the entry at contadorAuditoresCache.
                if (auditorExclusao.CodigoTipoOrigemAuditor == Convert.ToInt32(TipoAuditor.Nacional))
                {
                    _auditoresExcluirNacional.RemoveAt(contadorAuditoresCache);
                }
                else
                {
                    _auditoresExcluirEstrangeiro.RemoveAt(contadorAuditoresCache);
                }
            }
        }

        private void VerificarEncerramentoAuditorAnteriorNacional()
        {
            List<AuditorFormularioCadastral_v2> listaAuditorEncerrado = _auditoresFormularioCadastralNacional.FindAll(a => { return a.DataInicioAtuacaoAuditor != DateTime.MinValue && a.DataFimAtuacaoAuditor == DateTime.MinValue; });

            if (_possuiAuditor.Value && listaAuditorEncerrado.Count < 1)
            {
                throw new ValorInvalidoExcecao("SEM_AUDITOR_ATIVO");
            }
            else if (!_possuiAuditor.Value && listaAuditorEncerrado.Count > 0)
            {
                throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR");
            }
            else if (listaAuditorEncerrado.Count > 1)
            {
                throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR_ANTERIOR");
            }
        }

        private void VerificarEncerramentoAuditorAnteriorEstrangeiro()
        {
            List<AuditorFormularioCadastral_v2> listaAuditorEncerrado = _auditoresFormularioCadastralEstrangeiro.FindAll(a => { return a.DataInicioAtuacaoAuditor != DateTime.MinValue && a.DataFimAtuacaoAuditor == DateTime.MinValue; });

            if (_possuiAuditor.Value && listaAuditorEncerrado.Count < 1)
            {
                throw new ValorInvalidoExcecao("SEM_AUDITOR_ATIVO");
            }
            else if (!_possuiAuditor.Value && listaAuditorEncerrado.Count > 0)
            {
                throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR");
            }
            else if (listaAuditorEncerrado.Count > 1)
            {
                throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR_ANTERIOR");
            }
        }

        private void VerificarEncerramentoResponsavelAnteriorNacional()
        {
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                List<ResponsavelTecnicoFCA> responsavelTecnicoEncerrado =
                    _auditoresFormularioCadastralNacional[_linhaSelecionadaAuditorNacional]
                    .ResponsaveisTecnicos.FindAll(a => { return a.DataInicialAtuacaoResponsavelTecnico != DateTime.MinValue && a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue; });

                if (_possuiAuditor.Value && responsavelTecnicoEncerrado.Count < 1)
                {
                    throw new ValorInvalidoExcecao("SEM_RESPONSAVEL_ATIVO");
                }
                else if (!_possuiAuditor.Value && responsavelTecnicoEncerrado.Count > 0)
                {
                    throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL");
                }
                else if (responsavelTecnicoEncerrado.Count > 1)
                {
                    throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL_ANTERIOR");
                }
            }
        }

        private void VerificarEncerramentoResponsavelAnteriorEstrangeiro()
        {
            List<ResponsavelTecnicoFCA> responsavelTecnicoEncerrado =
                _auditoresFormularioCadastralEstrangeiro[_linhaSelecionadaAuditorEstrangeiro]
                .ResponsaveisTecnicos.FindAll(a => { return a.DataInicialAtuacaoResponsavelTecnico != DateTime.MinValue && a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue; });

            if (_possuiAuditor.Value && responsavelTecnicoEncerrado.Count < 1)
            {
                throw new ValorInvalidoExcecao("SEM_RESPONSAVEL_ATIVO");
            }
            else if (!_possuiAuditor.Value && responsavelTecnicoEncerrado.Count > 0)
            {
                throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL");
            }
            else if (responsavelTecnicoEncerrado.Count > 1)
            {
                throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL_ANTERIOR");
            }
        }

        /// <summary>
        /// IsDisposed keeps the release from running twice. Only the two auditor buffers are
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The first call marks the object disposed before releasing anything.
            if (!IsDisposed)
            {
                IsDisposed = true;
                if (disposing)
                {
                    _auditorFormularioCadastralNacional = null;
                    _auditorFormularioCadastralEstrangeiro = null;
                }
            }

            // The base Dispose is called on every call, whether or not this class already released
            // its buffers.
            base.Dispose(disposing);
        }
    }
}
