/*
 * Wraps a ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios object and forwards selection,
 * saving, deletion, XML import and export, and error checks to it. The business object is built
 * from a sequence number, from nothing, or from an existing
 * ColunasInformacaoFinanceiraDemonstracaoFinanceira entity. The number is kept in a field, which
 * is set to 0 for the last two forms. Most calls are wrapped in a GerenciadorBD using block.
 * ImportarXml also runs inside a Required TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class ColunasInformacaoFinanceiraDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {
        #region " Construtor e Métodos do Gerenciador "

        /// <summary>
        /// The business object is created in each constructor, and every member delegates to it.
        /// </summary>
        private ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios _colunasInformacao;
        /// <summary>
        /// Holds the constructor's number, or 0 when the object was built without one or from an
        /// entity.
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// This constructor takes an int, which is widened to long when stored in the field.
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(int numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _colunasInformacao = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
                _numeroSequencialDocumento = numeroSequencialDocumento;
            }
        }

        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraGerenciador()
        {
            using (new GerenciadorBD())
            {
                _colunasInformacao = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios();
                _numeroSequencialDocumento = 0;
            }
        }

        /// <summary>
        /// Builds from an entity already in hand. The field stays 0 because no sequence number is
        /// passed.
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasIfinDfin)
        {
            using (new GerenciadorBD())
            {
                _colunasInformacao = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios(colunasIfinDfin);
                _numeroSequencialDocumento = 0;
            }
        }

        /// <summary>
        /// All nine key parts arrive as strings and are passed through in the same order, with no
        /// parsing here. The entity that comes back is returned unchanged.
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceira Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroConta, string numeroIdentificacaoColuna)
        {
            using (new GerenciadorBD())
            {
                return _colunasInformacao.Selecionar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, codigoTipoEmpresa, codigoTipoDocumento, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira, numeroConta, numeroIdentificacaoColuna);
            }
        }

        /// <summary>
        /// Takes no arguments, so what it saves comes only from state held inside the business
        /// object. No TransactionScope is opened.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _colunasInformacao.Salvar();
            }
        }

        /// <summary>
        /// Saves one decimal account value identified by document, period, column and statement
        /// type. All five values go straight through, and no TransactionScope is opened here.
        /// </summary>
        public void Salvar(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo, int numeroIdentificacaoColuna, decimal valorConta, int codigoTipoDemonstracaoFinanceira)
        {
            using (new GerenciadorBD())
            {
                _colunasInformacao.Salvar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, numeroIdentificacaoColuna, valorConta, codigoTipoDemonstracaoFinanceira);
            }
        }

        /// <summary>
        /// The three keys are forwarded in the same order. The int period is not range-checked in
        /// this layer.
        /// </summary>
        public void Excluir(Int64 NumeroSequencialDocumento, string CodigoTipoInformacaoFinanceira, int NumeroIdentificacaoPeriodo)
        {
            using (new GerenciadorBD())
            {
                _colunasInformacao.Excluir(NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira, NumeroIdentificacaoPeriodo);
            }
        }

        #endregion

        #region " Interface "

        /// <summary>
        /// Forwards the path straight to the business object.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            _colunasInformacao.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// The catch block rethrows with a bare throw, which keeps the original stack trace. An
        /// exception therefore reaches the caller as if the block were absent, after both using
        /// blocks have been disposed.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {

            try
            {
                using (new GerenciadorBD())
                {
                    // The scope is completed after the import, so every write the import made
                    // inside it is committed.
                    using (TransactionScope escopo = new TransactionScope(TransactionScopeOption.Required))
                    {
                        object resultado = _colunasInformacao.ImportarXml(caminhoArquivo, parametros);
                        escopo.Complete();
                        return resultado;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards the path and the caller's document number; the stored field is not used.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _colunasInformacao.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business layer's list of Validador items while a GerenciadorBD is alive.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _colunasInformacao.VerificarErros();
            }
        }

        #endregion
    }
}
