/*
 * Holds the business rules for a form section that lists securities issued abroad, keeping one
 * current entity under edit plus an in-memory list of all entries for one document. A screen picks
 * a row with AtribuirLinhaSelecionada and pushes each field through the Atribuir setters, which
 * trim, flag changes and throw coded exceptions on bad input. It then calls IncluirItem or
 * ExcluirItem, and finally Salvar to rewrite the stored rows. Every database call goes through a
 * TitulosEmitidosNoExteriorDados built in a using block with the same signature constant.
 * VerificarErros reuses the setters to validate every entry, and the XML methods move the list to
 * and from a file with a fixed name.
 */
namespace Torvazo.Formularios.Negocios
{
    #region References
    using Torvazo.Formularios.Dados;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Utilidades;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    #endregion

    /// <summary>
    /// Marked Serializable so the runtime serializer can persist instances, including the lists,
    /// the current entity and the cached domain list held in the fields below.
    /// </summary>
    [Serializable]
    public class TitulosEmitidosNoExteriorNegocios : NegociosBase
    {
        #region ' Properties '

        /// <summary>
        /// While true, every Atribuir setter skips its change check, so filling the screen from
        /// stored data does not mark the form as changed. Set it back to false once loading ends so
        /// user edits are detected.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Becomes true when a setter gets a value different from the current one outside initial
        /// loading, or when an item is removed. Nothing in this class sets it back to false.
        /// </summary>
        public bool HouveAlteracao { get { return _houveAlteracao; } }
        #endregion

        #region ' Fields '
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        /// <summary>
        /// The entity that every Atribuir and Retornar method reads and writes. After
        /// AtribuirLinhaSelecionada picks a row it is the same object as that list element, so
        /// setter changes land in the list directly.
        /// </summary>
        private TitulosEmitidosExterior _outrosValores;
        /// <summary>
        /// Entries for the current document, filled by the constructors that receive a document or
        /// a number. Salvar() writes exactly this list, and VerificarErros and ExportarXml read it.
        /// </summary>
        private List<Entidades.TitulosEmitidosExterior> _outrosValoresList = new List<Entidades.TitulosEmitidosExterior>();
        /// <summary>
        /// Collects every item passed to ExcluirItem; the list keeps growing for the life of this
        /// object.
        /// </summary>
        private List<Entidades.TitulosEmitidosExterior> _outrosValoresExcluidosList = new List<Entidades.TitulosEmitidosExterior>();
        private Entidades.Documento _documento;
        /// <summary>
        /// Document number used for domain versions, Salvar() and VerificarErros. It is set only by
        /// the constructors, and the parameterless one leaves it at zero.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// -1 means no row is selected, which makes IncluirItem append instead of replacing.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Lazy cache for ListaTodosValoresMobiliario; it stays null until the first call.
        /// </summary>
        private IList<DetalheDominio> _todosValoresMobiliarios;
        #endregion

        #region ' Constants '
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// Passed to every TitulosEmitidosNoExteriorDados created in this class.
        /// </summary>
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";
        /// <summary>
        /// File name joined to a folder path by ExportarXml, and by the import methods when the
        /// path they get does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "TitulosEmitidosExterior.xml";
        #endregion

        #region ' Instance Methods '

        #region ' Private Methods '

        /// <summary>
        /// Looks up a single domain option. The domain version current for this document is read
        /// first, so the option is resolved against that version in the configured language. The
        /// version passes through ToString and Convert.ToInt16, so a version above 32767 throws
        /// OverflowException. Needs _numeroSequencialDocumento set, as the constructors taking a
        /// document or a number do.
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominio.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            return detalheDominio;
        }

        /// <summary>
        /// Returns every securities type from the data layer, loading once and reusing the list
        /// afterwards. A null result is not cached in practice, since the null check runs again on
        /// the next call and queries once more.
        /// </summary>
        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            if (_todosValoresMobiliarios == null)
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    _todosValoresMobiliarios = dados.ListarTodosValoresMobiliarios();
                }
            }

            return _todosValoresMobiliarios;
        }

        /// <summary>
        /// Same version lookup as the single-option overload, but it lists the options of
        /// tipoDominio filtered by a recursive domain and a selected code. The current version is
        /// used for both the domain and the recursive domain.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> detalheDominio;
            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            detalheDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)versaoDominio, (int)versaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
            return detalheDominio;
        }



        #endregion

        #region ' Public Methods '

        #region ' Listar '

        /// <summary>
        /// The three list methods call the four-argument ListarDominios with a recursive version of
        /// 0, recursive type (TipoDominio)255 and option 0. They differ only in the domain type
        /// asked for.
        /// </summary>
        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            return this.ListarDominios(0, TipoDominio.RestricaoCirculacao, (TipoDominio)255, 0);
        }

        public IList<DetalheDominio> ListarConversibilidade()
        {
            return this.ListarDominios(0, TipoDominio.Conversibilidade, (TipoDominio)255, 0);
        }

        public IList<DetalheDominio> ListarPossibilidadeResgate()
        {
            return this.ListarDominios(0, TipoDominio.PossibilidadeResgate, (TipoDominio)255, 0);
        }
        #endregion

        /// <summary>
        /// Replaces the current entity with a new one built from every field of the argument, so
        /// later setter calls change the new object's fields rather than the argument's. The new
        /// entity is not in _outrosValoresList until IncluirItem puts it there.
        /// </summary>
        public void CopiarEntidade(Entidades.TitulosEmitidosExterior outrosValores)
        {
            this._outrosValores = new Entidades.TitulosEmitidosExterior(outrosValores.Documento, outrosValores.Numero, outrosValores.CodTipoValorMobiliarioEmitido,
               outrosValores.DescricaoValor, outrosValores.DateEmissao, outrosValores.DateVencimento, outrosValores.QuantidadeValor, outrosValores.ValorMobiliario,
               outrosValores.RestricaoCirculacao, outrosValores.DescricaoRestricaoCirculacao, outrosValores.Conversibilidade, outrosValores.DescricaoCondicaoConversibilidade,
               outrosValores.PossibilidadeResgate, outrosValores.DescricaoHipoteseResgateCalculo, outrosValores.IdentificacaoCaracteristicasValores,
               outrosValores.CondicoesAlteracaoDireitosAssegurados, outrosValores.OutrasCaracteristicasRelevantes, outrosValores.ValorSaldoDevedor);

        }

        #region ' CRUD'
        /// <summary>
        /// Salvar um registro dos outros valores mobiliarios
        /// </summary>
        /// <param name="outrosValores"></param>
        public void Salvar(TitulosEmitidosExterior outrosValores)
        {
            // Saves one entity straight to the database, then calls AtualizarPendenciaDocumento
            // with that entity's own document number. The in-memory list is not touched.
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    dados.Salvar(outrosValores);
                }

                this.AtualizarPendenciaDocumento(true, false, outrosValores.Documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {

                // A bare throw rethrows with the original stack trace; the catch adds nothing
                // else.
                throw;
            }
        }
        /// <summary>
        /// Salvar uma lista de outros valores mobiliarios
        /// </summary>
        public void Salvar()
        {
            // Rewrites the section. Every stored row for _numeroSequencialDocumento is deleted,
            // then each list item is inserted again, so the list becomes the full stored content
            // and items removed with ExcluirItem are gone. An empty list leaves the section with
            // no rows. AtualizarPendenciaDocumento runs only after all inserts have succeeded.
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    // Exclui os registros existentes na tabela do informe de acordo com o num sequencial do formulário
                    dados.Excluir(this._numeroSequencialDocumento);

                    // Insiri os registros na tabela do informe eventual
                    foreach (TitulosEmitidosExterior valor in this._outrosValoresList)
                    {
                        dados.Salvar(valor);
                    }
                }

                this.AtualizarPendenciaDocumento(true, false, this._numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The overload is chosen by the argument's static type. An int reaches this one and a long
        /// reaches the one below, and each forwards to the matching data-layer overload.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    dados.ExcluirTodos(numeroSequencialRegistroNorrovio);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    dados.ExcluirTodos(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Passes both the new and the previous version of an entity to the data layer. Unlike
        /// Salvar(entity), it does not call AtualizarPendenciaDocumento.
        /// </summary>
        public void Atualizar(TitulosEmitidosExterior outrosValores, TitulosEmitidosExterior outrosValoresAnterior)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    dados.Atualizar(outrosValores, outrosValoresAnterior);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// The data object is disposed when the return leaves the using block, after Selecionar has
        /// produced its result.
        /// </summary>
        public TitulosEmitidosExterior Selecionar(int numero)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    return dados.Selecionar(numero);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public IList<TitulosEmitidosExterior> Listar(long numero)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    return dados.Listar(numero);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same as Listar(long), but onlyEnet is forwarded unchanged to the data layer.
        /// </summary>
        public IList<TitulosEmitidosExterior> Listar(long numero, bool onlyEnet)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    return dados.Listar(numero, onlyEnet);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Copies every row of the old document to the new one: rows are read, given the new
        /// document number and saved. Saving goes straight through the data object, so unlike
        /// Salvar(entity) AtualizarPendenciaDocumento is not called here.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
            {
               // All rows are gathered before the loop starts, so the saves inside it work on a
               // fixed set of loaded objects.
               List<Entidades.TitulosEmitidosExterior> listaLocal = new List<Entidades.TitulosEmitidosExterior>();

               listaLocal.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));
         
                foreach (TitulosEmitidosExterior titulo in listaLocal)
                {
                    titulo.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo; 
                    dados.Salvar(titulo);
                }
            }
        }

       
        /// <summary>
        /// Returns the data layer's row count for the given document; the in-memory list is not
        /// consulted.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Writes the in-memory list, not the database rows, to the folder plus a backslash and the
        /// fixed file name. A folder that already ends in a separator gets a second one. An empty
        /// list is still written as a file.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (this._outrosValoresList != null)
                Serializador.SerializarXml<List<Entidades.TitulosEmitidosExterior>>(this._outrosValoresList, caminhoArquivo);
        }

        /// <summary>
        /// Loads a list from XML and saves each entry under the document number in parametros[0]. A
        /// path containing ".xml" is used as is, and any other path is treated as a folder with the
        /// fixed name appended. The check is case-sensitive, so a path ending in ".XML" is treated
        /// as a folder. A missing file returns null silently, and null is returned after a
        /// successful import too.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
           if(!caminhoArquivo.Contains(".xml"))
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (File.Exists(caminhoArquivo))
            {
                // parametros needs a first element whose text is a whole number in Idioma.Cultura.
                // Otherwise IndexOutOfRangeException, NullReferenceException or FormatException is
                // thrown before the file is read.
                long numeroSequencialDocto = long.Parse(parametros[0].ToString(), Idioma.Cultura);
                List<TitulosEmitidosExterior> lstOutrosValores = null;
                try
                {
                    lstOutrosValores = Serializador.DeserializarXml<List<TitulosEmitidosExterior>>(caminhoArquivo);
                    if (lstOutrosValores != null)
                    {
                        foreach (TitulosEmitidosExterior outROVALOR in lstOutrosValores)
                        {
                            // Each entry gets the target document number before saving, so a file
                            // exported from one document can be loaded into another. Each
                            // Salvar(entity) also calls AtualizarPendenciaDocumento, once per
                            // entry.
                            outROVALOR.Documento.NumeroSequencialDocumento = numeroSequencialDocto;
                            Salvar(outROVALOR);
                        }
                    }
                    else
                    {
                        // A file that deserializes to null stops the import with
                        // OBJETO_DESERIALIZADO_VAZIO before any entry is saved.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Once the file is found and read, existing rows are removed first, so the import replaces
        /// the section instead of adding to it.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The file is read here only to confirm it deserializes before anything is deleted, so
            // a missing file or a null result never removes existing rows. The original
            // caminhoArquivo, not caminhoXml, goes to ImportarXml. That method resolves the path
            // again the same way and reads the file a second time.
            string caminhoXml = caminhoArquivo;
            if (!caminhoXml.Contains(".xml"))
                caminhoXml = caminhoXml + @"\" + NOME_ARQUIVO_XML;
            if (!File.Exists(caminhoXml))
                return null;
            if (Serializador.DeserializarXml<List<TitulosEmitidosExterior>>(caminhoXml) == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
            {
                // Deletion uses its own data object, disposed before ImportarXml opens new ones
                // for the inserts.
                dados.ExcluirTodos(numeroSequencialDocto);
            }
            return this.ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }


        /// <summary>
        /// Loads the stored entries for the given document into the list and makes that document
        /// the one used by new entities and by the base class. The list is filled through Listar
        /// before _numeroSequencialDocumento is set, which works because Listar takes the number as
        /// an argument.
        /// </summary>
        public TitulosEmitidosNoExteriorNegocios(Entidades.Documento documento)
        {
            this._outrosValores = new TitulosEmitidosExterior();
            this._outrosValores.Documento = documento;
            this._outrosValoresList.AddRange(this.Listar(documento.NumeroSequencialDocumento));
            this._documento = documento;
            this._numeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
            this.Documento = this._documento;
        }

        /// <summary>
        /// Same as the single-argument constructor, except that onlyEnet is passed to Listar.
        /// </summary>
        public TitulosEmitidosNoExteriorNegocios(Entidades.Documento documento, bool onlyEnet)
        {
            this._outrosValores = new TitulosEmitidosExterior();
            this._outrosValores.Documento = documento;
            this._outrosValoresList.AddRange(this.Listar(documento.NumeroSequencialDocumento, onlyEnet));
            this._documento = documento;
            this._numeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
            this.Documento = this._documento;
        }

        /// <summary>
        /// Reads the document through DocumentoNegocios, then loads its entries using the returned
        /// document's number. _numeroSequencialDocumento, by contrast, is taken from the argument
        /// rather than from the loaded document.
        /// </summary>
        public TitulosEmitidosNoExteriorNegocios(long numero)
        {
            this._outrosValores = new TitulosEmitidosExterior();
            this._documento = new DocumentoNegocios(numero).RetornarDocumento();
            this._outrosValores.Documento = this._documento;
            this.Documento = this._documento;
            this._outrosValoresList.AddRange(this.Listar(this._documento.NumeroSequencialDocumento));
            this._numeroSequencialDocumento = numero;
        }

        /// <summary>
        /// Starts with an empty Documento and no loaded entries. _numeroSequencialDocumento stays
        /// 0, and nothing in this class changes it afterwards.
        /// </summary>
        public TitulosEmitidosNoExteriorNegocios()
        {
            this._outrosValores = new TitulosEmitidosExterior();
            this._documento = new Documento();
            this._outrosValores.Documento = this._documento;
            this.Documento = this._documento;
        }

        /// <summary>
        /// Points the current entity at the chosen list element, for example index 1 gives the
        /// second item. A negative index or an empty list gives a fresh entity tied to this form's
        /// document. The index is stored even when the list is empty, and IncluirItem later uses it
        /// as a replace position. An index at or beyond the count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            this._linhaSelecionada = linhaSelecionada;
            if (this._outrosValoresList.Count > 0 && this._linhaSelecionada > -1)
            {
                this._outrosValores = this._outrosValoresList[this._linhaSelecionada];
            }
            else
            {
                this._outrosValores = new TitulosEmitidosExterior();
                this._outrosValores.Documento = this._documento;
            }
        }

        /// <summary>
        /// Moves the current entity from the list to the excluded list and marks a change.
        /// List.Remove drops the first item equal to it; if nothing matches, the list is unchanged
        /// but the entity is still recorded as excluded. The selected index is not reset, so select
        /// a row again before the next IncluirItem.
        /// </summary>
        public void ExcluirItem()
        {
            this._outrosValoresExcluidosList.Add(this._outrosValores);
            this._outrosValoresList.Remove(this._outrosValores);
            this._houveAlteracao = true;
        }

        /// <summary>
        /// With no row selected the current entity is appended; otherwise it is written at the
        /// selected index. When the entity came from AtribuirLinhaSelecionada, that slot already
        /// holds the same object. The write matters when the current entity is a separate object,
        /// for example after CopiarEntidade.
        /// </summary>
        public void IncluirItem()
        {
            if (this._linhaSelecionada < 0)
            {
                this._outrosValoresList.Add(this._outrosValores);
            }
            else
            {
                this._outrosValoresList[this._linhaSelecionada] = this._outrosValores;
            }
        }

        /// <summary>
        /// Returns the live current entity, not a copy. When it is a list element, changes the
        /// caller makes to it show up in the list.
        /// </summary>
        public TitulosEmitidosExterior RetornarEntidadePreenchida()
        {
            return this._outrosValores;
        }

        /// <summary>
        /// A null document is ignored and the current one is kept.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
            {
                this._outrosValores.Documento = doc;
            }
        }

        /// <summary>
        /// Shared pattern of the text setters: trim, flag a change when not loading and the trimmed
        /// text differs, store it, then validate. The value is stored before any check throws, so
        /// an invalid text stays in the entity. Here an empty text throws CAMPO_OBRIGATORIO and
        /// more than 4000 characters throws TamanhoInvalidoExcecao. A null argument makes Trim
        /// throw NullReferenceException before anything is stored.
        /// </summary>
        public void AtribuirDescricaoValor(string descricaoValor)
        {
            descricaoValor = descricaoValor.Trim();
            if (this._carregamentoInicial == false)
            {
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
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// The description is required only when RestricaoCirculacao equals 1, as already stored on
        /// the entity. With code 2, for example, an empty text is accepted. The 4000-character
        /// limit applies in every case.
        /// </summary>
        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            descricaoRestricaoCirculacao = descricaoRestricaoCirculacao.Trim();
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarDescricaoRestricaoCirculacao() != descricaoRestricaoCirculacao)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.DescricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            if (string.IsNullOrEmpty(descricaoRestricaoCirculacao) && this._outrosValores.RestricaoCirculacao == 1)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            if (descricaoRestricaoCirculacao.Length > 4000)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Same rule as the circulation description, keyed on PossibilidadeResgate equal to 1.
        /// </summary>
        public void AtribuirDescricaoHipoteseResgateCalculo(string descricaoHipoteseResgateCalculo)
        {
            descricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo.Trim();
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarDescricaoHipoteseResgateCalculo() != descricaoHipoteseResgateCalculo)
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
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Only trimmed, compared and stored; no emptiness or length rule is applied, so non-null
        /// input never throws.
        /// </summary>
        public void AtribuirIdentificacaoCaracteristicasValores(string identificacaoCaracteristicasValores)
        {
            identificacaoCaracteristicasValores = identificacaoCaracteristicasValores.Trim();
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarIdentificacaoCaracteristicasValores() != identificacaoCaracteristicasValores)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.IdentificacaoCaracteristicasValores = identificacaoCaracteristicasValores;

        }

        /// <summary>
        /// Required and limited to 4000 characters, with the same store-then-validate order as
        /// AtribuirDescricaoValor.
        /// </summary>
        public void AtribuirCondicoesAlteracaoDireitosAssegurados(string condicoesAlteracaoDireitosAssegurados)
        {
            condicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados.Trim();
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarCondicoesAlteracaoDireitosAssegurados() != condicoesAlteracaoDireitosAssegurados)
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
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Mandatory only when Conversibilidade equals 1; otherwise only the length limit can fail.
        /// </summary>
        public void AtribuirDescricaoCondicaoConversibilidade(string descricaoCondicaoConversibilidade)
        {
            descricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade.Trim();
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarDescricaoCondicaoConversibilidade() != descricaoCondicaoConversibilidade)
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
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Like AtribuirIdentificacaoCaracteristicasValores, this field has no validation.
        /// </summary>
        public void AtribuirOutrasCaracteristicasRelevantes(string outrasCaracteristicasRelevantes)
        {
            outrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes.Trim();
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarOutrasCaracteristicasRelevantes() != outrasCaracteristicasRelevantes)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.OutrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes;
        }

        /// <summary>
        /// The code setters store the value and then reject 0 with CAMPO_OBRIGATORIO, so 0 stands
        /// for no choice made. Any other value, negatives included, is accepted here. Change
        /// detection compares against the current code through the matching Retornar getter.
        /// </summary>
        public void AtribuirCodTipoValorMobiliarioEmitido(int codTipoValorMobiliarioEmitido)
        {
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarCodTipoValorMobiliarioEmitido() != codTipoValorMobiliarioEmitido)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.CodTipoValorMobiliarioEmitido = codTipoValorMobiliarioEmitido;
            if (codTipoValorMobiliarioEmitido == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Besides the non-zero rule, this code decides whether
        /// AtribuirDescricaoRestricaoCirculacao requires a text (code 1). Changing it does not
        /// recheck a description that is already stored.
        /// </summary>
        public void AtribuirRestricaoCirculacao(int restricaoCirculacao)
        {
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarRestricaoCirculacao() != restricaoCirculacao)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.RestricaoCirculacao = restricaoCirculacao;
            if (restricaoCirculacao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Code 1 makes AtribuirDescricaoCondicaoConversibilidade require a description; a
        /// description already stored is not rechecked here.
        /// </summary>
        public void AtribuirConversibilidade(int conversibilidade)
        {
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarConversibilidade() != conversibilidade)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.Conversibilidade = conversibilidade;
            if (conversibilidade == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Code 1 makes AtribuirDescricaoHipoteseResgateCalculo require a text, and 0 is rejected
        /// like the other codes.
        /// </summary>
        public void AtribuirPossibilidadeResgate(int possibilidadeResgate)
        {
            if (this._carregamentoInicial == false)
            {
                if (this.RetornarPossibilidadeResgate() != possibilidadeResgate)
                {
                    this._houveAlteracao = true;
                }
            }
            this._outrosValores.PossibilidadeResgate = possibilidadeResgate;
            if (possibilidadeResgate == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Text that is blank once slashes are removed, such as an empty masked "  /  /    ",
        /// clears the date to default and throws CAMPO_OBRIGATORIO. Otherwise the text is parsed
        /// with Idioma.Cultura. A parse failure throws DATA_INVALIDA and leaves the stored date and
        /// the change flag untouched. A parse result equal to the default DateTime is stored and
        /// then rejected as CAMPO_OBRIGATORIO.
        /// </summary>
        public void AtribuirDateEmissao(string dateEmissao)
        {
            if (dateEmissao.Replace("/", "").Trim() != "")
            {
                DateTime dataEmissao = new DateTime();

                try
                {
                    dataEmissao = DateTime.Parse(dateEmissao, Idioma.Cultura);
                }
                catch (Exception)
                {

                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (this._carregamentoInicial == false)
                {
                    if (this._outrosValores.DateEmissao != dataEmissao)
                    {
                        this._houveAlteracao = true;
                    }
                }
                this._outrosValores.DateEmissao = dataEmissao;
                if (this._outrosValores.DateEmissao == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            else
            {
                if (this._carregamentoInicial == false)
                {
                    if (this._outrosValores.DateEmissao != new DateTime())
                    {
                        this._houveAlteracao = true;
                    }
                }
                this._outrosValores.DateEmissao = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Underscores are stripped too, so a mask shown as "__/__/____" counts as blank, which
        /// clears the date and throws CAMPO_NAO_PREENCHIDO. A parse failure throws a plain
        /// Exception carrying DATA_INVALIDA, not a ValorInvalidoExcecao. A handler that only
        /// catches ValorInvalidoExcecao therefore does not see it.
        /// </summary>
        public void AtribuirDateVencimento(string dateVencimento)
        {
            if (dateVencimento.Replace("/", "").Replace("_", "").Trim() != "")
            {
                DateTime dataVencimento = new DateTime();
                try
                {
                    dataVencimento = DateTime.Parse(dateVencimento, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Exception("DATA_INVALIDA");
                }
                if (this._carregamentoInicial == false)
                {
                    if (this._outrosValores.DateVencimento != dataVencimento)
                    {
                        this._houveAlteracao = true;
                    }
                }

                //Valida se a data for diferente de branco
                if (dataVencimento != DateTime.MinValue)
                {
                    //se a data de vencimento  for maior que a data de emissão.
                    if (dataVencimento < this._outrosValores.DateEmissao)
                    {
                        throw new ValorInvalidoExcecao("DATA_VENCIMENTO_DEVE_SER_MAIOR_OU_IGUAL_DATA_EMISSAO");
                    }
                }
               // The ordering check runs before this assignment, so a maturity earlier than the
               // stored issue date throws and keeps the previous maturity. A maturity equal to the
               // issue date passes. For example, issue on the 10th and maturity on the 9th of the
               // same month fails. When the issue date is still default, any real maturity passes.
               this._outrosValores.DateVencimento = dataVencimento;
                if (this._outrosValores.DateVencimento == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            else
            {
                if (this._carregamentoInicial == false)
                {
                    if (this._outrosValores.DateVencimento != new DateTime())
                    {
                        this._houveAlteracao = true;
                    }
                }
                this._outrosValores.DateVencimento = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Change detection compares the trimmed input with ValorMobiliario.ToString() before any
        /// dot is replaced. The text is then parsed with decimal.TryParse in the current culture
        /// after every "." becomes ",", so under a comma-decimal culture "1500.75" reads as
        /// 1500,75. Text that does not parse, including an empty one, zeroes the value and throws
        /// VALOR_INVALIDO.
        /// </summary>
        public void AtribuirValorMobiliario(string valorMobiliario)
        {
            string erro = string.Empty;
            decimal valor = 0;
            string[] numero = null;

            valorMobiliario = valorMobiliario.Trim();

            if (this._carregamentoInicial == false)
            {
                if (this.RetornarValorMobiliarioStr() != valorMobiliario)
                {
                    this._houveAlteracao = true;
                }
            }

            // Inclui a virgula
            valorMobiliario = valorMobiliario.Replace(".", ",");

            if (!decimal.TryParse(valorMobiliario, out valor))
            {
                erro = "VALOR_INVALIDO";
            }
            else
            {
                // Valida com o numero de digitos
                numero = valor.ToString().Split(',');
                // The integer part is found by splitting the decimal's text on a comma, so it is
                // isolated only when the current culture writes decimals with a comma. More than
                // 16 characters before the comma is rejected, and a minus sign counts as one. For
                // example, 12345678901234567,5 has 17 integer digits and fails, while
                // 1234567890123456 passes.
                if (numero != null && numero.Length > 0)
                {
                    if (numero[0].Length > 16)
                    {
                        erro = "VALOR_INVALIDO";
                    }
                }
            }

            if (!string.IsNullOrEmpty(erro))
            {
                this._outrosValores.ValorMobiliario = decimal.Zero;
                throw new ValorInvalidoExcecao(erro);
            }
            else
            {
                this._outrosValores.ValorMobiliario = valor;
            }
        }

        /// <summary>
        /// Same parsing and 16-digit rule as AtribuirValorMobiliario, applied to the outstanding
        /// debt. Change detection compares with ValorSaldoDevedor.ToString() directly instead of
        /// going through a Retornar getter.
        /// </summary>
        public void AtribuirSaldoDevedorEmAberto(string valor)
        {
            string erro = string.Empty;
             decimal quantidade = 0;
            string[] numero = null;

            valor = valor.Trim();

            if (this._carregamentoInicial == false)
            {
                if (this._outrosValores.ValorSaldoDevedor.ToString() != valor)
                {
                    this._houveAlteracao = true;
                }
            }


            // Inclui a virgula
            valor = valor.Replace(".", ",");

            if (!decimal.TryParse(valor, out quantidade))
            {
                erro = "VALOR_INVALIDO";
            }
            else
            {
                // Valida com o numero de digitos
                numero = quantidade.ToString().Split(',');
                if (numero != null && numero.Length > 0)
                {
                    if (numero[0].Length > 16)
                    {
                        erro = "VALOR_INVALIDO";
                    }
                }
            }

            if (!string.IsNullOrEmpty(erro))
            {
                this._outrosValores.ValorSaldoDevedor = decimal.Zero;
                throw new ValorInvalidoExcecao(erro);
            }
            else
            {
                this._outrosValores.ValorSaldoDevedor = quantidade;
            }
        }


        /// <summary>
        /// An empty text is rejected with CAMPO_OBRIGATORIO, but the TryParse result is not
        /// checked. Unparsable text leaves quantidade at zero, which is stored without error, as is
        /// an explicit 0. Only a non-zero quantity gets the digit check, which allows up to 18
        /// integer characters.
        /// </summary>
        public void AtribuirQuantidadeValor(string quantidadeValor)
        {
            string erro = string.Empty;
            decimal quantidade = 0;
            string[] numero = null;

            quantidadeValor = quantidadeValor.Trim();

            if (this._carregamentoInicial == false)
            {
                if (this.RetornarQuantidadeValorStr() != quantidadeValor)
                {
                    this._houveAlteracao = true;
                }
            }

            if (string.IsNullOrEmpty(quantidadeValor))
            {
                erro = "CAMPO_OBRIGATORIO";
            }
            else
            {
                // Inclui a virgula
                quantidadeValor = quantidadeValor.Replace(".", ",");
                decimal.TryParse(quantidadeValor, out quantidade);
                if (quantidade != decimal.Zero)
                {
                    // Valida com o numero de digitos
                    numero = quantidade.ToString().Split(',');
                    if (numero != null && numero.Length > 0)
                    {
                        if (numero[0].Length > 18)
                        {
                            erro = "VALOR_INVALIDO";
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(erro))
            {
                this._outrosValores.QuantidadeValor = decimal.Zero;
                throw new ValorInvalidoExcecao(erro);
            }
            else
            {
                this._outrosValores.QuantidadeValor = quantidade;
            }
        }

        public int RetornarCodTipoValorMobiliarioEmitido()
        {
            return this._outrosValores.CodTipoValorMobiliarioEmitido;
        }

        public int RetornarRestricaoCirculacao()
        {
            return this._outrosValores.RestricaoCirculacao;
        }

        public int RetornarConversibilidade()
        {
            return this._outrosValores.Conversibilidade;
        }

        public int RetornarPossibilidadeResgate()
        {
            return this._outrosValores.PossibilidadeResgate;
        }

        public string RetornarDescricaoValor()
        {
            return this._outrosValores.DescricaoValor;
        }

        public string RetornarDescricaoRestricaoCirculacao()
        {
            return this._outrosValores.DescricaoRestricaoCirculacao;
        }

        public string RetornarDescricaoCondicaoConversibilidade()
        {
            return this._outrosValores.DescricaoCondicaoConversibilidade;
        }

        public string RetornarDescricaoHipoteseResgateCalculo()
        {
            return this._outrosValores.DescricaoHipoteseResgateCalculo;
        }

        public string RetornarIdentificacaoCaracteristicasValores()
        {
            return this._outrosValores.IdentificacaoCaracteristicasValores;
        }

        public string RetornarCondicoesAlteracaoDireitosAssegurados()
        {
            return this._outrosValores.CondicoesAlteracaoDireitosAssegurados;
        }

        public string RetornarOutrasCaracteristicasRelevantes()
        {
            return this._outrosValores.OutrasCaracteristicasRelevantes;
        }

        /// <summary>
        /// Returns an empty string for an unset date. Otherwise it uses the "u" universal sortable
        /// pattern, which appends a literal Z after the time without converting the value to UTC.
        /// </summary>
        public string RetornarDateEmissao()
        {
            if (this._outrosValores.DateEmissao == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return this._outrosValores.DateEmissao.ToString("u");
        }

        public string RetornarDateVencimento()
        {
            if (this._outrosValores.DateVencimento == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
                return this._outrosValores.DateVencimento.ToString("u");
        }

        /// <summary>
        /// Raw DateTime, including the default value, for callers that need no formatting.
        /// </summary>
        public DateTime RetornarDateEmissaoDt()
        {
            
        return this._outrosValores.DateEmissao;
        }

          public DateTime RetornarDateVencimentoDt()
        {
            
        return this._outrosValores.DateVencimento;
        }

       

        public decimal RetornarQuantidadeValor()
        {
            return this._outrosValores.QuantidadeValor;
        }

        /// <summary>
        /// This current-culture text is what AtribuirQuantidadeValor compares the trimmed screen
        /// text with to detect a change.
        /// </summary>
        public string RetornarQuantidadeValorStr()
        {
            return this._outrosValores.QuantidadeValor.ToString();
        }

        public decimal RetornarValorMobiliario()
        {
            return this._outrosValores.ValorMobiliario;
        }

        /// <summary>
        /// This current-culture text is what AtribuirValorMobiliario compares the trimmed screen
        /// text with to detect a change.
        /// </summary>
        public string RetornarValorMobiliarioStr()
        {
            return this._outrosValores.ValorMobiliario.ToString();
        }

        #endregion

        #endregion

        /// <summary>
        /// Always throws, so this section's import must not be routed through this method.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Collects validation messages instead of throwing. The document is read to find the
        /// group-frame code, which prefixes every field code, for example that code plus "4" for
        /// the maturity date. Each failure becomes a Validador holding the exception text, the
        /// message from GrupoQuadroCampoNegocios.RetornaExcecao, the section name and that field
        /// code.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Gera uma lista de validação
            List<Validador> listaErro = new List<Validador>();
            string grupoQuadro = string.Empty;
            // Recupera os tipos de dados do grupo quadro campo 
            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            // Recupera o documento
            Documento doc = new Documento();
            DocumentoNegocios docNegocios = new DocumentoNegocios();
            // The document is fetched again by _numeroSequencialDocumento rather than taken from
            // _documento.
            doc = docNegocios.Selecionar(this._numeroSequencialDocumento);

            // Recupera o grupo quadro
            grupoQuadro = arvore.SelecionarDadosGrupoQuadro(doc.NumeroSequencialDocumento, doc.CodigoTipoDocumento, "FormularioTitulosEmitidosNoExterior");

            // Gera uma instancia da negocios dos grupo quadro campo
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(grupoQuadro, this._numeroSequencialDocumento);

            try
            {
                // The empty-list case is thrown and caught at once, so it goes through the same
                // Validador path as the field errors.
                if (!(this._outrosValoresList.Count > 0))
                {
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO");
                }
            }
            catch (Exception e)
            {
                // This message uses grupoQuadro alone with no item identification, since it
                // concerns the section as a whole.
                listaErro.Add(new Validador(e.Message,
                    grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro, TipoVerificacaoErro.OBRIGATORIO),
                    "TitulosEmitidosNoExterior",
                    grupoQuadro));
            }
            int count = 0;
            // A new identification list is made for each item and shared by all of that item's
            // errors, so each message shows which entry it belongs to.
            List<IdentificacaoRegistroErro> identidicacao = null;
            // Each stored item is checked by pointing the current entity at it and passing its own
            // values back through the Atribuir setters. The setters hold the field rules, so they
            // throw the same errors here as they do during editing. After the loop the current
            // entity is restored to the one held before validation.
            TitulosEmitidosExterior outrosValoresAtual = this._outrosValores;
            // Because the setters run on the stored item itself, they also trim its text fields in
            // place. When CarregamentoInicial is false and a trimmed text differs, they set
            // HouveAlteracao as well. A null text field makes Trim throw NullReferenceException,
            // which the catch reports under that field's code.
            foreach (TitulosEmitidosExterior outrosValores in this._outrosValoresList)
            {
                _outrosValores = outrosValores;
                count++;

                identidicacao = new List<IdentificacaoRegistroErro>();
              
                #region verificar erros
                // identificadorr do registro de erro

                if (!string.IsNullOrEmpty(outrosValores.DescricaoValor))
                {
                    // Entries are labelled by their DescricaoValor under field code 2, or by "-"
                    // when it is empty.
                    identidicacao.Add(new IdentificacaoRegistroErro(grupoQuadro + "2", outrosValores.DescricaoValor));
                }
                else
                {
                    identidicacao.Add(new IdentificacaoRegistroErro(grupoQuadro + "2", "-"));
                }

                try
                {
                    // Each field code is the group code plus a fixed suffix, 1 for the securities
                    // type code here, and RetornaExcecao receives the same code.
                    this.AtribuirCodTipoValorMobiliarioEmitido(outrosValores.CodTipoValorMobiliarioEmitido);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "1", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "1", identidicacao));
                }
                try
                {
                    this.AtribuirCondicoesAlteracaoDireitosAssegurados(outrosValores.CondicoesAlteracaoDireitosAssegurados);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "14", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "14", identidicacao));
                }
                try
                {
                    this.AtribuirConversibilidade(outrosValores.Conversibilidade);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "8", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "8", identidicacao));
                }
                try
                {
                    // The date is turned back into text with ToShortDateString. A default date
                    // still gives non-blank text, so it goes through parsing rather than the blank
                    // branch. It ends in CAMPO_OBRIGATORIO or DATA_INVALIDA depending on whether
                    // that text parses back with Idioma.Cultura.
                    this.AtribuirDateEmissao(outrosValores.DateEmissao.ToShortDateString());
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "3", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "3", identidicacao));
                }
                try
                {
                    this.AtribuirDateVencimento(outrosValores.DateVencimento.ToShortDateString());
                }
                catch (Exception e)
                {
                    // A default maturity is reported with the NaoPreenchido check type. Any other
                    // failure, such as a maturity before the issue date or an unparsable text, is
                    // reported with OBRIGATORIO.
                    if (outrosValores.DateVencimento == default(DateTime))
                    {
                        listaErro.Add(new Validador(e.Message,
                            grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "4", TipoVerificacaoErro.NaoPreenchido),
                            "TitulosEmitidosNoExterior",
                            grupoQuadro + "4", identidicacao));
                    }
                    else
                    {
                        listaErro.Add(new Validador(e.Message,
                            grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "4", TipoVerificacaoErro.OBRIGATORIO),
                            "TitulosEmitidosNoExterior",
                            grupoQuadro + "4", identidicacao));
                    }
                }
                try
                {
                    // The conditional descriptions read the codes already stored on the item, so
                    // their checks do not depend on the code setters running earlier in this loop.
                    this.AtribuirDescricaoCondicaoConversibilidade(outrosValores.DescricaoCondicaoConversibilidade);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "10", identidicacao));
                }
                try
                {
                    this.AtribuirDescricaoHipoteseResgateCalculo(outrosValores.DescricaoHipoteseResgateCalculo);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "12", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "12", identidicacao));
                }
                try
                {
                    this.AtribuirDescricaoRestricaoCirculacao(outrosValores.DescricaoRestricaoCirculacao);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "9", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "9", identidicacao));
                }
                try
                {
                    this.AtribuirDescricaoValor(outrosValores.DescricaoValor);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "2", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "2", identidicacao));
                }
                try
                {
                    this.AtribuirIdentificacaoCaracteristicasValores(outrosValores.IdentificacaoCaracteristicasValores);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "13", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "13", identidicacao));
                }
                try
                {
                    this.AtribuirOutrasCaracteristicasRelevantes(outrosValores.OutrasCaracteristicasRelevantes);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "15", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "15", identidicacao));
                }
                try
                {
                    this.AtribuirPossibilidadeResgate(outrosValores.PossibilidadeResgate);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "11", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "11", identidicacao));
                }
                try
                {
                    // The quantity is passed as its ToString text, so a stored zero becomes "0",
                    // which is not empty and passes without error.
                    this.AtribuirQuantidadeValor(outrosValores.QuantidadeValor.ToString());
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "5", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "5", identidicacao));
                }
                try
                {
                    this.AtribuirRestricaoCirculacao(outrosValores.RestricaoCirculacao);
                }
                catch (Exception e)
                {
                    listaErro.Add(new Validador(e.Message,
                        grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadro + "7", TipoVerificacaoErro.OBRIGATORIO),
                        "TitulosEmitidosNoExterior",
                        grupoQuadro + "7", identidicacao));
                }
                #endregion
            }
            this._outrosValores = outrosValoresAtual;

            // Errors come back in item order, and within an item in the order the setters are
            // called above.
            return listaErro;
        }

        #region ' Métodos genéricos '

        /// <summary>
        /// Lista os domínios
        /// </summary>
        /// <param name="versaoDominioRecursivo"></param>
        /// <param name="tipoDominio"></param>
        /// <param name="tipoDominioRecursivo"></param>
        /// <param name="opcaoDominio"></param>
        /// <returns></returns>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Declara uma instancia da dominio negocios
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Recupera a versão do domínio de acordo com número seqüencial documento
            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // Lista os dominios
            IList<DetalheDominio> lstDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)versaoDominio, (int)versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            // The data layer's IList is cast to List, which throws InvalidCastException if it
            // returns any other IList type. Unlike the three-argument overload, the recursive
            // domain version comes from the caller instead of reusing the current version.
            return (List<DetalheDominio>)lstDominios;
        }

        /// <summary>
        /// Exclui os outros valores não existentes
        /// </summary>
        /// <param name="lstOutrosValoresComparacao"></param>
        /// <param name="numeroDocumento"></param>
        private void ExcluiNaoExistentes(List<TitulosEmitidosExterior> lstOutrosValoresComparacao, long numeroDocumento)
        {
            // Declara uma lista de outrosValores
            List<TitulosEmitidosExterior> lstOutrosValores = null;
            // Deletes stored rows of numeroDocumento whose Numero matches no entry in
            // lstOutrosValoresComparacao. This flag records a match for the current stored row and
            // is cleared after each one. For example, stored numbers 1, 2 and 3 checked against a
            // list holding 1 and 3 delete only row 2. An empty comparison list deletes every
            // stored row.
            bool encontrado = false;

            // Instancia as respectivas classes
            lstOutrosValores = new List<TitulosEmitidosExterior>();

            using (TitulosEmitidosNoExteriorDados dados = new TitulosEmitidosNoExteriorDados(Database, ASSINATURA))
            {
                // Recupera todos os outros valores do bd
                lstOutrosValores = (List<TitulosEmitidosExterior>)dados.Listar(numeroDocumento);

                // Percorre pelos outrosValores vindos do bd
                foreach (TitulosEmitidosExterior ov in lstOutrosValores)
                {
                    // Percorre pelos outros valores passados como parametro
                    foreach (TitulosEmitidosExterior outrosValores in lstOutrosValoresComparacao)
                    {
                        // Verifica se numero do outros valores é igual ao atribuido
                        if (ov != null && outrosValores != null && ov.Numero == outrosValores.Numero)
                        {
                            // This break leaves only the inner loop; the outer loop goes on with
                            // the next stored row.
                            encontrado = true;
                            break;
                        }
                        // Verifica se achou
                        if (encontrado)
                        {
                            break;
                        }
                    }

                    // Caso o outros valores seguinte não foi encotrado a exclusão foi realizada nos outros valores
                    if ((!encontrado))
                    {
                        // Deletion uses the row's own Documento.NumeroSequencialDocumento together
                        // with its Numero, not the numeroDocumento argument.
                        dados.Excluir(ov.Numero, ov.Documento.NumeroSequencialDocumento);
                    }

                    // Atribui que o outros valor do foreach não foi excluido
                    encontrado = false;
                }
            }
        }

        #endregion
    }
}
