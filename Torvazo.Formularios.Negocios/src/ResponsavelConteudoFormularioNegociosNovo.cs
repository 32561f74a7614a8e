/*
 * Keeps the people responsible for a document's form content in an in-memory list loaded from the
 * data layer, and writes the list's changes back in one pass. A grid edits a detached copy of one
 * row. AtribuirLinhaSelecionada picks the row, the Atribuir methods validate and fill the copy,
 * and IncluirItem or RemoverItem applies it to the list or queues it for deletion. Salvar then
 * deletes the queued entries, inserts or updates the rest, and reloads. The class also exports and
 * imports the list as XML, checks that the director cargo options are covered, and copies
 * responsible people with their address links between documents. Every data-access object is built
 * with the _numeroSequencialDocumento field, so changing it redirects later reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using System.IO;
using Torvazo.Formularios.Utilidades;
using System.Configuration;
using System.Collections;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;

namespace Torvazo.Formularios.Negocios
{
    public class ResponsavelConteudoFormularioNegociosNovo : NegociosBase
    {
        #region Constantes
        /// <summary>
        /// Passed to each ResponsavelConteudoFormularioDados; the constant below goes to the
        /// address data object instead.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        /// <summary>
        /// File name appended to the folder path on XML export, and on import when the path has no
        /// ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ResponsavelConteudoFormularioNegociosNovo.xml";
        #endregion
        #region Atributos
        /// <summary>
        /// Index into _respFormularioList of the row being edited; -1 means the edit buffer is a
        /// new item that IncluirItem appends.
        /// </summary>
        private int _linhaSelecionada = -1;
        private int _numeroSequencialDocumento;
        private Documento _documento;
        /// <summary>
        /// Edit buffer that the Atribuir and Retornar methods work on, and that IncluirItem places
        /// into the list.
        /// </summary>
        private ResponsavelConteudoFormulario _respFormulario;
        private List<ResponsavelConteudoFormulario> _respFormularioList;
        /// <summary>
        /// Entries removed from the grid; Salvar deletes them by CodResponsavel before it inserts
        /// and updates.
        /// </summary>
        private List<ResponsavelConteudoFormulario> _respFormularioExclusaoList;
        private bool boolImportar = false;
        /// <summary>
        /// Cleared by Salvar after a successful write; nothing in this class sets it to true.
        /// </summary>
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Define se o form foi carregado inicialmente para que nao haja alteração inicialmente.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        /// <summary>
        /// Determina se houve alteração do formulário
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Replaced by SetTags; VerificarErros overwrites its group code and label tags on every
        /// call.
        /// </summary>
        TagsControlesResponsavelConteudo _tagsControles;

        /// <summary>
        /// Holds the last domain list fetched by ListarDominios.
        /// </summary>
        IList<DetalheDominio> _dominios;

        public void SetTags(TagsControlesResponsavelConteudo tagsControles)
        {
            _tagsControles = tagsControles;
        }

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public ResponsavelConteudoFormularioNegociosNovo(int numeroSequencialDocumento)
        {
            _tagsControles = new TagsControlesResponsavelConteudo();

            _numeroSequencialDocumento = numeroSequencialDocumento;
            _respFormulario = new ResponsavelConteudoFormulario();
            // The int document number goes through a string round trip to reach the long
            // constructor parameter.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(long.Parse(numeroSequencialDocumento.ToString()));
            _documento = documentoNegocios.RetornarDocumento();
            // The grid list is read from the database at construction, so it reflects the stored
            // state until Salvar reloads it.
            _respFormularioList = Listar();
            _respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public ResponsavelConteudoFormularioNegociosNovo(int numeroSequencialDocumento, bool onlyEnet)
        {
            _tagsControles = new TagsControlesResponsavelConteudo();

            _numeroSequencialDocumento = numeroSequencialDocumento;
            _respFormulario = new ResponsavelConteudoFormulario();
            // Same as the first constructor, except that onlyEnet is forwarded unchanged to
            // DocumentoNegocios.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(long.Parse(numeroSequencialDocumento.ToString()), onlyEnet);
            _documento = documentoNegocios.RetornarDocumento();
            _respFormularioList = Listar();
            _respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }


        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public ResponsavelConteudoFormularioNegociosNovo()
        {
            _tagsControles = new TagsControlesResponsavelConteudo();

            // This constructor never calls Listar, so _respFormularioList stays null:
            // RetornarLista returns null, ExportarXml writes nothing, and the grid editing methods
            // fail until a list exists.
            _numeroSequencialDocumento = 0;
            _respFormulario = new ResponsavelConteudoFormulario();
            _documento = new Documento();
            _respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }
        #endregion

        #region Métodos Negócio

        /// <summary>
        /// Manteer o responsável de conteúdo do formulário
        /// </summary>
        /// <param name="responsavel"></param>
        /// <returns></returns>
        public int Salvar(ResponsavelConteudoFormulario responsavel)
        {
            try
            {

                // Inserts a single record through the data layer and returns its int result
                // unchanged; unlike Atualizar and Excluir, it does not call
                // AtualizarPendenciaDocumento. The catch only rethrows and keeps the stack trace.
                using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return responsavelDados.Salvar(responsavel);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Manteer o responsável de conteúdo do formulario
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Deletions run first, so a removed row is gone from storage before the remaining
                // rows are written.
                foreach (ResponsavelConteudoFormulario responsavel in _respFormularioExclusaoList)
                {
                    Excluir(responsavel.CodResponsavel);
                }
                foreach (ResponsavelConteudoFormulario responsavel in _respFormularioList)
                {
                    // A code of zero or less marks a row that is not stored yet; for example, a
                    // row added through IncluirItem or imported with CodResponsavel reset to 0 is
                    // inserted, and a loaded row with code 7 is updated.
                    if (responsavel.CodResponsavel <= 0)
                    {
                        Salvar(responsavel);
                    }
                    else
                    {
                        Atualizar(responsavel);
                    }
                }
                // Reloading replaces the edited instances with the stored rows, so inserted rows
                // get the codes assigned by the data layer.
                _respFormularioList = new List<ResponsavelConteudoFormulario>();
                _respFormularioList = Listar();
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Listar todos os responsáveis de conteúdo
        /// </summary>
        /// <returns>Lista de responsáveis de conteúdo</returns>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            try
            {
                // Reads every record for the document number the data object was built with.
                using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {

                    return responsavelDados.Listar();

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                // The data object is built with the field's document number, but the count is
                // requested for the numeroSequencialDocumento argument.
                using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return responsavelDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retornar a lista em grid
        /// </summary>
        /// <returns></returns>
        public List<ResponsavelConteudoFormulario> RetornarLista()
        {
            try
            {
                // Returns the live list rather than a copy, so changes made by the caller become
                // part of what Salvar writes.
                return _respFormularioList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Excluir um responsável de conteúdo
        /// </summary>
        /// <param name="codResponsavel">Número sequencial do responsável de conteúdo a ser excluído</param>
        public void Excluir(int codResponsavel)
        {
            try
            {
                using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    responsavelDados.Excluir(codResponsavel);
                }

                // After the delete, the inherited AtualizarPendenciaDocumento is called with the
                // document number of the document loaded in the constructor.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Controle do Carregamento da GRID
        /// <summary>
        /// Checks run in order: null or empty fails first with ValorInvalidoExcecao. Both length
        /// and name-rule failures raise TamanhoInvalidoExcecao with the same key, so callers cannot
        /// tell them apart.
        /// </summary>
        public void AtribuirNomeResponsavel(string nomeResponsavel)
        {
            if (string.IsNullOrEmpty(nomeResponsavel))
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            // Length is measured after Trim, but the untrimmed text is what gets stored; a
            // 103-character input with three trailing spaces passes as 100.
            if (nomeResponsavel.Trim().Length > 100)
            {
                throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
            }
            // A whitespace-only name gets past the two checks above, so only Funcoes.ValidarNomes
            // decides whether it is accepted.
            if (!Funcoes.ValidarNomes(nomeResponsavel))
            {
                throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
            }
            _respFormulario.NomeResponsavel = nomeResponsavel;
        }

        /// <summary>
        /// Atribuir a linha selecionada para updates
        /// </summary>
        /// <param name="linha"></param>
        public void AtribuirLinhaSelecionada(int linha)
        {
            // A negative index resets the buffer for a new item; an index outside the list throws
            // ArgumentOutOfRangeException from the indexer.
            _linhaSelecionada = linha;
            if (_linhaSelecionada >= 0)
            {
                ResponsavelConteudoFormulario r = _respFormularioList[_linhaSelecionada];
                // Copies the three fields into a fresh instance, so Atribuir calls do not touch
                // the grid row until IncluirItem writes the copy back.
                _respFormulario = new ResponsavelConteudoFormulario() { CodResponsavel = r.CodResponsavel, DescricaoCargo = r.DescricaoCargo, NomeResponsavel = r.NomeResponsavel };
            }
            else
            {
                _respFormulario = new ResponsavelConteudoFormulario();
            }
        }

        /// <summary>
        /// Atualizar a linha selecionada
        /// </summary>
        public void IncluirItem()
        {
            if (_linhaSelecionada >= 0)
            {
                // The buffer instance itself goes into the list. Later Atribuir calls edit that
                // list entry directly until AtribuirLinhaSelecionada replaces the buffer.
                _respFormularioList[_linhaSelecionada] = _respFormulario;
            }
            else
            {
                // With no row selected the buffer is appended. Call AtribuirLinhaSelecionada(-1)
                // before each new item so every entry is a separate instance.
                _respFormularioList.Add(_respFormulario);
            }
        }
        /// <summary>
        /// Excluir a Linha Selecionada
        /// </summary>
        public void RemoverItem()
        {
            if (_linhaSelecionada >= 0)
            {
                // The queued object is the copy from AtribuirLinhaSelecionada; Salvar only uses
                // its CodResponsavel to delete.
                _respFormularioExclusaoList.Add(_respFormulario);
                _respFormularioList.RemoveAt(_linhaSelecionada);
            }
        }

        /// <summary>
        /// Only null or empty is rejected here; there is no length or content rule, unlike the
        /// name.
        /// </summary>
        public void AtribuirDescricaoCargo(string descricaoCargo)
        {
            if (string.IsNullOrEmpty(descricaoCargo))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
            _respFormulario.DescricaoCargo = descricaoCargo;
        }

        /// <summary>
        /// The argument is ignored; the value comes from the edit buffer.
        /// </summary>
        public string RetornarNomeResponsavel(string nomeResponsavel)
        {
            return _respFormulario.NomeResponsavel;
        }

        /// <summary>
        /// The argument is ignored; the value comes from the edit buffer.
        /// </summary>
        public string RetornarDescricaoCargo(string descricaoCargo)
        {
            return _respFormulario.DescricaoCargo;
        }

        /// <summary>
        /// Seleciona um responsavel
        /// </summary>
        /// <param name="codResponsavel"></param>
        /// <returns></returns>
        public ResponsavelConteudoFormulario Selecionar(int codResponsavel)
        {

            try
            {
                // Reads straight from storage by code, not from the in-memory grid list.
                using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return responsavelDados.Selecionar(codResponsavel);
                }


            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Cargos/Funções

        /// <summary>
        /// Returns the cargo options in the configured language; VerificarErros compares their
        /// descriptions with each DescricaoCargo.
        /// </summary>
        public IList<DetalheDominio> ListarCargosFuncoes()
        {
            return ListarDominios(TipoDominio.CargosFuncoes);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            return ListarDominios(tipoDominio, TipoDominio.Nenhum, 0);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The current domain version for this document is turned into a short through its
            // string form, so a version above 32767 throws OverflowException.
            var versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // The same version is passed as both range bounds, so only options of that single
            // version are listed; the result is also kept in _dominios.
            _dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versao, versao, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
            return _dominios;
        }

        #endregion

        #region Atualizar

        /// <summary>
        /// Atualizar um responsavel
        /// </summary>
        /// <param name="responsavel"></param>
        public void Atualizar(ResponsavelConteudoFormulario responsavel)
        {
            try
            {

                using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    responsavelDados.Atualizar(responsavel);
                }

                // Same follow-up as Excluir: the pending state of the loaded document is refreshed
                // after every update.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Persistência em XML
        /// <summary>
        /// Exporta o formulário para persistência em XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será salvo o arquivo de exportação</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a folder; "C:\exp" becomes
            // "C:\exp\ResponsavelConteudoFormularioNegociosNovo.xml".
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_respFormularioList != null)
            {
                // The whole list is serialized as one XML document, including unsaved grid
                // changes.
                Serializador.SerializarXml<List<ResponsavelConteudoFormulario>>(_respFormularioList, caminhoArquivo);
            }
        }
        /// <summary>
        /// Importa o arquivo em XML para o formulário
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde está o arquivo de exportação</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Contains is case-sensitive, so "dados.XML" still gets the file name appended. A
            // missing file makes the method return null without importing anything.
            if (!(caminhoArquivo.Contains(".xml"))) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            FileInfo file = new FileInfo(caminhoArquivo);
            if (file.Exists)
            {
                // parametros[0] must hold the target document number; ImportarXmlQuadro passes a
                // long, which is parsed here as an int.
                int numeroSequencialDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
                List<ResponsavelConteudoFormulario> lResponsavelConteudo = null;
                try
                {
                    // The file is tried first as a list. A null result, or an exception from any
                    // Salvar in the loop, sends control to the catch below, which retries the file
                    // as a single object.
                    lResponsavelConteudo = Serializador.DeserializarXml<List<ResponsavelConteudoFormulario>>(caminhoArquivo);
                    if (lResponsavelConteudo != null)
                    {
                        foreach (ResponsavelConteudoFormulario rc in lResponsavelConteudo)
                        {
                            // Resetting the code makes Salvar insert a new row under the target
                            // document instead of reusing the exported code.
                            rc.CodResponsavel = 0;
                            // This changes the field for the whole instance, so later calls also
                            // work against the imported document.
                            _numeroSequencialDocumento = numeroSequencialDocumento;
                            boolImportar = true;
                            Salvar(rc);
                        }
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
                catch (Exception)
                {
                    // Fallback for a file holding one object; if it fails too, its exception
                    // propagates. Rows saved by the list loop before a failure are not undone
                    // here.
                    try
                    {
                        ResponsavelConteudoFormulario responsavel = new ResponsavelConteudoFormulario();
                        responsavel = Serializador.DeserializarXml<ResponsavelConteudoFormulario>(caminhoArquivo);
                        if (responsavel != null)
                        {
                            responsavel.CodResponsavel = 0;
                            _numeroSequencialDocumento = numeroSequencialDocumento;
                            boolImportar = true;
                            Salvar(responsavel);
                        }
                        else
                        {
                            throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            // Returns null on success and when the file is missing.
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The long document number passes through a string into int.Parse, which throws
            // OverflowException above Int32.MaxValue.
            using (ResponsavelConteudoFormularioDados respContFormDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, int.Parse(numeroSequencialDocto.ToString())))
            {
                // Existing records for the document are deleted before the import, so the file
                // replaces the stored list instead of adding to it.
                respContFormDados.Excluir(numeroSequencialDocto);
            }
            // Forwards the document number as parametros[0], which ImportarXml parses.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        #endregion
        #region Métodos Básicos

        #region IFormularioNegocio Members


        /// <summary>
        /// Returns at most one Validador. The break stops the loop after the first error, and no
        /// error is added once existe becomes true through a director option.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> validadorList = new List<Validador>();
            Validador validador = null;

            string codigoQuadroCampo = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Looks up the group/box code for this document type and form name; it becomes the
            // field tag of any error raised below.
            codigoQuadroCampo = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioPessoasResponsaveisConteudoNovo");
            string tagEndereco = ConfigurationManager.AppSettings["TagEndereco"].ToString();
            _tagsControles.CodigoGrupoQuadroCampo = codigoQuadroCampo;
            // The label tags are the group code with "1" and "2" appended; a code "Q" yields "Q1"
            // and "Q2".
            _tagsControles.TagLblNomeResponsavel = codigoQuadroCampo + "1";
            _tagsControles.TagLblDescricaoCargo = codigoQuadroCampo + "2";
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(_tagsControles.CodigoGrupoQuadroCampo, _documento.NumeroSequencialDocumento);

            EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA_ENDERECO, _numeroSequencialDocumento);
            List<EnderecoResponsavelConteudoFormulario> CargosFuncoes = new List<EnderecoResponsavelConteudoFormulario>();
            CargosFuncoes = (List<EnderecoResponsavelConteudoFormulario>)dados.Listar();

            //Verifica se existe algum responsavel com o cargo de Diretor/Diretor Presidente/Diretor Técnico cadastrado.
            bool existe = false;
            // A row counts as a director when its DescricaoCargo exactly equals the Diretor
            // option's description; the comparison is case-sensitive and uses the configured
            // language.
            foreach (DetalheDominio itemdominio in ListarCargosFuncoes())
                if (itemdominio.Dominio.CodigoOpcao == (int)CargosFuncoesFormularioEnum.Diretor)
                    foreach (ResponsavelConteudoFormulario respForm in _respFormularioList)
                        if (itemdominio.DescricaoOpcaoDominio == respForm.DescricaoCargo)
                            existe = true;
            //Se não exitir todos responsaveis de Diretoria , validar
            if (!existe)
            {
                // With no director row, every other cargo option must appear in some row. With
                // options A, B and C (not Diretor) and rows for A and B, C fails the check. An
                // empty grid fails on the first non-Diretor option.
                foreach (DetalheDominio itemDominio in ListarCargosFuncoes())
                {
                    if (itemDominio.Dominio.CodigoOpcao != (int)CargosFuncoesFormularioEnum.Diretor)
                    {
                        existe = false;
                        // Reset for each option, so existe ends up true only if this particular
                        // option was matched.
                        foreach (ResponsavelConteudoFormulario respForm in _respFormularioList)
                        {
                            if (itemDominio.DescricaoOpcaoDominio == respForm.DescricaoCargo)
                            {
                                existe = true;
                            }
                        }
                        if (!existe)
                        {
                            try
                            {
                                // The exception is thrown and caught right away, only to take its
                                // Message for the Validador.
                                throw new ValorInvalidoExcecao("OBRIGATORIO_CADASTRO_TODOS_DIRETORES");
                            }
                            catch (Exception ex)
                            {
                                //Caso não possua os diretores
                                validador = new Validador();
                                validador.TagCampo = codigoQuadroCampo;
                                // The exception type is looked up for the group tag with the
                                // Obrigatoriedade check.
                                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Obrigatoriedade);
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "ResponsavelConteudoFormularioNegociosNovo";
                                validadorList.Add(validador);
                                break;
                            }
                        }
                    }
                }
            }

            // An empty list means the check passed, which includes the case where the cargo domain
            // has no options.
            return validadorList;
        }

        #endregion

        #region Persistência - Reaproveitamento

        /// <summary>
        /// Copies every responsible person from the old document to the new one, along with the
        /// address links of each. Both data objects are opened on the old document, and the longs
        /// are narrowed with an int cast.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA, (int)numeroSequencialDocumentoAntigo))
            {
                using (EnderecoResponsavelConteudoFormularioDados enderecoResponsavelDados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA_ENDERECO, (int)numeroSequencialDocumentoAntigo))
                {
                    int cod = 0;
                    List<ResponsavelConteudoFormulario> responsavelFormularioList = new List<ResponsavelConteudoFormulario>();
                    // The rows are fully read into a separate list before any insert into the new
                    // document starts.
                    responsavelFormularioList.AddRange(responsavelDados.Listar());
                    foreach (ResponsavelConteudoFormulario responsavel in responsavelFormularioList)
                    {
                        // The returned code identifies the inserted copy and becomes the owner of
                        // the copied address links.
                        cod = responsavelDados.Salvar(responsavel, numeroSequencialDocumentoNovo);
                        //Recupera Endereco  
                        List<EnderecoResponsavelConteudoFormulario> enderecoResponsavelEnderecoList = new List<EnderecoResponsavelConteudoFormulario>();
                        // Addresses are looked up by the old row's code, since the copy has only
                        // the new code in cod.
                        enderecoResponsavelEnderecoList.AddRange(enderecoResponsavelDados.Listar(responsavel.CodResponsavel));
                        foreach (EnderecoResponsavelConteudoFormulario enderecoResponsavelConteudoFormulario in enderecoResponsavelEnderecoList)
                        {
                            // Each link reuses the same NumeroSequencialEndereco and type/subtype
                            // codes under the new document; only the link row is created anew.
                            enderecoResponsavelDados.Salvar(cod,
                                                                               enderecoResponsavelConteudoFormulario.Endereco.NumeroSequencialEndereco,
                                                                               enderecoResponsavelConteudoFormulario.CodTipoEndereco,
                                                                               enderecoResponsavelConteudoFormulario.CodSubTipoEndereco,
                                                                               numeroSequencialDocumentoNovo);
                        }

                    }
                }
            }
        }

        #endregion
        #endregion
    }
}
