/*
 * Loads the people responsible for a document's form content and checks their positions against
 * the current position/function domain. Construction stores the document number, fetches the
 * document and reads the records through the data layer. The read uses a fixed signature and that
 * number. VerificarErros first writes the group/quadro/field code and its derived label tags into
 * the tags object. It then compares each loaded record's position description with every domain
 * option and adds one error validator when any record matches option code 3. Because every query
 * reads _numeroSequencialDocumento, the constructors assign it before loading anything.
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
    /// Database, used by the data calls, is inherited through NegociosBase, as are the abstract
    /// members overridden at the end.
    /// </summary>
    public class FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios : NegociosBase
    {
        #region Declaração de variáveis.

        /// <summary>
        /// Given with the document number to the data layer to pick the records that Listar and
        /// BuscarQuantidadeRegistros read.
        /// </summary>
        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        bool _houveAlteracao = false;
        bool _carregamentoInicial = false;
        /// <summary>
        /// Document number read by every query; it is 0 after the parameterless constructor.
        /// </summary>
        private int _numeroSequencialDocumento;
        private Documento _documento;
        private ResponsavelConteudoFormulario _respFormulario;
        /// <summary>
        /// Loaded once when the object is built; later validation and RetornarLista use this
        /// snapshot, not a new query.
        /// </summary>
        private List<ResponsavelConteudoFormulario> _respFormularioList;
        private List<ResponsavelConteudoFormulario> _respFormularioExclusaoList;
        /// <summary>
        /// Created here so VerificarErros has a target even if SetTags is never called.
        /// </summary>
        private TagsControlesResponsavelConteudo _tagsControles = new TagsControlesResponsavelConteudo();
        /// <summary>
        /// Keeps only the last list returned by ListarDominios.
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
            // Swaps in the caller's tags object; VerificarErros rewrites its group code and label
            // tags every time it runs.
            this._tagsControles = tagsControles;
        }
        #endregion

        #endregion
       
        #region Construtores

        /// <summary>
        /// Construtor com parâmetro | NumeroSequencialDocumento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seta o parâmetro para a propriedade pública.</param>
        public FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios(int numeroSequencialDocumento)
        {
            // Set first because Listar, called below, reads this field to scope its query.
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._respFormulario = new ResponsavelConteudoFormulario();

            // Turns the int into a long by round-tripping through its text, so 57 becomes "57" and
            // then 57L.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Int64.Parse(numeroSequencialDocumento.ToString()));
            this._documento = documentoNegocios.RetornarDocumento();
            this._respFormularioList = Listar();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor com parâmetro | NumeroSequencialDocumento e OnlyEnet.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Seta o parâmetro para a propriedade pública.</param>
        public FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios(int numeroSequencialDocumento, bool onlyEnet)
        {
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._respFormulario = new ResponsavelConteudoFormulario();

            // onlyEnet goes unchanged to DocumentoNegocios; the rest follows the single-argument
            // constructor.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios(Int64.Parse(numeroSequencialDocumento.ToString()), onlyEnet);
            this._documento = documentoNegocios.RetornarDocumento();
            this._respFormularioList = Listar();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        /// <summary>
        /// Construtor sem parâmetro | Para uso da Web.
        /// </summary>
        public FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios()
        {
            // No record list is loaded here, so _respFormularioList stays null; RetornarLista then
            // yields null and VerificarErros adds no errors.
            this._numeroSequencialDocumento = 0;
            this._respFormulario = new ResponsavelConteudoFormulario();
            this._documento = new Documento();
            this._respFormularioExclusaoList = new List<ResponsavelConteudoFormulario>();
        }

        #endregion
        
        #region Métodos

        /// <summary>
        /// Selecionar os campos do FRE Diretor Presidente com Relações Investidores responsável pelo preenchimento do formulário.
        /// </summary>
        public List<ResponsavelConteudoFormulario> Listar()
        {
            try
            {
                // Disposal of the data object is guaranteed by using, even on failure; the catch
                // rethrows without losing the stack trace.
                using (ResponsavelConteudoFormularioDados responsavelConteudoFormularioDados = new ResponsavelConteudoFormularioDados(Database, FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios.ASSINATURA, _numeroSequencialDocumento))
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
        /// The count uses the argument, while the data object is built with the stored field;
        /// callers may pass a different document number.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ResponsavelConteudoFormularioDados responsavelConteudoFormularioDados = new ResponsavelConteudoFormularioDados(Database, FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios.ASSINATURA, _numeroSequencialDocumento))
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
                // Hands out the live list reference, so edits by a caller change what
                // VerificarErros inspects.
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
            // Hits the domain lookup on every call; no cached list is reused.
            return ListarDominios(TipoDominio.CARGOXFUNCAO);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // Defaults: no recursive domain type and selected code 0.
            return ListarDominios(tipoDominio, TipoDominio.NaoDefinido, 0);
        }
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The current domain version for this document and type is converted to short via its
            // text; values past 32767 throw OverflowException, and non-numeric text throws
            // FormatException.
            short numeroVersaoLayout = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // Lower and upper version arguments are both this one version, with the configured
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
            // The class name string is the lookup key, so renaming the class leaves the lookup
            // unchanged.
            CodGrupoQuadroCampo = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(this._documento.NumeroSequencialDocumento, this._documento.CodigoTipoDocumento, "FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios");

            #endregion

            #region Atribui valores ao objeto _TagsControles
            // A missing TagEndereco key makes the indexer return null and ToString throw
            // NullReferenceException, so the setting is required here.
            string TagsControles = ConfigurationManager.AppSettings["TagEndereco"].ToString();
            // The label tags below append "1" and "2" to this code; a code "Q7" gives "Q71" for
            // the name label and "Q72" for the position label.
            this._tagsControles.CodigoGrupoQuadroCampo = CodGrupoQuadroCampo;

            //Tags de bloqueio de erros
            this._tagsControles.TagLblNomeResponsavel = CodGrupoQuadroCampo + "1";
            this._tagsControles.TagLblDescricaoCargo = CodGrupoQuadroCampo + "2";
            #endregion

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(this._tagsControles.CodigoGrupoQuadroCampo, this._documento.NumeroSequencialDocumento);
                #region Valida Lista Responsável SECTION 5

                // With no list or an empty list, the check is skipped and an empty validator list
                // is returned.
                if (this._respFormularioList != null)
                {
                    if (this._respFormularioList.Count > 0)
                    {
                        bool existeDiretorPresidente = false;

                        // The domain query runs once here, to feed the outer loop.
                        foreach (var Item in this.ListarCargosFuncoes())
                        {
                            foreach (ResponsavelConteudoFormulario resp in this._respFormularioList)
                            {
                                // Matches only when the option description and the record's
                                // position text are identical, including case.
                                if ((Item.DescricaoOpcaoDominio == resp.DescricaoCargo))
                                {
                                    // Only option code 3 counts here; a record matching an option
                                    // with code 1 or 2 leaves the flag false.
                                    if (Item.Dominio.CodigoOpcao == 3)
                                    {
                                        existeDiretorPresidente = true;
                                        // Exits just the inner loop; later outer iterations cannot
                                        // clear the flag, so one matching pair is enough.
                                        break;
                                    }
                                }
                            }
                        }
                        // Adds a single validator whether one record matched or several did.
                        if (existeDiretorPresidente)
                        {
                            #region Valida Lista Responsável

                            try
                            {
                                // The throw/catch pair exists only to take the exception's Message
                                // into the validator; nothing propagates out.
                                throw new ValorInvalidoExcecao("DOCUMENTO_OBRIGATORIO");
                            }
                            catch (Exception ex)
                            {
                                validador = new Validador();
                                // The field tag is the plain group code, without the "1" or "2"
                                // suffix.
                                validador.TagCampo = CodGrupoQuadroCampo;
                                validador.TipoExcecao = TipodeExcecao.Erro;
                                validador.MensagemExcecao = ex.Message;
                                validador.OrigemExcecao = "FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios";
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
