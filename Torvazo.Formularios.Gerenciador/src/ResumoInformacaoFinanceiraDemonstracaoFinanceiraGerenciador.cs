/*
 * Serves the financial summary tied to financial statements by forwarding to one
 * ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios, created with a document sequence
 * number or none. Listing, export, table import and VerificarErros run inside a GerenciadorBD
 * scope. ImportarXml also opens a TransactionScope inside that scope and completes it only after
 * the business import returns. A failing import therefore leaves the transaction uncompleted, and
 * it rolls back when disposed.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe responsável por chamar os métodos da camada de Negócios.
    /// </summary>
    public class ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador:GerenciadorBase
    {
        #region " Atributos "
            private ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios _resumoInformacaoFinanceira;
            private long _numeroSequencialDocumento;
        #endregion

        #region " Construtores "
            /// <summary>
            /// Metodo construtor da classe
            /// </summary>
            public ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador()
            {
                using (new GerenciadorBD())
                {
                    this._resumoInformacaoFinanceira = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios();
                    //Inicializa como ZERO pq é uma nova adicção de item, logo deve ser 0
                    this._numeroSequencialDocumento = 0;
                }
            }

            /// <summary>
            /// Construtor com sequencial
            /// </summary>
            /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
            public ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(long numeroSequencialDocumento)
            {
                // The same number is given to the business constructor and stored in this manager.
                using (new GerenciadorBD())
                {
                    this._resumoInformacaoFinanceira = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
                    this._numeroSequencialDocumento = numeroSequencialDocumento;
                }
            }

            public ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(Documento documento)
            {
                using (new GerenciadorBD())
                {
                    this._resumoInformacaoFinanceira = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(documento.NumeroSequencialDocumento);
                    this._numeroSequencialDocumento = documento.NumeroSequencialDocumento;
                }
            }
        #endregion

        #region " Métodos "
            /// <summary>
            /// Filters by the argument, not by the number given to the constructor.
            /// </summary>
            public IList<ResumoInformacaoFinanceiraDemonstracaoFinanceira> ListarResumo(long numeroSequencialDocumento)
            {
                using (new GerenciadorBD())
                {
                    return _resumoInformacaoFinanceira.ListarResumo(numeroSequencialDocumento);
                }
            }

            public override void ExportarXml(string caminhoArquivo)
            {
                using (new GerenciadorBD())
                {
                    _resumoInformacaoFinanceira.ExportarXml(caminhoArquivo);
                }
            }

            public override object ImportarXml(string caminhoArquivo, params object[] parametros)
            {
                try
                {
                    // GerenciadorBD is created before the TransactionScope. On exit the scope is
                    // disposed first, committing or rolling back, and the GerenciadorBD after it.
                    using (new GerenciadorBD())
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // The result is kept in a local so Complete can run before the method
                        // returns. The return then disposes the completed scope, which commits.
                        object resultado = _resumoInformacaoFinanceira.ImportarXml(caminhoArquivo, parametros);
                        scope.Complete();
                        return resultado;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            /// <summary>
            /// Passes its own sequence number rather than the stored one, with no TransactionScope.
            /// </summary>
            public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
            {
                using (new GerenciadorBD())
                {
                    return this._resumoInformacaoFinanceira.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
                }
            }
            public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
            /// <summary>
            /// Returns the business layer's Validador list unchanged.
            /// </summary>
            public override IList<Validador> VerificarErros()
            {
                using (new GerenciadorBD())
                {
                    return this._resumoInformacaoFinanceira.VerificarErros();
                }
            }
        #endregion
    }
}
