/*
 * Loads the people responsible for a document's form content and checks their positions against
 * the current position/function domain. The constructors store the document number, fetch the
 * document, and then read the records through the data layer. That read is keyed by a fixed
 * signature and the document number. VerificarErros works on that loaded snapshot: it tags the
 * group/quadro/field code into the tags object, then compares each record's position description
 * with every domain option. It adds one error validator when any record matches option code 1 or
 * 2. Every query reads _numeroSequencialDocumento, so that field has to be set before anything
 * else runs.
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
    /// Database, used by every data call below, is inherited through NegociosBase, as are the
    /// abstract members overridden at the end.
    /// </summary>
    public class FREDeclaracaoDiretorPresidenteNegocios : NegociosBase
    {
        #region Declaração de variáveis.

        /// <summary>
        /// Passed with the document number to the data layer to select the records that Listar and
        /// BuscarQuantidadeRegistros read.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        bool _houveAlteracao = false;
        bool _carregamentoInicial = false;
        /// <summary>
        /// Document number shared by every query in the class; the parameterless constructor sets
        /// it to 0.
        /// </summary>
        private int _numeroSequencialDocumento;
        private Documento _documento;
        private ResponsavelConteudoFormulario _respFormulario;
        /// <summary>
        /// Snapshot loaded once at construction; VerificarErros and RetornarLista read this list
        /// and do not query again.
        /// </summary>
        private List<ResponsavelConteudoFormulario> _respFormularioList;
        private List<ResponsavelConteudoFormulario> _respFormularioExclusaoList;
        /// <summary>
        /// Created up front so VerificarErros can write into it even when SetTags is never called.
        /// </summary>
        private TagsControlesResponsavelConteudo _tagsControles = new TagsControlesResponsavelConteudo();
        /// <summary>
        /// Holds the result of the most recent ListarDominios call and is overwritten on each call.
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
            // Replaces the tags object; each VerificarErros run overwrites its group code and both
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
        public FREDeclaracaoDiretorPresidenteNegocios(int numeroSequencialDocumento)
        {
            // Must be assigned before Listar runs a few lines below, because Listar builds its
            // query from this field.
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._respFormulario = new ResponsavelConteudoFormulario();

            // Widens the int to long by parsing its text; for example 1234 becomes "1234" and then
            // 1234L.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Int64.Parse(numeroSequencialDocumento.ToString()));
            this._documento = documentoNegocios.RetornarDocumento();
            this._respFormularioList = Listar();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor com parâmetro | NumeroSequencialDocumento e OnlyEnet.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seta o parâmetro para a propriedade pública.</param>
        public FREDeclaracaoDiretorPresidenteNegocios(int numeroSequencialDocumento, bool onlyEnet)
        {
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._respFormulario = new ResponsavelConteudoFormulario();

            // onlyEnet is handed unchanged to DocumentoNegocios; apart from that, the steps match
            // the single-argument constructor.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Int64.Parse(numeroSequencialDocumento.ToString()), onlyEnet);
            this._documento = documentoNegocios.RetornarDocumento();
            this._respFormularioList = Listar();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor sem parâmetro | Para uso da Web.
        /// </summary>
        public FREDeclaracaoDiretorPresidenteNegocios()
        {
            // Leaves _respFormularioList null, so RetornarLista returns null and VerificarErros
            // adds no validators.
            this._numeroSequencialDocumento = 0;
            this._respFormulario = new ResponsavelConteudoFormulario();
            this._documento = new Documento();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        #endregion
        
        #region Métodos

        /// <summary>
        /// Selecionar os campos do FRE Diretor Presidente responsável pelo preenchimento do formulário.
        /// </summary>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            try
            {
                // The using block disposes the data object even when Listar throws, and the bare
                // throw below rethrows with the original stack trace.
                using (ResponsavelConteudoFormularioDados responsavelConteudoFormularioDados = new ResponsavelConteudoFormularioDados(Database, FREDeclaracaoDiretorPresidenteNegocios.ASSINATURA, _numeroSequencialDocumento))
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
        /// The data object is scoped by the field's document number, while the count query receives
        /// the argument; the two numbers can differ.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ResponsavelConteudoFormularioDados responsavelConteudoFormularioDados = new ResponsavelConteudoFormularioDados(Database, FREDeclaracaoDiretorPresidenteNegocios.ASSINATURA, _numeroSequencialDocumento))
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
                // Returns the same list instance that VerificarErros checks, so any changes a
                // caller makes are seen by the next validation.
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
            // Queries the domain anew on each call; VerificarErros runs it once, for its outer
            // loop.
            return ListarDominios(TipoDominio.CARGOXFUNCAO);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // Asks for no recursive domain type and selected code 0.
            return ListarDominios(tipoDominio, TipoDominio.NaoDefinido, 0);
        }
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Reads the current domain version for this document and domain type, then converts it
            // to short through its text; a version above 32767 makes Convert.ToInt16 throw
            // OverflowException.
            short numeroVersaoLayout = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // The same version is passed as both version arguments, together with the configured
            // language.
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
            // The class name is passed as a literal lookup key, so renaming the class does not
            // change which group code is found.
            CodGrupoQuadroCampo = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(this._documento.NumeroSequencialDocumento, this._documento.CodigoTipoDocumento, "FREDeclaracaoDiretorPresidenteNegocios");

            #endregion

            #region Atribui valores ao objeto _TagsControles
            // The AppSettings indexer returns null for a missing key, and ToString then throws
            // NullReferenceException, so the TagEndereco setting must be present.
            string TagsControles = ConfigurationManager.AppSettings["TagEndereco"].ToString();
            // The label tags are derived from this code; for example, a lookup result of "G5"
            // gives "G51" for the name label and "G52" for the position label.
            this._tagsControles.CodigoGrupoQuadroCampo = CodGrupoQuadroCampo;

            //Tags de bloqueio de erros
            this._tagsControles.TagLblNomeResponsavel = CodGrupoQuadroCampo + "1";
            this._tagsControles.TagLblDescricaoCargo = CodGrupoQuadroCampo + "2";
            #endregion

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(this._tagsControles.CodigoGrupoQuadroCampo, this._documento.NumeroSequencialDocumento);
                #region Valida Lista Responsável SECTION 5

                // A null list and an empty list both skip the check, and the method returns an
                // empty validator list.
                if (this._respFormularioList != null)
                {
                    if (this._respFormularioList.Count > 0)
                    {
                        bool existeDiretorPresidente = false;

                        foreach (var Item in this.ListarCargosFuncoes())
                        {
                            foreach (ResponsavelConteudoFormulario resp in this._respFormularioList)
                            {
                                // Compares the option description with the record's position text
                                // using exact, case-sensitive string equality.
                                if ((Item.DescricaoOpcaoDominio == resp.DescricaoCargo))
                                {
                                    // For example, a record whose DescricaoCargo equals the
                                    // description of the option with CodigoOpcao 2 sets the flag;
                                    // an exact match on option 5 does not.
                                    if (Item.Dominio.CodigoOpcao == 1 || Item.Dominio.CodigoOpcao == 2)
                                    {
                                        existeDiretorPresidente = true;
                                        // Leaves only the inner loop; the outer loop keeps going,
                                        // but the flag is never reset, so the result is whether
                                        // any pair matched.
                                        break;
                                    }
                                }
                            }
                        }
                        // At most one validator is added, however many records match.
                        if (existeDiretorPresidente)
                        {
                            #region Valida Lista Responsável

                            try
                            {
                                // Thrown and caught in place so the validator can carry the
                                // exception's Message; no exception leaves the method.
                                throw new ValorInvalidoExcecao("DOCUMENTO_OBRIGATORIO");
                            }
                            catch (Exception ex)
                            {
                                validador = new Validador();
                                // Uses the bare group code, not the "1"/"2" suffixed label tags.
                                validador.TagCampo = CodGrupoQuadroCampo;
                                validador.TipoExcecao = TipodeExcecao.Erro;
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "FREDeclaracaoDiretorPresidenteNegocios";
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
