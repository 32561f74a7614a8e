/*
 * Keeps the list of issued securities for one document in memory and lets a screen edit it,
 * validate it and save it. Construction loads the list, choosing between two queries by the latest
 * stored system version. A row is picked into the working entity with AtribuirLinhaSelecionada.
 * The Atribuir setters then trim, flag changes and validate field by field, and IncluirItem puts
 * the working entity back into the list. Salvar deletes all of the document's rows and writes the
 * list again. VerificarErros runs the same setters over every list item to collect messages, and
 * the XML methods serialize or re-save the list under a fixed file name.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Each instance holds state for one document: the loaded list, the working entity, the
    /// selected row and the change flag. Database, Documento and AtualizarPendenciaDocumento are
    /// not declared here, so they come from NegociosBase.
    /// </summary>
    [Serializable]
    public class OutrosValoresMobiliariosEmitidosNegocios : NegociosBase, IOutrosValoresMobiliariosEmitidosNegocios
    {
        /// <summary>
        /// Signature passed to VersaoExecutavelSistemaDados when the latest system version is read
        /// to pick the list query.
        /// </summary>
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// Signature passed to every OutrosValoresMobiliariosEmitidosDados this class creates.
        /// </summary>
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";
        /// <summary>
        /// File name joined to a folder path with a backslash by ExportarXml, and by ImportarXml
        /// when its path has no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "OutrosValoresMobiliariosEmitidos.xml";

        #region Variáveis privadas

        #region Membros de Instancia

        /// <summary>
        /// Document whose rows this instance handles. It is also assigned to the base Documento
        /// property and to each fresh working entity.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Working entity that every Atribuir and Retornar method reads or writes. After
        /// AtribuirLinhaSelecionada with a valid row it is the same object as the list element, so
        /// setters change the listed item directly, even before IncluirItem runs.
        /// </summary>
        private OutrosValoresMobiliariosEmitidos _outrosValores;
        /// <summary>
        /// Document key used by Salvar, VerificarErros and the domain lookups. The parameterless
        /// constructor never sets it, so it stays 0 there.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Cache filled on the first call to ListaTodosValoresMobiliario and reused by later calls
        /// on this instance.
        /// </summary>
        private IList<DetalheDominio> _todosValoresMobiliarios;

        #endregion

        #endregion

        #region Propriedades

        /// <summary>
        /// Rows of the document as the screen sees them. Construction fills it, IncluirItem and
        /// ExcluirItem change it, and Salvar, ExportarXml and VerificarErros read it.
        /// </summary>
        private List<OutrosValoresMobiliariosEmitidos> _outrosValoresList = new List<OutrosValoresMobiliariosEmitidos>();
        /// <summary>
        /// ExcluirItem appends each removed entity here.
        /// </summary>
        private List<OutrosValoresMobiliariosEmitidos> _outrosValoresExcluidosList = new List<OutrosValoresMobiliariosEmitidos>();

        /// <summary>
        /// While true, every setter skips its change comparison, so filling the screen from stored
        /// data does not set HouveAlteracao. Validation still runs and can still throw.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _carregamentoInicial;
            }
            set
            {
                _carregamentoInicial = value;
            }
        }

        /// <summary>
        /// Read-only for callers. It is set by the setters and ExcluirItem, and cleared only by a
        /// Salvar() call that completes its saves.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #endregion

        private bool _houveAlteracao = false;

        private bool _carregamentoInicial = false;
        /// <summary>
        /// -1 means IncluirItem appends the working entity as a new row. A value of 0 or more is
        /// the list index that IncluirItem overwrites.
        /// </summary>
        private int _linhaSelecionada = -1;

        #region Constructors

        /// <summary>
        /// The document must not be null, because its NumeroSequencialDocumento is read at once.
        /// The list is loaded before the constructor returns.
        /// </summary>
        public OutrosValoresMobiliariosEmitidosNegocios(Documento documento)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _outrosValores.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            this.Documento = _documento;
            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Runs the same steps as the single-parameter constructor, including the version-based
        /// list load.
        /// </summary>
        public OutrosValoresMobiliariosEmitidosNegocios(Documento documento, bool onlyEnet)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _outrosValores.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            this.Documento = _documento;
            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Loads the document by its number through DocumentoNegocios and then loads the list. The
        /// key field takes the argument, while the list query reads the number from the loaded
        /// document.
        /// </summary>
        public OutrosValoresMobiliariosEmitidosNegocios(long numero)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _documento = new DocumentoNegocios(numero).RetornarDocumento();
            _outrosValores.Documento = _documento;
            this.Documento = _documento;
            _numeroSequencialDocumento = numero;
            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Does no database access. The list starts empty, the document is a fresh Documento and
        /// the key field stays 0.
        /// </summary>
        public OutrosValoresMobiliariosEmitidosNegocios()
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos();
            _documento = new Documento();
            _outrosValores.Documento = _documento;
            this.Documento = _documento;
        }

        private void VerificaVersaoSistemaParaAtribuirLista()
        {
            // The latest version record decides whether the newer Listar query or ListarAntigoFRE
            // reads the rows.
            VersaoExecutavelSistema versaoSis = null;
            VersaoExecutavelSistemaDados dadoVersao = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);
            versaoSis = dadoVersao.SelecionarUltimaVersao();

            // Reads as: record present, and either executable 12 with a script number above 0, or
            // any executable above 12. Executable "12" with script "0" takes ListarAntigoFRE, "12"
            // with "3" takes Listar, and "13" takes Listar. A missing record takes
            // ListarAntigoFRE. A non-numeric version text makes int.Parse throw FormatException
            // out of the constructor.
            if (versaoSis != null && (int.Parse(versaoSis.NumeroVersaoExecutavelSistema) == 12
                && int.Parse(versaoSis.NumeroVersaoScriptSistema) > 0 || (int.Parse(versaoSis.NumeroVersaoExecutavelSistema) > 12)))
            {
                // AddRange appends to the existing list, which is empty on a first call.
                _outrosValoresList.AddRange(this.Listar(_documento.NumeroSequencialDocumento));
            }
            else
            {
                _outrosValoresList.AddRange(this.ListarAntigoFRE(_documento.NumeroSequencialDocumento));
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// A non-negative index points the working entity at that list element. A negative index,
        /// or any index while the list is empty, gives a fresh entity tied to the document, so the
        /// next IncluirItem appends. An index equal to or above Count on a non-empty list makes the
        /// List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            // The index is stored even when the fresh-entity branch runs. With an empty list and a
            // row of 2, IncluirItem later writes to index 2 and the List indexer throws.
            _linhaSelecionada = linhaSelecionada;

            if (_outrosValoresList.Count > 0 && _linhaSelecionada > -1)
            {
                _outrosValores = _outrosValoresList[_linhaSelecionada];
            }
            else
            {
                _outrosValores = new OutrosValoresMobiliariosEmitidos();
                _outrosValores.Documento = this._documento;
            }
        }

        /// <summary>
        /// Moves the working entity from the list to the removed list and flags a change.
        /// List.Remove drops the first element that Equals the working entity. If none matches, the
        /// list stays the same, but the entity is still recorded and the flag is still set.
        /// </summary>
        public void ExcluirItem()
        {
            _outrosValoresExcluidosList.Add(_outrosValores);
            // The selected row and the working entity stay as they were. Call
            // AtribuirLinhaSelecionada before the next edit so that IncluirItem does not write
            // into a stale index.
            _outrosValoresList.Remove(_outrosValores);
            _houveAlteracao = true;
        }

        /// <summary>
        /// Does not set HouveAlteracao. The change flag comes from the setters called before this.
        /// </summary>
        public void IncluirItem()
        {
            if (_linhaSelecionada < 0)
            {
                _outrosValoresList.Add(_outrosValores);
            }
            else
            {
                // When the working entity came from CopiarEntidade, this line swaps the copy into
                // the row in place of the original object.
                _outrosValoresList[_linhaSelecionada] = _outrosValores;
            }
        }

        /// <summary>
        /// Retornar a entidade preenchida com base nos dadoss da tela
        /// </summary>
        /// <returns></returns>
        public OutrosValoresMobiliariosEmitidos RetornarEntidadePreenchida()
        {
            // Returns the working entity itself, not a copy, so changes to the result change the
            // entity this instance holds.
            return _outrosValores;
        }

        /// <summary>
        /// A null document is ignored. Only the working entity changes. The instance's document and
        /// key field keep their values.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
                _outrosValores.Documento = doc;
        }

        /// <summary>
        /// This is the pattern the string setters share. The value is trimmed, so null input throws
        /// NullReferenceException. It is compared with the stored value to flag a change, unless
        /// initial loading is on, and then stored before validation. An invalid value is therefore
        /// kept on the entity while the exception reports it. "  abc  " is stored as "abc". An
        /// empty text, or one longer than 4000 characters, is stored and then rejected.
        /// </summary>
        public void AtribuirDescricaoValor(string descricaoValor)
        {
            descricaoValor = descricaoValor.Trim();

            if (!this._carregamentoInicial)
            {
                // The comparison is ordinal, so a stored null against a trimmed "" counts as a
                // change.
                if (this.RetornarDescricaoValor() != descricaoValor)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.DescricaoValor = descricaoValor;

            if (string.IsNullOrEmpty(descricaoValor))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricaoValor.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Empty is rejected only when RestricaoCirculacao is already 1 on the entity. Calling
        /// AtribuirRestricaoCirculacao after this setter does not re-check the description.
        /// </summary>
        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            descricaoRestricaoCirculacao = descricaoRestricaoCirculacao.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarDescricaoRestricaoCirculacao() != descricaoRestricaoCirculacao)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.DescricaoRestricaoCirculacao = descricaoRestricaoCirculacao;

            if (string.IsNullOrEmpty(descricaoRestricaoCirculacao) && this._outrosValores.RestricaoCirculacao == 1)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // The length limit applies whether or not the description is required.
            if (descricaoRestricaoCirculacao.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Required only when PossibilidadeResgate is 1 on the entity at call time. The length
        /// check runs for every value.
        /// </summary>
        public void AtribuirDescricaoHipoteseResgateCalculo(string descricaoHipoteseResgateCalculo)
        {
            descricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarDescricaoHipoteseResgateCalculo() != descricaoHipoteseResgateCalculo)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.DescricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo;

            if (string.IsNullOrEmpty(descricaoHipoteseResgateCalculo) && this._outrosValores.PossibilidadeResgate == 1)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricaoHipoteseResgateCalculo.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

        }

        /// <summary>
        /// Any text, including empty and any length, is accepted once trimmed. Only null input
        /// throws, from Trim.
        /// </summary>
        public void AtribuirIdentificacaoCaracteristicasValores(string identificacaoCaracteristicasValores)
        {
            identificacaoCaracteristicasValores = identificacaoCaracteristicasValores.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarIdentificacaoCaracteristicasValores() != identificacaoCaracteristicasValores)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.IdentificacaoCaracteristicasValores = identificacaoCaracteristicasValores;

        }

        /// <summary>
        /// Always required, unlike the descriptions that depend on a code being 1. Empty text
        /// throws CAMPO_OBRIGATORIO after it is stored.
        /// </summary>
        public void AtribuirCondicoesAlteracaoDireitosAssegurados(string condicoesAlteracaoDireitosAssegurados)
        {
            condicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarCondicoesAlteracaoDireitosAssegurados() != condicoesAlteracaoDireitosAssegurados)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.CondicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados;

            if (string.IsNullOrEmpty(condicoesAlteracaoDireitosAssegurados))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (condicoesAlteracaoDireitosAssegurados.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Required only when Conversibilidade is 1 on the entity at call time. Set the code first
        /// for this check to see it.
        /// </summary>
        public void AtribuirDescricaoCondicaoConversibilidade(string descricaoCondicaoConversibilidade)
        {
            descricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarDescricaoCondicaoConversibilidade() != descricaoCondicaoConversibilidade)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.DescricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade;

            if (string.IsNullOrEmpty(descricaoCondicaoConversibilidade) && this._outrosValores.Conversibilidade == 1)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricaoCondicaoConversibilidade.Length > 4000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Like AtribuirIdentificacaoCaracteristicasValores: no content or length check, and only
        /// null input fails.
        /// </summary>
        public void AtribuirOutrasCaracteristicasRelevantes(string outrasCaracteristicasRelevantes)
        {
            outrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarOutrasCaracteristicasRelevantes() != outrasCaracteristicasRelevantes)
                {
                    this._houveAlteracao = true;
                }
            }

            this._outrosValores.OutrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes;
        }

        /// <summary>
        /// Parsing, change detection and the 16-digit integer limit all run in VerificarDecimal. An
        /// empty text fails parsing, so it gives VALOR_INVALIDO rather than a required-field error.
        /// </summary>
        public void AtribuirSaldoDevedorEmAberto(string valor)
        {
            decimal valorTemp = 0;

            string msgErro = this.VerificarDecimal(valor, out valorTemp);

            if (!string.IsNullOrEmpty(msgErro))
            {
                // The field is reset to 0 before throwing, so a rejected text never leaves an
                // earlier amount behind.
                this._outrosValores.ValorSaldoDevedor = 0;
                throw new ValorInvalidoExcecao(msgErro);
            }

            this._outrosValores.ValorSaldoDevedor = valorTemp;
        }

        /// <summary>
        /// The integer setters treat 0 as "nothing selected". The value is stored first and then
        /// rejected with CAMPO_OBRIGATORIO, so a 0 stays on the entity.
        /// </summary>
        public void AtribuirCodTipoValorMobiliarioEmitido(int codTipoValorMobiliarioEmitido)
        {
            if (!this._carregamentoInicial)
            {
                if (!(RetornarCodTipoValorMobiliarioEmitido() == codTipoValorMobiliarioEmitido))
                {
                    this._houveAlteracao = true;
                }
            }

            _outrosValores.CodTipoValorMobiliarioEmitido = codTipoValorMobiliarioEmitido;

            if (codTipoValorMobiliarioEmitido == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Storing the code here does not re-validate DescricaoRestricaoCirculacao. That check only
        /// reads this code when the description setter runs.
        /// </summary>
        public void AtribuirRestricaoCirculacao(int restricaoCirculacao)
        {
            if (!this._carregamentoInicial)
            {
                if (!(RetornarRestricaoCirculacao() == restricaoCirculacao))
                {
                    this._houveAlteracao = true;
                }
            }

            _outrosValores.RestricaoCirculacao = restricaoCirculacao;
            if (restricaoCirculacao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Same 0-means-unselected rule. The conversion description depends on this value being 1.
        /// </summary>
        public void AtribuirConversibilidade(int conversibilidade)
        {
            if (!this._carregamentoInicial)
            {
                if (!(RetornarConversibilidade() == conversibilidade))
                {
                    this._houveAlteracao = true;
                }
            }

            _outrosValores.Conversibilidade = conversibilidade;
            if (conversibilidade == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

        }

        /// <summary>
        /// Same 0-means-unselected rule. The redemption description depends on this value being 1.
        /// </summary>
        public void AtribuirPossibilidadeResgate(int possibilidadeResgate)
        {
            if (!this._carregamentoInicial)
            {
                if (!(RetornarPossibilidadeResgate() == possibilidadeResgate))
                {
                    this._houveAlteracao = true;
                }
            }
            _outrosValores.PossibilidadeResgate = possibilidadeResgate;
            if (possibilidadeResgate == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Blank means empty after removing slashes and trimming. Blank input resets the date to
        /// the DateTime default and always throws CAMPO_OBRIGATORIO. Other text is parsed with
        /// Idioma.Cultura. A masked value such as "__/__/____" is not blank here, because only
        /// slashes are removed, so it reaches DateTime.Parse and gives DATA_INVALIDA.
        /// </summary>
        public void AtribuirDateEmissao(string dateEmissao)
        {
            if (dateEmissao.Replace("/", "").Trim() != "")
            {
                DateTime dateEmissaoTemp = new DateTime();
                try
                {
                    dateEmissaoTemp = DateTime.Parse(dateEmissao, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    // Any parse failure becomes ValorInvalidoExcecao("DATA_INVALIDA"), and the
                    // stored date stays unchanged.
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!this._carregamentoInicial)
                {
                    if (_outrosValores.DateEmissao != dateEmissaoTemp)
                    {
                        this._houveAlteracao = true;
                    }
                }
                _outrosValores.DateEmissao = dateEmissaoTemp;

                // Text that parses to the DateTime default, for example the default date's short
                // form produced in VerificarErros, is stored and then reported as not filled.
                if (_outrosValores.DateEmissao == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            else
            {
                if (!this._carregamentoInicial)
                {
                    if (_outrosValores.DateEmissao != new DateTime())
                    {
                        this._houveAlteracao = true;
                    }
                }
                _outrosValores.DateEmissao = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Underscores are removed as well as slashes, so a fully masked empty field counts as
        /// blank. Blank input resets the date and throws CAMPO_NAO_PREENCHIDO. The due date must
        /// not be earlier than the emission date already on the entity, so set the emission date
        /// first.
        /// </summary>
        public void AtribuirDateVencimento(string dateVencimento)
        {
            if (dateVencimento.Replace("/", "").Replace("_", "").Trim() != "")
            {
                DateTime dateVencimentoTemp = new DateTime();
                try
                {
                    dateVencimentoTemp = DateTime.Parse(dateVencimento, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    // Unlike the emission setter, this throws a plain Exception. A caller that
                    // catches only ValorInvalidoExcecao will not catch it.
                    throw new Exception("DATA_INVALIDA");
                }

                if (!this._carregamentoInicial)
                {
                    if (_outrosValores.DateVencimento != dateVencimentoTemp)
                    {
                        this._houveAlteracao = true;
                    }
                }

                // When the emission date is still the default, any due date passes this check.
                if (dateVencimentoTemp != DateTime.MinValue)
                {
                    if (dateVencimentoTemp < _outrosValores.DateEmissao)
                    {
                        // Thrown before the assignment, so the entity keeps its previous due date,
                        // although HouveAlteracao may already be set. With emission 10/05 and due
                        // 01/05 of the same year, this throws and nothing is stored.
                        throw new ValorInvalidoExcecao("DATA_VENCIMENTO_DEVE_SER_MAIOR_OU_IGUAL_DATA_EMISSAO");
                    }
                }
                _outrosValores.DateVencimento = dateVencimentoTemp;
                if (_outrosValores.DateVencimento == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            else
            {
                if (!this._carregamentoInicial)
                {
                    if (_outrosValores.DateVencimento != new DateTime())
                    {
                        this._houveAlteracao = true;
                    }
                }
                _outrosValores.DateVencimento = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Trims, flags a change by comparing with the stored amount's text, then turns dots into
        /// commas and parses with the current culture. "1234.56" becomes "1234,56", which a
        /// comma-decimal culture reads as 1234.56. Empty or unparsable text gives VALOR_INVALIDO
        /// and resets the amount to 0.
        /// </summary>
        public void AtribuirValorMobiliario(string valorMobiliario)
        {
            string msgErro = string.Empty;

            decimal valorTemp = 0;
            string[] valor = null;

            valorMobiliario = valorMobiliario.Trim();

            if (!this._carregamentoInicial)
            {
                // The comparison is textual against decimal.ToString(), so the same number written
                // differently, such as "10" against a stored "10,00", counts as a change.
                if (RetornarValorMobiliarioStr() != valorMobiliario)
                {
                    this._houveAlteracao = true;
                }
            }

            valorMobiliario = valorMobiliario.Replace(".", ",");

            if (!decimal.TryParse(valorMobiliario, out valorTemp))
            {
                msgErro = "VALOR_INVALIDO";
            }
            else
            {
                // The split isolates the integer part only when ToString formats with a comma. A
                // leading minus sign counts toward the length. Seventeen integer digits are
                // rejected, and sixteen pass.
                valor = valorTemp.ToString().Split(',');

                if (valor != null && valor.Length > 0)
                {
                    if (valor[0].Length > 16)
                    {
                        msgErro = "VALOR_INVALIDO";
                    }
                }
            }

            if (!string.IsNullOrEmpty(msgErro))
            {
                _outrosValores.ValorMobiliario = 0;
                throw new ValorInvalidoExcecao(msgErro);
            }
            _outrosValores.ValorMobiliario = valorTemp;

        }

        /// <summary>
        /// Empty text is required-field invalid. Text that does not parse leaves valorTemp at 0,
        /// and 0 skips the length check, so it is stored as 0 without an exception. A non-zero
        /// value with more than 18 integer digits gives VALOR_INVALIDO and resets the quantity to
        /// 0.
        /// </summary>
        public void AtribuirQuantidadeValor(string quantidadeValor)
        {
            string msgErro = string.Empty;

            decimal valorTemp = 0;
            string[] valor = null;

            quantidadeValor = quantidadeValor.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarQuantidadeValorStr() != quantidadeValor)
                {
                    this._houveAlteracao = true;
                }
            }

            if (string.IsNullOrEmpty(quantidadeValor))
            {
                msgErro = "CAMPO_OBRIGATORIO";
            }
            else
            {
                quantidadeValor = quantidadeValor.Replace(".", ",");

                // The TryParse result is not checked. A failed parse leaves valorTemp at 0 because
                // out parameters are zeroed on failure.
                decimal.TryParse(quantidadeValor, out valorTemp);

                if (valorTemp != 0)
                {
                    valor = valorTemp.ToString().Split(',');

                    if (valor != null && valor.Length > 0)
                    {
                        if (valor[0].Length > 18)
                        {
                            msgErro = "VALOR_INVALIDO";
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(msgErro))
            {
                _outrosValores.QuantidadeValor = 0;
                throw new ValorInvalidoExcecao(msgErro);
            }
            _outrosValores.QuantidadeValor = valorTemp;
        }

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

        public string RetornarDescricaoValor()
        {
            return _outrosValores.DescricaoValor;
        }

        public string RetornarDescricaoRestricaoCirculacao()
        {
            return _outrosValores.DescricaoRestricaoCirculacao;
        }

        public string RetornarDescricaoCondicaoConversibilidade()
        {
            return _outrosValores.DescricaoCondicaoConversibilidade;
        }

        public string RetornarDescricaoHipoteseResgateCalculo()
        {
            return _outrosValores.DescricaoHipoteseResgateCalculo;
        }

        public string RetornarIdentificacaoCaracteristicasValores()
        {
            return _outrosValores.IdentificacaoCaracteristicasValores;
        }

        public string RetornarCondicoesAlteracaoDireitosAssegurados()
        {
            return _outrosValores.CondicoesAlteracaoDireitosAssegurados;
        }

        public string RetornarOutrasCaracteristicasRelevantes()
        {
            return _outrosValores.OutrasCaracteristicasRelevantes;
        }

        /// <summary>
        /// Returns an empty string for an unset date. Otherwise it uses the "u" pattern yyyy-MM-dd
        /// HH:mm:ssZ, which appends Z without converting the value to UTC.
        /// </summary>
        public string RetornarDateEmissao()
        {
            if (_outrosValores.DateEmissao == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return _outrosValores.DateEmissao.ToString("u");
        }

        /// <summary>
        /// Same rule as RetornarDateEmissao: an empty string for an unset date, otherwise the "u"
        /// pattern.
        /// </summary>
        public string RetornarDateVencimento()
        {
            if (_outrosValores.DateVencimento == DateTime.MinValue)
            {
                return string.Empty;
            }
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

        public decimal RetornarQuantidadeValor()
        {
            return _outrosValores.QuantidadeValor;
        }

        /// <summary>
        /// Formats with the current culture. AtribuirQuantidadeValor compares its trimmed input
        /// with this text to decide whether the value changed.
        /// </summary>
        public string RetornarQuantidadeValorStr()
        {
            return (_outrosValores.QuantidadeValor).ToString();
        }

        public decimal RetornarValorMobiliario()
        {
            return _outrosValores.ValorMobiliario;
        }

        /// <summary>
        /// Current-culture text that AtribuirValorMobiliario and VerificarDecimal compare input
        /// against.
        /// </summary>
        public string RetornarValorMobiliarioStr()
        {
            return (_outrosValores.ValorMobiliario).ToString();
        }

        #region ListarDominios

        /// <summary>
        /// Verifica qual é o dominio atual utilizado no documento corrente e retorna
        /// a opção dominio desejada.
        /// </summary>
        /// <param name="tipoDominio">Dominio a ser desejado</param>
        /// <param name="codigoOpcaoDominio">Codigo da opção dominio desejada dentro do tipo de dominio.</param>
        /// <returns>Retorna a opção na qual deseja-se.</returns>
        private DetalheDominio ListarDominios(
           TipoDominio tipoDominio,
           int codigoOpcaoDominio
           )
        {
            // A new DominioNegocios is created on each call, so nothing is cached between lookups.
            DominioNegocios domNeg = new DominioNegocios();

            // The domain version in force for this document and domain type is converted to short.
            // A version above 32767 makes Convert.ToInt16 throw OverflowException.
            short versaoDominio =
                System.Convert.ToInt16(domNeg.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // The option is looked up in the configured language, with empty strings for the last
            // two filters.
            DetalheDominio detalheDominio =
                domNeg.Selecionar(Idioma.IdiomaConfigurado,
                                        versaoDominio.ToString(),
                                        tipoDominio, codigoOpcaoDominio,
                                        string.Empty, string.Empty
                                                );

            return detalheDominio;
        }

        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            // Loads only while the cache is null. A null result from the data layer is fetched
            // again on the next call.
            if (_todosValoresMobiliarios == null)
            {
                using (OutrosValoresMobiliariosEmitidosDados dados
                    = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    _todosValoresMobiliarios = dados.ListarTodosValoresMobiliarios();
                }
            }

            return _todosValoresMobiliarios;
        }

        /// <summary>
        /// Both the main and the recursive lookup use the single current version of tipoDominio.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(
            TipoDominio tipoDominio,
            TipoDominio tipoDominioRecursivo,
            short codigoSelecionado
            )
        {
            IList<DetalheDominio> detalheDominio;
            DominioNegocios domNeg = new DominioNegocios();

            short versaoDominio =
                System.Convert.ToInt16(domNeg.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            detalheDominio =
                domNeg.ListarDominios(Idioma.IdiomaConfigurado,
                                       versaoDominio,
                                       versaoDominio,
                                       tipoDominio,
                                       tipoDominioRecursivo,
                                       codigoSelecionado);

            return detalheDominio;
        }
        /// <summary>
        /// Calls the four-argument overload, passing 0 for both the recursive domain version and
        /// the selected option.
        /// </summary>
        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            return ListarDominios(0, TipoDominio.RestricaoCirculacaoOutrosValores, TipoDominio.Recursivo, 0);
        }

        /// <summary>
        /// Same call shape as ListarRestricaoCirculacao, for the conversion domain.
        /// </summary>
        public IList<DetalheDominio> ListarConversibilidade()
        {
            return ListarDominios(0, TipoDominio.ListaConversibilidade, TipoDominio.Recursivo, 0);
        }

        /// <summary>
        /// Same call shape as ListarRestricaoCirculacao, for the redemption domain.
        /// </summary>
        public IList<DetalheDominio> ListarPossibilidadeResgate()
        {
            return ListarDominios(0, TipoDominio.ListaPossibilidadeResgate, TipoDominio.Recursivo, 0);
        }

        #endregion

        /// <summary>
        /// Replaces the working entity with a new object built from each property of the argument.
        /// The Documento reference is shared, not duplicated. Nothing is added to the list and no
        /// change is flagged. A later IncluirItem puts the copy into the list, replacing the
        /// selected row's object.
        /// </summary>
        public void CopiarEntidade(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            _outrosValores = new OutrosValoresMobiliariosEmitidos(
                outrosValores.Documento
                , outrosValores.Numero
                , outrosValores.CodTipoValorMobiliarioEmitido
                , outrosValores.DescricaoValor
                , outrosValores.DateEmissao
                , outrosValores.DateVencimento
                , outrosValores.QuantidadeValor
                , outrosValores.ValorMobiliario
                , outrosValores.RestricaoCirculacao
                , outrosValores.DescricaoRestricaoCirculacao
                , outrosValores.Conversibilidade
                , outrosValores.DescricaoCondicaoConversibilidade
                , outrosValores.PossibilidadeResgate
                , outrosValores.DescricaoHipoteseResgateCalculo
                , outrosValores.IdentificacaoCaracteristicasValores
                , outrosValores.CondicoesAlteracaoDireitosAssegurados
                , outrosValores.OutrasCaracteristicasRelevantes
             );
        }

        #region Métodos Banco de Dados

        /// <summary>
        /// Salva uma entidade OutrosValoresMobiliariosEmitidos no banco de dados
        /// </summary>
        /// <param name="outrosValores"></param>
        public void Salvar(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            try
            {
                // The data object is disposed before the pending status is updated, so the update
                // runs after the save's using block ends.
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    outrosValoresDados.Salvar(outrosValores);
                }
                // Runs only if the save did not throw. Each entity saved this way triggers its own
                // update, which includes each row imported by ImportarXml.
                this.AtualizarPendenciaDocumento(true, false, outrosValores.Documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Salva uma entidade OutrosValoresMobiliariosEmitidos
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    // Delete-then-insert: every stored row of the document is removed before the
                    // list is written, so rows missing from the list are dropped and rows present
                    // are recreated. With the parameterless constructor the key is 0.
                    outrosValoresDados.Excluir(_numeroSequencialDocumento);

                    foreach (OutrosValoresMobiliariosEmitidos outrosValor in _outrosValoresList)
                    {
                        outrosValoresDados.Salvar(outrosValor);
                    }

                    // Cleared only after every row saved. If any save throws, the flag stays true.
                    this._houveAlteracao = false;
                }
                // The document's pending status is updated once, after the data object is
                // disposed.
                this.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Picked when the caller passes an int. It calls the data layer's ExcluirTodos, a
        /// different method from the one the long overload calls.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    outrosValoresDados.ExcluirTodos(numeroSequencialRegistroNorrovio);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Picked for a long argument. It calls the data layer's Excluir with the document number,
        /// the same call Salvar() makes before rewriting the list.
        /// </summary>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    outrosValoresDados.Excluir(numeroSequencialDocumento);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza uma entidade OutrosValoresMobiliariosEmitidos no banco de dados
        /// </summary>
        /// <param name="outrosValores"></param>
        public void Atualizar(OutrosValoresMobiliariosEmitidos outrosValores, OutrosValoresMobiliariosEmitidos outrosValoresAnterior)
        {
            // Updates through the data layer and does not update the document's pending status,
            // unlike Salvar.
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    outrosValoresDados.Atualizar(outrosValores);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona uma entidade OutrosValoresMobiliariosEmitidos no banco de dados
        /// </summary>
        /// <param name="numero">Número do OutrosValoresMobiliariosEmitidos</param>
        /// <returns></returns>
        public OutrosValoresMobiliariosEmitidos Selecionar(int numero)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    // The value is returned from inside using, so the data object is disposed
                    // after the result is obtained.
                    return outrosValoresDados.Selecionar(numero);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista os OutrosValoresMobiliariosEmitidos no banco de dados
        /// </summary>
        /// <returns>IList'OutrosValoresMobiliariosEmitidos' </returns>
        public IList<OutrosValoresMobiliariosEmitidos> Listar(long numero)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    // Uses the newer query, the one the constructor picks when the system version
                    // is above 12, or is 12 with a script above 0.
                    return outrosValoresDados.Listar(numero);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IList<OutrosValoresMobiliariosEmitidos> Listar(long numero, bool onlyEnet)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    return outrosValoresDados.Listar(numero, onlyEnet);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Query the constructor falls back to for older or missing version records.
        /// </summary>
        public IList<OutrosValoresMobiliariosEmitidos> ListarAntigoFRE(long numero)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    return outrosValoresDados.ListarAntigoFRE(numero);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies every row of the old document to the new one. Each loaded entity's Documento
        /// number is changed to the new document and the entity is saved again. It always reads
        /// with Listar, whatever the system version, has no try/catch and does not update the
        /// pending status.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
            {
                List<OutrosValoresMobiliariosEmitidos> outrosValoresAntigos = new List<OutrosValoresMobiliariosEmitidos>();

                outrosValoresAntigos.AddRange(outrosValoresDados.Listar(numeroSequencialDocumentoAntigo));

                foreach (OutrosValoresMobiliariosEmitidos outrosValoresEntidade in outrosValoresAntigos)
                {
                    // This changes the loaded entity's Documento object in place. When several
                    // entities share one Documento object, each iteration assigns the same value.
                    outrosValoresEntidade.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    outrosValoresDados.Salvar(outrosValoresEntidade);
                }
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (OutrosValoresMobiliariosEmitidosDados dados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    // The count comes from the data layer. The in-memory list is not consulted.
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Parses a decimal amount. On success it returns an empty string and sets valorTemp. It
        /// returns VALOR_INVALIDO when the text does not parse or its integer part, as formatted by
        /// the current culture, is longer than 16 characters. valorTemp is set to 0 first, so every
        /// return path leaves it defined.
        /// </summary>
        private string VerificarDecimal(string valorMobiliario, out decimal valorTemp)
        {
            string msgErro = string.Empty;

            valorTemp = 0;
            string[] valor = null;

            valorMobiliario = valorMobiliario.Trim();

            if (!this._carregamentoInicial)
            {
                if (RetornarValorMobiliarioStr() != valorMobiliario)
                {
                    this._houveAlteracao = true;
                }
            }

            // Dots become commas before parsing, so dot-decimal input is read by a comma-decimal
            // culture. A dot used as a thousands separator also becomes a comma and changes how
            // the text is read.
            valorMobiliario = valorMobiliario.Replace(".", ",");

            if (!decimal.TryParse(valorMobiliario, out valorTemp))
            {
                msgErro = "VALOR_INVALIDO";
            }
            else
            {
                valor = valorTemp.ToString().Split(',');

                if (valor != null && valor.Length > 0)
                {
                    if (valor[0].Length > 16)
                    {
                        msgErro = "VALOR_INVALIDO";
                    }
                }
            }

            return msgErro;
        }

        /// <summary>
        /// Deletes from the database each stored row of the document whose Numero is not found in
        /// the comparison list. Rows are matched by Numero only, with a nested scan of both lists.
        /// The data layer's result is cast to List, so any other IList implementation throws
        /// InvalidCastException.
        /// </summary>
        private void ExcluiNaoExistentes(List<OutrosValoresMobiliariosEmitidos> lstOutrosValoresComparacao, long numeroDocumento)
        {
            List<OutrosValoresMobiliariosEmitidos> lstOutrosValoresBanco = null;
            bool encontrado = false;

            lstOutrosValoresBanco = new List<OutrosValoresMobiliariosEmitidos>();

            using (OutrosValoresMobiliariosEmitidosDados outrosValoresDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
            {
                lstOutrosValoresBanco = (List<OutrosValoresMobiliariosEmitidos>)outrosValoresDados.Listar(numeroDocumento);

                foreach (OutrosValoresMobiliariosEmitidos outroValorBanco in lstOutrosValoresBanco)
                {
                    foreach (OutrosValoresMobiliariosEmitidos outroValorComparacao in lstOutrosValoresComparacao)
                    {
                        // Null entries on either side never match, so a stored row is kept only
                        // when a non-null comparison entry has the same Numero.
                        if (outroValorBanco != null && outroValorComparacao != null && outroValorBanco.Numero == outroValorComparacao.Numero)
                        {
                            encontrado = true;
                            break;
                        }
                    }

                    if (!encontrado)
                    {
                        outrosValoresDados.Excluir(outroValorBanco.Numero, outroValorBanco.Documento.NumeroSequencialDocumento);
                    }

                    // The reset is required. Without it, once one row matched, every later stored
                    // row would also count as found and none would be deleted.
                    encontrado = false;
                }
            }
        }

        #endregion

        #region Importar/Exportar Xml
        public override void ExportarXml(string caminhoArquivo)
        {
            // Joins with a backslash, so the argument is a folder path without a trailing
            // separator.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (this._outrosValoresList != null)
            {
                // Only the in-memory list is exported, including unsaved edits, not what is stored
                // in the database.
                Serializador.SerializarXml<List<OutrosValoresMobiliariosEmitidos>>(this._outrosValoresList, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Contains is case-sensitive. A path ending in ".XML" is treated as a folder and gets
            // the file name appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            // parametros[0] must be the target document number. A missing parameter throws
            // IndexOutOfRangeException, and non-numeric text throws FormatException.
            long numeroSeqDoc = long.Parse(parametros[0].ToString(), Idioma.Cultura);
            List<OutrosValoresMobiliariosEmitidos> lstTemp = null;

            try
            {
                lstTemp = Serializador.DeserializarXml<List<OutrosValoresMobiliariosEmitidos>>(caminhoArquivo);
                if (lstTemp != null)
                {
                    // Each imported row is re-targeted to the given document and saved one at a
                    // time through Salvar(entity). The in-memory list and the change flag are not
                    // touched. An empty list saves nothing and raises no error.
                    foreach (OutrosValoresMobiliariosEmitidos outroValor in lstTemp)
                    {
                        // Deserialized entities must have a non-null Documento, otherwise this
                        // line throws NullReferenceException.
                        outroValor.Documento.NumeroSequencialDocumento = numeroSeqDoc;
                        Salvar(outroValor);
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            // Returns null on every successful path, so callers get no result object from an
            // import.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Existing rows of the document are cleared first, so a board import replaces the rows
            // instead of adding to them. If the import then fails, the rows are already gone.
            using (OutrosValoresMobiliariosEmitidosDados dados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
            {
                dados.ExcluirTodos(numeroSequencialDocto);
            }

            // The long number is passed as the single parameter. ImportarXml parses its text back
            // with Idioma.Cultura.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Verificar Erros
        public override IList<Validador> VerificarErros()
        {
            List<Validador> lst = new List<Validador>();
            string chaveGrupo = string.Empty;
            // The document is reloaded by key to get its type, which together with a fixed form
            // name gives the group key. Every message uses that key, with a field suffix appended.
            ArvoreGrupoQuadroCampoSubCampoNegocios nArvGrcsc = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento doc = new Documento();
            DocumentoNegocios nDoc = new DocumentoNegocios();
            doc = nDoc.Selecionar(_numeroSequencialDocumento);
            chaveGrupo = nArvGrcsc.SelecionarDadosGrupoQuadro(doc.NumeroSequencialDocumento, doc.CodigoTipoDocumento,
                     "FormularioOutroValorMobiliarioEmitidoNovo");
            GrupoQuadroCampoNegocios _negg = new GrupoQuadroCampoNegocios(chaveGrupo, _numeroSequencialDocumento);
            
            //Nenhum registro cadastrado
            try
            {
                // An empty list produces one message at group level, with no row identification,
                // and the per-row loop then adds nothing.
                if (this._outrosValoresList.Count == 0)
                {
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO");
                }
            }
            catch (Exception ex)
            {
                lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo, TipoVerificacaoErro.Obrigatoriedade),
                   "OutrosValoresMobiliariosEmitidos", chaveGrupo));
            }

            int codigoIndice = 0;
            List<IdentificacaoRegistroErro> identificacaoRegistroErro = null;

            // Each item becomes the working entity and is run through the same setters the screen
            // uses, each in its own try/catch, so one failing field does not stop the other
            // checks. Because the setters write back, trimmed text, a reset 0 amount or a date
            // reduced to its date part is stored on the list item. Unless CarregamentoInicial is
            // on, HouveAlteracao can also become true. The working entity ends as the last item.
            foreach (OutrosValoresMobiliariosEmitidos outroVwlorItem in this._outrosValoresList)
            {
                _outrosValores = outroVwlorItem;

                #region IdentificacaoRegistroErro

                codigoIndice++;
                identificacaoRegistroErro = new List<IdentificacaoRegistroErro>();

                // Messages identify the row by its description, or by "-" when it is empty, under
                // the description field's key.
                if (!string.IsNullOrEmpty(outroVwlorItem.DescricaoValor))
                {
                    identificacaoRegistroErro.Add(new IdentificacaoRegistroErro(chaveGrupo + "2", outroVwlorItem.DescricaoValor));
                }
                else
                {
                    identificacaoRegistroErro.Add(new IdentificacaoRegistroErro(chaveGrupo + "2", "-"));
                }

                #endregion

                #region AtribuirCodTipoValorMobiliarioEmitido

                // Codes 0 fail here with CAMPO_OBRIGATORIO, reported under field suffix 1.
                try
                {
                    AtribuirCodTipoValorMobiliarioEmitido(outroVwlorItem.CodTipoValorMobiliarioEmitido);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "1", TipoVerificacaoErro.Obrigatoriedade),
                        "OutrosValoresMobiliariosEmitidos", chaveGrupo + "1", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirCondicoesAlteracaoDireitosAssegurados

                try
                {
                    AtribuirCondicoesAlteracaoDireitosAssegurados(outroVwlorItem.CondicoesAlteracaoDireitosAssegurados);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "14", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "14", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirConversibilidade

                try
                {
                    // This runs before the conversion-description check, so that check sees the
                    // item's own code.
                    AtribuirConversibilidade(outroVwlorItem.Conversibilidade);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "8", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "8", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirDateEmissao

                try
                {
                    // The date goes through text and back. ToShortDateString uses the current
                    // culture while parsing uses Idioma.Cultura, and any time of day is dropped.
                    // An unset date becomes the default date's text, parses to the default and is
                    // reported as not filled.
                    AtribuirDateEmissao(outroVwlorItem.DateEmissao.ToShortDateString());
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "3", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "3", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirDateVencimento

                try
                {
                    // This runs after the emission date was re-stored, so the order check compares
                    // against the item's own emission date.
                    AtribuirDateVencimento(outroVwlorItem.DateVencimento.ToShortDateString());
                }
                catch (Exception ex)
                {
                    // An unset due date is reported as Integridade. Any other failure, such as a
                    // due date earlier than the emission date or a parse error, is reported as
                    // Obrigatoriedade.
                    if (outroVwlorItem.DateVencimento == DateTime.MinValue)
                    {
                        lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "4", TipoVerificacaoErro.Integridade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "4", identificacaoRegistroErro));
                    }
                    else
                    {
                        lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "4", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "4", identificacaoRegistroErro));
                    }
                }

                #endregion

                #region AtribuirDescricaoCondicaoConversibilidade

                try
                {
                    AtribuirDescricaoCondicaoConversibilidade(outroVwlorItem.DescricaoCondicaoConversibilidade);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "10", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "10", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirDescricaoHipoteseResgateCalculo

                try
                {
                    AtribuirDescricaoHipoteseResgateCalculo(outroVwlorItem.DescricaoHipoteseResgateCalculo);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "12", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "12", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirDescricaoRestricaoCirculacao

                try
                {
                    AtribuirDescricaoRestricaoCirculacao(outroVwlorItem.DescricaoRestricaoCirculacao);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "9", TipoVerificacaoErro.Obrigatoriedade),
                        "OutrosValoresMobiliariosEmitidos", chaveGrupo + "9", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirDescricaoValor

                try
                {
                    AtribuirDescricaoValor(outroVwlorItem.DescricaoValor);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "2", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "2", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirIdentificacaoCaracteristicasValores

                // This setter only fails on a null value, where Trim throws
                // NullReferenceException. That exception is caught here like any validation error
                // and reported with its own message.
                try
                {
                    AtribuirIdentificacaoCaracteristicasValores(outroVwlorItem.IdentificacaoCaracteristicasValores);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "13", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "13", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirOutrasCaracteristicasRelevantes

                try
                {
                    AtribuirOutrasCaracteristicasRelevantes(outroVwlorItem.OutrasCaracteristicasRelevantes);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "15", TipoVerificacaoErro.Obrigatoriedade),
                        "OutrosValoresMobiliariosEmitidos", chaveGrupo + "15", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirPossibilidadeResgate

                try
                {
                    AtribuirPossibilidadeResgate(outroVwlorItem.PossibilidadeResgate);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "11", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "11", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirQuantidadeValor

                try
                {
                    // The quantity goes to text with the current culture and is parsed back, so a
                    // stored 0 passes without error because the setter only rejects empty text.
                    AtribuirQuantidadeValor(outroVwlorItem.QuantidadeValor.ToString());
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "5", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "5", identificacaoRegistroErro));
                }

                #endregion

                #region AtribuirRestricaoCirculacao

                try
                {
                    AtribuirRestricaoCirculacao(outroVwlorItem.RestricaoCirculacao);
                }
                catch (Exception ex)
                {
                    lst.Add(new Validador(ex.Message, _negg.RetornaExcecao(chaveGrupo + "7", TipoVerificacaoErro.Obrigatoriedade),
                       "OutrosValoresMobiliariosEmitidos", chaveGrupo + "7", identificacaoRegistroErro));
                }

                #endregion
            }

            return lst;
        }

        /// <summary>
        /// Unlike the overload above, the recursive version comes from the caller instead of being
        /// the current version of tipoDominio. The three public domain lists call this overload
        /// with 0.
        /// </summary>
        private List<DetalheDominio> ListarDominios(
            short versaoDominioRecursivo,
            TipoDominio tipoDominio,
            TipoDominio tipoDominioRecursivo,
            short opcaoDominio
            )
        {
            DominioNegocios domNeg = new DominioNegocios();

            short versaoDominio =
                System.Convert.ToInt16(domNeg.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            IList<DetalheDominio> detalheDominio =
                domNeg.ListarDominios(
                                       Idioma.IdiomaConfigurado,
                                       versaoDominio,
                                       versaoDominioRecursivo,
                                       tipoDominio,
                                       tipoDominioRecursivo,
                                       opcaoDominio
                );

            // The cast requires DominioNegocios.ListarDominios to return a List. Any other IList
            // implementation throws InvalidCastException.
            return (List<DetalheDominio>)detalheDominio;
        }
        #endregion
    }
}
