/*
 * Keeps the related-party transaction entries of one document and moves them between storage, an
 * editable in-memory list, XML files and per-field validation. The numbered constructors load the
 * document, its reference form and the entries, and then attach the full contractual-position
 * domain item to each entry. UI edits go through AdicionarItemLista and ExcluirItemLista, which
 * change _entidades, queue removals in _entidadesExcluidos and set _houveAlteracao. Salvar then
 * writes all of it in one TransactionScope and reloads the list. Most members read _documento or
 * the lists, so one of the numbered constructors must run first; the parameterless one leaves them
 * null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System.ComponentModel;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using System.Xml.Serialization;
using System.Transactions;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Database, which every data class here is built with, is not declared in this class, and
    /// neither is ListarDominios or AtualizarPendenciaDocumento.
    /// </summary>
    public class TransacaoComParteRelacionadaNovoNegocios : NegociosBase, Interfaces.ITransacaoComParteRelacionadaNegocios
    {
        /// <summary>
        /// Appended to a folder path by the export and import methods; for example "saida" becomes
        /// "saida\TransacaoComParteRelacionada.xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "TransacaoComParteRelacionada.xml";
        /// <summary>
        /// Each data class below is built with one of these fixed identifiers, which are passed
        /// through unchanged.
        /// </summary>
        private const string ASSINATURA_CLASSE_DADOS = "7F642766-6D85-4F36-9639-A2A77490A13E";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        /// <summary>
        /// Working list that callers edit; ListaEntidade loads it on demand when it is null, and
        /// Salvar writes every item in it.
        /// </summary>
        private BindingList<Entidades.TransacaoComParteRelacionada> _entidades;
        /// <summary>
        /// Entries removed from _entidades are queued here until Salvar deletes them from storage;
        /// the queue is emptied only after a save that reaches its reload step.
        /// </summary>
        private List<Entidades.TransacaoComParteRelacionada> _entidadesExcluidos;
        private DicionarioOperacao<TransacaoComParteRelacionada> _dicionarioOperacao;
        private long _numeroSequencialDocumento;
        private Entidades.FormularioReferencia _formularioReferencia = null;
        private Entidades.Documento _documento;

        /// <summary>
        /// Read only by AdicionarItemLista when it decides whether replacing an item counts as a
        /// change.
        /// </summary>
        bool _carregamentoInicial = false;
        /// <summary>
        /// Dirty flag; list edits set it, and both Salvar overloads clear it, but only after their
        /// transaction completes without an exception.
        /// </summary>
        bool _houveAlteracao = false;

        BindingList<DetalheDominio> _especieAcoes;
        BindingList<DetalheDominio> _classeAcoes;

        /// <summary>
        /// Filled lazily by the Atribuir methods and read by RetornarRazaoSocial and RetornarCnpj,
        /// which expect it to have been set first.
        /// </summary>
        Pessoa _pessoaEntidade;

        public TransacaoComParteRelacionadaNovoNegocios()
        { }
        /// <summary>
        /// Loads state in a fixed order: the document first, because the reference form is linked
        /// to it, and then the entries, which are resolved against the contractual-position domain.
        /// </summary>
        public TransacaoComParteRelacionadaNovoNegocios(int numeroSequencialDocumento)
        {
            _dicionarioOperacao = new DicionarioOperacao<TransacaoComParteRelacionada>();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _documento = new DocumentoNegocios((long)numeroSequencialDocumento).RetornarDocumento();
            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = dados.Selecionar(_numeroSequencialDocumento);
                // Links the freshly loaded document to the reference form so both share the same
                // Documento instance.
                _formularioReferencia.Documento = _documento;
            }
            using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {

                VersaoExecutavelSistemaDados versaoExecutavelNegocios = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);
                VersaoExecutavelSistema versaoLocal = versaoExecutavelNegocios.SelecionarUltimaVersao();
                // The flag passed to ListarTodos depends on the latest executable version. When no
                // version row exists it is false; when the number is 13 or higher it is true.
                // int.Parse throws if the stored number is not numeric.
                if (versaoLocal != null && int.Parse(versaoLocal.NumeroVersaoExecutavelSistema) >= 13)
                {
                    _entidades = new BindingList<Entidades.TransacaoComParteRelacionada>(entidadeDados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), true));
                }
                else
                {
                    _entidades = new BindingList<Entidades.TransacaoComParteRelacionada>(entidadeDados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), false));
                }

                // Entries come back carrying only a domain code, so each one is swapped for the
                // full domain item with the same CodigoOpcao. If no option matches, the entry
                // keeps what was loaded; if several match, the last one wins.
                IList<Entidades.DetalheDominio> listaPosicaoContratual = ListarPosicaoContratualDoEmissor();
                for (int i = 0; i < _entidades.Count; i++)
                {
                    foreach (Entidades.DetalheDominio posicao in listaPosicaoContratual)
                    {
                        if (posicao.Dominio.CodigoOpcao == _entidades[i].CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao)
                        {
                            _entidades[i].CodPosicaoContratualdoEmissor = posicao;
                        }
                    }
                }
                // Deletions pending for this session start empty on every load.
                _entidadesExcluidos = new List<TransacaoComParteRelacionada>();
            }
        }
        /// <summary>
        /// Same load sequence as the other constructor, but onlyEnet is forwarded to both the
        /// document load and the reference form query.
        /// </summary>
        public TransacaoComParteRelacionadaNovoNegocios(int numeroSequencialDocumento, bool onlyEnet)
        {
            _dicionarioOperacao = new DicionarioOperacao<TransacaoComParteRelacionada>();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _documento = new DocumentoNegocios((long)numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = dados.Selecionar(_numeroSequencialDocumento, onlyEnet);
                _formularioReferencia.Documento = _documento;
            }
            using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {

                VersaoExecutavelSistemaDados versaoExecutavelNegocios = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);
                VersaoExecutavelSistema versaoLocal = versaoExecutavelNegocios.SelecionarUltimaVersao();
                if (versaoLocal != null && int.Parse(versaoLocal.NumeroVersaoExecutavelSistema) >= 13)
                {
                    _entidades = new BindingList<Entidades.TransacaoComParteRelacionada>(entidadeDados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), true));
                }
                else
                {
                    _entidades = new BindingList<Entidades.TransacaoComParteRelacionada>(entidadeDados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), false));
                }

                IList<Entidades.DetalheDominio> listaPosicaoContratual = ListarPosicaoContratualDoEmissor();
                for (int i = 0; i < _entidades.Count; i++)
                {
                    foreach (Entidades.DetalheDominio posicao in listaPosicaoContratual)
                    {
                        if (posicao.Dominio.CodigoOpcao == _entidades[i].CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao)
                        {
                            _entidades[i].CodPosicaoContratualdoEmissor = posicao;
                        }
                    }
                }
                _entidadesExcluidos = new List<TransacaoComParteRelacionada>();
            }
        }
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public Documento Documento { get { return this._documento; } }
        /// <summary>
        /// The lazy load calls Listar, which reads _documento, so it works only after a numbered
        /// constructor has set the document.
        /// </summary>
        public BindingList<TransacaoComParteRelacionada> ListaEntidade
        {
            get { if (this._entidades == null) Listar(); return this._entidades; }
            set { this._entidades = value; }
        }
        public DicionarioOperacao<TransacaoComParteRelacionada> DicionarioOperacao
        {
            get { return this._dicionarioOperacao; }
            set { this._dicionarioOperacao = value; }
        }


        /// <summary>
        /// The domain version comes from the document's own ControleDominio for this domain type
        /// when one exists; otherwise the latest stored version of that domain is used. The list is
        /// then fetched in the configured language for that version.
        /// </summary>
        IList<DetalheDominio> ListarDominiosSemRelacionamento(TipoDominio tipoDominio)
        {
            int verDominio = 0;
            ControleDominio controle = null;
            controle = _documento.ControlesDominio.Find(delegate(Entidades.ControleDominio cd) { return cd.CodigoDominio == (int)tipoDominio; });

            if (controle == null)
            {
                VersaoDominio vd = new VersaoDominio();
                using (VersaoDominioDados versaoDominioDados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    vd = versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
                }
                verDominio = vd.NumeroVersaoDominio;
            }
            else
            {
                verDominio = controle.NumeroVersaoDominio;
            }

            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<Entidades.DetalheDominio> listaDetalheDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, verDominio, 1, tipoDominio, TipoDominio.Invalido, 0);
            return listaDetalheDominio;
        }
        /// <summary>
        /// Finds the currency-scale option whose code equals the document's CodigoEscalaMoeda,
        /// using the version chosen by ListarDominiosSemRelacionamento, and returns its
        /// description.
        /// </summary>
        public string RecuperarEscalaMoeda()
        {
            List<DetalheDominio> listaDetalheDominio = new List<DetalheDominio>(ListarDominiosSemRelacionamento(TipoDominio.EscalaMoeda));
            Entidades.DetalheDominio valorDescricao = listaDetalheDominio.Find(delegate(Entidades.DetalheDominio d) { return d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda; });
            return valorDescricao.DescricaoOpcaoDominio;
        }        

        /// <summary>
        /// The entries are copied into a plain List, because that is the type handed to the
        /// serializer; the path argument is treated as a folder.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<Entidades.TransacaoComParteRelacionada> lista = new List<Entidades.TransacaoComParteRelacionada>();
            lista.AddRange(_entidades);
            if(_entidades != null)
            {
                Serializador.SerializarXml(lista, caminhoArquivo);
            }
        }
        /// <summary>
        /// Builds the path by the same rule as ImportarXmlQuadro: the path is treated as a file if
        /// ".xml" appears anywhere in it, otherwise as a folder. Every item is then stamped with
        /// the document number in parametros[0] and inserted through Salvar(list). The method
        /// always returns null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            List<TransacaoComParteRelacionada> TransacaoComParteRelacionadaList = null;
            try
            {
                // The check is a substring test, so "dados.xml.bak" is also treated as a file
                // path.
                if(!caminhoArquivo.Contains(".xml"))
                    caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
                TransacaoComParteRelacionadaList = Serializador.DeserializarXml<List<TransacaoComParteRelacionada>>(caminhoArquivo);
                // parametros[0] must be present and convertible to int; it overrides any
                // NumSeqDocm stored in the file.
                TransacaoComParteRelacionadaList.ForEach(item => item.NumSeqDocm = Convert.ToInt32(parametros[0]));
                if (TransacaoComParteRelacionadaList != null)
                {
                    Salvar(TransacaoComParteRelacionadaList);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;
        }
        /// <summary>
        /// Replaces every entry of the given document with the file's contents: it checks that the
        /// file deserializes, deletes the existing rows by document number, then delegates to
        /// ImportarXml, which reads the file a second time and inserts each item.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The file is read before the delete, so an unreadable file leaves the entries in place.
            if (Serializador.DeserializarXml<List<TransacaoComParteRelacionada>>(caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML) == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                entidadeDados.Excluir(Convert.ToInt32(numeroSequencialDocto));
            }
            // The long document number becomes parametros[0] and is converted to int inside
            // ImportarXml.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Produces one Validador for each failing field of each entry. Each field validator
        /// signals failure by throwing, and the catch block turns the exception message into an
        /// error tagged with the base field tag plus a suffix. For example, with base tag "T", a
        /// missing name yields TagCampo "T1". The suffixes used are 1 to 10, 12, 13, 15 and 16.
        /// </summary>
        public override IList<Entidades.Validador> VerificarErros()
        {
            Entidades.Validador erro = null;
            List<Entidades.Validador> listaRetorno = new List<Entidades.Validador>();
            string tagCampo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Entidades.Documento documento = new Entidades.Documento();
            DocumentoNegocios docNeg = new DocumentoNegocios();
            // The document is read again from storage here instead of using _documento, and its
            // number and type select the tag of this form in the group tree.
            documento = docNeg.Selecionar(this._numeroSequencialDocumento);
            tagCampo = arvore.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento,documento.CodigoTipoDocumento, "FormularioTransacoesPartesRelacionadasNovo");

            // Resolves each error's TipoExcecao from its tag; every call in this method asks with
            // TipoVerificacaoErro.Vazio, whatever the cause of the failure.
            GrupoQuadroCampoNegocios controleGrupoQuadroCampo = new GrupoQuadroCampoNegocios(tagCampo, this._numeroSequencialDocumento);

            // Reading ListaEntidade may trigger Listar. An empty list adds a single error under
            // the bare base tag, and the loop below adds nothing.
            if (this.ListaEntidade.Count <= 0)
            {
                try
                {
                    // Thrown and caught at once so the stored message comes from
                    // ValorInvalidoExcecao, the same way as for the field checks below.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo;
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
            }
            foreach (Entidades.TransacaoComParteRelacionada trc in this.ListaEntidade)
            {
                #region Nome da Parte Relacionada

                try
                {
                    this.ValidarNomeParteRelacionada(trc.NomePateRelc);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "1";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }

                #endregion

                #region Relação das Parte Relacionada e o Emissor

                try
                {
                    this.ValidarRelacaoPastesEmissor(trc.DescRelcPateRelcEmss);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "2";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }

                #endregion

                #region Data da Transação

                try
                {
                    // The date is turned into text because the validator checks for a blank or
                    // masked value before parsing it.
                    this.ValidarDataTransacao(trc.DataTnsa.ToString());
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "3";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Objeto do Contrato

                try
                {
                    this.ValidarObjetoContrato(trc.DescObjtCotr);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "4";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Valor do montante envolvido na negociação (R$)

                try
                {
                    // The amount is passed as text so ValidarDecimal can parse it with the
                    // configured culture.
                    this.ValidarValorMontanteEnvolvido(trc.ValMontEnvldoNeg.ToString());
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "5";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Saldo existente ao final do período coberto pelas demonstrações financeiras

                try
                {
                    this.ValidarSaldoExistente(trc.ValSaldExis);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "6";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Valor do montante correspondente à parcela da parte relacionada do interesse na negociação

                try
                {
                    this.ValidarValorMontanteCorrespondenteInteresse(trc.ValMontItresePateRelc.ToString());
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "7";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Garantias e seguros relacionados à transação

                try
                {
                    this.ValidarGarantiasSegurosRelacionados(trc.DescGarnSeguRelc);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "8";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Duração da transação, incluindo datas para liquidação ou extinção

                try
                {
                    this.ValidarDuracaoTransacao(trc.DescDuraTnsa);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "9";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Condições para rescisão ou extinção

                try
                {
                    this.ValidarCondicaoRescisaoExtincao(trc.DescCondResc);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "10";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion

                #region Natureza do(s) débito(s), caso a transação envolva operação de empréstimo ou capitalização

                try
                {
                    // The loan indicator gates the check: the description is required only when
                    // IndTnsaEDvda is true.
                    this.ValidarNaturezaDosDebitos(trc.IndTnsaEDvda, trc.DescNatDebRazOprc);
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "12";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }

                #endregion

                #region Valor da taxa de juros, caso aplicável

                try
                {
                    // The rate is checked only for loan transactions; otherwise any stored value
                    // passes.
                    this.ValidarValorTaxaJuros(trc.IndTnsaEDvda, trc.FatTaxaJuro.ToString());
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "13";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }

                #endregion

                #region Posição contratual do emissor em relação à transação realizada com a parte relacionada

                try
                {
                    // The numeric code is stringified, so 0 fails as "not selected" in
                    // ValidarPosicaoContratualDoEmissor.
                    this.ValidarPosicaoContratualDoEmissor(trc.CodigoOpcaoPosicao.ToString());
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "15";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }

                try
                {
                    // A free-text description is required only when the chosen position is the
                    // Outras option; this reads the resolved domain item, not CodigoOpcaoPosicao.
                    if (trc.CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao == (int)TipoPosicaoContratualdoEmissor.Outras)
                    {
                        this.ValidarDescricaoPosicaoContratualDoEmissor(true, trc.DescOutraPosicaodoCretor);
                    }
                }
                catch (Exception bex)
                {
                    erro = new Entidades.Validador();
                    erro.MensagemExcecao = bex.Message;
                    erro.OrigemExcecao = "TransacaoComParteRelacionada";
                    erro.TagCampo = tagCampo + "16";
                    erro.TipoExcecao = controleGrupoQuadroCampo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Vazio);
                    listaRetorno.Add(erro);
                }
                #endregion
            }

            return listaRetorno;
        }
        /// <summary>
        /// Reloads from storage and discards any unsaved edits in _entidades. It fills two lists:
        /// _entidades gets the items copied from the loaded list, and that loaded list is what is
        /// returned, so callers that assign the result replace the field with the returned
        /// instance.
        /// </summary>
        public BindingList<TransacaoComParteRelacionada> Listar()
        {
            this._entidades = new BindingList<TransacaoComParteRelacionada>();
            BindingList<TransacaoComParteRelacionada> lEntidades;
            using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                // Always asks ListarTodos with true, unlike the constructors, where the flag
                // depends on the executable version.
                lEntidades = new BindingList<TransacaoComParteRelacionada>(entidadeDados.ListarTodos(Convert.ToInt32(_documento.NumeroSequencialDocumento), true));

                IList<Entidades.DetalheDominio> listaPosicaoContratual = ListarPosicaoContratualDoEmissor();

                // Matching here uses the entry's CodigoOpcaoPosicao, whereas the constructors
                // compare against CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao.
                for (int i = 0; i < lEntidades.Count; i++)
                {
                    foreach (Entidades.DetalheDominio posicao in listaPosicaoContratual)
                    {
                        if (posicao.Dominio.CodigoOpcao == lEntidades[i].CodigoOpcaoPosicao)
                        {
                            lEntidades[i].CodPosicaoContratualdoEmissor = posicao;
                        }
                    }
                }
                if (lEntidades != null)
                {
                    foreach (TransacaoComParteRelacionada entidade in lEntidades)
                        this._entidades.Add(entidade);
                }
            }
            return lEntidades;
        }
        /// <summary>
        /// All work runs in one TransactionScope. Queued deletions run first, then each entry's
        /// person is saved so its NumeroPessoa is known, and then the entry is inserted or updated.
        /// After that the list is reloaded, the queue is cleared, the document's pending status is
        /// updated and the scope is completed. If anything throws, the scope is disposed without
        /// Complete and _houveAlteracao stays set.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
                    {
                        foreach (Entidades.TransacaoComParteRelacionada entidadeExcluida in _entidadesExcluidos)
                        {
                            entidadeDados.Excluir(entidadeExcluida);
                        }

                        foreach (Entidades.TransacaoComParteRelacionada entidade in this.ListaEntidade)
                        {
                            // An entry without a person gets an empty Pessoa, so
                            // PessoaNegocios.Salvar always receives an object and the returned
                            // number can be stored.
                            if (entidade.PessoaCadastrada == null) entidade.PessoaCadastrada = new Pessoa();
                            entidade.PessoaCadastrada.NumeroPessoa = new PessoaNegocios().Salvar(entidade.PessoaCadastrada);

                            // Insert or update is decided by looking up the pair (NumSeqDocm,
                            // NumIdtTnsaPateRelc) in storage: no row means a new entry.
                            if (entidadeDados.Selecionar(entidade.NumSeqDocm, entidade.NumIdtTnsaPateRelc, true) == null)
                            {
                                entidadeDados.Salvar(entidade, (int)TipoDocumento.FormularioTransacoesPartesRelacionadasNovo);
                            }
                            else
                            {
                                entidadeDados.Atualizar(entidade, (int)TipoDocumento.FormularioTransacoesPartesRelacionadasNovo);
                            }

                        }
                    }
                    // The reload runs inside the scope, so it reads the rows just written by this
                    // transaction.
                    this.ListaEntidade = Listar();
                    _entidadesExcluidos = new List<TransacaoComParteRelacionada>();
                    this.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            this._houveAlteracao = false;
        }
        /// <summary>
        /// Used by XML import: every item is inserted, with no existence check, and neither
        /// _entidades nor the deletion queue is touched. When an item has a party name but its
        /// person has none, the person takes that name and is typed as Juridica before it is saved.
        /// </summary>
        public void Salvar(List<TransacaoComParteRelacionada> transacoes)
        {
            try
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
                    {
                        foreach (Entidades.TransacaoComParteRelacionada entidade in transacoes)
                        {
                            if (entidade.PessoaCadastrada == null) entidade.PessoaCadastrada = new Pessoa();
                            if (!string.IsNullOrEmpty(entidade.NomePateRelc) && string.IsNullOrEmpty(entidade.PessoaCadastrada.NomePessoa))
                            {
                                entidade.PessoaCadastrada.NomePessoa = entidade.NomePateRelc;
                                entidade.PessoaCadastrada.TipoPessoa = TipoPessoa.Juridica;
                            }
                            entidade.PessoaCadastrada.NumeroPessoa = new PessoaNegocios().Salvar(entidade.PessoaCadastrada);
                            entidadeDados.Salvar(entidade, (int)TipoDocumento.FormularioTransacoesPartesRelacionadasNovo);
                        }
                    }
                    // The document number comes from the constructor field here, not from
                    // _documento as in the other overload.
                    this.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            this._houveAlteracao = false;
        }
        /// <summary>
        /// Copies every entry of the old document into the new one by changing NumSeqDocm and
        /// inserting it. The old rows stay, and no TransactionScope is opened here.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                List<TransacaoComParteRelacionada> listaTransacaoParte = entidadeDados.ListarTodos((int)numeroSequencialDocumentoAntigo, true);
                foreach (TransacaoComParteRelacionada entidade in listaTransacaoParte)
                {
                    entidade.NumSeqDocm = (int)numeroSequencialDocumentoNovo;
                    entidadeDados.Salvar(entidade, (int)TipoDocumento.FormularioTransacoesPartesRelacionadasNovo);
                }
            }
        }
        /// <summary>
        /// Delegates the count to the data class for the document number given, not for the loaded
        /// document.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (TransacaoComParteRelacionadaDados entidadeDados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
                {
                    return entidadeDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The indexer is read before anything changes, so an out-of-range index throws and leaves
        /// both lists and the flag as they were.
        /// </summary>
        public void ExcluirItemLista(int indice)
        {
            _entidadesExcluidos.Add(_entidades[indice]);
            _entidades.RemoveAt(indice);
            _houveAlteracao = true;
        }

        /// <summary>
        /// The item is queued for deletion even when it is not in the list; only the first entry
        /// equal to it is removed. The loop stops right after Remove so enumeration does not
        /// continue over a modified list. The flag is set only when something was removed.
        /// </summary>
        public void ExcluirItemLista(TransacaoComParteRelacionada item)
        {
            _entidadesExcluidos.Add(item);
            foreach (TransacaoComParteRelacionada entidade in _entidades)
            {
                if (entidade.Equals(item))
                {
                    _entidades.Remove(entidade);
                    _houveAlteracao = true;
                    break;
                }
            }
        }
        /// <summary>
        /// An index inside 0..Count-1 replaces that slot; any other index, including -1, appends.
        /// For example, with Count 3, index 1 replaces the second item and index 3 adds a fourth.
        /// </summary>
        public void AdicionarItemLista(TransacaoComParteRelacionada item, int indice)
        {
            TransacaoComParteRelacionada itemAuxiliar = null;
            if (indice < _entidades.Count && indice > -1)
                itemAuxiliar = _entidades[indice];

            if (itemAuxiliar == null)
            {
                _houveAlteracao = true;
                _entidades.Add(item);
            }
            else
            {
                if (!(itemAuxiliar.Equals(item) && _carregamentoInicial) || _houveAlteracao == false)
                {
                    _houveAlteracao = true;
                }
                _entidades[indice] = item;
            }
        }

        ///////////////////// funcoes de validação -- inicio !! ///////////////////

        public void ValidarNomeParteRelacionada(string valor)
        {
            // Null or empty fails as required, but whitespace-only passes; 101 characters or more
            // fail on length.
            if (string.IsNullOrEmpty(valor)) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (valor.Length > 100) throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }
        public void ValidarRelacaoPastesEmissor(string valor)
        {
            // The text is trimmed before the blank test, but the length limit of 8000 applies to
            // the untrimmed value.
            if (valor.Trim() == string.Empty) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (valor.Length > 8000) throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }
        /// <summary>
        /// Slashes and spaces are stripped before the blank test, so an empty masked date such as "
        /// /  /    " counts as missing. Every later failure, including an unparsable string and the
        /// constitution-date check, surfaces as DATA_INVALIDA because the catch replaces the
        /// original exception.
        /// </summary>
        public void ValidarDataTransacao(string valor)
        {
            if (string.IsNullOrEmpty(valor.Replace("/", string.Empty).Trim()))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else
            {
                try
                {
                    this.ValidarDtConstituicaoExercicioSocial(DateTime.Parse(valor));
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
        }

        /// <summary>
        /// Rejects dates on or before the company constitution date taken from the cadastral form
        /// of the related document. The check is skipped when the document, its related document or
        /// that form is not found.
        /// </summary>
        void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            Torvazo.Formularios.Dados.FormularioCadastralDados formCadastralDados = new FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");
            Entidades.FormularioCadastral formCadastral = new FormularioCadastral();

            int seqDocDFP = (int)_numeroSequencialDocumento;
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Torvazo.Formularios.Entidades.Documento documento = documentoNegocios.Selecionar(Convert.ToInt64(seqDocDFP.ToString()));
            if (documento != null && documento.DocumentoRelacionado != null)
            {
                formCadastral = formCadastralDados.Selecionar(Convert.ToInt64(documento.DocumentoRelacionado.ToString()));
                if (formCadastral != null)
                {
                    if (dt <= formCadastral.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
        }

        public void ValidarObjetoContrato(string valor)
        {
            if (valor.Trim() == string.Empty) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        /// <summary>
        /// The value must parse as a decimal in the configured culture and may not exceed
        /// 9999999999999999, so 10000000000000000 fails; negative values pass.
        /// </summary>
        public void ValidarValorMontanteEnvolvido(string valor)
        {
            if (ValidarDecimal(valor))
            {
                if (Convert.ToDecimal(valor) > 9999999999999999) throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        public void ValidarSaldoExistente(string valor)
        {
            if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        public void ValidarValorMontanteCorrespondenteInteresse(string valor)
        {
            if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        public void ValidarGarantiasSegurosRelacionados(string valor)
        {
            if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        public void ValidarDuracaoTransacao(string valor)
        {
            if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        public void ValidarCondicaoRescisaoExtincao(string valor)
        {
            if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        /// <summary>
        /// Only loan transactions need a description; when emprestimo is false, any value passes.
        /// </summary>
        public void ValidarNaturezaDosDebitos(bool emprestimo, string valor)
        {
            if (emprestimo)
            {
                if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
        /// <summary>
        /// For a loan, the rate must parse and be at most 100, so "100" passes and "101" fails;
        /// non-loan entries skip the check entirely.
        /// </summary>
        public void ValidarValorTaxaJuros(bool emprestimo, string valor)
        {
            if (emprestimo)
            {
                if (ValidarDecimal(valor))
                {
                    if (Convert.ToDecimal(valor) > 100) throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
        }
        public void ValidarDescricaoPosicaoContratualDoEmissor(bool outraPosicao, string valor)
        {
            if (outraPosicao)
            {
                if (valor.Trim() == string.Empty) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
        /// <summary>
        /// Blank input or "0" both mean no position was chosen.
        /// </summary>
        void ValidarPosicaoContratualDoEmissor(string valor)
        {
            if (valor.Trim() == string.Empty || valor == "0") throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }
        /// <summary>
        /// The name is stored before it is checked, so a rejected value still ends up in
        /// _pessoaEntidade; the check throws when Funcoes.ValidarNomes returns false.
        /// </summary>
        public void AtribuirRazaoSocial(string valor)
        {
            if (this._pessoaEntidade == null) this._pessoaEntidade = new Entidades.Pessoa();
            this._pessoaEntidade.NomePessoa = valor;
            if (string.IsNullOrEmpty(valor)) throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (!Torvazo.Formularios.Utilidades.Funcoes.ValidarNomes(valor)) throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
        }

        /// <summary>
        /// A blank or whitespace value is ignored and nothing is stored. Otherwise the value is
        /// checked as a CPF for Fisica or as a CNPJ for Juridica, and it is stored, with its type,
        /// only after the check passes; any other person type is stored without a check.
        /// </summary>
        public void AtribuirCpfCnpj(TipoPessoa tipoPessoa, string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value.Trim()))
                {
                    if (tipoPessoa == TipoPessoa.Fisica)
                        if (!Funcoes.ValidarCpf(value)) throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    if (tipoPessoa == TipoPessoa.Juridica)
                        if (!Funcoes.ValidarCnpj(value)) throw new ValorInvalidoExcecao("VALOR_INVALIDO");

                    if (this._pessoaEntidade == null) this._pessoaEntidade = new Entidades.Pessoa();
                    this._pessoaEntidade.TipoPessoa = tipoPessoa;
                    this._pessoaEntidade.IdentificacaoPessoa = value;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void AtribuirPessoa(Pessoa pessoa)
        {
            this._pessoaEntidade = pessoa;
        }
        /// <summary>
        /// Expects AtribuirRazaoSocial, AtribuirCpfCnpj or AtribuirPessoa to have set
        /// _pessoaEntidade first.
        /// </summary>
        public string RetornarRazaoSocial()
        {
            return this._pessoaEntidade.NomePessoa;
        }

        public string RetornarCnpj()
        {
            return this._pessoaEntidade.IdentificacaoPessoa;
        }
        bool ValidarInteiro(string valor)
        {
            int valorInteiro;
            return Int32.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out valorInteiro) ? true : false;
        }
        bool ValidarLong(string valor)
        {
            long valorInteiro;
            return Int64.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out valorInteiro) ? true : false;
        }
        /// <summary>
        /// NumberStyles.Number accepts a sign, thousands separators, a decimal point and
        /// surrounding spaces, as defined by Idioma.Cultura.
        /// </summary>
        bool ValidarDecimal(string valor)
        {
            decimal valorDecimal;
            return decimal.TryParse(valor, NumberStyles.Number, Idioma.Cultura, out valorDecimal) ? true : false;
        }
        /// <summary>
        /// Blank or masked-empty input returns false when optional and throws CAMPO_OBRIGATORIO
        /// when required; non-blank text either parses, returning true, or throws DATA_INVALIDA.
        /// </summary>
        bool ValidarData(string valor, bool obrigatorio)
        {
            DateTime data = default(DateTime);
            if (!string.IsNullOrEmpty(valor.Replace("/", string.Empty).Trim()))
            {
                if (DateTime.TryParse(valor, Idioma.Cultura, DateTimeStyles.None, out data))
                {
                    return true;
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            else
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Codes are compared as exact strings, so "3" matches option 3 but " 3" or "03" do not.
        /// Empty input throws when required and returns false otherwise.
        /// </summary>
        bool ValidarOpcaoDominio(string codigoOpcao, IList<Entidades.DetalheDominio> dominio, bool obrigatorio)
        {
            bool valido = false;
            if (string.IsNullOrEmpty(codigoOpcao))
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    return false;
                }
            }
            foreach (Entidades.DetalheDominio item in dominio)
            {
                if (item.Dominio.CodigoOpcao.ToString().Equals(codigoOpcao))
                {
                    valido = true;
                    break;
                }
            }
            return valido;
        }
        /// <summary>
        /// Uses the inherited ListarDominios, not the local ListarDominiosSemRelacionamento, so the
        /// domain version is not chosen from the document here.
        /// </summary>
        public IList<DetalheDominio> ListarPosicaoContratualDoEmissor()
        {
            return this.ListarDominios(TipoDominio.PosicaoContratualDoEmissor);
        }

        public IList<Pessoa> ListarPessoas()
        {
            return new PessoaNegocios().Pessoas();
        }

        ///////////////////// funcoes de validação -- fim!! ///////////////////
    }
}
