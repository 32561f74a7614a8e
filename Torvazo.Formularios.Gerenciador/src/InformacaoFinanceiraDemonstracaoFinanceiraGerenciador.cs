/*
 * Forwards financial-information operations for a financial statement to one
 * InformacaoFinanceiraDemonstracaoFinanceiraNegocios instance. That instance is created by
 * whichever constructor is used. Every constructor builds it inside a GerenciadorBD scope that
 * closes when construction ends. VerificarExistenciaPlanoConta, Excluir, the five-argument Listar
 * and SalvarValoresPlanoConta open their scope with true and call CommitTransaction after the
 * business call returns. The other methods open a plain scope and never commit.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Data;

namespace Torvazo.Formularios.Gerenciador
{
    public class InformacaoFinanceiraDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {

        #region Atributos

        /// <summary>
        /// No access modifier is written, so this field is private. It is assigned only in the
        /// constructors and used by every forwarding method.
        /// </summary>
        InformacaoFinanceiraDemonstracaoFinanceiraNegocios _informacaoFinanceiraDemonstracaoFinanceiraNegocios;

        #endregion

        #region Construtores

        /// <summary>
        /// Passes document number, statement type, information type and period straight to the
        /// business constructor, in the same order as received.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceiraGerenciador(long numeroSequencialDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios = new InformacaoFinanceiraDemonstracaoFinanceiraNegocios(numeroSequencialDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
        }

        /// <summary>
        /// Even the parameterless business object is created inside a scope here, which the
        /// parameterless constructor of FormularioDemonstracaoFinanceiraGerenciador does not do.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceiraGerenciador() 
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios = new InformacaoFinanceiraDemonstracaoFinanceiraNegocios();
            }
        }

        /// <summary>
        /// blnExportacao is forwarded as given, while the Documento overload below always passes
        /// true.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceiraGerenciador(Int64 numeroSequencialDocumento, bool blnExportacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios = new InformacaoFinanceiraDemonstracaoFinanceiraNegocios(numeroSequencialDocumento, blnExportacao);
            }
        }
        /// <summary>
        /// Construtor utilizado a partir do momento em que o documento já estiver salvo e a abertura do formulário no Orpheu já tiver sido definida.
        /// </summary>
        /// <param name="documento"></param>
        public InformacaoFinanceiraDemonstracaoFinanceiraGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Only the document number is taken from documento, and the flag is fixed at true.
                // For example, a Documento numbered 42 yields the same business object as the (42,
                // true) overload.
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios = new InformacaoFinanceiraDemonstracaoFinanceiraNegocios(documento.NumeroSequencialDocumento, true);
            } 
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Lista da tabela espelho para leitura de dados para o cálculo das formulas os valores que estão na tabela oficial.
        /// </summary>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <returns></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // This three-argument Listar opens a plain scope with no commit. The five-argument
                // overload adds company and document type codes and commits.
                return _informacaoFinanceiraDemonstracaoFinanceiraNegocios.Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
        }
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(Int64 numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Lists by document number alone, with no statement, information type or period
                // filter passed.
                return _informacaoFinanceiraDemonstracaoFinanceiraNegocios.Listar(numeroSequencialDocumento);
            }
        }

        public void VerificarExistenciaPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {
            // Opened with true, so the check runs under the CommitTransaction below and commits
            // only if it returns without throwing.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios.VerificarExistenciaPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira);
                gerenciadorBD.CommitTransaction();
            }
        }

        public void SalvarControleVersaoPlanoConta(Int32 codigoTipoEmpresa, Int32 codigoTipoDocumento, Int32 codigoTipoInfoFinanceira, Int32 codigoTipoDemFinanceira)
        {
            // Despite the Salvar name, this scope is not opened with true and no CommitTransaction
            // call follows.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios.SalvarControleVersaoPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInfoFinanceira, codigoTipoDemFinanceira);
            }
        }

        public void Excluir(Int64 NumeroSequencialDocumento, Int32 CodigoTipoInformacaoFinanceira, Int32 CodigoTipoDemonstracaoFinanceira, Int32 codigoTipoDocumento, Int32 codigoTipoEmpresa)
        {
            // This delete runs in a transaction and commits only after the business call returns.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // Argument order matters: information type comes before statement type here. This
                // is the reverse of the constructor and the Listar methods.
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios.Excluir(NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira, CodigoTipoDemonstracaoFinanceira, codigoTipoDocumento, codigoTipoEmpresa);
                gerenciadorBD.CommitTransaction();
            }
        }
        /// <summary>
        /// Lista da tabela espelho para leitura de dados para o cálculo das formulas os valores que estão na tabela oficial.
        /// </summary>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <returns></returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // The result is held in a local variable so that CommitTransaction can run before
                // the return. Returning the call directly would leave the using block without
                // committing.
                IList<InformacaoFinanceiraDemonstracaoFinanceira> retorno = _informacaoFinanceiraDemonstracaoFinanceiraNegocios.Listar(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
                gerenciadorBD.CommitTransaction();
                return retorno;
            }
        }


        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Exports from a plain scope; nothing is committed here.
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public void SalvarValoresPlanoConta(List<InformacaoFinanceiraDemonstracaoFinanceira> informacoes)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // The whole list goes to the business layer in one call. The commit below covers
                // it only if that call returns without throwing.
                _informacaoFinanceiraDemonstracaoFinanceiraNegocios.SalvarValoresPlanoConta(informacoes);
                gerenciadorBD.CommitTransaction();
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // parametros is forwarded unchanged, and the result comes back typed as object for
                // the caller to cast.
                return _informacaoFinanceiraDemonstracaoFinanceiraNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Returns the business layer's result for the given document number, typed as
                // object.
                return _informacaoFinanceiraDemonstracaoFinanceiraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable ValidarContas(List<InformacoesFinanceirasEspelho> ifEspelho, Int32 codigoTipoDemonstracaoFinanceira, Int32 codigoTipoInformacaoFinanceira, Int32 numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Takes InformacoesFinanceirasEspelho items, not the
                // InformacaoFinanceiraDemonstracaoFinanceira type used elsewhere here. The
                // business layer's DataTable is returned as is.
                return _informacaoFinanceiraDemonstracaoFinanceiraNegocios.ValidarContas(ifEspelho, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
        }
        
        #endregion

    }
}
