/*
 * Lists, fetches, saves, updates and deletes the special selected financial rows per share class
 * of one document through InfoFinSelEspeClasAcaoDados. Each call creates a data object with the
 * constant signature and disposes it at the end of the using block. Both listings are scoped by
 * the stored document's sequential number. Salvar and Excluir then mark the document pending with
 * AtualizarPendenciaDocumento(true, false, …), while Selecionar and Atualizar never read the
 * document. The import, export and validation overrides throw a plain Exception on every call.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    public class InfoFinSelEspeClasAcaoNegocios : NegociosBase
    {
        /// <summary>
        /// Signature string passed to every data object created in this class.
        /// </summary>
        private const string ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO = "60C08BA5-A8B1-45eb-849A-6E30A789DFA4";
        private Documento _documento;
        #region Construtor
        public InfoFinSelEspeClasAcaoNegocios(Documento documento) 
        {
            // A null argument is replaced by a new Documento, so later reads of
            // NumeroSequencialDocumento do not throw; the number used is whatever a new Documento
            // holds.
            if (documento == null)
                documento = new Documento();

            _documento = documento;
        }

        /// <summary>
        /// Leaves _documento null: Selecionar and Atualizar still work, Listar throws before
        /// querying, and Salvar and Excluir complete the database write before throwing when they
        /// read the document number.
        /// </summary>
        public InfoFinSelEspeClasAcaoNegocios() 
        {
        }
        #endregion

        #region Metodos Publicos
        public IList<InfoFinSelEspeClasAcao> Listar() 
        {
            IList<InfoFinSelEspeClasAcao> colecao = new List<InfoFinSelEspeClasAcao>();
            
            //busca as informações e armazena na coleção
            using (InfoFinSelEspeClasAcaoDados dados = new InfoFinSelEspeClasAcaoDados(Database, ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO))
            {
                colecao = dados.Listar(_documento.NumeroSequencialDocumento);
            }

            return colecao;
        }

        /// <summary>
        /// Método responsável por listar os Informações financeiras selecionadas especiais
        /// da classe de ações
        /// </summary>
        /// <param name="numeroExercicioSocial">Número de identificação do exercicio social</param>
        /// <returns>Coleção com Informações financeiras selecionadas especiais
        /// da classe de ações</returns>
        public IList<InfoFinSelEspeClasAcao> Listar(int numeroExercicioSocial)
        {
            IList<InfoFinSelEspeClasAcao> colecao = new List<InfoFinSelEspeClasAcao>();

            //busca as informações e armazena na coleção
            using (InfoFinSelEspeClasAcaoDados dados = new InfoFinSelEspeClasAcaoDados(Database, ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO))
            {
                // Both keys go to the data layer, narrowing the document's rows to one social
                // year.
                colecao = dados.Listar(_documento.NumeroSequencialDocumento, numeroExercicioSocial);
            }

            return colecao;
        }

        public InfoFinSelEspeClasAcao Selecionar(int idInfoFinSelEspeClasAcao) 
        {
            InfoFinSelEspeClasAcao infoFinSelEspeClasAcao = null;
          
            using (InfoFinSelEspeClasAcaoDados dados = new InfoFinSelEspeClasAcaoDados(Database, ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO))
            {
                 infoFinSelEspeClasAcao = dados.Selecionar(idInfoFinSelEspeClasAcao);
            }

            return infoFinSelEspeClasAcao;
        }

        /// <summary>
        /// Método responsável por salvar as informações financeiras selecionadas especiais
        /// da classe de ações
        /// </summary>
        /// <param name="infoEspeClasAcao">Informações financeiras selecionadas especiais classe ação</param>
        /// <returns>Inteiro, número de identificação gerado</returns>
        public int Salvar(InfoFinSelEspeClasAcao infoEspeClasAcao)
        {
            int numeroIdentificacaoGerado = 0;

            using (InfoFinSelEspeClasAcaoDados dados = new InfoFinSelEspeClasAcaoDados(Database,ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO)) 
            {
                // The identifier the data layer returns is handed back unchanged; if Salvar
                // throws, the pending update below is skipped.
                numeroIdentificacaoGerado = dados.Salvar(infoEspeClasAcao);
            }

            // Atualiza a pendência do documento para indicar que o quadro 5 foi atualizado
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

            return numeroIdentificacaoGerado;
        }

        public void Atualizar(InfoFinSelEspeClasAcao infoEspeClasAcao)
        {
            // Unlike Salvar and Excluir, updating a row does not call AtualizarPendenciaDocumento,
            // so the document's pending state is left as it was.
            using (InfoFinSelEspeClasAcaoDados dados = new InfoFinSelEspeClasAcaoDados(Database, ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO))
            {
                dados.Atualizar(infoEspeClasAcao);
            }
        }

        public void Excluir(int idInfoFinSelEspeClasAcao) 
        {
            using (InfoFinSelEspeClasAcaoDados dados = new InfoFinSelEspeClasAcaoDados(Database, ASSINATURA_INFO_FIN_SEL_ESPE_CLAS_ACAO))
            {
                // Deletes by row identifier only; the document is read afterwards, only to mark it
                // pending.
                dados.Excluir(idInfoFinSelEspeClasAcao);
            }

            // Atualiza a pendência do documento para indicar que o quadro 5 foi atualizado
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }
        #endregion

        #region IImportacaoExportacao Members

        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IValidacao Members

        public override System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
