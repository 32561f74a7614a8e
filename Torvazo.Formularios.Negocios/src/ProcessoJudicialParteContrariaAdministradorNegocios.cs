/*
 * Keeps an in-memory list of judicial-process entries for one document and edits them one at a
 * time through an entry under edit. The Atribuir* setters write a field into that entry, raise
 * change flags and throw ValorInvalidoExcecao when a required value is missing. Entries enter the
 * list through AtribuirEntidadeLista, IncluirItem or Salvar, and leave it for a deletion queue
 * through ExcluirItemProcessoJudicial. Salvar deletes the queued rows and then inserts or updates
 * the listed ones through ProcessoJudicialParteContrariaAdministradorDados, choosing by each
 * entry's TipoAcaoRealizada mark. VerificarErros replays every listed entry through the same
 * setters to collect validation errors, and the XML methods export the list or import it as new
 * rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Implementa a classe de negocios de Processo Judicial Parte Contraria Administrador
    /// </summary>
    [Serializable()]
    public class ProcessoJudicialParteContrariaAdministradorNegocios : NegociosBase, IProcessoJudicialParteContrariaAdministradorNegocios
    {
        #region Declaração

        /// <summary>
        /// Working list of entries for the document. Salvar persists it, VerificarErros validates
        /// it, and the index-based methods read and replace its slots. The constructor that selects
        /// a single entry leaves it null, so Salvar and AtribuirEntidadeLista create it when
        /// needed.
        /// </summary>
        private IList<ProcessoJudicialParteContrariaAdministrador> _processosJudiciaisParteContrariaAdministrador;
        /// <summary>
        /// Entries taken out of the working list by ExcluirItemProcessoJudicial. It stays null
        /// until the first removal. Salvar deletes each of these rows from the database, and also
        /// uses the queue to keep a just-removed entry from being merged back into the list.
        /// </summary>
        private IList<ProcessoJudicialParteContrariaAdministrador> _processosJudiciaisParteContrariaAdministradorExclusao;

        /// <summary>
        /// Entry under edit. Every Atribuir* setter writes here and every Retornar* getter reads
        /// here. When AtribuirIndexProcessoJudicial or SelecionarProcessoJudicial loaded it, it is
        /// the same object as the list slot, so setter changes reach the listed entry directly.
        /// </summary>
        private ProcessoJudicialParteContrariaAdministrador _processoJudicialParteContrariaAdministrador;
        /// <summary>
        /// Set by ValidaRegistro to the first list entry found to match the entry under edit.
        /// </summary>
        private ProcessoJudicialParteContrariaAdministrador _processoJudicialParteContrariaAdministradorSelect;

        /// <summary>
        /// Document the entries belong to. Salvar stamps it on the entry under edit, and the date
        /// check and the list-type domain lookups use it. It is zero when the parameterless
        /// constructor is used.
        /// </summary>
        private Int64 _numeroSequencialDocumento;
        private Int32 _numeroIdentificacaoProcessoParteContraria;
        /// <summary>
        /// Domain version read for the PDDetProcJudAdm domain by the constructors that take a
        /// document number. Selecionar, Listar and the single-code description lookups pass it on.
        /// It stays 0 with the parameterless constructor.
        /// </summary>
        private Int16 _versaoDominioAtual;

        /// <summary>
        /// Raised by any field setter that changes a value outside initial load and by the
        /// list-editing methods. Only a Salvar that finishes with a non-null list clears it, so
        /// callers can read it through HouveAlteracao to detect unsaved edits.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// While true, the setters skip change detection. AtribuirCodigoEspecieProcesso also skips
        /// its required check and resets the first-access flag instead.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Raised by every Atribuir* field setter, including on the error paths that store a value
        /// and then throw. Salvar reads it to decide whether the entry under edit still has to be
        /// merged into the list. AtribuirEntidadeLista and a successful merge clear it.
        /// </summary>
        private bool _alterarAntesFechar = false;
        /// <summary>
        /// Written by AtribuirPrimeiroAcesso, which AtribuirCodigoEspecieProcesso calls during
        /// initial load. VerificarErros saves and restores it because the setters it replays can
        /// change it.
        /// </summary>
        private bool _primeiroAcesso = false;

        /// <summary>
        /// Position of the entry under edit in the working list. -1 means a new entry that is not
        /// yet listed. ValidaRegistro also accepts -2, which compares against every entry on five
        /// fields instead of skipping one slot.
        /// </summary>
        private Int32 _indexSelecionado = -1;

        /// <summary>
        /// These two values go unchanged into the constructors of the data classes: this one into
        /// every ProcessoJudicialParteContrariaAdministradorDados, and ASSINATURA_DOCUMENTO into
        /// DocumentoDados.
        /// </summary>
        private const string ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR = "A92C87FA-E831-40b6-9064-1CD1F4B13CA4";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// File name that ExportarXml writes and ImportarXml reads inside the given folder.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ProcessoJudicialParteContrariaAdministrador.xml";

        #endregion

        #region Propriedade

        /// <summary>
        /// Indica se é carregamento Inicial ou não
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Verifica se houve alteracao
        /// </summary>
        public bool HouveAlteracao
        {
            // Salvar resets this flag, and the list-editing methods and the field setters raise
            // it.
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Verifica se houve alteracao antes de fechar
        /// </summary>
        public bool AlterarAntesFechar
        {
            // Setting this to true makes the next Salvar try to merge the entry under edit into
            // the working list before persisting.
            get { return _alterarAntesFechar; }
            set { _alterarAntesFechar = value; }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Construtor parametrizado da classe de Negócios de Processo Judicial Parte Contraria Administrador que carrega o objeto que está na memoria
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero se sequenciral do Documento</param>
        public ProcessoJudicialParteContrariaAdministradorNegocios(Int64 numeroSequencialDocumento)
        {
            // The version lookup runs first because Listar passes _versaoDominioAtual to the data
            // layer.
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The version goes through ToString and then Convert.ToInt16. A version that is not a
            // whole number within Int16 range makes the constructor throw.
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(numeroSequencialDocumento, Convert.ToInt32(TipoDominio.PDDetProcJudAdm)).NumeroVersaoDominio.ToString());
            _numeroSequencialDocumento = numeroSequencialDocumento;

            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();
            _processosJudiciaisParteContrariaAdministrador = new List<ProcessoJudicialParteContrariaAdministrador>();

            // Replaces the empty list with the rows stored for the document, read under the
            // version found just above.
            _processosJudiciaisParteContrariaAdministrador = Listar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Construtor padrão da classe de Negócios de Processo Judicial Parte Contraria Administrador
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorNegocios()
        {
            // The document number and domain version stay zero here. Any later Selecionar, Listar
            // or domain lookup on this instance runs with those zero values.
            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();
            _processosJudiciaisParteContrariaAdministrador = new List<ProcessoJudicialParteContrariaAdministrador>();
        }

        /// <summary>
        /// Construtor parametrizado da classe de Negócios de Processo Judicial Parte Contraria Administrador
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero se sequenciral do Documento</param>
        /// <param name="NumeroIdentificacaoProcessoParteContraria">Numero de identificação do Processo da parte contraria</param>
        public ProcessoJudicialParteContrariaAdministradorNegocios(Int64 numeroSequencialDocumento, Int32 NumeroIdentificacaoProcessoParteContraria)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // As in the first constructor, the version has to be set before the Selecionar call
            // below, which reads it.
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(numeroSequencialDocumento, Convert.ToInt32(TipoDominio.PDDetProcJudAdm)).NumeroVersaoDominio.ToString());
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroIdentificacaoProcessoParteContraria = NumeroIdentificacaoProcessoParteContraria;

            // The selected row becomes the entry under edit. The working list is not created here,
            // so it stays null until Salvar or AtribuirEntidadeLista creates it.
            _processoJudicialParteContrariaAdministrador = Selecionar(numeroSequencialDocumento, NumeroIdentificacaoProcessoParteContraria);
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Metodo responsavel por Salvar o processo judicial parte Contraria Administrador
        /// </summary>
        public void Salvar()
        {
            // Runs in two phases. First, if a field setter ran since the last merge, the entry
            // under edit is merged into the working list unless it is blank or was just removed; a
            // duplicate makes the method throw before anything is written. Second, the queued
            // removals are deleted, and every listed entry marked Inserir or Atualizar is written
            // and then reset to Nenhum, so a repeated Salvar does not write it again.
            try
            {
                // Only a field setter raises this flag. A Salvar with no new edits goes straight
                // to persisting the list.
                if (AlterarAntesFechar == true)
                {
                    // The entry is merged when at least one field is filled or the provision is
                    // not zero. For example, an entry with every code 0, every text empty, the
                    // date at DateTime.MinValue and ValorProvisionado 0 is skipped, while the same
                    // entry with ValorProvisionado 150 is merged. DateTime.MinValue equals
                    // default(DateTime), the value the date setter stores for blank input.
                    if (!(_processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso == 0
                          &&
                          _processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial == 0
                          &&
                          _processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial == 0
                          &&
                          _processoJudicialParteContrariaAdministrador.CodigoTipoProcesso == 0
                          &&
                          String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia)
                          &&
                          _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria == DateTime.MinValue
                          &&
                          String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.TextoParteProcesso)
                          &&
                          String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido)
                          &&
                          String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato)
                          &&
                          _processoJudicialParteContrariaAdministrador.CodigoChancePerda == 0
                          &&
                          String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda))
                        ||
                        _processoJudicialParteContrariaAdministrador.ValorProvisionado != decimal.Zero)
                    {

                        // The list is null after the single-entry constructor, and the merge below
                        // needs it.
                        if (_processosJudiciaisParteContrariaAdministrador == null)
                        {
                            _processosJudiciaisParteContrariaAdministrador = new List<ProcessoJudicialParteContrariaAdministrador>();
                        }

                        // The document is stamped before the exclusion match below, because that
                        // match compares document numbers.
                        _processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                        // An entry with the same document and identification number as one queued
                        // for deletion is the one just removed. It is marked Nenhum and not
                        // re-added, so the deletion is what reaches the database.
                        bool excluido = false;
                        if (_processosJudiciaisParteContrariaAdministradorExclusao != null)
                        {
                            foreach (ProcessoJudicialParteContrariaAdministrador ProcessoJudicialParteContrariaAdministrador in _processosJudiciaisParteContrariaAdministradorExclusao)
                            {
                                if (ProcessoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento == _processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento &&
                                    ProcessoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria == _processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria)
                                {
                                    excluido = true;
                                    _processoJudicialParteContrariaAdministrador.TipoAcaoRealizada = TipoAcaoRealizada.Nenhum;
                                    break;
                                }
                            }
                        }

                        if (!excluido)
                        {
                            // ValidaRegistro returns true when another listed entry has the same
                            // especie, parte, tipo and date, plus the parte contrária code when
                            // the index is -2. That counts as a duplicate and aborts the save
                            // before any delete, insert or update runs.
                            if (ValidaRegistro(_indexSelecionado))
                            {
                                throw new ValorInvalidoExcecao("JA_EXISTE_UM_REGISTRO_INSERIDO_COM_MESMA_ESPECIE_PARTE_PARTE_CONTRARIA_TIPO_DATA_INSTAURACAO");
                            }

                            // New entries are marked Atualizar rather than Inserir. The persisting
                            // loop below falls back to an insert when Selecionar finds no stored
                            // row for them.
                            _processoJudicialParteContrariaAdministrador.TipoAcaoRealizada = TipoAcaoRealizada.Atualizar;
                            // Appends only when the entry is not already the object at the
                            // selected slot. Example: after AtribuirIndexProcessoJudicial(2), the
                            // entry is list[2] and nothing is added. With index -1, an index past
                            // the end, or a slot holding another object, the entry is appended.
                            if (_indexSelecionado < 0 || _indexSelecionado >= _processosJudiciaisParteContrariaAdministrador.Count ||
                                !Object.ReferenceEquals(_processosJudiciaisParteContrariaAdministrador[_indexSelecionado], _processoJudicialParteContrariaAdministrador))
                            {
                                _processosJudiciaisParteContrariaAdministrador.Add(_processoJudicialParteContrariaAdministrador);
                            }
                            // Cleared so that a second Salvar does not append the same entry
                            // again.
                            _alterarAntesFechar = false;
                        }
                    }
                }

                // Deletions run before inserts and updates. A null queue does nothing.
                Excluir(_processosJudiciaisParteContrariaAdministradorExclusao);

                // Persisting and the document refresh happen only when a list exists. With a null
                // list, _houveAlteracao is left as it was.
                if (_processosJudiciaisParteContrariaAdministrador != null)
                {
                    foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador in _processosJudiciaisParteContrariaAdministrador)
                    {
                        // Entries marked Nenhum, such as rows already written by an earlier
                        // Salvar, pass through without any database call.
                        switch (processoJudicialParteContrariaAdministrador.TipoAcaoRealizada)
                        {
                            case TipoAcaoRealizada.Inserir:
                                Salvar(processoJudicialParteContrariaAdministrador);
                                break;

                            case TipoAcaoRealizada.Atualizar:
                                // Reads the stored row by document and identification number so
                                // the data layer receives both the old and the new values.
                                ProcessoJudicialParteContrariaAdministrador processoJudicialPJParteContrariaAdministradorAnterior =
                                    Selecionar(processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento,
                                                processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria);

                                if (processoJudicialPJParteContrariaAdministradorAnterior != null)
                                {
                                    Atualizar(processoJudicialParteContrariaAdministrador,
                                              processoJudicialPJParteContrariaAdministradorAnterior);
                                }
                                else
                                {
                                    // No stored row means the entry is new, so it is inserted
                                    // instead of updated.
                                    Salvar(processoJudicialParteContrariaAdministrador);
                                }
                                break;

                        }

                        // Reset after writing so that the next Salvar skips this entry unless a
                        // caller marks it again.
                        processoJudicialParteContrariaAdministrador.TipoAcaoRealizada = TipoAcaoRealizada.Nenhum;
                    }

                    // Refreshes the document's pending state once for the whole save, in addition
                    // to the per-row refresh done inside Salvar, Atualizar and Excluir.
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. Validation failures such as the
                // duplicate check reach the caller as ValorInvalidoExcecao.
                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel por validar o registro do processo judicial parte Contraria Administrador
        /// </summary>
        /// <param name="indice">Indice do objeto selecionado</param>
        /// <returns>Retorna booleano informando se passou na validação</returns>
        public bool ValidaRegistro(Int32 indice)
        {
            // Storing the index is a side effect: Salvar, ExcluirItemProcessoJudicial and
            // AlterarItemProcessoJudicial later use it. The working list must not be null when
            // this runs.
            _indexSelecionado = indice;
            // count holds the position of the current element, which lets the loop skip the slot
            // of the entry under edit.
            Int32 count = 0;
            foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador in _processosJudiciaisParteContrariaAdministrador)
            {
                // Mode -2 compares against every entry and adds
                // CodigoParteContrariaProcessoJudicial to the match.
                if (_indexSelecionado == -2)
                {
                    if (processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso == _processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso &&
                        processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial == _processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial &&
                        processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial == _processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial &&
                        processoJudicialParteContrariaAdministrador.CodigoTipoProcesso == _processoJudicialParteContrariaAdministrador.CodigoTipoProcesso &&
                        processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria == _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria)
                    {
                        // The first match is kept and the loop stops. True means another entry
                        // already holds these values.
                        _processoJudicialParteContrariaAdministradorSelect = processoJudicialParteContrariaAdministrador;
                        return true;
                    }
                }
                else if (_indexSelecionado != count)
                {
                    if (processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso == _processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso &&
                        processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial == _processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial &&
                        processoJudicialParteContrariaAdministrador.CodigoTipoProcesso == _processoJudicialParteContrariaAdministrador.CodigoTipoProcesso &&
                        processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria == _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria)
                    {
                        _processoJudicialParteContrariaAdministradorSelect = processoJudicialParteContrariaAdministrador;
                        return true;
                    }
                }
                count++;
            }

            // No match, or an empty list, gives false.
            return false;
        }

        /// <summary>
        /// Retorna a Descrição da Espécie Processo
        /// </summary>
        /// <param name="codigoEspecieProcesso">Especie do processo a ser retornada</param>
        /// <returns>Retorna a descricao da Espécie Processo</returns>
        public string SelecionarEspecieProcesso(Int32 codigoEspecieProcesso)
        {
            // Looks up the code in the PDParteProcJud domain under the stored domain version. A
            // missing detail row gives an empty string.
            string descricao = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PDParteProcJud, codigoEspecieProcesso);

            if (detalheDominio != null)
            {
                descricao = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricao;
        }

        /// <summary>
        /// Metodo responsavel por Listar Espécie Processo
        /// </summary>
        /// <returns>Retorna a lista de Espécie Processo</returns>
        public IList<DetalheDominio> ListarEspeciesProcesso()
        {
            // Lists the options of PDParteProcJud. Version 0, recursive type ZERO and option 0 go
            // unchanged to DominioNegocios.ListarDominios, and the private helper looks up the
            // version for this domain type by itself.
            return ListarDominios(0, TipoDominio.PDParteProcJud, TipoDominio.ZERO, 0);
        }

        /// <summary>
        /// Retorna a Descrição da Parte Processo Judicial
        /// </summary>
        /// <param name="codigoParteProcessoJudicial">Codigo da Parte do processo a ser retornada</param>
        /// <returns>Retorna a descricao da Parte do Processo</returns>
        public string SelecionarParteProcessoJudicial(Int32 codigoParteProcessoJudicial)
        {

            // Same lookup pattern as SelecionarEspecieProcesso, against the PDTipProcJud domain.
            string descricao = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PDTipProcJud, codigoParteProcessoJudicial);

            if (detalheDominio != null)
            {
                descricao = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricao;
        }

        /// <summary>
        /// metodo responsavel por listar as partes do Processo Judicial
        /// </summary>
        public IList<DetalheDominio> ListarPartesProcessoJudicial()
        {
            // Full option list of PDTipProcJud, the domain that SelecionarParteProcessoJudicial
            // reads.
            return ListarDominios(0, TipoDominio.PDTipProcJud, TipoDominio.ZERO, 0);
        }

        /// <summary>
        /// Retorna a Descrição da Parte contraria do Processo Judicial
        /// </summary>
        /// <param name="codigoParteContrariaProcessoJudicial">Codigo da parte contraria do processo a ser retornada</param>
        /// <returns>Retorna a descricao da parte contraria do Processo</returns>
        public string SelecionarParteContrariaProcessoJudicial(Int32 codigoParteContrariaProcessoJudicial)
        {

            // Same lookup pattern against the PDPartContProcJud domain. A missing code gives an
            // empty string.
            string descricao = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PDPartContProcJud, codigoParteContrariaProcessoJudicial);

            if (detalheDominio != null)
            {
                descricao = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricao;
        }

        /// <summary>
        /// metodo responsavel por listar as partes contraria do Processo Judicial
        /// </summary>
        public IList<DetalheDominio> ListarPartesContrariaProcessoJudicial()
        {
            // Full option list of PDPartContProcJud, the domain that
            // SelecionarParteContrariaProcessoJudicial reads.
            return ListarDominios(0, TipoDominio.PDPartContProcJud, TipoDominio.ZERO, 0);
        }

        /// <summary>
        /// Retorna a Descrição do Tipo do Processo
        /// </summary>
        /// <param name="codigoTipoProcesso">Codigo do Tipo do processo a ser retornado</param>
        /// <returns>Retorna a Descrição do Tipo do Processo</returns>
        public string SelecionarTipoProcesso(Int32 codigoTipoProcesso)
        {
            // Same lookup pattern against the PDTipProc domain.
            string descricao = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PDTipProc, codigoTipoProcesso);

            if (detalheDominio != null)
            {
                descricao = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricao;
        }

        /// <summary>
        /// Metodo responsavel por Listar os Tipos do Processo
        /// </summary>
        /// <returns>Retorna a lista de de Tipo do Processo</returns>
        public IList<DetalheDominio> ListarTiposProcesso()
        {
            // Full option list of PDTipProc, the domain that SelecionarTipoProcesso reads.
            return ListarDominios(0, TipoDominio.PDTipProc, TipoDominio.ZERO, 0);
        }

        /// <summary>
        /// Metodo responsavel por Salvar o Processo Judicial Parte Contraria Administrador
        /// </summary>
        /// <param name="processoJudicialParteContrariaAdministrador">Processo Judicial Parte Contraria Administrador a ser Salvo</param>
        public void Salvar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {

            // Writes one row, then refreshes the pending state of that row's own document. Each
            // step opens and disposes its own data object, and the refresh does not run if the
            // write throws.
            try
            {


                // The using block disposes the data object even when the write throws.
                using (ProcessoJudicialParteContrariaAdministradorDados processoJudicialParteContrariaAdministradorDados = new ProcessoJudicialParteContrariaAdministradorDados(Database, ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR))
                {
                    processoJudicialParteContrariaAdministradorDados.Salvar(processoJudicialParteContrariaAdministrador);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel por Excluir os Processos Judiciais Parte Contraria Administrador
        /// </summary>
        /// <param name="processosJudiciaisParteContrariaAdministradorExclusao">Lista de processos Judiciais Parte Contraria Administrador que será Excluido</param>
        public void Excluir(IList<ProcessoJudicialParteContrariaAdministrador> processosJudiciaisParteContrariaAdministradorExclusao)
        {
            // A null list is a no-op. Each entry is deleted through the single-entry Excluir,
            // which also refreshes the pending state of that entry's document.
            try
            {
                if (processosJudiciaisParteContrariaAdministradorExclusao != null)
                {
                    using (ProcessoJudicialParteContrariaAdministradorDados processoJudicialParteContrariaAdministradorDados = new ProcessoJudicialParteContrariaAdministradorDados(Database, ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR))
                    {
                        foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador in processosJudiciaisParteContrariaAdministradorExclusao)
                        {
                            Excluir(processoJudicialParteContrariaAdministrador);
                        }
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel por Excluir Processo Judicial
        /// </summary>
        /// <param name="processoJudicialParteContrariaAdministrador">Processo Judicial Parte Contraria Administrador a ser Excluido</param>
        public void Excluir(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {
            // Deletes one row, then refreshes the pending state of its document. The refresh is
            // skipped if the delete throws.
            try
            {
                using (ProcessoJudicialParteContrariaAdministradorDados processoJudicialParteContrariaAdministradorDados = new ProcessoJudicialParteContrariaAdministradorDados(Database, ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR))
                {
                    processoJudicialParteContrariaAdministradorDados.Excluir(processoJudicialParteContrariaAdministrador);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel por Atualizar o Processo Judicial Parte Contraria Administrador
        /// </summary>
        /// <param name="processoJudicialParteContrariaAdministrador">Processo que será Atualizado</param>
        /// <param name="processoJudicialParteContrariaAdministradorAnterior">Processo com a informação antiga</param>
        public void Atualizar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador, ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministradorAnterior)
        {
            // Passes both the edited and the stored version of the row to the data layer. The
            // pending-state refresh uses the stored version's document number.
            try
            {
                using (ProcessoJudicialParteContrariaAdministradorDados processoJudicialParteContrariaAdministradorDados = new ProcessoJudicialParteContrariaAdministradorDados(Database, ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR))
                {
                    processoJudicialParteContrariaAdministradorDados.Atualizar(processoJudicialParteContrariaAdministrador, processoJudicialParteContrariaAdministradorAnterior);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false,
                                                               processoJudicialParteContrariaAdministradorAnterior.
                                                                   Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel acessar o banco de dados e alguns campos nos detalhes de dominio
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero do to se sequencial</param>
        /// <param name="numeroIdentificacaoProcessoParteContraria">Numero de identificacao</param>
        /// <returns>Retorna Processo Judicial Parte Contraria Administrador Especifica</returns>
        public ProcessoJudicialParteContrariaAdministrador Selecionar(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoProcessoParteContraria)
        {
            // Returns what the data layer gives for the document and identification number under
            // _versaoDominioAtual. Salvar treats a null result as a row that is not stored yet.
            try
            {
                using (ProcessoJudicialParteContrariaAdministradorDados processoJudicialParteContrariaAdministradorDados = new ProcessoJudicialParteContrariaAdministradorDados(Database, ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR))
                {
                    return processoJudicialParteContrariaAdministradorDados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoProcessoParteContraria, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel por Listar os Processos Judiciais Parte Contraria Administrador
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero se sequencial do documento</param>
        /// <returns>Lista dos processos Judiciais Parte Contraria Administrador</returns>
        public IList<ProcessoJudicialParteContrariaAdministrador> Listar(Int64 numeroSequencialDocumento)
        {
            // Reads every row of the document under _versaoDominioAtual, so that field must be set
            // first, as the constructor taking a document number does.
            try
            {
                using (ProcessoJudicialParteContrariaAdministradorDados processoJudicialParteContrariaAdministradorDados = new ProcessoJudicialParteContrariaAdministradorDados(Database, ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR))
                {
                    return processoJudicialParteContrariaAdministradorDados.Listar(numeroSequencialDocumento, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Metodo responsavel por Selecionar a moeda atraves de seu código
        /// </summary>
        /// <param name="codigoMoeda">Codigo da moeda a ser Selecionada</param>
        /// <returns>Retorna a moeda selecionada</returns>
        public string SelecionarMoeda(Int32 codigoMoeda)
        {
            // Same lookup pattern against the PRMoeda domain. A missing code gives an empty
            // string.
            string moeda = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PRMoeda, codigoMoeda);

            if (detalheDominio != null)
            {
                moeda = detalheDominio.DescricaoOpcaoDominio;
            }

            return moeda;
        }

        /// <summary>
        /// Metodo responsavel por Selecionar a escala da moeda atraves de seu código
        /// </summary>
        /// <param name="codigoEscalaMoeda">codigo da escala da moeda a ser Selecionada</param>
        /// <returns>Retorna a escala da moeda selecionada</returns>
        public string SelecionarEscalaMoeda(Int32 codigoEscalaMoeda)
        {
            // Same lookup pattern against the PRMoedaEscala domain.
            string escalaMoeda = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PRMoedaEscala, codigoEscalaMoeda);

            if (detalheDominio != null)
            {
                escalaMoeda = detalheDominio.DescricaoOpcaoDominio;
            }

            return escalaMoeda;
        }

        #region ChancePerda

        /// <summary>
        /// Retorna a Descrição da chance da perda
        /// </summary>
        /// <param name="codigoChancePerda">Codigo da chance da perda a ser retornada</param>
        /// <returns>Retorna a descricao da chance da perda</returns>
        public string SelecionarChancePerda(Int32 codigoChancePerda)
        {
            // Reads PDDetProcJudAdm, the same domain type the constructors use to find
            // _versaoDominioAtual.
            string descricao = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.PDDetProcJudAdm, codigoChancePerda);

            if (detalheDominio != null)
            {
                descricao = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricao;
        }

        /// <summary>
        /// metodo responsavel por listar as chances de perda
        /// </summary>
        public IList<DetalheDominio> ListarChancesPerda()
        {
            // Full option list of PDDetProcJudAdm, the domain that SelecionarChancePerda reads.
            return ListarDominios(0, TipoDominio.PDDetProcJudAdm, TipoDominio.ZERO, 0);
        }

        #endregion

        /// <summary>
        /// Metodo responsavel por Excluir a informacao do Item
        /// </summary>
        public void ExcluirItemProcessoJudicial()
        {
            // Requires _indexSelecionado to be a valid slot of the working list. Nothing is
            // deleted in the database until Salvar processes the queue.
            if (_processosJudiciaisParteContrariaAdministradorExclusao == null)
            {
                _processosJudiciaisParteContrariaAdministradorExclusao = new List<ProcessoJudicialParteContrariaAdministrador>();
            }

            // The entry is queued before it leaves the list, so Salvar can still delete its row.
            _processosJudiciaisParteContrariaAdministradorExclusao.Add(_processosJudiciaisParteContrariaAdministrador[_indexSelecionado]);
            // Remove receives the object taken from the selected slot, so that element is the one
            // removed.
            _processosJudiciaisParteContrariaAdministrador.Remove(_processosJudiciaisParteContrariaAdministrador[_indexSelecionado]);
            // Resets the entry under edit and the selection so that the next setter calls start a
            // new entry.
            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();
            _indexSelecionado = -1;
            _houveAlteracao = true;

        }

        /// <summary>
        /// Metodo responsavel por Alterar os Itens da pagina
        /// </summary>
        public void AlterarItemProcessoJudicial()
        {
            // Puts the entry under edit into the selected slot, so _indexSelecionado must be a
            // valid index. When the entry was loaded from that slot, this writes the same object
            // back.
            _processosJudiciaisParteContrariaAdministrador[_indexSelecionado] = _processoJudicialParteContrariaAdministrador;
            _houveAlteracao = true;

        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Numero Sequencial do Documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero se sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumento(Int64 numeroSequencialDocumento)
        {
            // Every field setter follows this pattern. Outside initial load, a different value
            // raises _houveAlteracao; then _alterarAntesFechar is raised and the value stored.
            // Salvar later overwrites this field with _numeroSequencialDocumento.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Numero de identificacao do Processo da Parte Contraria 
        /// </summary>
        /// <param name="numeroIdentificacaoProcessoParteContraria">Numero de identificação do Processo da parte contraria</param>
        public void AtribuirNumeroIdentificacaoProcessoParteContraria(Int32 numeroIdentificacaoProcessoParteContraria)
        {
            // No required check: identification number 0 is accepted, and ImportarXml sets 0 on
            // every row it inserts.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria != numeroIdentificacaoProcessoParteContraria)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria = numeroIdentificacaoProcessoParteContraria;
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Codigo da especie do processo
        /// </summary>
        /// <param name="codigoEspecieProcesso">Codigo da especie do processo</param>
        public void AtribuirCodigoEspecieProcesso(Int64 codigoEspecieProcesso)
        {
            // Unlike the other field setters, this one runs its required check only outside
            // initial load.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso != codigoEspecieProcesso)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso = codigoEspecieProcesso;

            // Outside initial load, a 0 code throws CAMPO_OBRIGATORIO after it has already been
            // stored. During initial load, a 0 code is accepted and the first-access flag is set
            // to false.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            else
            {
                AtribuirPrimeiroAcesso(false);
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Codigo Da Parte Do Processo judicial
        /// </summary>
        /// <param name="codigoParteProcessoJudicial">Codigo da parte do processo Judicial</param>
        public void AtribuirCodigoParteProcessoJudicial(Int64 codigoParteProcessoJudicial)
        {
            // The value is stored before the check, so a 0 that throws CAMPO_OBRIGATORIO stays in
            // the entry. VerificarErros relies on this throw to report the field.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial != codigoParteProcessoJudicial)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial = codigoParteProcessoJudicial;

            // This required check runs during initial load as well.
            if (_processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Codigo Da Parte Contraria Do Processo Judicial
        /// </summary>
        /// <param name="codigoParteContrariaProcessoJudicial">Codigo da Parte Contraria Do Processo Judicial</param>
        public void AtribuirCodigoParteContrariaProcessoJudicial(Int64 codigoParteContrariaProcessoJudicial)
        {
            // Same pattern as the other code setters. A change is flagged only outside initial
            // load.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial != codigoParteContrariaProcessoJudicial)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial = codigoParteContrariaProcessoJudicial;

            // 0 is rejected after being stored, during initial load as well.
            if (_processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Codigo do Tipo do Processo
        /// </summary>
        /// <param name="codigoTipoProcesso">Codigo do Tipo do Processo</param>
        public void AtribuirCodigoTipoProcesso(Int64 codigoTipoProcesso)
        {
            // Same pattern for the process type code.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.CodigoTipoProcesso != codigoTipoProcesso)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.CodigoTipoProcesso = codigoTipoProcesso;

            // 0 is rejected after being stored.
            if (_processoJudicialParteContrariaAdministrador.CodigoTipoProcesso == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Texto de Identificacao do juizo
        /// </summary>
        /// <param name="textoIdentificacaoJuizoInstancia">Texto de Identificação do Juizo da Instancia do Processo</param>
        public void AtribuirTextoIdentificacaoJuizoInstancia(string textoIdentificacaoJuizoInstancia)
        {
            // String comparison with != is ordinal, so a change in letter case alone still raises
            // _houveAlteracao.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia != textoIdentificacaoJuizoInstancia)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia = textoIdentificacaoJuizoInstancia;

            // Both null and empty text fail. Text made only of spaces passes.
            if (String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir a Data Instauracao Do Processo Da Parte Contraria
        /// </summary>
        /// <param name="dataInstauracaoProcessoParteContraria">Data de Instauração Do Processo Da Parte Contraria</param>
        public void AtribuirDataInstauracaoProcessoParteContraria(string dataInstauracaoProcessoParteContraria)
        {
            // Removing the slashes and trimming treats a blank input mask such as "  /  /    " as
            // empty. A null argument makes this line throw before any state changes.
            if (dataInstauracaoProcessoParteContraria.Replace("/", "").Trim() != "")
            {

                // Keeps the previous date so that change detection after parsing can compare
                // against it.
                DateTime dataInstauraProcesso = _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria;


                try
                {
                    try
                    {
                        // Parses with Idioma.Cultura. A parse failure leaves the old date in place
                        // and surfaces as a plain Exception with the message DATA_INVALIDA, not as
                        // a ValorInvalidoExcecao.
                        _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria = DateTime.Parse(dataInstauracaoProcessoParteContraria, Idioma.Cultura);
                    }
                    catch (Exception)
                    {

                        throw new Exception("DATA_INVALIDA");
                    }




                    // The document is loaded to find a related cadastral form. The date is checked
                    // against that form's company constitution date only when DocumentoRelacionado
                    // has a value.
                    DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento);

                    Documento documento = new Documento();
                    documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

                    if (documento.DocumentoRelacionado.HasValue)
                    {
                        FormularioCadastralNegocios formularioCadastralNegocios =
                            new FormularioCadastralNegocios(
                                Convert.ToInt64(documento.DocumentoRelacionado));

                        DateTime dataConstituicaoEmpresaFormularioCadastral = DateTime.MinValue;


                        // An empty constitution date skips the check. The constitution date is
                        // parsed without Idioma.Cultura, so the current thread culture reads it.
                        if (!String.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                        {
                            dataConstituicaoEmpresaFormularioCadastral =
                                DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa());

                            // The entered date must not be earlier than the constitution date;
                            // equal dates pass. Example: a constitution date one year after the
                            // entered date throws DATA_MENOR_DATA_CONSTITUICAO, and the entry
                            // keeps the entered date because it was assigned before the check.
                            if (dataConstituicaoEmpresaFormularioCadastral >
                                _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria)
                            {
                                throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // When either check throws, this change detection and the flag after it are
                // skipped, so _houveAlteracao and _alterarAntesFechar stay as they were.
                if (!_carregamentoInicial)
                {

                    if (_processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria != dataInstauraProcesso)
                    {
                        _houveAlteracao = true;
                    }
                }
            }
            else
            {
                // Blank input clears the date to default(DateTime), which equals
                // DateTime.MinValue, and flags a change if a date was set before.
                if (!_carregamentoInicial)
                {
                    if (_processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria != default(DateTime))
                    {
                        _houveAlteracao = true;
                    }
                }

                _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria = default(DateTime);
            }
            _alterarAntesFechar = true;

            // Only the blank path reaches this with an empty date. It always ends in
            // CAMPO_OBRIGATORIO after storing the cleared date.
            if (_processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria == default(DateTime))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Texto Da Parte do Processo
        /// </summary>
        /// <param name="textoParteProcesso">Texto da Parte do Processo</param>
        public void AtribuirTextoParteProcesso(string textoParteProcesso)
        {
            // Same pattern as the other text setters, using an ordinal comparison to detect a
            // change.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.TextoParteProcesso != textoParteProcesso)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.TextoParteProcesso = textoParteProcesso;

            // Null or empty text is rejected after being stored.
            if (String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.TextoParteProcesso))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Valor Do Bem Direito Envolvido
        /// </summary>
        /// <param name="valorBemDireitoEnvolvido">Valor do Bem Direito Envolvido</param>
        public void AtribuirValorBemDireitoEnvolvido(string valorBemDireitoEnvolvido)
        {
            // The value is kept as text. No number is parsed, so any non-empty text is accepted.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido != valorBemDireitoEnvolvido)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido = valorBemDireitoEnvolvido;

            // Only null or empty fails.
            if (String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir a Descrição Principal fato
        /// </summary>
        /// <param name="descricaoPrincipalFato">Descrição do Principal fato</param>
        public void AtribuirDescricaoPrincipalFato(string descricaoPrincipalFato)
        {
            // Same pattern as the other text setters.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato != descricaoPrincipalFato)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato = descricaoPrincipalFato;

            // Null or empty text is rejected after being stored.
            if (String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Codigo da chance da perda
        /// </summary>
        /// <param name="codigoChancePerda">Codigo da chance da perda</param>
        public void AtribuirCodigoChancePerda(Int64 codigoChancePerda)
        {
            // Same pattern as the other code setters.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.CodigoChancePerda != codigoChancePerda)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.CodigoChancePerda = codigoChancePerda;

            // 0 is rejected after being stored.
            if (_processoJudicialParteContrariaAdministrador.CodigoChancePerda == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir a Descrição de analise do impacto da perda
        /// </summary>
        /// <param name="descricaoAnaliseImpactoPerda">Descrição de analise do impacto da perda</param>
        public void AtribuirDescricaoAnaliseImpactoPerda(string descricaoAnaliseImpactoPerda)
        {
            // Same pattern as the other text setters.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda != descricaoAnaliseImpactoPerda)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda = descricaoAnaliseImpactoPerda;

            // Null or empty text is rejected after being stored.
            if (String.IsNullOrEmpty(_processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Valor Provisionado
        /// </summary>
        /// <param name="valorProvisionado">Valor provisionado</param>
        public void AtribuirValorProvisionado(decimal valorProvisionado)
        {
            // The only field setter with no required check: zero and negative amounts are stored
            // as given.
            if (!_carregamentoInicial)
            {
                if (_processoJudicialParteContrariaAdministrador.ValorProvisionado != valorProvisionado)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _processoJudicialParteContrariaAdministrador.ValorProvisionado = valorProvisionado;
        }

        /// <summary>
        /// Metodo responsavel por Atribuir o Tipo de Ação Realizada
        /// </summary>
        /// <param name="tipoAcaoRealizada">Ação a ser realizada (Inserir; Alterar; Excluir)</param>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Sets the mark that Salvar dispatches on, without touching any change flag.
            _processoJudicialParteContrariaAdministrador.TipoAcaoRealizada = tipoAcaoRealizada;
        }

        /// <summary>
        /// Metodo responsavel por Atribuir valores a Entidade da lista
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            // Appends the entry under edit without running ValidaRegistro, then starts a fresh
            // entry.
            _houveAlteracao = true;
            if (_processosJudiciaisParteContrariaAdministrador == null)
            {
                _processosJudiciaisParteContrariaAdministrador = new List<ProcessoJudicialParteContrariaAdministrador>();
            }

            _processosJudiciaisParteContrariaAdministrador.Add(_processoJudicialParteContrariaAdministrador);
            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();
            // Cleared so that Salvar does not append the same object a second time.
            _alterarAntesFechar = false;
        }

        /// <summary>
        /// Metodo responsavel por atribuir o primeiro acesso a Página
        /// </summary>
        /// <param name="primeiroAcesso">Flag que informa se é o primeiro acesso (True - Não é o primeiro acesso | False - Primeiro Acesso)</param>
        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            _primeiroAcesso = primeiroAcesso;
        }

        /// <summary>
        /// Metodo responsasvel por atribuir o index do Processo Judicial Parte Contraria Administrador
        /// </summary>
        /// <param name="indexSelecionado">valor do Index da lista</param>
        public void AtribuirIndexProcessoJudicial(Int32 indexSelecionado)
        {
            // Starting from a fresh entity means any negative index, including -1 and -2, leaves a
            // blank entry under edit.
            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();

            _indexSelecionado = indexSelecionado;

            if (indexSelecionado >= 0)
            {
                // Takes the list's object rather than a copy, so later setter calls change the
                // listed entry immediately.
                _processoJudicialParteContrariaAdministrador = _processosJudiciaisParteContrariaAdministrador[_indexSelecionado];
            }
        }

        /// <summary>
        /// Metodo responsavel por Incluir os Itens
        /// </summary>
        /// <param name="indice">Index do Item a ser incluido</param>
        public void IncluirItem(Int32 indice)
        {
            // An index inside the list replaces that slot, and any index at or past Count appends.
            // Example: with 3 entries, indice 1 replaces the second entry and indice 5 appends a
            // fourth. The entry under edit then resets and the selection returns to -1.
            if (indice < _processosJudiciaisParteContrariaAdministrador.Count)
            {
                _processosJudiciaisParteContrariaAdministrador[indice] = _processoJudicialParteContrariaAdministrador;
            }
            else
            {
                _processosJudiciaisParteContrariaAdministrador.Add(_processoJudicialParteContrariaAdministrador);
            }
            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();
            _indexSelecionado = -1;
        }

        /// <summary>
        /// Metodo responsavel por Selecionar os Processos Judiciais
        /// </summary>
        /// <param name="indice">Index do Item a ser selecionado</param>
        public void SelecionarProcessoJudicial(Int32 indice)
        {
            // An index past the end leaves the entry under edit unchanged. _indexSelecionado is
            // not updated here, so Salvar and ExcluirItemProcessoJudicial keep using the earlier
            // selection.
            if (indice < _processosJudiciaisParteContrariaAdministrador.Count)
            {
                _processoJudicialParteContrariaAdministrador = _processosJudiciaisParteContrariaAdministrador[indice];
            }
        }

        /// <summary>
        /// Retorna o Numero Sequencial do Documento
        /// </summary>
        /// <returns>Numero Sequencial do Documento do Item Selecionado</returns>
        public Int64 RetornarNumeroSequencialDocumento()
        {
            // The getters read the entry under edit, so their values follow whichever entry the
            // last selection or reset put there.
            return _processoJudicialParteContrariaAdministrador.Documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Retorna o Numero de identificação do Processo Da Parte Contraria
        /// </summary>
        /// <returns>Numero de identificação do Processo Da Parte Contraria do Item Selecionado</returns>
        public Int32 RetornarNumeroIdentificacaoProcessoParteContraria()
        {
            return _processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria;
        }

        /// <summary>
        /// Retorna o Codigo a Especie do Processo
        /// </summary>
        /// <returns>Codigo da Especie do Processo do Item Selecionado</returns>
        public Int64 RetornarCodigoEspecieProcesso()
        {
            return _processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso;
        }

        /// <summary>
        /// Retorna Codigo a Parte do Processo
        /// </summary>
        /// <returns>Codigo da Parte do Processo do Item Selecionado</returns>
        public Int64 RetornarCodigoParteProcessoJudicial()
        {
            return _processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial;
        }

        /// <summary>
        /// Retorna o Codigo da Parte Contraria do Processo
        /// </summary>
        /// <returns>Codigo da Parte Contraria do Item Selecionado</returns>
        public Int64 RetornarCodigoParteContrariaProcessoJudicial()
        {
            return _processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial;
        }

        /// <summary>
        /// Retorna o Codigo a Tipo do Processo
        /// </summary>
        /// <returns>Codigo da Tipo do Processo do Item Selecionado</returns>
        public Int64 RetornarCodigoTipoProcesso()
        {
            return _processoJudicialParteContrariaAdministrador.CodigoTipoProcesso;
        }

        /// <summary>
        /// Retorna o Texto de identifição e juizo instacia como o Tipo do Processo
        /// </summary>
        /// <returns>Texto de identifição e juizo instacia</returns>
        public string RetornarTextoIdentificacaoJuizoInstancia()
        {
            return _processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia;
        }

        /// <summary>
        /// Retorna Data de Instauração do processo da parte contraria
        /// </summary>
        /// <returns>Data de Instauração do processo da parte contraria</returns>
        public DateTime RetornarDataInstauracaoProcesso()
        {
            // Returns DateTime.MinValue when no date is set, the value the date setter stores for
            // blank input.
            return _processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria;
        }

        /// <summary>
        /// Retorna o Texo da parte Processo
        /// </summary>
        /// <returns>Texo da parte Processo</returns>
        public string RetornarTextoParteProcesso()
        {
            return _processoJudicialParteContrariaAdministrador.TextoParteProcesso;
        }

        /// <summary>
        /// Retona o Valor do bem direito envolvido
        /// </summary>
        /// <returns>Valor do bem direito envolvido</returns>
        public string RetornarValorBemDireitoEnvolvido()
        {
            return _processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido;
        }

        /// <summary>
        /// Retona a descrição principal do fato do processo
        /// </summary>
        /// <returns>Descrição principal do fato</returns>
        public string RetornarDescricaoPrincipalFato()
        {
            return _processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato;
        }

        /// <summary>
        /// Retona o código da chance de Perda
        /// </summary>
        /// <returns>Código da chance de Perda</returns>
        public Int64 RetornarCodigoChancePerda()
        {
            return _processoJudicialParteContrariaAdministrador.CodigoChancePerda;
        }

        /// <summary>
        /// Retona a descrição de analise de impacto da perda
        /// </summary>
        /// <returns>Descrição da analise de impacto da perda</returns>
        public string RetornarDescricaoAnaliseImpactoPerda()
        {
            return _processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda;
        }

        /// <summary>
        /// Retona o valor provisionado
        /// </summary>
        /// <returns>Valor provisionado</returns>
        public decimal RetornarValorProvisionado()
        {
            // Zero is a valid stored value, because this field has no required check.
            return _processoJudicialParteContrariaAdministrador.ValorProvisionado;
        }

        /// <summary>
        /// Retorna a Lista do ProcessoJudicialParteContrariaAdministrador
        /// </summary>
        /// <returns>Retorna a Lista de  Processo Judicial</returns>
        public IList<ProcessoJudicialParteContrariaAdministrador> RetornarLista()
        {
            // Returns the working list itself, not a copy. Changes made by the caller affect what
            // Salvar writes and what VerificarErros checks.
            return _processosJudiciaisParteContrariaAdministrador;
        }

        /// <summary>
        /// Retorna a entidade somente com os dados atribuidos preenchidos
        /// </summary>
        /// <returns>Retorna Processo Judicial com os dados atribuídos preenchidos</returns>
        public ProcessoJudicialParteContrariaAdministrador RetornarEntidadePreenchida()
        {
            // Returns the entry under edit itself, which may also be an element of the working
            // list.
            return _processoJudicialParteContrariaAdministrador;
        }
        #endregion

        #region ImportExport

        public override void ExportarXml(string caminhoArquivo)
        {
            // The folder path is joined to the fixed file name with a backslash. A null working
            // list writes no file.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            if (_processosJudiciaisParteContrariaAdministrador != null)
            {
                // The entries are copied into a List so the serializer receives the same List type
                // that ImportarXml deserializes.
                List<ProcessoJudicialParteContrariaAdministrador> processosJudiciaisParteContraria = new List<ProcessoJudicialParteContrariaAdministrador>();
                foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialParteContraria in _processosJudiciaisParteContrariaAdministrador)
                {
                    processosJudiciaisParteContraria.Add(processoJudicialParteContraria);
                }
                Serializador.SerializarXml(processosJudiciaisParteContraria, caminhoArquivo);
            }
        }
        #endregion

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that already contains .xml is used as given. Otherwise it is treated as a
            // folder and the fixed file name is added, matching ExportarXml.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            // The first parameter is the target document number, converted through its text. It
            // must fit in Int32, so a larger Int64 number throws OverflowException.
            Int32 idDoc = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
            List<ProcessoJudicialParteContrariaAdministrador> processosJudiciaisParteContraria = null;
            try
            {
                // A missing file imports nothing and returns null without an error.
                if (File.Exists(caminhoArquivo))
                {
                    processosJudiciaisParteContraria = Serializador.DeserializarXml<List<ProcessoJudicialParteContrariaAdministrador>>(caminhoArquivo);
                    if (processosJudiciaisParteContraria != null)
                    {
                        foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialParteContraria in processosJudiciaisParteContraria)
                        {
                            // Each imported row is reset to identification 0, moved to the target
                            // document and marked Inserir, so Salvar inserts it as a new row. The
                            // working list must exist for the Add below.
                            processoJudicialParteContraria.NumeroIdentificacaoProcessoParteContraria = 0;
                            processoJudicialParteContraria.Documento.NumeroSequencialDocumento = idDoc;
                            processoJudicialParteContraria.TipoAcaoRealizada = TipoAcaoRealizada.Inserir;
                            _processosJudiciaisParteContrariaAdministrador.Add(processoJudicialParteContraria);
                        }
                        // Persists the imported rows together with any other marked entries
                        // already in the working list. If _alterarAntesFechar is set, the entry
                        // under edit may be merged first.
                        Salvar();
                    }
                    else
                    {
                        // A file that exists but deserializes to null is reported as an error
                        // instead of importing nothing.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            // The return value is always null; the imported rows go to the database.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (
                ProcessoJudicialParteContrariaAdministradorDados processoDados =
                    new ProcessoJudicialParteContrariaAdministradorDados(Database,
                                                                         ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR)
                )
            {
                // Deletes every stored row of the document first, so the import replaces the
                // document's rows instead of adding to them.
                processoDados.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar Erros no Formulário
        /// </summary>
        /// <returns>Lista de erros encontrados</returns>
        public override IList<Validador> VerificarErros()
        {
            // Collects one Validador for each failing field of each entry, or a single one for an
            // empty list. A missing field never makes this method throw, because each setter's
            // exception is caught and turned into an entry.
            IList<Validador> listaErros = new List<Validador>();
            Validador erro = null;

            string CodigoTag = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios tagNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The document supplies its type code, which together with the fixed group name
            // selects CodigoTag. CodigoTag is the prefix of every field tag below.
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            CodigoTag = tagNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioProcessoJudicialParteContrariaAdministra");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(CodigoTag, _numeroSequencialDocumento);

            List<IdentificacaoRegistroErro> listaIdentificacoesRegistrosErros = null;



            listaIdentificacoesRegistrosErros = new List<IdentificacaoRegistroErro>();
            // An empty list is reported by throwing and catching a ValorInvalidoExcecao, so the
            // error carries that exception's message.
            if (_processosJudiciaisParteContrariaAdministrador.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag;
                    erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    // The identification list is still empty at this point, so this error points
                    // at no row.
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }
            }

            // Saves the entry under edit and the flags, then replays each stored entry into a
            // fresh scratch entity, so validation never changes the listed entries; everything is
            // restored at the end. _carregamentoInicial is not saved and the setters read it, so
            // its value changes the outcome.
            ProcessoJudicialParteContrariaAdministrador processoJudicialEmEdicao = _processoJudicialParteContrariaAdministrador;
            bool houveAlteracaoAnterior = _houveAlteracao;
            bool alterarAntesFecharAnterior = _alterarAntesFechar;
            bool primeiroAcessoAnterior = _primeiroAcesso;
            _processoJudicialParteContrariaAdministrador = new ProcessoJudicialParteContrariaAdministrador();

            foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialPJContrariaAdministrador in _processosJudiciaisParteContrariaAdministrador)
            {
                // Builds this entry's identification, one pair per tag suffix holding the
                // description or a dash. Each error for the row carries it so the message can
                // point at the row.
                listaIdentificacoesRegistrosErros = new List<IdentificacaoRegistroErro>();
                if (!String.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.DescricaoEspecieProcesso))
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "10", processoJudicialPJContrariaAdministrador.DescricaoEspecieProcesso));
                }
                else
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "10", "-"));
                }
                if (!String.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.DescricaoParteProcessoJudicial))
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "11", processoJudicialPJContrariaAdministrador.DescricaoParteProcessoJudicial));
                }
                else
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "11", "-"));
                }
                if (!String.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.DescricaoParteContrariaProcessoJudicial))
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "12", processoJudicialPJContrariaAdministrador.DescricaoParteContrariaProcessoJudicial));
                }
                else
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "12", "-"));
                }
                if (!String.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.DescricaoTipoProcesso))
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "13", processoJudicialPJContrariaAdministrador.DescricaoTipoProcesso));
                }
                else
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "13", "-"));
                }
                // DateTime.MinValue marks a missing date, the same value the date setter stores
                // for blank input.
                if (processoJudicialPJContrariaAdministrador.DataInstauracaoProcessoParteContraria != DateTime.MinValue)
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "1", processoJudicialPJContrariaAdministrador.DataInstauracaoProcessoParteContraria.ToString("dd/MM/yyyy")));
                }
                else
                {
                    listaIdentificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(CodigoTag + "1", "-"));
                }


                try
                {
                    // Each setter throws CAMPO_OBRIGATORIO for a missing value. With
                    // _carregamentoInicial true, this setter does not throw for 0, so no especie
                    // error is reported.
                    AtribuirCodigoEspecieProcesso(processoJudicialPJContrariaAdministrador.CodigoEspecieProcesso);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "10";
                    // A missing value is classified as TagVazia and any other failure as
                    // TagZerosRepetidas. The following fields use the same rule.
                    if (processoJudicialPJContrariaAdministrador.CodigoEspecieProcesso == 0)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Throws for a 0 code whatever the load state, so a 0 parte code is always
                    // reported.
                    AtribuirCodigoParteProcessoJudicial(processoJudicialPJContrariaAdministrador.CodigoParteProcessoJudicial);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "11";
                    if (processoJudicialPJContrariaAdministrador.CodigoParteProcessoJudicial == 0)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Throws for a 0 code whatever the load state.
                    AtribuirCodigoParteContrariaProcessoJudicial(processoJudicialPJContrariaAdministrador.CodigoParteContrariaProcessoJudicial);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "12";
                    if (processoJudicialPJContrariaAdministrador.CodigoParteContrariaProcessoJudicial == 0)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }


                try
                {
                    // Throws for a 0 code whatever the load state.
                    AtribuirCodigoTipoProcesso(processoJudicialPJContrariaAdministrador.CodigoTipoProcesso);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "13";
                    if (processoJudicialPJContrariaAdministrador.CodigoTipoProcesso == 0)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Null or empty text throws. Text made only of spaces passes.
                    AtribuirTextoIdentificacaoJuizoInstancia(processoJudicialPJContrariaAdministrador.TextoIdentificacaoJuizoInstancia);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "1";
                    if (string.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.TextoIdentificacaoJuizoInstancia)) 
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    
                    // The date is turned back into text so it goes through the same parsing and
                    // constitution-date check as typed input. MinValue becomes an empty string,
                    // which the setter reports as CAMPO_OBRIGATORIO.
                    string data = string.Empty;
                    if (processoJudicialPJContrariaAdministrador.DataInstauracaoProcessoParteContraria != DateTime.MinValue)
                    {
                        data = processoJudicialPJContrariaAdministrador.DataInstauracaoProcessoParteContraria.ToString("dd/MM/yyyy");
                    }
                    AtribuirDataInstauracaoProcessoParteContraria(data);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "2";
                    // An empty date maps to TagVazia. A parse failure or a date before the
                    // constitution date maps to TagZerosRepetidas.
                    if (processoJudicialPJContrariaAdministrador.DataInstauracaoProcessoParteContraria == DateTime.MinValue)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Null or empty text throws CAMPO_OBRIGATORIO.
                    AtribuirTextoParteProcesso(processoJudicialPJContrariaAdministrador.TextoParteProcesso);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "3";
                    if (string.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.TextoParteProcesso)) 
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }



                try
                {
                    // Only null or empty text fails, since the value is not parsed as a number.
                    AtribuirValorBemDireitoEnvolvido(processoJudicialPJContrariaAdministrador.ValorBemDireitoEnvolvido);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "4";
                    if (string.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.ValorBemDireitoEnvolvido))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Null or empty text throws CAMPO_OBRIGATORIO.
                    AtribuirDescricaoPrincipalFato(processoJudicialPJContrariaAdministrador.DescricaoPrincipalFato);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "5";
                    if (string.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.DescricaoPrincipalFato))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Throws for a 0 code whatever the load state.
                    AtribuirCodigoChancePerda(processoJudicialPJContrariaAdministrador.CodigoChancePerda);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "6";
                    if (processoJudicialPJContrariaAdministrador.CodigoChancePerda == 0)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Null or empty text throws CAMPO_OBRIGATORIO.
                    AtribuirDescricaoAnaliseImpactoPerda(processoJudicialPJContrariaAdministrador.DescricaoAnaliseImpactoPerda);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "7";
                    if (string.IsNullOrEmpty(processoJudicialPJContrariaAdministrador.DescricaoAnaliseImpactoPerda))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }

                try
                {
                    // Zero is accepted here, because AtribuirValorProvisionado has no required
                    // check.
                    AtribuirValorProvisionado(processoJudicialPJContrariaAdministrador.ValorProvisionado);
                }
                catch (Exception Erro)
                {
                    erro = new Validador();
                    erro.TagCampo = CodigoTag + "8";
                    if (processoJudicialPJContrariaAdministrador.ValorProvisionado == decimal.Zero)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagVazia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.TagZerosRepetidas);
                    }
                    erro.MensagemExcecao = Erro.Message;
                    erro.OrigemExcecao = "ProcessoJudicialParteContrariaAdministrador";
                    erro.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErros);
                    listaErros.Add(erro);
                }
            }

            // Restores the entry under edit and the flags that the replayed setters overwrote, so
            // a caller's unsaved edit survives validation.
            _processoJudicialParteContrariaAdministrador = processoJudicialEmEdicao;
            _houveAlteracao = houveAlteracaoAnterior;
            _alterarAntesFechar = alterarAntesFecharAnterior;
            _primeiroAcesso = primeiroAcessoAnterior;

            return listaErros;
        }

        #region Quantidade de registros

        /// <summary>
        /// Retorna a quantidade de registros que existe para este formulario e documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // Counts the rows stored in the database through the data layer, so unsaved changes to
            // the working list are not included.
            try
            {
                using (
                    ProcessoJudicialParteContrariaAdministradorDados processoDados =
                        new ProcessoJudicialParteContrariaAdministradorDados(Database,
                                                                             ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR)
                    )
                {
                    return processoDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Metodo responsasvel por Listar os Dominios
        /// </summary>
        /// <param name="tipoDominio">Tabela a ser buscada</param>
        /// <param name="codigoOpcaoDominio">Codigo da Opcao a ser buscada</param>
        /// <returns>Retorna um Dominio</returns>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, Int32 codigoOpcaoDominio)
        {
            // Single-code lookup under _versaoDominioAtual, the version found for PDDetProcJudAdm,
            // whatever domain type is requested. The two empty strings go to
            // DominioNegocios.Selecionar unchanged.
            DominioNegocios dominioNegocios = new DominioNegocios();
            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, _versaoDominioAtual.ToString(), tipoDominio, codigoOpcaoDominio, String.Empty, String.Empty);
            return detalheDominio;
        }

        /// <summary>
        /// Metodo responsasvel por Listar os Dominios
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versao do Dominio</param>
        /// <param name="tipoDominio">Tabela a ser buscada</param>
        /// <param name="tipoDominioRecursivo">Tabela a ser buscada Recursivo</param>
        /// <param name="opcaoDominio">Codigo opção do Dominio</param>
        /// <returns>Retorna uma Lista de Dominios</returns>
        private IList<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            // Unlike the single-code lookup, the list lookup asks for the current version of the
            // requested domain type on every call, using _numeroSequencialDocumento.
            Int16 versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)versaoDominioAtual, (int)versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return dominios;
        }
        #endregion

        /// <summary>
        /// Copies every stored row of the old document into the new one by moving each row to the
        /// new document number and saving it through the data layer. It works directly on the
        /// database, leaves the working list alone, passes a fixed 1 to Listar instead of
        /// _versaoDominioAtual, and refreshes the pending state of neither document.
        /// </summary>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            using (
                ProcessoJudicialParteContrariaAdministradorDados dados =
                    new ProcessoJudicialParteContrariaAdministradorDados(Database,
                                                                         ASSINATURA_PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR)
                )
            {
                List<ProcessoJudicialParteContrariaAdministrador> processosJudiciaisParteContraria = new List<ProcessoJudicialParteContrariaAdministrador>();
                // Reads the old document's rows into a new List, so the loop works on that list.
                processosJudiciaisParteContraria.AddRange(dados.Listar(numeroSequencialDocumentoAntigo, 1));

                foreach (ProcessoJudicialParteContrariaAdministrador processoJudicialParteContraria in processosJudiciaisParteContraria)
                {
                    processoJudicialParteContraria.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    // Each row keeps its identification number; only the document number changes
                    // before the save.
                    dados.Salvar(processoJudicialParteContraria);
                }
            }
        }
    }
}
