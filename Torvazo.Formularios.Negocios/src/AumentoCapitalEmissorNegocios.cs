/*
 * Keeps the capital-increase records of one document in memory, each with its preferred-share
 * class rows, and handles reading, editing, validating and storing them. The numbered
 * constructors, or ImportarXml, first build the domain lookup lists and then load the records. The
 * lookup lists depend on the stored document number, and resolving a code relies on them. Callers
 * edit one working record and one working class row through paired Atribuir/Retornar methods,
 * whose checks mostly throw ValorInvalidoExcecao with a message key. The AdicionarNaLista methods
 * then commit those working objects into the list. Salvar deletes the document's rows and
 * reinserts the list, and VerificarErros reruns the setters over every listed record to collect
 * Validador entries instead of throwing.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    ///  Public Class "AumentoCapitalEmissorNegocios"
    /// </summary>
    /// <Description>
    ///  Classe de Negócios - Regras que definem ações do quadro de Aumento de Capital do Emissor
    /// </Description>
    public class AumentoCapitalEmissorNegocios : NegociosBase, IAumentoCapitalEmissorNegocios
    {
        #region Attributes
        /// <summary>
        /// Combined with the caller's path using a backslash separator, so export always treats the
        /// path as a folder, and import does so whenever the path has no ".xml" in it.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "AumentoCapitalEmissor.xml";
        /// <summary>
        /// Each of these signature strings is passed, with Database, to the constructor of one
        /// data-access class: documents, reference forms, capital-increase records or their class
        /// rows. The same constant is used wherever that data class is created in this class.
        /// </summary>
        private const string ASSINATURA_DOCUMENTOS = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR = "3A6EE8F1-ED80-4fba-97B1-459203FCDADC";
        private const string ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR_CLASSE = "FE2B6FFA-51AC-4705-9620-326AD6E3E835";
        /// <summary>
        /// Document loaded by the numbered constructors; after loading, the reference form of every
        /// listed record points at this one object.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Document number that scopes every load, delete and save here; ListarDominios also reads
        /// it to pick the domain version, so it must be set before the lookup lists are built.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Working record: every record-level Atribuir setter writes into it and every Retornar
        /// getter reads from it. It joins the list only by being selected from it through
        /// AtribuirHistoricoAcrescimoCapitalEmissor or by being appended through
        /// AdicionarNaListaAumentoDoCapitalDoEmissor.
        /// </summary>
        private HistoricoAcrescimoCapitalEmissor _historicoAcrescimoCapitalEmissor = new HistoricoAcrescimoCapitalEmissor();
        /// <summary>
        /// All records of the document as held in memory; Salvar writes exactly this list,
        /// ExportarXml serializes it and VerificarErros walks it.
        /// </summary>
        private List<HistoricoAcrescimoCapitalEmissor> _historicosAcrescimoCapitalEmissor = new List<HistoricoAcrescimoCapitalEmissor>();
        /// <summary>
        /// Working class row, the per-class counterpart of the working record;
        /// AdicionarNaListaCapitalSocialPorClasseAcoes appends it to the working record's class
        /// rows.
        /// </summary>
        private HistoricoAcrescimoCapitalEmissorClasse _historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();
        /// <summary>
        /// Lookup lists that turn stored codes into DetalheDominio objects. Only the two numbered
        /// constructors and ImportarXml fill them; the parameterless constructor leaves them unset,
        /// so code lookups need one of those paths first.
        /// </summary>
        private IList<DetalheDominio> detalhesDominioHistoricoAcrescimoCapitalEmissor;
        private IList<DetalheDominio> detalhesDominioEscalaCotacao;
        private IList<DetalheDominio> detalhesDominioHistoricoAcrescimoCapitalEmissorClasse;

        /// <summary>
        /// When true, the document and each reference form are loaded through the Selecionar
        /// overloads that take this flag; only the two-argument constructor sets it.
        /// </summary>
        private bool _onlyEnet;

        #endregion
        #region Constructors
        /// <summary>
        ///  Constructor "AumentoCapitalEmissorNegocios"
        /// </summary>
        /// <Description>
        ///  Construtor de classe de AumentoCapitalEmissorNegocios
        /// </Description>
        public AumentoCapitalEmissorNegocios()
        {
        }

        /// <summary>
        /// Loads everything for one document. The number is stored first because ListarDominios
        /// reads it, and the lookup lists are built before
        /// ListarDadosCompletosAumentoCapitalEmissor, which resolves each record's codes against
        /// them.
        /// </summary>
        public AumentoCapitalEmissorNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            detalhesDominioHistoricoAcrescimoCapitalEmissor = ListarDominios(0, TipoDominio.AumentoCapitalEmissor, TipoDominio.NaoUsado, 0);
            detalhesDominioEscalaCotacao = ListarDominios(0, TipoDominio.EscalaCotacaoAumentoCapitalEmissor, TipoDominio.NaoUsado, 0);
            detalhesDominioHistoricoAcrescimoCapitalEmissorClasse = ListarDominios(1, TipoDominio.AcroCapiEmiClasseAcoesPreferenAcroCapiSocial, TipoDominio.AcroCapSocPorClasAcoesClasAcoes, 2);

            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento);

            ListarDadosCompletosAumentoCapitalEmissor();

            // Replaces the Documento on each loaded record's reference form with the single
            // document selected above, so all records share one Documento instance.
            foreach (HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissorClasse in _historicosAcrescimoCapitalEmissor)
                historicoAcrescimoCapitalEmissorClasse.FormularioReferencia.Documento = _documento;
        }

        /// <summary>
        /// Same loading sequence as the one-argument constructor, but the flag is stored before
        /// loading, so ListarDadosCompletosAumentoCapitalEmissor also uses the flagged Selecionar
        /// overload for each reference form.
        /// </summary>
        public AumentoCapitalEmissorNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _onlyEnet = onlyEnet;

            detalhesDominioHistoricoAcrescimoCapitalEmissor = ListarDominios(0, TipoDominio.AumentoCapitalEmissor, TipoDominio.NaoUsado, 0);
            detalhesDominioEscalaCotacao = ListarDominios(0, TipoDominio.EscalaCotacaoAumentoCapitalEmissor, TipoDominio.NaoUsado, 0);
            detalhesDominioHistoricoAcrescimoCapitalEmissorClasse = ListarDominios(1, TipoDominio.AcroCapiEmiClasseAcoesPreferenAcroCapiSocial, TipoDominio.AcroCapSocPorClasAcoesClasAcoes, 2);

            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento, onlyEnet);

            ListarDadosCompletosAumentoCapitalEmissor();

            foreach (HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissorClasse in _historicosAcrescimoCapitalEmissor)
                historicoAcrescimoCapitalEmissorClasse.FormularioReferencia.Documento = _documento;
        }
        #endregion
        #region Methods Publicos

        /// <summary>
        /// [MF3.12] Atribuir número sequencial no documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // Only stores the number; the lookup lists and loaded records are not refreshed, so a
            // later Salvar writes the current in-memory list under this number.
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// [MF3.12] Listar detalhe dominio
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versão do dominio recursivo</param>
        /// <param name="tipoDominio">Tipo do dominio</param>
        /// <param name="tipoDominioRecursivo">Tipo do dominio recursivo</param>
        /// <param name="opcaoDominio">Opção do dominio</param>
        /// <returns>Lista de Detalhe dominio</returns>
        public IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Public pass-through to ListarDominios, so the domain version is resolved for
            // whatever document number this instance currently holds.
            return ListarDominios(versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
        }

        /// <summary>
        /// [MF3.12] Listar Dados completos aumento capital emissor
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial documento</param>
        /// <returns>Lista de Historico Acrescimo Capital Emissor</returns>
        public IList<HistoricoAcrescimoCapitalEmissor> ListarDadosCompletosAumentoCapitalEmissor(long numeroSequencialDocumento)
        {
            // The stored number is replaced before loading, so later saves and domain lookups on
            // this instance also use the new document.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            return ListarDadosCompletosAumentoCapitalEmissor();
        }

        /// <summary>
        /// [MF3.12] Buscar quantidade registros de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial doc</param>
        /// <returns>Retorna quantidades de registros de um documento</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The catch rethrows with a bare throw, keeping the original stack trace; the using
            // disposes the data object either way.
            try
            {
                using (HistoricoAcrescimoCapitalEmissorDados dados = new HistoricoAcrescimoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR))
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// [MF3.12]Listar Dados completos aumento capital emissor
        /// </summary>
        /// <returns>Lista de Historico Acrescimo Capital Emissor</returns>
        public IList<HistoricoAcrescimoCapitalEmissor> ListarDadosCompletosAumentoCapitalEmissor()
        {
            // Rebuilds the in-memory list from the database for the stored document number. A new
            // list replaces the old one, so unsaved additions and removals are discarded. All
            // three data objects are disposed when the method returns.
            using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            using (HistoricoAcrescimoCapitalEmissorDados historicoAcrescimoCapitalEmissorDados = new HistoricoAcrescimoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR))
            using (HistoricoAcrescimoCapitalEmissorClasseDados historicoAcrescimoCapitalEmissorClasseDados = new HistoricoAcrescimoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR_CLASSE))
            {
                _historicosAcrescimoCapitalEmissor = new List<HistoricoAcrescimoCapitalEmissor>();
                _historicosAcrescimoCapitalEmissor.AddRange(historicoAcrescimoCapitalEmissorDados.Listar(_numeroSequencialDocumento));

                foreach (HistoricoAcrescimoCapitalEmissor _historicoAcrescimoCapitalEmissor in _historicosAcrescimoCapitalEmissor)
                {
                    // Loaded records are marked Editar, separating them from records created in
                    // memory or imported, which carry other actions.
                    _historicoAcrescimoCapitalEmissor.TipoAcaoRealizada = TipoAcaoRealizada.Editar;

                    // The reference form is reloaded using the document number that the data layer
                    // placed on the record, with the overload chosen by the flag.
                    if (_onlyEnet)
                        _historicoAcrescimoCapitalEmissor.FormularioReferencia = formularioReferenciaDados.Selecionar(_historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento, _onlyEnet);
                    else
                        _historicoAcrescimoCapitalEmissor.FormularioReferencia = formularioReferenciaDados.Selecionar(_historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);

                    // Class rows are fetched by the reloaded form's document number and this
                    // record's NumeroIdentificacao, and appended to whatever the record's
                    // collection already holds.
                    _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.AddRange(historicoAcrescimoCapitalEmissorClasseDados.Listar(_historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento, _historicoAcrescimoCapitalEmissor.NumeroIdentificacao));
                    // Codes are resolved against the cached lookup lists; an unknown code yields
                    // an empty DetalheDominio rather than null.
                    _historicoAcrescimoCapitalEmissor.DetalheDominio = AchaDetalheDominioHistoricoAcrescimoCapitalEmissor(_historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao);
                    _historicoAcrescimoCapitalEmissor.EscalaCotacao = AchaDetalheDominioEscalaCotacao(_historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao);

                    foreach (HistoricoAcrescimoCapitalEmissorClasse _historicoAcrescimoCapitalEmissorClasse in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                    {
                        // Loaded class rows are also marked Editar;
                        // AtribuirCodigoClasseAcaoPreferencial does nothing while the working
                        // class row carries Incluir or Editar.
                        _historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada = TipoAcaoRealizada.Editar;
                        _historicoAcrescimoCapitalEmissorClasse.DetalheDominio = AchaDetalheDominioHistoricoAcrescimoCapitalEmissorClasse(_historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                    }
                }

                return _historicosAcrescimoCapitalEmissor;
            }
        }

        /// <summary>
        /// [MF3.12] Atribuir o historico aumento capital emissor
        /// </summary>
        /// <param name="numeroIdentificacao">Numero da identificacao do historio acrescimo de capital emissor</param>
        public void AtribuirHistoricoAcrescimoCapitalEmissor(long numeroIdentificacao)
        {
            // Zero is rejected. Otherwise the first listed record with this number becomes the
            // working record by reference, so later setters change the listed object itself. With
            // no match the working record stays as it was and nothing is thrown.
            if (numeroIdentificacao != 0)
            {
                foreach (HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissor in _historicosAcrescimoCapitalEmissor)
                {
                    if (historicoAcrescimoCapitalEmissor.NumeroIdentificacao == numeroIdentificacao)
                    {
                        _historicoAcrescimoCapitalEmissor = historicoAcrescimoCapitalEmissor;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar o historico aumento capital emissor
        /// </summary>
        /// <returns>Historico capital social</returns>
        public HistoricoAcrescimoCapitalEmissor RetornarHistoricoAcrescimoCapitalEmissor()
        {
            return _historicoAcrescimoCapitalEmissor;
        }

        /// <summary>
        /// [MF3.12] Retornar o tipo de ação realizada
        /// </summary>
        /// <returns>Tipo de acao realizada</returns>
        public TipoAcaoRealizada RetornarTipoAcaoRealizada()
        {
            // Reads the action of the working record: Editar for loaded records, Incluir for
            // imported ones, or whatever AdicionarNaListaAumentoDoCapitalDoEmissor last set.
            return _historicoAcrescimoCapitalEmissor.TipoAcaoRealizada;
        }

        /// <summary>
        /// [MF3.12] Retornar o tipo de ação realizada (Classe)
        /// </summary>
        /// <returns>Tipo de acao realizada</returns>
        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasse()
        {
            return _historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada;
        }

        /// <summary>
        /// [MF3.12] Atribuir o histórico Classe de Ações do Histórico de Acréscimo de Capital Emissor
        /// </summary>
        /// <param name="numeroIdentificacaoAcrescimoCapitalEmissor">Número Identificacao do Acrescimo de Capital Emissor</param>
        public void AtribuirHistoricoAcrescimoCapitalEmissorClasse(int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            // Searches only the working record's class rows, matching on
            // NumeroIdentificacaoAcrescimoCapitalEmissor, so the parent record must be selected
            // first. Zero throws; no match leaves the working class row unchanged.
            if (numeroIdentificacaoAcrescimoCapitalEmissor != 0)
            {
                foreach (HistoricoAcrescimoCapitalEmissorClasse historicoCapitalSocialPorClasseAcoes in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                {
                    if (historicoCapitalSocialPorClasseAcoes.NumeroIdentificacaoAcrescimoCapitalEmissor == numeroIdentificacaoAcrescimoCapitalEmissor)
                    {
                        _historicoAcrescimoCapitalEmissorClasse = historicoCapitalSocialPorClasseAcoes;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }
        /// <summary>
        /// [MF3.12] Retornar o histórico capital social por classe de ações
        /// </summary>
        /// <returns>Histórico capital social por classe de ações</returns>
        public HistoricoAcrescimoCapitalEmissorClasse RetornarHistoricoAcrescimoCapitalEmissorClasse()
        {
            return _historicoAcrescimoCapitalEmissorClasse;
        }

        /// <summary>
        /// [MF3.12] Verificar quantidade de acoes preferenciais por classe e total de preferenciais
        /// </summary>
        public void VerificarQuantidadeAcoesPreferenciais()
        {
            // With no class rows nothing is checked. Otherwise the class quantities must add up
            // exactly to the record's preferred quantity: rows of 100 and 50 pass against 150 and
            // throw against 140.
            if (_historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Count > 0)
            {
                decimal somaQuantidadeAcoesPreferenciaisPorClasse = 0;
                foreach (HistoricoAcrescimoCapitalEmissorClasse tabela in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                {
                    somaQuantidadeAcoesPreferenciaisPorClasse += tabela.QuantidadeAcao;
                }

                if (somaQuantidadeAcoesPreferenciaisPorClasse != _historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial)
                    throw new ValorInvalidoExcecao("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE");
            }
        }

        /// <summary>
        /// [MF3.12] Atribuir o número de identificação
        /// </summary>
        /// <param name="numeroIdentificacao">Número de identificação</param>
        public void AtribuirNumeroIdentificacao(long numeroIdentificacao)
        {
            // Zero is rejected. The number goes both to the working record and to the parent
            // reference held by the working class row, keeping the two linked.
            if (numeroIdentificacao != 0)
            {
                _historicoAcrescimoCapitalEmissor.NumeroIdentificacao = numeroIdentificacao;
                _historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao = numeroIdentificacao;
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar número de identificação
        /// </summary>
        /// <returns>Número de identificação</returns>
        public long RetornarNumeroIdentificacao()
        {
            return _historicoAcrescimoCapitalEmissor.NumeroIdentificacao;
        }

        /// <summary>
        /// [MF3.12] Atribuir data de liberação da última Assembléia Geral (Ordinária ou Extraordinária)
        /// </summary>
        /// <param name="dataDeliberacao">Data de liberação da última Assembléia Geral (Ordinária ou Extraordinária)</param>
        public void AtribuirDataDeLiberacao(DateTime dataDeliberacao)
        {
            // A MinValue date counts as unset: it is still stored, then rejected as a required
            // field. Because the value is stored before the throw, the record keeps what was
            // entered even on failure.
            if (dataDeliberacao == DateTime.MinValue)
            {
                _historicoAcrescimoCapitalEmissor.DataDeliberacao = dataDeliberacao;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else
                _historicoAcrescimoCapitalEmissor.DataDeliberacao = dataDeliberacao;

            // The fiscal-year data is read for the document number narrowed to int.
            using (DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios((int)_numeroSequencialDocumento))
            {
                // Starting at MaxValue means that, when no fiscal year exists, the minimum never
                // moves and the second condition below skips the check.
                DateTime dataIncExercicio = DateTime.MaxValue;

                List<DatasExerciciosSociais> lstBuscaDatasExercicios = datasExerciciosSociaisNegocios.Listar();

                // busca a data mais cedo de inicio de exercicio para fazer a validacao
                foreach (DatasExerciciosSociais datasExercicios in lstBuscaDatasExercicios)
                {
                    if (datasExercicios.DtInicioExercicio < dataIncExercicio) // pega a data mais antiga.
                    {
                        dataIncExercicio = datasExercicios.DtInicioExercicio;
                    }
                }

                // A deliberation earlier than the earliest fiscal-year start is rejected. The date
                // was already stored above, so it stays on the record even when this throws.
                if (dataDeliberacao < dataIncExercicio && dataIncExercicio != DateTime.MaxValue)
                    throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_INICIAL_PRIMEIRO_EXSO");
            }
        }

        /// <summary>
        /// [MF3.12] Retornar ultima data da liberação da última Assembléia Geral (Ordinária ou Extraordinária)
        /// </summary>
        /// <returns>Ultima data da liberação da última Assembléia Geral (Ordinária ou Extraordinária)</returns>
        public DateTime RetornarDataDeLiberacao()
        {
            return _historicoAcrescimoCapitalEmissor.DataDeliberacao;
        }


        /// <summary>
        /// [MF3.12] Nome do Orgao que tomou deliberacao do Acrescimo
        /// </summary>
        public void AtribuirNomeOrgaoDeliberacaoAcrescimo(string nomeOrgaoDeliberacaoAcrescimo)
        {
            // The name is stored before any check, so a rejected name still stays on the working
            // record. A blank or whitespace-only name is rejected, as is any name over 100
            // characters. The length counts the untrimmed string, so 98 letters plus three spaces,
            // 101 in all, fails.
            _historicoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo = nomeOrgaoDeliberacaoAcrescimo;

            if (nomeOrgaoDeliberacaoAcrescimo.Trim() != "")
            {
                if (nomeOrgaoDeliberacaoAcrescimo.Length > 100)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar nome do orgao que tomou deliberacao do Acrescimo
        /// </summary>
        /// <returns>Nome do Orgao que tomou deliberacao do Acrescimo</returns>
        public string RetornarNomeOrgaoDeliberacaoAcrescimo()
        {
            return _historicoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo;
        }

        /// <summary>
        /// [MF3.12] Atribuir ultima data de Emissao de Ações
        /// </summary>
        /// <param name="dataEmissao">Ultima Data de Emissao de Ações</param>
        public void AtribuirDataEmissao(DateTime dataEmissao)
        {
            // The date is stored first, then compared with the working record's DataDeliberacao,
            // so AtribuirDataDeLiberacao must run before this. An unset (MinValue) issue date
            // skips the comparison and passes; any other date earlier than the deliberation
            // throws.
            _historicoAcrescimoCapitalEmissor.DataEmissao = dataEmissao;

            DateTime dataMinima = DateTime.MinValue;

            if (!(dataMinima.Equals(dataEmissao)) && (_historicoAcrescimoCapitalEmissor.DataEmissao < _historicoAcrescimoCapitalEmissor.DataDeliberacao))
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar ultima data de Emissao de Ações
        /// </summary>
        /// <returns>Ultima data de Emissão de Ações</returns>
        public DateTime RetornarDataEmissao()
        {
            return _historicoAcrescimoCapitalEmissor.DataEmissao;
        }

        /// <summary>
        /// [MF3.12] Atribuir o Valor Total da Emissão
        /// </summary>
        /// <param name="valorTotalEmissao">Valor Total da Emissão</param>
        public void AtribuirValorTotalEmissao(decimal valorTotalEmissao)
        {
            // A zero total is accepted only when the working record's subscription detail has
            // option code 3; with any other code it is stored and then rejected. The detail comes
            // from AtribuirCodigoTipoSubscricao or from loading, so the subscription type must be
            // set before this.
            if (valorTotalEmissao == decimal.Zero)
            {
                _historicoAcrescimoCapitalEmissor.ValorTotalEmissao = valorTotalEmissao;

                if (_historicoAcrescimoCapitalEmissor.DetalheDominio.Dominio.CodigoOpcao != 3)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
                _historicoAcrescimoCapitalEmissor.ValorTotalEmissao = valorTotalEmissao;
        }

        /// <summary>
        /// [MF3.12] Retornar o Valor Total da Emissão
        /// </summary>
        /// <returns>Valor Total da Emissão</returns>
        public decimal RetornarValorTotalEmissao()
        {
            return _historicoAcrescimoCapitalEmissor.ValorTotalEmissao;
        }

        /// <summary>
        /// [MF3.12] Atribuir o Código Tipo de Subscrição
        /// </summary>
        /// <param name="codigoTipoSubscricao">Código Tipo de Subscrição</param>
        public void AtribuirCodigoTipoSubscricao(int codigoTipoSubscricao)
        {
            // Zero is rejected before anything is stored. Otherwise the code and its looked-up
            // detail are set together; the detail's option code then governs which zero or blank
            // values the other setters accept.
            if (codigoTipoSubscricao != 0)
            {
                _historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao = codigoTipoSubscricao;
                _historicoAcrescimoCapitalEmissor.DetalheDominio = AchaDetalheDominioHistoricoAcrescimoCapitalEmissor(codigoTipoSubscricao);
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar o Código Tipo de Subscrição
        /// </summary>
        /// <returns>Código Tipo de Subscrição</returns>
        public int RetornarCodigoTipoSubscricao()
        {
            return _historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao;
        }

        /// <summary>
        /// [MF3.12] Atribuir a Quantidade de Ação Ordinária
        /// </summary>
        /// <param name="quantidadeAcaoOrdinaria">Quantidade de Ação Ordinária</param>
        public void AtribuirQuantidadeAcaoOrdinaria(decimal quantidadeAcaoOrdinaria)
        {
            // Stored without checks; AtribuirQuantidadeTotalAcao later uses it as part of the sum
            // it checks.
            _historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria = quantidadeAcaoOrdinaria;
        }

        /// <summary>
        /// [MF3.12] Retornar a Quantidade de Ação Ordinária
        /// </summary>
        /// <returns>Quantidade de Ação Ordinária</returns>
        public decimal RetornarQuantidadeAcaoOrdinaria()
        {
            return _historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria;
        }

        /// <summary>
        /// [MF3.12] Atribuir a Quantidade de Ação Prefencial
        /// </summary>
        /// <param name="quantidadeAcaoPreferencial">Quantidade de Ação Prefencial</param>
        public void AtribuirQuantidadeAcaoPreferencial(decimal quantidadeAcaoPreferencial, bool validarComLista)
        {
            // Stored first. The class-sum check runs only when the value is nonzero, the caller
            // asks for it and the working record already has class rows: with rows of 30 and 70, a
            // value of 100 passes and 90 throws.
            _historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial = quantidadeAcaoPreferencial;

            if (_historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial != decimal.Zero && validarComLista == true)
                if (_historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Count > 0)
                {
                    decimal total = 0;
                    _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.ForEach(delegate(HistoricoAcrescimoCapitalEmissorClasse member)
                    {
                        total += member.QuantidadeAcao;
                    });

                    if (total != _historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial)
                    {
                        throw new ValorInvalidoExcecao("A_SOMA_DAS_CLASSES_DE_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_A_QUANTIDADE_ACOES_PREFERENCIAIS");
                    }
                }
        }

        /// <summary>
        /// [MF3.12] Retornar a Quantidade de Ação Prefencial
        /// </summary>
        /// <returns>Quantidade de Ação Prefencial</returns>
        public decimal RetornarQuantidadeAcaoPreferencial()
        {
            return _historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial;
        }

        /// <summary>
        /// [MF3.12] Atribuir a Quantidade Total de Ações
        /// </summary>
        /// <param name="quantidadeTotalAcao">Quantidade Total de Ações</param>
        public void AtribuirQuantidadeTotalAcao(decimal quantidadeTotalAcao)
        {
            // The working record's ordinary and preferred quantities must already be set, since
            // the total is checked against their sum. With 600 ordinary plus 400 preferred, 1000
            // is accepted and 999 rejected. The total is stored even when it is rejected.
            _historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao = quantidadeTotalAcao;

            if (_historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria + _historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial != _historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao)
                throw new ValorInvalidoExcecao("A_SOMATORIA_ENTRE_QTD_ACOES_ORDINARIAS_E_QTD_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_O_TOTAL_DE_ACOES");
        }

        /// <summary>
        /// [MF3.12] Retornar a Quantidade Total de Ações
        /// </summary>
        /// <returns>Quantidade Total de Ações</returns>
        public decimal RetornarQuantidadeTotalAcao()
        {
            return _historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao;
        }

        /// <summary>
        /// [MF3.12] Atribuir o Percentual de Subscrição pela relação ao capital anterior
        /// </summary>
        /// <param name="percentualSubscricaoRelacaoCapitalAnterior">Percentual de Subscrição pela relação ao capital anterior</param>
        public void AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal percentualSubscricaoRelacaoCapitalAnterior)
        {
            // A zero percentage is accepted without further checks when all three quantities are
            // zero. When any quantity is nonzero, zero is stored and then accepted only under
            // subscription option code 3. Nonzero percentages are stored with no check.
            if (percentualSubscricaoRelacaoCapitalAnterior == decimal.Zero
                && (_historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria != decimal.Zero
                || _historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial != decimal.Zero
                || _historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao != decimal.Zero))
            {
                _historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = percentualSubscricaoRelacaoCapitalAnterior;

                if (_historicoAcrescimoCapitalEmissor.DetalheDominio.Dominio.CodigoOpcao != 3)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
                _historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = percentualSubscricaoRelacaoCapitalAnterior;
        }

        /// <summary>
        /// [MF3.12] Retornar o Percentual de Subscrição pela relação ao capital anterior
        /// </summary>
        /// <returns>Percentual de Subscrição pela relação ao capital anterior</returns>
        public decimal RetornarPercentualSubscricaoRelacaoCapitalAnterior()
        {
            return _historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior;
        }

        /// <summary>
        /// [MF3.12] Atribuir o Código da Escala de Cotação
        /// </summary>
        /// <param name="codigoEscalaCotacao">Código da Escala de Cotação</param>
        public void AtribuirCodigoEscalaCotacao(int codigoEscalaCotacao)
        {
            // Same pattern as the subscription-type setter: zero throws before anything is stored;
            // otherwise the code and its looked-up scale detail are set together.
            if (codigoEscalaCotacao != 0)
            {
                _historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao = codigoEscalaCotacao;
                _historicoAcrescimoCapitalEmissor.EscalaCotacao = AchaDetalheDominioEscalaCotacao(codigoEscalaCotacao);
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar o Código da Escala de Cotação
        /// </summary>
        /// <returns>Código da Escala de Cotação</returns>
        public int RetornarCodigoEscalaCotacao()
        {
            return _historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao;
        }

        /// <summary>
        /// [MF3.12] Atribuir o Valor do Preço de Emissão
        /// </summary>
        /// <param name="valorPrecoEmissao">Valor do Preço de Emissão</param>
        public void AtribuirValorPrecoEmissao(decimal valorPrecoEmissao)
        {
            // A zero price follows the same rule as a zero total: it is stored, then accepted only
            // under option code 3.
            if (valorPrecoEmissao == decimal.Zero)
            {
                _historicoAcrescimoCapitalEmissor.ValorPrecoEmissao = valorPrecoEmissao;

                if (_historicoAcrescimoCapitalEmissor.DetalheDominio.Dominio.CodigoOpcao != 3)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
                _historicoAcrescimoCapitalEmissor.ValorPrecoEmissao = valorPrecoEmissao;
        }

        /// <summary>
        /// [MF3.12] Retornar o Valor do Preço de Emissão
        /// </summary>
        /// <returns>Valor do Preço de Emissão</returns>
        public decimal RetornarValorPrecoEmissao()
        {
            return _historicoAcrescimoCapitalEmissor.ValorPrecoEmissao;
        }

        /// <summary>
        /// [MF3.12] Atribuir a Descrição de Critério de Definição do Preço de Emissão
        /// </summary>
        /// <param name="descricaoCriterioDefinicaoPrecoEmissao">Descrição de Critério de Definição do Preço de Emissão</param>
        public void AtribuirDescricaoCriterioDefinicaoPrecoEmissao(string descricaoCriterioDefinicaoPrecoEmissao)
        {
            // Non-blank text is stored and must pass Funcoes.ValidarNomes. Blank text is stored
            // too and is accepted only under option code 3. Whitespace-only text takes the blank
            // branch but is stored untrimmed.
            if (descricaoCriterioDefinicaoPrecoEmissao.Trim() != "")
            {
                _historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao = descricaoCriterioDefinicaoPrecoEmissao;

                if (!Funcoes.ValidarNomes(descricaoCriterioDefinicaoPrecoEmissao))
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
            {
                _historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao = descricaoCriterioDefinicaoPrecoEmissao;

                if (_historicoAcrescimoCapitalEmissor.DetalheDominio.Dominio.CodigoOpcao != 3)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// [MF3.12] Retornar a Descrição de Critério de Definição do Preço de Emissão
        /// </summary>
        /// <returns>Descrição de Critério de Definição do Preço de Emissão</returns>
        public string RetornarDescricaoCriterioDefinicaoPrecoEmissao()
        {
            return _historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao;
        }

        /// <summary>
        /// [MF3.12] Atribuir a Forma de Integralização
        /// </summary>
        /// <param name="formaIntegralizacao">Forma de Integralização</param>
        public void AtribuirFormaIntegralizacao(string formaIntegralizacao)
        {
            // Same two branches as the price-criterion description: non-blank text must pass
            // Funcoes.ValidarNomes, blank text needs option code 3, and the value is stored in
            // both cases before any throw.
            if (formaIntegralizacao.Trim() != "")
            {
                _historicoAcrescimoCapitalEmissor.FormaIntegralizacao = formaIntegralizacao;

                if (!Funcoes.ValidarNomes(formaIntegralizacao))
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
            {
                _historicoAcrescimoCapitalEmissor.FormaIntegralizacao = formaIntegralizacao;

                if (_historicoAcrescimoCapitalEmissor.DetalheDominio.Dominio.CodigoOpcao != 3)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// [MF3.12] Retornar a Forma de Integralização
        /// </summary>
        /// <returns>Forma de Integralização</returns>
        public string RetornarFormaIntegralizacao()
        {
            return _historicoAcrescimoCapitalEmissor.FormaIntegralizacao;
        }

        /// <summary>
        /// [MF3.12] Atribuir o número de identificação do acrescimo de capital emissor
        /// </summary>
        /// <param name="numeroIdentificacaoAcrescimoCapitalEmissor">Número de identificação do acrescimo de capital emissor</param>
        public void AtribuirNumeroIdentificacaoAcrescimoCapitalEmissorClasse(int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            // Zero is rejected; this number is what AdicionarNaListaCapitalSocialPorClasseAcoes
            // and AtribuirHistoricoAcrescimoCapitalEmissorClasse use to match class rows.
            if (numeroIdentificacaoAcrescimoCapitalEmissor != 0)
            {
                _historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor = numeroIdentificacaoAcrescimoCapitalEmissor;
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar o número de identificação do acrescimo de capital emissor
        /// </summary>
        /// <returns>Número de identificação do acrescimo de capital emissor</returns>
        public int RetornarNumeroIdentificacaoAcrescimoCapitalEmissorClasse()
        {
            return _historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor;
        }

        /// <summary>
        /// [MF3.12] Atribuir o Código Classe de Ação Preferencial
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial">Código Classe de Ação Preferencial</param>
        public void AtribuirCodigoClasseAcaoPreferencial(int codigoClasseAcaoPreferencial)
        {
            // Zero always throws. When the working class row's action is Incluir or Editar,
            // nothing is stored or checked. For any other action, the code and its detail are
            // stored only if no Incluir or Editar row of the working record already uses the code;
            // otherwise a plain Exception reports the duplicate.
            if (codigoClasseAcaoPreferencial != 0)
            {
                if ((_historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada != TipoAcaoRealizada.Incluir)
                    && (_historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada != TipoAcaoRealizada.Editar))
                {
                    bool exixteAlteracao = false;

                    // The loop variable shadows the field of the same name, which is why the
                    // assignments below go through this.
                    foreach (HistoricoAcrescimoCapitalEmissorClasse _historicoAcrescimoCapitalEmissorClasse in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                    {
                        if (_historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial == codigoClasseAcaoPreferencial
                            && (_historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada == TipoAcaoRealizada.Incluir
                            || _historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada == TipoAcaoRealizada.Editar))
                        {
                            // Stopping at the first clash is enough, since only whether one exists
                            // decides the outcome.
                            exixteAlteracao = true;
                            break;
                        }
                    }

                    if (!exixteAlteracao)
                    {
                        this._historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
                        this._historicoAcrescimoCapitalEmissorClasse.DetalheDominio = AchaDetalheDominioHistoricoAcrescimoCapitalEmissorClasse(codigoClasseAcaoPreferencial);
                    }
                    else
                        throw new Exception("REGISTRO_DUPLICADO_GRID_CAPITAL_EMISSOR_CLASSE");
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar Código da Classe de Ação Preferencial
        /// </summary>
        /// <returns>Código da Classe de Ação Preferencial</returns>
        public int RetornarCodigoClasseAcaoPreferencial()
        {
            return _historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial;
        }

        /// <summary>
        /// [MF3.12] Atribuir a Quantidade de Ação
        /// </summary>
        /// <param name="quantidadeAcao">Quantidade de Ação</param>
        public void AtribuirQuantidadeAcaoPorClasse(decimal quantidadeAcao)
        {
            // Unlike most setters here, a zero quantity is rejected before it is stored, so the
            // previous value stays on the working class row.
            if (quantidadeAcao != decimal.Zero)
                this._historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao = quantidadeAcao;
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// [MF3.12] Retornar a Quantidade de Ação
        /// </summary>
        /// <returns>Quantidade de Ação</returns>
        public decimal RetornarQuantidadeAcaoPorClasse()
        {
            return _historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao;
        }

        /// <summary>
        /// [MF3.12] Atribuição de Acrescimo de capital emissor para excluir
        /// </summary>
        public void AtribuirAumentoDoCapitalDoEmissorParaExclusao()
        {
            // Removes the working record from the list; its database row disappears at the next
            // Salvar, which deletes everything for the document and writes back only the list. The
            // working record itself is not reset.
            _historicosAcrescimoCapitalEmissor.Remove(_historicoAcrescimoCapitalEmissor);
        }

        /// <summary>
        /// [MF3.12] Adicionar na Lista de Aumento do capital do emissor
        /// </summary>
        /// <param name="tipoAcaoRealizada">Tipo de ação realizada</param>
        public void AdicionarNaListaAumentoDoCapitalDoEmissor(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // A listed record with the same NumeroIdentificacao is dropped first, so the working
            // record replaces it instead of appearing twice.
            foreach (HistoricoAcrescimoCapitalEmissor HistoricoAcrescimoCapitalEmissor in _historicosAcrescimoCapitalEmissor)
            {
                if (HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao == _historicoAcrescimoCapitalEmissor.NumeroIdentificacao)
                {
                    // The break right after Remove is required: continuing a foreach over a List
                    // that has just been changed throws InvalidOperationException.
                    _historicosAcrescimoCapitalEmissor.Remove(HistoricoAcrescimoCapitalEmissor);
                    break;
                }
            }

            // The caller's action is set, the record goes to the end of the list and a new empty
            // working record takes its place, so Retornar getters read empty values afterwards.
            _historicoAcrescimoCapitalEmissor.TipoAcaoRealizada = tipoAcaoRealizada;
            _historicosAcrescimoCapitalEmissor.Add(_historicoAcrescimoCapitalEmissor);
            _historicoAcrescimoCapitalEmissor = new HistoricoAcrescimoCapitalEmissor();
        }

        /// <summary>
        /// [MF3.12] Adicionar na Lista de Capital Social por Classe de Ações
        /// </summary>
        /// <param name="tipoAcaoRealizada">Tipo de ação realizada</param>
        public void AdicionarNaListaCapitalSocialPorClasseAcoes(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // When a class row with the same number already exists, only its quantity is copied
            // and the method returns early; the row's action is kept and the working class row is
            // not reset.
            foreach (HistoricoAcrescimoCapitalEmissorClasse htsPorClasse in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
            {
                if (htsPorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor == _historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor)
                {
                    htsPorClasse.QuantidadeAcao = _historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao;
                    return;
                }
            }

            // Otherwise the working class row is appended to the working record's rows and
            // replaced by a new one. The working record must still reach the list through
            // AdicionarNaListaAumentoDoCapitalDoEmissor for these rows to be saved.
            _historicoAcrescimoCapitalEmissorClasse.TipoAcaoRealizada = tipoAcaoRealizada;
            _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Add(_historicoAcrescimoCapitalEmissorClasse);
            _historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// [MF3.12] Remove o historico de Aumento do Capital de Emissor
        /// </summary>
        public void LimparHistoricoAcrescimoCapitalEmissor()
        {
            // Resets both working objects; the list itself is untouched.
            _historicoAcrescimoCapitalEmissor = new HistoricoAcrescimoCapitalEmissor();
            LimparHistoricoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// [MF3.12] Remove o historico capital social por classe de ações
        /// </summary>
        public void LimparHistoricoAcrescimoCapitalEmissorClasse()
        {
            _historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            // Saving replaces every row of the document. Class rows are deleted before record
            // rows, the reverse of the insert order below, and then the whole list is inserted
            // again.
            using (HistoricoAcrescimoCapitalEmissorDados historicoAcrescimoCapitalEmissorDados = new HistoricoAcrescimoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR))
            using (HistoricoAcrescimoCapitalEmissorClasseDados historicoAcrescimoCapitalEmissorClasseDados = new HistoricoAcrescimoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR_CLASSE))
            {
                historicoAcrescimoCapitalEmissorClasseDados.Excluir(_numeroSequencialDocumento);
                historicoAcrescimoCapitalEmissorDados.Excluir(_numeroSequencialDocumento);
                foreach (HistoricoAcrescimoCapitalEmissor _historicoAcrescimoCapitalEmissor in _historicosAcrescimoCapitalEmissor)
                {
                    // The document number on each record is overwritten only when a positive
                    // number is stored; otherwise the record keeps the number it already carries.
                    if (_numeroSequencialDocumento > 0)
                    {
                        _historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                    }

                    // The data layer returns the new identifier, which is written back into the
                    // record and then into each class row's parent reference before that row is
                    // saved, so the class rows point at the newly inserted record.
                    _historicoAcrescimoCapitalEmissor.NumeroIdentificacao = historicoAcrescimoCapitalEmissorDados.Salvar(_historicoAcrescimoCapitalEmissor);
                    foreach (HistoricoAcrescimoCapitalEmissorClasse _historicoAcrescimoCapitalEmissorClasse in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                    {
                        if (_numeroSequencialDocumento > 0)
                        {
                            _historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        }

                        _historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao = _historicoAcrescimoCapitalEmissor.NumeroIdentificacao;
                        historicoAcrescimoCapitalEmissorClasseDados.Salvar(_historicoAcrescimoCapitalEmissorClasse);
                    }
                }

                // Both working objects are discarded after saving, so a caller must select a
                // record again before using the setters.
                _historicoAcrescimoCapitalEmissor = new HistoricoAcrescimoCapitalEmissor();
                _historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();

                LimparHistoricoAcrescimoCapitalEmissor();
            }

            // Runs after the data objects are disposed, passing true, false and the stored
            // document number.
            AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
        }

        /// <summary>
        /// [MF3.12 Xml] Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The fixed file name is always appended with a backslash, so caminhoArquivo is
            // expected to name a folder.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // A null list writes no file.
            if (_historicosAcrescimoCapitalEmissor != null)
                Serializador.SerializarXml<List<HistoricoAcrescimoCapitalEmissor>>(_historicosAcrescimoCapitalEmissor, caminhoArquivo);
        }

        /// <summary>
        /// [MF3.12 Xml] Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo</param>
        /// <param name="parametros">parametros</param>
        /// <returns>Documento</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path without ".xml" anywhere is treated as a folder and gets the fixed file name;
            // a path that already contains it is used as given.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The first parameter holds the document number. It is parsed with the configured
            // culture and stored before the lookup lists are rebuilt, because ListarDominios reads
            // it.
            long _numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            this._numeroSequencialDocumento = _numeroSequencialDocumento;

            detalhesDominioHistoricoAcrescimoCapitalEmissor = ListarDominios(0, TipoDominio.AumentoCapitalEmissor, TipoDominio.NaoUsado, 0);
            detalhesDominioEscalaCotacao = ListarDominios(0, TipoDominio.EscalaCotacaoAumentoCapitalEmissor, TipoDominio.NaoUsado, 0);
            detalhesDominioHistoricoAcrescimoCapitalEmissorClasse = ListarDominios(1, TipoDominio.AcroCapiEmiClasseAcoesPreferenAcroCapiSocial, TipoDominio.AcroCapSocPorClasAcoesClasAcoes, 2);

            try
            {
                // The deserialized list replaces whatever list was in memory.
                this._historicosAcrescimoCapitalEmissor = Serializador.DeserializarXml<List<HistoricoAcrescimoCapitalEmissor>>(caminhoArquivo);
                if (_historicosAcrescimoCapitalEmissor != null)
                {
                    foreach (HistoricoAcrescimoCapitalEmissor _historicoAcrescimoCapitalEmissor in _historicosAcrescimoCapitalEmissor)
                    {
                        // Every imported record and class row is marked Incluir and moved to the
                        // target document, so the document numbers stored in the file do not carry
                        // over.
                        _historicoAcrescimoCapitalEmissor.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                        _historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        foreach (HistoricoAcrescimoCapitalEmissorClasse acroCapEmiClasseAcoes in _historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                        {
                            acroCapEmiClasseAcoes.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                            acroCapEmiClasseAcoes.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        }
                    }

                    // Salvar deletes the document's existing rows before inserting the imported
                    // ones, so an import replaces the table rather than merging into it.
                    this.Salvar();
                }
                else
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            }
            catch (Exception)
            {
                // Any failure, including the empty-file case, reaches the caller unchanged.
                throw;
            }

            // On success the caller receives null.
            return null;
        }

        /// <summary>
        /// [MF3.12 Xml] Importar Xml de quadro específico
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Wraps the number as the single parameter ImportarXml expects.
            return ImportarXml(caminhoArquivo, new object[1] { numeroSequencialDocto });
        }
        
        /// <summary>
        /// [MF3.12 Xml] Importar Xml de quadro específico ITR e DFP diferentes
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// [MF3.12]Verificar erros
        /// </summary>
        /// <returns>Lista de validação de quadros</returns>
        public override IList<Validador> VerificarErros()
        {

            // Collects Validador entries instead of stopping at the first problem. Each record is
            // rechecked by pushing its values through the same setters used for input. Each throw
            // becomes an entry whose field code is the table's master code plus a suffix.
            IList<Validador> Itens = new List<Validador>();
            List<IdentificacaoRegistroErro> lstIdentificacao = null;
            string _CodQuadroCampoMestre = string.Empty;

            // Informacoes do Documento e GrupoQuadroCampo
            ArvoreGrupoQuadroCampoSubCampoNegocios ngcArvoreGrupoQuadroCampoSubCampo = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The document is read again by number through DocumentoNegocios; this local shadows
            // the field of the same name.
            Documento _documento = new Documento();
            DocumentoNegocios _documentoNegocios = new DocumentoNegocios();
            _documento = _documentoNegocios.Selecionar(this._numeroSequencialDocumento);

            // The master code for this table is looked up by document and document type; suffixes
            // such as "2" or "13" are appended to it to address single fields.
            _CodQuadroCampoMestre = ngcArvoreGrupoQuadroCampoSubCampo.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioAumentoCapitalEmissor");
            GrupoQuadroCampoNegocios GrupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(_CodQuadroCampoMestre, this._numeroSequencialDocumento);


            lstIdentificacao = new List<IdentificacaoRegistroErro>();

            // An empty list yields one Erro entry. The exception is thrown and caught at once so
            // it is built the same way as the other entries.
            if (this._historicosAcrescimoCapitalEmissor.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    Itens.Add(new Validador(ex.Message, GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre, TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre, lstIdentificacao));
                }
            }

            // Each record gets its own identification list, keyed by its deliberation date, and
            // all entries for that record share it.
            foreach (HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissor in this._historicosAcrescimoCapitalEmissor)
            {
                lstIdentificacao = new List<IdentificacaoRegistroErro>();
                lstIdentificacao.Add(new IdentificacaoRegistroErro(_CodQuadroCampoMestre + "1", historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")));

                try
                {
                    // The setters write into the working record, so after this method the working
                    // record holds values from the last record checked.
                    this.AtribuirNomeOrgaoDeliberacaoAcrescimo(historicoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo);
                }
                catch (Exception ex)
                {
                    // The severity pattern used throughout: an empty or zero source value gives an
                    // Erro, any other failure an Alerta. Here a blank name is an Erro at suffix
                    // "2" and a 101-character name an Alerta.
                    if (historicoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo.Trim() == "")
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "2", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "2", lstIdentificacao));
                    else
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "2", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "2", lstIdentificacao));
                }

                try
                {
                    // This check compares the issue date with the working record's deliberation
                    // date, which is first copied from the record being checked.
                    _historicoAcrescimoCapitalEmissor.DataDeliberacao = historicoAcrescimoCapitalEmissor.DataDeliberacao;
                    this.AtribuirDataEmissao(historicoAcrescimoCapitalEmissor.DataEmissao);
                }
                catch (Exception ex)
                {
                    if (historicoAcrescimoCapitalEmissor.DataEmissao == DateTime.MinValue)
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "3", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "3", lstIdentificacao));
                    else
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "3", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "3", lstIdentificacao));
                }

                try
                {
                    // The subscription-type setter runs before the value setters because it sets
                    // the working record's detail, whose option code decides whether a zero total,
                    // price or percentage, or a blank text, is accepted for this record.
                    this.AtribuirCodigoTipoSubscricao(historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao);
                }
                catch (Exception ex)
                {
                    if (historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao == 0)
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "5", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "5", lstIdentificacao));
                    else
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "5", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "5", lstIdentificacao));
                }

                try
                {
                    // A zero total fails unless the detail set above has option code 3, and is
                    // then reported as an Erro at suffix "4".
                    this.AtribuirValorTotalEmissao(historicoAcrescimoCapitalEmissor.ValorTotalEmissao);
                }
                catch (Exception ex)
                {
                    if (historicoAcrescimoCapitalEmissor.ValorTotalEmissao == decimal.Zero)
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "4", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "4", lstIdentificacao));
                    else
                        Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "4", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "4", lstIdentificacao));
                }

                // Records whose subscription code is 3 skip every check below, including
                // quantities, prices, texts and class rows.
                if (historicoAcrescimoCapitalEmissor.CodigoTipoSubscricao != 3)
                {
                    try
                    {
                        // The setter stores the value without checks; the stored value feeds the
                        // sum that AtribuirQuantidadeTotalAcao checks below.
                        this.AtribuirQuantidadeAcaoOrdinaria(historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria == decimal.Zero)
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "6", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "6", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "6", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "6", lstIdentificacao));
                    }

                    try
                    {
                        // The class-sum check is not requested here, because it would run against
                        // the working record's class rows. The explicit sum further down checks
                        // this record's own rows.
                        this.AtribuirQuantidadeAcaoPreferencial(historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial, false);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial == decimal.Zero)
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "7", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "7", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "7", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "7", lstIdentificacao));
                    }

                    // Both quantities at zero is reported as an Alerta on the master code itself;
                    // the key is passed as is, not run through LiteralTraduzida like the caught
                    // messages.
                    if (historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria == decimal.Zero &&
                        historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial == decimal.Zero)
                    {
                        Itens.Add(new Validador("INFORMAR_UMA_QUANTIDADE", GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre, TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre, lstIdentificacao));
                    }

                    try
                    {
                        // The total setter compares against the ordinary and preferred values just
                        // copied from this record: 600 and 400 with a total of 950 fails and
                        // becomes an Alerta at suffix "8".
                        this.AtribuirQuantidadeTotalAcao(historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao == decimal.Zero)
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "8", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "8", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "8", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "8", lstIdentificacao));
                    }

                    // This check reads the record directly; a mismatch is reported here with an
                    // untranslated key, in addition to any entry from the setter above.
                    if (historicoAcrescimoCapitalEmissor.QuantidadeTotalAcao != 
                        (historicoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria
                        + historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial))
                    {
                        Itens.Add(new Validador("QUANTIDADE_TOTAL_ACOES_INCORRETA", GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "8", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "8", lstIdentificacao));
                    }


                    try
                    {
                        // A zero percentage alongside nonzero quantities is reported at suffix "9"
                        // unless the working detail's option code is 3; zero gives an Erro, any
                        // other failure an Alerta.
                        this.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior == decimal.Zero)
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "9", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "9", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "9", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "9", lstIdentificacao));
                    }

                    try
                    {
                        // A zero scale code is an Erro at suffix "17".
                        this.AtribuirCodigoEscalaCotacao(historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.CodigoEscalaCotacao == 0)
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "17", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "17", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "17", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "17", lstIdentificacao));
                    }

                    try
                    {
                        // A zero price without option code 3 becomes an Erro at suffix "10".
                        this.AtribuirValorPrecoEmissao(historicoAcrescimoCapitalEmissor.ValorPrecoEmissao);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.ValorPrecoEmissao == decimal.Zero)
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "10", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "10", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "10", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "10", lstIdentificacao));
                    }

                    try
                    {
                        // A blank criterion without option code 3 is an Erro at suffix "14"; text
                        // rejected by Funcoes.ValidarNomes is an Alerta.
                        this.AtribuirDescricaoCriterioDefinicaoPrecoEmissao(historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao.Trim() == "")
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "14", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "14", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "14", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "14", lstIdentificacao));
                    }

                    try
                    {
                        // Same rule for the payment form at suffix "15".
                        this.AtribuirFormaIntegralizacao(historicoAcrescimoCapitalEmissor.FormaIntegralizacao);
                    }
                    catch (Exception ex)
                    {
                        if (historicoAcrescimoCapitalEmissor.FormaIntegralizacao.Trim() == "")
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "15", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "15", lstIdentificacao));
                        else
                            Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "15", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "15", lstIdentificacao));
                    }

                    // Sum of this record's own class rows, compared with its preferred quantity
                    // after the loop.
                    decimal somaQuantidadeAcoesPreferenciaisPorClasse = 0;

                    foreach (HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasse in historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                    {
                        somaQuantidadeAcoesPreferenciaisPorClasse += historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao;

                        try
                        {
                            // The checked row becomes the working class row, so the setter checks
                            // only its code; a duplicate is another row of this record holding it.
                            _historicoAcrescimoCapitalEmissorClasse = historicoAcrescimoCapitalEmissorClasse;
                            this.AtribuirCodigoClasseAcaoPreferencial(historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                            // FindAll counts this record's rows with the same code, including the
                            // current row, so a count above 1 marks a duplicate. Each duplicate
                            // row produces its own entry: two rows with code 5 give two Alerta
                            // entries at suffix "12".
                            if (historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.FindAll(c => c.CodigoClasseAcaoPreferencial == historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial).Count > 1)
                                throw new Exception("REGISTRO_DUPLICADO_GRID_CAPITAL_EMISSOR_CLASSE");
                        }
                        catch (Exception ex)
                        {
                            // A zero class code is an Erro at suffix "12"; a duplicate or other
                            // failure is an Alerta.
                            if (historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial == 0)
                                Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "12", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "12", lstIdentificacao));
                            else
                                Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "12", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "12", lstIdentificacao));
                        }

                        try
                        {
                            // The working class row is the checked row here, so a rejected zero
                            // leaves the row's value unchanged and adds an Erro at suffix "13".
                            this.AtribuirQuantidadeAcaoPorClasse(historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao);
                        }
                        catch (Exception ex)
                        {
                            if (historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao == decimal.Zero)
                                Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "13", TipoVerificacaoErro.Erro), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "13", lstIdentificacao));
                            else
                                Itens.Add(new Validador(string.Format("{0} - Data de Deliberação: {1}", this.LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, historicoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy")), GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "13", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "13", lstIdentificacao));
                        }
                    }

                    // Applies only when the record has class rows: rows of 100 and 50 against 160
                    // preferred shares give an Alerta at suffix "13".
                    if (somaQuantidadeAcoesPreferenciaisPorClasse != historicoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial
                        && historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Count > 0)
                    {
                        Itens.Add(new Validador("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE", GrupoQuadroCampoNegocios.RetornaExcecao(_CodQuadroCampoMestre + "13", TipoVerificacaoErro.Alerta), "AumentoCapitalEmissor", _CodQuadroCampoMestre + "13", lstIdentificacao));
                    }
                }
            }
                // An empty list means no problem was found.
                return Itens;
        }

        /// <summary>
        /// [MF3.12]Reaproveitar formulario de referência
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">numero documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">numero documento antigo</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Copies all records and class rows from the old document to the new one. The old
            // document's rows are only read, not changed. Both data objects are disposed at the
            // end.
            using (HistoricoAcrescimoCapitalEmissorDados historicoAcrescimoCapitalEmissorDados = new HistoricoAcrescimoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR))
            using (HistoricoAcrescimoCapitalEmissorClasseDados historicoAcrescimoCapitalEmissorClasseDados = new HistoricoAcrescimoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_ACRESCIMO_CAPITAL_EMISSOR_CLASSE))
            {
                List<HistoricoAcrescimoCapitalEmissor> lstHistoricoAcrescimoCapitalEmissor = new List<HistoricoAcrescimoCapitalEmissor>();
                lstHistoricoAcrescimoCapitalEmissor.AddRange(historicoAcrescimoCapitalEmissorDados.Listar(numeroSequencialDocumentoAntigo));

                foreach (HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissor in lstHistoricoAcrescimoCapitalEmissor)
                {
                    // The number is switched before saving, so the data layer inserts the copy
                    // under the new document.
                    historicoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    long numeroIdentificacao = 0;
                    // The new identifier is kept in a local because the record's own
                    // NumeroIdentificacao must stay unchanged for the class-row query on the next
                    // line.
                    numeroIdentificacao = historicoAcrescimoCapitalEmissorDados.Salvar(historicoAcrescimoCapitalEmissor);
                    // Class rows are read from the old document using the record's old identifier;
                    // the identifier is replaced by the new one only afterwards, inside the loop.
                    historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.AddRange(historicoAcrescimoCapitalEmissorClasseDados.Listar(numeroSequencialDocumentoAntigo, historicoAcrescimoCapitalEmissor.NumeroIdentificacao));

                    foreach (HistoricoAcrescimoCapitalEmissorClasse histClasseCapitalEmissor in historicoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                    {
                        histClasseCapitalEmissor.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        // Each class row is pointed at the copied record and given its new
                        // identifier. Convert.ToInt32 throws OverflowException when the identifier
                        // exceeds int.MaxValue.
                        historicoAcrescimoCapitalEmissor.NumeroIdentificacao = numeroIdentificacao;
                        histClasseCapitalEmissor.HistoricoAcrescimoCapitalEmissor = historicoAcrescimoCapitalEmissor;
                        histClasseCapitalEmissor.NumeroIdentificacaoAcrescimoCapitalEmissor = Convert.ToInt32(numeroIdentificacao);
                        historicoAcrescimoCapitalEmissorClasseDados.Salvar(histClasseCapitalEmissor);
                    }
                }
            }
        }
        #endregion

        #region Methods Privados
        /// <summary>
        /// Acha detalhe dominio do aumento capital emissor
        /// </summary>
        /// <param name="codigoTipoSubscricao">Codigo do tipo de subscricao</param>
        /// <returns>Detalhe dominio</returns>
        private DetalheDominio AchaDetalheDominioHistoricoAcrescimoCapitalEmissor(int codigoTipoSubscricao)
        {
            // Linear search on the option code; the first match wins. No match returns a fresh
            // DetalheDominio, never null: with options 1, 2 and 3 listed, code 2 returns the
            // second entry and code 9 an empty one.
            DetalheDominio _detalheDominio = new DetalheDominio();

            foreach (DetalheDominio detalheDominio in detalhesDominioHistoricoAcrescimoCapitalEmissor)
                if (detalheDominio.Dominio.CodigoOpcao == codigoTipoSubscricao)
                {
                    _detalheDominio = detalheDominio;
                    break;
                }
            return _detalheDominio;
        }

        /// <summary>
        /// Acha detalhe dominio da escala de cotação
        /// </summary>
        /// <param name="codigoEscalaCotacao">Codigo de escala de cotação</param>
        /// <returns>Detalhe dominio</returns>
        private DetalheDominio AchaDetalheDominioEscalaCotacao(int codigoEscalaCotacao)
        {
            // Same first-match search over the quotation-scale list, returning an empty
            // DetalheDominio when nothing matches.
            DetalheDominio _detalheDominio = new DetalheDominio();

            foreach (DetalheDominio detalheDominio in detalhesDominioEscalaCotacao)
                if (detalheDominio.Dominio.CodigoOpcao == codigoEscalaCotacao)
                {
                    _detalheDominio = detalheDominio;
                    break;
                }

            return _detalheDominio;
        }

        /// <summary>
        /// Acha detalhe dominio da classe de ação preferencial
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial">Codigo de classe de ação preferencial</param>
        /// <returns>Detalhe dominio da classe</returns>
        private DetalheDominio AchaDetalheDominioHistoricoAcrescimoCapitalEmissorClasse(int codigoClasseAcaoPreferencial)
        {
            // Same first-match search over the class list, which was built with recursive version
            // 1 and option 2.
            DetalheDominio _detalheDominio = new DetalheDominio();

            foreach (DetalheDominio detalheDominio in detalhesDominioHistoricoAcrescimoCapitalEmissorClasse)
                if (detalheDominio.Dominio.CodigoOpcao == codigoClasseAcaoPreferencial)
                {
                    _detalheDominio = detalheDominio;
                    break;
                }

            return _detalheDominio;
        }

        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // pega a versao de dominio atual do documento
            DominioNegocios dominioNgc = new DominioNegocios();
            // Reads the current domain version for this document and domain type, then converts it
            // to short through its string form; Convert.ToInt16 throws OverflowException above
            // 32767.
            short versaoDominio = Convert.ToInt16(dominioNgc.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // Lists the details in the configured language for that version, together with the
            // caller's recursive version, type and option. The flat lists use 0, NaoUsado and 0;
            // the class list uses 1, a class-of-shares type and 2.
            IList<DetalheDominio> detalheDominio = dominioNgc.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return detalheDominio;
        }

        #endregion
    }
}
