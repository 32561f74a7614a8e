/*
 * Business layer for one document's recognized administrator remuneration records: each record has
 * a fiscal-year total and a list of per-órgão breakdowns. The numbered constructors load the
 * document, its FormularioReferencia and the stored records into _entidades. The screen then edits
 * that list through AdicionarItemLista and ExcluirItemLista, and Salvar writes the queued
 * deletions, inserts or updates each record, rewrites its órgão rows, and reloads from the
 * database. VerificarErros runs every field rule over the in-memory list and turns each thrown
 * ValorInvalidoExcecao into a Validador tagged by field. XML export and import, and copying
 * records from an older document into a newer one, reuse the same data classes, which are keyed by
 * the signature constants.
 */
using System.Windows.Forms;

namespace Torvazo.Formularios.Negocios
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Transactions;

    using Torvazo.Formularios.Dados;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Negocios.Interfaces;
    using Torvazo.Formularios.Utilidades;

    /// <summary>
    /// Classe <see cref="RemuneracaoReconhecidaAdministradoresNegocios"/> criada para definir métodos de negócios de <see cref="RemuneracaoReconhecidaAdministradores"/>
    /// </summary>
    public class RemuneracaoReconhecidaAdministradoresNegocios : NegociosBase, IRemuneracaoReconhecidaAdministradoresNegocios
    {
        #region Constantes

        /// <summary>
        /// Nome do arquivo XML
        /// </summary>
        private const string NOME_ARQUIVO_XML = "RemuneracaoReconhecidaAdministradores.xml";

        /// <summary>
        /// Assinatura para as classes de <see cref="RemuneracaoReconhecidaAdministradoresDados"/>
        /// </summary>
        private const string ASSINATURA_CLASSE_DADOS = "9420D68E-23A3-4DFE-BC95-597BD88B56A1";

        /// <summary>
        /// Assinatura para as classes de <see cref="RemuneracaoReconhecidaOrgaoDados"/>
        /// </summary>
        private const string ASSINATURA_CLASSE_DADOS_ORGAO = "6737A4A6-FC80-4214-9061-92731D90EBD4";

        /// <summary>
        /// Assinatura para as classes de <see cref="FormularioReferencia"/>
        /// </summary>
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";

        /// <summary>
        /// Assinatura para as classes de Domínio
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        #endregion

        #region Atributos

        /// <summary>
        /// Lista de entidades <see cref="RemuneracaoReconhecidaAdministradores"/>
        /// </summary>
        private BindingList<RemuneracaoReconhecidaAdministradores> _entidades;

        /// <summary>
        /// Lista de entidades de <see cref="RemuneracaoReconhecidaAdministradores"/> excluidos da base de dados
        /// </summary>
        private List<RemuneracaoReconhecidaAdministradores> _entidadesExcluidos;

        /// <summary>
        /// Dicionário de operações para <see cref="RemuneracaoReconhecidaAdministradores"/>
        /// </summary>
        private DicionarioOperacao<RemuneracaoReconhecidaAdministradores> _dicionarioOperacao;

        /// <summary>
        /// Atributo para numero sequencial do documento
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Variavel para armazenar <see cref="FormularioReferencia"/>
        /// </summary>
        private FormularioReferencia _formularioReferencia;

        /// <summary>
        /// Armazenar <see cref="Documento"/>
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Indica se a tela foi carregada
        /// Utilizada para verificar se somente passou o mouse por cima dos objetos das telas
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Indica se a tela de informações foi alterada
        /// </summary>
        private bool _houveAlteracao = false;

        //Conter detalhes de domínios que serão utilizados em mais de uma entidade
        private BindingList<DetalheDominio> _especieAcoes;
        private BindingList<DetalheDominio> _classeAcoes;

        #endregion
        #region Construtores
        /// <summary>
        /// Cria uma instância de <see cref="RemuneracaoReconhecidaAdministradoresNegocios"/>
        /// </summary>
        public RemuneracaoReconhecidaAdministradoresNegocios()
        {
        }

        /// <summary>
        /// Cria uma instância de <see cref="RemuneracaoReconhecidaAdministradoresNegocios"/>
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public RemuneracaoReconhecidaAdministradoresNegocios(long numeroSequencialDocumento)
        {
            // Order matters here. The document is loaded first because the reference form below is
            // attached to it and Listar reads its number. An instance built with the parameterless
            // constructor skips all of this and leaves these fields null.
            this._dicionarioOperacao = new DicionarioOperacao<RemuneracaoReconhecidaAdministradores>();
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            // The loaded document supplies the number that Listar queries by and the
            // CodigoTipoDocumento that Listar copies onto each record's reference form.
            this._documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();

            // Sets the base class's own Documento member. The Documento property declared in this
            // class only returns _documento, so both are given the same object here.
            base.Documento = _documento;

            // The data object is disposed as soon as the reference form is read. The form's
            // Documento is then replaced with the already loaded _documento, so both share one
            // object.
            using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = formularioReferenciaDados.Selecionar(_numeroSequencialDocumento);
                _formularioReferencia.Documento = _documento;
            }

            // Listar fills _entidades as a side effect and also returns a separate list holding
            // the same records. Assigning the result here means _entidades ends up as that
            // returned list rather than the one Listar built internally.
            _entidades = this.Listar();
            // Each instance starts with an empty deletion queue, so nothing is deleted until
            // ExcluirItemLista is called.
            _entidadesExcluidos = new List<RemuneracaoReconhecidaAdministradores>();
        }

        /// <summary>
        /// Cria uma instância de <see cref="RemuneracaoReconhecidaAdministradoresNegocios"/>
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="onlyEnet">Indica se o serviço será chamado pelo Enet</param>
        public RemuneracaoReconhecidaAdministradoresNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Same sequence as the single-argument constructor, with onlyEnet passed on to the
            // DocumentoNegocios constructor, FormularioReferenciaDados.Selecionar and Listar so
            // each uses its onlyEnet overload.
            this._dicionarioOperacao = new DicionarioOperacao<RemuneracaoReconhecidaAdministradores>();
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();

            base.Documento = _documento;

            using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = formularioReferenciaDados.Selecionar(_numeroSequencialDocumento, onlyEnet);
                _formularioReferencia.Documento = _documento;
            }

            // Listar(bool) differs from Listar() in two ways. It reads the reference form through
            // the onlyEnet overload, and it does not copy _documento.CodigoTipoDocumento onto each
            // record's FormularioReferencia.Documento.
            _entidades = this.Listar(onlyEnet);
            _entidadesExcluidos = new List<RemuneracaoReconhecidaAdministradores>();
        }

        #endregion

        #region Propriedades de Negócios

        /// <summary>
        /// Indica se a tela de informações foi alterada
        /// </summary>
        public bool HouveAlteracao
        {
            // The screen reads this flag to decide whether there is something to save and may
            // reset it directly. Both Salvar overloads also clear it after a successful write.
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Indica se a tela foi carregada
        /// Utilizada para verificar se somente passou o mouse por cima dos objetos das telas
        /// </summary>
        public bool CarregamentoInicial
        {
            // AdicionarItemLista reads this value when it compares a replaced item with the
            // existing one.
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Obtém ou define <see cref="Documento"/>
        /// </summary>
        public Documento Documento
        {
            // Read-only view of _documento. After ImportarXml or ReaproveitarFormularioReferencia,
            // this is the bare Documento those methods created, not the one the constructor
            // loaded.
            get { return _documento; }
        }
        
        /// <summary>
        /// Obtém ou define uma lista de entidade <see cref="RemuneracaoReconhecidaAdministradores"/>
        /// </summary>
        public BindingList<RemuneracaoReconhecidaAdministradores> ListaEntidade
        {
            get
            {
                // Listar assigns _entidades itself, so its return value can be ignored here. The
                // fallback reads _documento.NumeroSequencialDocumento, so _documento must already
                // be set.
                if (_entidades == null)
                    this.Listar();

                return _entidades;
            }

            set
            {
                // Replaces the working list without touching _entidadesExcluidos. ImportarXml and
                // Salvar() both assign through this setter.
                _entidades = value;
            }
        }

        /// <summary>
        /// Propriedade para obter o dicionário de operações de <see cref="RemuneracaoReconhecidaAdministradores"/>
        /// </summary>
        public DicionarioOperacao<RemuneracaoReconhecidaAdministradores> DicionarioOperacao
        {
            // The numbered constructors create the dictionary empty, and the caller may replace
            // it.
            get { return _dicionarioOperacao; }
            set { _dicionarioOperacao = value; }
        }
        #endregion

        #region Métodos de Negócios

        #region IImportarExportarXml Membros

        /// <summary>
        /// Método utilizado para exportar objetos em XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será gerado a exportação</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // A backslash and the fixed file name are always appended, so caminhoArquivo must be a
            // directory. For example, "saida" becomes
            // "saida\RemuneracaoReconhecidaAdministradores.xml".
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<RemuneracaoReconhecidaAdministradores> lista = new List<RemuneracaoReconhecidaAdministradores>();
            // ListarExportar reads directly from the database and adds only the órgão rows. The
            // exported file therefore reflects saved data, not unsaved edits held in _entidades.
            lista = this.ListarExportar();

            // When the data layer returns null, no file is written and no error is raised.
            if (lista != null)
            {
                Serializador.SerializarXml(lista, caminhoArquivo);
            }
        }

        /// <summary>
        /// Método utilizado para importar objetos em XML
        /// </summary>
        /// <param name="caminhoArquivo">Diretorio para buscar o XML</param>
        /// <param name="parametros">Parâmetros adicionais para importar o XML</param>
        /// <returns>Resultado da importação</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Contains is an ordinal, case-sensitive substring test. A path ending in ".XML", or a
            // directory whose name contains ".xml", is used as it stands.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // A missing file is not an error: nothing is read or saved, and the method returns
            // null.
            FileInfo file = new FileInfo(caminhoArquivo);
            if (file.Exists)
            {
                try
                {
                    // The whole file is deserialized before any state changes. If this throws, the
                    // working list and _documento are left as they were.
                    List<RemuneracaoReconhecidaAdministradores> remuneracaoReconhecidaAdministradores = Serializador.DeserializarXml<List<RemuneracaoReconhecidaAdministradores>>(caminhoArquivo);
                    // Drops the records currently on screen. _entidadesExcluidos keeps whatever
                    // was queued, and Salvar will still delete those.
                    ListaEntidade = new BindingList<RemuneracaoReconhecidaAdministradores>();

                    // parametros must hold at least two values: [0] is the target document number
                    // and [1] is its type code. With fewer, indexing raises
                    // IndexOutOfRangeException. _documento becomes a new object carrying only that
                    // number, which Salvar then uses to reload and to update pendência.
                    _documento = new Documento();
                    _documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                    
                    remuneracaoReconhecidaAdministradores.ForEach(delegate(RemuneracaoReconhecidaAdministradores item)
                    {
                        // Every imported record is pointed at the target document and its type,
                        // whatever document the file was exported from.
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        item.FormularioReferencia.Documento.CodigoTipoDocumento = Convert.ToInt32(parametros[1]);
                        // Resetting the id to 0 makes Salvar treat each record as new, since it
                        // inserts when NumeroIdentificacao is 0 or less, and stores the id the
                        // database returns.
                        item.NumeroIdentificacao = 0;
                        ListaEntidade.Add(item);
                    });


                    if (this.ListaEntidade != null)
                    {
                        // Salvar writes the imported list, rewrites its órgão rows, reloads the
                        // list from the database and updates the document's pendência.
                        this.Salvar();
                    }
                }
                catch (Exception)
                {
                    // A bare throw passes the failure up with its original stack trace.
                    throw;
                }
            }

            // Returns null whether or not anything was imported, so callers cannot tell the two
            // cases apart from the result.
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // All records stored for the target document are deleted before the import begins,
            // outside any transaction shared with it. If the file is missing, ImportarXml saves
            // nothing, and the document is left with no records.
            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                dados.Excluir(numeroSequencialDocto);
            }

            // The type code comes from a fresh DocumentoNegocios lookup and is passed as
            // parametros[1], so the imported records take the target document's type.
            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto, new DocumentoNegocios().Selecionar(numeroSequencialDocto).CodigoTipoDocumento);
        }

        #endregion

        /// <summary>
        /// Metodo para verificar se a efetiva deve ser enviada ou restituida
        /// </summary>
        /// <returns>Lista de erros</returns>
        public override IList<Validador> VerificarErros()
        {
            // Collects every rule failure instead of stopping at the first. Each check runs in its
            // own try/catch, and each throw becomes one Validador. The records checked are
            // ListaEntidade, so unsaved edits on screen are what gets validated.
            Validador validador = null;
            List<Validador> erros = new List<Validador>();
            string tagCampo = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documentoEnviado = new Documento();
            DocumentoNegocios documento = new DocumentoNegocios();

            // The document is read again from the database. Its number and type code, together
            // with the form name, select this form's tag in the group/quadro/campo tree.
            documentoEnviado = documento.Selecionar(_numeroSequencialDocumento);
            tagCampo = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documentoEnviado.NumeroSequencialDocumento, documentoEnviado.CodigoTipoDocumento, "FormularioRemuneracaoReconhecidaAdministradores");

            // validar maps each field tag to its error type through RetornaExcecao. Every
            // Validador below queries it with TipoVerificacaoErro.Configuracao.
            GrupoQuadroCampoNegocios validar = new GrupoQuadroCampoNegocios(tagCampo, _numeroSequencialDocumento);

            if (ListaEntidade.Count <= 0)
            {
                try
                {
                    // The throw is caught at once, so this error is built the same way as the
                    // field errors. Its e.Message is stored directly, while the field errors below
                    // pass their text through LiteralTraduzida.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                    // The empty-list error carries the bare tag. The field errors below append a
                    // suffix to it.
                    validador.TagCampo = tagCampo;
                    validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                    erros.Add(validador);
                }
            }

            // The órgão administration domain is loaded once and reused for every name lookup in
            // the loop, instead of being fetched per error.
            List<DetalheDominio> dominio = new List<DetalheDominio>(this.ListarOrgaoAdministracao());

            foreach (RemuneracaoReconhecidaAdministradores item in ListaEntidade)
            {
                //Verificação para o Administrador
                try
                {
                    // Compares the record's declared total with the sum of its órgão totals. A
                    // failure here is reported once per record, not per órgão.
                    this.ValidarValorTotalRemuneracao(item);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    // The message is the translated literal for the exception text, followed by
                    // the exercício end date in dd/MM/yyyy. item.DatasExerciciosSociais must be
                    // non-null here, because Listar leaves it null when no exercício matches.
                    validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1}", LiteralTraduzida(e.Message).DescricaoLiteral, item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"));
                    validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                    // Suffixes identify the field: "2" is the record total; "3_1" to "3_3" are the
                    // órgão, its member count and its total; "4_x" are the fixed values; "5_x" the
                    // variable values; "6_x" the benefits; and "7" the observation. For example,
                    // with tag "ABC" a bad bonus is reported as "ABC5_1".
                    validador.TagCampo = tagCampo + "2";
                    validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                    erros.Add(validador);
                }
                // Each órgão row of each record goes through the same eighteen checks below. Every
                // message for an órgão adds that órgão's name after the exercício date.
                foreach (RemuneracaoReconhecidaOrgao orgao in item.RemuneracaoReconhecidaOrgao)
                {
                    //Verificação para o Orgão
                    try
                    {
                        this.ValidarOrgaoAdministrador(orgao.CodigoOrgaoAdministrador);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        // The órgão's name is found by matching the domain's CodigoOpcao against
                        // the row's code. When no entry matches, the message ends with an empty
                        // name instead of failing.
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "3_1";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        // QuantidadeMembros is cast to int before the range check.
                        this.ValidarQuantidadeMembros((int)orgao.QuantidadeMembros);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "3_2";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        // The whole órgão is passed, so this check covers both the range of its
                        // total and whether the total equals the sum of its twelve parts.
                        this.ValidarValorTotalRemuneracaoOrgao(orgao);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "3_3";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    //Valores fixos
                    try
                    {
                        // The four fixed-value checks share the range rule and are reported under
                        // suffixes 4_1 to 4_4.
                        this.ValidarValorFixoSalario(orgao.ValorFixoSalario);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "4_1";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorFixoBeneficios(orgao.ValorFixoBeneficios);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "4_2";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorFixoParticipacoesComites(orgao.ValorFixoParticipacoesComites);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "4_3";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorFixoOutros(orgao.ValorFixoOutros);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "4_4";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        // The value is passed together with the text, because a description is
                        // required only when ValorFixoOutros is above zero.
                        this.ValidarDescricaoOutrasRemuneracoesFixas(orgao.ValorFixoOutros, orgao.DescricaoOutrasRemuneracoesFixas);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "4_5";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    //Valores variaveis
                    try
                    {
                        // The five variable-value checks use the same range rule under suffixes
                        // 5_1 to 5_5.
                        this.ValidarValorVariavelBonus(orgao.ValorVariavelBonus);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "5_1";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorVariavelParticipacaoResultados(orgao.ValorVariavelParticipacaoResultados);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "5_2";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorVariavelParticipacoesReunioes(orgao.ValorVariavelParticipacoesReunioes);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "5_3";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorVariavelComissoes(orgao.ValorVariavelComissoes);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "5_4";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorVariavelOutros(orgao.ValorVariavelOutros);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "5_5";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        // Same dependency as the fixed description: the text is required only when
                        // ValorVariavelOutros is above zero.
                        this.ValidarDescricaoOutrasRemuneracoesVariaveis(orgao.ValorVariavelOutros, orgao.DescricaoOutrasRemuneracoesVariaveis);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "5_6";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    //Valores de pós emprego
                    try
                    {
                        // The three benefit checks use the same range rule under suffixes 6_1 to
                        // 6_3.
                        this.ValidarValorBeneficiosPosEmprego(orgao.ValorBeneficiosPosEmprego);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "6_1";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorBeneficiosCessacaoCargo(orgao.ValorBeneficiosCessacaoCargo);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "6_2";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        this.ValidarValorBeneficiosBaseadaAcoes(orgao.ValorBeneficiosBaseadaAcoes);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "6_3";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                    try
                    {
                        // Observacao is checked for each órgão and reported under suffix "7".
                        this.ValidarObservacao(orgao.Observacao);
                    }
                    catch (Exception e)
                    {
                        validador = new Validador();
                        DetalheDominio dt = dominio.Find(delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador;
                        });
                        validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1} - Orgão Adm: {2}", LiteralTraduzida(e.Message).DescricaoLiteral,
                            item.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy"),
                            dt == null ? string.Empty : dt.DescricaoOpcaoDominio);
                        validador.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        validador.TagCampo = tagCampo + "7";
                        validador.TipoExcecao = validar.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Configuracao);
                        erros.Add(validador);
                    }
                }
            }

            // An empty list means the records passed every rule.
            return erros;
        }
        #region Listar

        /// <summary>
        /// Método utilizado para listar os órgãos de administração do Domínio
        /// </summary>
        /// <returns>Órgãos de Administração</returns>
        public List<DetalheDominio> ListarOrgaoAdministracao()
        {
            // The domain entries are copied into a new list, so adding or removing entries in it
            // does not change what ListarDominios returned.
            List<DetalheDominio> dominioOrgaoAdministracao = new List<DetalheDominio>();
            dominioOrgaoAdministracao.AddRange(this.ListarDominios(TipoDominio.OrgaoAdministracao));
            return dominioOrgaoAdministracao;
        }

        /// <summary>
        /// Método para listar entidades
        /// </summary>
        /// <returns>Lista de entidades <see cref="RemuneracaoReconhecidaAdministradores"/></returns>
        public BindingList<RemuneracaoReconhecidaAdministradores> Listar()
        {
            // _entidades is reset before reading. If the read throws part way through, _entidades
            // holds only the records added so far.
            _entidades = new BindingList<RemuneracaoReconhecidaAdministradores>();
            BindingList<RemuneracaoReconhecidaAdministradores> lista;
            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                // Records are read by _documento's number, so _documento must be set. ImportarXml
                // and ReaproveitarFormularioReferencia point it at another document before calling
                // here.
                lista = new BindingList<RemuneracaoReconhecidaAdministradores>(dados.Listar(_documento.NumeroSequencialDocumento));
                if (lista != null)
                {
                    foreach (RemuneracaoReconhecidaAdministradores entidade in lista)
                    {
                        // The reference form and the exercício list are fetched again for each
                        // record, so a document with N records makes N calls of each.
                        entidade.FormularioReferencia = new FormularioReferenciaNegocios().Selecionar(_documento.NumeroSequencialDocumento);
                        // Convert.ToInt32 throws OverflowException when the document number is
                        // larger than int.MaxValue.
                        List<DatasExerciciosSociais> listaDatasDoEx = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento)).Listar();
                        // The predicate runs before the assignment, so it reads the exercício
                        // number from the object dados.Listar attached. Find then replaces that
                        // object with the full entry for the same number, or with null when none
                        // matches.
                        entidade.DatasExerciciosSociais = listaDatasDoEx.Find(delegate(DatasExerciciosSociais member)
                        {
                            return member.NumeroExercicioSocial == entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                        });
                        using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                        {
                            // Copies the loaded document's type code onto the record's reference
                            // form. Listar(bool) skips this step.
                            entidade.FormularioReferencia.Documento.CodigoTipoDocumento = _documento.CodigoTipoDocumento;
                            // After loading the record's órgão rows, each row is stamped with the
                            // parent's id, document number and exercício number, so later saves
                            // and checks see matching keys.
                            entidade.RemuneracaoReconhecidaOrgao = dadosOrgao.Listar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                            }

                        }
                        _entidades.Add(entidade);
                    }
                }
            }
            // Returns lista, a separate BindingList holding the same record objects that were
            // added to _entidades.
            return lista;
        }

        /// <summary>
        /// Método para listar entidades
        /// </summary>
        /// <returns>Lista de entidades <see cref="RemuneracaoReconhecidaAdministradores"/></returns>
        public BindingList<RemuneracaoReconhecidaAdministradores> Listar(bool onlyEnet)
        {
            // Same steps as Listar(), except that the reference form comes from the onlyEnet
            // overload and the document type code is not copied onto it.
            _entidades = new BindingList<RemuneracaoReconhecidaAdministradores>();
            BindingList<RemuneracaoReconhecidaAdministradores> lista;
            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                lista = new BindingList<RemuneracaoReconhecidaAdministradores>(dados.Listar(_documento.NumeroSequencialDocumento));
                if (lista != null)
                {
                    foreach (RemuneracaoReconhecidaAdministradores entidade in lista)
                    {
                        entidade.FormularioReferencia = new FormularioReferenciaNegocios().Selecionar(_documento.NumeroSequencialDocumento, onlyEnet);
                        List<DatasExerciciosSociais> listaDatasDoEx = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento)).Listar();
                        entidade.DatasExerciciosSociais = listaDatasDoEx.Find(delegate(DatasExerciciosSociais member)
                        {
                            return member.NumeroExercicioSocial == entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                        });
                        using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                        {
                            entidade.RemuneracaoReconhecidaOrgao = dadosOrgao.Listar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                            }

                        }
                        _entidades.Add(entidade);
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Método para listar entidades para exportação
        /// </summary>
        /// <returns>Lista de entidades <see cref="RemuneracaoReconhecidaAdministradores"/></returns>
        public List<RemuneracaoReconhecidaAdministradores> ListarExportar()
        {
            // Unlike Listar, this leaves _entidades alone and does not reload the reference form
            // or replace the exercício data. It keeps what dados.Listar filled in and adds only
            // the órgão rows.
            List<RemuneracaoReconhecidaAdministradores> lista;
            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                lista = new List<RemuneracaoReconhecidaAdministradores>();
                lista = dados.Listar(_documento.NumeroSequencialDocumento);
                if (lista != null)
                {
                    foreach (RemuneracaoReconhecidaAdministradores entidade in lista)
                    {
                        using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                        {
                            entidade.RemuneracaoReconhecidaOrgao = dadosOrgao.Listar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                // These keys are read from objects dados.Listar attached, so each
                                // record's DatasExerciciosSociais and
                                // FormularioReferencia.Documento must be non-null.
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                            }
                        }
                    }
                }
            }
            return lista;
        }
        #endregion
        #region Métodos de registro

        /// <summary>
        /// Método para salvar entidade
        /// </summary>
        public void Salvar()
        {
            // Steps run in this order: queued deletions; then, for each listed record, its órgão
            // rows are deleted, the record is inserted or updated, and its órgãos are written
            // again; then the list is reloaded and pendência is recalculated. Unlike Salvar(List),
            // this overload opens no TransactionScope.
            try
            {
                using (RemuneracaoReconhecidaAdministradoresDados administradoresDados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
                {
                    using (RemuneracaoReconhecidaOrgaoDados orgaoDados = new RemuneracaoReconhecidaOrgaoDados(Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                    {
                        // The queue is null only on an instance built with the parameterless
                        // constructor, such as the one ImportarXmlQuadro may be called on.
                        if (_entidadesExcluidos != null)
                        {
                            foreach (RemuneracaoReconhecidaAdministradores entidade in _entidadesExcluidos)
                            {
                                // Deletes the parent row of each queued record. This runs before
                                // the main loop, so the continue further down can skip these
                                // records.
                                administradoresDados.Excluir(entidade);
                            }
                        }

                        // Walks the working list, which still holds the records queued for
                        // deletion.
                        foreach (RemuneracaoReconhecidaAdministradores entidade in ListaEntidade)
                        {
                            // Órgão rows are deleted for every listed record, including queued
                            // ones, before anything is written. Only the órgãos currently on each
                            // record are written back, so órgãos removed on screen disappear from
                            // the database.
                            orgaoDados.Excluir(entidade);

                            // A record removed by its index is still listed; it was deleted above
                            // and is not written again.
                            if (_entidadesExcluidos != null && _entidadesExcluidos.Contains(entidade))
                                continue;

                            // An id of 0 or less means the record was never stored; ImportarXml
                            // sets it to 0 on purpose. The data class returns the new id, which is
                            // stored back so the órgão rows can reference it.
                            if (entidade.NumeroIdentificacao <= 0)
                            {
                                entidade.NumeroIdentificacao = administradoresDados.Salvar(entidade);

                                foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                                {
                                    orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                    orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                    orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                }
                            }
                            else
                            {
                                // An existing record keeps its id, and only its own row is
                                // updated. Its órgão rows were deleted above and are written again
                                // below.
                                administradoresDados.Atualizar(entidade);
                            }

                            // Each órgão gets the parent's current id, exercício and document
                            // number just before it is written, so the órgãos of a record inserted
                            // in this pass point to the new id.
                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                orgaoDados.Salvar(orgao);
                            }
                        }
                    }
                }

                // Reloads from the database so that stored ids and state replace the edited
                // objects. Listar fills _entidades, and then the setter replaces it with the
                // returned list.
                ListaEntidade = this.Listar();
                // The queued deletions are done, so the queue is emptied. If an earlier step
                // throws, this assignment is skipped and the queue keeps its entries for the next
                // attempt.
                _entidadesExcluidos = new List<RemuneracaoReconhecidaAdministradores>();

                //Verifica pendência
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                // Any failure is passed up, which also skips the reset of _houveAlteracao below,
                // so the screen still sees unsaved changes.
                throw ex;
            }

            // Reached only when every write, the reload and the pendência update have succeeded.
            _houveAlteracao = false;
        }
        /// <summary>
        /// Método para salvar entidade
        /// </summary>
        /// <param name="entidades">Lista de entidades a ser incluida em uma única transação</param>
        public void Salvar(List<RemuneracaoReconhecidaAdministradores> entidades)
        {
            // Writes the records passed in, not the working list, inside one ambient
            // TransactionScope together with the pendência update. If any call throws, Complete is
            // never reached, and work enlisted in the scope is rolled back when the scope is
            // disposed.
            try
            {
                using (TransactionScope transacaoEscopo = new TransactionScope(TransactionScopeOption.Required))
                {
                    using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
                    {
                        foreach (RemuneracaoReconhecidaAdministradores entidade in entidades)
                        {
                            dados.Salvar(entidade);
                        }
                    }

                    // Uses _numeroSequencialDocumento rather than _documento, so it always targets
                    // the document given to the constructor.
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);

                    // Marks the scope as successful. Disposing the scope without this call rolls
                    // the transaction back.
                    transacaoEscopo.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            _houveAlteracao = false;
        }
        #endregion


        /// <summary>
        /// Método para reaproveitar o FRE
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número sequencial do documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número sequencial do documento antigo</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Copies this form's records from an older document into a newer one. The dados object
            // opened here is reused for every parent insert below.
            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                // Runs first, with the new document's number, before the ExisteExecicioSocial3 and
                // ExisteExecicioSocial4 flags are read further down.
                this.VerificarExercicioSocial(numeroSequencialDocumentoNovo);

                // _documento is pointed at the old document so that Listar reads its records. As a
                // result, _entidades also holds those records, and _documento still refers to the
                // old number after this method returns.
                _documento = new Documento();
                _documento.NumeroSequencialDocumento = numeroSequencialDocumentoAntigo;

                // The bare _documento has no loaded type code, so Listar copies whatever a new
                // Documento holds onto each record's reference form.
                BindingList<RemuneracaoReconhecidaAdministradores> lista = this.Listar();

                using (RemuneracaoReconhecidaOrgaoDados orgaoDados = new RemuneracaoReconhecidaOrgaoDados(Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                {
                    // When VerificarNovaVersaoFRE returns true, every record is copied with its
                    // exercício number unchanged. Otherwise, only records that can move one
                    // exercício forward are copied.
                    if (this.VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                    {
                        foreach (RemuneracaoReconhecidaAdministradores entidade in lista)
                        {
                            // Moving the record to the new document before saving makes
                            // dados.Salvar insert it there. The returned id then replaces the old
                            // one on the object, so its órgãos link to the copy.
                            entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                            entidade.NumeroIdentificacao = dados.Salvar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                orgaoDados.Salvar(orgao);
                            }
                        }
                    }
                    else
                    {
                        foreach (RemuneracaoReconhecidaAdministradores entidade in lista)
                        {
                            // Shift rule: exercício 2 moves to 3 when the new document has an
                            // exercício 3, and 3 moves to 4 when it has an exercício 4. All other
                            // records are not copied. For example, old records for 1, 2 and 3 with
                            // both flags true produce new records for 3 and 4 only.
                            if (entidade.DatasExerciciosSociais.NumeroExercicioSocial == 2 && this.ExisteExecicioSocial3)
                            {
                                // The number is changed on the object before saving, so both the
                                // parent row and its órgão rows are stored with the shifted
                                // exercício.
                                entidade.DatasExerciciosSociais.NumeroExercicioSocial += 1;

                                entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                                entidade.NumeroIdentificacao = dados.Salvar(entidade);

                                foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                                {
                                    orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                    orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                    orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                    orgaoDados.Salvar(orgao);
                                }
                            }
                            else if (entidade.DatasExerciciosSociais.NumeroExercicioSocial == 3 && this.ExisteExecicioSocial4)
                            {
                                // This is an else branch within the same iteration, so a record
                                // just moved from 2 to 3 is not shifted again to 4.
                                entidade.DatasExerciciosSociais.NumeroExercicioSocial += 1;

                                entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                                entidade.NumeroIdentificacao = dados.Salvar(entidade);

                                foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                                {
                                    orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;
                                    orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                    orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                    orgaoDados.Salvar(orgao);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Método para buscar quantidade de registros
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Quantidade de registros</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Counts the stored records for whatever document number is passed in, not necessarily
            // this instance's. Because it reads the database, unsaved edits in _entidades are not
            // counted.
            try
            {
                using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(Database, ASSINATURA_CLASSE_DADOS))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region AdicionarExcluirItemLista

        /// <summary>
        /// Método para excluir entidade da lista
        /// </summary>
        /// <param name="indice">Índice da entidade</param>
        public void ExcluirItemLista(int indice)
        {
            // Only queues the record; it stays in _entidades, and on screen, until Salvar deletes
            // it and reloads. An index outside the list throws ArgumentOutOfRangeException.
            // Calling this twice for one index queues the record twice, and Salvar then calls
            // Excluir twice.
            _entidadesExcluidos.Add(_entidades[indice]);
        }

        /// <summary>
        /// Método para excluir entidade da lista
        /// </summary>
        /// <param name="item">A entidade poderá conter apenas o atributo número identificação preenchido</param>
        public void ExcluirItemLista(RemuneracaoReconhecidaAdministradores item)
        {
            // The item may carry only its id, and Salvar passes it straight to the data class's
            // Excluir. It is not looked up in _entidades, so a separate listed copy is skipped in
            // Salvar only if Equals matches the two objects.
            _entidadesExcluidos.Add(item);
        }

        /// <summary>
        /// Método para Adicionar um item na lista de negócios
        /// </summary>
        /// <param name="item">Item a ser adicionado</param>
        /// <param name="indice">Indice da lista</param>
        public void AdicionarItemLista(RemuneracaoReconhecidaAdministradores item, int indice)
        {
            // An index from 0 to Count-1 replaces that entry; any other index, including -1,
            // appends. For example, with 3 items, index 3 appends a fourth and index 1 replaces
            // the second.
            RemuneracaoReconhecidaAdministradores itemAlterar = null;
            if (indice < _entidades.Count && indice > -1)
                itemAlterar = _entidades[indice];

            if (itemAlterar == null)
            {
                // Appending always counts as a change.
                _houveAlteracao = true;
                _entidades.Add(item);
            }
            else
            {
                //Se a tela já foi carregada indica que houve alteração
                if (!(itemAlterar.Equals(item) && _carregamentoInicial == true) || _houveAlteracao == false)
                {
                    // Whatever the comparison, the flag ends up true: if it was false, the
                    // right-hand operand already makes the condition true, and if it was true, it
                    // stays true.
                    _houveAlteracao = true;
                }

                // The new object takes the old one's position even when the two are equal, so the
                // list always holds the caller's instance.
                _entidades[indice] = item;
            }
        }

        #endregion

        #region Métodos para validar

        /// <summary>
        /// Valida se o valor do Orgão Administrador é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarOrgaoAdministrador(object valor)
        {
        }

        /// <summary>
        /// Valida se o valor da Quantidade de Membros é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarQuantidadeMembros(int valor)
        {
            try
            {
                // Negative counts fail and zero passes.
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o valor do Valor Total de Remuneração Administrador no Exercício é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorTotalRemuneracao(decimal valor)
        {
            try
            {
                // Accepts 0 up to 99,999,999,999,999,999 inclusive: -0.01 fails and 0 passes.
                // Every decimal value check below uses this same bound.
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Valida se o valor do Valor Total de Remuneração Administrador no Exercício é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorTotalRemuneracao(RemuneracaoReconhecidaAdministradores valor)
        {
            try
            {
                // The declared total is range-checked first, so an out-of-range total is reported
                // as VALOR_INVALIDO rather than as a mismatch.
                this.ValidarValorTotalRemuneracao(valor.ValorTotalRemuneracaoAdministradorExercicio);

                decimal valorTotalRemuneracao = 0;
                // Sums ValorTotalRemuneracao over the órgãos using decimal arithmetic. With no
                // órgãos the sum is 0, so the declared total must then also be 0.
                valor.RemuneracaoReconhecidaOrgao.ForEach(delegate(RemuneracaoReconhecidaOrgao member)
                {
                    valorTotalRemuneracao += member.ValorTotalRemuneracao;
                });
                // Requires exact equality: órgãos of 1,000.00 and 250.50 need a declared total of
                // exactly 1,250.50, and 1,250.49 fails.
                if (valorTotalRemuneracao != valor.ValorTotalRemuneracaoAdministradorExercicio)
                {
                    throw new ValorInvalidoExcecao("VALOR_TOTAL_DA_REMUNERACAO_NAO_CONFERE");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o valor do Valor Total de Remuneração do Orgão Administrador no Exercício é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorTotalRemuneracaoOrgao(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o valor do Valor Total de Remuneração do Orgão Administrador no Exercício é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorTotalRemuneracaoOrgao(RemuneracaoReconhecidaOrgao valor)
        {
            try
            {
                // The órgão total is range-checked before it is compared with its parts.
                ValidarValorTotalRemuneracaoOrgao(valor.ValorTotalRemuneracao);

                // The total must equal the four fixed values, the five variable values and the
                // three benefit values added together. For example, salary 100, bonus 20 and
                // post-employment 5, with everything else 0, require a total of exactly 125.
                if (valor.ValorTotalRemuneracao != (valor.ValorFixoSalario + valor.ValorFixoBeneficios + valor.ValorFixoParticipacoesComites
                    + valor.ValorFixoOutros + (valor.ValorVariavelBonus + valor.ValorVariavelParticipacaoResultados + valor.ValorVariavelParticipacoesReunioes
                    + valor.ValorVariavelComissoes + valor.ValorVariavelOutros) + (valor.ValorBeneficiosPosEmprego + valor.ValorBeneficiosCessacaoCargo
                    + valor.ValorBeneficiosBaseadaAcoes)))
                {
                    throw new ValorInvalidoExcecao("VALOR_TOTAL_DA_REMUNERACAO_DO_ORGAO_NAO_CONFERE");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Fixo de Salário é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorFixoSalario(decimal valor)
        {
            try
            {
                // Same range as the totals: a negative salary is reported under suffix 4_1.
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Fixo de Benefícios Direto e Indireto é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorFixoBeneficios(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Fixo de Participações em Comitês é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorFixoParticipacoesComites(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Fixo de Outros é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorFixoOutros(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se a Descrição de outras Remunerações Fixas é valido
        /// </summary>
        /// <param name="valorFixoOutros">Valor Fixo informado</param>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarDescricaoOutrasRemuneracoesFixas(decimal valorFixoOutros, string valor)
        {
            // A positive ValorFixoOutros requires a description. A value of zero or below does
            // not, and then the text may be null or empty.
            if (valorFixoOutros > 0 && string.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // Length counts UTF-16 characters: 4,000 passes, 4,001 fails, and null is skipped.
            // When both rules are broken, only the missing-text error is reported, because it
            // throws first.
            if (valor != null && valor.Length > 4000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Valida se o Valor Variável de Bônus é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorVariavelBonus(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Variável de Participação nos Resultados é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorVariavelParticipacaoResultados(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Variável de Participações em Reuniões é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorVariavelParticipacoesReunioes(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Variável de Comissões é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorVariavelComissoes(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Variável de Outros é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorVariavelOutros(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se a Descrição de outras Remunerações Variáveis é valido
        /// </summary>
        /// <param name="valorVariavelOutros">Valor Variável informado</param>
        /// <param name="valor">Valor a ser validado</param>        
        public void ValidarDescricaoOutrasRemuneracoesVariaveis(decimal valorVariavelOutros, string valor)
        {
            // Same two rules as the fixed description, keyed on ValorVariavelOutros: a positive
            // value requires text, and the text may be at most 4,000 characters.
            if (valorVariavelOutros > 0 && string.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            if (valor != null && valor.Length > 4000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Valida se o Valor Total de Pós-Emprego é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorBeneficiosPosEmprego(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Total de Cessação do Cargo é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorBeneficiosCessacaoCargo(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se o Valor Total de Baseada em Ações é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarValorBeneficiosBaseadaAcoes(decimal valor)
        {
            try
            {
                if (valor < 0 || valor > 99999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Valida se a Observação é valido
        /// </summary>
        /// <param name="valor">Valor a ser validado</param>
        public void ValidarObservacao(string valor)
        {
            // valor may be null. The limit is 4000
            // characters.
            if (valor != null && valor.Length > 4000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Método utilizado para validar se o valor é Inteiro
        /// </summary>
        /// <param name="valor">Valor a ser convertido</param>
        /// <returns>Booleano informando se é valido ou não</returns>
        private bool ValidarInteiro(string valor)
        {
            int retorno;
            // Parses with Idioma.Cultura and NumberStyles.Integer, which allows surrounding
            // whitespace and a leading sign but no group separators. Null or empty input returns
            // false, and the parsed value is discarded.
            return int.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out retorno);
        }

        /// <summary>
        /// Método utilizado para validar se o valor é Inteiro
        /// </summary>
        /// <param name="valor">Valor a ser convertido</param>
        /// <returns>Booleano informando se é valido ou não</returns>
        private bool ValidarLong(string valor)
        {
            long retorno;
            // Same rules as ValidarInteiro with the long range, so a value such as 3,000,000,000
            // passes here but fails as an int.
            return long.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out retorno);
        }

        /// <summary>
        /// Método utilizado para validar se o valor é Decimal
        /// </summary>
        /// <param name="valor">Valor a ser convertido</param>
        /// <returns>Booleano informando se é valido ou não</returns>
        private bool ValidarDecimal(string valor)
        {
            decimal retorno;
            // NumberStyles.Number also allows group separators and a decimal point, read by
            // Idioma.Cultura's symbols. For example, under a culture that uses a comma for
            // decimals, "1.234,56" parses.
            return decimal.TryParse(valor, NumberStyles.Number, Idioma.Cultura, out retorno);
        }

        /// <summary>
        /// Método utilizado para validar se o valor é uma data valida
        /// </summary>
        /// <param name="valor">Valor a ser convertido</param>
        /// <returns>Booleano informando se é valido ou não</returns>
        private bool ValidarData(string valor, bool obrigatorio)
        {
            DateTime data = new DateTime();
            // Slashes and outer spaces are removed only for the emptiness test, so an unfilled
            // mask such as " / / " counts as empty while the original text is what gets parsed.
            // valor must not be null, because Replace is called on it.
            if (!string.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    // Any parse failure is reported as DATA_INVALIDA. The parsed date itself is
                    // never returned.
                    data = DateTime.Parse(valor, Idioma.Cultura);
                    return true;
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            else if (obrigatorio)
            {
                // Empty input throws CAMPO_OBRIGATORIO when required and returns false otherwise.
                // true is returned only for a date that parses.
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Método utilizado para converter o código de opção no dominio informado
        /// </summary>
        /// <param name="codigoOpcao">Código da opção</param>
        /// <param name="dominio">Domínio que será convertido</param>
        /// <param name="obrigatorio">Indica se é obrigatorio informar ou não</param>
        /// <returns>Booleano informando se é valido ou não</returns>
        private bool ValidarOpcaoDominio(string codigoOpcao, IList<DetalheDominio> dominio, bool obrigatorio)
        {
            bool retorno = false;

            // A null or empty code throws CAMPO_OBRIGATORIO when required and returns false
            // otherwise, without looking at the domain.
            if (string.IsNullOrEmpty(codigoOpcao))
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

                return false;
            }
            else
            {
                // An empty domain list returns false for any non-empty code.
                foreach (DetalheDominio item in dominio)
                {
                    // The option code's text is compared with ordinal equality, so "01" does not
                    // match code 1 and a leading space prevents a match. The first match ends the
                    // search.
                    if (item.Dominio.CodigoOpcao.ToString().Equals(codigoOpcao))
                    {
                        retorno = true;
                        break;
                    }
                }

                return retorno;
            }
        }
        #endregion

        #endregion
    }
}
