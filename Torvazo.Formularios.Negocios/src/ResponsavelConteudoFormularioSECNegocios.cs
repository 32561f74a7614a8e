/*
 * Manages the people responsible for a form's content in one document. It keeps an in-memory
 * working list that the screen edits and writes it to the database in one pass. A caller picks a
 * row with AtribuirLinhaSelecionada, sets name and role on the working item, then commits it with
 * IncluirItem or queues a deletion with RemoverItem. Salvar() then applies the queued deletions,
 * inserts and updates, reloads the list and records validation results. VerificarErros checks the
 * list against the role domain, and XML export and import move the list to and from a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using System.Configuration;
using System.Resources;

namespace Torvazo.Formularios.Negocios
{
    public class ResponsavelConteudoFormularioSECNegocios : NegociosBase
    {
        #region Atributos
        /// <summary>
        /// Passed to every ResponsavelConteudoFormularioSECDados constructor in this class,
        /// together with the document number.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        /// <summary>
        /// File name appended to a directory path by ExportarXml, and by ImportarXml when the path
        /// has no ".xml" in it.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ResponsavelConteudoFormulario.xml";
        /// <summary>
        /// Index into _respFormularioList of the row being edited, or -1 when the working item is a
        /// new entry; IncluirItem and RemoverItem branch on it.
        /// </summary>
        private int _linhaSelecionada = -1;
        private long _numeroSequencialDocumento;
        private Documento _documento;
        /// <summary>
        /// Working item edited by the Atribuir methods; after AtribuirLinhaSelecionada with a valid
        /// index it is the same object held in the list, so edits reach the list directly.
        /// </summary>
        private ResponsavelConteudoFormulario _respFormulario;
        /// <summary>
        /// In-memory list loaded from the database by the numbered constructor and replaced by a
        /// fresh Listar() after each full Salvar(); the parameterless constructor leaves it unset.
        /// </summary>
        private List<ResponsavelConteudoFormulario> _respFormularioList;
        /// <summary>
        /// Items removed on screen, deleted from the database by Salvar() before any insert or
        /// update runs.
        /// </summary>
        private List<ResponsavelConteudoFormulario> _respFormularioExclusaoList;
        private TagsControlesResponsavelConteudo _tagsControles;
        /// <summary>
        /// Holds the last result of ListarDominios, overwritten on every call.
        /// </summary>
        private IList<DetalheDominio> _dominios;
        private bool boolImportar = false;
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Filled by VerificarErros and then passed by SalvarValidacao as the page tag.
        /// </summary>
        private string tagPagina = string.Empty;
        /// <summary>
        /// Propriedade que indica se o processo de carregamento inicial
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
        /// Propriedade para controle de alterações no formulário.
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
        #endregion

        #region Constantes
        #endregion

        #region Métodos
        /// <summary>
        /// Atribui as tags dos controles da tela.
        /// </summary>
        /// <param name="tagsControles">Tags dos controles</param>
        public void SetTags(TagsControlesResponsavelConteudo tagsControles)
        {
            _tagsControles = tagsControles;
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public ResponsavelConteudoFormularioSECNegocios(long numeroSequencialDocumento)
        {
            _tagsControles = default(TagsControlesResponsavelConteudo);

            // Must be set before Listar() below, because every data object is built with this
            // document number.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _respFormulario = new ResponsavelConteudoFormulario();

            DocumentoNegocios documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento);
            _documento = documentoNegocios.RetornarDocumento();
            // Loads the saved responsibles for this document, so the screen starts from database
            // state.
            _respFormularioList = Listar();
            _respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Builds an instance with document number 0 and no loaded list, so list-based methods need
        /// a list from elsewhere before use; ExportarXml checks for null and writes nothing.
        /// </summary>
        public ResponsavelConteudoFormularioSECNegocios()
        {
            _tagsControles = default(TagsControlesResponsavelConteudo);

            _numeroSequencialDocumento = 0;
            _respFormulario = new ResponsavelConteudoFormulario();
            _documento = new Documento();
            _respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Salva
        /// </summary>
        /// <param name="responsavel">Responsavel formulario</param>
        /// <returns>Codigo gerado</returns>
        public int Salvar(ResponsavelConteudoFormulario responsavel)
        {
            try
            {
                // Inserts one record and returns the generated code; unlike Excluir and Atualizar,
                // it does not call AtualizarPendenciaDocumento.
                using (ResponsavelConteudoFormularioSECDados dados = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return dados.Salvar(responsavel);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Salva as exclusões, inclusões e alterações da lista de responsáveis.
        /// </summary>
        public void Salvar()
        {
            try
            {

                // Deletions run first, so a removed row is gone before the remaining rows are
                // written.
                foreach (ResponsavelConteudoFormulario respFormularioExc in _respFormularioExclusaoList)
                {
                    Excluir(respFormularioExc.CodResponsavel);
                }

                foreach (ResponsavelConteudoFormulario responsavel in _respFormularioList)
                {
                    // A code of zero or less marks an item that was never saved, such as one added
                    // through IncluirItem or read by ImportarXml, so it is inserted; any positive
                    // code is updated in place.
                    if (responsavel.CodResponsavel <= 0)//salvar
                        Salvar(responsavel);
                    else//alterar
                        Atualizar(responsavel);
                }

                _respFormularioList = new List<ResponsavelConteudoFormulario>();
                // Reloading replaces the in-memory items with database copies, so newly inserted
                // rows get their generated codes.
                _respFormularioList = Listar();
                _houveAlteracao = false;
                // Runs after the reload, so validation sees the list as stored.
                SalvarValidacao();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Função responsável por salvar os dados do controle de validação de dados.
        /// </summary>
        public void SalvarValidacao()
        {
            ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios();

            if (validacaoSECNegocios.StatusValidacao())
            {
                // C# evaluates arguments left to right, so VerificarErros() runs and fills
                // tagPagina before tagPagina is read as a later argument.
                validacaoSECNegocios.SalvarValidadores(VerificarErros(), _numeroSequencialDocumento, TipoDocumento.ResponsavelConteudoFormulario.GetHashCode(), "FormularioPessoasResponsaveisConteudoSEC", tagPagina, 0, 0, 0);
            }
        }

        /// <summary>
        /// Lista 
        /// </summary>
        /// <returns>ResponsavelConteudoFormulario</returns>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            try
            {
                using (ResponsavelConteudoFormularioSECDados dados
                    = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return dados.Listar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Buscar Quantidade De Registros
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns>Quantidade de registros</returns>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // The data object is built with the instance's document number, while the count query
            // uses the numeroSequencialDocumento argument.
            try
            {
                using (ResponsavelConteudoFormularioSECDados dados
                    = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Retorna lista do formulario.
        /// </summary>
        /// <returns></returns>
        public List<ResponsavelConteudoFormulario> RetornarLista()
        {
            try
            {
                // Returns the live list instance, so changes a caller makes to it affect what
                // Salvar() writes.
                return _respFormularioList;
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Exclui a lista de itens de um responsavelContato caso exista
        /// </summary>
        /// <param name="codResponsavel"></param>
        /// <returns></returns>

        public void Excluir(int codResponsavel)
        {
            try
            {
                // Deletes by responsible code, then flags the document's pending state through the
                // base-class call below.
                using (ResponsavelConteudoFormularioSECDados dados = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, _numeroSequencialDocumento))
                    dados.Excluir(codResponsavel);
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribui o nome do responsavel pelo conteudo.
        /// </summary>
        /// <param name="nomeResponsavel"></param>
        public void AtribuirNomeResponsavel(string nomeResponsavel)
        {
            // The name is stored before the checks run, so a rejected name still remains on the
            // working item when the exception is raised.
            _respFormulario.NomeResponsavel = nomeResponsavel;

            if (String.IsNullOrEmpty(nomeResponsavel))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            // The length limit of 100 is checked on the trimmed name; for example, a 102-character
            // name with one leading and one trailing space passes this check.
            if (nomeResponsavel.Trim().Length > 100)
                throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");

            if (!Funcoes.ValidarNomes(nomeResponsavel))
                throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        ///  Incluir linha
        /// </summary>
        ///  <param name="linha">numero da linha selecionada do dgv ou -1 caso seja uma inclusao</param>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _linhaSelecionada = linha;

            // A non-negative index takes the list's own object rather than a copy; -1 starts a
            // fresh item for insertion.
            if (_linhaSelecionada >= 0)
                _respFormulario = _respFormularioList[_linhaSelecionada];
            else
                _respFormulario = new ResponsavelConteudoFormulario();

        }

        /// <summary>
        /// Caso exista linha selecionada no dgv, o item dessa linha sera alterado
        /// caso contrario, o item será incluso no dataGridView
        /// </summary>
        public void IncluirItem()
        {
            // Replacing an index with the same object it already holds has no effect, so edits to
            // a selected row are already in the list before this runs.
            if (_linhaSelecionada >= 0)
                _respFormularioList[_linhaSelecionada] = _respFormulario;
            else
                _respFormularioList.Add(_respFormulario);
        }

        /// <summary>
        /// Remove item do dataGridView e adiciona na lista de exclusão.
        /// </summary>
        public void RemoverItem()
        {

            // With no selected row this does nothing; otherwise the item is queued for deletion
            // and the selection resets to a new blank item.
            if (_linhaSelecionada >= 0)
            {
                _respFormularioExclusaoList.Add(_respFormulario);
                _respFormularioList.RemoveAt(_linhaSelecionada);
                _linhaSelecionada = -1;
                _respFormulario = new ResponsavelConteudoFormulario();
            }

        }

        /// <summary>
        /// Método para igualar campos.
        /// </summary>
        /// <param name="descricaoCargo">descricaoCargo</param>
        public void AtribuirDescricaoCargo(string descricaoCargo)
        {
            // Unlike AtribuirNomeResponsavel, the value is stored only after it passes the check.
            // VerificarErros compares this text with domain option descriptions by exact string
            // equality.
            if (String.IsNullOrEmpty(descricaoCargo))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            _respFormulario.DescricaoCargo = descricaoCargo;
        }

        /// <summary>
        /// Método para retorno "Nome do Responsável"
        /// </summary>
        /// <param name="nomeResponsavel">Nome do Responsável</param>
        /// <returns>nomeResponsavel</returns>
        public string RetornarNomeResponsavel(string nomeResponsavel)
        {
            return _respFormulario.NomeResponsavel;
        }

        /// <summary>
        /// Método para retorno "Descrição do cargo"
        /// </summary>
        /// <param name="descricaoCargo">Descrição do cargo</param>
        /// <returns>descricaoCargo</returns>
        public string RetornarDescricaoCargo(string descricaoCargo)
        {
            return _respFormulario.DescricaoCargo;
        }

        /// <summary>
        /// Método para selecionar as informações do Responsável na tabela.
        /// </summary>
        /// <param name="codResponsavel">Codigo do Responsável</param>
        /// <returns>RespFormulario</returns>
        public ResponsavelConteudoFormulario Selecionar(int codResponsavel)
        {
            try
            {
                using (ResponsavelConteudoFormularioSECDados dados
                    = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    return dados.Selecionar(codResponsavel);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Lista de cargos/funcões.
        /// </summary>
        /// <returns>_dominios</returns>
        public IList<DetalheDominio> ListarCargosFuncoes()
        {
            // Fetches the full role domain used both to fill the screen's choices and by
            // VerificarErros.
            return ListarDominios(TipoDominio.DominioBTDiretoria);
        }

        /// <summary>
        ///  Carrega combo com os tipo de dominios.
        /// </summary>
        /// <param name="TipoDominio">Tipo do dominio.</param>
        /// <returns> Lista de dominios.</returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio TipoDominio)
        {
            return ListarDominios(TipoDominio, TipoDominio.Todos, 0);
        }


        /// <summary>
        /// Carrega combo com os tipo de dominios.
        /// </summary>
        /// <param name="TipoDominio"></param>
        /// <returns>_dominios</returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio TipoDominio, TipoDominio TipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Reads the domain version current for this document and type; that version is then
            // used as both bounds of the query below.
            short versaoAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)TipoDominio).NumeroVersaoDominio.ToString());
            _dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado,
                                                                    versaoAtual,
                                                                    versaoAtual,
                                                                    TipoDominio,
                                                                    TipoDominioRecursivo,
                                                                    codigoSelecionado);

            return _dominios;

        }

        /// <summary>
        /// Atualiza os dados na tabela.
        /// </summary>
        /// <param name="responsavel">ResponsavelConteudoFormulario</param>
        public void Atualizar(ResponsavelConteudoFormulario responsavel)
        {
            try
            {
                using (ResponsavelConteudoFormularioSECDados dados
                    = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    dados.Atualizar(responsavel);
                }
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exporta o objeto responsavelConteudo para um arquivo .xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a directory, and the file name is appended after a
            // backslash.
            caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            // Serializes the in-memory list, including edits not yet passed to Salvar().
            if (_respFormularioList != null)
                Serializador.SerializarXml(_respFormularioList, caminhoArquivo);
        }

        /// <summary>
        /// Importa arquivo .xml  para dentro do objeto.
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" is used as the file; any other path is taken as a directory
            // holding NOME_ARQUIVO_XML. If the file does not exist, nothing is imported and null
            // is returned.
            if (caminhoArquivo.Contains(".xml") == false)
                caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            FileInfo xmlfile = new FileInfo(caminhoArquivo);

            if (xmlfile.Exists)
            {
                // The first extra parameter is the target document number, parsed from its text
                // with the configured culture.
                int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

                List<ResponsavelConteudoFormulario> lista = null;

                try
                {
                    // The file is read first as a list; the catch below covers this whole block,
                    // so any failure here, including the empty result or an error during a save,
                    // leads to a second attempt that reads the file as a single record.
                    lista = Serializador.DeserializarXml<List<ResponsavelConteudoFormulario>>(caminhoArquivo);
                    if (lista != null)
                    {
                        foreach (ResponsavelConteudoFormulario resFormulario in lista)
                        {
                            // Clearing the code makes each imported record a new row, with a code
                            // generated by Salvar on insert.
                            resFormulario.CodResponsavel = 0;
                            _numeroSequencialDocumento = numeroSequencialDocumento;
                            boolImportar = true;

                            Salvar(resFormulario);
                        }
                    }
                    else throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
                catch (Exception)
                {
                    try
                    {
                        ResponsavelConteudoFormulario resFormulario = new ResponsavelConteudoFormulario();
                        resFormulario = Serializador.DeserializarXml<ResponsavelConteudoFormulario>(caminhoArquivo);
                        if (resFormulario != null)
                        {
                            resFormulario.CodResponsavel = 0;
                            _numeroSequencialDocumento = numeroSequencialDocumento;
                            boolImportar = true;

                            Salvar(resFormulario);
                        }
                        else throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            return null;

        }
        /// <summary>
        /// Sobrecarga do método ImportarXml utilizada quando é chamado o método ImportarDados Quadro.
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Deletes all rows for the target document before importing, so the file's contents
            // replace what was stored rather than adding to it.
            using (ResponsavelConteudoFormularioSECDados dados = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, int.Parse(numeroSequencialDocto.ToString())))
                dados.Excluir(numeroSequencialDocto);

            // The long document number is passed boxed and is later parsed from its text as an int
            // inside ImportarXml.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Realiza validação para cada campo para exibir ou não no servidor.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> ret = new List<Validador>();
            Validador val = null;


            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Looks up the page tag for this form in the document's group tree; it also becomes
            // the focus tag of any validator built below.
            tagPagina = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioPessoasResponsaveisConteudoSEC");

            // Read from application settings and converted with ToString(), so a missing
            // TagEndereco key raises an exception here.
            string tagEndereco = ConfigurationManager.AppSettings["TagEndereco"].ToString();

            // The label tags are built by appending "1" and "2" to the page tag, e.g. a page tag
            // "X" gives "X1" for the name label and "X2" for the role label.
            _tagsControles.CodigoGrupoQuadroCampo = tagPagina;
            _tagsControles.TagLblNomeResponsavel = tagPagina + "1";
            _tagsControles.TagLblDescricaoCargo = tagPagina + "2";

            GrupoQuadroCampoNegocios grupoQuadroCampo = new GrupoQuadroCampoNegocios(_tagsControles.CodigoGrupoQuadroCampo, _documento.NumeroSequencialDocumento);


            // First pass: if any responsible's role text equals the description of the option with
            // code 3, the check passes and no validator is produced.
            bool ExisteDiretor = false;

            foreach (DetalheDominio dominio in ListarCargosFuncoes())
            {
                if (dominio.Dominio.CodigoOpcao == 3)
                {

                    foreach (ResponsavelConteudoFormulario responsavelFormulario in _respFormularioList)
                    {
                        if (dominio.DescricaoOpcaoDominio == responsavelFormulario.DescricaoCargo)
                        {
                            ExisteDiretor = true;
                            break;

                        }
                    }
                }
            }

            if (!ExisteDiretor)
            {
                // Second pass: looks at the other options in domain order. Each of them must
                // match a responsible person.
                foreach (DetalheDominio dominio in ListarCargosFuncoes())
                {

                    // Each pass over the list starts with the flag cleared, so the flag only
                    // reflects a match for the current option.
                    if (dominio.Dominio.CodigoOpcao != 3)
                    {
                        ExisteDiretor = false;
                        foreach (ResponsavelConteudoFormulario responsavelFormulario in _respFormularioList)
                        {
                            if (dominio.DescricaoOpcaoDominio == responsavelFormulario.DescricaoCargo)
                            {
                                ExisteDiretor = true;
                                break;

                            }
                        }

                        // Reached for the first option with no match.
                        if (!ExisteDiretor)
                        {
                            try
                            {
                                // The exception is thrown and caught at once so its message is
                                // available as ex.Message for the validator. At most one validator
                                // is produced, because the loop breaks after adding it. Example:
                                // options 1, 2 and 3 with only option 1's role in the list give
                                // one error, raised for option 2.
                                throw new ValorInvalidoExcecao("OBRIGATORIO_CADASTRO_TODOS_DIRETORES");
                            }
                            catch (Exception ex)
                            {
                                val = new Validador();
                                //Informar qual controle que deve ser colocado o Foco
                                val.TagCampo = tagPagina;
                                //Retorna se é um warning ou error para o campo passado
                                val.TipoExcecao = grupoQuadroCampo.RetornaExcecao(val.TagCampo, TipoVerificacaoErro.UmaInstanciaErroTipoPaginaRICVM480);
                                //Exception detalhada ex: Verificar os erros em outras abas.
                                val.MensagemExcecao = ex.Message;
                                val.OrigemExcecao = "ResponsavelConteudoFormularioSECNegocios";

                                ret.Add(val);

                                break;
                            }
                        }
                    }
                }


            }
            // Returns an empty list when validation passes.
            return ret;
        }

        /// <summary>
        /// Reaproveita Formulario do Securitizadora na criação de um novo documento.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Numero do novo documento.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Numero do velho documento.</param>
        public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // The data object is bound to the old document, so Listar reads the old document's
            // responsibles.
            using (ResponsavelConteudoFormularioSECDados dados = new ResponsavelConteudoFormularioSECDados(Database, ASSINATURA, (int)numeroSequencialDocumentoAntigo))
            {
                int retorno = 0;
                List<ResponsavelConteudoFormulario> lstResponsaveis = new List<ResponsavelConteudoFormulario>();
                // The rows are copied into a separate list before the loop writes through the same
                // data object.
                lstResponsaveis.AddRange(dados.Listar());

                foreach (ResponsavelConteudoFormulario responsaveis in lstResponsaveis)
                {
                    // Each record from the old document is written under the new document number
                    // by the overload that takes it explicitly.
                    retorno = dados.Salvar(responsaveis, numeroSequencialDocumentoNovo);
                }
            }
        }
        #endregion
    }
}
