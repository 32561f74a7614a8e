/*
 * Business rules for the auditor section of a reference form: one document's national and foreign
 * auditors, their responsibles and addresses are loaded, edited through one buffer per kind tied
 * to list rows by selected indexes, and written back in Salvar. Setters write into a buffer and
 * signal rule failures with coded exceptions; VerificarErros replays stored rows through them and
 * collects Validador items. SalvarItem methods move a buffer into its list, and Salvar rebuilds
 * the combined list, upserts each auditor, then runs the queued deletions. Most date rules apply
 * only before reference year 2019. ImportarXml loads a v2 file or converts a v1 file, then calls
 * Salvar.
 */
#region Using
using System;
using System.Transactions;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
#endregion

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Business rules for the auditor section of the reference form. The class keeps national and
    /// foreign auditor lists, an edit buffer for one auditor and one responsible of each kind, and
    /// the selected row indexes that tie the buffers to the lists. Deletions are queued until
    /// Salvar.
    /// </summary>
    public class AuditorFormularioReferenciaNegocios : NegociosBase
    {
        #region Constantes
        /// <summary>
        /// The v2 file name is used for export and is tried first on import. The v1 name below is
        /// read only for conversion.
        /// </summary>
        private const string NOME_ARQUIVO_XML_V2 = "AuditorFormularioReferencia_v2.xml";
        private const string NOME_ARQUIVO_XML = "AuditorFormularioReferencia.xml";
        /// <summary>
        /// Each signature below is passed, together with Database, to the constructor of the data
        /// object it is named for; the class never reads or compares the values itself.
        /// </summary>
        private const string ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA = "B1C35353-FBF1-4427-9317-AB874635BD46";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINTAURA_RESPONSAVEL_TECNICO_FRE = "FF89876E-592A-483b-BB5E-2DA56B7F9FB0";
        private const string ASSINTAURA_ENDERECO = "EEDC93EE-614B-4e4b-B095-9FE55A9ED787";
        #endregion

        #region Atributos
        /// <summary>
        /// Combined list used by export, import and Salvar. The constructors fill it with the same
        /// objects held in the national list followed by the foreign list, ValidarAcaoSalvar
        /// rebuilds it from those lists, and ImportarXml replaces it with the file contents.
        /// </summary>
        private List<AuditorFormularioReferencia_v2> _auditoresFormularioReferenciaExportarImportar;
        /// <summary>
        /// Edit buffer for the national auditor. Neither constructor assigns it, so
        /// AtribuirLinhaSelecionadaAuditorNacional or Limpar must run before any setter or getter
        /// that reads it, otherwise the access throws NullReferenceException.
        /// </summary>
        private AuditorFormularioReferencia_v2 _AuditorFormularioReferenciaNacional;
        /// <summary>
        /// Edit buffer for the national responsible, created empty by the loading constructors and
        /// replaced by AtribuirLinhaSelecionadaResponsavelTecnicoNacional;
        /// SalvarItemResponsavelNacional places this very object into the selected auditor's list.
        /// </summary>
        private ResponsavelTecnicoFRE _responsavelTecnicoFRENacional;
        /// <summary>
        /// National auditors as listed on screen; the selected indexes point into this list, and
        /// the constructors replace the initial empty list with the database result.
        /// </summary>
        private List<AuditorFormularioReferencia_v2> _auditoresFormularioReferenciaNacional;
        private AuditorFormularioReferencia_v2 _AuditorFormularioReferenciaEstrangeiro;
        private ResponsavelTecnicoFRE _responsavelTecnicoFREEstrangeiro;
        private List<AuditorFormularioReferencia_v2> _auditoresFormularioReferenciaEstrangeiro;
        /// <summary>
        /// Person rules used by the auditor name, type and CPF/CNPJ setters. SalvarAuditor assigns
        /// a new PessoaNegocios here on every call, so any state these rules keep starts over after
        /// each saved auditor.
        /// </summary>
        private PessoaNegocios _pessoaAuditorNegocios;
        /// <summary>
        /// Person rules for responsibles, created as TipoPessoa.Fisica by the loading constructors;
        /// when SalvarAuditor saves an auditor's responsibles it replaces this with a
        /// PessoaNegocios built without that type.
        /// </summary>
        private PessoaNegocios _pessoaResponsavelTecnicoNegocios;
        /// <summary>
        /// Key of the document this instance works on. Salvar, SalvarAuditor and the address writes
        /// use it; in Salvar a value of 0 skips version stamping and the document link.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Built for the same document; the start-date setters ask it for the company founding
        /// date, which bounds every auditor and responsible start.
        /// </summary>
        private FormularioReferenciaNegocios _FormularioReferenciaNegocios;
        /// <summary>
        /// Loaded document. Its reference year selects the pre-2019 rules throughout the class, and
        /// its version number and reference date stamp new auditors; ImportarXml rereads it before
        /// saving.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// null means the existence question was not answered, which differs from false.
        /// </summary>
        private Boolean? _possuiAuditor;
        /// <summary>
        /// Row indexes into the national and foreign auditor lists. Any value outside the list,
        /// such as -1, stands for a new auditor; the duplicate and interval scans skip the row
        /// equal to this index so a row is not compared with its own stored copy.
        /// </summary>
        private int _linhaSelecionadaAuditorNacional;
        private int _linhaSelecionadaAuditorEstrangeiro;
        /// <summary>
        /// Row indexes into the ResponsaveisTecnicos list of the selected auditor, with the same
        /// meaning of -1 as the auditor indexes.
        /// </summary>
        private int _linhaSelecionadaResponsavelNacional;
        private int _linhaSelecionadaResponsavelEstrangeiro;
        /// <summary>
        /// Items removed in the UI wait here until Salvar deletes them from the database.
        /// </summary>
        private List<AuditorFormularioReferencia_v2> _auditoresExcluirNacional = new List<AuditorFormularioReferencia_v2>();
        private List<ResponsavelTecnicoFRE> _respTecnicoExcluirNacional = new List<ResponsavelTecnicoFRE>();
        private List<AuditorFormularioReferencia_v2> _auditoresExcluirEstrangeiro = new List<AuditorFormularioReferencia_v2>();
        private List<ResponsavelTecnicoFRE> _respTecnicoExcluirEstrangeiro = new List<ResponsavelTecnicoFRE>();
        /// <summary>
        /// Delivery protocol read at construction; stays empty for an instance built with the
        /// parameterless constructor.
        /// </summary>
        private string _numeroProtocoloEntrega = string.Empty;
        /// <summary>
        /// Set by the setters when a value differs from the buffer and cleared by a successful
        /// Salvar. The UI can use it to warn about unsaved changes.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// While true, the setters do not compute the change flag, so filling the screen from
        /// stored data does not count as an edit.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// True while importing into a document that already has a delivery protocol. Salvar then
        /// keeps the version stamps found in the file.
        /// </summary>
        private bool _importandoDocumentoEntregue = false;
        /// <summary>
        /// True during an import. It makes ValidarAcaoSalvar skip rebuilding and checking the
        /// lists.
        /// </summary>
        private bool _importando = false;
        #endregion

        #region Propriedades
        /// <summary>
        /// Assigning the index through this property does not reload the edit buffer;
        /// AtribuirLinhaSelecionadaAuditorNacional stores the index and rebuilds the buffer
        /// together.
        /// </summary>
        public int LinhaSelecionadaAuditorNacional
        {
            get { return _linhaSelecionadaAuditorNacional; }
            set { _linhaSelecionadaAuditorNacional = value; }
        }

        public int LinhaSelecionadaAuditorEstrangeiro
        {
            get { return _linhaSelecionadaAuditorEstrangeiro; }
            set { _linhaSelecionadaAuditorEstrangeiro = value; }
        }

        /// <summary>
        /// Index into the selected national auditor's ResponsaveisTecnicos. Setting it here leaves
        /// the responsible buffer as it is, unlike
        /// AtribuirLinhaSelecionadaResponsavelTecnicoNacional.
        /// </summary>
        public int LinhaSelecionadaResponsavelNacional
        {
            get { return _linhaSelecionadaResponsavelNacional; }
            set { _linhaSelecionadaResponsavelNacional = value; }
        }

        public int LinhaSelecionadaResponsavelEstrangeiro
        {
            get { return _linhaSelecionadaResponsavelEstrangeiro; }
            set { _linhaSelecionadaResponsavelEstrangeiro = value; }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Writable from outside, so a caller can clear the flag after discarding edits. Inside the
        /// class the setters, the Remover methods and a successful Salvar also assign it.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Leaves lists, buffers, person rules and the document unset; only the deletion queues,
        /// the protocol text and the flags get values. Members that read the lists or _documento
        /// need one of the loading constructors.
        /// </summary>
        public AuditorFormularioReferenciaNegocios()
        {
        }

        /// <summary>
        /// Loads the document, the existence indicator, both auditor lists, and for every auditor
        /// its responsibles and their addresses. All of it is collected into the export/import
        /// list.
        /// </summary>
        public AuditorFormularioReferenciaNegocios(long numeroSequencialDocumento)
        {
            // The lists made here for the national and foreign auditors are replaced by the Listar
            // results below; the combined list, the responsible buffers and the person rules keep
            // these new instances.
            _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();
            _auditoresFormularioReferenciaNacional = new List<AuditorFormularioReferencia_v2>();
            _responsavelTecnicoFRENacional = new ResponsavelTecnicoFRE();
            _auditoresFormularioReferenciaEstrangeiro = new List<AuditorFormularioReferencia_v2>();            
            _responsavelTecnicoFREEstrangeiro = new ResponsavelTecnicoFRE();
            _pessoaAuditorNegocios = new PessoaNegocios();
            // Responsibles are natural persons, so their person rules start with
            // TipoPessoa.Fisica.
            _pessoaResponsavelTecnicoNegocios = new PessoaNegocios(TipoPessoa.Fisica);
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _FormularioReferenciaNegocios = new FormularioReferenciaNegocios(numeroSequencialDocumento);
            // This empty Documento is replaced below by the one Selecionar returns.
            _documento = new Documento();
            
            // The data objects are opened once and shared by both loops below. Each is disposed at
            // the end of its using block.
            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento))
                {
                    // The loaded document supplies the reference year for the 2019 rules; it is
                    // also assigned to the inherited Documento property on the next line.
                    _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
                    Documento = _documento;
                    using (ResponsavelTecnicoFREDados responsavelTecnicoFREDados = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
                    {
                        using (EnderecoResponsavelTecnicoFREFREDados enderecoResponsavelTecnicoFRE = new EnderecoResponsavelTecnicoFREFREDados(Database, ASSINTAURA_ENDERECO))
                        {
                                                                            
                            // The indicator is nullable: null means the question was never
                            // answered, which differs from false in ValidarAcaoSalvar and
                            // VerificarErros.
                            _possuiAuditor = dados.SelecionarIndicadorExistenciaAuditor(_numeroSequencialDocumento);
                            
                            // The auditor data object is disposed right after the two list reads;
                            // the loops below only use the form, document, responsible and address
                            // objects opened above.
                            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
                            {
                                // Two reads filtered by TipoAuditor split the section into the
                                // national and foreign lists; the items come without form,
                                // responsibles or addresses, which the loops below attach.
                                _auditoresFormularioReferenciaNacional = auditorDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Nacional);
                                _auditoresFormularioReferenciaEstrangeiro = auditorDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Estrangeiro);
                            }

                            // Each national item is completed in place, so the same objects later
                            // appear in the combined list and are what Salvar writes back.
                            foreach (AuditorFormularioReferencia_v2 auditorFormularioReferenciaNacional in _auditoresFormularioReferenciaNacional)
                            {
                                // Each auditor gets its own freshly read FormularioReferencia, so
                                // changing one auditor's document link does not change another's.
                                auditorFormularioReferenciaNacional.FormularioReferencia = dados.Selecionar(_numeroSequencialDocumento);
                                // The form's document is taken from documentoNegocios, the same
                                // DocumentoNegocios that loaded the document above, so each
                                // auditor's form refers to this document.
                                auditorFormularioReferenciaNacional.FormularioReferencia.Documento = documentoNegocios.RetornarDocumento();
                                // Responsibles are read by document and auditor number, which is
                                // why the auditor lists have to be loaded before this loop.
                                auditorFormularioReferenciaNacional.ResponsaveisTecnicos = responsavelTecnicoFREDados.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaNacional.NumeroSequencialAuditor);
                                foreach (ResponsavelTecnicoFRE responsavel in auditorFormularioReferenciaNacional.ResponsaveisTecnicos)
                                {
                                    // Addresses are read by document, auditor and responsible
                                    // number, one query per responsible.
                                    responsavel.Enderecos = enderecoResponsavelTecnicoFRE.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaNacional.NumeroSequencialAuditor, responsavel.NumeroSequencialResponsavelTecnico);
                                    
                                    //Preenchimento de campos do endereço
                                    for (int i = 0; i < responsavel.Enderecos.Count; i++)
                                    {
                                        // When the auxiliary city flag is false, the city name is
                                        // looked up from the domain table by code, so display does
                                        // not depend on stored text.
                                        if (responsavel.Enderecos[i].IndicadorUtilizacaoAuxiliarCidade == false)
                                        {
                                            // A MunicipioNegocios is created and disposed for each
                                            // address that needs a city name, and an
                                            // EstadoNegocios likewise for the state below.
                                            using (MunicipioNegocios municipioNegocios = new MunicipioNegocios())
                                            {
                                                responsavel.Enderecos[i].CodigoCidade.NomeMunicipio = municipioNegocios.SelecionarTabelaDominio(responsavel.Enderecos[i].CodigoCidade.CodigoMunicipio).DescricaoOpcaoDominio; 
                                            }
                                        }

                                        // The same applies to the state: the abbreviation comes
                                        // from the domain table when the auxiliary state flag is
                                        // false.
                                        if (responsavel.Enderecos[i].IndicadorUtilizacaoAuxiliarUnidadeFederativa == false)
                                        {
                                            using (EstadoNegocios estado = new EstadoNegocios())
                                            {
                                                responsavel.Enderecos[i].SiglaUnidadeFederativa.SiglaEstado = estado.SelecionarTabelaDominio(responsavel.Enderecos[i].SiglaUnidadeFederativa.CodigoEstado).SiglaOpcaoDominio;
                                            }
                                        }

                                    }
                                
                                
                                }
                            }

                            // Foreign auditors are completed exactly like the national ones, city
                            // and state lookups included.
                            foreach (AuditorFormularioReferencia_v2 auditorFormularioReferenciaEstrangeiro in _auditoresFormularioReferenciaEstrangeiro)
                            {
                                auditorFormularioReferenciaEstrangeiro.FormularioReferencia = dados.Selecionar(_numeroSequencialDocumento);
                                auditorFormularioReferenciaEstrangeiro.FormularioReferencia.Documento = documentoNegocios.RetornarDocumento();
                                auditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos = responsavelTecnicoFREDados.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaEstrangeiro.NumeroSequencialAuditor);
                                foreach (ResponsavelTecnicoFRE responsavel in auditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos)
                                {
                                    responsavel.Enderecos = enderecoResponsavelTecnicoFRE.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaEstrangeiro.NumeroSequencialAuditor, responsavel.NumeroSequencialResponsavelTecnico);

                                    //Preenchimento de campos do endereço
                                    for (int i = 0; i < responsavel.Enderecos.Count; i++)
                                    {
                                        if (responsavel.Enderecos[i].IndicadorUtilizacaoAuxiliarCidade == false)
                                        {
                                            using (MunicipioNegocios municipioNegocios = new MunicipioNegocios())
                                            {
                                                responsavel.Enderecos[i].CodigoCidade.NomeMunicipio = municipioNegocios.SelecionarTabelaDominio(responsavel.Enderecos[i].CodigoCidade.CodigoMunicipio).DescricaoOpcaoDominio;
                                            }
                                        }

                                        if (responsavel.Enderecos[i].IndicadorUtilizacaoAuxiliarUnidadeFederativa == false)
                                        {
                                            using (EstadoNegocios estado = new EstadoNegocios())
                                            {
                                                responsavel.Enderecos[i].SiglaUnidadeFederativa.SiglaEstado = estado.SelecionarTabelaDominio(responsavel.Enderecos[i].SiglaUnidadeFederativa.CodigoEstado).SiglaOpcaoDominio;
                                            }
                                        }

                                    }

                                }
                            }

                            // The combined list keeps national auditors first, then foreign ones.
                            // Export writes them in that order.
                            if (_auditoresFormularioReferenciaNacional != null)
                            {
                                _auditoresFormularioReferenciaExportarImportar.AddRange(_auditoresFormularioReferenciaNacional);
                            }

                            if (_auditoresFormularioReferenciaEstrangeiro != null)
                            {
                                _auditoresFormularioReferenciaExportarImportar.AddRange(_auditoresFormularioReferenciaEstrangeiro);
                            }

                            // The delivery protocol is read last, inside the same
                            // DocumentoNegocios scope that loaded the document.
                            _numeroProtocoloEntrega = documentoNegocios.RetornarNumeroProtocoloEntrega();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same load as the other constructor, using the onlyEnet variants of the document and form
        /// lookups. City and state names are not filled in here, so addresses keep what was stored.
        /// </summary>
        public AuditorFormularioReferenciaNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {            
            _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();
            _auditoresFormularioReferenciaNacional = new List<AuditorFormularioReferencia_v2>();
            _responsavelTecnicoFRENacional = new ResponsavelTecnicoFRE();
            _auditoresFormularioReferenciaEstrangeiro = new List<AuditorFormularioReferencia_v2>();
            _responsavelTecnicoFREEstrangeiro = new ResponsavelTecnicoFRE();
            _pessoaAuditorNegocios = new PessoaNegocios();
            _pessoaResponsavelTecnicoNegocios = new PessoaNegocios(TipoPessoa.Fisica);
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // onlyEnet is passed to the form rules, the document rules, the document Selecionar
            // and the form Selecionar; the indicator, auditor, responsible and address reads do
            // not take it.
            _FormularioReferenciaNegocios = new FormularioReferenciaNegocios(numeroSequencialDocumento, onlyEnet);
            _documento = new Documento();

            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet))
                {
                    _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento, onlyEnet);
                    Documento = _documento;
                    using (ResponsavelTecnicoFREDados responsavelTecnicoFREDados = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
                    {
                        using (EnderecoResponsavelTecnicoFREFREDados enderecoResponsavelTecnicoFRE = new EnderecoResponsavelTecnicoFREFREDados(Database, ASSINTAURA_ENDERECO))
                        {
                            _possuiAuditor = dados.SelecionarIndicadorExistenciaAuditor(_numeroSequencialDocumento);

                            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
                            {
                                _auditoresFormularioReferenciaNacional = auditorDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Nacional);
                                _auditoresFormularioReferenciaEstrangeiro = auditorDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumento, TipoAuditor.Estrangeiro);
                            }

                            foreach (AuditorFormularioReferencia_v2 auditorFormularioReferenciaNacional in _auditoresFormularioReferenciaNacional)
                            {
                                auditorFormularioReferenciaNacional.FormularioReferencia = dados.Selecionar(_numeroSequencialDocumento, onlyEnet);
                                auditorFormularioReferenciaNacional.FormularioReferencia.Documento = documentoNegocios.RetornarDocumento();
                                auditorFormularioReferenciaNacional.ResponsaveisTecnicos = responsavelTecnicoFREDados.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaNacional.NumeroSequencialAuditor);
                                foreach (ResponsavelTecnicoFRE responsavel in auditorFormularioReferenciaNacional.ResponsaveisTecnicos)
                                {
                                    responsavel.Enderecos = enderecoResponsavelTecnicoFRE.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaNacional.NumeroSequencialAuditor, responsavel.NumeroSequencialResponsavelTecnico);
                                }
                            }

                            foreach (AuditorFormularioReferencia_v2 auditorFormularioReferenciaEstrangeiro in _auditoresFormularioReferenciaEstrangeiro)
                            {
                                auditorFormularioReferenciaEstrangeiro.FormularioReferencia = dados.Selecionar(_numeroSequencialDocumento, onlyEnet);
                                auditorFormularioReferenciaEstrangeiro.FormularioReferencia.Documento = documentoNegocios.RetornarDocumento();
                                auditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos = responsavelTecnicoFREDados.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaEstrangeiro.NumeroSequencialAuditor);
                                foreach (ResponsavelTecnicoFRE responsavel in auditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos)
                                {
                                    responsavel.Enderecos = enderecoResponsavelTecnicoFRE.Listar(_numeroSequencialDocumento, auditorFormularioReferenciaEstrangeiro.NumeroSequencialAuditor, responsavel.NumeroSequencialResponsavelTecnico);
                                }
                            }

                            if (_auditoresFormularioReferenciaNacional != null)
                            {
                                _auditoresFormularioReferenciaExportarImportar.AddRange(_auditoresFormularioReferenciaNacional);
                            }

                            if (_auditoresFormularioReferenciaEstrangeiro != null)
                            {
                                _auditoresFormularioReferenciaExportarImportar.AddRange(_auditoresFormularioReferenciaEstrangeiro);
                            }

                            _numeroProtocoloEntrega = documentoNegocios.RetornarNumeroProtocoloEntrega();
                        }
                    }
                }
            }
        }
        #endregion Construtores

        #region Metodos Privados
        /// <summary>
        /// True when another national auditor row, other than the selected one, has the same
        /// contract start date and NORROVIO code as the one being edited. RegistroNorrovio must not be null
        /// on any row.
        /// </summary>
        public bool ExisteDuplicidadeRegistroNacional()
        {
            // Both compared values come from the edit buffer, so a selection must have been made
            // first; a missing RegistroNorrovio on the buffer throws here.
            DateTime dataInicioContrAuditor = _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico;
            String registroNorrovio = _AuditorFormularioReferenciaNacional.RegistroNorrovio.CodigoNorrovio;
            // Example: with rows 0 and 1 and row 1 selected, only row 0 is compared; with a new
            // auditor at -1 every row is compared, since no index equals -1.
            for (int i = 0; i < _auditoresFormularioReferenciaNacional.Count; i++)
            {
                if (i != _linhaSelecionadaAuditorNacional)
                {
                    // Both values must match: the same start date with another code, or the same
                    // code with another start, is not a duplicate. The string comparison is
                    // ordinal and case-sensitive.
                    if (_auditoresFormularioReferenciaNacional[i].DataInicioContratacaoAuditorServico == dataInicioContrAuditor &&
                    _auditoresFormularioReferenciaNacional[i].RegistroNorrovio.CodigoNorrovio == registroNorrovio)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true, meaning out of range, when the edited foreign responsible falls outside
        /// the auditor's contract, or shares an interval with another responsible of that auditor.
        /// Any exception, such as a null auditor or document, also yields true, so the caller
        /// treats failure as invalid.
        /// </summary>
        public bool ExisteResponsavelForaIntervaloAuditorEstrangeiro()
        {
            try
            {
                // From 2019 on, end dates are not kept, so no interval rule applies and the result
                // is always false.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    // An auditor end date of MinValue means open-ended, so only the start bound is
                    // checked in that case.
                    if (_responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico < _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico ||
                        _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico > _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico && _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue ||
                        _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico > _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico && _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue)
                        return true;

                    //Verifica disponibilidade do intervalo de datas para o novo responsavel tecnico - inicio
                    if (_linhaSelecionadaResponsavelEstrangeiro >= 0)
                    {
                        // The overlap scan only runs for a responsible already in the list (index
                        // 0 or more); a new responsible at -1 is checked only against the contract
                        // above. The list read is the auditor buffer's, which is shared with the
                        // stored row after a selection.
                        for (int i = 0; i < _AuditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos.Count; i++)
                        {
                            // All four dates are reset on every pass, so no value carries over
                            // from a skipped row.
                            DateTime dataInicioNovoAuditor = DateTime.MinValue, dataFimNovoAuditor = DateTime.MinValue, dataInicioResponsavelExistente = DateTime.MinValue, dataFimResponsavelExistente = DateTime.MinValue;

                            dataInicioNovoAuditor = _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico;
                            dataFimNovoAuditor = _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico;
                            // An open end date is read as MaxValue, so an open interval contains
                            // every later date.
                            if (dataFimNovoAuditor == DateTime.MinValue)                            
                                dataFimNovoAuditor = DateTime.MaxValue;                            

                            // The selected row is the stored copy of the responsible being edited,
                            // so comparing it would always report a clash with itself.
                            if (i != _linhaSelecionadaResponsavelEstrangeiro)
                            {
                                dataInicioResponsavelExistente = _AuditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                                dataFimResponsavelExistente = _AuditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                                
                                if (dataFimResponsavelExistente == DateTime.MinValue)                                
                                    dataFimResponsavelExistente = DateTime.MaxValue;                                

                                // Only containment in either direction counts as a clash. For
                                // example, new 01/03–30/06 against existing 01/01–open is
                                // contained and returns true, while new 01/01–30/06 against
                                // existing 01/03–31/12 overlaps only partly and passes.
                                if ((dataInicioNovoAuditor >= dataInicioResponsavelExistente && dataFimNovoAuditor <= dataFimResponsavelExistente)
                                        || (dataInicioNovoAuditor <= dataInicioResponsavelExistente && dataFimNovoAuditor >= dataFimResponsavelExistente))
                                    return true;
                            }
                        }
                    }
                    //Verifica disponibilidade do intervalo de datas para o novo responsavel tecnico - fim
                }

                // Reached from 2019 on, and before 2019 when neither the contract test nor the
                // scan found a problem.
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// The national counterpart of ExisteResponsavelForaIntervaloAuditorEstrangeiro, with the
        /// same rules and the same treatment of exceptions as out of range.
        /// </summary>
        public bool ExisteResponsavelForaIntervaloAuditorNacional()
        {
            try
            {
                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    // Example: contract 01/02/2018 to 31/12/2018. A responsible starting
                    // 15/01/2018 is before the contract and returns true, and one ending
                    // 31/01/2019 is past the contract end and returns true too; with an open
                    // contract only the start is tested.
                    if (_responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico < _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico ||
                        _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico > _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico && _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue ||
                        _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico > _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico && _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue)
                        return true;

                    //Verifica disponibilidade do intervalo de datas para o novo responsavel tecnico - inicio
                    if (_linhaSelecionadaResponsavelNacional >= 0)
                    {
                        for (int i = 0; i < _AuditorFormularioReferenciaNacional.ResponsaveisTecnicos.Count; i++)
                        {
                            DateTime dataInicioNovoAuditor = DateTime.MinValue, dataFimNovoAuditor = DateTime.MinValue, dataInicioResponsavelExistente = DateTime.MinValue, dataFimResponsavelExistente = DateTime.MinValue;

                            dataInicioNovoAuditor = _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico;
                            dataFimNovoAuditor = _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico;
                            if (dataFimNovoAuditor == DateTime.MinValue)                            
                                dataFimNovoAuditor = DateTime.MaxValue;                            

                            if (i != _linhaSelecionadaResponsavelNacional)
                            {
                                dataInicioResponsavelExistente = _AuditorFormularioReferenciaNacional.ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                                dataFimResponsavelExistente = _AuditorFormularioReferenciaNacional.ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                                
                                if (dataFimResponsavelExistente == DateTime.MinValue)                                
                                    dataFimResponsavelExistente = DateTime.MaxValue;                                

                                // Two identical intervals satisfy both halves and return true; two
                                // open-ended intervals, both read as MaxValue, always clash, since
                                // one start is always at or before the other.
                                if ((dataInicioNovoAuditor >= dataInicioResponsavelExistente && dataFimNovoAuditor <= dataFimResponsavelExistente)
                                        || (dataInicioNovoAuditor <= dataInicioResponsavelExistente && dataFimNovoAuditor >= dataFimResponsavelExistente))
                                    return true;
                            }
                        }
                    }
                    //Verifica disponibilidade do intervalo de datas para o novo responsavel tecnico - fim
                }
            
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Foreign counterpart of ExisteDuplicidadeRegistroNacional: true when a foreign row other
        /// than the selected one has the same contract start and Norrovio code as the foreign
        /// buffer. The buffer and every row need a RegistroNorrovio, or the access throws.
        /// </summary>
        public bool ExisteDuplicidadeRegistroEstrangeiro()
        {
            DateTime dataInicioContrAuditor = _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico;
            String registroNorrovio = _AuditorFormularioReferenciaEstrangeiro.RegistroNorrovio.CodigoNorrovio;
            for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro.Count; i++)
            {
                if (i != _linhaSelecionadaAuditorEstrangeiro)
                {
                    if (_auditoresFormularioReferenciaEstrangeiro[i].DataInicioContratacaoAuditorServico == dataInicioContrAuditor &&
                    _auditoresFormularioReferenciaEstrangeiro[i].RegistroNorrovio.CodigoNorrovio == registroNorrovio)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selecting a row loads a field-by-field copy of it into the edit buffer. Any index
        /// outside the list, -1 included, starts a blank auditor. Reference-type members such as
        /// PessoaAuditor, RegistroNorrovio and ResponsaveisTecnicos are shared with the row, not
        /// duplicated.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorNacional(Int32 linhaSelecionada)
        {
            // The index is stored before the range test, so an out-of-range value is kept; the
            // scans that skip the selected row then skip none.
            _linhaSelecionadaAuditorNacional = linhaSelecionada;
            if ((_linhaSelecionadaAuditorNacional > -1) && (_linhaSelecionadaAuditorNacional < _auditoresFormularioReferenciaNacional.Count))
            {
                // A new object is built instead of reusing the stored row, so value fields such as
                // dates edited in the buffer reach the list only when SalvarItemAuditorNacional
                // writes the buffer back.
                _AuditorFormularioReferenciaNacional = new AuditorFormularioReferencia_v2();
                _AuditorFormularioReferenciaNacional.TipoAuditor = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].TipoAuditor;

                // The end date is copied only for documents before 2019. Later documents always
                // edit with an unset end date.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].DataFimContratacaoAuditorServico;

                _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].DataInicioContratacaoAuditorServico;
                // FormularioReferencia is shared with the stored row, so
                // AtribuirNumeroSequencialDocumentoAuditorNacional changes the stored row's form
                // at once.
                _AuditorFormularioReferenciaNacional.FormularioReferencia = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].FormularioReferencia;
                _AuditorFormularioReferenciaNacional.NumeroSequencialAuditor = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].NumeroSequencialAuditor;
                _AuditorFormularioReferenciaNacional.PessoaAuditor = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].PessoaAuditor;
                _AuditorFormularioReferenciaNacional.RegistroNorrovio = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].RegistroNorrovio;
                // The same ResponsaveisTecnicos list object is kept, so responsible edits made
                // through the stored row also show in the buffer and survive the row replacement
                // in SalvarItemAuditorNacional.
                _AuditorFormularioReferenciaNacional.ResponsaveisTecnicos = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos;
                // The registration stamps are carried over so the row written back by
                // SalvarItemAuditorNacional keeps its original version and reference date.
                _AuditorFormularioReferenciaNacional.DataReferenciaDocumentoCadastrado = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].DataReferenciaDocumentoCadastrado;
                _AuditorFormularioReferenciaNacional.VersaoDocumentoCadastrado = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].VersaoDocumentoCadastrado;
                _AuditorFormularioReferenciaNacional.DescricaoServicoContratado = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].DescricaoServicoContratado;
                _AuditorFormularioReferenciaNacional.JustificativaSubstituicao = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].JustificativaSubstituicao;
                _AuditorFormularioReferenciaNacional.HonorariosServicosPresta = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].HonorariosServicosPresta;
                _AuditorFormularioReferenciaNacional.RazaoApresentadaAuditorDiscordancia = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].RazaoApresentadaAuditorDiscordancia;
            }
            else
            {
                // The setters dereference RegistroNorrovio, PessoaAuditor and
                // FormularioReferencia.Documento on this blank object, so they rely on the entity
                // constructor creating those members.
                _AuditorFormularioReferenciaNacional = new AuditorFormularioReferencia_v2();
            }
        }

        /// <summary>
        /// These four methods return the same fields as the LinhaSelecionada properties.
        /// </summary>
        public Int32 RetornarLinhaSelecionadaAuditorEstrangeiro()
        {
            return _linhaSelecionadaAuditorEstrangeiro;
        }
        public Int32 RetornarLinhaSelecionadaAuditorNacional()
        {
            return _linhaSelecionadaAuditorNacional;
        }
        public Int32 RetornarLinhaSelecionadaResponsavelEstrangeiro()
        {
            return _linhaSelecionadaResponsavelEstrangeiro;
        }
        public Int32 RetornarLinhaSelecionadaResponsavelNacional()
        {
            return _linhaSelecionadaResponsavelNacional;
        }

        /// <summary>
        /// The foreign counterpart of AtribuirLinhaSelecionadaAuditorNacional, with the same copy
        /// rules.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorEstrangeiro(Int32 linhaSelecionada)
        {
            _linhaSelecionadaAuditorEstrangeiro = linhaSelecionada;
            if ((_linhaSelecionadaAuditorEstrangeiro > -1) && (_linhaSelecionadaAuditorEstrangeiro < _auditoresFormularioReferenciaEstrangeiro.Count))
            {
                _AuditorFormularioReferenciaEstrangeiro = new AuditorFormularioReferencia_v2();
                _AuditorFormularioReferenciaEstrangeiro.TipoAuditor = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].TipoAuditor;
                
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DataFimContratacaoAuditorServico;

                _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DataInicioContratacaoAuditorServico;
                _AuditorFormularioReferenciaEstrangeiro.FormularioReferencia = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].FormularioReferencia;
                _AuditorFormularioReferenciaEstrangeiro.NumeroSequencialAuditor = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].NumeroSequencialAuditor;
                _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].PessoaAuditor;
                _AuditorFormularioReferenciaEstrangeiro.RegistroNorrovio = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].RegistroNorrovio;
                _AuditorFormularioReferenciaEstrangeiro.ResponsaveisTecnicos = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos;
                _AuditorFormularioReferenciaEstrangeiro.DataReferenciaDocumentoCadastrado = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DataReferenciaDocumentoCadastrado;
                _AuditorFormularioReferenciaEstrangeiro.VersaoDocumentoCadastrado = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].VersaoDocumentoCadastrado;
                _AuditorFormularioReferenciaEstrangeiro.DescricaoServicoContratado = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].DescricaoServicoContratado;
                _AuditorFormularioReferenciaEstrangeiro.JustificativaSubstituicao = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].JustificativaSubstituicao;
                _AuditorFormularioReferenciaEstrangeiro.HonorariosServicosPresta = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].HonorariosServicosPresta;
                _AuditorFormularioReferenciaEstrangeiro.RazaoApresentadaAuditorDiscordancia = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].RazaoApresentadaAuditorDiscordancia;
            }
            else
            {
                _AuditorFormularioReferenciaEstrangeiro = new AuditorFormularioReferencia_v2();
            }
        }
        
        /// <summary>
        /// Writes through the shared FormularioReferencia.Documento, so the stored row sees the
        /// number before any item save. Example: buffer holds 10, argument 12, not loading and flag
        /// false: the flag becomes true and 12 is stored; a later call with 12 compares equal and
        /// changes nothing.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoAuditorNacional(Int64 numeroSequencialDocumento)
        {
            // The change flag is computed only outside the initial load and only until it first
            // becomes true. Once set, it stays set until Salvar succeeds.
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaNacional.FormularioReferencia.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            }
            
            _AuditorFormularioReferenciaNacional.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Foreign counterpart, writing through the foreign buffer's shared form in the same way.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoAuditorEstrangeiro(Int64 numeroSequencialDocumento)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.FormularioReferencia.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            }

            _AuditorFormularioReferenciaEstrangeiro.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Before 2019, answering "no auditor" is refused while any national auditor is still
        /// open-ended. The open contract must be closed first.
        /// </summary>
        public void AtribuirIndicadorExistenciaAuditor(Boolean indicadorExistenciaAuditor)
        {
            if (!indicadorExistenciaAuditor && _documento.DataReferenciaDocumento.Year < 2019)
            {
                // Only the national list is scanned, so an open-ended foreign auditor does not
                // block the answer.
                var temAuditor = _auditoresFormularioReferenciaNacional.Exists(delegate(AuditorFormularioReferencia_v2 a) { return a.DataFimContratacaoAuditorServico == DateTime.MinValue; });
                // Example: a 2018 document with one national auditor whose end date is unset
                // refuses false, and the indicator keeps its previous value because the assignment
                // below is not reached.
                if (!indicadorExistenciaAuditor & temAuditor)
                {
                    // A plain Exception carries the message code here, unlike the
                    // ValorInvalidoExcecao used by the other setters, so a caller catching only
                    // that type does not catch this one.
                    throw new Exception("ENCERRE_DATA_FIM_PRESTACAO_SERVICO");
                }
            }

            // The value is only held in memory; AtualizarIndicadorFormularioReferencia writes it
            // during Salvar.
            _possuiAuditor = indicadorExistenciaAuditor;
        }     

        /// <summary>
        /// RegistroNorrovio is shared with the stored row after a selection, so the new code
        /// reaches the list immediately, not only when SalvarItemAuditorNacional runs.
        /// </summary>
        public void AtribuirCodigoNorrovioAuditorNacional(String codigoNorrovioAuditor)
        {

            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaNacional.RegistroNorrovio.CodigoNorrovio != codigoNorrovioAuditor;
            }
            // The value is stored before validation, so an invalid code stays in the edit buffer
            // after the exception. VerificarErros relies on this by calling the setter only to
            // collect errors.
            _AuditorFormularioReferenciaNacional.RegistroNorrovio.CodigoNorrovio = codigoNorrovioAuditor;

            // An empty code is accepted and stored. A non-empty one must have exactly 6 characters
            // and pass the check-digit validation, for example "123456" is first checked for
            // length and then for its digit.
            if (!String.IsNullOrEmpty(codigoNorrovioAuditor))
            {
                // No trimming is done, so surrounding spaces count toward the six characters.
                if (codigoNorrovioAuditor.Length != 6)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }

                // Funcoes.ValidarDigitoCodigoNorrovio decides the check digit; this method only
                // maps a false result to CODIGO_NORROVIO_INVALIDO.
                if (!Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovioAuditor))
                {
                    throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Foreign counterpart, with the same shared RegistroNorrovio, store-then-validate order
        /// and six-character rule.
        /// </summary>
        public void AtribuirCodigoNorrovioAuditorEstrangeiro(String codigoNorrovioAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.RegistroNorrovio.CodigoNorrovio != codigoNorrovioAuditor;
            }
            _AuditorFormularioReferenciaEstrangeiro.RegistroNorrovio.CodigoNorrovio = codigoNorrovioAuditor;

            if (!String.IsNullOrEmpty(codigoNorrovioAuditor))
            {
                if (codigoNorrovioAuditor.Length != 6)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }

                if (!Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovioAuditor))
                {
                    throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                }
            }
        }

        /// <summary>
        /// AtribuirNomePessoa validates before the name is stored, so a refused name leaves the old
        /// one in the buffer while the change flag may already have been set by the comparison.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaAuditorNacional(String nomeRazaoSocialPessoaAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                // Names are compared after Trim, so changes only in surrounding spaces do not mark
                // the form as changed. A null argument or stored name throws
                // NullReferenceException.
                _houveAlteracao = _AuditorFormularioReferenciaNacional.PessoaAuditor.NomePessoa.Trim() != nomeRazaoSocialPessoaAuditor.Trim();
            }
            _pessoaAuditorNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaAuditor);
            _AuditorFormularioReferenciaNacional.PessoaAuditor.NomePessoa = nomeRazaoSocialPessoaAuditor;
        }

        /// <summary>
        /// Shares _pessoaAuditorNegocios with the national setters, so those person rules hold
        /// whichever auditor was set last.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(String nomeRazaoSocialPessoaAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.NomePessoa.Trim() != nomeRazaoSocialPessoaAuditor.Trim();
            }
            _pessoaAuditorNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaAuditor);
            _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.NomePessoa = nomeRazaoSocialPessoaAuditor;
        }

        public void AtribuirTipoPessoaAuditorNacional(TipoPessoa tipoPessoa)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaNacional.PessoaAuditor.TipoPessoa != tipoPessoa;
            }

            // If the person rules refuse the type, the change flag is cleared before rethrowing.
            // This also clears a flag set by an earlier, successful edit.
            try
            {
                // The type reaches the buffer only after the person rules accept it.
                _pessoaAuditorNegocios.AtribuirTipo(tipoPessoa);
                _AuditorFormularioReferenciaNacional.PessoaAuditor.TipoPessoa = tipoPessoa;
            }
            catch (Exception)
            {
                _houveAlteracao = false;
                throw;
            }
        }

        /// <summary>
        /// Foreign counterpart, including the flag reset on a refused type.
        /// </summary>
        public void AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa tipoPessoa)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.TipoPessoa != tipoPessoa;
            }
            try
            {
                _pessoaAuditorNegocios.AtribuirTipo(tipoPessoa);
                _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.TipoPessoa = tipoPessoa;
            }
            catch (Exception)
            {
                _houveAlteracao = false;
                throw;
            }
        }

        /// <summary>
        /// The same _pessoaAuditorNegocios received the type in AtribuirTipoPessoaAuditorNacional,
        /// and VerificarErros calls that setter before this one. If AtribuirCpfCnpj throws, the
        /// identification is not stored. There is no foreign counterpart of this setter.
        /// </summary>
        public void AtribuirCpfCnpjPessoaAuditorNacional(String cpfCnpjPessoaAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaNacional.PessoaAuditor.IdentificacaoPessoa.Trim() != cpfCnpjPessoaAuditor.Trim();
            }
            _pessoaAuditorNegocios.AtribuirCpfCnpj(cpfCnpjPessoaAuditor);
            _AuditorFormularioReferenciaNacional.PessoaAuditor.IdentificacaoPessoa = cpfCnpjPessoaAuditor;
        }

        /// <summary>
        /// Parses and stores the national contract start, then runs the founding-date rule and,
        /// before 2019, the clash scan; both run after the store, so a refused date stays in the
        /// buffer.
        /// </summary>
        public void AtribuirDataInicioContratacaoAuditorServicoNacional(String DataInicioContratacaoAuditorServico)
        {
            // A blank entry, including a bare mask such as "__/__/____" reduced to no digits by
            // removing "/" and trimming, leaves the date at MinValue, which the class treats as
            // unset.
            DateTime data = new DateTime();

            // A null argument throws NullReferenceException at Replace, before any parsing.
            if (!String.IsNullOrEmpty(DataInicioContratacaoAuditorServico.Replace("/", "").Trim()))
            {
                try
                {
                    // Parsing uses the application culture, so "05/03/2018" is read day-first or
                    // month-first according to Idioma.Cultura.
                    data = DateTime.Parse(DataInicioContratacaoAuditorServico, Idioma.Cultura);
                }
                catch (Exception)
                {
                    // The parse error is replaced by DATA_INVALIDA; the buffer keeps its previous
                    // date because the store below is not reached.
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico != data;
            }

            _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico = data;

            // A start date before the company's founding date is refused. The founding date is
            // parsed with the current thread culture, not Idioma.Cultura.
            if (!String.IsNullOrEmpty(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
            {
                // Example: founding date 10 May 2010 and start 1 January 2009 is refused. A blank
                // start is MinValue, earlier than any parsed founding date, so a blank entry is
                // refused whenever a founding date exists.
                if (_AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico < DateTime.Parse(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
                }
            }

            //Verifica intervalo de datas
            DateTime dataInicioContrAuditor = DateTime.MinValue, dataInicioInseridaContrAuditor = DateTime.MinValue, dataFimInseridaContrAuditor = DateTime.MinValue, dataFimContrAuditor = DateTime.MinValue;
            dataInicioContrAuditor = _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico;

            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                // The edited auditor's end only feeds the skip test; the clash test compares the
                // new start with the other rows' dates.
                dataFimContrAuditor = _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico;

                for (int i = 0; i < _auditoresFormularioReferenciaNacional.Count; i++)
                {
                    dataInicioInseridaContrAuditor = _auditoresFormularioReferenciaNacional[i].DataInicioContratacaoAuditorServico;
                    dataFimInseridaContrAuditor = _auditoresFormularioReferenciaNacional[i].DataFimContratacaoAuditorServico;
                    // Rows without an interval are skipped. The same happens for every row when
                    // the edited auditor's start equals its end, which includes both being unset.
                    if (dataInicioInseridaContrAuditor == dataFimInseridaContrAuditor || dataInicioContrAuditor == dataFimContrAuditor)
                        continue;
                    // With an open end mapped to MaxValue, an open-ended row's end can never equal
                    // a real start, so only its start date can clash.
                    if (dataFimInseridaContrAuditor == DateTime.MinValue)
                        dataFimInseridaContrAuditor = DateTime.MaxValue;

                    // Example: another row runs 01/01/2018 to 30/06/2018. A start of 30/06/2018
                    // matches its end and is refused, while 15/03/2018 passes this national check.
                    if (_linhaSelecionadaAuditorNacional != i)
                    {
                        // For national auditors, only an exact clash with another row's start or
                        // end date is refused. The foreign variant below also refuses a start
                        // strictly inside another interval.
                        if (dataInicioInseridaContrAuditor == dataInicioContrAuditor || dataFimInseridaContrAuditor == dataInicioContrAuditor)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }
        }

        /// <summary>
        /// Foreign counterpart of the national start setter, with the same parse, flag, store and
        /// founding-date steps, plus a refusal of a start strictly inside another foreign interval.
        /// </summary>
        public void AtribuirDataInicioContratacaoAuditorServicoEstrangeiro(String DataInicioContratacaoAuditorServico)
        {
            DateTime data = new DateTime();

            if (!String.IsNullOrEmpty(DataInicioContratacaoAuditorServico.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(DataInicioContratacaoAuditorServico, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico != data;
            }

            _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico = data;

            if (!String.IsNullOrEmpty(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico < DateTime.Parse(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
                }
            }

            //Verifica intervalo de datas
            DateTime dataInicioContrAuditor = DateTime.MinValue, dataInicioInseridaContrAuditor = DateTime.MinValue, dataFimInseridaContrAuditor = DateTime.MinValue, dataFimContrAuditor = DateTime.MinValue;
            dataInicioContrAuditor = _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico;

            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                dataFimContrAuditor = _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico;

                for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro.Count; i++)
                {
                    dataInicioInseridaContrAuditor = _auditoresFormularioReferenciaEstrangeiro[i].DataInicioContratacaoAuditorServico;
                    dataFimInseridaContrAuditor = _auditoresFormularioReferenciaEstrangeiro[i].DataFimContratacaoAuditorServico;
                    if (dataInicioInseridaContrAuditor == dataFimInseridaContrAuditor || dataInicioContrAuditor == dataFimContrAuditor)
                        continue;
                    if (dataFimInseridaContrAuditor == DateTime.MinValue)
                        dataFimInseridaContrAuditor = DateTime.MaxValue;

                    if (_linhaSelecionadaAuditorEstrangeiro != i)
                    {
                        if (dataInicioInseridaContrAuditor == dataInicioContrAuditor || dataFimInseridaContrAuditor == dataInicioContrAuditor)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                        // Example: another row from 01/01/2018, open-ended and so ending at
                        // MaxValue. A start of 01/02/2018 is after 01/01 and before MaxValue and
                        // is refused; a start equal to 01/01/2018 was already caught by the test
                        // above.
                        if (dataInicioContrAuditor > dataInicioInseridaContrAuditor && dataInicioContrAuditor < dataFimInseridaContrAuditor)
                            throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }
        }

        /// <summary>
        /// From 2019 on, the end date is ignored entirely: it is neither parsed nor stored.
        /// </summary>
        public void AtribuirDataFimContratacaoAuditorServicoNacional(String DataFimContratacaoAuditorServico)
        {


            try
            {
                // The national setter only checks the end against its own start; the foreign
                // counterpart also scans the other foreign rows.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    DateTime data = new DateTime();

                    if (!String.IsNullOrEmpty(DataFimContratacaoAuditorServico.Replace("/", "").Trim()))
                    {
                        try
                        {
                            data = DateTime.Parse(DataFimContratacaoAuditorServico, Idioma.Cultura);
                        }
                        catch (Exception)
                        {
                            throw new ValorInvalidoExcecao("DATA_INVALIDA");
                        }
                    }

                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        _houveAlteracao = _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != data;
                    }

                    // Stored before the checks, so when VerificarErros uses the row itself as
                    // buffer, the row keeps the value even if a rule below throws.
                    _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico = data;
                    //Verifica intervalo de datas
                    if (_AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico < _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico && _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue && _documento.DataReferenciaDocumento.Year < 2019)
                        throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");


                    //Verifica intervalo de datas
                    if (_AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico == DateTime.MinValue)
                    {
                        // An unset start is refused even when the end is blank too; before 2019,
                        // VerificarErros therefore also reports a national auditor without a start
                        // under the end-date tag.
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }

                }
            }
            catch (ValorInvalidoExcecao)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Foreign end-date setter: the same parse, store and own-interval checks as the national
        /// one, followed by a scan of every other foreign auditor. Nothing is done from 2019 on.
        /// </summary>
        public void AtribuirDataFimContratacaoAuditorServicoEstrangeiro(String DataFimContratacaoAuditorServico)
        {

            try
            {
                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    DateTime data = new DateTime();

                    if (!String.IsNullOrEmpty(DataFimContratacaoAuditorServico.Replace("/", "").Trim()))
                    {
                        try
                        {
                            data = DateTime.Parse(DataFimContratacaoAuditorServico, Idioma.Cultura);
                        }
                        catch (Exception)
                        {
                            throw new ValorInvalidoExcecao("DATA_INVALIDA");
                        }
                    }

                    if (!_carregamentoInicial && !_houveAlteracao)
                    {
                        _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != data;
                    }

                    _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico = data;
                    //Verifica intervalo de datas
                    if (_AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico < _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico && _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue)
                        throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");


                    //Verifica intervalo de datas
                    if (_AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico == DateTime.MinValue)
                    {
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }


                    // The edited auditor's interval, with an open end read as MaxValue, is checked
                    // against every other foreign auditor.
                    DateTime dataInicioNovoAuditor = DateTime.MinValue, dataFimNovoAuditor = DateTime.MinValue, dataInicioAuditorExistente = DateTime.MinValue, dataFimAuditorExistente = DateTime.MinValue;
                    dataInicioNovoAuditor = _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico;
                    dataFimNovoAuditor = _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico;
                    if (dataFimNovoAuditor == DateTime.MinValue)
                        dataFimNovoAuditor = DateTime.MaxValue;

                    // Example: existing 01/01/2018 to 30/06/2018 and new 01/03/2018 to open. No
                    // boundary is shared, but the new start lies strictly inside the existing
                    // interval, so the second test refuses it.
                    for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro.Count; i++)
                    {
                        dataInicioAuditorExistente = _auditoresFormularioReferenciaEstrangeiro[i].DataInicioContratacaoAuditorServico;
                        dataFimAuditorExistente = _auditoresFormularioReferenciaEstrangeiro[i].DataFimContratacaoAuditorServico;
                        // The new start cannot be MinValue here, since that threw above, and an
                        // open new end is already MaxValue; so the new auditor is skipped only
                        // when start and end are the same real date.
                        if (dataInicioAuditorExistente == dataFimAuditorExistente || dataInicioNovoAuditor == dataFimNovoAuditor)
                            continue;
                        if (dataFimAuditorExistente == DateTime.MinValue)
                            dataFimAuditorExistente = DateTime.MaxValue;

                        if (_linhaSelecionadaAuditorEstrangeiro != i)
                        {
                            // Refused when the intervals share any boundary date, for example new
                            // 01/01–31/03 against existing 31/03–30/06.
                            if ((dataInicioAuditorExistente == dataInicioNovoAuditor || dataInicioAuditorExistente == dataFimNovoAuditor || dataFimAuditorExistente == dataFimNovoAuditor) || dataFimAuditorExistente == dataInicioNovoAuditor)
                                throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                            // Refused when the new start falls strictly inside an existing
                            // interval.
                            if (dataInicioNovoAuditor > dataInicioAuditorExistente && dataInicioNovoAuditor < dataFimAuditorExistente)
                                throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                            // Refused when the new interval starts before an existing one and ends
                            // after that one's start, so an interval that swallows another is
                            // caught too.
                            if (dataInicioNovoAuditor < dataInicioAuditorExistente && dataFimNovoAuditor > dataInicioAuditorExistente && dataInicioNovoAuditor != dataFimNovoAuditor && dataInicioAuditorExistente != dataFimAuditorExistente)
                                throw new ValorInvalidoExcecao("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");
                        }
                    }
                }


            }
            catch (ValorInvalidoExcecao)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The four text setters of each kind have no change-flag logic, so editing only these
        /// fields leaves HouveAlteracao as it was. A null value is stored and refused like an empty
        /// one.
        /// </summary>
        public void AtribuirDescricaoServicoContratadoNacional(String valor)
        {
            _AuditorFormularioReferenciaNacional.DescricaoServicoContratado = valor;

            // The value is stored even when empty, and the exception only reports that the field
            // is required.
            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirHonorariosServicosPrestaNacional(String valor)
        {
            _AuditorFormularioReferenciaNacional.HonorariosServicosPresta = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirJustificativaSubstituicaoNacional(String valor)
        {
            _AuditorFormularioReferenciaNacional.JustificativaSubstituicao = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirRazaoApresentadaAuditorDiscordanciaNacional(String valor)
        {
            _AuditorFormularioReferenciaNacional.RazaoApresentadaAuditorDiscordancia = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// These getters read the edit buffer, so they return the last value set, including one a
        /// setter refused.
        /// </summary>
        public String RetornarDescricaoServicoContratadoNacional()
        {
            return _AuditorFormularioReferenciaNacional.DescricaoServicoContratado;
        }

        public String RetornarHonorariosServicosPrestaNacional()
        {
            return _AuditorFormularioReferenciaNacional.HonorariosServicosPresta;
        }

        public String RetornarJustificativaSubstituicaoNacional()
        {
            return _AuditorFormularioReferenciaNacional.JustificativaSubstituicao;
        }

        public String RetornarRazaoApresentadaAuditorDiscordanciaNacional()
        {
            return _AuditorFormularioReferenciaNacional.RazaoApresentadaAuditorDiscordancia;
        }

        /// <summary>
        /// Foreign counterparts of the text setters, with the same store-then-check order and no
        /// change flag.
        /// </summary>
        public void AtribuirDescricaoServicoContratadoEstrangeiro(String valor)
        {
            _AuditorFormularioReferenciaEstrangeiro.DescricaoServicoContratado = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirHonorariosServicosPrestaEstrangeiro(String valor)
        {
            _AuditorFormularioReferenciaEstrangeiro.HonorariosServicosPresta = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirJustificativaSubstituicaoEstrangeiro(String valor)
        {
            _AuditorFormularioReferenciaEstrangeiro.JustificativaSubstituicao = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirRazaoApresentadaAuditorDiscordanciaEstrangeiro(String valor)
        {
            _AuditorFormularioReferenciaEstrangeiro.RazaoApresentadaAuditorDiscordancia = valor;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public String RetornarDescricaoServicoContratadoEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.DescricaoServicoContratado;
        }

        public String RetornarHonorariosServicosPrestaEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.HonorariosServicosPresta;
        }

        public String RetornarJustificativaSubstituicaoEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.JustificativaSubstituicao;
        }

        public String RetornarRazaoApresentadaAuditorDiscordanciaEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.RazaoApresentadaAuditorDiscordancia;
        }

        /// <summary>
        /// SalvarItemAuditorNacional sets TipoAuditor to Nacional itself, so a different value
        /// given here does not survive an item save.
        /// </summary>
        public void AtribuirTipoOrigemAuditorNacional(TipoAuditor tipoAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                // TipoAuditor is stored as int, so the enum is converted before comparing and
                // storing.
                _houveAlteracao = _AuditorFormularioReferenciaNacional.TipoAuditor != Convert.ToInt32(tipoAuditor);
            }
            _AuditorFormularioReferenciaNacional.TipoAuditor = Convert.ToInt32(tipoAuditor);
        }

        /// <summary>
        /// SalvarItemAuditorEstrangeiro likewise forces Estrangeiro when the item is saved.
        /// </summary>
        public void AtribuirTipoOrigemoAuditorEstrangeiro(TipoAuditor tipoAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _AuditorFormularioReferenciaEstrangeiro.TipoAuditor != Convert.ToInt32(tipoAuditor);
            }
            _AuditorFormularioReferenciaEstrangeiro.TipoAuditor = Convert.ToInt32(tipoAuditor);
        }

        #region Responsáveis Técnicos

        /// <summary>
        /// Loads a copy of the selected responsible of the selected national auditor into the edit
        /// buffer. A negative index on either level starts a blank responsible. Enderecos and
        /// PessoaResponsavelTecnico are shared with the stored row.
        /// </summary>
        public void AtribuirLinhaSelecionadaResponsavelTecnicoNacional(Int32 linhaSelecionada)
        {
            _linhaSelecionadaResponsavelNacional = linhaSelecionada;
            // Only a negative auditor index is guarded. An auditor index past the end of the list
            // throws ArgumentOutOfRangeException.
            if ((_linhaSelecionadaResponsavelNacional > -1) 
                && (_linhaSelecionadaAuditorNacional > -1)
                && (_linhaSelecionadaResponsavelNacional < _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count))
            {
                // A new object, so date edits stay in the buffer until
                // SalvarItemResponsavelNacional puts it into the list.
                _responsavelTecnicoFRENacional = new ResponsavelTecnicoFRE();
                // AuditorFormularioReferencia is shared with the stored responsible, so
                // AtribuirNumeroSequencialAuditorResponsavelNacional and the TipoAuditor
                // assignment in SalvarItemResponsavelNacional also reach the stored row.
                _responsavelTecnicoFRENacional.AuditorFormularioReferencia = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].AuditorFormularioReferencia;
                _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataInicialAtuacaoResponsavelTecnico;
                
                // From 2019 on, the end date is not copied, so the buffer always has an unset end.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataTerminoAtuacaoResponsavelTecnico;

                // Documento is shared as well;
                // AtribuirNumeroSequencialDocumentoResponsavelNacional writes through it.
                _responsavelTecnicoFRENacional.Documento = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].Documento;
                _responsavelTecnicoFRENacional.NumeroSequencialResponsavelTecnico = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].NumeroSequencialResponsavelTecnico;
                _responsavelTecnicoFRENacional.PessoaResponsavelTecnico = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico;
                _responsavelTecnicoFRENacional.Enderecos = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].Enderecos;
            }
            else
            {
                // The setters and SalvarItemResponsavelNacional dereference Documento,
                // AuditorFormularioReferencia and PessoaResponsavelTecnico on this blank object,
                // so they rely on the entity constructor creating them.
                _responsavelTecnicoFRENacional = new ResponsavelTecnicoFRE();
            }
        }

        /// <summary>
        /// Foreign counterpart of the national responsible selection, with the same guards and
        /// sharing; an auditor index past the end of the foreign list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(Int32 linhaSelecionada)
        {
            _linhaSelecionadaResponsavelEstrangeiro = linhaSelecionada;
            if ((_linhaSelecionadaResponsavelEstrangeiro > -1)
                && (_linhaSelecionadaAuditorEstrangeiro > -1)
                && (_linhaSelecionadaResponsavelEstrangeiro < _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count))
            {
                _responsavelTecnicoFREEstrangeiro = new ResponsavelTecnicoFRE();
                _responsavelTecnicoFREEstrangeiro.AuditorFormularioReferencia = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].AuditorFormularioReferencia;
                _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataInicialAtuacaoResponsavelTecnico;

                if (_documento.DataReferenciaDocumento.Year < 2019)
                    _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataTerminoAtuacaoResponsavelTecnico;

                _responsavelTecnicoFREEstrangeiro.Documento = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].Documento;
                _responsavelTecnicoFREEstrangeiro.NumeroSequencialResponsavelTecnico = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].NumeroSequencialResponsavelTecnico;
                _responsavelTecnicoFREEstrangeiro.PessoaResponsavelTecnico = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico;
                _responsavelTecnicoFREEstrangeiro.Enderecos = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].Enderecos;
            }
            else
            {
                _responsavelTecnicoFREEstrangeiro = new ResponsavelTecnicoFRE();
            }
        }

        /// <summary>
        /// Writes through the buffer's Documento, which after a selection is the stored
        /// responsible's object.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoResponsavelNacional(Int64 numeroSequencialDocumento)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFRENacional.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            }

            _responsavelTecnicoFRENacional.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        public void AtribuirNumeroSequencialDocumentoResponsavelEstrangeiro(Int64 numeroSequencialDocumento)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFREEstrangeiro.Documento.NumeroSequencialDocumento != numeroSequencialDocumento;
            }

            _responsavelTecnicoFREEstrangeiro.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// SalvarAuditor overwrites this number with the saved auditor's number for every
        /// responsible it writes.
        /// </summary>
        public void AtribuirNumeroSequencialAuditorResponsavelNacional(Int32 numeroSequencialAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFRENacional.AuditorFormularioReferencia.NumeroSequencialAuditor != numeroSequencialAuditor;
            }

            _responsavelTecnicoFRENacional.AuditorFormularioReferencia.NumeroSequencialAuditor = numeroSequencialAuditor;
        }

        public void AtribuirNumeroSequencialAuditorResponsavelEstrangeiro(Int32 numeroSequencialAuditor)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFREEstrangeiro.AuditorFormularioReferencia.NumeroSequencialAuditor != numeroSequencialAuditor;
            }

            _responsavelTecnicoFREEstrangeiro.AuditorFormularioReferencia.NumeroSequencialAuditor = numeroSequencialAuditor;
        }

        /// <summary>
        /// Parses and stores the responsible's start, applies the founding-date rule, and before
        /// 2019 scans the selected national auditor's other responsibles and checks the start
        /// against the auditor buffer's contract.
        /// </summary>
        public void AtribuirDataInicioAtuacaoResponsavelNacional(String dataInicioAtuacaoResponsavel)
        {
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

            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico != data;
            }

            _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico = data;

            if (!String.IsNullOrEmpty(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
            {
                // The founding-date rule applies in every year, as in the auditor start setters.
                if (_responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico < DateTime.Parse(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
                }
            }

            //Verifica intervalo de datas
            DateTime dataInicioResponsavel = DateTime.MinValue, dataInicioInseridaResponsavel = DateTime.MinValue, dataFimInseridaResponsavel = DateTime.MinValue, dataFimResponsavel = DateTime.MinValue;
            dataInicioResponsavel = _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico;

            // Interval rules for responsibles apply only to documents before 2019. From 2019 on,
            // only the founding-date rule above applies.
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                dataFimResponsavel = _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico;

                // With no auditor selected (-1) the scan is skipped, and only the contract test
                // below runs, against the blank or new auditor buffer.
                if (_linhaSelecionadaAuditorNacional >= 0)
                {
                    // The list scanned is the stored row's, which after a selection is also the
                    // auditor buffer's list.
                    for (int i = 0; i < _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count; i++)
                    {
                        dataInicioInseridaResponsavel = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                        dataFimInseridaResponsavel = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                        // Intervals with equal start and end, usually both unset, are left out of
                        // the overlap scan.
                        if (dataInicioInseridaResponsavel == dataFimInseridaResponsavel || dataInicioResponsavel == dataFimResponsavel)
                            continue;
                        if (dataFimInseridaResponsavel == DateTime.MinValue)
                            dataFimInseridaResponsavel = DateTime.MaxValue;

                        if (_linhaSelecionadaResponsavelNacional != i)
                        {
                            if (_documento.DataReferenciaDocumento.Year < 2019)
                            {
                                // Refused when the new start equals another responsible's start or
                                // end, or falls strictly inside another responsible's interval.
                                if (dataInicioInseridaResponsavel == dataInicioResponsavel || dataFimInseridaResponsavel == dataInicioResponsavel)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                                // Example: another responsible 01/01/2018 to 30/06/2018. A start
                                // of 15/03/2018 falls strictly inside and is refused; if that
                                // responsible were open-ended, every start after 01/01/2018 would
                                // be refused.
                                if (dataInicioResponsavel > dataInicioInseridaResponsavel && dataInicioResponsavel < dataFimInseridaResponsavel)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                            }
                        }
                    }
                }

                // The start must lie within the auditor's contract in the edit buffer. An auditor
                // end of MinValue means open-ended, so only the lower bound applies.
                if ((_AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico > dataInicioResponsavel) || (_AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue && _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico < dataInicioResponsavel))
                    throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
            }
        }

        /// <summary>
        /// Foreign counterpart: the scan uses the foreign list at the selected foreign auditor when
        /// that index is 0 or more, and the contract test uses the foreign auditor buffer.
        /// </summary>
        public void AtribuirDataInicioAtuacaoResponsavelEstrangeiro(String dataInicioAtuacaoResponsavel)
        {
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

            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico != data;
            }

            _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico = data;

            if (!String.IsNullOrEmpty(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico < DateTime.Parse(_FormularioReferenciaNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
                }
            }

            //Verifica intervalo de datas
            DateTime dataInicioResponsavel = DateTime.MinValue, dataInicioInseridaResponsavel = DateTime.MinValue, dataFimInseridaResponsavel = DateTime.MinValue, dataFimResponsavel = DateTime.MinValue;
            dataInicioResponsavel = _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico;

            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                dataFimResponsavel = _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico;

                if (_linhaSelecionadaAuditorEstrangeiro >= 0)
                {
                    for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count; i++)
                    {
                        dataInicioInseridaResponsavel = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                        dataFimInseridaResponsavel = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                        if (dataInicioInseridaResponsavel == dataFimInseridaResponsavel || dataInicioResponsavel == dataFimResponsavel)
                            continue;
                        if (dataFimInseridaResponsavel == DateTime.MinValue)
                            dataFimInseridaResponsavel = DateTime.MaxValue;

                        if (_linhaSelecionadaResponsavelEstrangeiro != i)
                        {
                            if (dataInicioInseridaResponsavel == dataInicioResponsavel || dataFimInseridaResponsavel == dataInicioResponsavel)
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                            if (dataInicioResponsavel > dataInicioInseridaResponsavel && dataInicioResponsavel < dataFimInseridaResponsavel)
                                throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                        }
                    }
                }

                if ((_AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico > dataInicioResponsavel) || (_AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue && _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico < dataInicioResponsavel))
                    throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");                
            }
        }

        /// <summary>
        /// Parses and stores the responsible's end and refuses an end before the start in every
        /// year; before 2019 it also scans the selected auditor's other responsibles and requires
        /// the whole interval to lie within the auditor buffer's contract.
        /// </summary>
        public void AtribuirDataFimAtuacaoResponsavelNacional(String dataFimAtuacaoResponsavel)
        {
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

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    _houveAlteracao = _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico != data;
                }

                _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico = data;

                //Verifica intervalo de datas
                if (_responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico < _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico != DateTime.MinValue)
                    throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");

                DateTime dataInicioNovoResponsavel = DateTime.MinValue, dataFimNovoResponsavel = DateTime.MinValue, dataInicioResponsavelExistente = DateTime.MinValue, dataFimResponsavelExistente = DateTime.MinValue;
                dataInicioNovoResponsavel = _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico;

                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    dataFimNovoResponsavel = _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico;
                    if (dataFimNovoResponsavel == DateTime.MinValue)                        
                        dataFimNovoResponsavel = DateTime.MaxValue;                        

                    if (_linhaSelecionadaAuditorNacional >= 0)
                    {
                        for (int i = 0; i < _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count; i++)
                        {
                            dataInicioResponsavelExistente = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                            dataFimResponsavelExistente = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                            if (dataInicioResponsavelExistente == dataFimResponsavelExistente || dataInicioNovoResponsavel == dataFimNovoResponsavel)
                                continue;
                            if (dataFimResponsavelExistente == DateTime.MinValue)                                
                                dataFimResponsavelExistente = DateTime.MaxValue;                                

                            // Example: existing 01/03/2018 to 30/04/2018 and new 01/02/2018 to
                            // 31/05/2018. No boundary is shared and the new start is not inside,
                            // but the new interval starts before 01/03 and ends after it, so the
                            // third test refuses it.
                            if (_linhaSelecionadaResponsavelNacional != i)
                            {
                                // The new interval may not share a boundary date with another
                                // responsible's interval. The two checks after this catch an
                                // interval starting inside another one or swallowing another.
                                if ((dataInicioResponsavelExistente == dataInicioNovoResponsavel || dataInicioResponsavelExistente == dataFimNovoResponsavel || dataFimResponsavelExistente == dataFimNovoResponsavel) || dataFimResponsavelExistente == dataInicioNovoResponsavel)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                                if (dataInicioNovoResponsavel > dataInicioResponsavelExistente && dataInicioNovoResponsavel < dataFimResponsavelExistente)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                                if (dataInicioNovoResponsavel < dataInicioResponsavelExistente && dataFimNovoResponsavel > dataInicioResponsavelExistente && dataInicioNovoResponsavel != dataFimNovoResponsavel && dataInicioResponsavelExistente != dataFimResponsavelExistente)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                            }
                        }
                    }

                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        // The whole responsible interval must fit inside the auditor's contract.
                        // When the auditor has an end date, an open-ended responsible (read as
                        // MaxValue) is refused.
                        if (_AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico > dataInicioNovoResponsavel || _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico > dataFimNovoResponsavel
                    || (_AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue && _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico < dataFimNovoResponsavel)
                    || (_AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue && (dataFimNovoResponsavel == DateTime.MinValue || dataFimNovoResponsavel == DateTime.MaxValue)))
                            throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                    }

                }
            }
            catch (ValorInvalidoExcecao)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Foreign counterpart with the same steps, reading the foreign auditor buffer and the
        /// selected foreign auditor's responsibles.
        /// </summary>
        public void AtribuirDataFimAtuacaoResponsavelEstrangeiro(String dataFimAtuacaoResponsavel)
        {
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

                if (!_carregamentoInicial && !_houveAlteracao)
                {
                    _houveAlteracao = _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico != data;
                }

                _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico = data;

                //Verifica intervalo de datas
                if (_responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico < _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico != DateTime.MinValue)
                    throw new ValorInvalidoExcecao("DATA_FINAL_MENOR_DATA_INICIAL");

                DateTime dataInicioNovoResponsavel = DateTime.MinValue, dataFimNovoResponsavel = DateTime.MinValue, dataInicioResponsavelExistente = DateTime.MinValue, dataFimResponsavelExistente = DateTime.MinValue;
                dataInicioNovoResponsavel = _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico;

                if (_documento.DataReferenciaDocumento.Year < 2019)
                {
                    dataFimNovoResponsavel = _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico;
                    if (dataFimNovoResponsavel == DateTime.MinValue)                        
                        dataFimNovoResponsavel = DateTime.MaxValue;                        

                    if (_linhaSelecionadaAuditorEstrangeiro >= 0)
                    {
                        for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count; i++)
                        {
                            dataInicioResponsavelExistente = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                            dataFimResponsavelExistente = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                            if (dataInicioResponsavelExistente == dataFimResponsavelExistente || dataInicioNovoResponsavel == dataFimNovoResponsavel)
                                continue;
                            if (dataFimResponsavelExistente == DateTime.MinValue)                                
                                dataFimResponsavelExistente = DateTime.MaxValue;                                

                            if (_linhaSelecionadaResponsavelEstrangeiro != i)
                            {
                                if ((dataInicioResponsavelExistente == dataInicioNovoResponsavel || dataInicioResponsavelExistente == dataFimNovoResponsavel || dataFimResponsavelExistente == dataFimNovoResponsavel) || dataFimResponsavelExistente == dataInicioNovoResponsavel)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                                if (dataInicioNovoResponsavel > dataInicioResponsavelExistente && dataInicioNovoResponsavel < dataFimResponsavelExistente)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                                if (dataInicioNovoResponsavel < dataInicioResponsavelExistente && dataFimNovoResponsavel > dataInicioResponsavelExistente && dataInicioNovoResponsavel != dataFimNovoResponsavel && dataInicioResponsavelExistente != dataFimResponsavelExistente)
                                    throw new ValorInvalidoExcecao("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                            }
                        }
                    }

                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        if (_AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico > dataInicioNovoResponsavel || _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico > dataFimNovoResponsavel
                    || (_AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue && _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico < dataFimNovoResponsavel)
                    || (_AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue && (dataFimNovoResponsavel == DateTime.MinValue || dataFimNovoResponsavel == DateTime.MaxValue)))
                            throw new ValorInvalidoExcecao("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                    }
                }
            }
            catch (ValorInvalidoExcecao)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The name is validated by _pessoaResponsavelTecnicoNegocios and stored only if accepted.
        /// After SalvarAuditor has saved responsibles, that field holds a PessoaNegocios built
        /// without TipoPessoa.Fisica; the CPF setter below forces the type on every call.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaResponsavelNacional(String nomeRazaoSocialPessoaResponsavel)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFRENacional.PessoaResponsavelTecnico.NomePessoa.Trim() != nomeRazaoSocialPessoaResponsavel.Trim();
            }
            _pessoaResponsavelTecnicoNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaResponsavel);
            _responsavelTecnicoFRENacional.PessoaResponsavelTecnico.NomePessoa = nomeRazaoSocialPessoaResponsavel;
        }

        /// <summary>
        /// Foreign counterpart, using the same responsible person rules.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(String nomeRazaoSocialPessoaResponsavel)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFREEstrangeiro.PessoaResponsavelTecnico.NomePessoa.Trim() != nomeRazaoSocialPessoaResponsavel.Trim();
            }
            _pessoaResponsavelTecnicoNegocios.AtribuirNomePessoa(nomeRazaoSocialPessoaResponsavel);
            _responsavelTecnicoFREEstrangeiro.PessoaResponsavelTecnico.NomePessoa = nomeRazaoSocialPessoaResponsavel;
        }

        public void AtribuirCpfCnpjPessoaResponsavelNacional(String cpfCnpjPessoaResponsavel)
        {
            if (!_carregamentoInicial && !_houveAlteracao)
            {
                _houveAlteracao = _responsavelTecnicoFRENacional.PessoaResponsavelTecnico.IdentificacaoPessoa.Trim() != cpfCnpjPessoaResponsavel.Trim();
            }
            // Responsibles are always natural persons, so the type is forced before the CPF is
            // validated.
            _pessoaResponsavelTecnicoNegocios.AtribuirTipo(TipoPessoa.Fisica);
            _pessoaResponsavelTecnicoNegocios.AtribuirCpfCnpj(cpfCnpjPessoaResponsavel);
            _responsavelTecnicoFRENacional.PessoaResponsavelTecnico.IdentificacaoPessoa = cpfCnpjPessoaResponsavel;
        }

        /// <summary>
        /// A null list throws at the foreach before anything changes. An empty list passes, and
        /// once the responsible is stored and Salvar runs, SalvarAuditor deletes its addresses and
        /// inserts none.
        /// </summary>
        public void AtribuirEnderecosResponsavelNacional(List<EnderecoResponsavelTecnicoFRE> lista)
        {
            // Each address must carry a country, city, state, type and subtype, and a street and
            // district that are not empty. Null street or district pass this test, since only
            // String.Empty is compared.
            foreach (EnderecoResponsavelTecnicoFRE endereco in lista) //nos enderecos podem-se utilizar codigo 'Não Informado' para Cidade UF e Pais
            {
                if ((endereco == null) || (endereco.CodigoPais == null) || (endereco.CodigoCidade == null) || (endereco.SiglaUnidadeFederativa == null)
                    || (endereco.TipoEndereco == null) || (endereco.SubTipoEndereco == null) || (endereco.NomeLogradouro == String.Empty)
                    || (endereco.NomeBairro == String.Empty))
                    throw new ValorInvalidoExcecao("ENDERECO_INVALIDO");
            }
            // The new list is replaced on the next line, so the buffer ends up holding the
            // caller's list.
            _responsavelTecnicoFRENacional.Enderecos = new List<EnderecoResponsavelTecnicoFRE>();
            // The list is kept by reference, so later changes made by the caller to the list show
            // up in the buffer.
            _responsavelTecnicoFRENacional.Enderecos = lista;
        }

        /// <summary>
        /// Foreign counterpart, with the same checks and the same reference assignment.
        /// </summary>
        public void AtribuirEnderecosResponsavelEstrangeiro(List<EnderecoResponsavelTecnicoFRE> lista)
        {
            foreach (EnderecoResponsavelTecnicoFRE endereco in lista) //nos enderecos podem-se utilizar codigo 'Não Informado' para Cidade UF e Pais
            {
                if ((endereco == null) || (endereco.CodigoPais == null) || (endereco.CodigoCidade == null) || (endereco.SiglaUnidadeFederativa == null)
                    || (endereco.TipoEndereco == null) 
                    || (endereco.SubTipoEndereco == null) 
                    || (endereco.NomeLogradouro == String.Empty)
                    || (endereco.NomeBairro == String.Empty))
                    throw new ValorInvalidoExcecao("ENDERECO_INVALIDO");
            }
            _responsavelTecnicoFREEstrangeiro.Enderecos = new List<EnderecoResponsavelTecnicoFRE>();
            _responsavelTecnicoFREEstrangeiro.Enderecos = lista;
        }

        /// <summary>
        /// Returns the buffer's list itself; after a selection that is the stored responsible's
        /// list too, until AtribuirEnderecosResponsavelNacional assigns another.
        /// </summary>
        public List<EnderecoResponsavelTecnicoFRE> RetornarEnderecoResponsavelNacional()
        {
            return _responsavelTecnicoFRENacional.Enderecos;
        }

        public List<EnderecoResponsavelTecnicoFRE> RetornarEnderecoResponsavelEstrangeiro()
        {
            return _responsavelTecnicoFREEstrangeiro.Enderecos;
        }
        #endregion

        public String RetornarNumeroProtocoloEntrega()
        {
            return _numeroProtocoloEntrega;
        }

        /// <summary>
        /// Returns the same field as RetornarPossuiAuditor.
        /// </summary>
        public Boolean? RetornarIndicadorExistenciaAuditor()
        {
            return _possuiAuditor;
        }

        /// <summary>
        /// This and the following auditor getters read the edit buffer, so a selection or Limpar
        /// must have run first.
        /// </summary>
        public String RetornarCodigoNorrovioAuditorNacional()
        {
            return _AuditorFormularioReferenciaNacional.RegistroNorrovio.CodigoNorrovio;
        }

        public String RetornarCodigoNorrovioAuditorEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.RegistroNorrovio.CodigoNorrovio;
        }

        public String RetornarNomeAuditorNacional()
        {
            return _AuditorFormularioReferenciaNacional.PessoaAuditor.NomePessoa;
        }

        public String RetornarNomeAuditorEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.NomePessoa;
        }

        public TipoPessoa RetornarTipoPessoaAuditorNacional()
        {
            return _AuditorFormularioReferenciaNacional.PessoaAuditor.TipoPessoa;
        }

        public TipoPessoa RetornarTipoPessoaAuditorEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.TipoPessoa;
        }

        public String RetornarCpfCnpjAuditorNacional()
        {
            return _AuditorFormularioReferenciaNacional.PessoaAuditor.IdentificacaoPessoa;
        }

        /// <summary>
        /// Example: a start of 5 March 2018 becomes the text 2018-03-05, is parsed back to the same
        /// date, and is formatted with Idioma.Cultura using its general pattern, which includes a
        /// time part, before Funcoes.FormatarMascaraData is applied.
        /// </summary>
        public String RetornarDataInicioAuditorNacional()
        {
            if (_AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico == DateTime.MinValue)
                return String.Empty;
            // The date part of the culture's sortable pattern ("yyyy-MM-dd") gives an unambiguous
            // text that DateTime.Parse reads back under any culture, before it is formatted with
            // Idioma.Cultura and masked.
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _AuditorFormularioReferenciaNacional.DataInicioContratacaoAuditorServico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        public String RetornarDataInicioAuditorEstrangeiro()
        {
            if (_AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        /// <summary>
        /// Same steps for the end date. From 2019 on a selection does not copy the stored end date
        /// into the buffer, so this getter does not show it.
        /// </summary>
        public String RetornarDataFimContratacaoAuditorServicoNacional()
        {
            if (_AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        public String RetornarDataFimContratacaoAuditorServicoEstrangeiro()
        {
            if (_AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        /// <summary>
        /// These getters read the stored row, not the edit buffer. Both selected indexes must be
        /// valid, or the call throws.
        /// </summary>
        public Int32 RetornarNumeroSequencialAuditorResponsavelNacional()
        {
            return _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].AuditorFormularioReferencia.NumeroSequencialAuditor;
        }

        public Int32 RetornarNumeroSequencialAuditorResponsavelEstrangeiro()
        {
            return _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].AuditorFormularioReferencia.NumeroSequencialAuditor;
        }

        /// <summary>
        /// Unlike the auditor date getters, these read the stored responsible, so a value set in
        /// the buffer but not yet stored by SalvarItemResponsavelNacional is not returned.
        /// </summary>
        public String RetornarDataInicioResponsavelNacional()
        {
            if (_auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataInicialAtuacaoResponsavelTecnico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        public String RetornarDataInicioResponsavelEstrangeiro()
        {
            if (_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataInicialAtuacaoResponsavelTecnico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        public String RetornarDataFimAtuacaoResponsavelNacional()
        {
            if (_auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].DataTerminoAtuacaoResponsavelTecnico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        public String RetornarDataFimAtuacaoResponsavelEstrangeiro()
        {
            if (_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                return String.Empty;
            string formatoData = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ')[0];
            string dataTexto = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].DataTerminoAtuacaoResponsavelTecnico.ToString(formatoData);
            string dataTextoFormatado = DateTime.Parse(dataTexto).ToString(Idioma.Cultura);
            return Funcoes.FormatarMascaraData(dataTextoFormatado, Idioma.Cultura);
        }

        public String RetornarNomeResponsavelTecnicoNacional()
        {
            return _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.NomePessoa;
        }

        public String RetornarNomeResponsavelTecnicoEstrangeiro()
        {
            return _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico.NomePessoa;
        }

        public String RetornarCpfCnpjResponsavelTecnicoNacional()
        {
            return _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.IdentificacaoPessoa;
        }

        /// <summary>
        /// Retornar a coleção de entidades
        /// </summary>
        /// <returns></returns>
        public List<AuditorFormularioReferencia_v2> RetornarAuditoresNacionais()
        {
            // The live list is returned, so a caller that adds or removes rows changes what Salvar
            // writes without going through the deletion queues.
            return _auditoresFormularioReferenciaNacional;
        }

        /// <summary>
        /// Retornar a coleção de entidades
        /// </summary>
        /// <returns></returns>
        public List<AuditorFormularioReferencia_v2> RetornarAuditoresEstrangeiro()
        {
            return _auditoresFormularioReferenciaEstrangeiro;
        }

        /// <summary>
        /// Returns the buffer object itself, not a copy.
        /// </summary>
        public AuditorFormularioReferencia_v2 RetornarAuditorNacional()
        {
            return _AuditorFormularioReferenciaNacional;
        }

        public AuditorFormularioReferencia_v2 RetornarAuditorEstrangeiro()
        {
            return _AuditorFormularioReferenciaEstrangeiro;
        }

        public List<ResponsavelTecnicoFRE> RetornarResponsaveisNacionais()
        {
            // With no auditor selected, a new empty list is returned. Items added to it are not
            // kept anywhere.
            if (_linhaSelecionadaAuditorNacional >= 0)
                return _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos;
            else
                return new List<ResponsavelTecnicoFRE>();
        }

        public List<ResponsavelTecnicoFRE> RetornarResponsaveisEstrangeiro()
        {
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
                return _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos;
            else
                return new List<ResponsavelTecnicoFRE>();
        }

        public ResponsavelTecnicoFRE RetornarResponsavelNacional()
        {
            return _responsavelTecnicoFRENacional;
        }

        public ResponsavelTecnicoFRE RetornarResponsavelEstrangeiro()
        {
            return _responsavelTecnicoFREEstrangeiro;
        }
        #endregion Metodos Privados

        #region Acesso a dados
        /// <summary>
        /// Seleciona registro pela chave
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroSequencialAuditor"></param>
        /// <returns></returns>
        public AuditorFormularioReferencia_v2 SelecionarAuditorFormularioReferencia(Int64 numeroSequencialDocumento, Int32 numeroSequencialAuditor)
        {
            // Reads the database directly and changes no field of this object. Returns null when
            // no row matches; addresses are not read here.
            AuditorFormularioReferencia_v2 auditorFormularioReferencia = null;

            using (AuditorFormularioReferenciaDados dados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
            {
                auditorFormularioReferencia = dados.Selecionar(numeroSequencialDocumento, numeroSequencialAuditor);

                if (auditorFormularioReferencia != null)
                {
                    using (ResponsavelTecnicoFREDados responsavelTecnicoFREDados = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
                    {
                        auditorFormularioReferencia.ResponsaveisTecnicos = responsavelTecnicoFREDados.Listar(numeroSequencialDocumento, auditorFormularioReferencia.NumeroSequencialAuditor);
                    }
                }
            }

            return auditorFormularioReferencia;
        }

        /// <summary>
        /// Counts the auditor rows of any document through fresh data and form objects, so it does
        /// not use the state this instance loaded.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            try
            {
                using(AuditorFormularioReferenciaDados dados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
                {
                    Int64 result = dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                    FormularioReferencia formularioReferencia = new FormularioReferencia();
                    FormularioReferenciaNegocios negocios = new FormularioReferenciaNegocios();
                    formularioReferencia = negocios.Selecionar(numeroSequencialDocumento);
                    // A form that says it has no auditor reports zero records, even when auditor
                    // rows still exist in the database.
                    if(!formularioReferencia.IndicadorExistenciaAuditor)
                    {
                        result = 0;
                    }
                    return result;
                }
            }
            catch (Exception)
            {             
                throw;
            }            
        }
        #endregion

        #region IImportarExportarArquivo Members
        /// <summary>
        /// The serialized type is List&lt;AuditorFormularioReferencia_v2&gt;, the same type
        /// ImportarXml reads back from the v2 file.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The file name is fixed, and a backslash separator is used, so caminhoArquivo must be
            // a folder.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML_V2;

            // Exports the list collected in the constructor, or the last one rebuilt by Salvar or
            // an import. Edits made in the UI lists after that are not included.
            if (_auditoresFormularioReferenciaExportarImportar != null)
            {
                Serializador.SerializarXml(_auditoresFormularioReferenciaExportarImportar, caminhoArquivo);
            }
        }

        /// <summary>
        /// Can run both branches in one call: the v2 file, then the v1 file in the same folder,
        /// each followed by Salvar when it yields auditors. It returns null whenever it does not
        /// throw.
        /// </summary>
        public override Object ImportarXml(string caminhoArquivo, params Object[] parametros)
        {
            // The document is reread so that a protocol set since construction is seen. A
            // delivered document keeps the version stamps from the file during Salvar.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            _importando = true;

            // A non-empty ProtocoloEntrega marks the document as delivered.
            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                _importandoDocumentoEntregue = true;
            }
            // Importacao do V2
            string caminho = string.Empty;
            // A path containing ".xml" is taken as the file itself. Any other path is treated as a
            // folder holding the v2 file.
            if (!caminhoArquivo.Contains(".xml"))
                caminho = caminhoArquivo + "\\" + NOME_ARQUIVO_XML_V2;
            else
                caminho = caminhoArquivo;

            // A missing v2 file is not an error; control falls through to the v1 check.
            if (System.IO.File.Exists(caminho))
            {
                try
                {
                    List<AuditorFormularioReferencia_v2> listaImportada = new List<AuditorFormularioReferencia_v2>();

                    // Errors here pass through the catch below unchanged, leaving _importando and
                    // _importandoDocumentoEntregue set.
                    listaImportada = Serializador.DeserializarXml<List<AuditorFormularioReferencia_v2>>(caminho);
                    
                    for (int i = 0; i < listaImportada.Count; i++)
                    {
                        bool igual = false;
                        // The new object is discarded at once; auditorImportado refers to the list
                        // item, so the responsible removals below change listaImportada itself.
                        AuditorFormularioReferencia_v2 auditorImportado = new AuditorFormularioReferencia_v2();
                        auditorImportado = listaImportada[i];

                        // An imported auditor counts as already present when the compared fields
                        // match an existing one. Responsibles are compared only by count.
                        for (int j = 0; j < _auditoresFormularioReferenciaExportarImportar.Count; j++)
                        {
                            // Example: an imported auditor equal to a loaded one in dates, type,
                            // texts, name, code and responsible count counts as present; a
                            // different fee text alone makes it new. A null PessoaAuditor,
                            // RegistroNorrovio or ResponsaveisTecnicos on either side throws here.
                            if (auditorImportado.DataInicioContratacaoAuditorServico == _auditoresFormularioReferenciaExportarImportar[j].DataInicioContratacaoAuditorServico &&
                                auditorImportado.DataFimContratacaoAuditorServico == _auditoresFormularioReferenciaExportarImportar[j].DataFimContratacaoAuditorServico &&
                                auditorImportado.TipoAuditor == _auditoresFormularioReferenciaExportarImportar[j].TipoAuditor &&
                                auditorImportado.DescricaoServicoContratado == _auditoresFormularioReferenciaExportarImportar[j].DescricaoServicoContratado &&
                                auditorImportado.HonorariosServicosPresta == _auditoresFormularioReferenciaExportarImportar[j].HonorariosServicosPresta &&
                                auditorImportado.JustificativaSubstituicao == _auditoresFormularioReferenciaExportarImportar[j].JustificativaSubstituicao &&
                                auditorImportado.PessoaAuditor.NomePessoa == _auditoresFormularioReferenciaExportarImportar[j].PessoaAuditor.NomePessoa &&
                                auditorImportado.RazaoApresentadaAuditorDiscordancia == _auditoresFormularioReferenciaExportarImportar[j].RazaoApresentadaAuditorDiscordancia &&
                                auditorImportado.RegistroNorrovio.CodigoNorrovio == _auditoresFormularioReferenciaExportarImportar[j].RegistroNorrovio.CodigoNorrovio &&
                                auditorImportado.ResponsaveisTecnicos.Count == _auditoresFormularioReferenciaExportarImportar[j].ResponsaveisTecnicos.Count)
                            {
                                igual = true;
                                break;
                            }
                        }

                        if (!igual)
                        {
                            // At the first new auditor the combined list is reset, so afterwards
                            // it holds only new auditors. At the end that list only signals that
                            // something new exists.
                            _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();

                            // Only an auditor judged new has its repeated responsibles removed;
                            // matched auditors keep theirs, and both kinds are saved once the
                            // whole file replaces the combined list.
                            if (auditorImportado.ResponsaveisTecnicos.Count > 0)
                            {
                                for (int k = 0; k < auditorImportado.ResponsaveisTecnicos.Count; k++)
                                {
                                    ResponsavelTecnicoFRE responsavelAux = new ResponsavelTecnicoFRE();
                                    responsavelAux = auditorImportado.ResponsaveisTecnicos[k];

                                    // Removes responsibles repeated inside the imported auditor:
                                    // same start, same end and same name. After a removal, k is
                                    // reset to -1 so the scan restarts from the first item,
                                    // because indexes have shifted.
                                    for (int l = 0; l < auditorImportado.ResponsaveisTecnicos.Count; l++)
                                    {
                                        if (k != l)
                                        {
                                            if (auditorImportado.ResponsaveisTecnicos[k].DataInicialAtuacaoResponsavelTecnico == auditorImportado.ResponsaveisTecnicos[l].DataInicialAtuacaoResponsavelTecnico &&
                                                auditorImportado.ResponsaveisTecnicos[k].DataTerminoAtuacaoResponsavelTecnico == auditorImportado.ResponsaveisTecnicos[l].DataTerminoAtuacaoResponsavelTecnico &&
                                                auditorImportado.ResponsaveisTecnicos[k].PessoaResponsavelTecnico.NomePessoa == auditorImportado.ResponsaveisTecnicos[l].PessoaResponsavelTecnico.NomePessoa)
                                            {
                                                // Example: responsibles A, B, C where C repeats A.
                                                // With k = 0, l = 2 matches, C is removed, k becomes
                                                // -1 and the outer increment brings it back to 0 for
                                                // a fresh pass over A and B.
                                                auditorImportado.ResponsaveisTecnicos.RemoveAt(l);
                                                k = -1;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            _auditoresFormularioReferenciaExportarImportar.Add(auditorImportado);
                        }

                    }

                    // When at least one auditor is new, the whole file replaces the combined list,
                    // including auditors that matched existing ones.
                    if (_auditoresFormularioReferenciaExportarImportar != null && _auditoresFormularioReferenciaExportarImportar.Count > 0)
                    {
                        _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();
                        // listaImportada itself becomes the combined list, so the deduplicated
                        // responsibles above are the ones saved.
                        _auditoresFormularioReferenciaExportarImportar = listaImportada;
                        // Adaptação para n entregue
                        foreach (AuditorFormularioReferencia_v2 auditor in _auditoresFormularioReferenciaExportarImportar)
                        {
                            // Every key is zeroed so that Salvar inserts fresh rows for this
                            // document instead of updating rows keyed by the source document.
                            auditor.NumeroSequencialAuditor = 0;
                            foreach (ResponsavelTecnicoFRE responsavel in auditor.ResponsaveisTecnicos)
                            {
                                responsavel.NumeroSequencialResponsavelTecnico = 0;
                                foreach (EnderecoResponsavelTecnicoFRE endereco in responsavel.Enderecos)
                                {
                                    endereco.NumeroSequencialEndereco = 0;
                                }
                            }
                        }

                        // Salvar runs with _importando set, so it skips ValidarAcaoSalvar's
                        // rebuild and checks and writes exactly the imported list.
                        Salvar();
                    }
                }

                catch (Exception)
                {
                    throw;
                }
            }

            // Importacao do V1            
            if (System.IO.File.Exists(caminhoArquivo + "\\" + NOME_ARQUIVO_XML))
            {
                // This branch runs only when caminhoArquivo is a folder holding the v1 file, since
                // the file name is appended to it.
                try
                {
                    caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

                    List<AuditorFormularioReferencia> auditoresAntigoString = new List<AuditorFormularioReferencia>();
                    auditoresAntigoString = Serializador.DeserializarXml<List<AuditorFormularioReferencia>>(caminhoArquivo);
                    AuditorFormularioReferencia_v2 auditorNovoImportacao = new AuditorFormularioReferencia_v2();
                    // The combined list is replaced outright, so anything a v2 import earlier in
                    // this call put there is dropped from it, though already saved.
                    _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();


                    foreach (AuditorFormularioReferencia auditorAntigo in auditoresAntigoString)
                    {
                        auditorNovoImportacao = new AuditorFormularioReferencia_v2();
                        // v1 had no foreign auditors, so every converted auditor is national.
                        auditorNovoImportacao.TipoAuditor = (int)TipoAuditor.Nacional;
                        auditorNovoImportacao.DataFimContratacaoAuditorServico = auditorAntigo.DataFimContratacaoAuditorServico;
                        auditorNovoImportacao.DataInicioContratacaoAuditorServico = auditorAntigo.DataInicioContratacaoAuditorServico;
                        // The form comes from the file; Salvar and SalvarAuditor overwrite its
                        // document number with this document's.
                        auditorNovoImportacao.FormularioReferencia = auditorAntigo.FormularioReferencia;
                        auditorNovoImportacao.NumeroSequencialAuditor = 0;
                        auditorNovoImportacao.PessoaAuditor = auditorAntigo.PessoaAuditor;
                        auditorNovoImportacao.RegistroNorrovio = auditorAntigo.RegistroNorrovio;
                        auditorNovoImportacao.DescricaoServicoContratado = auditorAntigo.DescricaoServicoContratado;
                        auditorNovoImportacao.HonorariosServicosPresta = auditorAntigo.HonorariosServicosPresta;
                        auditorNovoImportacao.JustificativaSubstituicao = auditorAntigo.JustificativaSubstituicao;
                        auditorNovoImportacao.RazaoApresentadaAuditorDiscordancia = auditorAntigo.RazaoApresentadaAuditorDiscordancia;
                        // A converted auditor always gets exactly one responsible, built below.
                        auditorNovoImportacao.ResponsaveisTecnicos = new List<ResponsavelTecnicoFRE>();

                        // A v1 auditor carried a single responsible and a single address. It
                        // becomes one v2 responsible whose acting period copies the auditor's
                        // contract period.
                        ResponsavelTecnicoFRE responsavelAuditor = new ResponsavelTecnicoFRE();
                        // The responsible points back at the new auditor object, whose number
                        // stays 0 until SalvarAuditor assigns the saved number to every
                        // responsible.
                        responsavelAuditor.AuditorFormularioReferencia = auditorNovoImportacao;
                        responsavelAuditor.DataInicialAtuacaoResponsavelTecnico = auditorAntigo.DataInicioContratacaoAuditorServico;
                        // From 2019 on, the responsible's end date is left unset, matching how the
                        // rest of the class ignores end dates for those documents.
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                            responsavelAuditor.DataTerminoAtuacaoResponsavelTecnico = auditorAntigo.DataFimContratacaoAuditorServico;
                        // Documento must already exist on a new ResponsavelTecnicoFRE for this
                        // assignment to succeed.
                        responsavelAuditor.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        responsavelAuditor.NumeroSequencialResponsavelTecnico = 0;
                        // auditorAntigo.ResponsavelTecnico must be present; without it a
                        // NullReferenceException reaches the catch below, which rethrows.
                        responsavelAuditor.PessoaResponsavelTecnico = auditorAntigo.ResponsavelTecnico.PessoaResponsavelTecnico;
                        // Enderecos must already be a non-null list on a new
                        // ResponsavelTecnicoFRE, otherwise Add throws.
                        responsavelAuditor.Enderecos.Add(ConverterEntidadeEndereco(auditorAntigo.ResponsavelTecnico.EnderecoResponsavelTecnico));
                        auditorNovoImportacao.ResponsaveisTecnicos.Add(responsavelAuditor);
                        _auditoresFormularioReferenciaExportarImportar.Add(auditorNovoImportacao);
                    }
                    // Salvar runs only when the v1 file held at least one auditor.
                    if (_auditoresFormularioReferenciaExportarImportar != null && _auditoresFormularioReferenciaExportarImportar.Count > 0)
                    {
                        Salvar();
                    }                    
                }
                catch (Exception)
                {
                    // Only the delivered-document flag is cleared on failure. _importando stays
                    // true, which makes later Salvar calls skip validation until the next import
                    // finishes.
                    _importandoDocumentoEntregue = false;
                    throw;
                }
            }
            // Reached only when neither branch threw; this is the one place _importando is
            // cleared.
            _importando = false;
            _importandoDocumentoEntregue = false;
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
            {
                // The existing auditor relations and responsibles of the target document are
                // deleted before the import, so the imported file replaces the section instead of
                // merging into it.
                auditorDados.ExcluirRelacionamentos(numeroSequencialDocto);
            }
            // Responsibles are deleted by document in one call; no address delete is issued in
            // this method.
            using (ResponsavelTecnicoFREDados responsavelTecnicoDados = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
            {
                responsavelTecnicoDados.Excluir(numeroSequencialDocto);
            }
            // Emptying the combined list makes every imported auditor count as new in
            // ImportarXml's comparison, so a v2 file is saved in full.
            _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();
            // The document number is passed as a parameter, but ImportarXml does not read its
            // parameters. It uses _numeroSequencialDocumento from the constructor, so the two must
            // refer to the same document.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// This section does not support this import and always throws.
        /// </summary>
        public override Object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        //Converter entidade Endereco antiga para entidade FRE
        private EnderecoResponsavelTecnicoFRE ConverterEntidadeEndereco(Endereco end)
        {
            // Members that are objects, such as CodigoCidade, CodigoPais and
            // SiglaUnidadeFederativa, are shared with the v1 address rather than duplicated. A
            // null argument throws NullReferenceException.
            EnderecoResponsavelTecnicoFRE enderecoRetorno = new EnderecoResponsavelTecnicoFRE();
            enderecoRetorno.CodigoCep = end.CodigoCep;
            enderecoRetorno.CodigoCidade = end.CodigoCidade;
            enderecoRetorno.CodigoPais = end.CodigoPais;
            enderecoRetorno.Contato = end.Contato;
            enderecoRetorno.IndicadorUtilizacaoAuxiliarCidade = end.IndicadorUtilizacaoAuxiliarCidade;
            enderecoRetorno.IndicadorUtilizacaoAuxiliarPais = end.IndicadorUtilizacaoAuxiliarPais;
            enderecoRetorno.IndicadorUtilizacaoAuxiliarUnidadeFederativa = end.IndicadorUtilizacaoAuxiliarUnidadeFederativa;
            enderecoRetorno.NomeBairro = end.NomeBairro;
            enderecoRetorno.NomeLogradouro = end.NomeLogradouro;
            enderecoRetorno.NumeroCaixaPostal = end.NumeroCaixaPostal;
            enderecoRetorno.NumeroDddFax = end.NumeroDddFax;
            enderecoRetorno.NumeroDddTelefone = end.NumeroDddTelefone;
            enderecoRetorno.NumeroDdiFax = end.NumeroDdiFax;
            enderecoRetorno.NumeroDdiTelefone = end.NumeroDdiTelefone;
            enderecoRetorno.NumeroFax = end.NumeroFax;
            // The v1 address number is copied here. SalvarAuditor later overwrites it with the
            // number returned by the address store.
            enderecoRetorno.NumeroSequencialEndereco = end.NumeroSequencialEndereco;
            // The converted address takes the current document's number, not the one stored in the
            // v1 entity.
            enderecoRetorno.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            enderecoRetorno.NumeroTelefone = end.NumeroTelefone;
            enderecoRetorno.SiglaUnidadeFederativa = end.SiglaUnidadeFederativa;
            enderecoRetorno.SubTipoEndereco = end.SubTipoEndereco;
            enderecoRetorno.TextoComplementoEndereco = end.TextoComplementoEndereco;
            enderecoRetorno.TextoEnderecoEmail = end.TextoEnderecoEmail;
            enderecoRetorno.TipoAcaoRealizada = end.TipoAcaoRealizada;
            enderecoRetorno.TipoEndereco = end.TipoEndereco;
            return enderecoRetorno;
        }

        #region Salvar
        /// <summary>
        /// Writes the whole section in this order: validation, the indicator, one upsert per
        /// auditor of the combined list, the queued deletions, the indicator again, then the
        /// pending-items update.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Validation runs before any write, so a refused save touches nothing in the
                // database.
                ValidarAcaoSalvar();
                // Writing the existence indicator first lets a document that says it has no
                // auditor be saved even when the lists are empty.
                AtualizarIndicadorFormularioReferencia();
                Documento documento = new Documento();
                DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

                // Iterates the combined export/import list, which ValidarAcaoSalvar has just
                // rebuilt from the national and foreign lists unless an import is running.
                for (int i = 0; i < _auditoresFormularioReferenciaExportarImportar.Count; i++)
                {
                    // auditor is the list item, so the stamps and database numbers written below
                    // and in SalvarAuditor stay on the objects the screen lists hold; a second
                    // Salvar then updates those rows instead of inserting them again.
                    AuditorFormularioReferencia_v2 auditor = _auditoresFormularioReferenciaExportarImportar[i];
                    // A zero document number means there is no target document, so version
                    // stamping and the document link are skipped.
                    if (_numeroSequencialDocumento != 0)
                    {
                        // When importing into a document that already has a delivery protocol, the
                        // version and reference date carried in the file are kept as they are.
                        if (!_importandoDocumentoEntregue)
                        {
                            // Example: a row added by SalvarItemAuditorNacional already carries
                            // its stamps and is left alone; a loaded row with version 0 gets
                            // _documento's version, say 3, and a MinValue reference date gets the
                            // document's reference date.
                            if (auditor.VersaoDocumentoCadastrado <= 0)
                            {
                                // A version of zero or less, or a MinValue reference date, marks
                                // an auditor never stamped. Convert.ToInt16 throws
                                // OverflowException if the document version exceeds 32767.
                                auditor.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                            }
                            if (auditor.DataReferenciaDocumentoCadastrado == DateTime.MinValue)
                            {
                                auditor.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                            }
                        }

                        // Every auditor's form is pointed at this document, which matters for
                        // imported auditors whose form came from the file.
                        auditor.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                    }
                    // SalvarAuditor also saves the auditor's responsibles with their addresses and
                    // sets the existence indicator to true.
                    SalvarAuditor(auditor);
                }

                // Deletions run after the upserts. Deleting responsibles before auditors removes
                // child rows before their parent.
                if (_respTecnicoExcluirEstrangeiro != null)
                {
                    for (int i = 0; i < _respTecnicoExcluirEstrangeiro.Count; i++)
                    {
                        ResponsavelTecnicoFRE responsavelExclusao = _respTecnicoExcluirEstrangeiro[i];
                        // Each queued responsible is deleted by the document and auditor numbers
                        // it carries; a never-saved one is skipped inside
                        // ExcluirResponsavelTecnico.
                        ExcluirResponsavelTecnico(responsavelExclusao);

                    }
                }

                if (_respTecnicoExcluirNacional != null)
                {
                    for (int i = 0; i < _respTecnicoExcluirNacional.Count; i++)
                    {
                        ResponsavelTecnicoFRE responsavelExclusao = _respTecnicoExcluirNacional[i];
                        ExcluirResponsavelTecnico(responsavelExclusao);

                    }
                }
                if (_auditoresExcluirNacional != null)
                {
                    for (int i = 0; i < _auditoresExcluirNacional.Count; i++)
                    {
                        AuditorFormularioReferencia_v2 auditorExclusao = _auditoresExcluirNacional[i];
                        // ExcluirAuditor removes index i from this same list. Decrementing i keeps
                        // the next item from being skipped, so the list always ends empty.
                        ExcluirAuditor(auditorExclusao, i);
                        i--;
                    }
                }
                if (_auditoresExcluirEstrangeiro != null)
                {
                    for (int i = 0; i < _auditoresExcluirEstrangeiro.Count; i++)
                    {
                        AuditorFormularioReferencia_v2 auditorExclusao = _auditoresExcluirEstrangeiro[i];
                        // The foreign list is drained the same way. ExcluirAuditor picks which
                        // list to shrink by TipoAuditor, which must match the list the auditor
                        // came from, or the wrong list loses an item.
                        ExcluirAuditor(auditorExclusao, i);
                        i--;
                    }
                }

                // The indicator is written a second time after the saves because SalvarAuditor
                // sets it to true on every auditor saved. This restores the user's choice.
                AtualizarIndicadorFormularioReferencia();

                //Atualiza as pendências no documento
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Marks the document's pending items for recalculation after the section
                    // changes.
                    documentoDados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
            // The change flag is cleared only when everything above succeeded. On an exception it
            // stays set so the caller still sees unsaved changes.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Upserts one auditor with its persons, responsibles and addresses, writing each generated
        /// number back onto the entities so the rows saved after it refer to the right keys. The
        /// order is auditor person, auditor row, then for each responsible its person, its row and
        /// its addresses.
        /// </summary>
        private void SalvarAuditor(AuditorFormularioReferencia_v2 auditor)
        {
            // A fresh PessoaNegocios replaces the field on every call, so the person rules used by
            // the auditor setters start from a new instance after a save.
            _pessoaAuditorNegocios = new PessoaNegocios();
            // One EnderecoNegocios serves every address of this auditor.
            EnderecoNegocios enderecoNegocios = new EnderecoNegocios();
            // The person is saved first because the auditor row needs the person number. A
            // non-positive number skips the auditor and all of its children.
            auditor.PessoaAuditor.NumeroPessoa = _pessoaAuditorNegocios.SalvarPessoa(auditor.PessoaAuditor);
            // The form is pointed at this instance's document before the row is written,
            // overriding any number set on it earlier.
            auditor.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
            {
                if (auditor.PessoaAuditor.NumeroPessoa > 0)
                {
                    // A positive sequence number means the row exists and is updated. Zero means
                    // insert, and the number generated by the database is written back so the
                    // responsibles and addresses below refer to it.
                    if (auditor.NumeroSequencialAuditor > 0)
                    {
                        auditorDados.Atualizar(auditor);
                    }
                    else
                    {
                        auditor.NumeroSequencialAuditor = auditorDados.Salvar(auditor);
                    }
                    using (ResponsavelTecnicoFREDados responsavelTecnicoFRE = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
                    {
                        // Also fresh on every call, and built without TipoPessoa.Fisica.
                        _pessoaResponsavelTecnicoNegocios = new PessoaNegocios();

                        foreach (ResponsavelTecnicoFRE responsavel in auditor.ResponsaveisTecnicos)
                        {
                            // Each responsible's person is saved before its row; unlike the
                            // auditor, a non-positive person number does not stop the responsible
                            // from being written.
                            responsavel.PessoaResponsavelTecnico.NumeroPessoa = _pessoaResponsavelTecnicoNegocios.SalvarPessoa(responsavel.PessoaResponsavelTecnico);
                            // Each responsible is re-pointed to the document and auditor just
                            // saved. This matters for imported or reused rows, whose keys were
                            // reset to zero.
                            responsavel.Documento.NumeroSequencialDocumento = auditor.FormularioReferencia.Documento.NumeroSequencialDocumento;
                            responsavel.AuditorFormularioReferencia.NumeroSequencialAuditor = auditor.NumeroSequencialAuditor;

                            // Same rule as for auditors: a positive number updates the row, zero
                            // inserts it and keeps the generated number.
                            if (responsavel.NumeroSequencialResponsavelTecnico > 0)
                            {
                                responsavelTecnicoFRE.Atualizar(responsavel);
                            }
                            else
                            {
                                responsavel.NumeroSequencialResponsavelTecnico = responsavelTecnicoFRE.Salvar(responsavel);
                            }

                            //Atualiar os enderecos.
                            using (EnderecoResponsavelTecnicoFREFREDados enderecoResponsavelTecnicoFREDados = new EnderecoResponsavelTecnicoFREFREDados(Database, ASSINTAURA_ENDERECO))
                            {
                                // Addresses are replaced, not merged: all addresses of this
                                // responsible are deleted and the current list is inserted again.
                                // An address removed in the UI therefore disappears on save.
                                enderecoResponsavelTecnicoFREDados.Excluir(_numeroSequencialDocumento, auditor.NumeroSequencialAuditor, responsavel.NumeroSequencialResponsavelTecnico);

                                foreach (EnderecoResponsavelTecnicoFRE endereco in responsavel.Enderecos)
                                {
                                    // Each address is re-keyed to this document, auditor and
                                    // responsible before saving, so addresses read from another
                                    // document or file are stored under the new keys.
                                    endereco.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                    endereco.NumeroSequencialAuditor = auditor.NumeroSequencialAuditor;
                                    endereco.NumeroSequencialResponsavelTecnico = responsavel.NumeroSequencialResponsavelTecnico;
                                    // Each address is saved twice. The general address store
                                    // assigns the sequence number, and that number is then used
                                    // for the responsible-address link row.
                                    endereco.NumeroSequencialEndereco = enderecoNegocios.Salvar(endereco);

                                    enderecoResponsavelTecnicoFREDados.Salvar(endereco);
                                }
                            }
                        }
                    }
                }
            }

            // After each auditor the existence indicator is set to true, whatever _possuiAuditor
            // holds. Salvar writes the user's value back at the end.
            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                dados.AtualizarIndicadorExistenciaAuditor(true, auditor.FormularioReferencia.Documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Rebuilds the combined list from the screen lists and enforces three rules: at least one
        /// auditor when one is declared, a name on every auditor and an identification on every
        /// national one, and the same on every responsible.
        /// </summary>
        private void ValidarAcaoSalvar()
        {
            // During an import the combined list was filled from the file, so it is neither
            // rebuilt nor validated here.
            if (!_importando)
            {
                // The combined list is only rebuilt when the UI lists hold something. If both are
                // empty it keeps whatever was loaded or imported earlier.
                if (_auditoresFormularioReferenciaNacional.Count > 0 || _auditoresFormularioReferenciaEstrangeiro.Count > 0)
                {
                    _auditoresFormularioReferenciaExportarImportar = new List<AuditorFormularioReferencia_v2>();
                    _auditoresFormularioReferenciaExportarImportar.AddRange(_auditoresFormularioReferenciaNacional);
                    _auditoresFormularioReferenciaExportarImportar.AddRange(_auditoresFormularioReferenciaEstrangeiro);
                }

                // A null indicator, meaning not answered, skips the minimum-one rule.
                if (_possuiAuditor.HasValue && _possuiAuditor.Value && _auditoresFormularioReferenciaExportarImportar.Count < 1)
                {
                    // Example: indicator true and both screen lists empty keeps the earlier
                    // combined list; if that one is empty too, MINIMO_UM_AUDITOR is thrown and
                    // nothing is written.
                    throw new ValorInvalidoExcecao("MINIMO_UM_AUDITOR");
                }

                bool existeNomeCPFInvalido = false;
                // The first offending auditor stops the scan, and the message does not say which
                // one failed.
                existeNomeCPFInvalido = _auditoresFormularioReferenciaExportarImportar.Exists(delegate(AuditorFormularioReferencia_v2 a) 
                {
                    // The name is required for every auditor. The CPF/CNPJ is required only for
                    // national auditors, since foreign ones may have none.
                    return (string.IsNullOrEmpty(a.PessoaAuditor.NomePessoa) || (string.IsNullOrEmpty(a.PessoaAuditor.IdentificacaoPessoa) && a.TipoAuditor == (int)TipoAuditor.Nacional));
                });

                if (existeNomeCPFInvalido)
                {
                    throw new ValorInvalidoExcecao("AUDITOR_RESPONSAVEL_TECNICO_NOME_CPF_INVALIDO");
                }

                foreach (AuditorFormularioReferencia_v2 auditor in _auditoresFormularioReferenciaExportarImportar)
                {
                    existeNomeCPFInvalido = auditor.ResponsaveisTecnicos.Exists(delegate(ResponsavelTecnicoFRE a) 
                    {
                        // The same rule applies to responsibles. It follows the auditor's type,
                        // not the type stored on the responsible.
                        return (string.IsNullOrEmpty(a.PessoaResponsavelTecnico.NomePessoa) || (string.IsNullOrEmpty(a.PessoaResponsavelTecnico.IdentificacaoPessoa) && auditor.TipoAuditor == (int)TipoAuditor.Nacional));
                    });
                    if (existeNomeCPFInvalido)
                    {
                        throw new ValorInvalidoExcecao("AUDITOR_RESPONSAVEL_TECNICO_NOME_CPF_INVALIDO");
                    }
                }
            }
        }

        /// <summary>
        /// Writes _possuiAuditor, null included, for this document; the data object decides how
        /// null is stored.
        /// </summary>
        private void AtualizarIndicadorFormularioReferencia()
        {
            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                dados.AtualizarIndicadorExistenciaAuditor(_possuiAuditor, _numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Sets the indicator without the open-ended auditor check that
        /// AtribuirIndicadorExistenciaAuditor applies.
        /// </summary>
        public void AtribuirPossuiAuditor(Boolean possui)
        {
            _possuiAuditor = possui;
        }

        public Boolean? RetornarPossuiAuditor()
        {
            return _possuiAuditor;
        }

        /// <summary>
        /// Copies the whole auditor section from one document to another: it reads every auditor
        /// type from the old document, zeroes all keys so SalvarAuditor inserts new rows, and saves
        /// them under the new document.
        /// </summary>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            List<AuditorFormularioReferencia_v2> auditoresFormularioReferencia = new List<AuditorFormularioReferencia_v2>();

            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
            {
                using (ResponsavelTecnicoFREDados responsavelTecnicoFREDados = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
                {
                    using (EnderecoResponsavelTecnicoFREFREDados enderecoResponsavelTecnicoFRE = new EnderecoResponsavelTecnicoFREFREDados(Database, ASSINTAURA_ENDERECO))
                    {
                        auditoresFormularioReferencia.AddRange(auditorDados.ListarAuditorNacionalEstrangeiro(numeroSequencialDocumentoAntigo, TipoAuditor.TODOS));
                        foreach (AuditorFormularioReferencia_v2 auditor in auditoresFormularioReferencia)
                        {
                            auditor.ResponsaveisTecnicos = responsavelTecnicoFREDados.Listar(numeroSequencialDocumentoAntigo, auditor.NumeroSequencialAuditor);
                            auditor.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            foreach (ResponsavelTecnicoFRE responsavel in auditor.ResponsaveisTecnicos)
                            {

                                // Responsibles and addresses are read with the old auditor number.
                                // This must happen before that number is zeroed below.
                                responsavel.Enderecos = enderecoResponsavelTecnicoFRE.Listar(numeroSequencialDocumentoAntigo, auditor.NumeroSequencialAuditor, responsavel.NumeroSequencialResponsavelTecnico);
                                foreach (EnderecoResponsavelTecnicoFRE endereco in responsavel.Enderecos)
                                {
                                    endereco.NumeroSequencialEndereco = 0;
                                }
                                responsavel.NumeroSequencialResponsavelTecnico = 0;
                            }
                            auditor.NumeroSequencialAuditor = 0;

                            // Task 93519 - Alterar a data fim contratação do auditor caso seja futura
                            if (auditor.DataFimContratacaoAuditorServico >= DateTime.Today)
                            {
                                // An end date of today or later is cleared, so such an auditor is
                                // copied as open-ended; an end before today is kept and an unset
                                // one stays unset. Example: an end equal to today is cleared,
                                // yesterday's is kept.
                                auditor.DataFimContratacaoAuditorServico = DateTime.MinValue;
                            }
                            // Each auditor is saved as soon as it is prepared, while the data
                            // objects above stay open for the whole loop.
                            SalvarAuditor(auditor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the national buffer into the list and returns its row index. Example: with two
        /// rows and the selection at -1, the buffer is stamped and appended and 2 is returned; with
        /// row 1 selected, row 1 is replaced and 1 is returned.
        /// </summary>
        public Int32 SalvarItemAuditorNacional()
        {
            try
            {
                int linhaSelecionada = _linhaSelecionadaAuditorNacional;
                _AuditorFormularioReferenciaNacional.TipoAuditor = Convert.ToInt32(TipoAuditor.Nacional);
                // A selected index inside the list means an edit; anything else, including -1 or
                // an index left past the end, means a new row.
                if (linhaSelecionada < _auditoresFormularioReferenciaNacional.Count && linhaSelecionada >= 0)
                {
                    // Closing a previously open-ended auditor (the stored row has no end date, the
                    // edited copy now has one) also closes every open-ended responsible on it,
                    // using the auditor's end date. The stored row's list is changed, and that
                    // list is shared with the edited copy.
                    if (_documento.DataReferenciaDocumento.Year < 2019 && _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico != DateTime.MinValue && _auditoresFormularioReferenciaNacional[linhaSelecionada].DataFimContratacaoAuditorServico == DateTime.MinValue)
                    {
                        foreach (ResponsavelTecnicoFRE resposavel in _auditoresFormularioReferenciaNacional[linhaSelecionada].ResponsaveisTecnicos)
                        {
                            if (resposavel.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {

                                resposavel.DataTerminoAtuacaoResponsavelTecnico = _AuditorFormularioReferenciaNacional.DataFimContratacaoAuditorServico;
                            }
                        }
                    }
                    // The edited copy replaces the stored row. The copy was built field by field
                    // in AtribuirLinhaSelecionadaAuditorNacional, so any field not copied there is
                    // lost at this point.
                    _auditoresFormularioReferenciaNacional[linhaSelecionada] = _AuditorFormularioReferenciaNacional;
                }
                else
                {
                    // Only new rows are stamped with the document version and reference date.
                    // Edited rows keep the values they were first registered with.
                    _AuditorFormularioReferenciaNacional.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                    _AuditorFormularioReferenciaNacional.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                    _auditoresFormularioReferenciaNacional.Add(_AuditorFormularioReferenciaNacional);
                    linhaSelecionada = _auditoresFormularioReferenciaNacional.Count - 1;
                }
                //Checa validação de existência de auditor e responsável sem data fim, e intervalo de datas dos auditores
                ChecarDatasAuditor(_auditoresFormularioReferenciaNacional);

                return linhaSelecionada;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void VerificarRegistroAuditor(AuditorFormularioReferencia_v2 auditor)
        {

        }

        /// <summary>
        /// Foreign counterpart of SalvarItemAuditorNacional, preceded by a containment scan against
        /// the other foreign rows that runs before anything changes.
        /// </summary>
        public Int32 SalvarItemAuditorEstrangeiro()
        {
            try
            {
                Int32 linhaSelecionada = _linhaSelecionadaAuditorEstrangeiro;

                DateTime dataInicioInseridaContrAuditor = DateTime.MinValue, dataFimInseridaContrAuditor = DateTime.MinValue, dataInicioContrAuditor = DateTime.MinValue, dataFimContrAuditor = DateTime.MinValue;
                dataInicioContrAuditor = _AuditorFormularioReferenciaEstrangeiro.DataInicioContratacaoAuditorServico;
                dataFimContrAuditor = _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico;
                // Example: existing 01/01/2018 to 31/12/2018 and new from 01/03/2018, open-ended.
                // Neither interval contains the other, so this scan passes; against an existing
                // row from 01/01/2018, open-ended, the new one would be contained and refused.
                if (dataFimContrAuditor == DateTime.MinValue)                
                    dataFimContrAuditor = DateTime.MaxValue;                

                // The check runs before the type is set and before the list changes, so a refusal
                // here leaves the list untouched.
                for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro.Count; i++)
                {
                    if (i != linhaSelecionada)
                    {
                        dataInicioInseridaContrAuditor = _auditoresFormularioReferenciaEstrangeiro[i].DataInicioContratacaoAuditorServico;
                        dataFimInseridaContrAuditor = _auditoresFormularioReferenciaEstrangeiro[i].DataFimContratacaoAuditorServico;
                        // A row with equal start and end, usually both unset, has no interval and
                        // takes no part in the comparison. The same holds when the edited auditor
                        // itself has no interval.
                        if (dataInicioInseridaContrAuditor == dataFimInseridaContrAuditor || dataInicioContrAuditor == dataFimContrAuditor)
                            continue;
                        if (dataFimInseridaContrAuditor == DateTime.MinValue)
                            dataFimInseridaContrAuditor = DateTime.MaxValue;
                        

                        // Refuses a foreign auditor whose interval contains, or is contained in,
                        // another foreign auditor's interval, with open ends read as MaxValue.
                        // This runs whatever the document year, unlike the national save.
                        if ((dataInicioContrAuditor >= dataInicioInseridaContrAuditor && dataFimContrAuditor <= dataFimInseridaContrAuditor)
                            || (dataInicioContrAuditor <= dataInicioInseridaContrAuditor && dataFimContrAuditor >= dataFimInseridaContrAuditor))
                            throw new ValorInvalidoExcecao("AUDITOR_MESMO_INTERVALO_DATAS");
                    }
                }

                _AuditorFormularioReferenciaEstrangeiro.TipoAuditor = Convert.ToInt32(TipoAuditor.Estrangeiro);
                if (linhaSelecionada < _auditoresFormularioReferenciaEstrangeiro.Count && linhaSelecionada >= 0)
                {
                    // The same closing of open-ended responsibles as in the national save.
                    if (_documento.DataReferenciaDocumento.Year < 2019 && _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico != DateTime.MinValue && _auditoresFormularioReferenciaEstrangeiro[linhaSelecionada].DataFimContratacaoAuditorServico == DateTime.MinValue)
                    {
                        foreach (ResponsavelTecnicoFRE resposavel in _auditoresFormularioReferenciaEstrangeiro[linhaSelecionada].ResponsaveisTecnicos)
                        {
                            if (resposavel.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {

                                resposavel.DataTerminoAtuacaoResponsavelTecnico = _AuditorFormularioReferenciaEstrangeiro.DataFimContratacaoAuditorServico;
                            }
                        }
                    }

                    _auditoresFormularioReferenciaEstrangeiro[linhaSelecionada] = _AuditorFormularioReferenciaEstrangeiro;
                }
                else
                {
                    // New foreign rows get the same version and reference stamps as new national
                    // rows.
                    _AuditorFormularioReferenciaEstrangeiro.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                    _AuditorFormularioReferenciaEstrangeiro.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                    _auditoresFormularioReferenciaEstrangeiro.Add(_AuditorFormularioReferenciaEstrangeiro);
                    linhaSelecionada = _auditoresFormularioReferenciaEstrangeiro.Count - 1;
                }
                //Checa validação de existência de auditor e responsável sem data fim, e intervalo de datas dos auditores
                ChecarDatasAuditor(_auditoresFormularioReferenciaEstrangeiro);

                return linhaSelecionada;
            }
            catch (Exception)
            {
                throw;
            }          
        }

        /// <summary>
        /// Before 2019 allows one open-ended auditor in the list and, under it, one open-ended
        /// responsible, throwing plain Exceptions with message codes otherwise. The two active
        /// flags are set inside the loop and never cleared, so they accumulate across auditors.
        /// </summary>
        private void ChecarAuditorResponsavelAtivo(List<AuditorFormularioReferencia_v2> auditoresFormularioReferencia)
        {
            bool auditorAtivo = false, responsavelAtivo = false;
            int contadorAuditorSemData = 0, contadorResponsavelSemData = 0;

            foreach (AuditorFormularioReferencia_v2 afr in auditoresFormularioReferencia)
            {
                if (afr.DataFimContratacaoAuditorServico == DateTime.MinValue && _documento.DataReferenciaDocumento.Year < 2019)
                {
                    auditorAtivo = true;
                    contadorAuditorSemData++;
                    if (contadorAuditorSemData > 1)
                        throw new Exception("JA_EXISTE_AUDITOR_CADASTRADO_NESTE_INTERVALO");

                    contadorResponsavelSemData = 0;
                    foreach (ResponsavelTecnicoFRE rtfre in afr.ResponsaveisTecnicos)
                    {
                        if (rtfre.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                        {
                            responsavelAtivo = true;
                            contadorResponsavelSemData++;
                            if(contadorResponsavelSemData > 1)
                                throw new Exception("JA_EXISTE_RESPONSAVEL_CADASTRADO_NESTE_INTERVALO");
                        }
                    }
                }
                else
                {
                    foreach (ResponsavelTecnicoFRE rtfre in afr.ResponsaveisTecnicos)
                    {
                        if (rtfre.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue && _documento.DataReferenciaDocumento.Year < 2019)
                        {                            
                            if (contadorResponsavelSemData > 1)
                                throw new Exception("RESPONSAVEL_FORA_INTERVALO_AUDITOR");                            
                        }
                    }
                }
                // Throws when an open-ended auditor has been seen without an open-ended
                // responsible, or the reverse.
                if (auditorAtivo != responsavelAtivo)
                    throw new Exception("RESPONSAVEL_FORA_INTERVALO_AUDITOR");
                
            }
        }

        /// <summary>
        /// Checks the open-ended auditor rule on the whole list after an item has been added or
        /// replaced. The in-memory list is already modified when this throws, so a failure here
        /// leaves the new or edited row in the list.
        /// </summary>
        private void ChecarDatasAuditor(List<AuditorFormularioReferencia_v2> auditoresFormularioReferencia)
        {
            // dataAtivo holds the start of the open-ended row found last; existeErroData records a
            // second open-ended row.
            bool auditorAtivo = false;
            DateTime dataAtivo = DateTime.MinValue;
            DateTime dataInicioMaximaSemTerminoData = DateTime.MinValue;
            bool existeErroData = false;

            for (int i = 0; i < auditoresFormularioReferencia.Count; i++)
            {
                // Rows whose start equals their end, typically both unset, are ignored for both
                // rules.
                if ((auditoresFormularioReferencia[i].DataInicioContratacaoAuditorServico == auditoresFormularioReferencia[i].DataFimContratacaoAuditorServico))
                    continue;
                // dataInicioMaximaSemTerminoData ends as the latest start date among all auditors
                // with a real interval, whether or not they have an end date.
                if (auditoresFormularioReferencia[i].DataInicioContratacaoAuditorServico > dataInicioMaximaSemTerminoData)
                    dataInicioMaximaSemTerminoData = auditoresFormularioReferencia[i].DataInicioContratacaoAuditorServico;

                // Before 2019 only one auditor may be open-ended (end date MinValue). A second
                // open-ended auditor stops the loop with ENCERRE_DATA_FIM_PRESTACAO_SERVICO.
                if (_documento.DataReferenciaDocumento.Year < 2019 && auditoresFormularioReferencia[i].DataFimContratacaoAuditorServico == DateTime.MinValue)
                {
                    if (auditorAtivo)
                    {                        
                        existeErroData = true;
                        break;
                    }
                    else
                    {
                        auditorAtivo = true;
                        dataAtivo = auditoresFormularioReferencia[i].DataInicioContratacaoAuditorServico;
                    }
                }
                else
                {
                    // A closed row clears auditorAtivo, so the second-open-ended test above only
                    // catches open-ended rows with no closed row between them in list order.
                    auditorAtivo = false;
                    dataAtivo = dataInicioMaximaSemTerminoData;
                }
            }

            if (existeErroData)
            {
                throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_PRESTACAO_SERVICO");
            }

            // The open-ended auditor must be the one that starts last. For example, open-ended
            // from 01/01/2017 with a closed one starting 01/06/2017 gives 01/06 > 01/01, and the
            // save is refused.
            if (auditorAtivo)
            {
                if (dataInicioMaximaSemTerminoData > dataAtivo)
                    throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_PRESTACAO_SERVICO");                
            }
        }

        /// <summary>
        /// Checks the national responsible buffer against its siblings, saves the auditor buffer
        /// through SalvarItemAuditorNacional, places the responsible in that auditor's list and
        /// runs ChecarDatasResponsavel; returns the responsible's row index.
        /// </summary>
        public Int32 SalvarItemResponsavelNacional()
        {
            try
            {
                Int32 linhaSelecionada = _linhaSelecionadaResponsavelNacional;

                DateTime dataInicioInseridaResponsavel = DateTime.MinValue, dataFimInseridaResponsavel = DateTime.MinValue, dataInicioResponsavel = DateTime.MinValue, dataFimResponsavel = DateTime.MinValue;
                dataInicioResponsavel = _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico;
                dataFimResponsavel = _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico;
                // Example: existing 01/01/2018 to 30/06/2018 and new from 01/03/2018 with no end,
                // read as MaxValue: the new interval neither lies inside the existing one nor
                // covers it, so the containment check below does not refuse it.
                if (dataFimResponsavel == DateTime.MinValue)                
                    dataFimResponsavel = DateTime.MaxValue;                

                if (_linhaSelecionadaAuditorNacional >= 0)
                {
                    for (int i = 0; i < _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count; i++)
                    {
                        if (i != linhaSelecionada)
                        {
                            dataInicioInseridaResponsavel = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                            dataFimInseridaResponsavel = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                            if (dataInicioInseridaResponsavel == dataFimInseridaResponsavel || dataInicioResponsavel == dataFimResponsavel)
                                continue;
                            if (dataFimInseridaResponsavel == DateTime.MinValue)
                                dataFimInseridaResponsavel = DateTime.MaxValue;
                            
                            // Before 2019, a responsible whose interval contains, or is contained
                            // in, another responsible's interval is refused. From 2019 on,
                            // national responsibles skip this check, while the foreign variant
                            // below always applies it.
                            if (_documento.DataReferenciaDocumento.Year < 2019)
                            {
                                // Both intervals are closed, with an open end read as MaxValue.
                                // For example, new 01/02–30/04 against existing 01/01–MaxValue
                                // lies inside it and is refused. Partial overlaps that neither
                                // contain nor are contained pass here and are left to
                                // ChecarDatasResponsavel.
                                if ((dataInicioResponsavel >= dataInicioInseridaResponsavel && dataFimResponsavel <= dataFimInseridaResponsavel)
                                || (dataInicioResponsavel <= dataInicioInseridaResponsavel && dataFimResponsavel >= dataFimInseridaResponsavel))
                                    throw new ValorInvalidoExcecao("RESPONSAVEL_MESMO_INTERVALO_DATAS");
                            }
                        }
                    }
                }
                _responsavelTecnicoFRENacional.AuditorFormularioReferencia.TipoAuditor = Convert.ToInt32(TipoAuditor.Nacional);
                // Saving a responsible first saves its auditor. The returned row index replaces
                // the selected auditor row, so a responsible added under a new, unsaved auditor is
                // attached to that auditor's freshly appended row.
                _linhaSelecionadaAuditorNacional = SalvarItemAuditorNacional();
                // The index was captured before SalvarItemAuditorNacional replaced the auditor at
                // that row with _AuditorFormularioReferenciaNacional. This works because both
                // share the same ResponsaveisTecnicos list:
                // AtribuirLinhaSelecionadaAuditorNacional copies the reference, not the items.
                if (linhaSelecionada < _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count && linhaSelecionada >= 0)
                {
                    _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[linhaSelecionada] = _responsavelTecnicoFRENacional;
                }
                else
                {
                    // The new responsible goes into the list that the auditor buffer, now stored
                    // at this row, also holds.
                    _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Add(_responsavelTecnicoFRENacional);
                    linhaSelecionada = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count - 1;
                }
                // The list check runs after the responsible is already in the list, so a refusal
                // leaves it there.
                ChecarDatasResponsavel(_auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos);
                return linhaSelecionada;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Foreign counterpart; its containment scan runs in every document year, and a refusal by
        /// SalvarItemAuditorEstrangeiro stops the responsible from being placed.
        /// </summary>
        public Int32 SalvarItemResponsavelEstrangeiro()
        {
            try
            {
                Int32 linhaSelecionada = _linhaSelecionadaResponsavelEstrangeiro;

                DateTime dataInicioInseridaResponsavel = DateTime.MinValue, dataFimInseridaResponsavel = DateTime.MinValue, dataInicioResponsavel = DateTime.MinValue, dataFimResponsavel = DateTime.MinValue;
                dataInicioResponsavel = _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico;
                dataFimResponsavel = _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico;
                if (dataFimResponsavel == DateTime.MinValue)                
                    dataFimResponsavel = DateTime.MaxValue;                

                // Unlike the national variant there is no check on the selected auditor row, so a
                // value of -1 throws ArgumentOutOfRangeException when indexing the list.
                for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count; i++)
                {
                    if (i != linhaSelecionada)
                    {
                        dataInicioInseridaResponsavel = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                        dataFimInseridaResponsavel = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico;
                        if (dataInicioInseridaResponsavel == dataFimInseridaResponsavel || dataInicioResponsavel == dataFimResponsavel)
                            continue;
                        if (dataFimInseridaResponsavel == DateTime.MinValue)
                            dataFimInseridaResponsavel = DateTime.MaxValue;

                        if ((dataInicioResponsavel >= dataInicioInseridaResponsavel && dataFimResponsavel <= dataFimInseridaResponsavel)
                            || (dataInicioResponsavel <= dataInicioInseridaResponsavel && dataFimResponsavel >= dataFimInseridaResponsavel))
                            throw new ValorInvalidoExcecao("RESPONSAVEL_MESMO_INTERVALO_DATAS");
                    }
                }
                _responsavelTecnicoFREEstrangeiro.AuditorFormularioReferencia.TipoAuditor = Convert.ToInt32(TipoAuditor.Estrangeiro);
                _linhaSelecionadaAuditorEstrangeiro = SalvarItemAuditorEstrangeiro();
                if (linhaSelecionada < _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count && linhaSelecionada >= 0)
                {
                   
                    _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[linhaSelecionada] = _responsavelTecnicoFREEstrangeiro;
                }
                else
                {
                    _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Add(_responsavelTecnicoFREEstrangeiro);
                    linhaSelecionada = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count - 1;
                }
                ChecarDatasResponsavel(_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos);
                return linhaSelecionada;
            }
            catch (Exception)
            {
                throw;
            }
        }

        //Checa o intervalo de data para incluir responsável
        public bool VerificarIntervaloData(DateTime dataInicioInserida, DateTime dataFimInserida, DateTime dataInicio, DateTime dataFim)
        {
            // Returns true only when both inserted dates lie inside the closed range from
            // dataInicio to dataFim. Example: range 01/01/2018 to 31/12/2018 with inserted
            // 01/01/2018 to 31/12/2018 returns true; inserted 15/12/2018 to 05/01/2019 fails the
            // end test and returns false.
            bool retorno = true;

            if (dataInicioInserida < dataInicio || dataInicioInserida > dataFim)
                return false;

            if (dataFimInserida < dataInicio || dataFimInserida > dataFim)
                return false;

            return retorno;           
        }
    
        private void ChecarDatasResponsavel(List<ResponsavelTecnicoFRE> responsaveisTecnicos)
        {
            // responsavelAtivo and dataAtivo describe the row with no start date; existeErroData
            // records a second such row.
            bool responsavelAtivo = false;
            DateTime dataAtivo = DateTime.MinValue;
            DateTime dataInicioMaximaSemTerminoData = DateTime.MinValue;
            bool existeErroData = false;

            for (int i = 0; i < responsaveisTecnicos.Count; i++)
            {
                // Rows with equal start and end, typically both unset, are left out of the
                // active-responsible count and out of the maximum start date.
                if ((responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico == responsaveisTecnicos[i].DataTerminoAtuacaoResponsavelTecnico))
                    continue;
                if (responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico > dataInicioMaximaSemTerminoData)
                    dataInicioMaximaSemTerminoData = responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;

                // This branch only runs when the start date is MinValue. A row whose start and end
                // are both MinValue was already skipped above, so only rows with no start but some
                // end reach it. Two such rows raise ENCERRE_DATA_FIM_ATUC_RESP.
                if (responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                {
                    if (responsavelAtivo)
                    {
                        existeErroData = true;
                        break;
                    }
                    else
                    {
                        responsavelAtivo = true;
                        dataAtivo = responsaveisTecnicos[i].DataInicialAtuacaoResponsavelTecnico;
                    }
                }
            }

            if (existeErroData)
            {
                throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_ATUC_RESP");
            }

            // dataAtivo holds the start of the row marked active, which is MinValue here. Any row
            // with a real start date then makes dataInicioMaximaSemTerminoData larger and raises
            // the error.
            if (responsavelAtivo)
            {
                if (dataInicioMaximaSemTerminoData > dataAtivo)
                    throw new ValorInvalidoExcecao("ENCERRE_DATA_FIM_ATUC_RESP");                
            }   

            //Verifica intervalo de datas dos responsáveis
            bool existeErro = responsaveisTecnicos.Exists(delegate(ResponsavelTecnicoFRE a)
            {
                // The predicate temporarily rewrites an open-ended end date (DateTime.MinValue) as
                // DateTime.MaxValue on the stored responsible itself, so the comparisons below
                // treat it as running forever. Every path out of this delegate must restore
                // MinValue, or the entity keeps MaxValue and later code reads it as a real end
                // date.
                bool retorno = false;
                if (a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                    a.DataTerminoAtuacaoResponsavelTecnico = DateTime.MaxValue;
                // The branch follows the stored responsible's auditor type, and compares it
                // against the edited Nacional or Estrangeiro responsible held in the fields, not
                // against its sibling in the list.
                if (a.AuditorFormularioReferencia.TipoAuditor == Convert.ToInt32(TipoAuditor.Nacional))
                {
                    // When the responsible being edited has equal start and end dates, including
                    // both unset, it has no interval and cannot overlap anything. The stored end
                    // date is restored before returning false.
                    if (_responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico == _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico)
                    {
                        if (a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MaxValue)
                            a.DataTerminoAtuacaoResponsavelTecnico = DateTime.MinValue;
                        return false;
                    }

                    // Overlap is true when the edited responsible's end falls inside [start, end)
                    // of the stored one, or its start falls inside (start, end]. For example,
                    // edited 10/03–20/05 against stored 01/01–31/03: the start 10/03 is after
                    // 01/01 and not after 31/03, so it overlaps. An interval that fully contains
                    // the stored one is not caught by these two clauses.
                    retorno = (_responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico >= a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFRENacional.DataTerminoAtuacaoResponsavelTecnico < a.DataTerminoAtuacaoResponsavelTecnico)
                        || (_responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico > a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFRENacional.DataInicialAtuacaoResponsavelTecnico <= a.DataTerminoAtuacaoResponsavelTecnico);

                     
                }
                else
                {
                    if (_responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico == _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico)
                    {
                        if (a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MaxValue)
                            a.DataTerminoAtuacaoResponsavelTecnico = DateTime.MinValue;
                        return false;
                    }
                    retorno = (_responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico >= a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFREEstrangeiro.DataTerminoAtuacaoResponsavelTecnico < a.DataTerminoAtuacaoResponsavelTecnico)
                        || (_responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico > a.DataInicialAtuacaoResponsavelTecnico && _responsavelTecnicoFREEstrangeiro.DataInicialAtuacaoResponsavelTecnico <= a.DataTerminoAtuacaoResponsavelTecnico);
                }
                // The MaxValue substitution is undone here on the normal path. The early returns
                // above undo it themselves.
                if (a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MaxValue)
                    a.DataTerminoAtuacaoResponsavelTecnico = DateTime.MinValue;
                // When a is the edited responsible itself, as it is once SalvarItem has placed the
                // buffer in this list, both clauses are false, since its end is not below its own
                // end and its start is not above its own start.
                return retorno;
            });

            if(existeErro)
                throw new ValorInvalidoExcecao("RESPONSAVEL_MESMO_INTERVALO_DATAS");
        }

        /// <summary>
        /// The row is queued for deletion on the next Salvar and removed from the UI list now. The
        /// selection is reset to a blank auditor. An index of -1 passes the Count test and makes
        /// RemoveAt throw.
        /// </summary>
        public void RemoverItemAuditorNacional()
        {
            try
            {
                int linhaSelecionada = _linhaSelecionadaAuditorNacional;
                // The change flag is set even when the index test fails and nothing is removed.
                _houveAlteracao = true;
                if (_auditoresFormularioReferenciaNacional.Count > linhaSelecionada)
                {
                    _auditoresExcluirNacional.Add(_auditoresFormularioReferenciaNacional[linhaSelecionada]);
                    _auditoresFormularioReferenciaNacional.RemoveAt(linhaSelecionada);
                    AtribuirLinhaSelecionadaAuditorNacional(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Foreign counterpart; the removed auditor goes to the foreign queue, which ExcluirAuditor
        /// drains by TipoAuditor.
        /// </summary>
        public void RemoverItemAuditorEstrangeiro()
        {
            try
            {
                int linhaSelecionada = _linhaSelecionadaAuditorEstrangeiro;
                _houveAlteracao = true;
                if (_auditoresFormularioReferenciaEstrangeiro.Count > linhaSelecionada)
                {

                    _auditoresExcluirEstrangeiro.Add(_auditoresFormularioReferenciaEstrangeiro[linhaSelecionada]);
                    _auditoresFormularioReferenciaEstrangeiro.RemoveAt(linhaSelecionada);
                    AtribuirLinhaSelecionadaAuditorEstrangeiro(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The removed responsible is queued for deletion. ExcluirResponsavelTecnico later skips
        /// rows that were never saved (number 0).
        /// </summary>
        public void RemoverItemRespTecnicoNacional()
        {
            try
            {
                int linhaSelecionada = _linhaSelecionadaResponsavelNacional;
                _houveAlteracao = true;
                // A negative auditor selection throws ArgumentOutOfRangeException here, which the
                // catch rethrows.
                if (_auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.Count > linhaSelecionada)
                {
                    _respTecnicoExcluirNacional.Add(_auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos[linhaSelecionada]);
                    // This is the same list the auditor buffer holds after a selection, so the
                    // buffer sees the removal before SalvarItemAuditorNacional runs.
                    _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.RemoveAt(linhaSelecionada);
                    AtribuirLinhaSelecionadaResponsavelTecnicoNacional(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Foreign counterpart with the same guards and queueing.
        /// </summary>
        public void RemoverItemRespTecnicoEstrangeiro()
        {
            try
            {
                int linhaSelecionada = _linhaSelecionadaResponsavelEstrangeiro;
                _houveAlteracao = true;
                if (_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.Count > linhaSelecionada)
                {
                    _respTecnicoExcluirEstrangeiro.Add(_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos[linhaSelecionada]);
                    _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.RemoveAt(linhaSelecionada);
                    AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(-1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Limpa os dados do formulario de referencia
        /// </summary>
        public void Limpar()
        {
            // Only the two auditor buffers are reset; lists, selections, responsible buffers and
            // deletion queues keep their contents.
            _AuditorFormularioReferenciaNacional = new AuditorFormularioReferencia_v2();
            _AuditorFormularioReferenciaEstrangeiro = new AuditorFormularioReferencia_v2();
        }

        /// <summary>
        /// Verifica os erros de Tags Obrigatorias de Auditor e retorna uma lista dos erros
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            // Collects Validador items instead of throwing; each carries a message code, the
            // origin Auditor, a field tag and the exception type the tag configuration returns.
            List<Validador> lista = new List<Validador>();
            Validador item = null;
            string tagCampo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arquivoMestreNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Torvazo.Formularios.Entidades.Documento documentoReferencia = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // documentoReferencia supplies the number and type used to look up the section tag;
            // the participant test near the end reads _documento instead.
            documentoReferencia = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            tagCampo = arquivoMestreNegocios.SelecionarDadosGrupoQuadro(documentoReferencia.NumeroSequencialDocumento, documentoReferencia.CodigoTipoDocumento,
                "FormularioAuditorFRE");

            // The tag read from the tree ends with one extra character, which is dropped to obtain
            // the section tag. Field tags are then built by appending suffixes such as "2_7" to
            // the full tag.
            GrupoQuadroCampoNegocios grupoQuadroCamposNegocio = new GrupoQuadroCampoNegocios(tagCampo.Substring(0, tagCampo.Length - 1), _numeroSequencialDocumento);

            // When the form declares an auditor, it must have at least one, national or foreign,
            // with no end date or with an end date after today. Otherwise a blocking error is
            // reported.
            if (_possuiAuditor.HasValue && _possuiAuditor.Value)
            {
                if (_possuiAuditor.Value)
                {
                    // Example: a national auditor whose contract ended yesterday and no foreign
                    // auditors make both lookups return null, and the error is added.
                    AuditorFormularioReferencia_v2 auditorAtivoNacional = _auditoresFormularioReferenciaNacional.Find(delegate(AuditorFormularioReferencia_v2 a) { return (a.DataFimContratacaoAuditorServico == DateTime.MinValue || a.DataFimContratacaoAuditorServico > DateTime.Today); });
                    AuditorFormularioReferencia_v2 auditorAtivoEstrangeiro = _auditoresFormularioReferenciaEstrangeiro.Find(delegate(AuditorFormularioReferencia_v2 a) { return (a.DataFimContratacaoAuditorServico == DateTime.MinValue || a.DataFimContratacaoAuditorServico > DateTime.Today); });

                    if ((auditorAtivoNacional == null) && (auditorAtivoEstrangeiro == null))
                    {
                        item = new Validador();
                        item.MensagemExcecao = "SEM_AUDITOR_ATIVO";
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo.Substring(0, tagCampo.Length - 1);
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        // The type returned by RetornaExcecao is overwritten, so this message is
                        // always reported as an error.
                        item.TipoExcecao = TipodeExcecao.Erro;
                        lista.Add(item);
                    }
                }
            }
            else if (_possuiAuditor.HasValue && !_possuiAuditor.Value)
            {
                // A declared absence of auditors yields one warning and returns at once, so none
                // of the row checks below run.
                item = new Validador();
                item.MensagemExcecao = "SEM_AUDITOR_ATIVO";
                item.OrigemExcecao = "Auditor";
                item.TagCampo = tagCampo.Substring(0, tagCampo.Length - 1);
                item.TipoExcecao = TipodeExcecao.Aviso;
                lista.Add(item);
                return lista;
            }

            // An unanswered indicator (null) also reaches this point, so its rows get the full
            // checks.
            if (_auditoresFormularioReferenciaNacional.Count <= 0)
            {
                try
                {
                    // The exception is thrown and caught on the spot so that ex.Message supplies
                    // the message code.
                    throw new Exception("NENHUM_REGISTRO_AUDITOR_NACIONAL");
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2";
                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    lista.Add(item);
                }
            }
            // Each national auditor is validated by replaying its values through the public
            // setters with the selection moved to that row. The setters' exceptions become
            // Validador items. Because the buffer is the stored row itself, this also rewrites the
            // row with its own values.
            for (int i = 0; i < _auditoresFormularioReferenciaNacional.Count; i++)
            {
                // Moving the selection to row i makes the date setters skip this row in their
                // clash scans.
                _linhaSelecionadaAuditorNacional = i;

                AuditorFormularioReferencia_v2 auditor = _auditoresFormularioReferenciaNacional[i];
                _AuditorFormularioReferenciaNacional = auditor;

                try
                {
                    // Each auditor setter compares the replayed value with what the row already
                    // holds, so the change flag is normally left as it was.
                    AtribuirCodigoNorrovioAuditorNacional(auditor.RegistroNorrovio.CodigoNorrovio);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    // The Norrovio error uses the section tag with no field suffix.
                    item.TagCampo = tagCampo;
                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    lista.Add(item);
                }

                try
                {
                    // A MinValue date is formatted as the minimum date, which the setters parse
                    // back into MinValue. The catch then tells a missing value (mandatory) from an
                    // invalid one (text) by testing for MinValue.
                    AtribuirDataFimContratacaoAuditorServicoNacional(auditor.DataFimContratacaoAuditorServico.ToString("d", Idioma.Cultura));
                }
                
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_8";
                    // Example: a 2018 row with no start date but with an end date fails the
                    // end-date setter with DATA_INVALIDA, and the item gets the Texto type because
                    // the end is not MinValue.
                    if (auditor.DataFimContratacaoAuditorServico == DateTime.MinValue)
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    // The start setter runs after the end setter, so its clash scan reads the end
                    // date the row already holds.
                    AtribuirDataInicioContratacaoAuditorServicoNacional(auditor.DataInicioContratacaoAuditorServico.ToString("d", Idioma.Cultura));
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_7";
                    if (auditor.DataInicioContratacaoAuditorServico == DateTime.MinValue)
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    // The type is replayed before the CPF/CNPJ so the shared person rules hold
                    // this auditor's type when the identification is checked.
                    AtribuirTipoPessoaAuditorNacional(auditor.PessoaAuditor.TipoPessoa);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_4";
                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    lista.Add(item);
                }

                try
                {
                    AtribuirCpfCnpjPessoaAuditorNacional(auditor.PessoaAuditor.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_3";
                    // An empty string, not null, marks a missing value and selects the
                    // mandatory-field message.
                    if (auditor.PessoaAuditor.IdentificacaoPessoa == "")
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    AtribuirNomeRazaoSocialPessoaAuditorNacional(auditor.PessoaAuditor.NomePessoa);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_2";
                    if (auditor.PessoaAuditor.NomePessoa == "")
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    AtribuirRazaoApresentadaAuditorDiscordanciaNacional(auditor.RazaoApresentadaAuditorDiscordancia);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_12";
                    // Only an empty string selects Obrigatoriedade; a null text is refused by the
                    // setter too but typed as Texto.
                    if (auditor.RazaoApresentadaAuditorDiscordancia == "")
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    AtribuirHonorariosServicosPrestaNacional(auditor.HonorariosServicosPresta);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_10";
                    if (auditor.HonorariosServicosPresta == "")
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    AtribuirJustificativaSubstituicaoNacional(auditor.JustificativaSubstituicao);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_11";
                    if (auditor.JustificativaSubstituicao == "")
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                try
                {
                    AtribuirDescricaoServicoContratadoNacional(auditor.DescricaoServicoContratado);
                }
                catch (Exception ex)
                {
                    item = new Validador();
                    item.MensagemExcecao = ex.Message;
                    item.OrigemExcecao = "Auditor";
                    item.TagCampo = tagCampo + "2_9";
                    if (auditor.DescricaoServicoContratado == "")
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                    }
                    else
                    {
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                    }
                    lista.Add(item);
                }

                // An auditor with no responsibles gets a fixed Erro, not a type from the tag
                // configuration.
                if (auditor.ResponsaveisTecnicos.Count <= 0)
                {
                    try
                    {
                        throw new Exception("RESPONSAVEL_TECNICO_OBRIGATORIO");
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo;
                        item.TipoExcecao = TipodeExcecao.Erro;
                        lista.Add(item);
                    }
                }
                else
                {
                    for (int j = 0; j < auditor.ResponsaveisTecnicos.Count; j++)
                    {
                        // The responsible selection follows j so the responsible setters skip this
                        // row in their scans. The responsible buffer is not switched to the row,
                        // so those setters write into whichever responsible buffer was last
                        // selected.
                        _linhaSelecionadaResponsavelNacional = j;

                        ResponsavelTecnicoFRE responsavelTecnicoFRE = new ResponsavelTecnicoFRE();
                        responsavelTecnicoFRE = auditor.ResponsaveisTecnicos[j];

                        try
                        {
                            // The CPF is checked before the name, and the CPF setter forces
                            // TipoPessoa.Fisica on the shared responsible person rules.
                            AtribuirCpfCnpjPessoaResponsavelNacional(responsavelTecnicoFRE.PessoaResponsavelTecnico.IdentificacaoPessoa);
                        }
                        catch (Exception ex)
                        {
                            item = new Validador();
                            item.MensagemExcecao = ex.Message;
                            item.OrigemExcecao = "Auditor";
                            item.TagCampo = tagCampo + "2_15";
                            if (responsavelTecnicoFRE.PessoaResponsavelTecnico.IdentificacaoPessoa == "")
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                            }
                            else
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                            }
                            lista.Add(item);
                        }

                        try
                        {
                            AtribuirNomeRazaoSocialPessoaResponsavelNacional(responsavelTecnicoFRE.PessoaResponsavelTecnico.NomePessoa);
                        }
                        catch (Exception ex)
                        {
                            item = new Validador();
                            item.MensagemExcecao = ex.Message;
                            item.OrigemExcecao = "Auditor";
                            item.TagCampo = tagCampo + "2_14";
                            if (responsavelTecnicoFRE.PessoaResponsavelTecnico.NomePessoa == "")
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                            }
                            else
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                            }
                            lista.Add(item);
                        }

                        try
                        {
                            AtribuirDataInicioAtuacaoResponsavelNacional(responsavelTecnicoFRE.DataInicialAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                        }
                        catch (Exception ex)
                        {
                            item = new Validador();
                            item.MensagemExcecao = ex.Message;
                            item.OrigemExcecao = "Auditor";
                            item.TagCampo = tagCampo + "2_16";
                            if (responsavelTecnicoFRE.DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                            }
                            else
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                            }
                            lista.Add(item);
                        }

                        try
                        {
                            AtribuirDataFimAtuacaoResponsavelNacional(responsavelTecnicoFRE.DataTerminoAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                        }
                        catch (Exception ex)
                        {
                            item = new Validador();
                            item.MensagemExcecao = ex.Message;
                            item.OrigemExcecao = "Auditor";
                            item.TagCampo = tagCampo + "2_17";
                            if (responsavelTecnicoFRE.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                            }
                            else
                            {
                                item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                            }
                            lista.Add(item);
                        }
                    }

                    // Date overlaps among the responsibles are checked once per auditor, after
                    // each responsible has been checked on its own.
                    try
                    {
                        ChecarDatasResponsavel(auditor.ResponsaveisTecnicos);
                    }
                    catch (Exception exRT)
                    {
                        item = new Validador();
                        item.MensagemExcecao = exRT.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo;
                        item.TipoExcecao = TipodeExcecao.Erro;
                        lista.Add(item);
                    }
                }
            }

            // Foreign auditors are validated only for the voluntary participant types listed here.
            // For other participants the foreign list is not checked at all.
            if (_documento.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Facultativo || _documento.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.FacultativoMistoNovo)
            {
                // An empty foreign list is reported, under suffix 3, only for these participant
                // types.
                if (_auditoresFormularioReferenciaEstrangeiro.Count <= 0)
                {
                    try
                    {
                        throw new Exception("NENHUM_REGISTRO_AUDITOR_ESTRANGEIRO");
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3";
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        lista.Add(item);
                    }
                }
                // Foreign rows get the same replay as national ones except that no Norrovio code
                // and no CPF/CNPJ is checked, and the tag suffixes start with 3.
                for (int i = 0; i < _auditoresFormularioReferenciaEstrangeiro.Count; i++)
                {
                    _linhaSelecionadaAuditorEstrangeiro = i;

                    AuditorFormularioReferencia_v2 auditor = _auditoresFormularioReferenciaEstrangeiro[i];
                    _AuditorFormularioReferenciaEstrangeiro = auditor;

                    try
                    {
                        AtribuirDataFimContratacaoAuditorServicoEstrangeiro(auditor.DataFimContratacaoAuditorServico.ToString("d", Idioma.Cultura));
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_7";
                        if (auditor.DataFimContratacaoAuditorServico == DateTime.MinValue)
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirDataInicioContratacaoAuditorServicoEstrangeiro(auditor.DataInicioContratacaoAuditorServico.ToString("d", Idioma.Cultura));
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_6";
                        if (auditor.DataInicioContratacaoAuditorServico == DateTime.MinValue)
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirTipoPessoaAuditorEstrangeiro(auditor.PessoaAuditor.TipoPessoa);
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_3";
                        item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(auditor.PessoaAuditor.NomePessoa);
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_2";
                        if (auditor.PessoaAuditor.NomePessoa == "")
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirRazaoApresentadaAuditorDiscordanciaEstrangeiro(auditor.RazaoApresentadaAuditorDiscordancia);
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_11";
                        if (auditor.RazaoApresentadaAuditorDiscordancia == "")
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirHonorariosServicosPrestaEstrangeiro(auditor.HonorariosServicosPresta);
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_9";
                        if (auditor.HonorariosServicosPresta == "")
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirJustificativaSubstituicaoEstrangeiro(auditor.JustificativaSubstituicao);
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_10";
                        if (auditor.JustificativaSubstituicao == "")
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    try
                    {
                        AtribuirDescricaoServicoContratadoEstrangeiro(auditor.DescricaoServicoContratado);
                    }
                    catch (Exception ex)
                    {
                        item = new Validador();
                        item.MensagemExcecao = ex.Message;
                        item.OrigemExcecao = "Auditor";
                        item.TagCampo = tagCampo + "3_8";
                        if (auditor.DescricaoServicoContratado == "")
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                        }
                        else
                        {
                            item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                        }
                        lista.Add(item);
                    }

                    if (auditor.ResponsaveisTecnicos.Count <= 0)
                    {
                        try
                        {
                            throw new Exception("RESPONSAVEL_TECNICO_OBRIGATORIO");
                        }
                        catch (Exception ex)
                        {
                            item = new Validador();
                            item.MensagemExcecao = ex.Message;
                            item.OrigemExcecao = "Auditor";
                            item.TagCampo = tagCampo;
                            item.TipoExcecao = TipodeExcecao.Erro;
                            lista.Add(item);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < auditor.ResponsaveisTecnicos.Count; j++)
                        {
                            _linhaSelecionadaResponsavelEstrangeiro = j;

                            ResponsavelTecnicoFRE responsavelTecnicoFRE = new ResponsavelTecnicoFRE();
                            responsavelTecnicoFRE = auditor.ResponsaveisTecnicos[j];

                            try
                            {
                                AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(responsavelTecnicoFRE.PessoaResponsavelTecnico.NomePessoa);
                            }
                            catch (Exception ex)
                            {
                                item = new Validador();
                                item.MensagemExcecao = ex.Message;
                                item.OrigemExcecao = "Auditor";
                                item.TagCampo = tagCampo + "3_13";
                                if (responsavelTecnicoFRE.PessoaResponsavelTecnico.NomePessoa == "")
                                {
                                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                                }
                                else
                                {
                                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                                }
                                lista.Add(item);
                            }

                            try
                            {
                                AtribuirDataInicioAtuacaoResponsavelEstrangeiro(responsavelTecnicoFRE.DataInicialAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                            }
                            catch (Exception ex)
                            {
                                item = new Validador();
                                item.MensagemExcecao = ex.Message;
                                item.OrigemExcecao = "Auditor";
                                item.TagCampo = tagCampo + "3_14";
                                if (responsavelTecnicoFRE.DataInicialAtuacaoResponsavelTecnico == DateTime.MinValue)
                                {
                                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                                }
                                else
                                {
                                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                                }
                                lista.Add(item);
                            }

                            try
                            {
                                AtribuirDataFimAtuacaoResponsavelEstrangeiro(responsavelTecnicoFRE.DataTerminoAtuacaoResponsavelTecnico.ToString("d", Idioma.Cultura));
                            }
                            catch (Exception ex)
                            {
                                item = new Validador();
                                item.MensagemExcecao = ex.Message;
                                item.OrigemExcecao = "Auditor";
                                item.TagCampo = tagCampo + "3_15";
                                if (responsavelTecnicoFRE.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue)
                                {
                                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                                }
                                else
                                {
                                    item.TipoExcecao = grupoQuadroCamposNegocio.RetornaExcecao(item.TagCampo, TipoVerificacaoErro.Texto);
                                }
                                lista.Add(item);
                            }
                        }

                        try
                        {
                            ChecarDatasResponsavel(auditor.ResponsaveisTecnicos);
                        }
                        catch (Exception ex)
                        {
                            item = new Validador();
                            item.MensagemExcecao = ex.Message;
                            item.OrigemExcecao = "Auditor";
                            item.TagCampo = tagCampo;
                            item.TipoExcecao = TipodeExcecao.Erro;
                            lista.Add(item);
                        }
                    }
                }
            }

            // The selected indexes and auditor buffers of the kinds checked are left at the last
            // row visited.
            return lista;

        }

        /// <summary>
        /// Lista as pessoas cadastradadas na tabela Pessoa
        /// </summary>
        /// <returns></returns>
        public IList<Pessoa> ListarPessoas()
        {
            PessoaNegocios pessoaNegocios = new PessoaNegocios();
           return pessoaNegocios.Pessoas();
        }

        /// <summary>
        /// Forwards to the auditor person rules, whose state is whatever the last auditor setter or
        /// SalvarAuditor left there.
        /// </summary>
        public void IncluirAlteracaoPessoaAuditor()
        {
            _pessoaAuditorNegocios.IncluirAlteracaoPessoa();
        }

        /// <summary>
        /// Same forwarding for the responsible person rules.
        /// </summary>
        public void IncluirAlteracaoPessoaResponsavelTecnico()
        {
            _pessoaResponsavelTecnicoNegocios.IncluirAlteracaoPessoa();
        }

        /// <summary>
        /// Updates one auditor row only; persons, responsibles and addresses are not written.
        /// </summary>
        private void AtualizarAuditor(AuditorFormularioReferencia_v2 auditor)
        {
            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
            {
                auditorDados.Atualizar(auditor);
            }
        }

        /// <summary>
        /// Adds the national buffer to the list when List.Contains does not find it and it has both
        /// a name and an identification.
        /// </summary>
        private void AjustarListaAuditorNacional ()
        {
            if (!_auditoresFormularioReferenciaNacional.Contains(_AuditorFormularioReferenciaNacional))
            {
                if (!String.IsNullOrEmpty(_AuditorFormularioReferenciaNacional.PessoaAuditor.NomePessoa)&&!String.IsNullOrEmpty(_AuditorFormularioReferenciaNacional.PessoaAuditor.IdentificacaoPessoa))
                _auditoresFormularioReferenciaNacional.Add(_AuditorFormularioReferenciaNacional);
            }
        }

        private void AjustarListaAuditorEstrangeiro()
        {
            if (!_auditoresFormularioReferenciaNacional.Contains(_AuditorFormularioReferenciaEstrangeiro))
            {
                if (!String.IsNullOrEmpty(_AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.NomePessoa) && !String.IsNullOrEmpty(_AuditorFormularioReferenciaEstrangeiro.PessoaAuditor.IdentificacaoPessoa))
                    _auditoresFormularioReferenciaNacional.Add(_AuditorFormularioReferenciaEstrangeiro);
            }
        }

        private void AjustarListaResponsavelNacional()
        {
            if (!_auditoresFormularioReferenciaNacional[_linhaSelecionadaResponsavelNacional].ResponsaveisTecnicos.Contains(_responsavelTecnicoFRENacional))
            {
                if (!String.IsNullOrEmpty(_auditoresFormularioReferenciaNacional[_linhaSelecionadaResponsavelNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.NomePessoa) && !String.IsNullOrEmpty(_auditoresFormularioReferenciaNacional[_linhaSelecionadaResponsavelNacional].ResponsaveisTecnicos[_linhaSelecionadaResponsavelNacional].PessoaResponsavelTecnico.IdentificacaoPessoa))
                    _auditoresFormularioReferenciaNacional[_linhaSelecionadaResponsavelNacional].ResponsaveisTecnicos.Add(_responsavelTecnicoFRENacional);
            }
        }

        private void AjustarListaResponsavelEstrangeiro()
        {
            if (!_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro].ResponsaveisTecnicos.Contains(_responsavelTecnicoFREEstrangeiro))
            {
                if (!String.IsNullOrEmpty(_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico.NomePessoa) && !String.IsNullOrEmpty(_auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro].ResponsaveisTecnicos[_linhaSelecionadaResponsavelEstrangeiro].PessoaResponsavelTecnico.IdentificacaoPessoa))
                    _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaResponsavelEstrangeiro].ResponsaveisTecnicos.Add(_responsavelTecnicoFREEstrangeiro);
            }
        }

        /// <summary>
        /// Removes the auditor from the database, and from the pending list selected by its type at
        /// the given index. Salvar depends on that removal to end its loop.
        /// </summary>
        private void ExcluirAuditor(AuditorFormularioReferencia_v2 auditorExclusao, int contadorAuditoresCache)
        {
            using (AuditorFormularioReferenciaDados auditorDados = new AuditorFormularioReferenciaDados(Database, ASSINATURA_AUDITOR_FORMULARIO_REFERENCIA))
            {
                // The database delete comes first; if it throws, the queued item stays and
                // Salvar's loop ends with that exception.
                auditorDados.Excluir(auditorExclusao);

                if (auditorExclusao.TipoAuditor == Convert.ToInt32(TipoAuditor.Nacional))
                {
                    _auditoresExcluirNacional.RemoveAt(contadorAuditoresCache);
                }
                else
                {
                    _auditoresExcluirEstrangeiro.RemoveAt(contadorAuditoresCache);
                }
            }
        }

        /// <summary>
        /// Only rows already saved (positive number) are deleted from the database. Queued items
        /// that were never saved are ignored.
        /// </summary>
        private void ExcluirResponsavelTecnico(ResponsavelTecnicoFRE responsavelExclusao)
        {
            using (ResponsavelTecnicoFREDados responsavelTecnicoDados = new ResponsavelTecnicoFREDados(Database, ASSINTAURA_RESPONSAVEL_TECNICO_FRE))
            {
                if (responsavelExclusao.NumeroSequencialResponsavelTecnico > 0)
                {
                    // The delete is keyed by the numbers stored on the queued responsible itself.
                    responsavelTecnicoDados.Excluir(responsavelExclusao.Documento.NumeroSequencialDocumento, responsavelExclusao.AuditorFormularioReferencia.NumeroSequencialAuditor, responsavelExclusao.NumeroSequencialResponsavelTecnico);
                }
                
            }

        }

        /// <summary>
        /// Before 2019, a form that declares an auditor needs exactly one open-ended national
        /// auditor, and a form that declares none may have no open-ended auditor. _possuiAuditor
        /// must not be null here.
        /// </summary>
        private void VerificarEncerramentoAuditorAnteriorNacional()
        {
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                // An auditor counts as open-ended only when it has a start and no end; a row with
                // neither date is ignored.
                List<AuditorFormularioReferencia_v2> auditorAnterior = _auditoresFormularioReferenciaNacional.FindAll(delegate(AuditorFormularioReferencia_v2 a) { return a.DataInicioContratacaoAuditorServico != DateTime.MinValue && a.DataFimContratacaoAuditorServico == DateTime.MinValue; });

                if (_possuiAuditor.Value && auditorAnterior.Count < 1)
                    throw new ValorInvalidoExcecao("SEM_AUDITOR_ATIVO");

                if (!_possuiAuditor.Value && auditorAnterior.Count > 0)
                    throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR");

                // Example: two national rows with starts and no ends and the indicator true: the
                // first test passes, the second does not apply, and ENCERRAR_AUDITOR_ANTERIOR is
                // thrown.
                if (auditorAnterior.Count > 1)
                    throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR_ANTERIOR");
            }
        }

        /// <summary>
        /// Foreign counterpart, applying the same three rules to the foreign list.
        /// </summary>
        private void VerificarEncerramentoAuditorAnteriorEstrangeiro()
        {
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                List<AuditorFormularioReferencia_v2> auditorAnterior = _auditoresFormularioReferenciaEstrangeiro.FindAll(delegate(AuditorFormularioReferencia_v2 a) { return a.DataInicioContratacaoAuditorServico != DateTime.MinValue && a.DataFimContratacaoAuditorServico == DateTime.MinValue; });

                if (_possuiAuditor.Value && auditorAnterior.Count < 1)
                    throw new ValorInvalidoExcecao("SEM_AUDITOR_ATIVO");

                if (!_possuiAuditor.Value && auditorAnterior.Count > 0)
                    throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR");

                if (auditorAnterior.Count > 1)
                    throw new ValorInvalidoExcecao("ENCERRAR_AUDITOR_ANTERIOR");
            }
        }
        /// <summary>
        /// Requires the selected national auditor to have exactly one open-ended responsible when
        /// an auditor is declared, and none when it is not.
        /// </summary>
        private void VerificarEncerramentoResponsavelAnteriorNacional()
        {
            // Unlike the auditor checks, no document-year test applies, and the selected auditor
            // index must point at a row; a null indicator throws InvalidOperationException at
            // .Value.
            List<ResponsavelTecnicoFRE> responsavelAnterior = _auditoresFormularioReferenciaNacional[_linhaSelecionadaAuditorNacional].ResponsaveisTecnicos.FindAll(delegate(ResponsavelTecnicoFRE a) { return a.DataInicialAtuacaoResponsavelTecnico != DateTime.MinValue && a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue; });

            if (_possuiAuditor.Value && responsavelAnterior.Count < 1)
                throw new ValorInvalidoExcecao("SEM_RESPONSAVEL_ATIVO");

            if (!_possuiAuditor.Value && responsavelAnterior.Count > 0)
                throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL");

            if (responsavelAnterior.Count > 1)
                throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL_ANTERIOR");
        }

        /// <summary>
        /// Foreign counterpart with the same rules on the selected foreign auditor's responsibles.
        /// </summary>
        private void VerificarEncerramentoResponsavelAnteriorEstrangeiro()
        {
            List<ResponsavelTecnicoFRE> responsavelAnterior = _auditoresFormularioReferenciaEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].ResponsaveisTecnicos.FindAll(delegate(ResponsavelTecnicoFRE a) { return a.DataInicialAtuacaoResponsavelTecnico != DateTime.MinValue && a.DataTerminoAtuacaoResponsavelTecnico == DateTime.MinValue; });

            if (_possuiAuditor.Value && responsavelAnterior.Count < 1)
                throw new ValorInvalidoExcecao("SEM_RESPONSAVEL_ATIVO");

            if (!_possuiAuditor.Value && responsavelAnterior.Count > 0)
                throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL");

            if (responsavelAnterior.Count > 1)
                throw new ValorInvalidoExcecao("ENCERRAR_RESPONSAVEL_ANTERIOR");
        }
        #endregion

        /// <summary>
        /// Permite a liberaçao de objetos e recursos
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The entity references are cleared only once, and only when called from Dispose. The
            // base class releases its own resources afterwards.
            if (!IsDisposed)
            {
                IsDisposed = true;

                if (disposing)
                {
                    _AuditorFormularioReferenciaNacional = null;
                    _AuditorFormularioReferenciaEstrangeiro = null;
                }
            }

            // The base class Dispose runs on every call, including repeated ones.
            base.Dispose(disposing);
        }
    }
}
