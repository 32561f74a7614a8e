using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using System.Transactions;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe que representa a regra de negócios de Bens Ativos não Circulantes - Formulário 422
    /// </summary>
    public class BensAtivosNaoCirculanteNegocios : NegociosBase 
    {
        #region Constantes

        /// <summary>
        /// Assinatura do formulário de Bens Ativos não Circulantes
        /// </summary>
        private const string ASSINATURA_BENS = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";

        /// <summary>
        /// Assinatura da versão de domínio
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        /// <summary>
        /// Nome do arquivo XML
        /// </summary>
        private const string NOME_ARQUIVO_XML = "BensAtivosNaoCirculante.xml";

        #endregion

        #region Atributos

        /// <summary>
        /// Bem
        /// </summary>
        private BensAtivosNaoCirculante _bem = null;

        /// <summary>
        /// Lista de bens ativos não circulantes
        /// </summary>
        private BindingList<BensAtivosNaoCirculante> _bens = null;

        /// <summary>
        /// Lista de bens ativos não circulantes excluídos
        /// </summary>
        private BindingList<BensAtivosNaoCirculante> _bensExcluidos = null;

        /// <summary>
        /// Documento
        /// </summary>
        private Documento _documento = null;        

        /// <summary>
        /// Index selecionado
        /// </summary>
        private int _indexSelecionado = -1;

        /// <summary>
        /// Número sequencial do documento
        /// </summary>
        private long _numeroSequencialDocumento = 0;

        #endregion

        #region Construtores
		
		/// <summary>
        /// Construtor
        /// </summary>
        public BensAtivosNaoCirculanteNegocios()
        {
            _bem = new BensAtivosNaoCirculante();
            _bens = new BindingList<BensAtivosNaoCirculante>();
            _bensExcluidos = new BindingList<BensAtivosNaoCirculante>();
        }

        /// <summary>
        /// Cria uma nova intância com os Bens encontrados
        /// </summary>
        public BensAtivosNaoCirculanteNegocios(long numeroSequencialDocumento)
        {
            _bem = new BensAtivosNaoCirculante();
            _bens = new BindingList<BensAtivosNaoCirculante>(Listar(numeroSequencialDocumento));
            _bensExcluidos = new BindingList<BensAtivosNaoCirculante>();
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

		/// <summary>
        /// Cria uma nova intância com os Bens encontrados
        /// </summary>
        public BensAtivosNaoCirculanteNegocios(Documento documento)
        {
            _documento = documento;
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            _bem = new BensAtivosNaoCirculante();
            _bens = new BindingList<BensAtivosNaoCirculante>(Listar(documento.NumeroSequencialDocumento));
            _bensExcluidos = new BindingList<BensAtivosNaoCirculante>();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Busca os detalhes dos domínios para comboboxes
        /// </summary>
        /// <param name="tipoDominio">O domínio a ser listado</param>
        /// <returns>A lista de domínios</returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int numeroVersaoDominio = 0;
            ControleDominio controleDominio = null;
            // The domain version recorded on the document is used when one exists. Otherwise the
            // latest version of that domain is read from the database. _documento must already be
            // set, or this line throws.
            controleDominio = _documento.ControlesDominio.Find(delegate(ControleDominio cd) { return cd.CodigoDominio == (int)tipoDominio; });

            if (controleDominio == null)
            {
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

            DominioNegocios negocio = new DominioNegocios();
            IList<DetalheDominio> listaValorDominio = negocio.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, 0, tipoDominio);
            return listaValorDominio;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Atribui o número sequencial do documento
        /// </summary>
        /// <param name="documento">Documento</param>
        public void AtribuirNumeroSequencialDocumento(Documento documento)
        {
            _documento = documento;
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Atribui o objeto Município
        /// </summary>
        /// <param name="municipio">Município</param>
        public void AtribuirMunicipio(Municipio municipio)
        {
            _bem.MunicipioBemAtivo = municipio;
            // The name check applies only when the municipality's country has code 31. For any
            // other country, an empty name is accepted. The municipality is stored on the asset
            // before the check, so it stays stored even when the exception is thrown.
            if (municipio != null && municipio.Estado.Pais.CodigoPais == 31)
            {
                if (string.IsNullOrEmpty(municipio.NomeMunicipio))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Atribui o objeto Estado
        /// </summary>
        /// <param name="uf">Estado</param>
        public void AtribuirEstado(Estado uf)
        {
            _bem.EstadoBemAtivo = uf;
            // The same rule applies here: an empty state abbreviation is rejected only when the
            // state's country has code 31. The state is assigned before the check runs.
            if (uf != null && uf.Pais.CodigoPais == 31)
            {
                if (string.IsNullOrEmpty(uf.SiglaEstado))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Atribui o objeto País
        /// </summary>
        /// <param name="pais">País</param>
        public void AtribuirPais(Pais pais)
        {
            _bem.PaisBemAtivo = pais;

            // Unlike state and municipality, a country is always required. Both null and an empty
            // name throw, and the value is kept on the asset either way.
            if (pais == null || string.IsNullOrEmpty(pais.NomePais))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Atribui a descrição do bem ativo
        /// </summary>
        /// <param name="descricao">Descrição</param>
        public void AtribuirDescricao(string descricao)
        {
            _bem.DescricaoBemAtivo = descricao;
            // A null description throws NullReferenceException from Trim rather than
            // ValorInvalidoExcecao. A description made only of spaces is rejected.
            if (string.IsNullOrEmpty(descricao.Trim()))
            {
                throw new ValorInvalidoExcecao("DESCRICAO_BEM_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui o Index do panel selecionado
        /// </summary>
        /// <param name="index">Index</param>
        public void AtribuirIndex(int index)
        {
            _indexSelecionado = index;

            // A negative index starts a blank asset. Any other index points _bem at the asset
            // stored in the list, so later Atribuir calls edit that list item directly.
            if (index < 0)
            {
                _bem = new BensAtivosNaoCirculante();
            }
            else
            {
                _bem = _bens[index];
            }
        }

        /// <summary>
        /// Atribui o código do tipo da propriedade
        /// </summary>
        /// <param name="valor">Código do tipo da propriedade</param>
        public void AtribuirTipoPropriedade(int valor)
        {
            _bem.CodigoTipoPropriedade = valor;
        }

        /// <summary>
        /// Retorna o número sequencial do documento
        /// </summary>
        /// <returns>Número sequencial do documento</returns>
        public long RetornarNumeroSequencialDocumento()
        {
            // This reads the number from the current asset's Documento, which is set only by
            // IncluirItem or by data loaded with the asset. On a blank asset it can be null.
            return _bem.Documento.NumeroSequencialDocumento;
        }
        
        /// <summary>
        /// Retorna o objeto Município
        /// </summary>
        /// <returns>Município</returns>
        public Municipio RetornarMunicipio()
        {
            return _bem.MunicipioBemAtivo;
        }

        /// <summary>
        /// Retorna o objeto UF
        /// </summary>
        /// <returns>UF</returns>
        public Estado RetornarEstado()
        {
            return _bem.EstadoBemAtivo;
        }

        /// <summary>
        /// Retorna o objeto País
        /// </summary>
        /// <returns>País</returns>
        public Pais RetornarPais()
        {
            return _bem.PaisBemAtivo;
        }

        /// <summary>
        /// Retorna a descrição do bem ativo
        /// </summary>
        /// <returns>Descrição</returns>
        public string RetornarDescricao()
        {
            return _bem.DescricaoBemAtivo;
        }

        /// <summary>
        /// Retorna o index do panel selecionado
        /// </summary>
        /// <returns>Index</returns>
        public int RetornarIndex()
        {
            return _indexSelecionado;
        }

        /// <summary>
        /// Retorna a lista de bens ativos não circulantes
        /// </summary>
        /// <returns>Lista de bens</returns>
        public BindingList<BensAtivosNaoCirculante> RetornarBens()
        {
            return _bens;
        }
        
        /// <summary>
        /// Retorna o objeto Bens ativos não circulantes
        /// </summary>
        /// <returns>Bem</returns>
        public BensAtivosNaoCirculante RetornarBem()
        {
            return _bem;
        }

        /// <summary>
        /// Retorna o código do tipo de propriedade
        /// </summary>
        /// <returns>Código do tipo de propriedade</returns>
        public int RetornarCodigoTipoPropriedade()
        {
            return _bem.CodigoTipoPropriedade;
        }

        /// <summary>
        /// Método que retorna os bens ativos não circulantes de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Lista de bens</returns>
        public IList<BensAtivosNaoCirculante> Listar(long numeroSequencialDocumento)
        {
            using (BensAtivosNaoCirculanteDados dados = new BensAtivosNaoCirculanteDados(Database, ASSINATURA_BENS))
            {
                PaisNegocios paisNegocio = new PaisNegocios();
                EstadoNegocios estadoNegocio = new EstadoNegocios();
                MunicipioNegocios municipioNegocio = new MunicipioNegocios();
                return dados.Listar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Retorna a lista de domínios tipo de propriedade
        /// </summary>
        /// <returns>Lista de domínios tipo de propriedade</returns>
        public List<DetalheDominio> ListarTipoPropriedade()
        {
            List<DetalheDominio> lista = new List<DetalheDominio>();
            foreach (DetalheDominio tipo in ListarDominios(TipoDominio.BENS_ATIVOS_NAO_CIRCULANTE))
                lista.Add(tipo);
            return lista;
        }

        /// <summary>
        /// Seleciona um bem ativo não circulante
        /// </summary>
        /// <param name="numeroIdentificacaoBem">Número da identificação do bem</param>
        /// <returns>Bem</returns>
        public BensAtivosNaoCirculante Selecionar(long numeroIdentificacaoBem)
        {
            using (BensAtivosNaoCirculanteDados dados = new BensAtivosNaoCirculanteDados(Database, ASSINATURA_BENS))
            {
                return dados.Selecionar(numeroIdentificacaoBem);
            }
        }

        /// <summary>
        /// Salva a lista de bens ativos não circulantes
        /// </summary>
        public void Salvar()
        {
            using (BensAtivosNaoCirculanteDados dados = new BensAtivosNaoCirculanteDados(Database, ASSINATURA_BENS))
            {
                PaisNegocios paisNegocio = new PaisNegocios();
                EstadoNegocios estadoNegocio = new EstadoNegocios();
                MunicipioNegocios municipioNegocio = new MunicipioNegocios(); 
                    // Removed assets are deleted before the current list is saved. The list of
                    // removed assets is not cleared here, so a second call to Salvar on the same
                    // instance passes them to Excluir again.
                    foreach (BensAtivosNaoCirculante bem in _bensExcluidos)
                    {
                        dados.Excluir(bem);                        
                    }

                    foreach (BensAtivosNaoCirculante bem in _bens)
                    {
                        // A NumeroIdentificacaoBem of 0 marks an asset not yet in the database,
                        // which is inserted with dados.Salvar. Any other value is updated with
                        // dados.Atualizar. ImportarXml forces this field to 0 so every imported
                        // asset is inserted.
                        if (bem.NumeroIdentificacaoBem == 0)
                        {
                            #region Tabelas Auxiliares
                            // When the auxiliary table is used and a positive country code is
                            // present, the code is reset to 0 if the stored row is missing or its
                            // name no longer matches. The following Salvar then receives a country
                            // with code 0 in place of a stale code pointing at a different name.
                            if (bem.PaisBemAtivo.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                if (bem.PaisBemAtivo.CodigoPais > 0)
                                {
                                    Pais paisSelecionado = paisNegocio.SelecionarTabelaAuxiliar(bem.PaisBemAtivo.CodigoPais, string.Empty);
                                    if (paisSelecionado == null || paisSelecionado.NomePais != bem.PaisBemAtivo.NomePais)
                                        bem.PaisBemAtivo.CodigoPais = 0;
                                }
                            }
                            // The country is saved first and the returned instance replaces the
                            // one on the asset, because the state below takes this returned
                            // country as its parent.
                            bem.PaisBemAtivo = paisNegocio.Salvar(bem.PaisBemAtivo);

                            if (bem.EstadoBemAtivo.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                if (bem.EstadoBemAtivo.CodigoEstado > 0)
                                {
                                    Estado estadoSelecionado = estadoNegocio.SelecionarTabelaAuxiliar(bem.EstadoBemAtivo.CodigoEstado, string.Empty);
                                    if (estadoSelecionado == null || estadoSelecionado.NomeEstado != bem.EstadoBemAtivo.NomeEstado)
                                        bem.EstadoBemAtivo.CodigoEstado = 0;
                                }
                            }
                            //Atribui o país negociado acima para o estado.
                            bem.EstadoBemAtivo.Pais = bem.PaisBemAtivo;
                            //Salva o estado com o país já atribuido a ele
                            bem.EstadoBemAtivo = estadoNegocio.Salvar(bem.EstadoBemAtivo);

                            if (bem.MunicipioBemAtivo.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                if (bem.MunicipioBemAtivo.CodigoMunicipio > 0)
                                {
                                    Municipio MunicipioSelecionado = municipioNegocio.SelecionarTabelaAuxiliar(bem.MunicipioBemAtivo.CodigoMunicipio, string.Empty);
                                    if (MunicipioSelecionado == null || MunicipioSelecionado.NomeMunicipio != bem.MunicipioBemAtivo.NomeMunicipio)
                                        bem.MunicipioBemAtivo.CodigoMunicipio = 0;
                                }
                            }
                            //Atribui o estado negociado acima para o município.
                            bem.MunicipioBemAtivo.Estado = bem.EstadoBemAtivo;
                            //Salva o município com o estado já atribuido a ele
                            bem.MunicipioBemAtivo = municipioNegocio.Salvar(bem.MunicipioBemAtivo);
                            #endregion

                            dados.Salvar(bem);
                        }
                        else
                        {
                            #region Tabelas Auxiliares
                            if (bem.PaisBemAtivo.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                if (bem.PaisBemAtivo.CodigoPais > 0)
                                {
                                    Pais paisSelecionado = paisNegocio.SelecionarTabelaAuxiliar(bem.PaisBemAtivo.CodigoPais, string.Empty);
                                    if (paisSelecionado == null || paisSelecionado.NomePais != bem.PaisBemAtivo.NomePais)
                                        bem.PaisBemAtivo.CodigoPais = 0;
                                }
                            }
                            bem.PaisBemAtivo = paisNegocio.Salvar(bem.PaisBemAtivo);

                            //Atribui o país negociado acima para o estado.
                            bem.EstadoBemAtivo.Pais = bem.PaisBemAtivo;

                            if (bem.EstadoBemAtivo.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                if (bem.EstadoBemAtivo.CodigoEstado > 0)
                                {
                                    Estado estadoSelecionado = estadoNegocio.SelecionarTabelaAuxiliar(bem.EstadoBemAtivo.CodigoEstado, string.Empty);
                                    if (estadoSelecionado == null || estadoSelecionado.NomeEstado != bem.EstadoBemAtivo.NomeEstado)
                                        bem.EstadoBemAtivo.CodigoEstado = 0;
                                }
                            }
                            bem.EstadoBemAtivo = estadoNegocio.Salvar(bem.EstadoBemAtivo);

                            //Atribui o estado negociado acima para o município.
                            bem.MunicipioBemAtivo.Estado = bem.EstadoBemAtivo;

                            if (bem.MunicipioBemAtivo.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                if (bem.MunicipioBemAtivo.CodigoMunicipio > 0)
                                {
                                    Municipio municipioSelecionado = municipioNegocio.SelecionarTabelaAuxiliar(bem.MunicipioBemAtivo.CodigoMunicipio, string.Empty);
                                    if (municipioSelecionado == null || municipioSelecionado.NomeMunicipio != bem.MunicipioBemAtivo.NomeMunicipio)
                                        bem.MunicipioBemAtivo.CodigoMunicipio = 0;
                                }
                            }
                            bem.MunicipioBemAtivo = municipioNegocio.Salvar(bem.MunicipioBemAtivo);
                            #endregion

                            dados.Atualizar(bem);
                        }
                    }

                    // This runs only after every asset has gone through Excluir, Salvar or
                    // Atualizar. It passes _numeroSequencialDocumento, which stays 0 when the
                    // instance was built with no arguments and no document was assigned.
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
        }    

        /// <summary>
        /// Novo Bem
        /// </summary>
        public void NovoItem()
        {
            _bem = new BensAtivosNaoCirculante();
        }

        /// <summary>
        /// Incluir Bem
        /// </summary>
        public void IncluirItem()
        {
            // A negative index means the asset is new. It is linked to the current document,
            // appended to the list, and becomes the selected item, so a second IncluirItem call
            // replaces it instead of adding it again.
            if (_indexSelecionado < 0)
            {
                _bem.Documento = _documento;
                _bens.Add(_bem);
                _indexSelecionado = _bens.Count - 1;
            }
            else
            {
                _bens[_indexSelecionado] = _bem;
            }
        }

        /// <summary>
        /// Excluir Bem.
        /// </summary>
        public void ExcluirItem()
        {
            if (RetornarIndex() >= 0)
            {
                // The asset is kept in _bensExcluidos so that Salvar can delete it later. The
                // selected index is not reset, so it can point at the next item or past the end of
                // the list.
                _bensExcluidos.Add(_bens[_indexSelecionado]);
                _bens.Remove(_bens[_indexSelecionado]);
            }
        }

        /// <summary>
        /// Suprime a finalização do objeto
        /// </summary>
        protected void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Exporta o XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho que será salvo o arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // caminhoArquivo is a folder, and the file is always written under the fixed name
            // NOME_ARQUIVO_XML. The data is copied into a List because ImportarXml first tries to
            // read that same type.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_bens != null)
            {
                List<BensAtivosNaoCirculante> lstBens = new List<BensAtivosNaoCirculante>();
                lstBens.AddRange(this._bens);
                Serializador.SerializarXml<List<BensAtivosNaoCirculante>>(lstBens, caminhoArquivo);
            }
        }

        /// <summary>
        /// Método ImportarXml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo xml</param>
        /// <param name="parametros">Lista de parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that does not contain ".xml" is treated as a folder, and the fixed file name
            // is appended to it.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // parametros[0] must be present and parse as an int in Idioma.Cultura.
            // ImportarXmlQuadro passes a long, so a number above int.MaxValue makes int.Parse
            // throw before the file is read.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            try
            {
                List<BensAtivosNaoCirculante> lista = new List<BensAtivosNaoCirculante>();
                try
                {
                    // The file is first read as a List and its items are appended to the assets
                    // already in _bens. If that read throws, the file is read again as a
                    // BindingList, and that result replaces _bens entirely.
                    lista = Serializador.DeserializarXml<List<BensAtivosNaoCirculante>>(caminhoArquivo);
                    foreach (BensAtivosNaoCirculante campoReferencia in lista)
                    {
                        _bens.Add(campoReferencia);
                    }
                }
                catch (Exception)
                {
                    _bens = Serializador.DeserializarXml<BindingList<BensAtivosNaoCirculante>>(caminhoArquivo);
                }

                // The fallback read can leave _bens null, and that case is reported as
                // OBJETO_DESERIALIZADO_VAZIO.
                if (_bens != null)
                {
                    for (int i = 0; i < _bens.Count; i++)
                    {
                        // Zeroing the identification number makes Salvar insert every asset as
                        // new, and each one is moved onto the target document. This includes
                        // assets that were already in _bens before the import.
                        _bens[i].NumeroIdentificacaoBem = 0;
                        _bens[i].Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    }
                    Salvar();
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

            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (BensAtivosNaoCirculanteDados dados = new BensAtivosNaoCirculanteDados(Database, ASSINATURA_BENS))
            {
                // The rows stored for the document are deleted and the in-memory list is emptied
                // first, so the import replaces the form's contents rather than adding to them.
                dados.Excluir(numeroSequencialDocto);
                _bens = new BindingList<BensAtivosNaoCirculante>();
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }
        
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifica os erros dos bens ativos não circulantes
        /// </summary>
        /// <returns>Lista de erros encontrados</returns>
        public override IList<Validador> VerificarErros()
        {
            Validador validador = null;
            IList<Validador> erros = new List<Validador>();
            string tagGrupoQuadro = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The document is loaded from _numeroSequencialDocumento, which is set by the
            // constructors that take a number or a Documento, or by AtribuirNumeroSequencialDocumento.
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            tagGrupoQuadro = arvoreNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioBensAtivosNaoCirculante");
            GrupoQuadroCampoNegocios grupoQuadroCampo = new GrupoQuadroCampoNegocios(tagGrupoQuadro, _numeroSequencialDocumento);

            // An empty list is reported as a single error tied to the group tag itself. The
            // ValorInvalidoExcecao is thrown and caught here only to obtain its message.
            if (_bens.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro;
                    validador.TipoExcecao = grupoQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Erro);
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "BensAtivosNaoCirculante";
                    erros.Add(validador);
                }
            }

            // Each asset is checked through the same Atribuir methods the editor uses, and every
            // field is validated on its own so one asset can report several errors. These calls
            // write into a temporary _bem, and the current _bem is restored afterwards.
            BensAtivosNaoCirculante bemAtual = _bem;
            _bem = new BensAtivosNaoCirculante();
            foreach (BensAtivosNaoCirculante bem in _bens)
            {
                try
                {
                    AtribuirDescricao(bem.DescricaoBemAtivo);
                }
                catch (Exception ex)
                {
                    // The field tags are the group tag with a suffix: 1 for the description, 2 for
                    // the country, 3 for the state and 5 for the municipality. For example, a
                    // group tag "G" yields "G1", "G2", "G3" and "G5".
                    erros.Add(new Validador(ex.Message, grupoQuadroCampo.RetornaExcecao(tagGrupoQuadro + "1", TipoVerificacaoErro.Erro), "BensAtivosNaoCirculante", tagGrupoQuadro + "1"));
                }

                try
                {
                    AtribuirPais(bem.PaisBemAtivo);
                }
                catch (Exception ex)
                {
                    erros.Add(new Validador(ex.Message, grupoQuadroCampo.RetornaExcecao(tagGrupoQuadro + "2", TipoVerificacaoErro.Erro), "BensAtivosNaoCirculante", tagGrupoQuadro + "2"));
                }

                try
                {
                    AtribuirEstado(bem.EstadoBemAtivo);
                }
                catch (Exception ex)
                {
                    erros.Add(new Validador(ex.Message, grupoQuadroCampo.RetornaExcecao(tagGrupoQuadro + "3", TipoVerificacaoErro.Erro), "BensAtivosNaoCirculante", tagGrupoQuadro + "3"));
                }

                try
                {
                    AtribuirMunicipio(bem.MunicipioBemAtivo);
                }
                catch (Exception ex)
                {
                    erros.Add(new Validador(ex.Message, grupoQuadroCampo.RetornaExcecao(tagGrupoQuadro + "5", TipoVerificacaoErro.Erro), "BensAtivosNaoCirculante", tagGrupoQuadro + "5"));
                }
            }
            _bem = bemAtual;

            return erros;
        }

        /// <summary>
        /// Copia os bens de um documento antigo para um documento novo
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número sequencial do documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número sequencial do documento antigo</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (BensAtivosNaoCirculanteDados dados = new BensAtivosNaoCirculanteDados(Database, ASSINATURA_BENS))
            {
                List<BensAtivosNaoCirculante> lstBens = new List<BensAtivosNaoCirculante>();
                lstBens.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));
                foreach (BensAtivosNaoCirculante bem in lstBens)
                {
                    // Assets are read from the old document and inserted again under the new
                    // document number, with their NumeroIdentificacaoBem left unchanged.
                    bem.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    dados.Salvar(bem);
                }
            }
        }

        /// <summary>
        /// Retorna a quantidade de bens de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Quantidade de registros</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            using (BensAtivosNaoCirculanteDados dados = new BensAtivosNaoCirculanteDados(Database, ASSINATURA_BENS))
            {
                return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
            }
        }

        #endregion
    }
}
