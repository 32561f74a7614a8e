/*
 * Loads the people responsible for a document's form content and checks their positions against
 * the current position/function domain. Each numbered constructor saves the document number,
 * fetches the document and reads the records through the data layer, which is keyed by a fixed
 * signature and that number. VerificarErros sets the group/quadro/field code and label tags on the
 * tags object. It then checks every domain option against every loaded record by position
 * description and adds one error validator if any record matches option code 1 or 2. The document
 * number is shared by all queries and so is assigned first.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Inherits Database, used by the data calls, and the overridden abstract members through
    /// NegociosBase.
    /// </summary>
    public class FREDeclaracaoDiretorRelacoesInvestidoresNegocios : NegociosBase
    {
        #region Declaração de variáveis.

        /// <summary>
        /// Passed with the document number so the data layer returns this form's records to Listar
        /// and BuscarQuantidadeRegistros.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        bool _houveAlteracao = false;
        bool _carregamentoInicial = false;
        /// <summary>
        /// Document number used by all queries; the parameterless constructor leaves it at 0.
        /// </summary>
        private int _numeroSequencialDocumento;
        private Documento _documento;
        private ResponsavelConteudoFormulario _respFormulario;
        /// <summary>
        /// Read once at construction; VerificarErros and RetornarLista both use this stored copy.
        /// </summary>
        private List<ResponsavelConteudoFormulario> _respFormularioList;
        private List<ResponsavelConteudoFormulario> _respFormularioExclusaoList;
        /// <summary>
        /// Pre-created so VerificarErros can assign its tags without SetTags having been called.
        /// </summary>
        private TagsControlesResponsavelConteudo _tagsControles = new TagsControlesResponsavelConteudo();
        /// <summary>
        /// Replaced by each ListarDominios call with the latest domain list.
        /// </summary>
        private IList<DetalheDominio> _dominios;

        #region Propriedades

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        public void SetTags(TagsControlesResponsavelConteudo tagsControles)
        {
            // Supplies the tags object that VerificarErros fills with the group code and the two
            // label tags.
            this._tagsControles = tagsControles;
        }
        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor com parâmetro | NumeroSequencialDocumento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seta o parâmetro para a propriedade pública.</param>
        public FREDeclaracaoDiretorRelacoesInvestidoresNegocios(int numeroSequencialDocumento)
        {
            // Assigned ahead of Listar below, since Listar builds its query from this field.
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._respFormulario = new ResponsavelConteudoFormulario();

            // Converts the int to long by parsing its string form; for example 900 becomes "900"
            // and then 900L.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Int64.Parse(numeroSequencialDocumento.ToString()));
            this._documento = documentoNegocios.RetornarDocumento();
            this._respFormularioList = Listar();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor com parâmetro | NumeroSequencialDocumento e OnlyEnet.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seta o parâmetro para a propriedade pública.</param>
        public FREDeclaracaoDiretorRelacoesInvestidoresNegocios(int numeroSequencialDocumento, bool onlyEnet)
        {
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._respFormulario = new ResponsavelConteudoFormulario();

            // Identical to the single-argument constructor except that onlyEnet is forwarded to
            // DocumentoNegocios.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Int64.Parse(numeroSequencialDocumento.ToString()), onlyEnet);
            this._documento = documentoNegocios.RetornarDocumento();
            this._respFormularioList = Listar();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor sem parâmetro | Para uso da Web.
        /// </summary>
        public FREDeclaracaoDiretorRelacoesInvestidoresNegocios()
        {
            // Skips loading records, so the list stays null; RetornarLista returns null and
            // VerificarErros reports nothing.
            this._numeroSequencialDocumento = 0;
            this._respFormulario = new ResponsavelConteudoFormulario();
            this._documento = new Documento();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Selecionar os campos do FRE diretor Relações Investidores responsável pelo preenchimento do formulário.
        /// </summary>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            try
            {
                // The using statement disposes the data object on every exit path, and the bare
                // throw keeps the original stack.
                using (ResponsavelConteudoFormularioDados responsavelConteudoFormularioDados = new ResponsavelConteudoFormularioDados(Database, FREDeclaracaoDiretorRelacoesInvestidoresNegocios.ASSINATURA, _numeroSequencialDocumento))
                {
                    return responsavelConteudoFormularioDados.Listar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The counted document is the argument, not the field that scopes the data object.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ResponsavelConteudoFormularioDados responsavelConteudoFormularioDados = new ResponsavelConteudoFormularioDados(Database, FREDeclaracaoDiretorRelacoesInvestidoresNegocios.ASSINATURA, _numeroSequencialDocumento))
                {
                    return responsavelConteudoFormularioDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<ResponsavelConteudoFormulario> RetornarLista()
        {
            try
            {
                // Returns the field's own list object, so caller changes affect later validation.
                return _respFormularioList;

            }
            catch (Exception)
            {
                throw;
            }
        }

        #region  CARGOXFUNCAO | CODE: 81

        /// <summary>
        /// Retornar uma lista de cargos/funções
        /// </summary>
        public IList<DetalheDominio> ListarCargosFuncoes()
        {
            // Each call performs a fresh domain lookup and stores the result in _dominios.
            return ListarDominios(TipoDominio.CARGOXFUNCAO);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // Uses no recursive domain type and selected code 0.
            return ListarDominios(tipoDominio, TipoDominio.NaoDefinido, 0);
        }
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Looks up the current domain version for this document and type and converts it to
            // short through its text; a value over 32767 throws OverflowException.
            short numeroVersaoLayout = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // Uses the single version as both range arguments, in the configured language.
            this._dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoLayout, numeroVersaoLayout, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return this._dominios;
        }

        #endregion

        #endregion

        #region Métodos em Fase de Implementação

        /// <summary>
        /// Verificar se existem erros nos campos para persistência do objeto.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listValidadores = new List<Validador>();
            Validador validador = null;

            #region Declaração de variáveis

            string CodGrupoQuadroCampo = string.Empty;

            #endregion

            #region Selecionar o código do campo de grupo/quadro/campo na tabela.

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The literal class name is the lookup key for the group code, and it does not follow
            // renames.
            CodGrupoQuadroCampo = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(this._documento.NumeroSequencialDocumento, this._documento.CodigoTipoDocumento, "FREDeclaracaoDiretorRelacoesInvestidoresNegocios");

            #endregion

            #region Atribui valores ao objeto _TagsControles
            // Throws NullReferenceException when TagEndereco is missing from AppSettings, because
            // the indexer returns null.
            string TagsControles = ConfigurationManager.AppSettings["TagEndereco"].ToString();
            // The label tags reuse this code plus a suffix; "R3" yields "R31" for the name label
            // and "R32" for the position label.
            this._tagsControles.CodigoGrupoQuadroCampo = CodGrupoQuadroCampo;

            //Tags de bloqueio de erros
            this._tagsControles.TagLblNomeResponsavel = CodGrupoQuadroCampo + "1";
            this._tagsControles.TagLblDescricaoCargo = CodGrupoQuadroCampo + "2";
            #endregion

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(this._tagsControles.CodigoGrupoQuadroCampo, this._documento.NumeroSequencialDocumento);
                #region Valida Lista Responsável SECTION 5

                // Both the null case and the empty case skip validation, and an empty validator
                // list is returned.
                if (this._respFormularioList != null)
                {
                    if (this._respFormularioList.Count > 0)
                    {
                        bool existeDiretorRI = false;

                        // The domain list is fetched a single time for this loop.
                        foreach (var Item in this.ListarCargosFuncoes())
                        {
                            foreach (ResponsavelConteudoFormulario resp in this._respFormularioList)
                            {
                                // Requires an exact, case-sensitive match between the option
                                // description and the record's DescricaoCargo.
                                if ((Item.DescricaoOpcaoDominio == resp.DescricaoCargo))
                                {
                                    // Option codes 1 and 2 both set the flag; for example, a
                                    // record matching the option with code 1 sets it.
                                    if (Item.Dominio.CodigoOpcao == 1 || Item.Dominio.CodigoOpcao == 2)
                                    {
                                        existeDiretorRI = true;
                                        // Breaks out of the inner loop only; the flag stays true
                                        // for the rest of the outer loop.
                                        break;
                                    }
                                }
                            }
                        }
                        // Exactly one validator is added once any pair matches.
                        if (existeDiretorRI)
                        {
                            #region Valida Lista Responsável

                            try
                            {
                                // Raised and caught locally to obtain the exception's Message for
                                // the validator; the method returns normally.
                                throw new ValorInvalidoExcecao("DOCUMENTO_OBRIGATORIO");
                            }
                            catch (Exception ex)
                            {
                                validador = new Validador();
                                // Tags the error with the unsuffixed group code rather than either
                                // label tag.
                                validador.TagCampo = CodGrupoQuadroCampo;
                                validador.TipoExcecao = TipodeExcecao.Erro;
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "FREDeclaracaoDiretorRelacoesInvestidoresNegocios";
                                listValidadores.Add(validador);
                            }

                            #endregion
                        }
                    }
                }
                #endregion
            
           return listValidadores;
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            throw new NotImplementedException();
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new NotImplementedException();
        }


        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new NotImplementedException();
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
