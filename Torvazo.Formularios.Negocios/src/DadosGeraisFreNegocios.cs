/*
 * Business logic for one document's general-data form. It holds an issuer category code, a
 * financial-information type code and a dictionary of fiscal-year dates keyed by integer.
 * CarregarEntidade fills the held entity from a data-access object that is opened for each call.
 * The view pushes edited codes back through the Atribuir methods, which raise a change flag unless
 * the initial-load flag is on. Save and update each write through a new data-access object and
 * then update the document's pending status through the base class. XML export writes the held
 * entity to a fixed file name inside a folder, and import reads it back and saves it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class DadosGeraisFreNegocios : NegociosBase
    {
        #region Atributos

        /// <summary>
        /// The constructor creates this entity empty, CarregarEntidade fills it in place, and
        /// ImportarXml replaces it with the deserialized object.
        /// </summary>
        private Entidades.DadosGeraisFre _dadosGeraisFre;
        /// <summary>
        /// Every data-access object and the pending-status update receive this number, so all reads
        /// and writes of one instance target the same document.
        /// </summary>
        private int _numeroSequencialDocumento;
        /// <summary>
        /// Becomes true when an Atribuir method receives a code whose text differs from the held
        /// one while the initial-load flag is off; nothing in this class sets it back to false.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// While this is true, Atribuir methods store codes without marking a change, so filling
        /// the view from loaded data does not count as an edit.
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Passed to every DadosGeraisFreDados constructor, together with the database and the
        /// sequence number.
        /// </summary>
        private const string ASSINATURA_DADOSGERAISFRE = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string NOME_ARQUIVO_XML = "FormularioDadosGeraisFre.xml";

        #endregion

        #region Propriedades

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }             

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        public Entidades.DadosGeraisFre DadosGeraisFre
        {
            get { return _dadosGeraisFre; }
            set { _dadosGeraisFre = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// The sequence number cannot change later, so working on another document needs a new
        /// instance.
        /// </summary>
        public DadosGeraisFreNegocios(int numeroSequencialDocumento)
        {
            DadosGeraisFre = new Entidades.DadosGeraisFre();

            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Métodos

        #region DadosGeraisFreNegocios e Dados
        
        /// <summary>
        /// Carregar a entidade para a visao
        /// </summary>
        public Entidades.DadosGeraisFre CarregarEntidade()
        {
            // Three separate reads fill the held entity field by field, and that same object is
            // returned. The caller and this class therefore share it, and later Atribuir calls
            // change what the caller sees.
            using (DadosGeraisFreDados dadosGeraisFreDados = new DadosGeraisFreDados(base.Database, ASSINATURA_DADOSGERAISFRE, _numeroSequencialDocumento))
            {
                DadosGeraisFre.CodigoCategoriaEmissor = dadosGeraisFreDados.RetornarCodigoCategoriaEmissor();
                DadosGeraisFre.CodigoTipoInformacaoFinanceira = dadosGeraisFreDados.RetornarCodigoTipoInformacaoFinanceira();
                DadosGeraisFre.LstDatasExerciciosSociais = dadosGeraisFreDados.ListarExerciciosSociais();
            }

            return DadosGeraisFre;
        }

        /// <summary>
        /// Metodo para salvar os dados gerais de fre no banco de dados
        /// </summary>
        public void Salvar(int codigoCategoriaEmissor, int codigoTipoInformacaoFinanceira, Dictionary<int, DatasExerciciosSociais> lstDatasExerciciosSociais)
        {
            // Wraps the loose values in a new entity and passes it to the entity overload. The
            // held entity is left untouched, and the dictionary is assigned by reference, not
            // copied.
            Entidades.DadosGeraisFre dadosGeraisFre = new Entidades.DadosGeraisFre();
            dadosGeraisFre.CodigoCategoriaEmissor = codigoCategoriaEmissor;
            dadosGeraisFre.CodigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            dadosGeraisFre.LstDatasExerciciosSociais = lstDatasExerciciosSociais;
            Salvar(dadosGeraisFre);
        }

        /// <summary>
        /// Atualizacao dos dados gerais
        /// </summary>
        public void Atualizar(int codigoCategoriaEmissor, int codigoTipoInformacaoFinanceira, Dictionary<int, DatasExerciciosSociais> lstDatasExerciciosSociais)
        {
            // Wraps the values the same way as Salvar but goes through the data layer's update
            // path; the held entity is again left unchanged.
            Entidades.DadosGeraisFre dadosGeraisFre = new Entidades.DadosGeraisFre();
            dadosGeraisFre.CodigoCategoriaEmissor = codigoCategoriaEmissor;
            dadosGeraisFre.CodigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            dadosGeraisFre.LstDatasExerciciosSociais = lstDatasExerciciosSociais;
            Atualizar(dadosGeraisFre);
        }

        /// <summary>
        /// Salvar formulario
        /// </summary>
        public void Salvar(Entidades.DadosGeraisFre dadosGeraisFre)
        {
            try
            {
                // The data-access object is disposed before the pending status is updated. If the
                // write throws, the pending-status update is skipped.
                using (DadosGeraisFreDados dadosGeraisFreDados = new DadosGeraisFreDados(base.Database, ASSINATURA_DADOSGERAISFRE, _numeroSequencialDocumento))
                {
                    dadosGeraisFreDados.Salvar(dadosGeraisFre);
                }

                // Runs only after the write returns without an exception, and receives the same
                // flag values as in Atualizar.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualizar formulario
        /// </summary>
        public void Atualizar(Entidades.DadosGeraisFre dadosGeraisFre)
        {
            try
            {
                using (DadosGeraisFreDados dadosGeraisFreDados = new DadosGeraisFreDados(base.Database, ASSINATURA_DADOSGERAISFRE, _numeroSequencialDocumento))
                {
                    dadosGeraisFreDados.Atualizar(dadosGeraisFre);
                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Listar Categoria do Emissor
        /// </summary>
        public List<DetalheDominio> ListarCategoriaEmissor()
        {
            // The cast expects the helper to return a List; any other IList implementation would
            // throw InvalidCastException.
            return (List<DetalheDominio>)ListarDominios(0, TipoDominio.CategoriaEmissor, TipoDominio.AssinaturaComunicacao, 0);
        }

        /// <summary>
        /// Listar Tipo Informação Financeira
        /// </summary>
        public List<DetalheDominio> ListarTipoInformacaoFinanceira()
        {
            return (List<DetalheDominio>)ListarDominios(0, TipoDominio.TipoInformacaoFinanceira, TipoDominio.AssinaturaComunicacao, 0);
        }

        private IList<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Reads the current domain version for this document and domain type, then converts it
            // to Int16 through its string form. A version outside the Int16 range makes
            // Convert.ToInt16 throw OverflowException.
            Int16 versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // The lookup uses the configured language, the current version and the recursive
            // parameters passed through unchanged.
            IList<DetalheDominio> _Dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versao, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return _Dominios;
        }

        public void AtribuirCodigoCategoriaEmissor(string codigo)
        {
            // Detects a change by comparing text. With a held code of 3, the input "3" is no
            // change, but "03" counts as a change even though 3 is stored again.
            if (!_carregamentoInicial)
            {
                if (_dadosGeraisFre.CodigoCategoriaEmissor.ToString() != codigo)
                {
                    _houveAlteracao = true;
                }
            }

            // Empty or null input stores 0 before throwing the required-field exception.
            // Non-numeric text makes Convert.ToInt32 throw FormatException, possibly after the
            // change flag was already set.
            if (!string.IsNullOrEmpty(codigo))
            {
                _dadosGeraisFre.CodigoCategoriaEmissor = Convert.ToInt32(codigo);
            }
            else
            {
                _dadosGeraisFre.CodigoCategoriaEmissor = 0;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Applies the same comparison, empty-input and parsing rules as
        /// AtribuirCodigoCategoriaEmissor, to the financial-information type code.
        /// </summary>
        public void AtribuirCodigoInformacaoFinanceira(string codigo)
        {
            if (!_carregamentoInicial)
            {
                if (_dadosGeraisFre.CodigoTipoInformacaoFinanceira.ToString() != codigo)
                {
                    _houveAlteracao = true;
                }
            }

            if (!string.IsNullOrEmpty(codigo))
            {
                _dadosGeraisFre.CodigoTipoInformacaoFinanceira = Convert.ToInt32(codigo);
            }
            else
            {
                _dadosGeraisFre.CodigoTipoInformacaoFinanceira = 0;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Returns "0" when the code was never set or was cleared by an empty assignment.
        /// </summary>
        public string RetornarCodigoCategoriaEmissor()
        {
            return _dadosGeraisFre.CodigoCategoriaEmissor.ToString();
        }

        public string RetornarCodigoInformacaoFinanceira()
        {
            return _dadosGeraisFre.CodigoTipoInformacaoFinanceira.ToString();
        }

        /// <summary>
        /// Copies the dictionary keys into an array so that entries can be reached by position; the
        /// order follows the dictionary's enumeration.
        /// </summary>
        public Int32[] RetornaKeysDatas()
        {
            Int32[] keys = new Int32[_dadosGeraisFre.LstDatasExerciciosSociais.Count];
            _dadosGeraisFre.LstDatasExerciciosSociais.Keys.CopyTo(keys, 0);
            return keys;
        }

        /// <summary>
        /// Retorna dataFim de data inicio e fim.
        /// </summary>
        public DateTime RetornaDataDaLista(int keyIndex, bool isDtInicio)
        {
            // keyIndex picks a key from RetornaKeysDatas by position, and the start or end date of
            // that entry is returned. With keys {2021, 2022}, index 1 and isDtInicio false return
            // the end date of entry 2022. Index 2 fails the length check and yields
            // DateTime.MinValue.
            DateTime dataRetorno = DateTime.MinValue;
            Int32[] keys = RetornaKeysDatas();
            if (keys.Length > keyIndex)
            {
                if (isDtInicio)
                    dataRetorno = _dadosGeraisFre.LstDatasExerciciosSociais[keys[keyIndex]].DtInicioExercicio;
                else
                    dataRetorno = _dadosGeraisFre.LstDatasExerciciosSociais[keys[keyIndex]].DtFimExercicio;
            }

            return dataRetorno;
        }

        #endregion

        #region Métodos de Importação e Exportação Xml

        /// <summary>
        /// Exporta do Xml
        /// </summary>
        public override void ExportarXml(String caminhoArquivo)
        {
            // caminhoArquivo is treated as a folder, and the fixed file name is joined with a
            // backslash. Nothing is written when the held entity is null.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (DadosGeraisFre != null)
            {
                Serializador.SerializarXml<Entidades.DadosGeraisFre>(DadosGeraisFre, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa para o Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros">Parametros[0] = numero de sequencial documento</param>
        public override object ImportarXml(String caminhoArquivo, params Object[] parametros)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            // parametros must hold at least one element whose text parses as an integer in the
            // configured culture; otherwise this line throws before the file is read.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            Torvazo.Formularios.Entidades.DadosGeraisFre dadosGeraisFre = null;
            
            try
            {
                dadosGeraisFre = Serializador.DeserializarXml<Torvazo.Formularios.Entidades.DadosGeraisFre>(caminhoArquivo);
                if (dadosGeraisFre != null)
                {
                    // The held entity is replaced before saving, so it keeps the imported data
                    // even if the save throws.
                    DadosGeraisFre = dadosGeraisFre;

                    Salvar(DadosGeraisFre);
                }
                else
                {
                    // A null result from deserialization is reported with the empty-object message
                    // key.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }

            }
            catch (Exception)
            {
                throw;
            }
            
            // Returns null even when the import and save succeed.
            return null;
        }

        #endregion

        #region Validações 

        /// <summary>
        /// Returns null without reading the file.
        /// </summary>
        public override Object ImportarXmlQuadro(String caminhoArquivo, long numeroSequencialDocto)
        {
            return null;
        }
        public override Object ImportarXmlQuadroITRDFP(String caminhoArquivo, String FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Returns null, not an empty list, so callers must check for null before looping over the
        /// result.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            return null;
        }

        #endregion Validações

        /// <summary>
        /// Copia todos os dados referentes a este formulário apontando o seu número de sequencial para o número
        /// atual e todos seus documentos associados
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            //não há migration
        }

        #endregion
    }
}
