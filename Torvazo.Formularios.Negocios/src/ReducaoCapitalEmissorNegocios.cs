/*
 * Keeps, edits, validates and persists the capital-reduction histories of one document, each with
 * its own list of preferential share classes. A constructor or
 * ListarDadosCompletosReducaoCapitalEmissor loads the histories into a working list. Callers then
 * select one history, and one class entry inside it, and the Atribuir/Retornar pairs read and
 * write only those selected objects. The AdicionarNaLista methods put the edits back into the
 * list. Salvar deletes every stored row of the document and rewrites the whole list. XML export
 * and import go through the same list, and VerificarErros replays the setters over each history to
 * collect messages instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;
using System.IO;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Holds mutable selection state between calls, so the order of calls matters. Database and
    /// AtualizarPendenciaDocumento are not declared here and come through NegociosBase.
    /// </summary>
    public class ReducaoCapitalEmissorNegocios : NegociosBase, IReducaoCapitalEmissorNegocios
    {
        #region Constantes
        /// <summary>
        /// File name appended to the folder given to ExportarXml. ImportarXml also appends it when
        /// its path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ReducaoCapitalEmissor.xml";

        /// <summary>
        /// Each ASSINATURA_ value is passed unchanged as the second constructor argument of the
        /// matching data-access class.
        /// </summary>
        private const string ASSINATURA_DOCUMENTOS = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR = "E23D4DC4-DFD8-4250-BB09-7893D9D39A42";
        private const string ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR_CLASSE = "4FCFE109-1085-4cf3-96B7-2F73D22D2505";
        #endregion Constantes

        #region Membros não constantes
        /// <summary>
        /// Document row for _numeroSequencialDocumento. ListarDominios reads its
        /// NumeroSequencialDocumento, so it must be loaded before any domain lookup. It stays null
        /// after the parameterless constructor until
        /// AchaDetalheDominioHistoricoReducaoCapitalEmissorClasse loads it.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Document key used by every load, save, delete and validation. It stays zero until a
        /// constructor, AtribuirNumeroSequencialDocumento, the long overload of
        /// ListarDadosCompletosReducaoCapitalEmissor or ImportarXml sets it.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Currently selected history; every history-field Atribuir/Retornar method reads or writes
        /// this object, not the list. It starts as a blank entity.
        /// AtribuirHistoricoReducaoCapitalEmissor points it at a list element. Adding to the list,
        /// clearing or saving replaces it with a blank one.
        /// </summary>
        private HistoricoReducaoCapitalEmissor _historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
        /// <summary>
        /// Working list of all histories of the document. Salvar writes exactly this list,
        /// ExportarXml serializes it and VerificarErros walks it.
        /// </summary>
        private List<HistoricoReducaoCapitalEmissor> _historicosReducaoCapitalEmissor = new List<HistoricoReducaoCapitalEmissor>();
        /// <summary>
        /// Currently selected share-class entry, taken from the selected history's
        /// HistoricosReducaoCapitalEmissorClasse, or a blank entry being built.
        /// </summary>
        private HistoricoReducaoCapitalEmissorClasse _historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();
        #endregion Membros não constantes

        #region Campos
        /// <summary>
        /// Cache of the preferential-class domain entries used to fill DetalheDominio. The numbered
        /// constructors fill it; otherwise it is filled lazily on first lookup.
        /// </summary>
        private IList<DetalheDominio> detalhesDominioHistoricoReducaoCapitalEmissorClasse;
        #endregion Campos

        #region Construtor
        /// <summary>
        /// Loads nothing: _documento, the domain cache and the working list all stay empty. A
        /// document number must be set before loading or saving, for example through
        /// AtribuirNumeroSequencialDocumento or the long overload of
        /// ListarDadosCompletosReducaoCapitalEmissor.
        /// </summary>
        public ReducaoCapitalEmissorNegocios()
        {
        }

        /// <summary>
        /// Loads the document, then the domain cache, then the histories. The order matters:
        /// ListarDominios reads _documento, and loading the histories resolves each class's
        /// DetalheDominio through that cache. Last, every loaded history's FormularioReferencia
        /// gets the Documento instance loaded here, replacing the one the lookup returned.
        /// </summary>
        public ReducaoCapitalEmissorNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
            {
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
            }
            detalhesDominioHistoricoReducaoCapitalEmissorClasse = ListarDominios(1, TipoDominio.TipoClasseAcaoPreferencial, TipoDominio.TipoEspecieAcao, 2);
            ListarDadosCompletosReducaoCapitalEmissor();

            foreach (HistoricoReducaoCapitalEmissor reducao in _historicosReducaoCapitalEmissor)
            {
                reducao.FormularioReferencia.Documento = _documento;
            }
        }

        /// <summary>
        /// Same sequence as the single-argument constructor. onlyEnet goes both to the document
        /// lookup and to the form-reference lookups made while listing the histories.
        /// </summary>
        public ReducaoCapitalEmissorNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
            {
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento, onlyEnet);
            }
            detalhesDominioHistoricoReducaoCapitalEmissorClasse = ListarDominios(1, TipoDominio.TipoClasseAcaoPreferencial, TipoDominio.TipoEspecieAcao, 2);
            ListarDadosCompletosReducaoCapitalEmissor(onlyEnet);

            foreach (HistoricoReducaoCapitalEmissor reducao in _historicosReducaoCapitalEmissor)
            {
                reducao.FormularioReferencia.Documento = _documento;
            }
        }
        #endregion Construtor

        #region AtribuirNumeroSequencialDocumento
        /// <summary>
        /// Only changes the key; nothing is reloaded. The list, the selections and _documento may
        /// still belong to the previous number.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }
        #endregion AtribuirNumeroSequencialDocumento

        #region Reducão do Capital do Emissor

        #region ListarDetalheDomino
        /// <summary>
        /// Lista detalhes do dominio
        /// </summary>
        public IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio,
            TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Public pass-through to ListarDominios, so it has the same need for _documento. After
            // the parameterless constructor _documento is null, and reading its number throws
            // NullReferenceException.
            return ListarDominios(versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
        }
        #endregion ListarDetalheDomino

        #region ListarDadosCompletosReducaoCapitalEmissor

        #region ListarDadosCompletosReducaoCapitalEmissor
        /// <summary>
        /// Método que Lista os dados que serão exibidos da tela de reducaoCapitalEmissor.
        /// </summary>
        public IList<Entidades.HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor(long numeroSequencialDocumento)
        {
            // The key is set first because the overload called next reads the field, not a
            // parameter.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            return ListarDadosCompletosReducaoCapitalEmissor();
        }

        /// <summary>
        /// Método que Lista os dados que serão exibidos da tela de reducaoCapitalEmissor.
        /// </summary>
        public IList<Entidades.HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor()
        {
            // Default path, with onlyEnet false.
            return ListarDadosCompletosReducaoCapitalEmissor(false);
        }

        /// <summary>
        /// Método que Lista os dados que serão exibidos da tela de reducaoCapitalEmissor.
        /// Se parametro onlyEnet for true, trazer somente documentos ENET
        /// </summary>
        public IList<Entidades.HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor(bool onlyEnet)
        {
            // The three data-access objects are opened together and disposed when the method
            // returns, including the return from the innermost block.
            using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                using (HistoricoReducaoCapitalEmissorDados historicoReducaoCapitalEmissorDados = new HistoricoReducaoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR))
                {
                    using (HistoricoReducaoCapitalEmissorClasseDados historicoReducaoCapitalEmissorClasseDados = new HistoricoReducaoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR_CLASSE))
                    {
                        // A new list replaces the old one. Unsaved edits in the previous list are
                        // dropped, and lists returned by earlier calls no longer track the working
                        // state.
                        _historicosReducaoCapitalEmissor = new List<HistoricoReducaoCapitalEmissor>();

                        // Histories are fetched by the document key held in the field at call
                        // time.
                        _historicosReducaoCapitalEmissor.AddRange(historicoReducaoCapitalEmissorDados.Listar(_numeroSequencialDocumento));

                        foreach (HistoricoReducaoCapitalEmissor historicoReducao in _historicosReducaoCapitalEmissor)
                        {
                            // Freshly loaded rows are marked Nenhum; ImportarXml marks imported
                            // rows Inclusao instead.
                            historicoReducao.TipoAcaoRealizada = TipoAcaoRealizada.Nenhum;
                            // Replaces the history's FormularioReferencia with a full lookup keyed
                            // on that reference's own document number. The class lookup on the
                            // next line then uses the replacement's number.
                            historicoReducao.FormularioReferencia = formularioReferenciaDados.Selecionar(historicoReducao.FormularioReferencia.Documento.NumeroSequencialDocumento, onlyEnet);
                            // AddRange appends to whatever classes the history object already
                            // carries. Rows are matched by document number and the history's
                            // NumeroIdentificacao.
                            historicoReducao.HistoricosReducaoCapitalEmissorClasse.AddRange(historicoReducaoCapitalEmissorClasseDados.Listar(historicoReducao.FormularioReferencia.Documento.NumeroSequencialDocumento, historicoReducao.NumeroIdentificacao));
                            foreach (HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse in historicoReducao.HistoricosReducaoCapitalEmissorClasse)
                            {
                                historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada = TipoAcaoRealizada.Nenhum;
                                // Attaches the domain entry for the class code. An unknown code
                                // yields an empty DetalheDominio, not null.
                                historicoReducaoCapitalEmissorClasse.DetalheDominio = AchaDetalheDominioHistoricoReducaoCapitalEmissorClasse(historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                            }
                        }
                        // Returns the field itself, so changes made through the returned list also
                        // change the working list.
                        return _historicosReducaoCapitalEmissor;
                    }
                }
            }
        }
        #endregion

        #endregion ListarDadosCompletosReducaoCapitalEmissor

        #region HistoricoReducaoCapitalEmissor

        #region AtribuirHistoricoReducaoCapitalEmissor
        /// <summary>
        /// Atribui um Entidade.HistoricoReducaoCapitalEmissor Para a negociação.
        /// </summary>
        /// <param name="numeroIdentificacao">Número de identificação do histórico a ser atribuído.</param>
        public void AtribuirHistoricoReducaoCapitalEmissor(long numeroIdentificacao)
        {
            // Zero throws VALOR_INVALIDO. A nonzero number that matches no list element leaves the
            // previous selection in place without error. A match selects the list element itself,
            // so later Atribuir calls edit that list entry in place.
            if (numeroIdentificacao != 0)
            {
                foreach (HistoricoReducaoCapitalEmissor historico in _historicosReducaoCapitalEmissor)
                {
                    if (historico.NumeroIdentificacao == numeroIdentificacao)
                    {
                        _historicoReducaoCapitalEmissor = historico;
                        break;
                    }
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirHistoricoReducaoCapitalEmissor

        #region RetornarHistoricoReducaoCapitalEmissor
        /// <summary>
        /// Retorna o objeto HistoricoReducaoCapitalEmissor atribuido no objeto reducaoCapitalEmissor.
        /// </summary>
        public HistoricoReducaoCapitalEmissor RetornarHistoricoReducaoCapitalEmissor()
        {
            // Returns the live selection; changes to the returned object go straight into it, and
            // into the list when it is a list element.
            return _historicoReducaoCapitalEmissor;
        }
        #endregion RetornarHistoricoReducaoCapitalEmissor

        #region RetornarTipoAcaoRealizada
        /// <summary>
        /// Método que retorna o tipo de ação realizada no historicoReducaoCapitalEmissor.
        /// </summary>
        public TipoAcaoRealizada RetornarTipoAcaoRealizada()
        {
            return _historicoReducaoCapitalEmissor.TipoAcaoRealizada;
        }
        #endregion RetornarTipoAcaoRealizada

        #region RetornarTipoAcaoRealizadaClasse
        /// <summary>
        /// Método que retorna o tipo de ação realizada no historicoReducaoCapitalEmissorClasse.
        /// </summary>
        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasse()
        {
            return _historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada;
        }
        #endregion RetornarTipoAcaoRealizadaClasse

        #region AtribuirHistoricoReducaoCapitalEmissorClasse
        /// <summary>
        /// Atribui um Entidade.HistoricoReducaoCapitalEmissorClasse Para a negociação.
        /// </summary>
        /// <param name="numeroIdentificacaoReducaoCapital">Número de identificação da classe a ser atribuída.</param>
        public void AtribuirHistoricoReducaoCapitalEmissorClasse(int numeroIdentificacaoReducaoCapital)
        {
            // Searches only the classes of the currently selected history, so the history must be
            // selected first. Zero throws, and an unmatched number keeps the previous class
            // selection.
            if (numeroIdentificacaoReducaoCapital != 0)
            {
                foreach (HistoricoReducaoCapitalEmissorClasse historico in _historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse)
                {
                    if (historico.NumeroIdentificacaoReducaoCapital == numeroIdentificacaoReducaoCapital)
                    {
                        _historicoReducaoCapitalEmissorClasse = historico;
                        break;
                    }
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirHistoricoReducaoCapitalEmissorClasse

        #region RetornarHistoricoReducaoCapitalEmissorClasse
        /// <summary>
        /// Retorna o objeto HistoricoReducaoCapitalEmissorClasse atribuido no objeto reducaoCapitalEmissor.
        /// </summary>
        public HistoricoReducaoCapitalEmissorClasse RetornarHistoricoReducaoCapitalEmissorClasse()
        {
            return _historicoReducaoCapitalEmissorClasse;
        }
        #endregion RetornarHistoricoReducaoCapitalEmissorClasse

        #region VerificarQuantidadeAcoesPreferenciais
        /// <summary>
        /// Sums QuantidadeAcao over the selected history's classes and requires the sum to equal
        /// QuantidadeAcaoPreferencial. Example: classes of 300 and 200 sum to 500, which passes
        /// when the preferential quantity is 500 and throws when it is 450. A history without
        /// classes is not checked at all.
        /// </summary>
        public void VerificarQuantidadeAcoesPreferenciais()
        {
            if (_historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.Count > 0)
            {
                decimal total = 0;
                foreach (HistoricoReducaoCapitalEmissorClasse historicoClasse in _historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse)
                {
                    total += historicoClasse.QuantidadeAcao;
                }

                if (total != _historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial)
                {
                    throw new ValorInvalidoExcecao("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE");
                }
            }
        }
        #endregion VerificarQuantidadeAcoesPreferenciais

        #region ValidarDtConstituicaoExercicioSocial
        /// <summary>
        /// Rejects a capital-reduction date that is not later than the company's constitution date.
        /// The document is reloaded through DocumentoNegocios. The cadastral form of the related
        /// document is read only when the document exists and has a DocumentoRelacionado, and the
        /// check is skipped when that form is missing. A date equal to DataConstituicaoEmpresa also
        /// throws, because the test is &lt;=.
        /// </summary>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");

            FormularioCadastral formularioCadastral = new FormularioCadastral();

            int seqDoc = (int)_numeroSequencialDocumento;

            DocumentoNegocios documento = new DocumentoNegocios();

            Documento doc = documento.Selecionar(Convert.ToInt64(seqDoc.ToString()));

            if (doc != null && doc.DocumentoRelacionado.HasValue)
            {
                formularioCadastral = formularioCadastralDados.Selecionar(Convert.ToInt64(doc.DocumentoRelacionado.ToString()));
                if (formularioCadastral != null)
                {
                    if (dt <= formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
        }
        #endregion

        #region AtribuirNumeroIdentificacao
        /// <summary>
        /// Atribui o número de identificaçao do HistoricoReducaoCapitalEmissor.
        /// </summary>
        /// <param name="numeroIdentificacao">Número de identificação do histórico.</param>
        public void AtribuirNumeroIdentificacao(long numeroIdentificacao)
        {
            if (numeroIdentificacao != 0)
            {
                // Writes the number to both the selected history and the parent reference of the
                // selected class entry, keeping the two in step.
                _historicoReducaoCapitalEmissor.NumeroIdentificacao = numeroIdentificacao;
                _historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.NumeroIdentificacao = numeroIdentificacao;
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirNumeroIdentificacao

        #region RetornarNumeroIdentificacao
        /// <summary>
        /// Retorna o número de identificaçao do Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public long RetornarNumeroIdentificacao()
        {
            return _historicoReducaoCapitalEmissor.NumeroIdentificacao;
        }
        #endregion RetornarNumeroIdentificacao

        #region AtribuirDataDeLiberacao
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirDataDeLiberacao(DateTime dataDeliberacao)
        {
            // DateTime.MinValue, the default of an unset DateTime, is rejected as a missing
            // required field.
            if (dataDeliberacao == DateTime.MinValue)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // Stored before the exercise-date check, so when that check throws, the selected
            // history already holds the rejected date.
            _historicoReducaoCapitalEmissor.DataDeliberacao = dataDeliberacao;

            // Loads the social-exercise dates of the document. Starting from MaxValue, maiorData
            // ends holding the earliest DtInicioExercicio.
            using (DatasExerciciosSociaisNegocios datasexerciciosocialnegocios = new DatasExerciciosSociaisNegocios((int)_numeroSequencialDocumento))
            {
                DateTime maiorData = DateTime.MaxValue;
                List<DatasExerciciosSociais> datas = datasexerciciosocialnegocios.Listar();
                foreach (DatasExerciciosSociais data in datas)
                {
                    if (data.DtInicioExercicio < maiorData)
                    {
                        maiorData = data.DtInicioExercicio;
                    }
                }

                // The deliberation must not come before the earliest exercise start. Example: with
                // exercises starting in two consecutive years, a deliberation before the first
                // start throws, while one on or after it passes. With no exercise dates, maiorData
                // stays MaxValue and the inner test suppresses the error.
                if (dataDeliberacao < maiorData)
                {
                    if (maiorData != DateTime.MaxValue)
                    {
                        throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_INICIAL_PRIMEIRO_EXSO");
                    }
                }
            }
        }
        #endregion AtribuirDataDeLiberacao

        #region RetornarDataDeLiberacao
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public DateTime RetornarDataDeLiberacao()
        {
            return _historicoReducaoCapitalEmissor.DataDeliberacao;
        }
        #endregion RetornarDataDeLiberacao

        #region AtribuirDataReducaoCapital
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirDataReducaoCapital(DateTime dataReducaoCapital)
        {
            // Stored before validating, so a rejected date remains in the selected history.
            _historicoReducaoCapitalEmissor.DataReducaoCapital = dataReducaoCapital;

            // MinValue is treated as empty and skips both the constitution-date check and the
            // comparison with DataDeliberacao.
            if (dataReducaoCapital != DateTime.MinValue)
            {
                ValidarDtConstituicaoExercicioSocial(dataReducaoCapital);
            }

            // The reduction date may not come before the deliberation date; an equal date passes.
            // If DataDeliberacao is still MinValue, no real date is earlier, so this test cannot
            // fail.
            if (_historicoReducaoCapitalEmissor.DataReducaoCapital < _historicoReducaoCapitalEmissor.DataDeliberacao
                &&
                dataReducaoCapital != DateTime.MinValue)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirDataReducaoCapital

        #region RetornarDataReducaoCapital
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public DateTime RetornarDataReducaoCapital()
        {
            return _historicoReducaoCapitalEmissor.DataReducaoCapital;
        }
        #endregion RetornarDataReducaoCapital

        #region AtribuirValorTotalReducaoCapital
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirValorTotalReducaoCapital(decimal valorTotalReducaoCapital)
        {
            // No validation here; any value, zero or negative included, is accepted.
            _historicoReducaoCapitalEmissor.ValorTotalReducaoCapital = valorTotalReducaoCapital;
        }
        #endregion AtribuirValorTotalReducaoCapital

        #region RetornarValorTotalReducaoCapital
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public decimal RetornarValorTotalReducaoCapital()
        {
            return _historicoReducaoCapitalEmissor.ValorTotalReducaoCapital;
        }
        #endregion RetornarValorTotalReducaoCapital

        #region AtribuirQuantidadeAcaoOrdinaria
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirQuantidadeAcaoOrdinaria(decimal quantidadeAcaoOrdinaria)
        {
            // No validation here; any value is accepted.
            _historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria = quantidadeAcaoOrdinaria;
        }
        #endregion AtribuirQuantidadeAcaoOrdinaria

        #region RetornarQuantidadeAcaoOrdinaria
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public decimal RetornarQuantidadeAcaoOrdinaria()
        {
            return _historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria;
        }
        #endregion RetornarQuantidadeAcaoOrdinaria

        #region AtribuirQuantidadeAcaoPreferencial
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirQuantidadeAcaoPreferencial(decimal quantidadeAcaoPreferencial, bool validarComLista)
        {
            // Stored first. The class-sum check runs only when the new quantity is nonzero,
            // validarComLista is true and the selected history has classes. Example: classes 100
            // and 50 pass against 150 and throw against 140. Unlike
            // VerificarQuantidadeAcoesPreferenciais, a zero quantity is never compared with the
            // classes.
            _historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial = quantidadeAcaoPreferencial;
            if (_historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial != 0 && validarComLista)
            {
                if (_historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.Count > 0)
                {
                    decimal total = 0;
                    _historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.ForEach(member =>
                    {
                        total += member.QuantidadeAcao;
                    });

                    if (total != _historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial)
                    {
                        throw new ValorInvalidoExcecao("A_SOMA_DAS_CLASSES_DE_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_A_QUANTIDADE_ACOES_PREFERENCIAIS");
                    }
                }
            }
        }
        #endregion AtribuirQuantidadeAcaoPreferencial

        #region RetornarQuantidadeAcaoPreferencial
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public decimal RetornarQuantidadeAcaoPreferencial()
        {
            return _historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial;
        }
        #endregion RetornarQuantidadeAcaoPreferencial

        #region AtribuirQuantidadeTotalAcao
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirQuantidadeTotalAcao(decimal quantidadeTotalAcao)
        {
            _historicoReducaoCapitalEmissor.QuantidadeTotalAcao = quantidadeTotalAcao;

            // Requires ordinary plus preferential to equal the total, so both parts must be set
            // before this call. Example: 1000 ordinary and 500 preferential accept 1500 and reject
            // 1400. The total is already stored when the exception is thrown.
            if (_historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria + _historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial != _historicoReducaoCapitalEmissor.QuantidadeTotalAcao)
            {
                throw new ValorInvalidoExcecao("A_SOMATORIA_ENTRE_QTD_ACOES_ORDINARIAS_E_QTD_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_O_TOTAL_DE_ACOES");
            }
        }
        #endregion AtribuirQuantidadeTotalAcao

        #region RetornarQuantidadeTotalAcao
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public decimal RetornarQuantidadeTotalAcao()
        {
            return _historicoReducaoCapitalEmissor.QuantidadeTotalAcao;
        }
        #endregion RetornarQuantidadeTotalAcao

        #region AtribuirPercentualSubscricaoRelacaoCapitalAnterior
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal percentualSubscricaoRelacaoCapitalAnterior)
        {
            // Zero and negative percentages throw CampoObrigatorio; any positive value is stored.
            if (percentualSubscricaoRelacaoCapitalAnterior <= 0)
            {
                throw new CampoObrigatorio("CAMPO_OBRIGATORIO");
            }

            if (percentualSubscricaoRelacaoCapitalAnterior != 0)
            {
                _historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = percentualSubscricaoRelacaoCapitalAnterior;
            }
            else
            {
                if (_historicoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria == 0 && _historicoReducaoCapitalEmissor.QuantidadeAcaoPreferencial == 0 && _historicoReducaoCapitalEmissor.QuantidadeTotalAcao == 0)
                {
                    _historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior = percentualSubscricaoRelacaoCapitalAnterior;
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
        }
        #endregion AtribuirPercentualSubscricaoRelacaoCapitalAnterior

        #region RetornarPercentualSubscricaoRelacaoCapitalAnterior
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public decimal RetornarPercentualSubscricaoRelacaoCapitalAnterior()
        {
            return _historicoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior;
        }
        #endregion RetornarPercentualSubscricaoRelacaoCapitalAnterior

        #region AtribuirValorRestituidoPorAcao
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirValorRestituidoPorAcao(decimal valorRestituidoPorAcao)
        {
            // No validation here; any value is accepted.
            _historicoReducaoCapitalEmissor.ValorRestituidoPorAcao = valorRestituidoPorAcao;
        }
        #endregion AtribuirValorRestituidoPorAcao

        #region RetornarValorRestituidoPorAcao
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public decimal RetornarValorRestituidoPorAcao()
        {
            return _historicoReducaoCapitalEmissor.ValorRestituidoPorAcao;
        }
        #endregion RetornarValorRestituidoPorAcao

        #region AtribuirDescricaoFormaRestituicao
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirDescricaoFormaRestituicao(string descricaoFormaRestituicao)
        {
            // Blank or whitespace-only text is rejected. Non-blank text must also pass
            // Funcoes.ValidarNomes. Either failure throws VALOR_INVALIDO and leaves the stored
            // description unchanged. A null argument fails on Trim with NullReferenceException.
            if (descricaoFormaRestituicao.Trim() != "")
            {
                if (Funcoes.ValidarNomes(descricaoFormaRestituicao))
                {
                    _historicoReducaoCapitalEmissor.DescricaoFormaRestituicao = descricaoFormaRestituicao;
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirDescricaoFormaRestituicao

        #region RetornarDescricaoFormaRestituicao
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public string RetornarDescricaoFormaRestituicao()
        {
            return _historicoReducaoCapitalEmissor.DescricaoFormaRestituicao;
        }
        #endregion RetornarDescricaoFormaRestituicao

        #region AtribuirRazaoParaReducao
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AtribuirRazaoParaReducao(string razaoParaReducao)
        {
            // Same rules as the restitution description: blank text or text refused by
            // Funcoes.ValidarNomes throws, and null fails on Trim.
            if (razaoParaReducao.Trim() != "")
            {
                if (Funcoes.ValidarNomes(razaoParaReducao))
                {
                    _historicoReducaoCapitalEmissor.RazaoParaReducao = razaoParaReducao;
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirRazaoParaReducao

        #region RetornarRazaoParaReducao
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissor.
        /// </summary>
        public string RetornarRazaoParaReducao()
        {
            return _historicoReducaoCapitalEmissor.RazaoParaReducao;
        }
        #endregion RetornarRazaoParaReducao

        #region AtribuirNumeroIdentificacaoReducaoCapitalClasse
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissorClasse.
        /// </summary>
        public void AtribuirNumeroIdentificacaoReducaoCapitalClasse(int numeroIdentificacaoReducaoCapital)
        {
            // Sets only the selected class entry's number; zero throws.
            // AdicionarNaListaCapitalSocialPorClasseAcoes later uses this number to decide between
            // updating an entry and appending one.
            if (numeroIdentificacaoReducaoCapital != 0)
            {
                _historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital = numeroIdentificacaoReducaoCapital;
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirNumeroIdentificacaoReducaoCapitalClasse

        #region RetornarNumeroIdentificacaoReducaoCapitalClasse
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissorClasse.
        /// </summary>
        public int RetornarNumeroIdentificacaoReducaoCapitalClasse()
        {
            return _historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital;
        }
        #endregion RetornarNumeroIdentificacaoReducaoCapitalClasse

        #region AtribuirCodigoClasseAcaoPreferencial
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissorClasse.
        /// </summary>
        public void AtribuirCodigoClasseAcaoPreferencial(int codigoClasseAcaoPreferencial)
        {
            // Zero throws. Otherwise the code is assigned only when the selected class entry's
            // TipoAcaoRealizada is neither Inclusao nor Nenhum. In that case the selected
            // history's classes are scanned, and a class with the same code marked Inclusao or
            // Nenhum counts as a duplicate, raising a plain Exception. A non-duplicate code is
            // stored together with its DetalheDominio. For entries marked Inclusao or Nenhum the
            // call changes nothing.
            if (codigoClasseAcaoPreferencial != 0)
            {
                if (!(_historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada == TipoAcaoRealizada.Inclusao
                            ||
                        _historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada == TipoAcaoRealizada.Nenhum))
                {
                    Boolean duplicado = false;

                    foreach (HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse in _historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse)
                    {
                        if (historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial == codigoClasseAcaoPreferencial
                            &&
                            (historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada == TipoAcaoRealizada.Inclusao
                                ||
                             historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada == TipoAcaoRealizada.Nenhum
                                )
                            )
                        {
                            duplicado = true;
                            break;
                        }
                    }
                    if (!duplicado)
                    {
                        _historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
                        _historicoReducaoCapitalEmissorClasse.DetalheDominio = AchaDetalheDominioHistoricoReducaoCapitalEmissorClasse(codigoClasseAcaoPreferencial);
                    }
                    else
                    {
                        throw new Exception("REGISTRO_DUPLICADO_GRID_CAPITAL_EMISSOR_CLASSE");
                    }
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirCodigoClasseAcaoPreferencial

        #region RetornarCodigoClasseAcaoPreferencial
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissorClasse.
        /// </summary>
        public int RetornarCodigoClasseAcaoPreferencial()
        {
            return _historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial;
        }
        #endregion RetornarCodigoClasseAcaoPreferencial

        #region AtribuirQuantidadeAcaoPorClasse
        /// <summary>
        /// Atribui o Entidade.HistoricoReducaoCapitalEmissorClasse.
        /// </summary>
        public void AtribuirQuantidadeAcaoPorClasse(decimal quantidadeAcao)
        {
            // Zero throws; negative quantities are accepted.
            if (quantidadeAcao != 0)
            {
                _historicoReducaoCapitalEmissorClasse.QuantidadeAcao = quantidadeAcao;
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        #endregion AtribuirQuantidadeAcaoPorClasse

        #region RetornarQuantidadeAcaoPorClasse
        /// <summary>
        /// Retorna o Entidade.HistoricoReducaoCapitalEmissorClasse.
        /// </summary>
        public decimal RetornarQuantidadeAcaoPorClasse()
        {
            return _historicoReducaoCapitalEmissorClasse.QuantidadeAcao;
        }
        #endregion RetornarQuantidadeAcaoPorClasse

        #region AtribuirReducaoDoCapitalDoEmissorParaExclusao
        /// <summary>
        /// Remove a _historicoReducaoCapitalEmissor da lista de historico de Reducao do Capital do Emissor.
        /// </summary>
        public void AtribuirReducaoDoCapitalDoEmissorParaExclusao()
        {
            // Removes the selected history from the working list by List.Remove equality, and the
            // selection itself stays set. Stored rows change only on the next Salvar, which
            // rewrites the whole list.
            _historicosReducaoCapitalEmissor.Remove(_historicoReducaoCapitalEmissor);
        }
        #endregion AtribuirReducaoDoCapitalDoEmissorParaExclusao

        #region AdicionarNaListaReducaoDoCapitalDoEmissor
        /// <summary>
        /// Adiciona a _historicoReducaoCapitalEmissor para a lista de historico de Reducao do Capital do Emissor.
        /// </summary>
        public void AdicionarNaListaReducaoDoCapitalDoEmissor(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Removes the list entry with the same NumeroIdentificacao before adding the selection
            // back, so an edited history is not listed twice. The break right after Remove is
            // required, because continuing a foreach over a list it has just changed throws
            // InvalidOperationException.
            foreach (HistoricoReducaoCapitalEmissor historicos in _historicosReducaoCapitalEmissor)
            {
                if (historicos.NumeroIdentificacao == _historicoReducaoCapitalEmissor.NumeroIdentificacao)
                {
                    _historicosReducaoCapitalEmissor.Remove(historicos);
                    break;
                }
            }
            // The selection is tagged and appended at the end of the list, so a replaced entry
            // moves to the end. The selection is then reset to a blank history, leaving the list
            // as the only holder of the added object here.
            _historicoReducaoCapitalEmissor.TipoAcaoRealizada = tipoAcaoRealizada;
            _historicosReducaoCapitalEmissor.Add(_historicoReducaoCapitalEmissor);
            _historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
        }
        #endregion AdicionarNaListaReducaoDoCapitalDoEmissor

        #region AdicionarNaListaCapitalSocialPorClasseAcoes
        /// <summary>
        /// Adiciona a _historicoReducaoCapitalEmissorClasse para a lista de historico de Capital Social Por Classe Acoes.
        /// </summary>
        public void AdicionarNaListaCapitalSocialPorClasseAcoes(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Matching is by NumeroIdentificacaoReducaoCapital within the selected history. On a
            // match, only QuantidadeAcao is copied into the existing entry and the method returns
            // at once. The selection, its TipoAcaoRealizada, its code and its domain entry are
            // left untouched.
            foreach (HistoricoReducaoCapitalEmissorClasse historicos in _historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse)
            {
                if (historicos.NumeroIdentificacaoReducaoCapital == _historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital)
                {
                    historicos.QuantidadeAcao = _historicoReducaoCapitalEmissorClasse.QuantidadeAcao;
                    return;
                }
            }

            // No match: the selection is tagged, appended to the selected history's classes and
            // replaced by a blank class entry.
            _historicoReducaoCapitalEmissorClasse.TipoAcaoRealizada = tipoAcaoRealizada;
            _historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.Add(_historicoReducaoCapitalEmissorClasse);
            _historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();
        }
        #endregion AdicionarNaListaCapitalSocialPorClasseAcoes

        #region LimparHistoricoReducaoCapitalEmissor
        /// <summary>
        /// Limpa _historicoReducaoCapitalEmissor
        /// </summary>
        public void LimparHistoricoReducaoCapitalEmissor()
        {
            // Clears both selections, the history and, through the next call, the class entry. The
            // working list is not touched.
            _historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
            LimparHistoricoReducaoCapitalEmissorClasse();
        }
        #endregion LimparHistoricoReducaoCapitalEmissor

        #region LimparHistoricoReducaoCapitalEmissorClasse
        /// <summary>
        /// Limpa _historicoReducaoCapitalEmissorClasse
        /// </summary>
        public void LimparHistoricoReducaoCapitalEmissorClasse()
        {
            _historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();
        }
        #endregion LimparHistoricoReducaoCapitalEmissorClasse

        #region Salvar
        /// <summary>
        /// Método que salva o HistoricoReducaoCapitalEmissor no banco, e reinicia os objetos _historicoReducaoCapitalEmissor e _historicoReducaoCapitalEmissorClasse.
        /// </summary>
        public void Salvar()
        {
            // Delete-then-rewrite: all stored class rows and then all stored history rows of the
            // document are removed. Every history in the list is then inserted again, whatever its
            // TipoAcaoRealizada. Class rows are deleted before their histories and inserted after
            // them.
            using (HistoricoReducaoCapitalEmissorDados historicoReducaoCapitalEmissorDados = new HistoricoReducaoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR))
            {
                using (HistoricoReducaoCapitalEmissorClasseDados historicoReducaoCapitalEmissorClasseDados = new HistoricoReducaoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR_CLASSE))
                {
                    historicoReducaoCapitalEmissorClasseDados.Excluir(_numeroSequencialDocumento);
                    historicoReducaoCapitalEmissorDados.Excluir(_numeroSequencialDocumento);

                    foreach (HistoricoReducaoCapitalEmissor recm in _historicosReducaoCapitalEmissor)
                    {
                        // Every history is re-keyed to the current document, so histories read
                        // from a file or from another document are stored under this one.
                        recm.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        // The number returned by the insert replaces the history's
                        // NumeroIdentificacao. The inner loop copies it into each class's parent
                        // reference before that class is inserted.
                        recm.NumeroIdentificacao = historicoReducaoCapitalEmissorDados.Salvar(recm);

                        foreach (HistoricoReducaoCapitalEmissorClasse recm2 in recm.HistoricosReducaoCapitalEmissorClasse)
                        {
                            recm2.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            recm2.HistoricoReducaoCapitalEmissor.NumeroIdentificacao = recm.NumeroIdentificacao;
                            historicoReducaoCapitalEmissorClasseDados.Salvar(recm2);
                        }
                    }

                    // Both selections end blank; the working list keeps the saved histories with
                    // their new numbers.
                    _historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
                    _historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();
                    LimparHistoricoReducaoCapitalEmissor();
                }
            }
            // Reached only when every delete and insert above completed without an exception.
            AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
        }
        #endregion Salvar

        #endregion HistoricoReducaoCapitalEmissor

        #endregion Reducão do Capital do Emissor

        #region ExportarXml
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a folder: a backslash and NOME_ARQUIVO_XML are appended.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // A null list writes no file and raises no error; an empty list is still serialized.
            if (_historicosReducaoCapitalEmissor != null)
            {
                Serializador.SerializarXml(_historicosReducaoCapitalEmissor, caminhoArquivo);
            }
        }
        #endregion ExportarXml

        #region ImportarXml
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" anywhere is used as a file path; any other is treated as a
            // folder and gets NOME_ARQUIVO_XML appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The first extra parameter must be the document number. Its text is parsed with
            // Idioma.Cultura, and the result becomes the current key before the file is even
            // checked.
            long numeroSequencialDocto = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            _numeroSequencialDocumento = numeroSequencialDocto;
            try
            {
                // A missing file is not an error. The method returns null, having changed only
                // _numeroSequencialDocumento.
                if (File.Exists(caminhoArquivo))
                {
                    // Replaces the working list outright. Every history and class read is marked
                    // Inclusao and re-keyed to the target document. Salvar then runs at once,
                    // deleting what the document already stored and writing the imported list.
                    _historicosReducaoCapitalEmissor = Serializador.DeserializarXml<List<HistoricoReducaoCapitalEmissor>>(caminhoArquivo);
                    if (_historicosReducaoCapitalEmissor != null)
                    {
                        foreach (HistoricoReducaoCapitalEmissor historico in _historicosReducaoCapitalEmissor)
                        {
                            historico.TipoAcaoRealizada = TipoAcaoRealizada.Inclusao;
                            historico.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                            foreach (HistoricoReducaoCapitalEmissorClasse classe in historico.HistoricosReducaoCapitalEmissorClasse)
                            {
                                classe.TipoAcaoRealizada = TipoAcaoRealizada.Inclusao;
                                classe.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                            }
                        }
                        Salvar();
                    }
                    else
                    {
                        // A file that deserializes to null throws OBJETO_DESERIALIZADO_VAZIO. The
                        // catch below rethrows every exception with its original stack trace.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }
        #endregion ImportarXml

        #region ImportarXmlQuadro
        /// <summary>
        /// Deletes the document's stored class rows, then its history rows, and passes the long key
        /// to ImportarXml as its only extra parameter, where it is read back through ToString.
        /// Salvar deletes again before inserting. When the file is missing, this deletion leaves
        /// the document with no rows.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (HistoricoReducaoCapitalEmissorDados historicoReducaoCapitalEmissorDados = new HistoricoReducaoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR))
            {
                using (HistoricoReducaoCapitalEmissorClasseDados historicoReducaoCapitalEmissorClasseDados = new HistoricoReducaoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR_CLASSE))
                {
                    historicoReducaoCapitalEmissorClasseDados.Excluir(numeroSequencialDocto);
                    historicoReducaoCapitalEmissorDados.Excluir(numeroSequencialDocto);
                }
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        #endregion ImportarXmlQuadro

        #region verificarErros 

        /// <summary>
        /// Validates every history by feeding its stored values back through the public setters and
        /// turning each exception into a Validador instead of letting it escape. The tag found for
        /// FormularioReducaoCapitalEmissor is the field prefix. Suffix 1 identifies the record, 2
        /// to 11 mark history fields, and 13 and 14 mark class fields. Each failure is classed
        /// NaoPodeSerNulo when the checked value is empty (zero, MinValue or blank) and
        /// FormatoInvalido otherwise.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            Validador validador = null;
            IList<Validador> validadorErros = new List<Validador>();
            List<IdentificacaoRegistroErro> listaErros = null;
            String tag = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios docNegocio = new DocumentoNegocios();
            // The document is reloaded so that its NumeroSequencialDocumento and
            // CodigoTipoDocumento select the tag.
            documento = docNegocio.Selecionar(_numeroSequencialDocumento);
            tag = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento,
                        "FormularioReducaoCapitalEmissor");
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tag, _numeroSequencialDocumento);


            // An empty list yields one entry on the bare tag. The exception is thrown and caught
            // at once, and its Message becomes the entry's text.
            if (!(_historicosReducaoCapitalEmissor.Count > 0))
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag;
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.NaoPodeSerNulo);
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "ReducaoCapitalEmissor";
                    validadorErros.Add(validador);
                }
            }

            foreach (HistoricoReducaoCapitalEmissor historico in _historicosReducaoCapitalEmissor)
            {
                // One identification list per history, shared by every Validador built for it. It
                // carries the deliberation date as dd/MM/yyyy under suffix 1, which identifies the
                // failing record.
                listaErros = new List<IdentificacaoRegistroErro>();
                listaErros.Add(new IdentificacaoRegistroErro(tag + "1", historico.DataDeliberacao.ToString("dd/MM/yyyy")));

                // AtribuirDataReducaoCapital works on the selected history and compares against
                // its DataDeliberacao. The history being checked is therefore made the selection
                // for that one call, and the previous selection is restored afterwards. The
                // restore is reached because the catch handles every exception.
                HistoricoReducaoCapitalEmissor historicoSelecionado = _historicoReducaoCapitalEmissor;
                _historicoReducaoCapitalEmissor = historico;
                try { AtribuirDataReducaoCapital(historico.DataReducaoCapital); }
                catch (Exception ex) { if (historico.DataReducaoCapital == DateTime.MinValue) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "2", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "2", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "2", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "2", listaErros)); } }
                _historicoReducaoCapitalEmissor = historicoSelecionado;

                try { AtribuirValorTotalReducaoCapital(historico.ValorTotalReducaoCapital); }
                catch (Exception ex) { if (historico.ValorTotalReducaoCapital == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "3", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "3", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "3", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "3", listaErros)); } }

                try { AtribuirQuantidadeAcaoOrdinaria(historico.QuantidadeAcaoOrdinaria); }
                catch (Exception ex) { if (historico.QuantidadeAcaoOrdinaria == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "5", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "5", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "5", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "5", listaErros)); } }

                try { AtribuirQuantidadeAcaoPreferencial(historico.QuantidadeAcaoPreferencial, true); }
                catch (Exception ex) { if (historico.QuantidadeAcaoPreferencial == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "6", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "6", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "6", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "6", listaErros)); } }

                try { AtribuirQuantidadeTotalAcao(historico.QuantidadeTotalAcao); }
                catch (Exception ex) { if (historico.QuantidadeTotalAcao == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "7", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "7", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "7", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "7", listaErros)); } }

                try { AtribuirPercentualSubscricaoRelacaoCapitalAnterior(historico.PercentualSubscricaoRelacaoCapitalAnterior); }
                catch (Exception ex) { if (historico.PercentualSubscricaoRelacaoCapitalAnterior == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "8", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "8", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "8", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "8", listaErros)); } }

                try { AtribuirValorRestituidoPorAcao(historico.ValorRestituidoPorAcao); }
                catch (Exception ex) { if (historico.ValorRestituidoPorAcao == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "9", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "9", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "9", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "9", listaErros)); } }

                try { AtribuirDescricaoFormaRestituicao(historico.DescricaoFormaRestituicao); }
                catch (Exception ex) { if (historico.DescricaoFormaRestituicao.Trim() == "") { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "10", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "10", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "10", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "10", listaErros)); } }

                try { AtribuirRazaoParaReducao(historico.RazaoParaReducao); }
                catch (Exception ex) { if (historico.RazaoParaReducao.Trim() == "") { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "11", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "11", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "11", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "11", listaErros)); } }

                // The class quantities are summed for the total check after the loop. Each class
                // code and quantity also goes through its setter, under suffixes 13 and 14.
                decimal totalAcoesPreferenciais = 0;
                foreach (HistoricoReducaoCapitalEmissorClasse historicoClasse in historico.HistoricosReducaoCapitalEmissorClasse)
                {
                    totalAcoesPreferenciais += historicoClasse.QuantidadeAcao;
                    try { AtribuirCodigoClasseAcaoPreferencial(historicoClasse.CodigoClasseAcaoPreferencial); }
                    catch (Exception ex) { if (historicoClasse.CodigoClasseAcaoPreferencial == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "13", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "13", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "13", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "13", listaErros)); } }

                    try { AtribuirQuantidadeAcaoPorClasse(historicoClasse.QuantidadeAcao); }
                    catch (Exception ex) { if (historicoClasse.QuantidadeAcao == 0) { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "14", TipoVerificacaoErro.NaoPodeSerNulo), "ReducaoCapitalEmissor", tag + "14", listaErros)); } else { validadorErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(tag + "14", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "14", listaErros)); } }
                }
                // Adds a FormatoInvalido entry on suffix 14 when the class total differs from
                // QuantidadeAcaoPreferencial, for example classes 60 and 30 against 100. Histories
                // without classes are skipped here.
                if (totalAcoesPreferenciais != historico.QuantidadeAcaoPreferencial && historico.HistoricosReducaoCapitalEmissorClasse.Count > 0)
                {
                    validadorErros.Add(new Validador("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE", grupoQuadroCampoNegocios.RetornaExcecao(tag + "14", TipoVerificacaoErro.FormatoInvalido), "ReducaoCapitalEmissor", tag + "14", listaErros));
                }
            }
            return validadorErros;
        }
        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Copies every history of the old document, with its classes, to the new document. Each
        /// history is re-keyed and inserted to obtain its new number. Its classes are then read
        /// from the old document using the history's NumeroIdentificacao as it stands after that
        /// insert. That number is replaced only inside the class loop, so the read must come first.
        /// Each class is linked to the copied history and given the new number.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (HistoricoReducaoCapitalEmissorDados historicoReducaoCapitalEmissorDados = new HistoricoReducaoCapitalEmissorDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR))
            {
                using (HistoricoReducaoCapitalEmissorClasseDados historicoReducaoCapitalEmissorClasseDados = new HistoricoReducaoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR_CLASSE))
                {
                    List<HistoricoReducaoCapitalEmissor> _Historicos = new List<HistoricoReducaoCapitalEmissor>();
                    _Historicos.AddRange(historicoReducaoCapitalEmissorDados.Listar(numeroSequencialDocumentoAntigo));

                    foreach (HistoricoReducaoCapitalEmissor Historicos in _Historicos)
                    {
                        Historicos.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        Int64 numeroidentificacao = 0;
                        numeroidentificacao = historicoReducaoCapitalEmissorDados.Salvar(Historicos);

                        Historicos.HistoricosReducaoCapitalEmissorClasse.AddRange(historicoReducaoCapitalEmissorClasseDados.Listar(numeroSequencialDocumentoAntigo, Historicos.NumeroIdentificacao));
                        foreach (HistoricoReducaoCapitalEmissorClasse HistoricosClasse in Historicos.HistoricosReducaoCapitalEmissorClasse)
                        {
                            Historicos.NumeroIdentificacao = numeroidentificacao;
                            HistoricosClasse.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            HistoricosClasse.HistoricoReducaoCapitalEmissor = Historicos;

                            // Convert.ToInt32 throws OverflowException when the returned number is
                            // above int.MaxValue.
                            HistoricosClasse.NumeroIdentificacaoReducaoCapital = Convert.ToInt32(numeroidentificacao);
                            historicoReducaoCapitalEmissorClasseDados.Salvar(HistoricosClasse);
                        }
                    }
                }
            }

        }




        /// <summary>
        /// Returns the count reported by the class-row data layer for the given document. The catch
        /// rethrows any exception unchanged.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            try
            {
                using (HistoricoReducaoCapitalEmissorClasseDados gradeMomentosDados = new HistoricoReducaoCapitalEmissorClasseDados(Database, ASSINATURA_HISTORICO_REDUCAO_CAPITAL_EMISSOR_CLASSE))
                {
                    return gradeMomentosDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Finds the domain entry whose Dominio.CodigoOpcao equals the class code; the first match
        /// wins. The cache is built on first use, and _documento is loaded first when null because
        /// ListarDominios needs it. When nothing matches, a new empty DetalheDominio is returned
        /// rather than null, so callers can assign the result directly.
        /// </summary>
        private DetalheDominio AchaDetalheDominioHistoricoReducaoCapitalEmissorClasse(int codigoClasseAcaoPreferencial)
        {
            DetalheDominio detalheEncontrado = new DetalheDominio();

            if (detalhesDominioHistoricoReducaoCapitalEmissorClasse == null)
            {
                if (_documento == null)
                {
                    using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                    {
                        _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
                    }
                }
                detalhesDominioHistoricoReducaoCapitalEmissorClasse = ListarDominios(1, TipoDominio.TipoClasseAcaoPreferencial, TipoDominio.TipoEspecieAcao, 2);
            }

            foreach (DetalheDominio detalheDominio in detalhesDominioHistoricoReducaoCapitalEmissorClasse)
            {
                if (detalheDominio.Dominio.CodigoOpcao == codigoClasseAcaoPreferencial)
                {
                    detalheEncontrado = detalheDominio;
                    break;
                }
            }
            return detalheEncontrado;
        }


        /// <summary>
        /// Reads the current domain version for the document and domain type, converting it to
        /// Int16 through its text form; a version above 32767 throws OverflowException. It then
        /// asks DominioNegocios for the entries in Idioma.IdiomaConfigurado with both versions,
        /// both types and the option. Callers here pass versaoDominioRecursivo 1, the
        /// preferential-class and share-species types, and option 2.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio,
    TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            IList<DetalheDominio> listaDetalheDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)versaoDominio,
                                                                                        (int)versaoDominioRecursivo, tipoDominio,
                                                                                        tipoDominioRecursivo, opcaoDominio);
            return listaDetalheDominio;
        }



        #endregion

    }
}
