/*
 * Manages, for one filing document, the list of other securities issued: it loads the entries from
 * the database at construction, lets a form edit one current entry through validating setters, and
 * writes the whole list back. All edits go through a single current entry, _outrosValores.
 * AtribuirLinhaSelecionada points it at a list row or at a fresh entry; the Atribuir* methods
 * trim, flag changes, store and then validate each field; IncluirItem and ExcluirItem put it into
 * the list or take it out. Salvar deletes the document's stored rows and re-saves every listed
 * entry, so the in-memory list is what persists. VerificarErros runs each entry back through the
 * same setters and turns every thrown message into a Validador keyed by a layout group code plus a
 * field suffix, while XML export and import move the list to and from a file.
 */
#region .NET Namespaces
using System;
using System.Collections.Generic;
#endregion
#region Dados
using Torvazo.Formularios.Dados;
#endregion

#region Entidades
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades.Interfaces;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;
#endregion

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// State is per instance and tied to the document number captured by the constructor, which
    /// drives loading, saving, domain version lookups and validation.
    /// </summary>
    [Serializable]
    public class OutrosValoresMobiliariosEmitidos2016Negocios : NegociosBase, IOutrosValoresMobiliariosEmitidosNegocios
    {
        #region Constantes
        /// <summary>
        /// Signature handed to VersaoExecutavelSistemaDados; its value is only passed through here.
        /// </summary>
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// Signature handed to every OutrosValoresMobiliariosEmitidosDados created in this class.
        /// </summary>
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE"; 
        /// <summary>
        /// File name joined to a folder path with a backslash by ExportarXml, ImportarXml and
        /// ImportarXmlQuadro.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "OutrosValoresMobiliariosEmitidos.xml";
        #endregion

        #region Variaveis
        /// <summary>
        /// Document the instance was built for; new entries created by AtribuirLinhaSelecionada are
        /// attached to it.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// The single entry being edited: every Atribuir* setter writes to it and every Retornar*
        /// getter reads from it. After AtribuirLinhaSelecionada it is the very object held in the
        /// list, so setters change that list row directly.
        /// </summary>
        private OutrosValoresMobiliariosEmitidos _outrosValores;
        /// <summary>
        /// Document key used by Salvar, by the domain version lookups and by VerificarErros; it
        /// stays 0 when the parameterless constructor is used.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Entries loaded at construction plus later edits; Salvar and ExportarXml write exactly
        /// this list.
        /// </summary>
        private List<OutrosValoresMobiliariosEmitidos> _outrosValoresList = new List<OutrosValoresMobiliariosEmitidos>();
        /// <summary>
        /// Receives each entry removed by ExcluirItem.
        /// </summary>
        private List<OutrosValoresMobiliariosEmitidos> _outrosValoresExcluidosList = new List<OutrosValoresMobiliariosEmitidos>();
        /// <summary>
        /// Lazily filled cache for ListaTodosValoresMobiliario; null means it has not been loaded
        /// yet.
        /// </summary>
        private IList<DetalheDominio> _todosValoresMobiliarios;
        /// <summary>
        /// Set to true by setters when an incoming value differs from the stored one; no code in
        /// this class sets it back to false.
        /// </summary>
        private Boolean _houveAlteracao = false;
        /// <summary>
        /// While true, setters store values without touching _houveAlteracao, so filling the form
        /// from stored data does not count as a change.
        /// </summary>
        private Boolean _carregamentoInicial = false;
        /// <summary>
        /// Index of the list row being edited; -1 means the current entry is new and IncluirItem
        /// appends it.
        /// </summary>
        private int _linhaSelecionada = -1;
        #endregion

        #region Propriedades
        public Boolean CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Read-only view of the change flag, which only the setters and ExcluirItem can raise.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Loads the document's entries, choosing the current or the legacy query from the
        /// installed system version.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos2016Negocios(Documento documento)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _outrosValores.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            // Assigns the inherited Documento property so the base class works on the same
            // document.
            Documento = _documento;

            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// With onlyEnet true, the list is filled only with the rows the ENET-filtered query
        /// returns and the system version check is skipped; with false it behaves like the
        /// single-argument constructor.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos2016Negocios(Documento documento, bool onlyEnet)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _outrosValores.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            Documento = _documento;            

            if (onlyEnet)
                _outrosValoresList.AddRange(this.Listar(_documento.NumeroSequencialDocumento, onlyEnet));
            else
                VerificaVersaoSistemaParaAtribuirLista();
        }

        public OutrosValoresMobiliariosEmitidos2016Negocios(long numero)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            // The document is fetched by its number through DocumentoNegocios; the version-based
            // load below reads the fetched document's NumeroSequencialDocumento, while the given
            // number becomes _numeroSequencialDocumento.
            _documento = new DocumentoNegocios(numero).RetornarDocumento();
            _outrosValores.Documento = _documento;
            Documento = _documento;
            _numeroSequencialDocumento = numero;

            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Picks the load query from the latest system version record. Executable version 12 with a
        /// script version above 0, or any executable version above 12, uses Listar; anything else,
        /// including no record at all, uses ListarAntigoFRE. For example, 12 with script 0 loads
        /// through the legacy query, while 12 with script 3 and 13 with script 0 use the current
        /// one.
        /// </summary>
        private void VerificaVersaoSistemaParaAtribuirLista()
        {
            VersaoExecutavelSistema versaoExecutavelSistema = null;

            VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = new
                VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);

            versaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();

            // Both version fields go through int.Parse, so a non-numeric version text throws
            // FormatException and the constructor that called this fails.
            if ((versaoExecutavelSistema != null && int.Parse(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) == 12 && int.Parse(versaoExecutavelSistema.NumeroVersaoScriptSistema) > 0) || (versaoExecutavelSistema != null && int.Parse(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) > 12))
            {
                // AddRange appends, so the loaded rows are added after anything already in the
                // list.
                _outrosValoresList.AddRange(this.Listar(_documento.NumeroSequencialDocumento));
            }
            else
            {
                _outrosValoresList.AddRange(this.ListarAntigoFRE(_documento.NumeroSequencialDocumento));
            }
        }

        /// <summary>
        /// Creates an instance with an empty document and no loaded entries; because
        /// _numeroSequencialDocumento stays 0, domain lookups and Salvar() use document number 0.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos2016Negocios()
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _documento = new Documento();
            _outrosValores.Documento = _documento;
            Documento = _documento;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Points the current entry at list row linhaSelecionada, by reference, or at a new entry
        /// tied to _documento when the list is empty or the index is negative. A non-negative index
        /// must be below the list count, otherwise the indexer throws ArgumentOutOfRangeException.
        /// Example: with three rows, 1 selects the second row and -1 starts a new entry.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            _linhaSelecionada = linhaSelecionada;
            if (_outrosValoresList.Count > 0 && _linhaSelecionada > -1)
                _outrosValores = _outrosValoresList[_linhaSelecionada];
            else
            {
                _outrosValores = new OutrosValoresMobiliariosEmitidos();
                _outrosValores.Documento = _documento;
            }
        }

        /// <summary>
        /// Moves the current entry from the list to the removed list and flags a change.
        /// List.Remove drops the first element equal to the entry and leaves the list unchanged
        /// when none matches; the entry stays current afterwards.
        /// </summary>
        public void ExcluirItem()
        {
            _outrosValoresExcluidosList.Add(_outrosValores);
            _outrosValoresList.Remove(_outrosValores);
            _houveAlteracao = true;
        }

        /// <summary>
        /// Appends the current entry when it is new (-1) or writes it back to the selected row.
        /// When the row was chosen through AtribuirLinhaSelecionada, the entry is already that
        /// object, so the assignment stores the same reference again.
        /// </summary>
        public void IncluirItem()
        {
            if (_linhaSelecionada < 0)
            {
                _outrosValoresList.Add(_outrosValores);
            }
            else
            {
                _outrosValoresList[_linhaSelecionada] = _outrosValores;
            }
        }

        /// <summary>
        /// Returns the live current entry itself, so changes made to the returned object also show
        /// in the list row it came from.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos RetornarEntidadePreenchida()
        {
            return _outrosValores;
        }

        #region Atribuir
        /// <summary>
        /// A null document is ignored, and the current entry keeps the document it already has.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
            {
                _outrosValores.Documento = doc;
            }
        }
        /// <summary>
        /// Descricao do tipo de valor mobiliario
        /// </summary>
        public void AtribuirDescricaoValor(String descricaoValor)
        {
            // Each text setter keeps the same order: trim, compare with the stored value to flag a
            // change, store, then validate. A null argument throws NullReferenceException at Trim
            // before anything is stored, while an invalid value is stored first and only then
            // rejected, so the entry still holds it after the exception.
            descricaoValor = descricaoValor.Trim();

            if (!_carregamentoInicial)
                if (RetornarDescricaoValor() != descricaoValor)
                    _houveAlteracao = true;

            _outrosValores.DescricaoValor = descricaoValor;

            // Text that is empty after trimming is rejected as required, so whitespace-only input
            // such as "   " fails as well.
            if (String.IsNullOrEmpty(descricaoValor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            // The 4000-character limit applies to the trimmed text.
            if (descricaoValor.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Metodo para realizar a descrição de restrinção de circulação.
        /// </summary>
        /// <param name="descricaoRestricaoCirculacao">texto da descrição</param>
        public void AtribuirDescricaoRestricaoCirculacao(String descricaoRestricaoCirculacao)
        {
            descricaoRestricaoCirculacao = descricaoRestricaoCirculacao.Trim();
            if (!_carregamentoInicial)
                if (RetornarDescricaoRestricaoCirculacao() != descricaoRestricaoCirculacao)
                    _houveAlteracao = true;

            _outrosValores.DescricaoRestricaoCirculacao = descricaoRestricaoCirculacao;

            // The description is required only when RestricaoCirculacao already stored on the
            // entry is 1, so the code has to be assigned before the description for this rule to
            // use the new code.
            if (string.IsNullOrEmpty(descricaoRestricaoCirculacao) && _outrosValores.RestricaoCirculacao == 1)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (descricaoRestricaoCirculacao.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }


        /// <summary>
        /// Descricao da possibilidade de resgates e hipoteses de calculo do preco pretendido
        /// </summary>
        public void AtribuirDescricaoHipoteseResgateCalculo(String descricaoHipoteseResgateCalculo)
        {
            descricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo.Trim();

            if (!_carregamentoInicial)
                if (RetornarDescricaoHipoteseResgateCalculo() != descricaoHipoteseResgateCalculo)
                    _houveAlteracao = true;

            _outrosValores.DescricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo;

            // Required only when the PossibilidadeResgate already on the entry is 1; with any
            // other code an empty text is accepted.
            if (String.IsNullOrEmpty(descricaoHipoteseResgateCalculo) && _outrosValores.PossibilidadeResgate == 1)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (descricaoHipoteseResgateCalculo.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Descricao das Caracteristicas dos valores mobiliarios
        /// </summary>
        public void AtribuirIdentificacaoCaracteristicasValores(String identificacaoCaracteristicasValores)
        {
            // This text has no content or length rule: it is only trimmed, compared and stored, so
            // for non-null input the setter never throws.
            identificacaoCaracteristicasValores = identificacaoCaracteristicasValores.Trim();

            if (!_carregamentoInicial)
                if (RetornarIdentificacaoCaracteristicasValores() != identificacaoCaracteristicasValores)
                    _houveAlteracao = true;

            _outrosValores.IdentificacaoCaracteristicasValores = identificacaoCaracteristicasValores;
        }

        /// <summary>
        /// Descricao das condicoes de alteracao dos direito
        /// </summary>
        public void AtribuirCondicoesAlteracaoDireitosAssegurados(String condicoesAlteracaoDireitosAssegurados)
        {
            condicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados.Trim();

            if (!_carregamentoInicial)
                if (RetornarCondicoesAlteracaoDireitosAssegurados() != condicoesAlteracaoDireitosAssegurados)
                    _houveAlteracao = true;

            _outrosValores.CondicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados;

            // Unlike the conditional descriptions, this text is always required.
            if (String.IsNullOrEmpty(condicoesAlteracaoDireitosAssegurados))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (condicoesAlteracaoDireitosAssegurados.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Descricao das condicoes conversivel do titulo
        /// </summary>
        public void AtribuirDescricaoCondicaoConversibilidade(String descricaoCondicaoConversibilidade)
        {
            descricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade.Trim();

            if (!_carregamentoInicial)
                if (RetornarDescricaoCondicaoConversibilidade() != descricaoCondicaoConversibilidade)
                    _houveAlteracao = true;

            _outrosValores.DescricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade;

            // Required only when the Conversibilidade already on the entry equals 1.
            if (string.IsNullOrEmpty(descricaoCondicaoConversibilidade) && _outrosValores.Conversibilidade == 1)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (descricaoCondicaoConversibilidade.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Descricao de outras caracteristicas relevantes dos valores mobiliarios
        /// </summary>
        public void AtribuirOutrasCaracteristicasRelevantes(String outrasCaracteristicasRelevantes)
        {
            outrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes.Trim();

            if (!_carregamentoInicial)
                if (RetornarOutrasCaracteristicasRelevantes() != outrasCaracteristicasRelevantes)
                    _houveAlteracao = true;

            // Stored without any validation, like the characteristics text.
            _outrosValores.OutrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes;

        }

        /// <summary>
        /// Codigo do tipo de valor mobiliario emitido
        /// </summary>
        public void AtribuirCodTipoValorMobiliarioEmitido(int codTipoValorMobiliarioEmitido)
        {
            // The integer setters compare the raw value with the stored one, store it and then
            // reject 0 as required; any non-zero value, negatives included, passes here.
            if (!_carregamentoInicial)
                if (RetornarCodTipoValorMobiliarioEmitido() != codTipoValorMobiliarioEmitido)
                    _houveAlteracao = true;

            _outrosValores.CodTipoValorMobiliarioEmitido = codTipoValorMobiliarioEmitido;

            if (codTipoValorMobiliarioEmitido == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Codigo para restricoes de circulcao dos valores mobiliarios
        /// </summary>
        public void AtribuirRestricaoCirculacao(int restricaoCirculacao)
        {
            if (!_carregamentoInicial)
                if (RetornarRestricaoCirculacao() != restricaoCirculacao)
                    _houveAlteracao = true;

            _outrosValores.RestricaoCirculacao = restricaoCirculacao;

            // Zero means no option was chosen. Because the description rule tests for 1, changing
            // this code also changes whether DescricaoRestricaoCirculacao is required the next
            // time it is assigned.
            if (restricaoCirculacao == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Codigo que verifica a convibilidade com acoes
        /// </summary>
        public void AtribuirConversibilidade(int conversibilidade)
        {
            if (!_carregamentoInicial)
                if (RetornarConversibilidade() != conversibilidade)
                    _houveAlteracao = true;

            _outrosValores.Conversibilidade = conversibilidade;

            if (conversibilidade == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Codigo que vereficia a possibilidade de resgate
        /// </summary>
        public void AtribuirPossibilidadeResgate(int possibilidadeResgate)
        {
            if (!_carregamentoInicial)
                if (RetornarPossibilidadeResgate() != possibilidadeResgate)
                    _houveAlteracao = true;

            _outrosValores.PossibilidadeResgate = possibilidadeResgate;

            if (possibilidadeResgate == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Data de emissao do titulo
        /// </summary>
        public void AtribuirDateEmissao(String dateEmissao)
        {
            // Slashes are removed before the blank test, so an empty date mask such as "  /  /
            // " counts as blank and clears the date. Any other text must parse under
            // Idioma.Cultura.
            if (dateEmissao.Replace("/", "").Trim() != "")
            {
                DateTime dateTempEmissao = new DateTime();
                try
                {
                    dateTempEmissao = DateTime.Parse(dateEmissao, Idioma.Cultura);
                }
                catch (Exception)
                {
                    // A parse failure surfaces as DATA_INVALIDA and leaves both the stored date
                    // and the change flag untouched.
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                    if (_outrosValores.DateEmissao != dateTempEmissao)
                        _houveAlteracao = true;
                _outrosValores.DateEmissao = dateTempEmissao;

                // Text that parses to the default DateTime value is stored and then rejected as
                // required; VerificarErros reaches this for entries that have no emission date.
                if (_outrosValores.DateEmissao == new DateTime())
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            }
            else
            {
                if (!_carregamentoInicial)
                    if (_outrosValores.DateEmissao != new DateTime())
                        _houveAlteracao = true;

                // Blank input clears the date to the default value before throwing, so the entry
                // no longer keeps the previous date.
                _outrosValores.DateEmissao = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Data de vencimento do titulo
        /// </summary>
        public void AtribuirDateVencimento(String dateVencimento)
        {
            // Underscores are removed as well as slashes, so a mask such as "__/__/____" counts as
            // blank.
            if (dateVencimento.Replace("/", "").Replace("_", "").Trim() != "")
            {
                DateTime dateTempVenc = new DateTime();
                try
                {
                    dateTempVenc = DateTime.Parse(dateVencimento, Idioma.Cultura);
                }
                catch (Exception)
                {
                    // This failure is raised as a plain Exception rather than
                    // ValorInvalidoExcecao, so handlers that catch only ValorInvalidoExcecao do
                    // not see it; VerificarErros catches Exception.
                    throw new Exception("DATA_INVALIDA");
                }

                // The change flag is raised before the range check, so a due date rejected below
                // still marks the form as changed.
                if (!_carregamentoInicial)
                    if (_outrosValores.DateVencimento != dateTempVenc)
                        _houveAlteracao = true;

                if (dateTempVenc != DateTime.MinValue)
                {
                    // The due date must not come before the emission date already on the entry.
                    // Example: emission on the 10th and due on the 1st of the same month throws,
                    // and the due date is not stored; equal dates pass. When no emission date is
                    // set it holds the default value, so any parsed date passes.
                    if (dateTempVenc < _outrosValores.DateEmissao)
                    {
                        throw new ValorInvalidoExcecao("DATA_VENCIMENTO_DEVE_SER_MAIOR_OU_IGUAL_DATA_EMISSAO");
                    }
                }
                _outrosValores.DateVencimento = dateTempVenc;

                // Reached only when the parsed date equals the default value, which also skipped
                // the range check above.
                if (_outrosValores.DateVencimento == new DateTime())
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
            else
            {
                if (!_carregamentoInicial)
                    if (_outrosValores.DateVencimento != new DateTime())
                        _houveAlteracao = true;

                _outrosValores.DateVencimento = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Valor mobiliario
        /// </summary>
        public void AtribuirValorMobiliario(String valorMobiliario)
        {
            // The decimal setters hand parsing, change detection and the digit limit to
            // VerificarDecimal. On failure the field is reset to zero before throwing, so a
            // rejected value never stays on the entry.
            decimal valorTemp = new decimal();
            String validaExcecao = this.VerificarDecimal(valorMobiliario, out valorTemp);

            if (!String.IsNullOrEmpty(validaExcecao))
            {
                _outrosValores.ValorMobiliario = Decimal.Zero;
                throw new ValorInvalidoExcecao(validaExcecao);
            }

            _outrosValores.ValorMobiliario = valorTemp;
        }

        /// <summary>
        /// Saldo devedor em aberto
        /// </summary>
        public void AtribuirSaldoDevedorEmAberto(String valor)
        {
            decimal valorTemp = new decimal();
            // Same flow as AtribuirValorMobiliario with the same 16-digit limit, applied to
            // ValorSaldoDevedor.
            String validaExcecao = this.VerificarDecimal(valor, out valorTemp);

            if (!String.IsNullOrEmpty(validaExcecao))
            {
                _outrosValores.ValorSaldoDevedor = Decimal.Zero;
                throw new ValorInvalidoExcecao(validaExcecao);
            }

            _outrosValores.ValorSaldoDevedor = valorTemp;
        }
        /// <summary>
        /// Quantidade de Valor
        /// </summary>
        public void AtribuirQuantidadeValor(String quantidadeValor)
        {
            decimal valorTemp = new decimal();
            // The quantity setters use VerificarQuantidade, which allows 18 integer digits and
            // reports empty input as required rather than invalid.
            String validaExcecao = this.VerificarQuantidade(quantidadeValor, out valorTemp);

            if (!String.IsNullOrEmpty(validaExcecao))
            {
                _outrosValores.QuantidadeValor = Decimal.Zero;
                throw new ValorInvalidoExcecao(validaExcecao);
            }

            _outrosValores.QuantidadeValor = valorTemp;
        }

        /// <summary>
        /// Quantidade de Pessoas Fisica
        /// </summary>
        public void AtribuirQuantidadePessoaFisica(String quantidadeValor)
        {
            decimal valorTemp = new decimal();
            // Same flow as AtribuirQuantidadeValor; only the target field differs here and in the
            // two setters below.
            String validaExcecao = this.VerificarQuantidade(quantidadeValor, out valorTemp);

            if (!String.IsNullOrEmpty(validaExcecao))
            {
                _outrosValores.QuantidadePessoaFisica = Decimal.Zero;
                throw new ValorInvalidoExcecao(validaExcecao);
            }

            _outrosValores.QuantidadePessoaFisica = valorTemp;
        }
        /// <summary>
        /// Quantidade de Pessoas Juridica
        /// </summary>
        public void AtribuirQuantidadePessoaJuridica(String quantidadeValor)
        {
            decimal valorTemp = new decimal();
            String validaExcecao = this.VerificarQuantidade(quantidadeValor, out valorTemp);

            if (!String.IsNullOrEmpty(validaExcecao))
            {
                _outrosValores.QuantidadePessoaJuridica = Decimal.Zero;
                throw new ValorInvalidoExcecao(validaExcecao);
            }

            _outrosValores.QuantidadePessoaJuridica = valorTemp;
        }
        /// <summary>
        ///  Quantidade de Pessoas Investior Institucional
        /// </summary>

        public void AtribuirQuantidadePessoaInvestidor(String quantidadeValor)
        {
            decimal valorTemp = new decimal();
            String validaExcecao = this.VerificarQuantidade(quantidadeValor, out valorTemp);

            if (!String.IsNullOrEmpty(validaExcecao))
            {
                _outrosValores.QuantidadeInvestidor = Decimal.Zero;
                throw new ValorInvalidoExcecao(validaExcecao);
            }

            _outrosValores.QuantidadeInvestidor = valorTemp;
        }
        #endregion

        #region verificações

        /// <summary>
        /// Metodo para verificar a quantidade do valor (18 dígitos antes da virgula)
        /// </summary>
        /// <param name="quantidadeValor">sting com o valor a ser convertido</param>
        /// <param name="valorTemp">converte para uso o valor</param>
        private String VerificarQuantidade(String quantidadeValor, out decimal valorTemp)
        {
            // Returns an error code, or an empty string on success, and always sets valorTemp:
            // zero when parsing fails, the parsed number otherwise.
            String validaExcecao = string.Empty;
            valorTemp = new decimal();
            String[] valores = null;

            quantidadeValor = quantidadeValor.Trim();

            // Change detection compares the trimmed text with RetornarQuantidadeValorStr(), the
            // current-culture text of QuantidadeValor, so a formatting difference alone, such as
            // "1.0" against "1", also counts as a change.
            if (!_carregamentoInicial)
                if (RetornarQuantidadeValorStr() != quantidadeValor)
                    _houveAlteracao = true;

            if (string.IsNullOrEmpty(quantidadeValor))
                validaExcecao = "CAMPO_OBRIGATORIO";
            else
            {
                // Every dot becomes a comma before parsing with the current culture. Example: in a
                // culture whose decimal separator is a comma, "12.5" becomes "12,5" and parses as
                // 12.5.
                quantidadeValor = quantidadeValor.Replace(".", ",");
                // When parsing fails, valorTemp is zero, so the digit check below is skipped and
                // VALOR_INVALIDO stands.
                if (!Decimal.TryParse(quantidadeValor, out valorTemp))
                    validaExcecao = "VALOR_INVALIDO";
                if (valorTemp != Decimal.Zero)
                {
                    // The integer part is measured on the current-culture text split at the comma.
                    // Example: 1234567890123456789,5 has 19 integer digits, more than 18, and is
                    // rejected; a leading minus sign counts towards the length.
                    valores = valorTemp.ToString().Split(',');
                    if (valores != null && valores.Length > 0)
                    {
                        if (valores[0].Length > 18)
                        {
                            validaExcecao = "VALOR_INVALIDO";
                        }
                    }
                }
            }
            return validaExcecao;
        }

        /// <summary>
        /// Metodo para verificar o decimal (16 digitos antes da virgula)
        /// </summary>
        private String VerificarDecimal(String valorMobiliario, out decimal valorTemp)
        {
            String validaExcecao = string.Empty;
            valorTemp = new decimal();
            String[] valores = null;

            valorMobiliario = valorMobiliario.Trim();

            // Change detection compares the trimmed input with RetornarValorMobiliarioStr(), the
            // text of ValorMobiliario.
            if (!_carregamentoInicial)
                if (RetornarValorMobiliarioStr() != valorMobiliario)
                    _houveAlteracao = true;

            valorMobiliario = valorMobiliario.Replace(".", ",");

            // There is no separate empty check here: an empty string fails TryParse and is
            // reported as VALOR_INVALIDO rather than CAMPO_OBRIGATORIO. Zero is accepted.
            if (!Decimal.TryParse(valorMobiliario, out valorTemp))
            {
                validaExcecao = "VALOR_INVALIDO";
            }
            else
            {
                valores = valorTemp.ToString().Split(',');
                if (valores != null && valores.Length > 0)
                {
                    // Sixteen integer digits are allowed: 9999999999999999 passes, while
                    // 10000000000000000, with 17 digits, is rejected.
                    if (valores[0].Length > 16) //16 digitos
                    {
                        validaExcecao = "VALOR_INVALIDO";
                    }
                }
            }

            return validaExcecao;
        }
        #endregion

        #region Retornar
        public int RetornarCodTipoValorMobiliarioEmitido()
        {
            return _outrosValores.CodTipoValorMobiliarioEmitido;
        }
        public int RetornarRestricaoCirculacao()
        {
            return _outrosValores.RestricaoCirculacao;
        }
        public int RetornarConversibilidade()
        {
            return _outrosValores.Conversibilidade;
        }
        public int RetornarPossibilidadeResgate()
        {
            return _outrosValores.PossibilidadeResgate;
        }
        public String RetornarDescricaoValor()
        {
            return _outrosValores.DescricaoValor;
        }
        public String RetornarDescricaoRestricaoCirculacao()
        {
            return _outrosValores.DescricaoRestricaoCirculacao;
        }
        public String RetornarDescricaoCondicaoConversibilidade()
        {
            return _outrosValores.DescricaoCondicaoConversibilidade;
        }
        public String RetornarDescricaoHipoteseResgateCalculo()
        {
            return _outrosValores.DescricaoHipoteseResgateCalculo;
        }
        public String RetornarIdentificacaoCaracteristicasValores()
        {
            return _outrosValores.IdentificacaoCaracteristicasValores;
        }
        public String RetornarCondicoesAlteracaoDireitosAssegurados()
        {
            return _outrosValores.CondicoesAlteracaoDireitosAssegurados;
        }
        public String RetornarOutrasCaracteristicasRelevantes()
        {
            return _outrosValores.OutrasCaracteristicasRelevantes;
        }
        /// <summary>
        /// An unset date gives empty text; any other date is formatted with the "u" universal
        /// sortable pattern, yyyy-MM-dd HH:mm:ssZ, without converting its time zone.
        /// </summary>
        public String RetornarDateEmissao()
        {
            if (_outrosValores.DateEmissao == DateTime.MinValue)
                return String.Empty;
            else
                return _outrosValores.DateEmissao.ToString("u");

        }
        public String RetornarDateVencimento()
        {
            if (_outrosValores.DateVencimento == DateTime.MinValue)
                return String.Empty;
            else
                return _outrosValores.DateVencimento.ToString("u");
        }
        public DateTime RetornarDateEmissaoDt()
        {
            return _outrosValores.DateEmissao;
        }
        public DateTime RetornarDateVencimentoDt()
        {
            return _outrosValores.DateVencimento;
        }
        public Decimal RetornarQuantidadeValor()
        {
            return _outrosValores.QuantidadeValor;
        }
        /// <summary>
        /// Current-culture text; VerificarQuantidade compares user input against this string to
        /// detect changes.
        /// </summary>
        public String RetornarQuantidadeValorStr()
        {
            return _outrosValores.QuantidadeValor.ToString();
        }
        public Decimal RetornarValorMobiliario()
        {
            return _outrosValores.ValorMobiliario;
        }
        public String RetornarValorMobiliarioStr()
        {
            return _outrosValores.ValorMobiliario.ToString();
        }

        #endregion


      

        #endregion
       
        #region Listar   
        /// <summary>
        /// Listar todos os Dominios,baseado no codigo do dominio, e na opção do dominio.
        /// </summary>
        /// <param name="tipoDominio">Tipo dominio</param>
        /// <param name="codigoOpcaoDominio">Codigo da Opção do dominio</param>
        /// <returns>Detalhe dominio</returns>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            // Returns a single domain entry for one option, looked up in the domain version
            // currently linked to this document and domain type.
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The version passes through ToString and Convert.ToInt16, so a version number outside
            // the short range throws OverflowException.
            short numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // The lookup uses the configured language, and its two trailing arguments are passed
            // empty.
            DetalheDominio listaDominios = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            return listaDominios;
        }

        /// <summary>
        /// Loads the full list through the data layer on the first call and returns the cached list
        /// afterwards; if the data layer returns null, the next call queries again.
        /// </summary>
        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            if (_todosValoresMobiliarios == null)
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    _todosValoresMobiliarios = outrosValoresMobiliariosEmitidosFormularioItemDados.ListarTodosValoresMobiliarios();
                }
            }
            return _todosValoresMobiliarios;
        }

        /// <summary>
        /// Lista todos dominios
        /// </summary>
        /// <param name="tipoDominio">Tipo Dominio (Formulario)</param>
        /// <param name="tipoDominioRecursivo">Tipo do Dominio em si</param>
        /// <param name="codigoSelecionado">(Campo sugerido em branco)</param>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> listaDominios;
            DominioNegocios dominioNegocios = new DominioNegocios();
            short numeroVerDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // The same document-linked version is passed both as the domain version and as the
            // recursive domain version.
            listaDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVerDominio,
               numeroVerDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
            return listaDominios;
        }

        /// <summary>
        /// The three public domain lists call the four-argument overload with recursive version 0,
        /// TPDM_ONLINE as the recursive type and option 0.
        /// </summary>
        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            return this.ListarDominios(0, TipoDominio.FRE_401_IdVrm_RstCrclc, TipoDominio.TPDM_ONLINE, 0);
        }

        public IList<DetalheDominio> ListarConversibilidade()
        {
            return this.ListarDominios(0, TipoDominio.FRE_401_IdVrm_CvrslInclc, TipoDominio.TPDM_ONLINE, 0);
        }

        public IList<DetalheDominio> ListarPossibilidadeResgate()
        {
            return this.ListarDominios(0, TipoDominio.FRE_401_IdVrm_PssblRsgt, TipoDominio.TPDM_ONLINE, 0);
        }

        /// <summary>
        /// Replaces the current entry with a new instance built from all of the source's values, so
        /// later setters act on that instance and not on the source object. The list is not touched
        /// until IncluirItem stores the new instance.
        /// </summary>
        public void CopiarEntidade(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos(outrosValores.Documento,
                outrosValores.Numero, outrosValores.CodTipoValorMobiliarioEmitido, outrosValores.DescricaoValor,
                outrosValores.DateEmissao, outrosValores.DateVencimento, outrosValores.QuantidadeValor, outrosValores.ValorMobiliario,
                outrosValores.RestricaoCirculacao, outrosValores.DescricaoRestricaoCirculacao,
                outrosValores.Conversibilidade, outrosValores.DescricaoCondicaoConversibilidade,
                outrosValores.PossibilidadeResgate, outrosValores.DescricaoHipoteseResgateCalculo,
                outrosValores.IdentificacaoCaracteristicasValores,
                outrosValores.CondicoesAlteracaoDireitosAssegurados, outrosValores.OutrasCaracteristicasRelevantes, outrosValores.ValorSaldoDevedor);
        }

        #endregion
        #region CRUD

        /// <summary>
        /// Saves one entry directly, bypassing the in-memory list. It tags the entry's document
        /// with the form's type code, saves it, and then updates the pending status for that
        /// entry's document number. If saving throws, the pending status is not updated; the catch
        /// rethrows with the original stack.
        /// </summary>
        public void Salvar(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    outrosValores.Documento.CodigoTipoDocumento = (int)TipoDocumento.OutrosValoresMobiliariosEmitidos;
                    outrosValoresMobiliariosEmitidosFormularioItemDados.Salvar(outrosValores);                    
                }
                AtualizarPendenciaDocumento(true, false, outrosValores.Documento.NumeroSequencialDocumento);                        
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the document's stored entries with the list. Rows of _numeroSequencialDocumento
        /// are deleted first and each listed entry is then saved, so an entry no longer in the
        /// list, such as one removed by ExcluirItem, is gone from the database afterwards. With an
        /// empty list the document ends up with no rows.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    outrosValoresMobiliariosEmitidosFormularioItemDados.Excluir(_numeroSequencialDocumento);
                    foreach (OutrosValoresMobiliariosEmitidos outrosValores in _outrosValoresList)
                    {
                        // Each entry is tagged with the document type before saving, as in the
                        // single-entry overload.
                        outrosValores.Documento.CodigoTipoDocumento = (int)TipoDocumento.OutrosValoresMobiliariosEmitidos;
                        outrosValoresMobiliariosEmitidosFormularioItemDados.Salvar(outrosValores);
                    }                    
                }
                // The pending status is updated once, and only after every entry has been saved.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);                        
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Excluir todos os itens de um determinado documento
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio"></param>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            // An int argument binds to this overload and a long to the one below; both hand the
            // number unchanged to the data layer's ExcluirTodos.
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    outrosValoresMobiliariosEmitidosFormularioItemDados.ExcluirTodos(numeroSequencialRegistroNorrovio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Excluir todos os itens de um determinado documento
        /// </summary>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    outrosValoresMobiliariosEmitidosFormularioItemDados.ExcluirTodos(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates one stored entry after tagging its document type; unlike Salvar, it does not
        /// update the document's pending status.
        /// </summary>
        public void Atualizar(OutrosValoresMobiliariosEmitidos outrosValores, OutrosValoresMobiliariosEmitidos outrosValoresAnterior)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    outrosValores.Documento.CodigoTipoDocumento = (int)TipoDocumento.OutrosValoresMobiliariosEmitidos;
                    outrosValoresMobiliariosEmitidosFormularioItemDados.Atualizar(outrosValores);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        public OutrosValoresMobiliariosEmitidos Selecionar(Int32 numero)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    // The entry is returned before the using block disposes the data object.
                    return outrosValoresMobiliariosEmitidosFormularioItemDados.Selecionar(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the document's entries filtered by the form's document type code; this is the
        /// query the version check picks for newer system versions.
        /// </summary>
        public IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numero)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    return outrosValoresMobiliariosEmitidosFormularioItemDados.Listar(numero, (int)TipoDocumento.OutrosValoresMobiliariosEmitidos);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Legacy query used when the system version check fails; it is called without a document
        /// type code.
        /// </summary>
        public IList<OutrosValoresMobiliariosEmitidos> ListarAntigoFRE(Int64 numero)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    return outrosValoresMobiliariosEmitidosFormularioItemDados.ListarAntigoFRE(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista os registros do quadro outros valores mobiliarios emitidos, porém realiza uma pesquisa que retorna registros
        /// inseridos somente através da ENET
        /// </summary>
        /// <param name="numero">Numero Sequencial do Documento</param>
        /// <param name="onlyEnet">parametro para filtrar no sql apenas registro enet</param>
        public IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numero, Boolean onlyEnet)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    // Passes the ENET flag through to the data layer together with the document
                    // type code.
                    return outrosValoresMobiliariosEmitidosFormularioItemDados.Listar(numero, onlyEnet, (int)TipoDocumento.OutrosValoresMobiliariosEmitidos);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the entries of an earlier document into a new one: it lists the old document's
        /// entries, rewrites each one's document number and type code, and saves it. The loaded
        /// objects themselves are changed, and no pending status is updated here. Example: entries
        /// listed under document 100 are saved again under 205.
        /// </summary>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosFormularioItemDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
            {
                List<OutrosValoresMobiliariosEmitidos> outroslValoresMobiliariosEmitidosFormularioItemListRef = new List<OutrosValoresMobiliariosEmitidos>();

                // The old document's entries are read through the current query, filtered by the
                // document type code.
                outroslValoresMobiliariosEmitidosFormularioItemListRef.AddRange(outrosValoresMobiliariosEmitidosFormularioItemDados.Listar(numeroSequencialDocumentoAntigo, (int)TipoDocumento.OutrosValoresMobiliariosEmitidos));

                foreach (OutrosValoresMobiliariosEmitidos OutrosValoresMobiliariosEmitidosFormularioItem in outroslValoresMobiliariosEmitidosFormularioItemListRef)
                {
                    OutrosValoresMobiliariosEmitidosFormularioItem.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    OutrosValoresMobiliariosEmitidosFormularioItem.Documento.CodigoTipoDocumento = (int)TipoDocumento.OutrosValoresMobiliariosEmitidos;

                    outrosValoresMobiliariosEmitidosFormularioItemDados.Salvar(OutrosValoresMobiliariosEmitidosFormularioItem);
                }
            }
        }

        /// <summary>
        /// Returns the number of stored rows for the document, as counted by the data layer.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados dadosOutrosValoresMobiliariosEmitidosFormularioItems = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
                {
                    return dadosOutrosValoresMobiliariosEmitidosFormularioItems.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region ExportarXml
        /// <summary>
        /// Writes the whole in-memory list, unsaved edits included, to a file named
        /// NOME_ARQUIVO_XML inside the given folder. Example: folder F produces the file
        /// F\OutrosValoresMobiliariosEmitidos.xml.
        /// </summary>
        public override void ExportarXml(String caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_outrosValoresList != null)
                Serializador.SerializarXml(_outrosValoresList, caminhoArquivo);

        }

        #endregion

        #region ImportaXml
        /// <summary>
        /// Reads entries from XML and saves each one under the document number found in
        /// parametros[0]; the in-memory list is left unchanged, and the method always returns null.
        /// </summary>
        public override object ImportarXml(String caminhoArquivo, params object[] parametros)
        {
           
            // A path that already contains ".xml" is used as given; any other path is treated as a
            // folder and gets the default file name.
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // parametros[0] must exist and its text must parse as a long under Idioma.Cultura;
            // otherwise this throws before the file is read.
            long numeroSequencialDocumento = long.Parse(parametros[0].ToString(), Idioma.Cultura);

            List<OutrosValoresMobiliariosEmitidos> lstOutrosValoresMobiliarios = null;
            try
            {
                lstOutrosValoresMobiliarios = Serializador.DeserializarXml<List<OutrosValoresMobiliariosEmitidos>>(caminhoArquivo);
                if (lstOutrosValoresMobiliarios != null)
                {
                    foreach (OutrosValoresMobiliariosEmitidos outrosValores in lstOutrosValoresMobiliarios)
                    {
                        // Each entry is moved to the target document before saving, and
                        // Salvar(entry) updates the pending status once per entry.
                        outrosValores.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;

                        this.Salvar(outrosValores);

                    }
                }
                else
                {
                    // A file that deserializes to null is rejected; an empty list passes and saves
                    // nothing.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            
            return null;
        }

        /// <summary>
        /// Replaces a document's entries from a file. The file is deserialized once only to check
        /// that it is not null, the document's stored entries are then deleted, and ImportarXml
        /// reads the file again and saves each entry.
        /// </summary>
        public override object ImportarXmlQuadro(String caminhoArquivo, Int64 numeroSequencialDocto)
        {
            // Same path rule as ImportarXml, so both reads open the same file.
            String caminhoLeitura = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (Serializador.DeserializarXml<List<OutrosValoresMobiliariosEmitidos>>(caminhoLeitura) == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");

            // The using block disposes this data object before ImportarXml creates its own.
            using (OutrosValoresMobiliariosEmitidosDados dadosQtdAcoesFormularioItem = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
            {
                // Existing rows of the document are deleted only after the file has been read;
                // if saving then throws, this deletion is not reversed here.
                dadosQtdAcoesFormularioItem.Excluir(numeroSequencialDocto);

            }
            // The document number is passed as parametros[0], and ImportarXml parses it back from
            // its text.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(String caminhoArquivo, String FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion VerificarErro

        /// <summary>
        /// Builds validation messages without stopping at the first error. Each field check of each
        /// entry runs in its own try block, and each caught message becomes a Validador whose code
        /// is the layout group code plus the field's suffix, for example the group code plus "2"
        /// for the description.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {

            List<Validador> Validacoes = new List<Validador>();
            String LeiauteGrupo = String.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNegocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(this._numeroSequencialDocumento);
            // The layout group code comes from the stored document's number and type together with
            // the fixed form key; every code below is built by appending a suffix to it.
            LeiauteGrupo = arvoreNegocio.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento
                                                                , documento.CodigoTipoDocumento
                                                                , "FormularioOutroValorMobiliarioEmitido2016");

            GrupoQuadroCampoNegocios GrupoNegocios = new GrupoQuadroCampoNegocios(LeiauteGrupo, _numeroSequencialDocumento);

            Int32 _count;
            try
            {
                // An empty list yields a single error; the throw only routes the message into the
                // catch, and the loop below then runs zero times.
                if (_outrosValoresList.Count <= 0)
                {
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO");
                }
            }
            catch (Exception ex)
            {
                Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo, TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo));
            }
            _count = 0;
            List<IdentificacaoRegistroErro> lsIdentRegErro = null;

            foreach (OutrosValoresMobiliariosEmitidos outroValor in _outrosValoresList)
            {
                // The current entry is set to the item itself, so each setter compares and stores
                // the item's own values, and the conditional description rules read the item's own
                // codes. After the loop the current entry remains the last item.
                _outrosValores = outroValor;
                _count++;

                lsIdentRegErro = new List<IdentificacaoRegistroErro>();

                // Each error carries an identification that names the entry by its description, or
                // by "-" when the description is empty, so that messages can be traced to a row.
                if (!String.IsNullOrEmpty(outroValor.DescricaoValor))
                    lsIdentRegErro.Add(new IdentificacaoRegistroErro(LeiauteGrupo + "2", outroValor.DescricaoValor));
                else
                    lsIdentRegErro.Add(new IdentificacaoRegistroErro(LeiauteGrupo + "2", "-"));

                #region AtribuirCodTipoValorMobiliarioEmitido
                try
                {
                    this.AtribuirCodTipoValorMobiliarioEmitido(outroValor.CodTipoValorMobiliarioEmitido);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "1", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "1", lsIdentRegErro));
                } 
                #endregion
                #region AtribuirCondicoesAlteracaoDireitosAssegurados
                try
                {
                    this.AtribuirCondicoesAlteracaoDireitosAssegurados(outroValor.CondicoesAlteracaoDireitosAssegurados);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "14", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "14", lsIdentRegErro));
                }
                #endregion
                #region AtribuirConversibilidade
                try
                {
                    this.AtribuirConversibilidade(outroValor.Conversibilidade);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "8", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "8", lsIdentRegErro));
                }
                #endregion
                #region atribuirDate emissao
                try
                {
                    // The stored date is turned into short-date text and parsed back, so an unset
                    // date fails as required, and any time of day on the stored date is lost when
                    // the value is stored again.
                    this.AtribuirDateEmissao(outroValor.DateEmissao.ToShortDateString());
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "3", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "3", lsIdentRegErro));
                }
                #endregion

                try 
	            {	       
		 	        this.AtribuirDateVencimento(outroValor.DateVencimento.ToShortDateString());
		        }
	            catch (Exception ex)
	            {
                        // An unset due date is reported as an alert rather than an error; any
                        // other failure, such as a due date before emission, is an error.
                        if (outroValor.DateVencimento == DateTime.MinValue)
                            Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "4", TipoVerificacaoErro.ALERTA), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "4", lsIdentRegErro));
                        else
                            Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "4", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "4", lsIdentRegErro));
	            }
                #region Atribuir descricao condicao convesibilidade
                try
                {
                    // The conditional rule reads the Conversibilidade already on the item, so this
                    // check gives the same result whatever the order of the calls.
                    this.AtribuirDescricaoCondicaoConversibilidade(outroValor.DescricaoCondicaoConversibilidade);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "10", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "10", lsIdentRegErro));
                } 
                #endregion
                #region atribuir descricao hipotese ResgateCalculo
                try
                {
                    this.AtribuirDescricaoHipoteseResgateCalculo(outroValor.DescricaoHipoteseResgateCalculo);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "12", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "12", lsIdentRegErro));
                }
                #endregion
                #region atribuir descricao restricao circulacao
                try
                {
                    this.AtribuirDescricaoRestricaoCirculacao(outroValor.DescricaoRestricaoCirculacao);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "9", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "9", lsIdentRegErro));
                }
                #endregion
                #region Atribuir descricao valor
                try
                {
                    this.AtribuirDescricaoValor(outroValor.DescricaoValor);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "2", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "2", lsIdentRegErro));
                }
                #endregion
                #region Atribuir identificacao caracteristicas valores
                try
                {
                    this.AtribuirIdentificacaoCaracteristicasValores(outroValor.IdentificacaoCaracteristicasValores);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "13", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "13", lsIdentRegErro));
                }
                #endregion
                #region Atribuir outras caracteristicas Iportantes
                try
                {
                    this.AtribuirOutrasCaracteristicasRelevantes(outroValor.OutrasCaracteristicasRelevantes);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "15", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "15", lsIdentRegErro));
                }
                #endregion
                #region atribuir possibilidade resgate
                try
                {
                    this.AtribuirPossibilidadeResgate(outroValor.PossibilidadeResgate);
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "11", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "11", lsIdentRegErro));
                }
                #endregion
                #region Atribuir quantidade valor
                try
                {
                    // The decimal is turned back into current-culture text, so a stored zero
                    // becomes "0", which is not empty and passes.
                    this.AtribuirQuantidadeValor(outroValor.QuantidadeValor.ToString());
                }
                catch (Exception ex)
                {
                    Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "5", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "5", lsIdentRegErro));                    
                }
                #endregion
                #region Atribuir restricao circulacao
                        try
                        {
                            this.AtribuirRestricaoCirculacao(outroValor.RestricaoCirculacao);
                        }
                        catch (Exception ex)
                        {

                            Validacoes.Add(new Validador(ex.Message, GrupoNegocios.RetornaExcecao(LeiauteGrupo + "7", TipoVerificacaoErro.ERRO), "OutrosValoresMobiliariosEmitidos", LeiauteGrupo + "7", lsIdentRegErro));

                        } 
                #endregion
            }
            return Validacoes;
        }

        #region Dominios




        /// <summary>
        /// Carrega a lista de forma icondicional (todos registros dos dominios)
        /// </summary>
        /// <param name="versaoDominioRecursivo"></param>
        /// <param name="tipoDominio"></param>
        /// <param name="tipoDominioRecursivo"></param>
        /// <param name="opcaoDominio"></param>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo
                                                    , TipoDominio tipoDominio
                                                    , TipoDominio tipoDominioRecursivo
                                                    , short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            // The domain version is found as in the other overloads; here the recursive version
            // comes from the caller instead of repeating this one.
            short NumeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            

            IList<DetalheDominio> listaDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado
                                                    , NumeroVersaoDominio
                                                    , versaoDominioRecursivo
                                                    , tipoDominio
                                                    , tipoDominioRecursivo
                                                    , opcaoDominio);

            // The cast requires the data layer to return a List<DetalheDominio>; any other IList
            // implementation throws InvalidCastException here.
            List<DetalheDominio> lstDominios = (List<DetalheDominio>)listaDominios;

            //Listar todos os dominios
            return lstDominios;
        }
        #endregion

      

        /// <summary>
        /// Deletes the document's stored rows whose Numero does not appear in the comparison list.
        /// Example: stored entries 1, 2 and 3 compared with a list holding 1 and 3 delete only
        /// entry 2. Each stored row is checked against the whole list, so the work grows with the
        /// product of both sizes.
        /// </summary>
        private void ExcluiNaoExistentes(List<OutrosValoresMobiliariosEmitidos> lstOutrosValoresComparacao, long numeroDocumento)
        {
            List<OutrosValoresMobiliariosEmitidos> lstOutrosValores = null;
            Boolean encontrado = false;

            lstOutrosValores = new List<OutrosValoresMobiliariosEmitidos>();

            using (OutrosValoresMobiliariosEmitidosDados dados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
            {
                // The cast needs the data layer's single-argument Listar to return a List; that
                // call passes no document type code.
                lstOutrosValores = (List<OutrosValoresMobiliariosEmitidos>)dados.Listar(numeroDocumento);

                foreach (OutrosValoresMobiliariosEmitidos lstOutrosValoresBanco in lstOutrosValores)
                {
                    foreach (OutrosValoresMobiliariosEmitidos OutrosValoresMobiliarios in lstOutrosValoresComparacao)
                    {
                        // Null entries on either side never match, so a stored row is deleted
                        // unless a non-null entry with the same number exists.
                        if ((lstOutrosValoresBanco != null) && (OutrosValoresMobiliarios != null) &&
                            (lstOutrosValoresBanco.Numero == OutrosValoresMobiliarios.Numero))
                        {
                            encontrado = true;
                            break;
                        }
                        if (encontrado) break;
                    }

                    if (!encontrado)
                    {
                        dados.Excluir(lstOutrosValoresBanco.Numero, lstOutrosValoresBanco.Documento.NumeroSequencialDocumento);
                    }
                    // The flag is reset for each stored row, so a match found for one row does not
                    // spare the next.
                    encontrado = false;
                }
            }
        }

    }
}
