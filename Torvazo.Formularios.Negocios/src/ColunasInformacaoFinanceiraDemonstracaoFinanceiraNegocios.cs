/*
 * Stores and queries the values in the columns of financial statements, keyed by document, period,
 * column and statement type. Each data method creates its own data-access object from Database and
 * the signature constant, calls it once inside a using block, and disposes it before returning. No
 * TransactionScope is opened here, so several calls are atomic only when the caller wraps them in
 * one. The held entity _colunasIfinDfin is used only by the parameterless Salvar; every other
 * method works from its arguments alone.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    public class ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        #region Constantes

        const string ASSINATURA_COLUNAS_DADOS = "D7FC3F4B-1997-4b16-B163-5931B5FE84C6";

        #endregion

        #region Construtores

        /// <summary>
        /// The entity saved by Salvar(). The parameterless constructor sets it to a new, empty
        /// instance, so Salvar() in that case saves an entity with default values.
        /// </summary>
        ColunasInformacaoFinanceiraDemonstracaoFinanceira _colunasIfinDfin=null;

        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios()
        {
            _colunasIfinDfin = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
        }

        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios(int numeroSequencialRegistroNorrovio)
        {
            _colunasIfinDfin = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
        }

        /// <summary>
        /// The caller's entity is kept as given and written later by the parameterless Salvar. The
        /// caller should fill it before that call.
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios(ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfin)
        {
            _colunasIfinDfin = colunasIfinDfin;
        }

        #endregion

        #region Salvar

        /// <summary>
        /// Saves one value for the cell named by document, period, column and statement type. A new
        /// data-access object is created and disposed for each call, so saving many cells opens and
        /// releases one per value. A caller's ambient transaction, if there is one, is the only one
        /// in effect.
        /// </summary>
        public void Salvar(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo, int numeroIdentificacaoColuna, decimal valorConta,int codigoTipoDemonstracaoFinanceira)
        {
            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colunasIfinDfinDados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
            {
                colunasIfinDfinDados.Salvar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, numeroIdentificacaoColuna, valorConta, codigoTipoDemonstracaoFinanceira);
            }
        }

        /// <summary>
        /// Saves the entity held in _colunasIfinDfin rather than separate key values, so what gets
        /// written depends on which constructor built this instance.
        /// </summary>
        public void Salvar()
        {
            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colunasIfinDfinDados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
            {
                colunasIfinDfinDados.Salvar(_colunasIfinDfin);
            }
        }

        #endregion

        #region Selecionar

        /// <summary>
        /// Every key is passed as a string, unparsed and unchecked. Turning the keys into column
        /// types is left to the data layer, so a malformed number surfaces there, not here.
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceira Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroConta, string numeroIdentificacaoColuna)
        {
            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colunasIfinDfinDados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
            {
                return colunasIfinDfinDados.Selecionar(
                    numeroSequencialDocumento,
                    numeroIdentificacaoPeriodo,
                    codigoTipoEmpresa,
                    codigoTipoDocumento,
                    numeroVersaoPlanoConta,
                    codigoTipoInformacaoFinanceira,
                    codigoTipoDemonstracaoFinanceira,
                    numeroConta,
                    numeroIdentificacaoColuna);
            }
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Deletes by document, information type and period. Here the information type is a string,
        /// while ListarParaVerificacao and ExisteValorDemonstracaoPeriodo take it as an int, so
        /// callers convert it for this method.
        /// </summary>
        public void Excluir(long NumeroSequencialDocumento, string  CodigoTipoInformacaoFinanceira, int NumeroIdentificacaoPeriodo)
        {
            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colunasIfinDfinDados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
            {
                colunasIfinDfinDados.Excluir(
                    NumeroSequencialDocumento,
                    CodigoTipoInformacaoFinanceira,
                    NumeroIdentificacaoPeriodo
                    );
            }
        }

        #endregion

        #region Listar

        /// <summary>
        /// The result is produced inside the using block. The data-access object is disposed after
        /// the return value has been built and before the caller receives it.
        /// </summary>
        public IList<ColunasInformacaoFinanceiraDemonstracaoFinanceira> ListarParaVerificacao(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, int codigoTipoDemonstracaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colunasIfinDfinDados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
            {
                return colunasIfinDfinDados.ListarParaVerificacao(
                        numeroSequencialDocumento,
                        codigoTipoEmpresa,
                        codigoTipoDocumento,
                        numeroVersaoPlanoConta,
                        codigoTipoInformacaoFinanceira,
                        codigoTipoDemonstracaoFinanceira,
                        numeroIdentificacaoPeriodo
                    );
            }
        }

        /// <summary>
        /// Takes the same seven keys as ListarParaVerificacao and reports only whether a value
        /// exists for them, so a caller that needs just a yes or no can use this without receiving
        /// the rows.
        /// </summary>
        public bool ExisteValorDemonstracaoPeriodo(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, 
            int codigoTipoDemonstracaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            using (ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colunasIfinDfinDados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
            {
                return colunasIfinDfinDados.ExisteValorDemonstracaoPeriodo(
                        numeroSequencialDocumento,
                        codigoTipoEmpresa,
                        codigoTipoDocumento,
                        numeroVersaoPlanoConta,
                        codigoTipoInformacaoFinanceira,
                        codigoTipoDemonstracaoFinanceira,
                        numeroIdentificacaoPeriodo
                    );
            }
        }
        #endregion
        #region Exportar - Importar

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

        #endregion
        #region Escrituração Contábil Fiscal (ECF)

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override System.Collections.Generic.IList<Entidades.Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
