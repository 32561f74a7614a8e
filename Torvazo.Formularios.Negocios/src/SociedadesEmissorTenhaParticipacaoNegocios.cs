/*
 * Keeps, checks, saves and moves through XML the list of companies in which the issuer of one
 * filing document holds a stake, each with a person record, a location, values and yearly history
 * rows, of which the first four can be edited. The constructors load the document, the stored
 * list, the fiscal-year dates and the registration form. AtribuirIndiceLista then picks a list
 * entry or starts a new one, the Atribuir setters check input into that selected entry and raise
 * _houveAlteracao, and AdicionarLista or Excluir put the entry back into the list or queue it for
 * deletion. Salvar writes the queued deletions first, then inserts or updates every entry and
 * replaces its history rows. ImportarXml rebuilds the list from a file and saves it,
 * ReaproveitarFormularioReferencia copies rows from one document to another, and VerificarErros
 * runs the setters again over every entry to gather errors.
 */
namespace Torvazo.Formularios.Negocios
{
    using System;
    using System.Collections.Generic;

    using Torvazo.Formularios.Dados;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Utilidades;

    /// <summary>
    /// Works on one selected entry at a time. The Atribuir and Retornar pairs read and write
    /// _soemEntidade and _pessoaEntidade, not the list directly. Because an existing entry is the
    /// very object stored in _soemLista, edits reach the list at once. The setters that take a
    /// history index need rows at that index, either loaded with the list or created by
    /// AtribuirIndiceLista(-1).
    /// </summary>
    public class SociedadesEmissorTenhaParticipacaoNegocios : NegociosBase
    {
        /// <summary>
        /// ExportarXml always appends this name to the folder it is given. ImportarXml appends it
        /// only when the path does not already contain ".xml".
        /// </summary>
        const string NOME_ARQUIVO_XML = "SociedadesEmissorTenhaParticipacao.xml";

        /// <summary>
        /// While true, IndicarAlteracao and the code comparisons in IndicarAlteracaoRegiao report
        /// no change. Values pushed into the form while it loads therefore do not mark the filing
        /// as changed. AtribuirCarregamentoInicial and RetornarCarregamentoInicial read and write
        /// the same field.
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
        /// Set by the setters when a value differs from the stored one. Once it is true,
        /// IndicarAlteracao stops comparing, and ListarSoem returns the list in memory instead of
        /// reloading it. Salvar clears the flag only after every write has succeeded.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            set
            {
                _houveAlteracao = value;
            }
        }

        /// <summary>
        /// The entry being edited. AtribuirIndiceLista replaces it, and VerificarErros points it at
        /// each list item in turn and restores it afterwards.
        /// </summary>
        private SociedadesEmissorTenhaParticipacao _soemEntidade = new SociedadesEmissorTenhaParticipacao();
        /// <summary>
        /// The company person of the selected entry. AtribuirRazaoSocial and AtribuirCnpj write its
        /// name and identification, and ValidarPessoa uses that pair to find or create the stored
        /// person.
        /// </summary>
        private Pessoa _pessoaEntidade = new Pessoa();

        /// <summary>
        /// -1 means the selected entry is new, so AdicionarLista appends it. Zero or more is the
        /// position to overwrite, and only such a position lets Excluir act.
        /// </summary>
        private int _indiceLista = -1;

        /// <summary>
        /// All entries of the document as held in memory. Salvar persists it, and ExportarXml
        /// serializes it.
        /// </summary>
        private List<SociedadesEmissorTenhaParticipacao> _soemLista = new List<SociedadesEmissorTenhaParticipacao>();
        /// <summary>
        /// Entries removed by Excluir. Their rows and history are deleted from the database only
        /// when Salvar runs, and the list is emptied then.
        /// </summary>
        private IList<SociedadesEmissorTenhaParticipacao> _soemListaExcluidos = new List<SociedadesEmissorTenhaParticipacao>();

        private bool _carregamentoInicial = false;
        /// <summary>
        /// The filing being edited. It supplies the document number for every read and write, the
        /// currency and scale codes, and the domain versions used by ListarDominios.
        /// </summary>
        private Documento _documento = new Documento();

        /// <summary>
        /// Supplies the start and end dates of the last accounting information. Only the two
        /// constructors that take a document number set it.
        /// </summary>
        private DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios;
        private DatasExerciciosSociaisNegocios DatasExerciciosSociaisNegocios;
        /// <summary>
        /// Fiscal-year periods of the document. Together they give the window from the earliest
        /// start to the latest end that AtribuirDataValorMercado and AtribuirDataValorContabil
        /// accept.
        /// </summary>
        private IList<DatasExerciciosSociais> datasExerciciosSociais;

        private FormularioCadastralNegocios formularioCadastralNegocios;
        /// <summary>
        /// Supplies DataConstituicaoEmpresa, which ValidarDtConstituicaoExercicioSocial compares
        /// against.
        /// </summary>
        private FormularioCadastral formularioCadastral;

        private bool _houveAlteracao = false;

        /// <summary>
        /// Assinatura para acesso a tabela Soem.
        /// </summary>
        private const String ASSINATURA_DADOS = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        /// <summary>
        /// Assinatura para acesso a tabela Histórico Valorização.
        /// </summary>
        private const String ASSINATURA_VALORIZACAO_ = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        /// <summary>
        /// Assinatura para acesso a tabela de Documento.
        /// </summary>
        private const String ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// Assinatura para acesso a tabela de controle de versao.
        /// </summary>
        private const String ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        /// <summary>
        /// Método para carregar soem.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero do documento.</param>
        public SociedadesEmissorTenhaParticipacaoNegocios(Int64 numeroSequencialDocumento)
        {
            // A new person starts as a legal entity, matching the type ValidarPessoa stores and
            // ListarPessoasJuridicas lists.
            _pessoaEntidade.TipoPessoa = TipoPessoa.Juridica;

            DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento);
            // The chained assignment stores the loaded document in _documento and also links it to
            // the default entry, so a new entry edited without AtribuirIndiceLista already belongs
            // to this filing.
            this._soemEntidade.FormularioReferencia.Documento = this._documento = documentoNegocios.RetornarDocumento();
            this.Documento = this._documento;

            _soemLista = new List<SociedadesEmissorTenhaParticipacao>();
            // ListarSoem reads rows, history, regions and persons from the database because
            // _houveAlteracao is still false here, and it also assigns the field.
            _soemLista.AddRange(this.ListarSoem());

            // The document number is converted to int, so it must fit in the Int32 range or
            // Convert throws OverflowException.
            dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios(Convert.ToInt32(this._documento.NumeroSequencialDocumento), 1);

            // Converting through ToString parses the same number, so the same Int32 range rule
            // holds.
            this.DatasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
            // Kept so the date setters can check their input against the earliest fiscal-year
            // start and the latest fiscal-year end.
            this.datasExerciciosSociais = this.DatasExerciciosSociaisNegocios.Listar();

            this.formularioCadastralNegocios = new FormularioCadastralNegocios(this._documento.NumeroSequencialDocumento);
            // The registration form is loaded once here and read later for the company
            // constitution date.
            this.formularioCadastral = formularioCadastralNegocios.RetornarFormularioCadastral();
        }

        /// <summary>
        /// Método para carregar soem.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero do documento.</param>
        public SociedadesEmissorTenhaParticipacaoNegocios(Int64 numeroSequencialDocumento, bool onlyEnet)
        {
            _pessoaEntidade.TipoPessoa = TipoPessoa.Juridica;

            // Same load as the other numbered constructor, except that onlyEnet is passed to the
            // document loader and to the registration-form loader below. The list, history and
            // fiscal-year loaders do not receive it.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet);
            this._soemEntidade.FormularioReferencia.Documento = this._documento = documentoNegocios.RetornarDocumento();
            this.Documento = this._documento;

            _soemLista = new List<SociedadesEmissorTenhaParticipacao>();
            _soemLista.AddRange(this.ListarSoem());

            dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios(Convert.ToInt32(this._documento.NumeroSequencialDocumento), 1);

            this.DatasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
            this.datasExerciciosSociais = this.DatasExerciciosSociaisNegocios.Listar();

            // onlyEnet reaches this loader too, so the constitution date may come from a different
            // source than in the other constructor.
            this.formularioCadastralNegocios = new FormularioCadastralNegocios(this._documento.NumeroSequencialDocumento, onlyEnet);
            this.formularioCadastral = formularioCadastralNegocios.RetornarFormularioCadastral();
        }

        /// <summary>
        /// Método para carregar soem.
        /// </summary>
        public SociedadesEmissorTenhaParticipacaoNegocios()
        {
        }

        /// <summary>
        /// Método para Atribuir Pessoa Soem Participante.
        /// </summary>
        /// <param name="valor">Objeto Pessoa informado.</param>
        public void AtribuirPessoaSoemParticipante(Pessoa valor)
        {
            // The same Pessoa object becomes both the entry's participant and the working person,
            // so later name or identification edits also change the entry's participant.
            _soemEntidade.PessoaSoemParticipante = _pessoaEntidade = valor;
        }

        /// <summary>
        /// Método para atribuir carregamento inicial.
        /// </summary>
        /// <param name="valor">Carregamento Inicial.</param>
        public void AtribuirCarregamentoInicial(bool valor)
        {
            // Same field as the CarregamentoInicial property, for callers that use method pairs.
            _carregamentoInicial = valor;
        }

        /// <summary>
        /// Método para retornar carregamento inicial.
        /// </summary>
        /// <returns></returns>
        public bool RetornarCarregamentoInicial()
        {
            return _carregamentoInicial;
        }

        /// <summary>
        /// Método para Atribuir Razão Social.
        /// </summary>
        /// <param name="valor">RazaoSocial informado.</param>
        public void AtribuirRazaoSocial(string valor)
        {
            // The change is flagged and the value stored before it is checked, so even an empty or
            // rejected name replaces the old one and can mark the filing as changed. The exception
            // only tells the caller afterwards.
            if (this.IndicarAlteracao(_pessoaEntidade.NomePessoa, valor)) this._houveAlteracao = true;
            this._pessoaEntidade.NomePessoa = valor;

            // Null and empty names raise CAMPO_OBRIGATORIO before Funcoes.ValidarNomes is reached.
            if (string.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // Funcoes.ValidarNomes decides whether a non-empty name is accepted. A rejected name
            // raises the key NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS.
            if (!Funcoes.ValidarNomes(valor))
            {
                throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
            }
        }

        /// <summary>
        /// Método para Retornar Razão Social.
        /// </summary>
        /// <returns>RazaoSocial informado.</returns>		
        public string RetornarRazaoSocial()
        {
            return _pessoaEntidade.NomePessoa;
        }

        /// <summary>
        /// Método para Atribuir Cnpj.
        /// </summary>
        /// <param name="valor">Cnpj informado.</param>
        public void AtribuirCnpj(string valor)
        {
            // As with the name, the identification is stored and the change flagged before it is
            // checked. valor must not be null, because Trim is called on it below.
            if (this.IndicarAlteracao(this._pessoaEntidade.IdentificacaoPessoa, valor)) this._houveAlteracao = true;

            this._pessoaEntidade.IdentificacaoPessoa = valor;

            // Whether a blank value is allowed depends on the entry's country. With country code
            // 31 the trimmed value always goes through Funcoes.ValidarCnpj, even when blank. With
            // any other country, or with no country, a blank value is accepted and only a
            // non-blank one is checked. AtribuirPais should therefore run first, as VerificarErros
            // does.
            if (_soemEntidade != null && _soemEntidade.Pais != null && _soemEntidade.Pais.CodigoPais == 31)
            {
                if (!Funcoes.ValidarCnpj(valor.Trim()))
                {
                    throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(valor.Trim()))
                {
                    if (!Funcoes.ValidarCnpj(valor.Trim()))
                    {
                        throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                    }
                }
            }
        }

        /// <summary>
        /// Método para Retornar Cnpj.
        /// </summary>
        /// <returns>Cnpj informado.</returns>		
        public string RetornarCnpj()
        {
            return _pessoaEntidade.IdentificacaoPessoa;
        }

        /// <summary>
        /// Método para Atribuir Atividade Desenvolvida.
        /// </summary>
        /// <param name="valor">Atividade Desenvolvida informado.</param>
        public void AtribuirAtividadeDesenvolvida(string valor)
        {
            // Stored and flagged before it is checked, like the other text setters.
            if (this.IndicarAlteracao(this._soemEntidade.AtividadesDesenvolvidas, valor)) this._houveAlteracao = true;
            this._soemEntidade.AtividadesDesenvolvidas = valor;

            if (string.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // CompareTo returns 1 only when the length is above 1000. A text of 1000 characters
            // passes, and one of 1001 raises TAMANHO_INVALIDO.
            int retorno = valor.Length;
            retorno = retorno.CompareTo(1000);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Método para Retornar Atividade Desenvolvida.
        /// </summary>
        /// <returns>Atividade Desenvolvida informado.</returns>		
        public string RetornarAtividadeDesenvolvida()
        {
            return _soemEntidade.AtividadesDesenvolvidas;
        }

        /// <summary>
        /// Método para retornar Entidade Soem Preenchida.
        /// </summary>
        /// <returns>Retorna a Entidade Soem Preenchida.</returns>
        public SociedadesEmissorTenhaParticipacao RetornarEntidadePreenchida()
        {
            return _soemEntidade;
        }

        /// <summary>
        /// Método responsável por atribuir o percentual de participação do emissor.
        /// </summary>
        /// <param name="valor">Valor da Participação do Emissor.</param>
        public void AtribuirPercentualParticipacaoEmissor(decimal valor)
        {
            // No range is checked here. The values are compared as boxed decimals, so 10 and 10.0
            // count as equal and do not flag a change.
            if (this.IndicarAlteracao(this._soemEntidade.PercentualParticipacaoEmissor, valor)) this._houveAlteracao = true;

            _soemEntidade.PercentualParticipacaoEmissor = valor;
        }

        /// <summary>
        /// Método responsável por retornar o valor da participação do emissor.
        /// </summary>
        /// <returns>Valor da Participação do Emissor.</returns>
        public decimal RetornarPercentualParticipacaoEmissor()
        {
            return _soemEntidade.PercentualParticipacaoEmissor;
        }

        /// <summary>
        /// Método para atribuir o código NORROVIO do Auditor.
        /// </summary>
        /// <param name="valor">Valor Código NORROVIO</param>
        public void AtribuirCodigoNorrovioAuditor(string valor)
        {
            // The NORROVIO code is kept only when PossuiRegistroNORROVIO is 1. Otherwise it is cleared and
            // the filing is always marked as changed, even if the code was already empty.
            if (this.RetornarCodigoNorrovioHabilitado())
            {
                // Under an enabled registration the code is stored and the change flagged before
                // it is checked, like the other setters.
                if (this.IndicarAlteracao(_soemEntidade.CodigoNORROVIO, valor)) this._houveAlteracao = true;
                _soemEntidade.CodigoNORROVIO = valor;

                // A blank code is accepted even when the registration is enabled. Only a non-blank
                // code goes through Funcoes.ValidarDigitoCodigoNorrovio.
                if (!string.IsNullOrEmpty(valor))
                {
                    if (!Funcoes.ValidarDigitoCodigoNorrovio(valor))
                        throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                }
            }
            else
            {
                _soemEntidade.CodigoNORROVIO = string.Empty;
                _houveAlteracao = true;
            }
        }

        /// <summary>
        /// Método responsável por retornar o código NORROVIO do auditor.
        /// </summary>
        /// <returns>Valor Código NORROVIO</returns>
        public string RetornarCodigoNorrovioAuditor()
        {
            return _soemEntidade.CodigoNORROVIO;
        }

        /// <summary>
        /// Método responsável por atribuir as razões da aquisição ou manutenção da participação.
        /// </summary>
        /// <param name="valor">Valor da Razão da aquisição e manutenção da participação.</param>
        public void AtribuirRazoesAquisicao(string valor)
        {
            // Stored before the check, so an empty reason still replaces the old one and then
            // raises CAMPO_OBRIGATORIO.
            if (this.IndicarAlteracao(this._soemEntidade.RazaoAquisicaoManutencao, valor)) this._houveAlteracao = true;

            _soemEntidade.RazaoAquisicaoManutencao = valor;

            if (string.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Método para retornar o código das razões da aquisição ou manutenção da participação.
        /// </summary>
        /// <returns>Valor da Razão da aquisição e manutenção da participação.</returns>
        public string RetornarRazoesAquisicao()
        {
            return _soemEntidade.RazaoAquisicaoManutencao;
        }

        /// <summary>
        /// Método para atribuir o tipo de sociedade a qual a auditora diz respeito
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirTipoSociedade(int valor)
        {
            // Any int is accepted. The list of allowed codes comes from ListarTipoSociedade, and
            // this setter does not check against it.
            if (this.IndicarAlteracao(this._soemEntidade.CodigoTipoSociedade, valor)) this._houveAlteracao = true;

            this._soemEntidade.CodigoTipoSociedade = valor;
        }

        /// <summary>
        /// Método para retornar o tipo de sociedade
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoSociedade()
        {
            return _soemEntidade.CodigoTipoSociedade;
        }

        /// <summary>
        /// Método utilizado para determinar se a sociedade emissor tem auditor registrado no NORROVIO
        /// </summary>
        /// <param name="valor">valor 0 - NAO 1 - SIM</param>
        public void AtribuirPossuiRegistroNORROVIO(int valor)
        {
            // The value follows the yes/no domain listed by ListarPossuiRegistroNORROVIO. Only 1
            // enables the NORROVIO code; see RetornarCodigoNorrovioHabilitado.
            if (this.IndicarAlteracao(this._soemEntidade.PossuiRegistroNORROVIO, valor)) this._houveAlteracao = true;

            _soemEntidade.PossuiRegistroNORROVIO = valor;
        }

        /// <summary>
        /// Método para retornar o valor se tem ou não o registro do auditor no norrovio
        /// </summary>
        /// <returns>valor 0 - NAO 1 - SIM</returns>
        public int RetornarPossuiRegistroNORROVIO()
        {
            return _soemEntidade.PossuiRegistroNORROVIO;
        }

        /// <summary>
        /// Método para indicar se o controle do CodigoNORROVIO foi habilitado ou não
        /// </summary>
        /// <returns></returns>
        public bool RetornarCodigoNorrovioHabilitado()
        {
            // Only the exact value 1 counts as enabled. Zero and any other value disable the NORROVIO
            // code.
            return 1.Equals(_soemEntidade.PossuiRegistroNORROVIO);
        }

        /// <summary>
        /// Método responsável por controlar o índice da lista de Auditores.
        /// </summary>
        /// <param name="indice">Índice da Lista</param>
        public void AtribuirIndiceLista(int indice)
        {
            // The index is stored before it is checked, so AdicionarLista and Excluir later use
            // whatever value was given, negative values included.
            _indiceLista = indice;

            // CompareTo(-1) returns 1 only when the index is zero or more. That selects an
            // existing entry, and the index must then be below _soemLista.Count or the list
            // indexer throws.
            if (indice.CompareTo(-1).Equals(1))
            {
                _soemEntidade = null;
                // The selected entry is the list's own object, not a copy, so setter calls change
                // the list item even before AdicionarLista is called.
                _soemEntidade = _soemLista[_indiceLista];
                // The person is read again from the database by number instead of reusing the
                // entry's participant. BuscarPessoa gives an empty Pessoa when none is found.
                _pessoaEntidade = BuscarPessoa(_soemEntidade.PessoaSoemParticipante.NumeroPessoa);
            }
            else
            {
                // Any negative index starts a new entry for this document. Its history rows come
                // from the document's fiscal-year closing dates, and those are the rows the
                // indexed setters _0 to _3 write into.
                _soemEntidade = new SociedadesEmissorTenhaParticipacao(this._documento);
                _soemEntidade.ListaValorContabilParticipacao = new HistoricoValorizacaoAcaoParticipacaoEmissorNegocios().ListarDatasEncerramentoHistorico(this._documento.NumeroSequencialDocumento);

                // A new person is created here, so its TipoPessoa keeps whatever default Pessoa
                // has until ValidarPessoa sets Juridica when it saves.
                _pessoaEntidade = new Pessoa();
            }
        }

        /// <summary>
        /// Método utilizado para retornar a descrição da escala da moeda.
        /// </summary>
        /// <returns>Descrição da escala da moeda.</returns>
        public string RetornarEscalaMoeda()
        {
            // The domain detail is matched on the document's CodigoEscalaMoeda. When no option
            // matches, the result is an empty string rather than an error.
            List<DetalheDominio> lista = new List<DetalheDominio>(this.ListarDominios(Torvazo.Formularios.Entidades.TipoDominio.EscalaMoeda));
            DetalheDominio escalaMoeda = lista.Find(d => d.Dominio.CodigoOpcao == this._documento.CodigoEscalaMoeda);

            if (escalaMoeda == null)
                return string.Empty;

            return escalaMoeda.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Método utilizado para retornar a descrição da moeda.
        /// </summary>
        /// <returns>Descrição da moeda.</returns>
        public string RetornarMoeda()
        {
            // Same lookup as RetornarEscalaMoeda, matched on CodigoMoeda in the currency domain.
            List<DetalheDominio> lista = new List<DetalheDominio>(this.ListarDominios(Torvazo.Formularios.Entidades.TipoDominio.Moeda));
            DetalheDominio moeda = lista.Find(d => d.Dominio.CodigoOpcao == this._documento.CodigoMoeda);

            if (moeda == null)
                return string.Empty;

            return moeda.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Método responsável por atribuir uma data do valor da participação.
        /// </summary>
        /// <param name="valor">Data da Participação</param>
        public void AtribuirDataValorMercado(string valor)
        {
            // Slashes and underscores are stripped before the blank test, so an unfilled mask such
            // as "__/__/____" counts as empty and clears the date further down. valor must not be
            // null.
            if (valor.Replace("/", "").Replace("_", "").Trim() != "")
            {
                DateTime dtParticipacao;

                // DateTime.TryParse follows the current culture, so the same text can mean another
                // day under another locale.
                if (!DateTime.TryParse(valor, out dtParticipacao))
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");

                // The change is flagged only after a successful parse, and an unparsable text
                // leaves the stored date untouched.
                if (this.IndicarAlteracao(this._soemEntidade.DataValorMercado, dtParticipacao)) this._houveAlteracao = true;

                _soemEntidade.DataValorMercado = dtParticipacao;

                // A parse that yields DateTime.MinValue is stored but skips both the constitution
                // check and the fiscal-year window.
                if (dtParticipacao != DateTime.MinValue)
                {
                    // The constitution check runs first, so a date on or before the constitution
                    // date raises DATA_MENOR_DATA_CONSTITUICAO before the window is checked.
                    this.ValidarDtConstituicaoExercicioSocial(dtParticipacao);

                    // The sentinels start at the opposite extremes so that the first period
                    // narrows both bounds. With an empty period list they stay that way, and every
                    // date other than MinValue falls outside the window and is rejected.
                    DateTime dtMenorInicio = DateTime.MaxValue, dtMaiorFim = DateTime.MinValue;

                    if (this.datasExerciciosSociais != null)
                    {
                        foreach (DatasExerciciosSociais item in this.datasExerciciosSociais)
                        {
                            if (item.DtFimExercicio > dtMaiorFim)
                            {
                                dtMaiorFim = item.DtFimExercicio;
                            }

                            if (item.DtInicioExercicio < dtMenorInicio)
                            {
                                dtMenorInicio = item.DtInicioExercicio;
                            }
                        }

                        // With periods running from S1 to E1 and from S2 to E2, the window is
                        // min(S1,S2) to max(E1,E2). Both ends are inclusive, since only dates
                        // strictly outside raise the exception.
                        if (dtParticipacao > dtMaiorFim || dtParticipacao < dtMenorInicio)
                        {
                            throw new ValorInvalidoExcecao("DATA_MENOR_TERMINO_EM_CURSO_MAIOR_INICIO_ANTEPENULTIMO");
                        }
                    }
                }
                // Returning here keeps the parsed date. Only the blank path falls through to the
                // reset.
                return;
            }
            // A blank input stores MinValue, which RetornarDataValorMercado shows as an empty
            // string. This path does not flag a change.
            _soemEntidade.DataValorMercado = DateTime.MinValue;
        }

        /// <summary>
        /// Método para validar se a data de valor de mercado é maior que a data de constituição da empresa.
        /// </summary>
        /// <param name="dt">Data do Valor de Mercado.</param>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            // The check runs only when the document has a related document and the registration
            // form was loaded. The date must be strictly after the constitution date, so an equal
            // date is rejected.
            if (this._documento != null && this._documento.DocumentoRelacionado.HasValue)
            {
                if (this.formularioCadastral != null)
                {
                    if (dt <= this.formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
        }

        /// <summary>
        /// Método responsável por retornar uma data do valor da participação.
        /// </summary>
        /// <returns>Data da Participação</returns>
        public string RetornarDataValorMercado()
        {
            DateTime dtTeste = DateTime.MinValue;

            // MinValue is the stored marker for "no date" and is shown as empty. Any other date is
            // shown in dd/MM/yyyy form.
            return (dtTeste.Equals(_soemEntidade.DataValorMercado) ? string.Empty : _soemEntidade.DataValorMercado.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// Método responsável por atribuir o valor da participação no mercado.
        /// </summary>
        /// <param name="valor">Valor da Participação no Mercado</param>
        public void AtribuirValorMercado(string valor)
        {
            decimal valorMercado = new decimal();

            // decimal.Parse uses the current culture and throws its own FormatException or
            // ArgumentNullException instead of ValorInvalidoExcecao. VerificarErros still catches
            // and reports these.
            valorMercado = decimal.Parse(valor);

            if (this.IndicarAlteracao(this._soemEntidade.ValorMercado, valorMercado)) this._houveAlteracao = true;

            _soemEntidade.ValorMercado = valorMercado;
        }

        /// <summary>
        /// Método responsável por retornar o valor da participação no mercado.
        /// </summary>
        /// <returns>Valor da Participação no Mercado</returns>
        public string RetornarValorMercado()
        {
            // F2 always shows two decimals, so 1234.5 becomes "1234.50" with the current culture's
            // separator.
            return _soemEntidade.ValorMercado.ToString("F2");
        }

        /// <summary>
        /// Método responsável por atribuir a data da participação.
        /// </summary>
        /// <param name="valor">Data da Participação</param>
        public void AtribuirDataValorContabil(string valor)
        {
            // Same handling as AtribuirDataValorMercado, except that a date parsed as MinValue is
            // not exempt here and still goes through the constitution and window checks.
            if (valor.Replace("/", "").Replace("_", "").Trim() != "")
            {
                DateTime dtParticipacao;

                if (!DateTime.TryParse(valor, out dtParticipacao))
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");

                if (this.IndicarAlteracao(this._soemEntidade.DataValorContabil, dtParticipacao)) this._houveAlteracao = true;

                _soemEntidade.DataValorContabil = dtParticipacao;

                // This runs whenever a non-blank text parsed, so the constitution date bounds this
                // value as well.
                this.ValidarDtConstituicaoExercicioSocial(dtParticipacao);

                DateTime dtMenorInicio = DateTime.MaxValue, dtMaiorFim = DateTime.MinValue;

                if (this.datasExerciciosSociais != null)
                {
                    foreach (DatasExerciciosSociais item in this.datasExerciciosSociais)
                    {
                        if (item.DtFimExercicio > dtMaiorFim)
                        {
                            dtMaiorFim = item.DtFimExercicio;
                        }

                        if (item.DtInicioExercicio < dtMenorInicio)
                        {
                            dtMenorInicio = item.DtInicioExercicio;
                        }
                    }

                    if (dtParticipacao > dtMaiorFim || dtParticipacao < dtMenorInicio)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_TERMINO_EM_CURSO_MAIOR_INICIO_ANTEPENULTIMO");
                    }
                }
                return;
            }
            // A blank input clears the date to MinValue without flagging a change.
            _soemEntidade.DataValorContabil = DateTime.MinValue;
        }

        /// <summary>
        /// Método responsável por retornar a data da participação.
        /// </summary>
        /// <returns>Data da Participação</returns>
        public string RetornarDataValorContabil()
        {
            DateTime dtTeste = DateTime.MinValue;

            return (dtTeste.Equals(_soemEntidade.DataValorContabil) ? string.Empty : _soemEntidade.DataValorContabil.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil da participação.
        /// </summary>
        /// <param name="valor">Valor Contábil da Participação</param>
        public void AtribuirValorContabil(string valor)
        {
            decimal valorContabil = new decimal();

            // Parsed with the current culture, like AtribuirValorMercado, so malformed text throws
            // before anything is stored.
            valorContabil = decimal.Parse(valor);

            if (this.IndicarAlteracao(this._soemEntidade.ValorContabil, valorContabil)) this._houveAlteracao = true;

            _soemEntidade.ValorContabil = valorContabil;
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação.
        /// </summary>
        /// <returns>Valor Contábil da Participação</returns>
        public string RetornarValorContabil()
        {
            // Two fixed decimals, matching the format RetornarValorMercado uses.
            return _soemEntidade.ValorContabil.ToString("F2");
        }

        /// <summary>
        /// Método responsável por retornar a data do encerramento do último exercício social 
        /// caixa de valor contábil exercício social em curso.
        /// </summary>
        /// <returns>Valor Contábil da Participação</returns>
        public string RetornarDataEncerramentoValorizacao_0()
        {
            string retorno = string.Empty;

            // The end date is shown only when the last accounting information has a start date
            // other than MinValue. Otherwise the result is an empty string.
            if (this.dataUltimaInformacaoContabilNegocios.RetornarDataInicio() != DateTime.MinValue)
            {
                retorno = Funcoes.FormatarDataDDMMAAAA(this.dataUltimaInformacaoContabilNegocios.RetornarDataFim());
            }

            return retorno;
        }

        /// <summary>
        /// Método responsável por retornar a data do encerramento do último exercício social 
        /// caixa de valor contábil exercício social em curso.
        /// </summary>
        /// <returns>Valor Contábil da Participação</returns>
        public string RetornarDataEncerramentoValorizacao_1()
        {
            // Column 1 reads the end date of history row 1, and only when the list has at least
            // two rows. MinValue is shown as empty. Columns 2 and 3 follow the same rule for rows
            // 2 and 3.
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 2)
            {
                DateTime dtTeste = DateTime.MinValue;

                return (dtTeste.Equals(_soemEntidade.ListaValorContabilParticipacao[1].DataFimExercicioSocial) ? string.Empty : _soemEntidade.ListaValorContabilParticipacao[1].DataFimExercicioSocial.ToString("dd/MM/yyyy"));
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por retornar a data do encerramento do último exercício social 
        /// caixa de valor contábil exercício social em curso.
        /// </summary>
        /// <returns>Valor Contábil da Participação</returns>
        public string RetornarDataEncerramentoValorizacao_2()
        {
            // Needs at least three history rows. Otherwise the result is empty.
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 3)
            {
                DateTime dtTeste = DateTime.MinValue;

                return (dtTeste.Equals(_soemEntidade.ListaValorContabilParticipacao[2].DataFimExercicioSocial) ? string.Empty : _soemEntidade.ListaValorContabilParticipacao[2].DataFimExercicioSocial.ToString("dd/MM/yyyy"));
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por retornar a data do encerramento do último exercício social 
        /// caixa de valor contábil exercício social em curso.
        /// </summary>
        /// <returns>Valor Contábil da Participação</returns>
        public string RetornarDataEncerramentoValorizacao_3()
        {
            // Needs at least four history rows. Otherwise the result is empty.
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 4)
            {
                DateTime dtTeste = DateTime.MinValue;

                return (dtTeste.Equals(_soemEntidade.ListaValorContabilParticipacao[3].DataFimExercicioSocial) ? string.Empty : _soemEntidade.ListaValorContabilParticipacao[3].DataFimExercicioSocial.ToString("dd/MM/yyyy"));
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorContabilVariacao_0(string valor)
        {
            decimal percentual = new decimal();

            // The first TryParse gives 0 on bad input, so the change check and the stored value
            // use 0 before the exception below. History row 0 must exist, or the indexer throws.
            decimal.TryParse(valor, out percentual);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorContabil, percentual)) this._houveAlteracao = true;

            _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorContabil = percentual;

            // The same text is parsed again only to decide whether to raise CAMPO_OBRIGATORIO, so
            // a null, empty or non-numeric text leaves 0 stored.
            if (!decimal.TryParse(valor, out percentual))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorContabil = percentual;

            // The raw length is checked, signs and separators included. "-123456789012345.67" has
            // 19 characters and passes, while one more digit raises TAMANHO_INVALIDO.
            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            // Only after every check passes is the row stamped with exercise number 1 and this
            // document's number. Index k of the list always gets exercise number k+1.
            this._soemEntidade.ListaValorContabilParticipacao[0].NumeroExercicio = 1;
            this._soemEntidade.ListaValorContabilParticipacao[0].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorContabilVariacao_0()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 1)
            {
                // ToString without a format keeps the decimal's own scale, so 5.50 shows as "5.50"
                // and 5 as "5".
                return _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorContabil.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorContabilVariacao_1(string valor)
        {
            decimal percentual = new decimal();

            // Same steps as index 0, for history row 1, which is stamped with exercise number 2.
            // Row 1 must exist.
            decimal.TryParse(valor, out percentual);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorContabil, percentual)) this._houveAlteracao = true;

            _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorContabil = percentual;

            if (!decimal.TryParse(valor, out percentual))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorContabil = percentual;

            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[1].NumeroExercicio = 2;
            this._soemEntidade.ListaValorContabilParticipacao[1].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorContabilVariacao_1()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 2)
            {
                return _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorContabil.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorContabilVariacao_2(string valor)
        {
            decimal percentual = new decimal();

            // Same steps for history row 2, which is stamped with exercise number 3. Row 2 must
            // exist.
            decimal.TryParse(valor, out percentual);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorContabil, percentual)) this._houveAlteracao = true;

            _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorContabil = percentual;

            if (!decimal.TryParse(valor, out percentual))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorContabil = percentual;

            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[2].NumeroExercicio = 3;
            this._soemEntidade.ListaValorContabilParticipacao[2].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorContabilVariacao_2()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 3)
            {
                return _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorContabil.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorContabilVariacao_3(string valor)
        {
            decimal percentual = new decimal();

            // Same steps for history row 3, which is stamped with exercise number 4. Row 3 must
            // exist.
            decimal.TryParse(valor, out percentual);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorContabil, percentual)) this._houveAlteracao = true;

            _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorContabil = percentual;

            if (!decimal.TryParse(valor, out percentual))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorContabil = percentual;

            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[3].NumeroExercicio = 4;
            this._soemEntidade.ListaValorContabilParticipacao[3].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorContabilVariacao_3()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 4)
            {
                return _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorContabil.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorMercadoVariacao_0(string valor)
        {
            decimal percentual = new decimal();

            // An empty value is allowed for market variation and stores zero through the else
            // branch, without flagging a change and without stamping the row. Row 0 must exist,
            // because this index has no count guard.
            if (!string.IsNullOrEmpty(valor))
            {
                decimal.TryParse(valor, out percentual);
                if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado, percentual)) this._houveAlteracao = true;

                _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado = percentual;

                // A non-numeric text still leaves 0 stored from the first TryParse before
                // CAMPO_OBRIGATORIO is raised.
                if (!decimal.TryParse(valor, out percentual))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado = percentual;

                int retorno = valor.Length;
                retorno = retorno.CompareTo(19);
                if (retorno.Equals(1))
                    throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                this._soemEntidade.ListaValorContabilParticipacao[0].NumeroExercicio = 1;
                this._soemEntidade.ListaValorContabilParticipacao[0].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
            }
            else
            {
                _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado = decimal.Zero;
            }
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorMercadoVariacao_0()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 1)
            {
                // Same unformatted output as the book-value variation getters.
                return _soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorMercadoVariacao_1(string valor)
        {
            decimal percentual = new decimal();

            // With fewer than two history rows the call does nothing at all, so no exception is
            // raised for a missing row.
            if (_soemEntidade.ListaValorContabilParticipacao.Count > 1)
            {
                if (!string.IsNullOrEmpty(valor))
                {
                    decimal.TryParse(valor, out percentual);
                    if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado, percentual)) this._houveAlteracao = true;

                    _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado = percentual;

                    if (!decimal.TryParse(valor, out percentual))
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                    _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado = percentual;

                    int retorno = valor.Length;
                    retorno = retorno.CompareTo(19);
                    if (retorno.Equals(1))
                        throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                    this._soemEntidade.ListaValorContabilParticipacao[1].NumeroExercicio = 2;
                    this._soemEntidade.ListaValorContabilParticipacao[1].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
                }
                else
                {
                    _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado = decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorMercadoVariacao_1()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 2)
            {
                return _soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorMercadoVariacao_2(string valor)
        {
            decimal percentual = new decimal();

            // With fewer than three rows the call is ignored, as in index 1.
            if (_soemEntidade.ListaValorContabilParticipacao.Count > 2)
            {
                if (!string.IsNullOrEmpty(valor))
                {
                    decimal.TryParse(valor, out percentual);
                    if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado, percentual)) this._houveAlteracao = true;

                    _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado = percentual;

                    if (!decimal.TryParse(valor, out percentual))
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                    _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado = percentual;

                    int retorno = valor.Length;
                    retorno = retorno.CompareTo(19);
                    if (retorno.Equals(1))
                        throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                    this._soemEntidade.ListaValorContabilParticipacao[2].NumeroExercicio = 3;
                    this._soemEntidade.ListaValorContabilParticipacao[2].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
                }
                else
                {
                    _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado = decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorMercadoVariacao_2()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 3)
            {
                return _soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o valor contábil variação da participação para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor Contábil Variação Exercício Social em Curso da Participação</param>
        public void AtribuirValorMercadoVariacao_3(string valor)
        {
            decimal percentual = new decimal();

            // Ignored when fewer than four rows exist. Unlike indexes 0 to 2, this one stamps
            // exercise number 4 and the document number after the if/else, so even a blank value
            // stamps the row.
            if (_soemEntidade.ListaValorContabilParticipacao.Count > 3)
            {
                if (!string.IsNullOrEmpty(valor))
                {
                    decimal.TryParse(valor, out percentual);
                    if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado, percentual)) this._houveAlteracao = true;

                    _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado = percentual;

                    if (!decimal.TryParse(valor, out percentual))
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                    _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado = percentual;

                    int retorno = valor.Length;
                    retorno = retorno.CompareTo(19);
                    if (retorno.Equals(1))
                        throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                }
                else
                {
                    _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado = decimal.Zero;
                }

                this._soemEntidade.ListaValorContabilParticipacao[3].NumeroExercicio = 4;
                this._soemEntidade.ListaValorContabilParticipacao[3].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Método responsável por retornar o valor contábil da participação para o exercício em curso.
        /// </summary>
        /// <returns>Valor Contábil Variação Exercício Social em Curso da Participação</returns>
        public string RetornarValorMercadoVariacao_3()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 4)
            {
                return _soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o montante de Dividendos Recebidos para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</param>
        public void AtribuirMontanteDividendosRecebidos_0(string valor)
        {
            decimal montante = new decimal();

            // Same two-pass parse as the variation setters. Bad text stores 0 and then raises
            // CAMPO_OBRIGATORIO, and row 0 must exist.
            decimal.TryParse(valor, out montante);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[0].ValorMontanteDividendoRecebido, montante)) this._houveAlteracao = true;

            this._soemEntidade.ListaValorContabilParticipacao[0].ValorMontanteDividendoRecebido = montante;

            if (!decimal.TryParse(valor, out montante))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            this._soemEntidade.ListaValorContabilParticipacao[0].ValorMontanteDividendoRecebido = montante;

            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[0].NumeroExercicio = 1;
            this._soemEntidade.ListaValorContabilParticipacao[0].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método para retornar o valor do montante de dividendos recebidos.
        /// </summary>
        /// <returns>Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</returns>
        public string RetornarMontanteDividendosRecebidos_0()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 1)
            {
                // The dividend amount is shown with two fixed decimals, unlike the variation
                // getters.
                return _soemEntidade.ListaValorContabilParticipacao[0].ValorMontanteDividendoRecebido.ToString("F2");
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o montante de Dividendos Recebidos para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</param>
        public void AtribuirMontanteDividendosRecebidos_1(string valor)
        {
            decimal montante = new decimal();

            // Same steps for history row 1, which is stamped with exercise number 2 when every
            // check passes.
            decimal.TryParse(valor, out montante);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[1].ValorMontanteDividendoRecebido, montante)) this._houveAlteracao = true;

            this._soemEntidade.ListaValorContabilParticipacao[1].ValorMontanteDividendoRecebido = montante;

            if (!decimal.TryParse(valor, out montante))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            this._soemEntidade.ListaValorContabilParticipacao[1].ValorMontanteDividendoRecebido = montante;

            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[1].NumeroExercicio = 2;
            this._soemEntidade.ListaValorContabilParticipacao[1].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor do montante de dividendos recebidos.
        /// </summary>
        /// <returns>Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</returns>
        public string RetornarMontanteDividendosRecebidos_1()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 2)
            {
                return _soemEntidade.ListaValorContabilParticipacao[1].ValorMontanteDividendoRecebido.ToString("F2");
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o montante de Dividendos Recebidos para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</param>
        public void AtribuirMontanteDividendosRecebidos_2(string valor)
        {
            decimal montante = new decimal();

            // Same steps for history row 2, which is stamped with exercise number 3.
            decimal.TryParse(valor, out montante);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[2].ValorMontanteDividendoRecebido, montante)) this._houveAlteracao = true;

            this._soemEntidade.ListaValorContabilParticipacao[2].ValorMontanteDividendoRecebido = montante;

            if (!decimal.TryParse(valor, out montante))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            this._soemEntidade.ListaValorContabilParticipacao[2].ValorMontanteDividendoRecebido = montante;

            int retorno = valor.Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[2].NumeroExercicio = 3;
            this._soemEntidade.ListaValorContabilParticipacao[2].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor do montante de dividendos recebidos.
        /// </summary>
        /// <returns>Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</returns>
        public string RetornarMontanteDividendosRecebidos_2()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 3)
            {
                return _soemEntidade.ListaValorContabilParticipacao[2].ValorMontanteDividendoRecebido.ToString("F2");
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método responsável por atribuir o montante de Dividendos Recebidos para o exercício em curso.
        /// </summary>
        /// <param name="valor">Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</param>
        public void AtribuirMontanteDividendosRecebidos_3(string valor)
        {
            decimal montante = new decimal();

            // Same steps for history row 3, which is stamped with exercise number 4.
            decimal.TryParse(valor, out montante);
            if (this.IndicarAlteracao(this._soemEntidade.ListaValorContabilParticipacao[3].ValorMontanteDividendoRecebido, montante)) this._houveAlteracao = true;

            this._soemEntidade.ListaValorContabilParticipacao[3].ValorMontanteDividendoRecebido = montante;

            if (!decimal.TryParse(valor, out montante))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            this._soemEntidade.ListaValorContabilParticipacao[3].ValorMontanteDividendoRecebido = montante;

            // Only this index removes "." before counting. "12345678901234567.89" has 20
            // characters and 19 without the dot, so it passes here but raises TAMANHO_INVALIDO at
            // indexes 0 to 2.
            int retorno = valor.Replace(".", string.Empty).Length;
            retorno = retorno.CompareTo(19);
            if (retorno.Equals(1))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
            this._soemEntidade.ListaValorContabilParticipacao[3].NumeroExercicio = 4;
            this._soemEntidade.ListaValorContabilParticipacao[3].FormularioReferencia.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método responsável por retornar o valor do montante de dividendos recebidos.
        /// </summary>
        /// <returns>Valor do Montante de Dividendos Recebidos para o Exercício em Curso.</returns>
        public string RetornarMontanteDividendosRecebidos_3()
        {
            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 4)
            {
                // Needs at least four rows. Otherwise the result is empty.
                return _soemEntidade.ListaValorContabilParticipacao[3].ValorMontanteDividendoRecebido.ToString("F2");
            }
            else return string.Empty;
        }

        /// <summary>
        /// Método para atribuir o pais da sociedade em questão
        /// </summary>
        /// <param name="pais">Entidade Pais</param>
        public void AtribuirPais(Pais pais)
        {
            // Countries are compared by CodigoPais only. When the entry has no stored country, the
            // call always counts as a change, even during the initial load.
            if (this.IndicarAlteracaoRegiao(this._soemEntidade.Pais, pais)) this._houveAlteracao = true;

            this._soemEntidade.Pais = pais;

            if (pais == null)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // A country object with an empty NomePais is rejected just like a missing one.
            if (string.IsNullOrEmpty(pais.NomePais))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Método para Retornar o Pais
        /// </summary>
        /// <returns></returns>
        public Pais RetornarPais()
        {
            return this._soemEntidade.Pais;
        }

        /// <summary>
        /// Meótodo para atribuir a Estado da sociedade
        /// </summary>
        /// <param name="uf">Entidade UF</param>
        public void AtribuirEstado(Estado uf)
        {
            // States are compared by CodigoEstado only, so a state with the same code but a
            // different name counts as unchanged.
            if (this.IndicarAlteracaoRegiao(this._soemEntidade.Uf, uf)) this._houveAlteracao = true;

            this._soemEntidade.Uf = uf;

            // A missing state is reported as required; its abbreviation is required only for
            // country code 31. For other countries any state,
            // including one with no abbreviation, is accepted.
            if (uf == null || uf.Pais.CodigoPais == 31)
            {
                if (uf == null)
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                if (string.IsNullOrEmpty(uf.SiglaEstado))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Método para retornar a Estado
        /// </summary>
        /// <returns>uf Entidade Estado</returns>
        public Estado RetornarEstado()
        {
            return this._soemEntidade.Uf;
        }

        /// <summary>
        /// Método para atribuir o Municipio da sociedade
        /// </summary>
        /// <param name="municipio">Entidade Municipio</param>
        public void AtribuirMunicipio(Municipio municipio)
        {
            // An empty Municipio is put in place of a missing one, so the code comparison below
            // has an object to read.
            if (this._soemEntidade.Municipio == null)
                this._soemEntidade.Municipio = new Municipio();

            if (this.IndicarAlteracaoRegiao(this._soemEntidade.Municipio, municipio)) this._houveAlteracao = true;
			
			this._soemEntidade.Municipio = municipio;

            // A null municipality is accepted. Only a municipality whose state's country has code
            // 31 must have a name, and its Estado and Pais must then be set for the test.
            if (municipio != null)
            {
                if (municipio.Estado.Pais.CodigoPais == 31)
                {
                    if (municipio == null)
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                    if (string.IsNullOrEmpty(municipio.NomeMunicipio))
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Método para retornar a Municipio
        /// </summary>
        /// <returns>municipio Entidade Municipio</returns>
        public Municipio RetornarMunicipio()
        {
            return this._soemEntidade.Municipio;
        }

        /// <summary>
        /// Método para salvar soem.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // The data object is disposed at the end of the block, so all deletes and writes
                // of one save share it.
                using (SociedadesEmissorTenhaParticipacaoDados dados = new SociedadesEmissorTenhaParticipacaoDados(Database, ASSINATURA_DADOS))
                {
                    foreach (SociedadesEmissorTenhaParticipacao item in _soemListaExcluidos)
                    {
                        // History rows are deleted before the row they belong to, using the
                        // document number stored on the entry itself.
                        this.ExcluirHitoricoValorizacao(item.IdSoemParticipante, item.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        dados.Excluir(item);
                    }
                    
                    // The deletion queue is emptied so the next save does not delete the same rows
                    // again.
                    this._soemListaExcluidos = new List<SociedadesEmissorTenhaParticipacao>();

                    SociedadesEmissorTenhaParticipacao soem;

                    for (int i = 0; i < _soemLista.Count; i++)
                    {
                        soem = _soemLista[i];
                        // Country, state and municipality are saved first and replaced by the
                        // saved records, so the row is written with their final codes.
                        this.ValidarDadosRegiao(soem);

                        // An id of 0 marks an entry not yet stored. ImportarXml sets 0 on purpose
                        // to force inserts.
                        if (soem.IdSoemParticipante == 0)
                        {
                            // The returned entry carries the new IdSoemParticipante, and that id
                            // is copied to each history row before they are inserted.
                            soem = dados.SalvarTabelaSoemPar(soem);
                            foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in soem.ListaValorContabilParticipacao)
                            {
                                item.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                            }
                            IncluirHistoricoValor(soem);
                        }
                        else
                        {
                            dados.AtualizarTabelaSoemPar(soem);
                            // History of an existing entry is replaced as a whole. All its rows
                            // for this document are deleted and the current list is inserted
                            // again, so rows removed in memory disappear from the database.
                            this.ExcluirHitoricoValorizacao(soem.IdSoemParticipante, this._documento.NumeroSequencialDocumento);
                            
							foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in soem.ListaValorContabilParticipacao)
                        	{
                            	item.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                        	}

							IncluirHistoricoValor(soem);
                        }
                    }
                }

                // Runs once after every entry is written, so a failure partway skips it and leaves
                // _houveAlteracao set.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            this._houveAlteracao = false;
        }

        private void ExcluirHitoricoValorizacao(int numeroSoemParticipante, long numeroSequencialDocumento)
        {
            // Each call builds a new HistoricoValorizacaoAcaoParticipacaoEmissorNegocios and
            // removes the history for the given entry and document.
            new HistoricoValorizacaoAcaoParticipacaoEmissorNegocios().ExcluirHistoricoValorizacao(numeroSoemParticipante, numeroSequencialDocumento);
        }

        private void ValidarDadosRegiao(SociedadesEmissorTenhaParticipacao soem)
        {
            // The order matters: the country is saved first so the state can point to the saved
            // country, and the state is saved before the municipality points to it.
            soem.Pais = new PaisNegocios().Salvar(soem.Pais);

            // A state is saved only when present with a non-zero code, and its
            // IndicadorUtilizacaoTabelaAuxiliarPais is set to false before the save.
            if (soem.Uf != null && soem.Uf.CodigoEstado != 0)
            {
                soem.Uf.Pais = soem.Pais;
                soem.Uf.IndicadorUtilizacaoTabelaAuxiliarPais = false;
                soem.Uf = new EstadoNegocios().Salvar(soem.Uf);
            }

            // A municipality is saved only when present with a non-zero code. It is linked to the
            // state chosen above, even when that state was not saved.
            if (soem.Municipio != null && soem.Municipio.CodigoMunicipio != 0)
            {
                soem.Municipio.Estado = soem.Uf;
                soem.Municipio.IndicadorUtilizacaoTabelaAuxiliarUf = false;
                soem.Municipio = new MunicipioNegocios().Salvar(soem.Municipio);
            }
        }

        private void AtualizarHistoricoValor(SociedadesEmissorTenhaParticipacao soem)
        {
            // Updates each history row of the entry in place, then refreshes the document's
            // pending state as Salvar does.
            using (HistoricoValorizacaoAcaoParticipacaoEmissorDados histValDados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
            {
                soem.ListaValorContabilParticipacao.ForEach(delegate(HistoricoValorizacaoAcaoParticipacaoEmissor item)
                {
                    histValDados.Atualizar(item);
                });
            }
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }

        private void IncluirHistoricoValor(SociedadesEmissorTenhaParticipacao soem)
        {
            // Each row is given the entry's FormularioReferencia object, so every row takes its
            // document number from the entry at insert time.
            for (int i = 0; i < soem.ListaValorContabilParticipacao.Count; i++)
                soem.ListaValorContabilParticipacao[i].FormularioReferencia = soem.FormularioReferencia;
            new HistoricoValorizacaoAcaoParticipacaoEmissorNegocios().Inserir(soem.ListaValorContabilParticipacao);
        }

        /// <summary>
        /// Método para salvar Pessoa.
        /// </summary>
        private void ValidarPessoa()
        {
            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_DADOS))
                {
                    // The person is looked up by the pair of name and identification. The same
                    // name with a different CNPJ finds no match and creates another person.
                    Pessoa pessoaRetorno = dados.Selecionar(_pessoaEntidade.NomePessoa, _pessoaEntidade.IdentificacaoPessoa);

                    if (pessoaRetorno == null)
                    {
                        _pessoaEntidade.TipoPessoa = TipoPessoa.Juridica;
                        // The person is saved as a legal entity, then selected again so the stored
                        // record, with its number, is the one attached.
                        dados.Salvar(_pessoaEntidade);
                        pessoaRetorno = dados.Selecionar(_pessoaEntidade.NomePessoa, _pessoaEntidade.IdentificacaoPessoa);
                    }

                    // The entry's participant is replaced by the stored person, so the working
                    // person and the entry's participant may no longer be the same object.
                    _soemEntidade.PessoaSoemParticipante = pessoaRetorno;
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Método para adicionar soem na lista.
        /// </summary>
        public void AdicionarLista()
        {
            // The person is resolved first, so the entry goes into the list already linked to a
            // stored person.
            ValidarPessoa();

            // History rows take the entry's current id, which is 0 for a new entry. Salvar copies
            // the real id to them after the insert.
            foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in this._soemEntidade.ListaValorContabilParticipacao)
            {
                item.NumeroIdentificadorSoemParticipante = this._soemEntidade.IdSoemParticipante;
            }

            // With -1 the entry is appended. Otherwise the slot is overwritten, and the index must
            // still be within the list.
            if (_indiceLista.Equals(-1))
                _soemLista.Add(_soemEntidade);
            else
                _soemLista[_indiceLista] = _soemEntidade;
        }

        /// <summary>
        /// Método para buscar pessoa a partir do numero da pessoaa.
        /// </summary>
        /// <param name="numeroPessoa">Numero de pessoa.</param>
        /// <returns>Pessoa</returns>
        public Pessoa BuscarPessoa(int numeroPessoa)
        {
            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_DADOS))
                {
                    // A person number with no record gives an empty Pessoa, so callers never get
                    // null from this method.
                    Pessoa pessoaRetorno = dados.Selecionar(numeroPessoa);

                    return (pessoaRetorno == null ? new Pessoa() : pessoaRetorno);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para excluir soem da lista.
        /// </summary>
        public void Excluir()
        {
            // Only an existing entry, at index zero or more, is removed. The entry is queued first
            // so Salvar can delete its rows, and later entries move down one position.
            if (_indiceLista.CompareTo(-1).Equals(1))
            {
                _soemListaExcluidos.Add(_soemLista[_indiceLista]);
                _soemLista.RemoveAt(_indiceLista);

                this._houveAlteracao = true;
            }
        }

        /// <summary>
        /// Método para listar soem.
        /// </summary>
        /// <returns>Lista contendo soem com auditores cadastrados.</returns>
        public IList<SociedadesEmissorTenhaParticipacao> ListarSoem()
        {
            // With pending edits, the list in memory is returned as is, so unsaved additions and
            // removals are not overwritten by a reload.
            if (!this._houveAlteracao)
            {
                try
                {
                    using (SociedadesEmissorTenhaParticipacaoDados dados = new SociedadesEmissorTenhaParticipacaoDados(Database, ASSINATURA_DADOS))
                    {
                        // A fresh list replaces the field before the history, regions and persons
                        // are filled into it.
                        _soemLista = new List<SociedadesEmissorTenhaParticipacao>(dados.Listar(_documento.NumeroSequencialDocumento));
                        // Each entry's history is cleared and reloaded before DefinirDadosRegioes
                        // replaces the region stubs.
                        AtribuirHistoricoValorizacao();
                        DefinirDadosRegioes();

                        PessoaNegocios pessoaNegocios = new PessoaNegocios();
                        foreach (SociedadesEmissorTenhaParticipacao soem in this._soemLista)
                        {
                            // The participant loaded with the row is replaced by the full person
                            // record found by its number.
                            soem.PessoaSoemParticipante = pessoaNegocios.SelecionarPessoa(soem.PessoaSoemParticipante.NumeroPessoa);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return _soemLista;
        }

        /// <summary>
        /// Método para listar pessoas cadastradas como pessoa jurídica.
        /// </summary>
        /// <returns>Lista de Pessoas Jurídicas.</returns>
        public IList<Pessoa> ListarPessoasJuridicas()
        {
            IList<Pessoa> retorno = new List<Pessoa>();

            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_DADOS))
                {
                    // Lists every stored person of type Juridica, whatever document it belongs to.
                    retorno = dados.Listar(TipoPessoa.Juridica);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Método para listar os Tipos de Sociedade
        /// </summary>
        /// <returns>Lista de tipo de sociedades a qual a sociedade emissora possui participação</returns>
        public IList<DetalheDominio> ListarTipoSociedade()
        {
            // The options follow the domain version chosen by ListarDominios for this document.
            return this.ListarDominios(Torvazo.Formularios.Entidades.TipoDominio.TipoSociedadeParticipacao);
        }

        /// <summary>
        /// Método para listar os tipos de PossuiRegistroNORROVIO
        /// </summary>
        /// <returns>Lista de opções sim ou não</returns>
        public IList<DetalheDominio> ListarPossuiRegistroNORROVIO()
        {
            // The options come from the yes/no domain. AtribuirPossuiRegistroNORROVIO stores the
            // chosen value, and RetornarCodigoNorrovioHabilitado reads it.
            return ListarDominios(Torvazo.Formularios.Entidades.TipoDominio.SimNao);
        }

        /// <summary>
        /// Método que verifica se a coluna em curso do exercicio social deve ou não ser exibida
        /// </summary>
        /// <returns></returns>
        public bool ExibirColunaEmCursoExercicioSocial()
        {
            // The column is hidden only when there are no history rows, or when the last
            // accounting start date is MinValue and row 0 has zero book variation, zero market
            // variation and zero dividends. A non-zero value in any of them shows the column
            // again.
            bool ret = false;

            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 1)
            {
                DateTime dtTeste = DateTime.MinValue;

                ret = (dtTeste.Equals(dataUltimaInformacaoContabilNegocios.RetornarDataInicio()) &&
                            (0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorContabil) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[0].PercentualValorizacaoParticipacaoValorMercado) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[0].ValorMontanteDividendoRecebido)));
            }
            else return false;

            return !ret;
        }

        /// <summary>
        /// Método que verifica se a coluna imediatamente anterior ao exercicio em curso deve ou não ser exibida
        /// </summary>
        /// <returns>retorna true caso seja exibir coluna, false caso contrário</returns>
        public bool ExibirColunaUltimoExercicioSocial()
        {
            // Same rule for row 1, except that the test uses the row's own end date instead of the
            // last accounting information. Fewer than two rows hides the column.
            bool ret = false;

            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 2)
            {
                DateTime dtTeste = DateTime.MinValue;

                ret = (dtTeste.Equals(_soemEntidade.ListaValorContabilParticipacao[1].DataFimExercicioSocial) &&
                            (0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorContabil) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[1].PercentualValorizacaoParticipacaoValorMercado) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[1].ValorMontanteDividendoRecebido)));
            }
            else return false;

            return !ret;
        }

        /// <summary>
        /// Método que verifica se a coluna penultimo exercicio social deve ou não ser exibida
        /// </summary>
        /// <returns>Retorna true caso exiba a coluna, false caso contrário</returns>
        public bool ExibirColunaPenultimoExercicioSocial()
        {
            // Same rule for row 2. Fewer than three rows hides the column.
            bool ret = false;

            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 3)
            {
                DateTime dtTeste = DateTime.MinValue;

                ret = (dtTeste.Equals(_soemEntidade.ListaValorContabilParticipacao[2].DataFimExercicioSocial) &&
                            (0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorContabil) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[2].PercentualValorizacaoParticipacaoValorMercado) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[2].ValorMontanteDividendoRecebido)));
            }
            else return false;

            return !ret;
        }

        /// <summary>
        /// Método que verifica se a coluna do antepenultimo exercicio social deve ou não ser exibida
        /// </summary>
        /// <returns>Retorna true caso exiba a coluna, false caso contrário</returns>
        public bool ExibirColunaAntepenultimoExercicioSocial()
        {
            // Same rule for row 3. Fewer than four rows hides the column.
            bool ret = false;

            if (_soemEntidade.ListaValorContabilParticipacao.Count >= 4)
            {
                DateTime dtTeste = DateTime.MinValue;

                ret = (dtTeste.Equals(_soemEntidade.ListaValorContabilParticipacao[3].DataFimExercicioSocial) &&
                            (0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorContabil) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[3].PercentualValorizacaoParticipacaoValorMercado) &&
                            0.0M.Equals(_soemEntidade.ListaValorContabilParticipacao[3].ValorMontanteDividendoRecebido)));
            }
            else return false;

            return !ret;
        }

        /// <summary>
        /// Método para indicar se houve ou não alteração de valor.
        /// </summary>
        /// <param name="valorPersistido">Objeto representando valor que já proveio da origem de dados.</param>
        /// <param name="novoValor">Representa valor que pode ou não ter sido alterado pelo usuário.</param>
        /// <returns>Valor definindo se houve ou não alteração.</returns>
        private bool IndicarAlteracao(Object valorPersistido, Object novoValor)
        {
            // Gives true only when the form is not loading, no change was recorded yet, and the
            // new value's Equals says the values differ. Comparing boxed values needs matching
            // types: decimal 5 and int 5 count as different. A null stored string against "x"
            // counts as a change.
            if (!_carregamentoInicial && !_houveAlteracao)
                if (!novoValor.Equals(valorPersistido)) return true;
            return false;
        }

        /// <summary>
        /// Método para indicar se houve ou não alteração de uma localizacao geografica.
        /// </summary>
        /// <param name="valorPersistido">Objeto representando valor que já proveio da origem de dados.</param>
        /// <param name="novoValor">Representa valor que pode ou não ter sido alterado pelo usuário.</param>
        /// <returns>Valor definindo se houve ou não alteração.</returns>
        private bool IndicarAlteracaoRegiao(Object valorPersistido, Object novoValor)
        {
            // Regions are compared by their codes only. A null new value matches no branch and
            // always gives false. In the Pais branch a null stored country gives true even while
            // loading.
            if (novoValor is Municipio)
            {
                Municipio municipioPersistido, municipioNovo;
                municipioPersistido = (Municipio)valorPersistido;
                municipioNovo = (Municipio)novoValor;
                if (!_carregamentoInicial && !_houveAlteracao)
                    if (!municipioNovo.CodigoMunicipio.Equals(municipioPersistido.CodigoMunicipio))
                        return true;
            }
            else if (novoValor is Estado)
            {
                Estado estadoPersistido, estadoNovo;
                estadoPersistido = (Estado)valorPersistido;
                estadoNovo = (Estado)novoValor;
                if (!_carregamentoInicial && !_houveAlteracao)
                    if (!estadoNovo.CodigoEstado.Equals(estadoPersistido.CodigoEstado))
                        return true;
            }
            else if (novoValor is Pais)
            {
                Torvazo.Formularios.Entidades.Pais paisPersistido, paisNovo;
                paisPersistido = (Torvazo.Formularios.Entidades.Pais)valorPersistido;
                paisNovo = (Torvazo.Formularios.Entidades.Pais)novoValor;
                if (paisPersistido == null || (!_carregamentoInicial && !_houveAlteracao && !paisNovo.CodigoPais.Equals(paisPersistido.CodigoPais)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Método interno para efetuar buscar dominios.
        /// </summary>
        /// <param name="tipoDominio">Tipo do Dominio</param>
        /// <returns>Lista contendo Detalhes dos Dominios</returns>   
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int numeroVersaoDominio = 0;

            ControleDominio controleDominio = null;

            /// Busca dominio armazenado na lista do documento.
            controleDominio = _documento.ControlesDominio.Find(delegate(ControleDominio cd) { return cd.CodigoDominio == (Int32)tipoDominio; });

            /// Selecionar ultimo versao dominio
            if (controleDominio == null)
            {
                // Without a recorded version, the latest version is read with the version-control
                // signature.
                VersaoDominio versaoDominio = new VersaoDominio();

                using (VersaoDominioDados dados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = dados.SelecionarUltimaVersao(tipoDominio);
                }

                numeroVersaoDominio = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                numeroVersaoDominio = controleDominio.NumeroVersaoDominio;
            }

            DominioNegocios dominioNegocio = new DominioNegocios();
            // Details come in the configured language for the chosen version and domain type. The
            // extra arguments are passed as given.
            IList<Torvazo.Formularios.Entidades.DetalheDominio> retorno = dominioNegocio.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, 0, tipoDominio, Torvazo.Formularios.Entidades.TipoDominio.SemTipo, 0);

            return retorno;
        }

        /// <summary>
        /// Método para atribuir histórico de valores.
        /// </summary>
        private void AtribuirHistoricoValorizacao()
        {
            HistoricoValorizacaoAcaoParticipacaoEmissorNegocios negocio = new HistoricoValorizacaoAcaoParticipacaoEmissorNegocios();

            for (int i = 0; i < this._soemLista.Count; i++)
            {
                // The list is cleared before the reload, so calling this twice does not double the
                // rows.
                this._soemLista[i].ListaValorContabilParticipacao.Clear();
                this._soemLista[i].ListaValorContabilParticipacao.AddRange(negocio.ListarHistoricoValorizacao(_soemLista[i]));
            }
        }

        /// <summary>
        /// Método para definir entidades dos dados geográficos de acordo com código.
        /// </summary>
        private void DefinirDadosRegioes()
        {
            // Replaces the code-only region stubs with full records. Pais, Uf and Municipio must
            // be non-null on entry, since their codes are read directly.
            foreach (SociedadesEmissorTenhaParticipacao soem in _soemLista)
            {
                if (soem.Pais.CodigoPais > 0)
                {
                    soem.Pais = new PaisNegocios().RecuperarPais(soem.Pais.CodigoPais);

                    // A country code with no record falls back to an empty Pais, so the state
                    // lookup below can still read its code.
                    if (soem.Pais == null)
                    {
                        soem.Pais = new Torvazo.Formularios.Entidades.Pais();
                    }
                }

                if (soem.Uf.CodigoEstado > 0)
                {
                    // The state is looked up by its code together with the country code, so the
                    // country must be resolved first.
                    soem.Uf = new EstadoNegocios().RecuperarEstado(soem.Uf.CodigoEstado, soem.Pais.CodigoPais);

                    if (soem.Uf == null)
                    {
                        soem.Uf = new Torvazo.Formularios.Entidades.Estado();
                    }
                }

                if (soem.Municipio.CodigoMunicipio > 0)
                {
                    soem.Municipio = new MunicipioNegocios().RecuperarMunicipio(soem.Municipio.CodigoMunicipio, soem.Uf.CodigoEstado);
                }

                // This fallback runs whether or not the municipality lookup ran, so every entry
                // leaves with a Municipio object.
                if (soem.Municipio == null)
                {
                    soem.Municipio = new Torvazo.Formularios.Entidades.Municipio();
                }

                // Parent links are rebuilt so that Municipio.Estado.Pais, which AtribuirMunicipio
                // reads, is filled.
                soem.Uf.Pais = soem.Pais;
                soem.Municipio.Estado = soem.Uf;
            }
        }

        /// <summary>
        /// Método para verificar se é possível excluir um soem selecionado.
        /// </summary>
        /// <returns>Caso possível excluir retorna true.</returns>
        public bool VerificarPossibilidadeExclusao()
        {
            try
            {
                // Asks the history layer about the selected entry's id and the document stored on
                // that entry.
                return new HistoricoValorizacaoAcaoParticipacaoEmissorNegocios().VerificarPossibilidadeExclusao(this._soemEntidade.IdSoemParticipante, this._soemEntidade.FormularioReferencia.Documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Runs before anything is copied. The ExisteExecicioSocial1 to 4 flags read below then
            // decide which fiscal years receive rows.
            this.VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (SociedadesEmissorTenhaParticipacaoDados dados = new SociedadesEmissorTenhaParticipacaoDados(Database, ASSINATURA_DADOS))
            {
                using (HistoricoValorizacaoAcaoParticipacaoEmissorDados histValDados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
                {
                    List<SociedadesEmissorTenhaParticipacao> soemParticipacao = new List<SociedadesEmissorTenhaParticipacao>();
                    soemParticipacao.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));

                    // The two branches differ only in how old history maps onto the new document.
                    // One keeps each row's exercise number. The other shifts each row one year
                    // later. Both then add zero rows for the years still missing.
                    if (this.VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                    {
                        foreach (SociedadesEmissorTenhaParticipacao soem in soemParticipacao)
                        {
                            // The old id is kept because the old document's history is looked up
                            // by it after the row is saved for the new document.
                            int id = soem.IdSoemParticipante;

                            //Inclui como novo Soem
                            soem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            dados.SalvarTabelaSoemPar(soem);

                            SociedadesEmissorTenhaParticipacao soemAntigoHist = new SociedadesEmissorTenhaParticipacao();
                            soemAntigoHist.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoAntigo;
                            soemAntigoHist.IdSoemParticipante = id;
                            // The old rows are appended to the entry's list, so the loop below
                            // handles them together with anything the entry already had.
                            soem.ListaValorContabilParticipacao.AddRange(histValDados.ListarHistoricoValorizacao(soemAntigoHist));


                            // These flags record which exercise numbers now have a row for this
                            // entry, so only the missing years get zero rows.
                            bool novoExercicio1 = false, novoExercicio2 = false, novoExercicio3 = false, novoExercicio4 = false;
                            foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in soem.ListaValorContabilParticipacao)
                            {
                                item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                item.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;

                                // Rows with exercise number 0 or less are kept in memory but not
                                // inserted.
                                if(item.NumeroExercicio > 0)
                                {
                                    histValDados.Inserir(item);
                                }

                                if (item.NumeroExercicio == 1)
                                    novoExercicio1 = true;
                                else if (item.NumeroExercicio == 2)
                                    novoExercicio2 = true;
                                else if (item.NumeroExercicio == 3)
                                    novoExercicio3 = true;
                                else if (item.NumeroExercicio == 4)
                                    novoExercicio4 = true;
                            }

                            // Exercises are read for this instance's document, not for the new
                            // document number, and are loaded again for each entry.
                            ExercicioSocialNegocios ex = new ExercicioSocialNegocios(this._documento);
                            List<ExercicioSocial> exs = new List<ExercicioSocial>();
                            exs.AddRange(ex.ListarExercicios());

                            // A missing year gets a row with the dates of that exercise and zero
                            // values. The exercise found in the list must exist, because its dates
                            // are read directly.
                            if (this.ExisteExecicioSocial1 && !novoExercicio1)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 1);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 1;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                            if (this.ExisteExecicioSocial2 && !novoExercicio2)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 2);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 2;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                            if (this.ExisteExecicioSocial3 && !novoExercicio3)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 3);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 3;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                            if (this.ExisteExecicioSocial4 && !novoExercicio4)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 4);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 4;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                        }
                    }
                    else
                    {
                        foreach (SociedadesEmissorTenhaParticipacao soem in soemParticipacao)
                        {
                            // Same old-id lookup as in the first branch.
                            int id = soem.IdSoemParticipante;

                            //Inclui como novo Soem
                            soem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            dados.SalvarTabelaSoemPar(soem);

                            SociedadesEmissorTenhaParticipacao soemAntigoHist = new SociedadesEmissorTenhaParticipacao();
                            soemAntigoHist.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoAntigo;
                            soemAntigoHist.IdSoemParticipante = id;
                            soem.ListaValorContabilParticipacao.AddRange(histValDados.ListarHistoricoValorizacao(soemAntigoHist));


                            bool novoExercicio1 = false, novoExercicio2 = false, novoExercicio3 = false, novoExercicio4 = false;
                            foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in soem.ListaValorContabilParticipacao)
                            {
                                // Example: old rows 1, 2, 3 and 4, with years 2 to 4 available,
                                // become rows 2, 3 and 4 holding the old 1 to 3. Old row 4 is not
                                // inserted, and year 1 then gets a zero row below. The else-if
                                // chain stops a moved row from being moved twice in the same step.
                                if (item.NumeroExercicio == 1 && this.ExisteExecicioSocial2)
                                {
                                    item.NumeroExercicio = item.NumeroExercicio + 1;
                                    item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                    item.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                    histValDados.Inserir(item);
                                }
                                else if (item.NumeroExercicio == 2 && this.ExisteExecicioSocial3)
                                {
                                    item.NumeroExercicio = item.NumeroExercicio + 1;
                                    item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                    item.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                    histValDados.Inserir(item);
                                }
                                else if (item.NumeroExercicio == 3 && this.ExisteExecicioSocial4)
                                {
                                    item.NumeroExercicio = item.NumeroExercicio + 1;
                                    item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                    item.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                    histValDados.Inserir(item);
                                }

                                // A row that was not moved still marks its own number as present.
                                // If year 2 is missing, old row 1 is not inserted, and year 1 gets
                                // no zero row either.
                                if (item.NumeroExercicio == 1)
                                    novoExercicio1 = true;
                                else if (item.NumeroExercicio == 2)
                                    novoExercicio2 = true;
                                else if (item.NumeroExercicio == 3)
                                    novoExercicio3 = true;
                                else if (item.NumeroExercicio == 4)
                                    novoExercicio4 = true;
                            }

                            ExercicioSocialNegocios ex = new ExercicioSocialNegocios(this._documento);
                            List<ExercicioSocial> exs = new List<ExercicioSocial>();
                            exs.AddRange(ex.ListarExercicios());

                            // Missing years are filled with zero rows, exactly as in the first
                            // branch.
                            if (this.ExisteExecicioSocial1 && !novoExercicio1)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 1);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 1;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                            if (this.ExisteExecicioSocial2 && !novoExercicio2)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 2);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 2;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                            if (this.ExisteExecicioSocial3 && !novoExercicio3)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 3);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 3;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                            if (this.ExisteExecicioSocial4 && !novoExercicio4)
                            {
                                ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 4);
                                HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                                ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                                ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                                ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                ni.NumeroExercicio = 4;
                                ni.NumeroIdentificadorSoemParticipante = soem.IdSoemParticipante;
                                ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                                ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                                ni.ValorMontanteDividendoRecebido = 0M;
                                histValDados.Inserir(ni);
                            }
                        }
                    }
                }
            }

        }


        #region Importar e exportar XML

        /// <summary>
        /// Método para exportar soem.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho para salvar XML.</param>
        public override void ExportarXml(String caminhoArquivo)
        {
            // The folder and file name are joined with a backslash. Nothing is written when the
            // list is null. The list in memory is written, unsaved edits included.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_soemLista != null)
                Serializador.SerializarXml(_soemLista, caminhoArquivo);
        }

        /// <summary>
        /// Método para importar soem.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        /// <param name="parametros">Número sequencial do Documento.</param>
        public override object ImportarXml(String caminhoArquivo, params object[] parametros)
        {
            // A path without ".xml" is treated as a folder, and the fixed file name is appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The document number comes as the first parameter and is parsed as an int with the
            // configured culture, so it must be present and fit in the Int32 range.
            int numeroSequencialDoc = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            try
            {
                PessoaNegocios pessoaNegocios = new PessoaNegocios();

                List<SociedadesEmissorTenhaParticipacao> list = Serializador.DeserializarXml<List<SociedadesEmissorTenhaParticipacao>>(caminhoArquivo);

                if (list != null)
                {
                    // The list in memory is replaced only when the file yields a list, so entries
                    // not in the file are dropped from memory.
                    this._soemLista = new List<SociedadesEmissorTenhaParticipacao>();
                }

                // Duplicates inside the file are dropped. An entry is skipped when all compared
                // fields match one already kept: activity, NORROVIO code, type, dates, values,
                // percentage, region codes, person number, registration flag and reason. History
                // rows are not compared.
                foreach (SociedadesEmissorTenhaParticipacao item in list)
                {
                    // Set when an already-kept entry matches this one, and that entry is then
                    // skipped.
                    bool posso = false;

                    foreach (SociedadesEmissorTenhaParticipacao item2 in this._soemLista)
                    {
                        if (item2.AtividadesDesenvolvidas == item.AtividadesDesenvolvidas &&
                            item2.CodigoNORROVIO == item.CodigoNORROVIO &&
                            item2.CodigoTipoSociedade == item.CodigoTipoSociedade &&
                            item2.DataValorContabil == item.DataValorContabil &&
                            item2.DataValorMercado == item.DataValorMercado &&
                            item2.Municipio.CodigoMunicipio == item.Municipio.CodigoMunicipio &&
                            item2.Pais.CodigoPais == item.Pais.CodigoPais &&
                            item2.PercentualParticipacaoEmissor == item.PercentualParticipacaoEmissor &&
                            item2.PessoaSoemParticipante.NumeroPessoa == item.PessoaSoemParticipante.NumeroPessoa &&
                            item2.PossuiRegistroNORROVIO == item.PossuiRegistroNORROVIO &&
                            item2.RazaoAquisicaoManutencao == item.RazaoAquisicaoManutencao &&
                            item2.Uf.CodigoEstado == item.Uf.CodigoEstado &&
                            item2.ValorContabil == item.ValorContabil &&
                            item2.ValorMercado == item.ValorMercado)
                        {
                            posso = true;
                            break;
                        }
                    }

                    if (!posso)
                    {
                        this._soemLista.Add(item);
                    }
                }

                if (_soemLista != null)
                {
                    foreach (SociedadesEmissorTenhaParticipacao item in _soemLista)
                    {
                        // The id is reset to 0 so Salvar inserts every imported entry as new
                        // instead of updating rows of another document.
                        item.IdSoemParticipante = 0;

                        // A person with a name is saved, and the number returned by SalvarPessoa
                        // replaces the one read from the file.
                        if (!string.IsNullOrEmpty(item.PessoaSoemParticipante.NomePessoa))
                        {
                            item.PessoaSoemParticipante.NumeroPessoa = pessoaNegocios.SalvarPessoa(item.PessoaSoemParticipante);
                        }

                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDoc;

                        // These flags record which exercise numbers the file already provides for
                        // this entry.
                        bool existeExercicio1 = false, existeExercicio2 = false, existeExercicio3 = false, existeExercicio4 = false;
                        foreach (HistoricoValorizacaoAcaoParticipacaoEmissor hist in item.ListaValorContabilParticipacao)
                        {
                            if (hist.NumeroExercicio == 1)
                                existeExercicio1 = true;
                            else if (hist.NumeroExercicio == 2)
                                existeExercicio2 = true;
                            else if (hist.NumeroExercicio == 3)
                                existeExercicio3 = true;
                            else if (hist.NumeroExercicio == 4)
                                existeExercicio4 = true;
                        }

                        // The shared document is moved to the target number so
                        // ExercicioSocialNegocios reads that document's exercises. Salvar then
                        // also uses this number for the pending-state update.
                        _documento.NumeroSequencialDocumento = numeroSequencialDoc;
                        ExercicioSocialNegocios ex = new ExercicioSocialNegocios(this._documento);
                        List<ExercicioSocial> exs = new List<ExercicioSocial>();
                        exs.AddRange(ex.ListarExercicios());
                        ExercicioSocial exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 1);

                        // A year that exists but came without a row gets a zero row with the
                        // exercise's dates. Its participant id is 0 for now, and Salvar later
                        // copies the real id.
                        if (exercicio != null && !existeExercicio1)
                        {
                            HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                            ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                            ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                            ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDoc;
                            ni.NumeroExercicio = 1;
                            ni.NumeroIdentificadorSoemParticipante = item.IdSoemParticipante;
                            ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                            ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                            ni.ValorMontanteDividendoRecebido = 0M;
                            item.ListaValorContabilParticipacao.Add(ni);
                        }

                        exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 2);

                        if (exercicio != null && !existeExercicio2)
                        {
                            HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                            ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                            ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                            ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDoc;
                            ni.NumeroExercicio = 2;
                            ni.NumeroIdentificadorSoemParticipante = item.IdSoemParticipante;
                            ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                            ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                            ni.ValorMontanteDividendoRecebido = 0M;
                            item.ListaValorContabilParticipacao.Add(ni);
                        }

                        exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 3);

                        if (exercicio != null && !existeExercicio3)
                        {
                            HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                            ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                            ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                            ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDoc;
                            ni.NumeroExercicio = 3;
                            ni.NumeroIdentificadorSoemParticipante = item.IdSoemParticipante;
                            ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                            ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                            ni.ValorMontanteDividendoRecebido = 0M;
                            item.ListaValorContabilParticipacao.Add(ni);
                        }

                        exercicio = exs.Find(d => d.NumeroSequencialExercicioSocial == 4);

                        if (exercicio != null && !existeExercicio4)
                        {
                            HistoricoValorizacaoAcaoParticipacaoEmissor ni = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                            ni.DataFimExercicioSocial = exercicio.DataFimExercicioSocial;
                            ni.DataInicioExercicioSocial = exercicio.DataInicioExercicioSocial;
                            ni.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDoc;
                            ni.NumeroExercicio = 4;
                            ni.NumeroIdentificadorSoemParticipante = item.IdSoemParticipante;
                            ni.PercentualValorizacaoParticipacaoValorContabil = 0M;
                            ni.PercentualValorizacaoParticipacaoValorMercado = 0M;
                            ni.ValorMontanteDividendoRecebido = 0M;
                            item.ListaValorContabilParticipacao.Add(ni);
                        }
                    }
                    // Saving also processes any deletions already queued by Excluir and sends
                    // every entry through the insert path.
                    this.Salvar();
                }
                else
                {
                    // Raised when the list in memory is null at this point.
                    throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

            // The method always returns null. The imported data lives in _soemLista and in the
            // database.
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(String caminhoArquivo, long numeroSequencialDocto)
        {
            using (HistoricoValorizacaoAcaoParticipacaoEmissorDados histValDados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
            {
                // All history of the document is deleted before the rows that own it, then the
                // file is imported as a clean replacement.
                histValDados.Excluir(numeroSequencialDocto);
            }

            using (SociedadesEmissorTenhaParticipacaoDados dados = new SociedadesEmissorTenhaParticipacaoDados(Database, ASSINATURA_DADOS))
            {
                dados.Excluir(numeroSequencialDocto);
            }

            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        #endregion
        #region Verificar Erros

        /// <summary>
        /// Método para retornar lista de erros da importação.
        /// </summary>
        /// <returns>Lista dos erros da importação do auditor.</returns>
        public override IList<Validador> VerificarErros()
        {

            Validador validador = null;
            List<Validador> lstValidador = new List<Validador>();
            String campoPai = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();


            // campoPai is the tag of this form's group, and every error tag below is built from it
            // with a numeric suffix from 2 to 21.
            campoPai = arvore.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioSociedadesEmissorTenhaParticipacao");

            GrupoQuadroCampoNegocios grupoQuadro = new GrupoQuadroCampoNegocios(campoPai, _documento.NumeroSequencialDocumento);
            List<IdentificacaoRegistroErro> lstIdentificacao = null;
            Pessoa pessoa = new Pessoa();

            PessoaNegocios pessoaNegocios = new PessoaNegocios();



            /// Lista de Identificação do erro .
            lstIdentificacao = new List<IdentificacaoRegistroErro>();


            // An empty list gives a single validator with the NENHUM_REGISTRO_CADASTRADO message.
            // This message is not translated, unlike the messages inside the loop.
            if (_soemLista.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");

                }
                catch (Exception ex)
                {

                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai;
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }
            }


            // The selected entry and person are saved here and restored at the end, so checking
            // does not change what the user is editing. _houveAlteracao is not restored and keeps
            // what the setters set.
            SociedadesEmissorTenhaParticipacao soemSelecionado = _soemEntidade;
            Pessoa pessoaSelecionada = _pessoaEntidade;

            for (int i = 0; i < _soemLista.Count; i++)
            {
                lstIdentificacao = new List<IdentificacaoRegistroErro>();
                SociedadesEmissorTenhaParticipacao soem = _soemLista[i];

                // The person is read again by number and made the working person, so the name and
                // CNPJ setters check the stored values.
                pessoa = pessoaNegocios.SelecionarPessoa(soem.PessoaSoemParticipante.NumeroPessoa);
                _soemEntidade = soem;
                _pessoaEntidade = pessoa;

                if (pessoa != null)
                {
                    if (!string.IsNullOrEmpty(pessoa.NomePessoa))
                    {
                        // Tags 2 and 3 identify the entry in every error with its name and its
                        // formatted CNPJ, or "-" when blank.
                        lstIdentificacao.Add(new IdentificacaoRegistroErro(campoPai + "2", pessoa.NomePessoa));
                    }
                    else
                    {
                        lstIdentificacao.Add(new IdentificacaoRegistroErro(campoPai + "2", "-"));
                    }

                    if (!string.IsNullOrEmpty(pessoa.IdentificacaoPessoa))
                    {
                        lstIdentificacao.Add(new IdentificacaoRegistroErro(campoPai + "3", Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa)));
                    }
                    else
                    {
                        lstIdentificacao.Add(new IdentificacaoRegistroErro(campoPai + "3", "-"));
                    }


                }

                try
                {
                    // Each setter runs in its own try, so one failure does not stop the others.
                    // The message key is translated and the entry's person name is added after
                    // "LOCAL:".
                    AtribuirRazaoSocial(pessoa.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "2";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    // The country is set before the CNPJ check because AtribuirCnpj reads the
                    // entry's country to decide whether a blank CNPJ is allowed.
                    AtribuirPais(soem.Pais);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "4";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirCnpj(pessoa.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "3";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirEstado(soem.Uf);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "5";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirMunicipio(soem.Municipio);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "6";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirAtividadeDesenvolvida(soem.AtividadesDesenvolvidas);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "7";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirPercentualParticipacaoEmissor(soem.PercentualParticipacaoEmissor);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "8";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirTipoSociedade(soem.CodigoTipoSociedade);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "9";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }


                try
                {
                    // The registration flag is set before the code because
                    // AtribuirCodigoNorrovioAuditor reads it. When the flag is not 1, the code is
                    // cleared on the real list item.
                    AtribuirPossuiRegistroNORROVIO(soem.PossuiRegistroNORROVIO);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "10";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirCodigoNorrovioAuditor(soem.CodigoNORROVIO);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "11";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    AtribuirRazoesAquisicao(soem.RazaoAquisicaoManutencao);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "12";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                //Valor mercado
                try
                {
                    // The stored date is turned into text with the current culture. A MinValue
                    // date therefore parses back to MinValue and skips the date checks.
                    AtribuirDataValorMercado(soem.DataValorMercado.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "13";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                try
                {
                    // The value makes a round trip through ToString and decimal.Parse in the same
                    // culture, so it normally parses.
                    AtribuirValorMercado(soem.ValorMercado.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "13";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }



                //Valor Contabil
                try
                {
                    AtribuirValorContabil(soem.ValorContabil.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa;
                    validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                    validador.TagCampo = campoPai + "13";
                    validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                    lstValidador.Add(validador);
                }

                //Valorizacao Valor Contabil
                if (soem.ListaValorContabilParticipacao != null)
                {

                    // Rows 0 to 3 are mapped to the setters _0 to _3, and any further rows are
                    // ignored. Each error adds the row's end date. Book variation errors go to tag
                    // 13, market variation to 20 and dividends to 21.
                    for (int j = 0; j < soem.ListaValorContabilParticipacao.Count; j++)
                    {
                        try
                        {
                            switch (j)
                            {
                                case 0:
                                    AtribuirValorContabilVariacao_0(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorContabil.ToString());
                                    break;
                                case 1:
                                    AtribuirValorContabilVariacao_1(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorContabil.ToString());
                                    break;
                                case 2:
                                    AtribuirValorContabilVariacao_2(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorContabil.ToString());
                                    break;
                                case 3:
                                    AtribuirValorContabilVariacao_3(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorContabil.ToString());
                                    break;
                                default:
                                    break;
                            }

                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa + " - Ex. Social: " + soem.ListaValorContabilParticipacao[j].DataFimExercicioSocial.ToString("dd/MM/yyyy");
                            validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                            validador.TagCampo = campoPai + "13";
                            validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                            validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                            lstValidador.Add(validador);
                        }
                    }


                    //Valorizacao Valor Mercado
                    for (int j = 0; j < soem.ListaValorContabilParticipacao.Count; j++)
                    {
                        try
                        {
                            switch (j)
                            {
                                case 0:
                                    AtribuirValorMercadoVariacao_0(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorMercado.ToString());
                                    break;
                                case 1:
                                    AtribuirValorMercadoVariacao_1(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorMercado.ToString());
                                    break;
                                case 2:
                                    AtribuirValorMercadoVariacao_2(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorMercado.ToString());
                                    break;
                                case 3:
                                    AtribuirValorMercadoVariacao_3(soem.ListaValorContabilParticipacao[j].PercentualValorizacaoParticipacaoValorMercado.ToString());
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa + " - Ex. Social: " + soem.ListaValorContabilParticipacao[j].DataFimExercicioSocial.ToString("dd/MM/yyyy");
                            validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                            validador.TagCampo = campoPai + "20";
                            validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                            validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                            lstValidador.Add(validador);
                        }
                    }

                    //Montante dividendos
                    for (int j = 0; j < soem.ListaValorContabilParticipacao.Count; j++)
                    {
                        try
                        {
                            switch (j)
                            {
                                case 0:
                                    AtribuirMontanteDividendosRecebidos_0(soem.ListaValorContabilParticipacao[j].ValorMontanteDividendoRecebido.ToString());
                                    break;
                                case 1:
                                    AtribuirMontanteDividendosRecebidos_1(soem.ListaValorContabilParticipacao[j].ValorMontanteDividendoRecebido.ToString());
                                    break;
                                case 2:
                                    AtribuirMontanteDividendosRecebidos_2(soem.ListaValorContabilParticipacao[j].ValorMontanteDividendoRecebido.ToString());
                                    break;
                                case 3:
                                    AtribuirMontanteDividendosRecebidos_3(soem.ListaValorContabilParticipacao[j].ValorMontanteDividendoRecebido.ToString());
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            validador = new Validador();
                            validador.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - " + "LOCAL: " + soem.PessoaSoemParticipante.NomePessoa + " - Ex. Social: " + soem.ListaValorContabilParticipacao[j].DataFimExercicioSocial.ToString("dd/MM/yyyy");
                            validador.OrigemExcecao = "SociedadesEmissorTenhaParticipacao";
                            validador.TagCampo = campoPai + "21";
                            validador.TipoExcecao = grupoQuadro.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VALIDAR); ;
                            validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacao);

                            lstValidador.Add(validador);
                        }
                    }
                }
            }

            // Restoring the saved selection puts the user's current entry and person back after
            // every list item has been checked.
            _soemEntidade = soemSelecionado;
            _pessoaEntidade = pessoaSelecionada;

            return lstValidador;
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (SociedadesEmissorTenhaParticipacaoDados dados = new SociedadesEmissorTenhaParticipacaoDados(this.Database, ASSINATURA_DADOS))
                {
                    // Returns the stored row count for the given document, which can differ from
                    // the list in memory while edits are unsaved.
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
