/*
 * Holds the rules for a form of share repurchase plans that belong to one document: it loads each
 * plan with its species and class entries, caches domain lookup lists, checks and stores field
 * values, and saves or copies the set. Callers pick a plan with AtribuirIndexPlano, then an entry
 * with AtribuirIndexAcoes; the field Atribuir methods parse text into that selection and throw on
 * bad input, and the Retornar methods read it back. VerificarErros replays those calls over every
 * plan in the working list and turns each exception into a Validador. Salvar rewrites the
 * document's rows in one transaction and reloads the list.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.ComponentModel;
using Torvazo.Formularios.Excecoes;
using System.Transactions;
using Torvazo.Formularios.Utilidades;
using System.Globalization;
using System.Collections;

namespace Torvazo.Formularios.Negocios
{

    /// <summary>
    /// Classe que implementa a regra de negócio do formulário 
    /// PlanoRecompraAcoes
    /// </summary>
    public class PlanoRecompraAcoesNegocios : NegociosBase
    {

        /// <summary>
        /// Hides the base class constant with new. ExportarXml and ImportarXml append it after a
        /// backslash to a directory path, so a folder path becomes that folder plus this file name.
        /// </summary>
        private new const string NOME_ARQUIVO_XML = "PlanoRecompraAcoes.xml";
        /// <summary>
        /// Each identifier below is passed with Database to one data-access constructor:
        /// ASSINATURA_CLASSE_DADOS to PlanoRecompraAcoesDados, ASSINATURA_FORMULARIO_REFERENCIA to
        /// FormularioReferenciaDados, ASSINATURA_VERSAO_DOMINIO to VersaoDominioDados and
        /// ASSINATURA_PLANO_CLASSE to PlanoRecompraClasseEspecieAcaoDados.
        /// </summary>
        const string ASSINATURA_CLASSE_DADOS = "334E1A17-5A94-48db-9148-96DD96E8F4E3";
        const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        const string ASSINATURA_PLANO_CLASSE = "E20B30C6-7FFE-47e6-82AF-86001B6FCD75";
        /// <summary>
        /// Species code that turns on the class rules. ValidarClasseAcoes checks the class against
        /// _classeAcoes only for this species, and ValidarQuantidadeAcoes scores the class only for
        /// it. It equals the related option 2 by which ListarClasseAcoes and SelecionarClasseAcoes
        /// filter the class domain.
        /// </summary>
        const Int32 CODIGO_OPCAO_ESPECIE_ACOES_PN = 2;

        /// <summary>
        /// Lookup lists for species, class and quotation-scale options. Each RetornarDescricao
        /// method reloads its list when it is null or empty, so an empty domain is queried again on
        /// every lookup.
        /// </summary>
        private BindingList<DetalheDominio> _especieAcoes = null;
        private BindingList<DetalheDominio> _classeAcoes = null;
        private BindingList<DetalheDominio> _fatorCotacao = null;
        /// <summary>
        /// Working list of plans: Salvar writes it back in full, VerificarErros walks it, and
        /// AtribuirIndexPlano picks from it.
        /// </summary>
        private List<HistoricoPlanoRecompra> _listaHistoricoPlanoRecompra = null;
        /// <summary>
        /// Current plan and current species/class entry that the Atribuir and Retornar methods act
        /// on. After AtribuirIndexPlano or AtribuirIndexAcoes with a valid index they are the list
        /// elements themselves, so writes land directly in the working list.
        /// </summary>
        private HistoricoPlanoRecompra _historicoPlanoRecompra = null;
        private HistoricoPlanoRecompraClasseEspecieAcao _historicoPlanoRecompraClasseEspecieAcao = null;

        private long _numeroSequencialDocumento;
        /// <summary>
        /// While true, every field Atribuir method and the Validar methods return at once, so
        /// values passed in are neither stored nor checked; ValidarQuantidadeAcoes then returns
        /// "0".
        /// </summary>
        private bool _carregamentoInicial = false;
        private FormularioReferencia _formularioReferencia = null;
        private Documento _documento = null;
        /// <summary>
        /// Set only through HouveAlteracao and cleared by Salvar after a successful save.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Last start date parsed by AtribuirDataInicioPeriodoRecompra.
        /// </summary>
        private DateTime _dataInicioPeriodo = DateTime.MinValue;
        /// <summary>
        /// Selected plan and entry positions, where -1 means none. AtribuirIndexAcoes reads
        /// _indexPlano, so a plan must be selected before an entry.
        /// </summary>
        private Int32 _indexPlano = -1;
        private Int32 _indexAcoes = -1;

        #region Construtores

        /// <summary>
        /// Construtor utilizado para inclusão padrão do documento  
        /// </summary>
        public PlanoRecompraAcoesNegocios()
        {

        }

        /// <summary>
        /// Loads everything for an existing document. The number must be set first because
        /// ListarPlanosRecompra reads it, and _documento must be loaded before any domain list
        /// because the version lookup searches _documento.ControlesDominio.
        /// </summary>
        public PlanoRecompraAcoesNegocios(Int64 numeroSequencialDocumento)
        {

            _numeroSequencialDocumento = numeroSequencialDocumento;

            _documento = new DocumentoNegocios(
                numeroSequencialDocumento).RetornarDocumento();

            // The reference form is read by document number and linked to the loaded document; the
            // using block disposes the data object once the read is done.
            using (FormularioReferenciaDados formRefDados =
                new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia =
                    formRefDados.Selecionar(_numeroSequencialDocumento);

                _formularioReferencia.Documento = _documento;
            }

            _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            // ListarPlanosRecompra returns a new BindingList, and AddRange copies its plan
            // references into this list; a document without plans gives an empty working list.
            _listaHistoricoPlanoRecompra.AddRange(ListarPlanosRecompra());
            if (_listaHistoricoPlanoRecompra == null || !(_listaHistoricoPlanoRecompra.Count > 0))
            {
                _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            }

            if (_listaHistoricoPlanoRecompra == null)
                _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            // A fresh plan and entry serve as the current selection until AtribuirIndexPlano or
            // AtribuirIndexAcoes picks list elements. Atribuir calls made before that write into
            // these detached objects, which Salvar does not store.
            if (_historicoPlanoRecompra == null)
                _historicoPlanoRecompra = new HistoricoPlanoRecompra();

            if (_historicoPlanoRecompraClasseEspecieAcao == null)
                _historicoPlanoRecompraClasseEspecieAcao = new HistoricoPlanoRecompraClasseEspecieAcao();

            // The species and class lists are loaded last. ListarPlanosRecompra may already have
            // filled them on demand while describing entries, and these calls replace them with
            // fresh copies.
            _especieAcoes = ListarEspecieAcoes();
            _classeAcoes = ListarClasseAcoes();
        }

        /// <summary>
        /// Carrega os dados dos formulários oriundos da ENET
        /// </summary>
        public PlanoRecompraAcoesNegocios(Int64 numeroSequencialDocumento, bool onlyEnet)
        {

            // Same sequence as the single-argument constructor, except that onlyEnet is passed to
            // DocumentoNegocios and to FormularioReferenciaDados.Selecionar; plans and domain
            // lists are read the same way.
            _numeroSequencialDocumento = numeroSequencialDocumento;

            _documento = new DocumentoNegocios(
                numeroSequencialDocumento, onlyEnet).RetornarDocumento();

            using (FormularioReferenciaDados formRefDados =
                new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia =
                    formRefDados.Selecionar(_numeroSequencialDocumento, onlyEnet);

                _formularioReferencia.Documento = _documento;
            }

            _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            _listaHistoricoPlanoRecompra.AddRange(ListarPlanosRecompra());
            if (_listaHistoricoPlanoRecompra == null || !(_listaHistoricoPlanoRecompra.Count > 0))
            {
                _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            }

            if (_listaHistoricoPlanoRecompra == null)
                _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            if (_historicoPlanoRecompra == null)
                _historicoPlanoRecompra = new HistoricoPlanoRecompra();

            if (_historicoPlanoRecompraClasseEspecieAcao == null)
                _historicoPlanoRecompraClasseEspecieAcao = new HistoricoPlanoRecompraClasseEspecieAcao();

            _especieAcoes = ListarEspecieAcoes();
            _classeAcoes = ListarClasseAcoes();
        }


        #endregion

        #region Properties
        /// <summary>
        /// Flag kept for callers. Inside this class only Salvar writes it, setting it to false.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// When set to true, the Atribuir and Validar methods skip both storing and checking.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Document loaded by the constructors, by ReaproveitarFormularioReferencia or again by
        /// Salvar; it stays null after the parameterless constructor until one of those runs.
        /// </summary>
        public Documento Documento
        {
            get
            {
                return _documento;
            }
        }

        /// <summary>
        /// Returns the working list itself, not a copy, so changes made through it are what Salvar
        /// writes. The database is queried only when the list is null.
        /// </summary>
        public List<HistoricoPlanoRecompra> HistoricoPlanoRecompra
        {
            get
            {
                if (_listaHistoricoPlanoRecompra == null)
                    _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>(ListarPlanosRecompra());
                return _listaHistoricoPlanoRecompra;
            }
        }
        #endregion
        #region Método(s) Público(s)
        /// <summary>
        /// Copies the quotation-scale options, in the version chosen by
        /// ListarDominiosSemRelacionamento, into a BindingList.
        /// </summary>
        public BindingList<DetalheDominio> ListarFatorCotacao()
        {
            BindingList<DetalheDominio> listaFatorCotacao = new BindingList<DetalheDominio>();

            foreach (DetalheDominio detalheDominio in
                ListarDominiosSemRelacionamento(TipoDominio.Fator_Cotacao))
            {
                listaFatorCotacao.Add(detalheDominio);
            }
            return listaFatorCotacao;
        }

        /// <summary>
        /// Species options are the ones related to option 1 of Tipo_de_Especie_de_Acoes, related
        /// version 1.
        /// </summary>
        public BindingList<DetalheDominio> ListarEspecieAcoes()
        {
            BindingList<DetalheDominio> listaEspecieAcoes = new BindingList<DetalheDominio>();

            foreach (DetalheDominio detalheDominio in
                ListarDominiosComRelacionamento(TipoDominio.Especie_de_Acoes,
                TipoDominio.Tipo_de_Especie_de_Acoes, 1, 1))
            {
                listaEspecieAcoes.Add(detalheDominio);
            }
            return listaEspecieAcoes;
        }

        /// <summary>
        /// Class options are the ones related to option 2 of Especie_de_Acoes, related version 1.
        /// </summary>
        public BindingList<DetalheDominio> ListarClasseAcoes()
        {
            BindingList<DetalheDominio> listaClasseAcoes = new BindingList<DetalheDominio>();

            foreach (DetalheDominio detalheDominio in
                ListarDominiosComRelacionamento(TipoDominio.Tipo_de_Classe_de_Acoes,
                TipoDominio.Especie_de_Acoes, 1, 2))
            {
                // The prefix "Preferencial " is removed from each description in place, so the
                // DetalheDominio objects returned here carry the shortened text.
                // SelecionarClasseAcoes strips the prefix the same way from its own query.
                detalheDominio.DescricaoOpcaoDominio = detalheDominio.DescricaoOpcaoDominio.Replace("Preferencial ", string.Empty);
                listaClasseAcoes.Add(detalheDominio);
            }
            return listaClasseAcoes;
        }


        /// <summary>
        /// Picks the domain version in two steps: the version recorded for this domain in the
        /// document's ControlesDominio, or the latest version from VersaoDominioDados when the
        /// document has none. It then lists the options with related version 1, no related domain
        /// and related option 0. _documento must be loaded, since its controls are searched first.
        /// </summary>
        private IList<DetalheDominio> ListarDominiosSemRelacionamento
            (TipoDominio tipoDominio)
        {
            int numeroVersaoDominio = 0;
            ControleDominio controleDominio = null;

            // Find returns the first control whose CodigoDominio equals the enum's integer value,
            // or null.
            controleDominio = _documento.ControlesDominio.Find(
                delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                });

            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (VersaoDominioDados versaoDominioDados =
                    new VersaoDominioDados(Database,
                    ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio =
                        versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
                }
                numeroVersaoDominio = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                numeroVersaoDominio = controleDominio.NumeroVersaoDominio;
            }


            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(
                Idioma.IdiomaConfigurado, numeroVersaoDominio,
                1,
                tipoDominio, TipoDominio.Nenhum, 0);
            return dominios;
        }

        /// <summary>
        /// Same version choice as ListarDominiosSemRelacionamento, but the options are filtered by
        /// a related domain, its version and an option code. For example ListarClasseAcoes asks for
        /// Tipo_de_Classe_de_Acoes options tied to option 2 of Especie_de_Acoes, version 1.
        /// </summary>
        private IList<DetalheDominio> ListarDominiosComRelacionamento
            (TipoDominio tipoDominio, TipoDominio tipoDominioRelacionado, Int32 versaoDominioRelacionado, short opcaoDominioRelacionado)
        {
            int numeroVersaoDominio = 0;
            ControleDominio controleDominio = null;

            controleDominio = _documento.ControlesDominio.Find(
                delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                });

            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (VersaoDominioDados versaoDominioDados =
                    new VersaoDominioDados(Database,
                    ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio =
                        versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
                }
                numeroVersaoDominio = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                numeroVersaoDominio = controleDominio.NumeroVersaoDominio;
            }
            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(
                Idioma.IdiomaConfigurado, numeroVersaoDominio,
                versaoDominioRelacionado, tipoDominio,
                tipoDominioRelacionado, opcaoDominioRelacionado);
            return dominios;
        }

        /// <summary>
        /// Lists the currency domain and returns the description whose option code equals the
        /// document's CodigoMoeda. When no option matches, Find yields null and reading its
        /// description raises NullReferenceException.
        /// </summary>
        public string RecuperarMoeda()
        {
            List<DetalheDominio> listaMoeda = new List<DetalheDominio>(ListarDominiosSemRelacionamento(TipoDominio.Identificacao_da_Moeda));
            DetalheDominio detalheDominio = listaMoeda.Find(
                 delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == _documento.CodigoMoeda; });

            return detalheDominio.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Linear search of the cached species list for the first option with this code, skipping
        /// null entries; an empty string comes back when none matches. For example code 2 returns
        /// the description of species option 2 when the list has it.
        /// </summary>
        public string RetornarDescricaoEspecieAcoes(int codigoOpcao)
        {
            string descricao = string.Empty;

            // Reloads when the cache is null or empty. This covers calls from ListarPlanosRecompra
            // inside the constructors, which run before the lists are first assigned.
            if (_especieAcoes == null || !(_especieAcoes.Count > 0))
            {
                _especieAcoes = ListarEspecieAcoes();
            }
            for (int i = 0; i < _especieAcoes.Count; i++)
            {
                DetalheDominio dominio = _especieAcoes[i];
                if (dominio != null)
                {
                    if (dominio.Dominio.CodigoOpcao == codigoOpcao)
                    {
                        descricao = dominio.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }
            return descricao;
        }

        /// <summary>
        /// Same search as RetornarDescricaoEspecieAcoes over the class list, whose descriptions
        /// already lack the "Preferencial " prefix. Class code 0 gives an empty string unless the
        /// domain has an option 0.
        /// </summary>
        public string RetornarDescricaoClasseAcoes(int codigoOpcao)
        {
            string descricao = string.Empty;

            if (_classeAcoes == null || !(_classeAcoes.Count > 0))
            {
                _classeAcoes = ListarClasseAcoes();
            }
            for (int i = 0; i < _classeAcoes.Count; i++)
            {
                DetalheDominio dominio = _classeAcoes[i];
                if (dominio != null)
                {
                    if (dominio.Dominio.CodigoOpcao == codigoOpcao)
                    {
                        descricao = dominio.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }
            return descricao;
        }

        /// <summary>
        /// Same search over the quotation-scale list, which is loaded on first use through
        /// ListarFatorCotacao; the constructors never load this cache.
        /// </summary>
        public string RetornarDescricaoEscalaCotacao(int codigoOpcao)
        {
            string descricao = string.Empty;

            if (_fatorCotacao == null || !(_fatorCotacao.Count > 0))
            {
                _fatorCotacao = ListarFatorCotacao();
            }
            for (int i = 0; i < _fatorCotacao.Count; i++)
            {
                DetalheDominio dominio = _fatorCotacao[i];
                if (dominio != null)
                {
                    if (dominio.Dominio.CodigoOpcao == codigoOpcao)
                    {
                        descricao = dominio.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }
            return descricao;
        }



        /// <summary>
        /// Exports what the database holds for the current document number, not the in-memory
        /// working list, so unsaved edits are left out. The target is the given directory plus a
        /// backslash and NOME_ARQUIVO_XML.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            List<HistoricoPlanoRecompra> listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            listaHistoricoPlanoRecompra.AddRange(ListarPlanosRecompra());
            if (listaHistoricoPlanoRecompra != null)
            {
                Serializador.SerializarXml(listaHistoricoPlanoRecompra, caminhoArquivo);
            }
        }
        /// <summary>
        /// Metodo para Importar o XML da PlanoRecompraAcoes
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that lacks ".xml" anywhere, compared case-sensitively, is taken as a
            // directory and gets the default file name appended after a backslash.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // parametros[0] must hold the target document number. It is turned into text and
            // parsed with Idioma.Cultura, so a boxed long or a numeric string both work; an empty
            // array raises IndexOutOfRangeException.
            long numeroSequencialDocto = Int64.Parse(parametros[0].ToString(), Idioma.Cultura);
            List<HistoricoPlanoRecompra> listaImportada = new List<HistoricoPlanoRecompra>();
            try
            {
                // The imported plans replace the working list and are saved under the given
                // number. Salvar deletes the document's existing rows first and overwrites the ids
                // read from the file with the ones the inserts return.
                listaImportada = Serializador.DeserializarXml<List<HistoricoPlanoRecompra>>(caminhoArquivo);

                if (listaImportada != null)
                {
                    _listaHistoricoPlanoRecompra = listaImportada;
                    _numeroSequencialDocumento = numeroSequencialDocto;
                    Salvar();
                }
                else
                {
                    // A null deserialization result is reported as an empty import.
                    throw new ValorInvalidoExcecao("PLANO_RECOMPRA_ACOES_NAO_IMPORTADO_VAZIO");
                }

            }
            catch (Exception)
            {
                throw;
            }
            // The result is always null; success shows only as the absence of an exception.
            return null;
        }

        /// <summary>
        /// Passes the document number as the single parameter, which ImportarXml reads from
        /// parametros[0].
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }
        /// <summary>
        /// Always throws, whatever the arguments.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Checks every plan in the working list and returns one Validador per failing field check,
        /// without stopping at the first failure. It reuses the Atribuir and Validar methods: each
        /// plan and entry becomes the current selection, each field is turned into text and passed
        /// back in, and any exception's message becomes the error. Because those calls store what
        /// they parse, the plans are rewritten in place, and afterwards the selection is the last
        /// plan and entry visited. With _carregamentoInicial true, only the checks for no plans and
        /// no entries can fire.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            Validador erro = null;
            List<Validador> listaErros = new List<Validador>();
            List<IdentificacaoRegistroErro> ListaErro = null;
            string grupoQuadroPlanoRecompraAcoes = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento docDocto = new Documento();
            DocumentoNegocios docctoNeg = new DocumentoNegocios();

            // The document is read again by number to get its type, which the tree lookup needs to
            // find the group tag of the "FormularioPlanoRecompraNovo" form. Every error tag is
            // this group plus a field suffix.
            docDocto = docctoNeg.Selecionar(_numeroSequencialDocumento);

            grupoQuadroPlanoRecompraAcoes = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(docDocto.NumeroSequencialDocumento, docDocto.CodigoTipoDocumento, "FormularioPlanoRecompraNovo");

            // grupo maps a tag to the exception type reported with each error.
            GrupoQuadroCampoNegocios grupoOri = new GrupoQuadroCampoNegocios(grupoQuadroPlanoRecompraAcoes, _numeroSequencialDocumento);
            GrupoQuadroCampoNegocios grupo = new GrupoQuadroCampoNegocios(grupoQuadroPlanoRecompraAcoes, _documento.NumeroSequencialDocumento);

            // An empty list yields a single VerificarExistencia error on the group tag. The
            // exception is thrown and caught at once, so its key reaches ex.Message the same way
            // as in the other checks.
            if (!(_listaHistoricoPlanoRecompra.Count > 0))
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "PlanoRecompraAcoes";
                    erro.TagCampo = grupoQuadroPlanoRecompraAcoes;
                    erro.TipoExcecao = grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                    listaErros.Add(erro);
                }

            for (int i = 0; i < _listaHistoricoPlanoRecompra.Count; i++)
            {
                ListaErro = new List<IdentificacaoRegistroErro>();
                // Makes the list element the current plan, so the Atribuir calls below write into
                // it.
                _historicoPlanoRecompra = _listaHistoricoPlanoRecompra[i];

                // ListaErro identifies the plan in every error raised for it. It holds the plan's
                // three dates as dd/MM/yyyy text, or "-" for DateTime.MinValue, under the suffixes
                // 1_1, 1_2 and 1_3.
                if (_historicoPlanoRecompra.DataDeliberacao != DateTime.MinValue)
                {
                    ListaErro.Add(new IdentificacaoRegistroErro(
                    grupoQuadroPlanoRecompraAcoes + "1_1",
                    _historicoPlanoRecompra.DataDeliberacao.ToString("dd/MM/yyyy")));
                }
                else
                {
                    ListaErro.Add(new IdentificacaoRegistroErro(
                    grupoQuadroPlanoRecompraAcoes + "1_1",
                    "-"));
                }

                if (_historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado != DateTime.MinValue)
                {
                    ListaErro.Add(new IdentificacaoRegistroErro(
                    grupoQuadroPlanoRecompraAcoes + "1_2",
                    _historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado.ToString("dd/MM/yyyy")));
                }
                else
                {
                    ListaErro.Add(new IdentificacaoRegistroErro(
                    grupoQuadroPlanoRecompraAcoes + "1_2",
                    "-"));
                }

                if (_historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado != DateTime.MinValue)
                {
                    ListaErro.Add(new IdentificacaoRegistroErro(
                    grupoQuadroPlanoRecompraAcoes + "1_3",
                    _historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado.ToString("dd/MM/yyyy")));
                }
                else
                {
                    ListaErro.Add(new IdentificacaoRegistroErro(
                    grupoQuadroPlanoRecompraAcoes + "1_3",
                    "-"));
                }

                #region Plano Recompra - Campos de Identificação
                try
                {
                    // Dates go through DateTime.ToString() in the current culture and are parsed
                    // back with Idioma.Cultura. The text is never empty, even for
                    // DateTime.MinValue, so CAMPO_OBRIGATORIO cannot come from this call.
                    AtribuirDataDeliberacao(_historicoPlanoRecompra.DataDeliberacao.ToString());
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "PlanoRecompraAcoes";
                    erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "1_1";
                    erro.TipoExcecao =
                    grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                    erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                    listaErros.Add(erro);
                }

                try
                {
                    // The start and end checks read the DataDeliberacao and
                    // DataInicialPeriodoRecompraAprovado that the calls just before them stored in
                    // the current plan, so this order must be kept.
                    AtribuirDataInicioPeriodoRecompra(_historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado.ToString());
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "PlanoRecompraAcoes";
                    erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "1_7";
                    erro.TipoExcecao =
                        grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                    erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                    listaErros.Add(erro);
                }

                try
                {
                    AtribuirDataFimPeriodoRecompra(_historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado.ToString());
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "PlanoRecompraAcoes";
                    erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "1_8";
                    erro.TipoExcecao =
                    grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                    erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                    listaErros.Add(erro);
                }

                try
                {
                    // Quantity 0 is passed, so ValidarReservasLucros applies only its empty and
                    // length rules here, not the positive-value rule.
                    AtribuirReservaLucros(_historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado.ToString());
                    ValidarReservasLucros(_historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado.ToString(), 0, true);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "PlanoRecompraAcoes";
                    erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "1_10";
                    erro.TipoExcecao =
                           grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                    erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                    listaErros.Add(erro);
                }

                try
                {
                    AtribuirCaracteristicasImportantes(_historicoPlanoRecompra.CaracteristicasImportantesAprovado);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "PlanoRecompraAcoes";
                    erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "1_9";
                    erro.TipoExcecao =
                    grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                    erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                    listaErros.Add(erro);
                }
                #endregion

                #region Plano Recompra - Espécies e Classes de Ações
                // A plan with no species/class entries gets one error on the group tag, without
                // the plan's identification list.
                if (_historicoPlanoRecompra.HistoricosPlanosRecompraClasseEspecieAcao.Count == 0 || _historicoPlanoRecompra.HistoricosPlanosRecompraClasseEspecieAcao == null)
                {
                    try
                    {
                        throw new ValorInvalidoExcecao("NENHUMA_ESPECIE_ACAO_ASSOCIADA");
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes;
                        erro.TipoExcecao = grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        listaErros.Add(erro);
                    }
                }

                foreach (HistoricoPlanoRecompraClasseEspecieAcao hct in _historicoPlanoRecompra.HistoricosPlanosRecompraClasseEspecieAcao)
                {
                    // Each entry becomes the current entry, so the Atribuir calls below write into
                    // it.
                    _historicoPlanoRecompraClasseEspecieAcao = hct;

                    try
                    {
                        // Codes are passed as integer text, so a missing species arrives as "0",
                        // which ValidarOpcaoDominio accepts only if the domain has an option 0.
                        // Class 0 skips ValidarClasseAcoes entirely.
                        AtribuirEspecieAcoes(_historicoPlanoRecompraClasseEspecieAcao.CodigoEspecieAcaoAdquirida.ToString());
                        ValidarEspecieAcoes(_historicoPlanoRecompraClasseEspecieAcao.CodigoEspecieAcaoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida, true);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_1";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }

                    try
                    {
                        AtribuirClasseAcoes(_historicoPlanoRecompraClasseEspecieAcao.CodigoClasseAcaoAdquirida.ToString());
                        ValidarClasseAcoes(_historicoPlanoRecompraClasseEspecieAcao.CodigoClasseAcaoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.CodigoEspecieAcaoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida, true);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_2";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }

                    try
                    {
                        // The predicted quantity must be positive;
                        // AtribuirQuantidadeAcoesPrevistas raises CAMPO_OBRIGATORIO for 0.
                        AtribuirQuantidadeAcoesPrevistas(_historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesPrevista.ToString().Replace(".", ""));
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_3";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }


                    try
                    {
                        AtribuirPercentualAcoesPrevistas(_historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoPrevista.ToString());
                        // The predicted percentage must also pass
                        // ValidarPercentualAcoesCirculacao, which rejects values above 100.
                        ValidarPercentualAcoesCirculacao(_historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoPrevista.ToString(), _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesPrevista, true);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_7";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }

                    try
                    {
                        AtribuirQuantidadeAcoes(_historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida.ToString().Replace(".", ""));
                        // ValidarQuantidadeAcoes receives the plan's reserves and this entry's
                        // species, class, price and acquired percentage. It reports missing values
                        // through its returned flag string, and only length or number errors throw
                        // here.
                        ValidarQuantidadeAcoes(_historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida.ToString().Replace(".", ""), _historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado.ToString(), _historicoPlanoRecompraClasseEspecieAcao.CodigoEspecieAcaoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.CodigoClasseAcaoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.PrecoMedioPonderadoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoAdquirida.ToString());
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_3";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }


                    try
                    {
                        // The price is assigned before AtribuirCodigoFatorCotacao runs, which
                        // reads it to decide whether a scale code is required.
                        AtribuirPrecoPonderado(_historicoPlanoRecompraClasseEspecieAcao.PrecoMedioPonderadoAdquirida.ToString());
                        ValidarPrecoPonderado(_historicoPlanoRecompraClasseEspecieAcao.PrecoMedioPonderadoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida, true);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_4";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }
                    try
                    {
                        // A positive price with scale code 0 fails with CAMPO_OBRIGATORIO: for
                        // example price 12.5 with code 0.
                        AtribuirCodigoFatorCotacao(_historicoPlanoRecompraClasseEspecieAcao.CodigoEscalaCotacao);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_6";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }

                    try
                    {
                        // The acquired percentage follows the same 0 to 100 rule as the predicted
                        // one, checked against the acquired quantity.
                        AtribuirPercentualAcoesCirculacao(_historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoAdquirida.ToString());
                        ValidarPercentualAcoesCirculacao(_historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoAdquirida.ToString(), _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida, true);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();
                        erro.MensagemExcecao = ex.Message;
                        erro.OrigemExcecao = "PlanoRecompraAcoes";
                        erro.TagCampo = grupoQuadroPlanoRecompraAcoes + "2_5";
                        erro.TipoExcecao =
                            grupo.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.VerificarExistencia);
                        erro.ListaIdentificacoesRegistrosErro.AddRange(ListaErro);
                        listaErros.Add(erro);
                    }
                }
                #endregion

            }

            return listaErros;
        }

        /// <summary>
        /// Reads the document's plans, then each plan's species/class entries by plan id, and fills
        /// each entry's species, class and scale descriptions from the cached lookup lists. Every
        /// call builds a new BindingList of new objects, so editing the result does not touch the
        /// working list.
        /// </summary>
        public BindingList<HistoricoPlanoRecompra> ListarPlanosRecompra()
        {
            BindingList<HistoricoPlanoRecompra> listaPlanosRecompra;
            using (PlanoRecompraAcoesDados dept =
                new PlanoRecompraAcoesDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                // The BindingList wraps the list returned by ListarTodos for the current document
                // number.
                listaPlanosRecompra =
                    new BindingList<HistoricoPlanoRecompra>(
                        dept.ListarTodos(_numeroSequencialDocumento));

                if (listaPlanosRecompra != null)
                {
                    //Busca as espécies e classes de ações de cada plano cadastrado na base
                    using (PlanoRecompraClasseEspecieAcaoDados dirt =
                        new PlanoRecompraClasseEspecieAcaoDados(Database, ASSINATURA_PLANO_CLASSE))
                    {
                        foreach (HistoricoPlanoRecompra planoRecompra in listaPlanosRecompra)
                        {

                            planoRecompra.HistoricosPlanosRecompraClasseEspecieAcao = dirt.ListarTodos(_numeroSequencialDocumento, planoRecompra.NumeroIdentificacaoPlanoRecompra);

                            // The description lookups may load the domain caches on first use,
                            // which needs _documento to be loaded.
                            foreach (HistoricoPlanoRecompraClasseEspecieAcao hcleh in planoRecompra.HistoricosPlanosRecompraClasseEspecieAcao)
                            {
                                hcleh.DescricaoEspecieAcaoAdquirida = RetornarDescricaoEspecieAcoes(hcleh.CodigoEspecieAcaoAdquirida);
                                hcleh.DescricaoClasseAcaoAdquirida = RetornarDescricaoClasseAcoes(hcleh.CodigoClasseAcaoAdquirida);
                                hcleh.DescricaoEscalaCotacao = RetornarDescricaoEscalaCotacao(hcleh.CodigoEscalaCotacao);
                            }
                        }
                    }
                }
            }
            return listaPlanosRecompra;
        }


        /// <summary>
        /// Replaces the document's stored plans with the working list inside one TransactionScope.
        /// It deletes both tables' rows for the document, inserts each plan and keeps its returned
        /// id, then inserts that plan's entries pointing at the id. If anything throws before
        /// Complete, disposing the scope rolls all of it back. After commit it reloads the document
        /// and the list, so the working list then holds new objects; plan or entry references taken
        /// earlier, including the current selection, no longer belong to it.
        /// </summary>
        public void Salvar()
        {
            //Abre o objeto que auxilia em transações com banco de dados
            try
            {
                //utilizando o objeto para chamadas no banco de dados através deste escopo,
                //podemos utilizar o recurso de transação com Rollback e Commit automáticos.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    //Cria as instancias das classes de dados dos planos de recompra e de suas espécies e classes de ações
                    using (PlanoRecompraAcoesDados planoRecompraAcoesDados = new PlanoRecompraAcoesDados(Database, ASSINATURA_CLASSE_DADOS))
                    using (PlanoRecompraClasseEspecieAcaoDados planoRecompraClasseEspecieAcaoDados = new PlanoRecompraClasseEspecieAcaoDados(Database, ASSINATURA_PLANO_CLASSE))
                    {
                        // Deleting before inserting makes the save a full rewrite: plans removed
                        // from the working list disappear from the database, and each kept plan
                        // gets the id that Salvar returns.
                        planoRecompraAcoesDados.Excluir(_numeroSequencialDocumento);
                        planoRecompraClasseEspecieAcaoDados.Excluir(_numeroSequencialDocumento);

                        foreach (HistoricoPlanoRecompra hc in _listaHistoricoPlanoRecompra)
                        {
                            // Each plan, and each entry's parent reference, is stamped with this
                            // document number before insert, so plans read from another document
                            // or from XML are stored under this one.
                            hc.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            hc.NumeroIdentificacaoPlanoRecompra =
                                planoRecompraAcoesDados.Salvar(hc);
                            foreach (HistoricoPlanoRecompraClasseEspecieAcao hcleh in hc.HistoricosPlanosRecompraClasseEspecieAcao)
                            {
                                hcleh.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                // The entry's parent id can only be set after the plan insert,
                                // since the id exists once planoRecompraAcoesDados.Salvar returns
                                // it.
                                hcleh.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = hc.NumeroIdentificacaoPlanoRecompra;
                                hcleh.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao =
                                    planoRecompraClasseEspecieAcaoDados.Salvar(hcleh);
                            }
                        }
                    }

                    //atualiza a pendencia do documento
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);

                    //faz o commit das instruções no banco de dados
                    scope.Complete();
                }
                // Runs only after the scope has committed. The current selection is reset to blank
                // objects, while _indexPlano and _indexAcoes keep their old values.
                _historicoPlanoRecompra = new HistoricoPlanoRecompra();
                _historicoPlanoRecompraClasseEspecieAcao = new HistoricoPlanoRecompraClasseEspecieAcao();
                _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
                _documento = new DocumentoNegocios(
                    _numeroSequencialDocumento).RetornarDocumento();
                _listaHistoricoPlanoRecompra.AddRange(ListarPlanosRecompra());

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when no exception escaped, so a failed save leaves HouveAlteracao
            // unchanged.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Copies the plans of an older document into a newer one: it reads them while the instance
        /// points at the old number, then switches the instance to the new number and document and
        /// inserts each plan and entry under it. Unlike Salvar it deletes nothing first and opens
        /// no TransactionScope. Afterwards the instance stays on the new document, with the copied
        /// plans as its working list.
        /// </summary>
        public void ReaproveitarFormularioReferencia
            (Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            using (PlanoRecompraAcoesDados pad = new PlanoRecompraAcoesDados(Database, ASSINATURA_CLASSE_DADOS))
            using (PlanoRecompraClasseEspecieAcaoDados pcead = new PlanoRecompraClasseEspecieAcaoDados(Database, ASSINATURA_PLANO_CLASSE))
            {
                // The number must be the old one while ListarPlanosRecompra runs, since that
                // method reads _numeroSequencialDocumento.
                _numeroSequencialDocumento = numeroSequencialDocumentoAntigo;
                DocumentoNegocios docNeg = new DocumentoNegocios();
                _documento = docNeg.Selecionar(_numeroSequencialDocumento);

                BindingList<HistoricoPlanoRecompra> listaPlanos = ListarPlanosRecompra();

                _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
                _documento = docNeg.Selecionar(_numeroSequencialDocumento);
                _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
                _listaHistoricoPlanoRecompra.AddRange(listaPlanos);

                foreach (HistoricoPlanoRecompra hcr in _listaHistoricoPlanoRecompra)
                {
                    hcr.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                    hcr.NumeroIdentificacaoPlanoRecompra =
                    pad.Salvar(hcr);

                    foreach (HistoricoPlanoRecompraClasseEspecieAcao hcleh in hcr.HistoricosPlanosRecompraClasseEspecieAcao)
                    {
                        hcleh.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        hcleh.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = hcr.NumeroIdentificacaoPlanoRecompra;
                        hcleh.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao =
                            pcead.Salvar(hcleh);
                    }
                }
            }
        }

        /// <summary>
        /// With verificarQtde true, an empty code and a positive quantity fail as
        /// CAMPO_OBRIGATORIO. Otherwise the code must exist in _especieAcoes, and an empty code
        /// still fails as CAMPO_OBRIGATORIO inside ValidarOpcaoDominio.
        /// </summary>
        public void ValidarEspecieAcoes(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            if (_carregamentoInicial)
                return;

            if ((String.IsNullOrEmpty(valor) && qtdeAcoesAdquiridas > 0) && verificarQtde)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (!ValidarOpcaoDominio(valor,
                _especieAcoes, true))
            {
                throw new ValorInvalidoExcecao("OPCAO_DOMINIO_INVALIDA");
            }
        }

        /// <summary>
        /// Only a non-empty class other than "0" is checked, and only when the species is
        /// CODIGO_OPCAO_ESPECIE_ACOES_PN; the class must then exist in _classeAcoes. For example
        /// class "3" with species "1" passes unchecked, while with species "2" it must be in the
        /// class list.
        /// </summary>
        public void ValidarClasseAcoes(string valor, string codigoOpcaoEspecie, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            if (valor != "0" && !string.IsNullOrEmpty(valor))
            {
                if (_carregamentoInicial)
                    return;
                if ((String.IsNullOrEmpty(valor) && qtdeAcoesAdquiridas > 0) && verificarQtde)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                if (codigoOpcaoEspecie == CODIGO_OPCAO_ESPECIE_ACOES_PN.ToString())
                {
                    if (String.IsNullOrEmpty(valor))
                    {
                        throw new ValorInvalidoExcecao("OPCAO_CLASSE_INVALIDA_PARA_ESPECIE");
                    }
                    else if (!ValidarOpcaoDominio(valor, _classeAcoes, true))
                    {
                        throw new ValorInvalidoExcecao("OPCAO_DOMINIO_INVALIDA");
                    }
                }
            }

        }

        /// <summary>
        /// Returns "0" when skipped or when the quantity is empty or zero. A nonzero quantity gives
        /// five flags, one per related field, where "1" marks a missing or non-positive value. For
        /// example quantity "1.000", reserves "500", species "1", any class, price "10" and
        /// percentage "0" give "00001"; the class flag is forced to "0" because species 1 is not 2.
        /// Throws only when the stripped quantity is longer than 16 characters or is not an
        /// integer.
        /// </summary>
        public string ValidarQuantidadeAcoes(string valor, string reservas, string especieAcoes, string classeAcoes, string precoPonderado, string percentualCirculacao)
        {
            string existeErro = "0";

            if (_carregamentoInicial)
                return existeErro;

            if (!String.IsNullOrEmpty(valor))
            {
                // Both separators are removed before the length test, so "1.234.567" counts as 7
                // digits.
                valor = valor.Replace(".", string.Empty).Replace(",", string.Empty);

                if (valor.Length > 16)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }
                if (!ValidarLong(valor))
                {
                    throw new ValorInvalidoExcecao("VALOR_NAO_E_NUMERO");
                }
                if (long.Parse(valor) != 0)
                {
                    existeErro = String.Empty;
                    existeErro += VerificarValorValido(reservas);
                    existeErro += VerificarValorValido(especieAcoes);
                    if (especieAcoes != CODIGO_OPCAO_ESPECIE_ACOES_PN.ToString())
                        existeErro += "0";
                    else
                        existeErro += VerificarValorValido(classeAcoes);
                    existeErro += VerificarValorValido(precoPonderado);
                    existeErro += VerificarValorValido(percentualCirculacao);
                }
            }

            return existeErro;
        }

        /// <summary>
        /// Gives "0" for text that parses as a positive double in the current culture, and "1" for
        /// anything else, including empty text, words and zero.
        /// </summary>
        private string VerificarValorValido(string valor)
        {
            double valorConvertido;
            if (!Double.TryParse(valor, out valorConvertido))
            {
                return "1";
            }
            else
            {
                if (valorConvertido > 0)
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }
        }

        /// <summary>
        /// Checks run in order: empty text fails, non-decimal text fails, zero or below fails only
        /// when the quantity is positive and verificarQtde is true, and anything above 100 always
        /// fails. So "100" passes and "101" fails.
        /// </summary>
        public void ValidarPercentualAcoesCirculacao(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            if (_carregamentoInicial)
                return;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            if (!ValidarDecimal(valor))
            {
                throw new ValorInvalidoExcecao("VALOR_NAO_E_DECIMAL");
            }
            if ((decimal.Parse(valor) <= decimal.Zero && qtdeAcoesAdquiridas > 0) && verificarQtde)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            Decimal valorTotal = Decimal.Parse(valor, Idioma.Cultura);
            if ((valorTotal > 100))
            {
                throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Empty text fails as CAMPO_VAZIO, and text that is not a decimal in Idioma.Cultura passes
        /// with no error. A decimal must be positive when the quantity is positive and
        /// verificarQtde is true, and may hold at most 18 characters once separators are removed:
        /// "1.234.567,89" counts as 9.
        /// </summary>
        public void ValidarReservasLucros(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {

            if (_carregamentoInicial)
                return;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_VAZIO");
            }
            if (ValidarDecimal(valor))
            {
                if ((decimal.Parse(valor) <= decimal.Zero && qtdeAcoesAdquiridas > 0) && verificarQtde)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                valor = valor.Replace(".", string.Empty).Replace(",", string.Empty);
                if (valor.Length > 18)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Rejects empty text as CAMPO_OBRIGATORIO and unparseable text as DATA_INVALIDA. Text made
        /// only of slashes and spaces, as from a blank date mask, counts as empty.
        /// </summary>
        public void ValidarDataDeliberacao(string valor)
        {
            if (_carregamentoInicial)
                return;

            DateTime data = new DateTime();
            if (!String.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(valor, Idioma.Cultura);
                }
                catch (Exception)
                {

                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                DatasExerciciosSociaisNegocios datasExSocialNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
                IList<DatasExerciciosSociais> listaDatasExSocial = datasExSocialNegocios.Listar();

                DateTime dataAnteriorMenorExerc = DateTime.MaxValue;
                DateTime dataLimite = DateTime.MinValue;

                if (listaDatasExSocial != null)
                {
                    foreach (DatasExerciciosSociais dtExSocial in listaDatasExSocial)
                    {
                        //Encontrar a maior data final
                        if (dtExSocial.DtFimExercicio > dataLimite)
                        {
                            dataLimite = dtExSocial.DtFimExercicio;
                        }


                        //Encontrar a menor data inicial
                        if (dtExSocial.DtInicioExercicio < dataAnteriorMenorExerc)
                        {
                            dataAnteriorMenorExerc = dtExSocial.DtInicioExercicio;
                        }
                    }
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

        }

        /// <summary>
        /// Same rules as ValidarReservasLucros: empty text fails, non-decimal text passes, a
        /// non-positive decimal fails only with a positive quantity and verificarQtde, and more
        /// than 18 characters without separators fail.
        /// </summary>
        public void ValidarPrecoPonderado(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            if (_carregamentoInicial)
                return;

            if (String.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_VAZIO");
            }
            if (ValidarDecimal(valor))
            {
                if ((decimal.Parse(valor) <= decimal.Zero && qtdeAcoesAdquiridas > 0) && verificarQtde)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                valor = valor.Replace(".", string.Empty).Replace(",", string.Empty);
                if (valor.Length > 18)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }

        }

        /// <summary>
        /// NumberStyles.Integer accepts an optional sign and surrounding spaces but no group or
        /// decimal separators, which is why callers strip separators before ValidarLong.
        /// </summary>
        bool ValidarInteiro(string valor)
        {
            Int32 resposta;
            return
            Int32.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out resposta);
        }

        /// <summary>
        /// Same parse over the Int64 range: "9223372036854775808" fails.
        /// </summary>
        bool ValidarLong(string valor)
        {
            long resposta;
            return
            Int64.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out resposta);
        }

        /// <summary>
        /// NumberStyles.Number allows the group and decimal separators of Idioma.Cultura, so
        /// "1.234,5" is valid where that culture uses a comma for decimals.
        /// </summary>
        bool ValidarDecimal(string valor)
        {
            decimal resposta;
            return
            decimal.TryParse(valor, NumberStyles.Number, Idioma.Cultura, out resposta);
        }

        /// <summary>
        /// An empty code throws CAMPO_OBRIGATORIO when obrigatorio is true, and returns false
        /// otherwise. A non-empty code must equal an option's code as text, so "02" does not match
        /// option 2.
        /// </summary>
        bool ValidarOpcaoDominio(string codigoOpcao, IList<DetalheDominio> dominio, bool obrigatorio)
        {
            bool encontrou = false;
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
            foreach (DetalheDominio detalhe in dominio)
            {

                if (detalhe.Dominio.CodigoOpcao.ToString().Equals(codigoOpcao))
                {
                    encontrou = true;
                    break;
                }
            }

            return encontrou;
        }

        /// <summary>
        /// Parses the deliberation date and stores it in the current plan before checking it, so
        /// the value stays even when the check throws. The date is rejected when it falls before
        /// the earliest DtInicioExercicio among the document's DatasExerciciosSociais. Empty text
        /// resets it to DateTime.MinValue and throws CAMPO_OBRIGATORIO.
        /// </summary>
        public void AtribuirDataDeliberacao(string dataDeliberacao)
        {
            if (_carregamentoInicial)
                return;

            DateTime data = new DateTime();
            if (!String.IsNullOrEmpty(dataDeliberacao.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(dataDeliberacao, Idioma.Cultura);
                }
                catch (Exception)
                {

                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                _historicoPlanoRecompra.DataDeliberacao = data;

                // Convert.ToInt32 limits the document number to the Int32 range; a larger number
                // raises OverflowException.
                DatasExerciciosSociaisNegocios datasExSocialNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
                IList<DatasExerciciosSociais> listaDatasExSocial = datasExSocialNegocios.Listar();

                // Starts at DateTime.MaxValue and drops to the smallest start date in the list.
                // With two periods, the earlier start wins, and a deliberation one day before it
                // fails.
                DateTime dataAnteriorMenorExerc = DateTime.MaxValue;

                if (listaDatasExSocial != null)
                {
                    foreach (DatasExerciciosSociais dtExSocial in listaDatasExSocial)
                    {

                        //Encontrar a menor data inicial
                        if (dtExSocial.DtInicioExercicio < dataAnteriorMenorExerc)
                        {
                            dataAnteriorMenorExerc = dtExSocial.DtInicioExercicio;
                        }
                    }

                    if (data < dataAnteriorMenorExerc)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_INICIO_ANTEPEN_EX_SOCIAL");
                    }
                }
            }
            else
            {
                _historicoPlanoRecompra.DataDeliberacao = DateTime.MinValue;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Stores the start date in the current plan and rejects one earlier than the plan's
        /// deliberation date; empty text stores DateTime.MinValue with no error. Exceptions from
        /// the ValidarDataDeliberacao call are swallowed, so a bad deliberation date never blocks
        /// this method. With DataDeliberacao at MinValue, any start date passes the comparison.
        /// </summary>
        public void AtribuirDataInicioPeriodoRecompra(string dataInicialPeriodo)
        {

            if (_carregamentoInicial)
                return;

            try
            {
                ValidarDataDeliberacao(_historicoPlanoRecompra.DataDeliberacao.ToString());
            }
            catch (Exception)
            {
            }

            if (ValidarData(dataInicialPeriodo, false))
            {
                // data da reunião de conselho
                DateTime dataReuniaoConselho = _historicoPlanoRecompra.DataDeliberacao;
                // The value is stored before the comparison, so a rejected start date remains in
                // the plan.
                _dataInicioPeriodo = DateTime.Parse(dataInicialPeriodo, Idioma.Cultura);
                _historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado = _dataInicioPeriodo;

                if (_dataInicioPeriodo < dataReuniaoConselho)
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_PERIODO_RECOMPRA_MENOR_DATA_DELIBERACAO");
                }

                DatasExerciciosSociaisNegocios datasExSocialNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
                IList<DatasExerciciosSociais> listaDatasExSocial = datasExSocialNegocios.Listar();

                DateTime dataAnteriorMenorExerc = DateTime.MaxValue;
                DateTime dataLimite = DateTime.MinValue;

                if (listaDatasExSocial != null)
                {
                    foreach (DatasExerciciosSociais dtExSocial in listaDatasExSocial)
                    {
                        //Encontrar a maior data final
                        if (dtExSocial.DtFimExercicio > dataLimite)
                        {
                            dataLimite = dtExSocial.DtFimExercicio;
                        }


                        //Encontrar a menor data inicial
                        if (dtExSocial.DtInicioExercicio < dataAnteriorMenorExerc)
                        {
                            dataAnteriorMenorExerc = dtExSocial.DtInicioExercicio;
                        }
                    }
                }
            }
            else
            {
                _historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado = DateTime.MinValue;
            }

        }

        /// <summary>
        /// Returns true for a parseable date, and false for empty text when the date is not
        /// required. It throws DATA_INVALIDA for unparseable text and CAMPO_OBRIGATORIO for empty
        /// required text.
        /// </summary>
        private bool ValidarData(string valor, bool obrigatorio)
        {
            DateTime data = new DateTime();
            if (!String.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(valor, Idioma.Cultura);
                    return true;
                }
                catch (Exception)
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
                return false;
            }
        }

        /// <summary>
        /// Stores the end date and rejects one before the plan's start date; empty text stores
        /// DateTime.MinValue with no error. The start date is read from the plan, so
        /// AtribuirDataInicioPeriodoRecompra must run first, and a start date of MinValue lets any
        /// end date pass.
        /// </summary>
        public void AtribuirDataFimPeriodoRecompra(string dataFinalPeriodo)
        {
            if (_carregamentoInicial)
                return;

            if (ValidarData(dataFinalPeriodo, false))
            {
                if (ValidarData(dataFinalPeriodo, true))
                {
                    DateTime dataInicioPlano = _historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado;
                    DateTime dataFimPlano = DateTime.Parse(dataFinalPeriodo, Idioma.Cultura);
                    // Stored before the comparison, so a rejected end date remains in the plan.
                    _historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado = dataFimPlano;

                    if (dataFimPlano < dataInicioPlano)
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_MENOR_DATA_INICIO");
                    }

                    DatasExerciciosSociaisNegocios datasExSocialNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
                    IList<DatasExerciciosSociais> listaDatasExSocial = datasExSocialNegocios.Listar();

                    DateTime dataAnteriorMenorExerc = DateTime.MaxValue;
                    DateTime dataLimite = DateTime.MinValue;

                    if (listaDatasExSocial != null)
                    {
                        foreach (DatasExerciciosSociais dtExSocial in listaDatasExSocial)
                        {
                            //Encontrar a maior data final
                            if (dtExSocial.DtFimExercicio > dataLimite)
                            {
                                dataLimite = dtExSocial.DtFimExercicio;
                            }


                            //Encontrar a menor data inicial
                            if (dtExSocial.DtInicioExercicio < dataAnteriorMenorExerc)
                            {
                                dataAnteriorMenorExerc = dtExSocial.DtInicioExercicio;
                            }
                        }
                    }
                }
            }
            else
            {
                _historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Empty text stores zero and throws CAMPO_VAZIO. A decimal in Idioma.Cultura is stored
        /// through Convert.ToDecimal, which uses the current culture, and is then limited to 18
        /// characters without separators. Text that is not a decimal is neither stored nor
        /// reported.
        /// </summary>
        public void AtribuirReservaLucros(string reservaLucros)
        {
            if (_carregamentoInicial)
                return;

            if (String.IsNullOrEmpty(reservaLucros))
            {
                _historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado = decimal.Zero;
                throw new ValorInvalidoExcecao("CAMPO_VAZIO");
            }
            if (ValidarDecimal(reservaLucros))
            {
                _historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado = Convert.ToDecimal(reservaLucros);
                reservaLucros = reservaLucros.Replace(".", string.Empty).Replace(",", string.Empty);
                if (reservaLucros.Length > 18)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Stores the text first, then rejects more than 4000 characters, so overlong text stays in
        /// the plan after the exception. Null or empty text is accepted.
        /// </summary>
        public void AtribuirCaracteristicasImportantes(string caracteristica)
        {

            if (_carregamentoInicial)
                return;
            _historicoPlanoRecompra.CaracteristicasImportantesAprovado = caracteristica;
            if (!String.IsNullOrEmpty(caracteristica))
            {
                if (caracteristica.Length > 4000)
                {
                    throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns null into 0 and throws FormatException for empty or non-numeric
        /// text; in VerificarErros that message becomes the error.
        /// </summary>
        public void AtribuirEspecieAcoes(string especieAcoes)
        {
            if (_carregamentoInicial)
                return;
            _historicoPlanoRecompraClasseEspecieAcao.CodigoEspecieAcaoAdquirida = Convert.ToInt32(especieAcoes);
        }
        /// <summary>
        /// Empty or null text becomes class 0, the value that ValidarClasseAcoes skips as no class.
        /// </summary>
        public void AtribuirClasseAcoes(string classeAcoes)
        {
            if (_carregamentoInicial)
                return;
            if (String.IsNullOrEmpty(classeAcoes))
            {
                classeAcoes = "0";
            }

            _historicoPlanoRecompraClasseEspecieAcao.CodigoClasseAcaoAdquirida = Convert.ToInt32(classeAcoes);
        }

        /// <summary>
        /// Convert.ToInt64 runs before the other checks, so null stores 0 and then fails as
        /// CAMPO_VAZIO. Empty text, or text with separators such as "1.000", fails there first with
        /// FormatException, because integer parsing allows no group separators.
        /// </summary>
        public void AtribuirQuantidadeAcoes(string quantidadeAcoesAdquiridas)
        {
            if (_carregamentoInicial)
                return;

            _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida = Convert.ToInt64(quantidadeAcoesAdquiridas);
            if (String.IsNullOrEmpty(quantidadeAcoesAdquiridas))
            {
                throw new ValorInvalidoExcecao("CAMPO_VAZIO");
            }

            quantidadeAcoesAdquiridas = quantidadeAcoesAdquiridas.Replace(".", string.Empty).Replace(",", string.Empty);

            if (quantidadeAcoesAdquiridas.Length > 16)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
            if (!ValidarLong(quantidadeAcoesAdquiridas))
            {
                throw new ValorInvalidoExcecao("VALOR_NAO_E_NUMERO");
            }
        }

        /// <summary>
        /// Same order as AtribuirQuantidadeAcoes, and zero or negative values are also rejected as
        /// CAMPO_OBRIGATORIO: "0" is stored and then fails.
        /// </summary>
        public void AtribuirQuantidadeAcoesPrevistas(string quantidadeAcoesPrevistas)
        {
            if (_carregamentoInicial)
                return;

            _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesPrevista = Convert.ToInt64(quantidadeAcoesPrevistas);

            if (String.IsNullOrEmpty(quantidadeAcoesPrevistas))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            long valorInt = Convert.ToInt64(quantidadeAcoesPrevistas);
            if (valorInt <= 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            quantidadeAcoesPrevistas = quantidadeAcoesPrevistas.Replace(".", string.Empty).Replace(",", string.Empty);
            if (quantidadeAcoesPrevistas.Length > 16)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
            if (!ValidarLong(quantidadeAcoesPrevistas))
            {
                throw new ValorInvalidoExcecao("VALOR_NAO_E_NUMERO");
            }
        }

        /// <summary>
        /// Convert.ToDecimal uses the current culture. Null stores 0, and unparseable text throws
        /// FormatException.
        /// </summary>
        public void AtribuirPrecoPonderado(string precoMedioPonderadoAdquiridas)
        {
            if (_carregamentoInicial)
                return;
            _historicoPlanoRecompraClasseEspecieAcao.PrecoMedioPonderadoAdquirida = Convert.ToDecimal(precoMedioPonderadoAdquiridas);
        }

        /// <summary>
        /// Stores the code, then requires a nonzero code when the current entry's price is
        /// positive, so the price must be assigned first. Price 0 with code 0 passes.
        /// </summary>
        public void AtribuirCodigoFatorCotacao(Int32 codigoFatorCotacao)
        {
            if (_carregamentoInicial)
                return;

            _historicoPlanoRecompraClasseEspecieAcao.CodigoEscalaCotacao = codigoFatorCotacao;
            
            if (_historicoPlanoRecompraClasseEspecieAcao.PrecoMedioPonderadoAdquirida > decimal.Zero && _historicoPlanoRecompraClasseEspecieAcao.CodigoEscalaCotacao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Stored with no range check here; ValidarPercentualAcoesCirculacao applies the 0 to 100
        /// rule.
        /// </summary>
        public void AtribuirPercentualAcoesCirculacao(string percentualAcoesCirculacaoAdquiridas)
        {
            if (_carregamentoInicial)
                return;

            _historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoAdquirida = Convert.ToDecimal(percentualAcoesCirculacaoAdquiridas);
        }

        /// <summary>
        /// Stores first, then rejects zero or negative values as CAMPO_OBRIGATORIO. Null stores 0
        /// and fails as CAMPO_OBRIGATORIO, while empty text fails earlier with FormatException.
        /// </summary>
        public void AtribuirPercentualAcoesPrevistas(string percentualAcoesCirculacaoPrevistas)
        {
            if (_carregamentoInicial)
                return;

            _historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoPrevista = Convert.ToDecimal(percentualAcoesCirculacaoPrevistas);

            if (String.IsNullOrEmpty(percentualAcoesCirculacaoPrevistas))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            decimal valorDecimal = Convert.ToDecimal(percentualAcoesCirculacaoPrevistas);
            if (valorDecimal <= decimal.Zero)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Replaces the working list with a new list that holds the same plan objects; a null
        /// argument makes AddRange throw ArgumentNullException.
        /// </summary>
        public void AtribuirListaHistorico(List<HistoricoPlanoRecompra> historicos)
        {
            _listaHistoricoPlanoRecompra = new List<HistoricoPlanoRecompra>();
            _listaHistoricoPlanoRecompra.AddRange(historicos);
        }

        /// <summary>
        /// Selects the plan at indexPlano as the current plan, by reference. A negative or
        /// out-of-range index leaves a new blank plan selected: with two plans, index 2 gives a
        /// blank one. The entry selection is not reset, so AtribuirIndexAcoes must be called
        /// afterwards to pick an entry of this plan.
        /// </summary>
        public void AtribuirIndexPlano(Int32 indexPlano)
        {
            _historicoPlanoRecompra = new HistoricoPlanoRecompra();
            _indexPlano = indexPlano;
            if (!(indexPlano < 0))
            {
                if (_listaHistoricoPlanoRecompra.Count > 0
                    && _listaHistoricoPlanoRecompra.Count > indexPlano)
                {
                    _historicoPlanoRecompra = _listaHistoricoPlanoRecompra[indexPlano];
                }
            }
        }

        /// <summary>
        /// Selects the entry at indexAcoes of the plan chosen by the last AtribuirIndexPlano. A
        /// negative index, no selected plan or an out-of-range index leaves a new blank entry that
        /// belongs to no plan.
        /// </summary>
        public void AtribuirIndexAcoes(Int32 indexAcoes)
        {
            _historicoPlanoRecompraClasseEspecieAcao = new HistoricoPlanoRecompraClasseEspecieAcao();
            _indexAcoes = indexAcoes;
            if (!(indexAcoes < 0))
            {
                if (_indexPlano >= 0 && _listaHistoricoPlanoRecompra.Count > _indexPlano
                    && _listaHistoricoPlanoRecompra[_indexPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count > indexAcoes)
                {
                    _historicoPlanoRecompraClasseEspecieAcao =
                        _listaHistoricoPlanoRecompra[_indexPlano].HistoricosPlanosRecompraClasseEspecieAcao[indexAcoes];
                }
            }
        }

        /// <summary>
        /// Looks up one species description through ListarDominios, using the domain version that
        /// DominioNegocios reports as current for this document; returns an empty string when no
        /// option is found.
        /// </summary>
        public string SelecionarEspecieAcoes (Int32 codigo)
        {
            string especieAcao = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.Especie_de_Acoes, codigo);

            if (detalheDominio != null)
            {
                especieAcao = detalheDominio.DescricaoOpcaoDominio;
            }

            return especieAcao;
        }

        /// <summary>
        /// Queries the class domain again instead of reading _classeAcoes, and strips "Preferencial
        /// " from the matching description; returns an empty string when the code is absent.
        /// </summary>
        public string SelecionarClasseAcoes(Int32 codigo)
        {
            string classeAcao = string.Empty;
            IList<DetalheDominio> lista = ListarDominiosComRelacionamento(
                TipoDominio.Tipo_de_Classe_de_Acoes,
                TipoDominio.Especie_de_Acoes, 1, 2);

            if (lista != null)
            {
                foreach (DetalheDominio detalheDominio in lista)
                {
                    if (detalheDominio.Dominio.CodigoOpcao == codigo)
                    {
                        classeAcao = detalheDominio.DescricaoOpcaoDominio.Replace("Preferencial ", string.Empty);
                        break;
                    }
                }
            }

            return classeAcao;
        }

        /// <summary>
        /// Same single-option lookup as SelecionarEspecieAcoes, over the quotation-scale domain.
        /// </summary>
        public string SelecionarFatorCotacao(Int32 codigo)
        {
            string fatorCotacao = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.Fator_Cotacao, codigo);

            if (detalheDominio != null)
            {
                fatorCotacao = detalheDominio.DescricaoOpcaoDominio;
            }

            return fatorCotacao;
        }

        /// <summary>
        /// Counts the plans of the given document number, not the instance's own number; the catch
        /// rethrows unchanged.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (PlanoRecompraAcoesDados planoDados = new PlanoRecompraAcoesDados(Database, ASSINATURA_CLASSE_DADOS))
                {
                    return planoDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the current domain version for this document and converts it through Int16 to text,
        /// so a version above 32767 raises OverflowException. It then selects one option by code,
        /// with empty values for the two extra filters.
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, Int32 codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            string numeroVersaoDominio = (Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString())).ToString();

            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoDominio, tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);

            return detalheDominio;
        }

        /// <summary>
        /// The Retornar getters read the current plan or current entry, whichever
        /// AtribuirIndexPlano, AtribuirIndexAcoes or the last VerificarErros pass left selected.
        /// </summary>
        public DateTime RetornarDataDeliberacao()
        {
            return _historicoPlanoRecompra.DataDeliberacao;
        }

        public DateTime RetornarDataInicioPeriodoRecompra()
        {
            return _historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado;
        }

        public DateTime RetornarDataFimPeriodoRecompra()
        {
            return _historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado;
        }

        public Decimal RetornarReservaLucros()
        {
            return _historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado;
        }

        public string RetornarCaracteristica()
        {
            return _historicoPlanoRecompra.CaracteristicasImportantesAprovado;
        }
        /// <summary>
        /// Entry getters. After an AtribuirIndexAcoes call with no match they return the blank
        /// entry's defaults, such as code 0.
        /// </summary>
        public Int32 RetornarCodigoEspecieAcoes()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.CodigoEspecieAcaoAdquirida;
        }
        public Int32 RetornarCodigoClasseAcoes()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.CodigoClasseAcaoAdquirida;
        }

        public long RetornarQuantidadeAcoes()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesAdquirida;
        }

        public long RetornarQuantidadeAcoesPrevistas()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.QuantidadeAcoesPrevista;
        }

        public decimal RetornarPrecoMedioPonderado()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.PrecoMedioPonderadoAdquirida;
        }

        public Int32 RetornarCodigoFatorCotacao()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.CodigoEscalaCotacao;
        }

        public decimal RetornarPercentualAcoesCirculacao()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoAdquirida;
        }

        public decimal RetornarPercentualAcoesPrevistas()
        {
            return _historicoPlanoRecompraClasseEspecieAcao.PercentualAcoesCirculacaoPrevista;
        }
        #endregion
    }
}
