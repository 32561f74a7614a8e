/*
 * Manages the financial-information and financial-statement rows of one document and moves them to
 * and from a fixed-name XML file. The constructors record the document number and filter codes,
 * optionally load the matching rows, and fetch the document through DocumentoNegocios. ExportarXml
 * writes the export list into a folder, and ImportarXml reads that file back into the working list
 * and passes a non-empty result to SalvarImportacao. ImportarXmlQuadro first deletes the
 * document's existing rows and chart-of-accounts version control rows and then imports, so the
 * file replaces the stored data rather than adding to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Utilidades;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Data.Common;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe que gerencia as ações relacionadas a entidade "InformacaoFinanceiraDemonstracaoFinanceira"
    /// </summary>
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        IList<DetalheDominio> _dominios;

        #region Private Constants

        /// <summary>
        /// Passed with Database when ImportarXmlQuadro creates the data-access object that deletes
        /// this entity's rows.
        /// </summary>
        private const string ASSINATURA_INFO_FINAN_DEMONS_FINAN = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";
        private const string ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_PLANOCONTAS = "4F97C3BE-0A4C-4320-AD3B-733256F54EC0";
        private const string ASSINATURA_IDIOMA = "78EF6043-05F2-4b86-80E5-26F23D9AED33";
        private const string ASSINATURA_DESCRICAO_DADOS = "D7BF6C99-AFAA-43a2-BF8B-C82461B7EFDB";
        private const string ASSINATURA_COLUNAS_DADOS = "D7FC3F4B-1997-4b16-B163-5931B5FE84C6";
        private const string ASSINATURA_VALIDACAO_DADOS = "DFCA3EBC-7F0B-4c0e-B3A4-994D3D1F2391";
        private const string ASSINATURA_VERSAO_PLANO_CONTAS = "72003437-BF12-4f43-90BD-C355DAC90513";
        /// <summary>
        /// Passed with Database when ImportarXmlQuadro creates the data-access object that deletes
        /// the chart-of-accounts version control rows.
        /// </summary>
        private const string ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS = "2A2F0729-F484-42e0-8E95-90EBE6281C6C";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// Appended to a folder path by both export and import, so both sides agree on the file
        /// name.
        /// </summary>
        const string NOME_ARQUIVO_XML = "InformacaoFinanceiraDemonstracaoFinanceira.xml";

        #endregion


        #region Variáveis Privadas
        InformacaoFinanceiraDemonstracaoFinanceira _informacaoFinanceiraDemonstracaoFinanceira = null;

        /// <summary>
        /// Working set of rows: filled by Listar in the filtered constructors and replaced as a
        /// whole by the deserialized list in ImportarXml.
        /// </summary>
        List<InformacaoFinanceiraDemonstracaoFinanceira> _informacaoFinanceiraDemonstracaoFinanceiraList = null;

        /// <summary>
        /// Stays null unless the export constructor runs, and ExportarXml writes nothing while it
        /// is null.
        /// </summary>
        List<InformacaoFinanceiraDemonstracaoFinanceira> _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = null;

        int _codigoTipoDemonstracaoFinanceira = 0;
        int _codigoTipoInformacaoFinanceira = 0;
        int _numeroIdentificacaoPeriodo = 0;

        IList<InformacaoFinanceiraDemonstracaoFinanceira> informacoes = null;
        VersaoPlanoConta versaoPConOld = null;
        VersaoPlanoConta versaoPConNew = null;
        /// <summary>
        /// Starts at -1 and keeps that value until a constructor or ImportarXml sets a real
        /// document number.
        /// </summary>
        long _numeroSequencialDocumento = -1L;
        int numeroVersaoPlanoConta = 0;
        DataTable dtMensagens = null;

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor vazio padrão
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceiraNegocios()
            : base()
        {
            // Loads no data: the document number stays -1 and Documento is not fetched.
            _informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
        }
        /// <summary>
        /// Número sequencial do documento a ser criado, consultado ou alterado
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <param name="numeroIdentificacaoPeriodo"></param>
        public InformacaoFinanceiraDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento, int codigoTipoDemonstracaoFinanceira,
                                                                    int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;

            _informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();

            // Listar filters by statement type, information type and period, and runs before the
            // document is selected.
            _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(
                Listar(codigoTipoDemonstracaoFinanceira,
                       codigoTipoInformacaoFinanceira,
                       numeroIdentificacaoPeriodo)
            );

            DocumentoNegocios docN = new DocumentoNegocios();
            Documento = docN.Selecionar(numeroSequencialDocumento);
        }

        public InformacaoFinanceiraDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento,
                                                                          int codigoTipoDemonstracaoFinanceira,
                                                                          int codigoTipoInformacaoFinanceira,
                                                                          int numeroIdentificacaoPeriodo,
                                                                          bool carregarLista)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;

            _informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
            _informacaoFinanceiraDemonstracaoFinanceiraList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();

            // When carregarLista is false, the query is skipped and the list starts empty, while
            // Documento is still loaded.
            if (carregarLista)
                _informacaoFinanceiraDemonstracaoFinanceiraList.AddRange(
                Listar(codigoTipoDemonstracaoFinanceira,
                       codigoTipoInformacaoFinanceira,
                       numeroIdentificacaoPeriodo)
                );

            DocumentoNegocios docN = new DocumentoNegocios();
            Documento = docN.Selecionar(numeroSequencialDocumento);
        }

        /// <summary>
        /// The export constructor leaves the single entity and the working list null, so code that
        /// relies on them needs one of the other constructors.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento, bool blnExportacao)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            // When blnExportacao is false, the export list exists but is empty, so ExportarXml
            // still hands an empty list to the serializer.
            if (blnExportacao)
            {
                _informacaoFinanceiraDemonstracaoFinanceiraListExportacao.AddRange(ListarExportacao());
               
            }
            
            DocumentoNegocios docN = new DocumentoNegocios();
            Documento = docN.Selecionar(numeroSequencialDocumento);
        }        
        #endregion

        #region Métodos

        public override void ExportarXml(string caminhoArquivo)
        {
            // The parameter is treated as a folder and joined with a backslash. For example,
            // "saida" becomes "saida\InformacaoFinanceiraDemonstracaoFinanceira.xml".
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
                Serializador.SerializarXml<List<InformacaoFinanceiraDemonstracaoFinanceira>>(_informacaoFinanceiraDemonstracaoFinanceiraListExportacao, caminhoArquivo);

        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path that contains ".xml" anywhere is used as a full file path, and any other
            // path is treated as a folder.
            if(!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // If the file is missing, nothing is read and no state changes. The method still
            // returns null.
            if (File.Exists(caminhoArquivo))
            {

                try
                {
                    // parametros[0] must exist and its text must parse as a long, otherwise the
                    // exception reaches the caller. The number is stored before SalvarImportacao
                    // runs.
                    long numeroSequencialDocto = long.Parse(parametros[0].ToString());
                    _numeroSequencialDocumento = numeroSequencialDocto;

                    // Replaces whatever the constructors loaded, so rows loaded earlier are
                    // dropped even if the file yields an empty list.
                    _informacaoFinanceiraDemonstracaoFinanceiraList = Serializador.DeserializarXml<List<InformacaoFinanceiraDemonstracaoFinanceira>>(caminhoArquivo);

                    // A null or empty deserialized list skips the save.
                    if (_informacaoFinanceiraDemonstracaoFinanceiraList != null && _informacaoFinanceiraDemonstracaoFinanceiraList.Count > 0)
                    {
                        SalvarImportacao(_informacaoFinanceiraDemonstracaoFinanceiraList);
                    }

                }
                catch (Exception)
                {
                    // The catch only rethrows, so parse, read and save errors reach the caller
                    // with their original stack.
                    throw;
                }
            }
            // Returns null whether or not an import took place.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {

            // The delete runs before ImportarXml checks that the file exists. If the file is
            // missing, the document ends up with these rows removed and nothing imported.
            using (InformacaoFinanceiraDemonstracaoFinanceiraDados finanDados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
            {
                // Empty strings are passed for the two text filters, and only the document number
                // narrows the delete.
                finanDados.Excluir(numeroSequencialDocto, string.Empty,
                                 string.Empty);
            }

            using (ControleVersaoPlanoContaDados cvpDAO = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                // Zeros are passed for the four remaining keys, and only the document number
                // narrows the delete.
                cvpDAO.Excluir(numeroSequencialDocto, 0, 0, 0, 0);
            }


            // The document number travels boxed in the params array, and ImportarXml turns it back
            // into a long through ToString and long.Parse.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir,long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
