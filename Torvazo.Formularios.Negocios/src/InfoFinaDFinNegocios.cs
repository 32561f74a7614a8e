/*
 * Manages the financial-information lines of one document's financial statements, where each line
 * ties a chart-of-accounts entry to twelve values for a statement type, information type and
 * period. The constructors record the document number and filter codes, load working lists and
 * fetch the document into Documento. The five-argument Listar first settles which
 * chart-of-accounts version the document uses (SalvarControleVersaoPlanoConta). It then makes sure
 * each account of that version has a stored line, inserting through Salvar or updating through
 * Atualizar, and returns the stored lines. Both write paths call AtualizarPendenciaDocumento
 * afterwards, and the version search and the insert path share state through instance fields
 * rather than arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe de Negócios para as funções de
    /// Informações Financeiras da Demonstração Financeira
    /// </summary>
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        #region Constantes

        /// <summary>
        /// Each ASSINATURA_ constant is passed together with Database to the constructor of the
        /// matching data-access object.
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
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML = @"InformacaoFinanceiraDemonstracaoFinanceira.xml";
        private const string NOME_ARQUIVO_XMLNovo = @"InfoFinaDFin.xml";
        private bool _onlyEnet;
        private IList<DetalheDominio> _dominios;
              
        #endregion Constantes

        #region Variáveis privadas

        /// <summary>
        /// Line currently being built or updated. Salvar persists this field rather than an
        /// argument, so it must be filled before Salvar is called; VerificarExistenciaPlanoConta
        /// replaces it once per account detail.
        /// </summary>
        private InfoFinaDFin _informacaoFinanceiraDemonstracaoFinanceira = null;
        /// <summary>
        /// Working list filled by the constructors that take period codes and counted by
        /// BuscarQuantidadeRegistros; BuscarQuantidadeRegistrosTodasMutacoes replaces it outright.
        /// </summary>
        private List<InfoFinaDFin> _informacaoFinanceiraDemonstracaoFinanceiraList = null;
        /// <summary>
        /// Separate list filled by the export constructors and by the constructor taking a
        /// statement type alone; those constructors leave the working list and the current line at
        /// their null initial values.
        /// </summary>
        private List<InfoFinaDFin> _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = null;
        /// <summary>
        /// Stays -1 unless a constructor with a document number runs; Salvar, Atualizar and the
        /// version and account lookups pass it as the document key.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        private int _codigoTipoDemonstracaoFinanceira = 0;
        private int _codigoTipoInformacaoFinanceira = 0;
        private int _numeroIdentificacaoPeriodo = 0;        
        private IList<InfoFinaDFin> informacoes = null;
        /// <summary>
        /// Both set by SalvarControleVersaoPlanoConta: versaoPConNew is the control record for the
        /// version just recorded, versaoPConOld the active-version entry whose control record
        /// already existed. VerificarExistenciaPlanoConta later overwrites versaoPConNew with the
        /// stored control record.
        /// </summary>
        private VersaoPlanoConta versaoPConOld = null;
        private VersaoPlanoConta versaoPConNew = null;
        /// <summary>
        /// Chart-of-accounts version used to list account details; SalvarControleVersaoPlanoConta
        /// sets it from each active version it visits, skipped ones included, and
        /// VerificarExistenciaPlanoConta overrides it only when a stored control record has a
        /// non-empty version.
        /// </summary>
        private int numeroVersaoPlanoConta = 0;
        private string colResultado = string.Empty;
        private int codigoTipoEmpresa = 0;
        private string nomesCollumn = string.Empty;
        private bool existe1 = false;
        private bool existe2 = false;
        private bool existe3 = false;
        private bool existe4 = false;
        private bool existe5 = false;
        private bool existe6 = false;
        private bool existe7 = false;
        private bool existe8 = false;
        private bool existe9 = false;
        private bool existe10 = false;
        private bool existe11 = false;
        private bool existe12 = false;
        private DataTable dtMensagens = null;

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor InfoFinaDFinNegocios
        /// </summary>
        public InfoFinaDFinNegocios()
        {
            // Only the current line and the working list are created; Documento is not assigned
            // here and the document number stays -1.
            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
        }

        /// <summary>
        /// Construtor InfoFinaDFinNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">codigoTipoDemonstracaoFinanceira</param>
        /// <param name="codigoTipoInformacaoFinanceira">codigoTipoInformacaoFinanceira</param>
        /// <param name="numeroIdentificacaoPeriodo">numeroIdentificacaoPeriodo</param>
        public InfoFinaDFinNegocios(long numeroSequencialDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo, int numeroIdentificadorInfoFinaDFin = 0)
        {
            // Stores the document number and filter codes that later calls on this instance reuse.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
            // Loads the stored lines for the given statement type, information type and period
            // into the working list.
            _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo));
            if (numeroIdentificadorInfoFinaDFin != 0)
            {
                _informacaoFinanceiraDemonstracaoFinanceiraList = _informacaoFinanceiraDemonstracaoFinanceiraList.Where(o => o.NumeroIdentificadorInfoFinaDFin == numeroIdentificadorInfoFinaDFin).ToList();
            }
            // Documento is filled here, after the list is loaded; SalvarControleVersaoPlanoConta
            // reads its version, protocol, type and dates.
            DocumentoNegocios doc = new DocumentoNegocios();
            Documento = doc.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Busca Quantidade de InfoFinaDFin que possuem algum valor preenchido
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public int BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // Counts lines in the working list as it currently stands. Example: lines whose values
            // are all zero, one with ValorConta2 = 5 and one with ValorConta12 = -3 give 2, since
            // a negative value counts as filled too.
            int qtde = 0;
            foreach (var cont in _informacaoFinanceiraDemonstracaoFinanceiraList)
            {
                if (cont.ValorConta1 != 0 || cont.ValorConta2 != 0 ||
                    cont.ValorConta3 != 0 || cont.ValorConta4 != 0 ||
                    cont.ValorConta5 != 0 || cont.ValorConta6 != 0 ||
                    cont.ValorConta7 != 0 || cont.ValorConta8 != 0 ||
                    cont.ValorConta9 != 0 || cont.ValorConta10 != 0 ||
                    cont.ValorConta11 != 0 || cont.ValorConta12 != 0)
                {
                    qtde += 1;
                }
            } return qtde;
        }

        public int BuscarQuantidadeRegistrosTodasMutacoes(int codigoTipoDocumento, int codigoTipoInformacaoFinanceira)
        {
            // Rebuilds the working list before counting, discarding whatever a constructor loaded;
            // both branches pass 8 as the statement type and differ only in the periods read: 1, 2
            // and 3 for a DFP document, 4 and 6 for any other document type.
            if (codigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP))
            {
                _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(8, codigoTipoInformacaoFinanceira, 1));
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(8, codigoTipoInformacaoFinanceira, 2));
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(8, codigoTipoInformacaoFinanceira, 3));
            }
            else
            {
                _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(8, codigoTipoInformacaoFinanceira, 4));
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(8, codigoTipoInformacaoFinanceira, 6));
            }

            // Same rule as BuscarQuantidadeRegistros: a line counts once if any of its twelve
            // values is non-zero. The rebuilt list stays in the field, so a later
            // BuscarQuantidadeRegistros counts these lines as well.
            int qtde = 0;
            foreach (var cont in _informacaoFinanceiraDemonstracaoFinanceiraList)
            {
                if (cont.ValorConta1 != 0 || cont.ValorConta2 != 0 ||
                    cont.ValorConta3 != 0 || cont.ValorConta4 != 0 ||
                    cont.ValorConta5 != 0 || cont.ValorConta6 != 0 ||
                    cont.ValorConta7 != 0 || cont.ValorConta8 != 0 ||
                    cont.ValorConta9 != 0 || cont.ValorConta10 != 0 ||
                    cont.ValorConta11 != 0 || cont.ValorConta12 != 0)
                {
                    qtde += 1;
                }
            }
            return qtde;
        }

        /// <summary>
        /// Construtor InfoFinaDFinNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">codigoTipoDemonstracaoFinanceira</param>
        /// <param name="codigoTipoInformacaoFinanceira">codigoTipoInformacaoFinanceira</param>
        /// <param name="numeroIdentificacaoPeriodo">numeroIdentificacaoPeriodo</param>
        /// <param name="carregarLista">carregarLista</param>
        public InfoFinaDFinNegocios(long numeroSequencialDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo, bool carregarLista)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
            _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InfoFinaDFin>();
            // Unlike the constructor above, loading is optional and there is no identifier filter;
            // with carregarLista false the working list starts empty but the document is still
            // fetched.
            if (carregarLista)
            {
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo));
            }
            DocumentoNegocios doc = new DocumentoNegocios();
            Documento = doc.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Construtor InfoFinaDFinNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="blnExportacao">blnExportacao</param>
        public InfoFinaDFinNegocios(long numeroSequencialDocumento, bool blnExportacao)
        {
            // Export constructor: only the export list is created, holding ListarExportacao's
            // result when blnExportacao is true and empty otherwise; the working list and the
            // current line stay null.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = new List<InfoFinaDFin>();
            if (blnExportacao)
            {
                _informacaoFinanceiraDemonstracaoFinanceiraListExportacao.AddRange(ListarExportacao());
            }
            DocumentoNegocios doc = new DocumentoNegocios();
            Documento = doc.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Construtor InfoFinaDFinNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="blnExportacao">blnExportacao</param>
        public InfoFinaDFinNegocios(long numeroSequencialDocumento, bool blnExportacao, bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = new List<InfoFinaDFin>();
            if (blnExportacao)
            {
                _informacaoFinanceiraDemonstracaoFinanceiraListExportacao.AddRange(ListarExportacao());
            }
            DocumentoNegocios doc = new DocumentoNegocios();
            // Differs from the previous constructor only in passing onlyEnet on to the document
            // lookup.
            Documento = doc.Selecionar(numeroSequencialDocumento, onlyEnet);
        }

        /// <summary>
        /// Construtor InfoFinaDFinNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">codigoTipoDemonstracaoFinanceira</param>
        public InfoFinaDFinNegocios(long numeroSequencialDocumento, int codigoTipoDemonstracaoFinanceira)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = new List<InfoFinaDFin>();
            // Passes 0 for both the information type and the period, and stores the result in the
            // export list, not the working list.
            _informacaoFinanceiraDemonstracaoFinanceiraListExportacao.AddRange(Listar(codigoTipoDemonstracaoFinanceira, 0, 0));
            DocumentoNegocios doc = new DocumentoNegocios();
            Documento = doc.Selecionar(numeroSequencialDocumento);
        }

        #endregion Construtores

        #region InformacaoFinanceiraDemonstracaoFinanceira

        /// <summary>
        /// Lista InfoFinaDFin salvas   
        /// </summary>      
        public IList<InfoFinaDFin> Listar(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                // The filter codes go into the fields first because VerificarExistenciaPlanoConta
                // reads _numeroIdentificacaoPeriodo from the field, not from a parameter.
                _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
                _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
                _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
                // Order matters: the control record written here is read back by
                // VerificarExistenciaPlanoConta to choose the version, and only after missing
                // lines have been inserted does the final listing return them.
                SalvarControleVersaoPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira);
                VerificarExistenciaPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira);
                return Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace; no cleanup or logging
                // happens.
                throw;
            }
        }

        /// <summary>
        /// Records in the control table which active chart-of-accounts version this document uses
        /// for the given company, document, information and statement types. Versions that do not
        /// match the one already tied to the document, or that the post-2017 rule excludes, are
        /// skipped; for each remaining one the control row is read, and written first if absent.
        /// </summary>
        public void SalvarControleVersaoPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoInfoFinanceira, int codigoTipoDemFinanceira)
        {
            IList<VersaoPlanoConta> Listagem = new List<VersaoPlanoConta>();
            // Both results are cleared so that, when no active version exists or all are skipped,
            // callers see null rather than values from an earlier call.
            versaoPConNew = null;
            versaoPConOld = null;

            using (VersaoPlanoContaDados versaoPlanoContaDados = new VersaoPlanoContaDados(Database, ASSINATURA_VERSAO_PLANO_CONTAS))
            {
                Listagem = versaoPlanoContaDados.ListarAtivos(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInfoFinanceira, codigoTipoDemFinanceira);
            }

            // With no active versions for the four type codes the method ends here, leaving both
            // version fields null.
            if (Listagem.Count > 0)
            {
                // vers caches the version found in the control table; 0 means none found yet, and
                // the lookup is retried on later iterations while it stays 0.
                int vers = 0;
                foreach (VersaoPlanoConta item in Listagem)
                {
                    // A control data object is opened per active version and disposed at the end
                    // of that iteration, including when continue skips the rest.
                    using (ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        #region Novos Plano de Contas 2018 - Código de Correção 2017

                        // Parsed before any skip, so after the loop the field holds the last
                        // active version visited even if it was skipped; int.Parse throws
                        // FormatException on a non-numeric version.
                        numeroVersaoPlanoConta = int.Parse(item.NumeroVersaoPlanoConta);

                        // For a document version above 1 the first lookup uses the previous
                        // document version and passes null as the sequence number, so the version
                        // recorded for the previous submission is the one kept.
                        if (vers == 0 && Documento.NumeroVersaoDocumento > 1)
                        {
                            vers = controleVersaoPlanoContaDados.SelecionarVersaoPlanoContas(Documento.DataReferenciaDocumento,
                                                                                             Documento.NumeroVersaoDocumento - 1,
                                                                                             Documento.CodigoTipoDocumento,
                                                                                             null);
                        }

                        // Built on each iteration from the document number narrowed to int;
                        // Convert.ToInt32 throws OverflowException for numbers outside the int
                        // range.
                        var p = new PeriodoDemonstracaoFinanceiraNegocios(Convert.ToInt32(_numeroSequencialDocumento));
                        p.ListarDatas();

                        // A null or empty delivery protocol selects this branch, which adds the
                        // post-2017 rule; with a protocol present only the control-table match
                        // below applies.
                        if (Documento.ProtocoloEntrega == string.Empty || Documento.ProtocoloEntrega == null)
                        {
                            // Version "1" is skipped for a first-version document that is an ITR
                            // whose quarter number is at least 1 and whose quarter starts after
                            // 2017, or a DFP whose last DFP period starts after 2017. Example: a
                            // first-version DFP starting in 2019 with active versions "1" and "2"
                            // never records "1".
                            if (((Documento.CodigoTipoDocumento == (int)TipoDocumento.ITR &&
                                  p.RetornarNumeroTrimestreItr() >= 1 &&
                                  p.RetornarDataInicioTrimestreItr().Year > 2017) ||
                                 (Documento.CodigoTipoDocumento == (int)TipoDocumento.DFP &&
                                  p.RetornarDataInicioUltimoDfp().Year > 2017)) &&
                                 (Documento.NumeroVersaoDocumento == 1 &&
                                 item.NumeroVersaoPlanoConta == "1"))
                            {
                                continue;
                            }

                            if (vers == 0)
                            {
                                vers = controleVersaoPlanoContaDados.SelecionarVersaoPlanoContas(Documento.DataReferenciaDocumento,
                                                                                                 Documento.NumeroVersaoDocumento,
                                                                                                 Documento.CodigoTipoDocumento,
                                                                                                 Documento.NumeroSequencialDocumento);
                            }

                            // Once a control version is known, any other active version is
                            // skipped. Example: vers = 3 with active versions "2" and "3" leaves
                            // only "3"; while vers is 0, every version not skipped above is
                            // recorded.
                            if (vers != 0 && vers != int.Parse(item.NumeroVersaoPlanoConta))
                                continue;
                        }
                        else
                        {
                            // With a delivery protocol the post-2017 rule is bypassed; the lookup
                            // uses the current document version and sequence number, as in the
                            // other branch.
                            if (vers == 0)
                            {
                                vers = controleVersaoPlanoContaDados.SelecionarVersaoPlanoContas(Documento.DataReferenciaDocumento,
                                                                                                 Documento.NumeroVersaoDocumento,
                                                                                                 Documento.CodigoTipoDocumento,
                                                                                                 Documento.NumeroSequencialDocumento);
                            }

                            if (vers != 0 && vers != int.Parse(item.NumeroVersaoPlanoConta))
                                continue;
                        }

                        #endregion

                        // The control record is looked up for this document and version; if absent
                        // it is saved and read back, so versaoPConNew holds the stored form. When
                        // it already exists, versaoPConOld receives the active-version entry
                        // itself, not the control record.
                        versaoPConNew = controleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), item.NumeroVersaoPlanoConta, item.IndicadorVersaoAtiva));
                        if (versaoPConNew == null)
                        {
                            controleVersaoPlanoContaDados.Salvar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), item.NumeroVersaoPlanoConta, item.IndicadorVersaoAtiva));
                            versaoPConNew = controleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemFinanceira.ToString(), codigoTipoInfoFinanceira.ToString(), item.NumeroVersaoPlanoConta, item.IndicadorVersaoAtiva));
                        }
                        else
                        {
                            versaoPConOld = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure each account detail for the document's chart-of-accounts version and period
        /// has a stored line: missing lines are inserted through Salvar and existing ones re-linked
        /// to their account and updated.
        /// </summary>
        public void VerificarExistenciaPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {
            // Both objects are created up front but only used when a line has to be inserted.
            DocumentoNegocios doc = new DocumentoNegocios(_numeroSequencialDocumento);
            FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);

            //Busco a versão do Plano de contas para consultar a tabela de Detalhe.
            using (ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                // Passes an empty version number together with the active flag.
                versaoPConNew = controleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(codigoTipoDocumento.ToString(), codigoTipoEmpresa.ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), string.Empty, true));
            }
            // If no record comes back, or its version is empty, numeroVersaoPlanoConta keeps the
            // value left by SalvarControleVersaoPlanoConta; Convert.ToInt32 throws FormatException
            // on a non-numeric version.
            if (versaoPConNew != null)
            {
                if (!String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                {
                    numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                }
            }

            using (DetalhePlanoContaDados planoContaDados = new DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            using (PeriodoDemonstracaoFinanceiraDados periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
            {
                IList<DetalhePlanoConta> lstDetalhePlanoConta = null;
                IList<PeriodoDemonstracaoFinanceira> lstPeriodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira.Listar(_numeroSequencialDocumento);

                // Details come for the chosen version, the configured language and the period
                // stored in _numeroIdentificacaoPeriodo.
                lstDetalhePlanoConta = planoContaDados.ListarDetalhePlanoConta(
                                               _numeroSequencialDocumento,
                                               codigoTipoEmpresa,
                                               codigoTipoDocumento,
                                               codigoTipoDemonstracaoFinanceira,
                                               numeroVersaoPlanoConta,
                                               codigoTipoInformacaoFinanceira,
                                               Idioma.IdiomaConfigurado,
                                               _numeroIdentificacaoPeriodo);

                //Aqui um laço para caso venham contas obrigatórias a mais necessárias.
                foreach (DetalhePlanoConta planoConta in lstDetalhePlanoConta)
                {
                    int idioma = 2;
                    if (Idioma.IdiomaConfigurado == "PT-BR")
                    {
                        idioma = 1;
                    }

                    _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();
                    #region Nova procedure que verifica exitencia do Plano de Contas
                    // Company and document type come from each detail's own plan version, while
                    // statement type and version number come from this method's argument and the
                    // field; a null result is taken to mean no stored line yet.
                    _informacaoFinanceiraDemonstracaoFinanceira = VerificarExisteciaPlanoContaSelecionar(_numeroSequencialDocumento,
                                                                                                          Convert.ToInt32(planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa),
                                                                                                          Convert.ToInt32(planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento),
                                                                                                          codigoTipoDemonstracaoFinanceira.ToString(),
                                                                                                          numeroVersaoPlanoConta.ToString(),
                                                                                                          planoConta.PlanoConta.NumeroConta,
                                                                                                          planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString(),
                                                                                                          _numeroIdentificacaoPeriodo);
                    #endregion
                    if (_informacaoFinanceiraDemonstracaoFinanceira == null)
                    {
                        // A new line is assembled from the form, the document and the detail, with
                        // the account description in DescricaoConta1; the form's Documento object
                        // is then given the detail's document type and company type.
                        _informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDFin();
                        _informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira.RetornarEntidadePreenchida();
                        _informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento = doc.RetornarDocumento();
                        _informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                        _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta = planoConta.PlanoConta;
                        _informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                        _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira.ToString();
                        _informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = planoConta.DescricaoConta;
                        _informacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroIdentificacaoPeriodo;
                        // Salvar stores the current-line field just built, not an argument, and
                        // the number it returns becomes the line's identifier.
                        _informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = Salvar();
                    }
                    else
                    {
                        // An existing line keeps its stored values; only its PlanoConta is
                        // replaced with the detail's before the update.
                        _informacaoFinanceiraDemonstracaoFinanceira.PlanoConta = planoConta.PlanoConta;
                        // Atualizar writes its argument, so the line just re-linked is the one
                        // saved.
                        Atualizar(_informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }
            }
        }

        /// <summary>
        /// Opens its own data-access object per call and returns whatever it finds;
        /// VerificarExistenciaPlanoConta treats null as no stored line and inserts one.
        /// </summary>
        public InfoFinaDFin VerificarExisteciaPlanoContaSelecionar(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento,
                                                        string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta,
                                                        string numeroConta, string codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodoDFin)
        {
            try
            {
                using (InfoFinaDFinDados infoFinaDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    return infoFinaDFinDados.VerificarExisteciaPlanoConta(numeroSequencialDocumento,
                                                                            codigoTipoEmpresa,
                                                                            codigoTipoDocumento,
                                                                            codigoTipoDemonstracaoFinanceira,
                                                                            numeroVersaoPlanoConta,
                                                                            numeroConta,
                                                                            codigoTipoInformacaoFinanceira,
                                                                            numeroIdentificacaoPeriodoDFin);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva InformacaoFinanceiraDemonstracaoFinanceira   
        /// </summary>
        public int Salvar()
        {
            // Persists _informacaoFinanceiraDemonstracaoFinanceira, so the caller must fill that
            // field first, and returns the number the data layer gives back.
            // AtualizarPendenciaDocumento runs only after a successful save; if the save throws,
            // the exception propagates and that call is not made.
            try
            {
                int numero = 0;

                using (InfoFinaDFinDados informacaoFinanceiraDemonstracaoFinanceiraDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    numero = informacaoFinanceiraDemonstracaoFinanceiraDados.Salvar(_informacaoFinanceiraDemonstracaoFinanceira);
                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);

                return numero;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Realigns fixed-account lines with the chart of accounts. Company type, document type and
        /// version are taken from the first line only, so the list is expected to hold lines of one
        /// document and one version; an empty list loads no details and changes nothing.
        /// </summary>
        public void AjustarValoresContasFixas(ref List<InfoFinaDFin> lista)
        {
            int tipoEmpresa = 0;
            List<DetalhePlanoConta> listaDetalheResult = new List<DetalhePlanoConta>();
            using (DetalhePlanoContaDados planoContaDados = new DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            {
                if (lista.Count > 0)
                {
                    tipoEmpresa = lista[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                    int tipoDoc = lista[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento;
                    int numeroVersaoPlanoConta = int.Parse(lista[0].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                    // Statement and information type are passed as 0 and the language as "PT-BR",
                    // so descriptions are compared against Portuguese text; int.Parse above throws
                    // on a non-numeric version.
                    listaDetalheResult.AddRange(planoContaDados.ListarDetalhePlanoConta(tipoEmpresa, tipoDoc, 0, numeroVersaoPlanoConta, 0, "PT-BR", true));
                }
            }
            foreach (InfoFinaDFin info in lista)
            {
                if (info.PlanoConta.IndicadorContaFixa)
                {
                    // A detail matches on fixed flag, account number, statement type and
                    // information type; lines without a match are left as they are.
                    DetalhePlanoConta dtPlanoConta = listaDetalheResult.Find(d =>
                    {
                        return d.PlanoConta.IndicadorContaFixa == info.PlanoConta.IndicadorContaFixa
                              && d.PlanoConta.NumeroConta == info.PlanoConta.NumeroConta
                              && d.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira
                              && d.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == info.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                    });
                    //Caso tenha alguma diferença no plano de contas tem que limpar 
                    if (dtPlanoConta != null)
                    {
                        if (info.DescricaoConta1 != dtPlanoConta.DescricaoConta
                            || (tipoEmpresa != (int)TipoEmpresa.SecuritizadoraDireitosCreditos &&
                                 (info.PlanoConta.NumeroConta == "3.99" || info.PlanoConta.NumeroConta == "3.99.01" || info.PlanoConta.NumeroConta == "3.99.02"))
                           )
                        {
                            // The description is restored and all twelve values zeroed together,
                            // so the line no longer counts as filled in BuscarQuantidadeRegistros.
                            info.DescricaoConta1 = dtPlanoConta.DescricaoConta;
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
        /// Writes the given line, not the current-line field, then calls
        /// AtualizarPendenciaDocumento with this instance's document number, which is -1 if the
        /// default constructor was used.
        /// </summary>
        public void Atualizar(InfoFinaDFin infoFinaDFin)
        {
            try
            {
                using (InfoFinaDFinDados informacaoFinanceiraDemonstracaoFinanceiraDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    informacaoFinanceiraDemonstracaoFinanceiraDados.Atualizar(infoFinaDFin);
                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }
}
