namespace Torvazo.Formularios.Negocios
{
    using System;
    using System.Collections.Generic;
    using Torvazo.Formularios.Dados;
    using Torvazo.Formularios.Entidades;

    /// <summary>
    /// Classe de negócios da Arvore de Grupo, Quadro e Campo
    /// </summary>
    [Serializable]
    public class ArvoreGrupoQuadroCampoSubCampoNegocios : NegociosBase
    {
        #region Constants and Fields
        
        private List<ArvoreGrupoQuadroCampoSubCampo> listaAll = new List<ArvoreGrupoQuadroCampoSubCampo>();

        private const string ASSINATURA_ARVORE_GRUPO_QUADRO_CAMPO = "F7198661-3D8F-438e-9C26-9802BC09D562";

        private List<ArvoreGrupoQuadroCampoSubCampo> _listaArvoreGrupoQuadroCampoSubCampo;

        #endregion Constants and Fields

        #region Construtores
        
        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="ArvoreGrupoQuadroCampoSubCampoNegocios"/>.
        /// </summary>
        public ArvoreGrupoQuadroCampoSubCampoNegocios()
        {
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Lista os itens da árvore
        /// </summary>
        /// <param name="idioma">Parâmetro idioma</param>
        /// <param name="orderBy">Parâmetro ordenação</param>
        /// <param name="codSubGrupo">Parâmetro sub-grupo</param>
        /// <param name="codTipoDocm">Parâmetro Tipo Documento</param>
        /// <returns>Retorna List</returns>
        public List<ArvoreGrupoQuadroCampoSubCampo> Listar(string idioma, string orderBy, string codSubGrupo, string codTipoDocm)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The version passed to the data layer is the number of the active group/quadro/field
            // domain. Convert.ToInt16 throws OverflowException above 32767.
            Int16 versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(TipoDominio.TipoGrupoQuadroCampo).NumeroVersaoDominio.ToString());

            using (ArvoreGrupoQuadroCampoSubCampoDados arvoreGrupoQuadroCampoDados = new ArvoreGrupoQuadroCampoSubCampoDados(Database, ASSINATURA_ARVORE_GRUPO_QUADRO_CAMPO))
            {
                _listaArvoreGrupoQuadroCampoSubCampo = arvoreGrupoQuadroCampoDados.Listar(idioma, versao, orderBy, codSubGrupo, codTipoDocm);
            }

            return _listaArvoreGrupoQuadroCampoSubCampo;
        }

        /// <summary>
        /// Lista os itens da arvore e Estrutura dos Documentos por padrão o NORROVIO é 0
        /// </summary>
        /// <param name="idioma">Parametro idioma</param>
        /// <param name="orderBy">Parametro ordenação</param>
        /// <param name="numeroSequencialRegistroNORROVIO">Parametro Número Sequencial NORROVIO</param>
        /// <returns>Lista representando a tabela arvore dos tipos de documento</returns>
        public List<ArvoreGrupoQuadroCampoSubCampo> ListarEstruturaDocumentos(string idioma, string orderBy, int numeroSequencialRegistroNORROVIO)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(TipoDominio.TipoGrupoQuadroCampo).NumeroVersaoDominio.ToString());

            using (ArvoreGrupoQuadroCampoSubCampoDados arvoreGrupoQuadroCampoDados = new ArvoreGrupoQuadroCampoSubCampoDados(Database, ASSINATURA_ARVORE_GRUPO_QUADRO_CAMPO))
            {
                _listaArvoreGrupoQuadroCampoSubCampo = arvoreGrupoQuadroCampoDados.ListarEstruturaDocumentos(idioma, versao, orderBy, numeroSequencialRegistroNORROVIO);
            }

            return _listaArvoreGrupoQuadroCampoSubCampo;
        }

        /// <summary>
        /// Lista os itens da arvore e Estrutura dos Documentos
        /// </summary>
        /// <param name="idioma">Parametro idioma</param>
        /// <param name="orderBy">Parametro ordenação</param>
        /// <returns>Lista representando a tabela arvore dos tipos de documento</returns>
        public List<ArvoreGrupoQuadroCampoSubCampo> ListarEstruturaDocumentos(string idioma, string orderBy)
        {
            // Registration number 0 is the default used when none is given.
            return ListarEstruturaDocumentos(idioma, orderBy, 0);
        }

        /// <summary>
        /// Cria um novo objeto com parametro 0 para a chamada do metodo Agrupar(int)
        /// </summary>
        /// <returns>Um novo objeto com parametro 0</returns>
        public List<ArvoreGrupoQuadroCampoSubCampo> Agrupar()
        {
            // Starts the flattening from the root level, where the parent code is 0.
            return this.Agrupar(0);
        }

        /// <summary>
        /// Agrupa os itens da arvore por codigoGrupoQuadroCampo
        /// </summary>
        /// <param name="codigo">codigo do sub grupo</param>
        /// <returns>Uma lista com todos os itens da árvore agrupados por codigoGrupoQuadroCampo</returns>
        public List<ArvoreGrupoQuadroCampoSubCampo> Agrupar(int codigo)
        {
            List<ArvoreGrupoQuadroCampoSubCampo> listaAgrupados = new List<ArvoreGrupoQuadroCampoSubCampo>();

            // Returns the children of the given node, each followed at once by all of its own
            // descendants, which gives a depth-first flattening of listaAll. Code 0 selects the
            // root nodes. A node that is its own ancestor would recurse without end.
            List<ArvoreGrupoQuadroCampoSubCampo> listaFinal = listaAll.FindAll(delegate(ArvoreGrupoQuadroCampoSubCampo g) { return g.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo == codigo; });

            foreach (ArvoreGrupoQuadroCampoSubCampo item in listaFinal)
            {
                listaAgrupados.Add(item);
                listaAgrupados.AddRange(Agrupar(item.GrupoQuadroCampo.CodigoGrupoQuadroCampo));
            }

            return listaAgrupados;
        }

        /// <summary>
        /// Listar o Grupo, quadro e campos por tipo de documento
        /// </summary>
        /// <param name="idioma">Parametro idioma</param>
        /// <param name="orderBy">Parametro ordenação</param>
        /// <param name="codSubGrupo">Parametro cod sub-grupo</param>
        /// <param name="codTipoDocm">Parametro tipo documento</param>
        /// <param name="numeroVersaoGrpQrdoCamp">Parametro numero versão grupo quadro campo</param>
        /// <returns>Lista representando a tabela arvore dos tipos de documento</returns>
        public List<ArvoreGrupoQuadroCampoSubCampo> ListarPorDocumento(string idioma, string orderBy, string codSubGrupo, string codTipoDocm, int numeroVersaoGrpQrdoCamp)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(TipoDominio.TipoGrupoQuadroCampo).NumeroVersaoDominio.ToString());

            List<ArvoreGrupoQuadroCampoSubCampo> listaMenu = new List<ArvoreGrupoQuadroCampoSubCampo>();

            using (ArvoreGrupoQuadroCampoSubCampoDados arvoreGrupoQuadroCampoDados = new ArvoreGrupoQuadroCampoSubCampoDados(Database, ASSINATURA_ARVORE_GRUPO_QUADRO_CAMPO))
            {
                // listaAll is cleared and refilled with the rows of this call only before
                // they are flattened.
                listaAll.Clear();
                listaAll.AddRange(arvoreGrupoQuadroCampoDados.ListarGrupoQuadroPorTipoDocumento(idioma, versao, orderBy, codSubGrupo, codTipoDocm, numeroVersaoGrpQrdoCamp));
                listaMenu.AddRange(Agrupar());
            }

            return listaMenu;
        }

        /// <summary>
        /// Seleciona os dados do Grupo, Quadro
        /// </summary>
        /// <param name="numeroSequencialDocumento">Parametro número sequencial do documento</param>
        /// <param name="codigoTipoDocumento">Parametro tipo de documento</param>
        /// <param name="nomePagina">Parametro nome da página</param>
        /// <returns>Informações do Grupo, Quadro e um campo do tipo string</returns>
        public string SelecionarDadosGrupoQuadro(long numeroSequencialDocumento, int codigoTipoDocumento, string nomePagina)
        {
            string tagCampo = string.Empty;
            GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();

            string numeroQuadroRelacionado = string.Empty;
            string numeroGrupoRelacionado = string.Empty;

            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(TipoDominio.TipoGrupoQuadroCampo).NumeroVersaoDominio.ToString());

            using (ArvoreGrupoQuadroCampoSubCampoDados arvoreGrupoQuadroCampoDados = new ArvoreGrupoQuadroCampoSubCampoDados(Database, ASSINATURA_ARVORE_GRUPO_QUADRO_CAMPO))
            {
                // Finds the quadro ('Q') for the page name. It then looks up its parent group
                // ('G') by the quadro's parent code, with an empty page name.
                grupoQuadroCampo = arvoreGrupoQuadroCampoDados.SelecionarDadosGrupoQuadro(Idioma.IdiomaConfigurado, versao, numeroSequencialDocumento, codigoTipoDocumento, nomePagina, 0, 'Q');

                if (grupoQuadroCampo != null)
                {
                    numeroQuadroRelacionado = grupoQuadroCampo.NumeroOrdemControle.ToString();
                    grupoQuadroCampo = arvoreGrupoQuadroCampoDados.SelecionarDadosGrupoQuadro(Idioma.IdiomaConfigurado, versao, numeroSequencialDocumento, codigoTipoDocumento, string.Empty, grupoQuadroCampo.CodigoSubGrupoQuadroCampo, 'G');

                    if (grupoQuadroCampo != null)
                    {
                        numeroGrupoRelacionado = grupoQuadroCampo.NumeroOrdemControle.ToString();
                    }
                }
            }

            // A group number of 0 means the quadro sits directly under the document type, so the
            // group part is left out. For example, type 3, group 0, quadro 200 gives "3_200_",
            // while group 1, quadro 5 gives "3_1_5_".
            if (numeroGrupoRelacionado == "0" && numeroQuadroRelacionado != "0")
            {
                tagCampo = codigoTipoDocumento.ToString() + "_" + numeroQuadroRelacionado + "_";
            }
            else 
            {
                // When no quadro is found, both numbers stay empty and the tag becomes just the
                // type followed by two underscores, for example "3__".
                tagCampo = codigoTipoDocumento.ToString() + "_" + numeroGrupoRelacionado + "_" + numeroQuadroRelacionado + "_";
            }

            return tagCampo;
        }

        /// <summary>
        /// Seleciona os dados do Grupo e Quadro para preenchimento dos campos Texto Anexo
        /// </summary>
        /// <param name="numeroSequencialDocumento">Parametro número sequencial do documento</param>
        /// <param name="codigoTipoDocumento">Parametro tipo de documento</param>
        /// <param name="grupo">Parametro grupo</param>
        /// <returns>Informações do Grupo, Quadro</returns>
        public string SelecionarDadosGrupoQuadro(long numeroSequencialDocumento, int codigoTipoDocumento, GrupoQuadroCampo grupo)
        {
            string tagCampo = string.Empty;
            GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();

            string numeroQuadroRelacionado = string.Empty;
            string numeroGrupoRelacionado = string.Empty;

            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(TipoDominio.TipoGrupoQuadroCampo).NumeroVersaoDominio.ToString());

            using (ArvoreGrupoQuadroCampoSubCampoDados arvoreGrupoQuadroCampoDados = new ArvoreGrupoQuadroCampoSubCampoDados(Database, ASSINATURA_ARVORE_GRUPO_QUADRO_CAMPO))
            {
                // The caller gives the quadro, so only the parent group is looked up. The tag is
                // built by the same rules as the page-name overload.
                numeroQuadroRelacionado = grupo.NumeroOrdemControle.ToString();
                grupoQuadroCampo = arvoreGrupoQuadroCampoDados.SelecionarDadosGrupoQuadro(Idioma.IdiomaConfigurado, versao, numeroSequencialDocumento, codigoTipoDocumento, string.Empty, grupo.CodigoSubGrupoQuadroCampo, 'G');

                if (grupoQuadroCampo != null)
                {
                    numeroGrupoRelacionado = grupoQuadroCampo.NumeroOrdemControle.ToString();
                }
            }
            if (numeroGrupoRelacionado == "0" && numeroQuadroRelacionado != "0")
            {
                tagCampo = codigoTipoDocumento.ToString() + "_" + numeroQuadroRelacionado + "_";
            }
            else
            {
                tagCampo = codigoTipoDocumento.ToString() + "_" + numeroGrupoRelacionado + "_" + numeroQuadroRelacionado + "_";
            }

            return tagCampo;
        }

        #endregion Métodos

        #region Persistência
        
        /// <summary>
        /// Exportação para Xml não implementada
        /// </summary>
        /// <param name="caminhoArquivo">Parametro caminho de arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Importação de Xml não implementada
        /// </summary>
        /// <param name="caminhoArquivo">Parametro caminho de arquivo</param>
        /// <param name="parametros">Parametros passados</param>
        /// <returns>Não retorna; lança exceção</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Importação de Xml não implementada
        /// </summary>
        /// <param name="caminhoArquivo">Parametro caminho de arquivo</param>
        /// <param name="numeroSequencialDocto">Parametro número sequencial de documento</param>
        /// <returns>Não retorna; lança exceção</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Importação de Xml não implementada
        /// </summary>
        /// <param name="caminhoArquivo">Parametro caminho de arquivo</param>
        /// <param name="FormularioAbrir">Parametro formulário a ser aberto</param>
        /// <param name="numeroSequencialDocto">Parametro número sequencial de documento</param>
        /// <returns>Não retorna; lança exceção</returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificação de erros de formulário não implementada
        /// </summary>
        /// <returns>Não retorna; lança exceção</returns>
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion Persistência
    }
}
