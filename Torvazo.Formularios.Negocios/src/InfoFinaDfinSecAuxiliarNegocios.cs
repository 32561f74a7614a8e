/*
 * Loads, saves, validates, imports and exports the account rows of the securitization financial
 * forms. Each row holds one plan account with three descriptions and twelve value columns for one
 * security, demonstration type, information type and period. A page is prepared by Listar, which
 * registers plan versions for the document, creates any missing account rows and then reads them.
 * Rows are written by SalvarValoresPlanoConta, SalvarAll and the reuse and import paths, and these
 * call AtualizarPendenciaDocumento. VerificarErros reloads the data, checks that the expected
 * column is filled, and then runs the level-sum and formula checks of ValidarContas. One instance
 * carries its document, security, type codes, period and cached plan version from call to call, so
 * the order of calls matters.
 */
#region

using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Data;

#endregion

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// The class keeps state between calls: one instance carries a document number, a security
    /// number, type codes, a period, a cached plan version and several scratch fields. Database,
    /// Documento, LiteralTraduzida and AtualizarPendenciaDocumento are used from the NegociosBase
    /// base class. ExportarXml, ImportarXml, ImportarXmlQuadro, ImportarXmlQuadroITRDFP and
    /// VerificarErros override members of that base, so callers that work through the base type
    /// reach this class's versions.
    /// </summary>
    public class InfoFinaDfinSecAuxiliarNegocios : NegociosBase
    {
        private IList<DetalheDominio> _dominios;
        /// <summary>
        /// Each ASSINATURA constant is the second constructor argument of one data-access class.
        /// INFO_FINA_DFIN goes to InfoFinaDfinSecAuxiliarDados, VERSAO_PLANO_CONTAS to
        /// VersaoPlanoContaDados, CONTROLE_VERSAO_PLANO_CONTAS to ControleVersaoPlanoContaDados,
        /// PLANOCONTAS to DetalhePlanoContaDados, PERIODO_DEMONSTRACAO_FINANCEIRA to
        /// PeriodoSecuritizadoraDados and VALIDACAO_DADOS to ValidacaoPlanoContaDados. Changing one
        /// of these values changes what is handed to that data class.
        /// </summary>
        private const string ASSINATURA_INFO_FINA_DFIN = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";
        private const string ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_PLANOCONTAS = "4F97C3BE-0A4C-4320-AD3B-733256F54EC0";
        private const string ASSINATURA_IDIOMA = "78EF6043-05F2-4b86-80E5-26F23D9AED33";
        private const string ASSINATURA_DESCRICAO_DADOS = "D7BF6C99-AFAA-43a2-BF8B-C82461B7EFDB";
        private const string ASSINATURA_VALIDACAO_DADOS = "DFCA3EBC-7F0B-4c0e-B3A4-994D3D1F2391";
        private const string ASSINATURA_VERSAO_PLANO_CONTAS = "72003437-BF12-4f43-90BD-C355DAC90513";
        private const string ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS = "2A2F0729-F484-42e0-8E95-90EBE6281C6C";
        private const string ASSINATURA_PLANO_CONTAS_DADOS = "392E9D1D-11F5-4cfd-B876-6D46D711AB7D";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// NOME_ARQUIVO_XML names the older-format file, which ExportarXmlAntigo writes.
        /// NOME_ARQUIVO_XMLNovo names the new-format file. ExportarXml writes it, and ImportarXml
        /// appends it when it receives a folder instead of a file path.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "InformacaoFinanceiraDemonstracaoFinanceira.xml";
        private const string NOME_ARQUIVO_XMLNovo = "InfoFinaDfinSecAuxiliar.xml";

        /// <summary>
        /// This is the working row. VerificarExistenciaPlanoConta fills it for every missing
        /// account, and Salvar inserts whatever it holds at that moment, so it must be completely
        /// filled before Salvar runs. It is reassigned for every account visited, so no value
        /// survives from one account to the next.
        /// </summary>
        private InfoFinaDfinSecAuxiliar _informacaoFinanceiraDemonstracaoFinanceira = null;
        /// <summary>
        /// This is the main list of rows. The loading constructors fill it.
        /// BuscarQuantidadeRegistrosTodasMutacoes, ImportarXml and
        /// ReaproveitarFormularioSecuritizadora replace it with new content. The export constructor
        /// does not create it, so it is null on such an instance.
        /// </summary>
        private List<InfoFinaDfinSecAuxiliar> _informacaoFinanceiraDemonstracaoFinanceiraList = null;
        /// <summary>
        /// This is the export list. Only the export constructor creates it. ExportarXml,
        /// ExportarXmlAntigo and RetornarListaCompletaExportacao check it for null before use.
        /// </summary>
        private List<InfoFinaDfinSecAuxiliar> _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = null;
        /// <summary>
        /// VerificarErros sets this from Listar before it runs ValidarContas. ValidarPorFormula
        /// reads its first row when a cross-plan rule carries "5" as the document-type value. That
        /// rule therefore works only after VerificarErros has loaded a non-empty list.
        /// </summary>
        private IList<InfoFinaDfinSecAuxiliar> informacoes = null;

        private VersaoPlanoConta versaoPConOld = null;
        /// <summary>
        /// versaoPConNew is scratch for the latest version-control lookup.
        /// SalvarControleVersaoPlanoConta, VerificarExistenciaPlanoConta, Listar, SalvarAll,
        /// SalvarAllReaproveitamento and VerificarErros each overwrite it and then read it within
        /// the same method, so none depends on a value left by another.
        /// </summary>
        private VersaoPlanoConta versaoPConNew = null;

        /// <summary>
        /// The document and security numbers start at -1. The default constructor leaves them
        /// there, and the import, reuse and save paths set them before they query or write.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        private int _numeroIdentificacaoValorMobiliario = -1;
        /// <summary>
        /// The demonstration type, information type and period are set by the constructors, by
        /// Listar, by SalvarValoresPlanoConta and by the import and reuse paths. VerificarErros
        /// reads them to decide which page to reload and validate, so they must describe that page
        /// when validation runs.
        /// </summary>
        private int _codigoTipoDemonstracaoFinanceira = 0;
        private int _codigoTipoInformacaoFinanceira = 0;
        private int _indicadorRegimeFiduciario = 0;
        private int _numeroIdentificacaoPeriodo = 0;
        /// <summary>
        /// This is the cached plan version, where 0 means not yet known. Listar and VerificarErros
        /// look it up only while it is 0. VerificarExistenciaPlanoConta overwrites it whenever
        /// version control returns a number. Excluir resets it. Because of this, one instance
        /// reuses a single version across every type it lists, until the cache is reset.
        /// </summary>
        int numeroVersaoPlanoConta = 0;
        /// <summary>
        /// colResultado and nomesCollumn are scratch text for the column-sum rules.
        /// CalcularSomaColunas appends column names to nomesCollumn. ValidarPorFormula clears
        /// nomesCollumn after each bracketed rule, so names do not leak into the next rule's
        /// message.
        /// </summary>
        string colResultado = string.Empty;
        string nomesCollumn = string.Empty;
        /// <summary>
        /// The existe flags record which period numbers, from 1 to 12, the document has. The export
        /// methods set them, and RetornarColunas reads existe1, existe2 and existe3.
        /// </summary>
        bool existe1 = false;
        bool existe2 = false;
        bool existe3 = false;
        bool existe4 = false;
        bool existe5 = false;
        bool existe6 = false;
        bool existe7 = false;
        bool existe8 = false;
        bool existe9 = false;
        bool existe10 = false;
        bool existe11 = false;
        bool existe12 = false;
        /// <summary>
        /// This is the findings table. ValidarContas recreates it on every call. ValidarPorNivel
        /// and ValidarPorFormula write to it and are called only from ValidarContas, after the
        /// table exists.
        /// </summary>
        DataTable dtMensagens = null;
        /// <summary>
        /// VerificarErros builds both values. They are then passed to SalvarValidadores together
        /// with the findings, so they identify the page that the findings belong to.
        /// </summary>
        string nomeFormulario = "";
        string tagPagina = string.Empty;

        /// <summary>
        /// The default constructor reads nothing from the database. The document and security
        /// numbers stay at -1, Documento is not loaded and the list starts empty. The paths that
        /// use this constructor, such as import and reuse, set the document number themselves
        /// before they query or write.
        /// </summary>
        public InfoFinaDfinSecAuxiliarNegocios()
        {
            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDfinSecAuxiliar>();
        }

        /// <summary>
        /// Loads the rows for the given demonstration, information type and period. Listar resolves
        /// and caches the plan version as a side effect.
        /// </summary>
        public InfoFinaDfinSecAuxiliarNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario,
            int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDfinSecAuxiliar>();
            
            // Listar reads the document and security numbers from the fields, so they are assigned
            // above before this call. This constructor does not run SalvarControleVersaoPlanoConta
            // or VerificarExistenciaPlanoConta, so only rows that are already stored are read, and
            // no missing accounts are created.
            _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(codigoTipoDemonstracaoFinanceira,
                                                                                codigoTipoInformacaoFinanceira,
                                                                                    numeroIdentificacaoPeriodo));

            // Documento is loaded after the rows. The DocumentoNegocios here is built without a
            // number and is given it through Selecionar.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento = documentoNegocios.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Counts the loaded rows that have at least one non-zero column. The list is the one
        /// loaded by the constructor, and the argument is not used.
        /// </summary>
        public int BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            int qtdeRegistros = 0;
            foreach(InfoFinaDfinSecAuxiliar item in _informacaoFinanceiraDemonstracaoFinanceiraList)
            {
                // A row counts once, however many of its twelve columns are non-zero. For example,
                // a row with ValorConta1 = 0 and ValorConta4 = 3 adds 1, and a row whose twelve
                // columns are all zero adds nothing.
                if (item.ValorConta1 != Decimal.Zero ||
                    item.ValorConta2 != Decimal.Zero ||
                    item.ValorConta3 != Decimal.Zero ||
                    item.ValorConta4 != Decimal.Zero ||
                    item.ValorConta5 != Decimal.Zero ||
                    item.ValorConta6 != Decimal.Zero ||
                    item.ValorConta7 != Decimal.Zero ||
                    item.ValorConta8 != Decimal.Zero ||
                    item.ValorConta9 != Decimal.Zero ||
                    item.ValorConta10 != Decimal.Zero ||
                    item.ValorConta11 != Decimal.Zero ||
                    item.ValorConta12 != Decimal.Zero)
                {
                    qtdeRegistros++;
                }
            }
            return qtdeRegistros;
        }

        /// <summary>
        /// Counts the non-empty equity-change rows across the periods of the document type. DFP
        /// uses the current closing, the prior-year closing and the closing before that. Any other
        /// document type uses the informed and disclosed periods. The loaded list is replaced by
        /// these rows.
        /// </summary>
        public int BuscarQuantidadeRegistrosTodasMutacoes(int codigoTipoDocumento, int codigoTipoInformacaoFinanceira)
        {
            if (codigoTipoDocumento == (int)TipoDocumento.DFP)
            {
                // All three Listar calls use the cached plan version. The version that the first
                // call resolves, or that an earlier call on this instance left behind, is
                // therefore also used for the other two periods.
                _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDfinSecAuxiliar>();
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido, codigoTipoInformacaoFinanceira, (int)Torvazo.Formularios.Entidades.Periodo.Encerramento));
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido, codigoTipoInformacaoFinanceira, (int)Torvazo.Formularios.Entidades.Periodo.EncerramentoAnoAnterior));
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido, codigoTipoInformacaoFinanceira, (int)Torvazo.Formularios.Entidades.Periodo.EncerramentoAnoAnteriorUltimoAno));
            }
            else
            {
                // This branch reads two periods, against three for DFP. Rows of every period are
                // pooled into one list, so the count shows how many rows hold data but not which
                // period they belong to.
                _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDfinSecAuxiliar>();
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido, codigoTipoInformacaoFinanceira, (int)Torvazo.Formularios.Entidades.Periodo.Informado));
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido, codigoTipoInformacaoFinanceira, (int)Torvazo.Formularios.Entidades.Periodo.Divulgado));
            }

            // The count uses the same any-non-zero test as BuscarQuantidadeRegistros, applied to
            // the rebuilt list. For example, a DFP whose three periods hold 10, 0 and 4 non-empty
            // rows returns 14.
            int qtdeRegistros = 0;
            foreach (InfoFinaDfinSecAuxiliar item in _informacaoFinanceiraDemonstracaoFinanceiraList)
            {
                if (item.ValorConta1 != Decimal.Zero ||
                    item.ValorConta2 != Decimal.Zero ||
                    item.ValorConta3 != Decimal.Zero ||
                    item.ValorConta4 != Decimal.Zero ||
                    item.ValorConta5 != Decimal.Zero ||
                    item.ValorConta6 != Decimal.Zero ||
                    item.ValorConta7 != Decimal.Zero ||
                    item.ValorConta8 != Decimal.Zero ||
                    item.ValorConta9 != Decimal.Zero ||
                    item.ValorConta10 != Decimal.Zero ||
                    item.ValorConta11 != Decimal.Zero ||
                    item.ValorConta12 != Decimal.Zero)
                {
                    qtdeRegistros++;
                }
            }
            return qtdeRegistros;
        }

        /// <summary>
        /// Same as the five-argument constructor, except that rows are read only when carregarLista
        /// is set. Otherwise the list starts empty.
        /// </summary>
        public InfoFinaDfinSecAuxiliarNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario,
                                    int codigoTipoDemonstracaoFinanceira,
                                    int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo, bool carregarLista)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDfinSecAuxiliar>();
            // When carregarLista is false, no rows are read and the cached version stays 0. The
            // first later Listar call then resolves the version itself. Documento is still loaded
            // below in either case.
            if (carregarLista)
            {
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(
                    Listar(codigoTipoDemonstracaoFinanceira,
                           codigoTipoInformacaoFinanceira,
                           numeroIdentificacaoPeriodo));
            }

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento = documentoNegocios.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Export constructor. Only the export list is created, so the main list stays null, and
        /// members that read it will fail on this instance.
        /// </summary>
        public InfoFinaDfinSecAuxiliarNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, bool blnExportacao)
        {
            // Only the document and security numbers are set here. The type codes and period keep
            // their defaults of 0. ListarExportacao and the period lookup of the export methods
            // use only those two numbers.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = new List<InfoFinaDfinSecAuxiliar>();

            // When blnExportacao is false, the export list still exists but stays empty.
            // ExportarXml then writes both files with no rows instead of skipping them.
            if (blnExportacao)
                _informacaoFinanceiraDemonstracaoFinanceiraListExportacao.AddRange(ListarExportacao());

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento = documentoNegocios.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Prepares and loads one form page. The active plan versions are first registered for the
        /// document, then a row is made to exist for every plan account, and only then is the data
        /// read. The reading step depends on the rows created by the previous two steps.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> Listar(int codigoTipoEmpresa, int codigoTipoDocumento,
                                                      int codigoTipoDemonstracaoFinanceira,
                                                      int codigoTipoInformacaoFinanceira,
                                                      int numeroIdentificacaoPeriodo)
        {
            try
            {
                // These fields are set before the helpers run, because
                // VerificarExistenciaPlanoConta reads the period from _numeroIdentificacaoPeriodo
                // rather than from a parameter. VerificarErros later reads the same fields to know
                // which page it validates.
                _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
                _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
                _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;

                // SalvarControleVersaoPlanoConta takes the information type before the
                // demonstration type, while VerificarExistenciaPlanoConta takes them the other way
                // round. The two calls here pass them in the order each method expects.
                SalvarControleVersaoPlanoConta(codigoTipoEmpresa, codigoTipoDocumento,
                    codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira);

                // This step looks up the version just registered in version control and stores it
                // in numeroVersaoPlanoConta when one is found. It then inserts or updates one row
                // per plan account, so the read below sees every account.
                VerificarExistenciaPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira);

                // When a version was found above, the cache is now non-zero, so this read skips
                // its own version lookup. It uses the same version that created the rows, which
                // keeps the rows read consistent with the rows just made.
                return Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira,
                              numeroIdentificacaoPeriodo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ImportarInformacoesArquivoSecuritizadora()
        {
        }

        /// <summary>
        /// Registers in version control every active plan version for this company type, document
        /// type, information type and demonstration type that the document does not yet have. After
        /// the loop, versaoPConNew and versaoPConOld reflect only the last version processed.
        /// </summary>
        public void SalvarControleVersaoPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoInfoFinanceira, int codigoTipoDemFinanceira)
        {
            IList<VersaoPlanoConta> versaoPC = new List<VersaoPlanoConta>();
            // Both fields are cleared first. When no active version exists, neither keeps a value
            // from an earlier call.
            versaoPConNew = null;
            versaoPConOld = null;
            using (VersaoPlanoContaDados dados = new VersaoPlanoContaDados(Database, ASSINATURA_VERSAO_PLANO_CONTAS))
            {
                // ListarAtivos supplies the versions. When one combination has several active
                // versions, each of them is checked and registered separately in the loop below.
                versaoPC = dados.ListarAtivos(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInfoFinanceira, codigoTipoDemFinanceira);
            }
            if (versaoPC.Count > 0)
            {
                foreach (VersaoPlanoConta v in versaoPC)
                {
                    // A new ControleVersaoPlanoContaDados is opened and disposed for every version
                    // visited.
                    using (ControleVersaoPlanoContaDados documentoControleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        // The lookup key is the document number plus the six values of
                        // VersaoPlanoConta. The type codes are passed as text, and the version
                        // number and active flag come from v, so each active version is matched on
                        // its own.
                        versaoPConNew = documentoControleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, 
                                                                            new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), 
                                                                            codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(),
                                                                            v.NumeroVersaoPlanoConta, v.IndicadorVersaoAtiva));
                        if (versaoPConNew == null)
                        {
                            // When the document has no entry for this version, one is inserted and
                            // then read back. versaoPConNew therefore ends up holding the stored
                            // entry rather than null.
                            documentoControleVersaoPlanoContaDados.Salvar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), 
                                                                                    codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(),
                                                                                    codigoTipoInfoFinanceira.ToString(), v.NumeroVersaoPlanoConta, v.IndicadorVersaoAtiva));
                            versaoPConNew = documentoControleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, 
                                                                                                new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(),
                                                                                                    codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), v.NumeroVersaoPlanoConta, v.IndicadorVersaoAtiva));
                        }
                        else
                        {
                            // For an entry that already existed, versaoPConOld records v from the
                            // active list, not the stored entry. versaoPConNew keeps the stored
                            // entry that was found.
                            versaoPConOld = v;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the values straight to the data layer. The demonstration type, version and
        /// information type go as text and the rest as numbers. Unlike Salvar and Atualizar, this
        /// method makes no pendency update afterwards.
        /// </summary>
        public void SalvarPlanoContas(int numeroIdentificacaoValorMobiliario, int codigoTipoEmpresa, int codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira,
                                                string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, int codigoIdioma)
        {
            using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
            {
                dados.SalvarPlanoContas(numeroIdentificacaoValorMobiliario, codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, 
                    numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira, codigoIdioma);
            }
        }

        /// <summary>
        /// Makes sure the security has one row per plan account for the current period. Missing
        /// accounts are inserted with the plan description and zero values. Existing rows are
        /// updated with the current plan entry.
        /// </summary>
        public void VerificarExistenciaPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {
            // Both helpers are built once for the document and reused to fill the form and
            // document entities of every account that needs a new row.
            DocumentoNegocios documentoGer = new DocumentoNegocios(_numeroSequencialDocumento);
            FormularioSecuritizadoraNegocios SecGer = new FormularioSecuritizadoraNegocios(_numeroSequencialDocumento);

            using (ControleVersaoPlanoContaDados documentoControleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                // The version is resolved from the version control of this document. When nothing
                // is found, the cached numeroVersaoPlanoConta is kept from earlier calls.
                versaoPConNew = documentoControleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), "", true));
            }

            if (versaoPConNew != null)
            {
                // An empty version text is skipped, and the cache keeps its earlier value. A
                // non-empty text that is not numeric makes Convert.ToInt32 throw, and the whole
                // preparation stops before any row is touched.
                if (!String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                {
                    numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                }
            }

            // Both data objects stay open for the whole loop. Salvar and Atualizar, called inside
            // it, open their own InfoFinaDfinSecAuxiliarDados for each row.
            using (DetalhePlanoContaDados dadosPlanoDetalhe = new DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            {
                using (PeriodoSecuritizadoraDados periodoSecuritizadora = new PeriodoSecuritizadoraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
                {
                    IList<DetalhePlanoConta> detalhesPlano = null;

                    IList<PeriodoSecuritizadora> listaPeriodoSecutitizadora = periodoSecuritizadora.Listar(_numeroSequencialDocumento);

                    // The plan details are requested for this document, company type, document
                    // type, demonstration type and information type, using the version resolved
                    // above, the configured language text and the period held in the field. An
                    // empty result means no row is created or updated.
                    detalhesPlano = dadosPlanoDetalhe.ListarDetalhePlanoConta(_numeroSequencialDocumento, codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira, Idioma.IdiomaConfigurado, this._numeroIdentificacaoPeriodo);
                    foreach (DetalhePlanoConta item in detalhesPlano)
                    {
                        int idioma = (int)(Idiomas.Ingles);
                        if (Idioma.IdiomaConfigurado == "PT-BR")
                            idioma = (int)(Idiomas.Portugues);

                        _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        // The existing-row lookup takes its key from several sources. The company
                        // type, document type and information type come from the plan detail, the
                        // demonstration type from the parameter, the version from the cache, and
                        // the period from the field. For example, detail account 1.01 under cached
                        // version 3 is looked up with version "3" and account "1.01".
                        _informacaoFinanceiraDemonstracaoFinanceira = VerificarExisteciaPlanoContaSelecionar(_numeroIdentificacaoValorMobiliario, Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa), Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento)
                                                                        , codigoTipoDemonstracaoFinanceira.ToString(), numeroVersaoPlanoConta.ToString(), item.PlanoConta.NumeroConta, item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString(),
                                                                        this._numeroIdentificacaoPeriodo);

                        if (_informacaoFinanceiraDemonstracaoFinanceira == null)
                        {
                            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();
                            // The form entity is fetched again for each new row. The document
                            // entity is then placed inside it, and the lines below write the type
                            // codes into that nested document.
                            _informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.FormularioSecuritizadora = SecGer.RetornarEntidadePreenchida();
                            _informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.FormularioSecuritizadora.Documento = documentoGer.RetornarDocumento();
                            _informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario = _numeroIdentificacaoValorMobiliario;
                            _informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento = codigoTipoDocumento;
                            _informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa = codigoTipoEmpresa;
                            // The nested document takes its type from the plan detail. The row's
                            // own CodigoTipoDocumento, set a few lines above, came from the
                            // parameter, so the two agree only when the detail belongs to the
                            // requested document type.
                            _informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CodigoTipoDocumento = Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                            _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta = item.PlanoConta;
                            _informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(item.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                            _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString();
                            _informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = item.DescricaoConta;
                            _informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = _numeroIdentificacaoPeriodo;

                            // Salvar stores _informacaoFinanceiraDemonstracaoFinanceira, so the
                            // new row must be fully filled in before this call.
                            _informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Salvar();
                        }
                        else
                        {
                            // An existing row keeps its stored values and descriptions, and only
                            // PlanoConta is replaced by the current plan entry before the update.
                            // Each update, like each insert, makes its own pendency update, so a
                            // plan of 40 accounts leads to 40 pendency calls.
                            _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta = item.PlanoConta;
                            Atualizar(_informacaoFinanceiraDemonstracaoFinanceira);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Passes the lookup straight to the data layer. VerificarExistenciaPlanoConta treats a
        /// null result as meaning that the account has no row for that period.
        /// </summary>
        public InfoFinaDfinSecAuxiliar VerificarExisteciaPlanoContaSelecionar(int numeroidentificacaoValorMobiliario, int codigoTipoEmpresa, int codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta, string numeroConta, string codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodoDFin)
        {
            try
            {
                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    return dados.VerificarExisteciaPlanoConta(numeroidentificacaoValorMobiliario, codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, numeroConta, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodoDFin);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts _informacaoFinanceiraDemonstracaoFinanceira, marks the document as pending, and
        /// returns the new identifier.
        /// </summary>
        public int Salvar()
        {
            try
            {
                int ret = 0;
                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // The working row is inserted as it stands. Its identifier is not set here, so
                    // the caller has to store the returned value, as VerificarExistenciaPlanoConta
                    // does.
                    ret = dados.Salvar(_informacaoFinanceiraDemonstracaoFinanceira);
                }

                // The pendency update runs only after a successful insert. If the insert throws,
                // the rethrow below skips it.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates the given row and marks the document as pending, so repeated calls repeat the
        /// pendency update.
        /// </summary>
        public void Atualizar(InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceiraSecuritizadora)
        {
            try
            {
                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // The row to update comes from the argument, not from the working row. The
                    // document number for the pendency update still comes from the field, so it
                    // must match the row's document.
                    dados.Atualizar(informacaoFinanceiraDemonstracaoFinanceiraSecuritizadora);
                }
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the rows of one demonstration, information type and period for the current
        /// security, in the configured language. The plan version is resolved once and cached in
        /// numeroVersaoPlanoConta. A value of 0 means it is not yet known.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> Listar(int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                IList<InfoFinaDfinSecAuxiliar> ret = null;
                // Both helpers are built on every call from the document number held in the field.
                // On an instance whose number is still -1, they look up -1.
                var documentoNegocios1 = new DocumentoNegocios(_numeroSequencialDocumento);
                var formularioGer = new FormularioSecuritizadoraNegocios(_numeroSequencialDocumento);
                // The language test is an exact, case-sensitive string comparison. Only "PT-BR"
                // selects Portuguese, and any other setting, including "pt-BR", selects English.
                int idioma = (int)(Idiomas.Ingles);
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)(Idiomas.Portugues);

                // Once a version has been found it is reused for every later type listed by this
                // instance. Only Excluir resets the cache to 0.
                if (numeroVersaoPlanoConta == 0)
                {
                    using (ControleVersaoPlanoContaDados documentoControleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        // This lookup passes an empty version and false as the active flag, while
                        // VerificarExistenciaPlanoConta passes true. The document type comes from
                        // the document, and the company type comes from the form.
                        versaoPConNew = documentoControleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(documentoNegocios1.RetornarTipoDocumento().ToString(), formularioGer.RetornarTipoEmpresa().ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), string.Empty, false));
                    }

                    if (versaoPConNew != null)
                    {
                        if (!String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                        {
                            numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                        }
                    }
                }

                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // ListarCompleto receives the security from the field, the demonstration and
                    // information types, the language id, the period, the cached version (0 when
                    // none was found), the company type, and the document type of the form's
                    // document.
                    ret = dados.ListarCompleto(_numeroIdentificacaoValorMobiliario,
                                                        codigoTipoDemonstracaoFinanceira,
                                                        codigoTipoInformacaoFinanceira, idioma, numeroIdentificacaoPeriodo, numeroVersaoPlanoConta, formularioGer.RetornarTipoEmpresa(), formularioGer.RetornarEntidadePreenchida().Documento.CodigoTipoDocumento);

                    foreach (InfoFinaDfinSecAuxiliar item in ret)
                    {
                        {
                            // Every row is given the full form entity again, because the data
                            // layer returns rows without it.
                            item.PeriodoSecuritizadora.FormularioSecuritizadora = formularioGer.RetornarEntidadePreenchida();
                        }
                    }
                }

                // The data layer's list is returned as it is. The constructors and other callers
                // copy its items into their own lists with AddRange.
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Uses the security held in the field. The overload below accepts another security, which
        /// is how ReaproveitarFormularioSecuritizadora reads the rows it copies.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> ListarAll()
        {
            return ListarAll(_numeroIdentificacaoValorMobiliario);
        }
        public IList<InfoFinaDfinSecAuxiliar> ListarAll(int numeroIdentificacaoValorMobiliario)
        {
            try
            {
                IList<InfoFinaDfinSecAuxiliar> ret = null;

                int idioma = (int)(Idiomas.Ingles);
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)(Idiomas.Portugues);

                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // Unlike Listar, this path passes no type, period or plan version, and the
                    // rows come back without the form entity being filled in again.
                    ret = dados.ListarAll(numeroIdentificacaoValorMobiliario, false);
                }

                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads every row of the current security for export, including those the plain ListarAll
        /// would leave out because of its flag.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> ListarExportacao()
        {
            try
            {
                IList<InfoFinaDfinSecAuxiliar> ret = null;

                int idioma = (int)(Idiomas.Ingles);
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)(Idiomas.Portugues);

                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // The security comes from the field, so the export constructor assigns
                    // _numeroIdentificacaoValorMobiliario before it calls this method.
                    ret = dados.ListarAll(_numeroIdentificacaoValorMobiliario, true);
                }

                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Compares a period's dates with a partner period from the same list. For
        /// EncerramentoAnoAnterior the partner is the Informado period, for period number 5 it is
        /// the Divulgado period, and any other period returns false. When no partner is found, the
        /// comparison is made against a newly created PeriodoSecuritizadora, so its default dates
        /// decide the result.
        /// </summary>
        private bool VerificaTrimestreDreDra(PeriodoSecuritizadora periodo,IList<PeriodoSecuritizadora> periodos)
        {
            bool ret = false;
            PeriodoSecuritizadora periodoAComparar = new PeriodoSecuritizadora();

            if (periodo.NumeroIdentificacaoPeriodo == (int)Torvazo.Formularios.Entidades.Periodo.EncerramentoAnoAnterior)
            {
                foreach (PeriodoSecuritizadora item in periodos)
                {
                    if (item.NumeroIdentificacaoPeriodo == (int)Torvazo.Formularios.Entidades.Periodo.Informado)
                    {
                        periodoAComparar = item;
                        break;
                    }
                }
                if ((periodo.DataInicio == periodoAComparar.DataInicio) && (periodo.DataTermino == periodoAComparar.DataTermino))
                    ret = true;
            }
            else if (periodo.NumeroIdentificacaoPeriodo == 5)
            {
                foreach (PeriodoSecuritizadora item in periodos)
                {
                    if (item.NumeroIdentificacaoPeriodo == (int)Torvazo.Formularios.Entidades.Periodo.Divulgado)
                    {
                        periodoAComparar = item;
                        break;
                    }
                }
                if ((periodo.DataInicio == periodoAComparar.DataInicio) && (periodo.DataTermino == periodoAComparar.DataTermino))
                    ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Looks up one row by security, company type, document type, demonstration type, version,
        /// account, information type and period. It passes the configured language id, which is
        /// Portuguese for "PT-BR" and English otherwise.
        /// </summary>
        public InfoFinaDfinSecAuxiliar Selecionar(int numeroIdentificacaoValorMobiliario, int codigoTipoEmpresa, int codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta, string numeroConta, string codigoTipoInformacaoFinanceira, string numeroIdentificacaoPeriodo, long codigoIdioma)
        {
            try
            {
                int idioma = (int)(Idiomas.Ingles);
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)(Idiomas.Portugues);


                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    return dados.Selecionar(numeroIdentificacaoValorMobiliario, codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, numeroConta, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo, idioma);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Looks up one row by document number and period instead of by security, with every key
        /// passed as text. ValidarPorFormula makes the same data-layer call to fetch the other
        /// plan's account in a cross-plan rule.
        /// </summary>
        public InfoFinaDfinSecAuxiliar Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroConta)
        {
            try
            {
                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    return dados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, codigoTipoEmpresa, codigoTipoDocumento, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira,
                                                            codigoTipoDemonstracaoFinanceira, numeroConta);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Esse método exclui os planos de contas da DFP
        /// </summary>
        public void ExcluirDadosRelacionadosRegimeFiduciario(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
        {
            // Both fields are set before listing, because Listar reads the security and document
            // numbers from them.
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _numeroSequencialDocumento = numeroSequencialDocumento;
                
            List<InfoFinaDfinSecAuxiliar> list = new List<InfoFinaDfinSecAuxiliar>();
            // Period 0 is used for the three demonstrations tied to the fiduciary regime. Equity
            // changes are not removed.
            list.AddRange(Listar((int)TipoDemonstracaoFinanceira.Resultado, (int)TipoInformacaoFinanceira.DFPITRAuditada, 0));
            // The second and third calls reuse the plan version that the first call cached. The
            // version stays cached until the deletions below reset it.
            list.AddRange(Listar((int)TipoDemonstracaoFinanceira.BalancoPatrimonial, (int)TipoInformacaoFinanceira.DFPITRAuditada, 0));
            list.AddRange(Listar((int)TipoDemonstracaoFinanceira.FluxoCaixa, (int)TipoInformacaoFinanceira.DFPITRAuditada, 0));
            // The whole list is read before anything is deleted. Rows that share a security,
            // information type and demonstration type repeat the same delete call, and each call
            // clears the version cache again.
            foreach (InfoFinaDfinSecAuxiliar item in list)
            {
                // The stored type codes are text, so int.Parse throws on an empty or non-numeric
                // code.
                Excluir(item.NumeroIdentificacaoValorMobiliario, 
                        int.Parse(item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira), 
                        int.Parse(item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira), 
                        item.CodigoTipoDocumento, item.CodigoTipoEmpresa);
            }
        }

        /// <summary>
        /// Deletes in two steps: first the data rows of the security for the given information and
        /// demonstration types, then the matching version-control entries. No pendency update is
        /// made here.
        /// </summary>
        public void Excluir(int NumeroIdentificacaoValorMobiliario, int CodigoTipoInformacaoFinanceira, int CodigoTipoDemonstracaoFinanceira, int codigoTipoDocumento, int codigoTipoEmpresa)
        {
            try
            {
                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    dados.Excluir(NumeroIdentificacaoValorMobiliario,
                        CodigoTipoInformacaoFinanceira.ToString(),
                        CodigoTipoDemonstracaoFinanceira.ToString());
                }
                using (ControleVersaoPlanoContaDados DocumentoControleVersaoDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    // The cache reset comes after the version-control delete inside the same
                    // block. If either delete throws, the reset is skipped and the cache keeps its
                    // old version.
                    DocumentoControleVersaoDados.Excluir(NumeroIdentificacaoValorMobiliario, codigoTipoDocumento, codigoTipoEmpresa, CodigoTipoDemonstracaoFinanceira, CodigoTipoInformacaoFinanceira);
                    // Clears the cached version so the next Listar resolves it again after the
                    // control rows are deleted.
                    numeroVersaoPlanoConta = 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the export list in the new format, then writes the older format alongside it.
        /// Both files are placed in the given folder.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The paths are built by appending a backslash and the file name, so the folder is
            // expected without a trailing separator. A folder named out becomes
            // out\InfoFinaDfinSecAuxiliar.xml, and a folder that already ends in a backslash gets
            // two.
            string caminhoArquivoAntigo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XMLNovo;

            // Only the constructor with blnExportacao set fills the export list. Otherwise nothing
            // is written in either format.
            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
                Serializador.SerializarXml(_informacaoFinanceiraDemonstracaoFinanceiraListExportacao,
                                       caminhoArquivo);

            // ExportarXmlAntigo writes the older format and checks the export list for null on its
            // own, so this call is safe to make even when the new-format file was skipped.
            ExportarXmlAntigo(caminhoArquivoAntigo);
        }

        public List<InfoFinaDfinSecAuxiliar> RetornarListaAuxiliarCompletaExportacao()
        {
            // The list object itself is returned, not a copy, so changes made by the caller appear
            // in later exports. It is null unless the export constructor ran.
            return _informacaoFinanceiraDemonstracaoFinanceiraListExportacao;
        }

        public List<DemonstracaoFinanceiraValorMobiliario> RetornarListaCompletaExportacao()
        {
            List<DemonstracaoFinanceiraValorMobiliario> demFins = new List<DemonstracaoFinanceiraValorMobiliario>();
            DemonstracaoFinanceiraValorMobiliario demFin = new DemonstracaoFinanceiraValorMobiliario();

            // Returns the rows converted to the older format. Rows that produce no column are
            // dropped.
            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
            {
                // The periods come from PeriodoSecuritizadoraNegocios for the document. Their
                // numbers set the existe flags below, and numbers outside 1 to 12 are ignored.
                var periodoGer = new PeriodoSecuritizadoraNegocios(_numeroSequencialDocumento);
                List<PeriodoSecuritizadora> periodos = new List<PeriodoSecuritizadora>();
                periodos.AddRange(periodoGer.Listar());

                // The existeN flags are only ever set, never cleared. They therefore reflect every
                // period seen by this instance, and RetornarColunas reads them.
                foreach(PeriodoSecuritizadora idi in periodos)
                {
                    switch(idi.NumeroIdentificacaoPeriodo)
                    {
                        case  1:
                            existe1 = true;
                            break;
                        case 2:
                            existe2 = true;
                            break;
                        case 3:
                            existe3 = true;
                            break;
                        case 4:
                            existe4 = true;
                            break;
                        case 5:
                            existe5 = true;
                            break;
                        case 6:
                            existe6 = true;
                            break;
                        case 7:
                            existe7 = true;
                            break;
                        case 8:
                            existe8 = true;
                            break;
                        case 9:
                            existe9 = true;
                            break;
                        case 10:
                            existe10 = true;
                            break;
                        case 11:
                            existe11 = true;
                            break;
                        case 12:
                            existe12 = true;
                            break;
                        default:
                            break;
                    }
                }

                // Each export row goes through ConverterEntidade. For example, with existe1 set, a
                // result row whose ValorConta1 is 0 still yields one column and is kept.
                foreach (InfoFinaDfinSecAuxiliar infoIn in _informacaoFinanceiraDemonstracaoFinanceiraListExportacao)
                {
                    demFin = new DemonstracaoFinanceiraValorMobiliario();
                    demFin = ConverterEntidade(infoIn);
                    if (demFin.ColunasDemonstracaoFinanceiraValorMobiliario.Count > 0)
                    {
                        demFins.Add(demFin);
                    }
                }
            }
            return demFins;
        }

        /// <summary>
        /// Writes the older format by itself. It sets the same period flags as
        /// RetornarListaCompletaExportacao, converts each export row, and serializes the rows that
        /// yield at least one column. Nothing is written when the export list is null.
        /// </summary>
        public void ExportarXmlAntigo(string caminhoArquivoAntigo)
        {
            List<DemonstracaoFinanceiraValorMobiliario> demFins = new List<DemonstracaoFinanceiraValorMobiliario>();
            DemonstracaoFinanceiraValorMobiliario demFin = new DemonstracaoFinanceiraValorMobiliario();
            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
            {
                var periodoGer = new PeriodoSecuritizadoraNegocios(_numeroSequencialDocumento);
                List<PeriodoSecuritizadora> periodos = new List<PeriodoSecuritizadora>();
                periodos.AddRange(periodoGer.Listar());

                foreach (PeriodoSecuritizadora idi in periodos)
                {
                    switch (idi.NumeroIdentificacaoPeriodo)
                    {
                        case 1:
                            existe1 = true;
                            break;
                        case 2:
                            existe2 = true;
                            break;
                        case 3:
                            existe3 = true;
                            break;
                        case 4:
                            existe4 = true;
                            break;
                        case 5:
                            existe5 = true;
                            break;
                        case 6:
                            existe6 = true;
                            break;
                        case 7:
                            existe7 = true;
                            break;
                        case 8:
                            existe8 = true;
                            break;
                        case 9:
                            existe9 = true;
                            break;
                        case 10:
                            existe10 = true;
                            break;
                        case 11:
                            existe11 = true;
                            break;
                        case 12:
                            existe12 = true;
                            break;
                        default:
                            break;
                    }
                }

                foreach (InfoFinaDfinSecAuxiliar infoIn in _informacaoFinanceiraDemonstracaoFinanceiraListExportacao)
                {
                    demFin = new DemonstracaoFinanceiraValorMobiliario();
                    demFin = ConverterEntidade(infoIn);
                    if (demFin.ColunasDemonstracaoFinanceiraValorMobiliario.Count > 0)
                    {
                        demFins.Add(demFin);
                    }
                }
                // The file is written even when no row qualifies. The result is then a file
                // holding an empty list.
                Serializador.SerializarXml(demFins, caminhoArquivoAntigo);
            }
        }

        /// <summary>
        /// Converts one row to the older format. The columns come from RetornarColunas, and the
        /// descriptions are kept in Portuguese, English and Spanish, in that order.
        /// </summary>
        private DemonstracaoFinanceiraValorMobiliario ConverterEntidade(InfoFinaDfinSecAuxiliar infoIn)
        {
            DemonstracaoFinanceiraValorMobiliario demIn = new DemonstracaoFinanceiraValorMobiliario();
            demIn.ColunasDemonstracaoFinanceiraValorMobiliario = RetornarColunas(infoIn);
            demIn.DescricoesContaDemonstracaoFinanceiraValorMobiliario = RetonarDescricoes(infoIn);
            // Only the security number and the row identifier are copied onto the older entity.
            // The row's types and period travel inside the columns and the plan entry.
            demIn.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario = infoIn.NumeroIdentificacaoValorMobiliario;
            demIn.NumeroIdentificacaoDemonstracaoFinanceira =
                infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
            demIn.PlanoConta = infoIn.PlanoConta;
            return demIn;
        }

        /// <summary>
        /// Each non-empty description becomes one entry tagged with its language and linked to the
        /// row identifier. A row with only DescricaoConta1 filled yields one Portuguese entry, and
        /// a row with all three filled yields three entries.
        /// </summary>
        private List<DescricaoContaDemonstracaoFinanceiraValorMobiliario> RetonarDescricoes(InfoFinaDfinSecAuxiliar infoIn)
        {
            List<DescricaoContaDemonstracaoFinanceiraValorMobiliario> descricoes =
                new List<DescricaoContaDemonstracaoFinanceiraValorMobiliario>();
            DescricaoContaDemonstracaoFinanceiraValorMobiliario idi;

            if (!String.IsNullOrEmpty(infoIn.DescricaoConta1))
            {
                idi = new DescricaoContaDemonstracaoFinanceiraValorMobiliario();
                idi.DescricaoConta = infoIn.DescricaoConta1;
                idi.Idioma = new Idioma((int)Idiomas.Portugues, "", "");
                idi.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                    infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                descricoes.Add(idi);
            }

            if (!String.IsNullOrEmpty(infoIn.DescricaoConta2))
            {
                idi = new DescricaoContaDemonstracaoFinanceiraValorMobiliario();
                idi.DescricaoConta = infoIn.DescricaoConta2;
                idi.Idioma = new Idioma((int)Idiomas.Ingles, "", "");
                idi.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                    infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                descricoes.Add(idi);
            }

            if (!String.IsNullOrEmpty(infoIn.DescricaoConta3))
            {
                idi = new DescricaoContaDemonstracaoFinanceiraValorMobiliario();
                idi.DescricaoConta = infoIn.DescricaoConta3;
                idi.Idioma = new Idioma((int)Idiomas.Espanhol, "", "");
                idi.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                    infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                descricoes.Add(idi);
            }


            return descricoes;
        }

        /// <summary>
        /// Each demonstration type exports one column. Result and balance sheet export column 1 as
        /// the closing period, but only when period 1 exists. Equity changes export column 2, but
        /// only when period 2 exists. Cash flow exports column 4, but only when period 3 exists.
        /// Zero values are exported as well.
        /// </summary>
        private List<ColunaDemonstracaoFinanceiraValorMobiliario> RetornarColunas(InfoFinaDfinSecAuxiliar infoIn)
        {
            List<ColunaDemonstracaoFinanceiraValorMobiliario> colunas = new List<ColunaDemonstracaoFinanceiraValorMobiliario>();
            ColunaDemonstracaoFinanceiraValorMobiliario colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
            if (existe1) //Significa que o infoIn está na demonstração de resultado ou balanço patrimonial
            {
                // The demonstration type is stored as text, so it is compared with the enum
                // value's ToString(). Result rows and balance-sheet rows share this branch.
                if (infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.Resultado).ToString() ||
                    infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.BalancoPatrimonial).ToString())
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    // The column is labelled with the Encerramento period code, whatever period
                    // the row itself belongs to.
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = (int)Torvazo.Formularios.Entidades.Periodo.Encerramento;
                    colIn.ValorConta = infoIn.ValorConta1;
                    colunas.Add(colIn);
                }
            }
            if (existe2) //Significa que o infoIn está na demonstração da mutação do patrimonio liquido
            {
                if (infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.Mutacao).ToString())
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    // Equity rows are labelled with the EncerramentoAnoAnterior code and take
                    // their value from column 2.
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = (int)Torvazo.Formularios.Entidades.Periodo.EncerramentoAnoAnterior;
                    colIn.ValorConta = infoIn.ValorConta2;
                    colunas.Add(colIn);
                }
            }
            if (existe3) //Significa que o infoIn está na demonstração de fluxo de caixa
            {
                if (infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.FluxoCaixa).ToString())
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    // Cash-flow rows are labelled with the EncerramentoAnoAnteriorUltimoAno code
                    // and take their value from ValorConta4.
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = (int)Torvazo.Formularios.Entidades.Periodo.EncerramentoAnoAnteriorUltimoAno;
                    colIn.ValorConta = infoIn.ValorConta4;
                    colunas.Add(colIn);
                }
            }

            return colunas;
        }

        /// <summary>
        /// Builds one entry for every non-zero column. Rows of any type other than equity changes
        /// label column n with period number n. Equity rows share the row's own period object,
        /// except for column 2, which takes its period number from the _numeroIdentificacaoPeriodo
        /// field. For example, a balance-sheet row with ValorConta1 = 10 and ValorConta5 = 7 yields
        /// two entries, for periods 1 and 5.
        /// </summary>
        private List<ColunaDemonstracaoFinanceiraValorMobiliario> RetornarColunas2(InfoFinaDfinSecAuxiliar infoIn)
        {
            List<ColunaDemonstracaoFinanceiraValorMobiliario> colunas = new List<ColunaDemonstracaoFinanceiraValorMobiliario>();
            ColunaDemonstracaoFinanceiraValorMobiliario colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();

            if (infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != ((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido).ToString())
            {
                
                if (infoIn.ValorConta1 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 1;
                    colIn.ValorConta = infoIn.ValorConta1;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta2 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 2;
                    colIn.ValorConta = infoIn.ValorConta2;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta3 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 3;
                    colIn.ValorConta = infoIn.ValorConta3;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta4 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 4;
                    colIn.ValorConta = infoIn.ValorConta4;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta5 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 5;
                    colIn.ValorConta = infoIn.ValorConta5;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta6 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 6;
                    colIn.ValorConta = infoIn.ValorConta6;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta7 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 7;
                    colIn.ValorConta = infoIn.ValorConta7;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta8 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 8;
                    colIn.ValorConta = infoIn.ValorConta8;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta9 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 9;
                    colIn.ValorConta = infoIn.ValorConta9;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta10 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 10;
                    colIn.ValorConta = infoIn.ValorConta10;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta11 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 11;
                    colIn.ValorConta = infoIn.ValorConta11;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta12 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = 12;
                    colIn.ValorConta = infoIn.ValorConta12;
                    colunas.Add(colIn);
                }
            }
            else
            {
                if (infoIn.ValorConta1 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;

                    // The entry shares the row's period object by reference, because
                    // PeriodoSecuritizadora is a class. A later change made through one of them is
                    // visible through the other.
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;

                    colIn.ValorConta = infoIn.ValorConta1;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta2 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;

                    // Only this column sets a number on the entry's own period object, taken from
                    // the field, instead of sharing the row's period object.
                    colIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = _numeroIdentificacaoPeriodo;
                    colIn.ValorConta = infoIn.ValorConta2;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta3 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta3;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta4 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta4;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta5 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta5;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta6 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta6;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta7 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta7;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta8 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta8;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta9 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta9;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta10 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta10;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta11 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta11;
                    colunas.Add(colIn);
                }
                if (infoIn.ValorConta12 != Decimal.Zero)
                {
                    colIn = new ColunaDemonstracaoFinanceiraValorMobiliario();
                    colIn.DemonstracaoFinanceiraValorMobiliario.NumeroIdentificacaoDemonstracaoFinanceira =
                        infoIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
                    colIn.PeriodoSecuritizadora = infoIn.PeriodoSecuritizadora;
                    colIn.ValorConta = infoIn.ValorConta12;
                    colunas.Add(colIn);
                }
            }

            return colunas;
        }

        /// <summary>
        /// Imports the new-format file. When the path does not contain ".xml", the default file
        /// name is appended to the folder. parametros[0] must hold the document number. A missing
        /// file is ignored. Duplicate accounts are merged before saving. The method always returns
        /// null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params Object[] parametros)
        {
            // The test is case-sensitive and looks anywhere in the path. A path that ends in
            // ".XML" is therefore treated as a folder, and the default file name is appended to
            // it.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XMLNovo;

            if (System.IO.File.Exists(caminhoArquivo))
            {
                try
                {
                    // parametros[0] goes through ToString and Int64.Parse. A missing or
                    // non-numeric first parameter throws, and the document number field is set
                    // only after a successful parse.
                    long numeroSequencialDocumento = Int64.Parse(parametros[0].ToString());
                    this._numeroSequencialDocumento = numeroSequencialDocumento;

                    // The deserialized rows replace the main list. A null or empty result leaves
                    // nothing to save, so no pendency update happens.
                    _informacaoFinanceiraDemonstracaoFinanceiraList =
                        Serializador.DeserializarXml<List<InfoFinaDfinSecAuxiliar>>(caminhoArquivo);

                    if (_informacaoFinanceiraDemonstracaoFinanceiraList != null && _informacaoFinanceiraDemonstracaoFinanceiraList.Count > 0)
                    {
                        // The rows are merged first and then inserted by SalvarAll under the
                        // document from parametros[0], whatever document the file was exported
                        // from.
                        this.SalvarAll(VerificarDuplicidadesContasLivres(_informacaoFinanceiraDemonstracaoFinanceiraList)); 
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return null;
        }

        /// <summary>
        /// No data is imported by this entry point, and null is always returned.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo,string FormularioAbrir ,long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Merges rows that repeat the same account, plan version, demonstration type, information
        /// type and period. The first occurrence keeps its place in the output, and when a later
        /// duplicate carries a higher identifier its descriptions, period, plan and twelve values
        /// are copied into that first object. For example, two rows for account 1.01 in period 0
        /// with identifiers 7 and 9 become one row that keeps row 7's object but holds row 9's
        /// values. Each item is compared with every kept row, so the cost grows with the square of
        /// the list size.
        /// </summary>
        public List<InfoFinaDfinSecAuxiliar> VerificarDuplicidadesContasLivres(List<InfoFinaDfinSecAuxiliar> informacoes)
        {
            List<InfoFinaDfinSecAuxiliar> retorno = new List<InfoFinaDfinSecAuxiliar>();
            // Rows are visited in input order, so the first occurrence of a key decides where it
            // sits in the result. For inputs A(7), B(3), A(9), the output is A then B, and A holds
            // row 9's values.
            foreach (InfoFinaDfinSecAuxiliar item in informacoes)
            {
                bool exist = false;
                for(int i = 0; i < retorno.Count; i++)
                {
                    // Keys are compared as exact strings. "01.01" and "1.01" therefore count as
                    // different accounts here, even though SalvarAll later strips the leading zero
                    // and stores both as "1.01".
                    if (item.PlanoConta.NumeroConta == retorno[i].PlanoConta.NumeroConta &&
                        item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta == retorno[i].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta &&
                        item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == retorno[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira &&
                        item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == retorno[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira &&
                        item.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo == retorno[i].PeriodoSecuritizadora.NumeroIdentificacaoPeriodo)
                    {
                         exist = true;
                         // The higher identifier wins, so the surviving values are those of the
                         // row saved most recently. The identifier itself is not copied, so the
                         // kept row still carries the lower identifier.
                         if (retorno[i].NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora < item.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora)
                         {
                             // The descriptions, period and plan entry are replaced together with
                             // the values. The kept row thus takes over the later row's period
                             // object as well.
                             retorno[i].DescricaoConta1 = item.DescricaoConta1;
                             retorno[i].DescricaoConta2 = item.DescricaoConta2;
                             retorno[i].DescricaoConta3 = item.DescricaoConta3;
                             retorno[i].PeriodoSecuritizadora = item.PeriodoSecuritizadora;
                             retorno[i].PlanoConta = item.PlanoConta;
                             retorno[i].ValorConta1 = item.ValorConta1;
                             retorno[i].ValorConta2 = item.ValorConta2;
                             retorno[i].ValorConta3 = item.ValorConta3;
                             retorno[i].ValorConta4 = item.ValorConta4;
                             retorno[i].ValorConta5 = item.ValorConta5;
                             retorno[i].ValorConta6 = item.ValorConta6;
                             retorno[i].ValorConta7= item.ValorConta7;
                             retorno[i].ValorConta8 = item.ValorConta8;
                             retorno[i].ValorConta9 = item.ValorConta9;
                             retorno[i].ValorConta10 = item.ValorConta10;
                             retorno[i].ValorConta11 = item.ValorConta11;
                             retorno[i].ValorConta12 = item.ValorConta12;
                         }
                         // Keys are unique within retorno, so at most one kept row can match and
                         // the scan stops at the first hit.
                         break;
                    }
                }
                if (!exist)
                {
                    // The item object itself is kept, not a copy. The merge above therefore writes
                    // into objects that still belong to the caller's list.
                    retorno.Add(item);
                }

            }
            return retorno;
        }

        /// <summary>
        /// Saves every row as new data for the current document. Each row's plan version is
        /// registered in version control first, then its account number is normalised and the row
        /// is inserted. The identifier returned by the data layer is written back onto the item, so
        /// callers see the new keys.
        /// </summary>
        public void SalvarAll(List<InfoFinaDfinSecAuxiliar> informacoes)
        {
            int i = 0;
            try
            {
                DocumentoNegocios docGer = new DocumentoNegocios();
                // The document is read again by number only to check its delivery protocol.
                Torvazo.Formularios.Entidades.Documento dok = docGer.Selecionar(_numeroSequencialDocumento);
                // Fixed accounts are adjusted only while the document has no delivery protocol.
                // Once a protocol exists, imported values are stored exactly as they arrive.
                if (dok.ProtocoloEntrega == null || dok.ProtocoloEntrega == "")
                    this.AjustarValoresContasFixas(ref informacoes);
                // Both data objects stay open for the whole loop, and the using blocks dispose
                // them when the loop ends or an insert throws.
                using (ControleVersaoPlanoContaDados controleVersoes = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                    {
                        foreach (InfoFinaDfinSecAuxiliar item in informacoes)
                        {
                            i++;
                            // Looks up version control for this row's own document type, company
                            // type, demonstration, information type and version. A missing entry
                            // is inserted below, so each combination is registered once per
                            // document however many rows share it.
                            versaoPConNew = controleVersoes.Selecionar(_numeroSequencialDocumento, 
                                                                        new VersaoPlanoConta(item.CodigoTipoDocumento.ToString(), item.CodigoTipoEmpresa.ToString(), 
                                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira, 
                                                                        item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta, 
                                                                        item.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva));
                            // The version entry is inserted without being read back, unlike in
                            // SalvarControleVersaoPlanoConta. versaoPConNew therefore stays null
                            // for that row.
                            if (versaoPConNew == null)
                            {
                                controleVersoes.Salvar(_numeroSequencialDocumento, 
                                                        new VersaoPlanoConta(item.CodigoTipoDocumento.ToString(), item.CodigoTipoEmpresa.ToString(), 
                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira, 
                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira, 
                                                        item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                                        item.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva));
                            }
                            // The row is rebound to the document being saved. This matters because
                            // imported or reused rows can carry another document's number.
                            item.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            // One leading zero is removed and commas become dots. For example,
                            // "01,02" is stored as "1.02". Only a single zero is removed, so "001"
                            // becomes "01". An empty account number makes Substring throw.
                            if(item.PlanoConta.NumeroConta.Substring(0,1) == "0")                        
                                item.PlanoConta.NumeroConta = item.PlanoConta.NumeroConta.Substring(1);
                            item.PlanoConta.NumeroConta = item.PlanoConta.NumeroConta.Replace(",", ".");

                            item.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = dados.Salvar(item);
                        }
                    }
                }
                // The pendency flag is updated once, after all rows are saved. If any insert
                // throws, the flag is not updated.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works like SalvarAll, used when reusing a form. The document type comes from the current
        /// document rather than from the row. The company type comes from the row's own form. Fixed
        /// accounts are not adjusted here, and commas in account numbers are not replaced.
        /// </summary>
        public void SalvarAllReaproveitamento(List<InfoFinaDfinSecAuxiliar> informacoes, bool reaproveitarMutacoes)
        {
            try
            {
                DocumentoNegocios docGer = new DocumentoNegocios();
                // docIn supplies the document type used for every row's version entry and for the
                // ITR test below.
                Torvazo.Formularios.Entidades.Documento docIn = docGer.Selecionar(_numeroSequencialDocumento);
                using (ControleVersaoPlanoContaDados controleVersoes = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                    {
                        foreach (InfoFinaDfinSecAuxiliar item in informacoes)
                        {
                            // For an ITR document, equity-change rows are skipped unless
                            // reaproveitarMutacoes is set. Rows of every other type are always
                            // copied.
                            if ((docIn.CodigoTipoDocumento == ((int)TipoDocumento.ITR) && (item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.MutacaoPatrimonioLiquido).ToString())) && !reaproveitarMutacoes)
                                continue;

                            // The company type is read from each row's nested form document, so
                            // every row needs that chain filled in. A null anywhere in the chain
                            // throws.
                            versaoPConNew = controleVersoes.Selecionar(_numeroSequencialDocumento,
                                                                        new VersaoPlanoConta(
                                                                        docIn.CodigoTipoDocumento.ToString(), 
                                                                        item.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CompanhiaAberta.TipoEmpresa.ToString(), 
                                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                                                        item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                                                        item.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva));
                            if (versaoPConNew == null)
                            {
                                controleVersoes.Salvar(_numeroSequencialDocumento,
                                                        new VersaoPlanoConta(docIn.CodigoTipoDocumento.ToString(),
                                                        item.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CompanhiaAberta.TipoEmpresa.ToString(),
                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                                        item.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                                        item.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                                        item.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva));
                            }
                            // The row is bound to the new document before the insert, as SalvarAll
                            // does.
                            item.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            // Drops one leading zero from the account number, as SalvarAll does.
                            // Unlike SalvarAll, commas are left in place.
                            if (item.PlanoConta.NumeroConta.Substring(0, 1) == "0")
                                item.PlanoConta.NumeroConta = item.PlanoConta.NumeroConta.Substring(1);

                            item.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = dados.Salvar(item);
                        }
                    }
                }
                // One pendency update covers all copied rows, and it runs even when the ITR test
                // skipped every row.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Novo método, que é interligado ao 3.7 de reproveitar formularios.
        /// </summary>
        public void ReaproveitarFormularioSecuritizadora(int numeroIdentificaoValorMobiliarioNovo, int numeroIdentificaoValorMobiliarioAntigo, long numeroSequencialDocumentoNovo, int indicadorRegimeFiduciario)
        {
            // SalvarAll reads the document number from the field, so it is set here first. The
            // loop below copies the new security into every row.
            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
            _numeroIdentificacaoValorMobiliario = numeroIdentificaoValorMobiliarioNovo;
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDfinSecAuxiliar>();
            // The rows are read from the old security through ListarAll, which passes no type or
            // period filter.
            _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(ListarAll(numeroIdentificaoValorMobiliarioAntigo));

            // The security number must be rewritten before saving, because SalvarAll inserts each
            // row as it stands.
            foreach (InfoFinaDfinSecAuxiliar item in _informacaoFinanceiraDemonstracaoFinanceiraList)
            {
                item.NumeroIdentificacaoValorMobiliario = _numeroIdentificacaoValorMobiliario;
            }

            // SalvarAll can reset fixed accounts whose description differs from the plan when the
            // new document has no delivery protocol. It also strips one leading zero from each
            // account number.
            SalvarAll(_informacaoFinanceiraDemonstracaoFinanceiraList);

            // Runs only after saving, so SalvarAll did not see this information type. It affects
            // later calls that read the field, such as VerificarErros.
            _codigoTipoInformacaoFinanceira = (int)TipoInformacaoFinanceira.DFPITRAuditada;
        }

        /// <summary>
        /// Rescales a value by a factor of 1000. 'D' divides and any other character multiplies.
        /// For example, 2500000 with 'D' gives 2500, and 2.5 with 'M' gives 2500. When
        /// compatibilizar is false the value is returned unchanged. Zero always returns zero.
        /// </summary>
        public decimal CompatibilizarValores(bool compatibilizar, char tipoCompatibilidade, decimal valor)
        {
            decimal ret;
            ret = 0;
            // A zero value skips both branches and returns the initial 0, whatever flag and
            // character are passed.
            if (valor != Decimal.Zero)
            {
                if (compatibilizar)
                {
                    if (tipoCompatibilidade == 'D')
                    {
                        // Decimal division keeps the fraction, so 1234 with 'D' gives 1.234, not
                        // 1.
                        ret = valor / 1000;
                    }
                    else
                    {
                        ret = valor * 1000;
                    }
                }
                else
                {
                    ret = valor;
                }
            }
            return ret;
        }

        /// <summary>
        /// Verifica as contas fixas e se a descricão dela foi alterada, sendo assim, zera os valores.
        /// </summary>
        /// <param name="lista"></param>
        public void AjustarValoresContasFixas(ref List<InfoFinaDfinSecAuxiliar> lista)
        {
            // All plan details for the version of the first row are loaded at once, across every
            // demonstration and information type, in Portuguese. The whole list is therefore
            // assumed to share that first row's company type, document type and version.
            List<DetalhePlanoConta> detalhes = new List<DetalhePlanoConta>();

            using (DetalhePlanoContaDados dadosPlanoDetalhe = new DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            {
                // With an empty list no details are loaded, and the loop below has nothing to
                // visit.
                if (lista.Count > 0)
                {
                    int codTipoEmpresa = lista[0].CodigoTipoEmpresa;
                    int codTipoDocumento = lista[0].CodigoTipoDocumento;
                    // int.Parse throws when the first row's version number is empty or not
                    // numeric. An empty list skips the load entirely.
                    int codVersaoPlanoConta = int.Parse(lista[0].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                    {
                        // Passing Todas for both types loads every demonstration type and
                        // information type of the version in one call, so rows of any type find
                        // their plan entry. Because the details are in Portuguese, DescricaoConta1
                        // is the description compared with the plan.
                        detalhes.AddRange(dadosPlanoDetalhe.ListarDetalhePlanoConta(codTipoEmpresa, codTipoDocumento,
                        (int)TipoDemonstracaoFinanceira.Todas, 
                            codVersaoPlanoConta, (int)Torvazo.Formularios.Entidades.TipoInformacaoFinanceira.Todas, "PT-BR", true));
                    }
                }
            }

            foreach(InfoFinaDfinSecAuxiliar info in lista)
            {
                // Only fixed accounts are checked. Free accounts keep whatever description and
                // values they came with.
                if (info.PlanoConta.IndicadorContaFixa)
                {
                    // Matches on account number, demonstration type and information type. The
                    // version is not compared because the detail list is already limited to one
                    // version.
                    DetalhePlanoConta detalheConta = detalhes.Find(delegate(DetalhePlanoConta d) { return info.PlanoConta.IndicadorContaFixa == d.PlanoConta.IndicadorContaFixa &&
                                                                                    info.PlanoConta.NumeroConta == d.PlanoConta.NumeroConta &&
                                                                                    info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == d.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira &&
                                                                                    info.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == d.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira; });
                    // When no plan account matches, Find returns null, and the fixed account keeps
                    // its description and values.
                    if (detalheConta != null)
                    {
                        // A fixed account whose description differs from the plan is reset to the
                        // plan description with all twelve values set to zero. For example, a
                        // fixed account renamed in an imported file comes back with the plan name
                        // and no values. A matching description leaves the values untouched.
                        if (info.DescricaoConta1 != detalheConta.DescricaoConta)
                        {
                            // The comparison is exact. A difference of case or spacing alone, such
                            // as "Receita" against "receita", is enough to reset the values.
                            info.DescricaoConta1 = detalheConta.DescricaoConta;
                            info.ValorConta1 = 0;
                            info.ValorConta2 = 0;
                            info.ValorConta3 = 0;
                            info.ValorConta4 = 0;
                            info.ValorConta5 = 0;
                            info.ValorConta6 = 0;
                            info.ValorConta7 = 0;
                            info.ValorConta8 = 0;
                            info.ValorConta9 = 0;
                            info.ValorConta10 = 0;
                            info.ValorConta11 = 0;
                            info.ValorConta12 = 0;
                        }   
                    }
                }
            }
        }

        /// <summary>
        /// Saves or updates each row of a form page under a single period. The document, security
        /// and type fields of this object are overwritten by every row, so they hold the last row's
        /// values when the pendency update and validation run.
        /// </summary>
        public void SalvarValoresPlanoConta(List<InfoFinaDfinSecAuxiliar> informacoes, int numeroIdentificacaoPeriodo)
        {
            try
            {
                // Fixed accounts are adjusted on every save here, whatever the delivery protocol,
                // unlike SalvarAll.
                AjustarValoresContasFixas(ref informacoes);
                foreach (InfoFinaDfinSecAuxiliar infoToSave in informacoes)
                {
                    // The document number comes from each row's nested document, so every row must
                    // carry it.
                    _numeroSequencialDocumento = infoToSave.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento;
                    _numeroIdentificacaoValorMobiliario = infoToSave.NumeroIdentificacaoValorMobiliario;
                    // Convert.ToInt32 turns the text type codes into the fields that
                    // VerificarErros reads later. A non-numeric code throws before anything of
                    // that row is stored.
                    _codigoTipoDemonstracaoFinanceira = Convert.ToInt32(infoToSave.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                    _codigoTipoInformacaoFinanceira = Convert.ToInt32(infoToSave.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);

                    // A new data object is opened and disposed for each row.
                    using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                    {
                        // The period is set before the lookup so that inserts and updates both
                        // store it.
                        infoToSave.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
                        // A row counts as existing when its identifier is found for the row's
                        // security. Otherwise it is inserted and the new identifier is kept on the
                        // item.
                        InfoFinaDfinSecAuxiliar infoInterno = dados.Selecionar(_numeroIdentificacaoValorMobiliario, infoToSave.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora);
                        if (infoInterno == null)
                        {
                            infoToSave.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            infoToSave.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = dados.Salvar(infoToSave);
                        }
                        else
                        {
                            dados.Atualizar(infoToSave);
                        }
                    }
                }
                // One pendency update covers all rows. If any row throws, the update and the
                // validation are both skipped.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                // Validation runs after all rows are stored, because VerificarErros reloads the
                // data from the database.
                SalvarValidacao();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores validation findings only when validation is switched on. The findings are built
        /// from the current document, security and type fields, so those fields must be set first.
        /// </summary>
        public void SalvarValidacao()
        {
            ValidacaoSECNegocios validacao = new ValidacaoSECNegocios();
            // StatusValidacao decides whether anything is stored. When it is off, VerificarErros
            // does not run at all.
            if (validacao.StatusValidacao())
            {
                // VerificarErros is the first argument, so it runs before nomeFormulario and
                // tagPagina are read for the later arguments. The values passed are the ones it
                // has just built.
                validacao.SalvarValidadores(VerificarErros(), _numeroSequencialDocumento, (int)TipoDocumento.DFISEC, nomeFormulario, tagPagina, _numeroIdentificacaoValorMobiliario, 0, 0);
            }
        }

        public void ExcluirDadosColuna(int numeroIdentificacaoValorMobiliario, string codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                // Passes the information type as text straight to the data layer. No pendency
                // update and no cache reset follow.
                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    dados.ExcluirDadosColuna(numeroIdentificacaoValorMobiliario, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Returns one row per finding, with the row index, the column and the message. The formula
        /// checks run only when the level sums produce no finding, so a sum error hides formula
        /// errors. An empty table means the data passed.
        /// </summary>
        public DataTable ValidarContas(List<InfoFinaDfinSecAuxiliar> ifEspelho, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // A new table is built on every call, so findings never carry over from one validation
            // to the next.
            dtMensagens = new DataTable();
            dtMensagens.Columns.Add("LinhaConta");
            dtMensagens.Columns.Add("ColunaConta");
            dtMensagens.Columns.Add("Mensagem");

            ValidarPorNivel(ifEspelho);

            if (dtMensagens.Rows.Count <= 0)
            {
                ValidarPorFormula(ifEspelho);
            }

            return dtMensagens;

        }

        /// <summary>
        /// For every account marked for level validation, its direct children must sum to its own
        /// value in each of the twelve columns. For example, children 1.01 = 40 and 1.02 = 60
        /// require parent 1 to hold 100 in that column. A column is checked only when the
        /// children's sum is non-zero or at least one child is a fixed account. In that case a zero
        /// parent against a zero sum passes, while a non-zero parent against a zero sum is
        /// reported.
        /// </summary>
        private void ValidarPorNivel(List<InfoFinaDfinSecAuxiliar> ifEspelho)
        {
            // cont starts at -1 and is incremented only for accounts that are level-validated. The
            // row index in the findings therefore counts those accounts, not positions in
            // ifEspelho. A free-account finding raised before the first increment carries -1.
            int cont = -1;
            // The full list is searched for the children of every level-validated account, so the
            // work grows with the square of the list size.
            foreach (InfoFinaDfinSecAuxiliar ifEspelhoUnit in ifEspelho)
            {
                // A free account still holding the placeholder text set by file import, in any of
                // its three descriptions, is reported. This check runs for every row, whether
                // level-validated or not.
                if (!ifEspelhoUnit.PlanoConta.IndicadorContaFixa && ((ifEspelhoUnit.DescricaoConta1 == LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral ||
                                                                   ifEspelhoUnit.DescricaoConta2 == LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral) ||
                                                                   ifEspelhoUnit.DescricaoConta3 == LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral))
                {
                    // This finding has an empty column and carries the current cont. That is the
                    // index of the last level-validated account seen, not the index of this row.
                    dtMensagens.Rows.Add(new object[] { cont, "", LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral });
                }

                if (!ifEspelhoUnit.PlanoConta.IndicadorValidacaoNivel)
                {
                    continue;
                }
                // cont is raised before the children are searched, so every finding for this
                // account, in any column, carries the same index.
                cont++;
                // A child is any account whose number, up to its last dot, equals this account's
                // trimmed number. For example, "1.01.02" is a child of "1.01" but not of "1".
                // Accounts without a dot, or with a dot only at position 0, match only when the
                // number is exactly "-1".
                List<InfoFinaDfinSecAuxiliar> subNivel = ifEspelho.FindAll(delegate(InfoFinaDfinSecAuxiliar i) { if (i.PlanoConta.NumeroConta.LastIndexOf('.') > 0) return i.PlanoConta.NumeroConta.Substring(0, i.PlanoConta.NumeroConta.LastIndexOf('.')) == ifEspelhoUnit.PlanoConta.NumeroConta.Trim() ;
                                                                                                   return i.PlanoConta.NumeroConta == "-1";});
                // An account with no children is skipped without any check.
                if (subNivel.Count > 0)
                {
                    {
                        decimal soma = 0;
                        string conta = String.Empty;
                        bool existeContaFixa = false;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta1);
                            if (String.IsNullOrEmpty(conta))
                            {
                                // conta keeps the first child's number. Its prefix before the last
                                // dot names the parent in the lookup and in the message.
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                            if (!existeContaFixa)
                            {
                                existeContaFixa = subNivelUnitario.PlanoConta.IndicadorContaFixa;
                            }
                        }
                        // The parent is looked up again from the first child's prefix, which is
                        // the same account as ifEspelhoUnit, except that this comparison is not
                        // trimmed.
                        InfoFinaDfinSecAuxiliar nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            // For example, children of 40 and 60 against a parent of 90 give a sum
                            // of 100 against 90, which is reported. Children that are all zero and
                            // not fixed skip the column, even when the parent holds 90.
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta1) != soma)
                                {
                                    // The column slot is left empty and the text names no column.
                                    // Findings from different columns of one account therefore
                                    // read the same.
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        // Each column repeats the same steps: reset the sum, add that column for
                        // every child, look up the parent and compare. The fixed-account flag from
                        // the first pass is reused for all columns.
                        soma = 0;
                        // conta is cleared and refilled from the same first child for each column,
                        // so it always names the same parent.
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta2);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta2) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        // The level checks cover all twelve columns for every demonstration type,
                        // while the formula checks look only at column 1, 2 or 4.
                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta3);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta3) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta4);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta4) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta5);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta5) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta6);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta6) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta7);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta7) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta8);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta8) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta9);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta9) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta10);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta10) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta11);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta11) != soma)
                                {
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }

                        soma = 0;
                        conta = String.Empty;
                        foreach (InfoFinaDfinSecAuxiliar subNivelUnitario in subNivel)
                        {
                            soma = soma + Convert.ToDecimal(subNivelUnitario.ValorConta12);
                            if (String.IsNullOrEmpty(conta))
                            {
                                conta = subNivelUnitario.PlanoConta.NumeroConta;
                            }
                        }
                        nivelCorrespente = ifEspelho.Find(
                                  delegate(InfoFinaDfinSecAuxiliar i)
                                  {
                                      return (conta.Substring(0, conta.LastIndexOf('.')) == i.PlanoConta.NumeroConta);
                                  });

                        if (nivelCorrespente != null)
                        {
                            if (soma != Decimal.Zero || existeContaFixa)
                            {
                                if (Convert.ToDecimal(nivelCorrespente.ValorConta12) != soma)
                                {
                                    // An account whose children disagree in every column produces
                                    // twelve findings, one per column.
                                    dtMensagens.Rows.Add(new object[] { cont.ToString(), "", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível" });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the formula rules for the plan of the first row. Three kinds of rule are
        /// supported. "conta[Cx+Cy=Cz]" compares columns within one account.
        /// "conta={e,d,v,dem,inf}destino" compares an account with an account of another plan. A
        /// plain "a+b-c=total" is an arithmetic rule. Company type, document type, demonstration
        /// type, version and information type are all taken from ifEspelho[0], so the list must
        /// hold one demonstration only.
        /// </summary>
        private void ValidarPorFormula(List<InfoFinaDfinSecAuxiliar> ifEspelho)
        {
            // An empty list checks nothing and leaves dtMensagens as ValidarPorNivel left it.
            if (ifEspelho.Count > 0)
            {
                // The plan keys come from the first row's nested form document and its plan entry.
                // Rows from Listar carry the form entity that this lookup needs.
                String formulas = ObterFormulas(ifEspelho[0].PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CompanhiaAberta.TipoEmpresa,
                                                ifEspelho[0].PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CodigoTipoDocumento,
                                                Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira),
                                                Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta),
                                                Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira)
                                                );
                if (!formulas.Equals(String.Empty))
                {
                    bool exibirDRA = false;
                    bool exibirDRE = false;
                    bool exibirDFC = false;
                    // The demonstration type decides the single column checked. Result and balance
                    // sheet use column 1, equity changes use column 2, and cash flow uses column
                    // 4. Any other type checks no arithmetic or cross-plan column.
                    if (Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == (int)TipoDemonstracaoFinanceira.Resultado ||
                        Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == (int)TipoDemonstracaoFinanceira.BalancoPatrimonial
                        )
                    {
                        exibirDRA = true;
                    }
                    if (Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == (int)TipoDemonstracaoFinanceira.Mutacao)
                    {
                        exibirDRE = true;
                    }
                    if (Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == (int)TipoDemonstracaoFinanceira.FluxoCaixa)
                    {
                        exibirDFC = true;
                    }
                    DataTable formulasDT = new DataTable();
                    formulasDT.Columns.Add("Formula");
                    // ObterFormulas joins rules with '|', so each piece here is one rule.
                    string[] formulasArray = formulas.Split('|');
                    for (int i = 0; i < formulasArray.Length; i++)
                    {

                        if (!formulasDT.Equals(formulasArray[i].Trim()))
                        {
                            formulasDT.Rows.Add(new object[] { formulasArray[i] });
                        }
                    }

                    bool exibirMsgCalculoErrado = false;
                    // Rules are applied in the order ObterFormulas returned them. A break on a
                    // malformed rule stops every later rule, while a continue moves on to the next
                    // rule.
                    foreach (DataRow dr in formulasDT.Rows)
                    {

                        #region Verifica se a linha é linha de soma de colunas (validação horizontal) [xx]

                        // Column-sum rule, for example "1.01[C1+C2=C3]". The text before '[' is
                        // the account and the bracket holds the column formula.
                        if (dr.ItemArray[0].ToString().ToUpper().Contains("[") && dr.ItemArray[0].ToString().ToUpper().Contains("]"))
                        {
                            // For example, "1.01[C1+C2=C3]" splits into "1.01" and "C1+C2=C3]".
                            String[] arrayContaSoma = dr.ItemArray[0].ToString().Split('[');
                            // A malformed rule ends the whole formula check, so no later rules are
                            // evaluated.
                            if (arrayContaSoma.Length < 2)
                                break;
                            // The account text is not trimmed. "1.01 [C1=C2]" therefore looks for
                            // "1.01 " and finds no row.
                            String conta = arrayContaSoma[0];
                            
                            InfoFinaDfinSecAuxiliar infoDfinSecAux = ifEspelho.Find(
                                              delegate(InfoFinaDfinSecAuxiliar i)
                                              {
                                                  return (i.PlanoConta.NumeroConta == conta);
                                              });

                            // The closing bracket is removed, leaving "C1+C2=C3" for
                            // CalcularSomaColunas.
                            String formulaSplit = arrayContaSoma[1].Replace("]", "");

                            // When the account is missing, CalcularSomaColunas returns false, but
                            // no message is added because infoDfinSecAux is null.
                            if (!CalcularSomaColunas(infoDfinSecAux, formulaSplit))
                            {
                                if (infoDfinSecAux != null)
                                    dtMensagens.Rows.Add(new object[] { "", "", "A soma das colunas (" + nomesCollumn + ") da conta " + infoDfinSecAux.PlanoConta.NumeroConta + " é diferente do valor da coluna ''" });
                            }
                            //Seta string para empty, pronta para próxima fórmula.
                            nomesCollumn = string.Empty;

                            // A bracketed rule never falls through to the brace handling or the
                            // arithmetic handling below.
                            continue;
                        }
                        #endregion

                        #region Verifica se a linha é linha de soma de conta idêntica a outro período. [{ x,x,x }]

                        // Cross-plan rule, shaped
                        // "origem={empresa,documento,versão,demonstração,informação}destino". The
                        // five values select the other plan's row for account destino in the same
                        // document and period as the origin account.
                        if (dr.ItemArray[0].ToString().ToUpper().Contains("{") && dr.ItemArray[0].ToString().ToUpper().Contains("}"))
                        {
                            // A trace with example values: "1.01={1,2,3,4,5}2.01" splits on '{'
                            // into "1.01=" and "1,2,3,4,5}2.01". Splitting the first part on '='
                            // gives the origin "1.01", and splitting the second on '}' gives the
                            // five values and the destination "2.01".
                            String[] arrayContaMaisDados = dr.ItemArray[0].ToString().Split('{');
                            if (arrayContaMaisDados.Length < 2)
                                break;

                            String[] arrayConta = arrayContaMaisDados[0].Split('=');
                            if (arrayConta.Length < 2)
                                break;

                            String contaOrigem = arrayConta[0];



                            // The origin row is found with a trimmed match. The loop below runs
                            // its body only for rows with the same trimmed number, so this row is
                            // never null where it is used.
                            InfoFinaDfinSecAuxiliar infoIfEspelho =
                                ifEspelho.Find(
                                              delegate(InfoFinaDfinSecAuxiliar i)
                                              {
                                                  return (i.PlanoConta.NumeroConta.Trim() == contaOrigem.Trim());
                                              });
                            
                            arrayConta = arrayContaMaisDados[1].Split('}');
                            if (arrayConta.Length < 2)
                                break;

                            // The destination is not trimmed, so a space after '}' becomes part of
                            // the account number passed to the lookup.
                            String contaDestino = arrayConta[1];

                            String[] arrayDados = arrayConta[0].Split(',');
                            // Fewer than five values ends the whole formula check, not just this
                            // rule.
                            if (arrayDados.Length < 5)
                                break;


                            InfoFinaDfinSecAuxiliar ifDes = null;

                            bool calcularEquacao = true;

                            // A document-type value of "5" is replaced by the document type of the
                            // first row in the informacoes field. That field must already have
                            // been loaded by VerificarErros.
                            if (arrayDados[1] == "5")
                                arrayDados[1] = informacoes[0].PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CodigoTipoDocumento.ToString();

                            // Every row whose trimmed number equals the origin is checked. A
                            // repeated origin account therefore leads to one lookup, and possibly
                            // one finding, per copy.
                            for (int i = 0; i < ifEspelho.Count; i++)
                            {
                                if (ifEspelho[i].PlanoConta.NumeroConta.Trim() == contaOrigem.Trim())
                                {
                                    using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                                    {
                                        // The lookup uses the origin row's document and period.
                                        // The five values are passed as company, document and
                                        // version, then the fifth value before the fourth, which
                                        // follows the Selecionar order of information type before
                                        // demonstration type.
                                        ifDes = dados.Selecionar(
                                            infoIfEspelho.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.
                                                NumeroSequencialDocumento.
                                                ToString(),
                                            infoIfEspelho.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo.ToString(),
                                            arrayDados[0], arrayDados[1],
                                            arrayDados[2], arrayDados[4], arrayDados[3],
                                            contaDestino);
                                    }
                                    // Only the one column chosen for the demonstration type is
                                    // compared. On a balance-sheet page, an origin ValorConta1 of
                                    // 50 passes against a destination of 50 and is reported
                                    // against 40.
                                    if (exibirDRA)
                                    {
                                        // When the other plan has no row, the check fails only if
                                        // this account's column is non-zero. A zero compared with
                                        // a missing row passes.
                                        if (ifDes == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[i].ValorConta1) != Decimal.Zero)
                                            {
                                                // The row slot holds i, the position of the origin
                                                // account in ifEspelho. The column slot holds the
                                                // Encerramento code as text.
                                                dtMensagens.Rows.Add(new object[] { i, ((int)Torvazo.Formularios.Entidades.Periodo.Encerramento).ToString(), "O valor da coluna %1% da conta " + infoIfEspelho.PlanoConta.NumeroConta + " é diferente da conta " + contaDestino });
                                            }
                                        }
                                        else if (ifDes.ValorConta1 != Convert.ToDecimal(ifEspelho[i].ValorConta1))
                                        {
                                            dtMensagens.Rows.Add(new object[] { i, ((int)Torvazo.Formularios.Entidades.Periodo.Encerramento).ToString(), "O valor da coluna %1% da conta " + infoIfEspelho.PlanoConta.NumeroConta + " é diferente da conta " + contaDestino });
                                        }
                                    }

                                    if (exibirDRE)
                                    {
                                        if (ifDes == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[i].ValorConta2) != Decimal.Zero)
                                            {
                                                dtMensagens.Rows.Add(new object[] { i, ((int)Torvazo.Formularios.Entidades.Periodo.Encerramento).ToString(), "O valor da coluna %1% da conta " + infoIfEspelho.PlanoConta.NumeroConta + " é diferente da conta " + contaDestino });
                                            }
                                        }
                                        else if (ifDes.ValorConta2 != Convert.ToDecimal(ifEspelho[i].ValorConta2))
                                        {
                                            dtMensagens.Rows.Add(new object[] { i, ((int)Torvazo.Formularios.Entidades.Periodo.Encerramento).ToString(), "O valor da coluna %1% da conta " + infoIfEspelho.PlanoConta.NumeroConta + " é diferente da conta " + contaDestino });
                                        }
                                    }

                                    if (exibirDFC)
                                    {
                                        if (ifDes == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[i].ValorConta4) != Decimal.Zero)
                                            {
                                                dtMensagens.Rows.Add(new object[] { i, ((int)Torvazo.Formularios.Entidades.Periodo.Encerramento).ToString(), "O valor da coluna %1% da conta " + infoIfEspelho.PlanoConta.NumeroConta + " é diferente da conta " + contaDestino });
                                            }
                                        }
                                        else if (ifDes.ValorConta4 != Convert.ToDecimal(ifEspelho[i].ValorConta4))
                                        {
                                            dtMensagens.Rows.Add(new object[] { i, ((int)Torvazo.Formularios.Entidades.Periodo.Encerramento).ToString(), "O valor da coluna %1% da conta " + infoIfEspelho.PlanoConta.NumeroConta + " é diferente da conta " + contaDestino });
                                        }
                                    }

                                }

                            }

                            continue;
                        }
                        #endregion

                        // Spaces out the four operators with '|' so that tokens can be split
                        // apart. For example, "1.01+1.02=1" becomes "1.01|+|1.02=1". Splitting on
                        // '=' then gives the expression and the result account. Rules with no '='
                        // or more than one are ignored.
                        String formula = dr.ItemArray[0].ToString().Replace("+", "|+|").Replace("-", "|-|").Replace("/", "|/|").Replace("*", "|*|");
                        String[] dadosFormula = formula.Split('=');
                        String[] dadosFormulaSplit = null;
                        decimal resultado = 0;
                        string formulaItem = string.Empty;

                        if (dadosFormula.Length == 2)
                        {
                            // The result account is the text after '=', trimmed. When no row has
                            // that account, the rule is skipped without a finding.
                            InfoFinaDfinSecAuxiliar iFinanceirasEspelho = ifEspelho.Find(
                                   delegate(InfoFinaDfinSecAuxiliar i)
                                   {

                                       return (i.PlanoConta.NumeroConta.Trim() == dadosFormula[dadosFormula.Length - 1].Trim());

                                   });
                            if (iFinanceirasEspelho != null)
                            {
                                #region Calculo da coluna 1
                                bool calcularEquacao = false;
                                dadosFormulaSplit = null;
                                formulaItem = string.Empty;
                                if (exibirDRA)
                                {
                                    resultado = Convert.ToDecimal(iFinanceirasEspelho.ValorConta1);
                                    // A trace: "1.01+1.02=1" gives the tokens "1.01", "+" and
                                    // "1.02". With 1.01 = 40 and 1.02 = 60 in column 1,
                                    // formulaItem becomes "40|+|60" and is compared with the
                                    // column-1 value of account 1, so 100 passes and 90 is
                                    // reported.
                                    dadosFormulaSplit = dadosFormula[0].Split('|');
                                    foreach (String unitario in dadosFormulaSplit)
                                    {
                                        decimal unitarioValue = 0;

                                        try
                                        {
                                            // A token in parentheses is a literal constant, for
                                            // example "(1000)". Any other token is looked up as an
                                            // account, and that account's column value replaces
                                            // it.
                                            if (unitario.Contains("(") && unitario.Contains(")"))
                                            {
                                                unitarioValue = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                            }
                                            else
                                            {
                                                // The lookup runs first. A token that matches no
                                                // account is converted as a number, and one that
                                                // does not parse goes to the catch and is passed on
                                                // verbatim. Operators take this path and
                                                // stay as text for CalcularEquacao. Parsing depends
                                                // on the current culture.
                                                InfoFinaDfinSecAuxiliar iFinanceirasEspelhoUnitario = ifEspelho.Find(
                                                                    delegate(InfoFinaDfinSecAuxiliar i)
                                                                    {

                                                                        return (i.PlanoConta.NumeroConta.Trim() ==
                                                                                unitario.Trim());

                                                                    });
                                                if (iFinanceirasEspelhoUnitario != null)
                                                {
                                                    unitarioValue =
                                                        Convert.ToDecimal(iFinanceirasEspelhoUnitario.ValorConta1);
                                                }
                                                else
                                                    unitarioValue = Convert.ToDecimal(unitario);
                                            }
                                            // Values are written in the current culture, and
                                            // CalcularEquacao reads them back in the same culture.
                                            // A negative value such as -40 stays a single token.
                                            formulaItem = formulaItem + unitarioValue.ToString() + "|";
                                        }
                                        catch (Exception)
                                        {
                                            // A leading minus leaves an empty first token, which
                                            // also arrives here when no account has an empty
                                            // number. For "-1.01+1.02=1" with 40 and 60,
                                            // formulaItem is "|-|40|+|60", so CalcularEquacao
                                            // starts from 0 and computes 20.
                                            formulaItem = formulaItem + unitario + "|";
                                        }


                                    }
                                    // Drops the trailing separator so the split in CalcularEquacao
                                    // yields no empty last token.
                                    if (formulaItem.Length > 0 && formulaItem.Substring(formulaItem.Length - 1, 1) == "|")
                                    {
                                        formulaItem = formulaItem.Substring(0, formulaItem.Length - 1);
                                    }
                                    calcularEquacao = CalcularEquacao(formulaItem, resultado);

                                    if (!calcularEquacao)
                                    {
                                        // The finding is placed at the row index of the result
                                        // account, or at 0 when it cannot be found.
                                        int q = 0;
                                        for (int i = 0; i < ifEspelho.Count; i++)
                                        {
                                            if (ifEspelho[i].PlanoConta.NumeroConta.Trim() == iFinanceirasEspelho.PlanoConta.NumeroConta.Trim())
                                            {
                                                q = i;
                                                break;
                                            }
                                        }

                                        // The column slot holds the number 1 here, and 2 and 4 in
                                        // the blocks below, as an int rather than as text.
                                        dtMensagens.Rows.Add(new object[] { q, 1, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                    }
                                }
                                #endregion

                                #region Calculo da coluna 2
                                calcularEquacao = false;
                                dadosFormulaSplit = null;
                                formulaItem = string.Empty;
                                if (exibirDRE)
                                {
                                    // Column 2 is evaluated only for equity changes, following the
                                    // same token steps with ValorConta2.
                                    resultado = Convert.ToDecimal(iFinanceirasEspelho.ValorConta2);
                                    dadosFormulaSplit = dadosFormula[0].Split('|');
                                    foreach (String unitario in dadosFormulaSplit)
                                    {
                                        decimal unitarioValue = 0;

                                        try
                                        {
                                            if (unitario.Contains("(") && unitario.Contains(")"))
                                            {
                                                unitarioValue = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                            }
                                            else
                                            {
                                                InfoFinaDfinSecAuxiliar iFinanceirasEspelhoUnitario = ifEspelho.Find(
                                                                    delegate(InfoFinaDfinSecAuxiliar i)
                                                                    {

                                                                        return (i.PlanoConta.NumeroConta.Trim() ==
                                                                                unitario.Trim());

                                                                    });
                                                if (iFinanceirasEspelhoUnitario != null)
                                                {
                                                    unitarioValue =
                                                        Convert.ToDecimal(iFinanceirasEspelhoUnitario.ValorConta2);
                                                }
                                                else
                                                    unitarioValue = Convert.ToDecimal(unitario);
                                            }
                                            formulaItem = formulaItem + unitarioValue.ToString() + "|";
                                        }
                                        catch (Exception)
                                        {
                                            formulaItem = formulaItem + unitario + "|";
                                        }


                                    }
                                    if (formulaItem.Length > 0 && formulaItem.Substring(formulaItem.Length - 1, 1) == "|")
                                    {
                                        formulaItem = formulaItem.Substring(0, formulaItem.Length - 1);
                                    }
                                    calcularEquacao = CalcularEquacao(formulaItem, resultado);

                                    if (!calcularEquacao)
                                    {
                                        int q = 0;
                                        for (int i = 0; i < ifEspelho.Count; i++)
                                        {
                                            if (ifEspelho[i].PlanoConta.NumeroConta.Trim() == iFinanceirasEspelho.PlanoConta.NumeroConta.Trim())
                                            {
                                                q = i;
                                                break;
                                            }
                                        }

                                        dtMensagens.Rows.Add(new object[] { q, 2, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                    }
                                }
                                #endregion

                                #region Calculo dá coluna 3
                                calcularEquacao = false;
                                dadosFormulaSplit = null;
                                formulaItem = string.Empty;

                                if (exibirDFC)
                                {
                                    // This block reads ValorConta4 and reports column 4, for cash
                                    // flow.
                                    resultado = Convert.ToDecimal(iFinanceirasEspelho.ValorConta4);
                                    dadosFormulaSplit = dadosFormula[0].Split('|');
                                    foreach (String unitario in dadosFormulaSplit)
                                    {
                                        decimal unitarioValue = 0;

                                        try
                                        {
                                            if (unitario.Contains("(") && unitario.Contains(")"))
                                            {
                                                unitarioValue = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                            }
                                            else
                                            {
                                                InfoFinaDfinSecAuxiliar iFinanceirasEspelhoUnitario = ifEspelho.Find(
                                                                    delegate(InfoFinaDfinSecAuxiliar i)
                                                                    {

                                                                        return (i.PlanoConta.NumeroConta.Trim() ==
                                                                                unitario.Trim());

                                                                    });
                                                if (iFinanceirasEspelhoUnitario != null)
                                                {
                                                    unitarioValue =
                                                        Convert.ToDecimal(iFinanceirasEspelhoUnitario.ValorConta4);
                                                }
                                                else
                                                    unitarioValue = Convert.ToDecimal(unitario);
                                            }
                                            formulaItem = formulaItem + unitarioValue.ToString() + "|";
                                        }
                                        catch (Exception)
                                        {
                                            formulaItem = formulaItem + unitario + "|";
                                        }


                                    }
                                    if (formulaItem.Length > 0 && formulaItem.Substring(formulaItem.Length - 1, 1) == "|")
                                    {
                                        formulaItem = formulaItem.Substring(0, formulaItem.Length - 1);
                                    }
                                    calcularEquacao = CalcularEquacao(formulaItem, resultado);

                                    if (!calcularEquacao)
                                    {
                                        int q = 0;
                                        for (int i = 0; i < ifEspelho.Count; i++)
                                        {
                                            if (ifEspelho[i].PlanoConta.NumeroConta.Trim() ==
                                                iFinanceirasEspelho.PlanoConta.NumeroConta.Trim())
                                            {
                                                q = i;
                                                break;
                                            }
                                        }

                                        dtMensagens.Rows.Add(new object[] { q, 4, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                    }
                                }
                                #endregion
                                

                                

                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares the sum of the listed columns of one account with a result column. For example,
        /// "C1+C2=C3" with values 10, 5 and 15 passes. Column names are case-insensitive. Names
        /// outside C1 to C12 add nothing. A missing account returns false. The summed names are
        /// appended to nomesCollumn for the message, and colResultado is rewritten as "ValorConta"
        /// plus its number.
        /// </summary>
        private bool CalcularSomaColunas(InfoFinaDfinSecAuxiliar iFinanceirasEspelho, string formula)
        {
            if (iFinanceirasEspelho == null)
                return false;

            bool retorno = true;
            decimal valorColunasSomadas = 0;
            decimal valorColunaOriginal = 0;

            // Only '+' separates the summed columns, and names are not trimmed. "C1-C2=C3" adds
            // nothing, and in "C1 + C2" neither name matches.
            String[] colunas = ((formula.Split('='))[0].Split('+'));
            // A formula without '=' makes this index throw.
            colResultado = (formula.Split('='))[1];
            foreach (String s in colunas)
            {
                switch (s.ToUpper())
                {
                    case "C1":
                        nomesCollumn += "ValorConta1, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta1);
                        break;
                    case "C2":
                        nomesCollumn += "ValorConta2, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta2);
                        break;
                    case "C3":
                        nomesCollumn += "ValorConta3, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta3);
                        break;
                    case "C4":
                        nomesCollumn += "ValorConta4, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta4);
                        break;
                    case "C5":
                        nomesCollumn += "ValorConta5, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta5);
                        break;
                    case "C6":
                        nomesCollumn += "ValorConta6, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta6);
                        break;
                    case "C7":
                        nomesCollumn += "ValorConta7, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta7);
                        break;
                    case "C8":
                        nomesCollumn += "ValorConta8, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta8);
                        break;
                    case "C9":
                        nomesCollumn += "ValorConta9, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta9);
                        break;
                    case "C10":
                        nomesCollumn += "ValorConta10, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta10);
                        break;
                    case "C11":
                        nomesCollumn += "ValorConta11, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta11);
                        break;
                    case "C12":
                        nomesCollumn += "ValorConta12, ";
                        valorColunasSomadas += Convert.ToDecimal(iFinanceirasEspelho.ValorConta12);
                        break;
                    default:
                        break;
                }
            }
            // Removes the trailing ", " left by the last appended name.
            if (!string.IsNullOrEmpty(nomesCollumn) && nomesCollumn.Length >= 2)
                nomesCollumn = nomesCollumn.Substring(0, nomesCollumn.Length - 2);

            // The result column is looked up the same way. An unknown name leaves the compared
            // value at 0, so a rule such as "C1+C2=X9" passes only when the summed columns total
            // 0.
            switch (colResultado.ToUpper())
            {
                case "C1":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta1);
                    break;
                case "C2":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta2);
                    break;
                case "C3":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta3);
                    break;
                case "C4":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta4);
                    break;
                case "C5":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta5);
                    break;
                case "C6":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta6);
                    break;
                case "C7":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta7);
                    break;
                case "C8":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta8);
                    break;
                case "C9":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta9);
                    break;
                case "C10":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta10);
                    break;
                case "C11":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta11);
                    break;
                case "C12":
                    valorColunaOriginal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta12);
                    break;
                default:
                    break;
            }
            // For "c3" this gives "ValorConta3". An empty result name makes Substring throw.
            colResultado = "ValorConta" + colResultado.Substring(1, colResultado.Length - 1);
            // For example, 10 and 5 summed against 15 passes, and against 16 returns false.
            if (valorColunasSomadas != valorColunaOriginal)
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Imports loose account values from a securitization file into existing rows. Each item is
        /// matched to an account of the DFISEC plan for audited data. The demonstration type
        /// chooses the column: result and balance sheet go to column 1, equity changes to column 2,
        /// and cash flow to column 4. Items whose account is unknown, or whose type maps to no
        /// column, are skipped. The affected data is zeroed before the update, and validation then
        /// runs once per distinct security and fiduciary regime.
        /// </summary>
        public void ImportarInformacoesArquivoSecuritizadora(List<ArquivoImportacaoSecuritizadora> informacoesImportar, long numeroSequencialDocumento)
        {
            // The document number is set first, because Atualizar and VerificarErros read it from
            // the field.
            _numeroSequencialDocumento = numeroSequencialDocumento;

            List<InfoFinaDfinSecAuxiliar> informacoes = new List<InfoFinaDfinSecAuxiliar>();
            List<ArquivoImportacaoSecuritizadora> arquivosImportadosPorValorMobiliario = new List<ArquivoImportacaoSecuritizadora>();

            using (DetalhePlanoContaDados dadosPlanoDetalhe = new DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            {
                foreach (ArquivoImportacaoDemonstracaoFinanceira item in informacoesImportar)
                {
                    // validacao holds only the security and the regime. It serves as the key for
                    // the validation pass after the updates.
                    ArquivoImportacaoSecuritizadora validacao = new ArquivoImportacaoSecuritizadora();
                    validacao.NumeroIdentificacaoValorMobiliario = item.NumeroIdentificacaoValorMobiliario;
                    validacao.CodigoRegimeFiduciario = item.CodigoRegimeFiduciario;
                    // Keeps one entry per security and regime pair, so validation is not repeated
                    // for every imported line.
                    ArquivoImportacaoSecuritizadora ok = arquivosImportadosPorValorMobiliario.Find(delegate(ArquivoImportacaoSecuritizadora d) { return d.CodigoRegimeFiduciario == validacao.CodigoRegimeFiduciario && d.NumeroIdentificacaoValorMobiliario == validacao.NumeroIdentificacaoValorMobiliario; });
                    if (ok == null)
                        arquivosImportadosPorValorMobiliario.Add(validacao);

                    InfoFinaDfinSecAuxiliar infoFinancDemostrativa = new InfoFinaDfinSecAuxiliar();
                    // Every imported row is typed as DFISEC for a Securitizadora, whatever the
                    // file line says.
                    infoFinancDemostrativa.CodigoTipoDocumento = (int)TipoDocumento.DFISEC;
                    infoFinancDemostrativa.CodigoTipoEmpresa = (int)TipoEmpresa.Securitizadora;
                    infoFinancDemostrativa.NumeroIdentificacaoValorMobiliario = item.NumeroIdentificacaoValorMobiliario;
                    
                    int indicadorAnterior = 0;
                    
                    DetalhePlanoConta detalhePlano;

                    // The plan entry is looked up by company type, document type, the audited
                    // information type and the item's account number, with an empty version text.
                    detalhePlano = dadosPlanoDetalhe.Selecionar("1", "1", infoFinancDemostrativa.CodigoTipoEmpresa.ToString(),
                        infoFinancDemostrativa.CodigoTipoDocumento.ToString(), "",
                        ((int)TipoInformacaoFinanceira.DFPITRAuditada).ToString(), item.NumeroConta);

                    if (detalhePlano == null)
                    {
                        // A line whose account is not in the plan is dropped. Its security and
                        // regime pair has already been recorded above, so that pair is still
                        // validated.
                        continue;
                    }
                    else
                    {
                        if (detalhePlano.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ==
                            ((int)TipoDemonstracaoFinanceira.Resultado).ToString())
                        {
                            indicadorAnterior = 1; //Atualiza a coluna 1
                        }
                        else if (detalhePlano.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ==
                                ((int)TipoDemonstracaoFinanceira.BalancoPatrimonial).ToString())
                        {
                            indicadorAnterior = 1; //atualiza a coluna 1
                        }
                        else if (detalhePlano.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ==
                                ((int)TipoDemonstracaoFinanceira.FluxoCaixa).ToString())
                        {
                            indicadorAnterior = 4; //atualiza a coluna 4
                        }
                        else if (detalhePlano.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ==
                                ((int)TipoDemonstracaoFinanceira.Mutacao).ToString())
                        {
                            indicadorAnterior = 2; //atualiza a coluna 2
                        }

                        // The row takes the plan entry as its PlanoConta and the plan description
                        // as its first description.
                        infoFinancDemostrativa.PlanoConta = detalhePlano.PlanoConta;
                        infoFinancDemostrativa.DescricaoConta1 = detalhePlano.DescricaoConta;
                        // A free account with no plan description takes the file's description.
                        // When the file has none, it gets the placeholder text that
                        // ValidarPorNivel later reports.
                        if (String.IsNullOrEmpty(detalhePlano.DescricaoConta) && !detalhePlano.PlanoConta.IndicadorContaFixa)
                        {
                            if (!String.IsNullOrEmpty(item.DescricaoConta))
                            {
                                infoFinancDemostrativa.DescricaoConta1 = item.DescricaoConta;
                            }
                            else
                            {
                                infoFinancDemostrativa.DescricaoConta1 = LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral;
                            }
                        }
                        if (indicadorAnterior == 1)
                        {
                            infoFinancDemostrativa.ValorConta1 = Convert.ToDecimal(item.ValorConta);
                        }
                        else if (indicadorAnterior == 2)
                        {
                            infoFinancDemostrativa.ValorConta2 = Convert.ToDecimal(item.ValorConta);
                        }
                        else if (indicadorAnterior == 3)
                        {
                            infoFinancDemostrativa.ValorConta3 = Convert.ToDecimal(item.ValorConta);
                        }
                        else if (indicadorAnterior == 4)
                        {
                            infoFinancDemostrativa.ValorConta4 = Convert.ToDecimal(item.ValorConta);
                        }
                        else if (indicadorAnterior == 5)
                        {
                            infoFinancDemostrativa.ValorConta5 = Convert.ToDecimal(item.ValorConta);
                        }
                        else
                        {
                            // Any other demonstration type leaves indicadorAnterior at 0, and the
                            // row is dropped here.
                            continue;
                        }
                        // Rows are only collected here. Nothing is written until every line has
                        // been read and mapped.
                        informacoes.Add(infoFinancDemostrativa);
                    }
                }
            }
            // Zeroing happens before the updates, so values from an earlier import that are absent
            // from this file do not survive.
            ZerarValoresDemonstracoesFinanceiras(informacoes);
            foreach (InfoFinaDfinSecAuxiliar item in informacoes)
            {
                // Atualizar only updates rows that must already exist. Each call also marks the
                // document as pending.
                this.Atualizar(item);
            }
            ValidacaoSECNegocios validacaoSec = new ValidacaoSECNegocios();
            // StatusValidacao is checked once for the whole validation pass.
            if (validacaoSec.StatusValidacao())
            {
                foreach (ArquivoImportacaoSecuritizadora item in arquivosImportadosPorValorMobiliario)
                {
                    // The security and information type fields are set for each pair because
                    // VerificarErros reads them. The period field keeps whatever value it already
                    // held, which is 0 on a newly created instance.
                    _numeroIdentificacaoValorMobiliario = item.NumeroIdentificacaoValorMobiliario;
                    _codigoTipoInformacaoFinanceira = (int)TipoInformacaoFinanceira.DFPITRAuditada;

                    // Securities with a fiduciary regime are also validated for result, balance
                    // sheet and cash flow. Every security is validated for equity changes.
                    if (item.CodigoRegimeFiduciario == (int)RegimeFiduciario.ComRegime)
                    {
                        _codigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.Resultado;
                        // Each call runs VerificarErros with the demonstration type set on the
                        // line before it, and SalvarValidadores then stores those findings.
                        validacaoSec.SalvarValidadores(VerificarErros(), _numeroSequencialDocumento, (int)TipoDocumento.DFISEC, nomeFormulario, tagPagina, _numeroIdentificacaoValorMobiliario, 0, 0);
                        _codigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.BalancoPatrimonial;
                        validacaoSec.SalvarValidadores(VerificarErros(), _numeroSequencialDocumento, (int)TipoDocumento.DFISEC, nomeFormulario, tagPagina, _numeroIdentificacaoValorMobiliario, 0, 0);
                        _codigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.FluxoCaixa;
                        validacaoSec.SalvarValidadores(VerificarErros(), _numeroSequencialDocumento, (int)TipoDocumento.DFISEC, nomeFormulario, tagPagina, _numeroIdentificacaoValorMobiliario, 0, 0);
                    }
                    _codigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.Mutacao;
                    validacaoSec.SalvarValidadores(VerificarErros(), _numeroSequencialDocumento, (int)TipoDocumento.DFISEC, nomeFormulario, tagPagina, _numeroIdentificacaoValorMobiliario, 0, 0);
                }
            }
        }

        /// <summary>
        /// Zeroes stored values once per distinct pair of security and demonstration type in the
        /// list. The zeroing call itself receives the security, the demonstration type and 0.
        /// </summary>
        private void ZerarValoresDemonstracoesFinanceiras(List<InfoFinaDfinSecAuxiliar> lista)
        {
            // The first row of each security and demonstration pair is kept, and the demonstration
            // code is compared as text.
            List<InfoFinaDfinSecAuxiliar> verificadas = new List<InfoFinaDfinSecAuxiliar>();

            foreach (InfoFinaDfinSecAuxiliar inf in lista)
            {
                bool exist = verificadas.Exists(delegate(InfoFinaDfinSecAuxiliar i) { return inf.NumeroIdentificacaoValorMobiliario == i.NumeroIdentificacaoValorMobiliario && inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == i.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira; });
                if (!exist)
                {
                    verificadas.Add(inf);
                }
            }

            using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
            {
                foreach (InfoFinaDfinSecAuxiliar p in verificadas)
                {
                    // One zeroing call is made per kept pair, so a file with many lines for one
                    // pair zeroes it only once.
                    dados.ZerarValoresTipoDemonstracaoFinanceira(p.NumeroIdentificacaoValorMobiliario, p.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira, 0);
                }
            }
        }

        /// <summary>
        /// Evaluates a '|'-separated expression strictly from left to right, with no operator
        /// precedence. For example, "10|+|5|*|2" gives 30, not 20. Only the first number is taken
        /// directly, and each later number is consumed by the operator before it. Division by a
        /// zero operand throws. An empty expression returns false.
        /// </summary>
        private bool CalcularEquacao(string equacao, decimal resultado)
        {
            if (String.IsNullOrEmpty(equacao))
            {
                return false;
            }
            string[] arrayEquacao = equacao.Split('|');
            bool retorno = true;
            decimal valor = 0;
            for (int i = 0; i < arrayEquacao.Length; i++)
            {
                try
                {
                    // Operators fail to convert and reach the catch, which applies them to the
                    // next token. An operator in the last position makes i + 1 run past the end
                    // and throw.
                    decimal numeroEquacao = Convert.ToDecimal(arrayEquacao[i]);
                    if (i == 0)
                    {
                        // valor starts at 0, so the first number is simply taken. For "40|+|60",
                        // the first pass sets valor to 40, and "60" is later consumed by "+".
                        valor = valor + numeroEquacao;
                    }
                }
                catch (Exception)
                {

                    switch (arrayEquacao[i])
                    {
                        case "+":
                            // If the token after an operator is another operator or is missing,
                            // the conversion throws inside the catch and the exception leaves the
                            // method.
                            valor = valor + Convert.ToDecimal(arrayEquacao[i + 1]);
                            break;
                        case "-":
                            valor = valor - Convert.ToDecimal(arrayEquacao[i + 1]);
                            break;
                        case "/":
                            valor = valor / Convert.ToDecimal(arrayEquacao[i + 1]);
                            break;
                        case "*":
                            valor = valor * Convert.ToDecimal(arrayEquacao[i + 1]);
                            break;
                        default:
                            break;
                    }

                }
            }
            // The comparison is exact decimal equality. For example, 10 / 3 * 3 gives
            // 9.9999999999999999999999999999, which is not equal to 10.
            if (valor != resultado)
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Joins all validation formulas of the plan into one '|'-separated string. When there are
        /// none, the string is empty and ValidarPorFormula checks nothing.
        /// </summary>
        public String ObterFormulas(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira)
        {
            String retorno = string.Empty;
            using (ValidacaoPlanoContaDados dados = new ValidacaoPlanoContaDados(Database, ASSINATURA_VALIDACAO_DADOS))
            {
                IList<Torvazo.Formularios.Entidades.ValidacaoPlanoConta> formulasDados = null;
                formulasDados = dados.Listar(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira);
                if (formulasDados != null && formulasDados.Count > 0)
                {

                    foreach (ValidacaoPlanoConta vl in formulasDados)
                    {
                        // For two rules "A" and "B", the loop builds "A|B|", and the trailing
                        // separator is then cut to give "A|B".
                        retorno = retorno + vl.TextoFormulaValidacao + "|";
                    }
                    retorno = retorno.Substring(0, retorno.Length - 1);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Builds the validation findings for the current document, security, demonstration type,
        /// information type and period, reloading the data through Listar. Problems are raised
        /// internally as exceptions whose message is a literal code, and each is caught and turned
        /// into a finding. "NENHUM_REGISTRO_CADASTRADO" means no rows,
        /// "DADOS_PERIODO_NAO_PREENCHIDO" means the expected column is empty, and
        /// "DEMONSTRATIVO_ERRO_SOMA" means the sum or formula checks failed. The sum checks run
        /// only when the first stage produced no finding.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listaRetorno = new List<Validador>();
            bool confirma = false;
            bool continua = false;

            continua = true;
            if (continua)
            {
                // busca is used only when the key is not one of the four fixed keys below.
                var busca = new ArvoreGrupoQuadroCampoSubCampoNegocios();
                var doc = new Documento();
                var docGer = new DocumentoNegocios();
                // The document is read here for its type and number, which feed the tag lookup and
                // the version lookup.
                doc = docGer.Selecionar(_numeroSequencialDocumento);

                // The form key is the name plus the information type, demonstration type and
                // period. For example, audited data for cash flow in period 0 gives
                // "FormularioDemonstracaoFinanceiraSEC|<info>|<dem>|0". The four period-0 keys map
                // to fixed page tags, and any other key is looked up in the form tree.
                nomeFormulario = "FormularioDemonstracaoFinanceiraSEC" + "|" + _codigoTipoInformacaoFinanceira + "|" + _codigoTipoDemonstracaoFinanceira + "|" + _numeroIdentificacaoPeriodo;

                if (nomeFormulario == "FormularioDemonstracaoFinanceiraSEC" + "|" + ((int)TipoInformacaoFinanceira.DFPITRAuditada).ToString() + "|" + ((int)TipoDemonstracaoFinanceira.Mutacao).ToString() + "|0")
                {
                    tagPagina = "6_1_4_1_";
                }
                else if (nomeFormulario == "FormularioDemonstracaoFinanceiraSEC" + "|" + ((int)TipoInformacaoFinanceira.DFPITRAuditada).ToString() + "|" + ((int)TipoDemonstracaoFinanceira.FluxoCaixa).ToString() + "|0")
                {
                    tagPagina = "6_1_3_3_";
                }
                else if (nomeFormulario == "FormularioDemonstracaoFinanceiraSEC" + "|" + ((int)TipoInformacaoFinanceira.DFPITRAuditada).ToString() + "|" + ((int)TipoDemonstracaoFinanceira.BalancoPatrimonial).ToString() + "|0")
                {
                    tagPagina = "6_1_3_2_";
                }
                else if (nomeFormulario == "FormularioDemonstracaoFinanceiraSEC" + "|" + ((int)TipoInformacaoFinanceira.DFPITRAuditada).ToString() + "|" + ((int)TipoDemonstracaoFinanceira.Resultado).ToString() + "|0")
                {
                    tagPagina = "6_1_3_1_";
                }
                else
                {
                    // Keys other than the four fixed ones depend on the form tree returning a tag
                    // for this document.
                    tagPagina = busca.SelecionarDadosGrupoQuadro(doc.NumeroSequencialDocumento, doc.CodigoTipoDocumento, nomeFormulario);
                }

                // The tag must end in a separator, because its last character is removed before it
                // is passed. An empty tag makes Substring throw.
                var buscaGer = new GrupoQuadroCampoNegocios(tagPagina.Substring(0, tagPagina.Length - 1), doc.NumeroSequencialDocumento);
                Validador validador = null;

                continua = true;

                // Listar also fills the form entity of each row again, which ValidarPorFormula
                // needs for its plan lookup.
                informacoes = Listar(_codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira,
                              _numeroIdentificacaoPeriodo);

                using (InfoFinaDfinSecAuxiliarDados dados = new InfoFinaDfinSecAuxiliarDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    if (continua)
                    {
                        try
                        {
                            
                            // Listar above makes the same lookup while the cache is 0, so this one
                            // runs only when that lookup found nothing. It uses the Securitizadora
                            // company type rather than the form's company type.
                            if (numeroVersaoPlanoConta == 0)
                            {
                                using (ControleVersaoPlanoContaDados documentoControleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                                {
                                    versaoPConNew = documentoControleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, 
                                        new VersaoPlanoConta(doc.CodigoTipoDocumento.ToString(), ((int)TipoEmpresa.Securitizadora).ToString(), 
                                            _codigoTipoDemonstracaoFinanceira.ToString(),
                                            _codigoTipoInformacaoFinanceira.ToString(), string.Empty, false));
                                }

                                if (versaoPConNew != null)
                                {
                                    if (!String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                                    {
                                        numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                                    }
                                }
                            }
                            int codigoTipoEmpresa = 0;
                            int codigoTipoDocumento = 0;
                            int codigoTipoInfoFin = 0;
                            int codigoTipoDemFin = 0;
                            // An empty list jumps to the catch with NENHUM_REGISTRO_CADASTRADO,
                            // skipping the column checks.
                            if (informacoes.Count > 0)
                            {
                                codigoTipoEmpresa = (int)TipoEmpresa.Securitizadora;
                                // The document type is read from the first row's nested document,
                                // which Listar filled.
                                codigoTipoDocumento = informacoes[0].PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CodigoTipoDocumento;
                                codigoTipoInfoFin = Convert.ToInt32(informacoes[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                                // The demonstration type is taken from the data only when the
                                // field holds 99. Otherwise codigoTipoDemFin stays 0, and a
                                // "Todas" field would then be set to 0.
                                if(_codigoTipoDemonstracaoFinanceira == 99)
                                {
                                    codigoTipoDemFin = Convert.ToInt32(informacoes[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                                }

                                // A Todas information type is narrowed to the first row's type, so
                                // the later stages validate only that type.
                                if (_codigoTipoInformacaoFinanceira == (int)TipoInformacaoFinanceira.Todas)
                                {
                                    _codigoTipoInformacaoFinanceira = codigoTipoInfoFin;
                                }
                                if(_codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.Todas)
                                {
                                    _codigoTipoDemonstracaoFinanceira = codigoTipoDemFin;
                                }
                            }
                            else
                            {
                                codigoTipoEmpresa = (int)TipoEmpresa.Securitizadora;
                                codigoTipoDocumento = doc.CodigoTipoDocumento;
                                codigoTipoInfoFin = _codigoTipoInformacaoFinanceira;
                                codigoTipoDemFin = _codigoTipoDemonstracaoFinanceira;
                                throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                            }

                            // Each demonstration type must have data in its own column: column 1
                            // for result and balance sheet, column 4 for cash flow, and column 2
                            // for equity changes.
                            if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.Resultado))
                            {
                                // For a result page, column 1 must hold data. A list whose
                                // column-1 values are all zero raises
                                // DADOS_PERIODO_NAO_PREENCHIDO.
                                if (!ExisteValorDemonstracaoPeriodo(informacoes, 1))
                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                            }
                            else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonial))
                            {
                                if (!ExisteValorDemonstracaoPeriodo(informacoes, 1))
                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                            }
                            else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.FluxoCaixa))
                            {
                                if (!ExisteValorDemonstracaoPeriodo(informacoes, 4))
                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                            }
                            else if (_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.Mutacao))
                            {
                                if (!ExisteValorDemonstracaoPeriodo(informacoes, 2))
                                    throw new Exception("DADOS_PERIODO_NAO_PREENCHIDO");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Every failure in the first stage becomes one finding tagged with the
                            // page tag, and it turns off the sum checks below.
                            validador = new Validador();
                            validador.TagCampo = tagPagina;
                            continua = false;

                            if (confirma)
                            {
                                validador.TipoExcecao = TipodeExcecao.Informacao;
                                confirma = false;
                                continua = true;//Pôe true novamente, pq nem sempre significa que existira exceção informativa
                            }
                            else
                            {
                                // A missing-data finding uses the existence severity configured
                                // for the page. An unfilled period uses the filling severity.
                                if (ex.Message == "NENHUM_REGISTRO_CADASTRADO")
                                {
                                    validador.TipoExcecao = buscaGer.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Existencia);
                                }
                                else
                                {
                                    validador.TipoExcecao = buscaGer.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Preenchimento);
                                }
                            }
                            // The message is the literal code itself, such as
                            // DADOS_PERIODO_NAO_PREENCHIDO, and the origin text is fixed.
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "InformacaoFinanceiraDemonstracaoFinanceira";
                            listaRetorno.Add(validador);
                        }
                        
                    }


                    if (continua)
                    {
                        try
                        {
                            //Validação entre contas
                            List<InfoFinaDfinSecAuxiliar> infos = new List<InfoFinaDfinSecAuxiliar>();
                            // A new List is passed, so ValidarContas works on its own list object,
                            // although the row objects are shared.
                            infos.AddRange(informacoes);
                            DataTable dt = ValidarContas(infos, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // A non-empty findings table is turned into an exception, so the
                                // catch builds the finding in the same way as in the first stage.
                                throw new Exception("DEMONSTRATIVO_ERRO_SOMA");
                            }
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.TagCampo = tagPagina;
                            // Any sum or formula finding becomes one blocking finding. The
                            // individual messages from ValidarContas are not copied into it.
                            validador.TipoExcecao = TipodeExcecao.Erro;
                            validador.MensagemExcecao = ex.Message;
                            validador.OrigemExcecao = "InformacaoFinanceiraDemonstracaoFinanceira";
                            listaRetorno.Add(validador);
                        }
                    }
                }

            }
            return listaRetorno;
        }

        /// <summary>
        /// Reports whether the given column holds data. For columns 1, 2 and 4, the result is true
        /// when any row is non-zero or the total is non-zero. An empty list, or any other
        /// column number, returns false.
        /// </summary>
        private bool ExisteValorDemonstracaoPeriodo(IList<InfoFinaDfinSecAuxiliar> informacoes, int coluna)
        {
            decimal valores = 0;
            bool existePeriodo = true;
            foreach (InfoFinaDfinSecAuxiliar idi in informacoes)
            {
                if (coluna == 1)
                {
                    if (idi.ValorConta1 != Decimal.Zero)
                        existePeriodo = false;
                    // For example, two rows holding 5 and -5 in column 1 sum to 0, but the test on
                    // each row still makes the result true.
                    valores = valores + idi.ValorConta1;
                }
                else if (coluna == 2)
                {
                    if (idi.ValorConta2 != Decimal.Zero)
                        existePeriodo = false;
                    valores = valores + idi.ValorConta2;
                }
                else if (coluna == 4)
                {
                    if (idi.ValorConta4 != Decimal.Zero)
                        existePeriodo = false;
                    valores = valores + idi.ValorConta4;
                }
            }
            // When every row is zero, or the list is empty, valores stays 0 and existePeriodo
            // stays true, so the method returns false.
            if (valores != Decimal.Zero || existePeriodo == false)
                return true;
            else
                return false;
        }


    }
}
